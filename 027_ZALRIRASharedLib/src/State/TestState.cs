using System.Collections.Concurrent;
using System.ComponentModel;
using System.Diagnostics;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using CIMV2;
using ZALRIRA.SharedLib.AbstractClasses;
using ZALRIRA.SharedLib.Enums;
using ZALRIRA.SharedLib.Extensions;
using ZALRIRA.SharedLib.JsInterop;
using ZALRIRA.SharedLib.Models.ComputerTestModels;
using ZALRIRA.SharedLib.Models.CustomTestModels;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLocalizer;
using WelroLia;
using Interfaces;
using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;
using ToolFrameworkPackage;
using ToolFrameworkPackage.Wmi;
using ToolFrameworkPackage.NativeWifi;
using ToolFrameworkPackage.HardwareDiscovery;
using Win32_VideoController = CIMV2.Win32_VideoController;
using WlanInterface = ToolFrameworkPackage.NativeWifi.WlanClient.WlanInterface;

namespace ZALRIRA.SharedLib.State;

public class TestState : BaseNotifyPropertyChanges, ITestState
{
    /// <summary>
    /// Captures the synchronization context of the constructing thread; progress updates are
    /// observed on it, so this instance must be created on the UI thread for those updates to reach
    /// the UI there.
    /// </summary>
    private readonly SynchronizationContextScheduler _uiThread = new(SynchronizationContext.Current);

    private readonly ITestService _testService;
    private readonly IToolFramework _toolFramework;
    private readonly ILocalizeContext _context;
    private readonly SharedLocalizerContext _localizerService;
    private readonly IMainWindow _window;
    private readonly ISystemInformation _systemInformation;
    private readonly ITrace _trace;
    private readonly DotNetObjectReference<TestState> _dotNetObjectReference;
    private readonly Dictionary<string, KeyValuePair<string, string>> _supportedLanguages;
    private readonly IWindowsRegistry _windowsRegistry;
    private readonly IFrameworkController _frameworkController;
    private readonly DeviceDiscoveryManager _deviceDiscoveryManager;
    private readonly IUiState _uiState;
    private readonly IToastService _toastService;
    private volatile bool testStateInitialized;

    private bool _testPreparing;
    private bool _testsRunning;
    private bool _canceling;
    private bool _extensiveActive;
    private RenderFragment? _customTestViewContent;
    private bool _showCustomTestViewComponent;
    private bool _useRunningTestsComponent;
    private bool _showTestSummaryComponent;
    private PromptOptions? _promptOptions;
    private bool _showTestPrompt;
    private string? _message;
    private bool _showTroubleshooter;
    private bool _showHpSupportForFailedTroubleshooting;
    private TestResultItem? _troubleshootingTestResult;
    private bool _refreshingTools;
    
    public bool _uiInitialized;

    private TestItem _currentExecutingTool = null!;
    private string _currentExecutingInstance = null!;
    private IJSRuntime _jsRuntime = null!;
    
    // The tests of the current run.
    public List<TestItem> CurrentTestsRan { get; private set; } = new List<TestItem>();

    // Tool groups that have been queued for a refresh.
    private List<ToolGroupEnumerator> toolGroupsQueued = new();

    // This us for system tests tab needed info
    private List<TestGroup>? _systemTests;

    // When a test run is started, this is changed to true.
    private bool _handleTestEvents;

    private bool _deviceChecksActive = false;
    private IDisposable _progress;
    private string _promptResponse = string.Empty;
    private bool toolsLoading = false;
    private bool runDeviceDiscoveryAfterToolsLoad = false;
    private ManualResetEventSlim? _promptManualNotifier;
    private CancellationTokenSource? _promptCancellationSource;

    public bool TestStateInitialized => testStateInitialized;

    public event EventHandler? UpdatedToolList;

    public TestState(ITestService testService, IToolFramework toolFramework, ILocalizeContext context,
        SharedLocalizerContext localizerService, Dictionary<string, KeyValuePair<string, string>> supportedLanguages,
        IWindowsRegistry windowsRegistry, IFrameworkController frameworkController, IMainWindow window,
        IUiState uiState, ISystemInformation systemInformation, ITrace trace, DeviceDiscoveryManager deviceDiscoveryManager, IToastService toastService)
    {
        TextLogging.Info(nameof(TestState));
        testStateInitialized = false;
        _testService = testService;
        _toolFramework = toolFramework;
        // The subscription is kept so Dispose can stop progress callbacks after this state is
        // gone.
        _progress = _toolFramework.UpdateProgress.ObserveOn(_uiThread).Subscribe(UpdateProgress);
        _context = context;
        _localizerService = localizerService;
        _supportedLanguages = supportedLanguages;
        _windowsRegistry = windowsRegistry;
        _frameworkController = frameworkController;
        _window = window;
        _uiState = uiState;
        _systemInformation = systemInformation;
        _trace = trace;

        // The framework calls these hooks around each tool; they only act while _handleTestEvents
        // is true.
        _toolFramework.PreExecute = ExecuteBeforeTestTool;
        _toolFramework.PostExecute = ExecuteAfterTestTool;
        // One reference to this instance is reused for every JS call, so the JSInvokable methods
        // below are reached through it.
        _dotNetObjectReference = DotNetObjectReference.Create(this);
        _deviceDiscoveryManager = deviceDiscoveryManager;
        _toastService = toastService;

        RefreshingTools = false;

        // Discovery events may arrive before the UI is ready; DeviceDiscoveryUpdate queues them
        // until _uiInitialized is set.
        _deviceDiscoveryManager.AnyDiscoveryChange += DeviceDiscoveryUpdate;
        _uiState.InitialUiLoadComplete += InitialUiLoadComplete;
        // Set last so TestStateInitialized only reports true once every handler is wired.
        testStateInitialized = true;
        TextLogging.Info(nameof(TestState) + " instantiated");
    }

    #region Props
    public List<TestGroup>? SystemTests
    {
        get => _systemTests;
        private set => SetProperty(ref _systemTests, value);
    }

    /// <summary>
    /// Only the first group with the fast enum is used; if none is loaded this is null.
    /// </summary>
    public TestGroup? SystemFastTests => SystemTests?.FirstOrDefault(testGroup => 
        testGroup.ToolGroup.GroupEnum == ToolGroupEnumerator.CMSL_T_FST);

    public TestGroup? SystemExtensiveTests => SystemTests?.FirstOrDefault(testGroup => 
        testGroup.ToolGroup.GroupEnum == ToolGroupEnumerator.CMSL_T_EXT);

    /// <summary>
    /// Chooses between the two system groups; null when the chosen group has not been loaded yet.
    /// </summary>
    private TestGroup? ActiveSystemTests => ExtensiveActive ? SystemExtensiveTests : SystemFastTests;
    
    public List<TestGroup>? DeviceTestGroups { get; private set; }

