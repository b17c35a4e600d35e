/*
 * Shows the help screen for a failed troubleshooting test: instructions, a QR code built from the
 * failure and test ids, and a table of values the user can copy to the clipboard. The test result
 * comes from the ForItem parameter or, when that is null, from the shared test state, whose
 * PropertyChanged event triggers a re-render when the troubleshooting result changes. Each copy
 * button sets a flag that shows a check mark, and one five-second timer clears both flags and
 * re-renders. OnInitialized wires the state and timer handlers, and Dispose detaches them.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using ZALRIRA.SharedComponents.ApplicationSpecific.QrCodeComponents;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLib.Models.ComputerTestModels;
using ZALRIRA.SharedLocalizer;
using ZALRIRA.StandardComponents.ButtonComponents;
using ZALRIRA.StandardComponents.IconComponents;
using ToolFrameworkPackage;

namespace ZALRIRA.SharedComponents.ApplicationSpecific.TestViewComponents.TroubleshooterComponents;

public partial class TestTroubleshootContactHpForFail : ComponentBase, IDisposable
{
  protected override void BuildRenderTree(RenderTreeBuilder __builder)
  {
    // Until a result is available from either source, only a loading message is rendered; the rest
    // of the method dereferences TestResult.
    if (TestResult is null)
    {
      __builder.OpenElement(0, "div");
      __builder.AddAttribute(1, "class", "themed-grid-col");
      __builder.AddContent(3, SharedLocalizerService.Localized.LoadingWithEllipsis);
      __builder.CloseElement();
      return;
    }

    __builder.OpenElement(4, "div");
    __builder.AddAttribute(5, "class", "themed-grid-col");
    __builder.OpenElement(7, "div");
    __builder.AddAttribute(8, "class", "themed-grid-row pt-4");
    __builder.OpenElement(10, "span");
    __builder.AddAttribute(11, "class", "themed-special-label-normal");
    __builder.AddContent(13, SharedLocalizerService.Localized.AssistanceOptionsInstructions1);
    __builder.CloseElement();
    __builder.AddMarkupContent(14, "<br />");
    __builder.OpenElement(15, "span");
    __builder.AddAttribute(16, "class", "themed-special-label-normal");
    __builder.AddContent(18, SharedLocalizerService.Localized.AccessIfOnline);
    __builder.CloseElement();
    __builder.AddMarkupContent(19, "<br />");
    __builder.OpenElement(20, "span");
    __builder.AddAttribute(21, "class", "themed-special-label-normal");
    __builder.AddContent(23, SharedLocalizerService.Localized.AccessIfOffline);
    __builder.CloseElement();
    __builder.CloseElement();
    __builder.AddMarkupContent(24, "<br />");

    __builder.OpenElement(25, "div");
    __builder.AddAttribute(26, "class", "themed-grid-col qr-code");
    // The QR code receives the failure id and the test id converted to a string.
    __builder.OpenComponent<PassOrFailureIdQrCode>(28);
    __builder.AddComponentParameter(29, "ErrorId", TestResult.FailId);
    __builder.AddComponentParameter(30, "TestId", TestResult.TestId.ToString());
    __builder.CloseComponent();
    __builder.CloseElement();
    __builder.AddMarkupContent(31, "<br />");

    __builder.OpenElement(32, "div");
    __builder.OpenElement(34, "span");
    __builder.AddContent(36, SharedLocalizerService.Localized.AccessIfTalking);
    __builder.CloseElement();
    __builder.CloseElement();
    __builder.AddMarkupContent(37, "<br />");

    __builder.OpenElement(38, "div");
    __builder.OpenElement(40, "table");
    // The localized text may contain <b> and </b> tags; they are stripped and the result trimmed
    // because aria-label holds plain text, not markup.
    __builder.AddAttribute(42, "aria-label", SharedLocalizerService.Localized.CopyTheFollowing.Replace("<b>", string.Empty).Replace("</b>", string.Empty).Trim());

    __builder.OpenElement(44, "tr");
    __builder.OpenElement(47, "th");
    __builder.AddAttribute(49, "colspan", "3");
    __builder.OpenElement(51, "span");
    __builder.AddAttribute(52, "class", "themed-special-label-normal");
    __builder.OpenElement(54, "b");
    __builder.AddContent(56, SharedLocalizerService.Localized.FailureId);
    __builder.CloseElement();
    __builder.CloseElement();
    __builder.CloseElement();
    __builder.OpenElement(58, "td");
    __builder.OpenElement(61, "span");
    __builder.AddAttribute(62, "class", "themed-special-label-normal");
    __builder.AddContent(64, TestResult.FailId);
    __builder.CloseElement();
    __builder.CloseElement();
    __builder.OpenElement(66, "td");
    __builder.AddAttribute(68, "class", $"copyable-text__cell{(LocalizeContext.IsRTL ? " rtl" : string.Empty)}");
    __builder.OpenComponent<Button>(70);
    __builder.AddComponentParameter(71, "ButtonStyle", ButtonStyle.Secondary);
    __builder.AddComponentParameter(72, "ButtonSize", ButtonSize.Medium);
    // The field is passed by out reference, so Copy sets _failIdCopied before requesting the
    // re-render, and the check mark below appears on that render.
    __builder.AddComponentParameter(73, "OnClickEventHandler", EventCallback.Factory.Create<MouseEventArgs>(this, (MouseEventArgs args) => Copy(TestResult!.FailId, out _failIdCopied)));
    __builder.AddComponentParameter(74, "title", SharedLocalizerService.Localized.CopyToClipboard);
    __builder.AddComponentParameter(76, "aria-label", SharedLocalizerService.Localized.CopyToClipboard);
    __builder.AddAttribute(77, "ChildContent", (RenderFragment)(content => content.AddMarkupContent(78, "<span class=\"copy-to-clipboard-icon\"></span>")));
    __builder.CloseComponent();
    if (_failIdCopied)
    {
      __builder.OpenComponent<Icon>(79);
      __builder.AddComponentParameter(80, "Name", IconName.CheckMark);
      __builder.AddComponentParameter(81, "Color", IconColor.SuccessGreen);
      __builder.CloseComponent();
    }
    __builder.CloseElement();
    __builder.CloseElement();

    // The product row is rendered only when a product id was read in OnInitialized; an empty id
    // hides both the value and its copy button.
    if (!string.IsNullOrEmpty(_productId))
    {
      __builder.OpenElement(82, "tr");
      __builder.OpenElement(85, "th");
      __builder.AddAttribute(87, "colspan", "3");
      __builder.OpenElement(89, "span");
      __builder.AddAttribute(90, "class", "themed-special-label-normal");
      __builder.OpenElement(92, "b");
      __builder.AddContent(94, SharedLocalizerService.Localized.ProductNumber);
      __builder.CloseElement();
      __builder.CloseElement();
      __builder.CloseElement();
      __builder.OpenElement(96, "td");
      __builder.OpenElement(99, "span");
      __builder.AddAttribute(100, "class", "themed-special-label-normal");
      __builder.AddContent(102, _productId);
      __builder.CloseElement();
      __builder.CloseElement();
      __builder.OpenElement(104, "td");
      __builder.AddAttribute(106, "class", $"copyable-text__cell{(LocalizeContext.IsRTL ? " rtl" : string.Empty)}");
      __builder.OpenComponent<Button>(108);
      __builder.AddComponentParameter(109, "ButtonStyle", ButtonStyle.Secondary);
      __builder.AddComponentParameter(110, "ButtonSize", ButtonSize.Medium);
      __builder.AddComponentParameter(111, "OnClickEventHandler", EventCallback.Factory.Create<MouseEventArgs>(this, (MouseEventArgs args) => Copy(_productId, out _productIdCopied)));
      __builder.AddComponentParameter(112, "title", SharedLocalizerService.Localized.CopyToClipboard);
      __builder.AddComponentParameter(114, "aria-label", SharedLocalizerService.Localized.CopyToClipboard);
      __builder.AddAttribute(115, "ChildContent", (RenderFragment)(content => content.AddMarkupContent(116, "<span class=\"copy-to-clipboard-icon\"></span>")));
      __builder.CloseComponent();
      if (_productIdCopied)
      {
        __builder.OpenComponent<Icon>(117);
        __builder.AddComponentParameter(118, "Name", IconName.CheckMark);
        __builder.AddComponentParameter(119, "Color", IconColor.SuccessGreen);
        __builder.CloseComponent();
      }
      __builder.CloseElement();
      __builder.CloseElement();
    }

    __builder.CloseElement();
    __builder.CloseElement();
    __builder.CloseElement();
  }

  [Inject]
  private SharedLocalizerContext SharedLocalizerService { get; set; } = default!;

  [Inject]
  private IUiState UiState { get; set; } = default!;

  [Inject]
  private ILocalizeContext LocalizeContext { get; set; } = default!;

  [Inject]
  private IInteractionTrackerService EventTrackerService { get; set; } = default!;

  private string _productId = string.Empty;
  /// <summary>
  /// Fires every five seconds while running and starts enabled, but OnInitialized stops it, so it
  /// runs only after a successful copy restarts it.
  /// </summary>
  private readonly System.Timers.Timer _copyClearTimer = new() { Interval = 5000, Enabled = true, AutoReset = true };
}

public partial class TestTroubleshootContactHpForFail
{
  [Inject]
  private global::Interfaces.IClipboard Clipboard { get; set; } = default!;

  [Inject]
  private ISystemInformation SystemInformation { get; set; } = default!;

  [Inject]
  private ITestState TestState { get; set; } = default!;

  [Parameter]
  public TestResultItem? ForItem { get; set; }

  /// <summary>
  /// An explicit ForItem takes priority; otherwise the result stored in TestState is used, and both
  /// may be null.
  /// </summary>
  private TestResultItem? TestResult => ForItem ?? TestState.TroubleshootingTestResult;

  protected override void OnInitialized()
  {
    // The timer is stopped before its handler is attached, so no elapsed event arrives until a
    // copy starts it.
    _copyClearTimer.Stop();
    // The product id is read once here; later changes in SystemInformation do not reach
    // _productId.
    _productId = SystemInformation.ProductId;

    this.TestState.PropertyChanged += OnTestStatePropertyChanged;

    _copyClearTimer.Elapsed += OnCopyClearTimerElapsed;
  }

  private async void OnCopyClearTimerElapsed(object? sender, System.Timers.ElapsedEventArgs e)
  {
    // Elapsed is raised on a thread-pool thread, so the flags are cleared here and the re-render
    // is marshalled onto the renderer through InvokeAsync. Stopping first makes the auto-resetting
    // timer fire once per copy.
    _copyClearTimer.Stop();
    _productIdCopied = false;
    _failIdCopied = false;
    await InvokeAsync(StateHasChanged);
  }

  private async void OnTestStatePropertyChanged(object? sender, PropertyChangedEventArgs e)
  {
    // Only changes to the troubleshooting result matter here, because TestResult falls back to it
    // when ForItem is null.
    if (e.PropertyName == nameof(ITestState.TroubleshootingTestResult))
    {
      await InvokeAsync(StateHasChanged);
    }
  }

  /// <summary>
  /// Example: copying a non-blank failure id stops the timer, writes the id to the clipboard, sets
  /// the flag and restarts the timer, so the check mark shows for five seconds from the latest
  /// copy; a blank or whitespace value sets the flag false and leaves the timer untouched. A
  /// re-render is requested in both cases.
  /// </summary>
  private Task Copy(string value, out bool copied)
  {
    if (string.IsNullOrWhiteSpace(value))
    {
      copied = false;
    }
    else
    {
      _copyClearTimer.Stop();
      this.Clipboard.SetText(value);
      copied = true;
      _copyClearTimer.Start();
    }

    return InvokeAsync(StateHasChanged);
  }

  /// <summary>
  /// Copy-confirmation flags read by BuildRenderTree; Copy sets them and the timer handler clears
  /// both at once.
  /// </summary>
  bool _productIdCopied;
  bool _failIdCopied;

  /// <summary>
  /// Stops the timer and detaches both handlers so neither the timer nor the test state calls into
  /// this component after it is disposed.
  /// </summary>
  public void Dispose()
  {
    _copyClearTimer.Stop();
    _copyClearTimer.Elapsed -= OnCopyClearTimerElapsed;
    this.TestState.PropertyChanged -= OnTestStatePropertyChanged;
  }
}
