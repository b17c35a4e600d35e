/*
 * Code-behind for a battery tab deriving from BaseTab, with the shared localizer and system
 * information injected.
 */
using ZALRIRA.SharedLocalizer;
using Microsoft.AspNetCore.Components;
using ToolFrameworkPackage;



namespace ZALRIRA.LegacySkin.Pages.Information
{
    public partial class BatteryTab: BaseTab
    {
        [Inject] private SharedLocalizerContext SharedLocalizerService { get; set; }
        [Inject] private ISystemInfo SystemInfo { get; set; }
    }
}
