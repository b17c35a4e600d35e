/*
 * Gives the _Imports class four injected services: shared localizer, UI state, localization
 * context and interaction tracker. The framework sets them by property injection, and null! only
 * silences nullable warnings.
 */
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLocalizer;
using ZALRIRA.StandardComponents.IconComponents;
using Microsoft.AspNetCore.Components;
using ToolFrameworkPackage;

namespace ZALRIRA.SharedComponents;

public partial class _Imports
{
    #region Services

    [Inject]
    private SharedLocalizerContext SharedLocalizerService { get; set; } = null!;

    [Inject]
    private IUiState UiState { get; set; } = null!;

    [Inject]
    private ILocalizeContext LocalizeContext { get; set; } = null!;

    [Inject]
    private IInteractionTrackerService EventTrackerService { get; set; } = null!;

    #endregion Services
}
