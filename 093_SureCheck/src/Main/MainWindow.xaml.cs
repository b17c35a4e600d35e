/*
 * Hosts a Blazor WebView inside a themed WPF window and connects it to the app's services, the
 * test framework and driver discovery. The constructor reuses or opens a splash screen, then wires
 * WebView setup, key gestures and bring-to-front requests. When InitialUiLoadComplete runs, it
 * sizes the window to the active screen, shows it and closes the splash. It then starts a
 * background task that cleans the diagnostics folder and runs InitializeLoadAsync, which runs tool
 * dependencies first and then device discovery and driver discovery side by side. Driver scans are
 * started by UI state requests and by discovery events, and their results are written into
 * IUiState on the dispatcher thread. Closing the window is cancelled and routed through a
 * confirmation dialog; confirming shuts the framework down with a 20-second wait, and Dispose
 * detaches the handlers and deletes the temp index.html.
 */
using ZALRIRA.ApiClients;
using ZALRIRA.ApiClients.Models;
using ZALRIRA.Interfaces;
using ZALRIRA.SharedLib;
using ZALRIRA.SharedLib.Enums;
using ZALRIRA.SharedLib.General;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLib.JsInterop;
using ZALRIRA.SharedLib.Models.ComputerTestModels;
using ZALRIRA.SharedLib.Models.DriverUpdateModels;
using ZALRIRA.SharedLib.Sizing;
using ZALRIRA.StandardComponents.IconComponents;
using ZALRIRA.WpfControls;
using WelroLia;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.Components.WebView;
using Microsoft.AspNetCore.Components.WebView.Wpf;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.JSInterop;
using Microsoft.Win32;
using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SureCheck;
using SureCheck.Dialogs;
using SureCheck.Dialogs.Privacy;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Linq.Expressions;
using System.Reactive;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Reactive.Threading.Tasks;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using ToolFrameworkPackage;
using Application = System.Windows.Application;
using Binding = System.Windows.Data.Binding;
using Button = System.Windows.Controls.Button;
using CheckBox = System.Windows.Controls.CheckBox;
using ComboBox = System.Windows.Controls.ComboBox;
using DataGrid = System.Windows.Controls.DataGrid;
using Grid = System.Windows.Controls.Grid;
using KeyEventArgs = System.Windows.Input.KeyEventArgs;
using Label = System.Windows.Controls.Label;
using ListBox = System.Windows.Controls.ListBox;
using MessageBox = System.Windows.MessageBox;
using MouseEventArgs = System.Windows.Input.MouseEventArgs;
using TextBox = System.Windows.Controls.TextBox;
using Window = System.Windows.Window;
using DriverInformation = WelroLia.DriverInformation;
using EventLoggerInstanceId = ToolFrameworkPackage.EventLoggerInstanceId;

namespace Main
{
    public partial class MainWindow : ThemedWindow, Interfaces.IMainWindow, Interfaces.IWindowProperty
    {
        #region Command Definitions

        /// <summary>
        /// Static routed commands whose key gestures are added in the constructor, so the gesture
        /// collections are shared by every MainWindow instance.
        /// </summary>
        public static readonly RoutedCommand CommandControlS = new();
        public static readonly RoutedCommand CommandControlX = new();
        public static readonly RoutedCommand CommandControlA = new();
        public static readonly RoutedCommand CommandCtrlShiftU = new();
        /// <summary>
        /// Readable from anywhere but settable only inside this class; it starts false.
        /// </summary>
        public static bool WebSiteLoaded { get; private set; } = false;

        #endregion
        
        #region Static Members

        /// <summary>
        /// Source name passed to the event logger when exporting logs throws.
        /// </summary>
        private const string _notificationSource = "Notification";
        
        #endregion

        #region Members

        private readonly AppSettings _appSettings;
        private readonly Interfaces.ILocalizer _localizer;
        private readonly ToolFrameworkPackage.ILocalizedSystemInfo _localizedSystemInfo;
        private readonly ISharedInvokeService _sharedInvokeService;
        private readonly IHpPrivacySettings _hpPrivacySettings;
        private readonly ToolFrameworkPackage.ISystemInfo _systemInfo;
        private readonly ToolFrameworkPackage.IToolFramework _framework;
        /// <summary>
        /// Per-window trace channel that receives the sizing, location and shutdown diagnostics
        /// below.
        /// </summary>
        private readonly ToolFrameworkPackage.ITrace _trace = new ToolFrameworkPackage.Trace("MainWindowTrace");
        /// <summary>
        /// Path of index.html inside the temp folder from GetDorlaBexDirectory; Dispose clears its
        /// read-only flag and deletes it if it exists.
        /// </summary>
        private readonly string _indexHtmlFile;
        /// <summary>
        /// Its Elapsed value is read once, when the first WebView navigation completes, and logged
        /// as the startup time.
        /// </summary>
        private readonly Stopwatch _stopwatch;
        private readonly TelemetryLogger _telemetryLogger;
        /// <summary>
        /// Settings that load in the background; every use awaits Instance first, so callers may
        /// wait until loading finishes.
        /// </summary>
        private readonly BackgroundInit<Interfaces.ISettings> _settings;
        private readonly IUiState _uiState;
        private readonly IxtaRixEventLogger _eventLogger;
        /// <summary>
        /// Driver discovery created in the background. Code reads Instance.Result, which blocks the
        /// calling thread until the instance exists, and ScanForDriverUpdates calls ReInitialize to
        /// start a new scan.
        /// </summary>
        private readonly BackgroundInit<DriverDiscovery> _driverDiscovery;
        private readonly DeviceDiscoveryManager _deviceDiscoveryManager;
        /// <summary>
        /// Pending scan signal. ScanForDriverUpdates creates it, the finished event completes it,
        /// and it is set back to null once that scan ends, so a finished event with no waiting scan
        /// completes nothing.
        /// </summary>
        private TaskCompletionSource<bool>? _driverDiscoveryFinishedTcs;
        /// <summary>
        /// Created on the first close request and then reused; ShutDown calls Reset before every
        /// showing.
        /// </summary>
        private ConfirmShutdownDialog _confirmShutdownDialog;
        /// <summary>
        /// Scheduler over the UI thread's synchronization context, captured in the constructor;
        /// RegisterFramework observes framework events on it, so it must be set before that call.
        /// </summary>
        private SynchronizationContextScheduler? _uiThread;

        /// <summary>
        /// Set once by InitialUiLoadComplete. Until then OnRender keeps the window borderless and
        /// OnLocationChanged does nothing, and after it is set, repeat calls to
        /// InitialUiLoadComplete return early.
        /// </summary>
        private bool _initUiComplete;
        /// <summary>
        /// Device name of the screen the window was last found on. It starts null, so the first
        /// location change after startup always counts as a screen change.
        /// </summary>
        private string _curDeviceName;
        /// <summary>
        /// Splash shown during startup, either the App's own or one opened here;
        /// InitialUiLoadComplete closes it and clears this field.
        /// </summary>
        private AnimatedSplash _otherSplash = null;
        private CleanupDiagnosticsFolder _cleanupDiagnosticsFolder;
        /// <summary>
        /// Root provider used to resolve ITestState and IAppSettings and to construct the dialogs
        /// and the shutting-down window.
        /// </summary>
        private IServiceProvider _service = null;
        
        #endregion

        #region Constructor

