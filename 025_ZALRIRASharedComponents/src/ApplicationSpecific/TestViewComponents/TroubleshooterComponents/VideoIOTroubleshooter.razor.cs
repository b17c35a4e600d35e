/*
 * Renders the VideoIO problem panel. It shows the VideoIOProblemMessage text in a div, a
 * horizontal-rule markup block, and an AdditionalGuidance block with the VideoIOGuidance01 text.
 * Only while HasInternetConnection is true, it adds one ReferenceLink inside an
 * AdditionalReferences block. The link's click awaits a tracking record and then calls
 * UrlHelper.PopWebPageVideoIODocuments. HideFromScreenReader sets the div's hidden attribute and
 * is also passed to both child components.
 */
using ZALRIRA.SharedComponents.ApplicationSpecific.TestViewComponents.AdditionalGuidanceComponents;
using ZALRIRA.SharedComponents.ApplicationSpecific.TestViewComponents.AdditionalReferencesComponents;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLocalizer;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using ZALRIRA.SharedLib.Enums;

namespace ZALRIRA.SharedComponents.ApplicationSpecific.TestViewComponents.TroubleshooterComponents;

/// <summary>
/// Same layout as UsbTroubleshooter, differing only in the localized texts, the tracked label and
/// the UrlHelper method it uses.
/// </summary>
public class VideoIOTroubleshooter : TroubleshooterBase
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
    /// Frames are numbered 0 through 16 with literal constants. The numbers inside the ChildContent
    /// lambdas continue the count, so each source position keeps a distinct, stable number across
    /// renders.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder __builder)
    {
        __builder.OpenElement(0, PublicConstants.DIVELEMENT);
        // With HideFromScreenReader true, the value is the lowered string "true". With false it is
        // null, and the attribute is dropped.
        __builder.AddAttribute(1,PublicConstants.TFND,PublicConstants.CSSCLASSVIEWCOMPONENT); __builder.AddAttribute(2,PublicConstants.ARIAHIDDEN, HideFromScreenReader   ? HideFromScreenReader.ToString().ToLower() : null);
        __builder.AddContent(3,SharedLocalizerService.Localized.VideoIOProblemMessage);
        __builder.CloseElement();
        // The rule is added as raw markup and sits as a sibling between the message div and the
        // guidance block, outside the div.
        __builder.AddMarkupContent(4,PublicConstants.HORIZONTALRULEAMPNBSP);
        __builder.OpenComponent<AdditionalGuidance>(5);
        __builder.AddComponentParameter(6, "HideFromScreenReader", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(HideFromScreenReader));
        __builder.AddAttribute(7, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)(__builder2 => {
            __builder2.OpenElement(8,PublicConstants.DIVELEMENT);
            __builder2.AddContent(9,SharedLocalizerService.Localized.VideoIOGuidance01);
            __builder2.CloseElement();
        }));
        __builder.CloseComponent();
        // HasInternetConnection is read on every render, so the references block and its tracking
        // callback appear or vanish as its value changes.
        if (HasInternetConnection)
        {
            __builder.OpenComponent<AdditionalReferences>(10);
            __builder.AddComponentParameter(11, "HideFromScreenReader", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(HideFromScreenReader));
            __builder.AddAttribute(12, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment) (__builder2 => {
                __builder2.OpenComponent<ReferenceLink>(13);
                // EventCallback.Factory.Create ties the async handler to this component, and the
                // handler does not use the MouseEventArgs.
                __builder2.AddComponentParameter(14, "OnLinkClicked", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.EventCallback<Microsoft.AspNetCore.Components.Web.MouseEventArgs>>(Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, async () =>
                {
                    // The UrlHelper call follows the awaited tracking call, so a failed tracking
                    // call also prevents it.
                    await EventTrackerService.TrackLinkClickAsync(ApplicationArea.RemoteControlAssessment, ["How to fix video I/O problems"], ExternalPageTypes.MicroCenter);
                    UrlHelper.PopWebPageVideoIODocuments();
                })));
                __builder2.AddAttribute(15, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment) (__builder3 => {
                    __builder3.AddContent(16,SharedLocalizerService.Localized.VideoIoTroubleshooting);
                }));
                __builder2.CloseComponent();
            }));
            __builder.CloseComponent();
        }
    }
    #endregion
}
