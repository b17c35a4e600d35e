/*
 * Renders the application's root page: a page title, a header card, a first column of cards, and
 * an optional second column. The page re-renders only when one of three injected services raises a
 * change notification. OnInitialized subscribes the three handlers and Dispose removes them. Each
 * handler requests the re-render through InvokeAsync, so StateHasChanged runs on the renderer's
 * dispatcher whichever thread raised the event. Which cards appear depends on
 * UiState.GalrirexSupport, UiState.ShowUnimplementedElements and _hpPrivacySettings.IsManaged, all
 * read while the tree is built.
 */
using System.ComponentModel;
using ZALRIRA.CommercialSkin.Components.RelatedProductsComponents;
using ZALRIRA.SharedComponents.ApplicationSpecific.SystemInformationPageComponents;
using ZALRIRA.StandardComponents.IconComponents;
using ZALRIRA.SharedComponents.ApplicationSpecific.ImageAssistantComponents;
using ZALRIRA.SharedComponents.ApplicationSpecific.WarrantyStatusComponents;
using ZALRIRA.SharedLocalizer;
using ZALRIRA.StandardComponents.CardComponents;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using ZALRIRA.SharedLib.Interfaces.Services; 
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.CommercialSkin.Pages;
using Localization;
using ToolFrameworkPackage;

namespace ZALRIRA.CommercialSkin.Pages;


/// <summary>
/// The route template "/" makes this component the page shown at the application root.
/// </summary>
[Route("/")]
public class SystemInformation : ComponentBase, IDisposable
{
    /// <summary>
    /// The framework assigns injected properties before OnInitialized runs, so the null!
    /// initializers only satisfy nullable analysis and are replaced before first use.
    /// </summary>
    [Inject] SharedLocalizerContext SharedLocalizerService { get; set; } = null!;
    [Inject] ILocalizeContext LocalizeContext { get; set; } = null!;
    [Inject] IInteractionTrackerService EventTrackerService { get; set; } = null!;
    [Inject] IUiState UiState { get; set; } = null!;
    [Inject] IRelatedProductsService _relatedProductsService { get; set; } = null!;
    [Inject] IHpPrivacySettings _hpPrivacySettings { get; set; } = null!;
    /// <summary>
    /// Each += here is matched by a -= in Dispose; without that, the services would keep delegates
    /// pointing at a disposed page and keep asking it to re-render.
    /// </summary>
    protected override void OnInitialized()
    {
        UiState.PropertyChanged += UiElementChange;
        _hpPrivacySettings.PrivacySettingsChanged += OnPrivacyChanged;
        _relatedProductsService.OffersChanged += OnProductsUpdated;
    }

    /// <summary>
    /// Only a change to GalrirexSupport re-renders the page. Changes to other UiState properties, such
    /// as PreventNav or ShowUnimplementedElements, appear only at the next render caused by
    /// something else.
    /// </summary>
    private async void UiElementChange(object? sender, PropertyChangedEventArgs e )
    {
        if (e.PropertyName == nameof(IUiState.GalrirexSupport))
        {
            await InvokeAsync(StateHasChanged);
        }
    }
    /// <summary>
    /// Any offers notification triggers a re-render, and the event arguments are not inspected.
    /// </summary>
    private async void OnProductsUpdated(object? sender, EventArgs e)
    {
        await InvokeAsync(StateHasChanged);
    }

    /// <summary>
    /// A privacy change must re-render because IsManaged decides below whether OffersCard is built
    /// at all.
    /// </summary>
    private async void OnPrivacyChanged(object? sender, EventArgs e)
    {
        await InvokeAsync(StateHasChanged);
    }

    /// <summary>
    /// Removes exactly the three handlers added in OnInitialized, using the same method groups so
    /// the delegates compare equal and are actually removed.
    /// </summary>
    public void Dispose()
    {
        UiState.PropertyChanged -= UiElementChange;
        _hpPrivacySettings.PrivacySettingsChanged -= OnPrivacyChanged;
        _relatedProductsService.OffersChanged -= OnProductsUpdated;
    }

    /// <summary>
    /// Sequence numbers are literal per call site and rise through the method, continuing inside
    /// the nested fragment builders (2–4, 12–18); Blazor diffs by them, so a new element needs its
    /// own unused number in order, even inside conditional branches.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PageTitle>(0);
        // PageTitle's child content is passed as a delegate, so BuildPageTitle runs when PageTitle
        // renders, not at this point.
        builder.AddAttribute(1, StringTable.CachedText29(), new RenderFragment(BuildPageTitle));
        builder.CloseComponent();
        builder.AddMarkupContent(5, StringTable.CachedText0());

        builder.OpenElement(6, StringTable.CachedText125());
        builder.AddAttribute(7, StringTable.CachedText11(), StringTable.CachedText188());
        // This overload adds an attribute with a name only and no value.
        builder.AddAttribute(8, StringTable.CachedText189());

