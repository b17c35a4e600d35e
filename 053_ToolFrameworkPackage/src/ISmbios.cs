namespace ToolFrameworkPackage
{
    /// <summary>
    /// ISmbios interface provides access to SMBIOS (System Management BIOS) information.
    /// </summary>
    public interface ISmbios
    {
        /// <summary>
        /// Gets the asset tag of the system.
        /// </summary>
        string AssetTag { get; }
        /// <summary>
        /// Gets the version of the baseboard.
        /// </summary>
        string BaseBoardVersion { get; }
        /// <summary>
        /// Gets the version of the BIOS.
        /// </summary>
        string BiosVersion { get; }
        /// <summary>
        /// Gets the build identifier.
        /// </summary>
        string BuildId { get; }
        /// <summary>
        /// Gets the raw bytes of the SMBIOS structure as a string representation.
        /// </summary>
        string BytesAsString { get; }
        /// <summary>
        /// Gets the family identifier.
        /// </summary>
        string Family { get; }
        /// <summary>
        /// Gets the feature byte from the SMBIOS structure.
        /// </summary>
        string FeatureByte { get; }
        /// <summary>
        /// Gets the SMBIOS major version number.
        /// </summary>
        int Major { get; }
        /// <summary>
        /// Gets the manufacturer name.
        /// </summary>
        string Manufacturer { get; }
        /// <summary>
        /// Gets the SMBIOS minor version number.
        /// </summary>
        int Minor { get; }
        /// <summary>
        /// Gets the product identifier.
        /// </summary>
        string ProductId { get; }
        /// <summary>
        /// Gets the product name.
        /// </summary>
        string ProductName { get; }
        /// <summary>
        /// Gets the BIOS release date.
        /// </summary>
        string ReleaseDate { get; }
        /// <summary>
        /// Gets the SKU (Stock Keeping Unit) identifier.
        /// </summary>
        string SKU { get; }
        /// <summary>
        /// Gets the system serial number.
        /// </summary>
        string SystemSerialNumber { get; }
        /// <summary>
        /// Gets the UUID (Universally Unique Identifier) of the system.
        /// </summary>
        string UUID { get; }
        /// <summary>
        /// Gets the vendor name.
        /// </summary>
        string Vendor { get; }
    }
}
