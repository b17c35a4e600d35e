/*
 * Result metadata for the video I/O tool. Result maps cancellation and ToolError to a test
 * outcome, and CeementResult combines that outcome with the tool code into one formatted string.
 */
using System;
using App.Resources;
using ToolFrameworkPackage;

namespace WelroLia
{
    public class VideoIOTestResultMetadata : ResultMetaData
    {
        public ToolName TestName { get; set; } = ToolName.VideoIO;

        public enum ErrorCode
        {
            NoErrorFound = 0x0000
        }

        public enum ToolName
        {
            VideoIO = 0xF000
        }

        /// <summary>
        /// Cancellation wins even when an error number is set; otherwise any nonzero ToolError
        /// means FAIL.
        /// </summary>
        protected virtual ETestResult Result
        {
            get
            {
                if (IsCancelled)
                {
                    return ETestResult.CANCEL;
                }

                return ToolError == 0      
                        ? ETestResult.PASS      
                        : ETestResult.FAIL;
            }
        }

        /// <summary>
        /// Adds the numeric values of Result and TestName (0xF000 for VideoIO) and formats the sum
        /// with a StringTable format string, so both are encoded in a single number.
        /// </summary>
        [Ceement("d47")]
        protected string CeementResult => (Convert.ToInt32(Result) + Convert.ToInt32(TestName)).ToString(StringTable.Text174());

        public override bool IsCancelled { get; set; }

        /// <summary>
        /// Always reports false, and assignments are ignored, so a cancelled run is never turned
        /// into a pass.
        /// </summary>
        public override bool ForceCancelToPass
        {
            get => false;
            set { }
        }

        /// <summary>
        /// Returns ErrorNumber when it is nonzero, else NoErrorFound, which is 0, so the result
        /// equals ErrorNumber in both cases.
        /// </summary>
        public override int ToolError => 
            ErrorNumber != 0
                ? ErrorNumber
                : Convert.ToInt32(ErrorCode.NoErrorFound);
        /// <summary>
        /// Can be set only from inside this assembly.
        /// </summary>
        public int ErrorNumber { get; internal set; }
        public string Instance;
        public System.Collections.Generic.IEnumerable<DisplayTargetWithMonitor> DiscoveredDevices;

        public override string ToString()
        {
            return string.Empty;
        }
    }
}
