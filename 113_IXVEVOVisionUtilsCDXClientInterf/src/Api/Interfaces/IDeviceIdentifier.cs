namespace IXVEVO.Vision.Utils.CDXClientInterface.Api.Interfaces
{
    /// <summary>
    /// Common identity for every tested device. DeviceID is primary, while DeviceInstanceID and
    /// DUID serve other roles described per property.
    /// </summary>
    public interface IDeviceIdentifier
    {
        /// <summary>
        /// Gets or sets the device case unique identifier. This is the primary identifier used by the CDX.
        /// </summary>
        string DeviceID { get; set; }

        /// <summary>
        /// Gets or sets the device instance unique identifier. A DIUD uniquely identifies a device controller.
        /// A DIUD should not be used by the diagnostics, but may be used by the client to enumarate system devices.
        /// </summary>
        string DeviceInstanceID { get; set; }

        /// <summary>
        /// Gets or sets the device unique identifier (DUID). This a hardware identifier returned by the CheckPoint
        /// enumeration. The DUID is used to communciate uniquely with a device attached to the CheckPoint.
        /// </summary>
        string DUID { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        string Name { get; set; }
    }
}
