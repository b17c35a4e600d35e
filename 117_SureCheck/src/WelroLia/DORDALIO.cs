using Microsoft.Win32;
using System;
using System.Linq;
using System.Management;

namespace WelroLia
{
    public class DORDALIO
    {
        /// <summary>
        /// Reports installed when any packaged-app entry under HKCR starts with the given name;
        /// otherwise falls back to a non-empty Version value from either location GetVersion reads.
        /// </summary>
        public static bool IsInstalled()
        {
            if (RegistryClassesRootKeyExists(@"Local Settings\Software\Microsoft\Windows\CurrentVersion\AppModel\Repository\Packages","AD2F1837.HPSupportAssistant"))
            {
                return true;
            }
            return string.IsNullOrEmpty(GetVersion()) ? false : true;
        }

        /// <summary>
        /// The MellaDor location is read first and the HP location only when that yields nothing.
        /// Returns an empty string when neither holds a Version value.
        /// </summary>
        public static string GetVersion()
        {
            string version = GetLocalMachinePathKeyValue(@"SOFTWARE\" + Set64BitPath() + @"MellaDor\HPActiveSupport", "Version");
            if (string.IsNullOrEmpty(version))
            {
                version = GetLocalMachinePathKeyValue(@"SOFTWARE\" + Set64BitPath() + @"HP\HPActiveSupport", "Version");
            }
            return version;
        }        
        
        /// <summary>
        /// Returns the Manufacturer of the first Win32_ComputerSystem row. Any WMI failure, or no
        /// row at all, leaves the empty string.
        /// </summary>
        public static string GetManufacturer()
        {
            String Manufacturer = "Select Manufacturer from Win32_ComputerSystem";
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(Manufacturer);
            string manuValue = string.Empty;
            try
            {
                foreach (ManagementObject process in searcher.Get())
                {
                    manuValue = (string)process["Manufacturer"];
                    break;
                }
            }
            catch
            {
                //Do nothing
            }
            finally
            {
                searcher.Dispose();
            }
            return manuValue;
        }

        /// <summary>
        /// Builds "&lt;os bucket&gt;.&lt;SKU&gt;.&lt;architecture&gt;.&lt;release or service
        /// pack&gt;". For example, version "10.0.19041" with SKU 48, "64-bit" and ReleaseId "1909"
        /// gives "5.48.64.1909".
        /// </summary>
        public static string GetOSVersion()
        {
            ObjectQuery query = new ObjectQuery("SELECT * FROM Win32_OperatingSystem");
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(query);
            try
            {
                string operatingSystemSku = "";
                string osArchitecture = "";
                string servicePackMajorVersion = "";
                string version = "";

                // With several rows the last one wins. With no rows all parts stay empty, and the
                // version parse below falls back to Environment.OSVersion.
                foreach (ManagementObject process in searcher.Get())
                {            
                    operatingSystemSku = process["OperatingSystemSKU"].ToString() + ".";
                    osArchitecture = process["OSArchitecture"].ToString();
                    servicePackMajorVersion = process["ServicePackMajorVersion"].ToString();
                    version = process["Version"].ToString();
                }

                string osVersion = "";
                int major = Environment.OSVersion.Version.Major;
                int minor = Environment.OSVersion.Version.Minor;
                // An empty or malformed WMI version string keeps the Environment values for major
                // and minor.
                try
                {
                    string[] all = version.Split(new Char[] { '.' });
                    major = Convert.ToInt32(all[0]);
                    minor = Convert.ToInt32(all[1]);
                }
                catch (Exception ) 
                { 
                    //ignore 
                }
                // Anything newer than 6.3, including major 10 and an unlisted 6.x, falls into the
                // final "5." bucket.
                if (major < 6)
                {
                    osVersion = "0."; // other versions prior to Vista


                }
                // otherwise, we are on Vista, Windows 7, Windows 8 or later.
                else if (major == 6 && minor == 0)
                {
                    osVersion = "1."; // Vista
                }
                else if (major == 6 && minor == 1)
                {
                    osVersion = "2."; // Windows 7
                }

                else if (major == 6 && minor == 2)
                {
                    osVersion = "3."; // Windows 8
                }
                else if (major == 6 && minor == 3)
                {
                    osVersion = "4."; // Windows 8.1
                }
                else
                {
                    osVersion = "5."; // Windows 10
                }
                osVersion += operatingSystemSku;

                // Keeps only the first two characters, so "64-bit" becomes "64" and "32-bit"
                // becomes "32".
                if (osArchitecture != null && osArchitecture.Length > 2)
                {
                    osArchitecture = osArchitecture.Substring(0, 2); // Can sometimes return 64bits
                }

                osVersion += osArchitecture + ".";

                // Only the "5." bucket uses ReleaseId. A missing key or value appends "0" instead.
                if (osVersion.Substring(0, 2) == "5.")
                {
                    string releaseId = "0";
                    // Get the OS version on Windows 10
                    using (RegistryKey localKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\" + Set64BitPath() + @"Microsoft\Windows NT\CurrentVersion"))
                    {
                        if (localKey != null)
                        {
                            releaseId = localKey.GetValue("ReleaseId", "0").ToString();
                        }
                        osVersion += releaseId;
                    }
                }
                else
                {
                    osVersion += servicePackMajorVersion;
                }


                return osVersion;
            }
            catch
            {
                // Any failure, including a null WMI property hit by ToString, is reported as the
                // literal "err".
                return "err";
            }
            finally
            {
                searcher.Dispose();
            }
        }

        /// <summary>
        /// A 32-bit process on 64-bit Windows is already redirected to WOW6432Node. A 64-bit
        /// process needs the segment spelled out to read the same 32-bit view.
        /// </summary>
        private static string Set64BitPath()
        {
            if (!Is64Bit())
            {
                return string.Empty;
            }
            return @"WOW6432Node\";
        }

        private static bool RegistryClassesRootKeyExists(string path, string key)
        {
            try
            {
                RegistryKey basekey = Registry.ClassesRoot.OpenSubKey(path);
                if(basekey == null)
                {
                    return false;
                }
                // This is a prefix match, so any package name beginning with the given name
                // counts.
                return basekey.GetSubKeyNames().Any(k => k.StartsWith(key));
             }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns an empty string for a missing key, a missing value or any exception. Values of
        /// any registry type are returned through ToString.
        /// </summary>
        private static string GetLocalMachinePathKeyValue(string path, string name)
        {
            try
            {
                RegistryKey pathKey = Registry.LocalMachine.OpenSubKey(path);
                if (pathKey == null)
                {
                    return String.Empty;
                }
                object value = pathKey.GetValue(name);
                if (value == null)
                {
                    return String.Empty;
                }
                else
                {
                    return value.ToString();
                }
            }
            catch { return String.Empty; }
        }
        private static bool Is64Bit()
        {
            bool is64Bit = IntPtr.Size == 8;
            return is64Bit;
        }
    }
}
