/*
 * Drives the WPF application's startup and shutdown. Services come from a provider built on a
 * background task, and every lookup awaits that same task. A launch must pass a chain of checks
 * that exit on failure: signature, install location, registry and WMI access, system support and
 * administrator rights. It then enforces a single instance, requires the Event Log service and a
 * recent WebView2 runtime, and wires the tool framework. After that it either runs a command-line
 * command and exits, or shows the main window. Unhandled exceptions go to a crash path that logs
 * and terminates, except COM RPC-disconnect errors, which shut the main window down instead.
 */
using System.Diagnostics;
using System.IO;
using System.Management;
using System.Runtime.InteropServices;
using System.Security.AccessControl;
using System.Text;
using System.Text.Json;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Threading;
using ZALRIRA.Interfaces;
using ZALRIRA.SharedLib.Extensions;
using ZALRIRA.SharedLib.General;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLib.Models.UserPreferencesModels;
using ZALRIRA.SharedLocalizer;
using WelroLia;
using Microsoft.Extensions.DependencyInjection;
using SureCheck;
using SureCheck.Dialogs;
using HPCDXSupportWrapper;
using Interfaces;
using SureCheck.Security;
using SureCheck.Services;
using SureCheckApi.Packets;
using ToolFrameworkPackage;
using ToolFrameworkPackage.LogRecordModels;
using EventLoggerInstanceId = ToolFrameworkPackage.EventLoggerInstanceId;
using HttpSecurity = SureCheckApi.Packets.HttpSecurity;
using DorlabexRegistry = SureCheckApi.Packets.DorlabexRegistry;

// ReSharper disable UseNameofExpression

namespace LanvoVik;

/// <summary>
/// Interaction logic for App.xaml
/// </summary>
public partial class App
{
    /// <summary>
    /// Captured once for the process. Its name keys the named semaphore and the search for another
    /// running instance, and its Id keeps this process out of that search.
    /// </summary>
    private static readonly Process _current = Process.GetCurrentProcess();

    /// <summary>
    /// Splash screen
    /// </summary>
    public static AnimatedSplash? SplashScreen { get; set; }

    /// <summary>
    /// Class that initializes all services represented by the background task we pass in
    /// </summary>
    private static readonly Task<IServiceProvider> _serviceBuilderTask = new BackgroundServiceBuilder().Initialize();

    /// <summary>
    /// Package Services
    /// </summary>
    public static Task<IServiceProvider> Services => _serviceBuilderTask;

    public const string LogName = "Fabrikam Diagnostics";
    private const string _logSource = "Start";
    /// <summary>
    /// Named system semaphore kept for the process lifetime. The creation flag it returns decides
    /// whether this launch is the first one.
    /// </summary>
    private static Semaphore? _semaphore;
    private AppSettings? _settings;
    private IPlatform? _platform;
    /// <summary>
    /// Initial count 1. It gates the main-window callback queued on the dispatcher during startup.
    /// </summary>
    private readonly SemaphoreSlim _semaphoreSlim = new(1);

    /// <summary>
    /// Registered in the constructor. On exit it logs a "Completed" event with the command-line
    /// arguments. It does nothing when the command line failed to parse, and it swallows every
    /// failure because the process is already ending.
    /// </summary>
    private async void OnProcessExit(object? sender, EventArgs e)
    {
        if (ServiceBuilder.HasCommandLineError) return;
        try
        {

            var commandLine = (await Services).GetRequiredService<ICommandLine>();
            await LogEventInformation("Completed", EventLoggerInstanceId.Application_Exit, [string.Join(" ", commandLine.Args)]);
        }
        // ReSharper disable once EmptyGeneralCatchClause
        catch { }
    }

    private App()
    {
        AppDomain.CurrentDomain.ProcessExit += OnProcessExit;
    }

