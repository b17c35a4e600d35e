/*
 * Renders an always visible card whose footer button opens the service center locator page and
 * records the click under the customer support area. OnInitialized subscribes to UI state changes
 * and the static connectivity event, and Dispose removes both. Theme and side drawer changes and
 * every connectivity update re-render the card, so the button's disabled state, the
 * network-required wrapper and the tab index follow the current state. Clicks are ignored while
 * UiState.PreventNav is set.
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

public class ServiceCenterLocatorCard : ComponentBase, IDisposable
{
    /// <summary>
    /// The fragment captures no instance state, so it is static and shared by every card; it
    /// differs from the guided card's icon only in the icon name and its sequence numbers.
    /// </summary>
    private static readonly RenderFragment LocatorIcon = builder =>
    {
        builder.OpenComponent<Icon>(15);
        builder.AddComponentParameter(16, StringTable.StringEntry56(), IconName.Location);
        builder.AddComponentParameter(17, StringTable.StringEntry57(), StringTable.StringEntry174());
        builder.CloseComponent();
    };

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

    /// <summary>
    /// No preferences state is injected or subscribed here, because neither the card's visibility
    /// nor its content is checked against the language code.
    /// </summary>
    protected override void OnInitialized()
    {
        UiState.PropertyChanged += OnPropertyChangedAsync;
        NetworkReady.InternetConnectionUpdated += OnInternetConnectionUpdatedAsync;
    }

    private async void OnPropertyChangedAsync(object? sender, PropertyChangedEventArgs e)
    {
        // Only theme and side drawer changes matter here; this card has no language-dependent
        // visibility, so other properties are ignored.
        if (e.PropertyName == nameof(IUiState.CurrentTheme) || e.PropertyName == nameof(IUiState.ShowSideDrawer))
        {
            await this.InvokeAsync(this.StateHasChanged);
        }
    }

    /// <summary>
    /// The card has no ParentArea parameter, so the click is always tracked under
    /// ApplicationArea.CustomerSupport. While PreventNav is set, nothing opens and nothing is
    /// tracked.
    /// </summary>
    private Task OpenServiceCenterLocatorCard()
    {
        if (UiState.PreventNav)
        {
            return Task.CompletedTask;
        }

        // The page is opened before tracking starts, so the returned task, which the button
        // awaits, covers only the tracking call.
        UrlHelper.PopWebPageServiceCenterLocator();

        return EventTrackerService.TrackButtonClickAsync(ApplicationArea.CustomerSupport, [StringTable.StringEntry472()], StringTable.StringEntry473());
    }

    /// <summary>
    /// This runs on both connect and disconnect, and the render reads
    /// NetworkReady.InternetConnected rather than isConnected.
    /// </summary>
    private async void OnInternetConnectionUpdatedAsync(object? sender, bool isConnected) => await this.InvokeAsync(this.StateHasChanged);

    /// <summary>
    /// The handlers removed here must be the same method groups that were added in OnInitialized;
    /// the static connectivity event would otherwise keep calling this instance.
    /// </summary>
    public void Dispose()
    {
        UiState.PropertyChanged -= OnPropertyChangedAsync;
        NetworkReady.InternetConnectionUpdated -= OnInternetConnectionUpdatedAsync;
    }

    /// <summary>
    /// Unlike the guided card there is no visibility condition, so the card is emitted on every
    /// render.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<Card>(0);
        builder.AddComponentParameter(1, StringTable.StringEntry57(), StringTable.StringEntry474());
        builder.AddAttribute(2, StringTable.StringEntry2(), new RenderFragment(BuildCardContent));
        builder.CloseComponent();
    }

    /// <summary>
    /// The sequence numbers continue across the nested builders: header 5–8, body 12–23 and footer
    /// 27–38. Each is a fixed literal so diffs match frames between renders.
    /// </summary>
    private void BuildCardContent(RenderTreeBuilder builder)
    {
        builder.OpenComponent<CardHeader>(3);
        builder.AddAttribute(4, StringTable.StringEntry2(), new RenderFragment(BuildHeader));
        builder.CloseComponent();
        builder.AddMarkupContent(9, StringTable.StringEntry59());
        builder.OpenComponent<CardBody>(10);
        builder.AddAttribute(11, StringTable.StringEntry2(), new RenderFragment(BuildBody));
        builder.CloseComponent();
        builder.AddMarkupContent(24, StringTable.StringEntry59());
        builder.OpenComponent<CardFooter>(25);
        builder.AddAttribute(26, StringTable.StringEntry2(), new RenderFragment(BuildFooter));
        builder.CloseComponent();
    }

    private void BuildHeader(RenderTreeBuilder builder)
    {
        builder.OpenElement(5, StringTable.StringEntry234());
        builder.AddContent(6, SharedLocalizerService.Localized.HpServiceCenterLocator);
        builder.CloseElement();
        builder.AddMarkupContent(7, StringTable.StringEntry70());
        // AddMarkupContent inserts the string as raw markup, whereas the localized title above
        // goes through AddContent and is therefore text-encoded.
        builder.AddMarkupContent(8, StringTable.StringEntry475());
    }

    private void BuildBody(RenderTreeBuilder builder)
    {
        builder.OpenComponent<CardText>(12);
        builder.AddComponentParameter(13, StringTable.StringEntry57(), StringTable.StringEntry309());
        builder.AddAttribute(14, StringTable.StringEntry2(), LocatorIcon);
        builder.CloseComponent();
        builder.AddMarkupContent(18, StringTable.StringEntry70());
        builder.OpenComponent<CardText>(19);
        builder.AddComponentParameter(20, StringTable.StringEntry57(), StringTable.StringEntry236());
        builder.AddAttribute(21, StringTable.StringEntry2(), new RenderFragment(textBuilder =>
        {
            // The localized body text is wrapped in an element here, whereas the guided card adds
            // its body text directly.
            textBuilder.OpenElement(22, StringTable.StringEntry135());
            textBuilder.AddContent(23, SharedLocalizerService.Localized.ServiceCenterBodyContent);
            textBuilder.CloseElement();
        }));
        builder.CloseComponent();
    }

    private void BuildFooter(RenderTreeBuilder builder)
    {
        builder.OpenComponent<NetworkRequired>(27);
        // The wrapper receives true when offline, which lets it show the network-required tooltip
        // passed next.
        builder.AddComponentParameter(28, StringTable.StringEntry467(), !NetworkReady.InternetConnected);
        builder.AddComponentParameter(29, StringTable.StringEntry468(), SharedLocalizerService.Localized.NetworkRequiredTooltip);
        builder.AddAttribute(30, StringTable.StringEntry2(), new RenderFragment(BuildLocatorButton));
        builder.CloseComponent();
    }

    private void BuildLocatorButton(RenderTreeBuilder builder)
    {
        builder.OpenComponent<Button>(31);
        builder.AddComponentParameter(32, StringTable.StringEntry90(), ButtonStyle.Secondary);
        builder.AddComponentParameter(33, StringTable.StringEntry93(), StringTable.StringEntry238());
        builder.AddComponentParameter(34, StringTable.StringEntry16(), EventCallback.Factory.Create<MouseEventArgs>(this, OpenServiceCenterLocatorCard));
        builder.AddComponentParameter(35, StringTable.StringEntry92(), !NetworkReady.InternetConnected);
        // Tab index -1 replaces TabIndexToUse while the side drawer is open, and the
        // ShowSideDrawer subscription keeps this value current.
        builder.AddComponentParameter(36, StringTable.StringEntry96(), (int?)(UiState.ShowSideDrawer ? -1 : UiState.TabIndexToUse));
        builder.AddAttribute(37, StringTable.StringEntry2(), new RenderFragment(labelBuilder =>
            labelBuilder.AddContent(38, SharedLocalizerService.Localized.FindNearestServiceCenter)));
        builder.CloseComponent();
    }
}
