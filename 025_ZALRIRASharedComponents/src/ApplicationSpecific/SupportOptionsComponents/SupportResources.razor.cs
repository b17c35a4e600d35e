/*
 * Backs a support options panel by waiting for a background-loaded settings object and subscribing
 * to its change notifications, so the view re-renders when repair settings change. It also exposes
 * two flags for the markup and three click handlers, each of which opens a support web page
 * through UrlHelper and returns the task that records the click. The subscription made in
 * OnInitializedAsync is removed in Dispose.
 */
#nullable enable
#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member
using System.ComponentModel;
using ZALRIRA.SharedLib.Enums;
using ZALRIRA.SharedLib.Extensions;
using ZALRIRA.SharedLib.Helpers;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLocalizer;
using Microsoft.AspNetCore.Components;
using ToolFrameworkPackage;

namespace ZALRIRA.SharedComponents.ApplicationSpecific.SupportOptionsComponents;

public partial class SupportResources : IDisposable
{
    #region Injected Properties
    [Inject]
    private SharedLocalizerContext SharedLocalizerService { get; set; } = default!;
    [Inject]
    private IPreferencesState PreferencesState { get; set; } = default!;
    [Inject]
    private IUiState UiState { get; set; } = default!;
    [Inject]
    private ILocalizeContext LocalizeContext { get; set; } = default!;
    [Inject]
    private ISystemInformation SystemInformation { get; set; } = default!;
    [Inject]
    private global::Interfaces.IUpdateService UpdateService { get; set; } = default!;
    [Inject]
    private UrlHelper UrlHelper { get; set; } = default!;
    [Inject]
    private IInteractionTrackerService EventTrackerService { get; set; } = null!;

    [Inject] private BackgroundInit<global::Interfaces.ISettings> SettingsBgInit { get; set; } = default!;
    /// <summary>
    /// Null until the background initialization completes; RepairModeActive and Dispose both
    /// tolerate that.
    /// </summary>
    private global::Interfaces.ISettings? _settings;
    #endregion Injected Properties

    #region Life-cycle
    protected override async Task OnInitializedAsync()
    {
        // The subscription starts only once an instance is available, after this await completes.
        _settings = await SettingsBgInit.Instance;
        _settings.PropertyChanged += OnSettingsPropertyChanged;
    }

    public void Dispose()
    {
        // The component can be disposed before the await above finishes, in which case there is
        // nothing to unsubscribe.
        if (_settings != null)
        {
            _settings.PropertyChanged -= OnSettingsPropertyChanged;
        }
    }
    #endregion Life-cycle

    #region Single-use boolean properties
    private bool RepairModeActive => _settings?.RepairMode ?? false;

    /// <summary>
    /// Prefers the born-on date and consults the BIOS date only when the born-on string is empty or
    /// fails to parse; a born-on date in 2018 returns false whatever the BIOS date is.
    /// </summary>
    private bool ProductBornOnOrAfter2019
    {
        get
        {
            var bornOnDate = SystemInformation.BornOnDate;
            if (!string.IsNullOrEmpty(bornOnDate) && DateTime.TryParse(bornOnDate, out var bornOnDateTime))
            {
                return bornOnDateTime.Year >= 2019;
            }

            var biosDate = SystemInformation.BiosDate;
            return !string.IsNullOrEmpty(biosDate) && DateTime.TryParse(biosDate, out var biosDateTime) && biosDateTime.Year >= 2019;
        }
    }
    #endregion Single-use boolean properties

    #region Private Methods
    /// <summary>
    /// InvokeAsync moves the re-render onto the renderer's context because the event may be raised
    /// on another thread; other property names are ignored.
    /// </summary>
    private async void OnSettingsPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName is nameof(_settings.RepairMode) or nameof(_settings.OpticareRepair))
        {
            await InvokeAsync(StateHasChanged);
        }
    }

    private Task SmartSupportButtonClick()
    {
        UrlHelper.PopWebPageSmartHealthSupport();
        return EventTrackerService.TrackGeneralClick(ApplicationArea.SupportOptions, [nameof(Strings.SmartHealthSupport)]);
    }

    private Task CustomerSupportButtonClick()
    {
        UrlHelper.PopWebPageCustomerSupport();
        return EventTrackerService.TrackGeneralClick(ApplicationArea.SupportOptions, [nameof(Strings.CustomerSupport)]);
    }

    private Task VirtualAgentButtonClick()
    {
        UrlHelper.PopWebPageVirtualAgent(PreferencesState.ActiveLanguageCode);
        return EventTrackerService.TrackGeneralClick(ApplicationArea.SupportOptions, [nameof(Strings.VirtualAgent)]);
    }
    #endregion
}
