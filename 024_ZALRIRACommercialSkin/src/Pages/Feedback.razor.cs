/*
 * A routed page at /feedback. It sets the browser title to the localized feedback label followed
 * by the application title, separated by " - ". It then places a CustomerFeedbackCard inside a
 * flex-column container. The page has no state of its own, so only changes in the localizer's
 * strings change its output.
 */
using ZALRIRA.SharedComponents.ApplicationSpecific.FeedbackComponents;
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

[Route("/feedback")]
public class Feedback : ComponentBase
{
    protected override void BuildRenderTree(RenderTreeBuilder __builder)
    {
        __builder.OpenComponent<PageTitle>(0);
        // The title is written as three separate content pieces, so each localized part is read at
        // render time.
        __builder.AddAttribute(1, "ChildContent", (RenderFragment)((a) => {
            a.AddContent(2, SharedLocalizerService.Localized.Feedback);
            a.AddContent(3, " - ");
            a.AddContent(4, SharedLocalizerService.Localized.AppTitle);
        })
        );
        __builder.CloseComponent();
        // The markup node only places a line break between the title and the container element.
        __builder.AddMarkupContent(5, "\r\n");
        __builder.OpenElement(6, "div");
        __builder.AddAttribute(7, "class", "container d-flex flex-column gap-4 w-100");
        __builder.AddAttribute(8, StringTable.CachedText217());
        __builder.OpenComponent<CustomerFeedbackCard>(9);
        __builder.CloseComponent();
        __builder.CloseElement();
    }

    /// <summary>
    /// The localizer supplies both title strings in BuildRenderTree.
    /// </summary>
    [Inject]
    private SharedLocalizerContext SharedLocalizerService { get; set; } = default!;
    [Inject]
    private ILocalizeContext LocalizeContext { get; set; } = default!;
    [Inject]
    private IInteractionTrackerService EventTrackerService { get; set; } = default!;


}
