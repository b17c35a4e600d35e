/*
 * Keeps a shared HardwareData collection in step with the wireless interfaces that can currently
 * see at least one connectable network. The constructor opens a native WLAN client and logs
 * instead of throwing on failure, so a missing client makes discovery just clear the collection.
 * DoDiscovery runs the scan routine, and a call made during a scan only asks the running caller to
 * repeat it. The routine publishes a new list only if it differs from the stored data on two scans
 * 50 ms apart, and on error rebuilds the client once before emptying the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using static ToolFrameworkPackage.NativeWifi.Wlan;

namespace ToolFrameworkPackage.HardwareDiscovery {

    public class WirelessDiscovery : IHWDiscoverer {

        private NativeWifi.WlanClient wlanClient;
        public HardwareData<NativeWifi.WlanClient.WlanInterface> WirelessInterfaces { get; private set; }
        private bool QueueRun = false;
        private bool IsRunning = false;

        public WirelessDiscovery(HardwareData<NativeWifi.WlanClient.WlanInterface> wirelessInterfaces) {
            this.WirelessInterfaces = wirelessInterfaces;
            try {
                wlanClient = new NativeWifi.WlanClient();
            } catch (System.ComponentModel.Win32Exception e) when (e.NativeErrorCode == 1062) {
                TextLogging.Info("There is no Wireless-AutoConfig Service on this machine");
            } catch (Exception e) {
                TextLogging.Error($"Wireless Discovery Init failed: {e}");
            }
        }

        public async Task DoDiscovery() {
            // The empty list is published only when data exists, so repeated calls raise no
            // redundant updates.
            if (wlanClient == null) {
                if (WirelessInterfaces.Count() > 0)
                    WirelessInterfaces.UpdateData(new List<NativeWifi.WlanClient.WlanInterface>());
                return;
            }
            // Overlapping calls return at once after setting QueueRun; the first caller's loop
            // runs one more scan, so several queued calls collapse into a single rerun.
            if (IsRunning) {
                QueueRun = true;
                return;
            }
            await WirelessDiscoveryRoutine();
            while (QueueRun) {
                QueueRun = false;
                await WirelessDiscoveryRoutine();
            }
        }

        private async Task WirelessDiscoveryRoutine() {
            IsRunning = true;
            try {
                // A null network list makes the lifted comparison null > 0 false, so that
                // interface is dropped.
                var wlaninterfaces = wlanClient.Interfaces.Where(x => x.GetAvailableNetworkList(WlanGetAvailableNetworkFlags.IncludeAllManualHiddenProfiles)?.Where(x => x.networkConnectable).Count() > 0).ToList();
                // Two-way containment via Compare ignores order: stored {A} against found {A,B}
                // counts as a change.
                if (!wlaninterfaces.All(x => WirelessInterfaces.Data.Any(x.Compare)) || !WirelessInterfaces.Data.All(x => wlaninterfaces.Any(x.Compare))) {
                    // The second scan confirms the change, so a momentary difference is not
                    // published.
                    await Task.Delay(50);
                    wlaninterfaces = wlanClient.Interfaces.Where(x => x.GetAvailableNetworkList(WlanGetAvailableNetworkFlags.IncludeAllManualHiddenProfiles)?.Where(x => x.networkConnectable).Count() > 0).ToList();
                    if (!wlaninterfaces.All(x => WirelessInterfaces.Data.Any(x.Compare)) || !WirelessInterfaces.Data.All(x => wlaninterfaces.Any(x.Compare)))
                        WirelessInterfaces.UpdateData(wlaninterfaces);
                }
            } catch (Exception) {
                try {
                    // After any failure, the client is rebuilt and the same confirmed scan is
                    // repeated once.
                    wlanClient.Dispose();
                    wlanClient = new NativeWifi.WlanClient();
                    var wlaninterfaces = wlanClient.Interfaces.Where(x => x.GetAvailableNetworkList(WlanGetAvailableNetworkFlags.IncludeAllManualHiddenProfiles)?.Where(x => x.networkConnectable).Count() > 0).ToList();
                    if (!wlaninterfaces.All(x => WirelessInterfaces.Data.Any(x.Compare)) || !WirelessInterfaces.Data.All(x => wlaninterfaces.Any(x.Compare))) {
                        await Task.Delay(50);
                        wlaninterfaces = wlanClient.Interfaces.Where(x => x.GetAvailableNetworkList(WlanGetAvailableNetworkFlags.IncludeAllManualHiddenProfiles)?.Where(x => x.networkConnectable).Count() > 0).ToList();
                        if (!wlaninterfaces.All(x => WirelessInterfaces.Data.Any(x.Compare)) || !WirelessInterfaces.Data.All(x => wlaninterfaces.Any(x.Compare)))
                            WirelessInterfaces.UpdateData(wlaninterfaces);
                    }
                } catch (Exception) {
                    // If the rebuild or rescan also fails, the collection is emptied rather than
                    // left stale.
                    if (WirelessInterfaces.Count() > 0)
                        WirelessInterfaces.UpdateData(new List<NativeWifi.WlanClient.WlanInterface>());
                }
            }
            // Reached after either path, letting the next DoDiscovery call start a scan.
            IsRunning = false;
        }

    }

}