    /// <summary>
    /// Walks the InnerException chain and recurses into every branch of an AggregateException, so
    /// the disconnect error is found however deeply it is wrapped. Example: an AggregateException
    /// holding a wrapper whose inner exception is that COMException returns true through the
    /// recursive call; a chain without it ends when ex becomes null and returns false.
    /// </summary>
    private static bool IsWebView2RpcDisconnected(Exception? ex)
    {
        while (ex != null)
        {
            // COMException: The object invoked has disconnected from its clients (0x80010108)
            if (ex is COMException { HResult: unchecked((int)0x80010108) })
                return true;

            if (ex is AggregateException ae)
            {
                foreach (var inner in ae.InnerExceptions)
                    if (IsWebView2RpcDisconnected(inner))
                        return true;
            }

            ex = ex.InnerException;
        }

        return false;
    }

    /// <summary>
    /// For a disconnect error the exception is marked handled, so WPF does not treat it as fatal,
    /// and the main window's own shutdown runs. Any other exception is first logged as telemetry,
    /// blocking on the task, and then passed to the crash path, which exits the process.
    /// </summary>
    private void App_DispatcherUnhandledException(object? o, DispatcherUnhandledExceptionEventArgs e)
    {
        if (IsWebView2RpcDisconnected(e?.Exception))
        {
            e!.Handled = true;
            (Current.MainWindow as Main.MainWindow)?.ShutdownApplication();
            return;
        }
        LogErrorAsTelemetry(e?.Exception ?? new ApplicationException("An unhandled exception occurred. There are no details since the Exception Object was null.")).Wait();
        UnhandledException(EventLoggerInstanceId.Application_DispatcherUnhandledException, $"{e?.Exception?.Message}{e?.Exception.InnerException}");
    }

    /// <summary>
    /// This event can be raised on any thread, so both the disconnect shutdown and the crash
    /// reporting are marshalled onto the UI dispatcher with a blocking Invoke.
    /// </summary>
    private void CurrentDomain_UnhandledException(object o, UnhandledExceptionEventArgs e)
    {
        if (IsWebView2RpcDisconnected(e?.ExceptionObject as Exception))
        {
            Dispatcher.Invoke(() => ((Current.MainWindow as Main.MainWindow))?.ShutdownApplication());
            return;
        }
        Dispatcher.Invoke(() =>
        {
            LogErrorAsTelemetry(new ApplicationException(e?.ExceptionObject?.ToString() ?? "An unhandled exception occurred. There are no details since the Exception Object was null.")).Wait();
            UnhandledException(EventLoggerInstanceId.Application_CurrentDomain_UnhandledException, e?.ExceptionObject?.ToString() ?? "");
        });
    }

    /// <summary>
    /// Localized texts fall back to the English defaults when the localizer cannot be resolved. The
    /// finally block exits with -1 even if showing the box or logging throws, so every path through
    /// here ends the process.
    /// </summary>
    private async void UnhandledException(EventLoggerInstanceId id, string message)
    {
        try
        {
            var text = await GetLocalizedString("UnexpectedCrashMessage", "The application has exited unexpectedly. An event has been logged.");
            var caption = await GetLocalizedString("ApplicationFault", "Application Fault");
            // ignore the result of this function in a case where this is an exception not in the UI thread
            MessageBox.Show(text, caption);
            TextLogging.Error(message);
            LogEventError(id.ToString(), id, [message]).Wait();
        }
        finally
        {
            Environment.Exit(-1);
        }
    }