    /// <summary>
    /// Only device groups with at least one selected test count as active.
    /// </summary>
    private IEnumerable<TestGroup>? ActiveDeviceTestGroups => DeviceTestGroups?.Where(testGroup => testGroup.HasSelectedTests);

    /// <summary>
    /// Indicates whether a test is preparing.
    /// </summary>
    public bool TestPreparing
    {
        get => _testPreparing;
        set => SetProperty(ref _testPreparing, value);
    }

    /// <summary>
    /// Depends on _deviceChecksActive, so callers must set that flag before reading this.
    /// </summary>
    private IEnumerable<TestItem>? ActiveTestItems
    {
        get
        {
            if (!_deviceChecksActive)
                return ActiveSystemTests?.TestItems.AsEnumerable();

            // For device checks, only items with a selected instance are included; for system
            // tests every item in the group is returned.
            return ActiveDeviceTestGroups?.SelectMany(x => x.TestItems.Where(y => y.HasSelectedInstances));
        }
    }

    /// <summary>
    /// Device checks take priority over the extensive flag.
    /// </summary>
    public TestCategory ActiveTestCategory =>
        _deviceChecksActive
            ? TestCategory.DeviceCheck
            : !ExtensiveActive
                ? TestCategory.SystemFastTest
                : TestCategory.SystemExtensiveTest;

    public List<TestResultItem>? TestHistory { get; private set; }

    /// <summary>
    /// Indicates whether tools are refreshing.
    /// </summary>
    public bool RefreshingTools
    {
        get => _refreshingTools;
        private set => SetProperty(ref _refreshingTools, value);
    }

    /// <summary>
    /// Indicates whether an extensive test is active.
    /// </summary>
    public bool ExtensiveActive
    {
        get => _extensiveActive;
        set => SetProperty(ref _extensiveActive, value);
    }

    /// <summary>
    /// Gets or sets the currently executing tool.
    /// </summary>
    public TestItem CurrentExecutingTool
    {
        get => _currentExecutingTool;
        private set => SetProperty(ref _currentExecutingTool, value);
    }

    /// <summary>
    /// Gets or sets the instance of the currently executing tool.
    /// </summary>
    public string CurrentExecutingInstance
    {
        get => _currentExecutingInstance;
        private set => SetProperty(ref _currentExecutingInstance, value);
    }

    /// <summary>
    /// Gets the custom test view content.
    /// </summary>
    public RenderFragment? CustomTestViewContent
    {
        get => _customTestViewContent;
        private set => SetProperty(ref _customTestViewContent, value);
    }

    /// <summary>
    /// Indicates whether to show the custom test view component.
    /// </summary>
    public bool ShowCustomTestViewComponent
    {
        get => _showCustomTestViewComponent;
        private set => SetProperty(ref _showCustomTestViewComponent, value);
    }

    public bool ShowRunningTestsModal
    {
        get => _useRunningTestsComponent;
        // PreventNav depends on this flag, so its change is raised here too.
        private set
        {
            SetProperty(ref _useRunningTestsComponent, value);
            RaisePropertyChanged(nameof(PreventNav));
        }
        
        
    }
    /// <summary>
    /// Indicates whether to show the test summary component.
    /// </summary>
    public bool ShowTestSummaryComponent
    {
        get => _showTestSummaryComponent;
        private set
        {
            SetProperty(ref _showTestSummaryComponent, value);
            RaisePropertyChanged(nameof(PreventNav));
        }
    }

    /// <summary>
    /// Gets the prompt options.
    /// </summary>
    public PromptOptions? PromptOptions
    {
        get => _promptOptions;
        private set => SetProperty(ref _promptOptions, value);
    }

    /// <summary>
    /// Indicates whether to show the test prompt component.
    /// </summary>
    public bool ShowTestPrompt
    {
        get => _showTestPrompt;
        private set
        {
            SetProperty(ref _showTestPrompt, value);
            RaisePropertyChanged(nameof(PreventNav));
        }
    }

    /// <summary>
    /// Gets the message.
    /// </summary>
    public string? Message
    {
        get => _message;
        private set => SetProperty(ref _message, value);
    }

    /// <summary>
    /// Indicates whether to show the troubleshooter.
    /// </summary>
    public bool ShowTroubleshooter
    {
        get => _showTroubleshooter;
        private set
        {
            SetProperty(ref _showTroubleshooter, value);
            RaisePropertyChanged(nameof(PreventNav));
        }
    }

    /// <summary>
    /// Indicates whether to show IXVEVO support for failed troubleshooting.
    /// </summary>
    public bool ShowHpSupportForFailedTroubleshooting
    {
        get => _showHpSupportForFailedTroubleshooting;
        private set
        {
            SetProperty(ref _showHpSupportForFailedTroubleshooting, value);
            RaisePropertyChanged(nameof(PreventNav));
        }
    }

    /// <summary>
    /// Gets or sets the troubleshooting test result.
    /// </summary>
    public TestResultItem? TroubleshootingTestResult
    {
        get => _troubleshootingTestResult;
        private set => SetProperty(ref _troubleshootingTestResult, value);
    }
    
    /// <summary>
    /// Indicates if the currently executing test result item has any UI associated with it
    /// that we should display.
    /// </summary>
    public bool ActiveTroubleshootingResultHasUi { get; private set; }

    /// <summary>
    /// Indicates whether tests are running.
    /// </summary>
    public bool TestsRunning
    {
        get
        {
            // An empty run list means false, even if other groups are running.
            bool newValue = CurrentTestsRan.Any(x => x.ParentGroup.HasTestsRunning);
            if (newValue == _testsRunning)
                return _testsRunning;

            SetProperty(ref _testsRunning, newValue);
            RaisePropertyChanged(nameof(PreventNav));

            return _testsRunning;
        }
    }

    /// <summary>
    /// Indicates whether a test is being canceled.
    /// </summary>
    public bool Canceling
    {
        get => _canceling;
        private set
        {
            // Skips the notification when the value does not change.
            if (_canceling == value)
                return;
            
            SetProperty(ref _canceling, value);
        }
    }

    /// <summary>
    /// Reading this also refreshes TestsRunning and may raise its change notification.
    /// </summary>
    public bool PreventNav => TestsRunning || ShowTestPrompt || ShowTestSummaryComponent;

    /// <summary>
    /// Event triggered when a test instance is updated.
    /// </summary>
    public event Func<ProgressEventArgs, Task>? OnTestInstanceUpdated;

    /// <summary>
    /// Event triggered when the test summary is closed.
    /// </summary>
    public event Func<List<TestResultItem>, Task>? OnTestSummaryClosed;

    /// <summary>
    /// Event triggered when the privacy prompt option is changed.
    /// </summary>
    public event Func<Task>? OnPrivacyPromptOptionChanged;

    /// <summary>
    /// Parsed once; used to spot history records whose names are localized by hand.
    /// </summary>
    private static readonly Guid _systemProfileHistoryId = Guid.Parse(HistoryIds.SystemProfileHistoryId);
    private static readonly Guid _initialDiscoveryHistoryId = Guid.Parse(
        LogRecordSourceMappings.IdHistoryMapping[LogRecordSource.InitialDiscoveryTest].HistoryId);
    #endregion

