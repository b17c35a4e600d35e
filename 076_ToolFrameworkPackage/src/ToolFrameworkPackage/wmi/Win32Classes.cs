/*
 * Exposes WMI objects as typed C# classes built on WmiBase. Each property reads one value through
 * GetPropertyValue, with string properties turning null into an empty string. Each static Get
 * passes two ResourceStrings values to the base Get<T> to build its list. Only
 * Win32_EncryptableVolume also invokes a method, Suspend.
 */
using System.Collections.Generic;
using ARS = ResourceStrings;

namespace ToolFrameworkPackage.Wmi
{
    public class Win32_Bios : WmiBase
    {
        public string SerialNumber => GetPropertyValue<string>(ARS.GA()) ?? string.Empty;
        
        public static List<Win32_Bios> Get() => Get<Win32_Bios>(ARS.GJ(), ARS.LG());
    }

    public class Win32_ComputerSystem : WmiBase
    {
        public string SystemFamily => GetPropertyValue<string>(ARS.Lg()) ?? string.Empty;

        public static List<Win32_ComputerSystem> Get() => Get<Win32_ComputerSystem>(ARS.GJ(), ARS.LH());
    }

    public class Win32_EncryptableVolume : WmiBase
    {
        public string DeviceId => GetPropertyValue<string>(ARS.fx()) ?? string.Empty;
        public string DriveLetter => GetPropertyValue<string>(ARS.IK()) ?? string.Empty;
        public int ProtectionStatus => GetPropertyValue<int>(ARS.LI());
        public int ConversionStatus => GetPropertyValue<int>(ARS.Li());
        public bool IsVolumeInitializedForProtection => GetPropertyValue<bool>(ARS.LJ());

        /// <summary>
        /// Returns true without any call when ProtectionStatus is already 0. Otherwise it sets the
        /// ARS.LK() parameter to 1, invokes ARS.Lj(), and succeeds only when the result's ARS.aa()
        /// value is 0.
        /// </summary>
        public bool Suspend()
        {
            if (this.ProtectionStatus == 0) return true;
            var inParams = this.managementObject?.GetMethodParameters(ARS.Lj());
            if (inParams != null) inParams[ARS.LK()] = 1;
            var result = this.managementObject?.InvokeMethod(ARS.Lj(), inParams, new System.Management.InvokeMethodOptions());
            var status = GetPropertyValue<int>(result, ARS.aa());
            // Disposed only after status has been read from result.
            result?.Dispose();
            inParams?.Dispose();
            return status == 0;
        }
        public static List<Win32_EncryptableVolume> Get()
        {
            try
            {
                // Passes ARS.Lk() where the other classes pass ARS.GJ().
                return Get<Win32_EncryptableVolume>(ARS.Lk(), ARS.LL());
            }
            catch
            {
            }

            // Any exception from the query yields an empty list, so callers see a failure as no
            // volumes.
            return new List<Win32_EncryptableVolume>();
        }
    }

    public class Win32_OperatingSystem : WmiBase
    {
        public string Caption => GetPropertyValue<string>(ARS.eU()) ?? string.Empty;
        public string Name => GetPropertyValue<string>(ARS.S()) ?? string.Empty;
        
        public static List<Win32_OperatingSystem> Get() => Get<Win32_OperatingSystem>(ARS.GJ(), ARS.et());
    }
}
