/*
 * Static registry helpers. Product settings live under HKEY_LOCAL_MACHINE at a key chosen by
 * process bitness. Setters open that key writable, create it when missing and let access errors
 * reach the caller, while readers return an empty string or 0 on any failure. Other members write
 * per-user values through full-path Registry.SetValue calls, read the Windows release id, and
 * remove a process's Internet Explorer FeatureControl entries, deleting feature keys left empty.
 */
namespace SureCheckApi.Packets
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Security.AccessControl;
    using Microsoft.Win32;

    /// <summary>
    /// Helper methods for accessing and manipulating Dorlabex registry entries
    /// </summary>
    public static class DorlabexRegistry
    {
        private readonly static string dorlabexRegistryPath = @"Software\IXVEVO\IxtaRix\";
        private readonly static string wow64DorlabexRegistryPath = @"Software\wow6432Node\IXVEVO\IxtaRix\";
        /// <summary>
        /// Prefix joined with each IEFeatureControlKey name to form the HKEY_CURRENT_USER subkeys
        /// that CleanUpBrowserFeatureControlKey visits.
        /// </summary>
        private const string IE_FEATURE_CONTROL_SUBKEY = @"Software\Microsoft\Internet Explorer\Main\FeatureControl\";
        private const string InternetExplorerStartPage = @"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Explorer\StartPage";
        private const string SoftwareMicrosoftNarrator = @"HKEY_CURRENT_USER\Software\Microsoft\Narrator\";
        /// <summary>
        /// Only the member names are used, as subkey names through Enum.GetNames; adding a member
        /// makes the cleanup visit one more key, and the numeric values play no part.
        /// </summary>
        private enum IEFeatureControlKey
        {
            FEATURE_BROWSER_EMULATION,
            FEATURE_AJAX_CONNECTIONEVENTS,
            FEATURE_ENABLE_CLIPCHILDREN_OPTIMIZATION,
            FEATURE_MANAGE_SCRIPT_CIRCULAR_REFS,
            FEATURE_DOMSTORAGE,
            FEATURE_GPU_RENDERING,
            FEATURE_IVIEWOBJECTDRAW_DMLT9_WITH_GDI,
            FEATURE_DISABLE_LEGACY_COMPRESSION,
            FEATURE_LOCALMACHINE_LOCKDOWN,
            FEATURE_BLOCK_LMZ_OBJECT,
            FEATURE_BLOCK_LMZ_SCRIPT,
            FEATURE_DISABLE_NAVIGATION_SOUNDS,
            FEATURE_SCRIPTURL_MITIGATION,
            FEATURE_SPELLCHECKING,
            FEATURE_STATUS_BAR_THROTTLING,
            FEATURE_TABBED_BROWSING,
            FEATURE_VALIDATE_NAVIGATE_URL,
            FEATURE_WEBOC_DOCUMENT_ZOOM,
            FEATURE_WEBOC_POPUPMANAGEMENT,
            FEATURE_WEBOC_MOVESIZECHILD,
            FEATURE_ADDON_MANAGEMENT,
            FEATURE_WEBSOCKET,
            FEATURE_WINDOW_RESTRICTIONS,
            FEATURE_XMLHTTP,
            FEATURE_NINPUT_LEGACYMODE
        }

        /// <summary>
        /// Sets UserAgreedToPrivacyStatement value in Dorlabex registry
        /// </summary>
        /// <param name="userAgreedToPrivacyStatement"></param>
        public static void SetUserAgreedToPrivacyStatement(int userAgreedToPrivacyStatement)
        {
            #region CLI Checking and UI Display

            // A 64-bit process uses the explicit wow6432Node path and a 32-bit one the plain path;
            // on 64-bit Windows the registry redirector sends a 32-bit process's plain path to
            // that same 32-bit view, so both reach one key.
            string registryPath = Is64Bit ? wow64DorlabexRegistryPath : dorlabexRegistryPath;

            // OpenSubKey returns null when the key does not exist, and the key is then created
            // with read-write rights; neither call is guarded, so a process without write access
            // to HKEY_LOCAL_MACHINE gets the exception.
            RegistryKey dorlabexKey = Registry.LocalMachine.OpenSubKey(registryPath, true);
            if (dorlabexKey == null)
            {
                dorlabexKey = Registry.LocalMachine.CreateSubKey(
                                registryPath
                                , RegistryKeyPermissionCheck.ReadWriteSubTree);
            }

            // Stored as a DWord, which GetUserAgreedToPrivacyStatement reads back through
            // GetRegistryInt.
            dorlabexKey.SetValue(Common.Constants.StorageRegistryKeys.AgeedToPrivacyStatementFlag, userAgreedToPrivacyStatement, RegistryValueKind.DWord);
            #endregion
        }

        /// <summary>
        /// Gets the value of UserAgreedToPrivacyStatement in Dorlabex registry
        /// </summary>
        /// <returns>userAgreedToPrivacyStatement registry value</returns>
        public static int GetUserAgreedToPrivacyStatement()
        {
            #region CLI Checking and UI Display

            // A missing key, a missing value or an unreadable value all give 0, the same as a
            // stored 0.
            return GetRegistryInt(Is64Bit ? wow64DorlabexRegistryPath : dorlabexRegistryPath, Common.Constants.StorageRegistryKeys.AgeedToPrivacyStatementFlag);

            #endregion
        }

        /// <summary>
        /// Sets UserAgent value in Dorlabex registry
        /// </summary>
        /// <param name="userAgent">user agent string</param>
        public static void SetUserAgent(string userAgent)
        {
            #region CLI Checking and UI Display
            string registryPath = Is64Bit ? wow64DorlabexRegistryPath : dorlabexRegistryPath;

            RegistryKey dorlabexKey = Registry.LocalMachine.OpenSubKey(registryPath, true);
            if (dorlabexKey == null)
            {
                dorlabexKey = Registry.LocalMachine.CreateSubKey(
                                registryPath
                                , RegistryKeyPermissionCheck.ReadWriteSubTree);
            }

            // Written as a string value; GetUserAgent returns it, or an empty string when it is
            // absent.
            dorlabexKey.SetValue(Common.Constants.Extensions.UserAgent, userAgent, RegistryValueKind.String);
            #endregion
        }

        /// <summary>
        /// Gets the value of UserAgentthe Dorlabex registry
        /// </summary>
        /// <returns>user agent string</returns>
        public static string GetUserAgent()
        {
            #region CLI Checking and UI Display

            return GetRegistryValue(Is64Bit ? wow64DorlabexRegistryPath : dorlabexRegistryPath, Common.Constants.Extensions.UserAgent);

            #endregion
        }

        /// <summary>
        /// Sets Version value in Dorlabex registry
        /// </summary>
        /// <param name="version">version string</param>
        public static void SetVersion(string version)
        {
            #region CLI Checking and UI Display
            string registryPath = Is64Bit ? wow64DorlabexRegistryPath : dorlabexRegistryPath;

            RegistryKey dorlabexKey = Registry.LocalMachine.OpenSubKey(registryPath, true);
            if (dorlabexKey == null)
            {
                dorlabexKey = Registry.LocalMachine.CreateSubKey(
                                registryPath
                                , RegistryKeyPermissionCheck.ReadWriteSubTree);
            }

            dorlabexKey.SetValue(Common.Constants.StorageRegistryKeys.Version, version, RegistryValueKind.String);
            #endregion
        }

        /// <summary>
        /// Reads the value from the specified registry key and value name.
        /// </summary>
        /// <param name="keyName">Name of the key.</param>
        /// <param name="valueName">Name of the value.</param>
        /// <returns>New value</returns>
        private static string GetRegistryValue(string keyName, string valueName)
        {
            try
            {
                RegistryKey key = Registry.LocalMachine.OpenSubKey(keyName);

                if (key == null)
                {
                    return string.Empty;
                }

                object keyValue = key.GetValue(valueName);

                if (keyValue == null)
                {
                    return string.Empty;
                }

                // Any stored kind is turned into text through ToString, so a DWord 5 reads as "5".
                return keyValue.ToString() ?? string.Empty;
            }
            catch
            {
                // Any exception, such as a security error while opening the key, becomes an empty
                // string, so callers cannot tell a failure from an absent value.
                return string.Empty;
            }
        }

        /// <summary>
        /// Reads the value from the specified registry key and value name.
        /// </summary>
        /// <param name="keyName">Name of the key.</param>
        /// <param name="valueName">Name of the value.</param>
        /// <returns>New value</returns>
        private static int GetRegistryInt(string keyName, string valueName)
        {
            try
            {
                RegistryKey key = Registry.LocalMachine.OpenSubKey(keyName);

                if (key == null)
                {
                    return 0;
                }

                object keyValue = key.GetValue(valueName);

                if (keyValue == null)
                {
                    return 0;
                }

                // Convert.ToInt32 takes a DWord directly and parses a numeric string such as "12"
                // to 12; a non-numeric string throws FormatException, which the catch turns into
                // 0.
                return Convert.ToInt32(keyValue);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// returns true if the current process is 64 bits
        /// </summary>
        private static bool Is64Bit
        {
            get
            {
                // IntPtr.Size is 8 in a 64-bit process and 4 in a 32-bit one, whatever the bitness
                // of the operating system.
                return IntPtr.Size == 8;
            }
        }

        public static string GetDesktop()
        {
            string registryPath = Common.Constants.Licensing.DesktopHKCU;
            const string valueName = Common.Constants.Licensing.DesktopKey;

            // Registry.GetValue needs a full path beginning with a root key name. It gives null
            // when the key is missing and the supplied default when only the value is missing, and
            // both end up as an empty string.
            string value = Registry.GetValue(registryPath, valueName, string.Empty)?.ToString() ?? string.Empty;
            return value;
        }

        public static void SetDesktop(string desktopkey)
        {
            const string registryPath = Common.Constants.Licensing.DesktopHKCU;
            const string registryValue = Common.Constants.Licensing.DesktopKey;

            // desktopkey must be a decimal number: Convert.ToUInt64 throws FormatException for
            // text such as "abc" and OverflowException for negatives, and the result must still
            // fit a 32-bit DWord. Registry.SetValue creates the key if it does not exist.
            Registry.SetValue(registryPath, registryValue, Convert.ToUInt64(desktopkey), RegistryValueKind.DWord);
        }

        public static void CancelDesktop()
        {
            const string registryPath = Common.Constants.Licensing.DesktopHKCU;
            const string registryValue = Common.Constants.Licensing.DesktopKey;

            // The value is overwritten with 0 rather than deleted, so GetDesktop afterwards
            // returns "0", not an empty string.
            Registry.SetValue(registryPath, registryValue, 0, RegistryValueKind.DWord);
        }

        public static string? GetWindowsReleaseId()
        {
            const string x64CVKeyPath = Common.Constants.Registry.x64CurrentVersionRegistryPath;
            const string x86CVKeyPath = Common.Constants.Registry.x86CurrentVersionRegistryPath;
            const string releaseId = Common.Constants.Registry.ReleaseId;

            try
            {
                // Try to get Release Id from x64 Registry Path
                using (RegistryKey? cv64RegistryKey = Registry.LocalMachine.OpenSubKey(x64CVKeyPath, RegistryKeyPermissionCheck.ReadSubTree, RegistryRights.QueryValues))
                {
                    // The 64-bit path is tried first; only a missing key or value falls through to
                    // the 32-bit path.
                    object? cv64Value = cv64RegistryKey?.GetValue(releaseId);

                    if (cv64Value != null)
                    {
                        // A non-string value makes this cast throw InvalidCastException, which the
                        // outer catch turns into an empty string.
                        return (string)cv64Value;
                    }
                }

                // Try to get Release Id from x86 Registry Path
                using (RegistryKey? cv86RegistryKey = Registry.LocalMachine.OpenSubKey(x86CVKeyPath, RegistryKeyPermissionCheck.ReadSubTree, RegistryRights.QueryValues))
                {
                    // Here a non-string value gives an empty string through as, so every path
                    // returns a string despite the nullable return type.
                    return cv86RegistryKey?.GetValue(releaseId) as string ?? string.Empty;
                }
            }
            catch
            {
                // If the registry cannot be read, return an empty string
                return string.Empty;
            }
        }

        /// <summary>
        /// Cleanup browser FEATURE_CONTROL registry entries
        /// </summary>
        public static void CleanUpBrowserFeatureControlKey(string currentProcessFileName)
        {
            string[] entries = Enum.GetNames(typeof(IEFeatureControlKey));

            foreach (string oneKeyTypeName in entries)
            {
                string registryPath = IE_FEATURE_CONTROL_SUBKEY + oneKeyTypeName;
                bool deleteFeatureControlKey = false;

                // A missing feature key gives null and is skipped; the key is opened read-write
                // because a value may be deleted from it.
                using (RegistryKey? featureControlKey = Registry.CurrentUser.OpenSubKey(registryPath, RegistryKeyPermissionCheck.ReadWriteSubTree))
                {
                    // Only the value named exactly after the given process file name is touched;
                    // other entries in the same key stay.
                    if (featureControlKey?.GetValue(currentProcessFileName) != null)
                    {
                        // Remove value for this process
                        featureControlKey?.DeleteValue(currentProcessFileName);

                        // If there are no more values and subkeys then delete the feature control key
                        string[]? valueNames = featureControlKey?.GetValueNames();
                        // The key is marked for deletion only when this removal left it with no
                        // values and no subkeys, so keys that still hold entries survive.
                        if (featureControlKey?.SubKeyCount == 0 && valueNames != null && valueNames.Length == 0)
                        {
                            deleteFeatureControlKey = true;
                        }

                    }
                }

                // Delete feature control key 
                if (deleteFeatureControlKey)
                {
                    // Deletion happens after the using block has closed the handle; the false
                    // argument means a key that is already gone raises no error.
                    Registry.CurrentUser.DeleteSubKey(registryPath, false);
                }
            }
        }

        public static void SetCurrentUserSoftwareMicrosoftNarratorInteractionMouse(int value)
        {
            // Registry.SetValue creates the narrator key if needed and writes the int, cast to
            // uint, as a DWord under the value name taken from the constants.
            Registry.SetValue(Common.Constants.Registry.SoftwareMicrosoftNarrator,
                Common.Constants.Registry.InteractionMouse,
                (uint)value,
                RegistryValueKind.DWord);
        }

        public static void SetCurrentUserSoftwareMicrosoftNarratorCoupleNarratorCursorMouse(int value)
        {
            // Works the same way as the method above, for the value that couples the narrator
            // cursor to the mouse.
            Registry.SetValue(Common.Constants.Registry.SoftwareMicrosoftNarrator,
                Common.Constants.Registry.CoupleNarratorCursorMouse,
                (uint)value,
                RegistryValueKind.DWord);
        }
    }
}
