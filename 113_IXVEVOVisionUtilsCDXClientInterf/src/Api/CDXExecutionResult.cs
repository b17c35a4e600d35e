/*
 * Represents the outcome of one diagnostic run: optional pass and fail identifiers, an optional
 * WinDiags error code, a detail string and collected log lines. IsPass decides the outcome from
 * which of the two identifiers is set. The factories Passed, Failed and Cancel fill different
 * combinations of these. The two DetermineTestResult overloads turn a raw diagnostic result or a
 * telemetry payload into one of those three results, or throw a CDX exception carrying the logs.
 */
using System.Runtime.Versioning;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.DataTypes;
using IXVEVO.Vision.Utils.CDXClientInterface.Api.Interfaces;
using IXVEVO.Vision.Utils.CDXClientInterface.Utilities;

namespace IXVEVO.Vision.Utils.CDXClientInterface.Api
{
    public class CDXExecutionResult : ICDXExecutionResult
    {
        private readonly Deferred<string> _passID;
        private readonly Deferred<string> _failID;
        private readonly string _detail;
        private readonly Deferred<string> _winDiagsErrorCode;
        private readonly List<string> _logs;

        public Deferred<string> PassID => _passID;
        public Deferred<string> FailID => _failID;
        public string Detail => _detail;
        public Deferred<string> WinDiagsErrorCode => _winDiagsErrorCode;
        public List<string> Logs => _logs;

        /// <summary>
        /// Exactly one identifier must be set. Pass only gives true and fail only gives false. Both
        /// set throws with the two values joined by "+". Neither set throws the corrupt-result
        /// exception, which is what a Cancel or default-constructed result produces.
        /// </summary>
        public bool IsPass
        {
            get
            {
                if (_passID.IsSet && !_failID.IsSet)
                    return true;
                if (!_passID.IsSet && _failID.IsSet)
                    return false;
                if (_passID.IsSet && _failID.IsSet)
                    throw new CDXException(CDXLogMessages.IncorrectResults + _passID.Value + "+" + _failID.Value);
                throw new CDXException(CDXLogMessages.CorruptHwResult);
            }
        }

        private CDXExecutionResult(string passID = "", string failID = "", string detail = "", string winDiagsErrorCode = "",
            List<string>? logs = null)
        {
            // Null or empty strings become UnSet, so that identifier or code counts as absent for
            // IsPass.
            _passID = string.IsNullOrEmpty(passID) ? Deferred<string>.UnSet() : Deferred<string>.Of(passID);
            _failID = string.IsNullOrEmpty(failID) ? Deferred<string>.UnSet() : Deferred<string>.Of(failID);
            _detail = detail;
            _winDiagsErrorCode = string.IsNullOrEmpty(winDiagsErrorCode)
                ? Deferred<string>.UnSet()
                : Deferred<string>.Of(winDiagsErrorCode);
            // A null log list is replaced by a new empty list, so Logs is never null; a supplied
            // list is stored as that same instance.
            _logs = logs==null ? new List<string>() : logs;
        }

        /// <summary>
        /// Every Deferred starts unset, so IsPass throws on this instance. DetermineTestResult
        /// reads no instance state, so even this empty object can be used to call it.
        /// </summary>
        public CDXExecutionResult()
        {
            _passID = Deferred<string>.UnSet();
            _failID = Deferred<string>.UnSet();
            _detail = CDXLogMessages.Empty;
            _winDiagsErrorCode = Deferred<string>.UnSet();
            _logs = new();
        }

        public static CDXExecutionResult Passed(string passId, string detail, List<string>? logs = null)
            => new CDXExecutionResult(passID: passId, failID: CDXLogMessages.Empty, detail: CDXLogMessages.Empty, winDiagsErrorCode: detail, logs: logs);

        public static CDXExecutionResult Failed(string failId, string detail, string windiagsErrorCode, List<string>? logs = null)
            => new CDXExecutionResult(passID: CDXLogMessages.Empty, failID: failId, detail: detail, winDiagsErrorCode: windiagsErrorCode, logs: logs);

        public static CDXExecutionResult Cancel(string detail, List<string>? logs = null)
            => new CDXExecutionResult(CDXLogMessages.Empty, CDXLogMessages.Empty, CDXLogMessages.Empty, detail, logs);

