/*
 * Contract for storing the scheduled-task settings of the battery status test.
 */
namespace Interfaces
{
    public interface IBatteryTasks
    {
        void SetTaskBatteryStatusTest(ITaskData data);
    }
}
