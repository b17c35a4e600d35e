/*
 * Builds folder paths under the user's local application data folder and turns return-code strings
 * into integers. LogFileNamePath tries to create a nested folder before it returns that folder's
 * path, and it ignores any error from the creation, so the returned folder may not exist.
 * GetUWPLocalStateFilePath expands an environment-variable path and replaces its last segment with
 * "Firmware".
 */
using System;
using System.IO;

namespace Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.Business
{
    public class LogHelper
    {
        private static void CreateDirectoryIfNotExists()
        {
            string directoryPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), @"Win32_BIOS/Win32_BIOS");
            try
            {
                if (!Directory.Exists(directoryPath))
                {
                    Directory.CreateDirectory(directoryPath);
                }
            }
            catch (Exception)
            {
            }
        }

        public static string LogFileNamePath()
        {
            CreateDirectoryIfNotExists();

            // This must stay the same as the path that CreateDirectoryIfNotExists builds, because
            // the path is written out again here and not shared.
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), @"Win32_BIOS/Win32_BIOS");
        }

        public static string GetUWPLocalStateFilePath()
        {
            var uwppath = Environment.ExpandEnvironmentVariables(@"%localappdata%\Packages\AD2F1837.HPInc.EnergyStarUptimeAssistant_v10z8vjag6ke6\LocalState\devices");

            // The path is cut at its last backslash, so a path ending in \LocalState\devices comes
            // back ending in \LocalState\Firmware.
            return uwppath.Substring(0, uwppath.LastIndexOf(@"\")) + @"\Firmware";
        }

        public int ConvertLogReturnCodeToInt(string incoming)
        {
            // The result is -1 for an empty string and for text that Convert.ToInt32 rejects, such
            // as "abc" or "99999999999", which is beyond the int range. A null string passes the
            // empty check, and Convert.ToInt32 returns 0 for it.
            int returncode = -1;

            if (incoming != string.Empty)
            {
                try
                {
                    returncode = Convert.ToInt32(incoming);
                }
                catch
                {
                    returncode = -1;
                }
            }

            return returncode;
        }
    }
}