        public MainWindow(
            AppSettings appsettings,
            ToolFrameworkPackage.IToolFramework framework,
            ToolFrameworkPackage.ISystemInfo systemInfo,
            ToolFrameworkPackage.ILocalizedSystemInfo localizedSystemInfo,
            Interfaces.ILocalizer localizer,
            ISharedInvokeService sharedInvokeService,
            Stopwatch stopwatch,
            TelemetryLogger telemetryLogger,
            BackgroundInit<Interfaces.ISettings> settings,
            IUiState uiState,
            IxtaRixEventLogger eventLogger,
            CleanupDiagnosticsFolder cleanupDiagnosticsFolder,
            IHpPrivacySettings hpPrivacySettings,
            BackgroundInit<DriverDiscovery> driverDiscovery,
            DeviceDiscoveryManager deviceDiscoveryManager, 
            IServiceProvider service
        )
            : base(service)
        {

            var task = service.GetRequiredService<Task<IJSRuntime>>();


            TextLogging.Info("MainWindow Constructor Start");
            _service = service;
            // display the splash screen if not executing a command or starting minimized
            if (LanvoVik.App.SplashScreen != null)
            {
                // Reuses a splash the App already shows, so no second splash is opened.
                _otherSplash = LanvoVik.App.SplashScreen;
            }
            else if (appsettings.ExecutingCommand == false && appsettings.Minimized == false)
            {
                // With no App splash, one is opened only for an interactive start: not while
                // executing a command and not when starting minimized.
                _otherSplash = new AnimatedSplash();
                TextLogging.Info($"MainWindow Constrcutor Splash Opened");
                _otherSplash.Show();
            }

            // Dispatcher.Invoke runs the lambda synchronously on the UI thread, so
            // SynchronizationContext.Current there is the dispatcher's context even if the
            // constructor runs on another thread, and the scheduler exists before the constructor
            // continues.
            Application.Current.Dispatcher.Invoke(() =>
            {
                this._uiThread = new SynchronizationContextScheduler(SynchronizationContext.Current);
                if (this._uiThread is null)
                {
                    throw new InvalidOperationException();
                }
            });

            _appSettings = appsettings;
            _framework = framework;
            _systemInfo = systemInfo;
            _localizedSystemInfo = localizedSystemInfo;
            _localizer = localizer;
            _sharedInvokeService = sharedInvokeService;
            _stopwatch = stopwatch;
            _telemetryLogger = telemetryLogger;
            _settings = settings;
            _uiState = uiState;
            _eventLogger = eventLogger;
            _cleanupDiagnosticsFolder = cleanupDiagnosticsFolder;
            _hpPrivacySettings = hpPrivacySettings;
            _driverDiscovery = driverDiscovery;
            _deviceDiscoveryManager = deviceDiscoveryManager;

            // If the temp folder cannot be created, GetDorlaBexDirectory returns an empty string
            // and Path.Combine yields just "index.html".
            _indexHtmlFile = Path.Combine(GetDorlaBexDirectory(), "index.html");

            // Registers the service provider as a window resource under the key "services", so
            // elements in this window's tree can find it by resource lookup.
            this.Resources.Add("services", service);

            TextLogging.Info("MainWindow InitializeComponent");
            // RemoteBlazorWebView is first used after this call, which builds the window's
            // content.
            this.InitializeComponent();

            // Runs before the WebView2 environment is created and replaces its environment options
            // with ones built from the system info.
            RemoteBlazorWebView.BlazorWebViewInitializing += (s, e) =>
            {
                e.EnvironmentOptions = AppHelpers.GetWebViewEnvironmentOptions(_systemInfo, e.EnvironmentOptions);
            };

            // The WebView loads the host page from the relative wwwroot path, not from the temp
            // copy in _indexHtmlFile.
            RemoteBlazorWebView.HostPage = @"wwwroot\index.html";

            CommandControlS.InputGestures.Add(new KeyGesture(Key.S, ModifierKeys.Control));
            CommandControlX.InputGestures.Add(new KeyGesture(Key.X, ModifierKeys.Control));
            CommandControlA.InputGestures.Add(new KeyGesture(Key.A, ModifierKeys.Control));
            CommandCtrlShiftU.InputGestures.Add(new KeyGesture(Key.U, ModifierKeys.Control | ModifierKeys.Shift));

            // HeadOutlet rendered at "head::after" lets Blazor components write into the page's
            // head element.
            this.RemoteBlazorWebView.RootComponents.Add(new RootComponent()
            {
                Selector = "head::after",
                ComponentType = typeof(HeadOutlet)
            });

            // Once the WebView is created, its navigation and process-failure events are hooked
            // and the window is hidden.
            this.RemoteBlazorWebView.BlazorWebViewInitialized += HandleBlazorWebViewInitialized;

            // Starts at its minimum size; InitialUiLoadComplete later resizes to the screen and
            // lowers the minimum to 640x360.
            this.Width = this.MinWidth;
            this.Height = this.MinHeight;
            
            // Subscribed here and removed in Dispose.
            _uiState.BringToFrontRequested += BringToFront;

            TextLogging.Info("MainWindow Constructor End");
        }

        /// <summary>
        /// The request may arrive on any thread, so Activate is marshalled synchronously onto the
        /// UI thread; the bool it returns is discarded.
        /// </summary>
        private void BringToFront()
        {
            Application.Current.Dispatcher.Invoke(() =>
            {
                return Activate();
            });
        }

        #endregion

        #region WebView Event Handlers

        /// <summary>
        /// Hooks the first-navigation handler that logs startup time and, if CoreWebView2 already
        /// exists at this point, the process-failure handler. It then hides the window so it stays
        /// hidden until InitialUiLoadComplete decides whether to show it.
        /// </summary>
        private void HandleBlazorWebViewInitialized(object? sender, BlazorWebViewInitializedEventArgs e)
        {
            TextLogging.Info("HandleBlazorWebViewInitialized");
            this.RemoteBlazorWebView.WebView.NavigationCompleted += WebViewNavigationCompleted;
            if (this.RemoteBlazorWebView.WebView.CoreWebView2 != null)
            {
                this.RemoteBlazorWebView.WebView.CoreWebView2.ProcessFailed += WebViewProcessFailed;
            }
            this.Hide();
        }

        /// <summary>
        /// Any WebView2 process failure logs the reason and description and ends the whole process
        /// with exit code -1. The catch repeats the exit so a failure while logging still
        /// terminates.
        /// </summary>
        private void WebViewProcessFailed(object? sender, CoreWebView2ProcessFailedEventArgs e)
        {
            try
            {
                TextLogging.Info("WebViewProcessFailed Crash on exit occured");
                TextLogging.Info($"{nameof(WebViewProcessFailed)} Reason: {e.Reason}");
                TextLogging.Info($"WebViewProcessFailed Process Failed Description: {e.ProcessDescription}");
                Environment.Exit(-1);
            }
            catch (Exception ex)
            {
                TextLogging.Info($"WebViewProcessFailed Exception thrown: {ex.Message}");
                TextLogging.Info($"WebViewProcessFailed Exception stacktrace: {ex.StackTrace}");
                Environment.Exit(-1);
            }
        }

        #endregion

        #region Window Event Handlers

        /// <summary>
        /// Gives the WebView the application's service provider once the App's service task
        /// completes; as an async void handler, any exception goes to the dispatcher.
        /// </summary>
        private async void Window_Initialized(object sender, EventArgs e)
        {
            this.RemoteBlazorWebView.Services = await LanvoVik.App.Services;
        }

