/*
 * Wraps two WMI classes as typed objects: network adapters from the CIMV2 namespace and NDIS
 * physical medium records from the WMI namespace. Each exposes selected properties by name and has
 * a static Get that queries its class.
 */
using System.Collections.Generic;
using ToolFrameworkPackage.Wmi;

namespace WelroLia
{
    class Win32_networkadapter : WmiBase
    {
        public string NetConnectionId { get { return this.GetPropertyValue<string>("NetConnectionId"); } }
        public string Name { get { return this.GetPropertyValue<string>("Name"); } }
        public string Description { get { return this.GetPropertyValue<string>("Description"); } }
        public string PNPDeviceID { get { return this.GetPropertyValue<string>("PNPDeviceID"); } }
        /// <summary>
        /// Lists instances of the adapter class in the CIMV2 namespace, one object per adapter.
        /// </summary>
        public static List<Win32_networkadapter> Get() { return Get<Win32_networkadapter>(@"\ROOT\CIMV2", "Win32_networkadapter"); }
    }
    class MSNdis_PhysicalMediumType : WmiBase
    {
        public string InstanceName { get { return this.GetPropertyValue<string>("InstanceName"); } }
        /// <summary>
        /// The medium is returned as a raw integer code; callers must interpret its value.
        /// </summary>
        public int NdisPhysicalMediumType { get { return this.GetPropertyValue<int>("NdisPhysicalMediumType"); } }
        public static List<MSNdis_PhysicalMediumType> Get() { return Get<MSNdis_PhysicalMediumType>(@"\ROOT\WMI", "MSNdis_PhysicalMediumType"); }
    }
}
