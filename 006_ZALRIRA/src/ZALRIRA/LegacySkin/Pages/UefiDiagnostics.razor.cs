/*
 * Code-behind for the /uefidiagnostics page. OpenHpWebsite first sets openingWebSite and then asks
 * the injected view model to open the website, while GoHome navigates back to the app root.
 */
using Interfaces;
using Microsoft.AspNetCore.Components;
using static ZALRIRA.SharedLocalizer.SharedLocalizerContext;
using Microsoft.AspNetCore.Components.Web;
using ZALRIRA.LegacySkin.Shared;

namespace ZALRIRA.LegacySkin.Pages
{
    [Route($"/uefidiagnostics")]
    public class UefiDiagnostics : ComponentBase
    {
        [Inject]
        private ViewModel Model { get; set; }

        [Inject]
        private NavigationManager NavigationManager { get; set; }
        [Inject]
        private IUefiService uefiService { get; set; }

        [Inject]
        private LocalizedContent Localizer { get; set; }

        public bool openingWebSite = false;
        public void OpenHpWebsite()
        {
            openingWebSite = true;
            
            Model.PopBrowseIxtaRixWebsite();
        }

        void GoHome()
        {
            NavigationManager.NavigateTo("", false, false);
        }
    }
}
