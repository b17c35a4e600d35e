/*
 * Renders a support card with a header, a phone icon with body text, and a footer call button
 * wrapped in NetworkRequired, all built directly on the render tree by nested RenderFragment
 * methods. OnInitialized subscribes to UI-state and internet-connection events, and Dispose
 * removes the same two handlers, so the two methods must be kept paired. Language changes and
 * connectivity updates both re-render through InvokeAsync, which refreshes the localized strings
 * and the button's disabled state. Clicking the button records a button-click event for ParentArea
 * unless UiState.PreventNav is set.
 */
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.StandardComponents.ButtonComponents;
using ZALRIRA.StandardComponents.CardComponents;
using ZALRIRA.StandardComponents.IconComponents;
using ZALRIRA.StandardComponents.NetworkComponents;
using ZALRIRA.SharedLocalizer;
using Localization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using System.ComponentModel;
using ToolFrameworkPackage;
using ToolFrameworkPackage.ManagedWifi;

namespace ZALRIRA.StandardSkin.Components.CustomerSupportComponents;

public class CallUsCard: ComponentBase, IDisposable
{
    [Inject] private IUiState UiState { get; set; } = null!;
    [Inject] private SharedLocalizerContext SharedLocalizerService { get; set; } = null!;
    [Inject] private ILocalizeContext LocalizeContext { get; set; } = null!;
    [Inject] private IInteractionTrackerService EventTrackerService { get; set; } = null!;
    [Inject] private NetworkReady _networkReady { get; set; } = null!;
    /// <summary>
    /// Defaults to the CallUsCard area; a parent can pass its own area so that click tracking is
    /// attributed to where the card is hosted.
    /// </summary>
    [Parameter] public ZALRIRA.SharedLib.Enums.ApplicationArea ParentArea { get; set; } = ZALRIRA.SharedLib.Enums.ApplicationArea.CallUsCard;

    protected override void OnInitialized()
    {
        // Both subscriptions are undone in Dispose; the NetworkReady event is static, so a handler
        // left attached would keep this instance reachable and re-rendering after it leaves the
        // page.
        UiState.PropertyChanged += OnUiStateChanged;
        NetworkReady.InternetConnectionUpdated += OnInternetConnectionUpdated;
    }