    #region Roll up events
    /// <summary>
    /// Refreshes the tools based on the provided tool groups.
    /// </summary>
    /// <param name="toolGroups">The list of tool groups to refresh.</param>
    public async Task RefreshToolsAsync(List<ToolGroupEnumerator> toolGroups)
    {
        // Tools can't be refreshed while tests are running or another refresh is in progress,
        // so the tool groups are queued instead.
        if (RefreshingTools || TestsRunning)
        {
            // Ensure toolGroups has no doubles before adding to the queued tools;
            toolGroupsQueued.AddRange(toolGroups.Where(FilterQueuedDeviceDiscoveryTools));
        }
        else
        {
            RefreshingTools = true;

            // System tests are reloaded on every refresh, whatever groups were asked for.
            await PopulateSystemTestsAsync();
            await GetDeviceTestGroups(toolGroups);

            // Cleared only after both loads finish, so installs batched during loading belong to
            // this refresh.
            _testService.ClearToolInstallBatch();
            RefreshingTools = false;
        }
    }

    /// <summary>
    /// Handles device discovery updates and adds to the list of tools to refresh.
    /// </summary>
    /// <param name="sender">The sender of the event.</param>
    public void DeviceDiscoveryUpdate(object? sender, EventArgs e)
    {
        TextLogging.Info($"Device Discovery Update: {sender?.GetType()}");
        if (sender != null && sender is IHardwareData)
            TextLogging.Info($"L----|DevType: {sender?.GetType()}, entries: {(sender as IHardwareData)!.Count()}");
        
        var toolGroups = new List<ToolGroupEnumerator>();
        // Battery and storage changes both add HealthCheck; duplicates are removed by Distinct
        // before refreshing.
        if (sender is HardwareData<IBattery>)
        {
            toolGroups.Add(ToolGroupEnumerator.Battery);
            toolGroups.Add(ToolGroupEnumerator.HealthCheck);
        }

        if (sender is HardwareData<IHdd>)
        {
            toolGroups.Add(ToolGroupEnumerator.Storage);
            toolGroups.Add(ToolGroupEnumerator.HealthCheck);
        }

        if (sender is HardwareData<IMemoryDimm>)
        {
            toolGroups.Add(ToolGroupEnumerator.Memory);
        }

        if (sender is HardwareData<Win32_VideoController>)
            toolGroups.Add(ToolGroupEnumerator.Video);

        if (sender is HardwareData<WebcamEventArgs>)
            toolGroups.Add(ToolGroupEnumerator.Camera);

        // A NetworkDevice adds both WLAN and LAN.
        if (sender is  HardwareData<WlanInterface>
            || sender is HardwareData<NetworkDevice>)
        {
            toolGroups.Add(ToolGroupEnumerator.WLAN);
        }

        if (sender is HardwareData<NetworkDevice>)
            toolGroups.Add(ToolGroupEnumerator.LAN);

        if (sender is HardwareData<Win32_Processor>
            || sender is HardwareData<INpu>)
        {
            toolGroups.Add(ToolGroupEnumerator.CPU);
        }

        if (sender is HardwareData<DeviceEventPort>)
            toolGroups.Add(ToolGroupEnumerator.PPID);

        if (sender is HardwareData<SensorEventArgs>)
            toolGroups.Add(ToolGroupEnumerator.HeatsensorCheck);

        // Any other external sender refreshes the driver version group; calls from this class pass
        // this and add nothing here, so they only drain the queue.
        if (!toolGroups.Any() && sender is not TestState)
            toolGroups.Add(ToolGroupEnumerator.DRIVER_VERSION);

        // Tools are only loaded once the UI is initialized and no other load or test run is in progress;
        // otherwise the tool groups are queued.
        if (_uiInitialized && !toolsLoading && !TestsRunning)
        {
            // The completion toast is only shown for a fresh change after initial discovery and
            // with nothing queued; it runs on the pool so this handler does not wait on the toast.
            if (_deviceDiscoveryManager.InitialDiscoveryComplete && sender is not TestState && !TestsRunning && toolGroupsQueued.Count == 0 && toolGroups.Count != 0)
                _ = Task.Run(() => _toastService.Info("tests", _localizerService.GetLocalizedString("StatusCompleted"), "feature", 4000, true));

            // Queued groups are only drained when this call brought none of its own; otherwise
            // they stay for the next pass.
            if (toolGroups.Count == 0)
            {
                // Add any queued tools to the list of tools to refresh.
                toolGroups.AddRange(toolGroupsQueued.Where(x => !toolGroups.Contains(x)));
                // We only want the queued tools once.
                toolGroupsQueued.Clear();
            }

            // Nothing to load and nothing queued.
            if (toolGroups.Count == 0) return;

            // Set before the task starts so a second update arriving now is queued instead of
            // starting a parallel load.
            toolsLoading = true;
            _ = Task.Run(async () =>
            {
                await RefreshToolsAsync(toolGroups.Distinct().ToList());
                // Cleared before the re-run check so the recursive call below is allowed to start
                // a new load.
                toolsLoading = false;

                // If during this time of tool refresh another change is detected, re-pop device discovery te refresh
                // with the queued tools
                if (toolGroupsQueued.Any() && _uiInitialized)
                    DeviceDiscoveryUpdate(this, new EventArgs());
                runDeviceDiscoveryAfterToolsLoad = false;
            });
            
        }
        else if (TestsRunning)
        {
            // this is for when the tests are running and device discovery is invoked first. we wait for the current
            // tests to finish and then populate with the latest tools.
            if (!runDeviceDiscoveryAfterToolsLoad)
            {
                runDeviceDiscoveryAfterToolsLoad = true;
                // Blocks the calling thread, polling every 100 ms until the run ends, then replays
                // this update.
                while (TestsRunning)
                    Thread.Sleep(100);
        
                DeviceDiscoveryUpdate(sender, e);
                return;
            }
            // Distinct keeps each queued group once, e.g. Battery, HealthCheck, Battery becomes
            // Battery, HealthCheck.
            toolGroupsQueued.AddRange(toolGroups);
            toolGroupsQueued = toolGroupsQueued.Distinct().ToList();
        }
        else
        {
            toolGroupsQueued.AddRange(toolGroups);
            toolGroupsQueued = toolGroupsQueued.Distinct().ToList();
        }
    }

