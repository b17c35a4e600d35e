namespace IXVEVO.Vision.Models.CDX
{
    /// <summary>
    /// Represents the output data of an NVMe storage.
    /// </summary>
    public class NVMeOutput
    {
        /// <summary>
        /// Initializes a new instance of the NVMeOutput class.
        /// </summary>
        public NVMeOutput()
        {
            // Defaults are set first so the byte arrays are never null, even before any copy.
            miscInit();
        }

        /// <summary>
        /// Initializes a new instance of the NVMeOutput class with the specified incoming data.
        /// </summary>
        /// <param name="inComing">The incoming data for initialization.</param>
        public NVMeOutput(NVMeOutput inComing)
        {
            miscInit();
            Copy(inComing);
        }

        /// <summary>
        /// Initializes the miscellaneous properties of the NVMeOutput class.
        /// </summary>
        private void miscInit()
        {
            //Init default values
            criticalWarning = -1;
            // -1 marks counters that were not reported.
            availableSpare = -1;
            availableSpareThreshold = -1;
            // Empty arrays, not null, so callers can read Length without a null check.
            PowerCycle = new byte[0];
            PowerOnHours = new byte[0];
            UnsafeShutdowns = new byte[0];
            MediaErrors = new byte[0];
        }

        /// <summary>
        /// Copies the data from the specified NVMeOutput object.
        /// </summary>
        /// <param name="inComing">The NVMeOutput object to copy from.</param>
        /// <returns>True if the copy operation is successful; otherwise, false.</returns>
        public bool Copy(NVMeOutput inComing)
        {
            bool returnValue = false;
            if (inComing != null)
            {
                criticalWarning = inComing.criticalWarning;
                availableSpare = inComing.availableSpare;
                availableSpareThreshold = inComing.availableSpareThreshold;
                // Arrays are copied, not shared, so later edits to the source do not change this
                // object.
                PowerCycle = CopyBytes(inComing.PowerCycle);
                PowerOnHours = CopyBytes(inComing.PowerOnHours);
                UnsafeShutdowns = CopyBytes(inComing.UnsafeShutdowns);
                MediaErrors = CopyBytes(inComing.MediaErrors);
                returnValue = true;
            }
            return returnValue;
        }

        /// <summary>
        /// Creates a copy of the specified byte array.
        /// </summary>
        /// <param name="inComing">The byte array to be copied.</param>
        /// <returns>A new byte array that contains a copy of the specified byte array.</returns>
        private byte[] CopyBytes(byte[] inComing)
        {
            // A null source array becomes an empty array, so a copy never holds null.
            byte[] outGoing = new byte[0];
            if (inComing != null)
            {
                int len = inComing.Length;
                outGoing = new byte[len];
                // Copies byte by byte; a 16-byte source gives an independent 16-byte array.
                for (int i = 0; i < len; i++)
                {
                    outGoing[i] = inComing[i];
                }
            }
            return outGoing;
        }

        /// <summary>
        /// Gets or sets the critical warning value.
        /// </summary>
        /// <value>The critical warning value.</value>
        public int criticalWarning { get; set; }

        /// <summary>
        /// Gets or sets the available spare value.
        /// </summary>
        /// <value>The available spare value.</value>
        public int availableSpare { get; set; }

        /// <summary>
        /// Gets or sets the available spare threshold.
        /// </summary>
        /// <value>The available spare threshold.</value>
        public int availableSpareThreshold { get; set; }

        /// <summary>
        /// Gets or sets the byte array representing the power cycle.
        /// </summary>
        /// <value>The byte array representing the power cycle.</value>
        public byte[] PowerCycle { get; set; }

        /// <summary>
        /// Gets or sets the power-on hours of the NVMe storage.
        /// </summary>
        /// <value>The power-on hours as a byte array.</value>
        public byte[] PowerOnHours { get; set; }

        /// <summary>
        /// Gets or sets the unsafe shutdowns.
        /// </summary>
        /// <value>The unsafe shutdowns.</value>
        public byte[] UnsafeShutdowns { get; set; }

        /// <summary>
        /// Gets or sets the media errors array.
        /// </summary>
        /// <value>
        /// The media errors array.
        /// </value>
        public byte[] MediaErrors { get; set; }
    }
}
