// Stand-in for the vendor support-framework SDK (IXVEVO.SupportFramework.Common.Utilities.DebugLog):
// the debug log. Debug logging is on when the environment variable HPWPD_DEBUGLOG names a file;
// messages go to that file.
using System;
using System.IO;

namespace IXVEVO.SupportFramework.Common.Utilities
{
    public static class DebugLog
    {
        public enum IndentType
        {
            None,
            Increase,
            Decrease,
        }

        private static readonly object sync = new object();
        private static string logName = string.Empty;
        private static int indent;

        public static bool IsDebug
        {
            get { return !string.IsNullOrEmpty(LogFile); }
        }

        private static string LogFile
        {
            get { return Environment.GetEnvironmentVariable("HPWPD_DEBUGLOG"); }
        }

        public static void Init(string name, bool append, bool verbose)
        {
            logName = name ?? string.Empty;
            if (IsDebug && !append && File.Exists(LogFile))
            {
                File.Delete(LogFile);
            }
        }

        public static void LogDebugMessage(string message)
        {
            LogDebugMessage(message, IndentType.None);
        }

        public static void LogDebugMessage(string message, IndentType indentType)
        {
            if (!IsDebug)
            {
                return;
            }
            lock (sync)
            {
                if (indentType == IndentType.Decrease && indent > 0) indent--;
                File.AppendAllText(LogFile, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " [" + logName + "] " + new string(' ', indent * 2) + message + Environment.NewLine);
                if (indentType == IndentType.Increase) indent++;
            }
        }
    }
}
