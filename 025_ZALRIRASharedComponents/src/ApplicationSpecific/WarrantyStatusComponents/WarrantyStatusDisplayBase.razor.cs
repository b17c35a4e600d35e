/*
 * Abstract Blazor base component that shows the warranty status of one device: the Device
 * parameter when given, otherwise UiState.MainSystem. UpdateUiStatusVariables turns the device's
 * status string into a CSS class, an icon and a deferred date-label text, and the RenderFragment
 * properties build the markup from those fields, showing inline loaders while Refreshing is true.
 * OnInitializedAsync subscribes to UI state, preferences, authentication and privacy-setting
 * events, and each of these can lead into UpdateWarrantyStatus. UpdateWarrantyStatus asks UiState
 * to refresh the device's status unless it is forced or the stored result is under a day old.
 * OnParametersSetAsync can load the per-device warranty list from MethoneClient, and Dispose
 * detaches the state and authentication handlers.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using ZALRIRA.ApiClients.Methone.Models;
using ZALRIRA.ApiClients.Methone.Models.Abstract;
using ZALRIRA.ApiClients.Methone.Models.Enums;
using ZALRIRA.ApiClients.Models.Enums;
using ZALRIRA.ApiClients.BelraRo.Localizations;
using ZALRIRA.SharedLib.Helpers;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLib.Models.DeviceModels;
using ZALRIRA.SharedLib.Models.UserPreferencesModels;
using ZALRIRA.SharedLocalizer;
using ZALRIRA.StandardComponents.IconComponents;
using ZALRIRA.StandardComponents.LoaderComponents;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using ToolFrameworkPackage;

namespace ZALRIRA.SharedComponents.ApplicationSpecific.WarrantyStatusComponents;

public abstract class WarrantyStatusDisplayBase : ComponentBase, IDisposable
{
    protected string _cssClass = string.Empty;
    /// <summary>
    /// Warranty record read by every render fragment; refreshed from _deviceToUse after each
    /// update.
    /// </summary>
    protected WarrantyDevice? _warrantyStatusInfo;

    protected IconName? _statusIcon;
    protected DeviceInformation? _deviceToUse;

    /// <summary>
    /// Warranty entries for the device in use, taken either from the device itself or from the
    /// filtered MethoneClient response; null while a fetch is pending.
    /// </summary>
    protected List<WarrantyDevice>? _warrantyDevices;

    private bool _prevUpdating;
    private bool _refreshing;

    [Inject]
    private IMethoneClient MethoneClient { get; set; } = default!;

    [Inject]
    private IPreferencesState PreferencesState { get; set; } = default!;

    [Inject]
    protected UrlHelper UrlHelper { get; set; } = default!;

    [Inject]
    private IHpPrivacySettings _hpPrivacySettings { get; set; } = default!;

    /// <summary>
    /// Allows you to display the warranty for a different device than the active one by adding it as a parameter here
    /// </summary>
    [Parameter]
    public DeviceInformation? Device { get; set; }

    /// <summary>
    /// Determines whether the Logon status label should use the long form that includes the &quot;Status:&quot; prefix.
    /// </summary>
    [Parameter]
    public bool UseLongStatusLabel { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether colons should be removed from input section labels.
    /// </summary>
    [Parameter]
    public bool RemoveColonsFromLabels { get; set; }

    /// <summary>
    /// Deferred so the localized text is read at render time and follows language changes; the
    /// delegate itself is assigned before the first status mapping.
    /// </summary>
    [AllowNull]
    protected Func<string> _warrantyDateLabelText;

    /// <summary>
    /// True while this component fetches its device list or while UiState reports a global warranty
    /// update; the fragments use it to decide whether to draw loaders.
    /// </summary>
    protected bool Refreshing => _refreshing || UiState.UpdatingWarrantyStatus;
    protected bool _showPrivacyOptIn;

    private UserPreferences UserPreferences => PreferencesState.UserPreferences;

    [Inject]
    private SharedLocalizerContext SharedLocalizerService { get; set; } = default!;

    [Inject]
    private IUiState UiState { get; set; } = default!;

    [Inject]
    private BelraRoLocalizerContext BelraRoLocalizerService { get; set; } = default!;

    [Inject]
    private ILocalizeContext LocalizeContext { get; set; } = default!;

    [Inject]
    private IInteractionTrackerService EventTrackerService { get; set; } = default!;

    // OnInitializedAsync always triggers HandleStatePropertyChanged Asynchronously on PropertyChanged
    protected override Task OnInitializedAsync()
    {
        _warrantyDateLabelText = () => string.Empty;
        // ReSharper disable AsyncVoidLambda
        // State events
        UiState.PropertyChanged += HandleStatePropertyChanged;
        PreferencesState.PropertyChanged += HandleStatePropertyChanged;
        MethoneClient.OnAuthProgressChanged += HandleAuthProgressChanged;
        // Only acts when support is allowed; forces a refresh that bypasses the one-day freshness
        // check, then re-renders through InvokeAsync because the event can arrive outside the
        // renderer's context.
        _hpPrivacySettings.PrivacySettingsChanged += async (_, _) =>
        {
            if (_hpPrivacySettings.AllowSupport)
            {
                await UpdateWarrantyStatus(true);
                await InvokeAsync(StateHasChanged);
            }
        };

        _prevUpdating = UiState.UpdatingWarrantyStatus;
        // A supplied Device parameter takes precedence over the main system.
        _deviceToUse = Device ?? UiState.MainSystem;
        _warrantyDevices = _deviceToUse?.WarrantyDetails;
        // The status code is converted to a warranty state and passed as an override, so the first
        // paint reflects the device before any refresh runs.
        UpdateUiStatusVariables(_deviceToUse?.WarrantyStatusInformation?.StatusCode.ToWarrantyState()?.State, false);

        // Ensure that warranty is refreshed if there was no value
        return UpdateWarrantyStatus(false);
    }

    protected override async Task OnParametersSetAsync()
    {
        _deviceToUse = Device ?? UiState.MainSystem;
        _warrantyStatusInfo = _deviceToUse?.WarrantyStatusInformation;
        UpdateUiStatusVariables(refreshing: false);

        // Returns while a fetch is already running, because _refreshing guards re-entry across the
        // await below. It also returns when the chosen device's serial equals, ignoring case, the
        // serial of the Device parameter or, with no parameter, of UiState.MainSystem.
        if (_refreshing || (_deviceToUse != null &&
                            ((Device is not null &&
                              string.Equals(_deviceToUse.SerialNumber, Device?.SerialNumber,
                                  StringComparison.InvariantCultureIgnoreCase)) ||
                             (Device is null && UiState.MainSystem is not null &&
                              string.Equals(_deviceToUse.SerialNumber, UiState.MainSystem.SerialNumber,
                                  StringComparison.InvariantCultureIgnoreCase)))))
        {
            return;
        }

        _refreshing = true;
        _deviceToUse = Device ?? UiState.MainSystem;
        // Always listdevices to get the warranty details list
        _warrantyDevices = null;

        // A blank or missing serial skips the service call and leaves an empty list rather than
        // null.
        if (!string.IsNullOrWhiteSpace(_deviceToUse?.SerialNumber))
        {
            var response = await MethoneClient.GetWarrantyStatus(_deviceToUse.SerialNumber, null, null,
                UiState.ActiveLanguageCodeFiveLetter);

            // Keeps only entries whose serial matches exactly and case-sensitively; a null
            // response or null Devices collapses to an empty list.
            _warrantyDevices = response?.Devices?.Where(d => _deviceToUse.SerialNumber.Equals(d.SerialNumber))
                .ToList() ?? Enumerable.Empty<WarrantyDevice>().ToList();
        }
        else
        {
            _warrantyDevices = Enumerable.Empty<WarrantyDevice>().ToList();
        }

        _refreshing = false;
    }

    /// <summary>
    /// Returns at once while a global warranty update is in progress, so overlapping triggers do
    /// not queue duplicate requests.
    /// </summary>
    protected async Task UpdateWarrantyStatus(bool force = false)
    {
        if (UiState.UpdatingWarrantyStatus)
        {
            return;
        }

        // Falls back to an empty record so the status mapping and the fragments have an object to
        // read.
        _warrantyStatusInfo = _deviceToUse?.WarrantyStatusInformation ?? new WarrantyDevice();
        UpdateUiStatusVariables(); // Default state

        // If no archived system device, use main device, or refresh device list
        if (_deviceToUse is null)
        {
            // With no device yet, shows the refreshing state while the device list reloads, then
            // adopts the main system.
            UpdateUiStatusVariables(refreshing: true);
            await UiState.RefreshDevicesListAsync();
            _deviceToUse = UiState.MainSystem;
        }

        // Skips the refresh when not forced, the last check is within the past 24 hours and an
        // invariant status exists. For example, a check 10 hours ago returns here, while one 30
        // hours ago falls through to a refresh.
        if (force is not true && _warrantyStatusInfo is not null &&
            _warrantyStatusInfo.LastCheck > DateTime.UtcNow.AddDays(-1) &&
            !string.IsNullOrWhiteSpace(_warrantyStatusInfo?.StatusInvariant))
        {
            // Make sure this is updated from any null, but return before doing a refresh as we have a valid last check
            _warrantyStatusInfo = _deviceToUse?.WarrantyStatusInformation ?? _warrantyStatusInfo;
            UpdateUiStatusVariables();
            return;
        }

        UpdateUiStatusVariables(refreshing: true);
        // UiState performs the request; the updated record is then read back from the device,
        // keeping the previous one if no device is set.
        await UiState.UpdateWarrantyStatusAsync(_deviceToUse, force);

        _warrantyStatusInfo = _deviceToUse?.WarrantyStatusInformation ?? _warrantyStatusInfo;
        UpdateUiStatusVariables();
        await InvokeAsync(StateHasChanged);
    }

    protected void UpdateUiStatusVariables(string? overrideStatus = null, bool refreshing = false)
    {
        // Status precedence is the override, then StatusInvariant, then Status, lowercased. For
        // example, "ACTIVE_ADP" becomes "active_adp" and maps to the accepted class with the
        // shield icon.
        switch ((overrideStatus ?? _warrantyStatusInfo?.StatusInvariant ?? _warrantyStatusInfo?.Status)?.ToLower())
        {
            case "active":
            case "active_adp":
                _cssClass = "accepted";
                _warrantyDateLabelText = () => SharedLocalizerService.Localized.WarrantyExpirationDate;
                _statusIcon = IconName.ShieldCheck;
                break;
            case "expired":
                _cssClass = "warning";
                _warrantyDateLabelText = () => SharedLocalizerService.Localized.DateExpiredText;
                _statusIcon = IconName.AlertTriangle;

                break;
            case "active_expired":
                _cssClass = "warning";
                _warrantyDateLabelText = () => SharedLocalizerService.Localized.DateExpiredText;
                _statusIcon = IconName.AlertTriangle;

                break;
            default:
                // Unknown/notfound
                _cssClass = "unknown";
                // Unknown or not-found status has no date label; RenderDateLabel then adds null
                // content.
                _warrantyDateLabelText = () => null!;
                // While refreshing with no invariant status, the icon is left null so
                // RenderStatusIcon draws a loader instead of the help icon.
                _statusIcon = refreshing && string.IsNullOrWhiteSpace(_warrantyStatusInfo?.StatusInvariant)
                    ? null
                    : IconName.Help;

                break;
        }

        // Refreshing appends a modifier class, for example "warning refreshing". In the unknown
        // case it also clears the icon, so an unknown status always shows a loader while a refresh
        // runs.
        if (refreshing)
        {
            _cssClass += " refreshing";
            if (_cssClass.Contains("unknown"))
            {
                _statusIcon = null;
            }
        }
    }

    /// <summary>
    /// The status argument is ignored; only current authorization matters. The update is not
    /// forced, so a result less than a day old is kept.
    /// </summary>
    protected Task HandleAuthProgressChanged(AuthenticationStatus status)
    {
        if (MethoneClient.IsAuthorized)
        {
            return UpdateWarrantyStatus();
        }

        return Task.CompletedTask;
    }

    /// <summary>
    /// Shared by the UiState and PreferencesState events, and both are matched by property name
    /// only. It is async void, so exceptions are not observed by the event source.
    /// </summary>
    protected async void HandleStatePropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(IUiState.UpdatingWarrantyStatus))
        {
            // Because UpdateWarrantyStatus returns while UpdatingWarrantyStatus is true, this call
            // only does work when the flag has just turned off.
            await UpdateWarrantyStatus(true);
        }

        if (e.PropertyName is nameof(IUiState.UpdatingWarrantyStatus) or nameof(IUiState.SelectedDevice))
        {
            // Device data is re-read only once the global update has finished, so a half-updated
            // record is not shown.
            if (!UiState.UpdatingWarrantyStatus)
            {
                _deviceToUse = Device ?? UiState.MainSystem;
                _warrantyDevices = _deviceToUse?.WarrantyDetails;
                _warrantyStatusInfo = _deviceToUse?.WarrantyStatusInformation;
            }

            UpdateUiStatusVariables(refreshing: UiState.UpdatingWarrantyStatus);
        }

        if (e.PropertyName is nameof(IUiState.MainSystem) or nameof(IUiState.ActiveDevice) or
            nameof(IUiState.SelectedDevice))
        {
            // Device changes re-render through InvokeAsync because the event may fire outside the
            // renderer's context.
            await InvokeAsync(StateHasChanged);
        }
    }

    protected Task HandleViewPrivacyClicked()
    {
        UrlHelper.PopWebPagePrivacyStatement();
        return InvokeAsync(StateHasChanged);
    }

    /// <summary>
    /// Removes the handlers that OnInitializedAsync added by method group; a component that
    /// overrides this should call the base method.
    /// </summary>
    public virtual void Dispose()
    {
        UiState.PropertyChanged -= HandleStatePropertyChanged;
        PreferencesState.PropertyChanged -= HandleStatePropertyChanged;
        MethoneClient.OnAuthProgressChanged -= HandleAuthProgressChanged;
    }

    #region This section is to mitigate issue areas because of the new blazor 10 pipeline verification features

    /// <summary>
    /// The render icon. This mitigates a few issues with the new blazor 10 component pipeline safety features.
    /// </summary>
    protected RenderFragment RenderStatusIcon
    {
        // A null icon, either from the unknown mapping or while refreshing, renders an inline
        // loader in its place. Each builder call uses its own literal sequence number, which
        // Blazor's diff relies on to match frames between renders.
        get => _statusIcon is not null
            ? builder =>
            {
                builder.OpenComponent<Icon>(0);
                builder.AddComponentParameter(1, nameof(Icon.Name), _statusIcon.Value);
                builder.AddComponentParameter(2, nameof(Icon.Class), "");
                builder.CloseComponent();
                builder.AddMarkupContent(3, "&nbsp;");
            }
            : builder =>
            {
                builder.OpenComponent<Loader>(4);
                builder.AddComponentParameter(5, nameof(Loader.Type), LoaderType.InlineLight);
                builder.AddComponentParameter(6, nameof(Loader.Class), "");
                builder.CloseComponent();
            };
    }

    /// <summary>
    /// This renders the status text and is split out of the markup to avoid some rendering pipeline issues that require full BelraRo reload upon timer refresh
    /// </summary>
    protected RenderFragment RenderStatusText
    {
        // Shows only a small loader when no status text key exists yet and a refresh is running;
        // otherwise it renders the localized text in a span.
        get => string.IsNullOrWhiteSpace(_warrantyStatusInfo?.StatusTextKey) && Refreshing
            ? builder =>
            {
                builder.OpenComponent<Loader>(7);
                builder.AddComponentParameter(8, nameof(Loader.Type), LoaderType.InlineLightSmall);
                builder.AddComponentParameter(9, nameof(Loader.Class), "ms-2");
                builder.CloseComponent();
                builder.AddMarkupContent(10, "&nbsp;");
            }
            : builder =>
            {
                builder.OpenElement(11, "span");
                builder.AddAttribute(12, "class", "value");

                if (string.IsNullOrWhiteSpace(_warrantyStatusInfo?.StatusTextKey))
                {
                    // A blank key shows the localized Unknown text instead of looking up an empty
                    // key.
                    builder.AddContent(13, BelraRoLocalizerService.Localized.Unknown);
                }
                else
                {
                    // Colons are always stripped here, unlike the date label, which strips them
                    // only when RemoveColonsFromLabels is set.
                    builder.AddContent(14,
                        BelraRoLocalizerService[_warrantyStatusInfo?.StatusTextKey ?? "Unknown"]
                            .Replace(":", null as string));
                }

                // An existing status text stays visible with a translucent loader beside it during
                // a refresh.
                if (Refreshing)
                {
                    builder.OpenComponent<Loader>(15);
                    builder.AddComponentParameter(16, nameof(Loader.Type), LoaderType.InlineLight);
                    builder.AddComponentParameter(17, nameof(Loader.Class), "ms-2");
                    builder.AddComponentParameter(18, nameof(Loader.BackgroundOpacity), 0.4);
                    builder.CloseComponent();
                }

                builder.CloseElement();
            };
    }

    /// <summary>
    /// This renders the status value for warranty type and is split out of the markup to avoid rendering issues that require full BelraRo reload on timer update.
    /// </summary>
    protected RenderFragment RenderTypeValue
    {
        get => builder =>
        {
            builder.OpenElement(19, "span");
            builder.AddAttribute(20, "class", "value");
            // Text direction follows the current thread's culture so descriptions display
            // correctly in right-to-left languages.
            builder.AddAttribute(21, "dir", Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft ? "rtl" : "ltr");
            // The loader replaces the type description only when none is known and a refresh is
            // running.
            if (string.IsNullOrWhiteSpace(_warrantyStatusInfo?.WarrantyTypeDescription) && Refreshing)
            {
                builder.OpenComponent<Loader>(22);
                builder.AddComponentParameter(23, nameof(Loader.Type), LoaderType.InlineLightSmall);
                builder.AddComponentParameter(24, nameof(Loader.Class), "ms-2");
                builder.CloseComponent();
            }
            else
            {
                builder.AddContent(25, _warrantyStatusInfo?.WarrantyTypeDescription);
            }

            builder.CloseElement();
        };
    }

    /// <summary>
    /// This renders the date label and is split out of the markup to avoid some rendering pipeline issues that require full BelraRo reload upon timer refresh
    /// </summary>
    protected RenderFragment RenderDateLabel
    {
        get => builder =>
        {
            builder.OpenElement(26, "span");
            builder.AddAttribute(27, "class", "value");
            // The loader condition checks the type description, the same test that RenderTypeValue
            // uses.
            if (string.IsNullOrWhiteSpace(_warrantyStatusInfo?.WarrantyTypeDescription) && Refreshing)
            {
                builder.OpenComponent<Loader>(28);
                builder.AddComponentParameter(29, nameof(Loader.Type), LoaderType.InlineLightSmall);
                builder.AddComponentParameter(30, nameof(Loader.Class), "ms-2");
                builder.CloseComponent();
            }
            else
            {
                // The label appears only when an end date exists; its text comes from the delegate
                // chosen by UpdateUiStatusVariables.
                if (_warrantyStatusInfo?.WarrantyEndDate is not null)
                {
                    string? label = _warrantyDateLabelText.Invoke();
                    builder.AddContent(31,
                        RemoveColonsFromLabels
                            ? label?.Replace(":", null as string)
                            : label);
                }
            }

            builder.CloseElement();
        };
    }

    /// <summary>
    /// This renders the end date label and is split out of the markup to avoid some rendering pipeline issues that require full BelraRo reload upon timer refresh
    /// </summary>
    protected RenderFragment RenderDateValue
    {
        get => builder =>
        {
            builder.OpenElement(32, "span");
            builder.AddAttribute(33, "class", "value");
            builder.AddAttribute(34, "dir", Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft ? "rtl" : "ltr");
            // The loader is added beside the date content rather than replacing it; with no end
            // date the content is null, so only the loader shows.
            if (_warrantyStatusInfo?.WarrantyEndDate is null && Refreshing)
            {
                builder.OpenComponent<Loader>(35);
                builder.AddComponentParameter(36, nameof(Loader.Type), LoaderType.InlineLightSmall);
                builder.AddComponentParameter(37, nameof(Loader.Class), "ms-2");
                builder.CloseComponent();
            }

            builder.AddContent(38,
                _warrantyStatusInfo?.WarrantyEndDate?.ToLocalizedLongDate());
            builder.CloseElement();
        };
    }

    #endregion
}
