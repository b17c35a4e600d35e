namespace ToolFrameworkPackage
{
    /// <summary>
    /// IMemoryDimm interface provides memory dimm (DIMM/SODIMM) information.
    /// </summary>
    public interface IMemoryDimm
    {
        /// <summary>
        /// Gets or sets the bank locator identifying the memory bank.
        /// </summary>
        string BankLocator { get; set; }
        /// <summary>
        /// Gets or sets the device locator identifying the physical memory slot location.
        /// </summary>
        string DeviceLocator { get; set; }
        /// <summary>
        /// Gets or sets the manufacturer of the memory dimm.
        /// </summary>
        string Manufacturer { get; set; }
        /// <summary>
        /// Gets or sets the maximum memory speed in MHz.
        /// </summary>
        uint MaximumMemorySpeed { get; set; }
        /// <summary>
        /// Gets or sets the size of the memory in MB.
        /// </summary>
        ulong MemorySize { get; set; }
        /// <summary>
        /// Gets or sets the memory type (e.g., DDR3, DDR4, DDR5).
        /// </summary>
        string MemoryType { get; set; }
        /// <summary>
        /// Gets or sets the part number identifying the memory module.
        /// </summary>
        string PartNumber { get; set; }
        /// <summary>
        /// Gets or sets the serial number of the memory module.
        /// </summary>
        string SerialNumber { get; set; }
        /// <summary>
        /// Gets or sets detailed type information about the memory.
        /// </summary>
        string TypeDetail { get; set; }
        /// <summary>
        /// Gets or sets the clock speed of the memory in MHz.
        /// </summary>
        ushort? ClockSpeed { get; set; }
        /// <summary>
        /// Compares this memory dimm with another memory dimm for equality.
        /// </summary>
        /// <param name="other">The memory dimm to compare with</param>
        /// <returns>True if the memory dimms are equal, otherwise false</returns>
        bool Compare(IMemoryDimm other);
    }
}
