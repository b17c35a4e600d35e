using System.Diagnostics.CodeAnalysis;
using Microsoft.AspNetCore.Components;
using ZALRIRA.StandardComponents.IconComponents;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLocalizer;
using ToolFrameworkPackage;

namespace ZALRIRA.SharedComponents.ApplicationSpecific.TestViewComponents.AdditionalGuidanceComponents;

/// <summary>
/// Sets up a feedback component to consistently ensure any recommendations are listed with CSS styling in place.
/// </summary>
public partial class AdditionalGuidance : ComponentBase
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

    #region Parameters

    /// <summary>
    /// Html that will be placed at the bottom of the component.
    /// </summary>
    [Parameter] public RenderFragment ChildContent { get; [param: AllowNull] set; } = null!;
        
    /// <summary>
    /// Use this to make sure the screen reader skips the component body.  Defaults false
    /// </summary>
    [Parameter] public bool HideFromScreenReader { get; set; } = false;

    #endregion
}
