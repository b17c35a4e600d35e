/*
 * Records trace entries in one process-wide concurrent queue shared by every Trace instance, and
 * also forwards each entry to the framework's trace event. Info, Warn and Error each build a
 * timestamped record tagged with the instance's name and pass it to Log. Fire replays an incoming
 * record by creating a Trace under that record's name and calling the method that matches its
 * type. The queue can be read back as a snapshot list, as JSON, or as JSON inserted into an HTML
 * template resource.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using ZenroLio.IO;
using ZenroLio.System;
using Newtonsoft.Json;

namespace ToolFrameworkPackage
{
    public class Trace : ITrace
    {
        private readonly IToolFramework toolFramework;

        private readonly string name;

        public Trace(string name, IToolFramework toolFramework)
        {
            this.toolFramework = toolFramework;
            this.name = name;
        }
        /// <summary>
        /// Static, so entries from all instances and frameworks build up here; the code shown never
        /// removes any.
        /// </summary>
        private static ConcurrentQueue<ITraceData> traceList = new ConcurrentQueue<ITraceData>();
        
        public static void Fire(ITraceData trace, IToolFramework framework)
        {
            // Records whose type is not Error, Warning or Info go to the default branch and are
            // not logged.
            switch (trace.Type)
            {
                case TraceType.Error:
                    // A new record is built with the current time, so trace.Timestamp is not kept.
                    new Trace(trace.Name, framework).Error(trace.Message,trace.StackTrace);break;
                case TraceType.Warning:
                    new Trace(trace.Name, framework).Warn(trace.Message, trace.StackTrace); break;
                case TraceType.Info:
                    new Trace(trace.Name, framework).Info(trace.Message, trace.StackTrace);break;
                default:
                    break;
            }
        }

        public static IEnumerable<ITraceData> ToList() { return traceList.ToList(); }

        public static string ToHtml(IPlatform platform)
        {
            try
            {
                // The cast needs the platform to also implement IPlatformContext. A failed cast, a
                // missing resource or a serialization error all reach the catch and return a fixed
                // message.
                return ToolUtilities.ExtractResource(((IPlatformContext)platform).GetAssembly(typeof(Trace)), "Trace.html")
                    .Replace("{{TraceRecords}}",ToJson);
            }
            catch (Exception )
            {
                return "Unable to convert to html";
            }
            
        }

        public static string ToJson => JsonConvert.SerializeObject(traceList.ToArray());

        private void Log(ITraceData data) {
            // The entry is queued before the event fires, so handlers see it already in the queue.
            traceList.Enqueue(data);
            toolFramework.FireTraceEvent(data);
        }

        public void Info(string message,string stackTrace=null) {
            Log(new TraceData {
                Type = TraceType.Info,
                Name = name,
                Timestamp = DateTime.Now,
                Message = message,
                StackTrace=stackTrace
            });
        }

        public void Warn(string message, string stackTrace = null) {
            Log(new TraceData {
                Type = TraceType.Warning,
                Name = name,
                Timestamp = DateTime.Now,
                Message = message,
                StackTrace = stackTrace
            });
        }
        
        public void Error(string message, string stackTrace = null) {
            Log(new TraceData {
                Type = TraceType.Error,
                Name = name,
                Timestamp = DateTime.Now,
                Message = message,
                StackTrace = stackTrace
            });
        }
    }
}
