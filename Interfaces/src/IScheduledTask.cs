using System.Collections.Generic;

namespace Interfaces
{
    /// <summary>
    /// A scheduled task with its triggers, as the COM API hands it to the UI.
    /// </summary>
    public interface IScheduledTask
    {
        string Id { get; set; }
        string Description { get; set; }
        bool Enabled { get; set; }
        string NextRunTime { get; set; }
        string Url { get; set; }
        IEnumerable<string> EventRecords { get; set; }
        IEnumerable<string> TestIds { get; set; }
        IEnumerable<IScheduledTaskDailyTrigger> DailyTriggers { get; set; }
        IEnumerable<IScheduledTaskEventTrigger> EventTriggers { get; set; }
        IEnumerable<IScheduledTaskMonthlyTrigger> MonthlyTriggers { get; set; }
        IEnumerable<IScheduledTaskTimeTrigger> OneTimeTriggers { get; set; }
        IEnumerable<IScheduledTaskWeeklyTrigger> WeeklyTriggers { get; set; }
    }

    public interface IScheduledTaskDailyTrigger { }

    public interface IScheduledTaskEventTrigger { }

    public interface IScheduledTaskMonthlyTrigger { }

    public interface IScheduledTaskTimeTrigger { }

    public interface IScheduledTaskWeeklyTrigger { }
}
