namespace SureCheckApi.Models
{
    /// <summary>
    /// Adds a week interval and a day-of-week value stored as a short.
    /// </summary>
    public class TaskWeeklyTrigger : TaskTrigger, Interfaces.ITaskWeeklyTrigger
    {
        public short WeeksInterval { get; set; }
        public short DaysOfWeek { get; set; }
    }
}
