/*
 * Renders a placeholder card while offers are loading. It uses the same outer wrapper and the same
 * three CardHeader parameters as OfferCard, but the header has no title. The body holds a spinner
 * Loader labelled with the localized RelatedProductsLoading text, and the footer is empty. The
 * component keeps no state and handles no events, so it renders the same on every pass except when
 * the localized text changes.
 */
using ZALRIRA.SharedLib.Helpers;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLocalizer;
using ZALRIRA.StandardComponents.CardComponents;
using ZALRIRA.StandardComponents.LoaderComponents;
using Localization;
using Mastiff.Api.Models;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using ToolFrameworkPackage;

namespace ZALRIRA.StandardSkin.Components.RelatedProductsComponents
{
    public class OffersLoadingCard : ComponentBase
    {
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, StringTable.StringEntry13());
            builder.AddAttribute(1, StringTable.StringEntry14(), StringTable.StringEntry150());
            // The attribute without a value here uses a different string entry from OfferCard's
            // wrapper, so the two wrappers are not identical.
            builder.AddAttribute(2, StringTable.StringEntry153());
            // Unlike OfferCard, the card is always rendered, because there is no model to wait
            // for.
            builder.OpenComponent<Card>(3);
            builder.AddAttribute(4, StringTable.StringEntry2(), (RenderFragment)(cardBuilder =>
            {
                cardBuilder.OpenComponent<CardHeader>(5);
                cardBuilder.AddComponentParameter(6, StringTable.StringEntry57(), StringTable.StringEntry154());
                cardBuilder.AddComponentParameter(7, StringTable.StringEntry73(), StringTable.StringEntry155());
                cardBuilder.AddComponentParameter(8, StringTable.StringEntry156(), StringTable.StringEntry157());
                cardBuilder.CloseComponent();
                cardBuilder.AddMarkupContent(9, StringTable.StringEntry19());

                cardBuilder.OpenComponent<CardBody>(10);
                cardBuilder.AddAttribute(11, StringTable.StringEntry2(), (RenderFragment)(bodyBuilder =>
                {
                    bodyBuilder.OpenComponent<CardText>(12);
                    bodyBuilder.AddAttribute(13, StringTable.StringEntry2(), (RenderFragment)(textBuilder =>
                    {
                        textBuilder.OpenComponent<Loader>(14);
                        textBuilder.AddComponentParameter(15, StringTable.StringEntry158(), LoaderType.Spinner);
                        // The label is read from SharedLocalizerService on every render, so the
                        // text follows whatever Localized currently holds.
                        textBuilder.AddComponentParameter(16, StringTable.StringEntry159(), SharedLocalizerService.Localized.RelatedProductsLoading);
                        textBuilder.CloseComponent();
                    }));
                    bodyBuilder.CloseComponent();
                }));
                cardBuilder.CloseComponent();
                cardBuilder.AddMarkupContent(17, StringTable.StringEntry19());

                // The footer is opened with no child content, so the placeholder keeps the same
                // header, body and footer sequence of components as OfferCard.
                cardBuilder.OpenComponent<CardFooter>(18);
                cardBuilder.CloseComponent();
            }));
            builder.CloseComponent();
            builder.CloseElement();
        }

        [Inject]
        private IRelatedProductsService _relatedProductsService { get; set; }
        [Inject]
        private UrlHelper _urlHelper { get; set; }
        [Inject]
        private SharedLocalizerContext SharedLocalizerService { get; set; }
        [Inject]
        private IUiState UiState { get; set; }
        [Inject]
        private ILocalizeContext LocalizeContext { get; set; }
        [Inject]
        private IInteractionTrackerService EventTrackerService { get; set; }
    }
}
