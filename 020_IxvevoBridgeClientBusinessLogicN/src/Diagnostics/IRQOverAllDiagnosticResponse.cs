/*
 * Builds the IRQ diagnostic's overall result, either from given values or by rolling up individual
 * task responses. The roll-up reduces each result code to its millions part and classifies the
 * list as pass, warning or fail. It then takes the code and description for that status from
 * OverallResultCodes. Metadata is always the IRQ task metadata.
 */
using CDXCore;
using CDXCore.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Diagnostics
{
    public class IRQOverAllDiagnosticResponse : ITaskResponse
    {
        public ITaskMetaData TaskMetaData { get; } = new IRQDiagnosticMetaData();

        public IRQOverAllDiagnosticResponse(DateTime start, DateTime stop, StatusId status, int resultCode, string resultDescription)
        {
            StartTime = start;
            EndTime = stop;
            StatusId = status;
            ResultCode = resultCode;
            ResultDescription = resultDescription;
        }

        /// <summary>
        /// Keeps only the millions part by integer division, e.g. 208004512 becomes 208.
        /// </summary>
        static int ConvertToResultCode( int resultCode)
        {
            return resultCode / 1000000;
        }

        public IRQOverAllDiagnosticResponse(DateTime start, DateTime stop, IList<ITaskResponse> taskResponses)
        {
            StartTime = start;
            EndTime = stop;

            taskResponses ??= new List<ITaskResponse>();

            // Pass needs a non-empty list in which every entry is non-null and in category 208; a
            // single null entry prevents pass.
            bool passTestResult = taskResponses.Any() && taskResponses.All(b => b != null && ConvertToResultCode(b.ResultCode) == 208);
            bool ModerateTestResult = taskResponses.Any(b => b != null && ConvertToResultCode(b.ResultCode) == 708);
            bool failTestResult = taskResponses.Any(b => b != null && ConvertToResultCode(b.ResultCode) == 808);

            StatusId statusId;
            // Fail outranks warning; an empty list, or one with no 208, 708 or 808 category, ends
            // as Fail.
            if (passTestResult)
                statusId = StatusId.Pass;
            else if (failTestResult)
                statusId = StatusId.Fail;
            else if (ModerateTestResult)
                statusId = StatusId.Warning;
            else
                statusId = StatusId.Fail;

            var result = OverallResultCodes.Values[statusId];
            ResultCode = result.Item1;
            ResultDescription = result.Item2;
            StatusId = statusId;
        }

        public DateTime StartTime { get; }

        public DateTime EndTime { get; }

        public StatusId StatusId { get; }

        public int ResultCode { get; }

        public string ResultDescription { get; }
    }
}
