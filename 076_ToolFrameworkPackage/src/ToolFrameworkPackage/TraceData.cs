/*
 * A mutable record of one trace entry: its time, severity, source name, message and an optional
 * stack trace. The constructor only copies its arguments, and every property can still be changed
 * afterwards.
 */
using System;

namespace ToolFrameworkPackage
{
    public class TraceData : ITraceData
    {
        public DateTime Timestamp { get; set; }

        public TraceType Type { get; set; }

        public string Name { get; set; }

        public string Message { get; set; }

        public string StackTrace { get; set; }

        public TraceData(DateTime timestamp, TraceType type, string name, string message, string stackTrace)
        {
            Timestamp = timestamp;
            Type = type;
            Name = name;
            Message = message;
            StackTrace = stackTrace;
        }
    }
}
