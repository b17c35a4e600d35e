/*
 * Shows a chat support card whose click opens a chat web page and records the click, unless the UI
 * state blocks navigation. The card re-renders when the tab index or language changes in either
 * injected state object, and on every internet connection update. OnInitialized attaches these
 * handlers and Dispose detaches them, so the component must be disposed to stop receiving events.
 */
using System.ComponentModel;
using ZALRIRA.SharedLib.Enums;
using ZALRIRA.SharedLib.Helpers;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLocalizer;
using ZALRIRA.StandardComponents.NetworkComponents;
using ZALRIRA.StandardComponents.ButtonComponents;
using ZALRIRA.StandardComponents.CardComponents;
using ZALRIRA.StandardComponents.IconComponents;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using ToolFrameworkPackage.ManagedWifi;
using Interfaces;
using ToolFrameworkPackage;
namespace ZALRIRA.SharedComponents.ApplicationSpecific.SupportOptionsComponents;
public partial class ChatCard:ComponentBase, IDisposable
{
    [Parameter] public ApplicationArea ParentArea { get; set; } = ApplicationArea.SupportOptionsPage;
    /// <summary>
    /// Context object for accessing localized strings. Provides access to
    /// culture-specific text resources used throughout the component.
    /// </summary>
    [Inject] private SharedLocalizerContext SharedLocalizerService { get; set; } = null!;
    [Inject] private IUiState UiState { get; set; } = null!;
    [Inject] private ILocalizeContext LocalizeContext { get; set; } = null!;
    [Inject] private UrlHelper UrlHelper { get; set; } = null!;
    [Inject] private IPreferencesState PreferencesState { get; set; } = null!;
    [Inject] private IInteractionTrackerService EventTrackerService { get; set; } = null!;
    [Inject] private NetworkReady _networkReady { get; set; } = null!;
    protected override void OnInitialized()
    {
        PreferencesState.PropertyChanged += OnPreferenceStateChanged;
        UiState.PropertyChanged += OnPreferenceStateChanged;
        // This event is reached through the NetworkReady type itself, not the injected instance,
        // and Dispose removes this handler from it.
        NetworkReady.InternetConnectionUpdated += OnNetworkConnectionChanged;
    }

    private async void OnPreferenceStateChanged(object? sender, PropertyChangedEventArgs? e)
    {
        // One handler serves both state objects, so only these two property names cause a render.
        // A null argument gives a null name and is ignored. InvokeAsync runs the render on the
        // component's dispatcher, since the event may be raised on another thread.
        if (e?.PropertyName == nameof(UiState.TabIndexToUse) || e?.PropertyName == nameof(PreferencesState.Language))
            await InvokeAsync(StateHasChanged);

    }

    private Task OpenChatAsync()
    {
        // While navigation is prevented, the page is not opened and the click is not tracked.
        if (UiState.PreventNav) return Task.CompletedTask;
        UrlHelper.PopWebPageChatNow();
        // nameof gives the fixed member names "Chat" and "ChatNow", so the tracked labels stay the
        // same whatever language is chosen.
        return EventTrackerService.TrackButtonClickAsync(ParentArea, [nameof(SharedLocalizerService.English.Chat)], nameof(SharedLocalizerService.Localized.ChatNow));
    }

    private async void OnNetworkConnectionChanged(object? sender, bool isConnected)
    {
        // Renders on every update and does not read the isConnected value.
        await InvokeAsync(StateHasChanged);
    }
    public void Dispose()
    {
        PreferencesState.PropertyChanged -= OnPreferenceStateChanged;
        UiState.PropertyChanged -= OnPreferenceStateChanged;
        NetworkReady.InternetConnectionUpdated -= OnNetworkConnectionChanged;
    }
}
