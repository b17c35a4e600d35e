/*
 * Re-renders the summary header whenever the test state's troubleshooting result changes, so
 * markup always reads the current result. It subscribes in OnInitialized and unsubscribes in
 * Dispose.
 */
using System.ComponentModel;
using ZALRIRA.SharedLib.Enums;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLib.Models.ComputerTestModels;
using Microsoft.AspNetCore.Components;

namespace ZALRIRA.SharedComponents.ApplicationSpecific.TestViewComponents.TestSummaryComponents;

public partial class TestSummaryHeader : ComponentBase, IDisposable
{
    [Inject] private ITestState TestState { get; set; }

    private TestResultItem TestResultItem => TestState.TroubleshootingTestResult;

    protected override void OnInitialized()
    {
        TestState.PropertyChanged += OnTestStatePropertyChanged;
    }

    private async void OnTestStatePropertyChanged(object sender, PropertyChangedEventArgs args)
    {
        // Every other property change is ignored, so the header does not re-render on unrelated
        // state updates.
        if (args.PropertyName == nameof(TestState.TroubleshootingTestResult))
        {
            await InvokeAsync(StateHasChanged);
        }
    }
    
    public void Dispose()
    {
        TestState.PropertyChanged -= OnTestStatePropertyChanged;
    }
}
