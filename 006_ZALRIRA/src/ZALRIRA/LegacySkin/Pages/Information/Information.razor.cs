/*
 * Builds the system-information page's list of tab titles from localized strings and tracks which
 * tab is selected. During initialization it always adds the system, processor, memory and storage
 * tabs. It then adds optical drive, battery and power supply tabs only when the system reports
 * such devices, and a thermal tab only when thermal support exists. Selection is held as the tab's
 * localized title, so the names and the current tab must come from the same localizer.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ZALRIRA.LegacySkin.Shared;
using ZALRIRA.SharedLocalizer;
using HPThermal;
using Microsoft.AspNetCore.Components;
using ToolFrameworkPackage;



namespace ZALRIRA.LegacySkin.Pages.Information
{

    [Route("/systeminformation")]
    public partial class Information
    {
        [Inject] IThermal Thermal { get; set; }
        [Inject] private ISystemInfo SystemInfo { get; set; }
        [Inject] private IPlatformInfo PlatformInfo { get; set; }
        [Inject] private SharedLocalizerContext SharedLocalizerService { get; set; }
        [Inject] private SharedLocalizerContext.LocalizedContent Localizer { get; set; }
        [Inject] private NavigationManager NavigationManager { get; set; }

        /// <summary>
        /// Holds the localized title of the selected tab, or null when none is selected.
        /// </summary>
        private string currentTab;

        /// <summary>
        /// Starts true and is cleared once the tab list has been built.
        /// </summary>
        public bool isLoading = true;

        private List<string> tabNames = new List<string>();
        /// <summary>
        /// Stores the chosen title and requests a re-render so the new selection is shown.
        /// </summary>
        public void NavToInfoPage(string tab)

        {
            currentTab = tab;
            StateHasChanged();
        }

        /// <summary>
        /// Clears the selection by setting the tab to null without requesting a re-render.
        /// </summary>
        private void HideInfoPage()
        {
            currentTab = null;
        }

        protected override async Task OnInitializedAsync()
        {
            // The System tab starts selected.
            currentTab = SharedLocalizerService.Localized.System;

            tabNames.Add(SharedLocalizerService.Localized.System);
            tabNames.Add(SharedLocalizerService.Localized.Processor);
            tabNames.Add(SharedLocalizerService.Localized.Memory);
            tabNames.Add(SharedLocalizerService.Localized.Storage);
            // Each optional tab appears only when its matching collection has at least one entry,
            // after the fixed tabs.
            if (SystemInfo.OpticalDrive.Any())
            {
                tabNames.Add(SharedLocalizerService.Localized.OpticalDrive);
            }
            if (SystemInfo.Battery.Any())
            {
                tabNames.Add(SharedLocalizerService.Localized.Battery);
            }
            if (SystemInfo.PowerSupply.Any())
            {
                tabNames.Add(SharedLocalizerService.Localized.PowerSupply);
            }
            if (Thermal.IsSupported)
            {
                tabNames.Add(SharedLocalizerService.Localized.Thermal);
            }

            isLoading = false;

            await base.OnInitializedAsync();
        }

    }
}
