namespace ToolFrameworkPackage
{
    /// <summary>
    /// INetworkDevice interface provides network adapter information and capabilities.
    /// </summary>
    public interface INetworkDevice
    {
        /// <summary>
        /// Gets or initializes the index of the network adapter.
        /// </summary>
        int AdapterIndex { get; init; }
        /// <summary>
        /// Gets a value indicating whether this adapter is an Ethernet adapter.
        /// </summary>
        bool IsEthernetAdapter { get; }
        /// <summary>
        /// Gets a value indicating whether this adapter is a WiFi adapter.
        /// </summary>
        bool IsWifiAdapter { get; }
        /// <summary>
        /// Gets or initializes the name of the network adapter.
        /// </summary>
        string Name { get; init; }
        /// <summary>
        /// Gets or initializes the physical medium type of the network adapter.
        /// </summary>
        _NDIS_PHYSICAL_MEDIUM PhysicalMedium { get; init; }
        /// <summary>
        /// Gets or initializes the Plug and Play device identifier of the network adapter.
        /// </summary>
        string PnpDeviceId { get; init; }
        /// <summary>
        /// Compares this network device with another network device for equality.
        /// </summary>
        /// <param name="other">The network device to compare with</param>
        /// <returns>True if the network devices are equal, otherwise false</returns>
        bool Compare(INetworkDevice other);
    }
}
