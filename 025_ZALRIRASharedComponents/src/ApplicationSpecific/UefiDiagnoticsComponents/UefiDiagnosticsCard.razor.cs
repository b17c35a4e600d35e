/*
 * Renders a card that shows whether UEFI diagnostics is installed and when that status was last
 * checked, with a learn-more link and a button that opens a launcher side drawer.
 * OnInitializedAsync waits for the UEFI service to initialize and records the check time. Only
 * then does it subscribe to preference, UI and internet-connection events, and each of those
 * handlers just asks for a re-render. BuildRenderTree builds the markup by hand, nesting header,
 * body and footer fragments inside a Card, and the status parts show spinners while IsLoading
 * holds. Dispose sets _disposed to stop a pending wait and removes the three handlers.
 */
using ManagedWifi = ToolFrameworkPackage.ManagedWifi;
using Interfaces;
using System;
using System.ComponentModel;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using ZALRIRA.SharedComponents.ApplicationSpecific.LearnMoreLinkComponents;
using ZALRIRA.SharedComponents.ApplicationSpecific.SideDrawerContentComponents;
using ZALRIRA.SharedLib.Enums;
using ZALRIRA.SharedLib.Helpers;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLocalizer;
using ZALRIRA.StandardComponents.ButtonComponents;
using ZALRIRA.StandardComponents.CardComponents;
using ZALRIRA.StandardComponents.IconComponents;
using ZALRIRA.StandardComponents.LoaderComponents;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using ToolFrameworkPackage;

namespace ZALRIRA.SharedComponents.ApplicationSpecific.UefiDiagnoticsComponents;

public class UefiDiagnosticsCard : ComponentBase, IDisposable
{
  [Inject] private SharedLocalizerContext SharedLocalizerService { get; set; }
  [Inject] private IUiState UiState { get; set; }
  [Inject] private ILocalizeContext LocalizeContext { get; set; }
  [Inject] private IInteractionTrackerService EventTrackerService { get; set; }
  [Inject] private IPreferencesState PreferencesState { get; set; }
  [Inject] private IUefiService UefiService { get; set; }
  [Inject] private ZALRIRA.SharedLib.Helpers.UrlHelper UrlHelper { get; set; }

  [Parameter] public bool UseDescription { get; set; }

  /// <summary>
  /// Passed by the Commercial skin's other-tools page; this card always shows its header.
  /// </summary>
  [Parameter] public bool showHeader { get; set; }

  /// <summary>
  /// Assigned only at the end of OnInitializedAsync and never refreshed afterwards, so "last
  /// checked" is the local time initialization finished. While it is null, IsLoading stays true,
  /// and RenderLastChecked reads .Value only after that check.
  /// </summary>
  private DateTime? _lastUpdated;

  /// <summary>
  /// Shared between Dispose and the polling loop in OnInitializedAsync, so disposal during the wait
  /// ends the loop instead of leaving it polling.
  /// </summary>
  private bool _disposed;

  /// <summary>
  /// Completes once the service reports initialized or the card is disposed. Until then no state subscriptions exist,
  /// and the card renders its loading spinners.
  /// </summary>
  protected override async Task OnInitializedAsync()
  {
    // Polls in 20 ms steps. Initialization does not finish while IsInitialized stays false, unless the card is disposed.
    while (!UefiService.IsInitialized && !_disposed)
    {
      // Awaiting an unfinished task lets Blazor render the card once before initialization
      // completes, which is when the spinners appear.
      await Task.Delay(20);
    }

    // Once disposed, the method returns before subscribing, so no handlers are added after Dispose
    // has already removed them.
    if (_disposed)
    {
      return;
    }

    // Store last updated time
    _lastUpdated = DateTime.Now;

    // Subscriptions are made only after the wait. Changes raised earlier cause no re-render here,
    // but the render that follows initialization reads current values anyway.
    PreferencesState.PropertyChanged += OnStatePropertyChanged;

    UiState.PropertyChanged += OnStatePropertyChanged;

    // Track internet connection changes
    ManagedWifi.NetworkReady.InternetConnectionUpdated += OnInternetConnectionUpdated;
  }

