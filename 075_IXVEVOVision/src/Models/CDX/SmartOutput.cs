namespace IXVEVO.Vision.Models.CDX
{
    /// <summary>
    /// Represents the output of the SMART (Self-Monitoring, Analysis, and Reporting Technology) information.
    /// </summary>
    public class SmartOutput
    {
        /// <summary>
        /// Initializes a new instance of the SmartOutput class.
        /// </summary>
        public SmartOutput()
        {
            // Both registers start at -1 so an unread value can be told apart from a real zero.
            miscInit();
        }

        /// <summary>
        /// Initializes a new instance of the SmartOutput class with the specified incoming data.
        /// </summary>
        /// <param name="inComing">The incoming data to initialize the SmartOutput instance with.</param>
        public SmartOutput(SmartOutput inComing)
        {
            miscInit();
            Copy(inComing);
        }

        /// <summary>
        /// Initializes the miscellaneous properties of the SmartOutput class.
        /// </summary>
        private void miscInit()
        {
            //Init default values
            cylinderLowRegister = -1;
            cylinderHighRegister = -1;
        }

        /// <summary>
        /// Copies the values from the specified SmartOutput object to the current object.
        /// </summary>
        /// <param name="inComing">The SmartOutput object to copy from.</param>
        /// <returns>True if the copy operation is successful; otherwise, false.</returns>
        public bool Copy(SmartOutput inComing)
        {
            bool returnValue = false;
            if (inComing != null)
            {
                // Both fields are ints, so assignment gives an independent copy.
                cylinderLowRegister = inComing.cylinderLowRegister;
                cylinderHighRegister = inComing.cylinderHighRegister;
                returnValue = true;
            }
            return returnValue;
        }

        /// <summary>
        /// Property representing the SMART cylinder low register.
        /// </summary>
        public int cylinderLowRegister { get; set; }

        /// <summary>
        /// Property representing the SMART cylinder high register.
        /// </summary>
        public int cylinderHighRegister { get; set; }
    }
}
