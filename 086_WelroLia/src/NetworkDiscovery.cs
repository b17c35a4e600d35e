/*
 * Finds network adapters through WMI and builds a dictionary of those whose hardware location
 * string mentions "Port_1". Adapter records are matched to hardware info records by comparing the
 * adapter's DeviceID with the hardware record's InstanceId. Each kept adapter is keyed by its
 * driver description plus a 1-based occurrence number, so adapters that share a description get
 * distinct keys. Initialize does all its work synchronously, returns an already completed task,
 * and sets Discovered as its last step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ToolFrameworkPackage;
using ToolFrameworkPackage.Wmi;

namespace WelroLia
{
    public class NetworkDiscovery : IInitialize<NetworkDiscovery> {
        public IInstanceDictionary<NetworkDevice> Discovered { get; private set; }

        /// <summary>
        /// Runs the two WMI queries once, up front, and then checks every adapter against the full
        /// list of hardware records.
        /// </summary>
        public Task<NetworkDiscovery> Initialize() {
            IInstanceDictionary<NetworkDevice> discovered = new InstanceDictionary<NetworkDevice>(null, null);
            try {
                List<MSFT_NetAdapter> msftNetAdapters = MSFT_NetAdapter.Get();
                List<MSFT_NetAdapterHardwareInfoSettingData> msftNetAdapterHardwareInfoSettingData = MSFT_NetAdapterHardwareInfoSettingData.Get();
                List<string> driverDescriptions = new List<string>();
                foreach(MSFT_NetAdapter drive in msftNetAdapters) {
                    string name = drive.DriverDescription;
                    string driverDescription = drive.DriverDescription,
                           PNPDeviceId = drive.PNPDeviceID;
                    string deviceId = drive.DeviceID;
                    // The "Port_1" check ignores case, and the adapter is kept if at least one
                    // hardware record with the same id passes it.
                    if(msftNetAdapterHardwareInfoSettingData.Any(a => a.InstanceId == deviceId && a.LocationInformationString.Contains("Port_1", StringComparison.InvariantCultureIgnoreCase))) {
                        int adapterIndex = GetAdapterIndex(driverDescription, driverDescriptions);
                        name = $"{name}_{adapterIndex}";
                        // The dictionary key carries the occurrence suffix, but the stored Name is
                        // the plain driver description.
                        _NDIS_PHYSICAL_MEDIUM ndisPhysicalMedium = (_NDIS_PHYSICAL_MEDIUM)drive.NdisPhysicalMedium;
                        ((IDictionary<string, NetworkDevice>)discovered)[name] = new NetworkDevice
                        {
                            Name = driverDescription,
                            PhysicalMedium = ndisPhysicalMedium,
                            AdapterIndex = adapterIndex,
                            PnpDeviceId = PNPDeviceId
                        };
                        // Added only after the index is computed, so an adapter counts toward
                        // later adapters with the same description but not toward itself.
                        driverDescriptions.Add(driverDescription);
                    }
                }
            } 
            catch (Exception) { }
            // Any exception in the loop is swallowed, so Discovered holds only the adapters added
            // before the failure.
            Discovered = discovered;
            return Task.FromResult(this);
        }

        private static bool IsEthernetPort(Win32_NetworkAdapter a) {
            bool rightPNPDeviceID = a.PNPDeviceID.Contains("ROOT", StringComparison.InvariantCultureIgnoreCase);
            bool rightMainBoardControllerID = a.Name.Contains("Emulex OneConnect NIC", StringComparison.InvariantCultureIgnoreCase) || a.Description.Contains("Emulex OneConnect NIC", StringComparison.InvariantCultureIgnoreCase);
            return rightPNPDeviceID && rightMainBoardControllerID;
        }

        private static bool IsEthernetPortInterface(string dd) {
            return false;
        }

        /// <summary>
        /// Returns one more than the number of exact, case-sensitive matches of name in the list.
        /// For example, with [A, B, A] and name A, the result is 3.
        /// </summary>
        private static int GetAdapterIndex(string name, List<string> driverDescriptions) {
            int count = 1;
            foreach(string driverDescription in driverDescriptions) {
                if (driverDescription.Equals(name)) { count++; }
            }
            return count;
        }
    }   // class NetworkDiscovery
}
