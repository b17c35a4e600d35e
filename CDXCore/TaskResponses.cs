using System;
using CDXCore.Interfaces;

namespace CDXCore.BaseClasses
{
    /// <summary>
    /// Settable task response.
    /// </summary>
    public class TaskResponse : ITaskResponse
    {
        public TaskResponse()
        {
        }

        public TaskResponse(ITaskMetaData metaData, DateTime startTime, DateTime endTime, StatusId statusId, int resultCode, string resultDescription)
        {
            TaskMetaData = metaData;
            StartTime = startTime;
            EndTime = endTime;
            StatusId = statusId;
            ResultCode = resultCode;
            ResultDescription = resultDescription;
        }

        /// <summary>
        /// Response built from the task's name, description and id; the solution type is the
        /// caller's own enum and is kept as given.
        /// </summary>
        public TaskResponse(string taskName, string taskDescription, string resultDescription, DateTime startTime, DateTime endTime,
            Guid taskGuid, Version taskVersion, StatusId statusId, int resultCode, Enum solutionType, string solution, int serviceCode)
            : this(new TaskMetaData(taskName, taskDescription, taskGuid, taskVersion), startTime, endTime, statusId, resultCode, resultDescription)
        {
            SolutionType = solutionType;
            Solution = solution ?? string.Empty;
            ServiceCode = serviceCode;
        }

        public Enum SolutionType { get; set; }
        public string Solution { get; set; } = string.Empty;
        public int ServiceCode { get; set; }
        public ITaskMetaData TaskMetaData { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public int ResultCode { get; set; }
        public string ResultDescription { get; set; } = string.Empty;
        public StatusId StatusId { get; set; } = StatusId.Undefined;
        public string PassId { get; set; } = string.Empty;
        public string FailId { get; set; } = string.Empty;
        public string DUID { get; set; } = string.Empty;
        public ITelemetryEvent Event { get; set; }

        public override string ToString() => $"{TaskMetaData?.TaskName} {StatusId} {ResultCode} {ResultDescription}";
    }

    /// <summary>
    /// Overall response of a diagnostic that has not run yet.
    /// </summary>
    public class DefaultTaskResponse : ITaskResponse
    {
        public DefaultTaskResponse(ITaskMetaData metaData)
        {
            TaskMetaData = metaData;
        }

        public ITaskMetaData TaskMetaData { get; }
        public DateTime StartTime { get; } = DateTime.MinValue;
        public DateTime EndTime { get; } = DateTime.MinValue;
        public int ResultCode { get; } = -1;
        public string ResultDescription { get; } = string.Empty;
        public StatusId StatusId { get; } = StatusId.Undefined;
    }
}
