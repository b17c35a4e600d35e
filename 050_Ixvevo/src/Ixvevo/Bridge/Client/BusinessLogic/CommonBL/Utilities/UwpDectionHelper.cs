/*
 * Answers whether the process runs inside a Windows app package and builds folder paths from one
 * environment-expanded string-table path. IsRunningAsUwp screens out non-Windows systems and OS
 * versions up to 6.1 through IsWindows7OrLower before it calls the kernel32 function. Both path
 * helpers start from the same expanded string.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.IO;
using System.Security.Cryptography;
using App.Resources;

namespace Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities
{
    public class UwpDectionHelper
    {
        /// <summary>
        /// Return code of GetCurrentPackageFullName when the process has no package identity.
        /// </summary>
        const Int64 APPMODEL_ERROR_NO_PACKAGE = 15700L;
        
        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        static extern int GetCurrentPackageFullName(ref int packageFullNameLength, StringBuilder packageFullName);
        public static bool IsRunningAsUwp()
        {
            // GetCurrentPackageFullName exists only from Windows 8, so it is not called on older
            // systems, nor on systems other than Windows, which have no app packages.
            if(!OperatingSystem.IsWindows() || IsWindows7OrLower)
            {
                return false;
            }
            int length = 0;
            StringBuilder sb = new StringBuilder(0);
            // The first call passes a zero length so that length receives the needed buffer size;
            // its return value is ignored.
            GetCurrentPackageFullName(ref length, sb);
            sb = new StringBuilder(length);

            // Any result other than the no-package code, success included, counts as packaged.
            return !(GetCurrentPackageFullName(ref length, sb) == APPMODEL_ERROR_NO_PACKAGE);

        }

        public static string GetUWPLocalStateFilePath()
        {
            string result = Environment.ExpandEnvironmentVariables(StringTable.LocalText314());
            // Keeps the text before the last occurrence of the string-table marker and appends
            // LocalState; if the marker is absent, LastIndexOf gives -1 and Substring throws.
            return result.Substring(0, (result.LastIndexOf(StringTable.LocalText299()))) + "\\LocalState";
        }

        public static string GetUWPLocalAppDataFilePath()
        {
            // Appends three fixed subfolders and creates the folder when missing.
            string UWPDataPath = Path.Combine(Environment.ExpandEnvironmentVariables(StringTable.LocalText314()), "Local", "HP", "CDX Partner Tool");
            if(!Directory.Exists(UWPDataPath))
            {
                Directory.CreateDirectory(UWPDataPath);
            }
            return UWPDataPath;
        }

        static bool IsWindows7OrLower
        {
            get
            {
                int versionMajor = Environment.OSVersion.Version.Major;
                int versionMinor = Environment.OSVersion.Version.Minor;
                // Folds major and minor into one number: version 6.1 gives 6.1 and counts as 7 or
                // lower, while 6.2 gives 6.2 and does not.
                double version = versionMajor + (double)versionMinor / 10;
                return version <= 6.1;
            }
        }
    }
}
