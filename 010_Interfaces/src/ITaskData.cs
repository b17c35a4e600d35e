/*
 * Scheduled task state: whether it is enabled, the next run time as a string, and its weekly
 * triggers.
 */
using System.Collections.Generic;

namespace Interfaces
{
    public interface ITaskData
    {
        bool Enabled { get; set; }
        string NextRunTime { get; set; }
        IEnumerable<ITaskWeeklyTrigger> WeeklyTriggers { get; set; }
    }
}
