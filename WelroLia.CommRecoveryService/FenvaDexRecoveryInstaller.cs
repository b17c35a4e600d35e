// The installer of the connection optimizer ("IXVEVO Comm Recover") that WirelessStressTest (017)
// calls, which did not come with the program. As 105's FenvaDexRecoveryInstallerService does, it
// counts the utility installed while its process runs and installs it by running the installer
// from %TEMP%\IXVEVO\INSTALLERS; the installer itself is not in the repository.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using ToolFrameworkPackage;

namespace WelroLia.CommRecoveryService
{
    public static class FenvaDexRecoveryInstaller
    {
        private const string ProcessName = "IXVEVO Comm Recover";
        private const string InstallerName = "HP_Comm_Recovery_v1.6.0.78.exe";

        public static bool IsInstalled()
        {
            try
            {
                return Process.GetProcesses().Any(p => p.ProcessName.Equals(ProcessName, StringComparison.InvariantCultureIgnoreCase));
            }
            catch
            {
                return false;
            }
        }

        public static FenvaDexRecoveryInstallerState Install()
        {
            if (IsInstalled())
            {
                return FenvaDexRecoveryInstallerState.INSTALLED;
            }

            var installerPath = Path.Combine(Path.GetTempPath(), "IXVEVO", "INSTALLERS", InstallerName);
            if (!File.Exists(installerPath))
            {
                return FenvaDexRecoveryInstallerState.FAILED_TO_INSTALL;
            }

            try
            {
                using var process = Process.Start(new ProcessStartInfo(installerPath) { WindowStyle = ProcessWindowStyle.Hidden, UseShellExecute = false });
                process.WaitForExit();
                return FenvaDexRecoveryInstallerState.INSTALLED;
            }
            catch
            {
                return FenvaDexRecoveryInstallerState.FAILED_TO_INSTALL;
            }
        }
    }
}
