using System.Collections.Generic;
using System.Threading.Tasks;
using CDXCore.Interfaces;

namespace CDXCore.Events
{
    /// <summary>
    /// Event writer that keeps the events of a diagnostic run in memory (for the caller to read
    /// back) and passes them on to another writer when one is given.
    /// </summary>
    public class EmbeddedEventsBridge : IEventWriter
    {
        private readonly IEventWriter next;
        private readonly List<string> events = new List<string>();

        public EmbeddedEventsBridge()
        {
        }

        public EmbeddedEventsBridge(IEventWriter next)
        {
            this.next = next;
        }

        public IReadOnlyList<string> Events
        {
            get
            {
                lock (events)
                {
                    return events.ToArray();
                }
            }
        }

        public async Task<OverallResult> WriteEventAsync(string payload)
        {
            lock (events)
            {
                events.Add(payload);
            }
            return next == null ? OverallResult.Successful : await next.WriteEventAsync(payload);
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
