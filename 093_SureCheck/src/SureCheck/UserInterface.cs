using System;
using System.Diagnostics;
using System.IO;
using System.Reactive.Linq;
using System.Threading.Tasks;
using ZALRIRA.SharedLib.Interfaces.State;
using Interfaces;
using SureCheckApi.Packets;
using ToolFrameworkPackage;

namespace SureCheck
{
    /// <summary>
    /// Sets process-wide state when constructed: registry values, priority, restored storage and
    /// telemetry. Dispose writes back the desktop registry value.
    /// </summary>
    public class UserInterface : Interfaces.IUserInterface, IDisposable
    {
        private const string _projectStartDate = "02/18/2017";
        private const int _projectSprintDurationInDays = 14;

        private readonly IToolFramework _toolFramework;
        private readonly ISystemInfo _systemInfo;
        private readonly IPreferencesState _preferencesState;
        private readonly ILocalizer _localizer;
        private readonly ILocalizeContext _localizeContext;
        private readonly string _desktopkey;
        private readonly string _currentProcessFileName;
        private readonly IxtaRixEventLogger _eventLogger;
        private readonly IServiceProvider _services;

        /// <summary>Initializes a new instance of the <see cref="UserInterface"/> class.</summary>
        /// <param name="toolFramework">The tool framework.</param>
        /// <param name="systemInfo">The system information.</param>
        /// <param name="preferencesState">The preferences state.</param>
        /// <param name="localizer">The localizer.</param>
        /// <param name="localizeContext">The localize context.</param>
        /// <param name="telemetry">The telemetry.</param>
        public UserInterface(
            IToolFramework toolFramework,
            ISystemInfo systemInfo,
            IPreferencesState preferencesState,
            ILocalizer localizer,
            ILocalizeContext localizeContext,
            TelemetryLogger telemetry,
            IxtaRixEventLogger eventLogger,
            IServiceProvider services)
        {
            _toolFramework = toolFramework;
            // ProcessPath can be null. The empty name is then what Dispose passes to the
            // browser-key clean-up.
            _currentProcessFileName = Path.GetFileName(Environment.ProcessPath) ?? "";
            _systemInfo = systemInfo;
            _preferencesState = preferencesState;
            _localizer = localizer;
            _localizeContext = localizeContext;
            _eventLogger = eventLogger;
            _services = services;

            HttpSecurity.ChangeUserAgent();

            // An unknown application version is written as an empty string.
            DorlabexRegistry.SetVersion(_systemInfo.ApplicationVersion?.ToString() ?? string.Empty);

            // Enabling Narrator and WMouse without affecting window/app position
            DorlabexRegistry.SetCurrentUserSoftwareMicrosoftNarratorInteractionMouse(1);
            DorlabexRegistry.SetCurrentUserSoftwareMicrosoftNarratorCoupleNarratorCursorMouse(1);

            _systemInfo.SetProjectInfo(_projectStartDate, _projectSprintDurationInDays);

            // Crank up the priority this process so it isn't noticeable affected
            // if the system is under load when the user attempts to run tests
            Process.GetCurrentProcess().PriorityClass = ProcessPriorityClass.High;

            toolFramework.ExceptionRaised.Subscribe(ToolFramework_ExceptionRaised);

            // The desktop value must be read before CancelDesktop deletes the key, because Dispose
            // writes this saved value back. Swapping the two steps would lose it.
            _desktopkey = DorlabexRegistry.GetDesktop();

            // delete desktop registry key under active setup
            DorlabexRegistry.CancelDesktop();

            // The restore runs synchronously and blocks the constructor until it finishes. An
            // exception from it leaves the constructor unwrapped, and the telemetry events below
            // are then not raised.
            if (toolFramework.NonVolatileStorageExists)
            {
                toolFramework.RestoreNonVolatileStorageAsync().GetAwaiter().GetResult();
            }

            telemetry.RaiseEvent();

            telemetry.RaiseEvent(_systemInfo.SystemInformation);
        }

        /// <summary>
        /// Copies the tree recursively. Missing folders are created and existing files overwritten.
        /// Files that exist only in the target are left in place. A missing source folder throws
        /// DirectoryNotFoundException.
        /// </summary>
        private static void CopyFiles(DirectoryInfo source, DirectoryInfo target)
        {
            foreach (DirectoryInfo dir in source.GetDirectories())
            {
                string path = Path.Combine(target.FullName, dir.Name);
                if (!Directory.Exists(path))
                    Directory.CreateDirectory(path);
                CopyFiles(dir, new DirectoryInfo(path));
            }

            foreach (FileInfo file in source.GetFiles())
            {
                string destFile = Path.Combine(target.FullName, file.Name);
                file.CopyTo(destFile, true);
            }
        }

