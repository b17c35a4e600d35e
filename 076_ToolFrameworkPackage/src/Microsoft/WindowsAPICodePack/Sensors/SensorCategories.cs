namespace Microsoft.WindowsAPICodePack.Sensors
{
    /// <summary>
    /// Contains a list of sensor type unique identifiers.
    /// </summary>
    public static class SensorCategories
    {
        /// <summary>
        /// Guid for: Unsupported sensors
        /// </summary>
        public static readonly Guid Unsupported = new(0x2beae7fa, 0x19b0, 0x48c5, 0xa1, 0xf6, 0xb5, 0x48, 0x0d, 0xc2, 0x06, 0xb0);

        /// <summary>
        /// Guid for: All sensor types (used for permissions only)
        /// </summary>
        public static readonly Guid All = new(0xc317c386, 0xc468, 0x4288, 0x99, 0x75, 0xd4, 0xc4, 0x58, 0x7c, 0x44, 0x2c);

        /// <summary>
        /// Guid for: an electrical sensor, such as ammeter, coulometer, power meter, and voltmeter.
        /// </summary>
        public static readonly Guid Electrical = new(0xfb73fcd8, 0xfc4a, 0x483c, 0xac, 0x58, 0x27, 0xb6, 0x91, 0xc6, 0xbe, 0xff);

        /// <summary>
        /// Guid for: an environmental sensor, such as humidity, pressure sensor, and temperature sensor.
        /// </summary>
        public static readonly Guid Environmental = new(0x323439aa, 0x7f66, 0x492b, 0xba, 0x0c, 0x73, 0xe9, 0xaa, 0x0a, 0x65, 0xd5);

        /// <summary>
        /// Guid for: an light sensor, such as light sensor and spectrometer.
        /// </summary>
        public static readonly Guid Light = new(0x17a665c0, 0x9063, 0x4216, 0xb2, 0x02, 0x5c, 0x7a, 0x25, 0x5e, 0x18, 0xce);

        /// <summary>
        /// Guid for: a location sensor, such as Global Positioning System (GPS) satellite data, GPS NMEA model, and GPS static data.
        /// </summary>
        public static readonly Guid Location = new(0xbfa794e4, 0xf964, 0x4fdb, 0x90, 0xf6, 0x51, 0x05, 0x6b, 0xfe, 0x4b, 0x44);

        /// <summary>
        /// Guid for: a mechanical sensor, such as heart rate monitor, pedometer, simple device sensor, and capacitive touch button.
        /// </summary>
        public static readonly Guid Mechanical = new(0x8D131D68, 0x8EF7, 0x4656, 0x80, 0xB5, 0xCC, 0xCB, 0xD9, 0x37, 0x91, 0xC5);

        /// <summary>
        /// Guid for: a motion sensor, such as accelerometer, gravity vector sensor, gyrometer, inclinometer, and magnetometer.
        /// </summary>
        public static readonly Guid Motion = new(0xCD09DAF1, 0x3B2E, 0x4C3D, 0xB5, 0x98, 0xB5, 0xE5, 0xFF, 0x93, 0xFD, 0x46);

        /// <summary>
        /// Guid for: an orientation sensor, such as AbsoluteOrientation sensor, RelativeOrientation sensor. 
        /// </summary>
        public static readonly Guid Orientation = new(0x9E6C04B6, 0x96FE, 0x4954, 0xB7, 0x26, 0x68, 0x68, 0x2A, 0x47, 0x3F, 0x69);

        /// <summary>
        /// Guid for: a scanner sensor, such as barcode scanner and RFID scanner.
        /// </summary>
        public static readonly Guid Scanner = new(0xb000e77e, 0xf5b5, 0x420f, 0x81, 0x5d, 0x02, 0x70, 0xa7, 0x26, 0xf2, 0x70);

        /// <summary>
        /// Guid for: a biometric sensor, such as facial recognition and fingerprint.
        /// </summary>
        public static readonly Guid Biometric = new(0xca19690f, 0xa2c7, 0x477d, 0xa9, 0x9e, 0x99, 0xec, 0x6e, 0x2b, 0x56, 0x48);

        /// <summary>
        /// Guid for: a sensor used for personal activity, such as altimeter, event classifier, and podometer.
        /// </summary>
        public static readonly Guid PersonalActivity = new(0x5F9C8286, 0x96A5, 0x47D7, 0xA4, 0x56, 0x55, 0xF2, 0xC9, 0x25, 0x54, 0xA0);

        /// <summary>
        /// Guid for: other sensor types
        /// </summary>
        public static readonly Guid Other = new("0e5323ea-10b6-49ef-9bc7-b13612494cb1");
    }
}
