/*
 * Turns a video memory test run's cancel flag and tool error code into a pass, fail or cancelled
 * result, and exposes it, offset by the tool id, as a string under "d10".
 */
using System;
using ToolFrameworkPackage;


namespace WelroLia
{
    public class CdmVideoDiagMetadata : CdmResultMetaData
    {
        public enum ToolName
        {
            VideoMemoryTest = 160,
        }

        ETestResult Result 
        {
            get
            {
                // Cancellation wins, even with a zero error code; any nonzero code fails.
                if (IsCancelled) return ETestResult.TEST_RESULT_CANCELLED;
                else
                if (ToolError == 0) return ETestResult.TEST_RESULT_PASS;
                else
                    return ETestResult.TEST_RESULT_FAIL;
            }
        }

        public ToolName TestName { get; set; }


        [Ceement("d10")]
        public string VideoTestCeementResult
        {
            get
            {
                if (TestName == ToolName.VideoMemoryTest)
                {
                    // Adds 160 to the result's numeric value; any other TestName yields an empty
                    // string.
                    return (((int)Result) + (int)TestName).ToString();
                }
                else
                    return String.Empty;
            }
        }


    }
}