        /// <summary>
        /// Waits for dependent tools to finish first. Device and driver discovery are then both
        /// started before either is awaited, so they run at the same time. With
        /// ConfigureAwait(false), the code after each await may run off the UI thread.
        /// </summary>
        public async Task InitializeLoadAsync()
        {
            TextLogging.Info("InitializeLoadAsync Started");
            // Execute our dependent tools
            await StaticMethods.ExecuteToolDependency(_service).ConfigureAwait(false);

            TextLogging.Info("InitializeLoadAsync Task.WhenAll reached");
            var discoveryTask = StartDiscovery();
            var driverDiscoveryTask = HandleDriverDiscovery();

            TextLogging.Info("InitializeLoadAsync discovery started");
            await discoveryTask.ConfigureAwait(false);
            await driverDiscoveryTask.ConfigureAwait(false);
            TextLogging.Info("InitializeLoadAsync Completed");
        }

        /// <summary>
        /// Does nothing when SkipConsent is set; otherwise ShowPrivacyDialog applies its own
        /// checks.
        /// </summary>
        private async Task InitializeShowPrivacyDialog()
        {
            TextLogging.Info("InitializeLoadAsync ShowPrivacyDialog()");
            if (_appSettings.SkipConsent == false)
            {
                await ShowPrivacyDialog();
            }
        }

        /// <summary>
        /// Runs InitializeShowPrivacyDialog through Task.Run, so it starts on a thread-pool thread.
        /// </summary>
        private async Task ShowPrivacyDialogInBackground()
        {
            await Task.Run(InitializeShowPrivacyDialog);
        }

        /// <summary>
        /// Finishes startup once the web UI has loaded. The title bar is shown and the test-summary
        /// handler is attached before the _initUiComplete check, so those two steps run on every
        /// call, and the rest runs only on the first call.
        /// </summary>
        private async void InitialUiLoadComplete(ScrollSizeInformation scrollSizeInfo)
        {
            TextLogging.Info("InitialUiLoadComplete Started");
            if (this._titleBarRowContent is not null)
            {
                this._titleBarRowContent.Visibility = System.Windows.Visibility.Visible;
            }

            TextLogging.Info("MainWindow InitialUiLoadComplete Get TestState");
            var testState = _service.GetRequiredService<ITestState>();
            testState.OnTestSummaryClosed += HandleTestSummaryClosed;
            TextLogging.Info($"MainWindow InitialUiLoadComplete _initUiComplete: {_initUiComplete}");
            if (this._initUiComplete)
            {
                return;
            }

            this._initUiComplete = true;
            // Switching to a bordered style ends the borderless look that OnRender applies until
            // _initUiComplete is set.
            this.WindowStyle = WindowStyle.SingleBorderWindow;
            // Fits the window to the screen it is on: preferred size, centred position and base
            // font size for that screen.
            AdjustSizeToScreen(GetActiveScreen(false), SizingOption.PreferredSize, resetPosition: true, fontSize: true);
            this.RemoteBlazorWebView.InvalidateVisual();
            // Yields for 200 ms on the UI thread before the window is shown.
            await Task.Delay(200);

            _ = _service.GetRequiredService<IAppSettings>();
            // The window is shown unless TestsToRun and LaunchTestUI are both true, and only when
            // no pipe is given. For example, TestsToRun true, LaunchTestUI false and an empty Pipe
            // shows it, while any non-empty Pipe keeps it hidden. Minimized shows it minimized.
            if (_appSettings.TestsToRun == false || _appSettings.LaunchTestUI == false)
            {
                if (_appSettings.Pipe.Length <= 0)
                {
                    if (_appSettings.Minimized)
                    {
                        this.WindowState = WindowState.Minimized;
                    }
                    this.Show();
                }
            }

            // Turning Topmost on and off again 20 ms later raises the window above others without
            // pinning it there; the minimum size is lowered only after sizing is done.
            this.Topmost = true;
            this.RemoteBlazorWebView.InvalidateVisual();
            await Task.Delay(20);
            this.MinWidth = 640;
            this.MinHeight = 360;
            this.Topmost = false;

            // Closes whichever splash was used and clears the App's reference too, so later code
            // finds no splash.
            _otherSplash?.Close();
            _otherSplash = null;
            LanvoVik.App.SplashScreen = null;
            TextLogging.Info("InitialUiLoadComplete Splash Screen closed");

            // Not awaited: UiInitialized runs at once, while diagnostics cleanup and then
            // InitializeLoadAsync run in order on the thread pool.
            Task.Run(async () =>
            {
                _ = (await _cleanupDiagnosticsFolder.Initialize()).DiagnosticsFolderCleaned;
                await Task.Run(InitializeLoadAsync).ConfigureAwait(false);
            });

            testState.UiInitialized();
        }

        /// <summary>
        /// Polls every 100 ms until the test state reports it is initialized; there is no timeout,
        /// so discovery never starts if that flag stays false.
        /// </summary>
        private async Task StartDiscovery()
        {
            var testState = _service.GetRequiredService<ITestState>();

            // wait until states are completed
            while (!testState.TestStateInitialized)
            {
                await Task.Delay(100);
            }

            TextLogging.Info($"MainWindow.xaml.cs.StartDiscovery() Started");
            await _deviceDiscoveryManager.RunInitialDiscovery();
            TextLogging.Info($"MainWindow.xaml.cs.StartDiscovery() Completed");
        }

        /// <summary>
        /// Instance.Result blocks until the discovery object exists. The handlers are attached
        /// before LateInitialize, so events raised during it reach them.
        /// </summary>
        private async Task HandleDriverDiscovery()
        {
            TextLogging.Info($"MainWindow.xaml.cs HandleDriverDiscovery() Started");
            _driverDiscovery.Instance.Result.DriverDiscoveryFinished += DriverDiscovery_DriverDiscoveryFinished;
            _driverDiscovery.Instance.Result.DriverDiscoveryStarted += DriverDiscovery_DriverDiscoveryStarted;

            // Set up event handler for UI state scan request
            _uiState.ScanForDriverUpdatesRequest += _uiState_ScanForDriverUpdatesRequest;
            _uiState.UpdateSelectedDriversRequest += _uiState_UpdateSelectedDriversRequest;
            await _driverDiscovery.Instance.Result.LateInitialize();
            TextLogging.Info($"MainWindow.xaml.cs HandleDriverDiscovery() Completed");
        }

        /// <summary>
        /// Adapts the UI state's scan request to ScanForDriverUpdates.
        /// </summary>
        private async Task _uiState_ScanForDriverUpdatesRequest()
        {
            await ScanForDriverUpdates();
        }

        /// <summary>
        /// Runs UpdateDrivers for the selected titles on a thread-pool thread. After it returns, a
        /// rescan is queued without waiting, so the missing-driver list is refreshed afterwards.
        /// </summary>
        private async Task _uiState_UpdateSelectedDriversRequest(IEnumerable<string> selectedTitles)
        {
            await Task.Run(() => _driverDiscovery.Instance.Result.UpdateDrivers(selectedTitles));
            QueueDriverRescan();
        }

        /// <summary>
        /// Fire-and-forget rescan. Exceptions are caught and dropped, so a failed rescan is not
        /// reported.
        /// </summary>
        private void QueueDriverRescan()
        {
            Task.Run(async () =>
            {
                try
                {
                    await ScanForDriverUpdates().ConfigureAwait(false);
                }
                catch
                {
                }
            });
        }