  private async void OnStatePropertyChanged(object sender, PropertyChangedEventArgs e)
  {
    // The filter checks only the property name, not which state object raised it, so both
    // subscribed sources re-render only for these three names.
    if (e.PropertyName == nameof(IUiState.RxEligible) || e.PropertyName == nameof(IUiState.OptedIntoRx) || e.PropertyName == nameof(IUiState.IsBlackFridayOpen))
    {
      // InvokeAsync moves StateHasChanged onto the renderer's dispatcher, because these events may
      // be raised on other threads.
      await InvokeAsync(StateHasChanged);
    }
  }

  private async void OnInternetConnectionUpdated(object sender, bool connected)
  {
    // The connected flag is not stored; re-rendering lets RenderBody read
    // NetworkReady.InternetConnected again for the link's Disabled state.
    await InvokeAsync(StateHasChanged);
  }

  /// <summary>
  /// Static fragment that renders the launcher side drawer with no parameters; it is passed to
  /// OpenSideDrawerAsync as the drawer's content.
  /// </summary>
  private static RenderFragment UefiDiagnosticsLauncherContent => b =>
  {
    var i = 0;
    b.OpenComponent<UefiDiagnosticsLauncherSideDrawer>(i++);
    b.CloseComponent();
  };

  private async Task OnLaunchClick()
  {
    // While navigation is blocked, the click is ignored entirely: nothing is tracked and no drawer
    // opens.
    if (UiState.PreventNav)
    {
      return;
    }

    await EventTrackerService.TrackButtonClickAsync(ApplicationArea.HpUefiDiagnostics, ["UefiDiagnosticsButton"], "UefiDiagnosticsButtonClick");
    // Opens only after the tracking call has completed, because the two calls are awaited in
    // sequence.
    await UiState.OpenSideDrawerAsync(UefiDiagnosticsLauncherContent);
  }

  private async Task OnClick()
  {
    if (UiState.PreventNav)
    {
      return;
    }

    // Here the website opens first and the click is tracked afterwards, the reverse of
    // OnLaunchClick.
    UrlHelper.PopBrowseIxtaRixWebsite();

    await EventTrackerService.TrackLinkClickAsync(ApplicationArea.HpUefiDiagnostics, [LearnMoreLinkType.Website.GetCustomAttributeDescription()], LearnMoreLinkType.Website.ToString());
  }

  public void Dispose()
  {
    // Set before unsubscribing so that a polling loop still running in OnInitializedAsync exits on
    // its next check.
    _disposed = true;
    PreferencesState.PropertyChanged -= OnStatePropertyChanged;
    UiState.PropertyChanged -= OnStatePropertyChanged;
    ManagedWifi.NetworkReady.InternetConnectionUpdated -= OnInternetConnectionUpdated;
  }

  /// <summary>
  /// -1 while the side drawer is open takes the card's link and button out of sequential keyboard
  /// navigation; otherwise the UI state's shared tab index is used.
  /// </summary>
  private int TabIndex => UiState.ShowSideDrawer ? -1 : UiState.TabIndexToUse;

  /// <summary>
  /// True until the service reports initialized and OnInitializedAsync has stamped _lastUpdated, so
  /// both spinners persist through the gap between the two.
  /// </summary>
  private bool IsLoading => !UefiService.IsInitialized || !_lastUpdated.HasValue;

  /// <summary>
  /// Accessible name for the spinners, formed as the localized title, " - ", then the localized
  /// "getting status" text.
  /// </summary>
  private string LoadingLabel => SharedLocalizerService.Localized.UefiDiagnosticsTitle + " - " + SharedLocalizerService.Localized.GettingStatus;

