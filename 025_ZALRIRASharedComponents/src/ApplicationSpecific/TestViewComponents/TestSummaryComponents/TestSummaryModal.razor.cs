/*
 * Presents the test summary in a modal that is open while TestState.ShowTestSummaryComponent is
 * true, passing header, content and footer to it as render fragments. After the first render it
 * subscribes to privacy-settings and offer-change events, loads related-product offers, then
 * re-renders. Either event later triggers another render. Dispose(bool) removes both subscriptions
 * once and then delegates to the base class's disposal.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Mastiff.Api.Models;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLocalizer;
using Microsoft.JSInterop;
using ToolFrameworkPackage;

namespace ZALRIRA.SharedComponents.ApplicationSpecific.TestViewComponents.TestSummaryComponents;

public class TestSummaryModal : TestSummaryBase, IDisposable
{
    /// <summary>
    /// Guards Dispose so that a repeated call neither unsubscribes again nor repeats base disposal.
    /// </summary>
    private bool _disposed;

    /// <summary>
    /// Load offers from api when user opens modal. Render again after loaded if needed.
    /// </summary>
    [Inject] private IRelatedProductsService _relatedProductsService { get; set; }

    /// <summary>
    /// Update whether offers should be shown.
    /// </summary>
    [Inject] private IHpPrivacySettings _hpPrivacySettings { get; set; }

    [Inject] private SharedLocalizerContext SharedLocalizerService { get; set; }

    [Inject] private IUiState UiState { get; set; }

    [Inject] private ILocalizeContext LocalizeContext { get; set; }

    [Inject] private IInteractionTrackerService EventTrackerService { get; set; }

    /// <summary>
    /// Work runs only on the first render, so the modal appears before offers arrive. The explicit
    /// StateHasChanged afterwards shows the loaded result.
    /// </summary>
    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        if (firstRender)
        {
            _hpPrivacySettings.PrivacySettingsChanged += PrivacySettingsChanged;
            // Subscribing before LoadOffersAsync means an OffersChanged raised while loading is
            // still handled.
            _relatedProductsService.OffersChanged += OffersChanged;
            await _relatedProductsService.LoadOffersAsync(true);
            StateHasChanged();
        }
    }

    /// <summary>
    /// Must be async void to match EventHandler. InvokeAsync puts StateHasChanged on the renderer's
    /// dispatcher, since the service may raise the event outside it.
    /// </summary>
    private async void OffersChanged(object sender, EventArgs e)
    {
        await InvokeAsync(StateHasChanged);
    }

    /// <summary>
    /// Same re-render path as OffersChanged, triggered by privacy-settings changes instead.
    /// </summary>
    private async void PrivacySettingsChanged(object sender, EventArgs e)
    {
        await InvokeAsync(StateHasChanged);
    }

    protected override void Dispose(bool disposing)
    {
        if (_disposed)
        {
            return;
        }

        // The services' events reference this component through these handlers. Removing them
        // stops later events from calling StateHasChanged on a disposed component.
        if (disposing)
        {
            _hpPrivacySettings.PrivacySettingsChanged -= PrivacySettingsChanged;
            _relatedProductsService.OffersChanged -= OffersChanged;
        }

        _disposed = true;
        base.Dispose(disposing);
    }

    protected override void BuildRenderTree(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
    {
        __builder.OpenElement(0, "div");
        __builder.AddAttribute(1, "class", "text-start");
        __builder.AddAttribute(2, "lang");
        __builder.OpenComponent<global::ZALRIRA.StandardComponents.ModalComponents.Modal>(3);
        // Example: AdditionalCssClass "compact" yields Size "modal-xl  compact", while an empty
        // value yields "modal-xl ".
        __builder.AddComponentParameter(4, "Size", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>((string)("modal-xl " + (string.IsNullOrWhiteSpace(AdditionalCssClass) ? "" : " " + AdditionalCssClass))));
        // IsOpen is re-read from the state flag each time this component renders.
        __builder.AddComponentParameter(5, "IsOpen", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>((bool)(TestState.ShowTestSummaryComponent)));
        __builder.AddComponentParameter(6, "FocusFirstElement", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>((bool)(true)));
        __builder.AddAttribute(7, "Header", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder2) =>
        {
            __builder2.OpenComponent<global::ZALRIRA.SharedComponents.ApplicationSpecific.TestViewComponents.TestSummaryComponents.TestSummaryHeader>(8);
            __builder2.CloseComponent();
        }
        ));
        __builder.AddAttribute(9, "Content", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder2) =>
        {
            __builder2.OpenComponent<global::ZALRIRA.SharedComponents.ApplicationSpecific.TestViewComponents.TestSummaryComponents.TestSummaryContent>(10);
            __builder2.CloseComponent();
        }
        ));
        __builder.AddAttribute(11, "Footer", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder2) =>
        {
            __builder2.OpenComponent<global::ZALRIRA.SharedComponents.ApplicationSpecific.TestViewComponents.TestSummaryComponents.TestSummaryFooter>(12);
            // The footer's back button reaches the inherited HandleBackClicked, as in the inline
            // variant.
            __builder2.AddComponentParameter(13, "OnBackClicked", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::Microsoft.AspNetCore.Components.EventCallback>(global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create(this, HandleBackClicked)));
            __builder2.CloseComponent();
        }
        ));
        __builder.CloseComponent();
        __builder.CloseElement();
    }
}
