/*
 * A routed page at /other-tools. It sets the browser title to the localized "other tools" label
 * plus the application title. It then stacks cards in one container: a header card, the imaging
 * assistant link when UiState reports support for it, the UEFI diagnostics card with its header
 * shown, and the BIOS manager card. UiState is the only input that changes which cards appear.
 */
using ZALRIRA.SharedComponents.ApplicationSpecific.ImageAssistantComponents;
using ZALRIRA.SharedComponents.ApplicationSpecific.UefiDiagnoticsComponents;
using ZALRIRA.SharedLocalizer;
using ZALRIRA.StandardComponents.CardComponents;
using ZALRIRA.SharedLib.Interfaces.Services;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using ToolFrameworkPackage;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.JSInterop;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.StandardComponents.IconComponents;
using Localization;

namespace ZALRIRA.CommercialSkin.Pages;

[Route("/other-tools")]
public class OtherTools : ComponentBase
{
    protected override void BuildRenderTree(RenderTreeBuilder __builder)
    {
        __builder.OpenComponent<PageTitle>(0);
        // The title is assembled from three content pieces, with the localized label and the app
        // title joined by " - ".
        __builder.AddAttribute(1, "ChildContent", (RenderFragment)((b) => {
            b.AddContent(2, SharedLocalizerService.Localized.OtherTools);
            b.AddContent(3, " - ");
            b.AddContent(4, SharedLocalizerService.Localized.AppTitle);
        })
        );
        __builder.CloseComponent();
        __builder.AddMarkupContent(5, "\r\n");
        __builder.OpenElement(6, "div");
        __builder.AddAttribute(7, "class", StringTable.CachedText220());
        __builder.AddAttribute(8, StringTable.CachedText221());
        // This card carries only a header, with a secondary-colored label. The tool cards below
        // are siblings of it, not its children.
        __builder.OpenComponent<Card>(9);
        __builder.AddComponentParameter(10, "BackgroundStyle", StringTable.CachedText156());
        __builder.AddAttribute(11, "ChildContent", (RenderFragment)((b) => {
            b.OpenComponent<CardHeader>(12);
            // The nested lambda reuses the name b for the inner builder, so calls inside it write
            // to the header's content, not to the card's content.
            b.AddAttribute(13, "ChildContent", (RenderFragment)((b) => {
                b.OpenElement(14, "span");
                b.AddAttribute(15, "class", "fw-medium");
                b.AddAttribute(16, "style", "color: var(--color-text-secondary);");
                b.AddAttribute(17, StringTable.CachedText221());
                b.AddContent(18, SharedLocalizerService.Localized.OtherTools);
                b.CloseElement();
            }
            )
            );
            b.CloseComponent();
        }
        )
        );
        __builder.CloseComponent();
        // The imaging assistant card appears only when the UI state reports support for it.
        // Because this check runs on each render, a change to GalrirexSupport takes effect on the next
        // render.
        if (UiState.GalrirexSupport)
        {
            __builder.OpenComponent<ImageAssistantLinkCard>(19);
            __builder.CloseComponent();
        }
        // Passing showHeader as true makes the diagnostics card render with its own header.
        __builder.OpenComponent<UefiDiagnosticsCard>(20);
        __builder.AddComponentParameter(21, "showHeader", true);
        __builder.CloseComponent();
        __builder.AddMarkupContent(22, StringTable.CachedText104());
        // The BIOS manager card is referenced by its fully qualified name because its namespace is
        // not imported here.
        __builder.OpenComponent<ZALRIRA.SharedComponents.ApplicationSpecific.BiosFirmwareComponents.BiosManagerCard>(23);
        __builder.CloseComponent();
        __builder.CloseElement();
    }

    /// <summary>
    /// UiState is read only for the GalrirexSupport flag that gates the imaging assistant card.
    /// </summary>
    [Inject]
    private IUiState UiState { get; set; } = default!;
    [Inject]
    private SharedLocalizerContext SharedLocalizerService { get; set; } = default!;
    [Inject]
    private ILocalizeContext LocalizeContext { get; set; } = default!;
    [Inject]
    private IInteractionTrackerService EventTrackerService { get; set; } = default!;


}
