/*
 * Holds the opt-in state and click handling shared by privacy cards. On initialization it
 * subscribes to preference and UI state changes, loads preferences, then sets the opt-in from the
 * registry. Property changes are logged or turned into re-renders. Dispose removes both
 * subscriptions.
 */
using Interfaces;
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using ZALRIRA.SharedLib.Enums;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLib.Models.UserPreferencesModels;
using Microsoft.AspNetCore.Components;
using ZALRIRA.SharedLib.Helpers;

namespace ZALRIRA.SharedComponents.ApplicationSpecific.CustomerPrivacyComponents;

public class PrivacySettingsBaseComponent : ComponentBase, IDisposable
{
    /// <summary>
    /// These are the property names, from either state object, that cause a re-render when they
    /// change.
    /// </summary>
    private static readonly string[] _refreshProperties = {
        "PrivacyOptedIn", "PreventNav",
        "ShowSideDrawer", "ShowUnimplementedElements",
        "TabIndexToUse",
    };

    [Inject] private IUiState UiState { get; set; } = null!;
    [Inject] private IInteractionTrackerService EventTrackerService { get; set; } = null!;
    [Inject] protected IPreferencesState PreferencesState { get; set; } = null!;
    [Inject] protected IWindowsRegistry WindowsRegistry { get; set; } = null!;
    [Inject] protected UrlHelper UrlHelper { get; set; } = null!;

    /// <summary>
    /// The null-forgiving access assumes InitializeAsync has filled UserPreferences. OptedIn below
    /// instead returns false when it is null.
    /// </summary>
    protected UserPreferences UserPreferences => PreferencesState.UserPreferences!;

    protected bool OptedIn => PreferencesState.UserPreferences?.PrivacyOptedIn == true;

    protected override async Task OnInitializedAsync()
    {
        // The handlers are subscribed before InitializeAsync so that changes raised while it loads
        // are also seen.
        PreferencesState.PropertyChanged += HandleStatePropertyChanged;
        UiState.PropertyChanged += HandleStatePropertyChanged;
        await PreferencesState.InitializeAsync();
        // The registry is the source of truth on load, so it overwrites whatever the preferences
        // hold once InitializeAsync has run.
        UserPreferences.PrivacyOptedIn = WindowsRegistry.UserAgreedToPrivacyStatement;
    }

    /// <summary>
    /// This is async void because it matches the event delegate signature. PrivacyOptedIn is both
    /// tracked and in the refresh list, so one change logs an event and then re-renders.
    /// </summary>
    protected async void HandleStatePropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(UserPreferences.PrivacyOptedIn))
        {
            await EventTrackerService.TrackPrivacyOptInChangedAsync(newOptIn: OptedIn, "HandleStatePropertyChanged");
        }

        if (_refreshProperties.Contains(e.PropertyName))
        {
            // InvokeAsync runs StateHasChanged on the renderer's context, since the event may be
            // raised from elsewhere.
            await InvokeAsync(StateHasChanged);
        }
    }

    /// <summary>
    /// When on is null the value is inverted, for example false becomes true. When on is set, that
    /// value is used as is. The registry is then given the same value, so both stores agree.
    /// </summary>
    protected Task HandleToggleOptInStatus(bool? on = null)
    {
        UserPreferences.PrivacyOptedIn = on ?? !UserPreferences.PrivacyOptedIn;
        WindowsRegistry.UserAgreedToPrivacyStatement = UserPreferences.PrivacyOptedIn;
        return EventTrackerService.TrackButtonClickAsync(ApplicationArea.CustomerPrivacy,
            messages: new[] { $"Toggled Privacy Opt In status to {UserPreferences.PrivacyOptedIn}" },
            "HandleToggleOptInStatus");
    }

    protected Task HandleLearnMoreClicked()
    {
        UrlHelper.PopWebPagePrivacyStatement();
        return EventTrackerService.TrackButtonClickAsync(ApplicationArea.CustomerPrivacy,
            messages: new[] { "Lean more link clicked for Customer Privacy" },
            "HandleLearnMoreClicked");
    }

    /// <summary>
    /// Removing both handlers stops the state objects from calling into this component after it is
    /// gone.
    /// </summary>
    public void Dispose()
    {
        PreferencesState.PropertyChanged -= HandleStatePropertyChanged;
        UiState.PropertyChanged -= HandleStatePropertyChanged;
    }
}
