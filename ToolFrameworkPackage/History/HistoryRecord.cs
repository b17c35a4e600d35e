// Missing record of one tool run as kept by the history (104 History/History2, RecordLogger,
// loggers, 103/117 displayed records). Members as the callers use them.
using System;
using System.Globalization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;


namespace ToolFrameworkPackage
{
    public class HistoryRecord : EventLogEntryBase
    {
        public string Instance { get; set; } = string.Empty;

        public string ToolName { get; set; } = string.Empty;

        public string ToolNameInvariant { get; set; } = string.Empty;

        public string ToolVersion { get; set; } = string.Empty;

        public DateTime StopTime { get; set; }

        [JsonIgnore]
        public TimeSpan ElapsedTime => StopTime > StartTime ? StopTime - StartTime : TimeSpan.Zero;

        [JsonIgnore]
        public string FormattedStartTime => StartTime.ToString(CultureInfo.CurrentCulture);

        [JsonIgnore]
        public string FormattedStopTime => StopTime.ToString(CultureInfo.CurrentCulture);

        [JsonIgnore]
        public string FormattedElapsedTime => FormatElapsedTime(ElapsedTime);

        /// <summary>
        /// Hours include whole days, so 1 day 2 hours reads 26:00:00.
        /// </summary>
        public static string FormatElapsedTime(TimeSpan elapsed)
        {
            return $"{(int)elapsed.TotalHours:00}:{elapsed.Minutes:00}:{elapsed.Seconds:00}";
        }

        public State Result { get; set; }

        public int ResultCode { get; set; }

        public int ResultType { get; set; }

        public string LogData { get; set; } = string.Empty;

        public JObject MetaData { get; set; }

        public Type MetaDataType { get; set; }

        public DateTime ApplicationStartTime { get; set; }

        public string ExecutableVersion { get; set; } = string.Empty;

        [JsonConverter(typeof(ConcreteTypeConverter<SessionData>))]
        public ISessionContext SessionData { get; set; }

        public string ErrorCode { get; set; } = string.Empty;

        public string WarningCode { get; set; } = string.Empty;

        public string FailureId { get; set; } = string.Empty;

        public string PassID { get; set; } = string.Empty;

        public uint? PostFailureProcessCode { get; set; }

        public string PostFailureProcessText { get; set; } = string.Empty;

        public bool? WasHelpful { get; set; }

        public override string ToEventLogData() => JsonConvert.SerializeObject(this);

        public override string ToString() => $"{ToolName} ({Id}) {Instance} {Result} {FormattedElapsedTime} {ErrorCode}".Trim();
    }
}
