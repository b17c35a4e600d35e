/*
 * Builds the result record for an audio tool test. The constructor stores the pass, cancel and
 * force-cancel flags and the tool. ToolError maps those flags to an error code, and Result turns
 * that code into Cancelled, Passed or Failed. CeementResult adds the result and tool numbers into
 * one formatted string.
 */
using System;

using AudioTools;

using Text;

using ToolFrameworkPackage;

namespace WelroLia
{
    public class AudioInputOutputTestResultMetaData : ToolFrameworkPackage.ResultMetaData
    {
        public enum ErrorCode : int
        {
            NoErrorFound,
            UserDidNotHearSound,
        }

        public enum ToolName : int
        {
            AudioRecord = 0xD00,
        }

        public bool IsTestPassed { get; set; }

        protected virtual ToolFrameworkPackage.ResultMetaData.ETestResult Result
        {
            get
            {
                if (IsCancelled)
                {
                    return ETestResult.Cancelled;
                }

                return ToolError == 0 ? ETestResult.Passed : ETestResult.Failed;
            }
        }

        public ToolName TestName { get; set; } = ToolName.AudioRecord;

        [ToolFrameworkPackage.Ceement("d28")]
        protected string CeementResult => (Convert.ToInt32(Result) + Convert.ToInt32(TestName)).ToString(StringTable.Bw());

        public override bool ForceCancelToPass { get; set; }

        public AudioInputOutputTestResultMetaData(bool isTestPassed, bool isCancelled, ToolName tool, bool forceCancelToPass)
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
                if (IsTestPassed == false)
                {
                    // A failed run that was cancelled reports code 0 (NoErrorFound). Result still
                    // returns Cancelled for it, because it checks IsCancelled before looking at
                    // ToolError.
                    return IsCancelled ? Convert.ToInt32(ErrorCode.NoErrorFound) : Convert.ToInt32(ErrorCode.UserDidNotHearSound);
                }

                return Convert.ToInt32(ErrorCode.NoErrorFound);
            }
        }
    }
}