    private async void OnUiStateChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Only Language changes trigger a re-render here; other UiState values read while
        // rendering, such as ShowSideDrawer and TabIndexToUse, are picked up only when something
        // else re-renders the card.
        if (e.PropertyName == nameof(IUiState.Language)) await InvokeAsync(StateHasChanged);
    }

    private Task OnClickHandler()
    {
        // When navigation is blocked the click completes without tracking anything, and returning
        // a completed Task lets the method stay non-async.
        if (UiState.PreventNav) return Task.CompletedTask;
        return EventTrackerService.TrackButtonClickAsync(ParentArea, [StringTable.StringEntry463()], StringTable.StringEntry464());
    }

    // Connectivity changes can happen from a background worker thread; marshal the UI refresh
    // back onto the component's dispatcher before calling StateHasChanged.
    private async void OnInternetConnectionUpdated(object? d, bool e)
    {
        await InvokeAsync(StateHasChanged);
    }

    public void Dispose()
    {
        UiState.PropertyChanged -= OnUiStateChanged;
        NetworkReady.InternetConnectionUpdated -= OnInternetConnectionUpdated;
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // Sequence numbers are hard-coded and keep rising across the nested fragment methods, from
        // 0 up to 39; Blazor's diff matches frames by these numbers, so they should stay constant
        // when the markup is edited.
        builder.OpenComponent<Card>(0);
        builder.AddComponentParameter(1, StringTable.StringEntry57(), StringTable.StringEntry465());
        // Child content is passed as a method-group RenderFragment, so RenderCardContent runs when
        // Card renders its content, not at this point.
        builder.AddAttribute(2, StringTable.StringEntry2(), (RenderFragment)RenderCardContent);
        builder.CloseComponent();
    }

    private void RenderCardContent(RenderTreeBuilder builder)
    {
        builder.OpenComponent<CardHeader>(3);
        builder.AddAttribute(4, StringTable.StringEntry2(), (RenderFragment)RenderHeader);
        builder.CloseComponent();
        builder.AddMarkupContent(10, StringTable.StringEntry59());
        builder.OpenComponent<CardBody>(11);
        builder.AddAttribute(12, StringTable.StringEntry2(), (RenderFragment)RenderBody);
        builder.CloseComponent();
        builder.AddMarkupContent(25, StringTable.StringEntry59());
        builder.OpenComponent<CardFooter>(26);
        builder.AddAttribute(27, StringTable.StringEntry2(), (RenderFragment)RenderFooter);
        builder.CloseComponent();
    }

    private void RenderHeader(RenderTreeBuilder builder)
    {
        builder.OpenElement(5, StringTable.StringEntry234());
        builder.AddContent(6, SharedLocalizerService.Localized.CallUs);
        builder.CloseElement();
        builder.AddMarkupContent(7, StringTable.StringEntry70());
        builder.OpenElement(8, StringTable.StringEntry466());
        builder.AddContent(9, SharedLocalizerService.Localized.CallUnavailable);
        builder.CloseElement();
    }

    private void RenderBody(RenderTreeBuilder builder)
    {
        builder.OpenComponent<CardText>(13);
        builder.AddComponentParameter(14, StringTable.StringEntry57(), StringTable.StringEntry309());
        builder.AddAttribute(15, StringTable.StringEntry2(), (RenderFragment)RenderPhoneIcon);
        builder.CloseComponent();
        builder.AddMarkupContent(19, StringTable.StringEntry70());
        builder.OpenComponent<CardText>(20);
        builder.AddComponentParameter(21, StringTable.StringEntry57(), StringTable.StringEntry236());
        builder.AddAttribute(22, StringTable.StringEntry2(), (RenderFragment)RenderBodyText);
        builder.CloseComponent();
    }

    private static void RenderPhoneIcon(RenderTreeBuilder builder)
    {
        builder.OpenComponent<Icon>(16);
        builder.AddComponentParameter(17, StringTable.StringEntry56(), IconName.Phone);
        builder.AddComponentParameter(18, StringTable.StringEntry57(), StringTable.StringEntry174());
        builder.CloseComponent();
    }

    private void RenderBodyText(RenderTreeBuilder builder)
    {
        builder.OpenElement(23, StringTable.StringEntry135());
        builder.AddContent(24, SharedLocalizerService.Localized.CallUsBodyContent);
        builder.CloseElement();
    }

    private void RenderFooter(RenderTreeBuilder builder)
    {
        builder.OpenComponent<NetworkRequired>(28);
        // Both NetworkRequired and the button receive the negated connection flag, so with no
        // internet the wrapper gets true and the button is disabled; OnInternetConnectionUpdated
        // re-renders the card so the flag is read again.
        builder.AddComponentParameter(29, StringTable.StringEntry467(), !NetworkReady.InternetConnected);
        builder.AddComponentParameter(30, StringTable.StringEntry468(), SharedLocalizerService.Localized.NetworkRequiredTooltip);
        builder.AddAttribute(31, StringTable.StringEntry2(), (RenderFragment)RenderCallButton);
        builder.CloseComponent();
    }

    private void RenderCallButton(RenderTreeBuilder builder)
    {
        builder.OpenComponent<Button>(32);
        builder.AddComponentParameter(33, StringTable.StringEntry90(), ButtonStyle.Primary);
        builder.AddComponentParameter(34, StringTable.StringEntry93(), StringTable.StringEntry238());
        // Passing this as the receiver makes the component re-render after OnClickHandler's task
        // finishes.
        builder.AddComponentParameter(35, StringTable.StringEntry16(), EventCallback.Factory.Create<MouseEventArgs>(this, OnClickHandler));
        builder.AddComponentParameter(36, StringTable.StringEntry92(), !NetworkReady.InternetConnected);
        // With the side drawer open the button gets -1 whatever TabIndexToUse is; with it closed
        // and TabIndexToUse at 3 it gets 3.
        builder.AddComponentParameter(37, StringTable.StringEntry96(), (int?)(UiState.ShowSideDrawer ? -1 : UiState.TabIndexToUse));
        builder.AddAttribute(38, StringTable.StringEntry2(), (RenderFragment)RenderButtonText);
        builder.CloseComponent();
    }

    private void RenderButtonText(RenderTreeBuilder builder)
    {
        builder.AddContent(39, SharedLocalizerService.Localized.CallNow);
    }
}
