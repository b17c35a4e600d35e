/*
 * Groups a device's manufacturer name, system ID and short type code into one mutable value.
 */
namespace BatteryAdapterHelpers
{
    internal partial class BatteryVoltageRules
    {
        internal struct DeviceIdentity(string manufacturerName, string systemId, short type)
        {
            /// <summary>
            /// The fields take the constructor arguments; default(DeviceIdentity) leaves both
            /// strings null and Type zero.
            /// </summary>
            internal string ManufacturerName = manufacturerName, SystemID = systemId;
            internal short Type = type;
        }
    }
}
