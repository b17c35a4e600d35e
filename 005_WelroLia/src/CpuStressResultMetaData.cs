/*
 * Holds the outcome of a CPU stress run. Cancellation comes only from FrameworkCancelledTest and
 * ToolError is fixed at 0, so Result is either cancelled or pass. CeementResult reports that
 * result combined with the tool code.
 */
using System;
using ToolFrameworkPackage;

namespace WelroLia
{
    public class CpuStressResultMetaData : ResultMetaData
    {
        public string ProcessToolOutput = "";

        public enum ToolName
        {
            Processor = 0xe0
        }

        public ToolName TestName { get; set; } = ToolName.Processor;

        public bool FrameworkCancelledTest { get; set; }

        public override string ToString()
        {
            return ProcessToolOutput;
        }

        /// <summary>
        /// The setter discards any value, so only FrameworkCancelledTest decides cancellation.
        /// </summary>
        public override bool IsCancelled { get => FrameworkCancelledTest ? true : false; set { } }

        public override bool ForceCancelToPass
        {
            get
            {
                // Returns the inverse of IsCancelled: a cancelled run yields false, and any other
                // run yields true.
                if (IsCancelled == true)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        protected virtual ETestResult Result
        {
            get
            {
                if (IsCancelled)
                    return ETestResult.cancelled;
                if (ToolError != 0)
                    return ETestResult.fail;
                else
                    return ETestResult.pass;
            }
        }

        [CeementAttribute("d14")]
        protected string CeementResult
        {
            // Adds the integer values of Result and TestName (0xe0, which is 224) and formats the
            // sum as lowercase hexadecimal.
            get { return ((Convert.ToInt32(Result) + Convert.ToInt32(TestName)).ToString("x")); }
        }

        public override int ToolError { get { return 0; } }
    }
}