        /// <summary>
        /// Method to install Webview2Runtime.
        /// </summary>
        /// <returns>A value indicating whether copy of webview2 runtime was successful or not.</returns>
        public bool InstallWebView2Runtime()
        {
            try
            {
                // The runtime ships in a WebView2 folder next to the executable and is copied into
                // the installation folder.
                var source = Path.Combine(_systemInfo.ExecutableFolder, "WebView2");
                var target = WebView2RuntimeFolder;

                _eventLogger.InformationAsync("WebView2", (EventLoggerInstanceId)150, $"source: '{source}' target: '{target}'");

                // Source and target are the same path when running from the installation folder,
                // and the copy is skipped then. Paths are compared as plain strings ignoring case,
                // with no normalization, so a trailing separator makes them differ.
                if (!string.Equals(source, target, StringComparison.OrdinalIgnoreCase))
                {
                    TextLogging.Info("InstallWebView2Runtime Starting copy of webview files");
                    CopyFiles(new DirectoryInfo(source), new DirectoryInfo(target));
                    TextLogging.Info("InstallWebView2Runtime Ended copy of webview files");
                }
                // True also when the copy was skipped. Any failure is logged and gives false, and
                // files copied before the failure stay in the target.
                return true;
            }
            catch (Exception ex)
            {
                _eventLogger.ErrorAsync("WebView2", (EventLoggerInstanceId)150, ex.Message);
            }
            return false;
        }

        /// <summary>
        /// Top-level folders and top-level files copy concurrently. The contents of each folder
        /// copy sequentially inside its own task.
        /// </summary>
        private static void CopyFilesParallel(DirectoryInfo source, DirectoryInfo target)
        {
            // Copy using parallel threading
            Parallel.ForEach(source.GetDirectories(), dir =>
            {
                string path = Path.Combine(target.FullName, dir.Name);
                if (!Directory.Exists(path))
                    Directory.CreateDirectory(path);
                CopyFiles(dir, new DirectoryInfo(path));
            });

            Parallel.ForEach(source.GetFiles(), file =>
            {
                string destFile = Path.Combine(target.FullName, file.Name);
                file.CopyTo(destFile, true);
            });
        }

        /// <summary>
        /// Method to install Webview2Runtime using paralled execution.
        /// </summary>
        /// <returns>A value indicating whether copy of webview2 runtime was successful or not.</returns>
        public bool InstallWebView2RuntimeInParallel()
        {
            try
            {
                // The source folder is named after the WebView2 file without its extension. For
                // example, "Runtime.zip" gives a folder "Runtime" next to the executable.
                var files = Path.GetFileNameWithoutExtension(_systemInfo.WebView2FileName);
                var source = Path.Combine(_systemInfo.ExecutableFolder, files);
                var target = WebView2RuntimeFolder;
                if (string.Compare(source, target, StringComparison.OrdinalIgnoreCase) != 0)
                {
                    CopyFiles(new DirectoryInfo(source), new DirectoryInfo(target));
                }
                return true;
            }
            catch (Exception)
            { }
            // Any exception ends here without being logged.
            return false;
        }

        /// <summary>
        /// Method to test if Webview2 Runtime Folder exists or not.
        /// </summary>
        /// <returns>A value indicating whether webview2 runtime folder exists or not.</returns>
        public bool IsWebView2RuntimeInstalled()
        {
            // Only checks that the folder exists. An empty or partly copied folder still counts as
            // installed.
            return Directory.Exists(WebView2RuntimeFolder);
        }

        /// <summary>
        /// Gets WebView2 runtime location.
        /// </summary>
        public string WebView2RuntimeFolder
        {
            get
            {
                // Uses the same extension-less name as the source folder, placed under the
                // installation folder.
                var fn = Path.GetFileNameWithoutExtension(_systemInfo.WebView2FileName);
                return Path.Combine(_systemInfo.InstallationFolder, fn);
            }
        }

        /// <summary>
        /// Gets WebView2 user data path.
        /// </summary>
        public string WebView2DataFolder
        {
            get
            {
                // The user data goes under the temp path of the current user, not under the
                // installation folder.
                return Path.Combine(Path.GetTempPath(), "CymeTor");
            }
        }

        /// <summary>
        /// Lays the main window out left to right or right to left, as the UI asks.
        /// </summary>
        public void SetTextFlowDirection(TextFlowDirection direction)
        {
            (_services.GetService(typeof(IMainWindow)) as Main.MainWindow)?.SetFlowDirection(!direction.LeftToRight);
        }

        /// <summary>
        /// Event handler for if the <see cref="IToolFramework"/>
        /// object raises <see cref="ToolFramework.ExceptionRaised"/>.
        /// </summary>
        /// <param name="e">The AutoExceptionEventArgs.</param>
        private void ToolFramework_ExceptionRaised(ExceptionEventArgs e)
        {
        }

        /// <summary>Releases unmanaged and - optionally - managed resources.</summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Removes the browser feature key for this process's file name and writes back the desktop
        /// value read in the constructor.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                //delete win11 registry key before exiting
                DorlabexRegistry.CleanUpBrowserFeatureControlKey(_currentProcessFileName);

                //reset the desktop registry, this only gets executed once when this class gets disposed
                DorlabexRegistry.SetDesktop(_desktopkey);
            }
        }
    }
}
