/*
 * Classifies a network adapter as Ethernet or Wi-Fi from its name and NDIS physical medium, and
 * flags PCI devices by their PnP ID prefix. Both classifiers first exclude names through
 * ContainsIgnoreCase substring tests, then check the medium. Compare uses the PnP ID plus both
 * classifications to decide whether two devices match.
 */
using ToolFrameworkPackage;
using ToolFrameworkPackage;
using IXVEVO.Omen.Tools.System.Utils;
using Newtonsoft.Json;

namespace ToolFrameworkPackage;

public class NetworkDevice : INetworkDevice
{
    public string Name { get; init; } = string.Empty;
    public _NDIS_PHYSICAL_MEDIUM PhysicalMedium { get; init; }

    public bool IsEthernetAdapter
    {
        get
        {
            // A name containing VIRTUAL_ADAPTER2 is excluded unless it also contains
            // VIRTUAL_ADAPTER5; Bluetooth, wireless WAN and both 802.11 media are rejected, so any
            // other medium, Unspecified included, can pass.
            return !Name.ContainsIgnoreCase(
                       StringRes.VIRTUAL_ADAPTER)
                   && !Name.ContainsIgnoreCase(StringRes.VIRTUAL_ADAPTER3) &&
                   (!Name.ContainsIgnoreCase(
                        StringRes.VIRTUAL_ADAPTER2) ||
                    Name.ContainsIgnoreCase(
                        StringRes.VIRTUAL_ADAPTER5))
                   && !Name.ContainsIgnoreCase(
                       StringRes.VIRTUAL_ADAPTER4)
                   && !Name.ContainsIgnoreCase(
                       StringRes.BLUETOOTH_ADAPTER)
                   && !Name.ContainsIgnoreCase(StringRes.WAN_MINIPORT)
                   && !Name.ContainsIgnoreCase(StringRes.WIRELESS_WAN_MINIPORT)
                   && PhysicalMedium != _NDIS_PHYSICAL_MEDIUM.NdisPhysicalMediumBluetooth
                   && PhysicalMedium != _NDIS_PHYSICAL_MEDIUM.NdisPhysicalMediumWirelessWan
                   && PhysicalMedium !=
                   _NDIS_PHYSICAL_MEDIUM.NdisPhysicalMedium802_11
                   && PhysicalMedium !=
                   _NDIS_PHYSICAL_MEDIUM.NdisPhysicalMediumNative802_11;
        }
    }

    public bool IsWifiAdapter
    {
        get
        {
            // Unspecified medium counts as Wi-Fi only with a WAN miniport or Bluetooth name, which
            // the Ethernet test excludes, so the two flags are never both true.
            return !Name.ContainsIgnoreCase(StringRes.VIRTUAL_ADAPTER)
                   && !Name.ContainsIgnoreCase(StringRes.VIRTUAL_ADAPTER3)
                   && !Name.ContainsIgnoreCase(StringRes.VIRTUAL_ADAPTER2)
                   && !Name.ContainsIgnoreCase(StringRes.VIRTUAL_ADAPTER4)
                   && !Name.ContainsIgnoreCase(StringRes.LOOPBACK_ADAPTER)
                   && (PhysicalMedium ==
                       _NDIS_PHYSICAL_MEDIUM.NdisPhysicalMedium802_11 ||
                       PhysicalMedium ==
                       _NDIS_PHYSICAL_MEDIUM.NdisPhysicalMediumNative802_11
                       || (PhysicalMedium ==
                           _NDIS_PHYSICAL_MEDIUM.NdisPhysicalMediumUnspecified
                           && (Name.ContainsIgnoreCase(StringRes.WAN_MINIPORT) ||
                               Name.ContainsIgnoreCase(StringRes.WIRELESS_WAN_MINIPORT) ||
                               Name.ContainsIgnoreCase(
                                   StringRes.BLUETOOTH_ADAPTER))));
        }
    }

    /// <summary>
    /// 根据 PnpDeviceId 的前缀，判断是否为PCI的网络设备
    /// </summary>
    public bool PCIDevice
    {
        // This prefix test is case-sensitive, unlike the name checks that ignore case.
        get { return this.PnpDeviceId.StartsWith(StringRes.PCI); }
    }

    public string PnpDeviceId { get; init; } = string.Empty;

    public int AdapterIndex { get; init; }

    public bool Compare(INetworkDevice other)
    {
        // The two flags derive from name and medium, so equal PnP IDs can still compare unequal; a
        // null other throws.
        return this.PnpDeviceId == other.PnpDeviceId &&
               this.IsWifiAdapter == other.IsWifiAdapter &&
               this.IsEthernetAdapter == other.IsEthernetAdapter;
    }
}
