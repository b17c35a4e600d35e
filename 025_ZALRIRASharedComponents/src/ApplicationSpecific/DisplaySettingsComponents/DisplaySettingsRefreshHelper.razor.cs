/*
 * Forwards every property change raised by PreferencesState to the parent through
 * OnDoStateHasChanged, so the parent can refresh its display. The handler is attached in
 * OnInitialized and detached in Dispose.
 */
using Microsoft.AspNetCore.Components;

using System.ComponentModel;

namespace ZALRIRA.SharedComponents.ApplicationSpecific.DisplaySettingsComponents;

public class DisplaySettingsRefreshHelper : ComponentBase, System.IDisposable
{
    #region Dependency Injection

    [Inject]
    private ZALRIRA.SharedLib.Interfaces.State.IPreferencesState PreferencesState { get; init; }

    [Inject]
    private ZALRIRA.SharedLocalizer.SharedLocalizerContext SharedLocalizerService { get; init; }

    [Inject]
    private ZALRIRA.SharedLib.Interfaces.State.IUiState UiState { get; init; }

    [Inject]
    private ToolFrameworkPackage.ILocalizeContext LocalizeContext { get; init; }

    [Inject]
    private ZALRIRA.SharedLib.Interfaces.Services.IInteractionTrackerService EventTrackerService { get; init; }

    #endregion //Dependency Injection

    #region Parameter

    [Parameter]
    public EventCallback OnDoStateHasChanged { get; set; }

    #endregion //Parameter

    protected override void OnInitialized()
    {
        // The subscription is removed in Dispose when the component leaves the page.
        PreferencesState.PropertyChanged += PreferencesState_PropertyChanged;
    }

    public void Dispose()
    {
        // Detaching keeps PreferencesState from holding this component and calling its callback
        // after the component is disposed.
        PreferencesState.PropertyChanged -= PreferencesState_PropertyChanged;
    }

    /// <summary>
    /// The event delegate returns void, so the callback is awaited inside an async void handler.
    /// The changed property name in e is ignored, so any change triggers the callback.
    /// </summary>
    private async void PreferencesState_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // If the parent bound no callback, the event is ignored.
        if (OnDoStateHasChanged.HasDelegate)
        {
            // call the OnDoStateHasChaned delegate
            await OnDoStateHasChanged.InvokeAsync();
        }
    }
}