    public async Task RefreshTestHistoryAsync(bool force = false)
    {
        // Incremental fetch from the newest start time held; a forced or empty history fetches
        // everything.
        DateTime? since = !force && TestHistory?.Any() == true
            ? TestHistory.Max(x => x.StartTime)
            : null;

        var updatedHistory = await _testService.GetHistoryAsync(since, default);

        // Set corresponding localized name
        UpdateHistoryLocalization(updatedHistory);

        // A forced or first load replaces the list in the order the service returns it.
        if (force || TestHistory?.Any() != true)
        {
            TestHistory = updatedHistory.ToList();
            RaisePropertyChanged(this, new PropertyChangedEventArgs(nameof(TestHistory)));
            return;
        }

        if (updatedHistory.Any())
        {
            // New records go at the front newest first, so the list stays newest first as long as
            // the service returns only newer records.
            TestHistory.InsertRange(0, updatedHistory.OrderByDescending(x => x.StartTime));
            RaisePropertyChanged(this, new PropertyChangedEventArgs(nameof(TestHistory)));
        }
    }

    /// <summary>
    /// Since the managed framework does not appear to have a way to get localized tool names
    /// the values of the special history items are updated manually.
    /// </summary>
    private void UpdateHistoryLocalization(IEnumerable<TestResultItem> historyItems)
    {
        foreach (var resultItem in historyItems)
        {
            if (resultItem.HistoryRecord.Id == _systemProfileHistoryId)
                resultItem.HistoryRecord.ToolName =
                    _localizerService.Localized?.SystemProfile ?? resultItem.HistoryRecord.ToolName;
            else if (resultItem.HistoryRecord.Id == _initialDiscoveryHistoryId)
                resultItem.HistoryRecord.ToolName =
                    _localizerService.Localized?.InitialDiscovery ?? resultItem.HistoryRecord.ToolName;
        }
    }

    /// <summary>
    /// Clicking the selected item clears it; clicking another selects it alone, so at most one item
    /// is selected.
    /// </summary>
    public void SetActiveHistoryItem(TestResultItem item)
    {
        // No change will be made when there is no history.
        if (TestHistory is null) return;

        if(item.Selected)
        {
            item.Selected = false;
        }
        else
        {
            TestHistory.ForEach(x => x.Selected = false);
            item.Selected = true;
        }

        RaisePropertyChanged(nameof(TestHistory));
    }

    public void SetActiveHistoryItem(Guid runId)
    {
        // Throws if more than one record has the same run id.
        var result = TestHistory?.SingleOrDefault(x => x.RunId == runId);

        if (result is not null)
            SetActiveHistoryItem(result);
    }
    
    private async Task PopulateSystemTestsAsync()
    {
        // A failure is traced and the previous system tests stay in place, so a refresh never
        // clears them on error.
        try
        {
            var systemTests = await _testService.GetSystemTests();
            SystemTests = systemTests.ToList();
        }
        catch (Exception exception)
        {
            _trace.Error(exception.Message, exception.StackTrace);
        }
    }
    #endregion

    #region System Tests
    /// <summary>
    /// Asynchronously runs the computer tests tab.
    /// </summary>
    /// <param name="jsRuntime">The JavaScript runtime.</param>
    /// <param name="useSelection">Sets whether the selected tests are used or all tests.</param>
    /// <param name="useRunningTestsModal">Use the update running tests modal UI</param>
    /// <returns>A task representing the asynchronous operation.</returns>
    public Task RunComputerTestsAsync(IJSRuntime jsRuntime, bool useSelection = false, bool useRunningTestsModal = false)
    {
        // Must be set before ActiveTestItems is read, or device groups would be chosen.
        _deviceChecksActive = false;
        if (ActiveTestItems is null) return Task.CompletedTask;
        var activeTestItems = ActiveTestItems.ToList();
        
        // If useSelection is true then use the selected tests otherwise use all tests
        // Should there be a change to the selection during the tests running, it will not matter because this list remains the same
        if (useSelection)
        {
            // Get the test instances
            List<TestInstance> selectedTestInstances = activeTestItems
                .SelectMany(x => x.TestInstances)
                .ToList();

            bool anySelected = selectedTestInstances.Any(x => x.Selected);
            // With nothing selected, results are cleared and no run starts.
            if (!anySelected)
            {
                ResetResults();
                return Task.CompletedTask;
            }

            bool allSelected = selectedTestInstances.All(x => x.Selected);
            // With a partial selection, only items with a selected instance run; with all selected
            // the full list is kept.
            if (!allSelected)
            {
                // Only run the tests that have a selected instance
                activeTestItems = activeTestItems
                    .Where(x => x.TestInstances.Any(y => y.Selected))
                    .ToList();
            }
        }
        else
        {
            // This provides visual feedback to the user that all tests are being run, whether they were selected or not
            SelectAllTests(activeTestItems);
        }
        
        // The copied list is passed so changes to the selection during the run do not alter it.
        return RunComputerTestsAsync(jsRuntime, activeTestItems, useRunningTestsModal);
    }

    private static void SelectAllTests(List<TestItem> activeTestItems)
    {
        foreach (var testItem in activeTestItems)
        {
            // This provides visual feedback to the user that all tests are being run regardless if they were
            // selected or not
            testItem.Selected = true;

            foreach (var testItemInstance in testItem.TestInstances)
                testItemInstance.Selected = true;
        }
    }

    /// <summary>
    /// Asynchronously runs the computer tests.
    /// </summary>
    /// <param name="jsRuntime">The JavaScript runtime.</param>
    /// <param name="systemTests">The collection of system tests to run.</param>
    /// <param name="useRunningTestsModal">Use the update running tests modal UI</param>
    /// <returns>A task representing the asynchronous operation.</returns>
    public async Task RunComputerTestsAsync(IJSRuntime jsRuntime, IEnumerable<TestItem> systemTests, bool useRunningTestsModal = false)
    {
        // Any earlier run is canceled first, which also clears _deviceChecksActive through
        // CancelTestItems.
        await CancelRunningTestsAsync();
        
        Message = null;
        // Clears statuses and progress of the active items before the new list is marked Ready.
        ResetResults();
        
        // Copied so the run list stays fixed while the user changes selection.
        CurrentTestsRan = systemTests.ToList();
        ShowRunningTestsModal = useRunningTestsModal;
        CurrentTestsRan.ForEach(x =>
        {
            x.ResultStatus = TestResultStatus.Ready;
            x.TestInstances.ToList().ForEach(y => y.ResultStatus = TestResultStatus.Ready);
        });
        _jsRuntime = jsRuntime;
        // From here UpdateProgress and the pre and post hooks act on this run.
        _handleTestEvents = true;
        
        await using (var enumerator = _testService.PerformComputerTestsAsync(CurrentTestsRan).GetAsyncEnumerator())
        {
            while (await enumerator.MoveNextAsync())
            {
                var curRes = enumerator.Current;
                // Results for tools not in this run are skipped.
                var test = CurrentTestsRan.FirstOrDefault(x => x.Tool.Id == curRes.TestId);
                
                if (test is null) continue;
                test.TestResultItem = curRes; // since this is a single item, the outcomes will be appropriate.
                test.ResultStatus = curRes.ResultStatus;
                // Since this is a single test item, the outcomes should reflect the same data for the instances
                // That will be run...
                var testInstance = test.TestInstances?.SingleOrDefault(x => x.Instance == curRes.HistoryRecord.Instance);
                if (testInstance is null) continue;
                testInstance.TestResultItem = curRes;
                testInstance.ResultStatus = curRes.ResultStatus;
            }
        }

        // Marks anything still running as canceled, and ends event handling for this run.
        CancelTestItems();
        // Unlike device checks, the summary appears only when a test or an instance failed.
        ShowTestSummaryComponent = CurrentTestsRan.Any(x =>
            x.ResultStatus == TestResultStatus.Failed
            || x.TestInstances.Any(y => y.ResultStatus == TestResultStatus.Failed));
        ShowRunningTestsModal = false;
    }
    #endregion

