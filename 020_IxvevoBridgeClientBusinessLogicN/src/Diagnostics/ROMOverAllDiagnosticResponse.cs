/*
 * Builds the overall result of a set of network tasks. It either takes a status and code directly,
 * or reduces a list of task responses to one StatusId whose code and description come from
 * OverallResultCodes. The reduction reads only the leading part of each ResultCode, as taken by
 * ExtractSummary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CDXCore;
using CDXCore.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Data;

namespace Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Diagnostics
{
    public class ROMOverAllDiagnosticResponse : ITaskResponse
    {
        public ITaskMetaData TaskMetaData { get; } = new ROMDiagnosticMetaData();

        public ROMOverAllDiagnosticResponse(DateTime start, DateTime stop, StatusId status, int resultCode, string resultDescription)
        {
            StartTime = start;
            EndTime = stop;
            StatusId = status;
            ResultCode = resultCode;
            ResultDescription = resultDescription;
        }

        /// <summary>
        /// Integer division keeps the digits above the last six, e.g. 708123456 / 1,000,000 = 708.
        /// </summary>
        private static int ExtractSummary(int index)
        {
            return index / (1000 * 1000);
        }

        public ROMOverAllDiagnosticResponse(DateTime start, DateTime stop, IList<ITaskResponse> taskResponses)
        {
            StartTime = start;
            EndTime = stop;

            // A null list is treated as empty, which leaves allPass and both error flags false, so
            // the result is ModuleTestResultNotAllTestsPass.
            taskResponses ??= new List<ITaskResponse>();

            var allPass = taskResponses.Any() && taskResponses.All(b => (b != null) && (ExtractSummary(b.ResultCode) == 208));

            var severeError = taskResponses.Any(b => ((b != null) && (ExtractSummary(b.ResultCode) == 808)));
            var error = taskResponses.Any(b => ((b != null && (ExtractSummary(b.ResultCode) == 708))));

            StatusId finalStatus;
            // The order of checks sets precedence: summaries [208, 808, 708] give NotAllTestsPass
            // from the 808 check, while [208, 708] give ModuleTestGeneralError. Null entries are
            // skipped by the error checks but keep allPass false.
            if (allPass)
            {
                finalStatus = StatusId.ModuleTestResultAllTestsPass;
            }
            else if (severeError)
            {
                finalStatus = StatusId.ModuleTestResultNotAllTestsPass;
            }
            else if (error)
            {
                finalStatus = StatusId.ModuleTestGeneralError;
            }
            else
            {
                finalStatus = StatusId.ModuleTestResultNotAllTestsPass;
            }

            var result = OverallResultCodes.Values[finalStatus];
            ResultCode = result.Item1;
            ResultDescription = result.Item2;
            this.StatusId = finalStatus;
        }

        public DateTime StartTime { get; }

        public DateTime EndTime { get; }

        public StatusId StatusId { get; }

        public int ResultCode { get; }

        public string ResultDescription { get; }
    }
}
