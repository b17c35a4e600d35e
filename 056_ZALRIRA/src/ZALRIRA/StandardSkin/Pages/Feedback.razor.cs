/*
 * Renders the page routed at /feedback. During initialization it records CustomerFeedback as the
 * active area in the shared UI state. It then builds a page title from localized strings and
 * places a customer feedback card, a chat card and a guided troubleshooting card inside one
 * wrapping element. After the first render, unless the UI state's PreventNav flag is set, it makes
 * a single JavaScript interop call.
 */
using Localization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using ZALRIRA.SharedComponents.ApplicationSpecific.FeedbackComponents;
using ZALRIRA.SharedComponents.ApplicationSpecific.SupportOptionsComponents;
using ZALRIRA.SharedLib.Enums;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLib.JsInterop;
using ZALRIRA.SharedLocalizer;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.StandardSkin.Components.CustomerSupportComponents;
using ToolFrameworkPackage;

namespace ZALRIRA.StandardSkin.Pages;

[Route("/feedback")]
public class Feedback : ComponentBase
{
    [Inject] private SharedLocalizerContext SharedLocalizerService { get; set; } = null!;
    [Inject] private IUiState UiState { get; set; } = null!;
    [Inject] private ILocalizeContext LocalizeContext { get; set; } = null!;
    [Inject] private IJSRuntime JsRuntime { get; set; } = null!;
    [Inject] private IInteractionTrackerService EventTrackerService { get; set; } = null!;

    protected override void OnInitialized()
    {
        // This runs before the first render, so anything that reads ActivePage while rendering
        // already sees this page's area.
        UiState.ActivePage = ApplicationArea.CustomerFeedback;
    }

    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        // firstRender limits the call to once per component instance. JS interop belongs here
        // because the rendered markup exists only after a render. When PreventNav is true, the
        // call is skipped entirely.
        if (firstRender && !UiState.PreventNav)
        {
            // With CancellationToken.None the call cannot be cancelled, and any failure propagates
            // as an exception from this override.
            await WinDiagsJsFunctions.O1L.Focus(JsRuntime, StringTable.StringEntry486(), false, CancellationToken.None);
        }
    }

    /// <summary>
    /// Blazor's diffing matches frames by these constant sequence numbers, 0 to 15. They must stay
    /// unique and ascending in source order, so any inserted frame needs its own new number.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PageTitle>(0);
        // The title fragment writes three content frames in order: the localized page name, a
        // string-table separator, then the localized app title.
        builder.AddAttribute(1, StringTable.StringEntry2(), (RenderFragment)(title =>
        {
            title.AddContent(2, SharedLocalizerService.Localized.Feedback);
            title.AddContent(3, StringTable.StringEntry111());
            title.AddContent(4, SharedLocalizerService.Localized.AppTitle);
        }));
        builder.CloseComponent();
        builder.AddMarkupContent(5, StringTable.StringEntry3());
        builder.OpenElement(6, StringTable.StringEntry105());
        builder.AddAttribute(7, StringTable.StringEntry14(), StringTable.StringEntry112());
        // The name-only overload adds a boolean attribute whose value is true.
        builder.AddAttribute(8, StringTable.StringEntry113());
        builder.OpenComponent<CustomerFeedbackCard>(9);
        builder.CloseComponent();
        builder.AddMarkupContent(10, StringTable.StringEntry59());
        builder.OpenComponent<ChatCard>(11);
        // Both support cards receive CustomerFeedback, the same area that OnInitialized stores in
        // UiState.
        builder.AddComponentParameter(12, StringTable.StringEntry110(), ApplicationArea.CustomerFeedback);
        builder.CloseComponent();
        builder.AddMarkupContent(13, StringTable.StringEntry59());
        builder.OpenComponent<GuidedTroubleshootingCard>(14);
        builder.AddComponentParameter(15, StringTable.StringEntry110(), ApplicationArea.CustomerFeedback);
        builder.CloseComponent();
        builder.CloseElement();
    }
}
