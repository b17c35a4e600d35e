/*
 * Drives the summary footer's button label, disabled flag and click flow from the shared test
 * state and privacy settings. OnInitialized subscribes to both sources and Dispose removes the
 * same handlers, so each relevant change re-renders the footer. Both the label and the disabled
 * flag are computed from the current troubleshooting result's step on every render. Click handlers
 * first report the chosen flow to the test state and only then forward to the parent's callbacks.
 */
using System.ComponentModel;
using ZALRIRA.SharedLib.Enums;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLib.Models.ComputerTestModels;
using ZALRIRA.SharedLocalizer;
using ZALRIRA.StandardComponents.ButtonComponents;
using Microsoft.AspNetCore.Components;
using ToolFrameworkPackage;

namespace ZALRIRA.SharedComponents.ApplicationSpecific.TestViewComponents.TestSummaryComponents;

/// <summary>
/// Footer for the TestSummaryComponent
/// </summary>
public partial class TestSummaryFooter : ComponentBase, IDisposable
{
    /// <summary>
    /// Framework Controller.
    /// </summary>
    [Inject]
    private global::Interfaces.IFrameworkController FrameworkController { get; set; }

    /// <summary>
    /// Event that is fired when the back button is visible and clicked
    /// </summary>
    [Parameter]
    public EventCallback OnBackClicked { get; set; }

    /// <summary>
    /// Event that is fired when the next button is visible and clicked
    /// </summary>
    [Parameter]
    public EventCallback OnNextClicked { get; set; }

    [Inject] private ITestState TestState { get; set; }

    [Inject] private IHpPrivacySettings _hpPrivacySettings { get; set; }

    protected override void OnInitialized()
    {
        // Without the matching removal in Dispose, the shared state would keep this component
        // alive and keep re-rendering it after it is gone.
        TestState.PropertyChanged += OnTestStatePropertyChanged;
        _hpPrivacySettings.PrivacySettingsChanged += OnPrivacySettingsChanged;
    }

    private async void OnTestStatePropertyChanged(object sender, PropertyChangedEventArgs args)
    {
        // Only these three property names trigger a re-render. IsCurrentBusy is matched by its
        // name string alone, so any event carrying that name counts.
        if (args.PropertyName == nameof(TestState.ShowHpSupportForFailedTroubleshooting) ||
            args.PropertyName == nameof(TestState.TroubleshootingTestResult) ||
            args.PropertyName == nameof(IUiState.IsCurrentBusy))
        {
            // InvokeAsync runs StateHasChanged on the renderer's dispatcher, because the event may
            // be raised off that context.
            await InvokeAsync(StateHasChanged);
        }
    }

    private async void OnPrivacySettingsChanged(object sender, EventArgs args)
    {
        // Every privacy change re-renders, because AllowSupport feeds DisableNext.
        await InvokeAsync(StateHasChanged);
    }

    private TestResultItem TestResultItem => TestState.TroubleshootingTestResult;

    private string? NextButtonText
    {
        get
        {
            // A null result makes each step comparison false, leaving only
            // ShowHpSupportForFailedTroubleshooting to decide. For example, a null item with that
            // flag false gives a null label.
            if (TestResultItem?.TroubleshootingStep == TroubleshootingStep.NotNeeded ||
                TestResultItem?.TroubleshootingStep == TroubleshootingStep.TroubleshootSuccessful ||
                TestResultItem?.TroubleshootingStep == TroubleshootingStep.ShowHpSupport ||
                TestState.ShowHpSupportForFailedTroubleshooting)
            {
                return SharedLocalizerService.Localized.Next;
            }

            return null;
        }
    }

    /// <summary>
    /// &amp;&amp; binds tighter than ||, so this is true for TroubleshootSuccessful in every case,
    /// and for ShowHpSupport only when AllowSupport is false.
    /// </summary>
    private bool DisableNext =>
        TestResultItem?.TroubleshootingStep == TroubleshootingStep.TroubleshootSuccessful ||
        TestResultItem?.TroubleshootingStep == TroubleshootingStep.ShowHpSupport &&
        !_hpPrivacySettings.AllowSupport;

    /// <summary>
    /// Handles the back button click
    /// </summary>
    private async Task OnNextClick()
    {
        if (TestResultItem?.TroubleshootingStep == TroubleshootingStep.NotNeeded ||
            TestResultItem?.TroubleshootingStep == TroubleshootingStep.ShowHpSupport)
        {
            // The test state receives false only for NotNeeded or ShowHpSupport steps. Other steps
            // go straight to the callback.
            await TestState.HandleFlowButtonClicked(false);
        }

        // The parent callback fires after the state update, and only when a handler is bound.
        if (OnBackClicked.HasDelegate)
            await OnBackClicked.InvokeAsync();
    }

    /// <summary>
    /// Used for configurable Next Click with Troubleshooting
    /// </summary>
    private async Task OnNextClickWithTroubleshootStep()
    {
        // This reports true whatever the current step is, before notifying the parent.
        await TestState.HandleFlowButtonClicked(true);

        if (OnNextClicked.HasDelegate)
            await OnNextClicked.InvokeAsync();
    }

    public void Dispose()
    {
        TestState.PropertyChanged -= OnTestStatePropertyChanged;
        _hpPrivacySettings.PrivacySettingsChanged -= OnPrivacySettingsChanged;
    }
}
