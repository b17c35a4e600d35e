// Missing logging abstractions used by the 104 log writers (HTMLLogger, CSVLogger, RecordLogger,
// TelemetryLogger, TextLogger, CEEmentLogger) and by History/History2.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading.Tasks;

namespace ToolFrameworkPackage
{
    /// <summary>
    /// A destination the history writes its records to.
    /// </summary>
    public interface ILogWriter
    {
        Task WriteLog(IEnumerable<EventLogEntryBase> records);
    }

    /// <summary>
    /// An entry written to an event log. The static part describes the running application and
    /// system and is shared by every entry (set once by TelemetryLogger).
    /// </summary>
    public abstract class EventLogEntryBase
    {
        public static string Command { get; set; } = string.Empty;

        public static AssemblyName AssemblyName { get; set; }

        public static string Application { get; set; } = string.Empty;

        public static string Version { get; set; } = string.Empty;

        public static string Family { get; set; } = string.Empty;

        public static string Vendor { get; set; } = string.Empty;

        public Guid Id { get; set; }

        public DateTime StartTime { get; set; }

        public abstract string ToEventLogData();
    }

    /// <summary>
    /// Event ids of the telemetry log entries.
    /// </summary>
    public static class ToolLoggerEventId
    {
        public const EventLoggerInstanceId ToolStarted = EventLoggerInstanceId.Started;

        public const EventLoggerInstanceId PassOrFail = EventLoggerInstanceId.TelemetryRecord;

        public const EventLoggerInstanceId TelemetryLoggerException = EventLoggerInstanceId.WriteEventRecordError;
    }

    /// <summary>
    /// Keys and formats of the telemetry entries written to the Windows Application log.
    /// </summary>
    public static class ToolStrings
    {
        public const string ToolLognameApplication = "Application";
        public const string ToolSourceIxtaRix = "IxtaRix";
        public const string TelemetryDateTimeFormat = "yyyy-MM-ddTHH:mm:ss.fffK";
        public const string TelemetryEventLogDelimiter = "\n";
        public const string TelemetryEventLogKeyPairDelimiter = "=";
        public const string TelemetryEventLogCommandKeyDelimiter = " ";
        public const string TelemetryEventLogCommandKey = "Command";
        public const string TelemetryEventLogApplicationKey = "Application";
        public const string TelemetryEventLogVersionKey = "Version";
        public const string TelemetryEventLogSystemFamilyKey = "SystemFamily";
        public const string TelemetryEventLogVendorKey = "Vendor";
        public const string TelemetryEventLogDisplayNameKey = "DisplayName";
        public const string TelemetryEventLogTestIDKey = "TestID";
        public const string TelemetryEventLogStartedTimestampKey = "StartedTimestamp";
        public const string TelemetryEventLogStartedTimestampUTCKey = "StartedTimestampUTC";
        public const string TelemetryEventLogPCAErrorCodeKey = "PCAErrorCode";
        public const string TelemetryEventLogStatusKey = "Status";
        public const string TelemetryEventLogTabName = "TabName";
        public const string TelemetryEventLogQuery = "*[System[(EventID=";
        public const string TelemetryEventLogQuerySuffix = ")]]";
    }

    /// <summary>
    /// Names of the record log and of the record files (104 RecordLogger).
    /// </summary>
    public static class Constants
    {
        public const string RecordLog = "HP Diagnostics";
        public const string DefaultSoftPaqId = "sp000000";
        public const string DefaultSoftPaqVersion = "1.0.0.0";
        public const string FailedToWriteToRecordLog = "Failed to write to the record log";
        public const string RecordsLog = "Records";
        public const string RecordsLogFolder = "Records";
        public const string CsoPrefix = "CSO_";
        public const string LogTimeStampColon = ":";
        public const string LogTimeStampHyphen = "-";
        public const string LogTimeStampDash = "_";
        public const string JsonExtension = ".json";
        public const string RecordIdentifier = "MetaDataType";
        public const string TagUndefined = "Undefined";
        public const string Comma = ",";
    }

    /// <summary>
    /// Where and how 104 TextLogging writes its rolling text log.
    /// </summary>
    public sealed class TextLoggingSettings
    {
        public static TextLoggingSettings Default { get; } = new TextLoggingSettings();

        public string LOG_FOLDER { get; } = "IXVEVO";
        public string LOGGER_SUBFOLDER { get; } = "Diagnostics";
        public string LOG_SUBFOLDER { get; } = "Logs";
        public string LOG_FALLBACK_SUBFOLDER { get; } = "Logs";
        public string LOG_FILE_PREFIX { get; } = "log_";
        public string LOG_EXTENSION { get; } = ".txt";
        public string LOG_FILE_SYNTAX { get; } = "{Timestamp:yyyy-MM-dd HH:mm:ss.fff} [{Level:u3}] [{ThreadId}] {Message:lj}{NewLine}{Exception}";
        public string LOG_ATTRIBUTE_THREAD { get; } = "ThreadId";
        public string LOG_ENTERED_NOTIFIER { get; } = "Entered ";
        public string LOG_EXITED_NOTIFIER { get; } = "Exited ";
    }

    public static class ZalriraToolConstants
    {
        /// <summary>
        /// Tool output lines starting with this carry a JSON test data object.
        /// </summary>
        public const string CxViewObjectTestDataPrefix = "CXVIEWOBJECT";
    }
}
