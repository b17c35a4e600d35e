/*
 * Blazor card that shows related-product offers, picked either by an explicit section name or by
 * the diagnostics page it sits on, and opens an offer's link when it is clicked. The offer list is
 * rebuilt on every parameter change and whenever the related-products service raises
 * OffersChanged, while internet-status changes only trigger a re-render. Both event handlers are
 * attached after the first render and detached in Dispose.
 */
using ZALRIRA.CommercialSkin.Util;
using ZALRIRA.SharedLib.Constants;
using ZALRIRA.SharedLib.Enums;
using ZALRIRA.SharedLib.Helpers;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLocalizer;
using ZALRIRA.StandardComponents.IconComponents;

using Mastiff.Api.Helpers;
using Mastiff.Api.Models;

using Microsoft.AspNetCore.Components;

using ToolFrameworkPackage;
using ToolFrameworkPackage.ManagedWifi;

namespace ZALRIRA.CommercialSkin.Components.RelatedProductsComponents;

public partial class OffersCard
{
    [Inject] private UrlHelper _urlHelper { get; set; } = null!;
    [Inject] private IUiState _uiState { get; set; } = null!;
    [Inject] private SharedLocalizerContext _localizerService { get; set; } = null!;
    [Inject] private SharedLocalizerContext SharedLocalizerService { get; set; } = null!;
    [Inject] private ILocalizeContext LocalizeContext { get; set; } = null!;
    [Inject] private IRelatedProductsService _relatedProductsService { get; set; } = null!;
    [Inject] private IInteractionTrackerService EventTrackerService { get; set; } = null!;

    [Parameter] public IconName Icon { get; set; }
    [CascadingParameter(Name = "PreventInteraction")] public bool PreventInteraction { get; set; }
    [Parameter] public DiagnosticsTab Page { get; set; } = DiagnosticsTab.None;
    [Parameter] public string OfferSectionName { get; set; } = string.Empty;
    [Parameter] public int? TabIndex { get; set; } = null;
    [Parameter] public bool Expanded { get; set; }
    [Parameter] public string Title { get; set; } = null!;
    [Parameter] public bool ShowNoOffersMessage { get; set;} = false;
    public List<MastiffOffer> ProductOffers { get; set; } = [];


    protected override void OnAfterRender(bool firstRender)
    {
        if (firstRender)
        {
            // firstRender is true only once per instance, so each handler is attached a single
            // time.
            _relatedProductsService.OffersChanged += Instance_OffersChanged;
            NetworkReady.InternetConnectionUpdated += OnNetworkChanged;
        }
    }

    protected override void OnParametersSet()
    {
        // Rebuilding here keeps the list in step with a new Page or OfferSectionName before the
        // card renders.
        SetOffers();
        StateHasChanged();
    }
    private async void Instance_OffersChanged(object sender, EventArgs e)
    {
        // The event can fire outside the renderer's context, so the rebuild and re-render are sent
        // through InvokeAsync.
        await InvokeAsync(() =>
        {
            SetOffers();
            StateHasChanged();
        });
    }

    public void SetOffers()
    {
        // The list is cleared first, so when the service holds no offers the card ends with an
        // empty list rather than the previous offers.
        ProductOffers = [];

        if (_relatedProductsService.ContainsOffers() == false)
            return;

        // A non-blank section name takes precedence over Page: with OfferSectionName "x" and Page
        // Wifi, only section "x" is looked up.
        if (string.IsNullOrWhiteSpace(OfferSectionName) == false)
        {
            ProductOffers = _relatedProductsService.GetCardOffersBySectionName(OfferSectionName);
            return;
        }

        ProductOffers = GetOffersByPageName(Page);
    }

    public async void OfferButton_Click(string url, string offerName)
    {
        // When offline, a click does nothing: no browser is opened and no accepted request is
        // sent.
        if (NetworkReady.InternetConnected)
        {
            await _urlHelper.StartBrowser(url);

            // The accepted request is sent only after StartBrowser has completed.
            await _relatedProductsService.SendOfferAcceptedRequestAsync(offerName);
        }
    }
    private async void OnNetworkChanged(object? _, bool __)
    {
        await InvokeAsync(() =>
        {
            StateHasChanged();
        });
    }

    public List<MastiffOffer> GetOffersByPageName(DiagnosticsTab page)
    {
        var offers = new List<MastiffOffer>();
        // Pages without a case, such as None, keep the empty list.
        switch (page)
        {
            case DiagnosticsTab.DeviceInfoPage:
                offers = _relatedProductsService.GetCardOffersBySectionName(SectionNames.DeviceInfoPageCardName);
                break;
            case DiagnosticsTab.ConnectionPage:
                offers = _relatedProductsService.GetCardOffersBySectionName(SectionNames.ConnectionPageCardName);
                break;
            case DiagnosticsTab.Wifi:
                offers = _relatedProductsService.GetCardOffersBySectionName(SectionNames.WifiPageCardName);
                break;
            case DiagnosticsTab.ZigbeePage:
                offers = _relatedProductsService.GetCardOffersBySectionName(SectionNames.ZigbeePageCardName);
                break;
        }
        // A null result from the service becomes an empty list, so callers never receive null.
        return offers ?? [];
    }

    public void Dispose()
    {
        _relatedProductsService.OffersChanged -= Instance_OffersChanged;
        NetworkReady.InternetConnectionUpdated -= OnNetworkChanged;
    }
}
