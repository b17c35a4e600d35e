/*
 * Reads the Win32_networkadapter WMI class in root\CIMV2 and exposes each adapter's connection id,
 * name, description and PnP device id, which the adapter list filters and indexes.
 */
using System.Collections.Generic;

using ToolFrameworkPackage.Wmi;

namespace WelroLia
{
    internal class Win32_networkadapter : WmiBase
    {
        public string NetConnectionId { get { return GetPropertyValue<string>("NetConnectionId"); } }
        public string Name { get { return GetPropertyValue<string>("Name"); } }
        public string Description { get { return GetPropertyValue<string>("Description"); } }
        public string PNPDeviceID { get { return GetPropertyValue<string>("PNPDeviceID"); } }
        
        public static new List<Win32_networkadapter> Get()
        {
            return WmiBase.Get<Win32_networkadapter>(@"\\ROOT\CIMV2", "Win32_networkadapter");
        }
    }
}
