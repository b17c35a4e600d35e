/*
 * Renders a support card whose body text depends on the device's manufacture year and on whether
 * the smart health service is running. A footer button opens the smart health support web page and
 * records a click event. ProductBornOnOrAfter2019 reads dates from SystemInformation, and
 * UpdateService reports the service state; both are queried again on every render, so changes to
 * them appear only when something else triggers a render. Renders come from UiState TabIndexToUse
 * or ShowSideDrawer changes and from the static NetworkReady.InternetConnectionUpdated event.
 * OnInitialized subscribes to both, and Dispose unsubscribes.
 */
using System.ComponentModel;
using System.Globalization;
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

public class SmartSupportCard : ComponentBase, IDisposable
{
    [Inject] private SharedLocalizerContext SharedLocalizerService { get; set; } = null!;
    [Inject] private IUiState UiState { get; set; } = null!;
    [Inject] private ILocalizeContext LocalizeContext { get; set; } = null!;
    [Inject] private ISystemInformation SystemInformation { get; set; } = null!;
    [Inject] private global::Interfaces.IUpdateService UpdateService { get; set; } = null!;
    [Inject] private UrlHelper UrlHelper { get; set; } = null!;
    [Inject] private IInteractionTrackerService EventTrackerService { get; set; } = null!;
    [Inject] private NetworkReady _networkReady { get; set;} = null!;

    protected override void OnInitialized()
    {
        UiState.PropertyChanged += OnAppStatePropertyChanged!;
        // Because this is a static event, the subscription holds the component until Dispose
        // detaches it.
        NetworkReady.InternetConnectionUpdated += InternetConnectionUpdated;
    }
    
