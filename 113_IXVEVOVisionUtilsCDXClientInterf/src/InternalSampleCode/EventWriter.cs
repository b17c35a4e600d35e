/*
 * Writes one string to the Windows event log as an information entry and reports success or
 * failure as an OverallResult rather than letting an exception escape.
 */
using System.Diagnostics;
using CDXCore;
using System.Threading.Tasks;

using System.Collections.Generic;
using CDXCore.Interfaces;

using IXVEVO.Vision.Utils.CDXClientInterface.Utilities.Constants;

using Utils = IXVEVO.Vision.Utils.CDXClientInterface.Utilities;

namespace InternalSampleCode
{
    class EventWriter : IEventWriter
    {
        const string LogName = Constants.SUBF;

        /// <summary>
        /// No await runs here, so the returned task is already complete when the method returns.
        /// </summary>
        public async Task<OverallResult> WriteEventAsync(string payload)
        {
            try
            {
                // LogName is passed as the event source name; any exception from the write is
                // caught below and becomes Failed.
                EventLog.WriteEntry(LogName, payload, EventLogEntryType.Information, 135);

                return OverallResult.Successful;
            }
            catch
            {
                return OverallResult.Failed;
            }
        }

        public Task<OverallResult> WriteEventsAsync(IList<string> payloadList)
        {
            throw new NotSupportedException();
        }
    }
}
