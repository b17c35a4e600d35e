// Stands for the encoded string table EventStoreInterface.EventLogs (event log names, UEFI
// file paths and record field names used by 076 UefiHistory). Its encoded data is not in the
// repository, so every entry reads as empty text. Hidden texts are expected.
namespace EventStoreInterface
{
    internal static class EventLogs
    {
        public static readonly string UEFI_APPLICATION_OUTPUTS = string.Empty;

        public static readonly string AppOperational = string.Empty;

        public static string ApplicationDataPath() => string.Empty;

        public static string ApplicationInfo() => string.Empty;

        public static string DefaultIxtaRix() => string.Empty;

        public static string DefaultIxtaRixUefiEventGuid() => string.Empty;

        public static string EmptyErrorCode() => string.Empty;

        public static string EmptyStringValue() => string.Empty;

        public static string ErrorCode() => string.Empty;

        public static string ErrorCodePrefix() => string.Empty;

        public static string EventCodeFormat() => string.Empty;

        public static string EventOrder() => string.Empty;

        public static string ExecutableVersion() => string.Empty;

        public static string FailureId() => string.Empty;

        public static string Id() => string.Empty;

        public static string InstallationPath() => string.Empty;

        public static string NewLine() => string.Empty;

        public static string PassId() => string.Empty;

        public static string Result() => string.Empty;

        public static string SelectionLogSequence() => string.Empty;

        public static string ServiceDataPath() => string.Empty;

        public static string SessionElement() => string.Empty;

        public static string StartTimeMsg() => string.Empty;

        public static string StartTimeZ() => string.Empty;

        public static string StopTimeMsg() => string.Empty;

        public static string StopTimeZ() => string.Empty;

        public static string ToolName() => string.Empty;

        public static string ToolVersion() => string.Empty;

        public static string UefiAppRegisteredTrace() => string.Empty;

        public static string UefiApplicationCEEment() => string.Empty;

        public static string UefiTelemetryLogDateTimeFormat() => string.Empty;

        public static string Uint32Format() => string.Empty;

        public static string UserDataPath() => string.Empty;

        public static string WindowUefiApplicationCEEment() => string.Empty;

        public static string WindowsDataPath() => string.Empty;
    }
}
