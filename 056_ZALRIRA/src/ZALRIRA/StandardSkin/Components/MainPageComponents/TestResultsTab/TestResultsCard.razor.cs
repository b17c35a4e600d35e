/*
 * A Blazor component that shows the shared test history newest first, ten records per page, and
 * lets the user page through it, pick the active record, toggle a description panel and export
 * logs. On initialization it subscribes to PropertyChanged on preferences, test and UI state, then
 * loads the history, and it re-renders through InvokeAsync when that state changes; Dispose
 * removes the same handlers. Each user action is ignored while UiState.PreventNav is set, and each
 * accepted action is reported to the interaction tracker.
 */
using System.ComponentModel;
using ZALRIRA.SharedComponents.ApplicationSpecific.TestViewComponents;
using ZALRIRA.SharedLib.Enums;
using ZALRIRA.SharedLib.Extensions;
using ZALRIRA.SharedLib.Helpers;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLib.Models.ComputerTestModels;
using ZALRIRA.SharedLocalizer;
using ZALRIRA.StandardComponents.ButtonComponents;
using ZALRIRA.StandardComponents.CarouselComponents;
using ZALRIRA.StandardComponents.IconComponents;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using ToolFrameworkPackage;
using Carousel = ZALRIRA.StandardComponents.CarouselComponents.Carousel;

namespace ZALRIRA.StandardSkin.Components.MainPageComponents.TestResultsTab;

public partial class TestResultsCard : ComponentBase, IDisposable
{
    [Inject] private SharedLocalizerContext SharedLocalizerService { get; set; } = default!;
    [Inject] private IUiState UiState { get; set; } = default!;
    [Inject] private IJSRuntime JsRuntime { get; set; } = default!;
    [Inject] private ILocalizeContext LocalizeContext { get; set; } = default!;
    [Inject] private IPreferencesState PreferencesState { get; set; } = default!;
    [Inject] private ITestService TestService { get; set; } = default!;
    [Inject] private ITestState TestState { get; set; } = default!;
    [Inject] private IInteractionTrackerService EventTrackerService { get; set; } = default!;
    [Inject] private IRelatedProductsService _relatedProductsService { get; set; } = default!;


    private List<TestResultItem>? TestHistoryItems => TestState.TestHistory;

    /// <summary>
    /// Sorts by StartTime descending, then skips _startRecNum and takes _pageSize; with 23 items
    /// and _startRecNum at 20, this yields the three oldest records.
    /// </summary>
    private IEnumerable<TestResultItem>? PagedHistoryItems =>
        TestState.TestHistory?
        .OrderByDescending(x => x.HistoryRecord.StartTime)
        .Skip(_startRecNum)
        .Take(_pageSize);

    private TestResultItem? ActiveHistoryItem =>
        TestState.TestHistory?.FirstOrDefault(x => x.Selected);

    /// <summary>
    /// No items gives NoItems, and exactly one gives the single-result message. Otherwise the
    /// template gets the first shown position (1-based), the last shown position capped at the
    /// total, and the total; for example, 23 items at start 20 give 21, 23, 23. A null localized
    /// string becomes empty.
    /// </summary>
    private string RecDisplayCountText =>
        (TestHistoryItems?.Any() != true
            ? SharedLocalizerService.Localized.NoItems
            : TestHistoryItems.Count == 1
                ? SharedLocalizerService.Localized.TotalResultCountMessage
                : string.Format(
                    SharedLocalizerService.Localized.TotalResultsCountTemplate,
                    _startRecNum + 1,
                    Math.Min(_startRecNum + _pageSize, TestHistoryItems.Count),
                    TestHistoryItems.Count)) ?? string.Empty;

    const int _pageSize = 10;
    private int _startRecNum;
    private bool _showMainDescription = true;

    protected override async Task OnInitializedAsync()
    {        
        PreferencesState.PropertyChanged += PreferencesStateChanged;
        TestState.PropertyChanged += TestStateChanged;
        // UI state shares the preferences handler, so its changes re-render only when the property
        // name is "PreferencesState".
        UiState.PropertyChanged += PreferencesStateChanged;

        // The handlers are attached before the refresh, so any TestState change raised during
        // loading already triggers a re-render.
        await TestState.RefreshTestHistoryAsync();
    }

