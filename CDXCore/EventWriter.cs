using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Threading.Tasks;
using CDXCore.Interfaces;

namespace CDXCore.BaseClasses
{
    /// <summary>
    /// Default event writer: each payload becomes one Information entry with event ID 135 in the
    /// Application event log. A failed write (no event log on this platform, source not
    /// registered ...) is reported as Failed, not thrown.
    /// </summary>
    public class EventWriter : IEventWriter
    {
        private const int EventId = 135;
        private readonly string source = (Assembly.GetEntryAssembly() ?? typeof(EventWriter).Assembly).GetName().Name;

        public Task<OverallResult> WriteEventAsync(string payload)
        {
            try
            {
                EventLog.WriteEntry(source, payload ?? string.Empty, EventLogEntryType.Information, EventId);
                return Task.FromResult(OverallResult.Successful);
            }
            catch (Exception)
            {
                return Task.FromResult(OverallResult.Failed);
            }
        }

        public async Task<OverallResult> WriteEventsAsync(IList<string> payloadList)
        {
            OverallResult overall = OverallResult.Successful;
            foreach (string payload in payloadList ?? new List<string>())
            {
                if (await WriteEventAsync(payload) != OverallResult.Successful)
                {
                    overall = OverallResult.Failed;
                }
            }
            return overall;
        }
    }
}
