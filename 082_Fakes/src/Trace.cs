/*
 * Writes error, info and warning messages to the console, and keeps no trace history.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Subjects;

using ToolFrameworkPackage;

namespace Fakes
{
    public class Trace : ITrace
    {
        public IObservable<ITraceData> TraceEvent { get; } = new Subject<ITraceData>();

        public void Error(string message, string stackTrace = null)
        {
            // Console.WriteLine(string, object) treats message as a composite format string with
            // stackTrace as argument {0}.
            Console.WriteLine(message, stackTrace);
        }

        public void FireTraceEvent(ITraceData message)
        {
            throw new NotImplementedException();
        }

        public void Info(string message, string stackTrace = null)
        {
            Console.WriteLine(message, stackTrace);
        }

        /// <summary>
        /// Delegates to ToList, so both return a new empty list.
        /// </summary>
        public IEnumerable<ITraceData> AsEnumerable() => ToList();

        public IEnumerable<ITraceData> ToList()
        {
            return new List<ITraceData>();
        }

        public void Warn(string message, string stackTrace = null)
        {
            Console.WriteLine(message, stackTrace);
        }
    }
}
