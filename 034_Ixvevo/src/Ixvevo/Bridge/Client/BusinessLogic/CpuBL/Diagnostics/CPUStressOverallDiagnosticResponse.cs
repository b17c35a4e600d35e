/*
 * Holds the overall result of a CPU stress diagnostic, either from values given directly or from a
 * list of task responses reduced to one status. The reducing constructor reads the millions part
 * of each task's result code and picks a StatusId by fixed precedence. It then takes the code and
 * description for that status from OverallResultCodes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CDXCore;
using CDXCore.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.CpuBL.Data;

namespace Ixvevo.Bridge.Client.BusinessLogic.CpuBL.Diagnostics
{
    public class CPUStressOverallDiagnosticResponse : ITaskResponse
    {
        public ITaskMetaData TaskMetaData { get; }
        public DateTime StartTime { get; }
        public DateTime EndTime { get; }
        public int ResultCode { get; }
        public string ResultDescription { get; }
        public StatusId StatusId { get; }

        public CPUStressOverallDiagnosticResponse(ITaskMetaData meta, DateTime start, DateTime stop, StatusId status, int resultCode, string resultDescription)
        {
            TaskMetaData = meta;
            StartTime = start;
            EndTime = stop;
            StatusId = status;
            ResultCode = resultCode;
            ResultDescription = resultDescription;
        }

        /// <summary>
        /// Integer division keeps only the digits above the millions, so 208000123 gives 208 and
        /// 999999 gives 0.
        /// </summary>
        private static int ExtractSubCode(int code) => code / 1000000;

        public CPUStressOverallDiagnosticResponse(ITaskMetaData meta, DateTime start, DateTime stop, IList<ITaskResponse> taskResponses = null)
        {
            TaskMetaData = meta;
            StartTime = start;
            EndTime = stop;

            if (taskResponses == null)
                taskResponses = new List<ITaskResponse>();

            // True only for a non-empty list in which every entry is non-null with sub-code 208; a
            // single null entry or a single other code makes it false.
            bool hasCoolingResult = taskResponses.Any() && taskResponses.All(b => b != null && ExtractSubCode(b.ResultCode) == 208);
            bool hasTestResult = taskResponses.Any(b => b != null && ExtractSubCode(b.ResultCode) == 708);
            bool hasThermalResult = taskResponses.Any(b => b != null && ExtractSubCode(b.ResultCode) == 808);

            // Set OverallResult based on the presence of the result flags
            StatusId overallResultType;
            // Precedence is all-208 → Passed, then any 808 → Failed, then any 708 → Aborted,
            // otherwise Failed. For example, {208, 708} gives Aborted, and an empty or null list
            // gives Failed.
            if (hasCoolingResult)
                overallResultType = StatusId.Passed;
            else if (hasThermalResult)
                overallResultType = StatusId.Failed;
            else if (hasTestResult)
                overallResultType = StatusId.Aborted;
            else
                overallResultType = StatusId.Failed;

            var codeResult = OverallResultCodes.Values[overallResultType];
            ResultCode = codeResult.Code;
            ResultDescription = codeResult.Description;
            StatusId = overallResultType;
        }
    }
}
