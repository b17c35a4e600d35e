/*
 * Gathers identity details of the local machine into static fields that the rest of the program
 * reads. CollectSystemInfo first loads values cached under the devices registry key. It then fills
 * each value that is still empty from WMI or other registry keys, so a cached value wins over a
 * live query. Most lookups are wrapped on their own, and failures are only logged in debug mode,
 * leaving that field at its default or earlier value. IsHPMachine is computed separately and
 * cached on first read, and the other fields keep their initial defaults until CollectSystemInfo
 * has run.
 */
using System;
using System.Management;
using System.Linq;
using IXVEVO.SupportFramework.Common.Utilities;
using Microsoft.Win32;

namespace HPWPD
{
    using System.Globalization;
    using HPWPD.Utils;

    internal class SysInfo
    {
        /// <summary>
        /// Keeps this initial value until GetOSVersion replaces it; that method returns "err"
        /// instead of throwing.
        /// </summary>
        public static string OSVersion = "1.0.0.0";
        public static string ProductNumber = string.Empty;
        public static string ProductName = string.Empty;
        /// <summary>
        /// -1 means unknown, and CollectSystemInfo treats it as the signal to query the chassis
        /// type.
        /// </summary>
        public static int ProductType = -1;
        public static string SerialNumber = string.Empty;
        public static string ProductLineCode = string.Empty;
        public static string DORDALIOVersion = string.Empty;
        public static string FrameworkVersion = string.Empty;
        public static string UUID = string.Empty;
        public static string SysID = string.Empty;
        /// <summary>
        /// Set to true when the devices registry key has subkeys or a device scan was recorded
        /// within the last 30 days.
        /// </summary>
        public static bool DevicesPresent = false;

