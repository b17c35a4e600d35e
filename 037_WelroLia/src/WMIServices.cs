/*
 * Supplies WMI-shaped classes whose static Get methods return hardcoded one-entry lists of network
 * adapter and physical-medium records, built fresh on each call without running any query.
 */
using ToolFrameworkPackage;
using ToolFrameworkPackage.Wmi;
using System.Collections.Generic;

namespace WelroLia
{
    class Win32_networkadapterFake: WmiBase
    {
        public string NetConnectionId { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string PNPDeviceID { get; set; }

        /// <summary>
        /// Returns a new list on each call, so callers can change it without affecting later calls.
        /// Its one entry has an empty NetConnectionId and a PNPDeviceID that starts with none of
        /// the prefixes IsPCIAcceptable rejects.
        /// </summary>
        public static List<Win32_networkadapterFake> Get()
        {
            return new List<Win32_networkadapterFake>()
            {
                new Win32_networkadapterFake()
                {
                    Name="Qualcomm FastConnect 6900 Wi-Fi 6E Dual Band Simultaneous (DBS) WiFiCx Network Adapter ENTRY 1",
                    Description="Qualcomm FastConnect 6900 Wi-Fi 6E Dual Band Simultaneous (DBS) WiFiCx Network Adapter ENTRY 2",
                    PNPDeviceID=@"PCI\VEN_17CB&DEV_1103&SUBSYS_E0C4105B&REV_01\4&3890024A&0&000B",
                    NetConnectionId=""
                },
            };
        }
    }
    class MSNdis_PhysicalMediumTypeFake : WmiBase
    {
        public string InstanceName { get; set; }
        public int NdisPhysicalMediumType { get; set; }

        /// <summary>
        /// Also returns a new list on each call. Its single entry's InstanceName ends in "#1" and
        /// differs from both the Name and the Description of the adapter entry above.
        /// </summary>
        public static List<MSNdis_PhysicalMediumTypeFake> Get()
        {
            return new List<MSNdis_PhysicalMediumTypeFake>()
            {
                new MSNdis_PhysicalMediumTypeFake()
                {
                    NdisPhysicalMediumType=9,
                    InstanceName="Qualcomm FastConnect 6900 Wi-Fi 6E Dual Band Simultaneous (DBS) WiFiCx Network Adapter #1"
                },
            };
        }
    }
}
