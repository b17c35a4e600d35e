#region using directives

using Microsoft.Win32;
using System;
using System.Linq;
using System.Security.AccessControl;

#endregion

namespace WelroLia
{
    /// <summary>
    /// Holds the product's HKLM settings plus per-user Internet Explorer feature control, start
    /// page and Narrator values.
    /// </summary>
    public static class DorlabexRegistry
    {
        #region Constants

        private static string dorlabexRegistryPath = @"Software\MellaDor\HP Diagnostics";
        /// <summary>
        /// Chosen when the process is 64-bit, so both bitnesses address the same 32-bit registry
        /// view.
        /// </summary>
        private static string wow64DorlabexRegistryPath = @"Software\WOW6432Node\MellaDor\HP Diagnostics";

        /// <summary>
        /// Member names are used verbatim as FeatureControl subkey names. Renaming a member changes
        /// both the key written and the key cleaned up.
        /// </summary>
        private enum INTERNET_FEATURE_CONTROL
        {
            FEATURE_BROWSER_EMULATION = 0,
            FEATURE_AJAX_CONNECTIONEVENTS = 1,
            FEATURE_ENABLE_CLIPCHILDREN_OPTIMIZATION = 2,
            FEATURE_MANAGE_SCRIPT_CIRCULAR_REFS = 3,
            FEATURE_DOMSTORAGE = 4,
            FEATURE_GPU_RENDERING = 5,
            FEATURE_IVIEWOBJECTDRAW_DMLT9_WITH_GDI = 6,
            FEATURE_DISABLE_LEGACY_COMPRESSION = 7,
            FEATURE_LOCALMACHINE_LOCKDOWN = 8,
            FEATURE_BLOCK_LMZ_OBJECT = 9,
            FEATURE_BLOCK_LMZ_SCRIPT = 10,
            FEATURE_DISABLE_NAVIGATION_SOUNDS = 11,
            FEATURE_SCRIPTURL_MITIGATION = 12,
            FEATURE_SPELLCHECKING = 13,
            FEATURE_STATUS_BAR_THROTTLING = 14,
            FEATURE_TABBED_BROWSING = 15,
            FEATURE_VALIDATE_NAVIGATE_URL = 16,
            FEATURE_WEBOC_DOCUMENT_ZOOM = 17,
            FEATURE_WEBOC_POPUPMANAGEMENT = 18,
            FEATURE_WEBOC_MOVESIZECHILD = 19,
            FEATURE_ADDON_MANAGEMENT = 20,
            FEATURE_WEBSOCKET = 21,
            FEATURE_WINDOW_RESTRICTIONS = 22,
            FEATURE_XMLHTTP = 23,
            FEATURE_NINPUT_LEGACYMODE = 24
        }

        /// <summary>
        /// The trailing backslash lets a feature name be appended directly.
        /// </summary>
        private const string IE_FEATURE_CONTROL_SUBKEY = @"Software\Microsoft\Internet Explorer\Main\FeatureControl\";
        /// <summary>
        /// These are full paths starting with the hive name, as Registry.GetValue and
        /// Registry.SetValue require.
        /// </summary>
        private const string InternetExplorerStartPage = @"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Explorer\StartPage";

        private const string SoftwareMicrosoftNarrator = @"HKEY_CURRENT_USER\Software\Microsoft\Narrator\";
        #endregion

        #region Public Functions

        /// <summary>
        /// Representing the base Uri of the hosted website.
        /// </summary>
        public static void SetBaseUri(string baseUri)
        {
            // The key is opened writable or created. Without write access to HKLM this throws
            // instead of returning.
            var registryPath = Is64Bit() ? wow64DorlabexRegistryPath : dorlabexRegistryPath;
            var key = Registry.LocalMachine.OpenSubKey(registryPath, true) ??
                        Registry.LocalMachine.CreateSubKey(registryPath, RegistryKeyPermissionCheck.ReadWriteSubTree);

            key.SetValue("BaseUri", baseUri, RegistryValueKind.String);
        }

        /// <summary>
        /// Representing the base Uri of the hosted website.
        /// </summary>
        public static string GetBaseUri()
        {
            var registryPath = Is64Bit() ? wow64DorlabexRegistryPath : dorlabexRegistryPath;
            // Returns an empty string when the key or value is missing.
            return GetLocalMachinePathKeyValue(registryPath, "BaseUri");
        }

