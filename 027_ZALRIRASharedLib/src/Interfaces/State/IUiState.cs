using ZALRIRA.SharedLib.Enums;
using ZALRIRA.SharedLib.JsInterop;
using ZALRIRA.SharedLib.Models.DeviceModels;
using ZALRIRA.SharedLib.Models.DriverUpdateModels;
using ZALRIRA.SharedLib.Models.SystemModels;
using ZALRIRA.StandardComponents.SideDrawerComponents;
using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;
using ToolFrameworkPackage;

namespace ZALRIRA.SharedLib.Interfaces.State;

public interface IUiState : IObservableState
{
    #region Public Fields

    /// <summary>
    /// Names of the properties listed as triggering a render; nameof keeps this list in step when a
    /// property is renamed.
    /// </summary>
    public static readonly IEnumerable<string> RenderTriggeringProperties = new[]
    {
        nameof(NarratorAttached),
        nameof(SwappingThemes),
        nameof(InitialUiLoaded),
        nameof(ScrollPosition),
        nameof(ExpandSidebar),
        nameof(SideDrawerContent),
        nameof(ShowSideDrawer),
        nameof(ActivePage),
    };

    #endregion

    #region Public Events

    /// <summary>
    /// Carries the scroll size information measured once the first UI load finishes.
    /// </summary>
    event Action<ScrollSizeInformation>? InitialUiLoadComplete;

    /// <summary>
    /// Request to close all side select lists
    /// </summary>
    event Func<Task>? CollapseSelectLists;

    /// <summary>
    /// Request the ui be refreshed. This would happen if the ui needs to render enhanced updates from data changes
    /// </summary>
    event Func<Task>? UiRefreshNeeded;

    /// <summary>
    /// Request MainWindow be brought to front by actions triggered in UI code.
    /// </summary>
    event Action? BringToFrontRequested;

    /// <summary>
    /// Raised just before the device list starts refreshing.
    /// </summary>
    event Func<Task>? DevicesUpdating;

    /// <summary>
    /// Raised just after the device list and per-device warranty statuses have been refreshed.
    /// </summary>
    event Func<Task>? DevicesUpdated;

    /// <summary>
    /// DeviceInformation.Status is Starting, indicating that warranty info is being retrieved.
    /// </summary>
    event Func<DeviceInformation, Task>? DeviceInformationUpdating;

    /// <summary>
    /// DeviceInformation.Status has completed, indicating that warranty info has been retrieved.
    /// </summary>
    event Func<DeviceInformation, Task>? DeviceInformationUpdated;


    /// <summary>
    /// Event to notify anyone listening that a scan for driver updates is required
    /// </summary>
    event Func<Task>? ScanForDriverUpdatesRequest;

    /// <summary>
    /// Event to notify anyone listening that update for drivers has been requested
    /// </summary>
    event Func<IEnumerable<string>, Task>? UpdateSelectedDriversRequest;

    #endregion

    #region Public Properties

    /// <summary>
    /// Multiplier for the current scaling percentage (CSS values should get divided by this). Always set to 1 with WinForms.
    /// </summary>
    double ActiveDisplayDpiScaling { get; set; }

    /// <summary>
    /// Current Page the ui is showing
    /// </summary>
    ApplicationArea ActivePage { get; set; }

    /// <summary>
    /// Narrator attached to application
    /// </summary>
    bool NarratorAttached { get; set; }

    double ScrollPosition { get; set; }

    /// <summary>
    /// App is on home page (DeviceSelect page)
    /// </summary>
    bool OnHome { get; set; }

    /// <summary>
    /// Expand sidebar for mouse based users that don't want to show text
    /// </summary>
    bool ExpandSidebar { get; set; }

    /// <summary>
    /// Reference to the SideDrawer instance. Setting this property will add content to the draw and show it.
    /// </summary>
    SideDrawer? SideDrawerRef { get; set; }

    /// <summary>
    /// When true, the display options dialog will be visible.
    /// </summary>
    bool ShowDisplayOptionsDialog { get; set; }

    /// <summary>
    /// When true, the side drawer will be visible.
    /// </summary>
    bool ShowSideDrawer { get; set; }

    bool PreventNav { get; set; }
    #endregion

    bool ShowUnimplementedElements { get; set; }

    bool ShowTestSelectors { get; set; }

    /// <summary>
    /// True once DriverUpdateService.SearchForDriverUpdatesAsync has completed.
    /// </summary>
    bool DriverDiscoveryCompleted { get; set; }

    /// <summary>
    /// List of missing driver updates for the current device.
    /// </summary>
    List<DriverInfoItem> MissingDrivers { get; set; }

    /// <summary>
    /// True while DriverUpdateService.SearchForDriverUpdatesAsync is running (it can have multiple calls).
    /// </summary>
    bool DiscoveringDriverUpdates { get; set; }

    int DriverUpdateCount { get; set; }

    /// <summary>
    /// Side Drawer tab index value of 0 until after the initial UI is loaded, then it returns 1 to 'enable' the side drawer for tab navigation.
    /// </summary>
    int TabIndexToUse { get; }

    /// <summary>
    /// Render fragment content to place in SideDrawer area
    /// </summary>
    RenderFragment? SideDrawerContent { get; }

    /// <summary>
    /// When true, the CMSL is supported
    /// </summary>
    bool CMSLSupport { get; }

    /// <summary>
    /// When true, GALRIREX is supported
    /// </summary>
    bool GalrirexSupport { get; }

    bool SmartSupport { get; }

    bool ShowDeviceWarrantyInformation { get; set; }

