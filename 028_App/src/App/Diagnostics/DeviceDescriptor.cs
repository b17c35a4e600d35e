namespace App.Diagnostics
{
    // Device specific info
    class DeviceDescriptor
    {
        /// <summary>
        /// internal common convenience constructor
        /// </summary>
        /// <param name="deviceID"></param>
        /// <param name="deviceInstanceID"></param>
        /// <param name="deviceName"></param>
        internal DeviceDescriptor(string deviceID = "", string deviceInstanceID = "", string deviceName = "")
        {
            // All three default to empty strings. The speed test sends them empty because it needs
            // no device name.
            this.DeviceID = deviceID;
            this.DeviceInstanceID = deviceInstanceID;
            this.DeviceName = deviceName;
        }

        /// <summary>
        /// Written to JSON under this exact name, so renaming it changes the payload.
        /// </summary>
        public string DeviceID { get; set; }

        public string DeviceInstanceID { get; set; }

        public string DeviceName { get; set; }
    }
}
