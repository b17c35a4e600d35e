// Stands in for Windows WMI (System.Management): where Linux keeps the facts WMI would report
// (/proc, /sys/class/dmi/id, /sys/class/power_supply, /sys/class/net, /sys/block, /sys/bus/pci).
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;

namespace System.Management
{
    internal static partial class LinuxMachine
    {
        internal static string Read(string path)
        {
            try
            {
                return File.Exists(path) ? File.ReadAllText(path).Trim('\0', ' ', '\n', '\r', '\t') : null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        internal static long? ReadNumber(string path)
        {
            long value;
            return long.TryParse(Read(path), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : (long?)null;
        }

        internal static string Dmi(string name)
        {
            string value = Read("/sys/class/dmi/id/" + name);
            return string.IsNullOrEmpty(value) ? null : value;
        }

        [DllImport("libc", EntryPoint = "realpath", SetLastError = true)]
        private static extern IntPtr RealPath(string path, IntPtr resolved);

        [DllImport("libc", EntryPoint = "free")]
        private static extern void Free(IntPtr pointer);

        // The target of a sysfs link (device, driver), read through libc so it works under mono too.
        internal static string Resolve(string path)
        {
            try
            {
                IntPtr resolved = RealPath(path, IntPtr.Zero);
                if (resolved == IntPtr.Zero)
                {
                    return null;
                }
                string full = Marshal.PtrToStringAnsi(resolved);
                Free(resolved);
                return full;
            }
            catch (Exception)
            {
                return null;
            }
        }

        internal static string LinkName(string path)
        {
            string full = Resolve(path);
            return full == null ? null : Path.GetFileName(full);
        }

        internal static Dictionary<string, object> Row(params object[] pairs)
        {
            Dictionary<string, object> row = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            for (int i = 0; i + 1 < pairs.Length; i += 2)
            {
                row[(string)pairs[i]] = pairs[i + 1];
            }
            return row;
        }

        internal static IEnumerable<string> Dirs(string path)
        {
            try
            {
                return Directory.Exists(path) ? Directory.GetFileSystemEntries(path).OrderBy(p => p, StringComparer.Ordinal).ToList() : new List<string>();
            }
            catch (Exception)
            {
                return new List<string>();
            }
        }

        // /proc/meminfo values are in kB.
        internal static long? MemInfo(string key)
        {
            string text = Read("/proc/meminfo");
            if (text == null)
            {
                return null;
            }
            foreach (string line in text.Split('\n'))
            {
                if (line.StartsWith(key + ":", StringComparison.Ordinal))
                {
                    long value;
                    string number = line.Substring(key.Length + 1).Trim().Split(' ')[0];
                    return long.TryParse(number, NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : (long?)null;
                }
            }
            return null;
        }

        internal sealed class Cpu
        {
            internal string ModelName;
            internal string Vendor;
            internal int Logical;
            internal int Cores;
            internal int Packages;
        }

        internal static Cpu ReadCpu()
        {
            Cpu cpu = new Cpu();
            string text = Read("/proc/cpuinfo") ?? string.Empty;
            HashSet<string> packages = new HashSet<string>();
            HashSet<string> cores = new HashSet<string>();
            string package = "0";
            foreach (string line in text.Split('\n'))
            {
                int colon = line.IndexOf(':');
                if (colon < 0)
                {
                    continue;
                }
                string key = line.Substring(0, colon).Trim();
                string value = line.Substring(colon + 1).Trim();
                switch (key)
                {
                    case "processor": cpu.Logical++; break;
                    case "model name": cpu.ModelName = cpu.ModelName ?? value; break;
                    case "vendor_id": cpu.Vendor = cpu.Vendor ?? value; break;
                    case "physical id": package = value; packages.Add(value); break;
                    case "core id": cores.Add(package + "/" + value); break;
                }
            }
            cpu.Logical = Math.Max(cpu.Logical, Environment.ProcessorCount);
            cpu.Packages = Math.Max(1, packages.Count);
            cpu.Cores = cores.Count > 0 ? cores.Count : cpu.Logical;
            return cpu;
        }

        internal sealed class PciDevice
        {
            internal string Slot;
            internal int Vendor;
            internal int Device;
            internal int SubVendor;
            internal int SubDevice;
            internal int Revision;
            internal int Class;
            internal string Driver;
            internal string DriverVersion;
            internal string Name;
            internal string VendorName;

            internal string PnpDeviceId => string.Format(CultureInfo.InvariantCulture,
                "PCI\\VEN_{0:X4}&DEV_{1:X4}&SUBSYS_{2:X4}{3:X4}&REV_{4:X2}\\{5}",
                Vendor, Device, SubDevice, SubVendor, Revision, Slot.Replace(':', '&').Replace('.', '&').ToUpperInvariant());

            // PnP class names Windows gives the PCI base classes.
            internal string PnpClass
            {
                get
                {
                    switch (Class >> 16)
                    {
                        case 0x01: return "SCSIAdapter";
                        case 0x02: return "Net";
                        case 0x03: return "Display";
                        case 0x04: return "MEDIA";
                        case 0x0C: return (Class >> 8) == 0x0C03 ? "USB" : "System";
                        default: return "System";
                    }
                }
            }
        }

        private static long Hex(string text)
        {
            long value;
            if (text != null && text.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
            {
                text = text.Substring(2);
            }
            return long.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out value) ? value : 0;
        }

        internal static List<PciDevice> PciDevices()
        {
            List<PciDevice> devices = new List<PciDevice>();
            foreach (string dir in Dirs("/sys/bus/pci/devices"))
            {
                PciDevice device = new PciDevice
                {
                    Slot = Path.GetFileName(dir),
                    Vendor = (int)Hex(Read(dir + "/vendor")),
                    Device = (int)Hex(Read(dir + "/device")),
                    SubVendor = (int)Hex(Read(dir + "/subsystem_vendor")),
                    SubDevice = (int)Hex(Read(dir + "/subsystem_device")),
                    Revision = (int)Hex(Read(dir + "/revision")),
                    Class = (int)Hex(Read(dir + "/class")),
                    Driver = LinkName(dir + "/driver"),
                };
                device.DriverVersion = Read(dir + "/driver/module/version");
                PciIds.Name(device);
                devices.Add(device);
            }
            return devices;
        }

        internal static PciDevice PciParent(string sysDevicePath)
        {
            string full = Resolve(sysDevicePath);
            if (full == null)
            {
                return null;
            }
            string slot = null;
            foreach (string part in full.Split('/'))
            {
                if (part.Length == 12 && part[4] == ':' && part[7] == ':' && part[10] == '.')
                {
                    slot = part;
                }
            }
            return slot == null ? null : PciDevices().FirstOrDefault(d => d.Slot == slot);
        }

        internal sealed class NetAdapter
        {
            internal int Index;
            internal string Interface;
            internal string Name;
            internal string Mac;
            internal bool Physical;
            internal bool Wireless;
            internal bool Up;
            internal bool Carrier;
            internal long? SpeedMbps;
            internal int? IfIndex;
            internal PciDevice Pci;
            internal string Driver;
        }

        internal static List<NetAdapter> NetAdapters()
        {
            List<NetAdapter> adapters = new List<NetAdapter>();
            int index = 0;
            foreach (string dir in Dirs("/sys/class/net"))
            {
                string name = Path.GetFileName(dir);
                if (name == "lo")
                {
                    continue;
                }
                bool physical = Directory.Exists(dir + "/device");
                PciDevice pci = physical ? PciParent(dir + "/device") : null;
                long? speed = ReadNumber(dir + "/speed");
                adapters.Add(new NetAdapter
                {
                    Index = index++,
                    Interface = name,
                    Name = pci?.Name ?? name,
                    Mac = Read(dir + "/address")?.ToUpperInvariant(),
                    Physical = physical,
                    Wireless = Directory.Exists(dir + "/wireless") || Directory.Exists(dir + "/phy80211"),
                    Up = Read(dir + "/operstate") == "up",
                    Carrier = Read(dir + "/carrier") == "1",
                    SpeedMbps = speed > 0 ? speed : null,
                    IfIndex = (int?)ReadNumber(dir + "/ifindex"),
                    Pci = pci,
                    Driver = physical ? LinkName(dir + "/device/driver") : null,
                });
            }
            return adapters;
        }

        internal static NetworkInterface Interface(string name)
        {
            try
            {
                return NetworkInterface.GetAllNetworkInterfaces().FirstOrDefault(n => n.Name == name);
            }
            catch (Exception)
            {
                return null;
            }
        }

        internal sealed class Disk
        {
            internal int Index;
            internal string Block;
            internal string Model;
            internal string Serial;
            internal string Firmware;
            internal long? Bytes;
            internal long? SectorSize;
            internal bool Removable;
            internal bool? Rotational;
            internal int Partitions;
        }

        internal static List<Disk> Disks()
        {
            List<Disk> disks = new List<Disk>();
            foreach (string dir in Dirs("/sys/block"))
            {
                string name = Path.GetFileName(dir);
                if (!Directory.Exists(dir + "/device") || name.StartsWith("loop", StringComparison.Ordinal) || name.StartsWith("ram", StringComparison.Ordinal))
                {
                    continue;
                }
                long? rotational = ReadNumber(dir + "/queue/rotational");
                disks.Add(new Disk
                {
                    Index = disks.Count,
                    Block = name,
                    Model = Read(dir + "/device/model"),
                    Serial = Read(dir + "/device/serial") ?? Read(dir + "/serial"),
                    Firmware = Read(dir + "/device/firmware_rev") ?? Read(dir + "/device/rev"),
                    Bytes = ReadNumber(dir + "/size") * 512,
                    SectorSize = ReadNumber(dir + "/queue/logical_block_size"),
                    Removable = Read(dir + "/removable") == "1",
                    Rotational = rotational == null ? (bool?)null : rotational == 1,
                    Partitions = Dirs(dir).Count(p => File.Exists(p + "/partition")),
                });
            }
            return disks;
        }

        internal sealed class Battery
        {
            internal int Index;
            internal string Supply;
            internal string Status;
            internal int? Percent;
            internal long? DesignMWh;
            internal long? FullMWh;
            internal long? NowMWh;
            internal long? RateMW;
            internal long? VoltageMV;
            internal long? DesignVoltageMV;
            internal long? Cycles;
            internal string Model;
            internal string Manufacturer;
            internal string Serial;
            internal string Technology;
            internal string Level;

            internal string InstanceName => "ACPI\\PNP0C0A\\" + (Index + 1).ToString(CultureInfo.InvariantCulture) + "_0";
        }

        // Energy in the power_supply class is µWh; a supply that counts charge (µAh) is
        // turned into energy through its voltage.
        internal static List<Battery> Batteries()
        {
            List<Battery> batteries = new List<Battery>();
            foreach (string dir in Dirs("/sys/class/power_supply"))
            {
                if (Read(dir + "/type") != "Battery" || Read(dir + "/scope") == "Device")
                {
                    continue;
                }
                long? voltage = ReadNumber(dir + "/voltage_now");
                long? designVoltage = ReadNumber(dir + "/voltage_min_design") ?? voltage;
                Func<string, string, long?, long?> energy = (energyFile, chargeFile, volts) =>
                {
                    long? uwh = ReadNumber(dir + "/" + energyFile);
                    if (uwh == null && volts != null)
                    {
                        uwh = ReadNumber(dir + "/" + chargeFile) * volts / 1000000;
                    }
                    return uwh / 1000;
                };
                long? power = ReadNumber(dir + "/power_now") ?? (ReadNumber(dir + "/current_now") * voltage / 1000000);
                batteries.Add(new Battery
                {
                    Index = batteries.Count,
                    Supply = Path.GetFileName(dir),
                    Status = Read(dir + "/status"),
                    Percent = (int?)ReadNumber(dir + "/capacity"),
                    DesignMWh = energy("energy_full_design", "charge_full_design", designVoltage),
                    FullMWh = energy("energy_full", "charge_full", designVoltage),
                    NowMWh = energy("energy_now", "charge_now", voltage),
                    RateMW = power == null ? null : Math.Abs(power.Value) / 1000,
                    VoltageMV = voltage / 1000,
                    DesignVoltageMV = designVoltage / 1000,
                    Cycles = ReadNumber(dir + "/cycle_count"),
                    Model = Read(dir + "/model_name"),
                    Manufacturer = Read(dir + "/manufacturer"),
                    Serial = Read(dir + "/serial_number"),
                    Technology = Read(dir + "/technology"),
                    Level = Read(dir + "/capacity_level"),
                });
            }
            return batteries;
        }

        internal static bool? OnAc()
        {
            bool any = false;
            foreach (string dir in Dirs("/sys/class/power_supply"))
            {
                string type = Read(dir + "/type");
                if (type == "Mains" || type == "USB")
                {
                    any = true;
                    if (Read(dir + "/online") == "1")
                    {
                        return true;
                    }
                }
            }
            return any ? false : (bool?)null;
        }

        internal static DateTime? BootTime()
        {
            string uptime = Read("/proc/uptime");
            double seconds;
            if (uptime != null && double.TryParse(uptime.Split(' ')[0], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
            {
                return DateTime.Now.AddSeconds(-seconds);
            }
            return null;
        }

        internal static string OsRelease(string key)
        {
            string text = Read("/etc/os-release") ?? string.Empty;
            foreach (string line in text.Split('\n'))
            {
                if (line.StartsWith(key + "=", StringComparison.Ordinal))
                {
                    return line.Substring(key.Length + 1).Trim('"');
                }
            }
            return null;
        }
    }
}
