/*
 * Collects, keyed by interface name, the machine's wireless interfaces that see at least one
 * connectable network. Initialize scans synchronously and returns an already completed task
 * holding this instance, and any exception during the scan leaves Discovered empty.
 */
using ToolFrameworkPackage;
using System.Threading.Tasks;
using System;
using System.Linq;
using System.Collections.Generic;

namespace WelroLia
{
    public class WirelessDiscovery : IInitialize<WirelessDiscovery>
    {
        public IInstanceDictionary<ToolFrameworkPackage.NativeWifi.WlanClient.WlanInterface> Discovered { get; private set; }
        public Task<WirelessDiscovery> Initialize()
        {
            try
            {
                // A null network list makes the comparison false, so that interface is skipped.
                List<ToolFrameworkPackage.NativeWifi.WlanClient.WlanInterface>? x = (from wl in new ToolFrameworkPackage.NativeWifi.WlanClient().Interfaces where wl.GetAvailableNetworkList(ToolFrameworkPackage.NativeWifi.Wlan.WlanGetAvailableNetworkFlags.IncludeAllManualHiddenProfiles)?.Where(net => net.networkConnectable)?.Count() > 0 select wl).ToList();
                // Duplicate interface names make ToDictionary throw, which also ends in the empty
                // result.
                Discovered = new InstanceDictionary<ToolFrameworkPackage.NativeWifi.WlanClient.WlanInterface>(x.ToDictionary(h => h.InterfaceName, h => h));
            }
            catch (Exception)
            {
                Discovered = new InstanceDictionary<ToolFrameworkPackage.NativeWifi.WlanClient.WlanInterface>();
            }
            return Task.FromResult(this);
        }
    }
}
