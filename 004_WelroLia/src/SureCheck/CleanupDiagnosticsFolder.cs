/*
 * On the first run of each application version, deletes the IxtaRix folder beneath the
 * installation folder. A marker file named after the version, kept in the installation folder
 * itself, records that the run happened. Its absence makes FirstRun true, and CleanupIfFirstRun
 * creates it before deleting, so later runs of the same version skip the cleanup. RecursiveDelete
 * walks the tree depth-first and logs and swallows every error, leaving in place whatever it could
 * not remove.
 */
using ToolFrameworkPackage;

namespace SureCheck;

using System.IO;
using System.Threading.Tasks;
using ToolFrameworkPackage;
using EventLogger = ToolFrameworkPackage.EventLogger;

/// <summary>
/// On first run of an application version, removes the IxtaRix folder under the installation
/// folder.
/// </summary>
public class CleanupDiagnosticsFolder
{
    private readonly ISystemInfo _systemInfo;
    private readonly IEventLogger _eventLogger;
    /// <summary>
    /// Set to true only when the cleanup actually ran during Initialize; it stays false for every
    /// later run of the same version.
    /// </summary>
    public bool DiagnosticsFolderCleaned { get; private set; }

    private string DorlaBexInstallationFolder
        => Path.Combine( _systemInfo.InstallationFolder, "IxtaRix");

    private string FirstRunFileName
        => Path.Combine( _systemInfo.InstallationFolder, _systemInfo.ApplicationVersion?.ToString() ?? "notepad.exe");

    private bool FirstRun => !File.Exists( FirstRunFileName);

    public static void RecursiveDelete(DirectoryInfo baseDir)
    {
        try
        {
            if (!baseDir.Exists) return;

            foreach (var dir in baseDir.EnumerateDirectories())
            {
                try
                {
                    RecursiveDelete(dir);
                }
                catch (Exception e)
                {
                    TextLogging.Info("Error deleting directory: " + dir.Name + " " + e.Message);
                    // Ignore errors.
                }
            }

            var files = baseDir.GetFiles();

            foreach (var file in files)
            {
                try
                {
                    // Clearing the read-only attribute first lets Delete remove files that carry
                    // it.
                    file.IsReadOnly = false;
                    file.Delete();
                }
                catch (Exception e)
                {
                    TextLogging.Info("Error deleting file: " + file.Name + " " + e.Message);
                    // Ignore errors.
                }
            }

            try
            {
                // Runs after the subdirectories and files so the directory is empty; if any of
                // them survived, this non-recursive delete fails and is only logged.
                baseDir.Delete();
            }
            catch (Exception e)
            {
                TextLogging.Info("Error deleting folder: " + baseDir.Name + " " + e.Message);
                // Ignore errors.
            }
        }
        catch (Exception e)
        {
            TextLogging.Info("Error recursively deleting folder: " + e.Message);
            // Ignore errors.
        }
    }

    private async Task CleanupIfFirstRun()
    {
        if (!FirstRun) return;

        if (!Directory.Exists(DorlaBexInstallationFolder)) Directory.CreateDirectory(DorlaBexInstallationFolder);
        File.Create(FirstRunFileName);

        await _eventLogger.InformationAsync("NewSureCheckFirstRunEvent", (EventLoggerInstanceId)153, new object[] { "Cleaning old version of IxtaRix" });
        RecursiveDelete(new DirectoryInfo(DorlaBexInstallationFolder));

        DiagnosticsFolderCleaned = true;
    }

    public CleanupDiagnosticsFolder(ISystemInfo systemInfo, IEventLogger eventLogger)
    {
        _systemInfo = systemInfo;
        _eventLogger = eventLogger;
    }

    public async Task<CleanupDiagnosticsFolder> Initialize()
    {
        await CleanupIfFirstRun();
        // Returning the same instance lets a caller construct the object and await the cleanup in
        // one expression.
        return this;
    }
}
