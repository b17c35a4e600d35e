/*
 * Detects an installed component and its version through the Windows registry, and reads the OS
 * caption and manufacturer through WmiBase. Each lookup catches failures and reports false or an
 * empty string instead of throwing.
 */
using System;
using System.Linq;
using ToolFrameworkPackage;
using Microsoft.Win32;

namespace SureCheckApi.Packets;

public class DORDALIO
{
    /// <summary>
    /// A ClassesRoot subkey whose name starts with the given prefix is enough. Otherwise, presence
    /// is inferred from a non-empty version.
    /// </summary>
    public static bool IsInstalled()
    {
        if (SubKeyContains(obfuscator.ce.an(), obfuscator.ce.aO()))
        {
            return true;
        }

        return !string.IsNullOrEmpty(GetVersion());
    }

    public static string GetVersion()
    {
        // Tries one LocalMachine path first and a second only if the first yields nothing. Both
        // paths include the bin() segment.
        string versionValue = GetRegistryValue(obfuscator.ce.ao() + bin() + obfuscator.ce.aP(), obfuscator.ce.ap());
        if (string.IsNullOrEmpty(versionValue))
        {
            return GetRegistryValue(obfuscator.ce.ao() + bin() + obfuscator.ce.aQ(), obfuscator.ce.ap());
        }
        return versionValue;
    }

    private static string bin()
    {
        // IntPtr.Size reflects the running process, so a 32-bit process gets an empty segment even
        // on a 64-bit system.
        if (!Is64BitOperatingSystem())
        {
            return string.Empty;
        }

        return obfuscator.ce.aZ();
    }

    private static bool SubKeyContains(string subKey, string key)
    {
        try
        {
            return Registry.ClassesRoot.OpenSubKey(subKey)?.GetSubKeyNames().Any((string v) => v.StartsWith(key)) ?? false;
        }
        catch
        {
            return false;
        }
    }

    /// <summary>
    /// A missing key, a missing value and any exception all give string.Empty, so callers cannot
    /// tell them apart.
    /// </summary>
    private static string GetRegistryValue(string subKey, string name)
    {
        try
        {
            RegistryKey registryKey = Registry.LocalMachine.OpenSubKey(subKey);
            if (registryKey == null)
            {
                return string.Empty;
            }

            object objA = registryKey.GetValue(name);
            if (objA == null)
            {
                return string.Empty;
            }

            return objA.ToString();
        }
        catch
        {
            return string.Empty;
        }
    }

    public static string GetOSVersion()
    {
        return WmiBase.GetOperatingSystemCaptions().FirstOrDefault() ?? string.Empty;
    }

    public static string GetManufacturer()
    {
        return WmiBase.GetComputerSystemManufacturers().FirstOrDefault() ?? string.Empty;
    }

    private static bool Is64BitOperatingSystem()
    {
        return IntPtr.Size == 8;
    }
}
