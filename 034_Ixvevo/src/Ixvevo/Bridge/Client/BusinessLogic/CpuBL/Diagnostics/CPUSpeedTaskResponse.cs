/*
 * Holds the outcome of a CPU speed task run: the task metadata, start and end times, status,
 * mapped result code and description, core count, pass/fail identifiers, the task-specific result
 * and an optional telemetry event. The parameterless constructor leaves every value at its
 * initializer or default, and the full constructor sets them all in one step.
 */
using System;
using Ixvevo.Bridge.Client.BusinessLogic.CpuBL.Data;
using CDXCore;
using CDXCore.Interfaces;
using App.Text;

namespace Ixvevo.Bridge.Client.BusinessLogic.CpuBL.Diagnostics
{
    public class CPUSpeedTaskResponse : ITaskResponse
    {
        /// <summary>
        /// The full constructor overwrites both initializer values with its passId and failId
        /// arguments, including their defaults when they are omitted.
        /// </summary>
        public string PassId { get; set; } = Resources.StringTable.GetString66();
        public string FailId { get; set; } = Resources.StringTable.GetString66();
        public CPUSpeedTaskResponse() { }

        public CPUSpeedTaskResponse(ITaskMetaData meta, DateTime start, DateTime stop, StatusId status, int resultCode, string resultDescription, int coreCount, CPUSpeedTaskResult result, string passId = "", string failId = "", ITelemetryEvent eventData = null)
        {
            TaskMetaData = meta;
            StartTime = start;
            EndTime = stop;
            StatusId = status;
            ResultCode = resultCode;
            ResultDescription = resultDescription;
            CoreCount = coreCount;
            PassId = passId;
            FailId = failId;
            CPUSpeedTaskResult = result;
            Event = eventData;

        }

        public ITaskMetaData TaskMetaData { get; set; }

        public DateTime StartTime { get; set; }

        public DateTime EndTime { get; set; }

        public int ResultCode { get; set; }

        public string ResultDescription { get; set; }

        public StatusId StatusId { get; set; }

        public int CoreCount { get; set; }

        /// <summary>
        /// Getter-only, so the full constructor is the only place it is assigned; an instance made
        /// with the parameterless constructor keeps the type's default here.
        /// </summary>
        public CPUSpeedTaskResult CPUSpeedTaskResult { get; }

        public ITelemetryEvent Event { get; set; }

       
    }
}
