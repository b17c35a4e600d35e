/*
 * Renders the system information page: a general specs card in its own container, then a nested
 * pair of containers with health, warranty, BIOS, system profile, UEFI diagnostics and image
 * assistant cards, plus one offer card per related offer. Two UI state flags decide whether the
 * health card and the image assistant card appear. On initialization it marks the system
 * information area active, subscribes to UI state property changes and to offer changes, and loads
 * the offers for its section. A change to InFamilyMode or to the offers rerenders through the
 * component's dispatcher, and Dispose removes both subscriptions.
 */
using ZALRIRA.SharedLocalizer;
using ZALRIRA.SharedComponents.ApplicationSpecific.BiosFirmwareComponents;
using ZALRIRA.SharedComponents.ApplicationSpecific.ImageAssistantComponents;
using ZALRIRA.SharedComponents.ApplicationSpecific.SystemProfileComponents;
using ZALRIRA.SharedComponents.ApplicationSpecific.UefiDiagnoticsComponents;
using ZALRIRA.SharedComponents.ApplicationSpecific.WarrantyStatusComponents;
using ZALRIRA.SharedLib.Enums;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.StandardSkin.Components.MainPageComponents.SystemInformationTab;
using ZALRIRA.StandardSkin.Components.RelatedProductsComponents;
using Localization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using System.ComponentModel;
using ToolFrameworkPackage;
using Mastiff.Api.Models;

namespace ZALRIRA.StandardSkin.Components.MainPageComponents
{
    public class SystemInformation : ComponentBase, IDisposable
    {
        #region Properties
        /// <summary>
        /// Injected <see cref="SharedLocalizerContext"/>
        /// </summary>
        [Inject]
        private SharedLocalizerContext SharedLocalizerService { get; set; }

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
        /// <summary>
        /// Three fixed cards, plus two when unimplemented elements are shown, plus one when
        /// GalrirexSupport is not default. With both flags set the count is 6.
        /// </summary>
        private int CardCount => 3 + (UiState.ShowUnimplementedElements ? 2 : 0) + (UiState.GalrirexSupport != default ? 1 : 0);
        #endregion

        #region Framework events
        protected override void OnInitialized()
        {

            UiState.ActivePage = ApplicationArea.SysInfo;

            // Dispose undoes both subscriptions made here. A handler left attached would keep this
            // component reachable from the shared state and from the service.
            UiState.PropertyChanged += HandleUiStateChange;

            _relatedProductsService.OffersChanged += HandleOffersChange;

            LoadOffers();
            return;
        }
        #endregion

        #region Event handlers
        /// <summary>
        /// async void fits the event signature. InvokeAsync moves RefreshCard, and its
        /// StateHasChanged call, onto the renderer's dispatcher.
        /// </summary>
        private async void HandleOffersChange(object sender, EventArgs e)
        {
            await InvokeAsync(RefreshCard);
        }
        private void LoadOffers()
        {
            // Offers is cleared first, so when the service no longer reports offers, the offer
            // cards shown before disappear on the next render instead of staying.
            Offers = null;
            if (_relatedProductsService.ContainsOffers())
            {
                Offers = _relatedProductsService.GetCardOffersBySectionName(StringTable.StringEntry219());
            }
            return;
        }
        private void RefreshCard()
        {
            LoadOffers();
            StateHasChanged();
            return;
        }


        private void HandleUiStateChange(object sender, PropertyChangedEventArgs e)
        {
            // Only InFamilyMode triggers a rerender. This handler ignores every other property,
            // including ShowUnimplementedElements and GalrirexSupport, which this component's
            // render reads. The queued StateHasChanged is not awaited, so the handler returns
            // first.
            if (e.PropertyName == nameof(UiState.InFamilyMode))
            {
                InvokeAsync(StateHasChanged);
            }

            return;
        }

        public void Dispose()
        {
            UiState.PropertyChanged -= HandleUiStateChange;
            _relatedProductsService.OffersChanged -= HandleOffersChange;
            return;
        }
        #endregion

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, StringTable.StringEntry13());
            builder.AddAttribute(1, StringTable.StringEntry14(), StringTable.StringEntry220());
            builder.AddAttribute(2, StringTable.StringEntry221());
            // This first inner container holds only the general specs card. It is closed before
            // the markup and the second container are added.
            builder.OpenElement(3, StringTable.StringEntry13());
            builder.AddAttribute(4, StringTable.StringEntry14(), StringTable.StringEntry222());
            builder.AddAttribute(5, StringTable.StringEntry221());
            builder.OpenComponent<GeneralSpecsCard>(6);
            builder.CloseComponent();
            builder.CloseElement();
            builder.AddMarkupContent(7, StringTable.StringEntry59());
            builder.OpenElement(8, StringTable.StringEntry13());
            builder.AddAttribute(9, StringTable.StringEntry14(), StringTable.StringEntry186());
            builder.AddAttribute(10, StringTable.StringEntry221());
            builder.OpenElement(11, StringTable.StringEntry13());
            builder.AddAttribute(12, StringTable.StringEntry14(), StringTable.StringEntry187());
            builder.AddAttribute(13, StringTable.StringEntry221());
            // ComputerHealthCard appears only with ShowUnimplementedElements. The warranty, BIOS,
            // system profile and UEFI cards below are always rendered, with the same markup
            // between them.
            if (UiState.ShowUnimplementedElements)
            {
                builder.OpenComponent<ComputerHealthCard>(14);
                builder.CloseComponent();
            }
            builder.OpenComponent<WarrantyStatusCard>(15);
            builder.AddComponentParameter(16, StringTable.StringEntry223(), false);
            builder.CloseComponent();
            builder.AddMarkupContent(17, StringTable.StringEntry19());
            builder.OpenComponent<BiosManagerCard>(18);
            builder.CloseComponent();
            builder.AddMarkupContent(19, StringTable.StringEntry19());
            builder.OpenComponent<SystemProfileCard>(20);
            builder.CloseComponent();
            builder.AddMarkupContent(21, StringTable.StringEntry19());
            builder.OpenComponent<UefiDiagnosticsCard>(22);
            builder.CloseComponent();
            // With GalrirexSupport true and offers loaded, the image assistant card comes before
            // the offer cards. The offer cards all share sequence 24, so the diff matches them by
            // position.
            if (UiState.GalrirexSupport)
            {
                builder.OpenComponent<ImageAssistantLinkCard>(23);
                builder.CloseComponent();
            }
            if (Offers != null)
            {
                foreach (MastiffOffer offer in Offers)
                {
                    builder.OpenComponent<OfferCard>(24);
                    builder.AddComponentParameter(25, StringTable.StringEntry144(), offer);
                    builder.CloseComponent();
                }
            }
            // These three calls close the innermost card container, then the container around it,
            // then the outer container opened first.
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
        }
    }
}
