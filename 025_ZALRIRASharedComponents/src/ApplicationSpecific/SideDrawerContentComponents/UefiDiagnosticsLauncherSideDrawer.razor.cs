/*
 * Side-drawer component that offers links to a website and a back action, and records each click
 * through the interaction tracker. It subscribes to the network-ready internet-connection event
 * when initialized and unsubscribes in Dispose. On each connectivity change it re-renders, so the
 * links' Disabled state follows whether the internet is connected. Both link fragments route
 * clicks to OpenHpWebsite, which acts only when connected. The link texts come from localized
 * templates filled with a fixed host string.
 */
using ManagedWifi = ToolFrameworkPackage.ManagedWifi;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using System.Threading.Tasks;
using ZALRIRA.SharedLib.Enums;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLocalizer;
using ZALRIRA.StandardComponents.ButtonComponents;
using ZALRIRA.StandardComponents.SideDrawerComponents;
using ToolFrameworkPackage;

namespace ZALRIRA.SharedComponents.ApplicationSpecific.SideDrawerContentComponents
{
    public partial class UefiDiagnosticsLauncherSideDrawer : SideDrawerContentBase
    {
        [Inject]
        private global::Interfaces.IUefiService UefiService { get; set; }

        [Inject]
        private ZALRIRA.SharedLib.Helpers.UrlHelper UrlHelper { get; set; }

        [Inject]
        private SharedLocalizerContext SharedLocalizerService { get; set; }

        [Inject]
        private IUiState UiState { get; set; }

        [Inject]
        private ILocalizeContext LocalizeContext { get; set; }

        [Inject]
        private IInteractionTrackerService EventTrackerService { get; set; }

        /// <summary>
        /// Set to true by OpenHpWebsite just before it asks UrlHelper to open the site.
        /// </summary>
        public bool _openingWebSite = false;

        /// <summary>
        /// This subscription pairs with the unsubscribe in Dispose. The event is reached through a
        /// type rather than an instance, so a handler left attached would keep this component
        /// referenced.
        /// </summary>
        protected override void OnInitialized()
        {
            ManagedWifi.NetworkReady.InternetConnectionUpdated += NetworkReady_InternetConnectionUpdated;
        }

        /// <summary>
        /// When offline, this does nothing, so a click on the link is ignored. When online, it
        /// records the click first, then sets the flag, then opens the site.
        /// </summary>
        public async Task OpenHpWebsite()
        {
            if (ManagedWifi.NetworkReady.InternetConnected)
            {
                await EventTrackerService.TrackButtonClickAsync(
                    ApplicationArea.DM, new[] { ClickEventsNames.OpenIxtaRixWebsite_UefiDiagnosticsLauncherSideDrawer }, "OpenDiagnosticsWebsite");
                _openingWebSite = true;
                UrlHelper.PopBrowseIxtaRixWebsite();
            }
        }

        /// <summary>
        /// Records the Back click, closes the drawer with true, then requests a re-render through
        /// InvokeAsync.
        /// </summary>
        private async Task CloseSideDrawer()
        {
            await EventTrackerService.TrackButtonClickAsync(
                ApplicationArea.DM, new[] { ClickEventsNames.NavigateToSendAppLogsSideDrawer_UefiDiagnosticsLauncherSideDrawer }, "Back");
            await UiState.CloseSideDrawerAsync(true);
            await InvokeAsync(StateHasChanged);
        }

        /// <summary>
        /// This drawer never blocks closing.
        /// </summary>
        public override Task<bool> CanCloseAsync()
        {
            return Task.FromResult(true);
        }
        
        /// <summary>
        /// The handler is async void because the event's delegate returns nothing. InvokeAsync
        /// moves StateHasChanged onto the renderer's context in case the event is raised on another
        /// thread.
        /// </summary>
        private async void NetworkReady_InternetConnectionUpdated(object sender, bool e)
        {
            await InvokeAsync(StateHasChanged);
        }

        /// <summary>
        /// Detaches the handler before base disposal, so a later connectivity change cannot call
        /// into a disposed component.
        /// </summary>
        public override void Dispose()
        {
            ManagedWifi.NetworkReady.InternetConnectionUpdated -= NetworkReady_InternetConnectionUpdated;
            base.Dispose();
        }

        /// <summary>
        /// The link is disabled while there is no internet connection. Its TabIndex is -1 while the
        /// drawer is hidden, which removes it from keyboard order, and null while the drawer is
        /// shown.
        /// </summary>
        private void RenderMoreInformationLink(RenderTreeBuilder builder)
        {
            builder.OpenComponent<LinkButton>(38);
            builder.AddComponentParameter(39, "Class", "diagnostics-website-link");
            builder.AddComponentParameter(40, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, OpenHpWebsite));
            builder.AddComponentParameter(41, "Disabled", !ManagedWifi.NetworkReady.InternetConnected);
            int? tabIndex = SideDrawer.Show ? null : -1;
            builder.AddComponentParameter(42, "TabIndex", tabIndex);
            builder.AddAttribute(43, "ChildContent", new RenderFragment(RenderMoreInformationLinkContent));
            builder.CloseComponent();
        }

        private void RenderMoreInformationLinkContent(RenderTreeBuilder builder)
        {
            // The fixed host string fills the first placeholder of the localized template.
            builder.AddContent(44, string.Format(SharedLocalizerService.Localized.MoreInformationAndUpdatesUrlTemplate, "www.diagnostics.example"));
        }

        /// <summary>
        /// Works like RenderMoreInformationLink but uses its own sequence range and install text.
        /// Both links share OpenHpWebsite and the same connectivity rules.
        /// </summary>
        private void RenderInstallLink(RenderTreeBuilder builder)
        {
            builder.OpenComponent<LinkButton>(73);
            builder.AddComponentParameter(74, "Class", "diagnostics-website-link");
            builder.AddComponentParameter(75, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, OpenHpWebsite));
            builder.AddComponentParameter(76, "Disabled", !ManagedWifi.NetworkReady.InternetConnected);
            int? tabIndex = SideDrawer.Show ? null : -1;
            builder.AddComponentParameter(77, "TabIndex", tabIndex);
            builder.AddAttribute(78, "ChildContent", new RenderFragment(RenderInstallLinkContent));
            builder.CloseComponent();
        }

        private void RenderInstallLinkContent(RenderTreeBuilder builder)
        {
            builder.AddContent(79, string.Format(SharedLocalizerService.Localized.UefiDiagnosticsInstallUrlTemplate, "www.diagnostics.example"));
        }

        private void RenderRunDiagnosticsButtonContent(RenderTreeBuilder builder)
        {
            builder.AddContent(120, SharedLocalizerService.Localized.RunDiagnosticsUefiButtonText);
        }

        private void RenderBackButtonContent(RenderTreeBuilder builder)
        {
            builder.AddContent(143, SharedLocalizerService.Localized.Back);
        }
    }
}
