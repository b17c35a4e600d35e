/*
 * Code-behind for a Blazor tab that extends BaseTab with two injected services, a shared localizer
 * context and system information, set before initialization.
 */
using ZALRIRA.SharedLocalizer;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;
using System.Reactive.Linq;
using ToolFrameworkPackage;

namespace ZALRIRA.LegacySkin.Pages.Information;

public partial class OpticalTab : BaseTab
{
    [Inject]
    private SharedLocalizerContext SharedLocalizerService { get; set; } = null!;
    
    [Inject]
    private ISystemInfo SystemInfo { get; set; } = null!;
    
    
}
