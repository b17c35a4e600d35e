/*
 * Describes the overall outcome of a run, either from explicit values or derived from a list of
 * task responses. Derivation reduces each response code to its millions part and picks a status
 * from those parts. The code and description then come from OverallResultCodes for that status,
 * not from the inputs.
 */
using CDXCore;
using CDXCore.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.StorageBL.Data;
using System.Collections.Generic;
using System.Linq;

namespace Ixvevo.Bridge.Client.BusinessLogic.StorageBL.Diagnostics
{
    public class SHSOverAllDiagnosticResponse: ITaskResponse
    {       
        public SHSOverAllDiagnosticResponse(DateTime start, DateTime stop, StatusId status, int resultCode, string resultDescription)
        {
            StartTime = start;
            EndTime = stop;
            StatusId = status;
            ResultCode = resultCode;
            ResultDescription = resultDescription;
        }
        /// <summary>
        /// Divides by one million and truncates toward zero. For example, 208000123 gives 208 and
        /// 208999999 still gives 208, while -208000000 gives -208, which matches none of the checks
        /// below.
        /// </summary>
        private static int ResultFilter(int a) => (int)(a / 1E+06);
        /// <summary>
        /// Creating a constructor to take List of ITaskResponse and derive the overall result.
        /// </summary>       
        public SHSOverAllDiagnosticResponse(DateTime start, DateTime stop, IList<ITaskResponse> taskResponses)
        {
            StartTime = start;
            EndTime = stop;
           
            // A null list is handled like an empty one, which falls through to ABORT.
            if (taskResponses == null)
                taskResponses = new List<ITaskResponse>();

            // Null entries fail the all-complete check but are skipped by the two Any checks, and
            // an empty list makes allComplete false.
            var allComplete = taskResponses.Any() && taskResponses.All(b => b != null && ResultFilter(b.ResultCode) == 208);
            var anySMART = taskResponses.Any(b => b != null && ResultFilter(b.ResultCode) == 708);
            var anyRHT = taskResponses.Any(b => b != null && ResultFilter(b.ResultCode) == 808);

            StatusId overallStatus;

            // Precedence: if all codes are 208 the status is Complete. Otherwise any 808 gives
            // ABORT, even when a 708 is also present, and otherwise any 708 gives FAIL. Anything
            // else, such as codes 208000000 and 500000000 together, gives ABORT.
            if (allComplete)
            {
                overallStatus = StatusId.Complete;
            }
            else if (anyRHT)
            {
                overallStatus = StatusId.ABORT;
            }
            else if (anySMART)
            {
                overallStatus = StatusId.FAIL;
            }
            else
                overallStatus = StatusId.ABORT; 
            

            (int code, string description) = OverallResultCodes.Values[overallStatus];

            ResultCode = code;
            ResultDescription = description;
            StatusId = overallStatus;
        }

        public DateTime StartTime { get; }

        public DateTime EndTime { get; }

        public ITaskMetaData TaskMetaData { get; } = new SHSDiagnosticMetaData();

        public StatusId StatusId { get; }

        public int ResultCode { get; }

        public string ResultDescription { get; }
    }
}
