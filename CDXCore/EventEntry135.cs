using System;
using System.Text;
using CDXCore.Interfaces;

namespace CDXCore.BaseClasses
{
    /// <summary>
    /// Telemetry event 135 of a task result. The payload is one "Label:value" line per field.
    /// </summary>
    public class EventEntry135 : ITelemetryEvent
    {
        public const string TestNameLabel = "TestName:";
        public const string OverallResultLabel = "OverallResultCode:";
        public const string ResultLabel = "Result:";
        public const string PassIDLabel = "PassID:";
        public const string FailureIDLabel = "FailureID:";
        public const string ErrorCodeLabel = "ErrorCode:";
        public const string OriginalCodeLabel = "OriginalCode:";
        public const string DescriptionLabel = "Description:";
        public const string DeviceLabel = "Device:";
        public const string AppLabel = "App:";
        public const string SystemLabel = "System:";
        public const string StartLabel = "Start:";
        public const string EndLabel = "End:";
        public const string PassedText = "Passed";
        public const string FailedText = "Failed";
        public const string CancelledText = "Cancelled";

        private readonly ITaskResponse response;
        private readonly IAppMetaData appMetaData;
        private readonly ISystemInformation systemInformation;
        private readonly DiagnosticID diagnosticID;

        public EventEntry135(ITaskResponse response, IAppMetaData appMetaData, ISystemInformation systemInformation, DiagnosticID diagnosticID,
            string winDiagsCode, string originalCode, string extraInfo, string deviceId)
        {
            this.response = response;
            this.appMetaData = appMetaData;
            this.systemInformation = systemInformation;
            this.diagnosticID = diagnosticID;
            WinDiagsCode = winDiagsCode ?? string.Empty;
            OriginalCode = originalCode ?? string.Empty;
            ExtraInfo = extraInfo ?? string.Empty;
            DeviceId = deviceId ?? string.Empty;
        }

        public string WinDiagsCode { get; }
        public string OriginalCode { get; }
        public string ExtraInfo { get; }
        public string DeviceId { get; }

        /// <summary>
        /// Passed, Failed or Cancelled, from the response status.
        /// </summary>
        public string Result
        {
            get
            {
                switch (response?.StatusId ?? StatusId.Undefined)
                {
                    case StatusId.Passed:
                        return PassedText;
                    case StatusId.Cancelled:
                    case StatusId.Aborted:
                        return CancelledText;
                    default:
                        return diagnosticID != null && diagnosticID.IsPass ? PassedText : FailedText;
                }
            }
        }

        public string GetPayload()
        {
            var text = new StringBuilder();
            text.Append(TestNameLabel).Append(response?.TaskMetaData?.TaskName).Append('\n');
            text.Append(OverallResultLabel).Append(response?.ResultCode).Append('\n');
            text.Append(ResultLabel).Append(Result).Append('\n');
            text.Append(PassIDLabel).Append(diagnosticID?.PassID).Append('\n');
            text.Append(FailureIDLabel).Append(diagnosticID?.FailID).Append('\n');
            text.Append(ErrorCodeLabel).Append(WinDiagsCode).Append('\n');
            text.Append(OriginalCodeLabel).Append(OriginalCode).Append('\n');
            text.Append(DescriptionLabel).Append(response?.ResultDescription).Append(' ').Append(ExtraInfo).Append('\n');
            text.Append(DeviceLabel).Append(DeviceId).Append('\n');
            text.Append(AppLabel).Append(appMetaData?.AppName).Append(' ').Append(appMetaData?.AppVersion).Append('\n');
            text.Append(SystemLabel).Append(systemInformation?.Manufacturer).Append(' ').Append(systemInformation?.Model).Append(' ').Append(systemInformation?.SystemId).Append('\n');
            text.Append(StartLabel).Append(response?.StartTime.ToString("o")).Append('\n');
            text.Append(EndLabel).Append(response?.EndTime.ToString("o"));
            return text.ToString();
        }
    }
}
