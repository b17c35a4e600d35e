/*
 * Holds the outcome of one network task for one device, with timing, result code, status, NIC
 * result and an optional telemetry event. Values come in through the full constructor, and most
 * properties can be changed afterwards.
 */
using System;
using CDXCore;
using CDXCore.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Data;

namespace Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Diagnostics
{
    public class ROMTaskResponse : ITaskResponse
    {
        /// <summary>
        /// These placeholder defaults remain only with the parameterless constructor; the full
        /// constructor replaces them with its arguments, which default to empty strings.
        /// </summary>
        public string DUID { get; } = Loc.DUIDNotInitialized;
        public string PassId { get; set; } = Loc.DUIDNotInitialized;
        public string FailId { get; set; } = Loc.DUIDNotInitialized;

        public ROMTaskResponse()
        { }

        public ROMTaskResponse(
            ITaskMetaData taskMetaData,
            DateTime start,
            DateTime stop,
            int resultCode,
            string resultDescription,
            StatusId statusId,
            NICResult nicCResult,
            int deviceIndexNumber,
            string duid = "",
            string passId = "",
            string faildId = "",
            ITelemetryEvent eventData = null)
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
            NICResult = nicCResult;
            Event = eventData;
        }

        public ITaskMetaData TaskMetaData { get; set; }

        public DateTime StartTime { get; set; }

        public DateTime EndTime { get; set; }

        public int ResultCode { get; set; }

        public string ResultDescription { get; set; }

        public StatusId StatusId { get; set; }

        /// <summary>
        /// DeviceIndexNumber and NICResult have no setter, so only the full constructor can give
        /// them values; the parameterless constructor leaves them at their defaults.
        /// </summary>
        public int DeviceIndexNumber { get; }

        public NICResult NICResult { get; }

        public ITelemetryEvent Event { get; set; }
    }
}
