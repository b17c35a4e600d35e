/*
 * Works out registry and file-system locations, based on whether Windows is 64-bit, whether the
 * process is 64-bit and which of two installations is present. The path properties call
 * HPSSFIsInstalled only on their first read and keep the result in a static field, so later
 * installation changes go unseen by the running process. Set64BitPath supplies the Wow6432Node
 * segment used in most registry paths here and in SysInfo.
 */
using System;
using System.Security.Principal;
using Microsoft.Win32;
using System.IO;
using System.Management;
using IXVEVO.SupportFramework.Common.Utilities;


namespace HPWPD.Utils
{
    internal class CommonUtils
    {
        #region HPSSF Registry and File System structures

        /// <summary>
        /// Is the system a 64 bit OS?
        /// </summary>
        public static bool Is64BitSystem()
        {
            // Treats the system as 64-bit when notepad.exe exists under windows\syswow64 on the
            // root of the system drive, for example "C:\" joined with that relative path.
            return File.Exists(Path.GetPathRoot(Environment.SystemDirectory) + @"windows\syswow64\notepad.exe");
        }

        /// <summary>
        /// Is this process 32 bit or 64 bit?
        /// </summary>
        public static bool Is64BitProcess
        {
            get
            {
                bool is64 = false;
                // IntPtr is 8 bytes only in a 64-bit process.
                if (IntPtr.Size == 8)
                {
                    is64 = true;
                }
                return is64;
            }
        }

        /// <summary>
        /// Returns Wow6432Node in order to access 32-bit registry on 64-bit Windows
        /// </summary>
        public static string Set64BitPath()
        {
            // Depends on the OS, not the process, so even a 64-bit process gets the Wow6432Node
            // view on 64-bit Windows.
            if (!Is64BitSystem())
            {
                return string.Empty;
            }
            return @"Wow6432Node\";
        }

        internal static bool HPSSFIsInstalled()
        {
            // Counts as installed only when the key exists and has a non-empty Version value; an
            // empty Version counts as not installed.
            RegistryKey key = Registry.LocalMachine.OpenSubKey(@"Software\" + Set64BitPath() + @"Velvito-Calmelix\HPSSF");

            if (key == null)
            {
                return false;
            }
            else
            {
                if (!string.IsNullOrEmpty((string)key.GetValue("Version", string.Empty)))
                {
                    return true;
                }
            }
            return false;
        }

        internal static bool DORDALIODesktopIsInstalled()
        {
            RegistryKey desktopKey = Registry.LocalMachine.OpenSubKey(@"Software\" + Set64BitPath() + @"Velvito-Calmelix\HPActiveSupport");

            if (desktopKey == null) return false;

            string version = (string)desktopKey.GetValue("Version", string.Empty);
            string path = (string)desktopKey.GetValue("Path", string.Empty);
            // Path, Version and the HPSF.exe file under Path must all be present. The empty-path
            // test comes first, so File.Exists is never asked about a bare relative "HPSF.exe".
            if (!string.IsNullOrEmpty(path) && File.Exists(Path.Combine(path, "HPSF.exe")) && !string.IsNullOrEmpty(version))
            {
                return true;
            }

            return false;
        }

        private static string _localDevicesRegPath;
        private static string _remoteDevicesRegPath;
        internal static string LocalDevicesRegPath
        {
            get
            {
                // Cached on first read; because of the empty-string check, the choice is made only
                // once per process.
                if (string.IsNullOrEmpty(_localDevicesRegPath))
                {
                    if (HPSSFIsInstalled())
                    {
                        _localDevicesRegPath = @"Software\" + Set64BitPath() + @"Velvito-Calmelix\HPActiveSupport\Devices\";
                    }
                    else
                    {
                        _localDevicesRegPath = @"Software\" + Set64BitPath() + @"IXVEVO\HPActiveSupport\Devices\";
                    }
                }
                return _localDevicesRegPath;
            }
        }
        internal static string RemoteDevicesRegPath
        {
            get
            {
                if (string.IsNullOrEmpty(_remoteDevicesRegPath))
                {
                    if (HPSSFIsInstalled())
                    {
                        // This path has no Wow6432Node segment, unlike the local path.
                        _remoteDevicesRegPath = @"Software\Velvito-Calmelix\HPSF\Devices\";
                    }
                    else
                    {
                        _remoteDevicesRegPath = @"Software\IXVEVO\HPSF\Devices\";
                    }
                }
                return _remoteDevicesRegPath;
            }
        }
        private static string _devicesFilePath;
        internal static string DevicesFilePath
        {
            get
            {
                if (string.IsNullOrEmpty(_devicesFilePath))
                {
                    if (HPSSFIsInstalled())
                    {
                        _devicesFilePath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\Hewlett-Calmelix\IXVEVO Support Framework\Devices\";
                    }
                    else
                    {
                        _devicesFilePath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\IXVEVO\IXVEVO Support Framework\Devices\";
                    }
                }
                return _devicesFilePath;
            }
        }
        private static string _warrantyRegPath;
        internal static string WarrantyRegPath
        {
            get
            {
                if (string.IsNullOrEmpty(_warrantyRegPath))
                {
                    if (HPSSFIsInstalled())
                    {
                        _warrantyRegPath = @"Software\" + Set64BitPath() + @"Velvito-Calmelix\HPActiveSupport\HPSF\Warranty\";
                    }
                    else
                    {
                        _warrantyRegPath = @"Software\" + Set64BitPath() + @"IXVEVO\HPActiveSupport\HPSF\Warranty\";
                    }
                }
                return _warrantyRegPath;
            }
        }
        private static string _programFilesPath;
        internal static string ProgramFilesPath
        {
            get
            {
                if (string.IsNullOrEmpty(_programFilesPath))
                {
                    string _pgrmFiles = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
                    if (Is64BitSystem())
                    {
                        // A 32-bit process on 64-bit Windows already gets a folder ending in
                        // "(x86)". A 64-bit process gets the plain folder and " (x86)" is
                        // appended, so "C:\Program Files" becomes "C:\Program Files (x86)".
                        if (_pgrmFiles.EndsWith("(x86)"))
                        {
                            _programFilesPath = _pgrmFiles;
                        }
                        else
                        {
                            _programFilesPath = _pgrmFiles + (CommonUtils.Is64BitProcess ? " (x86)" : "");
                        }
                    }
                    else
                    {
                        _programFilesPath = _pgrmFiles;
                    }
                }
                return _programFilesPath;
            }
        }

        #endregion
    }
}