    /// <summary>
    /// This is async void because it is an event handler; InvokeAsync moves StateHasChanged onto
    /// the renderer's context, since the event can arrive from elsewhere.
    /// </summary>
    private async void PreferencesStateChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(PreferencesState))
            await InvokeAsync(StateHasChanged);
    }

    /// <summary>
    /// Any TestState property change re-renders, whatever its name.
    /// </summary>
    private async void TestStateChanged(object? sender, PropertyChangedEventArgs e)
        => await InvokeAsync(StateHasChanged);

    private Task ToggleMainDescriptionAsync()
    {
        if (UiState.PreventNav)
            return Task.CompletedTask;

        _showMainDescription = !_showMainDescription;

        // Tracking runs after the flip, so the logged IsVisible is the new state.
        return EventTrackerService.TrackButtonClickAsync(
            ApplicationArea.Exercises,
            [$"SHOW_HIDE_MAIN_DESCRIPTION|IsVisible:{_showMainDescription}"],
            nameof(ToggleMainDescriptionAsync));
    }

    private Task CaptionKeyUpAsync(KeyboardEventArgs e)
    {
        // The key is lower-cased before comparing with Constants.Keys.Enter; other keys do
        // nothing.
        if (e.Key.ToLower() == Constants.Keys.Enter)
            return ToggleMainDescriptionAsync();

        return Task.CompletedTask;
    }

    private async Task NavigatePageAsync(Carousel.NavDirection direction)
    {
        if (UiState.PreventNav)
            return;


        // With a null or empty history, the click is logged with a NoItemExist marker and the
        // paging offset is left unchanged.
        if (TestHistoryItems?.Any() != true)
        {
            await EventTrackerService.TrackButtonClickAsync(
                ApplicationArea.Exercises,
                [$"NAVIGATE_PAGE|SourceType:TestResults|Direction:{direction}|NoItemExist"],
                nameof(NavigatePageAsync));
            return;
        }


        await EventTrackerService.TrackButtonClickAsync(
            ApplicationArea.Exercises,
            [$"NAVIGATE_PAGE|SourceType:TestResults|Direction:{direction}"],
            nameof(NavigatePageAsync));
        switch (direction)
        {
            case Carousel.NavDirection.PreviousPage:
                // Clamped at zero: from 10 it goes to 0, and from 0 it stays at 0.
                _startRecNum = Math.Max(0, _startRecNum - _pageSize);
                break;

            case Carousel.NavDirection.NextPage:
                int newStart = _startRecNum + _pageSize;
                // The page advances only if the new start indexes an existing item: with 20 items
                // at start 10, newStart 20 exceeds 19 and the page stays; with 21 items it moves
                // to 20.
                if (newStart <= TestHistoryItems.Count - 1)
                    _startRecNum = newStart;
                break;
        }
    }

    private Task RowClickedAsync(TestResultItem test)
    {
        if (UiState.PreventNav)
            return Task.CompletedTask;

        // TestState owns the selection, and ActiveHistoryItem reads back whichever item is flagged
        // Selected; the logged Selected value is read after this call.
        TestState.SetActiveHistoryItem(test);

        return EventTrackerService.TrackGeneralClick(
            ApplicationArea.Exercises,
            [$"ROW_CLICKED|Test:{test.TestType}|Selected:{test.Selected}"],
            nameof(RowClickedAsync));
    }

    /// <summary>
    /// Behaves like RowClickedAsync but is logged under a ROW_KEYUP tag.
    /// </summary>
    private Task RowkeyUpAsync(TestResultItem test)
    {
        if (UiState.PreventNav)
            return Task.CompletedTask;

        TestState.SetActiveHistoryItem(test);

        return EventTrackerService.TrackGeneralClick(
            ApplicationArea.Exercises,
            [$"ROW_KEYUP|Test:{test.TestType}|Selected:{test.Selected}"],
            nameof(RowkeyUpAsync));
    }

    private Task ExportLogsAsync()
    {
        if (UiState.PreventNav)
            return Task.CompletedTask;

        // Tracking and export run concurrently, and the returned task completes only when both
        // finish.
        return Task.WhenAll(EventTrackerService.TrackButtonClickAsync(ApplicationArea.Exercises, ["Exercises|ExportLogsAsync"], nameof(ExportLogsAsync)), TestService.ExportLogsAsync(JsRuntime));
    }

    public void Dispose()
    {
        // These must mirror the subscriptions in OnInitializedAsync, including UiState's use of
        // the preferences handler, or the state objects keep calling into a disposed component.
        PreferencesState.PropertyChanged -= PreferencesStateChanged;
        TestState.PropertyChanged -= TestStateChanged;
        UiState.PropertyChanged -= PreferencesStateChanged;
    }
}
