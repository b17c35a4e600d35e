namespace ToolFrameworkPackage
{
    /// <summary>
    /// IOdd interface provides optical drive (CD/DVD/Blu-ray) information and monitoring capabilities.
    /// </summary>
    public interface IOdd
    {
        /// <summary>
        /// Gets or sets the drive letter of the optical drive.
        /// </summary>
        string DriveLetter { get; set; }
        /// <summary>
        /// Gets or sets the firmware version of the optical drive.
        /// </summary>
        string FirmwareVersion { get; set; }
        /// <summary>
        /// Gets or sets the model name of the optical drive.
        /// </summary>
        string Model { get; set; }
        /// <summary>
        /// Gets or sets the read support capabilities of the optical drive.
        /// </summary>
        string ReadSupport { get; set; }
        /// <summary>
        /// Gets or sets the serial number of the optical drive.
        /// </summary>
        string SerialNumber { get; set; }
        /// <summary>
        /// Gets or sets the volume label of the optical drive.
        /// </summary>
        string VolumeLabel { get; set; }
        /// <summary>
        /// Gets or sets the write support capabilities of the optical drive.
        /// </summary>
        string WriteSupport { get; set; }
    }
}
