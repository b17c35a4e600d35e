/*
 * Judges a mouse-wheel test from the JSON text in RawData, which is parsed into a ScrollReading.
 * ToolError passes only when both scroll counts exceed 5, and an empty RawData means the run was
 * cancelled. Result, ToString and the Ceement code all read these properties, so RawData alone
 * decides the outcome.
 */
using ToolFrameworkPackage;
using WelroLia;
using MouseWheelModels;
using Localization;

using System;

namespace WelroLia
{
    public class MouseWheelResultMetaData : ToolFrameworkPackage.ResultMetaData
    {
        public enum ToolName : int
        {
            MouseWheelTest = 1024
        };

        private ToolName TestName { get { return ToolName.MouseWheelTest; } }

        protected virtual ETestResult Result
        {
            get
            {
                // Cancellation is checked first, so an empty RawData reports Cancelled rather than
                // the failure that ToolError would give.
                if (IsCancelled)
                    return ETestResult.Cancelled;

                if (ToolError == 0)
                    return ETestResult.Passed;
                else
                    return ETestResult.Failed;
            }
        }

        public override string ToString()
        {
            string messageType = ToolError == 0 ? "PASSED" : "FAILED";
            if (IsCancelled)
                messageType = "CANCELLED";
            return $"MouseWheelTest {messageType} {GuiData}";
        }

        [Ceement("d20")]
        public string MouseWheelCeementResult
        {
            get
            {
                if (TestName != ToolName.MouseWheelTest)
                    return StringTable.Text2();

                // The two enum values are added as integers before + "" turns the sum into text,
                // so a result worth 1 gives "1025".
                return Convert.ToInt32(Result) + Convert.ToInt32(TestName) + "";
            }
        }

        public string RawData { get; set; }

        private ScrollReading guiData;
        private ScrollReading GuiData
        {
            get
            {
                if (guiData == null)
                {
                    try
                    {
                        // A null or malformed RawData either throws or gives null, which leaves
                        // nothing cached, so parsing is tried again on each read.
                        guiData = Newtonsoft.Json.JsonConvert.DeserializeObject<ScrollReading>(RawData);
                    }
                    catch (Exception) { }
                }

                return guiData;
            }
        }

        public override bool IsCancelled
        {
            get => string.IsNullOrEmpty(RawData);
            set { }
        }

        public override bool ForceCancelToPass
        {
            get => !string.IsNullOrEmpty(RawData);
            // The getter reads only RawData, so a value set here does not change what this
            // property returns.
            set { base.ForceCancelToPass = value; }
        }

        public override int ToolError
        {
            get
            {
                if (GuiData == null)
                    return 1;

                // Each count must be 6 or more: ScrollUp 6 with ScrollDown 5 gives 1.
                if (GuiData.ScrollUp > 5 && GuiData.ScrollDown > 5)
                    return 0;
                else
                    return 1;
            }
        }
    }
}
