// Stands in for Windows WMI (System.Management): the WMI classes the program queries that this
// machine can fill, with the properties WMI defines for them. Values come from LinuxSources.cs;
// a property Linux does not know stays null, as WMI leaves it.
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime.InteropServices;

namespace System.Management
{
    internal static partial class LinuxMachine
    {
        private const string Cimv2 = "root\\cimv2";
        private const string Wmi = "root\\wmi";
        private const string StandardCimv2 = "root\\StandardCimv2";
        private const string Storage = "root\\Microsoft\\Windows\\Storage";

        static LinuxMachine()
        {
            Define(Cimv2, "Win32_ComputerSystem",
                "Name:String Caption:String Manufacturer:String Model:String SystemFamily:String SystemSKUNumber:String " +
                "SystemType:String TotalPhysicalMemory:UInt64 NumberOfProcessors:UInt32 NumberOfLogicalProcessors:UInt32 " +
                "PCSystemType:UInt16 UserName:String Domain:String Workgroup:String Status:String",
                () =>
                {
                    Cpu cpu = ReadCpu();
                    return new[] { Row("Name", Environment.MachineName, "Caption", Environment.MachineName,
                        "Manufacturer", Dmi("sys_vendor"), "Model", Dmi("product_name"), "SystemFamily", Dmi("product_family"),
                        "SystemSKUNumber", Dmi("product_sku"), "SystemType", SystemType(),
                        "TotalPhysicalMemory", MemInfo("MemTotal") * 1024, "NumberOfProcessors", cpu.Packages,
                        "NumberOfLogicalProcessors", cpu.Logical, "UserName", Environment.UserName, "Status", "OK") };
                });

            Define(Cimv2, "Win32_ComputerSystemProduct",
                "Name:String Caption:String Vendor:String Version:String IdentifyingNumber:String UUID:String SKUNumber:String",
                () => new[] { Row("Name", Dmi("product_name"), "Caption", Dmi("product_name"), "Vendor", Dmi("sys_vendor"),
                    "Version", Dmi("product_version"), "IdentifyingNumber", Dmi("product_serial"), "UUID", Dmi("product_uuid")?.ToUpperInvariant(),
                    "SKUNumber", Dmi("product_sku")) });

            Define(Cimv2, "Win32_BIOS",
                "Name:String Caption:String Description:String Manufacturer:String SMBIOSBIOSVersion:String Version:String " +
                "ReleaseDate:DateTime SerialNumber:String SMBIOSMajorVersion:UInt16 SMBIOSMinorVersion:UInt16 SMBIOSPresent:Boolean Status:String",
                () => Directory.Exists("/sys/class/dmi/id")
                    ? new[] { Row("Name", Dmi("bios_version"), "Caption", Dmi("bios_version"), "Description", Dmi("bios_version"),
                        "Manufacturer", Dmi("bios_vendor"), "SMBIOSBIOSVersion", Dmi("bios_version"), "Version", Dmi("bios_version"),
                        "ReleaseDate", BiosDate(), "SerialNumber", Dmi("product_serial"), "SMBIOSPresent", true, "Status", "OK") }
                    : new Dictionary<string, object>[0]);

            Define(Cimv2, "Win32_BaseBoard",
                "Name:String Caption:String Tag:String Manufacturer:String Product:String SerialNumber:String Version:String Status:String",
                () => Dmi("board_name") == null && Dmi("board_vendor") == null
                    ? new Dictionary<string, object>[0]
                    : new[] { Row("Name", "Base Board", "Caption", "Base Board", "Tag", "Base Board", "Manufacturer", Dmi("board_vendor"),
                        "Product", Dmi("board_name"), "SerialNumber", Dmi("board_serial"), "Version", Dmi("board_version"), "Status", "OK") });

            Define(Cimv2, "Win32_SystemEnclosure",
                "Name:String Caption:String Tag:String ChassisTypes:UInt16[] Manufacturer:String SerialNumber:String SMBIOSAssetTag:String",
                () => Dmi("chassis_type") == null
                    ? new Dictionary<string, object>[0]
                    : new[] { Row("Name", "System Enclosure", "Caption", "System Enclosure", "Tag", "System Enclosure 0",
                        "ChassisTypes", new[] { Dmi("chassis_type") }, "Manufacturer", Dmi("chassis_vendor"),
                        "SerialNumber", Dmi("chassis_serial"), "SMBIOSAssetTag", Dmi("chassis_asset_tag")) });

            Define(Wmi, "MS_SystemInformation",
                "InstanceName:String Active:Boolean BaseBoardManufacturer:String BaseBoardProduct:String BaseBoardVersion:String " +
                "BIOSReleaseDate:String BIOSVendor:String BIOSVersion:String SystemFamily:String SystemManufacturer:String " +
                "SystemProductName:String SystemSKU:String SystemVersion:String",
                () => Directory.Exists("/sys/class/dmi/id")
                    ? new[] { Row("InstanceName", "root\\mssmbios\\0000_0", "Active", true,
                        "BaseBoardManufacturer", Dmi("board_vendor"), "BaseBoardProduct", Dmi("board_name"), "BaseBoardVersion", Dmi("board_version"),
                        "BIOSReleaseDate", Dmi("bios_date"), "BIOSVendor", Dmi("bios_vendor"), "BIOSVersion", Dmi("bios_version"),
                        "SystemFamily", Dmi("product_family"), "SystemManufacturer", Dmi("sys_vendor"), "SystemProductName", Dmi("product_name"),
                        "SystemSKU", Dmi("product_sku"), "SystemVersion", Dmi("product_version")) }
                    : new Dictionary<string, object>[0]);

            Define(Cimv2, "Win32_OperatingSystem",
                "Name:String Caption:String Version:String BuildNumber:String OSArchitecture:String Manufacturer:String CSName:String " +
                "TotalVisibleMemorySize:UInt64 FreePhysicalMemory:UInt64 TotalVirtualMemorySize:UInt64 FreeVirtualMemory:UInt64 " +
                "LastBootUpTime:DateTime LocalDateTime:DateTime InstallDate:DateTime OSType:UInt16 OperatingSystemSKU:UInt32 " +
                "ServicePackMajorVersion:UInt16 SystemDirectory:String WindowsDirectory:String SystemDrive:String SerialNumber:String " +
                "OSLanguage:UInt32 Locale:String Primary:Boolean Status:String",
                () => new[] { Row("Name", OsRelease("PRETTY_NAME"), "Caption", OsRelease("PRETTY_NAME"),
                    "Version", Read("/proc/sys/kernel/osrelease"), "BuildNumber", Read("/proc/sys/kernel/osrelease"),
                    "OSArchitecture", Environment.Is64BitOperatingSystem ? "64-bit" : "32-bit", "CSName", Environment.MachineName,
                    "TotalVisibleMemorySize", MemInfo("MemTotal"), "FreePhysicalMemory", MemInfo("MemAvailable"),
                    "TotalVirtualMemorySize", MemInfo("MemTotal") + MemInfo("SwapTotal"), "FreeVirtualMemory", MemInfo("MemAvailable") + MemInfo("SwapFree"),
                    "LastBootUpTime", BootTime(), "LocalDateTime", DateTime.Now, "Primary", true, "Status", "OK") });

            Define(Cimv2, "Win32_Processor",
                "DeviceID:String Name:String Caption:String Description:String Manufacturer:String NumberOfCores:UInt32 " +
                "NumberOfLogicalProcessors:UInt32 ThreadCount:UInt32 MaxClockSpeed:UInt32 CurrentClockSpeed:UInt32 Architecture:UInt16 " +
                "AddressWidth:UInt16 DataWidth:UInt16 L2CacheSize:UInt32 L3CacheSize:UInt32 ProcessorId:String SocketDesignation:String " +
                "LoadPercentage:UInt16 Status:String",
                () =>
                {
                    Cpu cpu = ReadCpu();
                    List<Dictionary<string, object>> rows = new List<Dictionary<string, object>>();
                    for (int i = 0; i < cpu.Packages; i++)
                    {
                        rows.Add(Row("DeviceID", "CPU" + i.ToString(CultureInfo.InvariantCulture), "Name", cpu.ModelName, "Caption", cpu.ModelName,
                            "Description", cpu.ModelName, "Manufacturer", cpu.Vendor, "NumberOfCores", cpu.Cores / cpu.Packages,
                            "NumberOfLogicalProcessors", cpu.Logical / cpu.Packages, "ThreadCount", cpu.Logical / cpu.Packages,
                            "MaxClockSpeed", ReadNumber("/sys/devices/system/cpu/cpu0/cpufreq/cpuinfo_max_freq") / 1000,
                            "CurrentClockSpeed", ReadNumber("/sys/devices/system/cpu/cpu0/cpufreq/scaling_cur_freq") / 1000,
                            "Architecture", ProcessorArchitecture(), "AddressWidth", IntPtr.Size * 8, "DataWidth", IntPtr.Size * 8,
                            "L2CacheSize", CacheKb(2), "L3CacheSize", CacheKb(3), "Status", "OK"));
                    }
                    return rows;
                });

            Define(Cimv2, "Win32_DiskDrive",
                "DeviceID:String Name:String Caption:String Index:UInt32 Model:String SerialNumber:String FirmwareRevision:String " +
                "Size:UInt64 BytesPerSector:UInt32 InterfaceType:String MediaType:String PNPDeviceID:String Partitions:UInt32 " +
                "MediaLoaded:Boolean Status:String",
                () => Disks().Select(d => Row("DeviceID", "\\\\.\\PHYSICALDRIVE" + d.Index.ToString(CultureInfo.InvariantCulture),
                    "Name", "\\\\.\\PHYSICALDRIVE" + d.Index.ToString(CultureInfo.InvariantCulture), "Caption", d.Model, "Index", d.Index,
                    "Model", d.Model, "SerialNumber", d.Serial, "FirmwareRevision", d.Firmware, "Size", d.Bytes, "BytesPerSector", d.SectorSize,
                    "InterfaceType", d.Removable ? "USB" : "SCSI", "MediaType", d.Removable ? "Removable Media" : "Fixed hard disk media",
                    "Partitions", d.Partitions, "MediaLoaded", true, "Status", "OK")));

            Define(Storage, "MSFT_PhysicalDisk",
                "DeviceId:String FriendlyName:String Model:String SerialNumber:String FirmwareVersion:String MediaType:UInt16 " +
                "BusType:UInt16 Size:UInt64 LogicalSectorSize:UInt64",
                () => Disks().Select(d => Row("DeviceId", d.Index.ToString(CultureInfo.InvariantCulture), "FriendlyName", d.Model,
                    "Model", d.Model, "SerialNumber", d.Serial, "FirmwareVersion", d.Firmware,
                    "MediaType", d.Rotational == null ? 0 : d.Rotational.Value ? 3 : 4,
                    "BusType", d.Block.StartsWith("nvme", StringComparison.Ordinal) ? 17 : d.Removable ? 7 : (int?)null,
                    "Size", d.Bytes, "LogicalSectorSize", d.SectorSize)));

            Define(Cimv2, "Win32_NetworkAdapter",
                "DeviceID:String Index:UInt32 InterfaceIndex:UInt32 Name:String Caption:String Description:String ProductName:String " +
                "NetConnectionID:String MACAddress:String PhysicalAdapter:Boolean NetEnabled:Boolean NetConnectionStatus:UInt16 " +
                "Speed:UInt64 AdapterType:String Manufacturer:String PNPDeviceID:String ServiceName:String GUID:String Status:String",
                () => NetAdapters().Select(a => Row("DeviceID", a.Index.ToString(CultureInfo.InvariantCulture), "Index", a.Index,
                    "InterfaceIndex", a.IfIndex, "Name", a.Name, "Caption", a.Name, "Description", a.Name, "ProductName", a.Name,
                    "NetConnectionID", a.Interface, "MACAddress", a.Mac, "PhysicalAdapter", a.Physical, "NetEnabled", a.Up,
                    "NetConnectionStatus", a.Up && a.Carrier ? 2 : a.Up ? 7 : 0, "Speed", a.SpeedMbps * 1000000,
                    "AdapterType", "Ethernet 802.3", "Manufacturer", a.Pci?.VendorName, "PNPDeviceID", a.Pci?.PnpDeviceId,
                    "ServiceName", a.Driver, "Status", a.Up ? "OK" : null)));

            Define(Cimv2, "Win32_NetworkAdapterConfiguration",
                "Index:UInt32 InterfaceIndex:UInt32 Description:String Caption:String SettingID:String MACAddress:String IPEnabled:Boolean " +
                "IPAddress:String[] IPSubnet:String[] DefaultIPGateway:String[] DNSServerSearchOrder:String[] DNSHostName:String " +
                "DHCPEnabled:Boolean DHCPServer:String ServiceName:String",
                () => NetAdapters().Select(a => AdapterConfiguration(a)));

            Define(Cimv2, "Win32_PerfRawData_Tcpip_NetworkInterface",
                "Name:String BytesReceivedPersec:UInt64 BytesSentPersec:UInt64 BytesTotalPersec:UInt64 PacketsReceivedPersec:UInt32 " +
                "PacketsSentPersec:UInt32 CurrentBandwidth:UInt64",
                () => NetAdapters().Select(a =>
                {
                    string stats = "/sys/class/net/" + a.Interface + "/statistics/";
                    return Row("Name", a.Name, "BytesReceivedPersec", ReadNumber(stats + "rx_bytes"), "BytesSentPersec", ReadNumber(stats + "tx_bytes"),
                        "BytesTotalPersec", ReadNumber(stats + "rx_bytes") + ReadNumber(stats + "tx_bytes"),
                        "PacketsReceivedPersec", ReadNumber(stats + "rx_packets") & 0xFFFFFFFF, "PacketsSentPersec", ReadNumber(stats + "tx_packets") & 0xFFFFFFFF,
                        "CurrentBandwidth", a.SpeedMbps * 1000000);
                }));

            Define(StandardCimv2, "MSFT_NetAdapter",
                "Name:String DeviceID:String InterfaceIndex:UInt32 InterfaceDescription:String DriverDescription:String DriverName:String " +
                "DriverVersionString:String DriverDateString:String PNPDeviceID:String MacAddress:String PermanentAddress:String " +
                "NdisPhysicalMedium:UInt32 InterfaceAdminStatus:UInt32 MediaConnectState:UInt32 Speed:UInt64 HardwareInterface:Boolean Virtual:Boolean",
                () => NetAdapters().Select(a => Row("Name", a.Interface, "DeviceID", a.Interface, "InterfaceIndex", a.IfIndex,
                    "InterfaceDescription", a.Name, "DriverDescription", a.Name, "DriverName", a.Driver,
                    "DriverVersionString", a.Pci?.DriverVersion ?? (a.Physical ? Read("/proc/sys/kernel/osrelease") : null),
                    "PNPDeviceID", a.Pci?.PnpDeviceId, "MacAddress", a.Mac?.Replace(':', '-'), "PermanentAddress", a.Mac?.Replace(":", string.Empty),
                    "NdisPhysicalMedium", a.Wireless ? 9 : 14, "InterfaceAdminStatus", a.Up ? 1 : 2, "MediaConnectState", a.Carrier ? 1 : 2,
                    "Speed", a.SpeedMbps * 1000000, "HardwareInterface", a.Physical, "Virtual", !a.Physical)));

            Define(StandardCimv2, "MSFT_NetAdapterHardwareInfoSettingData",
                "Name:String InstanceID:String LocationInformationString:String BusNumber:UInt32 DeviceNumber:UInt32 FunctionNumber:UInt32",
                () => NetAdapters().Where(a => a.Pci != null).Select(a =>
                {
                    string[] slot = a.Pci.Slot.Split(':', '.');
                    uint bus = (uint)Hex(slot[1]), device = (uint)Hex(slot[2]), function = (uint)Hex(slot[3]);
                    return Row("Name", a.Interface, "InstanceID", a.Interface, "BusNumber", bus, "DeviceNumber", device, "FunctionNumber", function,
                        "LocationInformationString", string.Format(CultureInfo.InvariantCulture, "PCI bus {0}, device {1}, function {2}", bus, device, function));
                }));

            Define(Wmi, "MSNdis_PhysicalMediumType",
                "InstanceName:String Active:Boolean NdisPhysicalMediumType:UInt32",
                () => NetAdapters().Where(a => a.Physical).Select(a => Row("InstanceName", a.Name, "Active", true,
                    "NdisPhysicalMediumType", a.Wireless ? 9 : 0)));

            Define(Cimv2, "Win32_VideoController",
                "DeviceID:String Name:String Caption:String Description:String AdapterCompatibility:String AdapterRAM:UInt32 " +
                "AdapterDACType:String Monochrome:Boolean DriverVersion:String InstalledDisplayDrivers:String VideoProcessor:String " +
                "VideoArchitecture:UInt16 VideoMemoryType:UInt16 PNPDeviceID:String Status:String Availability:UInt16 " +
                "ConfigManagerErrorCode:UInt32 CurrentHorizontalResolution:UInt32 CurrentVerticalResolution:UInt32",
                () => PciDevices().Where(d => d.Class >> 16 == 0x03).Select((d, i) => Row(
                    "DeviceID", "VideoController" + (i + 1).ToString(CultureInfo.InvariantCulture), "Name", d.Name, "Caption", d.Name,
                    "Description", d.Name, "AdapterCompatibility", d.VendorName, "DriverVersion", d.DriverVersion,
                    "InstalledDisplayDrivers", d.Driver, "VideoProcessor", d.Name, "PNPDeviceID", d.PnpDeviceId,
                    "Status", "OK", "Availability", 3, "ConfigManagerErrorCode", 0)));

            Define(Cimv2, "Win32_PnPEntity",
                "DeviceID:String PNPDeviceID:String Name:String Caption:String Description:String Manufacturer:String PNPClass:String " +
                "ClassGuid:String HardwareID:String[] CompatibleID:String[] Service:String Status:String ConfigManagerErrorCode:UInt32 Present:Boolean",
                () => PciDevices().Select(d => Row("DeviceID", d.PnpDeviceId, "PNPDeviceID", d.PnpDeviceId, "Name", d.Name,
                    "Caption", d.Name, "Description", d.Name, "Manufacturer", d.VendorName, "PNPClass", d.PnpClass,
                    "HardwareID", new[] { d.PnpDeviceId.Substring(0, d.PnpDeviceId.IndexOf('\\', 4)) }, "Service", d.Driver,
                    "Status", "OK", "ConfigManagerErrorCode", 0, "Present", true)));

            Define(Cimv2, "Win32_PnPSignedDriver",
                "DeviceID:String DeviceName:String DeviceClass:String Description:String Manufacturer:String DriverName:String " +
                "DriverVersion:String DriverDate:DateTime DriverProviderName:String InfName:String HardWareID:String IsSigned:Boolean",
                () => PciDevices().Where(d => d.Driver != null).Select(d => Row("DeviceID", d.PnpDeviceId, "DeviceName", d.Name,
                    "DeviceClass", d.PnpClass.ToUpperInvariant(), "Description", d.Name, "Manufacturer", d.VendorName, "DriverName", d.Driver,
                    "DriverVersion", d.DriverVersion ?? Read("/proc/sys/kernel/osrelease"),
                    "HardWareID", d.PnpDeviceId.Substring(0, d.PnpDeviceId.IndexOf('\\', 4)))));

            Define(Cimv2, "Win32_SystemDriver",
                "Name:String DisplayName:String Description:String State:String Started:Boolean StartMode:String Status:String " +
                "ServiceType:String PathName:String",
                () => (Read("/proc/modules") ?? string.Empty).Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(line => line.Split(' ')[0])
                    .Select(name => Row("Name", name, "DisplayName", name, "Description", name, "State", "Running", "Started", true,
                        "Status", "OK", "ServiceType", "Kernel Driver")));

            Define(Cimv2, "Win32_Process",
                "ProcessId:UInt32 ParentProcessId:UInt32 Handle:String Name:String Caption:String CommandLine:String ExecutablePath:String " +
                "ThreadCount:UInt32 WorkingSetSize:UInt64",
                () => Dirs("/proc").Select(Path.GetFileName).Where(n => n.All(char.IsDigit)).Select(pid => ProcessRow(pid)).Where(r => r != null));

            Define(Cimv2, "Win32_Battery",
                "DeviceID:String Name:String Caption:String Description:String Status:String EstimatedChargeRemaining:UInt16 " +
                "BatteryStatus:UInt16 DesignCapacity:UInt32 FullChargeCapacity:UInt32 DesignVoltage:UInt64 EstimatedRunTime:UInt32 " +
                "Chemistry:UInt16 Availability:UInt16",
                () => Batteries().Select(b => Row("DeviceID", b.Supply, "Name", b.Model, "Caption", "Internal Battery",
                    "Description", "Internal Battery", "Status", "OK", "EstimatedChargeRemaining", b.Percent,
                    "BatteryStatus", BatteryStatusCode(b), "DesignCapacity", b.DesignMWh, "FullChargeCapacity", b.FullMWh,
                    "DesignVoltage", b.DesignVoltageMV, "EstimatedRunTime", RunTimeMinutes(b), "Chemistry", ChemistryCode(b.Technology),
                    "Availability", 2)));

            Define(Wmi, "BatteryStatus",
                "InstanceName:String Active:Boolean Tag:UInt32 PowerOnline:Boolean Charging:Boolean Discharging:Boolean Critical:Boolean " +
                "Voltage:UInt32 RemainingCapacity:UInt32 ChargeRate:SInt32 DischargeRate:SInt32",
                () => Batteries().Select(b => Row("InstanceName", b.InstanceName, "Active", true, "Tag", b.Index + 1,
                    "PowerOnline", OnAc() ?? b.Status != "Discharging", "Charging", b.Status == "Charging", "Discharging", b.Status == "Discharging",
                    "Critical", b.Level == "Critical", "Voltage", b.VoltageMV, "RemainingCapacity", b.NowMWh,
                    "ChargeRate", b.Status == "Charging" ? b.RateMW : 0, "DischargeRate", b.Status == "Discharging" ? b.RateMW : 0)));

            Define(Wmi, "BatteryStaticData",
                "InstanceName:String Active:Boolean Tag:UInt32 DesignedCapacity:UInt32 DeviceName:String ManufactureName:String " +
                "SerialNumber:String UniqueID:String Chemistry:UInt32 ManufactureDate:DateTime",
                () => Batteries().Select(b => Row("InstanceName", b.InstanceName, "Active", true, "Tag", b.Index + 1,
                    "DesignedCapacity", b.DesignMWh, "DeviceName", b.Model, "ManufactureName", b.Manufacturer, "SerialNumber", b.Serial,
                    "UniqueID", (b.Serial ?? string.Empty) + (b.Manufacturer ?? string.Empty) + (b.Model ?? string.Empty))));

            Define(Wmi, "BatteryFullChargedCapacity",
                "InstanceName:String Active:Boolean FullChargedCapacity:UInt32",
                () => Batteries().Select(b => Row("InstanceName", b.InstanceName, "Active", true, "FullChargedCapacity", b.FullMWh)));

            Define(Wmi, "BatteryCycleCount",
                "InstanceName:String Active:Boolean CycleCount:UInt32",
                () => Batteries().Select(b => Row("InstanceName", b.InstanceName, "Active", true, "CycleCount", b.Cycles)));

            Define(Wmi, "MSAcpi_ThermalZoneTemperature",
                "InstanceName:String Active:Boolean CurrentTemperature:UInt32 CriticalTripPoint:UInt32",
                () => Dirs("/sys/class/thermal").Where(z => Path.GetFileName(z).StartsWith("thermal_zone", StringComparison.Ordinal))
                    .Where(z => ReadNumber(z + "/temp") != null)
                    .Select(z => Row("InstanceName", "ACPI\\ThermalZone\\" + (Read(z + "/type") ?? Path.GetFileName(z)) + "_0", "Active", true,
                        "CurrentTemperature", TenthsKelvin(ReadNumber(z + "/temp")), "CriticalTripPoint", CriticalTrip(z))));
        }

