/*
 * Renders a guided troubleshooting card that is shown only when the active language code, or its
 * part before the first hyphen, is in the helper's allowed virtual agent language list.
 * OnInitialized records the starting visibility and subscribes to preference, UI and connectivity
 * events, and Dispose removes the same three handlers. Theme, language and side drawer changes
 * re-render the card, and when visibility flips the new value is reported through
 * OnShouldShowChanged. The footer wraps a launch button that is disabled while offline. A click
 * opens the virtual agent page for the active language and records the click, unless navigation is
 * blocked.
 */
using ZALRIRA.SharedLib.Enums;
using ZALRIRA.SharedLib.Helpers;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLocalizer;
using ZALRIRA.StandardComponents.ButtonComponents;
using ZALRIRA.StandardComponents.CardComponents;
using ZALRIRA.StandardComponents.IconComponents;
using ZALRIRA.StandardComponents.NetworkComponents;
using Localization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using System.ComponentModel;
using ToolFrameworkPackage;
using ToolFrameworkPackage.ManagedWifi;

namespace ZALRIRA.StandardSkin.Components.CustomerSupportComponents;

public class GuidedTroubleshootingCard : ComponentBase, IDisposable
{
    /// <summary>
    /// The fragment captures no instance state, so it can be static and shared by every card.
    /// </summary>
    private static readonly RenderFragment SupportIcon = builder =>
    {
        builder.OpenComponent<Icon>(16);
        builder.AddComponentParameter(17, StringTable.StringEntry56(), IconName.Chat);
        builder.AddComponentParameter(18, StringTable.StringEntry57(), StringTable.StringEntry174());
        builder.CloseComponent();
    };

    /// <summary>
    /// Set to the initial visibility in OnInitialized, so the first language or theme change that
    /// flips the card raises OnShouldShowChanged with the new value.
    /// </summary>
    private bool _prevShouldShow = false;

    [Inject]
    private IPreferencesState PreferencesState { get; set; } = default!;

    [Inject]
    private UrlHelper UrlHelper { get; set; } = default!;

    [Inject]
    private SharedLocalizerContext SharedLocalizerService { get; set; } = default!;

    [Inject]
    private IUiState UiState { get; set; } = default!;

    [Inject]
    private ILocalizeContext LocalizeContext { get; set; } = default!;

    [Inject]
    private NetworkReady _networkReady { get; set; } = default!;

    [Inject]
    private IInteractionTrackerService EventTrackerService { get; set; } = default!;

    [Parameter]
    public ApplicationArea ParentArea { get; set; }

    [Parameter]
    public EventCallback<bool> OnShouldShowChanged { get; set; } = default!;

    /// <summary>
    /// The full code is compared case-insensitively first, then its base part: for "en-GB",
    /// Split('-').First() gives "en", so an allowed "en" also enables the card. A code without a
    /// hyphen is simply compared twice.
    /// </summary>
    public bool ShouldShow => UrlHelper.AllowedVirtualAgentLanguages.Contains(PreferencesState.ActiveLanguageCode, StringComparer.InvariantCultureIgnoreCase) ||
                    UrlHelper.AllowedVirtualAgentLanguages.Contains(PreferencesState.ActiveLanguageCode.Split('-').First(), StringComparer.InvariantCultureIgnoreCase) ? true : false;

    protected override void OnInitialized()
    {
        // This is read before subscribing, so the first handled change is compared against the
        // visibility the card was first rendered with.
        _prevShouldShow = ShouldShow;
        PreferencesState.PropertyChanged += OnPropertyChangedAsync;
        UiState.PropertyChanged += OnPropertyChangedAsync;
        // The handler is attached to a static event, so Dispose must remove it; otherwise the
        // event source keeps referencing and calling this instance.
        NetworkReady.InternetConnectionUpdated += OnInternetConnectionUpdatedAsync;
    }

