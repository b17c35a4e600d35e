/*
 * Weekly trigger adding a week interval and a days-of-week value, both short integers.
 */
namespace Interfaces
{
    public interface ITaskWeeklyTrigger : ITaskTrigger
    {
        short WeeksInterval { get; set; }
        short DaysOfWeek { get; set; }
    }
}
