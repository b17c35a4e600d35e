/*
 * A routed page at /support. It sets the browser title to the localized "support options" label
 * followed by the application title. It then renders one container holding a header card with that
 * same label and, below it, the SupportResources component. The page has no state or logic of its
 * own, so every render produces the same structure, with only the localized strings able to
 * differ.
 */
using ZALRIRA.SharedComponents.ApplicationSpecific.SupportOptionsComponents;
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

[Route("/support")]
public class Support : ComponentBase
{
    protected override void BuildRenderTree(RenderTreeBuilder __builder)
    {
        // PageTitle receives three content pieces, so each localized string is read at render
        // time.
        __builder.OpenComponent<PageTitle>(0);
        __builder.AddAttribute(1, "ChildContent", (RenderFragment)((b) => {
            b.AddContent(2, SharedLocalizerService.Localized.SupportOptions);
            b.AddContent(3, " - ");
            b.AddContent(4, SharedLocalizerService.Localized.AppTitle);
        })
        );
        __builder.CloseComponent();
        __builder.AddMarkupContent(5, "\r\n");
        __builder.OpenElement(6, "div");
        __builder.AddAttribute(7, "class", StringTable.CachedText223());
        __builder.AddAttribute(8, StringTable.CachedText224());
        // The card holds only its header, and SupportResources is a sibling of the card inside the
        // same container. Moving it into the card would change the layout.
        __builder.OpenComponent<Card>(9);
        __builder.AddComponentParameter(10, "BackgroundStyle", StringTable.CachedText156());
        __builder.AddAttribute(11, "ChildContent", (RenderFragment)((b) => {
            b.OpenComponent<CardHeader>(12);
            // The inner lambda shadows b, so these calls target the header's content builder.
            b.AddAttribute(13, "ChildContent", (RenderFragment)((b) => {
                b.OpenElement(14, "span");
                b.AddAttribute(15, "class", "fw-medium");
                b.AddAttribute(16, "style", "color: var(--color-text-secondary);");
                b.AddAttribute(17, StringTable.CachedText224());
                b.AddContent(18, SharedLocalizerService.Localized.SupportOptions);
                b.CloseElement();
            }
            )
            );
            b.CloseComponent();
        }
        )
        );
        __builder.CloseComponent();
        // The markup content separates the header card from the resources list.
        __builder.AddMarkupContent(19, StringTable.CachedText104());
        __builder.OpenComponent<SupportResources>(20);
        __builder.CloseComponent();
        __builder.CloseElement();
    }

    /// <summary>
    /// The localizer supplies both the title text and the header label.
    /// </summary>
    [Inject]
    private SharedLocalizerContext SharedLocalizerService { get; set; } = default!;
    [Inject]
    private ILocalizeContext LocalizeContext { get; set; } = default!;
    [Inject]
    private IInteractionTrackerService EventTrackerService { get; set; } = default!;


}
