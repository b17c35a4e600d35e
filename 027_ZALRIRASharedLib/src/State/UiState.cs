/*
 * Holds application-wide UI state as one object that raises property-change notifications.
 * Components read and set its flags (active page, scroll position, dialog and side drawer
 * visibility, driver and device progress), and it notifies them through SetProperty and
 * RaisePropertyChanged. Several methods only forward requests to whichever handlers are subscribed
 * to its events, such as collapsing select lists, refreshing, bringing the app to the front, and
 * scanning for or updating drivers. RefreshDevicesListAsync reconciles the device list by serial
 * number with the device information service and then fills in the main system image from the
 * image cache. Warranty lookups go through the Methone client, and each new lookup cancels the one
 * before it.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;
using ToolFrameworkPackage;
using ZALRIRA.ApiClients.Methone.Models;
using ZALRIRA.ApiClients.Methone.Models.Abstract;
using ZALRIRA.SharedLib.AbstractClasses;
using ZALRIRA.SharedLib.Enums;
using ZALRIRA.SharedLib.Extensions;
using ZALRIRA.SharedLib.Helpers;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLib.JsInterop;
using ZALRIRA.SharedLib.Models.DeviceModels;
using ZALRIRA.SharedLib.Models.DriverUpdateModels;
using ZALRIRA.SharedLib.Models.SystemModels;
using ZALRIRA.SharedLocalizer;
using ZALRIRA.StandardComponents.SideDrawerComponents;

namespace ZALRIRA.SharedLib.State;

public class UiState : BaseNotifyPropertyChanges, IUiState
{
    private readonly IImageCacheService _imageCache;
    private readonly IMethoneClient _methoneClient;
    private readonly ILocalizeContext _localizeContext;

    /// <summary>
    /// Maps a language code to a pair whose Value is compared with the localizer's current language
    /// in ActiveLanguageCode; filled once in the constructor from
    /// SharedLocalizerContext.SupportedLanguages.
    /// </summary>
    private readonly Dictionary<string, KeyValuePair<string, string>> _supportedLanguages;

    // Cancellation support for warranty updates
    private CancellationTokenSource? _warrantyUpdateCts;

    // Non-reactive UI flags
    public bool InitialUiLoaded { get; private set; }
    
    private bool _narratorAttached;
    private bool _discoveringDriverUpdates;
    private int _driverUpdateCount;
    private bool _driverDiscoveryCompleted;
    private bool _swappingThemes;
    private bool _showUnimplementedElements;
    private bool _showTestSelectors;
    private bool _preventNav;
    private bool _showDeviceWarrantyInformation;
    private bool _updatingDevices;
    private bool _updatingWarrantyStatus;
    /// <summary>
    /// 1.0 means no scaling until some caller sets the real value.
    /// </summary>
    private double _activeDisplayDpiScaling = 1.0;
    private ApplicationArea _activePage = ApplicationArea.SystemInformationPage;
    private bool _onHome;
    private bool _expandSidebar;

    // Dialogs
    private bool _showDisplayOptionsDialog;
    private RenderFragment? _sideDrawerContent;
    private bool _showSideDrawer;
    private readonly IDeviceInformationService _deviceInformationService;
    private readonly ISystemInformation _systemInformation;

    /// <summary>
    /// Subscribers receive scroll size information for the side navigation container, or an empty
    /// instance when it can't be measured.
    /// </summary>
    public event Action<ScrollSizeInformation>? InitialUiLoadComplete;
    public List<DriverInfoItem> MissingDrivers { get; set; }
    /// <summary>
    /// Runs at most once per instance; the flag is set before any await, so a second call made
    /// while the JavaScript calls are pending returns early instead of raising the event twice.
    /// </summary>
    public async Task RaiseUiLoadComplete(IJSRuntime? jsRuntime)
    {
        if (InitialUiLoaded)
            return;
        InitialUiLoaded = true;
        if (jsRuntime == null)
        {
            TextLogging.Info("RaiseUiLoadComplete: Executing unit tests runtime implementation.");
            InitialUiLoadComplete?.Invoke(new ScrollSizeInformation());
            return;
        }
        
        // The element is checked first so that scroll sizes are only requested when it exists; a
        // null JavaScript result also falls back to an empty ScrollSizeInformation.
        var elementExists = await WinDiagsJsFunctions.JsleV2.ElementExists(jsRuntime, "css_sideNavContainer");
        var scrollSizeInfo = elementExists
            ? await WinDiagsJsFunctions.JsleV2.GetScrollSizeInformation(jsRuntime, "css_sideNavContainer") ??
              new ScrollSizeInformation()
            : new ScrollSizeInformation();
        TextLogging.Info("RaiseUiLoadComplete: Raising InitialUiLoadComplete event.");
        InitialUiLoadComplete?.Invoke(scrollSizeInfo);
    }
    
    /// <summary>
    /// When no entry matches the current language, FirstOrDefault yields a default pair whose Key
    /// is null, so the result is an empty string instead of null.
    /// </summary>
    public string ActiveLanguageCode =>
      _supportedLanguages.FirstOrDefault(l => l.Value.Value == _localizeContext.Language).Key ?? string.Empty;

    public string ActiveLanguageCodeFiveLetter => ActiveLanguageCode.ToFiveLetterLanguageCode();

    public event Func<Task>? CollapseSelectLists;
    public void CollapseAllSelectLists()
    {
        // The handler's Task isn't awaited, so this returns before asynchronous handlers finish.
        CollapseSelectLists?.Invoke();
    }

    public event Func<Task>? UiRefreshNeeded;

    // Call when state transitions require a UI refresh (e.g., leaving current part)
    public void NotifyRefreshNeeded()
    {
        UiRefreshNeeded?.Invoke();
    }

    // Event for bringing the app to the front on reboot when the application has completed launching
    public event Action? BringToFrontRequested;

    public void RequestBringToFront()
    {
        BringToFrontRequested?.Invoke();
    }

    public event Func<Task>? ScanForDriverUpdatesRequest;

    /// <summary>
    /// Reachable only through IUiState; it completes at once when nothing is subscribed. With
    /// several subscribers, the awaited task is the one returned by the last handler.
    /// </summary>
    async Task IUiState.ScanForDriverUpdates()
    {
        if (ScanForDriverUpdatesRequest != null)
        {
            await ScanForDriverUpdatesRequest.Invoke();
        }
    }

    public event Func<IEnumerable<string>, Task>? UpdateSelectedDriversRequest;

    async Task IUiState.UpdateSelectedDrivers(IEnumerable<string> selectedTitles)
    {
        if (UpdateSelectedDriversRequest != null)
        {
            await UpdateSelectedDriversRequest.Invoke(selectedTitles);
        }
    }

    public double ActiveDisplayDpiScaling
    {
        get => _activeDisplayDpiScaling;
        set => SetProperty(ref _activeDisplayDpiScaling, value);
    }

    public ApplicationArea ActivePage
    {
        get => _activePage;
        set => SetProperty(ref _activePage, value);
    }

    public bool NarratorAttached
    {
        get => _narratorAttached;
        set => SetProperty(ref _narratorAttached, value);
    }

    private double _scrollPosition;
    public double ScrollPosition
    {
        get => _scrollPosition;
        set => SetProperty(ref _scrollPosition, value);
    }

    /// <summary>
    /// The five capability flags below are get-only and are assigned only in the constructor.
    /// </summary>
    public bool CMSLSupport { get; }
    public bool GalrirexSupport { get; }
    public bool SmartSupport { get; }
    public bool IsCommercial { get; }
    public bool IsCreateFamily { get; }

    public bool DiscoveringDriverUpdates
    {
        get => _discoveringDriverUpdates;
        set => SetProperty(ref _discoveringDriverUpdates, value);
    }

    public int DriverUpdateCount
    {
        get => _driverUpdateCount;
        set => SetProperty(ref _driverUpdateCount, value);
    }

    public bool DriverDiscoveryCompleted
    {
        get => _driverDiscoveryCompleted;
        set => SetProperty(ref _driverDiscoveryCompleted, value);
    }

    /// <summary>
    /// Derives the capability flags from the product family and seeds the main system image with
    /// the family's placeholder icon before any real image is loaded.
    /// </summary>
    public UiState(IDeviceInformationService deviceInformationService, ISystemInformation systemInformation, IImageCacheService imageCache, IMethoneClient methoneClient, ILocalizeContext localizeContext)
    {
        _imageCache = imageCache;
        _methoneClient = methoneClient;
        _localizeContext = localizeContext;
        _supportedLanguages = SharedLocalizerContext.SupportedLanguages;
        _deviceInformationService = deviceInformationService;
        _systemInformation = systemInformation;
      
        var productFamily = systemInformation.HpProductFamily;
        var isCybeZo = productFamily.IsCybeZo;
        var isBusinessProduct = productFamily.IsBusinessProduct;
        
        // All three support flags depend on the same IXVEVO BIOS and business product check.
        CMSLSupport = isCybeZo && isBusinessProduct;
        GalrirexSupport = isCybeZo && isBusinessProduct;
        SmartSupport = isCybeZo && isBusinessProduct;
        IsCreateFamily = systemInformation.HpProductFamily.ProductIsCreateFamily();
        // Assigning the field directly replaces the empty image from the field initializer,
        // because initializers run before the constructor body, and it raises no notification.
        _mainSystemImage = new DeviceImage
        {
            Placeholder = systemInformation.HpProductFamily.GetDeviceIcon()
        };
        // Goes through the setter, so driver discovery reads as in progress from the start until
        // other code sets it false.
        DiscoveringDriverUpdates = true;
    }

    public bool SwappingThemes
    {
        get => _swappingThemes;
        set => SetProperty(ref _swappingThemes, value);
    }
 
    public bool ShowUnimplementedElements
    {
        get => _showUnimplementedElements;
        set => SetProperty(ref _showUnimplementedElements, value);
    }

    public bool ShowTestSelectors
    {
        get => _showTestSelectors;
        set => SetProperty(ref _showTestSelectors, value);
    }

    public bool PreventNav
    {
        // ORing in DialogShowing keeps navigation blocked while any dialog is open, even if the
        // stored flag is false.
        get => _preventNav || DialogShowing;
        set => SetProperty(ref _preventNav, value);
    }

    /// <summary>
    /// A tab index of -1 takes elements out of keyboard tab order while navigation is prevented.
    /// </summary>
    public int TabIndexToUse => PreventNav ? -1 : 0;

    public bool DialogShowing => ShowSideDrawer || ShowDeviceWarrantyInformation || ShowDisplayOptionsDialog;
    
    public bool ShowDeviceWarrantyInformation
    {
        get => _showDeviceWarrantyInformation;
        set
        {
            // DialogShowing and PreventNav read this flag and have no backing field, so their
            // change notifications are raised here by hand.
            SetProperty(ref _showDeviceWarrantyInformation, value);
            RaisePropertyChanged(nameof(DialogShowing));
            RaisePropertyChanged(nameof(PreventNav));
        }
    }

    public bool UpdatingDevices
    {
        get => _updatingDevices;
        set => SetProperty(ref _updatingDevices, value);
    }

    public bool UpdatingWarrantyStatus
    {
        get => _updatingWarrantyStatus;
        // Only UpdateWarrantyStatusAsync changes this, so the flag tracks the warranty lookup's
        // own lifecycle.
        private set => SetProperty(ref _updatingWarrantyStatus, value);
    }

    public event Func<Task>? DevicesUpdating;
    public event Func<Task>? DevicesUpdated;
    public event Func<DeviceInformation, Task>? DeviceInformationUpdating;
    public event Func<DeviceInformation, Task>? DeviceInformationUpdated;

    public DeviceInformation? ActiveDevice { get; set; }
    /// <summary>
    /// Null when no device in the list is marked as the main system.
    /// </summary>
    public DeviceInformation? MainSystem => Devices.FirstOrDefault(i => i.IsMainSystem);

    private DeviceImage _mainSystemImage = new();
    public DeviceImage MainSystemImage
    {
        get => _mainSystemImage;
        private set => SetProperty(ref _mainSystemImage, value);
    }
    public List<DeviceInformation> Devices { get; } = [];
  
    /// <summary>
    /// Devices are matched by SerialNumber. For example, if Devices holds A and B and the service
    /// returns B and C, then B is updated, C is added and A is removed. The token is passed only to
    /// the image refresh at the end.
    /// </summary>
    public async Task RefreshDevicesListAsync(CancellationToken ct = default)
    {
        var updatedDevices = await _deviceInformationService.GetConnectedDevicesAsync();
        var toUpdate = Devices.Where(i => updatedDevices.Any(d => d.SerialNumber == i.SerialNumber)).ToList();
        var toAdd = updatedDevices.Where(i => !Devices.Any(d => d.SerialNumber == i.SerialNumber)).ToList();
        var toRemove = Devices.Where(i => !updatedDevices.Any(d => d.SerialNumber == i.SerialNumber)).ToList();

        // The list events and the UpdatingDevices flag are raised only when membership actually
        // changes; the handlers' tasks aren't awaited.
        if (toAdd.Any() || toRemove.Any())
        {
            UpdatingDevices = true;
            DevicesUpdating?.Invoke();
            Devices.AddRange(toAdd);
            foreach(var individualDevice in toRemove)
                Devices.Remove(individualDevice);
            DevicesUpdated?.Invoke();
        }

        // A removed active device is cleared first, and then the main system is chosen, falling
        // back to the first device; the result stays null when the list is empty.
        if (ActiveDevice != null && toRemove.Any(i => i.SerialNumber == ActiveDevice.SerialNumber))
            ActiveDevice = null;
        ActiveDevice ??= Devices.FirstOrDefault(i => i.IsMainSystem) ?? Devices.FirstOrDefault();
        foreach (var device in toUpdate)
        {
            var deviceInfoUpdate = updatedDevices.First(i => i.SerialNumber == device.SerialNumber);
            // Counts as changed when the name, friendly name, type or product id differ, when an
            // existing specification label is missing from the update, or when a label present in
            // both has a different Description, ShowInSummary or ShortDescription.
            if (deviceInfoUpdate.DeviceName != device.DeviceName ||
                deviceInfoUpdate.FriendlyName != device.FriendlyName || 
                deviceInfoUpdate.DeviceType != device.DeviceType ||
                deviceInfoUpdate.ProductId != device.ProductId || device.SpecificationItems.Any(i => !deviceInfoUpdate.SpecificationItems.Any(d => d.LabelText == i.LabelText)) ||
                deviceInfoUpdate.SpecificationItems.Any(i => device.SpecificationItems.Any(d => d.LabelText == i.LabelText && (d.Description != i.Description || d.ShowInSummary != i.ShowInSummary || d.ShortDescription != i.ShortDescription))))
            {
                UpdatingDevices = true;
                DeviceInformationUpdating?.Invoke(deviceInfoUpdate);
                // The existing object is changed in place, so any reference to it, such as
                // ActiveDevice, keeps pointing at current data.
                device.DeviceName = deviceInfoUpdate.DeviceName;
                device.FriendlyName = deviceInfoUpdate.FriendlyName;
                device.DeviceType = deviceInfoUpdate.DeviceType;
                device.ProductId = deviceInfoUpdate.ProductId;
                // Specification items are merged by LabelText: unknown labels are appended, known
                // ones get three fields copied, and labels absent from the update are kept.
                foreach (var spec in deviceInfoUpdate.SpecificationItems)
                {
                    var sf = device.SpecificationItems.FirstOrDefault(i => i.LabelText == spec.LabelText);
                    if (sf == null)
                        device.SpecificationItems.Add(spec);
                    else
                    {
                        sf.Description = spec.Description;
                        sf.ShowInSummary = spec.ShowInSummary;
                        sf.ShortDescription = spec.ShortDescription;
                    }
                }

                // The Updating event receives the incoming object, while the Updated event
                // receives the merged existing device.
                DeviceInformationUpdated?.Invoke(device);
            }
        }
        
        // Refresh main system image if needed
        await RefreshSystemImageAsync(ct);
        // Cleared after the image refresh whether or not anything set it during this call.
        UpdatingDevices = false;
    }

    public async Task RefreshSystemImageAsync(CancellationToken ct = default)
    {
        // Fetches an image only when there is no main system or it has no image source yet.
        if (string.IsNullOrWhiteSpace(MainSystem?.DeviceImage?.ImageSource))
        {
            var image = await _imageCache.GetSystemImageAsync(ct);

            if (image != null)
            {
                // The fields are copied into the existing image object rather than replacing it,
                // so holders of the MainSystemImage reference see the new data and the placeholder
                // is kept. The notification is then raised manually because SetProperty isn't
                // used.
                _mainSystemImage.Base64Image = image.Base64Image;
                _mainSystemImage.ContentType = image.ContentType;
                _mainSystemImage.RelativeUrl = image.RelativeUrl;
                if (MainSystem != null)
                    MainSystem.DeviceImage = image;
                RaisePropertyChanged(nameof(MainSystemImage));
            }
        }
    }

    public void SetActiveDevice(int index)
    {
        // Sets the active device based on the specified index
        index = Math.Clamp(index, 0, Devices.Count - 1);
        ActiveDevice = Devices[index];
    }

    #region CDN Support
    public async Task UpdateWarrantyStatusAsync(DeviceInformation forDevice, bool force = false)
    {
        // Skips a null device or one without a serial number, and skips a device that already has
        // a status unless force is true; a null ActiveDevice passed from
        // UpdateActiveDeviceWarrantyStatusAsync returns here.
        if (string.IsNullOrWhiteSpace(forDevice?.SerialNumber) || (!force && !string.IsNullOrWhiteSpace(forDevice.WarrantyStatusInformation?.Status)))
            return;

        UpdatingWarrantyStatus = true;
        
        // create new cancellation token source for this update
        _warrantyUpdateCts?.Cancel();
        _warrantyUpdateCts = new CancellationTokenSource();
        var ct = _warrantyUpdateCts.Token;
        
        try
        {
            var response = await _methoneClient.GetWarrantyStatus(forDevice.SerialNumber, forDevice.ProductId,  
                null,  ActiveLanguageCodeFiveLetter, null, TextLogging.LogGuid, ct);
            var warrantyInfo = response?.Devices;
            // A null response or null Devices keeps the previously stored details.
            forDevice.WarrantyDetails = warrantyInfo ?? forDevice.WarrantyDetails;
            UpdatingWarrantyStatus = false;
        }
        catch (OperationCanceledException)
        {
            // Fail silently
            if (!ct.IsCancellationRequested)
                UpdatingWarrantyStatus = false;
        }
        catch (Exception)
        {
            // Clears the flag so the UI doesn't stay in the updating state, then rethrows to the
            // caller.
            UpdatingWarrantyStatus = false;
            throw;
        }
    }
    
    public Task UpdateActiveDeviceWarrantyStatusAsync(bool force = false) => UpdateWarrantyStatusAsync(ActiveDevice, force);
    #endregion
    
    // Dialog container support
    public bool OnHome
    {
        get => _onHome;
        set => SetProperty(ref _onHome, value);
    }
    public bool ExpandSidebar
    {
        get => _expandSidebar;
        set => SetProperty(ref _expandSidebar, value);
    }
    public bool ShowDisplayOptionsDialog
    {
        get => _showDisplayOptionsDialog;
        set => SetProperty(ref _showDisplayOptionsDialog, value);
    }
    
    public SideDrawer? SideDrawerRef { get; set; }

    public RenderFragment? SideDrawerContent
    {
        get => _sideDrawerContent;
        private set => SetProperty(ref _sideDrawerContent, value);
    }
    public bool ShowSideDrawer
    {
        get => _showSideDrawer;
        set
        {
            // Trying to make a safer closing mechanism for side drawer, potentially. May be necessary
            // to be linked with the unsaved changes check for the side drawer.
            if (!value && SideDrawerRef != null && !SideDrawerRef.CanCloseAsync().Result)
                return;
            
            SetProperty(ref _showSideDrawer, value);
        }
    }

    private bool _showDialog;
    /// <summary>
    /// Remains null until OpenDialog or the DialogModel setter assigns it.
    /// </summary>
    private DialogModel _dialogModel;

    /// <summary>
    /// When content is already showing, the drawer is asked whether it may close, and a missing
    /// drawer reference counts as yes. The method returns false and leaves the current content when
    /// the drawer refuses.
    /// </summary>
    public async Task<bool> OpenSideDrawerAsync(RenderFragment sideDrawerContent)
    {
        if (SideDrawerContent != null)
        {
            // Close first
            bool? result = null;
            if(SideDrawerRef != null)
                result = await SideDrawerRef.CanCloseAsync();
            if(result == null || result == true)
            {
                // Toggling off and back on lets listeners see a close and reopen around the
                // content swap; the false assignment goes through the setter's close check again.
                ShowSideDrawer = false;
                SideDrawerContent = sideDrawerContent;
                ShowSideDrawer = true;
                return true;
            }
            return false;
        }
        SideDrawerContent = sideDrawerContent;
        ShowSideDrawer = true;
        return true;
    }

    public Task<bool> CloseSideDrawerAsync(bool clearContent = true)
    {
        ShowSideDrawer = false;
        if (clearContent)
        {
            SideDrawerContent = null;
        }
        // Indicate immediate close (no canCloseAsync flow being used)
        return Task.FromResult(!ShowSideDrawer); 
    }

    // Dialog Model Support

    public bool ShowDialog
    {
      get => _showDialog;
      set => SetProperty(ref _showDialog, value);
    }

    public DialogModel DialogModel
    {
      get => _dialogModel;
      set => SetProperty(ref _dialogModel, value);
    }

    public void OpenDialog(string header, string body, string button)
    {
      // The model is set before ShowDialog, so listeners reacting to the ShowDialog change already
      // see the new header, body and button text.
      DialogModel = new DialogModel
                    {
                        HeaderContent = header,
                        BodyContent = body,
                        ButtonContent = button,
                    };
      ShowDialog = true;
    }
}