        /// <summary>
        /// Representing the user agent of the hosted website.
        /// </summary>
        public static void SetUserAgent(string userAgent)
        {
            var registryPath = Is64Bit() ? wow64DorlabexRegistryPath : dorlabexRegistryPath;
            var key = Registry.LocalMachine.OpenSubKey(registryPath, true) ??
                        Registry.LocalMachine.CreateSubKey(registryPath, RegistryKeyPermissionCheck.ReadWriteSubTree);

            key.SetValue("UserAgent", userAgent, RegistryValueKind.String);
        }

        /// <summary>
        /// Representing the user agent of the hosted website.
        /// </summary>
        public static string GetUserAgent()
        {
            var registryPath = Is64Bit() ? wow64DorlabexRegistryPath : dorlabexRegistryPath;
            return GetLocalMachinePathKeyValue(registryPath, "UserAgent");
        }

        /// <summary>
        /// Set the registry UAT/PROD version
        /// </summary>
        /// <param name="version"></param>
        public static void SetVersion(string version)
        {
            var registryPath = Is64Bit() ? wow64DorlabexRegistryPath : dorlabexRegistryPath;
            var key = Registry.LocalMachine.OpenSubKey(registryPath, true) ??
                        Registry.LocalMachine.CreateSubKey(registryPath, RegistryKeyPermissionCheck.ReadWriteSubTree);

            key.SetValue("Version", version, RegistryValueKind.String);
        }

        /// <summary>
        /// Returning the current user's startup page settings, as a string.
        /// </summary>
        public static string GetDesktop()
        {
            // Registry.GetValue returns null when the key is missing and the default when only the
            // value is missing. Both cases end as an empty string.
            return Registry.GetValue(InternetExplorerStartPage, "OpenAtLogon", string.Empty)?.ToString() ?? string.Empty;
        }

        /// <summary>
        /// Setting the current user's startup page settings
        /// </summary>
        public static void SetDesktop(string desktopkey)
        {
            // Non-numeric or negative text throws here. A null string converts to 0. A result
            // above Int32.MaxValue is rejected when stored as a DWord.
            ulong pagekey = Convert.ToUInt64(desktopkey);
            Registry.SetValue(InternetExplorerStartPage, "OpenAtLogon", pagekey, RegistryValueKind.DWord);
        }

        public static void CancelDesktop()
        {
            // Writes 0 rather than deleting the value, so the value always remains present
            // afterwards.
            Registry.SetValue(InternetExplorerStartPage, "OpenAtLogon", 0, RegistryValueKind.DWord);
        }

