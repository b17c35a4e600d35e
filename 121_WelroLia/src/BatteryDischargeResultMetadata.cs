/*
 * Discharge-run result metadata reporting no tool error and counting the run as cancelled when AC
 * power was connected, the user cancelled, or the framework flagged a cancel.
 */
using System.Xml.Serialization;

namespace WelroLia
{
    public class BatteryDischargeResultMetadata : ToolFrameworkPackage.ResultMetaData
    {
        public override int ToolError => 0;

        public PowerEventArgs ExecutionState { get; set; }

        public bool FrameworkInitiatedCancel { get; set; }

        public override bool ForceCancelToPass
        {
            get { return false; }
            // Assignments are discarded, so this always reads false.
            set { }
        }

        public override bool IsCancelled
        {
            get
            {
                // ExecutionState must be assigned before this is read.
                if (ExecutionState.AcConnected)
                {
                    return true;
                }
                if (ExecutionState.UserCanceled)
                {
                    return true;
                }
                if (FrameworkInitiatedCancel)
                {
                    return true;
                }

                return false;
            }
            // Assignments are ignored; the state is always derived from the three flags above.
            set { }
        }

    }
}
