/*
 * Blazor page listing related offers under four tabs. On init it marks its area active and
 * subscribes to privacy-settings and offer-change events, each of which re-renders the page
 * through InvokeAsync; Dispose removes both handlers. The render shows a summary card, a warning
 * when marketing consent is off, a NavTabs strip built from static icon fragments, and an Offers
 * component for the selected tab, which SetActiveTab changes unless navigation is blocked.
 */
using ToolFrameworkPackage;

namespace ZALRIRA.StandardSkin.Pages;

using ZALRIRA.SharedComponents.ApplicationSpecific.CustomerPrivacyComponents;
using ZALRIRA.SharedLib.Enums;
using ZALRIRA.SharedLib.Extensions;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLocalizer;
using ZALRIRA.StandardComponents.IconComponents;
using ZALRIRA.StandardSkin.Components.NavTabsComponents;
using ZALRIRA.StandardSkin.Components.RelatedProductsComponents;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

[Route("/related-products-and-accessories")]
public class RelatedProducts : ComponentBase, IDisposable
{
    /// <summary>
    /// Built once and shared by every instance; each sequence number follows its tab's four numbers
    /// in BuildTabs, e.g. AddTab at 30 uses 30–33, so the PC icon takes 34–36.
    /// </summary>
    private static readonly RenderFragment PcsIconFragment = OfferIcon(34, IconName.Pc);
    private static readonly RenderFragment AccessoriesIconFragment = OfferIcon(42, IconName.Accessories);
    private static readonly RenderFragment CareIconFragment = OfferIcon(50, IconName.Assistance);
    private static readonly RenderFragment PartsIconFragment = OfferIcon(58, IconName.Floppy);

    private NavTabs _navTabRef = null!;

    [Inject] private IHpPrivacySettings _hpPrivacySettings { get; set; } = null!;
    [Inject] private TelemetryLogger _telemetryLogger { get; set; } = null!;
    [Inject] private IRelatedProductsService _relatedProductsService { get; set; } = null!;
    [Inject] private SharedLocalizerContext _localizerService { get; set; } = null!;
    [Inject] private SharedLocalizerContext SharedLocalizerService { get; set; } = null!;
    [Inject] private IUiState UiState { get; set; } = null!;
    [Inject] private ILocalizeContext LocalizeContext { get; set; } = null!;
    [Inject] private IInteractionTrackerService EventTrackerService { get; set; } = null!;

    /// <summary>
    /// Starts on PCs, changes only through SetActiveTab, and picks which Offers component the body
    /// renders.
    /// </summary>
    private DiagnosticsTab _activeTab = DiagnosticsTab.Offers_PCs;

    protected override void OnInitialized()
    {
        UiState.ActivePage = ApplicationArea.RelatedProducts;   
        // Both handlers are removed in Dispose; until then the services hold delegates to this
        // instance and keep calling into it.
        _hpPrivacySettings.PrivacySettingsChanged += UpdateView;
        _relatedProductsService.OffersChanged += UpdateViewAsync;
    }

    /// <summary>
    /// async void to match the event signature; InvokeAsync moves StateHasChanged onto the
    /// renderer's synchronization context, since the event may be raised from another thread.
    /// </summary>
    private async void UpdateView(object? sender, EventArgs e)
    {
        await InvokeAsync(StateHasChanged);
    }

    /// <summary>
    /// Tab-click callback from NavTabs. While UiState.PreventNav is set the click is ignored: the
    /// tab stays, nothing re-renders and no telemetry is logged. It completes synchronously and
    /// returns a finished task to fit EventCallback&lt;DiagnosticsTab&gt;.
    /// </summary>
    private Task SetActiveTab(DiagnosticsTab tab)
    {
        if (!UiState.PreventNav)
        {
            _activeTab = tab;
            StateHasChanged();
            _telemetryLogger.LogRelatedProductsTabClicked(tab.GetDisplayName());
        }
        
        return Task.CompletedTask;
    }

    /// <summary>
    /// Same dispatch as UpdateView, attached to OffersChanged.
    /// </summary>
    private async void UpdateViewAsync(object? sender, EventArgs e)
    {
        await InvokeAsync(StateHasChanged);
    }


