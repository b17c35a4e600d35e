/*
 * Side drawer content whose download button opens the promotion service's download address in a
 * browser, then records the click with the event tracker.
 */
using ZALRIRA.SharedLib.Enums;
using ZALRIRA.SharedLib.Helpers;
using ZALRIRA.SharedLib.Interfaces.Services;
using Microsoft.AspNetCore.Components;

namespace ZALRIRA.SharedComponents.ApplicationSpecific.SideDrawerContentComponents
{
    /// <summary>
    /// The DocksAndDisplaysLauncherSideDrawer component definition.
    /// </summary>
    public partial class DocksAndDisplaysLauncherSideDrawer : ComponentBase
    {
        [Inject]
        private UrlHelper _urlHelper { get; set; }

        [Inject]
        private IDocksAndDisplaysPromotionService _docksAndDisplaysPromotionService { get; set; }

        private async Task DownloadButtonClick()
        {
            await _urlHelper.StartBrowser(_docksAndDisplaysPromotionService.DownloadURL);

            // Runs only after StartBrowser's task completes, so an exception there skips this
            // tracking call.
            await EventTrackerService.TrackLinkClickAsync(ApplicationArea.SideDrawer,
                new[] { "DocksAndDisplaysDownload" });
        }
    }
}