        /// <summary>
        /// Sets the scanning flags, restarts discovery and waits for either the finished event or 2
        /// minutes. A finish after 30 s sets scanCompleted to true. With no event for 2 minutes it
        /// stays false, but the current Discovered list is still published.
        /// </summary>
        private async Task ScanForDriverUpdates()
        {
            // Set UI state to show scan is happening
            _uiState.DiscoveringDriverUpdates = true;
            _uiState.DriverDiscoveryCompleted = false;
            // RunContinuationsAsynchronously keeps TrySetResult in the finished handler from
            // running this method's continuation inline on the thread that raised the event.
            _driverDiscoveryFinishedTcs = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);

            TextLogging.Info($"MainWindow.xaml.cs ScanDriverUpdates() started");
            bool scanCompleted = false;
            try
            {
                var delayTimeout = TimeSpan.FromMinutes(2);
                // ReInitialize starts a new discovery instance; the Instance.Result reads below
                // block until that instance exists.
                _driverDiscovery.ReInitialize();
                var finishedOrTimedOut = await Task.WhenAny(_driverDiscoveryFinishedTcs.Task, Task.Delay(delayTimeout)).ConfigureAwait(false);
                scanCompleted = finishedOrTimedOut == _driverDiscoveryFinishedTcs.Task;

                try
                {
                    // A null Discovered list publishes an empty list with a count of 0.
                    var latestDrivers = _driverDiscovery.Instance.Result.Discovered == null
                        ? new List<DriverInfoItem>()
                        : GetSharedDriverInfo(_driverDiscovery.Instance.Result.Discovered);

                    // After ConfigureAwait(false) this code may be off the UI thread. The UI state
                    // is written directly when the dispatcher has access, and otherwise queued
                    // with BeginInvoke, which does not wait for the write.
                    if (Application.Current?.Dispatcher?.CheckAccess() ?? false)
                    {
                        _uiState.MissingDrivers = latestDrivers;
                        _uiState.DriverUpdateCount = latestDrivers.Count;
                        _uiState.DriverDiscoveryCompleted = true;
                        _uiState.DiscoveringDriverUpdates = false;
                    }
                    else
                    {
                        Application.Current?.Dispatcher?.BeginInvoke(new Action(() =>
                        {
                            _uiState.MissingDrivers = latestDrivers;
                            _uiState.DriverUpdateCount = latestDrivers.Count;
                            _uiState.DriverDiscoveryCompleted = true;
                            _uiState.DiscoveringDriverUpdates = false;
                        }));
                    }
                }
                catch
                {
                    // Keep going even if result retrieval fails.
                }
            }
            finally
            {
                // Clearing the signal first means a finished event that arrives after a timeout
                // completes nothing.
                _driverDiscoveryFinishedTcs = null;
                // DriverDiscoveryCompleted is set again only when the finished event won the race.
                // After a timeout it keeps whatever the result block set, which stays false if
                // that block threw.
                if (scanCompleted)
                {
                    if (Application.Current?.Dispatcher?.CheckAccess() ?? false)
                    {
                        _uiState.DriverDiscoveryCompleted = true;
                    }
                    else
                    {
                        Application.Current?.Dispatcher?.BeginInvoke(new Func<bool>(() =>
                        {
                            return _uiState.DriverDiscoveryCompleted = true;
                        }));
                    }
                }

                // Always clear spinner state, including timeout/failure paths.
                if (_uiState.DiscoveringDriverUpdates)
                {
                    _uiState.DiscoveringDriverUpdates = false;
                }
            }
        }


        /// <summary>
        /// Marks a scan as running and not completed whenever discovery reports it started, on the
        /// UI thread directly or queued through the dispatcher.
        /// </summary>
        private void DriverDiscovery_DriverDiscoveryStarted(object? sender, IInstanceDictionary<DriverInformation> e)
        {
            // Local function so the same two writes serve both the direct and the queued path.
            void applyStartedState()
            {
                _uiState.DiscoveringDriverUpdates = true;
                _uiState.DriverDiscoveryCompleted = false;
            }

            if (Application.Current?.Dispatcher?.CheckAccess() ?? false)
            {
                applyStartedState();
            }
            else
            {
                Application.Current?.Dispatcher?.BeginInvoke(new Action(applyStartedState));
            }
        }

        /// <summary>
        /// Completes any waiting scan first so it stops waiting. It then publishes the reported
        /// drivers, or an empty list when the event data is null, and clears the scanning flag on
        /// the UI thread.
        /// </summary>
        private void DriverDiscovery_DriverDiscoveryFinished(object? sender, IInstanceDictionary<DriverInformation> e)
        {
            _driverDiscoveryFinishedTcs?.TrySetResult(true);
            var filteredDrivers = e == null ? new List<DriverInfoItem>() : GetSharedDriverInfo(e);
            if (Application.Current?.Dispatcher?.CheckAccess() ?? false)
            {
                _uiState.MissingDrivers = filteredDrivers;
                _uiState.DriverUpdateCount = filteredDrivers.Count;
                _uiState.DriverDiscoveryCompleted = true;
                _uiState.DiscoveringDriverUpdates = false;
            }
            else
            {
                Application.Current?.Dispatcher?.BeginInvoke(new Action(() =>
                {
                    _uiState.MissingDrivers = filteredDrivers;
                    _uiState.DriverUpdateCount = filteredDrivers.Count;
                    _uiState.DriverDiscoveryCompleted = true;
                    _uiState.DiscoveringDriverUpdates = false;
                }));
            }
        }

        /// <summary>
        /// Copies each discovered entry into a DriverInfoItem, one item per entry in enumeration
        /// order, and picks its icon; an empty dictionary gives an empty list.
        /// </summary>
        private List<DriverInfoItem> GetSharedDriverInfo(IInstanceDictionary<DriverInformation> driverInformation)
        {
            var sharedDriverInfoList = new List<DriverInfoItem>();
            foreach (var driver in driverInformation)
            {
                var driverInfoItem = new DriverInfoItem()
                {
                    Title = driver.Value.Title,
                    Description = driver.Value.Description,
                    CurrentVersion = driver.Value.CurrentVersion,
                    DriverClass = driver.Value.DriverClass,
                    DriverManufacturer = driver.Value.DriverManufacturer,
                    DriverModel = driver.Value.DriverModel,
                    IsDownloaded = driver.Value.IsDownloaded,
                    IsInstalled = driver.Value.IsInstalled,
                    IsPresent = driver.Value.IsPresent,
                    RebootRequired = driver.Value.RebootRequired,
                    SupportUrl = driver.Value.SupportUrl,
                    Type = driver.Value.Type,
                    UninstallationNotes = driver.Value.UninstallationNotes,
                    UpdateVersion = driver.Value.UpdateVersion,
                    Icon = MapDriverClassToIcon(driver.Value.DriverClass, driver.Value.Title),
                    DriverVerDate = driver.Value.DriverVerDate,
                    DriverHardwareID = driver.Value.DriverHardwareID
                };
                sharedDriverInfoList.Add(driverInfoItem);
            }
            return sharedDriverInfoList;
        }

