// Stand-in for the vendor support-framework SDK (IXVEVO.SupportFramework.Common.Utilities.DORDALIOCommon):
// which support tool generation is installed, and the 32-bit registry view path segment.
using System;
using Microsoft.Win32;

namespace IXVEVO.SupportFramework.Common.Utilities
{
    public static class DORDALIOCommon
    {
        /// <summary>True when the installed support tool reports major version 9 or later.</summary>
        public static bool IsDORDALIO9OrHigher
        {
            get
            {
                try
                {
                    object version = Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\" + Set64BitPath() + @"IXVEVO\HPActiveSupport", "Version", null);
                    Version parsed;
                    return version != null && Version.TryParse(version.ToString(), out parsed) && parsed.Major >= 9;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        /// <summary>"Wow6432Node\" on a 64-bit OS, so 32-bit registry keys are reached; else empty.</summary>
        public static string Set64BitPath()
        {
            return Environment.Is64BitOperatingSystem ? @"Wow6432Node\" : string.Empty;
        }
    }
}
