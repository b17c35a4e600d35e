namespace Ixvevo.Bridge.Client.BusinessLogic.BatteryBL
{
    /// <summary>
    /// This indicates the three sets of digints without a decimal point.
    /// The one set BEFORE the decimal point is the status code
    /// The two sets AFTER the decimal point are the RC other codes
    /// </summary>
    public static class RtnCdCDXBLBattery
    {
        /// <summary>
        /// Base code for the battery module, passed to the logger in BattData.
        /// </summary>
        public static int Code
        {
           get { return 8000000; }
        }
    }
}
