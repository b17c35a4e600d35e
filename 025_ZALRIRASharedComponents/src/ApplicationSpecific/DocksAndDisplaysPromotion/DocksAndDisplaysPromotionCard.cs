/*
 * Shows a promotional card with a localized title, a description and a more-info button, built
 * from the Card, CardHeader, CardBody, CardFooter and Button components. Clicking the button runs
 * OpenPopup, which opens the side drawer with the docks and displays launcher content and then
 * records a link click for the home area. Nothing happens while navigation is prevented or while
 * the promotion service reports no URL.
 */
using ZALRIRA.SharedComponents.ApplicationSpecific.SideDrawerContentComponents;
using ZALRIRA.SharedLib.Enums;
using ZALRIRA.SharedLib.Helpers;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLocalizer;
using ZALRIRA.StandardComponents.ButtonComponents;
using ZALRIRA.StandardComponents.CardComponents;
using Microsoft.AspNetCore.Components;

namespace ZALRIRA.SharedComponents.ApplicationSpecific.DocksAndDisplaysPromotion
{
    public class DocksAndDisplaysPromotionCard : ComponentBase
    {
        /// <summary>
        /// Its Url acts as a gate in OpenPopup, where a null, empty or whitespace value makes the
        /// button do nothing.
        /// </summary>
        [Inject] private IDocksAndDisplaysPromotionService _docksAndDisplaysPromotionService { get; set; } = null!;
        [Inject] private UrlHelper _urlHelper { get; set; } = null!;
        /// <summary>
        /// Opens the drawer first and tracks the click only after the awaited open call returns;
        /// tracking runs whatever bool that call returns.
        /// </summary>
        private async Task  OpenPopup()
        {
            // Both conditions must hold; while UiState.PreventNav is true, the click is ignored
            // entirely, including the tracking.
            if (!UiState.PreventNav && !string.IsNullOrWhiteSpace(_docksAndDisplaysPromotionService.Url))
            {
                bool agreed = await UiState.OpenSideDrawerAsync(DocksAndDisplaysLauncherContent);
                // Records one click event name, passed as a single-element collection, against the
                // home area and the home page URL.
                await EventTrackerService.TrackLinkClickAsync(
                   ApplicationArea.Home,
                   [ClickEventNames.ButtonDocksAndDisplaysMoreInfo],
                   PageUrls.Home
                );
            }
        }
        /// <summary>
        /// Each read builds a new fragment that renders only the launcher side drawer component; it
        /// is static because it touches no instance state.
        /// </summary>
        private static RenderFragment DocksAndDisplaysLauncherContent =>
            builder =>
            {
                // The counter supplies sequence number 0 for the single component it opens.
                var i = 0;
                builder.OpenComponent<DocksAndDisplaysLauncherSideDrawer>(i++);
                builder.CloseComponent();
            };
        [Inject] private SharedLocalizerContext SharedLocalizerService { get; set; } = null!;

        [Inject] private IUiState UiState { get; set; } = null!;

        [Inject] private ToolFrameworkPackage.ILocalizeContext LocalizeContext { get; set; } = null!;
        
        [Inject] private IInteractionTrackerService EventTrackerService { get; set; } = null!;

