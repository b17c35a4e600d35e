/*
 * Carries the outcome of one ping task: timing, result code and status, the NIC result, device
 * index, identifiers and an optional telemetry event, all set through the full constructor.
 */
using CDXCore;
using CDXCore.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Data;

namespace Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Diagnostics
{
    public class PingTaskResponse : ITaskResponse
    {
        public string DUID { get; } = String.Empty;
        public string PassId { get; set; } = String.Empty;
        public string FailId { get; set; } = String.Empty;
        /// <summary>
        /// Leaves TaskMetaData, ResultDescription and NICTestInfo null and DUID empty; the get-only
        /// DUID, DeviceIndexNumber and NICTestInfo can only be set by the other constructor.
        /// </summary>
        public PingTaskResponse() { }

        public PingTaskResponse(ITaskMetaData taskMetaData, DateTime start, DateTime stop, int resultCode, string resultDescription, CDXCore.StatusId statusId, NICResult nicTestInfo, int deviceIndexNumber, string duid = "", string passId = "", string faildId = "", ITelemetryEvent? eventData = null)
        {
            TaskMetaData = taskMetaData;
            StartTime = start;
            EndTime = stop;
            ResultCode = resultCode;
            ResultDescription = resultDescription;
            StatusId = statusId;
            DeviceIndexNumber = deviceIndexNumber;
            DUID = duid;
            PassId = passId;
            FailId = faildId;
            NICTestInfo = nicTestInfo;
            Event = eventData;
        }

        public ITaskMetaData TaskMetaData { get; set; }

        public DateTime StartTime { get; set; }

        public DateTime EndTime { get; set; }

        /// <summary>
        /// NICPingOverAllDiagnosticResponse reads the part of this code from the millions place up
        /// as its sub code.
        /// </summary>
        public int ResultCode { get; set; }
        public string ResultDescription { get; set; }

        public CDXCore.StatusId StatusId { get; set; }
        public int DeviceIndexNumber { get; }

        public NICResult NICTestInfo { get; }

        public ITelemetryEvent? Event { get; set; }
    }
}
