/*
 * Code-behind for a Blazor tab that extends BaseTab with injected services: the shared localizer
 * context, its localized content, and system information.
 */
using ZALRIRA.SharedLocalizer;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;
using System.Reactive.Linq;
using ToolFrameworkPackage;

namespace ZALRIRA.LegacySkin.Pages.Information;

public partial class PowerSupplyTab : BaseTab
{
    [Inject]
    private SharedLocalizerContext SharedLocalizerService { get; set; } = null!;
    /// <summary>
    /// A second localizer type, resolved from the container on its own rather than taken from
    /// SharedLocalizerService.
    /// </summary>
    [Inject]
    private SharedLocalizerContext.LocalizedContent Localizer { get; set; } = null!;
    
    [Inject]
    private ISystemInfo SystemInfo { get; set; } = null!;
    
}
