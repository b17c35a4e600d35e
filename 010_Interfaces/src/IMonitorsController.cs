/*
 * Initializable controller that reads and writes scheduled-task data for three tests, battery
 * status, fast system tests and smart check, one at a time or as one list.
 */
using ToolFrameworkPackage;

namespace Interfaces
{
    public interface IMonitorsController: IInitialize<IMonitorsController>
    {
        ITaskData GetTaskBatteryStatusTest();
        ITaskDataList GetTaskDataList();
        ITaskData GetTaskFastSystemTests();
        ITaskData GetTaskSmartCheckTest();
        void SetTaskBatteryStatusTest(ITaskData data);
        void SetTaskFastSystemTests(ITaskData data);
        void SetTaskSmartCheckTest(ITaskData data);
    }
}
