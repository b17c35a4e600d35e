namespace ToolFrameworkPackage
{
    /// <summary>
    /// IPower interface provides power monitoring capabilities.
    /// </summary>
    public interface IPower
    {
        /// <summary>
        /// Checks if power is connected to the system.
        /// </summary>
        /// <returns>True if power is connected, otherwise false</returns>
        bool IsPowerConnected();
    }

    /// <summary>
    /// IPowerSupply interface provides power supply information and status.
    /// </summary>
    public interface IPowerSupply
    {
        /// <summary>
        /// Gets the location bay of the power supply.
        /// </summary>
        uint LocationBay { get; }
        /// <summary>
        /// Gets the maximum power capacity in watts.
        /// </summary>
        uint MaximumPowerCapacityWatts { get; }
        /// <summary>
        /// Gets whether the power supply is redundant.
        /// </summary>
        string Redundant { get; }
        /// <summary>
        /// Gets the input voltage wide range specification.
        /// </summary>
        string InputVoltageWideRange { get; }
        /// <summary>
        /// Gets the current status of the power supply.
        /// </summary>
        string Status { get; }
        /// <summary>
        /// Gets whether the power supply is physically present.
        /// </summary>
        string PowerSupplyIsPresent { get; }
    }
}
