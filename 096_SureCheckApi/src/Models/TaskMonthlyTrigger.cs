namespace SureCheckApi.Models
{
    /// <summary>
    /// Adds an array of days of the month, which stays null unless set.
    /// </summary>
    public class TaskMonthlyTrigger : TaskTrigger
    {
        public int[] DaysOfMonth { get; set; }
    }
}
