/*
 * Reports a battery discharge run as cancelled when its stored power state shows AC connected or a
 * user cancel, or when the framework flagged a cancel; writes to IsCancelled and ForceCancelToPass
 * are ignored.
 */
namespace WelroLia
{
    using ToolFrameworkPackage;

    public class BatteryDischargeResultMetadata : ResultMetaData
    {
        // if AC power is connected, or user passes in cancel
        public override bool IsCancelled
        {
            get
            {                 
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
            set
            {
            }
        }

        public bool FrameworkInitiatedCancel { get; set; }

        public override bool ForceCancelToPass
		{
			get
			{
                return false;
			}
			set
			{
			}
		}


		public override int ToolError => 0;
        /// <summary>
        /// Starts as a fresh state object, so IsCancelled can be read before any update is
        /// assigned.
        /// </summary>
        public PowerEventArgs ExecutionState { get; set; } = new PowerEventArgs();
	}
}