        builder.OpenComponent<Card>(9);
        builder.AddComponentParameter(10, StringTable.CachedText54(), StringTable.CachedText156());
        builder.AddAttribute(11, StringTable.CachedText29(), new RenderFragment(BuildInfoCard));
        builder.CloseComponent();
        builder.AddMarkupContent(19, StringTable.CachedText30());

        builder.OpenElement(20, StringTable.CachedText10());
        builder.AddAttribute(21, StringTable.CachedText11(), StringTable.CachedText179());
        builder.AddAttribute(22, StringTable.CachedText189());
        // The warranty and image assistant cards appear only when GalrirexSupport is true. The
        // warranty card also needs ShowUnimplementedElements.
        if (UiState.GalrirexSupport)
        {
            if (UiState.ShowUnimplementedElements)
            {
                // This first-column warranty card gets three extra parameters, including
                // PreventNav; the second-column copy at sequence 43 gets only one.
                builder.OpenComponent<WarrantyStatusCard>(23);
                builder.AddComponentParameter(24, StringTable.CachedText190(), StringTable.CachedText191());
                builder.AddComponentParameter(25, StringTable.CachedText84(), true);
                builder.AddComponentParameter(26, StringTable.CachedText82(), true);
                builder.AddComponentParameter(27, StringTable.CachedText85(), UiState.PreventNav);
                builder.CloseComponent();
            }
            builder.OpenComponent<ImageAssistantLinkCard>(28);
            builder.AddComponentParameter(29, StringTable.CachedText190(), StringTable.CachedText192());
            builder.AddComponentParameter(30, StringTable.CachedText82(), true);
            builder.AddComponentParameter(31, StringTable.CachedText85(), UiState.PreventNav);
            builder.CloseComponent();
        }
        // OffersCard is built only while privacy settings are not managed.
        if (!_hpPrivacySettings.IsManaged)
        {
            builder.OpenComponent<OffersCard>(32);
            builder.AddComponentParameter(33, StringTable.CachedText129(), false);
            // The label is read from the localizer on every render, so it reflects the localizer's
            // current text each time the page re-renders.
            builder.AddComponentParameter(34, StringTable.CachedText130(), SharedLocalizerService.Localized.ExploreHPOffers);
            builder.AddComponentParameter(35, StringTable.CachedText131(), StringTable.CachedText193());
            builder.AddComponentParameter(36, StringTable.CachedText133(), IconName.ShoppingBag);
            builder.CloseComponent();
        }
        // This component is built on every render regardless of the flags above and always comes
        // last in the first column.
        builder.OpenComponent<MainSystemInformationComponents>(37);
        builder.AddComponentParameter(38, StringTable.CachedText85(), UiState.PreventNav);
        builder.AddComponentParameter(39, StringTable.CachedText194(), true);
        builder.CloseComponent();
        builder.CloseElement();

        // The second column repeats the GalrirexSupport check with its own sequence range (40–46),
        // so it appears and disappears together with the first-column cards.
        if (UiState.GalrirexSupport)
        {
            builder.OpenElement(40, StringTable.CachedText10());
            builder.AddAttribute(41, StringTable.CachedText11(), StringTable.CachedText195());
            builder.AddAttribute(42, StringTable.CachedText189());
            if (UiState.ShowUnimplementedElements)
            {
                builder.OpenComponent<WarrantyStatusCard>(43);
                builder.AddComponentParameter(44, StringTable.CachedText190(), StringTable.CachedText196());
                builder.CloseComponent();
            }
            builder.OpenComponent<ImageAssistantLinkCard>(45);
            builder.AddComponentParameter(46, StringTable.CachedText190(), StringTable.CachedText197());
            builder.CloseComponent();
            builder.CloseElement();
        }
        builder.CloseElement();
    }

    private void BuildPageTitle(RenderTreeBuilder builder)
    {
        // The title is built from three parts: the localized page name, a fixed string from
        // StringTable, and the localized application title.
        builder.AddContent(2, SharedLocalizerService.Localized.SystemInformation);
        builder.AddContent(3, StringTable.CachedText134());
        builder.AddContent(4, SharedLocalizerService.Localized.AppTitle);
    }

    private void BuildInfoCard(RenderTreeBuilder builder)
    {
        builder.OpenComponent<CardHeader>(12);
        // The card header's content comes from one more fragment, so rendering nests as Card →
        // BuildInfoCard → CardHeader → BuildInfoCardHeader.
        builder.AddAttribute(13, StringTable.CachedText29(), new RenderFragment(BuildInfoCardHeader));
        builder.CloseComponent();
    }

    private void BuildInfoCardHeader(RenderTreeBuilder builder)
    {
        builder.OpenElement(14, StringTable.CachedText135());
        builder.AddAttribute(15, StringTable.CachedText11(), StringTable.CachedText136());
        builder.AddAttribute(16, StringTable.CachedText91(), StringTable.CachedText137());
        builder.AddAttribute(17, StringTable.CachedText189());
        builder.AddContent(18, SharedLocalizerService.Localized.SystemInformation);
        builder.CloseElement();
    }
}
