/*
 * Request and response shapes for scheduled tasks. A request holds a description, an enabled flag,
 * arguments and five trigger lists, each starting empty rather than null. The response adds an id,
 * a link, the next run time and event records. Trigger subclasses add interval, weekday, month-day
 * or event filters to a shared start day and time, and TasksModel wraps a list of tasks with a
 * count.
 */
using System.Collections.Generic;

namespace SureCheck.Models
{
  public class TaskRequest
  {
    public string Description { get; set; }
    public bool Enabled { get; set; }
    /// <summary>
    /// The empty defaults let callers enumerate any list without a null check, but a caller can
    /// still assign null explicitly.
    /// </summary>
    public IEnumerable<string> Arguments { get; set; } = System.Linq.Enumerable.Empty<string>();

    public IEnumerable<TaskTrigger> OneTimeTriggers { get; set; } = System.Linq.Enumerable.Empty<TaskTrigger>();

    public IEnumerable<TaskDailyTrigger> DailyTriggers { get; set; } =
      System.Linq.Enumerable.Empty<TaskDailyTrigger>();

    public IEnumerable<TaskWeeklyTrigger> WeeklyTriggers { get; set; } =
      System.Linq.Enumerable.Empty<TaskWeeklyTrigger>();

    public IEnumerable<TaskMonthlyTrigger> MonthlyTriggers { get; set; } =
      System.Linq.Enumerable.Empty<TaskMonthlyTrigger>();

    public IEnumerable<TaskEventTrigger> EventTriggers { get; set; } =
      System.Linq.Enumerable.Empty<TaskEventTrigger>();
  }

  public class TaskResponse : TaskRequest
  {
    public string Id { get; set; }
    public string Url { get; set; }
    public string NextRunTime { get; set; }

    public IEnumerable<System.Diagnostics.Eventing.Reader.EventRecord> EventRecords { get; set; } =
      System.Linq.Enumerable.Empty<System.Diagnostics.Eventing.Reader.EventRecord>();
  }

  public class TaskTrigger
  {
    public string StartDay { get; set; }
    /// <summary>
    /// Start day and time are plain strings, and no format is checked here.
    /// </summary>
    public string StartTime { get; set; }
  }

  public class TaskDailyTrigger : TaskTrigger
  {
    public short DaysInterval { get; set; }
  }

  public class TaskWeeklyTrigger : TaskTrigger
  {
    public short WeeksInterval { get; set; }
    public short DaysOfWeek { get; set; }
  }

  public class TaskMonthlyTrigger : TaskTrigger
  {
    public int[] DaysOfMonth { get; set; }
  }

  public class TaskEventTrigger : TaskTrigger
  {
    public string Log { get; set; }
    public string Source { get; set; }
    /// <summary>
    /// Nullable, so an event trigger can leave the event id unset.
    /// </summary>
    public int? EventId { get; set; }
  }

  public class TaskData
  {
    public bool Enabled { get; set; }
    public string NextRunTime { get; set; }

    public IEnumerable<TaskWeeklyTrigger> WeeklyTriggers { get; set; } =
      System.Linq.Enumerable.Empty<TaskWeeklyTrigger>();
  }

  public class TasksModel
  {
    public string Url { get; set; }
    /// <summary>
    /// Count is set separately from Members, so nothing keeps the two equal.
    /// </summary>
    public int Count { get; set; }
    public IEnumerable<TaskRequest> Members { get; set; }
  }
}
