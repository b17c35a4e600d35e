/*
 * Turns three run flags into a test outcome. A detected bug check makes ToolError 1, which
 * outranks any cancellation and yields FAIL. Otherwise a framework cancel, or a tool that did not
 * complete, makes the run cancelled and INCONCLUSIVE. A completed run with no error yields PASS.
 */
using System;
using ToolFrameworkPackage;

namespace WelroLia
{
    class MediaStressMetaData : ResultMetaData
    {
        public bool BugCheckDetected { get; set; }
        public bool ToolCompletedExecution { get; set; }

        public bool FrameworkCancelledTest { get; set; }

        public override bool IsCancelled
        {
            get
            {
                // A nonzero ToolError counts as a finished run with an error, so it is never
                // reported as cancelled, even if the framework also cancelled it.
                if (ToolError != 0)
                    return false;
                if (FrameworkCancelledTest == true)
                    return true;

                // make sure either tool or framework cancelled the test.
                if (ToolCompletedExecution == false)
                    return true;
                return false;
            }
            set { }
        }

        public override bool ForceCancelToPass
        {
            // This is the exact inverse of IsCancelled: it is true whenever the run has an error
            // or completed normally.
            get { return (IsCancelled == true) ? false : true; }
        }

        public override string ToString()
        {
            if (ToolError != 0)
                return "Error detected.";
            if (ToolCompletedExecution == true)
                return "Tool completed successfully.";
            if (FrameworkCancelledTest == true)
                return "Test Execution was interrupted. Result is inconclusive.";

            return "Tool execution was interrupted. Result is inconclusive.";         
        }

        protected virtual ToolFrameworkPackage.ResultMetaData.ETestResult Result
        {
            get
            {
                if (IsCancelled)
                    return ResultMetaData.ETestResult.INCONCLUSIVE;
                else
                    return ToolError == 0 ? ResultMetaData.ETestResult.PASS : ResultMetaData.ETestResult.FAIL;
            }
        }

        [CeementAttribute("d10")]
        protected string CeementResult
        {
            // Adds 0xa0 to the enum's integer value and formats the sum as lowercase hex, so an
            // enum value of 2 becomes 0xa2, written "a2".
            get { return (Convert.ToInt32(Result) + 0xa0).ToString("x"); }
        }

        public override int ToolError => this.BugCheckDetected ? 1 : 0;
    }


}
