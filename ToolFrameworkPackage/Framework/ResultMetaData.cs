// Missing base class of the tools' result metadata (IResultMetaData). ETestResult gathers every
// spelling the tools use; spellings of one outcome share one value.
using Newtonsoft.Json;

namespace ToolFrameworkPackage
{
    public class ResultMetaData : IResultMetaData
    {
        public enum ETestResult
        {
            Pass = 0, Passed = Pass, PASS = Pass, PASSED = Pass, pass = Pass, ePASS = Pass, testPassed = Pass,
            TEST_RESULT_PASS = Pass, RESULT_PASS = Pass, Success = Pass, Succeeded = Pass, OK = Pass,
            Fail = 1, Failed = Fail, FAIL = Fail, FAILED = Fail, fail = Fail, eFAIL = Fail, testFailed = Fail,
            TEST_RESULT_FAIL = Fail, RESULT_FAIL = Fail,
            Cancel = 2, Cancelled = Cancel, CANCEL = Cancel, CANCELLED = Cancel, CANCELED = Cancel, cancelled = Cancel,
            eCANCELLED = Cancel, testCanceled = Cancel, TEST_RESULT_CANCELLED = Cancel, RESULT_CANCELED = Cancel,
            Skip = 3, Skipped = Skip,
            INCONCLUSIVE = 4,
            SelfTestFailed = 5,
            ALERT = 6,
            ABORT = 7,
        }

        public virtual int ToolError { get; set; }

        public virtual bool IsCancelled { get; set; }

        public virtual bool IsWarning { get; set; }

        public virtual bool ForceCancelToPass { get; set; }

        [JsonIgnore]
        public virtual IApplicationVersion ExecutableVersion { get; set; }

        /// <summary>
        /// A run passes when the tool reported no error and was not cancelled, or was cancelled
        /// and the tool counts a cancel as a pass.
        /// </summary>
        public virtual bool IsAcceptablePass => IsCancelled ? ForceCancelToPass : ToolError == 0;

        public virtual string PassId { get; set; } = string.Empty;

        protected virtual ETestResult Result => IsCancelled ? ETestResult.Cancel : ToolError == 0 ? ETestResult.Pass : ETestResult.Fail;

        /// <summary>
        /// True when the given verdict agrees with the metadata's own.
        /// </summary>
        public virtual bool TryConfirmResult(bool isAcceptablePass) => isAcceptablePass == IsAcceptablePass;
    }
}
