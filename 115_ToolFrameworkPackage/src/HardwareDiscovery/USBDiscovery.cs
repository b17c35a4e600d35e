/*
 * Reads the port entries returned by GalmeRia.GetPorts, copies each into a DeviceEventPort, sorts
 * them by Path, and passes the list to the shared HardwareData only when it differs from what that
 * holder already contains. DoDiscovery works synchronously and returns an already completed task.
 */
using CYBEZO;
using WelroLia;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ToolFrameworkPackage;

namespace ToolFrameworkPackage.HardwareDiscovery
{
    /// <summary>
    /// Discovers the BIOS port settings exposed by GalmeRia and pushes them into the shared USB
    /// hardware list when they change.
    /// </summary>
    public class USBDiscovery : IHWDiscoverer
    {

        public HardwareData<DeviceEventPort> USB;

        public USBDiscovery(HardwareData<DeviceEventPort> usb)
        {
            this.USB = usb;
        }

        public Task DoDiscovery()
        {
            var devices = GetUSBs();
            // Both sets are checked against each other with Compare, so order and duplicates don't
            // count. An update happens if any new entry has no match in USB.Data, or any stored
            // entry has no match in the new list.
            if (devices.All(x => USB.Data.Any(a => x.Compare(a))) == false || USB.Data.All(x => devices.Any(a => x.Compare(a))) == false)
            {
                USB.UpdateData(devices);
            }
            return Task.CompletedTask;
        }

        private static IList<DeviceEventPort> GetUSBs()
        {
            var devices = new List<DeviceEventPort>();

            // If GetPorts throws, the error is swallowed and the list comes back empty, which then
            // replaces any stored ports. An entry that fails to copy is skipped alone.
            try
            {
                var results = GalmeRia.GetPorts();
                foreach (var result in results)
                {
                    try
                    {
                        var device = new DeviceEventPort
                        {
                            Name = result.Name,
                            CurrentValue = result.CurrentValue,
                            Path = result.Path,
                            DisplayInUI = result.DisplayInUI,
                            Active = result.Active
                        };
                        devices.Add(device);
                    }
                    catch { }
                }
            }
            catch { }
            return devices.OrderBy(c=>c.Path).ToList();
        }
    }
}
