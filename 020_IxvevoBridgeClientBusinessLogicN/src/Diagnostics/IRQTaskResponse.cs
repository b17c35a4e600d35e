/*
 * Carries one IRQ diagnostic task's result: timing, status, result code and description, plus
 * device index, NIC result, identifiers and an optional telemetry event. Most fields are settable,
 * but the device index and NIC result are set only by the full constructor.
 */
using App.Strings;
using CDXCore;
using CDXCore.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Data;
using System;
using System.Net.NetworkInformation;
using System.Runtime.CompilerServices;

namespace Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Diagnostics
{
    public class IRQTaskResponse : ITaskResponse
    {
        /// <summary>
        /// These string-table defaults survive only with the parameterless constructor; the full
        /// constructor overwrites them, with empty strings when the arguments are omitted.
        /// </summary>
        public string DUID { get; } = StringTable.LookupString54();
        public string PassId { get; set; } = StringTable.LookupString54();
        public string FailId { get; set; } = StringTable.LookupString54();

        public IRQTaskResponse(ITaskMetaData taskMetaData, DateTime start, DateTime stop, int resultCode, string resultDescription, StatusId statusId, NICResult nicResult, int deviceIndexNumber, string duid = "", string passId = "", string faildId = "", ITelemetryEvent eventData = null)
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
            NICResult = nicResult;
            Event = eventData;
        }

        public ITaskMetaData TaskMetaData { get; set; }

        /// <summary>
        /// Leaves DeviceIndexNumber at 0 and NICResult unset, since neither can be assigned
        /// afterwards.
        /// </summary>
        public IRQTaskResponse()
        {
        }

        public DateTime StartTime { get; set; }

        public DateTime EndTime { get; set; }

        public int ResultCode { get; set; }

        public string ResultDescription { get; set; }

        public StatusId StatusId { get; set; }

        public int DeviceIndexNumber { get; }

        public NICResult NICResult { get; }

        public ITelemetryEvent Event { get; set; }
    }
}
