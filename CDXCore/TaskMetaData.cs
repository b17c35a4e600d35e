using System;
using CDXCore.Interfaces;

namespace CDXCore.BaseClasses
{
    /// <summary>
    /// Task metadata given by value.
    /// </summary>
    public class TaskMetaData : ITaskMetaData
    {
        public TaskMetaData(string taskName, string taskDescription, Guid taskId, Version taskVersion)
        {
            TaskName = taskName;
            TaskDescription = taskDescription;
            TaskGuid = taskId;
            TaskVersion = taskVersion;
        }

        public string TaskName { get; }
        public string TaskDescription { get; }
        public Guid TaskGuid { get; }
        public Version TaskVersion { get; }
    }

    /// <summary>
    /// WinDiags test ids of the tests whose modules keep none of their own (storage 10, CPU 12,
    /// video 20 and NIC 25 are kept by their modules).
    /// </summary>
    public enum DiagTestId : ushort
    {
        BatteryTest = 30,
        ACAdapterTest = 31
    }
}