        private static string SystemType()
        {
            switch (RuntimeInformation.OSArchitecture)
            {
                case Architecture.Arm64: return "ARM64-based PC";
                case Architecture.X64: return "x64-based PC";
                case Architecture.X86: return "X86-based PC";
                default: return null;
            }
        }

        private static int? ProcessorArchitecture()
        {
            switch (RuntimeInformation.OSArchitecture)
            {
                case Architecture.X86: return 0;
                case Architecture.Arm: return 5;
                case Architecture.X64: return 9;
                case Architecture.Arm64: return 12;
                default: return null;
            }
        }

        private static long? CacheKb(int level)
        {
            foreach (string index in Dirs("/sys/devices/system/cpu/cpu0/cache"))
            {
                if (ReadNumber(index + "/level") == level && Read(index + "/type") != "Instruction")
                {
                    string size = Read(index + "/size");
                    long kb;
                    if (size != null && long.TryParse(size.TrimEnd('K'), NumberStyles.Integer, CultureInfo.InvariantCulture, out kb))
                    {
                        return kb;
                    }
                }
            }
            return null;
        }

        private static DateTime? BiosDate()
        {
            DateTime date;
            return DateTime.TryParseExact(Dmi("bios_date"), "MM/dd/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out date)
                ? date : (DateTime?)null;
        }

        private static Dictionary<string, object> AdapterConfiguration(NetAdapter adapter)
        {
            NetworkInterface nic = Interface(adapter.Interface);
            IPInterfaceProperties ip = null;
            try
            {
                ip = nic?.GetIPProperties();
            }
            catch (Exception)
            {
            }
            List<UnicastIPAddressInformation> addresses = ip?.UnicastAddresses.ToList() ?? new List<UnicastIPAddressInformation>();
            bool enabled = adapter.Up && addresses.Count > 0;
            return Row("Index", adapter.Index, "InterfaceIndex", adapter.IfIndex, "Description", adapter.Name,
                "Caption", adapter.Name, "SettingID", adapter.Interface, "MACAddress", adapter.Mac, "IPEnabled", enabled,
                "IPAddress", enabled ? addresses.Select(a => a.Address.ToString()).ToArray() : null,
                "IPSubnet", enabled ? Safe(() => addresses.Select(a => a.Address.AddressFamily == AddressFamily.InterNetwork
                    ? SubnetMask(a.PrefixLength) : a.PrefixLength.ToString(CultureInfo.InvariantCulture)).ToArray()) : null,
                "DefaultIPGateway", enabled ? Safe(() => ip.GatewayAddresses.Select(g => g.Address.ToString()).ToArray()) : null,
                "DNSServerSearchOrder", enabled ? Safe(() => ip.DnsAddresses.Select(d => d.ToString()).ToArray()) : null,
                "DNSHostName", Environment.MachineName, "ServiceName", adapter.Driver);
        }

        private static string[] Safe(Func<string[]> read)
        {
            try
            {
                string[] values = read();
                return values.Length > 0 ? values : null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        private static string SubnetMask(int prefix)
        {
            uint mask = prefix <= 0 ? 0 : uint.MaxValue << (32 - Math.Min(prefix, 32));
            return string.Join(".", new[] { mask >> 24, (mask >> 16) & 255, (mask >> 8) & 255, mask & 255 });
        }

        private static Dictionary<string, object> ProcessRow(string pid)
        {
            string dir = "/proc/" + pid;
            string status = Read(dir + "/status");
            if (status == null)
            {
                return null;
            }
            Func<string, string> field = key =>
            {
                string line = status.Split('\n').FirstOrDefault(l => l.StartsWith(key + ":", StringComparison.Ordinal));
                return line?.Substring(key.Length + 1).Trim();
            };
            string executable = Resolve(dir + "/exe");
            string name = executable != null ? Path.GetFileName(executable) : field("Name");
            string commandLine = Read(dir + "/cmdline")?.Replace('\0', ' ').Trim();
            long? rssKb = null;
            long parsed;
            if (long.TryParse(field("VmRSS")?.Split(' ')[0], NumberStyles.Integer, CultureInfo.InvariantCulture, out parsed))
            {
                rssKb = parsed;
            }
            return Row("ProcessId", long.Parse(pid, CultureInfo.InvariantCulture), "ParentProcessId", field("PPid"), "Handle", pid,
                "Name", name, "Caption", name, "CommandLine", string.IsNullOrEmpty(commandLine) ? null : commandLine,
                "ExecutablePath", executable, "ThreadCount", field("Threads"), "WorkingSetSize", rssKb * 1024);
        }

        // Win32_Battery.BatteryStatus: 1 discharging, 2 on AC, 3 fully charged, 6 charging.
        private static int BatteryStatusCode(Battery battery)
        {
            switch (battery.Status)
            {
                case "Discharging": return 1;
                case "Charging": return 6;
                case "Full": return 3;
                default: return 2;
            }
        }

        private static long? RunTimeMinutes(Battery battery)
        {
            if (battery.Status != "Discharging")
            {
                return 71582788;
            }
            return battery.RateMW > 0 && battery.NowMWh != null ? battery.NowMWh * 60 / battery.RateMW : null;
        }

        // Win32_Battery.Chemistry: 3 Lead Acid, 4 Nickel Cadmium, 5 Nickel Metal Hydride, 6 Lithium-ion, 8 Lithium Polymer.
        private static int? ChemistryCode(string technology)
        {
            switch (technology)
            {
                case "Li-ion": return 6;
                case "Li-poly": return 8;
                case "NiMH": return 5;
                case "NiCd": return 4;
                case null: return null;
                default: return 1;
            }
        }

        private static long? TenthsKelvin(long? milliCelsius) => milliCelsius == null ? null : (milliCelsius + 273150) / 100;

        private static long? CriticalTrip(string zone)
        {
            foreach (string type in Dirs(zone).Where(p => Path.GetFileName(p).EndsWith("_type", StringComparison.Ordinal)))
            {
                if (Read(type) == "critical")
                {
                    return TenthsKelvin(ReadNumber(type.Substring(0, type.Length - "_type".Length) + "_temp"));
                }
            }
            return null;
        }
    }
}
