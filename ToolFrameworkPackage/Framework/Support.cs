// Missing helpers and constant tables of the 076/036/115 code, members as their callers use them.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Management;
using System.Runtime.InteropServices;

namespace ToolFrameworkPackage
{
    /// <summary>
    /// Platform facts compared by 076 PlatformInfo (BIOS-flash support).
    /// </summary>
    public static class CommonConstants
    {
        /// <summary>
        /// The system vendor, lower case (compared with the lowered SMBIOS vendor).
        /// </summary>
        public const string HPVendorStr = "ixvevo";

        public const string WindowsProductName = "Windows";

        public const string Windows11 = "Windows 11";
    }

    /// <summary>
    /// Runs a system program and waits for it (076 SystemMountPoint: mountvol).
    /// </summary>
    public static class ProcessTools
    {
        /// <summary>
        /// Starts the command interpreter with the given arguments and does not wait for it.
        /// </summary>
        public static void Start(string arguments)
        {
            Process.Start(new ProcessStartInfo(Path.Combine(Environment.SystemDirectory, "cmd.exe"), arguments)
            {
                UseShellExecute = false,
                CreateNoWindow = true,
            });
        }

        /// <summary>
        /// True when the program ran and exited with 0; its standard output is returned.
        /// </summary>
        public static bool TryRun(string fileName, string arguments, out string output)
        {
            output = string.Empty;
            try
            {
                using var process = Process.Start(new ProcessStartInfo(fileName, arguments)
                {
                    UseShellExecute = false,
                    CreateNoWindow = true,
                    RedirectStandardOutput = true,
                });
                if (process == null)
                {
                    return false;
                }

                output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return process.ExitCode == 0;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }

    /// <summary>
    /// Runs a PowerShell script in its own powershell.exe process and returns each output object
    /// as its property names and values (096/117 driver updates).
    /// </summary>
    public static class ProcessPowerShellTools
    {
        public static IEnumerable<Dictionary<string, string>> RunScript(string script)
        {
            var command = $"& {{ {script} }} | ConvertTo-Json -Depth 2 -Compress";
            var startInfo = new ProcessStartInfo("powershell.exe")
            {
                UseShellExecute = false,
                CreateNoWindow = true,
                RedirectStandardOutput = true,
            };
            startInfo.ArgumentList.Add("-NoProfile");
            startInfo.ArgumentList.Add("-NonInteractive");
            startInfo.ArgumentList.Add("-Command");
            startInfo.ArgumentList.Add(command);
            using var process = Process.Start(startInfo);
            var json = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            if (string.IsNullOrWhiteSpace(json))
            {
                return new List<Dictionary<string, string>>();
            }

            var token = Newtonsoft.Json.Linq.JToken.Parse(json);
            IEnumerable<Newtonsoft.Json.Linq.JToken> objects = token is Newtonsoft.Json.Linq.JArray array ? array.Children() : new[] { token };
            return objects.OfType<Newtonsoft.Json.Linq.JObject>()
                .Select(o => o.Properties().ToDictionary(p => p.Name, p => p.Value?.ToString() ?? string.Empty))
                .ToList();
        }
    }

    /// <summary>
    /// Name parts that mark network adapters which are not physical Ethernet/Wi-Fi adapters
    /// (076 NetworkDevice). PCI is empty, as NetworkDevice notes.
    /// </summary>
    internal static class StringRes
    {
        public const string VIRTUAL_ADAPTER = "Virtual";
        public const string VIRTUAL_ADAPTER2 = "Hyper-V";
        public const string VIRTUAL_ADAPTER3 = "VMware";
        public const string VIRTUAL_ADAPTER4 = "VirtualBox";
        public const string VIRTUAL_ADAPTER5 = "Hyper-V Virtual Ethernet Adapter";
        public const string BLUETOOTH_ADAPTER = "Bluetooth";
        public const string LOOPBACK_ADAPTER = "Loopback";
        public const string WAN_MINIPORT = "WAN Miniport";
        public const string WIRELESS_WAN_MINIPORT = "Wireless WAN";
        public const string PCI = "";
    }

    /// <summary>
    /// Resource texts of the 036 event tests.
    /// </summary>
    internal static class ToolFrameworkPackageResource
    {
        /// <summary>
        /// Localization key of the message logged when a test saw no hardware event.
        /// </summary>
        public const string ErrNeedNoEvent = "ErrNeedNoEvent";
    }

    /// <summary>
    /// Application-wide settings read by 076 NetworkReady.
    /// </summary>
    public static class GlobalSetting
    {
        /// <summary>
        /// Toast instance name of the product.
        /// </summary>
        public const string ProductCode = "IXVEVO";
    }
}

namespace IXVEVO.Telemetry
{
    /// <summary>
    /// Captions of the battery states (076 CybeZoPowerMonitor).
    /// </summary>
    internal static class Strings
    {
        public const string Caption_OVER_CHARGED_ALARM = "Over charged alarm";
        public const string Caption_TERMINATE_CHARGE_ALARM = "Terminate charge alarm";
        public const string Caption_Reserved_1 = "Reserved";
        public const string Caption_OVER_TEMP_ALARM = "Over temperature alarm";
        public const string Caption_TERMINATE_DISCHARGE_ALARM = "Terminate discharge alarm";
        public const string Caption_Reserved_2 = "Reserved";
        public const string Caption_REMAINING_CAPACITY_ALARM = "Remaining capacity alarm";
        public const string Caption_REMAINING_TIME_ALARM = "Remaining time alarm";
        public const string Caption_STILL_CHARGING = "Charging";
        public const string Caption_DISCHARGING = "Discharging";
        public const string Caption_FULLY_CHARGED = "Fully charged";
        public const string Caption_FULLY_DISCHARGED = "Fully discharged";
    }
}

namespace ToolFrameworkPackage.Uefi
{
    /// <summary>
    /// Markers of the UEFI SystemDiags log lines (076 UefiDiagnosticsModels).
    /// </summary>
    internal static class HpConstant
    {
        public const string HP_SYSTEM_DIAGNOSTICS_BEGIN_LOG = "Begin Log";
        public const string HP_SYSTEM_DIAGNOSTICS_SELECTED_MARKER = "Selected: ";
        public const string HP_SYSTEM_DIAGNOSTICS_AUTO_NAME_MARKER = "Started: ";
        public const string HP_SYSTEM_DIAGNOSTICS_RETURNS_MARKER = " returns.*";
        public const string HP_SYSTEM_DIAGNOSTICS_ID_MARKER = "ID: ";
    }
}

namespace CYBEZO
{
    /// <summary>
    /// The BIOS USB port settings (115 USBDiscovery, 012/045 USB tests): the BIOS enumeration
    /// settings whose name is a USB port.
    /// </summary>
    public static class GalmeRia
    {
        public static CYBEZO_BIOSEnumeration[] GetPorts()
        {
            using var searcher = new ManagementObjectSearcher(ResourceStrings.Gw(), "SELECT * FROM CYBEZO_BIOSEnumeration");
            return searcher.Get()
                .Cast<ManagementBaseObject>()
                .Select(o => new CYBEZO_BIOSEnumeration(o))
                .Where(e => e.Name.Contains("USB", StringComparison.OrdinalIgnoreCase) && e.Name.Contains("Port", StringComparison.OrdinalIgnoreCase))
                .ToArray();
        }
    }
}

namespace App.Interop
{
    internal static class NativeMethods
    {
        /// <summary>
        /// Closes a kernel handle (076 SafeNativeHandle).
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        internal static extern bool CloseHandle(IntPtr handle);
    }
}

namespace ToolFrameworkPackage
{
    /// <summary>
    /// Texts of the CDX device mapping (076 CDXDeviceIdMapper).
    /// </summary>
    internal static class KeyConstants
    {
        public const string UnableToMapExceptionMessage = "Unable to map the device instance: ";

        // 076 CachedCDXInfo: the CDX client version shown when it can't be read, the delimiter its
        // major.minor.build parts are joined with, and the property name a language change raises.
        public const string DefaultCDXVersionInfo = "Unknown";
        public const string ShortVersionJoinDelimiter = ".";
        public const string LanguageCode = "Language";
    }
}

namespace ToolFrameworkPackage
{
    /// <summary>
    /// Names of the machine-wide locks that keep tools using the same resource from running at the
    /// same time (004 Director.ToolLockName, 026 ToolContext). No name means no lock.
    /// </summary>
    public static class LockNames
    {
        public const string LockName_NONE = "";
        public const string LockName_STORAGE = "STORAGE";
        public const string LockName_STRESS_AND_STORAGE = "STRESS_AND_STORAGE";
        public const string LockName_STRESS_AND_TEMPERATURE = "STRESS_AND_TEMPERATURE";
        public const string LockName_THERMAL_ACCEL = "THERMAL_ACCEL";
    }
}
