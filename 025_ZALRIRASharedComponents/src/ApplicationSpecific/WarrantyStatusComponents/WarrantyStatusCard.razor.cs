/*
 * A card component that shows warranty status and, when one is available, a button for a companion
 * offer. OnInitialized subscribes to offer and connection events. Each event picks the offer again
 * and re-renders through InvokeAsync, and Dispose removes both handlers. Both click handlers
 * record a tracked click. Then, if support is not allowed by the privacy settings, they set the
 * opt-in flag. Otherwise they log the first warranty device's status.
 */
using System.Diagnostics.CodeAnalysis;
using Mastiff.Api.Models;
using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;
using ToolFrameworkPackage;
using ToolFrameworkPackage.ManagedWifi;
using ZALRIRA.SharedLib.Enums;
using ZALRIRA.SharedLib.Helpers;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLocalizer;
using ZALRIRA.StandardComponents.ButtonComponents;
using HPS = ToolFrameworkPackage.HpPrivacySettings;

namespace ZALRIRA.SharedComponents.ApplicationSpecific.WarrantyStatusComponents;

public partial class WarrantyStatusCard : WarrantyStatusDisplayBase
{
    [Inject]
    private SharedLocalizerContext SharedLocalizerService { get; set; }

    [Inject]
    private IUiState UiState { get; set; }

    [Inject]
    private ILocalizeContext LocalizeContext { get; set; }

    [Inject]
    [AllowNull]
    private IJSRuntime JsRuntime { get; set; }

    [Inject]
    [AllowNull]
    private ITestState TestState { get; set; }

    [Inject]
    [AllowNull]
    private IHpPrivacySettings _hpPrivacySettings { get; set; }

    [Inject]
    private IInteractionTrackerService EventTrackerService { get; set; }

    [Inject]
    private IRelatedProductsService _relatedProductsService { get; set; }

    [Inject]
    private TelemetryLogger _telemetryLogger { get; set; }

    [Inject]
    private UrlHelper _urlHelper { get; set; }

    [Inject]
    private NetworkReady _networkReady { get; set; }

    private bool _expanded;

    [Parameter]
    public string AdditionalWrapperCssClass { get; set; }

    [Parameter]
    public bool Expandable { get; set; }

    [Parameter]
    public bool PreventInteraction { get; set; }

    /// <summary>
    /// The button is disabled if any one of these holds: interaction is prevented, tests are
    /// running, a refresh is in progress, navigation is blocked, or there is no internet
    /// connection.
    /// </summary>
    private bool ButtonDisabled => PreventInteraction || TestState.TestsRunning || Refreshing || UiState.PreventNav || !NetworkReady.InternetConnected;
    private MastiffOffer? WarrantyOffer { get; set; }

    protected override void OnInitialized()
    {
        _relatedProductsService.OffersChanged += OnOffersChanged;
        NetworkReady.InternetConnectionUpdated += OnInternetConnectionUpdated;

        UpdateOffer();
    }

    private void UpdateOffer()
    {
        // Cleared first so that an offer chosen earlier does not remain after an update that finds
        // no qualifying offer.
        WarrantyOffer = null;

        if (_relatedProductsService.ContainsOffers())
        {
            var activeWarrantyOffers = _relatedProductsService?.GetOffersBySectionName(MastiffKeys.WarrantyStatusCompanionOfferSection);
            if (activeWarrantyOffers != null && activeWarrantyOffers.Count > 0)
            {
                // Takes the first offer in the section with both non-blank button text and a
                // non-blank URL. For example, if the first offer has a blank URL and the second
                // has both, the second is chosen. If no offer qualifies, the value stays null.
                WarrantyOffer = activeWarrantyOffers.FirstOrDefault(o => !string.IsNullOrWhiteSpace(o.DisplayButtonText) && !string.IsNullOrWhiteSpace(o.DisplayButtonURL));
            }
        }
    }

    /// <summary>
    /// Declared async void to match the event handler signature. InvokeAsync runs StateHasChanged
    /// on the component's dispatcher, because the event can be raised outside it.
    /// </summary>
    private async void OnOffersChanged(object sender, EventArgs e)
    {
        UpdateOffer();
        await InvokeAsync(StateHasChanged);
    }

    /// <summary>
    /// A change in connection state triggers the same offer re-selection and re-render as a change
    /// in the offers.
    /// </summary>
    private async void OnInternetConnectionUpdated(object? sender, bool e)
    {
        UpdateOffer();
        await InvokeAsync(StateHasChanged);
    }

    private async Task SupportOfferOnClick()
    {
        // The accepted request is sent before the browser opens. With no offer, the handler only
        // tracks the click and checks privacy.
        if (WarrantyOffer != null && WarrantyOffer.DisplayButtonURL != null)
        {
            await _relatedProductsService.SendOfferAcceptedRequestAsync(WarrantyOffer.Name);

            await _urlHelper.StartBrowser(WarrantyOffer.DisplayButtonURL);
        }

        await EventTrackerService.TrackButtonClickAsync(ApplicationArea.Warranty, [nameof(SharedLocalizerService.Localized.WarrantyPopularTools)], nameof(SharedLocalizerService.Localized.WarrantyStatusRelatedSupport));

        // Without support permission, the opt-in flag is set and no status is logged.
        if(!_hpPrivacySettings.AllowSupport)
        {
            _showPrivacyOptIn = true;
        }
        else
        {
            if (_warrantyDevices != null && _warrantyDevices?.Count > 0)
            {
                // Only the first device's status is logged. A null status falls back to
                // HPS.Rejected.
                _telemetryLogger.LogWarrantyStatus(_warrantyDevices[0].Status ?? HPS.Rejected);
            }
        }
    }

    private async Task SupportOnClick()
    {
        // The three tasks run concurrently. The privacy check runs only after all of them
        // complete.
        await Task.WhenAll(
            UpdateWarrantyStatus(),
            LoadDeviceInfo(),
            EventTrackerService.TrackButtonClickAsync(ApplicationArea.Warranty, [nameof(SharedLocalizerService.Localized.WarrantyPopularTools)], nameof(SharedLocalizerService.Localized.WarrantyStatusHelp))
        );

        if(!_hpPrivacySettings.AllowSupport)
        {
            _showPrivacyOptIn = true;
        }
        else
        {
            if (_warrantyDevices != null && _warrantyDevices?.Count > 0)
            {
                _telemetryLogger.LogWarrantyStatus(_warrantyDevices[0].Status ?? HPS.Rejected);
            }
        }
    }

    /// <summary>
    /// The work is synchronous, so the method returns a completed task so that it can join
    /// Task.WhenAll.
    /// </summary>
    private Task LoadDeviceInfo()
    {
        UrlHelper.PopWarrantyStatusSupportPage();
        return Task.CompletedTask;
    }

    private Task OnExpandedChanged(bool isExpanded)
    {
        // Ignores the request while interaction is prevented or when the state is unchanged, which
        // avoids an unneeded re-render.
        if (PreventInteraction || isExpanded == _expanded)
        {
            return Task.CompletedTask;
        }

        _expanded = isExpanded;

        return InvokeAsync(StateHasChanged);
    }

    /// <summary>
    /// Detaches the same two handlers attached in OnInitialized, then runs the base cleanup.
    /// </summary>
    public void Dispose()
    {
        _relatedProductsService.OffersChanged -= OnOffersChanged;
        NetworkReady.InternetConnectionUpdated -= OnInternetConnectionUpdated;

        base.Dispose();
    }
}