    /// <summary>
    /// Order matters here. The command line is validated first. Crash handlers are attached only
    /// after startup has been logged. The splash appears before the checks, and preferences load
    /// before the single-instance test. SetupServices runs only after the WebView2 check. Any
    /// exception in the sequence reaches the catch, which logs and exits with -1.
    /// </summary>
    private async void Application_Startup(object sender, StartupEventArgs e)
    {
        TextLogging.Info($"{nameof(Application_Startup)}");
        try
        {
            var commandLine = (await Services).GetRequiredService<ICommandLine>();
            TextLogging.Info($"Get {nameof(ICommandLine)} Service");
            // The flag is set while services are built. A bad argument shows an unlocalized
            // message and exits before any event is logged.
            if (ServiceBuilder.HasCommandLineError)
            {
                // ignore the result of this function in a case where this is an exception not in the UI thread
                _ = MessageBox.Show("The parameter you entered is not recognized by the system.\nPlease check the command line parameter and try again.\nExecute the following from a CMD prompt to get a list of available commands:\n    start fabrikamdiags://help", "Invalid Command Line Parameter", MessageBoxButton.OK, MessageBoxImage.Error);
                Environment.Exit(-1);
                return;
            }
            await LogEventInformation(_logSource, EventLoggerInstanceId.Application_Startup, [string.Join(" ", commandLine.Args)]);

            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
            DispatcherUnhandledException += App_DispatcherUnhandledException;

            TextLogging.Info($"Get {nameof(AppSettings)} and Platform services started");
            _settings = (await Services).GetRequiredService<AppSettings>();
            _platform = (await Services).GetRequiredService<IPlatform>();
            TextLogging.Info($"Get {nameof(AppSettings)} and Platform services done");
            // The splash is shown only for interactive, non-minimized launches. If the help-dialog
            // event already exists, it is signalled, closed, and followed by a two-second pause
            // before the splash appears. Failures opening or setting the event are ignored.
            if (!_settings.ExecutingCommand && !_settings.Minimized)
            {
                try
                {
                    if (EventWaitHandle.TryOpenExisting(Commands.HelpDialogEventName, out var signalEvent))
                    {
                        signalEvent.Set();
                        signalEvent.Dispose();
                        Thread.Sleep(2000);
                    }
                }
                // ReSharper disable once EmptyGeneralCatchClause
                catch { }
                SplashScreen = new();
                SplashScreen.Show();
            }

            TextLogging.Info($"{nameof(CheckRun)}()");
            await CheckRun();

            TextLogging.Info($"{nameof(InitializePreferences)}()");
            // Initialize user and application preferences
            await InitializePreferences();

            TextLogging.Info($"Checking if the app has running instance");

            // Try to open existing semaphore
            _semaphore = new Semaphore(0, 1, _current.ProcessName, out var createdNew);
            // A second instance is allowed when CYMETOR_PARALLEL is set to any value, or when a
            // command is being executed. Otherwise this launch exits with code 3, even if no other
            // process with the same name is found.
            if (!(createdNew || Environment.GetEnvironmentVariable("CYMETOR_PARALLEL") != null || _settings.ExecutingCommand))
            {
                // Brings forward any other process with the same name before this launch exits,
                // logging that process's Id.
                var foundProc = Process.GetProcessesByName(_current.ProcessName).FirstOrDefault(p => p.Id != _current.Id);
                if (foundProc != null)
                {
                    await LogEventInformation(_logSource, EventLoggerInstanceId.Application_Startup, [$"Started using {nameof(Process.Id)}:{foundProc.Id}"]);
                    CreateSingleInstance(foundProc);
                }
                Environment.Exit(3);
            }

            // Startup and error reporting depend on the event logger, so a stopped Event Log
            // service ends the launch with -1. A localized notice is shown unless Hide is set.
            if (!_platform.ServiceIsRunning("EventLog"))
            {
                TextLogging.Info("EventLog Service is not running");
                if (!_settings.Hide)
                {
                    var sharedLocalizer = (await Services).GetRequiredService<SharedLocalizerContext>();
                    // ignore the result of this function in a case where this is an exception not in the UI thread
                    _ = MessageBox.Show(sharedLocalizer.GetLocalizedString("WindowsEventLogNotRunningDesc"), sharedLocalizer.GetLocalizedString("WindowsEventLogNotRunningTitle"), MessageBoxButton.OK, MessageBoxImage.None);
                }
                Environment.Exit(-1);
                return;
            }

            var systemInfo = (await Services).GetRequiredService<ISystemInfo>();
            TextLogging.Info("Check Webview Version");
            // A missing runtime, or one below major version 112, triggers an install on a
            // thread-pool thread. Example: 111.x installs, while 112.0 or later skips this block.
            // The resolved folder is exported as WEBVIEW2_BROWSER_EXECUTABLE_FOLDER so that
            // WebView2 controls created later in this process use it.
            if (systemInfo.WebView2RuntimeVersion == null || systemInfo.WebView2RuntimeVersion.Major < 112) // Webview2 Check
            {
                TextLogging.Info($"Webview is not installed. Starting installation process");
                var userInterface = (await Services).GetRequiredService<IUserInterface>();
                await Task.Run(userInterface.InstallWebView2Runtime);

                var downloadedUserInterface = (await Services).GetRequiredService<IUserInterface>();
                Environment.SetEnvironmentVariable("WEBVIEW2_BROWSER_EXECUTABLE_FOLDER", downloadedUserInterface.WebView2RuntimeFolder);
                TextLogging.Info($"Webview installed");

            }

            TextLogging.Info("SetupServices()");
            await SetupServices();

            // If command line is used, execute the command and exit (bypass main window)
            if (_settings.ExecutingCommand)
            {
                // Command mode never reaches the window code. A true result from Execute exits
                // with 0, and false exits with -1.
                var commands = (await Services).GetRequiredService<Commands>();
                Environment.Exit(await commands.Execute() ? 0 : -1);
            }
            else
            {
                // In interactive mode the support-check task registered in the container must
                // finish before the window is created.
                var hpCDXSupportCheckTask = (await Services).GetRequiredService<Task<HPCDXSupportTaskResult>>();
                await hpCDXSupportCheckTask;
            }

            // Instantiate the MainWindow to initialize the GUI (on the same thread as ToolFramework.Interface.ShowWindow())
            Current.Dispatcher.InvokeAsync(async () =>
            {
                // Queued with InvokeAsync and not awaited. The release and power-event
                // registration below therefore run without waiting for the window to appear.
                await _semaphoreSlim.WaitAsync();
                //Set useragent early so it works in all scenarios concurrently
                HttpSecurity.SetUserAgent();
                TextLogging.Info("Get MainWindow");
                var mw = await Services;
                // Current.MainWindow is replaced only when the container's IMainWindow is a Window
                // different from it, so resolving the same instance again changes nothing.
                if (mw.GetRequiredService<IMainWindow>() is Window window && Current.MainWindow != window)
                {
                    Current.MainWindow = window;
                }
                // In server mode the window is kept hidden and not shown, so it is created without
                // appearing.
                if (_settings.IsInServerMode)
                    Current.MainWindow.Visibility = Visibility.Hidden;
                else
                    Current.MainWindow.Show();
            });
            _semaphoreSlim.Release();
            // The suspend handler is attached only after every startup check has passed.
            Microsoft.Win32.SystemEvents.PowerModeChanged += OnPowerModeChanged;
        }
        catch (Exception ex)
        {
            // Telemetry and the text log are written before the message box, so they exist even
            // while the box is open. The box shows the full, unlocalized exception text.
            await LogErrorAsTelemetry(ex).ConfigureAwait(true);
            TextLogging.Error(ex);
            Dispatcher.Invoke(() =>
            {
                // ignore the result of this function in a case where this is an exception not in the UI thread
                MessageBox.Show(ex.ToString(), "FABRIKAM DIAGNOSTICS FAILED TO STARTUP", MessageBoxButton.OK, MessageBoxImage.Error);
            });
            Environment.Exit(-1);
        }
    }