    #region Device Checks
    /// <summary>
    /// Populates the device test groups based on the provided tool groups.
    /// </summary>
    /// <param name="toolGroups">The list of tool groups to populate.</param>
    public async Task GetDeviceTestGroups(List<ToolGroupEnumerator> toolGroups)
    {
        try
        {
            // Sets toolGroup: initial tools will always populate in the same order.
            var cmslSupport = _systemInformation.HpProductFamily.IsCybeZo && _systemInformation.HpProductFamily.IsBusinessProduct;
            var newDeviceTestGroups = new List<TestGroup>();
            foreach (var toolGroup in toolGroups)
            {
                TextLogging.Info("Populating tool: " + toolGroup);
                var deviceTestGroups = await _testService.GetDeviceChecks(toolGroup);

                // filter out the CMSL checks, as this tool group is specific to the CMSL Tests
                var filteredDeviceTestGroups = deviceTestGroups.Where(x =>
                    !cmslSupport || !(x.ToolGroup.GroupEnum == ToolGroupEnumerator.CMSL_T_CFR));

                // Drops groups already added for this enum before adding the new ones, so a later
                // entry for the same enum replaces earlier results.
                newDeviceTestGroups = newDeviceTestGroups.Where(x => x.ToolGroup.GroupEnum != toolGroup).ToList();

                // A group whose enum is already present is not added twice.
                newDeviceTestGroups.AddRange(filteredDeviceTestGroups.Where(x =>
                    !newDeviceTestGroups.Select(y => y.ToolGroup.GroupEnum).Contains(x.ToolGroup.GroupEnum)));
            }

            // Carries selection and expansion state over from the previous list by group enum,
            // tool id and instance name, so a refresh keeps what the user chose.
            foreach (var newDeviceTestGroup in newDeviceTestGroups)
            {
                var testGroup = DeviceTestGroups?.FirstOrDefault(x =>
                    x.ToolGroup.GroupEnum == newDeviceTestGroup.ToolGroup.GroupEnum);
                if (testGroup != null)
                {
                    newDeviceTestGroup.Selected = testGroup?.Selected ?? false;
                    foreach (var testItem in newDeviceTestGroup.TestItems)
                    {
                        var oldTestItem = testGroup?.TestItems.FirstOrDefault(x => x.Tool.Id == testItem.Tool.Id);
                        // New tools with no earlier match start unselected.
                        testItem.Selected = oldTestItem?.Selected ?? false;
                        testItem.ShowInstances = oldTestItem?.ShowInstances ?? false;
                        foreach (var testItemInstance in testItem.TestInstances)
                        {
                            var oldTestItemInstance =
                                oldTestItem?.TestInstances.FirstOrDefault(x => x.Instance == testItemInstance.Instance);
                            testItemInstance.Selected = oldTestItemInstance?.Selected ?? false;
                        }
                    }
                }
            }

            // Groups not asked for in this refresh are kept from the previous list;
            // sorted by enum value for a stable order.
            DeviceTestGroups = newDeviceTestGroups
                .Concat(DeviceTestGroups?.Where(x => !toolGroups.Contains(x.ToolGroup.GroupEnum)
                    && !newDeviceTestGroups.Any(y => y.ToolGroup.GroupEnum == x.ToolGroup.GroupEnum))
                    ?? Enumerable.Empty<TestGroup>())
                .OrderBy(x => x.ToolGroup.GroupEnum).ToList();
            // Raised only when loading succeeded; on failure the old list stays and no event
            // fires.
            UpdatedToolList?.Invoke(this, new EventArgs());
        }
        catch (Exception exception)
        {
            _trace.Error(exception.Message, exception.StackTrace);
        }
    }

    /// <summary>
    /// Asynchronously runs the component tests.
    /// </summary>
    /// <param name="jsRuntime">The JavaScript runtime.</param>
    /// <param name="summaryDisplayOption"></param>
    /// <param name="useRunningTestsModal">Use the update running tests modal UI</param>
    /// <returns>A task representing the asynchronous operation.</returns>
    public Task RunComponentTestsAsync(
        IJSRuntime jsRuntime, 
        SummaryDisplayOptions summaryDisplayOption = SummaryDisplayOptions.Always, 
        bool useRunningTestsModal = false
    )
    {
        _deviceChecksActive = true;
        // Does nothing when no device group has a selected test.
        if (ActiveTestItems?.Any() != true) return Task.CompletedTask;
        
        var activeTestItems = ActiveTestItems?.ToList();
        
        return activeTestItems is null || !activeTestItems.Any() 
            ? Task.CompletedTask 
            : RunComponentTestsAsync(jsRuntime, activeTestItems, summaryDisplayOption, useRunningTestsModal);
    }

    /// <summary>
    /// Runs Comp Tests async.
    /// </summary>
    /// <param name="jsRuntime"></param>
    /// <param name="deviceChecks"></param>
    /// <param name="summaryDisplayOption"></param>
    /// <param name="useRunningTestsModal">Use the update running tests modal UI</param>
    /// <returns></returns>
    public async Task RunComponentTestsAsync(
        IJSRuntime jsRuntime, 
        IEnumerable<TestItem> deviceChecks, 
        SummaryDisplayOptions summaryDisplayOption = SummaryDisplayOptions.Always,
        bool useRunningTestsModal = false
    )
    {
        // Set before canceling; the cancel clears it, so it is set again before ResetResults reads
        // the active items.
        _deviceChecksActive = true;
        await CancelRunningTestsAsync();
        _deviceChecksActive = true;

        Message = null;
        ResetResults();

        CurrentTestsRan = deviceChecks.ToList();
        CurrentTestsRan.ForEach(x =>
        {
            x.ResultStatus = TestResultStatus.Ready;
            // Only selected instances are marked Ready; the rest keep the Skipped status from
            // ResetResults.
            x.TestInstances.Where(c => c.Selected).ToList().ForEach(y => y.ResultStatus = TestResultStatus.Ready);
        });
        _jsRuntime = jsRuntime;
        _handleTestEvents = true;
        // The modal is shown only if at least one test has no custom GUI of its own.
        ShowRunningTestsModal = useRunningTestsModal && CurrentTestsRan.Any(x => !x.HasCustomGui);

        await using (var enumerator = _testService.PerformComputerTestsAsync(CurrentTestsRan).GetAsyncEnumerator())
        {
            while (await enumerator.MoveNextAsync())
            {
                var curRes = enumerator.Current;
                var test = CurrentTestsRan.FirstOrDefault(x => x.Tool.Id == curRes.TestId);
                
                if (test is null) continue;
                test.ResultStatus = curRes.ResultStatus;
                test.TestResultItem = curRes;

                var testInstance = test.TestInstances?.SingleOrDefault(x => x.Instance == curRes.HistoryRecord.Instance);
                if (testInstance is null) continue;
                testInstance.ResultStatus = curRes.ResultStatus;
                testInstance.TestResultItem = curRes;
            }
        }

        CancelTestItems();
        // Zero means never show; Always always shows; other flags show only when a matching
        // outcome occurred.
        ShowTestSummaryComponent = summaryDisplayOption != 0
            && (summaryDisplayOption == SummaryDisplayOptions.Always
                || (summaryDisplayOption & ShowSummarySetting()) != 0);
        ShowRunningTestsModal = false;
    }

