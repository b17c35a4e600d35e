using Microsoft.AspNetCore.Components;
using ZALRIRA.SharedComponents.ApplicationSpecific.DisplaySettingsComponents;
using ZALRIRA.StandardComponents.ModalComponents;
using ZALRIRA.SharedLib.Enums;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLocalizer;
using ToolFrameworkPackage;

namespace ZALRIRA.SharedComponents.ApplicationSpecific.TestViewComponents;

/// <summary>
/// Base class for Primary Application View
/// </summary>
public partial class CustomTestViewComponent : TestViewComponentBase
{
    #region Inject
        
    /// <summary>
    /// SP Config
    /// </summary>
    [Inject] private SharedLocalizerContext SharedLocalizerService { get; set; } = null!;

    /// <summary>
    /// UI State service (Injected)
    /// </summary>
    [Inject] private IUiState UiState { get; set; } = null!;
        
    /// <summary>
    /// String Localize Service (injected)
    /// </summary>
    [Inject] private ILocalizeContext LocalizeContext { get; set; } = null!;
        
    /// <summary>
    /// Helper methods for notifying the user tracking service
    /// </summary>
    [Inject] private IInteractionTrackerService EventTrackerService { get; set; } = null!;

    #endregion
}