    /// <summary>
    /// Loads stored preferences, syncs the selected language with the localizer's current language,
    /// and picks the font family. The System family is used when a system caption font was found;
    /// otherwise the other enum value is used. The result is saved back. When UserPreferences is
    /// null nothing is changed or saved.
    /// </summary>
    private static async Task InitializePreferences()
    {
        TextLogging.Info($"{nameof(InitializePreferences)} Started");
        IPreferencesState preferencesState = (await Services).GetRequiredService<IPreferencesState>();
        (await Services).GetRequiredService<IWindowsRegistry>();

        await preferencesState.InitializeAsync();
        if (preferencesState?.UserPreferences != null)
        {
            ILocalizeContext culture = (await Services).GetRequiredService<ILocalizeContext>();

            preferencesState.SetSelectedLanguageItem(culture.Language);

            DisplayOptions displayOptions = preferencesState.UserPreferences.DisplayOptions;

            displayOptions.SystemFontInformation.Initialialize();
            displayOptions.FontFamily = displayOptions.SystemFontInformation.CaptionFontFamily != null ? ZALRIRA.SharedLib.Enums.ApplicationFontFamily.System : ZALRIRA.SharedLib.Enums.ApplicationFontFamily.SamsungSans;

            //Rewrite option if any changes: current language and system fonts.
            await preferencesState.SavePreferencesAsync();
        }
        TextLogging.Info($"{nameof(InitializePreferences)} Ended");
    }

