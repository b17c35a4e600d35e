/*
 * Holds the result of a single storage task as a plain data object filled through the full
 * constructor; the parameterless constructor leaves every value at its default.
 */
using CDXCore;
using CDXCore.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.StorageBL.Data;

namespace Ixvevo.Bridge.Client.BusinessLogic.StorageBL.Diagnostics
{
    public class SHSTaskResponse : ITaskResponse
    {
        public SHSTaskResponse()
        {

        }
        /// <summary>
        /// The optional string arguments default to empty, matching the property defaults, but
        /// passing null stores null instead.
        /// </summary>
        public SHSTaskResponse(ITaskMetaData taskMetaData, DateTime start, DateTime stop, int resultCode,
            string resultDescription, StatusId statusId, StoargeResult storageTestInfo
            , string drvHandleStr = "", string duid = "", string passId = "", string faildId = "" , ITelemetryEvent eventData = null)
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
        /// <summary>
        /// StorageTestInfo, DrvHandleStr and DUID are get-only, so only the full constructor can
        /// set them. After the parameterless constructor, StorageTestInfo stays null and the two
        /// strings stay empty.
        /// </summary>
        public StoargeResult StorageTestInfo { get; }
   
        public string DrvHandleStr { get; } = string.Empty;
        public string DUID { get;} = string.Empty;
        public string PassId { get; set; } = string.Empty;
        public string FailId { get; set; } = string.Empty;
        public ITelemetryEvent? Event { get; set; }

        
    }
}
