/*
 * Mirrors one scheduled scan task for the UI: assigning TaskData runs RefreshTaskData, which
 * copies the task's enabled state and its first weekly trigger into local schedule properties, or
 * resets them when there is no task. Enabled reads and writes straight through TaskData, while the
 * other schedule values are local copies. GetDisplayMessage renders those copies into a localized
 * sentence, and Clone with ApplyChanges let an edited copy be written back onto the original.
 */
using ZALRIRA.SharedLib.Enums;
using ZALRIRA.SharedLib.Extensions;
using ZALRIRA.SharedLib.Helpers;
using ZALRIRA.SharedLocalizer;
using Interfaces;
using System.Globalization;
using System.Text.Json.Serialization;

namespace ZALRIRA.SharedLib.Models.ScheduledScanModels;

/// <summary>
/// Represents a scheduled scan item. Typically a "ScanHealth" task.
/// </summary>
public class ScheduledScanItem : ICloneable
{
    private ITaskData? _taskData;
    public ITaskData? TaskData
    {
        get => _taskData;
        set
        {
            // The check is by reference, so reassigning the same task object does not refresh;
            // call RefreshTaskData directly after the task's own values change.
            if (_taskData == value)
            {
                return;
            }

            _taskData = value;
            RefreshTaskData();
        }
    }
    /// <summary>
    /// StartDate and StartTime are left out of JSON; the date and time travel through StartDateTime
    /// instead.
    /// </summary>
    [JsonIgnore] public DateOnly StartDate { get; set; } = DateOnly.FromDateTime(DateTime.Today);
    public string? Name { get; set; }
    public bool Enabled
    {
        // Without a task Enabled always reads false and the setter discards the value.
        get => TaskData?.Enabled ?? false;
        set
        {
            if (TaskData == null)
            {
                return;
            }
            TaskData.Enabled = value;
        }
    }
    public bool Unavailable { get; set; }
    [JsonIgnore] public TimeOnly StartTime { get; set; }
    public TimeRecurrence Recurrence { get; set; }
    public AppDaysOfWeek AppDaysOfWeek
    {
        get
        {
            // Builds the flag value from the list; a day listed twice sets the same flag once.
            AppDaysOfWeek result = AppDaysOfWeek.None;
            if (DaysOfWeek.Contains(DayOfWeek.Sunday))
            {
                result |= AppDaysOfWeek.Sunday;
            }

            if (DaysOfWeek.Contains(DayOfWeek.Monday))
            {
                result |= AppDaysOfWeek.Monday;
            }

            if (DaysOfWeek.Contains(DayOfWeek.Tuesday))
            {
                result |= AppDaysOfWeek.Tuesday;
            }

            if (DaysOfWeek.Contains(DayOfWeek.Wednesday))
            {
                result |= AppDaysOfWeek.Wednesday;
            }

            if (DaysOfWeek.Contains(DayOfWeek.Thursday))
            {
                result |= AppDaysOfWeek.Thursday;
            }

            if (DaysOfWeek.Contains(DayOfWeek.Friday))
            {
                result |= AppDaysOfWeek.Friday;
            }

            if (DaysOfWeek.Contains(DayOfWeek.Saturday))
            {
                result |= AppDaysOfWeek.Saturday;
            }

            return result;
        }
        set
        {
            // Rebuilds the list in Sunday-to-Saturday order, so Monday|Friday gives [Monday,
            // Friday] whatever order the days had before.
            DaysOfWeek.Clear();
            if (value.HasFlag(AppDaysOfWeek.Sunday))
            {
                DaysOfWeek.Add(DayOfWeek.Sunday);
            }
            if (value.HasFlag(AppDaysOfWeek.Monday))
            {
                DaysOfWeek.Add(DayOfWeek.Monday);
            }
            if (value.HasFlag(AppDaysOfWeek.Tuesday))
            {
                DaysOfWeek.Add(DayOfWeek.Tuesday);
            }
            if (value.HasFlag(AppDaysOfWeek.Wednesday))
            {
                DaysOfWeek.Add(DayOfWeek.Wednesday);
            }
            if (value.HasFlag(AppDaysOfWeek.Thursday))
            {
                DaysOfWeek.Add(DayOfWeek.Thursday);
            }
            if (value.HasFlag(AppDaysOfWeek.Friday))
            {
                DaysOfWeek.Add(DayOfWeek.Friday);
            }
            if (value.HasFlag(AppDaysOfWeek.Saturday))
            {
                DaysOfWeek.Add(DayOfWeek.Saturday);
            }
        }
    }
    public bool Selected { get; set; }
    public string? Message { get; set; }
    /// <summary>
    /// Gets the date and time of the scheduled scan. <para/>
    /// Also sets the <see cref="StartDate"/> and <see cref="StartTime"/> properties. <para/>
    /// </summary>
    public DateTime StartDateTime
    {
        // Combines the two separate parts; setting DateTime.MinValue resets both to their minimum
        // values.
        get => StartDate.ToDateTime(StartTime);
        set
        {
            StartDate = DateOnly.FromDateTime(value);
            StartTime = TimeOnly.FromDateTime(value);
        }
    }

    public List<DayOfWeek> DaysOfWeek { get; set; } = new List<DayOfWeek>();
    public int DayOfMonth { get; set; } = 1;
    /// <summary>
    /// These defaults match the values RefreshTaskData restores when there is no task.
    /// </summary>
    public int NumericValue { get; set; } = 2;

