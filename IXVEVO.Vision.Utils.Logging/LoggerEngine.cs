using System;
using System.IO;

namespace IXVEVO.Vision.Utils.Logging
{
    /// <summary>
    /// File logger. A log path that names a folder gets "&lt;name&gt;.log" inside it; a path with
    /// a file extension is the log file itself. With a level set (other than All or Default), items
    /// whose level is below it are not written, but every item still goes to the event sender.
    /// </summary>
    public class LoggerEngine : ILogger
    {
        private static readonly object fileLock = new object();

        private readonly string name;
        private readonly int moduleCode;
        private string logFileName;
        private int level = LogLevel.Default;
        private long maxFileSize;

        public LoggerEventSvc EventSender { get; } = new LoggerEventSvc();

        public LoggerEngine(string name, string logPath = "", int moduleCode = 0)
        {
            this.name = name ?? string.Empty;
            // A level such as LogLevel.All passed as third argument names no module.
            this.moduleCode = Math.Max(0, moduleCode);
            maxFileSize = SizeOf(LogFileSize.Medium);
            SetLogFileName(logPath);
        }

        public LoggerEngine(string name, int moduleCode) : this(name, string.Empty, moduleCode)
        {
        }

        public LoggerEngine(string name, string logPath, LogFileSize fileSize) : this(name, logPath, 0)
        {
            maxFileSize = SizeOf(fileSize);
        }

        private static long SizeOf(LogFileSize size)
        {
            switch (size)
            {
                case LogFileSize.Low: return 1L << 20;
                case LogFileSize.High: return 50L << 20;
                default: return 10L << 20;
            }
        }

        public string GetLogFileName() => logFileName;

        public void SetLogFileName(string logFileName)
        {
            if (string.IsNullOrEmpty(logFileName))
            {
                this.logFileName = Path.Combine(Path.GetTempPath(), SafeName() + ".log");
                return;
            }
            // Paths are written Windows-style by the callers.
            string path = logFileName.Replace('\\', Path.DirectorySeparatorChar);
            this.logFileName = Path.HasExtension(path) && !Directory.Exists(path) ? path : Path.Combine(path, SafeName() + ".log");
        }

        private string SafeName()
        {
            string safe = name;
            foreach (char c in Path.GetInvalidFileNameChars())
            {
                safe = safe.Replace(c, '_');
            }
            return string.IsNullOrEmpty(safe) ? "vision" : safe;
        }

        public int SystemSeverityLevel() => level;

        /// <summary>
        /// -1 writes everything.
        /// </summary>
        public void SetLogSeverity(int level) => this.level = level;

        public LogItem Normal(long localCode, string message) => Write(LogSeverity.normal, LogLevel.Success, localCode, message, 0, name);
        public LogItem Normal(long localCode, string message, double percentComplete) => Write(LogSeverity.normal, LogLevel.Success, localCode, message, percentComplete, name);
        public LogItem Normal(long localCode, string message, string component) => Write(LogSeverity.normal, LogLevel.Success, localCode, message, 0, component);

        public LogItem Notify(long localCode, string message) => Write(LogSeverity.notify, LogLevel.Notify, localCode, message, 0, name);
        public LogItem Notify(long localCode, string message, double percentComplete) => Write(LogSeverity.notify, LogLevel.Notify, localCode, message, percentComplete, name);
        public LogItem Notify(long localCode, string message, string component) => Write(LogSeverity.notify, LogLevel.Notify, localCode, message, 0, component);

        public LogItem Warn(long localCode, string message) => Write(LogSeverity.warning, LogLevel.Warning, localCode, message, 0, name);
        public LogItem Warn(long localCode, string message, double percentComplete) => Write(LogSeverity.warning, LogLevel.Warning, localCode, message, percentComplete, name);
        public LogItem Warn(long localCode, string message, string component) => Write(LogSeverity.warning, LogLevel.Warning, localCode, message, 0, component);

        public LogItem Error(long localCode, string message) => Write(LogSeverity.error, LogLevel.Error, localCode, message, 0, name);
        public LogItem Error(long localCode, string message, double percentComplete) => Write(LogSeverity.error, LogLevel.Error, localCode, message, percentComplete, name);
        public LogItem Error(long localCode, string message, string component) => Write(LogSeverity.error, LogLevel.Error, localCode, message, 0, component);

