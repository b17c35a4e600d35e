/*
 * Carries the outcome of one storage test task: its metadata, start and end times, result code and
 * description, status, storage test result, optional drive identifiers, pass and fail ids and a
 * telemetry event.
 */
using System;
using CDXCore;
using CDXCore.Interfaces;

namespace Ixvevo.Bridge.Client.BusinessLogic.StorageBL
{
    public class DRVTaskResponse : ITaskResponse
    {
        /// <summary>
        /// These are get-only, so only the full constructor can replace their empty default.
        /// </summary>
        public string DrvHandleStr { get; } = string.Empty;
        public string DUID { get; } = string.Empty;
        public string PassId { get; set; } = string.Empty;
        public string FailId { get; set; } = string.Empty;
        /// <summary>
        /// Leaves metadata, description, storage result and event null.
        /// </summary>
        public DRVTaskResponse() { }

        /// <summary>
        /// Optional strings default to empty and the event to null; an explicitly passed null
        /// overrides the empty default.
        /// </summary>
        public DRVTaskResponse(ITaskMetaData taskMetaData, DateTime start, DateTime stop, int resultCode, string resultDescription, StatusId statusId, Data.StoargeResult storageTestInfo, string drvHandleStr = "", string duid = "", string passId = "", string faildId = "", ITelemetryEvent eventData = null)
        {
            TaskMetaData = taskMetaData;
            StartTime = start;
            EndTime = stop;
            ResultCode = resultCode;
            ResultDescription = resultDescription;
            StatusId = statusId;
            DrvHandleStr = drvHandleStr;
            DUID = duid;
            PassId = passId;
            FailId = faildId;
            StorageTestInfo = storageTestInfo;
            Event = eventData;
        }
        public ITaskMetaData TaskMetaData { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public int ResultCode { get; set; }
        public string ResultDescription { get; set; }
        public StatusId StatusId { get; set; }
        public Data.StoargeResult StorageTestInfo { get; }
        public ITelemetryEvent Event { get; set; }

    }
}
