/*
 * Renders one offer as a card inside a wrapper element, or only the empty wrapper while Offer is
 * null. Both prices are formatted with the related-products service's country code and compared as
 * strings: if they differ, both are shown, and if they match, the offer's PrimaryText2 is shown
 * instead. The footer button gets the negation of NetworkReady.InternetConnected as a parameter,
 * and its click reports acceptance to the service before opening the offer URL. A handler added in
 * OnInitialized and removed in Dispose rerenders the card on each connection change, so that
 * parameter tracks the connection.
 */
using ZALRIRA.SharedLib.Helpers;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLocalizer;
using ZALRIRA.StandardComponents.ButtonComponents;
using ZALRIRA.StandardComponents.CardComponents;
using Localization;
using Mastiff.Api.Helpers;
using Mastiff.Api.Models;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using ToolFrameworkPackage;
using ToolFrameworkPackage.ManagedWifi;

namespace ZALRIRA.StandardSkin.Components.RelatedProductsComponents
{
    public class OfferCard : ComponentBase, IDisposable
    {
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // The sequence numbers given to the builder are fixed per source position so Blazor's
            // diffing can match frames between renders; they must stay literal constants rather
            // than be computed.
            builder.OpenElement(0, StringTable.StringEntry13());
            builder.AddAttribute(1, StringTable.StringEntry14(), StringTable.StringEntry150());
            builder.AddAttribute(2, StringTable.StringEntry151());
            if (Offer != null)
            {
                // Prices are compared only after formatting. For example, an IncartPrice and
                // StrikePrice of the same value produce the same input string, so the card falls
                // to the PrimaryText2 branch instead of showing a struck-through price.
                string currencyIncartPrice = CurrencyHelper.FormatCurrency(_relatedProductsService.CountryCode, Offer.IncartPrice.ToString());
                string currencyStrikePrice = CurrencyHelper.FormatCurrency(_relatedProductsService.CountryCode, Offer.StrikePrice.ToString());
                // Name and URL are copied into locals so the click lambda below captures the
                // values from this render rather than reading Offer later.
                string offerName = Offer.Name;
                string offerUrl = Offer.DisplayButtonURL;

                builder.OpenComponent<Card>(3);
                builder.AddAttribute(4, StringTable.StringEntry2(), (RenderFragment)(cardBuilder =>
                {
                    cardBuilder.OpenComponent<CardHeader>(5);
                    cardBuilder.AddComponentParameter(6, StringTable.StringEntry57(), StringTable.StringEntry154());
                    cardBuilder.AddComponentParameter(7, StringTable.StringEntry73(), StringTable.StringEntry155());
                    cardBuilder.AddComponentParameter(8, StringTable.StringEntry156(), StringTable.StringEntry157());
                    cardBuilder.AddAttribute(9, StringTable.StringEntry2(), (RenderFragment)(titleBuilder =>
                    {
                        titleBuilder.OpenElement(10, StringTable.StringEntry152());
                        titleBuilder.AddAttribute(11, StringTable.StringEntry151());
                        titleBuilder.AddContent(12, Offer.DisplayTitle);
                        titleBuilder.CloseElement();
                    }));
                    cardBuilder.CloseComponent();
                    cardBuilder.AddMarkupContent(13, StringTable.StringEntry19());

                    cardBuilder.OpenComponent<CardBody>(14);
                    cardBuilder.AddAttribute(15, StringTable.StringEntry2(), (RenderFragment)(bodyBuilder =>
                    {
                        bodyBuilder.OpenComponent<CardText>(16);
                        bodyBuilder.AddAttribute(17, StringTable.StringEntry2(), (RenderFragment)(textBuilder =>
                        {
                            // When the strings differ, the strike price is emitted in its own
                            // element followed by the in-cart price as plain text. The else branch
                            // replaces both prices.
                            if (currencyIncartPrice != currencyStrikePrice)
                            {
                                textBuilder.OpenElement(18, StringTable.StringEntry508());
                                textBuilder.AddAttribute(19, StringTable.StringEntry137(), StringTable.StringEntry509());
                                textBuilder.AddAttribute(20, StringTable.StringEntry151());
                                textBuilder.AddContent(21, currencyStrikePrice);
                                textBuilder.CloseElement();
                                textBuilder.AddContent(22, currencyIncartPrice);
                            }
                            else
                            {
                                textBuilder.AddContent(23, Offer.PrimaryText2);
                            }
                        }));
                        bodyBuilder.CloseComponent();
                    }));
                    cardBuilder.CloseComponent();
                    cardBuilder.AddMarkupContent(24, StringTable.StringEntry19());

                    cardBuilder.OpenComponent<CardFooter>(25);
                    cardBuilder.AddAttribute(26, StringTable.StringEntry2(), (RenderFragment)(footerBuilder =>
                    {
                        footerBuilder.OpenElement(27, StringTable.StringEntry13());
                        footerBuilder.AddAttribute(28, StringTable.StringEntry14(), StringTable.StringEntry510());
                        footerBuilder.AddAttribute(29, StringTable.StringEntry151());
                        footerBuilder.OpenElement(30, StringTable.StringEntry347());
                        footerBuilder.AddAttribute(31, StringTable.StringEntry14(), StringTable.StringEntry511());
                        footerBuilder.AddAttribute(32, StringTable.StringEntry350(), Offer.ImageURL);
                        footerBuilder.AddAttribute(33, StringTable.StringEntry151());
                        footerBuilder.CloseElement();
                        footerBuilder.CloseElement();
                        footerBuilder.AddMarkupContent(34, StringTable.StringEntry195());

                        footerBuilder.OpenComponent<Button>(35);
                        // The lambda passes the captured URL and name. OfferButton_Click still
                        // rechecks the connection and Offer itself, because either can change
                        // between render and click.
                        footerBuilder.AddComponentParameter(36, StringTable.StringEntry16(), EventCallback.Factory.Create<MouseEventArgs>(this, () => OfferButton_Click(offerUrl, offerName)));
                        // This value is read at render time, so it only changes when
                        // NetworkStateChanged triggers a new render.
                        footerBuilder.AddComponentParameter(37, StringTable.StringEntry92(), !NetworkReady.InternetConnected);
                        footerBuilder.AddComponentParameter(38, StringTable.StringEntry90(), ButtonStyle.Secondary);
                        footerBuilder.AddComponentParameter(39, StringTable.StringEntry91(), ButtonSize.Medium);
                        // For example, while ShowSideDrawer is true the button receives -1
                        // whatever TabIndexToUse holds. The cast to int? matches the nullable
                        // parameter type passed to Button.
                        footerBuilder.AddComponentParameter(40, StringTable.StringEntry96(), (int?)(UiState.ShowSideDrawer ? -1 : UiState.TabIndexToUse));
                        footerBuilder.AddAttribute(41, StringTable.StringEntry2(), (RenderFragment)(buttonBuilder =>
                        {
                            buttonBuilder.AddContent(42, Offer.DisplayButtonText);
                        }));
                        footerBuilder.CloseComponent();
                    }));
                    cardBuilder.CloseComponent();
                }));
                builder.CloseComponent();
            }
            builder.CloseElement();
        }