    /// <summary>
    /// Attaches the history log and the director to the tool framework, then has the main window
    /// register with it. IMainWindow must therefore resolve here, before the dispatcher callback
    /// shows it.
    /// </summary>
    private static async Task SetupServices()
    {
        TextLogging.Info($"{nameof(SetupServices)} Started");
        var tf = (await Services).GetRequiredService<IToolFramework>();

        // get an instance of each log
        tf.History = (await Services).GetRequiredService<BackgroundInit<IHistory>>();
        (await Services).GetRequiredService<IToolFramework>().Director = (await Services).GetRequiredService<IDirector>();
        (await Services).GetRequiredService<IMainWindow>().RegisterFramework();
        TextLogging.Info($"{nameof(SetupServices)} Ended");
    }

    /// <summary>
    /// Only Suspend cancels running framework work, with a message naming the mode. Every other
    /// power mode is only logged.
    /// </summary>
    private async void OnPowerModeChanged(object sender, Microsoft.Win32.PowerModeChangedEventArgs e)
    {
        var cancelMsg = $"{nameof(OnPowerModeChanged)} event received: {e.Mode}";
        TextLogging.Info(cancelMsg);
        if (e.Mode == Microsoft.Win32.PowerModes.Suspend)
            (await Services).GetRequiredService<IToolFramework>()?.Cancel(cancelMsg);
    }

    /// <summary>
    /// Brings the other instance's main window to the foreground and restores it if minimized. Both
    /// return values are discarded, so a failure, for example for a process without a window
    /// handle, goes unnoticed.
    /// </summary>
    private static void CreateSingleInstance(Process process)
    {
        _ = NativeMethods.SetForegroundWindow(process.MainWindowHandle);
        _ = NativeMethods.ShowWindow(process.MainWindowHandle, WindowShowStyle.Restore);
    }

    private static class NativeMethods
    {
        [DllImport("user32.dll")]
        internal static extern bool SetForegroundWindow(IntPtr hWnd);

        [DllImport("user32.dll")]
        internal static extern bool ShowWindow(IntPtr hWnd, WindowShowStyle nCmdShow);
    }

    /// <summary>
    /// The values follow the Win32 ShowWindow nCmdShow constants; only Restore is used in this
    /// class.
    /// </summary>
    private enum WindowShowStyle : uint
    {
        Hide = 0,
        ShowNormal = 1,
        ShowMinimized = 2,
        ShowMaximized = 3,
        ShowNormalNoActivate = 4,
        Show = 5,
        Minimize = 6,
        ShowMinNoActivate = 7,
        ShowNoActivate = 8,
        Restore = 9,
        ShowDefault = 10,
        ForceMinimized = 11
    }

    /// <summary>
    /// Returns defaultValue when the provider task faults, the localizer is missing or lookup
    /// throws, so startup and crash messages still have text.
    /// </summary>
    private static async Task<string> GetLocalizedString(string key,string defaultValue)
    {
        try
        {
            var  currentCulture = (await Services).GetRequiredService<ILocalizer>();
            return currentCulture.GetLocalizedString(key);
        }
        catch
        {
            return defaultValue;
        }
    }

