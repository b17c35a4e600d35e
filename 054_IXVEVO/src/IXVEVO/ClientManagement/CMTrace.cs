/*
 * Holds one immutable trace record, timestamped with local time at construction, and renders it as
 * a single fixed-width text row.
 */
using System;
using static IXVEVO.ClientManagement.CMUtility;

namespace IXVEVO.ClientManagement {
    public class CMTrace {
        const string Level = "TRACE";
        public string Cmd { get; }
        public string Args { get; }
        public string Source { get; }
        public string Message { get; }
        DateTime Timestamp { get; }

        /// <summary>
        /// Columns are left-aligned and padded to 20, 15, 15, 15 and 30 characters, with EMPTY
        /// between; longer values aren't truncated, so they shift later columns right.
        /// </summary>
        public override string ToString() => $"{Timestamp.ToString(),-20}{EMPTY}{Level,-15}{EMPTY}{Cmd,-15}{EMPTY}{Args,-15}{EMPTY}{Source,-30}{EMPTY}{Message}";

        public CMTrace(string cmd, string args, string src, string msg) {
            Cmd = cmd;
            Args = args;
            Source = src;
            Message = msg;
            Timestamp = DateTime.Now;
        }
    }
}