    /// <summary>
    /// Combines outcome flags over the run, e.g. one pass and one failure give Always | OnSuccess |
    /// OnFailure.
    /// </summary>
    private SummaryDisplayOptions ShowSummarySetting()
    {
        // Always is already set, so Always & result is never zero; callers check for Always before
        // using this.
        var result = SummaryDisplayOptions.Always;
        foreach (var testItem in CurrentTestsRan)
        {
            result |= testItem.ResultStatus switch
            {
                TestResultStatus.NoResults => SummaryDisplayOptions.OnNoResults,
                TestResultStatus.Canceled or TestResultStatus.Canceling => SummaryDisplayOptions.OnCancel,
                TestResultStatus.Passed => SummaryDisplayOptions.OnSuccess,
                TestResultStatus.Failed => SummaryDisplayOptions.OnFailure,
                _ => result
            };
        }

        return result;
    }

    /// <summary>
    /// Sets the active device group.
    /// </summary>
    /// <param name="group">The device group to set as active.</param>
    public void SetActiveDeviceGroup(TestGroup group)
    {
        if (TestsRunning) 
            return;
        
        if (group.Selected)
        {
            group.Selected = false;
        }
        else
        {
            // With no groups loaded, a select request does nothing.
            if (DeviceTestGroups == null)
                return;
            DeviceTestGroups.ForEach(x => x.Selected = false);
            group.Selected = true;
        }

        RaisePropertyChanged(nameof(DeviceTestGroups));
    }
    #endregion

    #region Cancel tests
    /// <summary>
    /// Asynchronously cancels all running tests.
    /// </summary>
    public async Task CancelRunningTestsAsync()
    {
        // While true, progress updates record instances as Canceling instead of their reported
        // state.
        Canceling = true;
        _toolFramework.Cancel();
        List<TestItem> testsRan = CurrentTestsRan?.Where(x => x.TestRunning).ToList() ?? new();

        foreach (TestItem test in testsRan)
        {
            test.ResultStatus = TestResultStatus.Canceling;
            foreach (var testInstance in test.RunningInstances)
            {
                testInstance.ResultStatus = TestResultStatus.Canceling;
            }
        }
        
        Stopwatch stopwatch = new Stopwatch();
        stopwatch.Start();
        while (TestsRunning
               || SystemTests?.Any(x => x.HasCancelingTests) == true
               || DeviceTestGroups?.Any(x => x.HasCancelingTests) == true)
        {
            await Task.Delay(100);
            // The limit is 10000 seconds, so the loop can wait for a long time.
            if (stopwatch.Elapsed.TotalSeconds > 10000) break;
        }
        stopwatch.Stop();
        
        CancelTestItems();
        // Unstages everything after the per-tool unstaging in CancelTestItems.
        _toolFramework.UnStage();
        
        Canceling = false;
    }
    #endregion

    /// <summary>
    /// Works on the active items, which depend on _deviceChecksActive at the time of the call, not
    /// on CurrentTestsRan.
    /// </summary>
    private void ResetResults()
    {
        void TransitionResults(TestItem testItem)
        {
            testItem.ResultStatus = TestResultStatus.Skipped;
            testItem.PercentageComplete = 0;
            testItem.TestResultItem = null;
            
            foreach (var testInstance in testItem.TestInstances)
            {
                testInstance.ResultStatus = TestResultStatus.Skipped;
                testInstance.PercentageComplete = 0;
                testInstance.TestResultItem = null;
            }
        }
        
        if(ActiveTestItems is null) return;
        
        ActiveTestItems.ToList().ForEach(TransitionResults);
    }

    /// <summary>
    /// Only items still running are changed; finished results are kept.
    /// </summary>
    private void CancelTestItems()
    {
        var canceledItems = CurrentTestsRan?.Where(x => x.TestRunning).ToList() ?? new List<TestItem>();

        if (CurrentTestsRan == null || !canceledItems.Any())
        {
            _handleTestEvents = false;
            _deviceChecksActive = false;
            return;
        }

        foreach (var test in canceledItems)
        {
            test.ResultStatus = TestResultStatus.Canceled;
            foreach (var testInstance1 in test.RunningInstances)
            {
                // Each running instance gets a canceled result so the summary has something to
                // show.
                testInstance1.TestResultItem = (TestResultItem)new HistoryRecord { Result = ToolFrameworkPackage.State.Canceled };
                testInstance1.ResultStatus = TestResultStatus.Canceled;
            }

            _toolFramework.UnStage(test.Tool.Id);
        }

        foreach (var testInstance in CurrentTestsRan.SelectMany(x => x.TestInstances).Where(xb => xb.ResultStatus == TestResultStatus.Canceled))
            testInstance.PercentageComplete = 0;

        // Ends event handling and returns the active items to system tests.
        _handleTestEvents = false;
        _deviceChecksActive = false;
    }

    /// <summary>
    /// Progress may arrive out of order; the percentage only rises.
    /// </summary>
    private void SetResults(Guid toolId, string instance, ToolFrameworkPackage.State state, int percentage)
    {
        var testInstance = CurrentTestsRan?
            .FirstOrDefault(x => x.Tool.Id == toolId)?
            .TestInstances.FirstOrDefault(x => x.Instance == instance);

        if (testInstance is null)
            return;

        // Pass, fail and canceled are final and are never overwritten by later progress.
        if (!testInstance.ResultStatus.IsPassOrFail() && testInstance.ResultStatus != TestResultStatus.Canceled)
            testInstance.ResultStatus = Canceling ? TestResultStatus.Canceling : state.ToTestResultStatus();

        // Lower or equal percentages are dropped, e.g. 40 after 60 keeps 60.
        if (percentage <= testInstance.PercentageComplete)
            return;

        testInstance.PercentageComplete = percentage;
        // Raised under the modal property so the running tests view re-renders.
        RaisePropertyChanged(nameof(ShowRunningTestsModal));
    }

