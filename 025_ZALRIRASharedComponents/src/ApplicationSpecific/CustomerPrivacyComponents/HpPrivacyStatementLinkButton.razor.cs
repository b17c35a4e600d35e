/*
 * Code-behind for a link button that opens the privacy statement page and records the click under
 * the WhyThisRequest area. The button re-renders whenever the static internet-connection event
 * fires, and it unsubscribes from that event in Dispose.
 */
using ZALRIRA.SharedComponents.ApplicationSpecific.CommunityComponents;
using ZALRIRA.SharedLib.Enums;
using ZALRIRA.SharedLib.Helpers;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLocalizer;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using ToolFrameworkPackage;
using ToolFrameworkPackage.ManagedWifi;

namespace ZALRIRA.SharedComponents.ApplicationSpecific.CustomerPrivacyComponents;

public partial class HpPrivacyStatementLinkButton : IDisposable
{
    [Inject] private SharedLocalizerContext SharedLocalizerService { get; set; } = null!;
    [Inject] private IUiState UiState { get; set; } = null!;
    [Inject] private ILocalizeContext LocalizeContext { get; set; } = null!;
    [Inject] private UrlHelper _urlHelper { get; set; } = null!;
    [Inject] private IInteractionTrackerService EventTrackerService { get; set; } = null!;

    protected override void OnInitialized()
    {
        NetworkReady.InternetConnectionUpdated += NetworkReady_InternetConnectionUpdated;
    }

    private Task Request()
    {
        // With no internet connection, the click does nothing: no page opens and no event is
        // tracked.
        if (!NetworkReady.InternetConnected)
        {
            return Task.CompletedTask;
        }

        // The page opens before tracking starts, and the tracking task is returned unawaited so
        // the caller awaits it.
        _urlHelper.PopWebPagePrivacyStatement();
        return EventTrackerService.TrackButtonClickAsync(ApplicationArea.WhyThisRequest,
            [EventTrackerEvents.presspresspress.ToString()], EventTrackerEvents.presspresspress.ToString());
    }

    private async void NetworkReady_InternetConnectionUpdated(object? sender,
        bool connected)
    {
        // InvokeAsync keeps the re-render on the component's dispatcher whatever thread raises the
        // event.
        await InvokeAsync(StateHasChanged);
    }

    public void Dispose()
    {
        NetworkReady.InternetConnectionUpdated -= NetworkReady_InternetConnectionUpdated;
    }
}
