// Stands in for Windows WMI (System.Management): device names for PCI devices, read from the
// pci.ids list Linux keeps (/usr/share/misc/pci.ids, /usr/share/hwdata/pci.ids) when it is
// installed; else the device is named by its PCI class, as lspci does without the list.
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace System.Management
{
    internal static class PciIds
    {
        private static readonly Dictionary<int, string> ClassNames = new Dictionary<int, string>
        {
            { 0x0100, "SCSI storage controller" }, { 0x0101, "IDE interface" }, { 0x0104, "RAID bus controller" },
            { 0x0106, "SATA controller" }, { 0x0108, "Non-Volatile memory controller" }, { 0x0180, "Mass storage controller" },
            { 0x0200, "Ethernet controller" }, { 0x0280, "Network controller" },
            { 0x0300, "VGA compatible controller" }, { 0x0302, "3D controller" }, { 0x0380, "Display controller" },
            { 0x0401, "Multimedia audio controller" }, { 0x0403, "Audio device" }, { 0x0480, "Multimedia controller" },
            { 0x0600, "Host bridge" }, { 0x0601, "ISA bridge" }, { 0x0604, "PCI bridge" }, { 0x0680, "Bridge" },
            { 0x0780, "Communication controller" }, { 0x0880, "System peripheral" },
            { 0x0c03, "USB controller" }, { 0x0c05, "SMBus" }, { 0x0d80, "Network controller" },
            { 0x1180, "Signal processing controller" }, { 0x1200, "Processing accelerators" },
        };

        private static Dictionary<string, string> names;

        internal static void Name(LinuxMachine.PciDevice device)
        {
            Dictionary<string, string> table = Load();
            string vendor = device.Vendor.ToString("x4", CultureInfo.InvariantCulture);
            string vendorName;
            string deviceName;
            table.TryGetValue(vendor, out vendorName);
            table.TryGetValue(vendor + ":" + device.Device.ToString("x4", CultureInfo.InvariantCulture), out deviceName);
            string className;
            ClassNames.TryGetValue(device.Class >> 8, out className);
            device.VendorName = vendorName;
            device.Name = deviceName ?? className ?? "PCI device";
        }

        private static Dictionary<string, string> Load()
        {
            if (names != null)
            {
                return names;
            }
            Dictionary<string, string> table = new Dictionary<string, string>();
            foreach (string path in new[] { "/usr/share/misc/pci.ids", "/usr/share/hwdata/pci.ids" })
            {
                if (!File.Exists(path))
                {
                    continue;
                }
                string vendor = null;
                foreach (string line in File.ReadLines(path))
                {
                    if (line.StartsWith("C ", StringComparison.Ordinal))
                    {
                        break;
                    }
                    if (line.Length > 6 && line[0] != '#' && line[0] != '\t')
                    {
                        vendor = line.Substring(0, 4);
                        table[vendor] = line.Substring(6).Trim();
                    }
                    else if (vendor != null && line.Length > 7 && line[0] == '\t' && line[1] != '\t')
                    {
                        table[vendor + ":" + line.Substring(1, 4)] = line.Substring(7).Trim();
                    }
                }
                break;
            }
            names = table;
            return table;
        }
    }
}