    #region Event Handlers
    /// <summary>
    /// Runs on the scheduler captured at construction; progress is ignored unless a run has
    /// started, so events from tools launched elsewhere do not touch the lists.
    /// </summary>
    private void UpdateProgress(ProgressEventArgs args)
    {
        if (!_handleTestEvents)
            return;

        // Nothing to update until some tests have been loaded.
        if (SystemTests is null && DeviceTestGroups?.Any() != true)
            return;

        SetResults(args.ToolFrameworkKey.Id, args.ToolFrameworkKey.Instance, args.State, args.Percentage);
        OnTestInstanceUpdated?.Invoke(args);

    }

    /// <summary>
    /// Sets up the custom view and JS interface once per tool; a second instance of the same tool
    /// keeps the current view.
    /// </summary>
    private async Task ExecuteBeforeTestTool(ToolEventArgs args)
    {
        if (_handleTestEvents)
        {
            var runningTest = CurrentTestsRan?.Any() == true
                ? CurrentTestsRan.First(x => x.Tool.Id == args.Tool.Id)
                : null;
            
            if (runningTest != default && !ReferenceEquals(CurrentExecutingTool, runningTest))
            {
                TestPreparing = true;
                ShowCustomTestViewComponent = false;
                // Cleared first so the view re-renders with the new tool's content.
                CustomTestViewContent = default!;
                
                CurrentExecutingTool = runningTest;
                CurrentExecutingInstance = args.Instance;
                
                runningTest.RenderingTool = args.Tool;
                CustomTestViewContent = runningTest.CustomTestViewContent;
                ShowCustomTestViewComponent = CustomTestViewContent is not null;

                CustomComponentInfo? customComponentInfo =
                    runningTest?.CreateCustomComponentInfo(args.Instance, _context, _supportedLanguages);

                // The JS interface is only created when the tool has custom component info and a
                // runtime was given.
                if (customComponentInfo is not null && _jsRuntime != null)
                    try
                    {
                        await _jsRuntime.InvokeVoidAsync("window.createInterfaceJs", customComponentInfo,
                            _dotNetObjectReference);
                    }
                    catch (NullReferenceException)
                    {
                    }


                TestPreparing = false;
            }
        }
    }

    private async Task ExecuteAfterTestTool(ToolEventArgs args)
    {
        if (_handleTestEvents)
        {
            // Only the tool that owns the current view clears it, so a later tool's view is not
            // reset.
            var tagCustomView = CurrentExecutingTool?.Tool.Id == args.Tool.Id;
            
            // Clear any script left behind by a tool that brings its own javascript
            if (!string.IsNullOrEmpty(args.Tool.GuiJavascript) && _jsRuntime != null)
            {
                try
                {
                    await _jsRuntime.InvokeVoidAsync("window.clearScript");
                }
                catch (NullReferenceException)
                {
                    // ignored
                }
            }

            if (tagCustomView)
            {
                ShowCustomTestViewComponent = false;
                CustomTestViewContent = default;
                CurrentExecutingTool = default!;
                CurrentExecutingInstance = default!;
            }

            // A finished tool is reported at 100 percent with its final state.
            SetResults(args.Tool.Id, args.Instance, args.State, 100);
        }
    }

