// Missing ISystemInformation of the ToolFrameworkPackage (registered by 004, built by 026
// ToolFramework.Create, read by 076 SystemInfo): the facts of the machine from the SMBIOS table,
// with WMI (Win32_ComputerSystem, Win32_BIOS, Win32_OperatingSystem) where SMBIOS has none.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using Microsoft.Win32;
using System.Runtime.InteropServices;

namespace ToolFrameworkPackage
{
    public class SystemInformation : ISystemInformation
    {
        /// <summary>
        /// Perseus CPC systems (system ids as 001 BatteryTest lists them).
        /// </summary>
        private static readonly string[] PerseusSystemIds = { "8375", "8376", "8590" };

        private readonly Smbios smbios;

        private readonly PropertyDataCollection computerSystem;

        private readonly PropertyDataCollection bios;

        private readonly PropertyDataCollection operatingSystem;

        public SystemInformation(WmiHandler wmiHandler, Smbios smbios)
        {
            this.smbios = smbios;
            computerSystem = wmiHandler.GetWMIProperties("Win32_ComputerSystem").FirstOrDefault();
            bios = wmiHandler.GetWMIProperties("Win32_BIOS").FirstOrDefault();
            operatingSystem = wmiHandler.GetWMIProperties("Win32_OperatingSystem").FirstOrDefault();
            HpProductFamily = new HpProductFamily(smbios);
        }

        private static string Value(PropertyDataCollection properties, string name)
        {
            try
            {
                return properties?[name]?.Value?.ToString()?.Trim() ?? string.Empty;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        private static string FirstOf(params string[] values) => values.FirstOrDefault(v => !string.IsNullOrEmpty(v)) ?? string.Empty;

        public IHpProductFamily HpProductFamily { get; }

        public string Manufacturer => FirstOf(smbios.Manufacturer, Value(computerSystem, "Manufacturer"));

        public string Model => FirstOf(smbios.ProductName, Value(computerSystem, "Model"));

        /// <summary>
        /// The board id (SMBIOS baseboard product) that names the system type.
        /// </summary>
        public string SystemId => smbios.ProductId;

        public string ProductId => FirstOf(smbios.SKU, Value(computerSystem, "SystemSKUNumber"));

        public long MemorySize => long.TryParse(Value(computerSystem, "TotalPhysicalMemory"), out var size) ? size : 0;

        public string BiosDate => FirstOf(smbios.ReleaseDate, Value(bios, "ReleaseDate"));

        public string BiosRevision => FirstOf(smbios.BiosVersion, Value(bios, "SMBIOSBIOSVersion"));

        public string BiosVendor => FirstOf(smbios.Vendor, Value(bios, "Manufacturer"));

        public string SerialNumber => FirstOf(smbios.SystemSerialNumber, Value(bios, "SerialNumber"));

        public string BaseBoardSerialNumber => string.Empty;

        public string AssetTag => smbios.AssetTag;

        /// <summary>
        /// Embedded controller firmware version from the BIOS record, major.minor.
        /// </summary>
        public string KeyboardControllerRevision
        {
            get
            {
                var major = Value(bios, "EmbeddedControllerMajorVersion");
                var minor = Value(bios, "EmbeddedControllerMinorVersion");
                return string.IsNullOrEmpty(major) || major == "255" ? string.Empty : $"{major}.{minor}";
            }
        }

        public string OperatingSystemImage => FirstOf(Value(operatingSystem, "Caption"), RuntimeInformation.OSDescription);

        public string InstalledOSVersion => FirstOf(Value(operatingSystem, "Caption"), RuntimeInformation.OSDescription);

        public string InstalledOSName => FirstOf(Value(operatingSystem, "Caption"), RuntimeInformation.OSDescription);

        public string BuildId => smbios.BuildId;

        public string FeatureByte => smbios.FeatureByte;

        public bool IsHpPlatform => Manufacturer.ToLowerInvariant().Contains(CommonConstants.HPVendorStr);

        public string Family => smbios.Family;

        public int MemoryFormFactor => 0;

        public string BornOnDate => string.Empty;

        public string OSVersion => FirstOf(Value(operatingSystem, "Version"), Environment.OSVersion.Version.ToString());

        public string BuildVersion => FirstOf(Value(operatingSystem, "BuildNumber"), Environment.OSVersion.Version.Build.ToString());

        /// <summary>
        /// The Windows 10 ReleaseId (e.g. 2004) from the registry; null where there is none.
        /// </summary>
        public int? ServiceVersion
        {
            get
            {
                try
                {
                    using var key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion");
                    return int.TryParse(key?.GetValue("ReleaseId")?.ToString(), out var releaseId) ? releaseId : null;
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }

        public bool IsPerseus => PerseusSystemIds.Contains(SystemId);

        public IEnumerable<string> PCAErrorCodes => Enumerable.Empty<string>();
    }
}