  protected override void BuildRenderTree(RenderTreeBuilder builder)
  {
    // Sequence numbers are fixed literals so the diffing algorithm can match frames between
    // renders. Numbering runs across all fragments: header 5–9, body 11–70, footer 72–82.
    builder.OpenElement(0, "div");
    builder.AddAttribute(1, "class", "card-wrapper");
    builder.OpenComponent<Card>(2);
    builder.AddComponentParameter(3, "Class", "uefi-diagnostics-card");
    builder.AddAttribute(4, "ChildContent", (RenderFragment)RenderCardContent);
    builder.CloseComponent();
    builder.CloseElement();
  }

  private void RenderCardContent(RenderTreeBuilder builder)
  {
    builder.OpenComponent<CardHeader>(5);
    builder.AddAttribute(6, "ChildContent", (RenderFragment)RenderHeader);
    builder.CloseComponent();
    builder.AddMarkupContent(10, "\n");
    builder.OpenComponent<CardBody>(11);
    builder.AddAttribute(12, "ChildContent", (RenderFragment)RenderBody);
    builder.CloseComponent();
    builder.AddMarkupContent(71, "\n");
    builder.OpenComponent<CardFooter>(72);
    builder.AddAttribute(73, "ChildContent", (RenderFragment)RenderFooter);
    builder.CloseComponent();
  }

  private void RenderHeader(RenderTreeBuilder builder)
  {
    builder.OpenElement(7, "h2");
    builder.AddAttribute(8, "id", "uefi-diagnostics-title");
    builder.AddContent(9, SharedLocalizerService.Localized.UefiDiagnosticsTitle);
    builder.CloseElement();
  }

  private void RenderBody(RenderTreeBuilder builder)
  {
    // The description mode replaces the icon, status, last-checked and learn-more blocks; it
    // returns early, so none of them render.
    if (UseDescription)
    {
      builder.OpenComponent<CardText>(13);
      builder.AddComponentParameter(14, "Class", "card-description");
      builder.AddAttribute(15, "ChildContent", (RenderFragment)RenderDescription);
      builder.CloseComponent();
      return;
    }

    builder.OpenComponent<CardText>(21);
    builder.AddComponentParameter(22, "Class", "card-icon");
    builder.AddAttribute(23, "ChildContent", (RenderFragment)RenderIcon);
    builder.CloseComponent();
    builder.AddMarkupContent(27, "\n");
    builder.OpenComponent<CardText>(28);
    builder.AddComponentParameter(29, "Class", "card-status");
    builder.AddAttribute(30, "ChildContent", (RenderFragment)RenderStatus);
    builder.CloseComponent();
    builder.AddMarkupContent(45, "\n");
    builder.OpenComponent<CardText>(46);
    builder.AddComponentParameter(47, "Class", "card-last-checked");
    builder.AddAttribute(48, "ChildContent", (RenderFragment)RenderLastChecked);
    builder.CloseComponent();
    builder.AddMarkupContent(64, "\n");
    builder.OpenComponent<LearnMoreCardLink>(65);
    builder.AddComponentParameter(66, "Id", "uefi-learn-more-link");
    builder.AddComponentParameter(67, "OnClick", EventCallback.Factory.Create(this, OnClick));
    // The link is disabled whenever there is no internet connection; OnInternetConnectionUpdated
    // keeps this current after initialization.
    builder.AddComponentParameter(68, "Disabled", !ManagedWifi.NetworkReady.InternetConnected);
    builder.AddComponentParameter(69, "TabIndex", (int?)TabIndex);
    builder.AddComponentParameter(70, "data-testid", "uefi-learn-more");
    builder.CloseComponent();
  }

  private void RenderDescription(RenderTreeBuilder builder)
  {
    builder.OpenElement(16, "p");
    builder.AddContent(17, SharedLocalizerService.Localized.UefiDescriptionText);
    builder.CloseElement();
    builder.AddMarkupContent(18, "\n");
    builder.OpenElement(19, "p");
    builder.AddContent(20, SharedLocalizerService.Localized.LaunchUefiDiagnosticsText);
    builder.CloseElement();
  }

  /// <summary>
  /// Static because the icon depends on no instance state.
  /// </summary>
  private static void RenderIcon(RenderTreeBuilder builder)
  {
    builder.OpenComponent<Icon>(24);
    builder.AddComponentParameter(25, "Name", IconName.Diagnostics);
    builder.AddComponentParameter(26, "Class", "icon-large");
    builder.CloseComponent();
  }

