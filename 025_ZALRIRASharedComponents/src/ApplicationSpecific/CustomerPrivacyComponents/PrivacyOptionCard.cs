/*
 * Renders the privacy card: a heading, a status line and a description that both follow the
 * inherited OptedIn flag, an optional learn-more link, and a footer button that flips the opt-in.
 * The render tree is built by hand from nested RenderFragment lambdas, one for each Card slot, so
 * every Open call must be closed inside the same fragment. Clicks go to the base class handlers
 * HandleToggleOptInStatus and HandleLearnMoreClicked. The base class subscriptions on the state
 * objects trigger the re-renders.
 */
using ZALRIRA.SharedComponents.ApplicationSpecific.LearnMoreLinkComponents;
using ZALRIRA.SharedLib.Enums;
using ZALRIRA.SharedLib.Helpers;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLocalizer;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLib.Models.UserPreferencesModels;
using Microsoft.AspNetCore.Components.Forms;
using ZALRIRA.StandardComponents.ButtonComponents;
using ZALRIRA.StandardComponents.CardComponents;
using ZALRIRA.SharedComponents.ApplicationSpecific.CustomerPrivacyComponents;
using ILocalizeContext = ToolFrameworkPackage.ILocalizeContext;

namespace ZALRIRA.SharedComponents.ApplicationSpecific.CustomerPrivacyComponents;

public class PrivacyOptionCard : PrivacySettingsBaseComponent {
    /// <summary>
    /// This attribute is added with no value to the wrapper div and the heading so that style rules
    /// keyed on this attribute still match these hand-built elements.
    /// </summary>
    private const string ScopeAttribute = "b-dbj3s9e7f3";

    [Inject] private SharedLocalizerContext SharedLocalizerService { get; set; } = null!;
    [Inject]
    private IUiState UiState { get; set; } = null!;

    [Inject]
    private ILocalizeContext LocalizeContext { get; set; } = null!;
    
    [Inject] private IInteractionTrackerService EventTrackerService { get; set; } = null!;

    /// <summary>
    /// Returns -1 while the side drawer is open, which takes the link and button out of keyboard
    /// tab order behind the drawer. Otherwise it passes through UiState.TabIndexToUse, which may be
    /// null.
    /// </summary>
    private int? TabIndex => UiState.ShowSideDrawer ? -1 : UiState.TabIndexToUse;

    /// <summary>
    /// Sequence numbers are fixed literals and increase through the method so the renderer can
    /// match frames between renders. Reusing or reordering them would make the diff confuse
    /// siblings.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "privacy-options-card-wrapper");
        builder.AddAttribute(2, ScopeAttribute);
        builder.OpenComponent<Card>(3);
        builder.AddAttribute(4, "AdditionalCssClass", "sys-info-card hp-privacy-card shared-card");
        // Every slot content is a RenderFragment that gets its own builder (card, header, body,
        // footer). Frames must be written to that builder and not to the outer one.
        builder.AddAttribute(5, "ChildContent", (RenderFragment)(card =>
        {
            card.OpenComponent<CardHeader>(6);
            card.AddAttribute(7, "AdditionalCssClass", "page-title");
            card.AddAttribute(8, "ChildContent", (RenderFragment)(header =>
            {
                header.OpenElement(9, "h3");
                header.AddAttribute(10, "role", "heading");
                header.AddAttribute(11, ScopeAttribute);
                header.AddContent(12, SharedLocalizerService.Localized.HpPrivacy);
                header.CloseElement();
            }));
            card.CloseComponent();
            // This whitespace markup between the card sections keeps the rendered spacing between
            // them.
            card.AddMarkupContent(13, "\r\n        ");

            card.OpenComponent<CardBody>(14);
            card.AddAttribute(15, "ChildContent", (RenderFragment)(body =>
            {
                body.OpenComponent<CardText>(16);
                body.AddAttribute(17, "AdditionalCssClass", "card-desc status-text font-bold allow-wrap");
                // The status line and the description both pick their text from OptedIn. For
                // example, with OptedIn true this line shows OptedInStatement and the next shows
                // OptOutBodyContent.
                body.AddAttribute(18, "ChildContent", (RenderFragment)(status =>
                    status.AddContent(19, OptedIn
                        ? SharedLocalizerService.Localized.OptedInStatement
                        : SharedLocalizerService.Localized.OptedOutStatement)));
                body.CloseComponent();
                body.AddMarkupContent(20, "\r\n            ");

                body.OpenComponent<CardText>(21);
                body.AddAttribute(22, "AdditionalCssClass", "card-desc allow-wrap");
                body.AddAttribute(23, "ChildContent", (RenderFragment)(description =>
                    description.AddContent(24, OptedIn
                        ? SharedLocalizerService.Localized.OptOutBodyContent
                        : SharedLocalizerService.Localized.OptInBodyContent)));
                body.CloseComponent();

                // The learn-more link is added only when ShowUnimplementedElements is false. That
                // flag is in the base class refresh list, so a change to it re-renders the card.
                if (!UiState.ShowUnimplementedElements)
                {
                    body.OpenComponent<LearnMoreCardLink>(25);
                    // Creating the callback with this as receiver makes Blazor re-render the
                    // component after HandleLearnMoreClicked finishes.
                    body.AddAttribute(26, "OnClick", EventCallback.Factory.Create(this, HandleLearnMoreClicked));
                    body.AddAttribute(27, "TabIndex", TabIndex);
                    body.AddAttribute(28, "AdditionalCssClass", "unimp");
                    body.CloseComponent();
                }
            }));
            card.CloseComponent();
            card.AddMarkupContent(29, "\r\n        ");

            card.OpenComponent<CardFooter>(30);
            card.AddAttribute(31, "ChildContent", (RenderFragment)(footer =>
            {
                footer.OpenComponent<Button>(32);
                footer.AddAttribute(33, "ButtonStyle", ButtonStyle.Secondary);
                footer.AddAttribute(34, "CssClass", "bordered-link");
                // The mouse argument is discarded and the handler is called with no value, so it
                // always inverts. If OptedIn is true, the label reads OptOut and a click sets
                // PrivacyOptedIn to false.
                footer.AddAttribute(35, "onclick",
                    EventCallback.Factory.Create<MouseEventArgs>(this, _ => HandleToggleOptInStatus()));
                footer.AddAttribute(36, "TabIndex", TabIndex);
                // The label shows the action the click will take, which is the opposite of the
                // current state.
                footer.AddAttribute(37, "ChildContent", (RenderFragment)(label =>
                    label.AddContent(38, OptedIn
                        ? SharedLocalizerService.Localized.OptOut
                        : SharedLocalizerService.Localized.OptIn)));
                footer.CloseComponent();
            }));
            card.CloseComponent();
        }));
        builder.CloseComponent();
        builder.CloseElement();
    }
}
