/*
 * Holds the outcome of a USB test and derives a pass, fail or cancelled result from the error
 * number. That result is then combined with the tool code into a hex string exposed under an
 * attribute.
 */
using System;
using System.Collections.Generic;
using ToolFrameworkPackage;

namespace WelroLia
{
    public class BlazorUsbTestResultMetadata : ResultMetaData
    {
        #region Enums

        public enum ErrorCode
        {
            NoErrorFound = 0,
        }

        public enum ToolName
        {
            Usb =    0xf000,
        }
        #endregion
     
        #region Properties
        public ToolName TestName { get; set; } = ToolName.Usb;
        public string Instance;
        public IEnumerable<BlazorDeviceEventPort> DiscoveredDevices;
        #endregion

        #region Virtual Properties
        protected virtual ETestResult Result
        {
            get
            {
                if (IsCancelled)
                    return ETestResult.Cancelled;

                // Only a ToolError of exactly 0 passes; any other value, negative included, fails.
                switch (ToolError)
                {
                    case 0:
                        return ETestResult.Passed;
                    default:
                        return ETestResult.Failed;
                }
            }
        }
        /// <summary>
        /// Adds the integer values of Result and TestName (0xf000) and formats the sum as lowercase
        /// hex, so a result value of 1 would give "f001".
        /// </summary>
        [Ceement("d47")]
        protected string CeementResult => ((Convert.ToInt32(Result) + Convert.ToInt32(TestName)).ToString("x"));
        #endregion

        #region Overrides

        public override bool IsCancelled { get => false; set => base.IsCancelled = value; }
        /// <summary>
        /// Reads false whatever is assigned, since the setter discards the value.
        /// </summary>
        public override bool ForceCancelToPass { get => false; set { } }
        /// <summary>
        /// Zero maps to NoErrorFound, which is also 0, so ToolError equals ErrorNumber.
        /// </summary>
        public override int ToolError => (ErrorNumber == 0 ? (int)ErrorCode.NoErrorFound : ErrorNumber);
        #endregion

        #region Methods
        public int ErrorNumber { get; internal set; }
        public override string ToString()
        {
            return string.Empty;
        }
        #endregion
    }
}