    /// <summary>
    /// Gets the localized message based on the scheduled scan properties.
    /// </summary>
    public string GetDisplayMessage(SharedLocalizerContext localizerService, string langCode, MultiDayDisplayOption dayDisplayOptions = MultiDayDisplayOption.AllSelectedDays, bool showStartDate = false)
    {
        if (Unavailable)
        {
            if (!string.IsNullOrWhiteSpace(Message))
            {
                return localizerService[Message];
            }

            return localizerService.Localized.NotAvailable;
        }
        string message;
        // A Weekly scan with two or more days is treated as SpecifiedDays; any other recurrence
        // passes through unchanged.
        TimeRecurrence recurrence = Recurrence == TimeRecurrence.Weekly ? (DaysOfWeek.Count > 1 ? TimeRecurrence.SpecifiedDays : Recurrence) : Recurrence;
        // By default, show the Weekly message (Only Recurrences show in the main scan options page, Weekly also correspond with SpecificDays recurrence)
        message = localizerService.Localized.TaskWeeklyTriggerTemplate;
        // Only a scan whose own Recurrence is NWeeks reaches the interval template, since Weekly
        // never maps to NWeeks; with NumericValue 3 the {N} marker becomes 3, while 1 or less
        // keeps the weekly template.
        if (recurrence == TimeRecurrence.NWeeks && NumericValue > 1)
        {
            message = localizerService.Localized.TaskWeeklyTriggerIntervalTemplate;
            message = message.Replace("{N}", NumericValue.ToString());
        }
        // {0} receives the start time formatted for langCode, and {1} below receives the day
        // names.
        message = message.Replace("{0}", DateTimeHelpers.GetLocalizedTimeString(StartTime, langCode));
        // AllSelectedDays names every listed day; the other options name only the first, and First
        // throws when DaysOfWeek is empty.
        string daylist = dayDisplayOptions == MultiDayDisplayOption.AllSelectedDays
            ? string.Join(", ", DaysOfWeek.Select(day => EnumHelpers.GetDisplayName(day, localizerService)))
            : EnumHelpers.GetDisplayName(DaysOfWeek.First(), localizerService);

        message = message.Replace("{1}", daylist);
        return message;
    }

    /// <summary>
    /// Called by the TaskData setter; it overwrites the local schedule values from the task,
    /// discarding any unsaved edits.
    /// </summary>
    public void RefreshTaskData()
    {
        if (TaskData == null)
        {
            // TaskData is null here, so this assignment has no effect; the getter already reports
            // false.
            Enabled = false;
            Unavailable = true;
            StartDateTime = DateTime.MinValue;
            Recurrence = TimeRecurrence.Once;
            // Setting None empties DaysOfWeek through the AppDaysOfWeek setter.
            AppDaysOfWeek = AppDaysOfWeek.None;
            DayOfMonth = 1;
            NumericValue = 2;
            Selected = false;
            return;
        }

        Enabled = TaskData.Enabled;
        Unavailable = false;
        if (!TaskData.WeeklyTriggers.Any())
        {
            // DateTime.Parse throws FormatException when NextRunTime cannot be read; this branch
            // leaves NumericValue and DayOfMonth unchanged.
            StartDateTime = DateTime.Parse(TaskData.NextRunTime);
            Recurrence = TimeRecurrence.Daily;
            DaysOfWeek = new();
            return;
        }
        // Use the first one
        var weeklySchedule = TaskData.WeeklyTriggers.First();
        Recurrence = TimeRecurrence.Weekly;
        NumericValue = weeklySchedule.WeeksInterval;
        // An unreadable start day or time falls back to the minimum value instead of throwing,
        // unlike NextRunTime above.
        StartDate = DateOnly.TryParse(weeklySchedule.StartDay, out var startDate) ? startDate : DateOnly.MinValue;
        StartTime = TimeOnly.TryParse(weeklySchedule.StartTime, out var startTime) ? startTime : TimeOnly.MinValue;
        // The trigger's DaysOfWeek number is cast straight to the flags enum, so its bits are read
        // as the flags the AppDaysOfWeek setter tests.
        AppDaysOfWeek = (AppDaysOfWeek)weeklySchedule.DaysOfWeek;
    }

    private string ChangeDateStringFormat(string localizedDate, string langCode)
    {
        var culture = new CultureInfo(langCode);
        DateTimeFormatInfo dateTimeFormatInfo = culture.DateTimeFormat;
        return Convert.ToDateTime(localizedDate, dateTimeFormatInfo).ToString(dateTimeFormatInfo.ShortDatePattern);
    }

    public object Clone()
    {
        // MemberwiseClone shares the TaskData object, so Enabled on the clone and on the source
        // read and write the same task.
        ScheduledScanItem clone = (ScheduledScanItem)MemberwiseClone();
        // The list is always copied, so the clone never shares the source's list instance.
        clone.DaysOfWeek = new List<DayOfWeek>();
        clone.DaysOfWeek.AddRange(DaysOfWeek);

        return clone;
    }

    public void ApplyChanges(ScheduledScanItem updatedScan)
    {
        // Enabled writes into this item's TaskData and is lost when it has none; Name, StartDate,
        // DayOfMonth and TaskData are not copied.
        Enabled = updatedScan.Enabled;
        Unavailable = updatedScan.Unavailable;
        StartTime = updatedScan.StartTime;
        Recurrence = updatedScan.Recurrence;
        DaysOfWeek.Clear();
        // The days are copied into this item's existing list, so the two items do not end up
        // sharing one list.
        DaysOfWeek.AddRange(updatedScan.DaysOfWeek);
        NumericValue = updatedScan.NumericValue;
        Selected = updatedScan.Selected;
        Message = updatedScan.Message;
    }
}
