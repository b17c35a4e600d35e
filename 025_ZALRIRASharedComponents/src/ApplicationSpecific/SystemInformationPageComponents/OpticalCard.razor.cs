using ZALRIRA.StandardComponents.CardComponents;
using ZALRIRA.StandardComponents.IconComponents;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLocalizer;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using ToolFrameworkPackage;

namespace ZALRIRA.SharedComponents.ApplicationSpecific.SystemInformationPageComponents;

/// <summary>
/// Represents the optical card component-part of the system information
/// </summary>
public partial class OpticalCard : SystemInformationCardBase
{
    /// <inheritdoc />
    protected override void OnInitialized()
    {
        // The group header is shown only when two or more drives exist. With one drive or none it
        // stays hidden. Count() enumerates the sequence once, at initialisation.
        _showGroupHeader = SystemInfo.OpticalDrive.Count() > 1;
    }

    /// <summary>
    /// Set once in OnInitialized and not recomputed afterwards, so later drive changes leave it as
    /// it was.
    /// </summary>
    private bool _showGroupHeader;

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
