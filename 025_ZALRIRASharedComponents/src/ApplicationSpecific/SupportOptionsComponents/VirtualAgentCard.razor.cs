/*
 * Shows a virtual agent card only when the active language, or its prefix before the first hyphen,
 * is among UrlHelper's allowed virtual agent languages. It listens to UI state, preference state
 * and a static internet-connection event, re-rendering on each, and tells the parent through
 * OnShouldShowChanged when visibility flips. Its button opens the virtual agent page and records
 * the click unless navigation is prevented. All three subscriptions are made in OnInitialized and
 * removed in Dispose.
 */
#nullable enable
#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member
using System.ComponentModel;
using ZALRIRA.SharedLib.Enums;
using ZALRIRA.SharedLib.Extensions;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLocalizer;
using Microsoft.AspNetCore.Components;
using ToolFrameworkPackage;
using ToolFrameworkPackage.ManagedWifi;
using UrlHelper = ZALRIRA.SharedLib.Helpers.UrlHelper;

namespace ZALRIRA.SharedComponents.ApplicationSpecific.SupportOptionsComponents;

public partial class VirtualAgentCard : IDisposable
{
    #region Private Fields
    /// <summary>
    /// Last visibility reported to the parent; because it starts false, the first relevant change
    /// while ShouldShow is true reports true.
    /// </summary>
    private bool _prevShouldShow = false;
    #endregion Private Fields

    #region Properties - Injects
    [Inject]
    private SharedLocalizerContext SharedLocalizerService { get; set; } = default!;
    [Inject]
    private IUiState UiState { get; set; } = default!;
    [Inject]
    private IPreferencesState PreferencesState { get; set; } = default!;
    [Inject]
    private ILocalizeContext LocalizeContext { get; set; } = default!;
    [Inject]
    private UrlHelper UrlHelper { get; set; } = default!;
    [Inject]
    private NetworkReady _networkReady { get; set; } = default!;
    [Inject]
    private IInteractionTrackerService EventTrackerService { get; set; } = null!;
    #endregion Properties - Injects

    #region Properties - Parameters
    [Parameter]
    public EventCallback<bool> OnShouldShowChanged { get; set; }
    #endregion Properties - Parameters

    #region Properties - State
    /// <summary>
    /// Case-insensitive; for example "fr-CA" matches when only "fr" is listed, because the second
    /// check compares just the text before the first hyphen.
    /// </summary>
    public bool ShouldShow => UrlHelper.AllowedVirtualAgentLanguages.Contains(PreferencesState.ActiveLanguageCode, StringComparer.InvariantCultureIgnoreCase)
                              || UrlHelper.AllowedVirtualAgentLanguages.Contains(PreferencesState.ActiveLanguageCode.Split('-').First(),StringComparer.InvariantCultureIgnoreCase);
    #endregion Properties - State

    #region Life-cycle
    protected override void OnInitialized()
    {
        UiState.PropertyChanged += OnStatePropertyChanged;
        PreferencesState.PropertyChanged += OnStatePropertyChanged;
        NetworkReady.InternetConnectionUpdated += OnInternetConnectionUpdated;
    }

    public void Dispose()
    {
        PreferencesState.PropertyChanged -= OnStatePropertyChanged;
        UiState.PropertyChanged -= OnStatePropertyChanged;
        // NetworkReady's event is static, so skipping this would keep the component referenced
        // after it leaves the page.
        NetworkReady.InternetConnectionUpdated -= OnInternetConnectionUpdated;
    }
    #endregion Life-cycle

    #region Private Methods
    private async void OnStatePropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Both property changes re-render, but the parent is notified only when ShouldShow differs
        // from the last reported value.
        if (e.PropertyName == nameof(UiState.PreventNav) || e.PropertyName == nameof(PreferencesState.ActiveLanguage))
        {
            if (_prevShouldShow != ShouldShow)
            {
                _prevShouldShow = ShouldShow;
                if (OnShouldShowChanged.HasDelegate)
                {
                    await OnShouldShowChanged.InvokeAsync(ShouldShow);
                }
            }
            await InvokeAsync(StateHasChanged);
        }
    }

    private async void OnInternetConnectionUpdated(object? sender, bool connected)
    {
        // The connection flag is unused; the event only triggers a re-render.
        await InvokeAsync(StateHasChanged);
    }

    private Task TroubleshootingButtonClick()
    {
        // While navigation is prevented, the click does nothing and is not tracked.
        if (UiState.PreventNav)
        {
            return Task.CompletedTask;
        }

        UrlHelper.PopWebPageVirtualAgent(PreferencesState.ActiveLanguageCode);
        return EventTrackerService.TrackGeneralClick(ApplicationArea.SupportOptions, [nameof(Strings.VirtualAgent)]);
    }
    #endregion Private Methods
}
