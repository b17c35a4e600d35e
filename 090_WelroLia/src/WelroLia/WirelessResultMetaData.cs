/*
 * Result record for a wireless test run: pass and cancel flags set by the constructor or Reset
 * give a tool error code, a pass/fail/cancelled result, and a zero‑padded eleven‑digit code.
 * Cancelling takes priority over pass or fail when the result is computed.
 */
using WelroLia.Helper;
using WelroLia.Models;
using System;
using ToolFrameworkPackage;
using static ToolFrameworkPackage.NativeWifi.WlanClient;
namespace WelroLia
{
    public class WirelessResultMetaData : ResultMetaData
    {
        public enum ToolName
        {
            Wireless = 176
        };

        public bool IsTestPassed { get; set; }
        public ToolName TestName { get; }

        protected virtual ETestResult Result
        {
            get
            {
                if (IsCancelled)
                {
                    return ETestResult.eCANCELLED;
                }
                // Not cancelled and not passed gives ToolError 1 and so eFAIL; passed gives 0 and
                // ePASS.
                return ToolError == 0 ? ETestResult.ePASS : ETestResult.eFAIL;
            }

        }

        [Ceement("d11")]
        public string CeementResult
        {
            get
            {
                // The numeric values of the result and tool enums are added and padded to 11
                // digits; for example, a sum of 177 gives "00000000177".
                return (Convert.ToInt32(Result) + Convert.ToInt32(TestName)).ToString("d11");
            }
        }

        public override bool ForceCancelToPass { get; set; }

        public WirelessResultMetaData()
        {

        }

        public WirelessResultMetaData(bool isTestPassed, bool isCancelled, ToolName tool, bool forceCancelToPass)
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
                // A cancelled run that did not pass still reports error 0, since Result already
                // reports it as cancelled.
                return !IsCancelled ? 1 : 0;
            }
        }

        public void Reset()
        {
            // Clears all three flags so the instance can be reused for another run; TestName is
            // left unchanged.
            IsTestPassed = false;
            IsCancelled = false;
            this.ForceCancelToPass = false;
        }
    }
}
