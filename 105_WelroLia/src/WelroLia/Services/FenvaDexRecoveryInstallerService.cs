using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading.Tasks;
using WelroLia.Properties;
using ToolFrameworkPackage;

namespace WelroLia.Services;

/// <summary>
/// Installs and removes the bundled recovery utility by unpacking an embedded zip into a temp
/// folder and running the extracted installer with hidden windows.
/// </summary>
public class FenvaDexRecoveryInstallerService
{
    private const string ServiceName = "IXVEVO Comm Recover";
    private readonly IServiceInstallerHelper _serviceInstallerHelper;
    private static readonly string InstallersDirectory = GetInstallerDirectory();

    private FenvaDexRecoveryInstallerService()
    {
    }

    public FenvaDexRecoveryInstallerService(IServiceInstallerHelper serviceInstallerHelper)
    {
        _serviceInstallerHelper = serviceInstallerHelper;
    }
    
    public bool IsInstalled()
    {
        // Installed state is inferred from a running process with this name, so an installed but
        // stopped utility reads as not installed.
        return ProcessIsRunning(ServiceName);
    }

    public FenvaDexRecoveryInstallerState Install()
    {
        if (IsInstalled())
        {
            return FenvaDexRecoveryInstallerState.INSTALLED;
        }

        // Returns an empty path when extraction fails, which the existence check below turns into
        // a failure state.
        var installerPath = ExtractEmbeddedInstaller();

        if (!File.Exists(installerPath))
        {
            return FenvaDexRecoveryInstallerState.FAILED_TO_INSTALL;
        }

        try
        {
            var process = new Process 
            { 
                StartInfo = 
                { 
                    FileName = installerPath, 
                    Arguments = Properties.Resources.FenvaDexInstallSlCmd, 
                    WindowStyle = ProcessWindowStyle.Hidden, 
                    UseShellExecute = false 
                } 
            };

            process.Start();
            // Blocks until the installer exits; the exit code is not read, so any completed run
            // reports installed.
            process.WaitForExit();

            return FenvaDexRecoveryInstallerState.INSTALLED;
        }
        catch
        {
            return FenvaDexRecoveryInstallerState.FAILED_TO_INSTALL;
        }
    }

    public FenvaDexRecoveryInstallerState Uninstall()
    {
        if (IsInstalled())
        {
            try
            {
                // Stop the service if it's running through the service installer to ensure a clean uninstall
                _serviceInstallerHelper.StopService("FenvaDexRecovery");
                // Stops before uninstalling so the service is not running while it is removed.
                _serviceInstallerHelper.Uninstall("FenvaDexRecovery");
            }
            catch
            {
                return FenvaDexRecoveryInstallerState.FAILED_TO_UNINSTALL;
            }
        }

        // The installer executable drives removal too, so it is re-extracted even when only
        // uninstalling.
        var installerPath = ExtractEmbeddedInstaller();

        if (!File.Exists(installerPath))
        {
            return FenvaDexRecoveryInstallerState.FAILED_TO_UNINSTALL;
        }

        var msiLocation = Path.Combine(InstallersDirectory, "HP_Comm_Recovery_v1.6.0.78.msi");
        
        if (!File.Exists(msiLocation))
        {
            return FenvaDexRecoveryInstallerState.FAILED_TO_UNINSTALL;
        }

        try
        {
            var process = new Process 
            { 
                StartInfo = 
                { 
                    FileName = installerPath, 
                    Arguments = "/u" + msiLocation, 
                    WindowStyle = ProcessWindowStyle.Hidden, 
                    UseShellExecute = false 
                } 
            };

            process.Start();
            process.WaitForExit();

            return FenvaDexRecoveryInstallerState.UNINSTALLED;
        }
        catch (Exception ex)
        {
            // An ArgumentException from starting the process is reported as already uninstalled
            // rather than as a failure.
            if (ex is ArgumentException)
            {
                return FenvaDexRecoveryInstallerState.UNINSTALLED;
            }

            return FenvaDexRecoveryInstallerState.FAILED_TO_UNINSTALL;
        }
    }

    private static string ExtractEmbeddedInstaller()
    {
        var installerStream = new MemoryStream(Resource1.connectionOptimizer);
        var installerPath = Path.Combine(InstallersDirectory, "connectionOptimizer.zip");

        try
        {
            // OpenWrite does not truncate, so a shorter payload written over an older, longer zip
            // leaves its old trailing bytes.
            using (var installerFileStream = File.OpenWrite(installerPath))
            {
                installerStream.Seek(0, SeekOrigin.Begin);
                installerStream.CopyTo(installerFileStream);
            }

            // Extraction errors are swallowed, e.g. when files from an earlier run already exist,
            // so previously extracted files may be used.
            ZipFileToFolder(installerPath, InstallersDirectory);
            
            return Path.Combine(InstallersDirectory, "HP_Comm_Recovery_v1.6.0.78.exe");
        }
        catch
        {
            // ignored
        }

        return string.Empty;
    }

    private static void ZipFileToFolder(string zipFilePath, string outputFolder)
    {
        try
        {
            ZipFile.ExtractToDirectory(zipFilePath, outputFolder);
        }
        catch
        {
            // ignored
        }
    }

    private static string GetInstallerDirectory()
    {
        try
        {
            // Creating an existing directory is a no-op, so this is safe to repeat on every start.
            var installersDirectory = Path.Combine(Path.GetTempPath(), "IXVEVO", "INSTALLERS");
            Directory.CreateDirectory(installersDirectory);

            return installersDirectory;
        }
        catch
        {
            // An empty directory makes later paths relative to the working directory.
            return string.Empty;
        }
    }

    public static bool ProcessIsRunning(string processName)
    {
        try
        {
            // Process names carry no ".exe" suffix and are compared case-insensitively.
            var process = Process.GetProcesses().FirstOrDefault(p => p.ProcessName.Equals(processName, StringComparison.InvariantCultureIgnoreCase));

            if (process is null)
            {
                // process is not running
                return false;
            }

            // get the process by id to make sure it is running
            Process.GetProcessById(process.Id);
        }
        catch
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Runs the blocking install on the thread pool so the UI thread is not held while waiting for
    /// the installer.
    /// </summary>
    public async Task<FenvaDexRecoveryInstallerState> InstallAsync()
    {
        return await Task.Run(Install);
    }

    public async Task<FenvaDexRecoveryInstallerState> UninstallAsync()
    {
        return await Task.Run(Uninstall);
    }
}