    /// <summary>
    /// The event can be raised off the renderer's thread, which is why the re-render below goes
    /// through InvokeAsync.
    /// </summary>
    private async void OnPropertyChangedAsync(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(IUiState.CurrentTheme) || e.PropertyName == nameof(IPreferencesState.ActiveLanguage) || e.PropertyName == nameof(IUiState.ShowSideDrawer))
        {
            // ShouldShow is re-evaluated here because it depends on the current language code. The
            // field is updated before the await, so an event arriving during the callback compares
            // against the new value.
            if (_prevShouldShow != ShouldShow)
            {
                _prevShouldShow = ShouldShow;

                // The parent may not bind this callback, and in that case only the local re-render
                // happens.
                if (OnShouldShowChanged.HasDelegate)
                {
                    await OnShouldShowChanged.InvokeAsync(ShouldShow);
                }
            }
            // Re-renders on every theme, language or side drawer change, even when visibility is
            // unchanged, since theme, localized text and the button's tab index affect the output.
            await this.InvokeAsync(this.StateHasChanged);
        }
    }

    /// <summary>
    /// While PreventNav is set, the click neither opens a page nor is tracked. Otherwise the page
    /// opens first and the tracking task is returned, so the button's callback awaits only the
    /// tracking.
    /// </summary>
    private Task OpenGuidedTroubleshooting()
    {
        if (UiState.PreventNav)
        {
            return Task.CompletedTask;
        }

        UrlHelper.PopWebPageVirtualAgent(PreferencesState.ActiveLanguageCode);

        return EventTrackerService.TrackButtonClickAsync(ParentArea, [StringTable.StringEntry469()], StringTable.StringEntry470());
    }

    /// <summary>
    /// The card re-renders on both connect and disconnect, and the render reads
    /// NetworkReady.InternetConnected rather than isConnected.
    /// </summary>
    private async void OnInternetConnectionUpdatedAsync(object? sender, bool isConnected) => await this.InvokeAsync(this.StateHasChanged);

    /// <summary>
    /// Each handler must be the same method group that was added in OnInitialized, so the removed
    /// delegate matches the attached one.
    /// </summary>
    public void Dispose()
    {
        PreferencesState.PropertyChanged -= OnPropertyChangedAsync;
        UiState.PropertyChanged -= OnPropertyChangedAsync;
        NetworkReady.InternetConnectionUpdated -= OnInternetConnectionUpdatedAsync;
    }

    /// <summary>
    /// When ShouldShow is false nothing at all is emitted, so the parent learns of the change only
    /// through OnShouldShowChanged.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        if (ShouldShow)
        {
            builder.OpenComponent<Card>(0);
            builder.AddComponentParameter(1, StringTable.StringEntry57(), StringTable.StringEntry471());
            builder.AddAttribute(2, StringTable.StringEntry2(), new RenderFragment(BuildCardContent));
            builder.CloseComponent();
        }
    }

    /// <summary>
    /// Sequence numbers are fixed literals per source position so the renderer's diff can match
    /// frames between renders. They continue across the nested builders: header 5–9, body 13–23 and
    /// footer 27–38.
    /// </summary>
    private void BuildCardContent(RenderTreeBuilder builder)
    {
        builder.OpenComponent<CardHeader>(3);
        builder.AddAttribute(4, StringTable.StringEntry2(), new RenderFragment(BuildHeader));
        builder.CloseComponent();
        builder.AddMarkupContent(10, StringTable.StringEntry70());
        builder.OpenComponent<CardBody>(11);
        builder.AddAttribute(12, StringTable.StringEntry2(), new RenderFragment(BuildBody));
        builder.CloseComponent();
        builder.AddMarkupContent(24, StringTable.StringEntry70());
        builder.OpenComponent<CardFooter>(25);
        builder.AddAttribute(26, StringTable.StringEntry2(), new RenderFragment(BuildFooter));
        builder.CloseComponent();
    }

    private void BuildHeader(RenderTreeBuilder builder)
    {
        builder.OpenElement(5, StringTable.StringEntry234());
        builder.AddContent(6, SharedLocalizerService.Localized.GuidedTroubleshooting);
        builder.CloseElement();
        builder.AddMarkupContent(7, StringTable.StringEntry19());
        builder.OpenElement(8, StringTable.StringEntry466());
        builder.AddContent(9, SharedLocalizerService.Localized.AskOurVirtualAgent);
        builder.CloseElement();
    }

    private void BuildBody(RenderTreeBuilder builder)
    {
        builder.OpenComponent<CardText>(13);
        builder.AddComponentParameter(14, StringTable.StringEntry57(), StringTable.StringEntry309());
        builder.AddAttribute(15, StringTable.StringEntry2(), SupportIcon);
        builder.CloseComponent();
        builder.AddMarkupContent(19, StringTable.StringEntry19());
        builder.OpenComponent<CardText>(20);
        builder.AddComponentParameter(21, StringTable.StringEntry57(), StringTable.StringEntry236());
        builder.AddAttribute(22, StringTable.StringEntry2(), new RenderFragment(textBuilder =>
            textBuilder.AddContent(23, SharedLocalizerService.Localized.GuidedTroubleshootingBodyContent)));
        builder.CloseComponent();
    }

    private void BuildFooter(RenderTreeBuilder builder)
    {
        builder.OpenComponent<NetworkRequired>(27);
        // The connectivity flag is negated here, so the wrapper receives true when offline and can
        // show the tooltip passed next.
        builder.AddComponentParameter(28, StringTable.StringEntry467(), !NetworkReady.InternetConnected);
        builder.AddComponentParameter(29, StringTable.StringEntry468(), SharedLocalizerService.Localized.NetworkRequiredTooltip);
        builder.AddAttribute(30, StringTable.StringEntry2(), new RenderFragment(BuildLaunchButton));
        builder.CloseComponent();
    }

    private void BuildLaunchButton(RenderTreeBuilder builder)
    {
        builder.OpenComponent<Button>(31);
        builder.AddComponentParameter(32, StringTable.StringEntry90(), ButtonStyle.Secondary);
        builder.AddComponentParameter(33, StringTable.StringEntry93(), StringTable.StringEntry238());
        builder.AddComponentParameter(34, StringTable.StringEntry16(), EventCallback.Factory.Create<MouseEventArgs>(this, OpenGuidedTroubleshooting));
        // This is the same negated flag, so the button is disabled exactly when the wrapper
        // reports that a network is required.
        builder.AddComponentParameter(35, StringTable.StringEntry92(), !NetworkReady.InternetConnected);
        // The button gets -1 instead of TabIndexToUse while the side drawer is open. Because
        // ShowSideDrawer changes trigger a re-render, this value follows the drawer state.
        builder.AddComponentParameter(36, StringTable.StringEntry96(), (int?)(UiState.ShowSideDrawer ? -1 : UiState.TabIndexToUse));
        builder.AddAttribute(37, StringTable.StringEntry2(), new RenderFragment(labelBuilder =>
            labelBuilder.AddContent(38, SharedLocalizerService.Localized.LaunchGuide)));
        builder.CloseComponent();
    }
}
