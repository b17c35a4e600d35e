/*
 * Builds the combined result of a set of ping task responses, either from values passed in
 * directly or by classifying each task response by the sub code in the millions part of its result
 * code. The chosen status then selects the code and description from OverallResultCodes.Values.
 */
using CDXCore;
using CDXCore.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Data;

namespace Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Diagnostics
{
    public class NICPingOverAllDiagnosticResponse : ITaskResponse
    {
        /// <summary>
        /// Each instance creates its own PingDiagnosticMetaData, whichever constructor is used.
        /// </summary>
        public ITaskMetaData TaskMetaData { get; } = new PingDiagnosticMetaData();

        public NICPingOverAllDiagnosticResponse(DateTime start, DateTime stop, CDXCore.StatusId status, int resultCode, string resultDescription)
        {
            StartTime = start;
            EndTime = stop;
            StatusId = status;
            ResultCode = resultCode;
            ResultDescription = resultDescription;
        }


        /// <summary>
        /// Integer division keeps only the digits from the millions place up, e.g. 208000123 /
        /// 1000000 = 208.
        /// </summary>
        private static int GetOverallResponseSubCode(int overallResultCode)
        {
            return overallResultCode / 1000000;
        }

        public NICPingOverAllDiagnosticResponse(DateTime start, DateTime stop, IList<ITaskResponse> taskResponses)
        {
            StartTime = start;
            EndTime = stop;
            // A null list is treated as empty, which ends in FailZero because no check below
            // matches.
            taskResponses ??= new List<ITaskResponse>();
            // Passed needs at least one response, with every entry non-null and having sub code
            // 208, so a single null entry rules it out.
            var diagnosticComplete = taskResponses.Any() && taskResponses.All(b => b != null && GetOverallResponseSubCode(b.ResultCode) == 208);

            var gatewayTestFailed = taskResponses.Any(b => b != null && GetOverallResponseSubCode(b.ResultCode) == 708);
            var googleTestFailed = taskResponses.Any(b => b != null && GetOverallResponseSubCode(b.ResultCode) == 808);

            CDXCore.StatusId overallResultStatus;
            if (diagnosticComplete)
            {
                overallResultStatus = CDXCore.StatusId.Passed;
            }
            else if (googleTestFailed)
            {
                // Sub code 808 is checked before 708, so a list holding both yields FailZero, not
                // FailSecond.
                overallResultStatus = CDXCore.StatusId.FailZero;
            }
            else if (gatewayTestFailed)
            {
                overallResultStatus = CDXCore.StatusId.FailSecond;
            }
            else
            {
                overallResultStatus = CDXCore.StatusId.FailZero;
            }

            (int ResultCode, string ResultDescription) overallResultCode = OverallResultCodes.Values[overallResultStatus];
            ResultCode = overallResultCode.ResultCode;
            ResultDescription = overallResultCode.ResultDescription;
            StatusId = overallResultStatus;
        }

        public DateTime StartTime { get; }

        public DateTime EndTime { get; }

        public StatusId StatusId { get; }

        public int ResultCode { get; }

        public string ResultDescription { get; }
    }
}