    private void OnChildPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        RaisePropertyChanged(sender, e);
    }
    
    /// <summary>
    /// We need to run device discovery events after the ui has loaded
    /// </summary>
    private void InitialUiLoadComplete(ScrollSizeInformation obj)
    {
        DeviceDiscoveryUpdate(this, new EventArgs());
    }

    private bool FilterQueuedDeviceDiscoveryTools(ToolGroupEnumerator toolGroup)
    {
        // this prevents duplicates
        return !toolGroupsQueued.Contains(toolGroup);
    }

    /// <summary>
    /// Passing this as the sender adds no groups of its own, so only queued groups load.
    /// </summary>
    private void PopulateAllDeviceChecks()
    {
        DeviceDiscoveryUpdate(this, new EventArgs());
    }

    #endregion

    #region JavaScript Bridge Methods
    [JSInvokable]
    public void FullScreen()
    {
        _window.FullScreen();
    }

    [JSInvokable]
    public void RestoreDown()
    {
        _window.RestoreDown();
    }

    [JSInvokable]
    public async Task<string> ShowPrompt(bool exitOnPass, string content, PromptOption yesOption, 
        PromptOption noOption,  InputHtmlOption inputHtmlOption, string title)
    {
        _promptResponse = string.Empty;
        if (!ShowCustomTestViewComponent) return string.Empty;
        // Cancels a wait that has not started yet; a wait that has already started is not stopped
        // by this.
        _promptCancellationSource?.Cancel();
        _promptCancellationSource = new CancellationTokenSource();

        ShowTestPrompt = false;
        PromptOptions = new PromptOptions
        {
            InputHtmlOption = inputHtmlOption,
            Title = title ?? string.Empty,
            PromptContent = content,
            YesPromptOption = yesOption,
            NoPromptOption = noOption,
        };
        
        if (TestsRunning)
        {
            await OpenTestPrompt();
            // Blocks a pool thread until CloseTestPrompt sets the event.
            await Task.Run(_promptManualNotifier!.Wait, _promptCancellationSource.Token);
        }
        
        return _promptResponse;
    }

    // JS Bridge methods

    /// <summary>
    /// Allows the tests to be stopped without waiting for device checks to finish.
    /// </summary>
    [JSInvokable]
    public void AbortTest()
    {
        // Stops without the wait used by CancelRunningTestsAsync; Canceling is not reset here.
        Canceling = true;
        _toolFramework?.Abort();
    }
    
    /// <summary>
    /// Cancels the running test.
    /// </summary>
    [JSInvokable]
    public async void CancelTest()
    {
        // Async void, so exceptions here are not seen by the JS caller.
        await CancelRunningTestsAsync();
    }

    /// <summary>
    /// Invokes the FireTestEvent method of the test framework.
    /// </summary>
    /// <param name="id">The ID of the test event.</param>
    /// <param name="instance">The instance of the test event.</param>
    /// <param name="data">The data of the test event.</param>
    [JSInvokable]
    public void FireTestEvent(string id, string instance, string data)
    {
        // Invalid ids are ignored.
        if (Guid.TryParse(id, out Guid guid))
        {
            _toolFramework?.FireTestEvent(Guid.Parse(id), instance, data);
        }
    }

    /// <summary>
    /// Sets the message output for the test results.
    /// </summary>
    /// <param name="message">The message (error, etc) to output.</param>
    [JSInvokable]
    public void CreateMessageOutput(string message)
    {
        Message = message;
    }
    
    /// <summary>
    /// Gets the localized content for the test views.
    /// </summary>
    /// <returns>The localized content.</returns>
    [JSInvokable]
    public SharedLocalizerContext.LocalizedContent? Localize()
    {
        return _localizerService.Localized;
    }

    /// <summary>
    /// Logs an error message.
    /// </summary>
    /// <param name="message">The error message to log.</param>
    [JSInvokable]
    public void LogError(string message)
    {
        Message = message;
    }

    /// <summary>
    /// Opens the test prompt.
    /// </summary>
    public Task OpenTestPrompt()
    {
        // A new event for each prompt; CloseTestPrompt sets it, so closing must follow opening.
        _promptManualNotifier = new ManualResetEventSlim();
        ShowTestPrompt = true;
        return Task.CompletedTask;
    }
    
    /// <summary>
    /// Handles the result when a test prompt is examined by the user
    /// </summary>
    public Task TestPromptResultClick(bool confirmClicked)
    {
        // Confirm returns the input value if there is one, else "true"; decline always returns
        // "false".
        _promptResponse = confirmClicked
            ? PromptOptions?.InputHtmlOption?.Value ?? confirmClicked.ToString().ToLower()
            : confirmClicked.ToString().ToLower();
        return CloseTestPrompt();
    }

    /// <summary>
    /// Closes the test prompt.
    /// </summary>
    public Task CloseTestPrompt()
    {
        ShowTestPrompt = false;
        PromptOptions = default;
        // Throws if no prompt was opened since the event is created only in OpenTestPrompt.
        _promptManualNotifier!.Set();
        return Task.CompletedTask;
    }
    
    public Task LaunchTroubleshooter(TestResultItem resultItem, bool hasTroubleshootingUI)
    {
        TroubleshootingTestResult = resultItem;
        ActiveTroubleshootingResultHasUi = hasTroubleshootingUI;
        ShowTroubleshooter = true;
        return Task.CompletedTask;
    }

    /// <summary>
    /// Moves the troubleshooting flow one step per answer, adding codes to the result as it goes.
    /// </summary>
    public async Task HandleFlowButtonClicked(bool wasYes)
    {
        switch ((TroubleshootingStep?)(TroubleshootingTestResult?.TroubleshootingStep))
        {
            case TroubleshootingStep.GuidanceQuestion:
                // A no keeps the guidance step in place; only a yes moves on.
                TroubleshootingTestResult.PostFailureProcessCode |= wasYes 
                    ? PostFailureProcessCodes.AdditionalGuidanceHelpedYes 
                    : PostFailureProcessCodes.AdditionalGuidanceHelpedNo;

                if (wasYes)
                {
                    TroubleshootingTestResult.TroubleshootingStep = TroubleshootingStep.ResolvedQuestion;
                }
                break;
            case TroubleshootingStep.ResolvedQuestion:
                if (wasYes)
                {
                    TroubleshootingTestResult.PostFailureProcessCode |= PostFailureProcessCodes.AdditionalGuidanceHelpedYes;
                    TroubleshootingTestResult.TroubleshootingStep = TroubleshootingStep.Completed;
                    await CloseTroubleshooter();
                    
                }
                else
                {
                    TroubleshootingTestResult.PostFailureProcessCode |= PostFailureProcessCodes.AdditionalGuidanceHelpedNo;
                    // Unsupported hardware ends the flow without the support offer.
                    if (TroubleshootingTestResult.ErrorCode?.Trim()?.ToLower() == ErrorCodes.HardwareNotSupported)
                    {
                        TroubleshootingTestResult.TroubleshootingStep = TroubleshootingStep.Completed;
                        await CloseTroubleshooter();
                    }
                    else
                    {
                        // Without prior privacy consent the user is asked first; with it, support
                        // is shown right away.
                        if(!_windowsRegistry.UserAgreedToPrivacyStatement)
                            TroubleshootingTestResult.TroubleshootingStep = TroubleshootingStep.PrivacyPrompt;
                        else
                        {
                            TroubleshootingTestResult.PostFailureProcessCode |= PostFailureProcessCodes.AllowPrivacyYes;
                            TroubleshootingTestResult.TroubleshootingStep = TroubleshootingStep.Completed;
                            await ToggleHpSupportForFailedTroubleshooting(true, TroubleshootingTestResult);
                        }
                    }
                }
                break;
            case TroubleshootingStep.PrivacyPrompt:
                TroubleshootingTestResult.PostFailureProcessCode |= wasYes ? PostFailureProcessCodes.AllowPrivacyYes : PostFailureProcessCodes.AllowPrivacyNo;
                TroubleshootingTestResult.TroubleshootingStep = wasYes ? Enums.TroubleshootingStep.Completed : Enums.TroubleshootingStep.Warranty;
                if (wasYes)
                    await ToggleHpSupportForFailedTroubleshooting(true, TroubleshootingTestResult);
                break;
            // Any other step submits the warranty code once; Submitted prevents a second
            // submission.
            default:
                if (
                    TroubleshootingTestResult != null 
                    && TroubleshootingTestResult.TroubleshootingStep != Enums.TroubleshootingStep.Submitted 
                )
                {
                    TroubleshootingTestResult.PostFailureProcessCode |= PostFailureProcessCodes.EasFollowed;
                    TroubleshootingTestResult.TroubleshootingStep = Enums.TroubleshootingStep.Submitted;
                    _frameworkController.SubmitWarrantyCode(
                        TroubleshootingTestResult.FailId ?? string.Empty, 
                        TroubleshootingTestResult.TestId.ToString());
                }
                
                await CloseTroubleshooter();
                break;

        }

        RaisePropertyChanged(nameof(TroubleshootingTestResult));
    }

    public async Task NotifyPrivacyPromptOptionChanged()
    {
        await (OnPrivacyPromptOptionChanged?.Invoke() ?? Task.CompletedTask);
    }

    public Task CloseTroubleshooter()
    {
        ShowTroubleshooter = false;
        ShowHpSupportForFailedTroubleshooting = false;
        TroubleshootingTestResult = null;
        
        return Task.CompletedTask;
    }
    
    public Task ToggleHpSupportForFailedTroubleshooting(bool show, TestResultItem resultItem)
    {
        TroubleshootingTestResult = resultItem;
        if (show)
        {
            resultItem.PostFailureProcessCode |= PostFailureProcessCodes.NoTroubleshootEasReached;
            ShowTroubleshooter = true;
        }
        ShowHpSupportForFailedTroubleshooting = show;

        return Task.CompletedTask;
    }

    public async Task DismissTestSummary()
    {
        if (ShowTestSummaryComponent)
        {
            ShowTestSummaryComponent = false;
            await CloseTroubleshooter();
            // Only tests that produced a result are passed to the handler, which is not awaited.
            OnTestSummaryClosed?.Invoke(CurrentTestsRan.Where(x => x.TestResultItem is not null).Select(x => x.TestResultItem!).ToList());
        }
    }
    #endregion

    #region Render and Update
    public override void Dispose()
    {
        base.Dispose();
        _progress?.Dispose();
    }

    public void UiInitialized()
    {
        TextLogging.Info("UI initialized");
        _uiInitialized = true;
        // Loads queued device checks in the background after the UI flag is set.
        _ = Task.Run(() => PopulateAllDeviceChecks());
    }
    #endregion
}
