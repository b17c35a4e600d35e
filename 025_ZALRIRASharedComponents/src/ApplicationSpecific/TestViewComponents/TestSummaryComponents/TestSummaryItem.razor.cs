/*
 * Code-behind for one Blazor row on the test summary page: it shows a test result's display name
 * and matching product offer, and wires buttons that update the result's troubleshooting state and
 * then launch troubleshooting or HP support. OnInitialized subscribes to test-state and offer
 * events, and Dispose removes those same handlers. Each button handler first changes
 * TroubleshootingStep or PostFailureProcessCode on the shared TestResultItem. It then runs a
 * click-tracking call alongside the state service action and returns a task that finishes when
 * both are done.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using System.ComponentModel;
using ZALRIRA.SharedLib.Enums;
using ZALRIRA.SharedLib.Extensions;
using ZALRIRA.SharedLib.Helpers;
using ZALRIRA.SharedLib.Interfaces;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLib.Models.ComputerTestModels;
using ZALRIRA.SharedLocalizer;
using Mastiff.Api.Models;
using ToolFrameworkPackage;

namespace ZALRIRA.SharedComponents.ApplicationSpecific.TestViewComponents.TestSummaryComponents;

/// <summary>
/// Test summary page item.
/// </summary>
public partial class TestSummaryItem : IDisposable
{
    [Inject] SharedLocalizerContext SharedLocalizerService { get; set; }

    [Inject] UrlHelper UrlHelper { get; set; }

    [Inject] IUiState UiState { get; set; }

    [Inject] ILocalizeContext LocalizeContext { get; set; }

    [Inject] ITestState TestState { get; set; }

    [Inject] IHpPrivacySettings HpPrivacySettings { get; set; }

    [Inject] IInteractionTrackerService EventTrackerService { get; set; }

    [Inject] IRelatedProductsService _relatedProductsService { get; set; }
    
    /// <summary>
    /// Reads through TestResultItem, so that parameter must be set before Name or
    /// HistoryLoggerWasHelpful runs.
    /// </summary>
    private HistoryRecord HistoryRecord => TestResultItem.HistoryRecord;

    [Parameter]
    public Func<string>? NameProvider { get; set; } = null;

    [Parameter] public Guid ToolId { get; set; }
    
    [Parameter] public bool HasTroubleshootingUi { get; set; }

    [Parameter] public TestResultItem TestResultItem { get; set; }

    [Parameter] public string AddRowCssClass { get; set; }

    [Parameter] public bool HideTelemetryButtons { get; set; } = false;

    [Parameter] public bool DisplayAsWrapper { get; set; } = false;

    private string Name
    {
        // NameProvider takes priority; otherwise Instance is used unless it is null or whitespace,
        // so an Instance of "  " falls back to ToolName.
        get => NameProvider is null ? 
                  string.IsNullOrWhiteSpace(HistoryRecord.Instance) ? HistoryRecord.ToolName : HistoryRecord.Instance : 
                  NameProvider();
    }

    /// <summary>
    /// Although a parameter, UpdateData overwrites it whenever the related products service has
    /// offers loaded.
    /// </summary>
    [Parameter] public MastiffOffer Offer { get; set; }

    protected override void OnInitialized()
    {
        // Subscribe to state and offer events
        TestState.PropertyChanged += OnTestStatePropertyChanged;

        _relatedProductsService.OffersChanged += OnOffersChanged;

        // Initialize data
        UpdateData();
    }

    /// <summary>
    /// Only the StateHasChanged notification triggers a re-render; InvokeAsync marshals it onto the
    /// renderer's context because the event may fire from elsewhere.
    /// </summary>
    private async void OnTestStatePropertyChanged(object? sender, PropertyChangedEventArgs d)
    {
        if (d.PropertyName == nameof(TestState.StateHasChanged))
        {
            await InvokeAsync(StateHasChanged);
        }
    }

    private async void OnOffersChanged(object? sender, EventArgs d)
    {
        // The offer is recomputed before re-rendering so the row shows the offer matching the new
        // offer set.
        UpdateData();
        await InvokeAsync(StateHasChanged);
    }
    
    /// <summary>
    /// Updates the offer from the related products service.
    /// </summary>
    private void UpdateData()
    {
        // Until offers are loaded, Offer keeps whatever value the parent passed in.
        if (_relatedProductsService.OfferResponse?.Offers is not null)
        {
            Offer = _relatedProductsService.GetOfferByTestResultItem(TestResultItem);
        }
    }

    private Task TroubleshootTest()
    {
        // The step is set before the launch so the troubleshooter receives the item already marked
        // as launched.
        TestResultItem.TroubleshootingStep = TroubleshootingStep.DiagnosticsLaunched;

        return Task.WhenAll(
           EventTrackerService.TrackButtonClickAsync(
                ApplicationArea.TestSummaryPage,
                [
                    $"TestId={TestResultItem.TestId}, PassFail={TestResultItem.PassFailId}"
                ]),
            TestState.LaunchTroubleshooter(TestResultItem, HasTroubleshootingUi)
            );
    }

    private Task ViewAdditionalResources()
    {
        // post-failure UI may have been dismissed without completing troubleshooting
        if (TestResultItem.TroubleshootingStep < TroubleshootingStep.Completed)
        {
            // Relies on enum ordering: any step below Completed resets to NotStarted and clears
            // all post-failure flags.
            TestResultItem.TroubleshootingStep = TroubleshootingStep.NotStarted;
            TestResultItem.PostFailureProcessCode = PostFailureProcessCodes.None;
        }

        // The page is popped before the tracking call starts, so navigation does not wait on
        // telemetry.
        UrlHelper.PopWebPageAdditionalResources();

        return EventTrackerService.TrackButtonClickAsync(
                ApplicationArea.TestSummaryPage,
                [
                $"TestViewed@TestId={TestResultItem.TestId},PassFail={TestResultItem.PassFailId},ErrorCode={TestResultItem.ErrorCode}"
                ]);
    }

    private Task ContactHpSupport()
    {
        // Applies the same reset as ViewAdditionalResources, then launches the troubleshooter
        // without marking DiagnosticsLaunched.
        if (TestResultItem.TroubleshootingStep < TroubleshootingStep.Completed)
        {
            TestResultItem.TroubleshootingStep = TroubleshootingStep.NotStarted;
            TestResultItem.PostFailureProcessCode = PostFailureProcessCodes.None;
        }

        return Task.WhenAll(
            EventTrackerService.TrackButtonClickAsync(
                 ApplicationArea.TestSummaryPage,
                 [
                     $"TestId={TestResultItem.TestId}, PassFail={TestResultItem.PassFailId}"
                 ]),
            TestState.LaunchTroubleshooter(TestResultItem, HasTroubleshootingUi)
            );
    }

    private Task ContactHpForHelp()
    {
        TestResultItem.PostFailureProcessCode = PostFailureProcessCodes.HpSupportContacted;
        TestResultItem.TroubleshootingStep = TroubleshootingStep.PostLaunchConfirmed;

        // here we look into what was already agreed to in settings
        TestResultItem.TroubleshootingStep = HpPrivacySettings.AllowSupport ? 
                                                 TroubleshootingStep.Completed : 
                                                 TroubleshootingStep.PostLaunchConfirmed;

        // With support allowed, the step becomes Completed, the code combines HpSupportContacted
        // and RemoteSupportElected, and HP support is toggled on; otherwise the step stays
        // PostLaunchConfirmed and the troubleshooter launches.
        if (HpPrivacySettings.AllowSupport)
        {
            TestResultItem.PostFailureProcessCode |= PostFailureProcessCodes.RemoteSupportElected;
        }

        // figure out which task to run
        var troubleshootingTask = !HpPrivacySettings.AllowSupport ?
                                      TestState.LaunchTroubleshooter(TestResultItem, HasTroubleshootingUi) :
                                      TestState.ToggleHpSupportForFailedTroubleshooting(true, TestResultItem);

        // run the task as well as the iTracker event in parallel
        return Task.WhenAll(
            EventTrackerService.TrackButtonClickAsync(
                ApplicationArea.TestSummaryPage,
                [
                    $"TestId={TestResultItem.TestId}, PassFail={TestResultItem.PassFailId}"
                ]),
            troubleshootingTask
            );
    }

    private void HistoryLoggerWasHelpful(bool wasHelpful)
    {
        // Works as a toggle: when WasHelpful is true, clicking true again clears it to null, while
        // clicking false sets it to false.
        HistoryRecord.WasHelpful = HistoryRecord.WasHelpful == wasHelpful ? null : wasHelpful;
    }

    public void Dispose()
    {
        // Both handlers are removed so the services stop calling into this component after it is
        // disposed.
        TestState.PropertyChanged -= OnTestStatePropertyChanged;
        _relatedProductsService.OffersChanged -= OnOffersChanged;
    }
}
