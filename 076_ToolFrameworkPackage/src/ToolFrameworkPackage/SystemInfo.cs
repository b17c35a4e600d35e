/*
 * Collects facts about the machine and the running program into one object that is also published
 * through the static Instance. The constructor builds the processor, memory, optical drive,
 * battery and power supply lists once from the SMBIOS table and the WMI handler. Most other
 * members compute their value on each read, from SystemInformation, the SMBIOS table, WMI, the
 * registry or the file system. Hard drive data instead comes from HardDriveTask, which must be
 * assigned a real task before HardDrive is read. Several properties carry converters so that JSON
 * holding interface-typed lists reads back as concrete lists.
 */
using ToolFrameworkPackage;
using System.Diagnostics;
using System.IO;
using System.Management;
using ToolFrameworkPackage.Wmi;
using Microsoft.Win32;
using System.ServiceProcess;
using ToolFrameworkPackage;
using Newtonsoft.Json;

namespace ToolFrameworkPackage
{
    public class SystemInfo : ISystemInfo, IPower
    {
        /// <summary>
        /// Source of Vendor and of every SMBIOS-derived hardware list; the constructor assigns it
        /// before those lists are built.
        /// </summary>
        public Smbios SmbiosTable;
        private readonly IApplicationVersion applicationVersion = new ApplicationVersion();

        protected WmiHandler Wmi { get; private set; }
        public ISystemInformation SystemInformation { get; }
        [JsonConverter( typeof(ConcreteTypeConverter<List<Hdd>>)) ]
        public IInstanceDictionary<IHdd> HardDrive { get => HardDriveTask.Result; }
        public string Family => SystemInformation.Family;
        public string SerialNumber => SystemInformation.SerialNumber;
        public string Model => SystemInformation.Model;
        public string Product => SystemInformation.ProductId;
        public string BiosReleaseDate => SystemInformation.BiosDate;
        public string BiosVersion => SystemInformation.BiosRevision;

