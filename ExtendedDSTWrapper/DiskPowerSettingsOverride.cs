// Missing class of the program (called by ExtendedDSTWrapper): keeps disks from idling while the
// long self-test runs. DisableDiskIdleTimeOut sets the disk idle timeout of the active power
// scheme to 0 (never) through powercfg; Dispose puts the values read before back.
using System;
using System.Diagnostics;
using System.Text.RegularExpressions;

namespace WelroLia
{
    public sealed class DiskPowerSettingsOverride : IDisposable
    {
        private const string DiskIdleSetting = "SCHEME_CURRENT SUB_DISK DISKIDLE";

        private string acValue;

        private string dcValue;

        public void DisableDiskIdleTimeOut()
        {
            var query = RunPowerCfg($"/query {DiskIdleSetting}");
            if (query == null)
            {
                return;
            }

            acValue = Regex.Match(query, @"AC[^:\r\n]*:\s*(0x[0-9a-fA-F]+)").Groups[1].Value;
            dcValue = Regex.Match(query, @"DC[^:\r\n]*:\s*(0x[0-9a-fA-F]+)").Groups[1].Value;
            RunPowerCfg($"/setacvalueindex {DiskIdleSetting} 0");
            RunPowerCfg($"/setdcvalueindex {DiskIdleSetting} 0");
            RunPowerCfg("/setactive SCHEME_CURRENT");
        }

        public void Dispose()
        {
            if (string.IsNullOrEmpty(acValue) && string.IsNullOrEmpty(dcValue))
            {
                return;
            }

            if (!string.IsNullOrEmpty(acValue))
            {
                RunPowerCfg($"/setacvalueindex {DiskIdleSetting} {Convert.ToInt64(acValue, 16)}");
            }

            if (!string.IsNullOrEmpty(dcValue))
            {
                RunPowerCfg($"/setdcvalueindex {DiskIdleSetting} {Convert.ToInt64(dcValue, 16)}");
            }

            RunPowerCfg("/setactive SCHEME_CURRENT");
            acValue = dcValue = null;
        }

        /// <summary>
        /// Output of powercfg, or null where it can't be started.
        /// </summary>
        private static string RunPowerCfg(string arguments)
        {
            try
            {
                using var process = Process.Start(new ProcessStartInfo("powercfg", arguments)
                {
                    UseShellExecute = false,
                    CreateNoWindow = true,
                    RedirectStandardOutput = true,
                });
                var output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
