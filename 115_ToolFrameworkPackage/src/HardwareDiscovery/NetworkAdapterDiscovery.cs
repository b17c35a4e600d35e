/*
 * Collects network adapters that sit on USB or whose PnP ID holds the VMBUS key, keeps the Wi-Fi
 * and Ethernet ones, and puts them into the shared store when they differ from the stored set.
 * Adapter objects and their hardware-info settings are read through WMI wrapper types and joined
 * on instance ID. GetAdapterIndex numbers adapters that share a driver description.
 */
using System.Management;
using System.Net.NetworkInformation;
using ToolFrameworkPackage;
using ToolFrameworkPackage;
using ToolFrameworkPackage.Wmi;

namespace ToolFrameworkPackage.HardwareDiscovery;

public class NetworkAdapterDiscovery : IHWDiscoverer
{
    public HardwareData<NetworkDevice> NetworkAdapter { get; private set; }

    public NetworkAdapterDiscovery(HardwareData<NetworkDevice> networkAdapter)
    {
        NetworkAdapter = networkAdapter;
    }

    public Task DoDiscovery()
    {
        var results = new List<NetworkDevice>();
        try
        {
            List<MSFT_NetAdapter> msftnetAdapter = MSFT_NetAdapter.Get();
            List<MSFT_NetAdapterHardwareInfoSettingData> msftAdapterHardwareInfoSettingData = MSFT_NetAdapterHardwareInfoSettingData.Get();
            List<string> alreadyAddedDevices = new List<string>();

            foreach(MSFT_NetAdapter adapter in msftnetAdapter)
            {
                // An adapter qualifies in either of two cases: its hardware-info entry, matched
                // from DeviceID to InstanceId, has a location string containing the USB key (case
                // ignored), or its PnP ID holds the VMBUS key.
                if (msftAdapterHardwareInfoSettingData.Any(t => t.InstanceId == adapter.DeviceID && t.LocationInformationString.Contains((StringConstants.KEY_USB), StringComparison.InvariantCultureIgnoreCase))
                    || adapter.PNPDeviceID.Contains(StringConstants.KEY_VMBUS))
                {
                    int anIndex = GetAdapterIndex(adapter.DriverDescription, alreadyAddedDevices);
                    var device = new NetworkDevice()
                    {
                        Name = adapter.DriverDescription,
                        PhysicalMedium = (_NDIS_PHYSICAL_MEDIUM) adapter.NdisPhysicalMedium,
                        AdapterIndex = anIndex,
                        PnpDeviceId = adapter.PNPDeviceID,
                    };

                    if (device.IsWifiAdapter || device.IsEthernetAdapter)
                    {
                        results.Add(device);
                        // Only adapters that pass the Wi-Fi/Ethernet test are recorded here, so
                        // adapters filtered out do not shift the numbering of later adapters with
                        // the same name.
                        alreadyAddedDevices.Add(device.Name);
                    }
                }
            }
        }
        catch (Exception)
        {
        }

        // If the WMI reads above throw, results keeps whatever was collected before the exception
        // and still reaches this comparison. The store is replaced unless both lists match each
        // other under Compare.
        bool hasChanges = results.All(e => NetworkAdapter.Data.Any(x => x.Compare(e)));
        if (!hasChanges || !NetworkAdapter.Data.All(e => results.Any(x => x.Compare(e))))
        {
            NetworkAdapter.UpdateData(results);
        }
        return Task.CompletedTask;
    }

    private static bool DeviceIsEngagingMineMeld(Win32_NetworkAdapter networkAdapter)
    {
        bool isVendorMatch = networkAdapter.PNPDeviceID.Contains(StringConstants.KEY_VEN_INTEL, StringComparison.InvariantCultureIgnoreCase);
        bool isNameMatch = networkAdapter.Name.Contains(StringConstants.ActiveManagementTechnology, StringComparison.InvariantCultureIgnoreCase) || networkAdapter.Description.Contains(StringConstants.ActiveManagementTechnology, StringComparison.InvariantCultureIgnoreCase);
        return isVendorMatch && isNameMatch;
    }

    private static bool DeviceIsEthernetOrWifiAdapter(string adapterName)
    {
        return false;
    }

    /// <summary>
    /// Returns one plus the number of earlier added names that equal the description, compared
    /// case-sensitively. Example: with Wi-Fi A, Wi-Fi A and Eth B already added, a third Wi-Fi A
    /// gets 3.
    /// </summary>
    private static int GetAdapterIndex(string usbAdapterDescription, List<string> alreadyAddedDevices)
    {
        var usbAdapterCount = 1;
        foreach (var alreadyAddedDevice in alreadyAddedDevices)
        {
            if (alreadyAddedDevice.Equals(usbAdapterDescription))
            {
                usbAdapterCount++;
            }
        }
        return usbAdapterCount;
    }
}
