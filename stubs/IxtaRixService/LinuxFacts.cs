// Stand-in helper: reads the machine facts the stand-in services answer with (Linux sysfs).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace IxtaRixService
{
    /// <summary>
    /// A device as the stand-in CDX service lists it.
    /// </summary>
    public sealed class FactDevice
    {
        public string DeviceID { get; set; } = string.Empty;
        public string DeviceInstanceID { get; set; } = string.Empty;
        public string DUID { get; set; } = string.Empty;
        public string Name { get; set; } = string.Empty;
        public string Type { get; set; } = string.Empty;
        public Dictionary<string, string> Properties { get; } = new Dictionary<string, string>();
    }

    public static class LinuxFacts
    {
        public static string DmiRoot { get; set; } = "/sys/class/dmi/id";
        public static string BlockRoot { get; set; } = "/sys/block";
        public static string NetRoot { get; set; } = "/sys/class/net";

        public static string Dmi(string name)
        {
            try
            {
                string path = Path.Combine(DmiRoot, name);
                return File.Exists(path) ? File.ReadAllText(path).Trim() : string.Empty;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        private static string Read(string path)
        {
            try
            {
                return File.Exists(path) ? File.ReadAllText(path).Trim() : string.Empty;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Disks (no loop/ram devices) and network adapters (no loopback).
        /// </summary>
        public static List<FactDevice> Devices()
        {
            var devices = new List<FactDevice>();
            if (Directory.Exists(BlockRoot))
            {
                foreach (string dir in Directory.GetDirectories(BlockRoot).OrderBy(d => d))
                {
                    string name = Path.GetFileName(dir);
                    if (name.StartsWith("loop") || name.StartsWith("ram") || name.StartsWith("zram"))
                    {
                        continue;
                    }
                    var device = new FactDevice
                    {
                        DeviceID = "\\\\.\\PHYSICALDRIVE" + devices.Count(d => d.Type == "CIM_Disk"),
                        DeviceInstanceID = "BLOCK\\" + name.ToUpperInvariant(),
                        DUID = "disk-" + name,
                        Name = Read(Path.Combine(dir, "device", "model")) is string model && model.Length > 0 ? model : name,
                        Type = "CIM_Disk"
                    };
                    long sectors = long.TryParse(Read(Path.Combine(dir, "size")), out long s) ? s : 0;
                    device.Properties["Capacity"] = (sectors * 512).ToString();
                    device.Properties["Removable"] = Read(Path.Combine(dir, "removable"));
                    devices.Add(device);
                }
            }
            if (Directory.Exists(NetRoot))
            {
                foreach (string dir in Directory.GetDirectories(NetRoot).OrderBy(d => d))
                {
                    string name = Path.GetFileName(dir);
                    if (name == "lo")
                    {
                        continue;
                    }
                    var device = new FactDevice
                    {
                        DeviceID = name,
                        DeviceInstanceID = "NET\\" + name.ToUpperInvariant(),
                        DUID = "nic-" + name,
                        Name = name,
                        Type = "Win32_NetworkAdapter"
                    };
                    device.Properties["MACAddress"] = Read(Path.Combine(dir, "address"));
                    device.Properties["Wireless"] = Directory.Exists(Path.Combine(dir, "wireless")).ToString();
                    device.Properties["OperState"] = Read(Path.Combine(dir, "operstate"));
                    devices.Add(device);
                }
            }
            return devices;
        }
    }
}
