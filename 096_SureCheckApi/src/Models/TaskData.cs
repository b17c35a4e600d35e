using System.Collections.Generic;
using System.Linq;

namespace SureCheckApi.Models
{
    /// <summary>
    /// Holds one scheduled task's state; WeeklyTriggers starts as an empty sequence, so it is never
    /// null unless set that way.
    /// </summary>
    public class TaskData : Interfaces.ITaskData
    {
        public bool Enabled { get; set; }
        public string NextRunTime { get; set; }
        public IEnumerable<Interfaces.ITaskWeeklyTrigger> WeeklyTriggers { get; set; } =
            Enumerable.Empty<Interfaces.ITaskWeeklyTrigger>();
    }
}
