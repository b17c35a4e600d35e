namespace WelroLia
{
    using global::ToolFrameworkPackage;
    using System;

    /// <summary>
    /// MetaData Class
    /// </summary>
    public class CdmVideoDiagMetadata : CdmResultMetaData
    {
        /// <summary>
        /// Result
        /// </summary>
        private ResultMetaData.ETestResult Result
        {
            get 
            {
                // Cancellation is checked first, so a cancelled run reports as cancelled even when
                // ToolError is zero.
                if (this.IsCancelled) { return ResultMetaData.ETestResult.CANCELED; }
                else if (this.ToolError == 0) { return ResultMetaData.ETestResult.PASSED; } 
                else { return ETestResult.FAILED; }
            }
        }

        /// <summary>
        /// ToolName
        /// </summary>
        public ToolName TestName { get; set; }

        #region CDM Metadata
        /// <summary>
        /// CDM
        /// </summary>
        [Ceement("d10")]
        public string VideoTestCeementResult
        {
            get
            {
                if (TestName == ToolName.VideoMemoryTest)
                {
                    // The code is the outcome's numeric value added to 160; a passed, failed or
                    // cancelled result gives 160 plus that outcome's value, so outcomes differ
                    // only in the low part.
                    return (Convert.ToInt32(Result) + Convert.ToInt32(TestName)).ToString();
                }
                else
                {
                    // Any other test name sends an empty value instead of a code.
                    return string.Empty;
                }

            }
        }
        #endregion

        /// <summary>
        /// The name of the tool - this value will be sent to the CEMENT
        /// </summary>
        public enum ToolName
        {
            VideoMemoryTest = 160,
        }
    }
}