  private void RenderStatus(RenderTreeBuilder builder)
  {
    if (IsLoading)
    {
      builder.OpenComponent<Loader>(31);
      builder.AddComponentParameter(32, "Type", LoaderType.Spinner);
      builder.AddComponentParameter(33, "Size", "small");
      builder.AddComponentParameter(34, "AriaLabel", LoadingLabel);
      builder.CloseComponent();
      return;
    }

    // Shown only once loading has finished; the installed flag picks between the "not installed"
    // and "installed" spans, which share the same id and test id.
    if (!UefiService.UefiIsInstalled)
    {
      builder.OpenElement(35, "span");
      builder.AddAttribute(36, "id", "uefi-status");
      builder.AddAttribute(37, "class", "status not-installed");
      builder.AddAttribute(38, "data-testid", "uefi-status");
      builder.AddContent(39, SharedLocalizerService.Localized.NotInstalled);
      builder.CloseElement();
      return;
    }

    builder.OpenElement(40, "span");
    builder.AddAttribute(41, "id", "uefi-status");
    builder.AddAttribute(42, "class", "status installed");
    builder.AddAttribute(43, "data-testid", "uefi-status");
    builder.AddContent(44, SharedLocalizerService.Localized.Installed);
    builder.CloseElement();
  }

  private void RenderLastChecked(RenderTreeBuilder builder)
  {
    builder.OpenElement(49, "div");
    builder.OpenElement(50, "div");
    builder.AddAttribute(51, "id", "uefi-last-checked-label");
    builder.AddAttribute(52, "class", "label");
    // The visible label is hidden from screen readers; the value below is exposed as-is.
    builder.AddAttribute(53, "aria-hidden", "true");
    builder.AddContent(54, SharedLocalizerService.Localized.LastCheckedLabelText);
    builder.CloseElement();

    if (IsLoading)
    {
      builder.OpenComponent<Loader>(55);
      builder.AddComponentParameter(56, "Type", LoaderType.Spinner);
      builder.AddComponentParameter(57, "AriaLabel", LoadingLabel);
      builder.CloseComponent();
    }
    else
    {
      // The text direction follows the current thread's culture, so the date value renders
      // right-to-left in cultures such as Arabic.
      var isRightToLeft = Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft;

      builder.OpenElement(58, "div");
      builder.AddAttribute(59, "id", "uefi-last-checked-value");
      builder.AddAttribute(60, "class", "value");
      builder.AddAttribute(61, "data-testid", "uefi-last-checked");
      builder.AddAttribute(62, "dir", isRightToLeft ? "rtl" : "ltr");
      builder.AddContent(63, DateTimeHelpers.ToLocalizedLongDate(_lastUpdated.Value, null, null, false));
      builder.CloseElement();
    }

    builder.CloseElement();
  }

  private void RenderFooter(RenderTreeBuilder builder)
  {
    builder.OpenComponent<Button>(74);
    builder.AddComponentParameter(75, "Style", ButtonStyle.Secondary);
    builder.AddComponentParameter(76, "Size", ButtonSize.Medium);
    builder.AddComponentParameter(77, "Id", "uefi-launch-button");
    builder.AddComponentParameter(78, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, OnLaunchClick));
    builder.AddComponentParameter(79, "TabIndex", (int?)TabIndex);
    builder.AddAttribute(80, "ChildContent", (RenderFragment)RenderButtonContent);
    builder.CloseComponent();
  }

  private void RenderButtonContent(RenderTreeBuilder builder)
  {
    // The button always opens the same launcher drawer through OnLaunchClick; only its caption
    // changes with the installed state.
    if (UefiService.UefiIsInstalled)
    {
      builder.AddContent(81, SharedLocalizerService.Localized.LaunchDiagnostics);
      return;
    }

    builder.AddContent(82, SharedLocalizerService.Localized.MoreInfo);
  }
}