    /// <summary>
    /// Runs the checks in order and exits with -1 at the first failure, always logging an event
    /// first. The last three checks also show a localized message box unless Hide is set; the
    /// signature and location checks show nothing. This reads _settings, so Application_Startup
    /// must assign it before calling.
    /// </summary>
    private async Task CheckRun()
    {
        TextLogging.Info($"{nameof(CheckRun)} Started");
      
        if (!IsSigned(Environment.ProcessPath!))
        {
            await LogEventError(_logSource, EventLoggerInstanceId.Application_CheckRun_NotSigned, ["Not Signed"]);
            TextLogging.Error($"{nameof(CheckRun)} Not Signed");
            Environment.Exit(-1);
            return;
        }
        if (!IsLaunchedFromInstallationFolder(Environment.ProcessPath!))
        {
            await LogEventError(_logSource, EventLoggerInstanceId.Application_CheckRun_NotSigned, ["Running outside installation folder"]);
            TextLogging.Error($"{nameof(CheckRun)} Running outside installation folder");
            Environment.Exit(-1);
            return;
        }

        // A failed registry or WMI probe is reported as a standard-user account.
        if (!WindowsEnvironmentisReadyToRunApplication())
        {
            var title = "Administrator Privileges Required";
            var details = "CymeTor cannot run under a Standard User account. Please login as an administrator to perform diagnostics.";
            var commandLine = (await Services).GetRequiredService<ICommandLine>();
            await LogEventError(_logSource, EventLoggerInstanceId.Application_CheckRun_NotAdmin, [title, details, string.Join(" ", commandLine.Args)]);

            TextLogging.Error($"{nameof(CheckRun)} {title}");
            if (!_settings.Hide)
                _ = MessageBox.Show(await GetLocalizedString("CannotRunAsStandardUserMessage", details), await GetLocalizedString("AdminCheckTitle", title), MessageBoxButton.OK, MessageBoxImage.None);
            Environment.Exit(-1);
            return;
        }
        // A system the system-info service does not report as supported is logged and reported
        // with the support texts.
        if (await SystemIsNotSupported())
        {
            var title = "Sorry for the inconvenience. This application does not currently support this system. Please check again later.";
            var details = "System not supported";
            var commandLine = (await Services).GetRequiredService<ICommandLine>();
            await LogEventError(_logSource, EventLoggerInstanceId.Application_CheckRun_NotHP, [details, title, string.Join(" ", commandLine.Args)]);

            TextLogging.Error($"{nameof(CheckRun)} {details}");
            if (!_settings.Hide)
                _ = MessageBox.Show(await GetLocalizedString("SystemSupportCheckDesc", title), await GetLocalizedString("SystemSupportCheckTitle", details), MessageBoxButton.OK, MessageBoxImage.None);
            Environment.Exit(-1);
            return;
        }

        // A separate check from the probe above: the platform's administrator flag. Its failure
        // asks the user to run with elevated rights.
        if (!(await Services).GetRequiredService<IPlatform>().UserIsAdministrator)
        {
            var title = "Administrator Privileges Required";
            var details = "CymeTor cannot run without administrator privileges. Please right click on CymeTor and select Run As Administrator.";
            var commandLine = (await Services).GetRequiredService<ICommandLine>();
            await LogEventError(_logSource, EventLoggerInstanceId.Application_CheckRun_NotAdmin, [title, details, string.Join(" ", commandLine.Args)]);

            TextLogging.Error($"{nameof(CheckRun)} {title}");
            if (!_settings.Hide)
                _ = MessageBox.Show(await GetLocalizedString("AdminCheckDesc", details), await GetLocalizedString("AdminCheckTitle", title), MessageBoxButton.OK, MessageBoxImage.None);
            Environment.Exit(-1);
        }
    }

    /// <summary>
    /// Both helpers resolve the event logger from the shared provider on each call.
    /// </summary>
    private static async Task LogEventInformation(string source, EventLoggerInstanceId instanceId, string[] messages)
        => await (await Services).GetRequiredService<IxtaRixEventLogger>().InformationAsync(source, instanceId, messages);

    private static async Task LogEventError(string source, EventLoggerInstanceId instanceId, string[] messages)
        => await (await Services).GetRequiredService<IxtaRixEventLogger>().ErrorAsync(source, instanceId, messages);

    private static async Task<bool> SystemIsNotSupported()
           => !(await Services).GetRequiredService<ISystemInfo>().HPPlatformDetected;

