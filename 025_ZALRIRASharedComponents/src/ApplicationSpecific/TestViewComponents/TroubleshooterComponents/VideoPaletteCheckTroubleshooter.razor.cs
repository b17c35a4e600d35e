/*
 * Renders the panel for a display adapter problem. It shows the DisplayAdapterProblemMessage text
 * in a div, a horizontal-rule markup block, and an AdditionalGuidance block holding the
 * ReconnectDisplayInstruction text. Unlike the other troubleshooters here, it renders no
 * references section and reads no HasInternetConnection value, so its output is the same online or
 * offline.
 */
using ZALRIRA.SharedComponents.ApplicationSpecific.TestViewComponents.AdditionalGuidanceComponents;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLocalizer;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace ZALRIRA.SharedComponents.ApplicationSpecific.TestViewComponents.TroubleshooterComponents;

public class VideoPaletteCheckTroubleshooter : TroubleshooterBase
{
    /// <summary>
    /// Localization context for the texts shown in this view.
    /// </summary>
    [Inject]
    private SharedLocalizerContext SharedLocalizerService { get; set; }

    /// <summary>
    /// <see cref="IUiState"/> service for raising state changes for UI notifications.
    /// </summary>
    [Inject]
    private IUiState UiState { get; set; }

    /// <summary>
    /// The <see cref="ToolFrameworkPackage.ILocalizeContext"/> instance for this view.
    /// </summary>
    [Inject]
    private ToolFrameworkPackage.ILocalizeContext LocalizeContext { get; set; }

    /// <summary>
    ///     <see cref="IInteractionTrackerService"/> instance to record interaction events.
    /// </summary>
    [Inject]
    private IInteractionTrackerService EventTrackerService { get; set; }
    #region Render methods
    /// <summary>
    /// Uses sequence numbers 0 to 9 only. No click handlers are created, so EventTrackerService is
    /// never called from this view.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder __builder)
    {
        __builder.OpenElement(0, PublicConstants.DIVELEMENT);
        // True gives the attribute the value "true"; false supplies null, so the attribute is left
        // out.
        __builder.AddAttribute(1,PublicConstants.TFND,PublicConstants.CSSCLASSVIEWCOMPONENT); __builder.AddAttribute(2,PublicConstants.ARIAHIDDEN, HideFromScreenReader   ? HideFromScreenReader.ToString().ToLower() : null);
        __builder.AddContent(3,SharedLocalizerService.Localized.DisplayAdapterProblemMessage);
        __builder.CloseElement();
        __builder.AddMarkupContent(4,PublicConstants.HORIZONTALRULEAMPNBSP);
        __builder.OpenComponent<AdditionalGuidance>(5);
        // The guidance block receives the same flag that sets the message div's attribute.
        __builder.AddComponentParameter(6, "HideFromScreenReader", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(HideFromScreenReader));
        __builder.AddAttribute(7, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)(__builder2 => {
            __builder2.OpenElement(8,PublicConstants.DIVELEMENT);
            __builder2.AddContent(9,SharedLocalizerService.Localized.ReconnectDisplayInstruction);
            __builder2.CloseElement();
        }));
        __builder.CloseComponent();
    }
    #endregion
}