        public bool? IsHomeEdition
        {
            get
            {
                // The key is opened read-only, with query rights only. A missing key gives null,
                // which falls through to the null-value case and yields false.
                using (var key = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Control\ProductOptions", RegistryKeyPermissionCheck.ReadSubTree, System.Security.AccessControl.RegistryRights.QueryValues))
                {
                    var value = key?.GetValue("ProductSuite");
                    if (value == null)
                    {
                        return false;
                    }

                    // A multi-string ProductSuite value arrives as string[]; the result is true if
                    // any entry contains "home" in any letter case, e.g. ["Home"] gives true and
                    // an empty array gives false.
                    if (value is string[] suites)
                    {
                        return suites.Any(s => s.ToLowerInvariant().Contains("home"));
                    }

                    // Any other value kind is matched through its text. The null result of the
                    // nullable chain makes this property a bool? rather than a bool.
                    return value.ToString()?.ToLowerInvariant().Contains("home");
                }
            }
        }

        public string Vendor => SmbiosTable.Vendor;
        public TimeSpan? DirectSoundLatency
        {
            get
            {
                // Only the first processor counts. With no processors the type is an empty string,
                // which matches neither prefix, so the result is null.
                var processorType = Processor?.FirstOrDefault()?.ProcessorType.ToLowerInvariant() ?? string.Empty;

                // Example: "Intel(R) Core..." lowercases to "intel(r) core...", which gives 1000
                // ms; "AMD Ryzen..." gives 40 ms; any other vendor returns default, which is null
                // for TimeSpan?.
                if (processorType.StartsWith("intel"))
                {
                    return TimeSpan.FromMilliseconds(1000);
                }

                if (processorType.StartsWith("amd"))
                {
                    return TimeSpan.FromMilliseconds(40);
                }

                return default;
            }
        }

        /// <summary>
        /// Searches the processor type strings, not the video controllers, and the match on "AMD"
        /// is case-sensitive.
        /// </summary>
        public bool AMDGraphicsInstalled => Processor.Any(p => p.ProcessorType.Contains("AMD"));

        public string InstalledOSVersion => SystemInformation.InstalledOSName;

        public bool HPPlatformDetected => SystemInformation.IsHpPlatform;

        public string KBCVersion => SystemInformation.KeyboardControllerRevision;

        public string SATAMode => "Unknown";

        public string Sku => SystemInformation.ProductId;
        public string FeatureByte => SystemInformation.FeatureByte;

        /// <summary>
        /// Reflects the pointer size of the current process, so it is true only when the process
        /// itself runs as 64-bit.
        /// </summary>
        public bool Is64bitOperatingSystem => IntPtr.Size == 8;

        public DateTime ApplicationStartTime { get; }


        [JsonConverter( typeof(ConcreteTypeConverter<List<Processor>>)) ]
        public IEnumerable<IProcessor> Processor { get; private set; } = new List<IProcessor>();

        /// <summary>
        /// Queries the WMI video controllers on every read and joins their names with ", "; with no
        /// controllers it returns an empty string.
        /// </summary>
        public string GPUDevice => string.Join(", ", CIMV2.Win32_VideoControllers.GetInstances().Select(v => v.Name));

        public string CPUsDetected => string.Join(", ", Processor.Select(p => p.ProcessorType));

        public IEnumerable<IMemoryDimm> Memory { get; private set; } = new List<IMemoryDimm>();
        /// <summary>
        /// Starts as an already-faulted task, so any reader that awaits it or reads HardDrive fails
        /// until the owner assigns a real task.
        /// </summary>
        public Task<IInstanceDictionary<IHdd>> HardDriveTask { get; set; } = Task.FromException<IInstanceDictionary<IHdd>>(new Exception("Called to early"));

        [JsonConverter( typeof(ConcreteTypeConverter<List<PowerSupply>>)) ]
        public IEnumerable<IPowerSupply> PowerSupply { get; private set; } = new List<IPowerSupply>();
        public IEnumerable<IThermalZoneEventArgs> ThermalZones { get; private set; } = new List<IThermalZoneEventArgs>();
        public IEnumerable<IOdd> OpticalDrive { get; private set; } = new List<IOdd>();

        [JsonConverter( typeof(ConcreteTypeConverter<List<Battery>>)) ]
        public IEnumerable<IBattery> Battery { get; private set; } = new List<IBattery>();
        public string HardwareVersion { get; set; } = string.Empty;

        public string FirmwareVersion { get; set; } = string.Empty;

        /// <summary>
        /// The system information the program built last (one per process in the host).
        /// </summary>
        public static SystemInfo Instance { get; private set; }

        /// <summary>
        /// Each hardware list is computed once here and kept as a snapshot. Building the battery
        /// list runs WMI battery queries during construction.
        /// </summary>
        public SystemInfo(ISystemInformation systemInformation, WmiHandler wmiHandler, Smbios smbios, ITrace trace)
        {
            // Assigned before anything else. If a later step throws, Instance still points at this
            // partly built object.
            Instance = this;
            SystemInformation = systemInformation;
            Wmi = wmiHandler;
            SmbiosTable = smbios;
            // Local wall-clock time when the object is constructed, not when the process started.
            ApplicationStartTime = DateTime.Now;

            Trace = trace;

            Processor = SMBIOSProcessor;

            Memory = SMBIOSMemory;
            OpticalDrive = Wmi.OpticalDrive;
            Battery = SMBIOSBattery;
            PowerSupply = SMBIOSPowerSupply;
        }

        /// <summary>
        /// Null until SMBIOSProcessor is first read; afterwards that getter returns this same list
        /// instead of rebuilding it.
        /// </summary>
        private List<IProcessor>? processors;
        private List<IProcessor> SMBIOSProcessor
        {
            get
            {
                if (processors == null)
                {
                    processors = new List<IProcessor>();

                    foreach (Smbios.Processor p in SmbiosTable.Processors)
                    {
                        // Only collect data for populated devices/sockets.
                        if (p.IsPopulated)
                        {
                            var processor = new Processor { DeviceId = p.SocketDesignation, ProcessorType = p.ProcessorVersion, CoreCount = Convert.ToInt32(p.CoreCount), ThreadCount = Convert.ToInt32(p.ThreadCount) };
                            // When SMBIOS reports no current speed, CurrentProcessorSpeed keeps
                            // the value the Processor class starts with.
                            if (p.CurrentSpeed != null)
                            {
                                processor.CurrentProcessorSpeed = p.CurrentSpeed.Value;
                            }

                            processors.Add(processor);
                        }
                    }
                }

                return processors;
            }
        }

        private List<MemoryDimm> SMBIOSMemory
        {
            get
            {
                // A fresh list on every read. Unlike processors, nothing is cached, but the
                // constructor reads this only once.
                var memoryDimms = new List<MemoryDimm>();

                foreach (Smbios.MemoryDevice m in SmbiosTable.MemoryDevices)
                {
                    // Only collect data for populated devices/sockets.
                    MemoryDimm dimm = new MemoryDimm();

                    // A null or zero calculated size marks an empty slot, which is skipped. For
                    // example, four slots holding two modules give two entries.
                    if (m.CalculatedSize != null && m.CalculatedSize.Value != 0)
                    {
                        dimm.MemorySize = m.CalculatedSize.Value;
                        dimm.ClockSpeed = m.ClockSpeed;
                        dimm.BankLocator = m.BankLocator;
                        dimm.DeviceLocator = m.DeviceLocator;
                        dimm.Manufacturer = m.Manufacturer;
                        dimm.SerialNumber = m.SerialNumber;
                        dimm.PartNumber = m.PartNumber;

                        // MaximumMemorySpeed is set only when SMBIOS reports a speed; otherwise
                        // the MemoryDimm default remains.
                        if (m.Speed != null)
                        {
                            dimm.MaximumMemorySpeed = m.Speed.Value;
                        }

                        dimm.MemoryType = m.MemoryType;
                        dimm.TypeDetail = m.MemoryTypeDetail;

                        memoryDimms.Add(dimm);
                    }
                }

                return memoryDimms;
            }
        }

        private List<PowerSupply> SMBIOSPowerSupply
        {
            get
            {
                var powersupplies = new List<PowerSupply>();

                // The list stays empty unless the SMBIOS product id equals "869d" in any letter
                // case; for all other products no power supply entries are read.
                if (SmbiosTable.ProductId.ToLowerInvariant() != "869d")
                {
                    return powersupplies;
                }

                foreach (Smbios.PowerSupply p in SmbiosTable.PowerSupplies)
                {
                    // A nonzero PowerUnitGroup counts as redundant. The wattage goes through
                    // Convert.ToUInt32, which throws on a value outside the uint range.
                    var popupoodle = new PowerSupply
                    {
                        AssetTag = p.AssetTag,
                        DeviceName = p.DeviceName,
                        IsRedundant = p.PowerUnitGroup != 0,
                        Location = p.Location,
                        Manufacturer = p.Manufacturer,
                        Model = p.Model,
                        MaximumPowerCapacityWatts = Convert.ToUInt32(p.MaxPower),
                        Revision = p.Revision,
                        SerialNumber = p.SerialNumber
                    };

                    // The status flags are tested in this order and the first true one wins. If
                    // none is set, Status keeps the PowerSupply default.
                    if (p.Status.Ok)
                    {
                        popupoodle.Status = "Ok";
                    }
                    else if (p.Status.Unknown)
                    {
                        popupoodle.Status = "Unknown";
                    }
                    else if (p.Status.NonCritical)
                    {
                        popupoodle.Status = "Non-Critical";
                    }
                    else if (p.Status.Critical)
                    {
                        popupoodle.Status = "Critical";
                    }
                    else if (p.Status.Other)
                    {
                        popupoodle.Status = "Other";
                    }

                    popupoodle.IsPresent = p.IsPresent;

                    // Only a wide input range and a switching supply type are named. Every other
                    // range or type leaves the property at its default.
                    if (p.InputVoltageRange.WideRange)
                    {
                        popupoodle.InputVoltageRange = "Wide";
                    }

                    if (p.SupplyType.Switching)
                    {
                        popupoodle.PowerSupplyType = "Switching";
                    }

                    // A unit is kept only if it is present or belongs to a redundancy group, e.g.
                    // an absent unit with group 0 is dropped.
                    if (popupoodle.IsPresent || popupoodle.IsRedundant)
                    {
                        powersupplies.Add(popupoodle);
                    }
                }

                return powersupplies;
            }

        }

        /// <summary>
        /// Numbers SMBIOS batteries 1, 2, 3 and so on, in table order, and marks each one present.
        /// These numbers are the keys used to match WMI batteries during the merge.
        /// </summary>
        private Dictionary<int, IBattery> SMBIOSBatteryImplementation()
        {
            var batteryFromSmbios = new Dictionary<int, IBattery>();
            var batteryInstanceId = 1;
            foreach (Smbios.PortableBattery x in SmbiosTable.PortableBatteries)
            {
                var battery = new Battery()
                {
                    Location = x.Location,
                    DeviceName = x.DeviceName,
                    Manufacturer = x.Manufacturer,
                    Chemistry = x.Chemistry,
                    SerialNumber = x.SerialNumber,
                    IsPresent = true,
                    InstanceId = batteryInstanceId,
                };
                // Capacity and Voltage stay at their Battery defaults when SMBIOS gives no value.
                // The voltage is narrowed to uint by a plain cast.
                if (x.ComputedCapacity.HasValue)
                {
                    battery.Capacity = x.ComputedCapacity.Value;
                }

                if (x.DesignVoltage.HasValue)
                {
                    battery.Voltage = (uint)x.DesignVoltage.Value;
                }

                // The keys come from a counter that only increases, so Add never meets a duplicate
                // key here.
                batteryFromSmbios.Add(battery.InstanceId, battery);
                batteryInstanceId++;
            }

            return batteryFromSmbios;
        }

        /// <summary>
        /// Overwrites the descriptive fields of each WMI battery that shares an id with an SMBIOS
        /// battery, copying whatever the SMBIOS entry holds, including unset capacity or voltage.
        /// SMBIOS batteries with no WMI match are dropped. The WMI dictionary is changed in place
        /// and returned.
        /// </summary>
        private static Dictionary<int, IBattery> MergeWMIAndSMBIOSBattery(Dictionary<int, IBattery> smbiosBatteries, Dictionary<int, IBattery> wmiBatteries)
        {
            foreach (var smbiosBattery in smbiosBatteries.Values)
            {
                if (wmiBatteries.ContainsKey(smbiosBattery.InstanceId))
                {
                    wmiBatteries[smbiosBattery.InstanceId].DeviceName = smbiosBattery.DeviceName;
                    wmiBatteries[smbiosBattery.InstanceId].Location = smbiosBattery.Location;
                    wmiBatteries[smbiosBattery.InstanceId].Manufacturer = smbiosBattery.Manufacturer;
                    wmiBatteries[smbiosBattery.InstanceId].SerialNumber = smbiosBattery.SerialNumber;
                    wmiBatteries[smbiosBattery.InstanceId].Capacity = smbiosBattery.Capacity;
                    wmiBatteries[smbiosBattery.InstanceId].Voltage = smbiosBattery.Voltage;
                    wmiBatteries[smbiosBattery.InstanceId].Chemistry = smbiosBattery.Chemistry;
                }
            }
            return wmiBatteries;
        }

        /// <summary>
        /// Returns 1 when the product family is consumer, when IsPerseus is set, or when SMBIOS
        /// lists at least one battery, and 0 otherwise; it never returns a count above 1.
        /// </summary>
        private int BatteriesSupported
        {
            get
            {
                if (SystemInformation.HpProductFamily.ComputerType == HPComputerType.Consumer)
                {
                    return 1;
                }

                if (SystemInformation.IsPerseus)
                {
                    return 1;
                }

                if (SmbiosTable.PortableBatteries.Count > 0)
                {
                    return 1;
                }
                return 0;
            }
        }

        private List<IBattery> SMBIOSBattery
        {
            get
            {
                var batts = new List<IBattery>();
                // An unsupported system returns an empty list without running any WMI battery
                // query.
                if (BatteriesSupported == 0)
                {
                    return batts;
                }

                var batteryFromSmbios = SMBIOSBatteryImplementation();
                var batteryFromWmiNameplateAndStatic = Wmi.GetBatteriesFromWmi(Wmi.GetBatteryStaticData());
                var mergeBatteries = MergeWMIAndSMBIOSBattery(batteryFromSmbios, batteryFromWmiNameplateAndStatic);

                // When IsPerseus is set, only the battery with id 1 is kept, e.g. ids {1, 2}
                // become {1}.
                if (SystemInformation.IsPerseus)
                {
                    mergeBatteries = mergeBatteries
                        .Where(x => x.Key == 1)
                        .ToDictionary(x => x.Key, x => x.Value);
                }

                // Merged results win whenever any exist, so the WMI fallback below runs only when
                // the merge left nothing.
                if (mergeBatteries.Count > 0)
                {
                    return mergeBatteries.Values.ToList();
                }


                // The fallback asks WMI for the expected batteries, passing the support count,
                // which is 1 at this point because the zero case has already returned.
                var batt = Wmi.GetExpectedBatteries(BatteriesSupported);

                return batt.Values.ToList();

            }
        }

        /// <summary>
        /// True if any reported battery status shows power online; with no status entries Any gives
        /// false.
        /// </summary>
        public bool IsPowerConnected() => BatteryStatus.Get().Any(b => b.PowerOnline);

        public void SetProjectInfo(string projectStartDate, int daysInSprint)
        {
            applicationVersion.SetProjectInformation(projectStartDate, daysInSprint);
        }

        public IApplicationVersion ApplicationVersion => applicationVersion;

        private string language;

        /// <summary>
        /// The application language (an RFC 5646 tag), applied as the UI culture of the process so
        /// the texts of every assembly follow it; reads back the culture's own name.
        /// </summary>
        public string Language
        {
            // Before the first set, this returns the UI culture of the calling thread rather than
            // a stored value.
            get => language ?? System.Globalization.CultureInfo.CurrentUICulture.Name;
            set
            {
                // GetCultureInfo throws for a null or unknown name. Setting both the default and
                // the current UI culture affects new threads and the calling thread. The stored
                // name is the canonical one, e.g. "en-us" is read back as "en-US".
                var culture = System.Globalization.CultureInfo.GetCultureInfo(value);
                System.Globalization.CultureInfo.DefaultThreadCurrentUICulture = culture;
                System.Globalization.CultureInfo.CurrentUICulture = culture;
                language = culture.Name;
            }
        }

        /// <summary>
        /// The system facts under their labels in the current language, as sent over the wire.
        /// </summary>
        public Dictionary<string, string> LocalizedSystemInfo => new ToolFrameworkPackage.LocalizedSystemInfo(this, Trace).LocalizedSystem;

        private bool? isDeveloperFlag;

        private const string DEVELOPER_FLAG_FILE = "development";

        public bool IsDeveloperFlag
        {
            get
            {
                // The file check runs only once and is then cached. Example: a base directory of
                // C:\App\ becomes C:\App, so the file checked is C:\App\development.
                if (!isDeveloperFlag.HasValue)
                {
                    var exeFolder = Path.GetDirectoryName(AppContext.BaseDirectory) ?? string.Empty;
                    isDeveloperFlag = File.Exists(exeFolder + Path.DirectorySeparatorChar + DEVELOPER_FLAG_FILE);
                }

                return isDeveloperFlag.Value;
            }
        }

        /// <summary>
        /// JSON reads this property back as a NoOpTrace, whatever trace was written.
        /// </summary>
        [JsonConverter( typeof(ConcreteTypeConverter<NoOpTrace>)) ]
        public ITrace Trace { get; set; }

        public string CurrentProcessName => System.Diagnostics.Process.GetCurrentProcess().ProcessName;
        /// <summary>
        /// Falls back to the current working directory when the process path is unavailable.
        /// </summary>
        public string ExecutableFolder => Path.GetDirectoryName(Environment.ProcessPath) ?? Directory.GetCurrentDirectory();
        public string InstallationFolder => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), "IXVEVO", "IXVEVO System Information");
        public string UWPInstallationFolder => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), "WindowsApps");
        /// <summary>
        /// True when the program runs from the UWP (store) installation folder.
        /// </summary>
        public bool IsUWP => ExecutableFolder.StartsWith(UWPInstallationFolder, StringComparison.OrdinalIgnoreCase);
        public string WebView2FileName => "msedgewebview2.exe";
        /// <summary>
        /// Tool files live in the AppFiles subfolder of the fixed installation folder under Program
        /// Files.
        /// </summary>
        public string ToolBaseFolder => Path.Combine(InstallationFolder, "AppFiles");

        public Version? WebView2RuntimeVersion
        {
            get
            {
                // The try covers both the registry reads and the Version parsing, so any failure
                // here yields null.
                try
                {
                    using (var key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\EdgeUpdate\Clients\{F3017226-FE2A-4295-8BDF-00C3A9A7E4C5}"))
                    {
                        if (key != null)
                        {
                            var version = key.GetValue("pv")?.ToString() ?? string.Empty;

                            if (string.IsNullOrEmpty(version) || version == "0.0.0.0")
                            {
                                return null;
                            }

                            // A malformed version string makes the Version constructor throw,
                            // which the catch below turns into null.
                            return new Version(version);
                        }
                        else
                        {
                            using (var currentUserKey = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\EdgeUpdate\Clients\{F3017226-FE2A-4295-8BDF-00C3A9A7E4C5}"))
                            {
                                if (currentUserKey == null)
                                {
                                    return null;
                                }

                                var version = currentUserKey.GetValue("pv")?.ToString() ?? string.Empty;

                                if (string.IsNullOrEmpty(version) || version == "0.0.0.0")
                                {
                                    return null;
                                }

                                return new Version(version);
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }

        public bool IsWebView2RuntimeInstalled
        {
            // True exactly when a usable version was found under either the machine key or the
            // user key.
            get => WebView2RuntimeVersion != null;
        }
    }
}