    bool IsCommercial { get; }

    bool SwappingThemes { get; set; }

    /// <summary>
    /// When true, the initial UI has been loaded
    /// </summary>
    bool InitialUiLoaded { get; }

    bool UpdatingWarrantyStatus { get; }

    /// <summary>
    /// Master list of all discovered devices
    /// </summary>
    List<DeviceInformation> Devices { get; }

    /// <summary>
    /// Active device for the user
    /// </summary>
    DeviceInformation? ActiveDevice { get; set; }

    /// <summary>
    /// Main System
    /// </summary>
    DeviceInformation MainSystem { get; }

    /// <summary>
    /// Image for the main system
    /// </summary>
    DeviceImage? MainSystemImage { get; }

    bool IsCreateFamily { get; }

    /// <summary>
    /// Blocks until SetJsRuntimeReady has run at least once, then returns the runtime it stored.
    /// </summary>
    public static async Task<IJSRuntime> GetJSRuntime()
    {
        TextLogging.Info("Waiting for js runtime to be ready.");
        if (!_isSemaphoreReleased)
        {
            // The semaphore starts at zero, so the first caller waits here until SetJsRuntimeReady
            // releases it.
            await _semaphoreSlim.WaitAsync();
            _semaphoreSlim.Release();
        }

        // The released permit is handed back after the wait above so every waiter passes, and the
        // flag lets later calls return without waiting again.
        _isSemaphoreReleased = true;
        TextLogging.Info("Finished awaiting js runtime to be ready.");
        // SetJsRuntimeReady assigns the runtime before releasing, so it has been set by the time a
        // waiter gets here.
        return _jsRuntime!;
    }

    /// <summary>
    /// The runtime reference is replaced on every call, but the semaphore is released only once. A
    /// second release would leave a spare permit.
    /// </summary>
    public static void SetJsRuntimeReady(IJSRuntime jsRuntime)
    {
        TextLogging.Info("Setting JS runtime to be available.");
        // Assign before releasing so a caller woken by the release reads the new runtime.
        _jsRuntime = jsRuntime;
        if (!_isSemaphoreReleased)
        {
            _semaphoreSlim.Release();
            _isSemaphoreReleased = true;
            TextLogging.Info("Finished signaling that it can continue.");
        }
    }

    /// <summary>
    /// An initial count of zero means no caller can pass until the runtime is set.
    /// </summary>
    private static readonly SemaphoreSlim _semaphoreSlim = new(0);
    private static IJSRuntime? _jsRuntime;
    private static bool _isSemaphoreReleased = false;

    #region Public Methods

    /// <summary>
    /// Open the provided side drawer content with the provided content. Will close it if it is open.
    /// </summary>
    /// <param name="sideDrawerContent"></param>
    Task<bool> OpenSideDrawerAsync(RenderFragment? sideDrawerContent);

    /// <summary>
    /// Closes the side drawer if it is open
    /// </summary>
    Task<bool> CloseSideDrawerAsync(bool clearContent = true);

    /// <summary>
    /// Request that driver updates be scanned for. this notifies UI.
    /// </summary>
    Task ScanForDriverUpdates();

    /// <summary>
    /// Request that driver updates be applied
    /// </summary>
    Task UpdateSelectedDrivers(IEnumerable<string> selectedTitles);

    /// <summary>
    /// Refreshes a list of all devices previously identified as supported devices (or current device).
    /// </summary>
    Task RefreshDevicesListAsync(CancellationToken ct = default);

    Task RefreshSystemImageAsync(CancellationToken ct = default);

    void SetActiveDevice(int index);

    Task UpdateWarrantyStatusAsync(DeviceInformation forDevice, bool force = false);

    Task UpdateActiveDeviceWarrantyStatusAsync(bool force = false);

    /// <summary>
    /// Indicate that the UI is finished with initial load.
    /// Calls triggers through all information updaters to take over operation now.
    /// </summary>
    Task RaiseUiLoadComplete(IJSRuntime jsRuntime);

    void CollapseAllSelectLists();

    void NotifyRefreshNeeded();

    public void OpenDialog(string header, string body, string button);

    bool ShowDialog { get; set; }

    DialogModel DialogModel { get; set; }


    /// <summary>
    /// Requests that the shell bring its main window to the foreground.
    /// </summary>
    void RequestBringToFront();

    public string ActiveLanguageCode { get; }
    public string ActiveLanguageCodeFiveLetter { get; }

    #endregion

    #region Members of later versions (names the components listen for)

    DeviceInformation? SelectedDevice => ActiveDevice;
    bool ConnectedToInternet => false;
    bool IsMobile => false;
    bool IsCurrentBusy => false;
    bool DriverUpdateVisible => false;
    bool RxEligible => false;
    bool OptedIntoRx => false;
    bool IsBlackFridayOpen => false;
    bool ShowHotkeyMenu => false;
    bool ShowPreferenceMenu => false;
    object? Global => null;
    object? CurrentAppTestViewPage => null;
    string Language => ActiveLanguageCode;
    object? CurrentTheme => null;
    bool InFamilyMode => false;
    bool AppReady => InitialUiLoaded;

    #endregion

    #region Members the Commercial skin listens for (names only)

    string? PageTitle => null;
    string? ImageSrc => null;
    string? DeviceId => null;
    string? ProductLogo => null;
    string? BackgroundColor => null;
    int ImageOriginalHeight => 0;
    int ImageOriginalWidth => 0;
    int DisplayNumFromMainSystemImage => 0;
    string? ActiveOpenSelectList => null;

    #endregion
}
