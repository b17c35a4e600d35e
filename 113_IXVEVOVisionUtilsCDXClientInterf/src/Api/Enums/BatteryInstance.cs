namespace IXVEVO.Vision.Utils.CDXClientInterface.Api.Enums
{
    /// <summary>
    /// Logical battery slots. The values are zero-based, so Primary is 0, and Unknown uses 99 so
    /// that it stays clear of any added slot numbers.
    /// </summary>
    public enum BatteryInstance
    {
        /// <summary>
        /// Indicates the first logical battery.
        /// </summary>
        Primary = 0,

        /// <summary>
        /// Indicates a second logical battery.
        /// </summary>
        Second = 1,

        /// <summary>
        /// Indicates a third logical battery.
        /// </summary>
        Third = 2,

        /// <summary>
        /// Indicates that the instance(s) of this battery list are unknown at this time
        /// </summary>
        Unknown = 99
    }
}
