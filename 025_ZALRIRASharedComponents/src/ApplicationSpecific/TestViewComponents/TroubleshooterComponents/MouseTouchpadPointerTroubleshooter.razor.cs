/*
 * Shows a mouse button troubleshooting panel made of a localized message, a divider and an
 * AdditionalGuidance block, plus an AdditionalReferences block that renders only while
 * HasInternetConnection is true. The private methods below supply the child content of those
 * blocks as RenderFragment delegates, and the guidance and reference markup is built when the
 * child components invoke them. Clicking any of the three reference links awaits a tracking call
 * before UrlHelper opens the related page. Every piece of visible text is read from the injected
 * SharedLocalizerService.
 */
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using ZALRIRA.SharedComponents.ApplicationSpecific.TestViewComponents.AdditionalGuidanceComponents;
using ZALRIRA.SharedComponents.ApplicationSpecific.TestViewComponents.AdditionalReferencesComponents;
using ZALRIRA.SharedLib.Enums;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLocalizer;
using ToolFrameworkPackage;

namespace ZALRIRA.SharedComponents.ApplicationSpecific.TestViewComponents.TroubleshooterComponents;

public class MouseTouchpadPointerTroubleshooter : TroubleshooterBase
{
    #region RenderTree

    /// <summary>
    /// The literal sequence numbers, 0 through 26 across this method and its fragments, let
    /// Blazor's diff pair frames between renders. Reordering or reusing them would confuse that
    /// matching.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder __builder)
    {
        __builder.OpenElement(0, "div");
        __builder.AddAttribute(1, "class", $"{{{S("d70c7794")}}} {{{S("b7bdea03")}}}");
        // Gives hidden="true" when HideFromScreenReader is set, because "True" is lowered by
        // ToLower. When it is not set, the null value leaves the attribute out entirely.
        __builder.AddAttribute(2, "hidden", HideFromScreenReader ? HideFromScreenReader.ToString().ToLower() : null);
        __builder.AddContent(3, SharedLocalizerService.Localized.MoustButtonProblemMessage);
        __builder.CloseElement();
        __builder.AddMarkupContent(4, "<hr />");
        __builder.OpenComponent<AdditionalGuidance>(5);
        __builder.AddComponentParameter(6, "HideFromScreenReader", HideFromScreenReader);
        __builder.AddAttribute(7, "ChildContent", (RenderFragment)RenderAdditionalGuidanceContent);
        __builder.CloseComponent();
        // When this is false, the references block is absent and numbers 10–26 are never emitted.
        if (HasInternetConnection)
        {
            __builder.OpenComponent<AdditionalReferences>(10);
            __builder.AddComponentParameter(11, "HideFromScreenReader", HideFromScreenReader);
            __builder.AddAttribute(12, "ChildContent", (RenderFragment)RenderAdditionalReferencesContent);
            __builder.CloseComponent();
        }
    }

    #endregion

    #region Fields and Properties

    [Inject]
    private SharedLocalizerContext SharedLocalizerService { get; set; }

    [Inject]
    private IUiState UiState { get; set; }

    [Inject]
    private ILocalizeContext LocalizeContext { get; set; }

    [Inject]
    private IInteractionTrackerService EventTrackerService { get; set; }

    #endregion

    #region Constructors

    /// <summary>
    /// Creates a new instance of <see cref="MouseTouchpadPointerTroubleshooter"/>
    /// </summary>
    public MouseTouchpadPointerTroubleshooter()
    {
    }

    #endregion

    #region Private Methods

    private void RenderAdditionalGuidanceContent(RenderTreeBuilder builder)
    {
        builder.OpenElement(8, "div");
        builder.AddContent(9, SharedLocalizerService.Localized.MouseTryDifferentMessage);
        builder.CloseElement();
    }

    /// <summary>
    /// Produces the three links in a fixed order, with commas between them. Each link gets its own
    /// click callback and text fragment, with text numbers 16, 21 and 26 nested inside the link
    /// ranges.
    /// </summary>
    private void RenderAdditionalReferencesContent(RenderTreeBuilder builder)
    {
        builder.OpenComponent<ReferenceLink>(13);
        // Using this as the callback receiver means the component re-renders after the handler's
        // task finishes.
        builder.AddComponentParameter(14, "OnLinkClicked", EventCallback.Factory.Create<MouseEventArgs>(this, OnWirelessMouseLinkClickAsync));
        builder.AddAttribute(15, "ChildContent", (RenderFragment)RenderWirelessMouseLinkText);
        builder.CloseComponent();
        builder.AddMarkupContent(17, ",");
        builder.OpenComponent<ReferenceLink>(18);
        builder.AddComponentParameter(19, "OnLinkClicked", EventCallback.Factory.Create<MouseEventArgs>(this, OnWiredMouseLinkClickAsync));
        builder.AddAttribute(20, "ChildContent", (RenderFragment)RenderWiredMouseLinkText);
        builder.CloseComponent();
        builder.AddMarkupContent(22, ",");
        builder.OpenComponent<ReferenceLink>(23);
        builder.AddComponentParameter(24, "OnLinkClicked", EventCallback.Factory.Create<MouseEventArgs>(this, OnTouchpadLinkClickAsync));
        builder.AddAttribute(25, "ChildContent", (RenderFragment)RenderTouchpadLinkText);
        builder.CloseComponent();
    }

    private void RenderWirelessMouseLinkText(RenderTreeBuilder builder)
    {
        builder.AddContent(16, SharedLocalizerService.Localized.WirelessMouseTroubleshootingLinkText);
    }

    private void RenderWiredMouseLinkText(RenderTreeBuilder builder)
    {
        builder.AddContent(21, SharedLocalizerService.Localized.WiredMouseTroubleshootingLinkText);
    }

    private void RenderTouchpadLinkText(RenderTreeBuilder builder)
    {
        builder.AddContent(26, SharedLocalizerService.Localized.TouchpadTroubleshootingLinkText);
    }

    private async Task OnWirelessMouseLinkClickAsync()
    {
        // The nameof array carries the property name, such as
        // "WirelessMouseTroubleshootingLinkText", rather than its localized value, so the recorded
        // identifier does not change with the language.
        await EventTrackerService.TrackLinkClickAsync(ApplicationArea.Troubleshooter, new[] { nameof(SharedLocalizerService.Localized.WirelessMouseTroubleshootingLinkText) }, LocalizationKeys.Links.WirelessMouseTroubleshootingLinkText);
        // Waits for tracking first, so the page opens only if that awaited call succeeds.
        UrlHelper.PopWebPageTroubleshootingMouseProblems();
    }

    private async Task OnWiredMouseLinkClickAsync()
    {
        await EventTrackerService.TrackLinkClickAsync(ApplicationArea.Troubleshooter, new[] { nameof(SharedLocalizerService.Localized.WiredMouseTroubleshootingLinkText) }, LocalizationKeys.Links.WiredMouseTroubleshootingLinkText);
        UrlHelper.PopWebPageTroubleshootingMouseProblem2();
    }

    private async Task OnTouchpadLinkClickAsync()
    {
        await EventTrackerService.TrackLinkClickAsync(ApplicationArea.Troubleshooter, new[] { nameof(SharedLocalizerService.Localized.TouchpadTroubleshootingLinkText) }, LocalizationKeys.Links.TouchpadTroubleshootingLinkText);
        UrlHelper.PopWebPageTroubleshootingMouseProblem3();
    }

    #endregion

}