    public void Dispose()
    {
        _hpPrivacySettings.PrivacySettingsChanged -= UpdateView;
        _relatedProductsService.OffersChanged -= UpdateViewAsync;
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PageTitle>(0);
        builder.AddAttribute(1, "ChildContent", (RenderFragment)BuildPageTitle);
        builder.CloseComponent();
        builder.AddMarkupContent(5, "\n    ");

        builder.OpenElement(6, "div");
        builder.AddAttribute(7, "class", "container");

        builder.OpenElement(9, "div");
        builder.AddAttribute(10, "class", "content-card");
        builder.OpenElement(12, "div");
        builder.AddContent(15, SharedLocalizerService.Localized.RelatedProductsAndAccessoriesPageSummary);
        builder.CloseElement();
        builder.AddMarkupContent(16, "<hr />");
        builder.OpenComponent<PrivacySettingsApplicationLinkButton>(17);
        builder.CloseComponent();
        builder.CloseElement();

        // Re-evaluated on each render, so a consent change raised through PrivacySettingsChanged
        // shows or hides the warning card.
        if (!_hpPrivacySettings.AllowMarketing)
        {
            builder.OpenElement(18, "div");
            builder.AddAttribute(19, "class", "card");
            builder.OpenElement(21, "div");
            builder.AddAttribute(22, "class", "unsecure-warning fw-bold");
            builder.AddContent(24, SharedLocalizerService.Localized.PrivacyThisPageHasNoConsentDisclaimer);
            builder.CloseElement();
            builder.CloseElement();
        }

        builder.OpenComponent<NavTabs>(26);
        builder.AddComponentParameter(27, "ShowUnimplementedElements", UiState.ShowUnimplementedElements);
        builder.AddComponentParameter(28, "OnTabChanged", EventCallback.Factory.Create<DiagnosticsTab>(this, SetActiveTab));
        builder.AddAttribute(29, "ChildContent", (RenderFragment)BuildTabs);
        builder.AddComponentReferenceCapture(61, component => _navTabRef = (NavTabs)component);
        builder.CloseComponent();
        builder.AddMarkupContent(62, "<hr />");

        builder.OpenElement(63, "div");
        builder.AddAttribute(65, "class", "user-select-none container active-element bg-body-secondary text-body-emphasis");
        builder.OpenElement(67, "div");
        // For any tab but Offers_All, an empty offer list replaces the body with a message.
        // Otherwise the switch picks the Offers component; a tab without a case, Offers_All
        // included, leaves the inner div empty.
        if (_activeTab != DiagnosticsTab.Offers_All && !_relatedProductsService.ContainsOffers())
        {
            builder.OpenElement(70, "div");
            builder.AddContent(72, _localizerService.Localized.RelatedProductsNoOffersFound);
            builder.CloseElement();
        }
        else
        {
            switch (_activeTab)
            {
                case DiagnosticsTab.Offers_PCs:
                    // Each case uses its own sequence pair (73/74, 75/76, 77/78, 79/80), so a tab
                    // switch makes the diff replace the Offers component instead of updating one
                    // instance.
                    AddOffers(builder, 73, DiagnosticsTab.Offers_PCs);
                    break;
                case DiagnosticsTab.Offers_Accessories:
                    AddOffers(builder, 75, DiagnosticsTab.Offers_Accessories);
                    break;
                case DiagnosticsTab.Offers_Cares:
                    AddOffers(builder, 77, DiagnosticsTab.Offers_Cares);
                    break;
                case DiagnosticsTab.Offers_Parts:
                    AddOffers(builder, 79, DiagnosticsTab.Offers_Parts);
                    break;
            }
        }
        builder.CloseElement();
        builder.CloseElement();

        builder.CloseElement();
    }

    private void BuildPageTitle(RenderTreeBuilder builder)
    {
        builder.AddContent(2, _localizerService.Localized.RelatedProductsAndAccessories);
        builder.AddContent(3, " :: ");
        builder.AddContent(4, _localizerService.Localized.AppTitle);
    }

    /// <summary>
    /// Tabs sit 8 sequence numbers apart: four for the TabItem, three for its icon fragment and one
    /// for the separating &lt;hr /&gt;, e.g. 30–33, 34–36, 37, then the next tab at 38.
    /// </summary>
    private void BuildTabs(RenderTreeBuilder builder)
    {
        AddTab(builder, 30, DiagnosticsTab.Offers_PCs, SharedLocalizerService.Localized.RelatedProductsPCsAndLaptops, PcsIconFragment);
        builder.AddMarkupContent(37, "<hr />");
        AddTab(builder, 38, DiagnosticsTab.Offers_Accessories, SharedLocalizerService.Localized.RelatedProductsAccessories, AccessoriesIconFragment);
        builder.AddMarkupContent(45, "<hr />");
        AddTab(builder, 46, DiagnosticsTab.Offers_Cares, SharedLocalizerService.Localized.RelatedProductsCareAndServices, CareIconFragment);
        builder.AddMarkupContent(53, "<hr />");
        AddTab(builder, 54, DiagnosticsTab.Offers_Parts, SharedLocalizerService.Localized.RelatedProductsParts, PartsIconFragment);
    }

    /// <summary>
    /// Uses sequence through sequence+3, so callers must leave those numbers free.
    /// </summary>
    private static void AddTab(RenderTreeBuilder builder, int sequence, DiagnosticsTab tab, string caption, RenderFragment icon)
    {
        builder.OpenComponent<TabItem>(sequence);
        builder.AddComponentParameter(sequence + 1, "Id", tab);
        builder.AddComponentParameter(sequence + 2, "Caption", caption);
        builder.AddAttribute(sequence + 3, "TabIcon", icon);
        builder.CloseComponent();
    }

    /// <summary>
    /// Uses sequence and sequence+1.
    /// </summary>
    private static void AddOffers(RenderTreeBuilder builder, int sequence, DiagnosticsTab tab)
    {
        builder.OpenComponent<Offers>(sequence);
        builder.AddComponentParameter(sequence + 1, "Tab", tab);
        builder.CloseComponent();
    }

    /// <summary>
    /// The fragment renders an Icon with Custom set to "_offerIcon" and the given icon, numbered
    /// sequence to sequence+2.
    /// </summary>
    private static RenderFragment OfferIcon(int sequence, IconName icon) => builder =>
    {
        builder.OpenComponent<Icon>(sequence);
        builder.AddComponentParameter(sequence + 1, "Custom", "_offerIcon");
        builder.AddComponentParameter(sequence + 2, "Icon", icon);
        builder.CloseComponent();
    };
}
