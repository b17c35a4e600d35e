using CDXCore.Interfaces;
using IXVEVO.Vision.HW.Devices;
using IXVEVO.Vision.Utils.CDXClientInterface.Api.Interfaces;

namespace IXVEVO.Vision.Utils.CDXClientInterface.Utilities
{
    /// <summary>
    /// Utility class containing extension methods for <see cref="IDeviceIdentifier"/> objects.
    /// </summary>
    public static class IDeviceIdentifierExtensions
    {
        /// <summary>
        /// Converts a <see cref="IDeviceIdentifier"/> to an <see cref="IDeviceItem"/> object.
        /// </summary>
        /// <param name="deviceIdentifier">The <see cref="IDeviceIdentifier"/> to convert.</param>
        /// <returns>The converted <see cref="IDeviceIdentifier"/>.</returns>
        public static IDeviceItem ToDeviceItem(this IDeviceIdentifier deviceIdentifier)
        {
            // Null identifier fields become empty strings, so the item never carries nulls. Other
            // item fields keep their defaults.
            return new DeviceItem()
            {
                Name = deviceIdentifier.Name ?? string.Empty,
                DeviceID = deviceIdentifier.DeviceID ?? string.Empty,
                DeviceInstanceID = deviceIdentifier.DeviceInstanceID ?? string.Empty,
                DUID = deviceIdentifier.DUID ?? string.Empty
            };
        }

        /// <summary>
        /// Converts a <see cref="IDeviceIdentifier"/> to <see cref="IDeviceList" />.
        /// </summary>
        /// <param name="deviceIdentifier">The <see cref="IDeviceIdentifier"/> to convert.</param>
        /// <returns>The converted <see cref="IDeviceList" />.</returns>
        public static IDeviceList ToOneLongDeviceList(this IDeviceIdentifier deviceIdentifier)
        {
            // Wraps the single converted item so callers that take a list can be handed one
            // device.
            var deviceItem = deviceIdentifier.ToDeviceItem();
            var deviceList = new DeviceList();
            deviceList.Add(deviceItem);

            return deviceList;
        }

        /// <summary>
        /// Converts a <see cref="IDeviceIdentifier"/> to a <see cref="IDevice"/>.
        /// </summary>
        /// <param name="deviceIdentifier">The <see cref="IDeviceIdentifier"/> to convert.</param>
        /// <returns>The converted device.</returns>
        public static IDevice ToDevice(this IDeviceIdentifier deviceIdentifier)
        {
            // Only the four identifying fields are copied. Every other Device property keeps its
            // empty default.
            return new Device
            {
                Name = deviceIdentifier.Name ?? string.Empty,
                DeviceID = deviceIdentifier.DeviceID ?? string.Empty,
                DeviceInstanceID = deviceIdentifier.DeviceInstanceID ?? string.Empty,
                DUID = deviceIdentifier.DUID ?? string.Empty,
            };
        }

        /// <summary>
        /// Converts a <see cref="IDeviceIdentifier"/> to a <see cref="IDevice"/>.
        /// </summary>
        /// <param name="deviceIdentifier">The <see cref="IDeviceIdentifier"/> to convert.</param>
        /// <returns>The converted device.</returns>
        public static IDevice ToDevice(this INICDeviceIdentifier deviceIdentifier)
        {
            // Same as the base overload, plus Type, which only the NIC identifier supplies.
            return new Device
            {
                Name = deviceIdentifier.Name ?? string.Empty,
                DeviceID = deviceIdentifier.DeviceID ?? string.Empty,
                DeviceInstanceID = deviceIdentifier.DeviceInstanceID ?? string.Empty,
                DUID = deviceIdentifier.DUID ?? string.Empty,
                Type = deviceIdentifier.Type ?? string.Empty
            };
        }

        /// <summary>
        /// Converts a <see cref="IDeviceIdentifier"/> to a <see cref="IDevice"/>.
        /// </summary>
        /// <param name="deviceIdentifier">The <see cref="IDeviceIdentifier"/> to convert.</param>
        /// <returns>The converted device.</returns>
        public static IDevice ToDevice(this INPUDeviceIdentifier deviceIdentifier)
        {
            // The NPU identifier contributes Manufacturer but no instance ID or DUID, so those
            // stay empty.
            return new Device
            {
                Name = deviceIdentifier.Name ?? string.Empty,
                DeviceID = deviceIdentifier.DeviceID ?? string.Empty,
                Manufacturer = deviceIdentifier.Manufacturer ?? string.Empty
            };
        }

        /// <summary>
        /// Converts a <see cref="IDeviceIdentifier"/> to <see cref="IList{IDevice}" />.
        /// </summary>
        /// <param name="deviceIdentifier">The <see cref="IDeviceIdentifier"/> to convert.</param>
        /// <returns>The converted <see cref="IDeviceList" />.</returns>
        public static IList<IDevice> ToOneLongListDevice(this IDeviceIdentifier deviceIdentifier)
        {
            // Overload resolution uses the static type. An INICDeviceIdentifier typed as
            // IDeviceIdentifier takes this path and loses Type.
            var device = deviceIdentifier.ToDevice();
            var deviceList = new List<IDevice>() { device };

            return deviceList;
        }

        /// <summary>
        /// Converts a <see cref="INICDeviceIdentifier"/> to <see cref="IList{IDevice}" />.
        /// </summary>
        /// <param name="deviceIdentifier">The <see cref="IDeviceIdentifier"/> to convert.</param>
        /// <returns>The converted <see cref="IDeviceList" />.</returns>
        public static IList<IDevice> ToOneLongListDevice(this INICDeviceIdentifier deviceIdentifier)
        {
            // Uses the NIC overload of ToDevice, so Type is kept.
            var device = deviceIdentifier.ToDevice();
            var deviceList = new List<IDevice>() { device };

            return deviceList;
        }

        /// <summary>
        /// Converts a <see cref="INPUDeviceIdentifier"/> to <see cref="IList{IDevice}" />.
        /// </summary>
        /// <param name="deviceIdentifier">The <see cref="IDeviceIdentifier"/> to convert.</param>
        /// <returns>The converted <see cref="IDeviceList" />.</returns>
        public static IList<IDevice> ToOneLongListDevice(this INPUDeviceIdentifier deviceIdentifier)
        {
            // Uses the NPU overload of ToDevice, so Manufacturer is kept and DUID stays empty.
            var device = deviceIdentifier.ToDevice();
            var deviceList = new List<IDevice>() { device };

            return deviceList;
        }
    }
}
