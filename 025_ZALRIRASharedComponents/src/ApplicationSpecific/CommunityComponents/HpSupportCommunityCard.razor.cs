/*
 * Code-behind for a support-community card: a request records an "ask the community" button click
 * and then opens the community web page. OnInitialized subscribes to property changes on the UI
 * and test state and to the static internet-connection event. The card re-renders when the UI
 * state reports "All" or when connectivity changes. Dispose removes all three handlers, so a
 * removed card no longer reacts to shared events.
 */
using ZALRIRA.SharedLib.Enums;
using ZALRIRA.SharedLib.Helpers;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLocalizer;
using Microsoft.AspNetCore.Components;
using System.ComponentModel;
using ToolFrameworkPackage;
using ToolFrameworkPackage.ManagedWifi;

namespace ZALRIRA.SharedComponents.ApplicationSpecific.CommunityComponents;

public partial class HpSupportCommunityCard : IDisposable
{
    [Inject] private SharedLocalizerContext SharedLocalizerService { get; set; } = null!;
    [Inject] private IUiState UiState { get; set; } = null!;
    [Inject] private ILocalizeContext LocalizeContext { get; set; } = null!;
    [Inject] private IInteractionTrackerService EventTrackerService { get; set; } = null!;

    [Inject] private ITestState TestState { get; set; } = null!;

    [Inject] private UrlHelper UrlHelper { get; set; } = null!;
    [Inject] private NetworkReady _networkReady { get; set; } = null!;

    /// <summary>
    /// Passed to the tracker as the area in which the click is recorded.
    /// </summary>
    [Parameter]
    public ApplicationArea ParentArea { get; set; }


    [Parameter]
    public bool HideIcon { get; set; } = false;

    protected override void OnInitialized()
    {
        TestState.PropertyChanged += ShowTestStatus;
        UiState.PropertyChanged += RefreshStates;

        NetworkReady.InternetConnectionUpdated += NetworkReady_InternetConnectionUpdated;
    }

    private async void RefreshStates(object? sender, PropertyChangedEventArgs e)
    {
        // Only the "All" property name triggers a re-render; other property changes are ignored
        // here.
        if (e.PropertyName == "All")
        {
            // InvokeAsync runs StateHasChanged on the component's dispatcher, which is required
            // when the event is raised outside that context.
            await InvokeAsync(StateHasChanged);
        }
    }

    private async void ShowTestStatus(object? sender, PropertyChangedEventArgs e)
    {
        await Task.CompletedTask;
    }

    private async Task Request()
    {
        // While PreventNav is set, the click is neither tracked nor opens the page.
        if (UiState.PreventNav)
        {
            return;
        }

        // Tracking is awaited before the page opens, so the click is recorded first.
        await EventTrackerService.TrackButtonClickAsync(ParentArea,
            [EventTrackerEvents.Ask_the_community.ToString()], EventTrackerEvents.Ask_the_community.ToString());
        UrlHelper.PopWebPageHpSupportCommunity();
    }

    private async void NetworkReady_InternetConnectionUpdated(object? sender, bool connected)
    {
        // Re-renders on every connectivity change, whatever the new value of connected.
        await InvokeAsync(StateHasChanged);
    }

    public void Dispose()
    {
        UiState.PropertyChanged -= RefreshStates;
        TestState.PropertyChanged -= ShowTestStatus;
        NetworkReady.InternetConnectionUpdated -= NetworkReady_InternetConnectionUpdated;
    }
}