        /// <summary>
        /// Get Windows 10 ReleaseId from machine.
        /// Reads the Wow6432Node key first and falls back to the non WOW path.
        /// </summary>
        public static string GetWindowsReleaseId()
        {
            try
            {
                // The 32-bit view is tried first. A non-string ReleaseId throws
                // InvalidCastException, and the catch turns that into an empty string.
                using (RegistryKey wowKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Wow6432Node\Microsoft\Windows NT\CurrentVersion", RegistryKeyPermissionCheck.ReadSubTree, RegistryRights.QueryValues))
                {
                    var value = wowKey?.GetValue("ReleaseId");
                    if (value != null)
                    {
                        return (string)value;
                    }
                }
                //value is still null- try without WOW
                using (RegistryKey localMachineKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion", RegistryKeyPermissionCheck.ReadSubTree, RegistryRights.QueryValues))
                {
                    // A missing key ends in the catch and returns an empty string. An existing key
                    // without ReleaseId returns null, not an empty string.
                    return (string)localMachineKey.GetValue("ReleaseId");
                }
            }
            catch { return String.Empty; }
        }

        /// <summary>
        /// Sets the Internet Explorer feature control values for the given process in the current user's registry.
        /// Also see https://msdn.microsoft.com/en-us/library/ee330730.aspx#browser_emulation
        /// and https://docs.microsoft.com/en-us/microsoft-edge/dev-guide/browser-features/feature-control
        /// </summary>
        public static void SetBrowserFeatureControl(string currentProcessFileName, UInt32 browserEmulationMode)
        {
            // FeatureControl settings are per-process
            SetBrowserFeatureControlKey(INTERNET_FEATURE_CONTROL.FEATURE_BROWSER_EMULATION.ToString(), currentProcessFileName, browserEmulationMode);
            // Each feature gets a DWord named after currentProcessFileName under its own HKCU
            // subkey. Only entries for that process name are touched, and other names in the same
            // subkey stay.
            SetBrowserFeatureControlKey(INTERNET_FEATURE_CONTROL.FEATURE_AJAX_CONNECTIONEVENTS.ToString(), currentProcessFileName, 0x1);
            SetBrowserFeatureControlKey(INTERNET_FEATURE_CONTROL.FEATURE_ENABLE_CLIPCHILDREN_OPTIMIZATION.ToString(), currentProcessFileName, 0x1);
            SetBrowserFeatureControlKey(INTERNET_FEATURE_CONTROL.FEATURE_MANAGE_SCRIPT_CIRCULAR_REFS.ToString(), currentProcessFileName, 0x1);
            SetBrowserFeatureControlKey(INTERNET_FEATURE_CONTROL.FEATURE_DOMSTORAGE.ToString(), currentProcessFileName, 0x1);
            SetBrowserFeatureControlKey(INTERNET_FEATURE_CONTROL.FEATURE_GPU_RENDERING.ToString(), currentProcessFileName, 0x1);
            SetBrowserFeatureControlKey(INTERNET_FEATURE_CONTROL.FEATURE_IVIEWOBJECTDRAW_DMLT9_WITH_GDI.ToString(), currentProcessFileName, 0x0);
            SetBrowserFeatureControlKey(INTERNET_FEATURE_CONTROL.FEATURE_LOCALMACHINE_LOCKDOWN.ToString(), currentProcessFileName, 0x0);
            SetBrowserFeatureControlKey(INTERNET_FEATURE_CONTROL.FEATURE_BLOCK_LMZ_OBJECT.ToString(), currentProcessFileName, 0x0);
            SetBrowserFeatureControlKey(INTERNET_FEATURE_CONTROL.FEATURE_BLOCK_LMZ_SCRIPT.ToString(), currentProcessFileName, 0x0);
            SetBrowserFeatureControlKey(INTERNET_FEATURE_CONTROL.FEATURE_DISABLE_NAVIGATION_SOUNDS.ToString(), currentProcessFileName, 0x1);
            SetBrowserFeatureControlKey(INTERNET_FEATURE_CONTROL.FEATURE_SCRIPTURL_MITIGATION.ToString(), currentProcessFileName, 0x1);
            SetBrowserFeatureControlKey(INTERNET_FEATURE_CONTROL.FEATURE_SPELLCHECKING.ToString(), currentProcessFileName, 0x0);
            SetBrowserFeatureControlKey(INTERNET_FEATURE_CONTROL.FEATURE_STATUS_BAR_THROTTLING.ToString(), currentProcessFileName, 0x1);
            SetBrowserFeatureControlKey(INTERNET_FEATURE_CONTROL.FEATURE_TABBED_BROWSING.ToString(), currentProcessFileName, 0x1);
            SetBrowserFeatureControlKey(INTERNET_FEATURE_CONTROL.FEATURE_VALIDATE_NAVIGATE_URL.ToString(), currentProcessFileName, 0x1);
            SetBrowserFeatureControlKey(INTERNET_FEATURE_CONTROL.FEATURE_WEBOC_POPUPMANAGEMENT.ToString(), currentProcessFileName, 0x0);
            SetBrowserFeatureControlKey(INTERNET_FEATURE_CONTROL.FEATURE_WEBOC_MOVESIZECHILD.ToString(), currentProcessFileName, 0x1);
            SetBrowserFeatureControlKey(INTERNET_FEATURE_CONTROL.FEATURE_ADDON_MANAGEMENT.ToString(), currentProcessFileName, 0x0);
            SetBrowserFeatureControlKey(INTERNET_FEATURE_CONTROL.FEATURE_WEBSOCKET.ToString(), currentProcessFileName, 0x1);
            SetBrowserFeatureControlKey(INTERNET_FEATURE_CONTROL.FEATURE_WINDOW_RESTRICTIONS.ToString(), currentProcessFileName, 0x0);
            SetBrowserFeatureControlKey(INTERNET_FEATURE_CONTROL.FEATURE_XMLHTTP.ToString(), currentProcessFileName, 0x1);
            // FEATURE_NINPUT_LEGACYMODE is 0 when either registry view reports a "Windows 8"
            // product name, and 1 otherwise.
            if (IsWindows8())
            {
                //Disallow legacy IME mode (on Win8)
                SetBrowserFeatureControlKey(INTERNET_FEATURE_CONTROL.FEATURE_NINPUT_LEGACYMODE.ToString(), currentProcessFileName, 0x0);
            }
            else
            {
                SetBrowserFeatureControlKey(INTERNET_FEATURE_CONTROL.FEATURE_NINPUT_LEGACYMODE.ToString(), currentProcessFileName, 0x1);
            }
            SetBrowserFeatureControlKey(INTERNET_FEATURE_CONTROL.FEATURE_WEBOC_DOCUMENT_ZOOM.ToString(), currentProcessFileName, 0x0);

            // This Zoom value is not keyed by process name. CleanUpBrowserFeatureControlKey does
            // not remove it.
            SetCurrentUserSoftwareMicrosoftInternetExplorerZoomZoomDisabled(1);
        }




        /// <summary>
        /// Find the major version of installed Internet Explorer
        /// </summary>
        /// <returns></returns>
        public static int GetBrowserVersion()
        {
            int version = 7;
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Internet Explorer", RegistryKeyPermissionCheck.ReadSubTree, RegistryRights.QueryValues))
            {
                // svcVersion is preferred. Version is read only when svcVersion is absent.
                var value = key.GetValue("svcVersion");
                if (value == null)
                {
                    value = key.GetValue("Version");
                    if (value == null) throw new ApplicationException("Microsoft Internet Explorer is required!");
                }
                // TryParse always overwrites version, so an unparsable leading part returns 0. For
                // example, "11.1.19041.0" gives 11.
                int.TryParse(value.ToString().Split('.')[0], out version);
            }
            return version;
        }





        /// <summary>
        /// CleanUp registry key
        /// </summary>
        /// <param name="currentProcessFileName"></param>
        public static void CleanUpBrowserFeatureControlKey(string currentProcessFileName)
        {
            // Walks every enum name, so a member added to the enum is cleaned up even if
            // SetBrowserFeatureControl never writes it.
            var keys = typeof(INTERNET_FEATURE_CONTROL).GetEnumNames();

            foreach (var key in keys)
            {
                var subkey = (IE_FEATURE_CONTROL_SUBKEY + key);
                bool shouldRemove = false;
                // The key must be opened writable for DeleteValue. A missing subkey gives null and
                // is skipped.
                using (RegistryKey featureKey = Registry.CurrentUser.OpenSubKey(subkey, RegistryKeyPermissionCheck.ReadWriteSubTree))
                {
                    var regValue = featureKey?.GetValue(currentProcessFileName);
                    if (regValue != null)
                    {
                        featureKey.DeleteValue(currentProcessFileName);
                        var valNames = featureKey.GetValueNames();
                        // The subkey is removed only when no other process's values or nested
                        // subkeys remain in it.
                        if (featureKey.SubKeyCount == 0 && valNames.Count() == 0)
                        {
                            shouldRemove = true;
                        }
                    }
                }
                // Deletion runs outside the using block, after the handle has been closed.
                if (shouldRemove)
                {
                    // Passing false means a subkey that is already gone is not an error.
                    Registry.CurrentUser.DeleteSubKey(subkey, false);
                }
            }

        }
        #endregion

        #region Private Functions
        /// <summary>
        /// Creates/Overwrites an HPD <paramref name="feature"/> for <paramref name="value"/> for the current process
        /// </summary>
        /// <param name="feature"></param>
        /// <param name="appName"></param>
        /// <param name="value"></param>
        private static void SetBrowserFeatureControlKey(string feature, string appName, UInt32 value)
        {
            // CreateSubKey opens an existing key or creates it, so repeated calls simply overwrite
            // the value.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(IE_FEATURE_CONTROL_SUBKEY + feature, RegistryKeyPermissionCheck.ReadWriteSubTree))
            {
                key.SetValue(appName, value, RegistryValueKind.DWord);
            }
        }

        /// <summary>
        /// Creates/Overwrites and HPD per user registry key to ovrride MSHTML Zoom Control
        /// </summary>
        /// <param name="value"></param>
        /// <exception cref="UnauthorizedAccessException">Authentication Failed on SetValue, or Permissions don't exist to write to HKCU</exception>
        /// <exception cref="System.Security.SecurityException">Registry function fails, ie. Key Missing/Not Accessible</exception>
        private static void SetCurrentUserSoftwareMicrosoftInternetExplorerZoomZoomDisabled(int value)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Internet Explorer\Zoom\", RegistryKeyPermissionCheck.ReadWriteSubTree))
            {
                key.SetValue("ZoomDisabled", (UInt32)value, RegistryValueKind.DWord);
            }
        }










        /// <summary>
        /// Gets Registry key for Product Name and checks for 'Windows 8'
        /// </summary>
        /// <returns></returns>
        private static bool IsWindows8()
        {
            // Checks the 32-bit view first, then the native view. A prefix match means "Windows
            // 8.1" also returns true.
            using (var localKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Wow6432Node\Microsoft\Windows NT\CurrentVersion"))
            {
                if (localKey != null)
                {
                    var hasWow64Value = (string)localKey.GetValue("ProductName");
                    if (!string.IsNullOrEmpty(hasWow64Value) && hasWow64Value.StartsWith("Windows 8", StringComparison.InvariantCultureIgnoreCase)) return true;
                }
            }
            using (var localKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion"))
            {
                var noWow64Value = (string)localKey.GetValue("ProductName");
                if (!string.IsNullOrEmpty(noWow64Value) && noWow64Value.StartsWith("Windows 8", StringComparison.InvariantCultureIgnoreCase)) return true;
            }
            return false;
        }

        /// <summary>
        /// HKLM value
        /// </summary>
        /// <param name="path"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        private static string GetLocalMachinePathKeyValue(string path, string name)
        {
            // Returns an empty string for a missing key, a missing value or any exception.
            try
            {
                RegistryKey pathKey = Registry.LocalMachine.OpenSubKey(path);
                if (pathKey == null)
                {
                    return String.Empty;
                }
                var value = pathKey.GetValue(name);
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


        /// <summary>
        /// IntPtr.Size reflects the process, not the OS, so a 32-bit process on 64-bit Windows
        /// returns false.
        /// </summary>
        private static bool Is64Bit()
        {
            bool is64Bit = IntPtr.Size == 8;
            return is64Bit;
        }
        /// <summary>
        /// Creates the CurrentUserSoftwareMicrosoftNarratorInteractionMouse registry key if it does not exist.
        /// Sets value to on (1) or off (0).
        /// </summary>
        /// <param name="value">Value to set, either 1 (for true) or 0 (for false)</param>
        /// <exception cref="System.UnauthorizedAccessException">Authentication Failed on SetValue, or Permissions don't exist to write to HKCU</exception>
        /// <exception cref="System.Security.SecurityException">Registry function fails, ie. Key Missing/Not Accessible</exception>
        public static void SetCurrentUserSoftwareMicrosoftNarratorInteractionMouse(int value)
        {
            // Registry.SetValue creates the Narrator key if it is missing. A negative argument
            // becomes a UInt32 above Int32.MaxValue and is rejected as a DWord.
            Microsoft.Win32.Registry.SetValue(SoftwareMicrosoftNarrator, "InteractionMouse", (UInt32)value, RegistryValueKind.DWord);
        }
        /// <summary>
        /// Returns the value of CurrentUserSoftwareMicrosoftNarratorInteractionMouse registry key.  Returns 0 if it does not exist.
        /// returns either 1 (for true) or 0 (for false).
        /// </summary>
        public static int GetCurrentUserSoftwareMicrosoftNarratorInteractionMouse()
        {
            // The "0" default covers a missing value, and null means a missing key. Data that does
            // not parse as an integer also returns 0.
            object val = Microsoft.Win32.Registry.GetValue(SoftwareMicrosoftNarrator, "InteractionMouse", "0");
            if (val == null)
            {
                return 0;
            }
            int iVal = 0;
            if (int.TryParse(val.ToString(), out iVal))
            {
                return iVal;
            }

            return 0;
        }
        /// <summary>
        /// Creates the CurrentUserSoftwareMicrosoftNarratorCoupleNarratorCursorMouse registry key if it does not exist.
        /// Sets value to on (1) or off (0).
        /// </summary>
        /// <param name="value">Value to set, either 1 (for true) or 0 (for false)</param>
        /// <exception cref="System.UnauthorizedAccessException">Authentication Failed on SetValue, or Permissions don't exist to write to HKCU</exception>
        /// <exception cref="System.Security.SecurityException">Registry function fails, ie. Key Missing/Not Accessible</exception>
        public static void SetCurrentUserSoftwareMicrosoftNarratorCoupleNarratorCursorMouse(int value)
        {
            Microsoft.Win32.Registry.SetValue(SoftwareMicrosoftNarrator, "CoupleNarratorCursorMouse", (UInt32)value, RegistryValueKind.DWord);
        }

        /// <summary>
        /// Returns the value of CurrentUserSoftwareMicrosoftNarratorCoupleNarratorCursorMouse registry key.  Returns 0 if it does not exist.
        /// returns either 1 (for true) or 0 (for false).
        /// </summary>
        public static int GetCurrentUserSoftwareMicrosoftNarratorCoupleNarratorCursorMouse()
        {
            // Follows the same rules as the InteractionMouse getter: a missing key, a missing
            // value or non-integer data gives 0.
            object val = Microsoft.Win32.Registry.GetValue(SoftwareMicrosoftNarrator, "CoupleNarratorCursorMouse", "0");
            if (val == null)
            {
                return 0;
            }
            int iVal = 0;
            if (int.TryParse(val.ToString(), out iVal))
            {
                return iVal;
            }

            return 0;
        }
        #endregion
    }

}
