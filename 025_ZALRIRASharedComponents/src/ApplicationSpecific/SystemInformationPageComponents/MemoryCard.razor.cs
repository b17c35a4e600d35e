using ZALRIRA.StandardComponents.CardComponents;
using ZALRIRA.StandardComponents.IconComponents;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLocalizer;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using ToolFrameworkPackage;

namespace ZALRIRA.SharedComponents.ApplicationSpecific.SystemInformationPageComponents;

/// <summary>
/// Represents the memory component-part of the system information
/// </summary>
public partial class MemoryCard : SystemInformationCardBase
{
    /// <inheritdoc />
    protected override void OnInitialized()
    {
        // The group header is shown only when two or more modules exist. With a single module it
        // stays hidden, and with none it stays hidden too. Count() enumerates the sequence once,
        // at initialisation.
        _showGroupHeader = SystemInfo.Memory.Count() > 1;
    }

    /// <summary>
    /// Set once in OnInitialized and not recomputed afterwards.
    /// </summary>
    private bool _showGroupHeader;

    /// <summary>
    /// Starts collapsed, so the maximum speed note is hidden until toggled.
    /// </summary>
    private bool _showMainDescription = false;
    
    private Task HandleToggleDescription()
    {
        _showMainDescription = !_showMainDescription;
        // InvokeAsync marshals the re-render onto the renderer's context.
        return InvokeAsync(StateHasChanged);
    }

    private Task HandleToggleDescriptionKeyDown(KeyboardEventArgs args)
    {
        // Only Enter toggles the note; any other key completes without change. ToLower uses the
        // current culture.
        return args.Key.ToLower() switch
        {
            "enter" => HandleToggleDescription(),
            _ => Task.CompletedTask
        };
    }
    
    #region Injections

    /// <summary>
    /// The service for general localisation
    /// </summary>
    [Inject]
    private SharedLocalizerContext SharedLocalizerService { get; set; } = null!;

    /// <summary>
    /// The state for the general UI settings like filters, avatar component options, etc.
    /// </summary>
    [Inject]
    private IUiState UiState { get; set; } = null!;

    /// <summary>
    /// Provides localisation abstractions.
    /// </summary>
    [Inject]
    private ILocalizeContext LocalizeContext { get; set; } = null!;

    /// <summary>
    /// The service for tracking events related to opening sub-pages of the application.
    /// </summary>
    [Inject]
    private ZALRIRA.SharedLib.Interfaces.Services.IInteractionTrackerService EventTrackerService { get; set; } = null!;

    #endregion
}
