/*
 * Blazor side-drawer content that edits a cloned copy of a scheduled scan, so the item passed in
 * stays unchanged until a save succeeds on the server. Each input handler writes into that copy,
 * and SubmitForm sends it to the scheduled-scan state. The item the server returns is then merged
 * back into the original. Daily recurrence lets the user tick several weekdays, while other
 * recurrences keep exactly one. The last choice of each kind is remembered so that switching
 * recurrence restores it. CanCloseAsync reports a flag that only CloseSideDrawerAsync sets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using ZALRIRA.SharedLib.Enums;
using ZALRIRA.SharedLib.Extensions;
using ZALRIRA.SharedLib.Helpers;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLib.Models.ScheduledScanModels;
using ZALRIRA.SharedLocalizer;
using ZALRIRA.StandardComponents.ButtonComponents;
using ZALRIRA.StandardComponents.SideDrawerComponents;

namespace ZALRIRA.SharedComponents.ApplicationSpecific.SideDrawerContentComponents;

public partial class EditScanDateSideDrawer : SideDrawerContentBase
{
    #region Injected Services

    [Inject] private SharedLocalizerContext SharedLocalizerService { get; set; }
    [Inject] private IUiState UiState { get; set; }
    [Inject] private Dictionary<string, KeyValuePair<string, string>> SupportedLanguages { get; set; }
    [Inject] private IPreferencesState PreferencesState { get; set; }
    [Inject] private IScheduledScanState ScheduledScanState { get; set; }
    [Inject] private ToolFrameworkPackage.ILocalizeContext LocalizeContext { get; set; }
    [Inject] private ZALRIRA.SharedLib.Interfaces.Services.IInteractionTrackerService EventTrackerService { get; set; }

    #endregion

    #region State Fields

    [Parameter] public ScheduledScanItem ScheduledScan { get; set; }

    /// <summary>
    /// The same scan under the name the Commercial skin passes it with.
    /// </summary>
    [Parameter] public ScheduledScanItem SelectedScanItem { get => ScheduledScan; set => ScheduledScan = value; }

    /// <summary>
    /// Working copy that all handlers mutate; it starts as a new item, so the first OnParametersSet
    /// compares the scan against it and clones.
    /// </summary>
    private ScheduledScanItem _editScheduledScan = new();
    /// <summary>
    /// Last multi-day selection made in daily mode, restored when recurrence switches back to
    /// daily.
    /// </summary>
    private readonly List<DayOfWeek> _lastListOfDays = [];
    /// <summary>
    /// Last single day chosen in a non-daily mode, restored when recurrence switches away from
    /// daily.
    /// </summary>
    private DayOfWeek _lastSingleDay;
    /// <summary>
    /// Stays false until CloseSideDrawerAsync runs.
    /// </summary>
    private bool _canClose;

    private bool UseCheckbox => _editScheduledScan.Recurrence == TimeRecurrence.Daily;
    #endregion

    #region Lifecycle Methods

    protected override void OnParametersSet()
    {
        // Re-cloning only when the name differs keeps unsaved edits when the parent re-renders
        // with the same scan.
        if (_editScheduledScan.Name != ScheduledScan.Name)
        {
            _editScheduledScan = (ScheduledScanItem)ScheduledScan.Clone();
            _lastListOfDays.Clear();
            _lastListOfDays.AddRange(_editScheduledScan.DaysOfWeek);
            _lastSingleDay = _editScheduledScan.DaysOfWeek.FirstOrDefault();
        }
    }

    #endregion

    #region Methods

    private async Task SubmitAsync()
    {
        await EventTrackerService.TrackButtonClickAsync(ApplicationArea.AL, [ButtonNames.EditScheduledScanCancelButton]);

        await CloseSideDrawerAsync();
    }

    private void HandleEnabledChange(bool enabled)
    {
        _editScheduledScan.Enabled = enabled;
    }

    private void HandleStartTimeChange(TimeOnly time)
    {
        _editScheduledScan.StartTime = time;
    }

    private void HandleMonthlyRecurrenceTypeChange(TimeRecurrence time)
    {
        _editScheduledScan.Recurrence = time;
        // The day list is emptied and refilled for the new mode; in single-day mode the call below
        // adds the remembered day to the empty list, leaving exactly one day.
        _editScheduledScan.DaysOfWeek.Clear();
        if (UseCheckbox)
        {
            _editScheduledScan.DaysOfWeek.AddRange(_lastListOfDays);
        }
        else
        {
            HandleDayOfWeekChange(_lastSingleDay);
        }
    }

    private void HandleRecurrenceNumberChange(ChangeEventArgs e)
    {
        // Unparsable or empty input falls back to 2, then the clamp applies; for example "abc"
        // gives 2, "1" gives 2 and "500" gives 100.
        if (!int.TryParse((string)e.Value ?? string.Empty, out var result))
        {
            result = 2;
        }

        result = Math.Clamp(result, 2, 100);
        _editScheduledScan.NumericValue = result;
    }

    private void HandleMonthlyDateChange(ChangeEventArgs e)
    {
        if (!DateOnly.TryParse((string)e.Value ?? string.Empty, out var startDate))
        {
            // When the input does not parse, the date moves to the first of its month, or, if it
            // is already the first, to the last day of the previous month, so a start date of
            // March 1 becomes the last day of February.
            if (_editScheduledScan.StartDate.Day == 1)
            {
                _editScheduledScan.StartDate = new DateOnly(_editScheduledScan.StartDate.Year, _editScheduledScan.StartDate.Month, 1);
                _editScheduledScan.StartDate = _editScheduledScan.StartDate.AddDays(-1);
            }
            else
            {
                _editScheduledScan.StartDate = new DateOnly(_editScheduledScan.StartDate.Year, _editScheduledScan.StartDate.Month, 1);
            }
            return;
        }

        _editScheduledScan.StartDate = startDate;
    }

    private void HandleDayOfWeekChange(DayOfWeek dayOfWeek)
    {
        // In single-day mode the list is cleared first, so the toggle below always adds and
        // exactly one day remains; in daily mode the clicked day is toggled in or out.
        if (!UseCheckbox)
        {
            _editScheduledScan.DaysOfWeek.Clear();
        }

        if (_editScheduledScan.DaysOfWeek.Contains(dayOfWeek))
        {
            _editScheduledScan.DaysOfWeek.Remove(dayOfWeek);
        }
        else
        {
            _editScheduledScan.DaysOfWeek.Add(dayOfWeek);
        }

        // Remember the selection for the current mode so HandleMonthlyRecurrenceTypeChange can
        // restore it later.
        if (UseCheckbox)
        {
            _lastListOfDays.Clear();
            _lastListOfDays.AddRange(_editScheduledScan.DaysOfWeek);
        }
        else
        {
            _lastSingleDay = dayOfWeek;
        }

        StateHasChanged();
    }

    private void HandleDayOfMonthChange(ChangeEventArgs e)
    {
        // The day is clamped to 1 through 31, so "0" gives 1, "45" gives 31 and unparsable input
        // gives 1.
        if (!int.TryParse((string)e.Value ?? string.Empty, out var result))
        {
            result = 1;
        }

        result = Math.Clamp(result, 1, 31);
        _editScheduledScan.DayOfMonth = result;
    }

    private async Task SubmitForm()
    {
        await EventTrackerService.TrackButtonClickAsync(ApplicationArea.AL, [ButtonNames.EditScheduledScanSaveButton]);

        var resp = await ScheduledScanState.UpdateScanScheduleAsync(_editScheduledScan);
        if (!resp.WasError)
        {
            _ = resp.ReturnObject;
        }

        // The returned item is merged into the original even when the call reports an error, but
        // the drawer closes only on success, so the edits stay open after a failed save.
        if (resp.ReturnObject != null)
        {
            ScheduledScan.ApplyChanges(resp.ReturnObject);
            if (!resp.WasError)
            {
                await CloseSideDrawerAsync();
            }
        }
    }

    private Task CloseSideDrawerAsync()
    {
        // The flag is set before the close request, so a CanCloseAsync query made during closing
        // returns true.
        _canClose = true;
        _editScheduledScan = new ScheduledScanItem();
        return UiState.CloseSideDrawerAsync(true);
    }

    public override Task<bool> CanCloseAsync()
    {
        // Returns false until CloseSideDrawerAsync has run.
        return Task.FromResult(_canClose);
    }

    #endregion
}
