using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace ToolFrameworkPackage
{
    /// <summary>
    /// ITrace interface provides tracing and logging capabilities.
    /// </summary>
    public interface ITrace
    {
        /// <summary>
        /// Writes an informational message to the trace.
        /// </summary>
        /// <param name="message">The informational message to log</param>
        /// <param name="stackTrace">Optional stack trace information</param>
        void Info(string message, string? stackTrace = null);
        /// <summary>
        /// Writes a warning message to the trace.
        /// </summary>
        /// <param name="message">The warning message to log</param>
        /// <param name="stackTrace">Optional stack trace information</param>
        void Warn(string message, string? stackTrace = null);
        /// <summary>
        /// Writes an error message to the trace.
        /// </summary>
        /// <param name="message">The error message to log</param>
        /// <param name="stackTrace">Optional stack trace information</param>
        void Error(string message, string? stackTrace = null);
        /// <summary>
        /// Fires a trace event with the specified trace data.
        /// </summary>
        /// <param name="message">The trace data to fire</param>
        void FireTraceEvent(ITraceData message);

        /// <summary>
        /// Subscribe returns an IDisposable. Keep it and dispose it to stop receiving entries.
        /// Whether entries fired before subscribing are replayed depends on the implementation.
        /// ToList and AsEnumerable return the entries listed in traces.
        /// </summary>
        IObservable<ITraceData> TraceEvent { get; }
        /// <summary>
        /// Gets all trace messages listed in traces.
        /// </summary>
        IEnumerable<ITraceData> ToList();
        /// <summary>
        /// Gets all trace messages as an enumerable collection.
        /// </summary>
        IEnumerable<ITraceData> AsEnumerable();
    }

    /// <summary>
    /// ITraceData interface defines the structure of trace data entries.
    /// </summary>
    public interface ITraceData
    {
        /// <summary>
        /// Gets or sets the timestamp of when the trace data was recorded.
        /// </summary>
        DateTime Timestamp { get; set; }
        /// <summary>
        /// Gets or sets the trace type.
        /// </summary>
        TraceType Type { get; set; }
        /// <summary>
        /// Gets or sets the name of the trace entry.
        /// </summary>
        string Name { get; set; }
        /// <summary>
        /// Gets or sets the trace message content.
        /// </summary>
        string Message { get; set; }
        /// <summary>
        /// Gets or sets the stack trace information.
        /// </summary>
        string StackTrace { get; set; }
    }
}
