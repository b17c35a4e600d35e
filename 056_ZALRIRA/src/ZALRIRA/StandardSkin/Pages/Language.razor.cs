/*
 * Renders the page routed at /language. It follows the same lifecycle as the feedback page: it
 * stores the Language area in UiState during initialization and makes a one-time JS interop call
 * after the first render unless PreventNav is set. The layout differs in two ways. A language
 * selection card comes first, followed by the chat and guided troubleshooting cards. A warranty
 * status card then closes the wrapping element.
 */
using Localization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using ZALRIRA.SharedComponents.ApplicationSpecific.LanguageComponents;
using ZALRIRA.SharedComponents.ApplicationSpecific.SupportOptionsComponents;
using ZALRIRA.SharedComponents.ApplicationSpecific.WarrantyStatusComponents;
using ZALRIRA.SharedLib.Enums;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLib.JsInterop;
using ZALRIRA.SharedLocalizer;
using ZALRIRA.StandardSkin.Components.CustomerSupportComponents;
using ToolFrameworkPackage;

namespace ZALRIRA.StandardSkin.Pages;

[Route("/language")]
public class Language : ComponentBase
{
    [Inject] private SharedLocalizerContext SharedLocalizerService { get; set; } = null!;
    [Inject] private IUiState UiState { get; set; } = null!;
    [Inject] private ILocalizeContext LocalizeContext { get; set; } = null!;
    [Inject] private IJSRuntime JsRuntime { get; set; } = null!;
    [Inject] private IInteractionTrackerService EventTrackerService { get; set; } = null!;

    protected override void OnInitialized()
    {
        // This is assigned before any render, so components that read ActivePage during this
        // page's first render get Language rather than the previous page's area.
        UiState.ActivePage = ApplicationArea.Language;
    }

    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        // The call runs at most once per instance, and only after markup exists. If
        // UiState.PreventNav is true, no interop call is made at all.
        if (firstRender && !UiState.PreventNav)
        {
            await WinDiagsJsFunctions.O1L.Focus(JsRuntime, StringTable.StringEntry486(), false, CancellationToken.None);
        }
    }

    /// <summary>
    /// Sequence numbers run from 0 to 17 in source order. Keep them constant and unique so that
    /// Blazor's diff can match frames across renders.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PageTitle>(0);
        // The title concatenates the localized Language string, a string-table separator and the
        // localized AppTitle.
        builder.AddAttribute(1, StringTable.StringEntry2(), (RenderFragment)(title =>
        {
            title.AddContent(2, SharedLocalizerService.Localized.Language);
            title.AddContent(3, StringTable.StringEntry111());
            title.AddContent(4, SharedLocalizerService.Localized.AppTitle);
        }));
        builder.CloseComponent();
        builder.AddMarkupContent(5, StringTable.StringEntry3());
        builder.OpenElement(6, StringTable.StringEntry105());
        builder.AddAttribute(7, StringTable.StringEntry14(), StringTable.StringEntry114());
        // This attribute has no value argument, so Blazor emits it as a boolean attribute set to
        // true.
        builder.AddAttribute(8, StringTable.StringEntry115());
        builder.OpenComponent<LanguageSelectionCard>(9);
        builder.CloseComponent();
        builder.AddMarkupContent(10, StringTable.StringEntry59());
        builder.OpenComponent<ChatCard>(11);
        // The chat and troubleshooting cards are given ApplicationArea.Language, which matches
        // what OnInitialized wrote to UiState.
        builder.AddComponentParameter(12, StringTable.StringEntry110(), ApplicationArea.Language);
        builder.CloseComponent();
        builder.AddMarkupContent(13, StringTable.StringEntry59());
        builder.OpenComponent<GuidedTroubleshootingCard>(14);
        builder.AddComponentParameter(15, StringTable.StringEntry110(), ApplicationArea.Language);
        builder.CloseComponent();
        builder.AddMarkupContent(16, StringTable.StringEntry59());
        // The warranty status card takes no parameters. It sits last inside the wrapper and is
        // preceded by the same string-table markup that separates the other cards.
        builder.OpenComponent<WarrantyStatusCard>(17);
        builder.CloseComponent();
        builder.CloseElement();
    }
}
