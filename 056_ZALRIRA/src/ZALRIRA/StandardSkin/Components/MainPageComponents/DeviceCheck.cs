/*
 * Renders the device check page: a fixed card, then a nested pair of containers that hold a test
 * selection card or a community card, followed by one offer card per related offer. On
 * initialization it marks the device check area active in the shared UI state, subscribes to the
 * related products service's offer change event and loads the offers for its section. Each change
 * event reloads the offers and rerenders through the component's dispatcher, and Dispose removes
 * the subscription. After the first render it calls the Focus interop helper unless the UI state
 * has PreventNav set.
 */
using Mastiff.Api.Models;
using ZALRIRA.SharedLocalizer;
using ZALRIRA.SharedComponents.ApplicationSpecific.CommunityComponents;
using ZALRIRA.SharedLib.Enums;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.JsInterop;
using ZALRIRA.StandardSkin.Components.MainPageComponents.DeviceCheckTab;
using ZALRIRA.StandardSkin.Components.RelatedProductsComponents;
using Localization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.JSInterop;
using ToolFrameworkPackage;

namespace ZALRIRA.StandardSkin.Components.MainPageComponents
{
    public class DeviceCheck : ComponentBase, IDisposable
    {
        #region Properties
        /// <summary>
        /// Injected <see cref="SharedLocalizerContext"/>
        /// </summary>
        [Inject]
        private SharedLocalizerContext SharedLocalizerService { get; set; }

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
        private IInteractionTrackerService EventTrackerService { get; set; }

        [Inject]
        private IRelatedProductsService _relatedProductsService { get; set; }

        private List<MastiffOffer> Offers { get; set; }
        #endregion

        #region Framework events
        protected override void OnInitialized()
        {
            UiState.ActivePage = ApplicationArea.DeviceCheck;

            // Dispose removes this handler. Without that, the service's event would keep a
            // reference to this component and keep calling RefreshCard after the component is
            // gone.
            _relatedProductsService.OffersChanged += HandleOffersChange;

            // Loading here, before the first render, shows offers the service already holds
            // without waiting for a change event.
            LoadOffers();

            return;
        }

        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            if (firstRender)
            {
                // Focus is called only on the first render, so later rerenders caused by offer
                // changes leave focus where it is.
                if (!UiState.PreventNav)
                {
                    await JsRuntime.Focus(StringTable.StringEntry486());
                }
            }
            return;
        }

        #endregion

        private void LoadOffers()
        {
            // When the service reports no offers, Offers is not reassigned and keeps its previous
            // value, which is null on the first load.
            if (_relatedProductsService.ContainsOffers())
            {
                Offers = _relatedProductsService?.GetOffersBySectionName(StringTable.StringEntry216());
            }
        }

        /// <summary>
        /// async void matches the event handler signature. InvokeAsync runs RefreshCard on the
        /// renderer's dispatcher, which StateHasChanged needs when the event is raised outside the
        /// component's synchronization context.
        /// </summary>
        private async void HandleOffersChange(object sender, EventArgs e)
        {
            await InvokeAsync(RefreshCard);
        }

        public void Dispose()
        {
            _relatedProductsService.OffersChanged -= HandleOffersChange;
            return;
        }

        private void RefreshCard()
        {
            LoadOffers();
            StateHasChanged();
            return;
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, StringTable.StringEntry13());
            builder.AddAttribute(1, StringTable.StringEntry14(), StringTable.StringEntry217());
            builder.AddAttribute(2, StringTable.StringEntry218());
            builder.OpenComponent<DeviceCheckCard>(3);
            builder.CloseComponent();
            builder.AddMarkupContent(4, StringTable.StringEntry121());
            builder.OpenElement(5, StringTable.StringEntry13());
            builder.AddAttribute(6, StringTable.StringEntry14(), StringTable.StringEntry186());
            builder.AddAttribute(7, StringTable.StringEntry218());
            builder.OpenElement(8, StringTable.StringEntry13());
            builder.AddAttribute(9, StringTable.StringEntry14(), StringTable.StringEntry187());
            builder.AddAttribute(10, StringTable.StringEntry218());
            // At most one of the two cards is added. With ShowUnimplementedElements false and
            // IsCreateFamily true, neither card appears.
            if (UiState.ShowUnimplementedElements)
            {
                builder.OpenComponent<DeviceCheckTestSelectionCard>(11);
                builder.CloseComponent();
            }
            else if (!UiState.IsCreateFamily)
            {
                builder.OpenComponent<HpSupportCommunityCard>(12);
                builder.CloseComponent();
            }
            // Every OfferCard reuses sequence 13, so the diff matches offer cards by their order
            // in the list.
            if (Offers != null)
            {
                foreach (MastiffOffer offer in Offers)
                {
                    builder.OpenComponent<OfferCard>(13);
                    builder.AddComponentParameter(14, StringTable.StringEntry144(), offer);
                    builder.CloseComponent();
                }
            }
            // Closes the innermost container first, then the middle one, then the outer container
            // opened at sequence 0.
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
        }
    }
}
