using System;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using Ixvevo.Bridge.Client.SDKs.WindowsRegistrySDK.Enums;
using Ixvevo.Bridge.Client.SDKs.WindowsRegistrySDK.JsonObjects;
using Microsoft.Win32;

namespace Ixvevo.Bridge.Client.SDKs.WindowsRegistrySDK.Enums
{
    /// <summary>
    /// Registry value types.
    /// </summary>
    public enum RegistryValueDataTypes
    {
        REG_NONE = 0,
        REG_SZ = 1,
        REG_EXPAND_SZ = 2,
        REG_BINARY = 3,
        REG_DWORD = 4,
        REG_DWORD_BIG_ENDIAN = 5,
        REG_LINK = 6,
        REG_MULTI_SZ = 7,
        REG_QWORD = 11
    }
}

namespace Ixvevo.Bridge.Client.SDKs.WindowsRegistrySDK.JsonObjects
{
    /// <summary>
    /// A value read from the registry.
    /// </summary>
    public class RegistryValueResult
    {
        public RegistryValueDataTypes DataType { get; set; }

        public object DataValue { get; set; }
    }
}

namespace Ixvevo.Bridge.Client.SDKs.WindowsRegistrySDK
{
    /// <summary>
    /// Registry access of the SDK; paths are "HKEY_...\sub\key" (HKLM when no hive is named).
    /// Off Windows every call fails with PlatformNotSupportedException.
    /// </summary>
    public static class WindowsRegistryHelper
    {
        private static (RegistryKey hive, string subKey) Split(string keyPath)
        {
            if (!RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
            {
                throw new PlatformNotSupportedException("The Windows registry is not available on this system.");
            }
            string path = keyPath ?? string.Empty;
            int slash = path.IndexOf('\\');
            string first = slash < 0 ? path : path.Substring(0, slash);
            string rest = slash < 0 ? string.Empty : path.Substring(slash + 1);
            switch (first.ToUpperInvariant())
            {
                case "HKEY_CURRENT_USER":
                case "HKCU":
                    return (Registry.CurrentUser, rest);
                case "HKEY_CLASSES_ROOT":
                case "HKCR":
                    return (Registry.ClassesRoot, rest);
                case "HKEY_USERS":
                case "HKU":
                    return (Registry.Users, rest);
                case "HKEY_LOCAL_MACHINE":
                case "HKLM":
                    return (Registry.LocalMachine, rest);
                default:
                    return (Registry.LocalMachine, path);
            }
        }

        public static Task<bool> CheckKeyPathExistsAsync(string keyPath)
        {
            var (hive, subKey) = Split(keyPath);
            using (RegistryKey key = hive.OpenSubKey(subKey))
            {
                return Task.FromResult(key != null);
            }
        }

        public static Task<bool> WriteRegistryKeyAsync(string keyPath)
        {
            var (hive, subKey) = Split(keyPath);
            using (RegistryKey key = hive.CreateSubKey(subKey))
            {
                return Task.FromResult(key != null);
            }
        }

        public static Task<RegistryValueResult> ReadRegistryValueAsync(string keyPath, string valueName, bool expandValue)
        {
            var (hive, subKey) = Split(keyPath);
            using (RegistryKey key = hive.OpenSubKey(subKey))
            {
                var result = new RegistryValueResult();
                if (key != null)
                {
                    result.DataValue = key.GetValue(valueName, null, expandValue ? RegistryValueOptions.None : RegistryValueOptions.DoNotExpandEnvironmentNames);
                    result.DataType = result.DataValue == null ? RegistryValueDataTypes.REG_NONE : ToDataType(key.GetValueKind(valueName));
                }
                return Task.FromResult(result);
            }
        }

        public static Task<bool> WriteRegistryValueAsync(string keyPath, string valueName, RegistryValueDataTypes dataType, object value)
        {
            var (hive, subKey) = Split(keyPath);
            using (RegistryKey key = hive.CreateSubKey(subKey))
            {
                key.SetValue(valueName, value, ToValueKind(dataType));
                return Task.FromResult(true);
            }
        }

        public static Task<bool> DeleteRegistryKeyAsync(string keyPath)
        {
            var (hive, subKey) = Split(keyPath);
            hive.DeleteSubKeyTree(subKey, false);
            return Task.FromResult(true);
        }

        public static Task<bool> DeleteRegistryValueAsync(string keyPath, string valueName)
        {
            var (hive, subKey) = Split(keyPath);
            using (RegistryKey key = hive.OpenSubKey(subKey, true))
            {
                if (key == null)
                {
                    return Task.FromResult(false);
                }
                key.DeleteValue(valueName, false);
                return Task.FromResult(true);
            }
        }

        private static RegistryValueDataTypes ToDataType(RegistryValueKind kind)
        {
            switch (kind)
            {
                case RegistryValueKind.String: return RegistryValueDataTypes.REG_SZ;
                case RegistryValueKind.ExpandString: return RegistryValueDataTypes.REG_EXPAND_SZ;
                case RegistryValueKind.Binary: return RegistryValueDataTypes.REG_BINARY;
                case RegistryValueKind.DWord: return RegistryValueDataTypes.REG_DWORD;
                case RegistryValueKind.MultiString: return RegistryValueDataTypes.REG_MULTI_SZ;
                case RegistryValueKind.QWord: return RegistryValueDataTypes.REG_QWORD;
                default: return RegistryValueDataTypes.REG_NONE;
            }
        }

        private static RegistryValueKind ToValueKind(RegistryValueDataTypes type)
        {
            switch (type)
            {
                case RegistryValueDataTypes.REG_SZ: return RegistryValueKind.String;
                case RegistryValueDataTypes.REG_EXPAND_SZ: return RegistryValueKind.ExpandString;
                case RegistryValueDataTypes.REG_BINARY: return RegistryValueKind.Binary;
                case RegistryValueDataTypes.REG_DWORD: return RegistryValueKind.DWord;
                case RegistryValueDataTypes.REG_MULTI_SZ: return RegistryValueKind.MultiString;
                case RegistryValueDataTypes.REG_QWORD: return RegistryValueKind.QWord;
                default: return RegistryValueKind.Unknown;
            }
        }
    }
}