        /// <summary>
        /// Each element and component gets a fixed sequence number that Blazor's diffing uses to
        /// match it across renders, so any added element needs a number not used elsewhere here.
        /// </summary>
        protected override void BuildRenderTree(
            Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder
        )
        {
            __builder.AddMarkupContent(0, "\n\n");
            __builder.OpenElement(1, "div");
            __builder.AddAttribute(2, "class", "m-3 h-25");
            // Scope attribute that Blazor CSS isolation matches for this card's styles.
            __builder.AddAttribute(3, "b-promocard");
            __builder.OpenComponent<Card>(4);
            // Content is passed as nested RenderFragment parameters: Card holds header, body and
            // footer, and each of these holds its own child content.
            __builder.AddAttribute(
                5,
                "ChildContent",
                (global::Microsoft.AspNetCore.Components.RenderFragment)(
                    __builder2 =>
                    {
                        __builder2.OpenComponent<CardHeader>(6);
                        __builder2.AddAttribute(
                            7,
                            "ChildContent",
                            (global::Microsoft.AspNetCore.Components.RenderFragment)(
                                __builder3 =>
                                {
                                    __builder3.OpenElement(8, "span");
                                    __builder3.AddAttribute(9, "b-promocard");
                                    // The title is localized text wrapped in a span inside the
                                    // header.
                                    __builder3.AddContent(
                                        10,
                                        SharedLocalizerService.Localized.DocksAndDisplaysPromotionTitle
                                    );
                                    __builder3.CloseElement();
                                }
                            )
                        );
                        __builder2.CloseComponent();
                        __builder2.AddMarkupContent(11, "\n\n        ");
                        __builder2.OpenComponent<CardBody>(12);
                        __builder2.AddAttribute(
                            13,
                            "ChildContent",
                            (global::Microsoft.AspNetCore.Components.RenderFragment)(
                                __builder3 =>
                                {
                                    __builder3.OpenComponent<CardText>(14);
                                    __builder3.AddAttribute(
                                        15,
                                        "ChildContent",
                                        (global::Microsoft.AspNetCore.Components.RenderFragment)(
                                            __builder4 =>
                                            {
                                                // The description is added as plain localized
                                                // content inside CardText.
                                                __builder4.AddContent(
                                                    16,
                                                    SharedLocalizerService
                                                        .Localized
                                                        .DocksAndDisplaysPromotionDescription
                                                );
                                            }
                                        )
                                    );
                                    __builder3.CloseComponent();
                                }
                            )
                        );
                        __builder2.CloseComponent();
                        __builder2.AddMarkupContent(17, "\n\n        ");
                        __builder2.OpenComponent<CardFooter>(18);
                        __builder2.AddAttribute(
                            19,
                            "ChildContent",
                            (global::Microsoft.AspNetCore.Components.RenderFragment)(
                                __builder3 =>
                                {
                                    // The button is configured with default layout, no style and
                                    // medium size before its label is supplied.
                                    __builder3.OpenComponent<Button>(20);
                                    __builder3.AddComponentParameter(21, "ButtonLayout", ButtonLayout.Default);
                                    // The callback is created with this component as receiver, so
                                    // Blazor re-renders the card after OpenPopup's task completes.
                                    __builder3.AddComponentParameter(
                                        22,
                                        "OnClick",
                                        (global::Microsoft.AspNetCore.Components.EventCallback<global::Microsoft.AspNetCore.Components.Web.MouseEventArgs>)
                                            global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<global::Microsoft.AspNetCore.Components.Web.MouseEventArgs>(
                                                this,
                                                OpenPopup
                                            )
                                    );
                                    __builder3.AddComponentParameter(
                                        23,
                                        "ButtonStyle",
                                        global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::ZALRIRA.StandardComponents.ButtonComponents.ButtonStyle>(
                                            ButtonStyle.None
                                        )
                                    );
                                    __builder3.AddComponentParameter(
                                        24,
                                        "ButtonSize",
                                        global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::ZALRIRA.StandardComponents.ButtonComponents.ButtonSize>(
                                            ButtonSize.Medium
                                        )
                                    );
                                    __builder3.AddAttribute(
                                        25,
                                        "ChildContent",
                                        (global::Microsoft.AspNetCore.Components.RenderFragment)(
                                            __builder4 =>
                                            {
                                                // The button label is the localized more-info text.
                                                __builder4.AddContent(26, SharedLocalizerService.Localized.MoreInfo);
                                            }
                                        )
                                    );
                                    __builder3.CloseComponent();
                                }
                            )
                        );
                        __builder2.CloseComponent();
                    }
                )
            );
            // Closes the Card component, then the wrapping div.
            __builder.CloseComponent();
            __builder.CloseElement();
        }
    }
}