        /// <summary>
        /// Accepts only a result code whose text is exactly nine characters, then chooses by
        /// prefix. The pass prefix gives Passed with the event class PassID. The fail prefix gives
        /// Failed with FailureID and ErrorCode, each replaced by CDXLogMessages.Empty when null.
        /// The cancel prefix gives Cancel. A null result, a code of any other length or an unknown
        /// prefix throws CDXTaskCanceledException with the logs attached.
        /// </summary>
        public CDXExecutionResult DetermineTestResult(BaseDiagnosticResult? result, List<string> logs)
        {
            if (result is null || result.DiagnosticResponse.ResultCode.ToString().Length != 9)
            {
                throw new CDXTaskCanceledException(CDXLogMessages.NoResults).WithLogs(logs.ToArray());
            }

            if (result.DiagnosticResponse.ResultCode.ToString().StartsWith(CDXLogMessages.HWPassCode))
            {
                return CDXExecutionResult.Passed(result.EventClass.PassID, CDXLogMessages.Empty, logs);
            }
            else if (result.DiagnosticResponse.ResultCode.ToString().StartsWith(CDXLogMessages.HWFailCode))
            {
                var distinctFailureID = result?.EventClass.FailureID;
                var errorCode = result?.EventClass.ErrorCode;
                return CDXExecutionResult.Failed(distinctFailureID ?? CDXLogMessages.Empty, CDXLogMessages.Empty, errorCode??CDXLogMessages.Empty, logs);
            }
            else if (result.DiagnosticResponse.ResultCode.ToString().StartsWith(CDXLogMessages.HWCnclCode))
            {
                return CDXExecutionResult.Cancel(CDXLogMessages.Empty, logs);
            }
            else
            {
                throw new CDXTaskCanceledException(CDXLogMessages.NoResults).WithLogs(logs.ToArray());
            }
        }

        /// <summary>
        /// Only the first task response's code length is checked, and First throws when there are
        /// no task responses; the outcome itself comes from the telemetry payload.
        /// </summary>
        public CDXExecutionResult DetermineTestResult(CDXCore.Interfaces.IDiagnosis result, List<string> logs, CDXCore.Interfaces.ITelemetryEvent? telemetryEvent = null)
        {
            if (result.TaskResponses.First().ResultCode.ToString().Length != 9)
            {
                throw new CDXTaskCanceledException(CDXLogMessages.NoResults).WithLogs(logs.ToArray());
            }

            if (telemetryEvent is null)
            {
                throw new CDXTaskCanceledException(CDXLogMessages.NoResults).WithLogs(logs.ToArray());
            }

            // The payload is split on newlines. For each field, the first line containing its
            // label is trimmed and the label text removed. First throws InvalidOperationException
            // when no line contains the label.
            var telemetryEvents = telemetryEvent.GetPayload().Split(['\n']).ToList();
            string? overallResultCode = telemetryEvents.Where(c => c.Contains(CDXLogMessages.OverallResult)).First().Trim().Replace(CDXLogMessages.OverallResultLabel, CDXLogMessages.Empty);
            string? overallResult = telemetryEvents.Where(c => c.Contains(CDXLogMessages.Result)).First().Trim().Replace(CDXLogMessages.ResultLabel, CDXLogMessages.Empty);
            string? passID = telemetryEvents.Where(c => c.Contains(CDXLogMessages.PassID)).First().Trim().Replace(CDXLogMessages.PassID, CDXLogMessages.Empty);
            string? failureID = telemetryEvents.Where(c => c.Contains(CDXLogMessages.FailureID)).First().Trim().Replace(CDXLogMessages.FailureIDLabel, CDXLogMessages.Empty);


            // The textual Result line is tested before the overall result code, so Passed or
            // Failed text decides the outcome even if the code would match a prefix below.
            if (overallResult == CDXLogMessages.Passed)
            {
                return CDXExecutionResult.Passed(passID, CDXLogMessages.Empty, logs);
            }
            else if (overallResult == CDXLogMessages.Failed)
            {
                // The error code line is looked up only for failures, so a passing payload need
                // not contain one.
                string? errorCodeToReport = telemetryEvents.Where(c => c.Contains(CDXLogMessages.ErrorCode)).First().Trim().Replace(CDXLogMessages.ErrorCode, CDXLogMessages.Empty);
                return CDXExecutionResult.Failed(failureID ?? CDXLogMessages.Empty, CDXLogMessages.Empty, errorCodeToReport??CDXLogMessages.Empty, logs);
            }
            else if (overallResultCode.StartsWith(CDXLogMessages.HWUnavailableCode))
            {
                throw new CDXHardwareUnavailableException(CDXLogMessages.PlatformNotSupported).WithLogs(logs.ToArray());
            }
            else if (overallResultCode.StartsWith(CDXLogMessages.HWUnsupportedCode))
            {
                throw new CDXHardwareUnavailableException(CDXLogMessages.PlatformNotSupported).WithLogs(logs.ToArray());
            }
            else if (overallResultCode.StartsWith(CDXLogMessages.HWCnclCode))
            {
                return CDXExecutionResult.Cancel(CDXLogMessages.Empty, logs);
            }
            else
            {
                throw new CDXTaskCanceledException(CDXLogMessages.NoResults).WithLogs(logs.ToArray());
            }
        }
    }
}
