/*
 * Turns a wireless test's pass and cancel flags into the framework's result metadata. ToolError
 * derives from the flags, Result derives from IsCancelled and ToolError, and CeementResult
 * combines Result with the tool's enum value.
 */
using ToolFrameworkPackage;

namespace WelroLia
{
    public class WirelessResultMetaData : ResultMetaData
    {
        public bool IsTestPassed { get; set; }

        public WirelessResultMetaData.ToolName TestName { get; }

        /// <summary>
        /// Cancellation takes priority, so a cancelled run reports Cancelled even when ToolError is
        /// 0.
        /// </summary>
        protected virtual ETestResult Result
        {
            get
            {
                if (IsCancelled)
                    return ETestResult.Cancelled;
                if (ToolError == 0)
                {
                    return ETestResult.Passed;
                }
                return ETestResult.Failed;
            }
        }

        /// <summary>
        /// Adds the two enum values and formats the sum as lowercase hex; if Result's value were 1,
        /// 0xB0 + 1 gives "b1".
        /// </summary>
        [Ceement("d11")]
        public string CeementResult => (((int)Result) + ((int)TestName)).ToString("x");

        public override bool ForceCancelToPass { get; set; }

        public WirelessResultMetaData(bool isTestPassed, bool isCancelled, ToolName tool, bool forceCancelToPass)
        {
            TestName = tool;
            ForceCancelToPass = forceCancelToPass;
            IsTestPassed = isTestPassed;
            IsCancelled = isCancelled;
        }

        public override int ToolError
        {
            get
            {
                // A failed test yields error 1 only if it was not cancelled; cancelled or passed
                // runs both yield 0.
                if (!IsTestPassed)
                {
                    return IsCancelled ? 0 : 1;
                }
                return 0;
            }
        }

        public enum ToolName
        {
            Wireless = 0xB0,
        }
    }
}
