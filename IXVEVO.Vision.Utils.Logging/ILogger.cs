namespace IXVEVO.Vision.Utils.Logging
{
    /// <summary>
    /// Logger of the Vision components. Each write returns the item it logged; its ReturnCode is
    /// the full return code built from the severity, the logger's module code and the local code.
    /// </summary>
    public interface ILogger
    {
        LoggerEventSvc EventSender { get; }

        LogItem Normal(long localCode, string message);
        LogItem Normal(long localCode, string message, double percentComplete);
        LogItem Normal(long localCode, string message, string component);

        LogItem Notify(long localCode, string message);
        LogItem Notify(long localCode, string message, double percentComplete);
        LogItem Notify(long localCode, string message, string component);

        LogItem Warn(long localCode, string message);
        LogItem Warn(long localCode, string message, double percentComplete);
        LogItem Warn(long localCode, string message, string component);

        LogItem Error(long localCode, string message);
        LogItem Error(long localCode, string message, double percentComplete);
        LogItem Error(long localCode, string message, string component);

        LogItem Test1(long localCode, string message, double percentComplete = 0);
        LogItem Test2(long localCode, string message, double percentComplete = 0);
        LogItem Test3(long localCode, string message, double percentComplete = 0);

        LogItem Dbg1(long localCode, string message, double percentComplete = 0);
        LogItem Dbg2(long localCode, string message, double percentComplete = 0);
        LogItem Dbg3(long localCode, string message, double percentComplete = 0);

        void Log(string message);
        LogItem Log(LogSeverity severity, long localCode, string message, object data, System.Type dataType, double percentComplete);

        string GetLogFileName();
        void SetLogFileName(string logFileName);

        int SystemSeverityLevel();
        void SetLogSeverity(int level);

        int ConvertSeverityAndRtnCodeToFullReturnCode(LogSeverity severity, int localCode);
        int GetSeverityFromReturnCode(int returnCode);
        string GetSeverityFromReturnCode(string returnCode);
    }
}