        public LogItem Test1(long localCode, string message, double percentComplete = 0) => Write(LogSeverity.test, LogLevel.Notice, localCode, message, percentComplete, name);
        public LogItem Test2(long localCode, string message, double percentComplete = 0) => Write(LogSeverity.test, LogLevel.Notice, localCode, message, percentComplete, name);
        public LogItem Test3(long localCode, string message, double percentComplete = 0) => Write(LogSeverity.test, LogLevel.Notice, localCode, message, percentComplete, name);

        public LogItem Dbg1(long localCode, string message, double percentComplete = 0) => Write(LogSeverity.debug, LogLevel.Debug, localCode, message, percentComplete, name);
        public LogItem Dbg2(long localCode, string message, double percentComplete = 0) => Write(LogSeverity.debug, LogLevel.Debug, localCode, message, percentComplete, name);
        public LogItem Dbg3(long localCode, string message, double percentComplete = 0) => Write(LogSeverity.debug, LogLevel.Debug, localCode, message, percentComplete, name);

        public void Log(string message) => Write(LogSeverity.normal, LogLevel.Success, 0, message, 0, name);

        /// <summary>
        /// Logs a result item that carries data (e.g. a device model) of the given type.
        /// </summary>
        public LogItem Log(LogSeverity severity, long localCode, string message, object data, Type dataType, double percentComplete)
        {
            int itemLevel = severity >= LogSeverity.error ? LogLevel.Error : severity >= LogSeverity.warning ? LogLevel.Warning : LogLevel.Information;
            LogItem item = Write(severity, itemLevel, localCode, message, percentComplete, name);
            item.Data = data;
            item.DataType = dataType;
            return item;
        }

        private LogItem Write(LogSeverity severity, int itemLevel, long localCode, string message, double percentComplete, string component)
        {
            var item = new LogItem
            {
                TimeStamp = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"),
                Severity = severity,
                Component = component ?? name,
                LogMessage = message ?? string.Empty,
                ReturnCode = ConvertSeverityAndRtnCodeToFullReturnCode(severity, (int)(localCode % LocalCodeFactor)).ToString(),
                PercentComplete = percentComplete
            };
            if (level == LogLevel.All || level == LogLevel.Default || itemLevel >= level)
            {
                WriteToFile(item);
            }
            EventSender.Send(item);
            return item;
        }

        private void WriteToFile(LogItem item)
        {
            try
            {
                lock (fileLock)
                {
                    string folder = Path.GetDirectoryName(logFileName);
                    if (!string.IsNullOrEmpty(folder))
                    {
                        Directory.CreateDirectory(folder);
                    }
                    var info = new FileInfo(logFileName);
                    if (info.Exists && info.Length > maxFileSize)
                    {
                        info.Delete();
                    }
                    File.AppendAllText(logFileName, item + Environment.NewLine);
                }
            }
            catch (IOException)
            {
                // A log that cannot be written does not stop the caller.
            }
            catch (UnauthorizedAccessException)
            {
            }
        }

        #region Return codes
        private const int SeverityFactor = 100000000;
        private const int LocalCodeFactor = 1000000;

        /// <summary>
        /// severity * 10^8 + module code + local code (module codes are multiples of 10^6).
        /// </summary>
        public int ConvertSeverityAndRtnCodeToFullReturnCode(LogSeverity severity, int localCode)
        {
            return (int)severity * SeverityFactor + moduleCode % SeverityFactor + localCode % LocalCodeFactor;
        }

        public int GetSeverityFromReturnCode(int returnCode) => GetSeverityValueFromReturnCode(returnCode);

        public string GetSeverityFromReturnCode(string returnCode)
        {
            return int.TryParse(returnCode, out int code) ? GetSeverityValueFromReturnCode(code).ToString() : string.Empty;
        }

        public static int GetSeverityValueFromReturnCode(int returnCode) => Math.Abs(returnCode) / SeverityFactor;

        public static int GetLocalCodeValueFromReturnCode(int returnCode) => Math.Abs(returnCode) % LocalCodeFactor;

        /// <summary>
        /// Local code of a return code given as text ("" when it is no number).
        /// </summary>
        public static string GetLocalCodeStringFromReturnCodeString(string returnCode)
        {
            return long.TryParse(returnCode, out long code) ? (Math.Abs(code) % LocalCodeFactor).ToString() : string.Empty;
        }
        #endregion
    }
}
