/*
 * Shows at most one test dialog at a time, chosen from flags on the shared test state. The custom
 * test view takes priority over the summary modal, which takes priority over the running-tests
 * modal. The component subscribes to the state's PropertyChanged in OnInitialized and re-renders
 * only for the listed flags. Dispose removes the handler so the state no longer references this
 * instance.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using System;
using System.ComponentModel;
using Microsoft.JSInterop;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLocalizer;
using ToolFrameworkPackage;

namespace ZALRIRA.SharedComponents.ApplicationSpecific.TestViewComponents.TestDialogComponents;

public class TestModals : ComponentBase, IDisposable
{
    [Inject] private ITestState TestState { get; set; }

    [Inject] private SharedLocalizerContext SharedLocalizerService { get; set; }

    [Inject] private IUiState UiState { get; set; }

    [Inject] private ILocalizeContext LocalizeContext { get; set; }

    [Inject] private IInteractionTrackerService EventTrackerService { get; set; }

    protected override void OnInitialized()
    {
        TestState.PropertyChanged += OnPropertyChanged;
    }

    /// <summary>
    /// Matched by ordinal, case-sensitive comparison against PropertyName; a change to any other
    /// property of the state causes no render.
    /// </summary>
    private static readonly string[] _refreshProperties =
    {
        nameof(ITestState.ShowTestSummaryComponent),
        nameof(ITestState.ShowRunningTestsModal),
        nameof(ITestState.ShowCustomTestViewComponent),
        nameof(ITestState.ShowTroubleshooter)
    };

    /// <summary>
    /// Must be async void to fit the event signature. InvokeAsync runs StateHasChanged on the
    /// renderer's dispatcher in case the event is raised outside it.
    /// </summary>
    private async void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if (Array.Exists(_refreshProperties, p => string.Equals(p, e.PropertyName, StringComparison.Ordinal)))
            await InvokeAsync(StateHasChanged);
    }

    public void Dispose()
    {
        TestState.PropertyChanged -= OnPropertyChanged;
    }

    protected override void BuildRenderTree(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
    {
        // The early returns make the check order the priority. If both ShowCustomTestViewComponent
        // and ShowTestSummaryComponent are true, only the custom view renders.
        if (TestState.ShowCustomTestViewComponent)
        {
            __builder.OpenComponent<CustomTestViewComponent>(0);
            __builder.CloseComponent();
            return;
        }
        if (TestState.ShowTestSummaryComponent)
        {
            __builder.OpenComponent<global::ZALRIRA.SharedComponents.ApplicationSpecific.TestViewComponents.TestSummaryComponents.TestSummaryModal>(1);
            __builder.CloseComponent();
            return;
        }
        if (TestState.ShowRunningTestsModal)
        {
            __builder.OpenComponent<global::ZALRIRA.SharedComponents.ApplicationSpecific.TestViewComponents.DeviceCheckComponents.RunningTestsModal>(2);
            __builder.CloseComponent();
        }
    }
}
