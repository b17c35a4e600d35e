/*
 * Renders the related-products page: a page title, a privacy link button, then a card whose header
 * shows a heading, a summary and, when marketing is not allowed, a consent disclaimer, followed by
 * four offer cards built by one shared helper. OnInitialized marks this page as the active area in
 * the UI state and subscribes to privacy-setting changes. Each change schedules a re-render so the
 * disclaimer appears or disappears, and Dispose removes the subscription. The render tree is built
 * by hand, with nested RenderFragments for the title and card content, each using its own fixed
 * block of sequence numbers.
 */
using ToolFrameworkPackage;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using System;
using ZALRIRA.SharedLib.Extensions;
using System.Threading;
using System.Threading.Tasks;
using ZALRIRA.CommercialSkin.Components.RelatedProductsComponents;
using ZALRIRA.SharedComponents.ApplicationSpecific.CustomerPrivacyComponents;
using ZALRIRA.SharedLib.Enums;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLocalizer;
using ZALRIRA.StandardComponents.CardComponents;
using ZALRIRA.StandardComponents.IconComponents;
using Localization;

namespace ZALRIRA.CommercialSkin.Pages;

[Route("/relatedproducts")]
public class RelatedProducts : ComponentBase, IDisposable
{
    [Inject]
    IUiState _uiState { get; set; } = default!;

    [Inject]
    private IUiState UiState { get; set; } = default!;
    [Inject]
    SharedLocalizerContext SharedLocalizerService { get; set; } = default!;
    [Inject]
    ILocalizeContext LocalizeContext { get; set; } = default!;
    [Inject]
    IInteractionTrackerService EventTrackerService { get; set; } = default!;
    [Inject]
    private IHpPrivacySettings _hpPrivacySettings { get; set; } = default!;
    [Inject]
    private TelemetryLogger _telemetryLogger { get; set; } = default!;

    /// <summary>
    /// Starts at AllProducts and changes only through HandleClick, and only while navigation is not
    /// prevented.
    /// </summary>
    private DiagnosticsTab _activeTab = DiagnosticsTab.AllProducts;
    private readonly PeriodicTimer _periodicTimer = new(TimeSpan.FromSeconds(5));
    
    protected override void OnInitialized()
    {
        // Set once on initialization so the shared UI state reports this page as the active area.
        UiState.ActivePage = ApplicationArea.RelatedProducts;
        _hpPrivacySettings.PrivacySettingsChanged += OnPrivacySettingsChanged;
    }

    /// <summary>
    /// The handler is async void to match the EventHandler signature. InvokeAsync moves the
    /// re-render onto the renderer's synchronization context, because the event may be raised off
    /// that context.
    /// </summary>
    private async void OnPrivacySettingsChanged(object? sender, EventArgs e)
    {
        await InvokeAsync(StateHasChanged);
    }

    /// <summary>
    /// While UiState.PreventNav is set the click is ignored entirely, so neither the tab nor
    /// telemetry changes. Otherwise it stores the tab, re-renders and logs the tab's display name.
    /// No asynchronous work happens, so a completed task is returned.
    /// </summary>
    private Task HandleClick(DiagnosticsTab selectedTab)
    {
        if (!UiState.PreventNav)
        {
            _activeTab = selectedTab;
            StateHasChanged();
            _telemetryLogger.LogRelatedProductsTabClicked(selectedTab.GetDisplayName());
        }

        return Task.CompletedTask;
    }

