/*
 * Bundles task data for the fast system, smart check and battery tests.
 */
namespace Interfaces
{
    public interface ITaskDataList
    {
        ITaskData FastSystemTests { get; set; }
        ITaskData SmartCheckTest { get; set; }
        ITaskData BatteryStatusTest { get; set; }
    }
}
