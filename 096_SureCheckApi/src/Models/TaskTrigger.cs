namespace SureCheckApi.Models
{
    /// <summary>
    /// Base trigger storing its start day and start time as unparsed strings.
    /// </summary>
    public class TaskTrigger
    {
        public string StartDay { get; set; }
        public string StartTime { get; set; }
    }
}