    /// <summary>
    /// Only the two UiState properties that BuildRenderTree reads for the button's tab index cause
    /// a re-render; other property names are ignored. InvokeAsync puts StateHasChanged on the
    /// renderer's dispatcher, since the event may be raised off it.
    /// </summary>
    private async void OnAppStatePropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(UiState.TabIndexToUse) || e.PropertyName == nameof(UiState.ShowSideDrawer))
        {
            await InvokeAsync(StateHasChanged);
        }
    }

    /// <summary>
    /// BornOnDate is preferred, and BiosDate is consulted only when BornOnDate is empty or fails to
    /// parse. A BornOnDate that parses to a year before the cutoff returns false without looking at
    /// BiosDate. Both strings are parsed with invariant-culture rules, and a value without a zone
    /// is taken as local time. For example, an empty BornOnDate and a BiosDate whose year is at or
    /// above the cutoff give true.
    /// </summary>
    private bool ProductBornOnOrAfter2019
    {
        get
        {
            string? currentNetworkDateCulture = SystemInformation.BornOnDate;
            
            if (!string.IsNullOrEmpty(currentNetworkDateCulture) &&
                DateTime.TryParse(currentNetworkDateCulture, CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal, out var productBornDateTime))
            {
                return productBornDateTime.Year >= 2019;
            }
            else
            {
                string? newDateTimeWindows = SystemInformation.BiosDate;
                if (!string.IsNullOrEmpty(newDateTimeWindows) &&
                    DateTime.TryParse(newDateTimeWindows, CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal, out var biosDate))
                {
                    return biosDate.Year >= 2019;
                }
            }
            // Reached only when neither date string is present and parseable.
            return false;
        }
    }

    /// <summary>
    /// PreventNav short-circuits before anything happens. Otherwise the page opens and the tracking
    /// task is returned for the EventCallback to await.
    /// </summary>
    private Task LearnMoreClicked()
    {
        if (UiState.PreventNav)
        {
            return Task.CompletedTask;
        }
        
        UrlHelper.PopWebPageSmartHealthSupport();
        return EventTrackerService.TrackGeneralClick(ApplicationArea.MyHpStatus, 
            ["hp_smart_support_card_clicked"], "IXVEVO Smart Support card clicked" );
    }
    
    /// <summary>
    /// The connection flag passed in is ignored, because the footer re-reads
    /// NetworkReady.InternetConnected during the render this schedules.
    /// </summary>
    private async void InternetConnectionUpdated(object? sender, bool e)
    {
        await InvokeAsync(StateHasChanged);
    }

    /// <summary>
    /// Detaching here stops both sources from calling StateHasChanged on a disposed component.
    /// </summary>
    public void Dispose()
    {
        UiState.PropertyChanged -= OnAppStatePropertyChanged!;
        NetworkReady.InternetConnectionUpdated -= InternetConnectionUpdated;
    }

    /// <summary>
    /// Each alternative message in the body has its own literal sequence numbers (16–19, 20–27,
    /// 28–30), so Blazor's diff treats them as distinct frames instead of patching one into
    /// another.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<Card>(0);
        builder.AddComponentParameter(1, "Class", "support-card");
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(card =>
        {
            card.OpenComponent<CardHeader>(3);
            card.AddComponentParameter(4, "Class", "support-card-header");
            card.AddAttribute(5, "ChildContent", (RenderFragment)(header =>
            {
                header.OpenElement(6, "span");
                header.AddAttribute(7, "class", "card-title");
                // The heading role lets assistive technology treat the title span as a heading.
                header.AddAttribute(8, "role", "heading");
                header.AddContent(9, SharedLocalizerService.Localized.HpSmartSupport);
                header.CloseElement();
            }));
            card.CloseComponent();
            card.AddMarkupContent(10, "\n");
            card.OpenComponent<CardBody>(11);
            card.AddAttribute(12, "ChildContent", (RenderFragment)(body =>
            {
                body.OpenComponent<CardText>(13);
                body.AddAttribute(14, "ChildContent", (RenderFragment)(text =>
                    text.AddContent(15, SharedLocalizerService.Localized.SmartSupportDescription)));
                body.CloseComponent();
                // There are four outcomes. A cutoff year or later with the service running shows
                // the installed message. A cutoff year or later without it shows the not-installed
                // message, a line break and the visit-page text. An earlier year with the service
                // running shows only the visit-page text. An earlier year without it adds nothing
                // below the description.
                if (ProductBornOnOrAfter2019)
                {
                    // SmartHealthServiceIsRunning appears here and in the else-if branch, but the
                    // branches exclude each other, so it runs at most once per render.
                    if (UpdateService.SmartHealthServiceIsRunning())
                    {
                        body.OpenComponent<CardText>(16);
                        body.AddComponentParameter(17, "Class", "smart-support-installed");
                        body.AddAttribute(18, "ChildContent", (RenderFragment)(text =>
                            text.AddContent(19, SharedLocalizerService.Localized.SmartSupportInstalledMessage)));
                        body.CloseComponent();
                    }
                    else
                    {
                        body.OpenComponent<CardText>(20);
                        body.AddComponentParameter(21, "Class", "smart-support-not-installed");
                        body.AddAttribute(22, "ChildContent", (RenderFragment)(text =>
                            text.AddContent(23, SharedLocalizerService.Localized.SmartSupportNotInstalledMessage)));
                        body.CloseComponent();
                        // This raw markup line break separates the not-installed message from the
                        // visit-page text that follows.
                        body.AddMarkupContent(24, "<br />");
                        body.OpenComponent<CardText>(25);
                        body.AddAttribute(26, "ChildContent", (RenderFragment)(text =>
                            text.AddContent(27, SharedLocalizerService.Localized.SmartSupportVisitPageText)));
                        body.CloseComponent();
                    }
                }
                else if (UpdateService.SmartHealthServiceIsRunning())
                {
                    body.OpenComponent<CardText>(28);
                    body.AddAttribute(29, "ChildContent", (RenderFragment)(text =>
                        text.AddContent(30, SharedLocalizerService.Localized.SmartSupportVisitPageText)));
                    body.CloseComponent();
                }
            }));
            card.CloseComponent();
            card.AddMarkupContent(31, "\n");
            card.OpenComponent<CardFooter>(32);
            card.AddAttribute(33, "ChildContent", (RenderFragment)(footer =>
            {
                footer.OpenComponent<NetworkRequired>(34);
                // Offline, the wrapper shows NetworkRequiredTooltip and the button below is
                // disabled, because both read the same InternetConnected flag.
                footer.AddComponentParameter(35, "ShowTooltip", !NetworkReady.InternetConnected);
                footer.AddComponentParameter(36, "TooltipText", SharedLocalizerService.Localized.NetworkRequiredTooltip);
                footer.AddAttribute(37, "ChildContent", (RenderFragment)(network =>
                {
                    network.OpenComponent<Button>(38);
                    network.AddComponentParameter(39, "ButtonStyle", ButtonStyle.Secondary);
                    // Using this component as receiver makes Blazor re-render the card once
                    // LearnMoreClicked's task finishes.
                    network.AddComponentParameter(40, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, LearnMoreClicked));
                    network.AddComponentParameter(41, "Disabled", !NetworkReady.InternetConnected);
                    // An open side drawer forces -1, removing the button from the keyboard tab
                    // order. Otherwise TabIndexToUse is passed through unchanged.
                    network.AddComponentParameter(42, "TabIndex", (int?)(UiState.ShowSideDrawer ? -1 : UiState.TabIndexToUse));
                    network.AddAttribute(43, "ChildContent", (RenderFragment)(button =>
                        button.AddContent(44, SharedLocalizerService.Localized.LearnMore)));
                    network.CloseComponent();
                }));
                footer.CloseComponent();
            }));
            card.CloseComponent();
        }));
        builder.CloseComponent();
    }
}
