namespace SureCheckApi.Models
{
    /// <summary>
    /// Adds a day interval to the shared start day and time.
    /// </summary>
    public class TaskDailyTrigger : TaskTrigger
    {
        public short DaysInterval { get; set; }
    }
}
