using CDXCore.Interfaces;

namespace IXVEVO.Vision.Utils.CDXClientInterface.Utilities
{
    /// <summary>
    /// used to hold non-nic device details from the client
    /// </summary>
    public class Device : IDevice
    {
        /// <summary>
        /// Device Instance
        /// </summary>
        public uint DevInst { get; set; }

        /// <summary>
        /// DevHandle
        /// </summary>
        public nint DevHandle { get; set; } = IntPtr.Zero;

        /// <summary>
        /// Class Name
        /// </summary>
        public string Type { get; set; } = string.Empty;

        /// <summary>
        /// Device Name
        /// </summary>
        public string Name { get; set; } = string.Empty;

        /// <summary>
        /// Device Name
        /// </summary>
        public string DeviceName { get; set; } = string.Empty;

        /// <summary>
        /// Device unique ID
        /// </summary>
        public string DUID { get; set; } = string.Empty;

        /// <summary>
        /// Device Status (enabled|disabled|uninstalled)
        /// </summary>
        public string Status { get; set; } = string.Empty;

        /// <summary>
        /// Class Name
        /// </summary>
        public string ClassName { get; set; } = string.Empty;

        /// <summary>
        /// GUID that matches the Device Class
        /// </summary>
        public string ClassGUID { get; set; } = string.Empty;

        /// <summary>
        /// Device ID (usually matches device type)
        /// </summary>
        public string DeviceID { get; set; } = string.Empty;

        /// <summary>
        /// Device Instance ID
        /// </summary>
        public string DeviceInstanceID { get; set; } = string.Empty;

        /// <summary>
        /// Device model
        /// </summary>
        public string Model { get; set; } = string.Empty;

        /// <summary>
        /// Manufacturer
        /// </summary>
        public string Manufacturer { get; set; } = string.Empty;

        /// <summary>
        /// Device Description
        /// </summary>
        public string Description { get; set; } = string.Empty;

        /// <summary>
        /// Service
        /// </summary>
        public string Service { get; set; } = string.Empty;

        /// <summary>
        /// Array of hardware IDs
        /// </summary>
        public string[] HardwareIDs { get; set; } = Array.Empty<string>();
    }
}
