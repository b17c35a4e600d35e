namespace IXVEVO.Vision.Utils.Logging
{
    /// <summary>
    /// Logger of the Vision components. Each write returns the item it logged; its ReturnCode is
    /// the full return code built from the severity, the logger's module code and the local code.
    /// </summary>
    public interface ILogger
    {
        LoggerEventSvc EventSender { get; }

        LogItem Normal(int localCode, string message);
        LogItem Normal(int localCode, string message, double percentComplete);
        LogItem Normal(int localCode, string message, string component);

        LogItem Notify(int localCode, string message);
        LogItem Notify(int localCode, string message, double percentComplete);
        LogItem Notify(int localCode, string message, string component);

        LogItem Warn(int localCode, string message);
        LogItem Warn(int localCode, string message, double percentComplete);
        LogItem Warn(int localCode, string message, string component);

        LogItem Error(int localCode, string message);
        LogItem Error(int localCode, string message, double percentComplete);
        LogItem Error(int localCode, string message, string component);

        LogItem Test1(int localCode, string message, double percentComplete = 0);
        LogItem Test2(int localCode, string message, double percentComplete = 0);
        LogItem Test3(int localCode, string message, double percentComplete = 0);

        LogItem Dbg1(int localCode, string message, double percentComplete = 0);
        LogItem Dbg2(int localCode, string message, double percentComplete = 0);
        LogItem Dbg3(int localCode, string message, double percentComplete = 0);

        void Log(string message);
        LogItem Log(LogSeverity severity, int localCode, string message, object data, System.Type dataType, double percentComplete);

        string GetLogFileName();
        void SetLogFileName(string logFileName);

        int SystemSeverityLevel();
        void SetLogSeverity(int level);

        int ConvertSeverityAndRtnCodeToFullReturnCode(LogSeverity severity, int localCode);
        int GetSeverityFromReturnCode(int returnCode);
        string GetSeverityFromReturnCode(string returnCode);
    }
}
