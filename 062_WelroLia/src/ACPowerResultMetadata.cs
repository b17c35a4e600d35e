/*
 * Turns an AC power check's event state into a test result. A missing or unfinished state counts
 * as cancelled; a disconnected adapter gives tool error 1 and so Fail. ToString reports the
 * adapter status, and CeementResult packs outcome and tool code into a hex string.
 */
using ZALRIRA.Systems.Drivers.Power.ACPower;
using System;
using ToolFrameworkPackage;
namespace WelroLia
{
    public class ACPowerResultMetadata : ResultMetaData
    {
        public enum ToolName
        {
            ACPower = 12288
        }

        protected virtual ETestResult Result
        {
            get
            { 
                if (IsCancelled)
                    return ETestResult.Cancel;

                // Reached only when ACPowerState exists and IsDone, so ToolError here reflects the
                // finished check.
                return (ToolError == 0) ? ETestResult.Pass : ETestResult.Fail;

            }
        }
        
        [CeementAttribute("d33")]
        protected string CeementResult
        {
            // Sums the result's enum value with ToolName.ACPower (12288, hex 3000); for a result
            // value of 1 the output is "3001".
            get { return (Convert.ToInt32(Result) + Convert.ToInt32(TestName)).ToString("x"); }
        }

        public ACPowerEventArgs ACPowerState { get; set; }

        public ToolName TestName { get; set; } = ToolName.ACPower;

        public override bool IsCancelled
        {
            get
            {
                if (ACPowerState != null && ACPowerState.IsDone) return false;
                else return true;
            }
            set { /* Not used. */ }
        }

        public override bool ForceCancelToPass
        {
            get
            {
                if (ACPowerState != null && ACPowerState.IsDone) return true;
                else return false;
            }
            set { /* Not used. */ }
        }

        public override string ToString()
        {
            if (ACPowerState == null) return "Test was interrupted.";
            if (ACPowerState.IsConnected) return "AC Adapter is connected";
            else if(!ACPowerState.IsConnected) return "AC Adapter is not connected";
            else return "Test was interrupted.";
        }

        public override int ToolError
        {
            get
            {
                // A null state yields 0, but Result still reports Cancel because IsCancelled is
                // true first.
                if (ACPowerState == null)
                    return 0;
                if (!ACPowerState.IsConnected)
                    return 1;

                return 0;

            }
        }
    }
}