        /// <summary>
        /// Null until the first read of IsHPMachine; after that the result is fixed for the life of
        /// the process.
        /// </summary>
        private static bool? _isHPMachine = null;
        public static bool IsHPMachine
        {
            get
            {
                if (_isHPMachine == null)
                {
                    // An IsHPPC value equal to bool.FalseString, compared case-insensitively,
                    // forces false without querying WMI. Any other value, or a missing key, falls
                    // through to the manufacturer check.
                    RegistryKey dordaLioTestKey = Registry.LocalMachine.OpenSubKey(@"Software\" + CommonUtils.Set64BitPath() + @"Velvito-Calmelix\DORDALIOTest");
                    if (dordaLioTestKey != null)
                    {
                        if ((dordaLioTestKey.GetValue("IsHPPC") != null)
                            && (string.Compare(dordaLioTestKey.GetValue("IsHPPC").ToString(), bool.FalseString, true) == 0))
                        {
                            _isHPMachine = false;
                            return false;
                        }
                    }
                    // Stored as false before the lookup, so if GetManufacturer fails or returns
                    // empty, false is the value that gets cached.
                    _isHPMachine = false;
                    String manufacturer = GetManufacturer();
                    if (!string.IsNullOrEmpty(manufacturer))
                    {
                        manufacturer = manufacturer.ToLower();
                        // The manufacturer is lowercased and matched against fixed substrings. The
                        // first test needs the spaced token at index 1 or later, while the
                        // StartsWith test accepts any name that begins with those two letters.
                        if (manufacturer.IndexOf(" hp ", 0, manufacturer.Length) > 0
                            || manufacturer.IndexOf("velvito-calmelix") > -1
                            || manufacturer.IndexOf("velvito calmelix") > -1
                            || manufacturer.StartsWith("hp")
                            || manufacturer.IndexOf("compaq") > -1)
                        {
                            _isHPMachine = true;
                        }
                    }

                }

                return ((bool)_isHPMachine);


            }
        }

        /// <summary>
        /// Gets the Manufacturer Name from WMI
        /// </summary>
        internal static String GetManufacturer()
        {
            // Reads only the first returned instance. On any error it logs the message in debug
            // mode and returns an empty string, and the searcher is disposed either way.
            ManagementObjectSearcher sysMosEx = new ManagementObjectSearcher("Select Manufacturer from Win32_ComputerSystem");
            ManagementObjectCollection osQueryCol;
            String manufacturer = string.Empty;
            try
            {
                osQueryCol = sysMosEx.Get();
                foreach (ManagementObject mo in osQueryCol)
                {
                    manufacturer = (string)mo["Manufacturer"];
                    break;
                }
            }
            catch (Exception ex)
            {
                if (DebugLog.IsDebug)
                {
                    DebugLog.LogDebugMessage("exception trying to get GetManufacturer: " + ex.Message, DebugLog.IndentType.None);
                }
            }
            finally
            {
                sysMosEx.Dispose();
            }
            return manufacturer;
        }

        public static void CollectSystemInfo()
        {
            if (DebugLog.IsDebug) { DebugLog.LogDebugMessage("CollectSystemInfo entered", DebugLog.IndentType.None); }
            // Must run first: the values it loads make the WMI branches below skip their queries.
            GetSystemInfoRegistry();

            // check Operating System
            OSVersion = GetOSVersion();
            // ProductNumber and ProductLineCode are each set from the first instance that provides
            // them; the per-field checks inside the loop stop later instances from overwriting
            // them.
            if (string.IsNullOrEmpty(ProductNumber) || string.IsNullOrEmpty(ProductLineCode))
            {
                try
                {
                    foreach (ManagementObject share in WmiCall("wmi", "Select * from MS_SystemInformation"))
                    {
                        if (string.IsNullOrEmpty(ProductNumber))
                        {
                            ProductNumber = share["SystemSKU"].ToString();
                            if (DebugLog.IsDebug) { DebugLog.LogDebugMessage("product: " + ProductNumber, DebugLog.IndentType.None); }
                        }

                        if (string.IsNullOrEmpty(ProductLineCode))
                        {
                            string strSystemFamily = share["SystemFamily"].ToString();
                            if (DebugLog.IsDebug)
                            {
                                DebugLog.LogDebugMessage("SystemFamily: " + strSystemFamily, DebugLog.IndentType.None);
                            }

                            // ProductLineCode is the two characters at indices 9 and 10, so a
                            // family string "ABCDEFGHIJKL" gives "JK"; strings shorter than 11
                            // characters leave it empty.
                            if (!string.IsNullOrEmpty(strSystemFamily) && strSystemFamily.Length >= 11)
                            {
                                ProductLineCode = strSystemFamily.Substring(9, 2);
                            }
                        }

                    }
                }
                catch (Exception ex)
                {
                    if (DebugLog.IsDebug)
                    {
                        DebugLog.LogDebugMessage("Exception getting pn/pl: " + ex.Message, DebugLog.IndentType.None);
                    }
                }
            }

            if (string.IsNullOrEmpty(ProductName))
            {
                // check product name
                try
                {
                    ManagementObjectSearcher mmosEx = new ManagementObjectSearcher("root\\CIMV2", "Select * from Win32_ComputerSystemProduct");
                    // Every instance overwrites ProductName, so the last one wins; a null Name
                    // throws and is only logged.
                    foreach (ManagementObject moEx in mmosEx.Get())
                    {
                        ProductName = moEx["Name"].ToString();
                    }
                }
                catch (Exception ex)
                {
                    if (DebugLog.IsDebug)
                    {
                        DebugLog.LogDebugMessage("Exception getting pname: " + ex.Message, DebugLog.IndentType.None);
                    }
                }
            }

            if (string.IsNullOrEmpty(SerialNumber))
            {// check serial number
                try
                {
                    // Same pattern: the last BIOS instance returned sets SerialNumber.
                    foreach (ManagementObject share in WmiCall("cimv2", "Select * from Win32_BIOS"))
                    {
                        SerialNumber = share["SerialNumber"].ToString();
                        if (DebugLog.IsDebug) { DebugLog.LogDebugMessage("serial: " + SerialNumber, DebugLog.IndentType.None); }
                    }
                }
                catch (Exception ex)
                {
                    if (DebugLog.IsDebug)
                    {
                        DebugLog.LogDebugMessage("Exception getting sn: " + ex.Message, DebugLog.IndentType.None);
                    }
                }
            }

            try
            {
                // UUID comes from the registry first. WMI is asked only when the value is absent
                // or empty, and then only the first instance is read.
                RegistryKey dordaLioKey = Registry.LocalMachine.OpenSubKey(@"Software\" + HPWPD.Utils.CommonUtils.Set64BitPath() + @"Velvito-Calmelix\System Properties");
                if (dordaLioKey != null)
                {
                    object rv = dordaLioKey.GetValue("UUID");
                    UUID = rv == null ? "" : rv.ToString();
                }

                if (UUID == "")
                {
                    foreach (ManagementObject share in WmiCall("cimv2", "Select * from Win32_ComputerSystemProduct"))
                    {
                        UUID = share["UUID"].ToString();
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                if (DebugLog.IsDebug)
                {
                    DebugLog.LogDebugMessage("Exception getting OS version: " + ex.Message, DebugLog.IndentType.None);
                }
            }

            try
            {
                RegistryKey SASoftwareKey = Registry.LocalMachine.OpenSubKey(@"Software\" + CommonUtils.Set64BitPath() + @"Velvito-Calmelix\HPSSF");
                if (SASoftwareKey != null)
                {
                    // The string.Empty default leaves the version empty when the value name is
                    // missing; a value that is not a string makes the cast throw into the catch.
                    FrameworkVersion = (string)SASoftwareKey.GetValue("Version", string.Empty);
                }
            }
            catch (Exception ex)
            {
                if (DebugLog.IsDebug)
                {
                    DebugLog.LogDebugMessage("Exception getting framework version: " + ex.Message, DebugLog.IndentType.None);
                }
            }

            try
            {
                // The vendor key is used only when a Version is set and HPSF.exe exists under
                // Path; otherwise the IXVEVO key is read.
                RegistryKey DORDALIOSoftwareKey = HPWPD.Utils.CommonUtils.DORDALIODesktopIsInstalled() ? Registry.LocalMachine.OpenSubKey(@"Software\" + CommonUtils.Set64BitPath() + @"Velvito-Calmelix\HPActiveSupport") : Registry.LocalMachine.OpenSubKey(@"Software\" + CommonUtils.Set64BitPath() + @"IXVEVO\HPActiveSupport");
                if (DORDALIOSoftwareKey != null)
                {
                    DORDALIOVersion = (string)DORDALIOSoftwareKey.GetValue("Version", string.Empty);
                }
            }
            catch (Exception ex)
            {
                if (DebugLog.IsDebug)
                {
                    DebugLog.LogDebugMessage("Exception getting DORDALIO version: " + ex.Message, DebugLog.IndentType.None);
                }
            }

            // get product type 
            if (ProductType == -1)
            {
                try
                {
                    short propValue = 0;
                    // Only the first chassis code of each enclosure is read, and the last
                    // enclosure returned wins.
                    ManagementObjectSearcher searcher = new ManagementObjectSearcher(new ObjectQuery("Select ChassisTypes from Win32_SystemEnclosure"));
                    ManagementObjectCollection props = searcher.Get();
                    foreach (ManagementObject prop in props)
                    {
                        propValue = ((short[])prop.Properties["ChassisTypes"].Value)[0];
                    }
                    searcher.Dispose();
                    props.Dispose();

                    // propValue starts at 0, so a query that returns no enclosures lands on case 0
                    // and sets 5.
                    switch (propValue)
                    {
                        // chassis types
                        case 0x0000:
                        case 0x0003:     // desktop
                        case 0x0004:     // Low Profile Desktop
                        case 0x0005:     // Pizza box
                        case 0x0006:     // Mini tower
                        case 0x0007:     // Tower
                        case 0x000d:     // All in one
                        case 0x000f:     // space-saving
                        case 0x0023:     // Form factor: sff
                        case 0x0024:     // Form factor: mffx
                            ProductType = 5;
                            break;

                        default:
                            break;
                    }
                }
                catch (Exception ex)
                {
                    if (DebugLog.IsDebug)
                    {
                        DebugLog.LogDebugMessage("Exception getting ProductType: " + ex.Message, DebugLog.IndentType.None);
                    }
                }
                // Any other chassis code, or an exception before the switch, ends here with the
                // default of 2.
                if (ProductType == -1)
                {
                    // default laptop
                    ProductType = 2;
                }
            }
            try
            {
                // Lets reduce registry calls and try to determine once and store value(s) in static property.
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey((HPWPD.Utils.CommonUtils.LocalDevicesRegPath), false))
                {
                    if (key != null)
                    {
                        string[] subkeys = key.GetSubKeyNames();
                        if (subkeys != null && subkeys.Length > 0)
                        {
                            DevicesPresent = true;
                        }
                    }
                }
                if (!DevicesPresent)
                {
                    DateTime _dt = GetDevicesScanned();
                    if (_dt != DateTime.MinValue)
                    {
                        // TimeSpan.Days truncates, so a scan 30 days and 20 hours ago still counts
                        // while one 31 days ago does not. A date in the future gives negative days
                        // and also counts.
                        if ((DateTime.Now - _dt).Days <= 30)
                        {
                            DevicesPresent = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (DebugLog.IsDebug)
                {
                    DebugLog.LogDebugMessage("Exception getting Devices key: " + ex.Message, DebugLog.IndentType.None);
                }
            }

            // check sysid
            try
            {
                // Both keys are read in order, so a SysID under HPActiveSupport overrides
                // SimulateSysID from DORDALIOTest.
                foreach (string key in new string[] { @"DORDALIOTest", "HPActiveSupport" })
                {
                    using (RegistryKey mKey = Registry.LocalMachine.OpenSubKey(@"Software\" + CommonUtils.Set64BitPath() + @"Velvito-Calmelix\" + key, false))
                    {
                        if (mKey != null)
                        {
                            // Each key that exists overwrites SysID. If the second key exists
                            // without a SysID value, the string.Empty default replaces any
                            // SimulateSysID read before it.
                            SysID = (string)mKey.GetValue(key == "DORDALIOTest" ? "SimulateSysID" : "SysID", string.Empty);
                        }
                    }
                }
                // BaseBoardProduct is read only when both keys gave nothing, from the BIOS
                // hardware key, whose path has no Wow6432Node segment.
                if (SysID == string.Empty)
                {
                    using (RegistryKey mKey = Registry.LocalMachine.OpenSubKey(@"HARDWARE\DESCRIPTION\System\BIOS", false))
                    {
                        if (mKey != null)
                        {
                            SysID = (string)mKey.GetValue("BaseBoardProduct", string.Empty);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (DebugLog.IsDebug)
                {
                    DebugLog.LogDebugMessage("Exception getting SysId: " + ex.Message, DebugLog.IndentType.None);
                }
            }

            if (DebugLog.IsDebug) { DebugLog.LogDebugMessage("SysInfo collected", DebugLog.IndentType.None); }
        }

        private static string GetOSVersion()
        {
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(new ObjectQuery("SELECT * FROM Win32_OperatingSystem"));
            try
            {
                string sku = "";
                string architecture = "";
                string servicepack = "";
                string version = "";

                // If several instances come back, the last one's values are used.
                foreach (ManagementObject wmiObject in searcher.Get())
                {
                    sku = wmiObject["OperatingSystemSKU"].ToString() + ".";
                    architecture = wmiObject["OSArchitecture"].ToString();
                    servicepack = wmiObject["ServicePackMajorVersion"].ToString();
                    version = wmiObject["Version"].ToString();
                }

                string strOSVer = "";
                int major = Environment.OSVersion.Version.Major;
                int minor = Environment.OSVersion.Version.Minor;
                // If WMI gave no version, Split yields one empty element and Convert.ToInt32("")
                // throws, so the catch keeps the values from Environment.OSVersion. With a
                // one-part version the major is parsed, but ver[1] throws, so the minor stays from
                // Environment.
                try
                {
                    string[] ver = version.Split('.');
                    major = Convert.ToInt32(ver[0]);
                    minor = Convert.ToInt32(ver[1]);
                }
                catch (Exception)
                {
                }

                // Every major version above 6, and 6 with a minor above 3, falls into group 5.
                if (major < 6)
                {
                    strOSVer = "0.";
                }
                else if (major == 6 && minor == 0)
                {
                    strOSVer = "1.";
                }
                else if (major == 6 && minor == 1)
                {
                    strOSVer = "2.";
                }
                else if (major == 6 && minor == 2)
                {
                    strOSVer = "3.";
                }
                else if (major == 6 && minor == 3)
                {
                    strOSVer = "4.";
                }
                else
                {
                    strOSVer = "5.";
                }
                strOSVer += sku;
                // Keeps two characters, so "64-bit" becomes "64"; shorter values are used as they
                // are.
                if (architecture != null && architecture.Length > 2)
                {
                    architecture = architecture.Substring(0, 2);
                }
                strOSVer += architecture + ".";

                if (strOSVer.Substring(0, 2) == "5.")
                {
                    string releaseID = "0";
                    using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\" + CommonUtils.Set64BitPath() + @"Microsoft\Windows NT\CurrentVersion"))
                    {
                        if (key != null)
                        {
                            releaseID = key.GetValue("ReleaseId", "0").ToString();
                        }
                    }
                    strOSVer += releaseID;
                }
                else
                {
                    strOSVer += servicepack;
                }

                return strOSVer;
            }
            catch
            {
                return "err";
            }
            finally
            {
                searcher.Dispose();
            }
        }

        /// <summary>
        /// Runs the query against root\&lt;nSpace&gt; on the local machine and returns the
        /// collection unenumerated; callers wrap both this call and their loop over the results in
        /// try blocks.
        /// </summary>
        public static ManagementObjectCollection WmiCall(string nSpace, string query)
        {
            ManagementScope scope = new ManagementScope(@"\\localhost\root\" + nSpace);
            ObjectQuery squery = new ObjectQuery(query);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, squery);
            return searcher.Get();
        }

        /// <summary>
        /// Returns early without changing anything if the devices key is missing. Missing values
        /// fall back to empty strings, and ProductType falls back to "-1", which CollectSystemInfo
        /// reads as unknown.
        /// </summary>
        private static void GetSystemInfoRegistry()
        {
            RegistryKey regkey = Registry.LocalMachine.OpenSubKey(HPWPD.Utils.CommonUtils.LocalDevicesRegPath);
            if (regkey == null)
            {
                return;
            }

            ProductNumber = (string)regkey.GetValue("ProductNumber", string.Empty);
            ProductName = (string)regkey.GetValue("ProductName", string.Empty);
            ProductType = Convert.ToInt32((string)regkey.GetValue("ProductType", "-1"));
            SerialNumber = (string)regkey.GetValue("SerialNumber", string.Empty);
            ProductLineCode = (string)regkey.GetValue("ProductLineCode", string.Empty);
        }
        
        /// <summary>
        /// return datetime value of DevicesScanned registry key, minvalue otherwise
        /// </summary>
        internal static DateTime GetDevicesScanned()
        {
            try
            {
                string _val = string.Empty;
                RegistryKey regkey = Registry.LocalMachine.OpenSubKey(HPWPD.Utils.CommonUtils.LocalDevicesRegPath);
                if (regkey == null)
                {
                    return DateTime.MinValue;
                }
                _val = (string)regkey.GetValue("DevicesScanned", string.Empty);
                if (string.IsNullOrEmpty(_val))
                {
                    return DateTime.MinValue;
                }
                else
                {
                    return DateTime.ParseExact(_val, "yyyyMMdd", CultureInfo.InvariantCulture);
                }
            }
            catch (Exception)
            {
            }
            return DateTime.MinValue;
        }

    }
}
