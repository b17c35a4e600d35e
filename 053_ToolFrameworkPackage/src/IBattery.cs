using System;

namespace ToolFrameworkPackage
{
    /// <summary>
    /// EventArgs associated with events fired by the IBattery class instance.
    /// </summary>
    public class BatteryEventArgs : EventArgs
    {
    }
    /// <summary>
    /// IBattery interface provides battery information and monitoring capabilities.
    /// </summary>
    public interface IBattery : IHardware<BatteryEventArgs>
    {
        /// <summary>
        /// Gets or sets the physical location or installation point of the battery.
        /// </summary>
        string Location { get; set; }
        /// <summary>
        /// Gets or sets the device name of the battery.
        /// </summary>
        string DeviceName { get; set; }
        /// <summary>
        /// Gets or sets the manufacturer of the battery.
        /// </summary>
        string Manufacturer { get; set; }
        /// <summary>
        /// Gets or sets the serial number of the battery.
        /// </summary>
        string SerialNumber { get; set; }
        /// <summary>
        /// Gets or sets the battery capacity in milliwatt-hours (mWh).
        /// </summary>
        uint Capacity { get; set; }
        /// <summary>
        /// Gets or sets the battery voltage in millivolts.
        /// </summary>
        uint Voltage { get; set; }
        /// <summary>
        /// Gets or sets the battery chemistry type (e.g., Li-ion, NiMH).
        /// </summary>
        string Chemistry { get; set; }
        /// <summary>
        /// Gets or sets the instance identifier of the battery.
        /// </summary>
        int InstanceId { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether the battery is physically present.
        /// </summary>
        bool IsPresent { get; set; }
        /// <summary>
        /// Compares this battery with another battery for equality.
        /// </summary>
        /// <param name="other">The battery to compare with</param>
        /// <returns>True if the batteries are equal, otherwise false</returns>
        bool Compare(IBattery other);
        /// <summary>
        /// The battery's number as the CDX battery tests name their instances: its instance id.
        /// </summary>
        string BatteryNumber => InstanceId.ToString();
        /// <summary>
        /// The battery's name, as the battery health monitor names its instances.
        /// </summary>
        string Name => DeviceName;
    }
}
