/*
 * Builds one task response that sums up a SMART attribute diagnostic run, either from values given
 * directly or by folding a list of per-task responses into a single status. The folding
 * constructor reads the leading digits of each task's result code and decides the overall status
 * from them. It then takes the overall code and description from OverallResultCodes for that
 * status. All properties are read-only once the response is built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CDXCore;
using CDXCore.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.StorageBL.Data;

namespace Ixvevo.Bridge.Client.BusinessLogic.StorageBL.Diagnostics
{
    /// <summary>
    /// Represents the overall diagnostic task response.
    /// </summary>

    public class SAOverAllDiagnosticResponse : ITaskResponse
    {
        
        
        
        
        /// <summary>
        /// Each response gets its own new metadata instance rather than one passed in by the
        /// caller.
        /// </summary>
        public ITaskMetaData TaskMetaData { get; } = new SMARTAttributeDiagnosticMetaData();
        
        
        /// <summary>
        /// Stores the given values as they are, with no checks or mapping of the status or code.
        /// </summary>
        public SAOverAllDiagnosticResponse(DateTime start, DateTime stop, StatusId status, int resultCode,
            string resultDescription)
        {
            StartTime = start;
            EndTime = stop;
            StatusId = status;
            ResultCode = resultCode;
            ResultDescription = resultDescription;
        }

        
        
        
       
        /// <summary>
        /// Integer division keeps only the digits above the lowest six, so 208000123 / 1000000
        /// gives 208.
        /// </summary>
        private static int GetTestCode(int resultCode) => resultCode / 1000000;
        

        /// <summary>
        /// Builds the overall response from the individual task responses.
        /// </summary>
        /// <param name="start">Start time of the diagnostic.</param>
        /// <param name="stop">End time of the diagnostic.</param>
        /// <param name="taskResponses">Responses of the individual tasks.</param>
        public SAOverAllDiagnosticResponse(DateTime start, DateTime stop,
            IList<ITaskResponse> taskResponses)
        {
            StartTime = start;
            EndTime = stop;

            // A null list is treated as empty, so the queries below never run on null.
            taskResponses = taskResponses ?? [];

            const int passResult = 208;
            const int warningResult = 708;
            const int failResult = 808;


            // The Any() check means an empty list never counts as passed, and a single null entry
            // also blocks the pass.
            var allPassed =
                taskResponses.Any() && taskResponses
                    .All(b => b != null
                              && GetTestCode(b.ResultCode) == passResult);

            // Null entries are skipped here and in the failure check below.
            var hasWarning = taskResponses.Any(ib =>
                ib != null
                && GetTestCode(ib.ResultCode) == warningResult);

            var hasFailure = taskResponses.Any(ib => ib != null
                                                          && GetTestCode(ib.ResultCode) == failResult);

            // The status is Pass only when every task passed, and a failure is checked before a
            // warning.
            var status = allPassed ? StatusId.Pass :
                hasFailure ? StatusId.Fail :
                hasWarning ? StatusId.FAIL : StatusId.Fail;


            ( int overallResultCode, string overallResultDescription ) =
                OverallResultCodes.Values[status];

            ResultCode = overallResultCode;
            ResultDescription = overallResultDescription;
            StatusId = status;
        }

        // ITaskResponse
        /// <summary>
        /// StartTime
        /// </summary>
        public DateTime StartTime { get; }

        /// <summary>
        /// EndTime
        /// </summary>
        public DateTime EndTime { get; }

        /// <summary>
        /// StatusId
        /// </summary>
        public StatusId StatusId { get; }

        /// <summary>
        /// ResultCode
        /// </summary>
        public int ResultCode { get; }

        /// <summary>
        /// ResultDescription
        /// </summary>
        public string ResultDescription { get; }
    }
}
