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
