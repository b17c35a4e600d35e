/*
 * Reads the MSNdis_PhysicalMediumType WMI class in root\WMI and exposes each entry's instance name
 * and physical-medium code, which the adapter list matches to adapters by name.
 */
using System.Collections.Generic;

using ToolFrameworkPackage.Wmi;

namespace WelroLia
{
    internal class MSNdis_PhysicalMediumType : WmiBase
    {
        public string InstanceName { get { return GetPropertyValue<string>("InstanceName"); } }
        public int NdisPhysicalMediumType { get { return GetPropertyValue<int>("NdisPhysicalMediumType"); } }

        public static new List<MSNdis_PhysicalMediumType> Get()
        {
            return WmiBase.Get<MSNdis_PhysicalMediumType>(@"\\ROOT\WMI", "MSNdis_PhysicalMediumType");
        }
    }
}
