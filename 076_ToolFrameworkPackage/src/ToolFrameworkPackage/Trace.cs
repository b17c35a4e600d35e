/*
 * Collects trace entries in one static queue shared by every Trace instance, while each instance
 * also publishes its own entries on its own TraceEvent subject. Info, Warn and Error stamp the
 * entry with local time and the instance name, enqueue it and then publish it. Fire creates a new
 * Trace to log an existing entry, so that entry reaches the shared queue but no existing
 * subscriber. ToJson and ToHtml render the whole queue.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Subjects;
using Newtonsoft.Json;

namespace ToolFrameworkPackage
{
    public class Trace : ITrace
    {
        private static readonly ConcurrentQueue<ITraceData> traceList = new ConcurrentQueue<ITraceData>();
        private readonly string name;

        public IObservable<ITraceData> TraceEvent { get; } = new Subject<ITraceData>();

        public Trace(string name = "")
        {
            this.name = name;
        }

        /// <summary>
        /// Only Error, Warn and Info are handled. Any other type is dropped.
        /// </summary>
        public static void Fire(ITraceData trace)
        {
            switch (trace.Type)
            {
                case TraceType.Error:
                    new Trace(trace.Name).Error(trace.Message, trace.StackTrace);
                    break;
                case TraceType.Warn:
                    new Trace(trace.Name).Warn(trace.Message, trace.StackTrace);
                    break;
                case TraceType.Info:
                    new Trace(trace.Name).Info(trace.Message, trace.StackTrace);
                    break;
            }
        }

        /// <summary>
        /// Returns a copied list, unlike AsEnumerable below, which hands out the shared queue
        /// itself.
        /// </summary>
        public IEnumerable<ITraceData> ToList()
        {
            return traceList.ToList();
        }

        public IEnumerable<ITraceData> AsEnumerable()
        {
            return traceList.AsEnumerable();
        }

        /// <summary>
        /// Loads an embedded resource from this assembly and replaces a placeholder with the JSON
        /// of all entries. Any failure, such as a platform that is not an IPlatformContext, returns
        /// a fixed fallback string.
        /// </summary>
        public static string ToHtml(IPlatform platform)
        {
            try
            {
                return platform.ExtractResource(((IPlatformContext)platform).GetAssembly(typeof(Trace)), ary.auo.FE())
                    .Replace(ary.auo.Fe(), ToJson);
            }
            catch (Exception)
            {
                return ary.auo.FF();
            }
        }

        /// <summary>
        /// Serializes a copy of the queue, so entries added during serialization are left out.
        /// </summary>
        public static string ToJson => JsonConvert.SerializeObject(traceList.ToArray());

        public void FireTraceEvent(ITraceData message)
        {
            (TraceEvent as Subject<ITraceData>)?.OnNext(message);
        }

        /// <summary>
        /// Entries are enqueued before they are published, so a subscriber that reads the queue
        /// already sees the new entry.
        /// </summary>
        private void Add(ITraceData item)
        {
            traceList.Enqueue(item);
            FireTraceEvent(item);
        }

        public void Info(string message, string stackTrace = null)
        {
            Add(new TraceData(DateTime.Now, TraceType.Info, name, message, stackTrace));
        }
        public void Warn(string message, string stackTrace = null)
        {
            Add(new TraceData(DateTime.Now, TraceType.Warn, name, message, stackTrace));
        }

        public void Error(string message, string stackTrace = null)
        {
            Add(new TraceData(DateTime.Now, TraceType.Error, name, message, stackTrace));
        }

        /// <summary>
        /// Completes and disposes this instance's subject only. The shared queue is untouched.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                (TraceEvent as Subject<ITraceData>)?.Dispose();
            }
        }
    }
}
