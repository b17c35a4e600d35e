/*
 * Renders the test results page: a results card, then a nested pair of containers with test
 * details, an optional community card and the related offers. The offers appear as one offer card,
 * or as carousel items when there are several. On initialization it marks the diagnostics area
 * active, selects a history item from a GUID in the URI fragment and loads the offers for its
 * section. It subscribes to offer changes only after the first render, reloads and rerenders on
 * each change, and removes the subscription in Dispose. After the first render it also calls the
 * Focus interop helper unless the UI state has PreventNav set.
 */
using Mastiff.Api.Models;
using ZALRIRA.SharedLocalizer;
using ZALRIRA.SharedComponents.ApplicationSpecific.CommunityComponents;
using ZALRIRA.SharedLib.Enums;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.StandardSkin.Components.MainPageComponents.TestResultsTab;
using ZALRIRA.StandardSkin.Components.RelatedProductsComponents;
using ZALRIRA.StandardComponents.CarouselComponents;
using Localization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.JSInterop;
using System;
using ZALRIRA.SharedLib.JsInterop;
using ToolFrameworkPackage;

namespace ZALRIRA.StandardSkin.Components.MainPageComponents
{
    public class TestResults : ComponentBase, IDisposable
    {
        #region Properties
        /// <summary>
        /// Injected <see cref="SharedLocalizerContext"/>
        /// </summary>
        [Inject]
        private SharedLocalizerContext SharedLocalizerService { get; set; }

        /// <summary>
        /// Injected <see cref="NavigationManager"/>
        /// </summary>
        [Inject]
        private NavigationManager NavigationManager { get; set; }

        /// <summary>
        /// Injected <see cref="IJSRuntime"/>
        /// </summary>
        [Inject]
        private IJSRuntime JsRuntime { get; set; }

        /// <summary>
        /// Injected <see cref="IUiState"/>
        /// </summary>
        [Inject]
        private IUiState UiState { get; set; }

        /// <summary>
        /// Injected <see cref="ILocalizeContext"/>
        /// </summary>
        [Inject]
        private ILocalizeContext LocalizeContext { get; set; }

        [Inject]
        private ITestState TestState { get; set; }

        [Inject]
        private IInteractionTrackerService EventTrackerService { get; set; }

        [Inject]
        private IRelatedProductsService _relatedProductsService { get; set; }

        private List<MastiffOffer> Offers { get; set; }
        #endregion

        #region Framework events
        protected override void OnAfterRender(bool firstRender)
        {
            if (firstRender)
            {
                // The handler is attached only on the first render, so it is added once. The
                // initial offers come from the load in OnInitialized.
                _relatedProductsService.OffersChanged += HandleOffersChanged;
            }

            return;
        }

        protected override void OnInitialized()
        {
            UiState.ActivePage = ApplicationArea.Diagnostics;

            // Takes the text after the last '#', or an empty string when the URI has no '#'. For a
            // URI ending in '#3f2504e0-4f89-11d3-9a0c-0305e82c3301', that GUID becomes the active
            // history item. For 'a#b#c' the text is 'c', and a trailing '#' gives an empty
            // segment; both fail TryParse, so nothing is selected.
            if (Guid.TryParse(NavigationManager.Uri.Contains("#") ? NavigationManager.Uri.Split("#", StringSplitOptions.None).Last() : string.Empty, out Guid selectedTestId))
            {
                TestState.SetActiveHistoryItem(selectedTestId);
            }

            LoadOffers();
            return;
        }
        #endregion

        #region Async methods
        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            if (firstRender)
            {
                if (!UiState.PreventNav)
                {
                    await JsRuntime.Focus(StringTable.StringEntry486());
                }
            }
            return;
        }
        #endregion

        /// <summary>
        /// InvokeAsync runs RefreshCard on the renderer's dispatcher, as StateHasChanged requires
        /// outside the component's synchronization context. async void matches the event signature.
        /// </summary>
        private async void HandleOffersChanged(object sender, EventArgs e)
        {
            await InvokeAsync(RefreshCard);
        }
        public void LoadOffers()
        {
            // Offers is reset first, so an emptied service clears the offers instead of leaving
            // old ones on screen.
            Offers = null;
            if (_relatedProductsService.ContainsOffers())
            {
                Offers = _relatedProductsService.GetCardOffersBySectionName(StringTable.StringEntry225());
            }
        }
        private void RefreshCard()
        {
            LoadOffers();

            StateHasChanged();
        }
        /// <summary>
        /// Removing a handler that was never added leaves a C# event unchanged. This also holds
        /// when disposal happens before the first render has attached the handler.
        /// </summary>
        public void Dispose()
        {
            _relatedProductsService.OffersChanged -= HandleOffersChanged;
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, StringTable.StringEntry13());
            builder.AddAttribute(1, StringTable.StringEntry14(), StringTable.StringEntry226());
            builder.AddAttribute(2, StringTable.StringEntry227());
            builder.OpenComponent<TestResultsCard>(3);
            builder.CloseComponent();
            builder.AddMarkupContent(4, StringTable.StringEntry59());
            builder.OpenElement(5, StringTable.StringEntry13());
            builder.AddAttribute(6, StringTable.StringEntry14(), StringTable.StringEntry186());
            builder.AddAttribute(7, StringTable.StringEntry227());
            builder.OpenElement(8, StringTable.StringEntry13());
            builder.AddAttribute(9, StringTable.StringEntry14(), StringTable.StringEntry187());
            builder.AddAttribute(10, StringTable.StringEntry227());
            builder.OpenComponent<TestDetailsCard>(11);
            builder.CloseComponent();
            if (!UiState.IsCreateFamily)
            {
                builder.OpenComponent<HpSupportCommunityCard>(12);
                builder.CloseComponent();
            }
            // Null or zero offers render nothing. Exactly one offer renders a plain OfferCard with
            // Offers[0]. Two or more go into a Carousel, with one CarouselItem per offer.
            if (Offers != null && Offers.Count > 0)
            {
                if (Offers.Count > 1)
                {
                    builder.OpenComponent<Carousel>(13);
                    // The fragment reads the Offers field whenever the Carousel invokes it. Each
                    // CarouselItem fragment captures its own loop variable, so every item shows a
                    // different offer.
                    builder.AddAttribute(14, StringTable.StringEntry2(), (RenderFragment)(carouselBuilder =>
                    {
                        foreach (MastiffOffer offer in Offers)
                        {
                            carouselBuilder.OpenComponent<CarouselItem>(15);
                            carouselBuilder.AddAttribute(16, StringTable.StringEntry2(), (RenderFragment)(itemBuilder =>
                            {
                                itemBuilder.OpenComponent<OfferCard>(17);
                                itemBuilder.AddComponentParameter(18, StringTable.StringEntry144(), offer);
                                itemBuilder.CloseComponent();
                            }));
                            carouselBuilder.CloseComponent();
                        }
                    }));
                    builder.CloseComponent();
                }
                else
                {
                    builder.OpenComponent<OfferCard>(19);
                    builder.AddComponentParameter(20, StringTable.StringEntry144(), Offers[0]);
                    builder.CloseComponent();
                }
            }
            // Closes the details container, its parent and the outer container, matching the three
            // OpenElement calls above.
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
        }
    }
}
