/*
 * Renders a support card with a localized title, a line of text built from a localized template
 * and a fixed site string, and a footer button that opens the customer support web page and
 * records a click event. OnInitialized subscribes to UiState property changes and to the static
 * NetworkReady.InternetConnectionUpdated event, and Dispose removes both handlers. Each handler
 * does nothing but schedule StateHasChanged through InvokeAsync. On every render the button's
 * disabled state and the NetworkRequired tooltip are read from NetworkReady.InternetConnected, and
 * its tab index comes from UiState, so those two events are what keep the footer current.
 */
using System.ComponentModel;
using ZALRIRA.StandardComponents.ButtonComponents;
using ZALRIRA.StandardComponents.CardComponents;
using ZALRIRA.StandardComponents.NetworkComponents;
using ZALRIRA.SharedLib.Enums;
using ZALRIRA.SharedLib.Helpers;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLocalizer;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using ToolFrameworkPackage;
using ToolFrameworkPackage.ManagedWifi;

namespace ZALRIRA.SharedComponents.ApplicationSpecific.SupportOptionsComponents;

public class CustomerSupportCard : ComponentBase, IDisposable
{
    [Inject] private SharedLocalizerContext SharedLocalizerService { get; set; } = null!;
    [Inject] private IUiState UiState { get; set; } = null!;
    [Inject] private ILocalizeContext LocalizeContext { get; set; } = null!;
    [Inject] private UrlHelper UrlHelper { get; set; } = null!;
    [Inject] private IInteractionTrackerService EventTrackerService { get; set; } = null!;
    [Inject] private NetworkReady _networkReady { get; set;}=null!;

    protected override void OnInitialized()
    {
        UiState.PropertyChanged += OnAppStatePropertyChanged!;
        // The event is reached through the NetworkReady type, not an instance, so this
        // subscription keeps the component referenced until Dispose removes it.
        NetworkReady.InternetConnectionUpdated += InternetConnectionUpdated;
    }
    
    /// <summary>
    /// Only TabIndexToUse and ShowSideDrawer changes trigger a re-render, because those are the
    /// UiState properties read in the render tree that are announced here; InvokeAsync moves the
    /// call onto the renderer's dispatcher since the event may fire on another thread.
    /// </summary>
    private async void OnAppStatePropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(UiState.TabIndexToUse) || e.PropertyName == nameof(UiState.ShowSideDrawer))
        {
            await InvokeAsync(StateHasChanged);
        }
    }

    /// <summary>
    /// When UiState.PreventNav is set it returns at once, with no page opened and nothing tracked.
    /// Otherwise it opens the page first and hands back the tracking task, which the button's
    /// EventCallback awaits.
    /// </summary>
    private Task LearnMoreClicked()
    {
        if (UiState.PreventNav)
        {
            return Task.CompletedTask;
        }

        UrlHelper.PopWebPageCustomerSupport();
        return EventTrackerService.TrackGeneralClick(ApplicationArea.MyHpStatus, 
            ["hp_customer_support_card_clicked"], "IXVEVO Customer Support card clicked" );
    }
    
    /// <summary>
    /// The bool argument is ignored, because the render re-reads NetworkReady.InternetConnected;
    /// any update just schedules a re-render on the renderer's dispatcher.
    /// </summary>
    private async void InternetConnectionUpdated(object? sender, bool e)
    {
        await InvokeAsync(StateHasChanged);
    }

    /// <summary>
    /// Removing both handlers stops UiState and the static event from calling StateHasChanged on a
    /// component that has left the render tree.
    /// </summary>
    public void Dispose()
    {
        UiState.PropertyChanged -= OnAppStatePropertyChanged!;
        NetworkReady.InternetConnectionUpdated -= InternetConnectionUpdated;
    }

    /// <summary>
    /// Sequence numbers are fixed literals, unique within this method, so Blazor's diff can match
    /// each frame to the same source position on every render.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<Card>(0);
        builder.AddComponentParameter(1, "Class", "support-card");
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(card =>
        {
            card.OpenComponent<CardHeader>(3);
            card.AddAttribute(4, "ChildContent", (RenderFragment)(header =>
            {
                header.OpenElement(5, "span");
                header.AddAttribute(6, "class", "card-title");
                header.AddContent(7, SharedLocalizerService.Localized.HpCustomerSupport);
                header.CloseElement();
            }));
            card.CloseComponent();
            card.AddMarkupContent(8, "\n");
            card.OpenComponent<CardBody>(9);
            card.AddAttribute(10, "ChildContent", (RenderFragment)(body =>
            {
                body.OpenComponent<CardText>(11);
                body.AddAttribute(12, "ChildContent", (RenderFragment)(text =>
                    text.AddContent(13, string.Format(SharedLocalizerService.Localized.MoreInformationAndUpdatesUrlTemplate, "www.support.example"))));
                body.CloseComponent();
            }));
            card.CloseComponent();
            card.AddMarkupContent(14, "\n");
            card.OpenComponent<CardFooter>(15);
            card.AddAttribute(16, "ChildContent", (RenderFragment)(footer =>
            {
                footer.OpenComponent<NetworkRequired>(17);
                // ShowTooltip and the button's Disabled are both the negation of
                // InternetConnected, so while offline the button is disabled and the wrapper shows
                // NetworkRequiredTooltip.
                footer.AddComponentParameter(18, "ShowTooltip", !NetworkReady.InternetConnected);
                footer.AddComponentParameter(19, "TooltipText", SharedLocalizerService.Localized.NetworkRequiredTooltip);
                footer.AddAttribute(20, "ChildContent", (RenderFragment)(network =>
                {
                    network.OpenComponent<Button>(21);
                    network.AddComponentParameter(22, "ButtonStyle", ButtonStyle.Secondary);
                    // The callback is created with this component as receiver, so Blazor
                    // re-renders it after LearnMoreClicked's task completes.
                    network.AddComponentParameter(23, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, LearnMoreClicked));
                    network.AddComponentParameter(24, "Disabled", !NetworkReady.InternetConnected);
                    // While the side drawer is open the button gets -1, which keeps it out of the
                    // sequential keyboard order as an HTML tabindex. Otherwise
                    // UiState.TabIndexToUse applies; for example, 3 yields tab index 3.
                    network.AddComponentParameter(25, "TabIndex", (int?)(UiState.ShowSideDrawer ? -1 : UiState.TabIndexToUse));
                    network.AddAttribute(26, "ChildContent", (RenderFragment)(button =>
                        button.AddContent(27, SharedLocalizerService.Localized.LearnMore)));
                    network.CloseComponent();
                }));
                footer.CloseComponent();
            }));
            card.CloseComponent();
        }));
        builder.CloseComponent();
    }
}
