using System;
using System.Management;

namespace IXVEVO.Vision.Utils.MiscLib
{
    /// <summary>
    /// The machine's SMBIOS identity, read once through WMI: board product (system id), product
    /// name, family and BIOS version ("" where WMI gives nothing).
    /// </summary>
    public sealed class SMBIOSDiscovery
    {
        private static readonly Lazy<SMBIOSDiscovery> instance = new Lazy<SMBIOSDiscovery>(() => new SMBIOSDiscovery());

        public static SMBIOSDiscovery Instance => instance.Value;

        private SMBIOSDiscovery()
        {
            Product = Read("Win32_BaseBoard", "Product");
            ProductName = Read("Win32_ComputerSystem", "Model");
            ComputerFamily = Read("Win32_ComputerSystem", "SystemFamily");
            Bios = new BiosInfo { BiosVersion = Read("Win32_BIOS", "SMBIOSBIOSVersion") };
        }

        public string Product { get; }

        public string ProductName { get; }

        public string ComputerFamily { get; }

        public BiosInfo Bios { get; }

        public sealed class BiosInfo
        {
            public string BiosVersion { get; set; } = string.Empty;
        }

        private static string Read(string className, string propertyName)
        {
            try
            {
                using (var searcher = new ManagementObjectSearcher("SELECT " + propertyName + " FROM " + className))
                {
                    foreach (ManagementBaseObject entry in searcher.Get())
                    {
                        string value = entry[propertyName]?.ToString();
                        if (!string.IsNullOrEmpty(value))
                        {
                            return value.Trim();
                        }
                    }
                }
            }
            catch (Exception)
            {
                // No WMI answer leaves the field empty.
            }
            return string.Empty;
        }
    }
}
