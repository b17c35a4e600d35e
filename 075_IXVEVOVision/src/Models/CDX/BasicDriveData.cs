namespace IXVEVO.Vision.Models.CDX
{
    /// <summary>
    /// Represents the basic data of a storage device.
    /// </summary>
    public class BasicDriveData
    {
        /// <summary>
        /// Initializes a new instance of the BasicDriveData class.
        /// </summary>
        public BasicDriveData()
        {
            // Defaults are set first so a copy from null still leaves valid values.
            miscInit();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BasicDriveData"/> class with the specified incoming data.
        /// </summary>
        /// <param name="inComing">The incoming data object.</param>
        public BasicDriveData(BasicDriveData inComing)
        {
            miscInit();
            // A null source leaves the defaults in place; Copy then returns false.
            Copy(inComing);
        }

        /// <summary>
        /// Initializes the members of the BasicDriveData class.
        /// </summary>
        private void miscInit()
        {
            //Init default values
            driveHandleStr = string.Empty;
            // Strings default to empty and numbers to -1, so -1 marks "not reported" for capacity,
            // wear and temperature.
            serialNumber = string.Empty;
            firmwareVersion = string.Empty;
            capacity = -1;
            // The drive type is a string, so the -1 default is stored as the text "-1".
            driveType = (-1).ToString();
            ssdWearPercent = -1;
            driveTemperature = -1;
        }

        /// <summary>
        /// Copies the values from another instance of the BasicDriveData class.
        /// </summary>
        /// <param name="inComing">The BasicDriveData object to copy from.</param>
        /// <returns>True if the copy operation is successful; otherwise, false.</returns>
        public bool Copy(BasicDriveData inComing)
        {
            bool returnValue = false;
            if (inComing != null)
            {
                // Every field is a string or an int, so plain assignment gives an independent
                // copy.
                driveHandleStr = inComing.driveHandleStr;
                serialNumber = inComing.serialNumber;
                firmwareVersion = inComing.firmwareVersion;
                capacity = inComing.capacity;
                driveType = inComing.driveType;
                ssdWearPercent = inComing.ssdWearPercent;
                driveTemperature = inComing.driveTemperature;
                returnValue = true;
            }
            return returnValue;
        }

        /// <summary>
        /// Gets or sets the drive handle string.
        /// </summary>
        /// <value>The drive handle string.</value>
        public string driveHandleStr { get; set; }

        /// <summary>
        /// Gets or sets the serial number of the drive.
        /// </summary>
        /// <value>The serial number of the drive.</value>
        public string serialNumber { get; set; }

        /// <summary>
        /// Gets or sets the firmware version of the drive.
        /// </summary>
        /// <value>The firmware version of the drive.</value>
        public string firmwareVersion { get; set; }

        /// <summary>
        /// Gets or sets the capacity of the drive.
        /// </summary>
        /// <value>
        /// The capacity of the drive.
        /// </value>
        public int capacity { get; set; }

        /// <summary>
        /// Gets or sets the type of the drive.
        /// </summary>
        /// <value>The type of the drive.</value>
        public string driveType { get; set; }

        /// <summary>
        /// Gets or sets the SSD wear percentage.
        /// </summary>
        /// <value>The SSD wear percentage.</value>
        public int ssdWearPercent { get; set; }

        /// <summary>
        /// Gets or sets the temperature of the drive.
        /// </summary>
        /// <value>The temperature of the drive.</value>
        public int driveTemperature { get; set; }
    }
}
