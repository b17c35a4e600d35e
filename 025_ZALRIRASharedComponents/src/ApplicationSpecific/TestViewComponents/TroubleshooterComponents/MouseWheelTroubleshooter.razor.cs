/*
 * Renders the troubleshooting panel for a mouse problem. It shows the MoustButtonProblemMessage
 * text in a div, a horizontal-rule markup block, and an AdditionalGuidance component wrapping the
 * MouseTryDifferentMessage text. Only while HasInternetConnection is true, it adds an
 * AdditionalReferences component with three ReferenceLink entries. One HideFromScreenReader flag
 * drives the div's hidden attribute and is passed to both child components. Each link's click
 * handler first awaits an interaction-tracking record and then calls its own UrlHelper method.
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
/// Only BuildRenderTree is overridden here. HideFromScreenReader, HasInternetConnection and
/// UrlHelper are used but not declared in this class, so their values come from outside it.
/// </summary>
public class MouseWheelTroubleshooter : TroubleshooterBase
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
    /// Emits render frames directly. Every sequence number is a fixed literal that rises in source
    /// order, including those inside the nested ChildContent fragments, so the renderer can match
    /// frames between renders when the HasInternetConnection branch appears or disappears. New
    /// frames need unique literal numbers, not computed ones.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder __builder)
    {
        __builder.OpenElement(0, PublicConstants.DIVELEMENT);
        // With HideFromScreenReader true, the attribute named by ARIAHIDDEN gets "true"
        // (bool.ToString() gives "True", then it is lowered). With false it gets null, which makes
        // the renderer leave the attribute off instead of writing "false".
        __builder.AddAttribute(1,PublicConstants.TFND,PublicConstants.CSSCLASSVIEWCOMPONENT); __builder.AddAttribute(2,PublicConstants.ARIAHIDDEN, HideFromScreenReader   ? HideFromScreenReader.ToString().ToLower() : null);
        __builder.AddContent(3,SharedLocalizerService.Localized.MoustButtonProblemMessage);
        __builder.CloseElement();
        // AddMarkupContent inserts the constant as raw markup, so it is not escaped the way the
        // AddContent text is.
        __builder.AddMarkupContent(4,PublicConstants.HORIZONTALRULEAMPNBSP);
        __builder.OpenComponent<AdditionalGuidance>(5);
        // TypeCheck only forces the argument to be a bool at compile time and passes the value
        // through unchanged.
        __builder.AddComponentParameter(6, "HideFromScreenReader", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(HideFromScreenReader));
        __builder.AddAttribute(7, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)(__builder2 => {
            __builder2.OpenElement(8,PublicConstants.DIVELEMENT);
            __builder2.AddContent(9,SharedLocalizerService.Localized.MouseTryDifferentMessage);
            __builder2.CloseElement();
        }));
        __builder.CloseComponent();
        // With no connection the panel ends after the guidance block, and no links, callbacks or
        // tracking handlers are created.
        if (HasInternetConnection)
        {
            __builder.OpenComponent<AdditionalReferences>(10);
            __builder.AddComponentParameter(11, "HideFromScreenReader", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(HideFromScreenReader));
            __builder.AddAttribute(12, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment) (__builder2 => {
                __builder2.OpenComponent<ReferenceLink>(13);
                // Create binds the handler to this component as its receiver. The lambda takes no
                // parameters, so the MouseEventArgs supplied on click is ignored.
                __builder2.AddComponentParameter(14, "OnLinkClicked", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.EventCallback<Microsoft.AspNetCore.Components.Web.MouseEventArgs>>(Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, async () => 
                {
                    // Tracking is awaited before the UrlHelper call, so the page call waits for
                    // the record and is skipped if TrackLinkClickAsync throws.
                    await EventTrackerService.TrackLinkClickAsync(ApplicationArea.RemoteControlAssessment, ["Howto fix mouse problems (wireless mouse)"], ExternalPageTypes.MicroCenter);
                    UrlHelper.PopWebPageTroubleshootingMouseProblems();
                })));
                __builder2.AddAttribute(15, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment) (__builder3 => {
                    __builder3.AddContent(16,SharedLocalizerService.Localized.WirelessMouseTroubleshootingLinkText);
                }));
                __builder2.CloseComponent();
                // A literal line break separates consecutive links, and the surrounding whitespace
                // is kept as part of this markup frame.
                __builder2.AddMarkupContent(17, "\r\n                <br>\r\n                ");
                __builder2.OpenComponent<ReferenceLink>(18);
                __builder2.AddComponentParameter(19, "OnLinkClicked", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.EventCallback<Microsoft.AspNetCore.Components.Web.MouseEventArgs>>(Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, async () => 
                {
                    await EventTrackerService.TrackLinkClickAsync(ApplicationArea.RemoteControlAssessment, ["Howto fix mouse problems (wired mouse)"], ExternalPageTypes.MicroCenter);
                    UrlHelper.PopWebPageTroubleshootingMouseProblem2();
                })));
                __builder2.AddAttribute(20, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment) (__builder3 => {
                    __builder3.AddContent(21,SharedLocalizerService.Localized.WiredMouseTroubleshootingLinkText);
                }));
                __builder2.CloseComponent();
                __builder2.AddMarkupContent(22, "\r\n                <br>\r\n                ");
                // The third link follows the same pattern with its own label, UrlHelper method and
                // text. No break follows it because it is the last entry.
                __builder2.OpenComponent<ReferenceLink>(23);
                __builder2.AddComponentParameter(24, "OnLinkClicked", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.EventCallback<Microsoft.AspNetCore.Components.Web.MouseEventArgs>>(Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, async () => 
                {
                    await EventTrackerService.TrackLinkClickAsync(ApplicationArea.RemoteControlAssessment, ["Howto fix mouse problems (trackpad)"], ExternalPageTypes.MicroCenter);
                    UrlHelper.PopWebPageTroubleshootingMouseProblem3();
                })));
                __builder2.AddAttribute(25, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment) (__builder3 => {
                    __builder3.AddContent(26,SharedLocalizerService.Localized.TouchpadTroubleshootingLinkText);
                }));
                __builder2.CloseComponent();
            }));
            __builder.CloseComponent();
        }
    }
    #endregion
}
