/*
 * Base trigger holding a start day and a start time, both as strings.
 */
namespace Interfaces
{
    public interface ITaskTrigger
    {
        string StartDay { get; set; }
        string StartTime { get; set; }
    }
}
