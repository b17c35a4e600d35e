/*
 * Renders the settings page: a page title, a refresh helper that can re-render the page, and a
 * card whose body shows inline privacy settings followed by display settings, or only display
 * settings when privacy settings are managed. OnInitialized subscribes to property changes on the
 * preferences state and the UI state. Each handler schedules a re-render through InvokeAsync, and
 * Dispose removes both subscriptions. As in RelatedProducts, the tree is built by hand with nested
 * RenderFragments and fixed sequence numbers.
 */
using System;
using System.ComponentModel;
using ZALRIRA.SharedComponents.ApplicationSpecific.CustomerPrivacyComponents;
using ZALRIRA.SharedComponents.ApplicationSpecific.DisplaySettingsComponents;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.StandardComponents.CardComponents;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using ZALRIRA.SharedLocalizer;
using Localization;
using ToolFrameworkPackage;

namespace ZALRIRA.CommercialSkin.Pages;

[Route("/settings")]
public class Settings : ComponentBase, IDisposable
{

    [Inject] IPreferencesState PreferencesState { get; set; } = default!;
    [Inject] IUiState UiState { get; set; } = default!;
    [Inject] SharedLocalizerContext SharedLocalizerService { get; set; } = default!;
    [Inject] ILocalizeContext LocalizeContext { get; set; } = default!;
    [Inject] IInteractionTrackerService EventTrackerService { get; set; } = default!;
    [Inject] private IHpPrivacySettings _hpPrivacySettings { get; set; } = default!;

    protected override void OnInitialized()
    {
        PreferencesState.PropertyChanged += OnPreferencesPropertyChanged;
        UiState.PropertyChanged += OnUiStatePropertyChanged;
    }

    /// <summary>
    /// Any preference change, whatever the property, re-renders the page. The handler is async void
    /// to match the event signature, and InvokeAsync marshals onto the renderer's context.
    /// </summary>
    private async void OnPreferencesPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        await InvokeAsync(StateHasChanged);
    }

    /// <summary>
    /// Unlike the preferences handler, this one filters by property name and ignores every other UI
    /// state change.
    /// </summary>
    private async void OnUiStatePropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(IPreferencesState.CustomThresholds))
        {
            await InvokeAsync(StateHasChanged);
        }
    }

    /// <summary>
    /// Numbers 2–4 belong to the title fragment and 15–30 to the card fragments, so this method
    /// uses only 0–1 and 5–14.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PageTitle>(0);
        builder.AddAttribute(1, StringTable.CachedText29(), (RenderFragment)RenderPageTitle);
        builder.CloseComponent();
        builder.AddMarkupContent(5, StringTable.CachedText0());
        builder.OpenComponent<DisplaySettingsRefreshHelper>(6);
        // The callback is bound to this page as receiver, so when the helper invokes it,
        // StateHasChanged runs on this component and it re-renders.
        builder.AddComponentParameter(7, StringTable.CachedText9(), EventCallback.Factory.Create(this, StateHasChanged));
        builder.CloseComponent();
        builder.AddMarkupContent(8, StringTable.CachedText0());
        builder.OpenElement(9, StringTable.CachedText125());
        builder.AddAttribute(10, StringTable.CachedText11(), StringTable.CachedText175());
        builder.AddAttribute(11, StringTable.CachedText185());
        builder.OpenComponent<Card>(12);
        builder.AddComponentParameter(13, StringTable.CachedText54(), StringTable.CachedText186());
        builder.AddAttribute(14, StringTable.CachedText29(), (RenderFragment)RenderSettingsCard);
        builder.CloseComponent();
        builder.CloseElement();
    }

    private void RenderPageTitle(RenderTreeBuilder builder)
    {
        builder.AddContent(2, SharedLocalizerService.Localized.Settings);
        builder.AddContent(3, StringTable.CachedText134());
        builder.AddContent(4, SharedLocalizerService.Localized.AppTitle);
    }

    private void RenderSettingsCard(RenderTreeBuilder builder)
    {
        // The header fragment uses 17–21 and the body chain 25–30, which is why the numbers here
        // skip from 16 to 22 and then run 22–24.
        builder.OpenComponent<CardHeader>(15);
        builder.AddAttribute(16, StringTable.CachedText29(), (RenderFragment)RenderSettingsCardHeader);
        builder.CloseComponent();
        builder.AddMarkupContent(22, StringTable.CachedText14());
        builder.OpenComponent<CardBody>(23);
        builder.AddAttribute(24, StringTable.CachedText29(), (RenderFragment)RenderSettingsCardBody);
        builder.CloseComponent();
    }

    private void RenderSettingsCardHeader(RenderTreeBuilder builder)
    {
        builder.OpenElement(17, StringTable.CachedText135());
        builder.AddAttribute(18, StringTable.CachedText11(), StringTable.CachedText136());
        builder.AddAttribute(19, StringTable.CachedText91(), StringTable.CachedText137());
        builder.AddAttribute(20, StringTable.CachedText185());
        builder.AddContent(21, SharedLocalizerService.Localized.Settings);
        builder.CloseElement();
    }

    private void RenderSettingsCardBody(RenderTreeBuilder builder)
    {
        builder.OpenComponent<CardText>(25);
        builder.AddAttribute(26, StringTable.CachedText29(), (RenderFragment)RenderSettingsCardText);
        builder.CloseComponent();
    }

    private void RenderSettingsCardText(RenderTreeBuilder builder)
    {
        // The branches give DisplaySettings different sequence numbers (29 and 30). When IsManaged
        // flips between renders, the diff treats it as a different frame and creates a new
        // DisplaySettings instead of reusing the existing one. This page does not subscribe to
        // privacy-setting changes, so a new IsManaged value shows only on the next re-render from
        // another cause.
        if (!_hpPrivacySettings.IsManaged)
        {
            builder.OpenComponent<PrivacySettingsInline>(27);
            builder.CloseComponent();
            builder.AddMarkupContent(28, StringTable.CachedText187());
            builder.OpenComponent<DisplaySettings>(29);
            builder.CloseComponent();
        }
        else
        {
            builder.OpenComponent<DisplaySettings>(30);
            builder.CloseComponent();
        }
    }

    #region IDisposable Support

    /// <summary>
    /// Detaches both handlers added in OnInitialized so the state objects no longer hold this page
    /// or re-render it after disposal.
    /// </summary>
    public void Dispose()
    {
        PreferencesState.PropertyChanged -= OnPreferencesPropertyChanged;
        UiState.PropertyChanged -= OnUiStatePropertyChanged;
    }

    #endregion
}
