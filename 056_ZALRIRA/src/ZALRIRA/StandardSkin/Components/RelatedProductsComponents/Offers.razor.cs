/*
 * Lists the offers for one diagnostics tab as OfferCard components, or a localized "no offers
 * found" element when the service reports no offers or the list is empty. SetOffers rebuilds
 * ProductOffers from the service whenever parameters are set and whenever the service raises
 * OffersChanged, and then requests a render. The OffersChanged subscription is made after the
 * first render and removed in Dispose. GetOffersByPageName maps each of four tabs to a section
 * name, and any other tab yields an empty list.
 */
using ZALRIRA.SharedLib.Enums;
using ZALRIRA.SharedLib.Helpers;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLocalizer;
using ZALRIRA.StandardComponents.ButtonComponents;
using Localization;
using Mastiff.Api.Models;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using ToolFrameworkPackage;

namespace ZALRIRA.StandardSkin.Components.RelatedProductsComponents
{
    public class Offers : ComponentBase, IDisposable
    {
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // ContainsOffers is checked again at render time. If the service has lost its offers
            // since SetOffers ran, the message is shown even though ProductOffers still holds the
            // older list.
            if (_relatedProductsService.ContainsOffers() && ProductOffers != null)
            {
                if (ProductOffers.Count > 0)
                {
                    foreach (MastiffOffer offer in ProductOffers)
                    {
                        // Every card reuses sequence 0 inside the loop and has no key, so Blazor
                        // matches cards to offers by position when the list changes.
                        builder.OpenComponent<OfferCard>(0);
                        builder.AddComponentParameter(1, StringTable.StringEntry144(), offer);
                        builder.CloseComponent();
                    }
                }
                else
                {
                    builder.OpenElement(2, StringTable.StringEntry145());
                    builder.AddContent(3, SharedLocalizerService.Localized.RelatedProductsNoOffersFound);
                    builder.CloseElement();
                }
            }
            else
            {
                builder.OpenElement(4, StringTable.StringEntry145());
                builder.AddContent(5, SharedLocalizerService.Localized.RelatedProductsNoOffersFound);
                builder.CloseElement();
            }
        }

        [Inject]
        private IRelatedProductsService _relatedProductsService { get; set; }
        public List<MastiffOffer> ProductOffers { get; set; }
        /// <summary>
        /// Subscribing only on the first render means events raised before then are missed.
        /// OnParametersSet has already loaded the offers by that point.
        /// </summary>
        protected override void OnAfterRender(bool firstRender)
        {
            if (firstRender)
            {
                _relatedProductsService.OffersChanged += RelatedProductsOffersChanged;
            }
        }
        /// <summary>
        /// SetOffers calls StateHasChanged, so it is run through InvokeAsync to reach the
        /// renderer's dispatcher from whatever thread raised the event.
        /// </summary>
        public async void RelatedProductsOffersChanged(object sender, EventArgs args)
        {
            await InvokeAsync(() => SetOffers());
        }

        protected override void OnParametersSet()
        {
            SetOffers();
        }

        /// <summary>
        /// With the default None, GetOffersByPageName matches no case, so the component shows the
        /// no-offers message until a tab is supplied.
        /// </summary>
        [Parameter]
        public DiagnosticsTab Page { get; set; } = DiagnosticsTab.None;

        /// <summary>
        /// The same tab under the name the related products page passes it with.
        /// </summary>
        [Parameter]
        public DiagnosticsTab Tab { get => Page; set => Page = value; }
        /// <summary>
        /// ProductOffers is reset to an empty list first, so a service without offers leaves an
        /// empty list rather than the previous offers.
        /// </summary>
        public void SetOffers()
        {
            ProductOffers = new List<MastiffOffer>();

            if (_relatedProductsService.ContainsOffers())
            {
                ProductOffers = GetOffersByPageName(Page);
            }

            StateHasChanged();
        }

        /// <summary>
        /// The acceptance request is awaited before the browser is started, so the URL opens only
        /// after the request completes without throwing.
        /// </summary>
        public async void OfferButton_Click(string url, string offerName)
        {
            await _relatedProductsService.SendOfferAcceptedRequestAsync(offerName);
            await _urlHelper.StartBrowser(url);
        }
        public void Dispose()
        {
            _relatedProductsService.OffersChanged -= RelatedProductsOffersChanged;
        }
        /// <summary>
        /// For example, PerformanceTest looks up the "Performance" section, while None or any
        /// unlisted tab keeps the initial empty list.
        /// </summary>
        public List<MastiffOffer> GetOffersByPageName(DiagnosticsTab page)
        {
            //get page-specific offers
            List<MastiffOffer> output = new();
            switch (page)
            {
                case DiagnosticsTab.QuickStart:
                    output = _relatedProductsService.GetCardOffersBySectionName("QuickStart");
                    break;
                case DiagnosticsTab.DeviceInfoDashboard:
                    output = _relatedProductsService.GetCardOffersBySectionName("DeviceDashboard"); 
                    break;
                case DiagnosticsTab.PerformanceTest:
                    output = _relatedProductsService.GetCardOffersBySectionName("Performance"); 
                    break;
                case DiagnosticsTab.HardwareVerification:
                    output = _relatedProductsService.GetCardOffersBySectionName("DeviceHealthCheck"); 
                    break;
            }

            // A null result from the service becomes an empty list, so the Count check in
            // BuildRenderTree never sees null from this path.
            return output ?? new List<MastiffOffer>();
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