    /// <summary>
    /// Sequence numbers are literal and rise through the method. Gaps are left for the nested
    /// fragments (2–4 for the title, 17–31 for the card header) and for the helper's blocks, so the
    /// diff can match frames between renders.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PageTitle>(0);
        builder.AddAttribute(1, StringTable.CachedText29(), (RenderFragment)RenderPageTitle);
        builder.CloseComponent();
        builder.AddMarkupContent(5, StringTable.CachedText174());
        builder.OpenElement(6, StringTable.CachedText125());
        builder.AddAttribute(7, StringTable.CachedText11(), StringTable.CachedText175());
        builder.AddAttribute(8, StringTable.CachedText176());
        builder.OpenElement(9, StringTable.CachedText10());
        builder.AddAttribute(10, StringTable.CachedText11(), StringTable.CachedText177());
        builder.AddAttribute(11, StringTable.CachedText176());
        builder.OpenComponent<PrivacySettingsApplicationLinkButton>(12);
        builder.CloseComponent();
        builder.CloseElement();
        builder.AddMarkupContent(13, StringTable.CachedText30());
        builder.OpenComponent<Card>(14);
        builder.AddComponentParameter(15, StringTable.CachedText54(), StringTable.CachedText178());
        builder.AddAttribute(16, StringTable.CachedText29(), (RenderFragment)RenderProductsCard);
        builder.CloseComponent();
        builder.AddMarkupContent(32, StringTable.CachedText30());
        builder.OpenElement(33, StringTable.CachedText10());
        builder.AddAttribute(34, StringTable.CachedText11(), StringTable.CachedText179());
        builder.AddAttribute(35, StringTable.CachedText176());
        // Each offer card takes six numbers: the helper uses sequence to sequence+4 and the
        // separator takes the next. So the call at 36 fills 36–40, the separator is 41, and the
        // next card starts at 42.
        RenderOffersCard(builder, 36, SharedLocalizerService.Localized.RelatedProductsPCsAndLaptops, DiagnosticsTab.AllProducts, IconName.Laptop);
        builder.AddMarkupContent(41, StringTable.CachedText14());
        RenderOffersCard(builder, 42, SharedLocalizerService.Localized.RelatedProductsAccessories, DiagnosticsTab.Accessories, IconName.Accessories);
        builder.AddMarkupContent(47, StringTable.CachedText14());
        RenderOffersCard(builder, 48, SharedLocalizerService.Localized.RelatedProductsCareAndServices, DiagnosticsTab.CareAndServices, IconName.CareAndServices);
        builder.AddMarkupContent(53, StringTable.CachedText14());
        RenderOffersCard(builder, 54, SharedLocalizerService.Localized.RelatedProductsParts, DiagnosticsTab.Parts, IconName.Parts);
        builder.CloseElement();
        builder.CloseElement();
    }

    /// <summary>
    /// Emits an OffersCard at the given sequence and its four parameters at sequence+1 to
    /// sequence+4, passing true as the third parameter for every card. Callers must leave five
    /// consecutive numbers free for each call.
    /// </summary>
    private static void RenderOffersCard(RenderTreeBuilder builder, int sequence, string title, DiagnosticsTab tab, IconName icon)
    {
        builder.OpenComponent<OffersCard>(sequence);
        builder.AddComponentParameter(sequence + 1, StringTable.CachedText130(), title);
        builder.AddComponentParameter(sequence + 2, StringTable.CachedText180(), tab);
        builder.AddComponentParameter(sequence + 3, StringTable.CachedText181(), true);
        builder.AddComponentParameter(sequence + 4, StringTable.CachedText133(), icon);
        builder.CloseComponent();
    }

    private void RenderPageTitle(RenderTreeBuilder builder)
    {
        builder.AddContent(2, SharedLocalizerService.Localized.RelatedProductsAndAccessories);
        builder.AddContent(3, StringTable.CachedText134());
        builder.AddContent(4, SharedLocalizerService.Localized.AppTitle);
    }

    private void RenderProductsCard(RenderTreeBuilder builder)
    {
        builder.OpenComponent<CardHeader>(17);
        builder.AddAttribute(18, StringTable.CachedText29(), (RenderFragment)RenderProductsCardHeader);
        builder.CloseComponent();
    }

    private void RenderProductsCardHeader(RenderTreeBuilder builder)
    {
        builder.OpenElement(19, StringTable.CachedText135());
        builder.AddAttribute(20, StringTable.CachedText11(), StringTable.CachedText136());
        builder.AddAttribute(21, StringTable.CachedText91(), StringTable.CachedText137());
        builder.AddAttribute(22, StringTable.CachedText176());
        builder.AddContent(23, SharedLocalizerService.Localized.RelatedProductsAndAccessories);
        builder.CloseElement();

        // AllowMarketing is read on every render, so the disclaimer tracks it only after a
        // re-render, which OnPrivacySettingsChanged requests. When absent, its block 24–27 is
        // simply skipped, so the summary keeps 28–31 either way.
        if (!_hpPrivacySettings.AllowMarketing)
        {
            builder.OpenElement(24, StringTable.CachedText74());
            builder.AddAttribute(25, StringTable.CachedText87(), StringTable.CachedText182());
            builder.AddAttribute(26, StringTable.CachedText176());
            builder.AddContent(27, SharedLocalizerService.Localized.PrivacyThisPageHasNoConsentDisclaimer);
            builder.CloseElement();
        }

        builder.OpenElement(28, StringTable.CachedText183());
        builder.AddAttribute(29, StringTable.CachedText11(), StringTable.CachedText184());
        builder.AddAttribute(30, StringTable.CachedText176());
        builder.AddContent(31, SharedLocalizerService.Localized.RelatedProductsAndAccessoriesPageSummary);
        builder.CloseElement();
    }

    #region IDisposable Support

    /// <summary>
    /// Removes the handler added in OnInitialized. Without this, the privacy settings object would
    /// keep a reference to this page and keep calling StateHasChanged on it after disposal.
    /// </summary>
    public void Dispose()
    {
        _hpPrivacySettings.PrivacySettingsChanged -= OnPrivacySettingsChanged;
    }

    #endregion IDisposable Support
}
