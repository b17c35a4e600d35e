namespace IXVEVO.Vision.HW.Devices.NIC
{
    /// <summary>
    /// Return Code for NIC class using a unique identifier
    /// based on the class name and namespace
    /// </summary>
    public static class RtnCDevNIC
    {
        /// <summary>
        /// Fixed code passed to every NIC logger so its log entries can be told apart from other
        /// device classes.
        /// </summary>
        public static int Code
        {
            get
            {
                return 29000000;
            }
        }
    }
}
