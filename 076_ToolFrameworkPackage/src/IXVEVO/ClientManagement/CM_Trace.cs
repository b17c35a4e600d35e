/*
 * Holds one trace record of a command, its arguments, a source and a message, stamped with local
 * time when constructed, and renders it as a single line whose level column always reads TRACE.
 */
using Newtonsoft.Json;
using System;
using System.Security.Cryptography;

namespace IXVEVO.ClientManagement
{
    public class CM_Trace
    {
        private const string Level = "TRACE";

        public string Cmd { get; }
        public string Args { get; }
        public string Source { get; }
        public string Message { get; }
        private DateTime Timestamp { get; }

        public override string ToString()
        {
            // Columns are left-aligned and padded to widths 20, 15, 15, 15 and 30, but longer
            // values are not cut off, so they push the later columns to the right.
            return string.Format("{0,-20} {1,-15} {2,-15} {3,-15} {4,-30} {5}",
                Timestamp.ToString(),
                Level,
                Cmd,
                Args,
                Source,
                Message);
        }
        
        public CM_Trace(string cmd, string args, string src, string msg)
        {
            Cmd = cmd;
            Args = args;
            Source = src;
            Message = msg;
            Timestamp = DateTime.Now;
        }
    }
}