        [Inject]
        private IRelatedProductsService _relatedProductsService { get; set; }
        [Parameter]
        public MastiffOffer Offer { get; set; }
        protected override void OnInitialized()
        {
            NetworkReady.InternetConnectionUpdated += NetworkStateChanged;
        }
        /// <summary>
        /// Connection events may arrive off the renderer's thread. InvokeAsync marshals
        /// StateHasChanged onto the component's dispatcher, and the render then reads
        /// NetworkReady.InternetConnected directly.
        /// </summary>
        private async void NetworkStateChanged(object sender, bool isConnected)
        {
            await InvokeAsync(StateHasChanged);

        }
        /// <summary>
        /// The acceptance request is awaited before the browser starts, so a request that throws
        /// means the URL is never opened. Exceptions from either call are swallowed, so a failed
        /// click leaves the card unchanged with no message.
        /// </summary>
        public async void OfferButton_Click(string url, string offerName)
        {
            if (NetworkReady.InternetConnected&&Offer!=null)
            {
                try
                {
                    await _relatedProductsService.SendOfferAcceptedRequestAsync(Offer.Name);
                    await _urlHelper.StartBrowser(url);
                }
                catch (Exception)
                {
                }
            }

        }
        /// <summary>
        /// Removing the handler stops connection events from rerendering a component that has
        /// already been disposed.
        /// </summary>
        public void Dispose()
        {
            NetworkReady.InternetConnectionUpdated -= NetworkStateChanged;
        }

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