        /// <summary>
        /// Case-insensitive substring matching on the class, and for USB also on the title; the
        /// first matching rule wins, so order matters. "Wireless network" contains "net" and maps
        /// to Network before the wireless rule, and "Bluetooth" maps to WifiAlt. A null or
        /// unmatched class gives Driver.
        /// </summary>
        private static IconName MapDriverClassToIcon(string driverClass, string title)
        {
            var normalizedClass = (driverClass ?? string.Empty).ToLowerInvariant();
            var normalizedTitle = (title ?? string.Empty).ToLowerInvariant();
            
            if (normalizedClass.Contains("sound") || normalizedClass.Contains("audio")) return IconName.Audio;
            if (normalizedClass.Contains("net") || normalizedClass.Contains("ethernet")) return IconName.Network;
            if (normalizedClass.Contains("wireless") || normalizedClass.Contains("wifi") || normalizedClass.Contains("bluetooth")) return IconName.WifiAlt;
            if (normalizedClass.Contains("usb") || normalizedTitle.Contains("- usb -")) return IconName.Usb;
            if (normalizedClass.Contains("display") || normalizedClass.Contains("monitor") || normalizedClass.Contains("video")) return IconName.Display;
            if (normalizedClass.Contains("camera") || normalizedClass.Contains("image") || normalizedClass.Contains("multimedia")) return IconName.Camera;
            if (normalizedClass.Contains("firmware")) return IconName.Firmware;
            if (normalizedClass.Contains("disk") || normalizedClass.Contains("storage") || normalizedClass.Contains("scsi")) return IconName.HardDrive;
            if (normalizedClass.Contains("processor")) return IconName.SmartCpu;

            return IconName.Driver;
        }
        #endregion

        #region Sizing

        /// <summary>
        /// Returns early when there is nothing to change. Otherwise it optionally sets the base
        /// font size for the screen, clamps the preferred size to the scaled work area, optionally
        /// centres the window, and assigns the size only if it differs from the current one.
        /// </summary>
        private void AdjustSizeToScreen(Screen screen, SizingOption sizingOption = SizingOption.PreferredSize, bool resetPosition = true, bool fontSize = true)
        {
            _trace.Info($"AdjustSizeToScreen(Screen screen = {screen.DeviceName}, bool preferredSize = {sizingOption}, bool resetPosition = {resetPosition}, bool fontSize = {fontSize})");
            if (sizingOption == SizingOption.None && resetPosition == false && fontSize == false)
            {
                _trace.Info($"No adjustments to be made");
                return;
            }

            // Preferred font size and dimensions for this screen.
            var preferred = PreferredSizing.ForScreen(screen);
            
            if (fontSize)
            {
                _preferencesState.SetBaseFontSize(preferred.BaseFontSize);
            }

            // DpiScaling here is the device-to-DIP factor, for example 0.667 at 150%. A 2560 px
            // wide work area then gives AdjustedWidth floor(2560 * 0.667) = 1706.
            var workAreaSize = GetAdjustedWorkingArea(screen);
            _trace.Info($"Working Area: {JsonConvert.SerializeObject(workAreaSize)}");
            // The preferred height is clamped between the current height and the screen's pixel
            // height, whichever is smaller or larger, and then capped by the work area. For
            // example, current 360, screen 1080, preferred 1200 gives 1080, then min with 1040
            // gives 1040. The width follows the same steps.
            var newHeight = sizingOption == SizingOption.PreferredSize ? Math.Clamp(preferred.PreferredDimensions.Height, Math.Min(this.ActualHeight, screen.Bounds.Height), Math.Max(this.ActualHeight, screen.Bounds.Height)) : this.ActualHeight;
            newHeight = Math.Min(newHeight, workAreaSize.AdjustedHeight);
            var newWidth = sizingOption == SizingOption.PreferredSize ? Math.Clamp(preferred.PreferredDimensions.Width, Math.Min(this.ActualWidth, screen.Bounds.Width), Math.Max(this.ActualWidth, screen.Bounds.Width)) : this.ActualWidth;
            newWidth = Math.Min(newWidth, workAreaSize.AdjustedWidth);

            _trace.Info($"New Height: {newHeight}, New Width: {newWidth} | But it has not been set, yet");
            if (resetPosition)
            {
                _trace.Info($"Resetting position");
                // The centre is computed in scaled units from the screen's scaled origin plus half
                // the adjusted work area.
                var centerScreen = new System.Windows.Point((screen.Bounds.Left  * workAreaSize.DpiScaling) + workAreaSize.AdjustedWidth / 2, (screen.Bounds.Top * workAreaSize.DpiScaling) + workAreaSize.AdjustedHeight / 2);
                _trace.Info($"Center Screen: {JsonConvert.SerializeObject(centerScreen)} with screen bounds: {JsonConvert.SerializeObject(screen.Bounds)}");
                // The window is never placed left of or above the screen's scaled origin, even if
                // it is wider or taller than the area.
                this.Left = Math.Max(screen.Bounds.Left * workAreaSize.DpiScaling, centerScreen.X - newWidth / 2);
                this.Top = Math.Max(screen.Bounds.Top * workAreaSize.DpiScaling, centerScreen.Y - newHeight / 2);
                _trace.Info($"Left: {this.Left}, Top: {this.Top}");
            }
            
            // With SizingOption.None only the font and position can change; the size is left
            // alone.
            if (sizingOption != SizingOption.None)
            {
                if (newHeight != this.ActualHeight || newWidth != this.ActualWidth)
                {
                    this.Height = newHeight;
                    this.Width = newWidth;
                }
            }
        }

        /// <summary>
        /// Ignored until startup has finished and the WebView exists. After that, it tells the
        /// WebView its host moved and, when the window lands on a different screen, re-applies only
        /// the font size for that screen without moving or resizing it.
        /// </summary>
        protected override void OnLocationChanged(EventArgs e)
        {
            base.OnLocationChanged(e);
            if (this._initUiComplete == false || this.RemoteBlazorWebView.WebView == null)
            {
                return;
            }

            RemoteBlazorWebView.WebView.UpdateWindowPos();
            var screen = GetActiveScreen();
            _trace.Info($"Location changed to: {JsonConvert.SerializeObject(new { this.Left, this.Top, this.ActualWidth, this.ActualHeight })} with the screen's bounds: {JsonConvert.SerializeObject(screen.Bounds)}");
            if (_curDeviceName != screen.DeviceName)
            {
                _trace.Info($"Screen changed to: {screen.DeviceName} with bounds {JsonConvert.SerializeObject(screen.Bounds)}");
                _curDeviceName = screen.DeviceName;
                // _initUiComplete is already known to be true here because of the early return.
                if (this._initUiComplete)
                {
                    AdjustSizeToScreen(screen, SizingOption.None, resetPosition: false, fontSize: true);
                }
            }
        }

        #endregion

        #region Rendering and Layout

        /// <summary>
        /// Until InitialUiLoadComplete runs, each render after the template is ready hides the
        /// title bar and keeps the window borderless.
        /// </summary>
        protected override void OnRender(DrawingContext drawingContext)
        {
            if (this._templateInitialized && this._initUiComplete == false)
            {
                if (this._titleBarRowContent is not null)
                {
                    this._titleBarRowContent.Visibility = System.Windows.Visibility.Hidden;
                }
                this.WindowStyle = WindowStyle.None;
            }

            base.OnRender(drawingContext);
        }

        protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo)
        {
            base.OnRenderSizeChanged(sizeInfo);
        }

        /// <summary>
        /// Clears Topmost once content has rendered for the first time.
        /// </summary>
        protected override void OnContentRendered(EventArgs e)
        {
            base.OnContentRendered(e);
            this.Topmost = false;
        }

        #endregion

        #region UI Event Handlers

        /// <summary>
        /// Repair mode from the app settings can only switch the stored setting on, never off. The
        /// DPI scale is the horizontal device transform, for example 1.5 at 150%, and 1 when no
        /// transform is available.
        /// </summary>
        private async void Window_Loaded(object sender, RoutedEventArgs e)
        {
            var settings = await _settings.Instance;
            var appSettings = (await LanvoVik.App.Services).GetRequiredService<IAppSettings>();

            // Ensure repair mode defaults to true if requested
            if (appSettings.RepairMode)
            {
                settings.RepairMode = true;
            }

            var matrix = GetActiveDisplayDpiScaling();
            var windowDpi = VisualTreeHelper.GetDpi(this);
            var sources = new List<PresentationSource>();
            foreach (var source in PresentationSource.CurrentSources)
            {
                if (source is HwndSource hwndSource)
                {
                    sources.Add(hwndSource);
                }
                else if (source is PresentationSource presentation)
                {
                    sources.Add(presentation);
                }
                else if (source is Visual visual)
                {
                    sources.Add(PresentationSource.FromVisual(visual));
                }
                else if (source is Screen screen)
                {
                    continue;
                }
            }
            _uiState.ActiveDisplayDpiScaling = matrix?.M11 ?? 1;
            _trace.Info($"After {nameof(Window_Loaded)} DPI Scale: {_uiState.ActiveDisplayDpiScaling}");
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // Every close request is cancelled here; the confirmation dialog in ShutDown decides
            // whether the app actually exits.
            e.Cancel = true;

            // Run in UI thread as async so that the current action stack is executed instead of synchronous stack trace
            // which is needed or else we hit an exception won't close actions. THanks WinForms!
            Application.Current.Dispatcher.InvokeAsync(ShutDown);

        }
        /// <summary>
        /// Tab keys pass through untouched. Escape closes the side drawer and waits for that
        /// synchronously, then falls through to the later checks. F5 is swallowed unless tests are
        /// running and the current tool is LongKeyboardTest. Ctrl or Ctrl+Shift with plus, minus,
        /// F5 or R is swallowed, which blocks zoom and reload in the WebView.
        /// </summary>
        private async void MainWindow_PreviewKeyDown(object sender, KeyEventArgs e)
        {

            //Allow tab navigation
            if (e.Key == Key.Tab || e.Key == Key.OemBackTab)
            {
                return;
            }

            //Hide UIActions Error Drawer
            if (e.Key == Key.Escape)
            {
                this._uiState.CloseSideDrawerAsync(true).GetAwaiter().GetResult();
            }

            if (e.Key == Key.F5)
            {
                // When no tests are running, F5 is marked handled and goes no further.
                var testState = (await LanvoVik.App.Services).GetRequiredService<ITestState>();

                if (testState.TestsRunning == false)
                {
                    e.Handled = true;
                    return;
                }

                // While tests run, F5 reaches the page only for the long keyboard test; for any
                // other tool it is swallowed.
                var longKeyboard = testState.CurrentExecutingTool?.Tool.GetType() == typeof(LongKeyboardTest);

                e.Handled = !longKeyboard;

                return;
            }


            //Disable Common Hard Key Combos
            if (Keyboard.Modifiers == ModifierKeys.Control || Keyboard.Modifiers == (ModifierKeys.Control | ModifierKeys.Shift))
            {
                if (e.Key == Key.OemPlus || e.Key == Key.Add || e.Key == Key.OemMinus || e.Key == Key.Subtract || e.Key == Key.F5 || e.Key == Key.R)
                {
                    e.Handled = true;
                }
            }
        }
        #endregion

        #region Form Initialization

        /// <summary>
        /// Unsubscribes first so that only the first completed navigation is measured. It logs the
        /// startup seconds, the first processor's type and speed, and the sum of memory sizes, so
        /// it expects at least one processor entry.
        /// </summary>
        private async void WebViewNavigationCompleted(object sender, CoreWebView2NavigationCompletedEventArgs e)
        {
            RemoteBlazorWebView.WebView.NavigationCompleted -= WebViewNavigationCompleted;

            var elapsedTime = _stopwatch.Elapsed;

            await _eventLogger.InformationAsync("Performance", (EventLoggerInstanceId)152, new string[]
            {
                $"Startup {elapsedTime.TotalSeconds} sec. " +
                $"Processor{_systemInfo.Processor.ToArray()[0].ProcessorType} " +
                $"Speed:{_systemInfo.Processor.ToArray()[0].CurrentProcessorSpeed} MHz " +
                $"Memory:{_systemInfo.Memory.ToList().Sum(x => (long)x.MemorySize)} GB"
            });
        }
        #endregion

        #region Menu Actions

        /// <summary>
        /// Ctrl+S style command handler that runs the same export as ExportLogs.
        /// </summary>
        private async void SaveLogs(object sender, ExecutedRoutedEventArgs e)
        {
            await ExportLogs();
        }

        /// <summary>
        /// Works only in repair mode. Only a Yes answer deletes the history records; No, Cancel or
        /// a null history does nothing.
        /// </summary>
        private async void ClearLogs(object sender, ExecutedRoutedEventArgs e)
        {
            var settings = await _settings.Instance;
            if (settings.RepairMode == false) return;

            if (MessageBox.Show(this, _localizer.GetLocalizedString("ConfirmClearLogs"), GetAppTitle(), MessageBoxButton.YesNoCancel, MessageBoxImage.Error) == MessageBoxResult.Yes)
            {
                var data = _framework.History;

                if (data is not null)
                {
                    var record = await data.Instance;
                    record?.DeleteRecords();
                }
            }
        }

        /// <summary>
        /// Shows a notice instead of writing files when the history has no records. Otherwise it
        /// copies the app-data diagnostics folder into the user's Documents tree and writes HTML
        /// and JSON reports into a subfolder named after the BIOS version. Any exception is only
        /// written to the event log.
        /// </summary>
        public async Task ExportLogs()
        {
            try
            {
                var ok = string.Format(_localizer.GetLocalizedString("Ok"));
                var history = await _framework.History.Instance;
                if (history.Records.Any() == false)
                {
                    var warning = _localizer.GetLocalizedString("NoLogsToSave") + "\n" + _localizer.GetLocalizedString("RunComponentTestsFirst");
                    _uiState.OpenDialog(GetAppTitle(), warning, ok);
                    return;
                }

                string csoSession = _framework.CSOSession;

                var diagnosticsPath = GetSrcLogsPath(csoSession, _systemInfo.SerialNumber, _systemInfo.BiosVersion);
                // Creating the source folder first keeps CopyFiles from failing when no
                // diagnostics exist yet.
                Directory.CreateDirectory(diagnosticsPath);

                string myDocumentsPath = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
                // The last path part comes from GetSubFolder, so the app-data source and the
                // Documents target use the same name.
                string logFolder = Path.Combine(myDocumentsPath, "Contoso", "CONTOSODIAGS", GetSubFolder(csoSession));

                Directory.CreateDirectory(logFolder);

                CopyFiles(new DirectoryInfo(diagnosticsPath), new DirectoryInfo(logFolder));

                var logDir = Path.Combine(logFolder, _systemInfo.BiosVersion);
                Directory.CreateDirectory(logDir);

                var logger = new HTMLLogger(_framework.Platform, _localizedSystemInfo, _systemInfo, _localizeContext);

                await File.WriteAllTextAsync(Path.Combine(logDir, _framework.Platform.GetProgramName() + ".html"), logger.GetLogAsStandalone(history.Records));

                // we also save this in json format.
                var json = JsonConvert.SerializeObject(history);
                await File.WriteAllTextAsync(Path.Combine(logDir, _framework.Platform.GetProgramName() + ".json"), json);

                var message = string.Format(_localizer.GetLocalizedString("LogsSavedToTemplate"), logFolder);
                _uiState.OpenDialog(GetAppTitle(), message, ok);
            }
            catch (Exception ex)
            {
                await _eventLogger.ErrorAsync(_notificationSource, (EventLoggerInstanceId)409, new string[] {ex.Message});
            }
        }

        /// <summary>
        /// Depth-first copy that creates matching subfolders in the target and overwrites files
        /// that already exist there.
        /// </summary>
        private static void CopyFiles(DirectoryInfo src, DirectoryInfo dst)
        {
            foreach (var dir in src.GetDirectories())
            {
                // get sub folders recursively
                CopyFiles(dir, dst.CreateSubdirectory(dir.Name));
            }

            foreach (var file in src.GetFiles())
            {
                file.CopyTo(Path.Combine(dst.FullName, file.Name), true);
            }
        }

        /// <summary>
        /// Source folder: the platform's app-data path for this serial number and BIOS version,
        /// plus the session subfolder name.
        /// </summary>
        private string GetSrcLogsPath(string csoNumber, string serialNumber, string biosVersion)
        {
            return Path.Combine(_framework.Platform.AppDataPath(serialNumber, biosVersion), GetSubFolder(csoNumber));
        }

        /// <summary>
        /// Serial number alone when there is no session, otherwise serial, underscore and session.
        /// For example, serial "ABC" with session "42" gives "ABC_42", and with an empty session
        /// gives "ABC".
        /// </summary>
        private string GetSubFolder(string csoNumber)
        {
            var csoSubFolder = string.IsNullOrEmpty(csoNumber) ? "" : "_" + csoNumber;
            return _systemInfo.SerialNumber + csoSubFolder;
        }
        private void ToggleUiSkins(object sender, ExecutedRoutedEventArgs e)
        {
            
        }

        /// <summary>
        /// Keeps results that have a fail id or a helpfulness answer and groups them by test id and
        /// result status. It writes one telemetry batch per group, one after another. Two failed
        /// results for test T and one passed result with feedback form two groups, so two writes.
        /// </summary>
        private async Task HandleTestSummaryClosed(List<TestResultItem> results)
        {
            var resultGroups = results.Where(x => !string.IsNullOrWhiteSpace(x.FailId) || x.HistoryRecord.WasHelpful.HasValue).GroupBy(x => new { x.TestId, x.ResultStatus }).ToList();
            foreach (var resultGroup in resultGroups)
            {
                await _telemetryLogger.WriteLog(resultGroup.Select(x => x.HistoryRecord));
            }
        }

        #endregion

        #region Privacy

        /// <summary>
        /// Returns at once when the initial-launch flag is already set or the privacy settings are
        /// managed. Otherwise it shows one modal dialog, chosen by whether marketing is allowed,
        /// then sets the flag and saves, so later starts skip the dialog.
        /// </summary>
        private async Task ShowPrivacyDialog()
        {
            if (_preferencesState.ActiveIsInitialLaunch || _hpPrivacySettings.IsManaged) return;

            if (_hpPrivacySettings.AllowMarketing)
            {
                var dialog = new PrivacyDisclaimerDialog(_localizer.GetLocalizedString("DialogTitleWeValueYourPrivacy"), _service);
                dialog.Owner = this;
                dialog.ShowDialog();
            }
            else
            {
                var dialog = new PrivacyReminderDialog(_localizer.GetLocalizedString("DialogTitleWeValueYourPrivacy"), _service);
                dialog.Owner = this;
                dialog.ShowDialog();
            }

            _preferencesState.SetIsInitialLaunch(true);
            await _preferencesState.SavePreferencesAsync();
        }
        #endregion

        #region Screen API

        /// <summary>
        /// A wrapper for creating screen information with the original working size and the adjusted width and height
        /// </summary>
        /// <param name="forScreen"></param>
        /// <returns></returns>
        public Interfaces.IAdjustedWorkingArea GetAdjustedWorkingArea(Screen? forScreen = null)
        {
            // Defaults to the screen that holds this window's handle. The scale is device-to-DIP,
            // and 1 when the window has no HwndSource yet.
            var activeScreen = forScreen ?? Screen.FromHandle(new System.Windows.Interop.WindowInteropHelper(this).Handle);
            var newDpiFromSource = PresentationSource.FromVisual(this) as HwndSource;
            var scaling = newDpiFromSource?.CompositionTarget?.TransformFromDevice.M11 ?? 1;
            var newActualWidth = activeScreen.WorkingArea.Width;
            var newActualHeight = activeScreen.WorkingArea.Height;

            var adjusted = new AdjustedWorkingArea()
            {
                OriginalWorkArea = activeScreen.WorkingArea, DpiScaling = scaling, AdjustedWidth = (int)Math.Floor(newActualWidth * scaling),
                AdjustedHeight = (int)Math.Floor(newActualHeight * scaling)
            };
            return adjusted;
        }

        /// <summary>
        /// Flips the repair-mode setting on or off each time the command runs.
        /// </summary>
        private async void ToggleRepairMode(object sender, ExecutedRoutedEventArgs e)
        {
            var settings = await _settings.Instance;
            settings.RepairMode = !settings.RepairMode;
        }
        #endregion

        #region UI State

        /// <summary>
        /// TransformToDevice maps device-independent units to pixels; its M11 is the horizontal
        /// scale that Window_Loaded stores.
        /// </summary>
        private Matrix? GetActiveDisplayDpiScaling()
        {
            var windowsPresentationSourceFromVisual = PresentationSource.FromVisual(this);
            return windowsPresentationSourceFromVisual.CompositionTarget?.TransformToDevice;
        }

        #endregion

        #region Language

        /// <summary>
        /// Sets the window's layout direction from an explicit RTL flag, as the language handler
        /// does from the localize context.
        /// </summary>
        public void SetFlowDirection(bool isRTL)
        {
            FlowDirection = isRTL ? System.Windows.FlowDirection.RightToLeft : System.Windows.FlowDirection.LeftToRight;
        }

        /// <summary>
        /// Mirrors the localize context's right-to-left flag into the window's flow direction
        /// whenever the language changes.
        /// </summary>
        private void LocalizeContext_LanguageChanged(object sender, PropertyChangedEventArgs e)
        {
            var direction = _localizeContext.IsRTL? System.Windows.FlowDirection.RightToLeft : System.Windows.FlowDirection.LeftToRight;
            this.FlowDirection = direction;
        }
        #endregion

        #region Framework Callback

        /// <summary>
        /// Uses the executing assembly's title attribute, falling back to a fixed title when the
        /// attribute is absent.
        /// </summary>
        private static string GetAppTitle()
        {
            var assembly = Assembly.GetExecutingAssembly();
            var titleAttr = Attribute.GetCustomAttribute(assembly, typeof(AssemblyTitleAttribute), false) as AssemblyTitleAttribute;
            return titleAttr != null ? titleAttr.Title : "Contoso PC Hardware Diagnostics Windows";
        }

        /// <summary>
        /// Needs _uiThread from the constructor, because both framework streams are observed on the
        /// UI thread. Test data goes to the page's hardware listener whenever a component with
        /// invoke is registered, and string payloads also reach ITestState. Result prompts go to
        /// their own page listener.
        /// </summary>
        public void RegisterFramework()
        {
            TextLogging.Info("RegisterFramework");
            _framework.TestDataReceivedEvent.ObserveOn(_uiThread).Subscribe(
                async (TestDataReceived s) =>
                {
                    if (_sharedInvokeService.ComponentWithInvoke is not null)
                    {
                        await _sharedInvokeService.ComponentWithInvoke.InvokeJsAsync("invokeHdwListener", s.Data);
                    }

                    if (s.Data is string str)
                    {
                        TextLogging.Info("RegisterFramework TestDataReceivedEvent to initialize ITestState");
                        _service.GetRequiredService<ITestState>().CreateMessageOutput(str);
                    }
                });

            _framework.FireTestResultPromptEvent.ObserveOn(_uiThread).Subscribe( async (s) =>
            {
                if (_sharedInvokeService.ComponentWithInvoke is not null)
                {
                    await _sharedInvokeService.ComponentWithInvoke.InvokeJsAsync("invokeTestResultPromptListener", s.Data);
                }
            });
            
            _localizeContext.LanguageChanged += LocalizeContext_LanguageChanged;
        }

        #endregion

        #region Non-HTML UI State

        /// <summary>
        /// Creates the temp subfolder, which does nothing if it already exists, and returns its
        /// path; any failure returns an empty string.
        /// </summary>
        private static string GetDorlaBexDirectory()
        {
            try
            {
                var tempDir = Path.Combine(Path.GetTempPath(), "CONTOSODIAGS");
                Directory.CreateDirectory(tempDir);

                return tempDir;
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Writes attributes only when the read-only flag actually needs to change; clearing it
        /// removes only that flag and keeps the rest.
        /// </summary>
        private static void SetFileReadOnly(bool readOnly, string path)
        {
            FileAttributes attr = File.GetAttributes(path);

            if (readOnly)
            {
                //File is not already read-only.
                if ((attr & FileAttributes.ReadOnly) != FileAttributes.ReadOnly)
                {
                    File.SetAttributes(path, File.GetAttributes(path) | FileAttributes.ReadOnly);
                }
            }
            else
            {
                //File is read-only.
                if ((attr & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                {
                    File.SetAttributes(path, attr & ~FileAttributes.ReadOnly);
                }
            }
        }
        #endregion

        #region Shut Down
        /// <summary>
        /// Reuses one confirmation dialog and resets it before each modal showing. Shutdown starts
        /// only on confirmation, and in either case the window state is then set back to the stored
        /// previous state.
        /// </summary>
        public async void ShutDown()
        {
            if (_confirmShutdownDialog is null)
            {
                _confirmShutdownDialog = new ConfirmShutdownDialog(_service);
            }

            _confirmShutdownDialog.Reset();

            _confirmShutdownDialog.ShowDialog();
            if (_confirmShutdownDialog.ShutdownApplication)
            {
                ShutdownApplication();
            }

            this.WindowState = _previousWindowState;
        }

        public void ShowUI()
        {
            this.Show();
            this.Activate();
        }

        public void HideUI() => this.Hide();

        /// <summary>
        /// Changes the WebView zoom by 0.1 per call; no limits are applied here.
        /// </summary>
        public void IncreaseSize() => this.RemoteBlazorWebView.WebView.ZoomFactor += 0.1;

        public void DecreaseSize() => this.RemoteBlazorWebView.WebView.ZoomFactor -= 0.1;

        /// <summary>
        /// Runs the action inline and returns a completed task on the UI thread. From any other
        /// thread it queues the action on the dispatcher and returns a task that completes after
        /// the action has run.
        /// </summary>
        public Task DispatchAsync(Action action)
        {
            if (!Dispatcher.CheckAccess())
                return Dispatcher.InvokeAsync(action).Task;
            action();
            return Task.CompletedTask;
        }

        /// <summary>
        /// Every step sits in its own try so that a failure does not stop the exit. It records the
        /// OS dark-mode state in preferences, swaps the main window for a shutting-down window,
        /// waits up to 20 s for the framework, then closes all windows and shuts the application
        /// down.
        /// </summary>
        public void ShutdownApplication()
        {
            ShuttingDownWindow? shuttingDownWindow = null;
            try
            {
                // Capture OS color mode preference before shutdown
                try
                {
                    if (_preferencesState.UserPreferences is not null)
                    {
                        _preferencesState.UserPreferences.DisplayOptions.PreviousOsDarkMode = ZALRIRA.WpfControls.CustomizableWindow.IsOsDarkModeEnabled;
                    }
                }
                catch (Exception ex)
                {
                    _trace.Error($"Error capturing OS color mode during shutdown: {ex.Message}");
                }

                this.Hide();
                shuttingDownWindow = new ShuttingDownWindow(_localizer.GetLocalizedString("ShuttingDownWithEllipsis"), "", _service);
                shuttingDownWindow.Show();


                try
                {
                    // Wait with a timeout returns false instead of throwing when 20 s pass, so a
                    // slow framework only delays exit. A faulted shutdown arrives here as an
                    // AggregateException.
                    _framework.ShutdownAsync().Wait(TimeSpan.FromSeconds(20));
                }
                catch (Exception ex)
                {
                    _trace.Error($"Error during framework shutdown: {ex.Message}");
                    // Continue with shutdown even if framework shutdown fails
                }
                
            }
            catch (Exception ex)
            {
                _trace.Error($"Error during application shutdown: {ex.Message}");
                // Ensure we still try to close the application
            }
            finally
            {
                // Ensure we always close properly
                try
                {
                    shuttingDownWindow?.Close();

                    // Closes every window the application still has open before calling Shutdown.
                    foreach (Window item in Application.Current.Windows)
                    {
                        item.Close();
                    }

                    Application.Current.Shutdown();
                }
                catch (Exception ex)
                {
                    _trace.Error($"Error during final shutdown cleanup: {ex.Message}");
                }
            }
        }

        /// <summary>
        /// Explicit interface members that only forward to the base window's behaviour and values.
        /// </summary>
        void Interfaces.IMainWindow.FullScreen()
        {
            base.FullScreen();
        }

        void Interfaces.IMainWindow.RestoreDown()
        {
            base.RestoreDown();
        }

        /// <summary>
        /// Read-only window geometry exposed through the interface.
        /// </summary>
        double Interfaces.IWindowProperty.Top
        {
            get => base.Top;
        }

        double Interfaces.IWindowProperty.Left
        {
            get => base.Left;
        }

        double Interfaces.IWindowProperty.ActualHeight
        {
            get => base.ActualHeight;
        }

        double Interfaces.IWindowProperty.ActualWidth
        {
            get => base.ActualWidth;
        }

        System.Windows.FlowDirection Interfaces.IWindowProperty.FlowDirection
        {
            get => base.FlowDirection;
        }
        #endregion

        #region IDisposable

        /// <summary>
        /// Releases this class's subscriptions and file first, then lets the base window dispose.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            base.Dispose();
        }

        /// <summary>
        /// Detaches every handler this class attached. Instance.Result blocks until the discovery
        /// object exists. The read-only flag is cleared first because File.Delete throws on
        /// read-only files. Any exception during cleanup is caught and dropped.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    _driverDiscovery.Instance.Result.DriverDiscoveryFinished -= DriverDiscovery_DriverDiscoveryFinished;
                    _driverDiscovery.Instance.Result.DriverDiscoveryStarted -= DriverDiscovery_DriverDiscoveryStarted;

                    // Remove UI state event handler
                    _uiState.ScanForDriverUpdatesRequest -= _uiState_ScanForDriverUpdatesRequest;
                    _uiState.UpdateSelectedDriversRequest -= _uiState_UpdateSelectedDriversRequest;

                    _uiState.BringToFrontRequested -= BringToFront;

                    if (File.Exists(_indexHtmlFile))
                    {
                        SetFileReadOnly(false, _indexHtmlFile);
                        File.Delete(_indexHtmlFile);
                    }

                }
                catch
                {
                }
            }
        }
        #endregion
    }
}
