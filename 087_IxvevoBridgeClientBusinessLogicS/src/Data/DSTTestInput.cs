namespace Ixvevo.Bridge.Client.BusinessLogic.StorageBL.Data
{
    /** Contains mass storage (storage device) test parameters information used for testing or validation purposes. */
    public class DSTTestInput
    {
        public TestType TestMode { get; set; }
        /// <summary>
        /// Kept as a string, so no format or range is checked here.
        /// </summary>
        public string pollingTimeoutPercentGracePeriod { get; set; }
    }
}
