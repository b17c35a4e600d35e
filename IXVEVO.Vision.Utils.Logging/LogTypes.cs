using System;

namespace IXVEVO.Vision.Utils.Logging
{
    /// <summary>
    /// Severity of a log item; it is also the first digit of a full (9-digit) return code
    /// (2 pass, 3 test, 4 notify, 5 debug, 7 warning, 8 error or failure, 9 critical).
    /// The spellings of the different callers name the same levels.
    /// </summary>
    public enum LogSeverity
    {
        UNKNOWN = 0,
        test = 3,
        normal = 2,
        NORMAL = 2,
        INFO = 2,
        INFORM = 2,
        Informational = 2,
        HpcLogInfo = 2,
        notify = 4,
        debug = 5,
        warning = 7,
        WARNING = 7,
        Warning = 7,
        Warn = 7,
        error = 8,
        Error = 8,
        HpcLogError = 8,
        fail = 8,
        CRITICAL = 9
    }

    /// <summary>
    /// Logger levels; the values are the severity digits of the return codes, so a severity read
    /// from a return code compares with them (All and Default write everything).
    /// </summary>
    public static class LogLevel
    {
        public const int All = -1;
        public const int Default = 0;
        public const int Information = 1;
        public const int Success = 2;
        public const int Notice = 3;
        public const int Notify = 4;
        public const int Debug = 5;
        public const int Abort = 6;
        public const int Warning = 7;
        public const int Error = 8;
        public const int Failure = 9;
    }

    /// <summary>
    /// Size a log file may grow to before it is started again.
    /// </summary>
    public enum LogFileSize
    {
        Low = 1,
        Medium = 2,
        High = 3
    }

    /// <summary>
    /// Names of the loggers of the battery and firmware tools.
    /// </summary>
    public static class LogPath
    {
        public const string batteryLogPath = "BatteryLog";
        public const string firmwareProgLogPath = "FirmwareProgLog";
    }

    /// <summary>
    /// Local codes the firmware tools log their progress lines under.
    /// </summary>
    public static class LogFile
    {
        public const long Firmware = 0;
    }

    /// <summary>
    /// Log sources of the diagnostics (the code a message is logged under).
    /// </summary>
    public enum DiagLogSource : uint
    {
        DIAG = 1,
        DIAG_TASK = 2
    }

    /// <summary>
    /// One logged entry; also the result item a device or task sends out.
    /// </summary>
    public class LogItem
    {
        /// <summary>
        /// Type of the object in Data (null for a plain message).
        /// </summary>
        public Type DataType { get; set; }

        public string TimeStamp { get; set; } = DateTime.Now.ToString();

        public LogSeverity Severity { get; set; } = LogSeverity.normal;

        public string Component { get; set; } = string.Empty;

        public string LogMessage { get; set; } = string.Empty;

        /// <summary>
        /// Full return code (severity digit, module code and local code).
        /// </summary>
        public string ReturnCode { get; set; } = "0";

        public object Data { get; set; }

        public double PercentComplete { get; set; }

        public override string ToString()
        {
            return $"{TimeStamp} [{Severity}] {Component} {ReturnCode}: {LogMessage}";
        }
    }

    /// <summary>
    /// Event data of a log item.
    /// </summary>
    public class LoggerEventArgs : EventArgs
    {
        public LoggerEventArgs(LogItem item)
        {
            Item = item;
        }

        public LogItem Item { get; }
    }

    /// <summary>
    /// Passes log items on to whoever listens (notifications, errors, warnings, progress).
    /// </summary>
    public class LoggerEventSvc
    {
        public event EventHandler<LoggerEventArgs> Notify;

        public event EventHandler<LoggerEventArgs> Error;

        public event EventHandler<LoggerEventArgs> Warning;

        public event EventHandler<LoggerEventArgs> PercentageUpdate;

        public void OnNotify(LoggerEventArgs e) => Notify?.Invoke(this, e);

        public void OnError(LoggerEventArgs e) => Error?.Invoke(this, e);

        public void OnWarning(LoggerEventArgs e) => Warning?.Invoke(this, e);

        public void OnPercentageUpdate(LoggerEventArgs e) => PercentageUpdate?.Invoke(this, e);

        /// <summary>
        /// Sends an item to the event that fits its severity.
        /// </summary>
        public void Send(LogItem item)
        {
            var e = new LoggerEventArgs(item);
            if (item.Severity == LogSeverity.UNKNOWN && item.PercentComplete > 0)
            {
                OnPercentageUpdate(e);
            }
            else if (item.Severity >= LogSeverity.error)
            {
                OnError(e);
            }
            else if (item.Severity >= LogSeverity.warning)
            {
                OnWarning(e);
            }
            else
            {
                OnNotify(e);
            }
        }
    }
}