    /// <summary>
    /// Returns false as soon as either probe throws, so no exception leaves this method. The probe
    /// results are discarded; only whether the calls succeed matters.
    /// </summary>
    private static bool WindowsEnvironmentisReadyToRunApplication()
    {
        // Checking if the current user is admin of wouldn't work, because even if the user is Admin, in the Dual-UAC mode may be the current token is a limited one.
        // So the target information is already there, cached

        // Check access to Registry key
        try
        {
            _ = DorlabexRegistry.GetWindowsReleaseId();
        }
        catch
        {
            return false;
        }

        // Check if the current user have access to Hardware information
        try
        {
            // Reading raw SMBIOS tables through the root\WMI namespace serves as the
            // hardware-access probe.
            var scope = @"\ROOT\WMI";
            var query = "SELECT * from MSSmBios_RawSMBiosTables";
            using var searcher = new ManagementObjectSearcher(scope, query);
            _ = searcher.Get();
        }
        catch
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Delegates the Authenticode trust check to the WinTrust wrapper, applied to the running
    /// executable's path.
    /// </summary>
    private static bool IsSigned(string executablePath) => WinTrust.IsTrusted(executablePath);

    /// <summary>
    /// This is a prefix match with the default case-sensitive comparison. For example, C:\Program
    /// Files\Fabrikam\CymeTor\CymeTor.exe passes, and so does any path under Program
    /// Files\WindowsApps.
    /// </summary>
    private static bool IsLaunchedFromInstallationFolder(string executablePath)
    {
        // A null or empty path fails at once. Otherwise only the two prefixes under the Program
        // Files folder pass.
        if (string.IsNullOrEmpty(executablePath))
            return false;
        string programFilesFolder = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
        if (executablePath.StartsWith(Path.Combine(programFilesFolder, @"Fabrikam\CymeTor")))
        {
            return true;
        }
        if (executablePath.StartsWith(Path.Combine(programFilesFolder, "WindowsApps")))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Chains the message of each inner exception with " -&gt; ". It then takes the first stack
    /// line that matches the pattern, searching the outer exception and then each inner one until a
    /// line is found. From that line it derives a faulting-module name, and it adds file name and
    /// version when a loaded assembly matches. Any failure while doing this is only written to the
    /// text log.
    /// </summary>
    private static async Task LogErrorAsTelemetry(Exception e)
    {
        try
        {
            StringBuilder errorMessage = new(e.Message);
            // get the first bits of the Stack trace to know where the error took place
            var stackTraceString = e.StackTrace?.Split(['\r', '\n'], StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)?.FirstOrDefault(x => _stackTracePattern.IsMatch(x.ToLower()));
            for (var ex = e.InnerException; ex != null; ex = ex.InnerException)
            {
                errorMessage.Append($" -> {ex.Message}");
                if (string.IsNullOrWhiteSpace(stackTraceString))
                {
                    stackTraceString = ex.StackTrace?.Split(['\r', '\n'], StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)?.FirstOrDefault(x => _stackTracePattern.IsMatch(x.ToLower()));
                }
            }

            var assemName = Current.GetType().Assembly.GetName().Name ?? "CymeTor";
            if (!string.IsNullOrWhiteSpace(stackTraceString))
            {
                // For example, "at ZALRIRA.SharedLib.Foo.Bar()" becomes ZALRIRA.SharedLib, and "at
                // LanvoVik.App.X()" becomes CymeTor. If parsing throws, the catch below only
                // writes a text log.
                var firstStackLine = stackTraceString.Split(' ', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries).Skip(1).First().Split('.', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
                assemName = firstStackLine.First();
                if (assemName.ToLower().Equals("zalrira"))
                {
                    assemName = $"{assemName}.{firstStackLine.Skip(1).First()}";
                }
                else if (assemName.ToLower().Equals("lanvovik"))
                {
                    assemName = "CymeTor";
                }
                errorMessage.Append($" {stackTraceString}");
            }
            TextLogging.Error(errorMessage.ToString());
            TextLogging.Error(e.ToString());
            var assem = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(x => x.FullName?.ToLower()?.StartsWith(assemName.ToLower()) is true);
            if (assem is not null)
            {
                assemName = $"{assem.Location.Split(@"\").Last()}, version: {assem.GetName().Version}";
            }
            ExceptionEventRecord er = new()
            {
                ToolNameInvariant = "Application",
                StartTime = DateTime.Now,
                StopTime = DateTime.Now,
                Result = State.Failed,
                FaultingModule = assemName
            };
        }
        catch(Exception exc)
        {
            TextLogging.Error(exc.ToString());
        }
    }

    /// <summary>
    /// Built once at type load from the generated regex. It matches "at " followed by one of three
    /// lowercase namespace roots and a dot.
    /// </summary>
    private static readonly Regex _stackTracePattern = StackTraceRegex();

    [GeneratedRegex("at (zalrira|lanvovik|toolframework)\\.")]
    private static partial Regex StackTraceRegex();
}
