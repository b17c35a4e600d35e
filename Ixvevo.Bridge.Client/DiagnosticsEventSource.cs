using System.Diagnostics.Tracing;

namespace Ixvevo.Bridge.Logging
{
    /// <summary>
    /// Event source of the Bridge client SDKs.
    /// </summary>
    [EventSource(Name = "Ixvevo-Bridge-Client")]
    public sealed class DiagnosticsEventSource : EventSource
    {
        public static readonly DiagnosticsEventSource Log = new DiagnosticsEventSource();

        private DiagnosticsEventSource()
        {
        }

        [Event(1, Level = EventLevel.Informational)]
        public void Information(string action, string message) => WriteEvent(1, action, message);

        [Event(2, Level = EventLevel.Warning)]
        public void Warning(string action, string message) => WriteEvent(2, action, message);

        [Event(3, Level = EventLevel.Error)]
        public void Error(string action, string message) => WriteEvent(3, action, message);
    }
}
