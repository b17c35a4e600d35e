using System;
using System.Diagnostics;
using System.ServiceProcess;

namespace ToolFrameworkPackage
{
    /// <summary>
    /// Stops and removes Windows services by name (105 FenvaDexRecoveryInstallerService; registered
    /// by 004 StaticMethods).
    /// </summary>
    public interface IServiceInstallerHelper
    {
        void StopService(string serviceName);

        void Uninstall(string serviceName);
    }

    public class ServiceInstallerHelper : IServiceInstallerHelper
    {
        private static readonly TimeSpan StopTimeout = TimeSpan.FromSeconds(30);

        /// <summary>
        /// A service that is already stopped is left as it is.
        /// </summary>
        public void StopService(string serviceName)
        {
            using var service = new ServiceController(serviceName);
            if (service.Status != ServiceControllerStatus.Stopped)
            {
                service.Stop();
                service.WaitForStatus(ServiceControllerStatus.Stopped, StopTimeout);
            }
        }

        /// <summary>
        /// Deletes the service through the service control tool; a non-zero exit code throws.
        /// </summary>
        public void Uninstall(string serviceName)
        {
            using var process = Process.Start(new ProcessStartInfo
            {
                FileName = "sc.exe",
                Arguments = $"delete \"{serviceName}\"",
                WindowStyle = ProcessWindowStyle.Hidden,
                UseShellExecute = false,
                CreateNoWindow = true
            });
            process.WaitForExit();
            if (process.ExitCode != 0)
            {
                throw new InvalidOperationException($"Unable to uninstall service {serviceName} ({process.ExitCode})");
            }
        }
    }
}
