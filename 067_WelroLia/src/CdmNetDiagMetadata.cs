/*
 * Turns the outcome of a network diagnostic into a short hexadecimal result code. Result gives
 * Cancel when the run was cancelled, Pass when ToolError is zero and Fail otherwise, and
 * NetworkTestCeementResult adds that result to the tool's base value.
 */
using System;
using System.Xml.Serialization;
using ToolFrameworkPackage;

namespace WelroLia
{
    public class CdmNetDiagMetadata : CdmResultMetaData
    {
        public enum ToolName
        {
            NetworkTest = 0xF00,
        }

        public ToolName TestName { get; set; }

        protected virtual ResultMetaData.ETestResult Result
        {
            get
            {
                if (IsCancelled)
                    return ResultMetaData.ETestResult.Cancel;

                return ToolError == 0 ? ResultMetaData.ETestResult.Pass : ResultMetaData.ETestResult.Fail;
            }
        }

        [CeementAttribute("d31")]
        public string NetworkTestCeementResult
        {
            get
            {
                if (TestName != ToolName.NetworkTest)
                {
                    return "";
                }

                // Example: a result whose integer value is 2 gives 0xF00 + 2 = 0xF02, formatted as
                // lowercase "f02". Any other TestName gives an empty string instead.
                return (Convert.ToInt32(Result) + Convert.ToInt32(TestName)).ToString("x");
            }
        }
    }
}
