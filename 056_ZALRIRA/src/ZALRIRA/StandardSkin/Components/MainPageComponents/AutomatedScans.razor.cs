/*
 * Renders the automated-scans page and keeps its list of related-product offers current.
 * OnInitialized marks this page as active, subscribes to three events and loads the offers for the
 * "AutomatedScans" section. When privacy settings or offers change, the offers are reloaded and
 * the page re-rendered. A UiState change re-renders only when it is PreventNav. Dispose removes
 * the same three handlers. After the first render, keyboard focus moves to a tab heading unless
 * navigation is being prevented.
 */
using ZALRIRA.SharedComponents.ApplicationSpecific.CommunityComponents;
using ZALRIRA.SharedLib.Enums;
using ZALRIRA.SharedLocalizer;
using ZALRIRA.StandardSkin.Components.MainPageComponents.AutomatedScansTab;
using ZALRIRA.StandardSkin.Components.RelatedProductsComponents;

using Localization;

using Mastiff.Api.Models;

using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.JSInterop;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;

namespace ZALRIRA.StandardSkin.Components.MainPageComponents;

public class AutomatedScans : ComponentBase, IDisposable
{
    protected override void OnInitialized()
    {
        // Each subscription below has a matching removal in Dispose. Without it, the services'
        // events would keep referencing this component and calling its handlers after it is gone.
        UiState.ActivePage = ApplicationArea.AutomatedScans;
        UiState.PropertyChanged += OniUiStatePropertyChanged;
        _hpPrivacySettings.PrivacySettingsChanged += OnPrivacySettingsChanged;
        _relatedProductsService.OffersChanged += OnRelatedProductsOffersChanged;

        // Loads the offers before the first render, so the cards can appear in the initial output
        // without waiting for an OffersChanged event.
        OnOffersChanged();
    }

    private void OnOffersChanged()
    {
        // Resetting to null first means that if the service now has no offers, the earlier list is
        // dropped and no offer cards render.
        Offers = null;
        if (_relatedProductsService.ContainsOffers())
        {
            Offers = _relatedProductsService?.GetCardOffersBySectionName("AutomatedScans");
        }
    }

    /// <summary>
    /// Null means no offers to show; BuildRenderTree checks for null before looping.
    /// </summary>
    private List<MastiffOffer> Offers { get; set; }

    private void OniUiStatePropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Changes to any other UiState property are ignored here. InvokeAsync moves the render
        // onto the component's dispatcher, because the event may be raised from another thread.
        if (e.PropertyName == nameof(UiState.PreventNav))
        {
            _ = InvokeAsync(StateHasChanged);
        }
    }

    /// <summary>
    /// Both events share ReloadOffersAndRender, run through InvokeAsync so the reload and the
    /// render happen together on the dispatcher.
    /// </summary>
    private async void OnPrivacySettingsChanged(object? sender, EventArgs e)
    {
        await InvokeAsync(ReloadOffersAndRender);
    }

    private async void OnRelatedProductsOffersChanged(object? sender, EventArgs e)
    {
        await InvokeAsync(ReloadOffersAndRender);
    }

    private void ReloadOffersAndRender()
    {
        // Offers must be refreshed before StateHasChanged, or the render would still use the old
        // list.
        OnOffersChanged();
        StateHasChanged();
    }

    public void Dispose()
    {
        UiState.PropertyChanged -= OniUiStatePropertyChanged;
        _hpPrivacySettings.PrivacySettingsChanged -= OnPrivacySettingsChanged;
        _relatedProductsService.OffersChanged -= OnRelatedProductsOffersChanged;
    }

    [Inject] private SharedLocalizerContext SharedLocalizerService { get; set; }

    [Inject] private ZALRIRA.SharedLib.Interfaces.State.IUiState UiState { get; set; }

    [Inject] private ToolFrameworkPackage.ILocalizeContext LocalizeContext { get; set; }

    [Inject] private ZALRIRA.SharedLib.Interfaces.Services.IInteractionTrackerService EventTrackerService { get; set; }

    [Inject] private IJSRuntime JsRuntime { get; set; }

    [Inject] private ZALRIRA.SharedLib.Interfaces.Services.IRelatedProductsService _relatedProductsService { get; set; }

    [Inject] private ToolFrameworkPackage.IHpPrivacySettings _hpPrivacySettings { get; set; }

    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        // Runs only once; while PreventNav is true the focus call is skipped entirely.
        if (firstRender && !UiState.PreventNav)
        {
            await ZALRIRA.SharedLib.JsInterop.WinDiagsJsFunctions.Focus(JsRuntime, "tabHeading_ScanTab");
        }
    }

    /// <summary>
    /// Three nested elements are opened, and all three are closed at the end. Sequence numbers are
    /// fixed per call site, so every offer in the loop reuses 14 and 15.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, StringTable.StringEntry13());
        builder.AddAttribute(1, StringTable.StringEntry14(), StringTable.StringEntry184());
        builder.AddAttribute(2, StringTable.StringEntry185());
        builder.OpenComponent<AutomatedScansCard>(3);
        builder.CloseComponent();
        builder.AddMarkupContent(4, StringTable.StringEntry121());

        builder.OpenElement(5, StringTable.StringEntry13());
        builder.AddAttribute(6, StringTable.StringEntry14(), StringTable.StringEntry186());
        builder.AddAttribute(7, StringTable.StringEntry185());

        builder.OpenElement(8, StringTable.StringEntry13());
        builder.AddAttribute(9, StringTable.StringEntry14(), StringTable.StringEntry187());
        builder.AddAttribute(10, StringTable.StringEntry185());

        // EditScanDateCard appears only when UiState.ShowUnimplementedElements is set.
        if (UiState.ShowUnimplementedElements)
        {
            builder.OpenComponent<EditScanDateCard>(11);
            builder.CloseComponent();
        }

        // The community card is left out when IsCreateFamily is true, and otherwise receives this
        // page's ApplicationArea.
        if (!UiState.IsCreateFamily)
        {
            builder.OpenComponent<HpSupportCommunityCard>(12);
            builder.AddComponentParameter(13, StringTable.StringEntry110(), ApplicationArea.AutomatedScans);
            builder.CloseComponent();
        }

        if (Offers != null)
        {
            foreach (MastiffOffer offer in Offers)
            {
                builder.OpenComponent<OfferCard>(14);
                builder.AddComponentParameter(15, StringTable.StringEntry144(), offer);
                builder.CloseComponent();
            }
        }

        // These close the three elements opened at 112, 108 and 101, innermost first.
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
    }
}
