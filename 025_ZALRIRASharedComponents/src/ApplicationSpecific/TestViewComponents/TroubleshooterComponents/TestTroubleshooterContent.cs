/*
 * Chooses what the troubleshooter panel shows: the troubleshooting steps while
 * TestState.ShowHpSupportForFailedTroubleshooting is false, and the contact-support view for a
 * failed test once it is true. It subscribes to the test state's PropertyChanged on initialization
 * so the view is swapped or refreshed when that flag or the troubleshooting result changes, and
 * unsubscribes on Dispose.
 */
using System;
using System.ComponentModel;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.JSInterop;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLocalizer;
using ToolFrameworkPackage;

namespace ZALRIRA.SharedComponents.ApplicationSpecific.TestViewComponents.TroubleshooterComponents;

public class TestTroubleshooterContent : ComponentBase, IDisposable
{
  protected override void BuildRenderTree(RenderTreeBuilder __builder)
  {
    __builder.OpenElement(0, "div");
    __builder.AddAttribute(1, "class", "content-padding");
    if (!TestState.ShowHpSupportForFailedTroubleshooting)
    {
      __builder.OpenComponent<TestTroubleshooterSteps>(3);
      __builder.CloseComponent();
    }
    else
    {
      __builder.OpenComponent<TestTroubleshootContactHpForFail>(4);
      __builder.CloseComponent();
    }
    __builder.CloseElement();
  }

  [Inject]
  private SharedLocalizerContext SharedLocalizerService { get; set; } = default!;

  [Inject]
  private IJSRuntime JsRuntime { get; set; } = default!;

  [Inject]
  private IUiState UiState { get; set; } = default!;

  [Inject]
  private ILocalizeContext LocalizeContext { get; set; } = default!;

  [Inject]
  private ITestState TestState { get; set; } = default!;

  [Inject]
  private IInteractionTrackerService EventTrackerService { get; set; } = default!;

  protected override void OnInitialized()
  {
    this.TestState.PropertyChanged += OnTestStatePropertyChanged;
  }

  private async void OnTestStatePropertyChanged(object? sender, PropertyChangedEventArgs e)
  {
    // Other property names are ignored to avoid needless re-renders; InvokeAsync marshals the
    // re-render onto the renderer in case the event is raised off its thread.
    if (e.PropertyName == nameof(ITestState.ShowHpSupportForFailedTroubleshooting) || e.PropertyName == nameof(ITestState.TroubleshootingTestResult))
    {
      await InvokeAsync(StateHasChanged);
    }
  }

  public void Dispose()
  {
    this.TestState.PropertyChanged -= OnTestStatePropertyChanged;
  }
}
