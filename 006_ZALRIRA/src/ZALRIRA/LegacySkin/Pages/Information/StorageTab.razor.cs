/*
 * Blazor tab that, during initialization, awaits the hard-drive collection from the injected
 * system information, stores it and then clears a loading flag.
 */
using ZALRIRA.SharedLocalizer;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;
using System.Reactive.Linq;
using ZALRIRA.LegacySkin.Shared;
using ToolFrameworkPackage;

namespace ZALRIRA.LegacySkin.Pages.Information;

public partial class StorageTab : BaseTab
{
    [Inject]
    private SharedLocalizerContext.LocalizedContent Localizer { get; set; } = null!;
    
    [Inject]
    private SharedLocalizerContext SharedLocalizerService { get; set; } = null!;

    [Inject]
    
    private ISystemInfo SystemInfo { get; set; } = null!;

    /// <summary>
    /// Not injected, and null until the await in OnInitializedAsync completes, so read it only once
    /// Loading is false.
    /// </summary>
    private IInstanceDictionary<IHdd> Drive { get; set; } = null!;
    
    private bool Loading { get; set; } = true;

    protected override async Task OnInitializedAsync()
    {
        Drive = await SystemInfo.HardDriveTask;
        
        Loading = false;
    }
}
