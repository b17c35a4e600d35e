namespace SureCheckApi.Models
{
    /// <summary>
    /// Groups three task entries, each null until assigned.
    /// </summary>
    public class TaskDatalist : Interfaces.ITaskDataList
    {
        public Interfaces.ITaskData FastSystemTests { get; set; }
        public Interfaces.ITaskData SmartCheckTest { get; set; }
        public Interfaces.ITaskData BatteryStatusTest { get; set; }
    }
}
