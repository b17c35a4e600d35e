/*
 * Renders a mouse and touchpad troubleshooting panel: a localized problem message, a divider, an
 * AdditionalGuidance block and, only when HasInternetConnection is true, an AdditionalReferences
 * block that holds three reference links. Both blocks receive their child content as
 * RenderFragment delegates that point at the private render methods below, so that markup is built
 * when those components render it. Each link's click handler first awaits an interaction-tracking
 * call and then asks UrlHelper to open the matching web page. All visible text comes from the
 * injected SharedLocalizerService.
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

public class MouseTouchpadDragAndDropTroubleshooter : TroubleshooterBase
{
    #region RenderTree

    /// <summary>
    /// Sequence numbers 0–26 are fixed literals shared by this method and the fragment methods.
    /// Blazor's diff matches frames by them, so each must stay unique and constant for its
    /// position, and any new frame needs a fresh number.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder __builder)
    {
        __builder.OpenElement(0, "div");
        __builder.AddAttribute(1, "class", $"{{{S("d70c7794")}}} {{{S("b7bdea03")}}}");
        // A null value makes Blazor omit the attribute, so no hidden attribute appears when
        // HideFromScreenReader is false. When it is true, bool.ToString gives "True", which
        // ToLower turns into hidden="true".
        __builder.AddAttribute(2, "hidden", HideFromScreenReader ? HideFromScreenReader.ToString().ToLower() : null);
        __builder.AddContent(3, SharedLocalizerService.Localized.MouseMoveSensorMessage);
        __builder.CloseElement();
        __builder.AddMarkupContent(4, "<hr />");
        __builder.OpenComponent<AdditionalGuidance>(5);
        __builder.AddComponentParameter(6, "HideFromScreenReader", HideFromScreenReader);
        // The cast turns the method group into a RenderFragment, which AdditionalGuidance receives
        // as ChildContent and invokes with its own builder.
        __builder.AddAttribute(7, "ChildContent", (RenderFragment)RenderAdditionalGuidanceContent);
        __builder.CloseComponent();
        // Without a connection, the whole references block and its three links are skipped, and
        // sequence numbers 10–12 go unused in that render.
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
    /// Creates a new instance of <see cref="MouseTouchpadDragAndDropTroubleshooter"/>
    /// </summary>
    public MouseTouchpadDragAndDropTroubleshooter()
    {
    }

    #endregion

    #region Private Methods

    /// <summary>
    /// Numbers 8 and 9 continue the parent's numbering even though these frames land inside the
    /// AdditionalGuidance component's content.
    /// </summary>
    private void RenderAdditionalGuidanceContent(RenderTreeBuilder builder)
    {
        builder.OpenElement(8, "div");
        builder.AddContent(9, SharedLocalizerService.Localized.MouseTryDifferentMessage);
        builder.CloseElement();
    }

    /// <summary>
    /// Emits three ReferenceLink components separated by literal commas. The text fragments use
    /// numbers 16, 21 and 26, which sit inside each link's own range so that the numbering stays
    /// ordered.
    /// </summary>
    private void RenderAdditionalReferencesContent(RenderTreeBuilder builder)
    {
        builder.OpenComponent<ReferenceLink>(13);
        // Passing this as the receiver makes the component re-render once the async handler
        // completes.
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
        // nameof yields only the property name, for example
        // "WirelessMouseTroubleshootingLinkText", not the translated text, so the tracking call
        // gets the same key in every language.
        await EventTrackerService.TrackLinkClickAsync(ApplicationArea.Troubleshooter, new[] { nameof(SharedLocalizerService.Localized.WirelessMouseTroubleshootingLinkText) }, LocalizationKeys.Links.WirelessMouseTroubleshootingLinkText);
        // This runs only after tracking finishes, so an exception from the tracking call stops the
        // page from opening.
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
