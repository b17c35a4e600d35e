/*
 * Turns a driver test's passed and cancelled flags into a result code. ToolError derives 0 or 1
 * from the flags, and Result maps cancellation and ToolError to an ETestResult. CeementResult adds
 * that result's numeric value to the tool enum's value and returns the sum as a string.
 */
using System;
using ToolFrameworkPackage;

namespace WelroLia
{
    public class DriverResultMetaData : ResultMetaData
    {
        public bool IsTestPassed { get; set; }
        public enum ToolName
        {
            Driver = 176,
        }
        
        public ToolName TestName { get; }
        protected virtual ETestResult Result
        {
            get
            {
                // Cancellation is checked before ToolError, so a cancelled run reports Cancelled
                // even when it also passed.
                if (IsCancelled)
                    return ETestResult.Cancelled;
                else
                {
                    return ToolError == 0 ? ETestResult.Passed : ETestResult.Failed;
                }
            }
        }
        
        [Ceement("d11")]
        public string CeementResult => (Convert.ToInt32(Result) + Convert.ToInt32(TestName)).ToString();
        public override bool ForceCancelToPass { get; set;}

        public DriverResultMetaData(bool isTestPassed, bool isCancelled, ToolName tool, bool forceCancelToPass)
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
                if (IsTestPassed)
                {
                    return 0;
                }
                else
                {
                    // A run that did not pass but was cancelled gives 0, so it is not counted as
                    // an error.
                    return IsCancelled ? 0 : 1;
                }
            }
        }
    }
}
