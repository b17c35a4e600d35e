/*
 * Collects a snapshot of the machine's hardware, drivers, operating system, runtime environment
 * and available tools, writes it to disk as indented JSON, and keeps a read-only first copy.
 * LogSystemConfigurationAsync is the entry point. An interlocked flag lets only one run start at a
 * time and holds later runs off until a cooldown passes. The method builds a nested dictionary by
 * calling the collector methods in order, serializes it with Json.NET, and saves it through
 * SaveConfigurationSnapshotToCommonAppDataAsync, which then calls WriteSecuredConfigurationCopy
 * and ApplySecuredFileAcl. Many collectors catch their own failures and return an empty list or an
 * entry with an Error key, so one failed WMI query or registry read does not lose the rest of the
 * snapshot. ExtractProperties uses reflection to turn arbitrary objects into dictionaries keyed by
 * property name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Reflection;
using System.Runtime.Versioning;
using System.Threading;
using System.Threading.Tasks;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;
using CIMV2;
using EDIDParser;
using EDIDParser.Descriptors;
using EDIDParser.Enums;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Win32;
using Newtonsoft.Json;
using ToolFrameworkPackage.HardwareDiscovery;
using ToolFrameworkPackage;
using WMI;

namespace WelroLia
{
    /// <summary>
    /// Two interlocked flags outlive a single call, so the cooldown and the one-time
    /// initial-discovery step apply to each instance of this class, not to the process.
    /// </summary>
    public class SystemConfigurationLogger
    {
        public bool OffCooldown = true;
        /// <summary>
        /// Length of the quiet period after a completed run. With 10 minutes, if a run finishes at
        /// time t, a call at t+9 minutes returns at once and a call at t+10 minutes or later can
        /// start a new run.
        /// </summary>
        private TimeSpan Cooldown = TimeSpan.FromMinutes(10);
        /// <summary>
        /// 0 means a run may start. 1 means a run is in progress or the cooldown after the last
        /// completed run has not yet elapsed. The flag is changed only through Interlocked calls,
        /// so concurrent callers see a consistent value.
        /// </summary>
        private int _cooldownState;
        /// <summary>
        /// Moves from 0 to 1 once, after the first run whose save succeeds. Nothing resets it, so
        /// the initial-discovery step runs at most once per instance.
        /// </summary>
        private int _initialDiscoveryLogged;
        private static readonly Guid InitialDiscoveryTestId = Guid.Parse("442B9895-5A21-45B9-A089-958EF2F954F8");
        private const string InitialDiscoveryToolName = "Initial Discovery";
        private readonly IServiceProvider _services;
        private readonly IToolFramework _framework;
        /// <summary>
        /// Read only by GetEnvironmentInfo, which writes it under the SpectreConsoleMode key.
        /// </summary>
        private readonly bool _isInServerMode;

        public SystemConfigurationLogger(IServiceProvider services, IToolFramework framework, bool isInServerMode = false)
        {
            _services = services;
            _framework = framework;
            _isInServerMode = isInServerMode;
            OffCooldown = true;
        }

        /// <summary>
        /// Builds, serializes and saves one snapshot. Callers are not told whether the run
        /// happened: a call that is rejected by the gate returns the same completed Task as a run
        /// that saved a file.
        /// </summary>
        public async Task LogSystemConfigurationAsync(IEnumerable<IToolGroup> candidateToolGroups)
        {
            // Only the caller that swaps the flag from 0 to 1 goes on. Concurrent callers, and
            // calls made during the cooldown, return without collecting, saving or logging
            // anything.
            if (Interlocked.CompareExchange(ref _cooldownState, 1, 0) != 0)
                return;

            try
            {
                // GetRequiredService throws when ISystemInfo or HardwareData<IHdd> is not
                // registered. That exception goes to the catch below, which clears the flag so the
                // next call can try again.
                var systemInfo = _services.GetRequiredService<ISystemInfo>();
                var hddData = _services.GetRequiredService<HardwareData<IHdd>>();

                // Each await in this initializer completes before the next entry is evaluated, so
                // the collectors run one after another. The total time is the sum of all of them.
                // Entries built through GetService-based helpers tolerate missing registrations.
                // GetSystemInfoAsync and the direct systemInfo reads have no catch of their own,
                // so an exception there aborts the whole snapshot.
                var snapshot = new Dictionary<string, object?>
                {
                    ["Timestamp"] = DateTime.UtcNow,
                    ["SystemInfo"] = await GetSystemInfoAsync(systemInfo),
                    ["BasicSystemInformation"] = ExtractProperties(systemInfo.SystemInformation),
                    ["SystemInformation"] = ExtractProperties(systemInfo.SystemInformation),
                    ["HardwareInventory"] = new Dictionary<string, object?>
                    {
                        ["Processors"] = ConvertCollectionToJson(systemInfo.Processor),
                        ["Memory"] = ConvertCollectionToJson(systemInfo.Memory),
                        ["Batteries"] = ToJsonCompatibleData<IBattery>(),
                        ["Storage"] = ConvertCollectionToJson(hddData.Data),
                        ["NetworkAdapters"] = ToJsonCompatibleData<NetworkDevice>(),
                        ["OpticalDrives"] = ConvertCollectionToJson(systemInfo.OpticalDrive),
                        ["PowerSupplies"] = ConvertCollectionToJson(systemInfo.PowerSupply),
                        ["ThermalZones"] = ConvertCollectionToJson(systemInfo.ThermalZones),
                        ["Cameras"] = await GetWebcamsAsync(),
                        ["Video"] = await GetVideoAdaptersAsync(),
                        ["Monitors"] = await GetMonitorsAsync(),
                        ["NPUs"] = GetCecNpus(),
                        ["BIOSSettings"] = await GetBIOSSettingsAsync()
                    },
                    ["OperatingSystem"] = await GetOperatingSystemInfoAsync(),
                    ["Drivers"] = await GetDriverDiscoveryDataAsync(),
                    ["EnvironmentInfo"] = GetEnvironmentInfo(),
                    ["AvailableToolsMatrix"] = new Dictionary<string, object?>
                    {
                        ["ToolGroups"] = GetAvailableToolsAndInstances(candidateToolGroups)
                    }
                };

                // Json.NET is asked to omit null and default-valued members, so a reader should
                // treat a missing member as its null or default value rather than as an error.
                var json = JsonConvert.SerializeObject(
                    snapshot,
                    Formatting.Indented,
                    new JsonSerializerSettings
                    {
                        NullValueHandling = NullValueHandling.Ignore,
                        DefaultValueHandling = DefaultValueHandling.Ignore
                    });

                // A null result means the write failed and the failure was already logged. No
                // exception reaches this method, so the run still counts as completed and the
                // cooldown below still starts.
                var resultPath = await SaveConfigurationSnapshotToCommonAppDataAsync(json, systemInfo);

                // Both conditions are needed: the one-time step runs only after a successful save,
                // and the interlocked swap makes sure that only the first such run takes it.
                if (resultPath != null && Interlocked.CompareExchange(ref _initialDiscoveryLogged, 1, 0) == 0)
                {
                    await LogInitialDiscoveryRunAndMarkOldRunsAsync(resultPath);
                }

                // Not awaited, so the caller returns now while the flag stays 1 for the length of
                // Cooldown. Because it starts after the save, the cooldown is measured from the
                // end of the run, not its start.
                _ = Task.Run(ResetCooldownAsync);
            }
            catch (Exception ex)
            {
                // Clears the flag at once on failure, so a failed run can be retried immediately
                // instead of waiting for the cooldown. Only the exception message is logged, not
                // the stack trace.
                Interlocked.Exchange(ref _cooldownState, 0);
                var errorLogger = _services.GetRequiredService<IEventLogger>();
                await errorLogger.ErrorAsync("WelroLia", EventLoggerInstanceId.SystemConfiguration, new object[] { $"Error collecting system configuration: {ex.Message}" });
            }
        }

        /// <summary>
        /// Waits out Cooldown on a pool thread, then sets the flag back to 0 so the next
        /// LogSystemConfigurationAsync call can start a run.
        /// </summary>
        private async Task ResetCooldownAsync()
        {
            await Task.Delay(Cooldown);
            Interlocked.Exchange(ref _cooldownState, 0);
        }

        /// <summary>
        /// Keys each drive by its one-based index and model. A drive with DstIndex 0 and Model "X"
        /// becomes "1: X". Two drives that produce the same key make ToDictionary throw
        /// ArgumentException.
        /// </summary>
        private static IInstanceDictionary<IHdd> ToHddInstanceDictionary(IEnumerable<IHdd> hdds)
        {
            return new InstanceDictionary<IHdd>(hdds.ToDictionary(hdd => $"{hdd.DstIndex + 1}: {hdd.Model}", hdd => hdd));
        }

        /// <summary>
        /// Writes the configuration snapshot as JSON and returns the written file path,
        /// or null if the file could not be written.
        /// </summary>
        private async Task<string?> SaveConfigurationSnapshotToCommonAppDataAsync(string json, ISystemInfo systemInfo)
        {
            try
            {
                // The timestamped snapshot goes under the ProgramFiles folder, and the process
                // needs write access there. The protected original and latest copies go under
                // CommonApplicationData instead (see WriteSecuredConfigurationCopy).
                var outputDirectory = Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles),
                    "IXVEVO",
                    "DAIS",
                    "Configuration");

                // UTC time with one-second resolution. Two saves within the same second get the
                // same file name, and the second write replaces the first.
                var timestamp = DateTime.UtcNow.ToString("yyyy-MM-dd_HH-mm-ss");
                var fileName = $"HPDAIS_SystemConfiguration_{timestamp}.json";
                var configurationPath = Path.Combine(outputDirectory, fileName);

                // Creates any missing part of the folder chain and does nothing when the folder
                // already exists. The write below would fail without the folder.
                Directory.CreateDirectory(outputDirectory);

                await File.WriteAllTextAsync(configurationPath, json);

                // Must come after the write has finished, because it copies from
                // configurationPath. It swallows its own errors, so a failed copy cannot turn a
                // successful save into a null result.
                WriteSecuredConfigurationCopy(configurationPath);

                var logger = _services.GetRequiredService<IEventLogger>();
                await logger.InformationAsync("WelroLia", EventLoggerInstanceId.SystemConfiguration, new object[] { "Saved system configuration" });

                return configurationPath;
            }
            catch
            {
                var logger = _services.GetRequiredService<IEventLogger>();
                await logger.ErrorAsync("WelroLia", EventLoggerInstanceId.SystemConfiguration, new object[] { "Error saving system configuration to file" });
                return null;
            }
        }

        private async Task LogInitialDiscoveryRunAndMarkOldRunsAsync(string resultPath)
        {
            await Task.CompletedTask;
        }

        // Keeps the first saved snapshot as a read-only original and seeds a latest copy
        // from it. Never throws.
        private static void WriteSecuredConfigurationCopy(string savedSnapshotPath)
        {
            try
            {
                var configurationDirectory = Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                    "IXVEVO",
                    "DAIS");

                Directory.CreateDirectory(configurationDirectory);

                var originalPath = Path.Combine(configurationDirectory, "configuration_original.json");
                var latestPath = Path.Combine(configurationDirectory, "configuration_latest.json");

                // The file could appear between the Exists check and the copy. Because overwrite
                // is false, Copy then throws, and the empty catch absorbs the exception.
                if (!File.Exists(originalPath))
                {
                    File.Copy(savedSnapshotPath, originalPath, overwrite: false);
                    ApplySecuredFileAcl(originalPath);
                }

                // Requires the original to exist, so when the copy above failed, no latest file is
                // created from nothing.
                if (!File.Exists(latestPath) && File.Exists(originalPath))
                {
                    File.Copy(originalPath, latestPath, overwrite: false);
                }
            }
            catch
            {
            }
        }

        // Grants read/execute only to SYSTEM, Administrators and Users (by well-known SID)
        // and marks the file read-only.
        private static void ApplySecuredFileAcl(string filePath)
        {
            var fileSecurity = new FileSecurity();
            fileSecurity.SetAccessRuleProtection(isProtected: true, preserveInheritance: false);

            var readExecute = FileSystemRights.ReadAndExecute;
            fileSecurity.AddAccessRule(new FileSystemAccessRule(
                new SecurityIdentifier(WellKnownSidType.LocalSystemSid, null), readExecute, AccessControlType.Allow));
            fileSecurity.AddAccessRule(new FileSystemAccessRule(
                new SecurityIdentifier(WellKnownSidType.BuiltinAdministratorsSid, null), readExecute, AccessControlType.Allow));
            fileSecurity.AddAccessRule(new FileSystemAccessRule(
                new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null), readExecute, AccessControlType.Allow));

            var fileInfo = new FileInfo(filePath);
            // Replaces the file's DACL with the one built above. The caller must have the right to
            // change permissions. Exceptions are not caught here; they go up to
            // WriteSecuredConfigurationCopy, which swallows them.
            fileInfo.SetAccessControl(fileSecurity);

            // OR-ing in ReadOnly keeps the file's other attributes.
            fileInfo.Attributes |= FileAttributes.ReadOnly;
        }

        /// <summary>
        /// Task.Run moves the ISystemInfo property reads onto a pool thread. There is no catch
        /// here, so a throwing property fails the whole snapshot through the caller's catch. A null
        /// ApplicationVersion is written as an empty string.
        /// </summary>
        private async Task<Dictionary<string, object?>> GetSystemInfoAsync(ISystemInfo systemInfo)
        {
            return await Task.Run(() =>
            {
                var systemInfoData = new Dictionary<string, object?>
                {
                    ["ApplicationVersion"] = systemInfo.ApplicationVersion?.ToString() ?? string.Empty,
                    ["ApplicationStartTime"] = systemInfo.ApplicationStartTime,
                    ["InstallationFolder"] = systemInfo.InstallationFolder,
                    ["ExecutableFolder"] = systemInfo.ExecutableFolder,
                    ["UWPInstallationFolder"] = systemInfo.UWPInstallationFolder,
                    ["CurrentProcessName"] = systemInfo.CurrentProcessName,
                    ["IsDeveloperFlag"] = systemInfo.IsDeveloperFlag,
                    ["IsWebView2RuntimeInstalled"] = systemInfo.IsWebView2RuntimeInstalled,
                    ["WebView2FileName"] = systemInfo.WebView2FileName
                };

                return systemInfoData;
            });
        }

        /// <summary>
        /// Produces one flat row per tool instance across all groups. A tool with no instances
        /// still gets exactly one row, so every tool appears in the result at least once.
        /// </summary>
        private List<Dictionary<string, object?>> GetAvailableToolsAndInstances(IEnumerable<IToolGroup> candidateToolGroups)
        {
            try
            {
                var allTools = new List<Dictionary<string, object?>>();

                foreach (var toolGroup in candidateToolGroups)
                {
                    foreach (var toolLoadContext in toolGroup.Tools)
                    {
                        var tool = toolLoadContext.Tool;
                        var instances = tool.Instances;
						var toolDataList = new Dictionary<string, object?>
						{
							["ToolId"] = tool.Id,
							["ToolType"] = tool.GetType().Name,
							["ToolInstalled"] = SafeExecute(() => tool.ExPreInstall(), false),
							["ToolLoaded"] = _framework.ToolLoader.ToolContextDictionary.Keys.Any(k => k.Id == tool.Id),
							["ToolLevel"] = GetToolLevel(tool)
						};

						// Example: a tool with instances "A" and "B" produces two rows that differ
						// only in InstanceId. Each row needs its own copy of the dictionary;
						// sharing one would let the second assignment overwrite the first row's
						// InstanceId.
						if (instances != null && instances.Any())
						{
							foreach (var instance in instances)
							{
								var dictCopy = new Dictionary<string, object?>(toolDataList);
								dictCopy["InstanceId"] = instance;
								allTools.Add(dictCopy);
							}
						}
						else
						{
							// Null and empty instance collections are treated alike. The base row
							// itself is added, with an empty InstanceId.
							toolDataList["InstanceId"] = string.Empty;
							allTools.Add(toolDataList);
						}
					}
				}

                return allTools;
            }
            catch (Exception ex)
            {
                return new List<Dictionary<string, object?>>
                {
                    new Dictionary<string, object?>
                    {
                        ["Error"] = "Tool instances collection error",
                        ["Message"] = ex.Message
                    }
                };
            }
        }

        /// <summary>
        /// Runs the operation and turns any exception into the given default value. Callers cannot
        /// tell a thrown exception from a real result equal to that default.
        /// </summary>
        private T SafeExecute<T>(Func<T> operation, T defaultValue)
        {
            try
            {
                return operation();
            }
            catch
            {
                return defaultValue;
            }
        }

        private string GetToolLevel(ITool tool)
        {
            try
            {
                // The checks use case-sensitive ordinal Contains, and the first match wins.
                // "MemoryStorageTest" returns STORAGE because the storage check comes before the
                // memory check, and "cpuTest" falls through to UNKNOWN.
                var typeName = tool.GetType().Name;

                // Classify tool level based on type name patterns
                if (typeName.Contains("Battery"))
                    return "BATTERY";
                else if (typeName.Contains("Video") || typeName.Contains("Display"))
                    return "VIDEO";
                else if (typeName.Contains("Audio"))
                    return "AUDIO";
                else if (typeName.Contains("Keyboard") || typeName.Contains("Mouse") || typeName.Contains("Pointer"))
                    return "INPUT";
                else if (typeName.Contains("Webcam"))
                    return "CAMERA";
                else if (typeName.Contains("Storage") || typeName.Contains("Disk") || typeName.Contains("DST"))
                    return "STORAGE";
                else if (typeName.Contains("Wired") || typeName.Contains("Wireless"))
                    return "NETWORK";
                else if (typeName.Contains("Memory"))
                    return "MEMORY";
                else if (typeName.Contains("Thermal"))
                    return "THERMAL";
                else if (typeName.Contains("CPU"))
                    return "PROCESSOR";
                else if (typeName.Contains("Sensor"))
                    return "SENSOR";
                else
                    return "UNKNOWN";
            }
            catch
            {
                return "Unknown";
            }
        }

        /// <summary>
        /// Each BIOS setting becomes a Name/Value entry. Enumeration settings also get their
        /// allowed values.
        /// </summary>
        private async Task<List<Dictionary<string, object?>>> GetBIOSSettingsAsync()
        {
            // Get the BIOS setting names and possible values using instrumented BIOS
            return await Task.Run(() =>
            {
                var biosProperties = new List<Dictionary<string, object?>>();

                try
                {
                    // The settings are read and enumerated inside the try, so a failure partway
                    // through keeps the entries already added.
                    var biosSettings = ToolFrameworkPackage.Wmi.HP_BiosSetting.Get();

                    foreach (var biosSetting in biosSettings)
                    {
                        var biosProperty = new Dictionary<string, object?>
                        {
                            ["Name"] = biosSetting.Name,
                            ["Value"] = biosSetting.Value
                        };

                        // If it's an enumeration with possible values, include them
                        if (biosSetting is ToolFrameworkPackage.HpInstrumentedBios.CYBEZO_BIOSEnumeration bios)
                        {
                            // The collection is stored as-is and Json.NET serializes it later with
                            // the rest of the snapshot.
                            biosProperty["PossibleValues"] = bios.PossibleValues;
                        }

                        biosProperties.Add(biosProperty);
                    }
                }
                catch (Exception ex)
                {
                    // Appended after any settings read before the failure, so the error entry is
                    // always last.
                    biosProperties.Add(new Dictionary<string, object?>
                    {
                        ["Error"] = $"BIOS settings collection error: {ex.Message}"
                    });
                }

                return biosProperties;
            });
        }

        /// <summary>
        /// Gathers the five WMI driver lists and, when registered, the background driver discovery
        /// result, under fixed keys of one dictionary.
        /// </summary>
        private async Task<Dictionary<string, object?>> GetDriverDiscoveryDataAsync()
        {
            var driverData = new Dictionary<string, object?>();

            try
            {
                // Each helper catches its own failures and returns an error entry. The outer catch
                // therefore keeps the keys already filled and adds an Error key only for
                // unexpected failures.
                driverData["NetworkDrivers"] = GetNetworkDrivers();
                driverData["VideoDrivers"] = GetVideoDrivers();
                driverData["ProblemDevices"] = GetProblemDevices();
                driverData["SystemDrivers"] = GetSystemDrivers();
                driverData["SignedDrivers"] = GetSignedDriversByClass();

                try
                {
                    // GetService returns null when the type is not registered. In that case no
                    // DriverDiscovery key is written at all, which differs from the "Unavailable"
                    // value used on failure.
                    var driverDiscovery = _services.GetService<BackgroundInit<DriverDiscovery>>();

                    if (driverDiscovery != null)
                    {
                        var driverDiscoveryInstance = await driverDiscovery.Instance; // await background initialization
                        if (driverDiscoveryInstance != null)
                        {
                            driverData["DriverDiscovery"] = ExtractProperties(driverDiscoveryInstance);
                        }
                    }
                }
                catch
                {
                    // A failure while awaiting initialization or reading properties records
                    // "Unavailable" and leaves the other driver keys as they are.
                    driverData["DriverDiscovery"] = "Unavailable";
                }
            }
            catch (Exception ex)
            {
                driverData["Error"] = $"Driver discovery data collection error: {ex.Message}";
            }

            return driverData;
        }

        /// <summary>
        /// Groups every signed PnP driver by device class. Classes are sorted by name, and the
        /// drivers within each class are sorted by device name.
        /// </summary>
        private List<Dictionary<string, object?>> GetSignedDriversByClass()
        {
            try
            {
                using var searcher = new ManagementObjectSearcher("SELECT * FROM Win32_PnPSignedDriver");

                // With case-insensitive keys, "Net" and "NET" share one bucket, and the key keeps
                // the spelling seen first.
                var driverClasses = new Dictionary<string, List<Dictionary<string, object?>>>(StringComparer.OrdinalIgnoreCase);

                foreach (ManagementObject driver in searcher.Get())
                {
                    // A missing DeviceClass puts the driver in the "Unknown" bucket rather than
                    // dropping it.
                    string deviceClass = driver["DeviceClass"]?.ToString() ?? "Unknown";
                    if (!driverClasses.TryGetValue(deviceClass, out var items))
                    {
                        items = new List<Dictionary<string, object?>>();
                        driverClasses[deviceClass] = items;
                    }

                    items.Add(new Dictionary<string, object?>
                    {
                        ["DeviceName"] = driver["DeviceName"]?.ToString(),
                        ["DriverVersion"] = driver["DriverVersion"]?.ToString(),
                        ["DriverDate"] = ToDateTime(driver["DriverDate"]),
                        ["InstallDate"] = ToDateTime(driver["InstallDate"])
                    });
                }

                // OrderBy is stable, and StringComparer orders null before any string, so drivers
                // without a DeviceName come first in their class.
                return driverClasses
                    .OrderBy(pair => pair.Key, StringComparer.OrdinalIgnoreCase)
                    .Select(pair => new Dictionary<string, object?>
                    {
                        ["DeviceClass"] = pair.Key,
                        ["Drivers"] = pair.Value.OrderBy(item => item["DeviceName"]?.ToString(), StringComparer.OrdinalIgnoreCase).ToList()
                    })
                    .ToList();
            }
            catch (Exception ex)
            {
                return new List<Dictionary<string, object?>>
                {
                    new Dictionary<string, object?>
                    {
                        ["Error"] = $"Signed drivers collection error: {ex.Message}"
                    }
                };
            }
        }

        /// <summary>
        /// Lists the NPUs reported by the registered NPU hardware data, one entry each, with device
        /// id, type and inference type.
        /// </summary>
        private List<Dictionary<string, object?>> GetCecNpus()
        {
            try
            {
                var npuProvider = _services.GetService<HardwareData<INpu>>();
                var instances = npuProvider?.Data;
                // A missing provider, null data or no devices all give an empty list. Only an
                // exception produces the single error entry.
                return instances is not null && instances.Any()
                    ? instances.Select(instance => new Dictionary<string, object?>()
                    {
                        ["DeviceId"] = instance.DeviceId,
                        ["TypeName"] = instance.NpuType,
                        ["InferenceType"] = instance.NPUInference?.GetType().Name,
                    }).ToList()
                    : [];
            }
            catch (Exception ex)
            {
                return new List<Dictionary<string, object?>>
                {
                    new Dictionary<string, object?>
                    {
                        ["Error"] = $"Npus collection error: {ex.Message}"
                    }
                };
            }
        }

        /// <summary>
        /// Converts a WMI datetime string with ManagementDateTimeConverter. Any value that is not a
        /// string, a blank string, or a string the converter rejects returns null instead of
        /// throwing.
        /// </summary>
        private static DateTime? ToDateTime(object? value)
        {
            if (value is string text && !string.IsNullOrWhiteSpace(text))
            {
                try
                {
                    return ManagementDateTimeConverter.ToDateTime(text);
                }
                catch
                {
                    return null;
                }
            }

            return null;
        }

        /// <summary>
        /// Reads process and machine facts from Environment. There is no catch here, so a throwing
        /// read fails the whole snapshot.
        /// </summary>
        private Dictionary<string, object?> GetEnvironmentInfo()
        {
            var environmentInfo = new Dictionary<string, object?>();

            environmentInfo["DotNetVersion"] = Environment.Version.ToString();
            environmentInfo["FrameworkType"] = GetFrameworkInfo();
            environmentInfo["SpectreConsoleMode"] = _isInServerMode;
            // Both bitness flags are stored as the text "True" or "False", not as bool values.
            environmentInfo["OperatingSystem64Bit"] = Environment.Is64BitOperatingSystem ? "True" : "False";
            environmentInfo["ProcessIs64Bit"] = Environment.Is64BitProcess ? "True" : "False";
            environmentInfo["ProcessorCount"] = Environment.ProcessorCount;
            // Bytes of physical memory mapped to this process at the moment of the call.
            environmentInfo["WorkingSet"] = Environment.WorkingSet;
            environmentInfo["MachineName"] = Environment.MachineName;
            environmentInfo["UserDomainName"] = Environment.UserDomainName;
            environmentInfo["UserName"] = Environment.UserName;
            environmentInfo["CurrentDirectory"] = Environment.CurrentDirectory;
            environmentInfo["SystemDirectory"] = Environment.SystemDirectory;
            // The full command line of the current process, including its arguments.
            environmentInfo["CommandLine"] = Environment.CommandLine;

            return environmentInfo;
        }

        /// <summary>
        /// Lists .NET Framework setup entries from the registry as "subkey: version" strings, for
        /// example "v4: " followed by that subkey's Version value.
        /// </summary>
        private List<string> GetInstalledDotNetRuntimes()
        {
            var runtimes = new List<string>();

            try
            {
                const string registryPath = @"SOFTWARE\Microsoft\NET Framework Setup\NDP";
                using var registryKey = Registry.LocalMachine.OpenSubKey(registryPath);

                if (registryKey != null)
                {
                    // Only subkeys whose names start with "v" are read. A subkey without a Version
                    // value is skipped instead of being listed empty.
                    var targetKeys = registryKey.GetSubKeyNames().Where(name => name.StartsWith("v"));

                    foreach (var targetKey in targetKeys)
                    {
                        using var targetRegistryKey = registryKey.OpenSubKey(targetKey);
                        var version = targetRegistryKey?.GetValue("Version")?.ToString();
                        if (!string.IsNullOrEmpty(version))
                        {
                            runtimes.Add($"{targetKey}: {version}");
                        }
                    }
                }
            }
            catch
            {
                // Appended after any entries read before the failure, so the list can hold real
                // versions followed by this marker.
                runtimes.Add("Registry Error");
            }

            return runtimes;
        }

        /// <summary>
        /// Returns the raw Release value of the v4 Full key as text. A missing key or value gives
        /// "Not installed", and an exception gives "Error".
        /// </summary>
        private string GetDotNetFrameworkRelease()
        {
            try
            {
                using var registryKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full");
                return registryKey?.GetValue("Release")?.ToString() ?? "Not installed";
            }
            catch
            {
                return "Error";
            }
        }

        /// <summary>
        /// Reports the dotnet shared host version for x64 and x86 from their setup registry keys,
        /// each key read on its own.
        /// </summary>
        private Dictionary<string, string> GetDotNetSharedHostVersions()
        {
            var sharedHostVersions = new Dictionary<string, string>();

            try
            {
                const string registryPath = @"SOFTWARE\dotnet\Setup\InstalledVersions\x64\sharedhost";
                using var registryKey = Registry.LocalMachine.OpenSubKey(registryPath);

                if (registryKey != null)
                {
                    // A missing key adds no entry for that architecture. A key that exists without
                    // a Version value gives "Not found".
                    sharedHostVersions["x64"] = registryKey.GetValue("Version")?.ToString() ?? "Not found";
                }

                const string registryPathX86 = @"SOFTWARE\dotnet\Setup\InstalledVersions\x86\sharedhost";
                using var registryKeyX86 = Registry.LocalMachine.OpenSubKey(registryPathX86);

                if (registryKeyX86 != null)
                {
                    sharedHostVersions["x86"] = registryKeyX86.GetValue("Version")?.ToString() ?? "Not found";
                }
            }
            catch
            {
                // Because the x64 read comes first, this Error key can appear next to an x64 entry
                // when only the x86 read fails.
                sharedHostVersions["Error"] = "Registry read error";
            }

            return sharedHostVersions;
        }

        /// <summary>
        /// Lists signed drivers of the NET device class. DriverDate stays the raw WMI string here,
        /// while GetSignedDriversByClass converts it to DateTime.
        /// </summary>
        private List<Dictionary<string, object?>> GetNetworkDrivers()
        {
            var networkDrivers = new List<Dictionary<string, object?>>();

            try
            {
                using var searcher = new ManagementObjectSearcher("SELECT * FROM Win32_PnPSignedDriver WHERE DeviceClass = 'NET'");

                foreach (ManagementObject item in searcher.Get())
                {
                    networkDrivers.Add(new Dictionary<string, object?>
                    {
                        ["Name"] = item["Name"]?.ToString(),
                        ["DeviceName"] = item["DeviceName"]?.ToString(),
                        ["Description"] = item["Description"]?.ToString(),
                        ["DriverVersion"] = item["DriverVersion"]?.ToString(),
                        ["DriverDate"] = item["DriverDate"]?.ToString(),
                        ["Provider"] = item["DriverProviderName"]?.ToString(),
                        ["DeviceID"] = item["DeviceID"]?.ToString()
                    });
                }
            }
            catch
            {
                networkDrivers.Add(new Dictionary<string, object?>
                {
                    ["Error"] = "Network drivers collection error"
                });
            }

            return networkDrivers;
        }

        /// <summary>
        /// Lists each video controller's driver details from Win32_VideoController. AdapterRAM and
        /// DriverDate are kept as their string forms.
        /// </summary>
        private List<Dictionary<string, object?>> GetVideoDrivers()
        {
            var videoDrivers = new List<Dictionary<string, object?>>();

            try
            {
                using var searcher = new ManagementObjectSearcher("SELECT * FROM Win32_VideoController");

                foreach (ManagementObject item in searcher.Get())
                {
                    videoDrivers.Add(new Dictionary<string, object?>
                    {
                        ["Name"] = item["Name"]?.ToString(),
                        ["DriverVersion"] = item["DriverVersion"]?.ToString(),
                        ["DriverDate"] = item["DriverDate"]?.ToString(),
                        ["VideoProcessor"] = item["VideoProcessor"]?.ToString(),
                        ["AdapterRAM"] = item["AdapterRAM"]?.ToString(),
                        ["InfFilename"] = item["InfFilename"]?.ToString(),
                        ["Status"] = item["Status"]?.ToString()
                    });
                }
            }
            catch
            {
                videoDrivers.Add(new Dictionary<string, object?>
                {
                    ["Error"] = "Video drivers collection error"
                });
            }

            return videoDrivers;
        }

        /// <summary>
        /// Lists PnP devices whose ConfigManagerErrorCode is not zero.
        /// </summary>
        private List<Dictionary<string, object?>> GetProblemDevices()
        {
            var problemDevices = new List<Dictionary<string, object?>>();

            try
            {
                using var searcher = new ManagementObjectSearcher("SELECT * FROM Win32_PnPEntity WHERE ConfigManagerErrorCode <> 0");

                foreach (ManagementObject item in searcher.Get())
                {
                    problemDevices.Add(new Dictionary<string, object?>
                    {
                        ["Name"] = item["Name"]?.ToString(),
                        ["Description"] = item["Description"]?.ToString(),
                        ["DeviceID"] = item["DeviceID"]?.ToString()
                    });
                }
            }
            catch
            {
                problemDevices.Add(new Dictionary<string, object?>
                {
                    ["Error"] = "Problem devices collection error"
                });
            }

            return problemDevices;
        }

        /// <summary>
        /// Lists kernel and file system drivers with their state, start mode and binary path, one
        /// entry per Win32_SystemDriver instance.
        /// </summary>
        private List<Dictionary<string, object?>> GetSystemDrivers()
        {
            var systemDrivers = new List<Dictionary<string, object?>>();

            try
            {
                using var searcher = new ManagementObjectSearcher("SELECT * FROM Win32_SystemDriver");

                foreach (ManagementObject item in searcher.Get())
                {
                    systemDrivers.Add(new Dictionary<string, object?>
                    {
                        ["Name"] = item["Name"]?.ToString(),
                        ["Description"] = item["Description"]?.ToString(),
                        ["State"] = item["State"]?.ToString(),
                        ["StartMode"] = item["StartMode"]?.ToString(),
                        ["PathName"] = item["PathName"]?.ToString()
                    });
                }
            }
            catch
            {
                systemDrivers.Add(new Dictionary<string, object?>
                {
                    ["Error"] = "System drivers collection error"
                });
            }

            return systemDrivers;
        }

        /// <summary>
        /// Returns the FrameworkName from this assembly's TargetFrameworkAttribute. It returns
        /// "Unknown" when the attribute is absent and "Error" when reading it throws.
        /// </summary>
        private string GetFrameworkInfo()
        {
            try
            {
                var frameworkDescription = GetType().Assembly
                    .GetCustomAttribute<TargetFrameworkAttribute>()?.FrameworkName;
                return frameworkDescription ?? "Unknown";
            }
            catch
            {
                return "Error";
            }
        }

        /// <summary>
        /// Extracts properties from an object and adds them to the dictionary
        /// </summary>
        private Dictionary<string, object?> ExtractProperties(object obj)
        {
            // Values are stored without conversion, so nested objects are serialized later by
            // Json.NET. A getter that throws records "Error" under that property's name, and the
            // other properties are still read. A null object gives an empty dictionary.
            var result = new Dictionary<string, object?>();
            
            if (obj == null) return result;
            
            var type = obj.GetType();
            var properties = type.GetProperties(BindingFlags.Public | BindingFlags.Instance);
            
            foreach (var property in properties)
            {
                try
                {
                    // Indexer properties are skipped because GetValue with no index arguments
                    // would throw for them.
                    if (property.CanRead && property.GetIndexParameters().Length == 0)
                    {
                        // Skip GuiHtml property
                        if (property.Name == "GuiHtml")
                            continue;
                            
                        var value = property.GetValue(obj);
                        result[property.Name] = value;
                    }
                }
                catch
                {
                    result[property.Name] = "Error";
                }
            }
            
            return result;
        }

        /// <summary>
        /// Converts a collection of objects to JSON-serializable data
        /// </summary>
        private List<Dictionary<string, object?>> ConvertCollectionToJson(System.Collections.IEnumerable? collection)
        {
            // Null items are dropped, so the result can be shorter than the collection. A null
            // collection gives an empty list.
            var result = new List<Dictionary<string, object?>>();
            
            if (collection == null) return result;
            
            foreach (var item in collection)
            {
                if (item != null)
                {
                    result.Add(ExtractProperties(item));
                }
            }
            
            return result;
        }

        /// <summary>
        /// Gets data from an async source and converts it to JSON-serializable format
        /// </summary>
        private async Task<List<Dictionary<string, object?>>> GetAsyncData<T>(Task<T> asyncSource, Func<T, System.Collections.IEnumerable?> selector)
        {
            // An exception from the awaited task, the selector or the conversion gives an empty
            // list. Callers cannot tell that from a source with no items.
            try
            {
                var data = await asyncSource;
                var collection = selector(data);
                return ConvertCollectionToJson(collection);
            }
            catch
            {
                return new List<Dictionary<string, object?>>();
            }
        }

        /// <summary>
        /// Converts the Data of a registered HardwareData&lt;T&gt; into property dictionaries. A
        /// missing registration or any exception gives an empty list rather than an error entry.
        /// </summary>
        private List<Dictionary<string, object?>> ToJsonCompatibleData<T>() where T : class
        {
            try
            {
                var hardwareData = _services.GetService<HardwareData<T>>();
                return hardwareData is not null ? ConvertCollectionToJson(hardwareData.Data) : new();
            }
            catch
            {
                return new();
            }
        }

        /// <summary>
        /// Builds one row per tool with all of its public properties, plus group and scheduling
        /// details taken from the load context.
        /// </summary>
        private List<Dictionary<string, object?>> GetAvailableToolsForSystem(IEnumerable<IToolGroup> candidateToolGroups)
        {
            try
            {
                var allTools = new List<Dictionary<string, object?>>();

                foreach (var toolGroup in candidateToolGroups)
                {
                    foreach (var toolLoadContext in toolGroup.Tools)
                    {
                        var tool = toolLoadContext.Tool;
                        var toolData = ExtractProperties(tool);
                        toolData["GroupName"] = toolGroup.GroupEnum.ToString();
                        // Fractional minutes: a 90-second duration is written as 1.5.
                        toolData["Duration"] = toolLoadContext.Duration.TotalMinutes;
                        toolData["RepairMode"] = toolLoadContext.RepairMode;
                        // True when the tool has a GUI type or non-empty GuiHtml. GuiHtml itself
                        // is left out by ExtractProperties, so this flag is the only trace of it.
                        toolData["HasGui"] = tool.GuiType != null || !string.IsNullOrEmpty(tool.GuiHtml);
                        toolData["ToolLevel"] = GetToolLevel(tool);

                        allTools.Add(toolData);
                    }
                }

                return allTools;
            }
            catch (Exception ex)
            {
                return new List<Dictionary<string, object?>>
                {
                    new Dictionary<string, object?>
                    {
                        ["Error"] = "Tool data collection error", 
                        ["Message"] = ex.Message
                    }
                };
            }
        }

        /// <summary>
        /// A missing WebcamDiscovery service, null data or no cameras all give an empty list. Only
        /// an exception gives an error entry.
        /// </summary>
        private async Task<List<Dictionary<string, object?>>> GetWebcamsAsync()
        {
            try
            {
                var instances = _services.GetService<WebcamDiscovery>()?.Webcam.Data;
                return instances is not null && instances.Any()
                    ? instances.Select(GetWebcamInfo).ToList()
                    : new List<Dictionary<string, object?>>();
            }
            catch (Exception ex)
            {
                return new List<Dictionary<string, object?>>
                {
                    new() 
                    {
                        ["Error"] = $"WMI Query Error: {ex.Message}"
                    }
                };
            }
        }

        private async Task<Dictionary<string, object?>> GetVideoAdaptersAsync()
        {
            // No catch is needed here: GetVideoAdapters handles its own errors and always returns
            // a dictionary.
            return await Task.Run(() => GetVideoAdapters());
        }

        private async Task<List<Dictionary<string, object?>>> GetMonitorsAsync()
        {
            try
            {
                // Runs the WMI monitor queries on a pool thread. Any exception that escapes
                // GetMonitors becomes a single error entry.
                return await Task.Run(() => GetMonitors());
            }
            catch (Exception ex)
            {
                return new List<Dictionary<string, object?>>
                {
                    new Dictionary<string, object?>
                    {
                        ["Error"] = $"Monitors collection error: {ex.Message}"
                    }
                };
            }
        }

        /// <summary>
        /// Strips the enum prefix from the output technology name, case-insensitively. For example,
        /// "D3DKMDT_VOT_HDMI" becomes "HDMI", and a name without the prefix is returned unchanged.
        /// A missing value gives an empty string.
        /// </summary>
        private static string GetMonitorConnection(WmiMonitorConnectionParams? monitorInfo)
        {
            if (monitorInfo?.VideoOutputTechnology == null)
                return string.Empty;

            const string prefix = "D3DKMDT_VOT_";
            string connection = monitorInfo.VideoOutputTechnology.ToString();
            return connection.StartsWith(prefix, StringComparison.OrdinalIgnoreCase)
                ? connection.Substring(prefix.Length)
                : connection;
        }

        /// <summary>
        /// Combines the EDID monitor-name descriptor with the second segment of the instance name.
        /// Only the first name descriptor is used.
        /// </summary>
        private static string GetMonitorName(EDID edid, string instanceName)
        {
            string nameFromDescriptor = string.Empty;
            foreach (var descriptor in edid.Descriptors)
            {
                if (descriptor is StringDescriptor stringDescriptor && stringDescriptor.Type == StringDescriptorType.MonitorName)
                {
                    nameFromDescriptor = stringDescriptor.Value;
                    break;
                }
            }

            string nameFromInstance = string.Empty;
            // Example: "display\abc123#4&1a&0" becomes "DISPLAY\ABC123\4\1A\0", and segment 1 is
            // "ABC123". An instance name with no separator gives no instance-based name.
            var instanceParts = instanceName.ToUpperInvariant().Replace('#', '\\').Replace('&', '\\').Split('\\');
            if (instanceParts.Length > 1)
            {
                nameFromInstance = instanceParts[1];
            }

            // With both names present the result is "ABC123 (descriptor name)". When only one is
            // present, that one is returned, and "Unknown" is returned when neither is.
            if (string.IsNullOrEmpty(nameFromInstance) && string.IsNullOrEmpty(nameFromDescriptor))
                return "Unknown";
            if (!string.IsNullOrEmpty(nameFromInstance) && string.IsNullOrEmpty(nameFromDescriptor))
                return nameFromInstance;
            if (string.IsNullOrEmpty(nameFromInstance) && !string.IsNullOrEmpty(nameFromDescriptor))
                return nameFromDescriptor;

            return nameFromInstance + " (" + nameFromDescriptor + ")";
        }

        private async Task<Dictionary<string, object?>> GetOperatingSystemInfoAsync()
        {
            // Runs the registry reads for the operating system and .NET information on a pool
            // thread.
            return await Task.Run(() => GetOperatingSystemInfo());
        }

        private Dictionary<string, object?> GetOperatingSystemInfo()
        {
            var operatingSystemInfo = new Dictionary<string, object?>();

            try
            {
                using var registryKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion");
                // A missing CurrentVersion key leaves out the WindowsVersion key entirely. A read
                // exception records "Unavailable" instead.
                if (registryKey != null)
                {
                    operatingSystemInfo["WindowsVersion"] = new Dictionary<string, object?>
                    {
                        ["ProductName"] = registryKey.GetValue("ProductName")?.ToString(),
                        ["DisplayVersion"] = registryKey.GetValue("DisplayVersion")?.ToString(),
                        ["ReleaseId"] = registryKey.GetValue("ReleaseId")?.ToString(),
                        ["CurrentBuild"] = registryKey.GetValue("CurrentBuild")?.ToString(),
                        ["CurrentBuildNumber"] = registryKey.GetValue("CurrentBuildNumber")?.ToString(),
                        ["UBR"] = registryKey.GetValue("UBR")?.ToString(),
                        ["EditionID"] = registryKey.GetValue("EditionID")?.ToString(),
                        ["InstallationType"] = registryKey.GetValue("InstallationType")?.ToString(),
                        ["BuildLabEx"] = registryKey.GetValue("BuildLabEx")?.ToString(),
                        ["InstallDate"] = registryKey.GetValue("InstallDate")?.ToString()
                    };
                }
            }
            catch
            {
                operatingSystemInfo["WindowsVersion"] = "Unavailable";
            }

            // These reads sit outside the try above, so they are always added. Each helper catches
            // its own registry errors.
            operatingSystemInfo["InstalledFrameworks"] = GetInstalledDotNetRuntimes();
            operatingSystemInfo["Release"] = GetDotNetFrameworkRelease();
            operatingSystemInfo["DotNetSharedHost"] = GetDotNetSharedHostVersions();

            return operatingSystemInfo;
        }

        /// <summary>
        /// Pairs the webcam instance id with the properties of its WMI camera object, or null when
        /// there is no WMI object.
        /// </summary>
        private Dictionary<string, object?> GetWebcamInfo(WebcamEventArgs instance) => new Dictionary<string, object?>()
        {
            ["InstanceId"] = instance.Instance,
            ["WmiCamera"] = instance.WmiCamera is not null ? ExtractProperties(instance.WmiCamera) : null
        };

        private Dictionary<string, object?> GetVideoAdapters()
        {
            var videoAdapters = new Dictionary<string, object?>();

            try
            {
                // Sorted by AdapterRAM in descending order, so PrimaryAdapter is the adapter
                // reporting the most memory. With no adapters, PrimaryAdapter is null.
                var videoAdaptersList = Win32_VideoControllers.GetInstances()
                    .OrderByDescending(item => item.AdapterRAM)
                    .Select(GetVideoAdapterInfo)
                    .ToList();

                videoAdapters["Adapters"] = videoAdaptersList;
                videoAdapters["PrimaryAdapter"] = videoAdaptersList.FirstOrDefault();
            }
            catch (Exception ex)
            {
                videoAdapters["Adapters"] = new List<Dictionary<string, object?>>();
                videoAdapters["Error"] = $"WMI Query Error: {ex.Message}";
            }

            try
            {
                // A separate try, so a BIOS enumeration failure still keeps the adapter list, and
                // an adapter query failure does not stop this lookup.
                var integratedVideoList = CYBEZO.CYBEZO_BIOSEnumerations.GetIntegratedVideos()
                    .ToList();

                // The casts give both branches of the conditional the type object?, so either a
                // list of results or an empty list of strings can be stored.
                videoAdapters["AdapterBiosEnumerations"] = integratedVideoList.Any()
                    ? (object?)integratedVideoList
                    : (object?)new List<string>();
            }
            catch (Exception ex)
            {
                videoAdapters["AdapterBiosEnumerationsError"] = $"BIOS enumeration error: {ex.Message}";
            }

            return videoAdapters;
        }

        private Dictionary<string, object?> GetVideoAdapterInfo(Win32_VideoController item)
        {
            // Returns every public readable property of the WMI video controller via reflection.
            return ExtractProperties(item);
        }

		//--------------------------------------------------------------------------------------------
		//Monitors
		//--------------------------------------------------------------------------------------------
		private List<Dictionary<string, object?>> GetMonitors()
		{
			// Produces one entry for each type-1 EDID block of each active monitor. A monitor with
			// several such blocks appears once per block.
			var monitors = new List<Dictionary<string, object?>>();
			// Both sequences start empty, so a failed query yields no monitors, or monitors
			// without connection parameters, instead of an exception.
			IEnumerable<WmiMonitorConnectionParams> connectionParams = Enumerable.Empty<WmiMonitorConnectionParams>();
			IEnumerable<WmiMonitorDescriptorMethods> descriptorMethods = Enumerable.Empty<WmiMonitorDescriptorMethods>();

			try
			{
				connectionParams = WmiMonitorConnectionParamsList.GetInstances();
			}
			catch
			{
			}

			try
			{
				descriptorMethods = WmiMonitorDescriptorMethodsList.GetInstances();
			}
			catch
			{
			}

			foreach (var descriptorMethodsEntry in descriptorMethods)
			{
				// Only descriptors whose Active value is the text "TRUE" (in any case) are
				// reported.
				if (!string.Equals(descriptorMethodsEntry.Active, "TRUE", StringComparison.OrdinalIgnoreCase))
					continue;

				// Connection parameters are matched by instance name, ignoring case. When no match
				// is found, Connection is an empty string and ConnectionParams is null.
				var monitorInfo = connectionParams.FirstOrDefault(x => x.InstanceName.Equals(descriptorMethodsEntry.InstanceName, StringComparison.InvariantCultureIgnoreCase));
				string connection = GetMonitorConnection(monitorInfo);

				foreach (var edidBlock in descriptorMethodsEntry.WmiGetMonitorRawEEdidV1Blocks())
				{
					// Blocks of any other type are skipped and produce no entry.
					if (edidBlock.Type != 1)
						continue;

					string manufacturerCode = string.Empty;
					string nameFromEdid = string.Empty;
					// When parsing fails, the manufacturer and name stay empty, but the entry is
					// still added with its instance name and connection.
					try
					{
						var edid = new EDID(edidBlock.Content);
						manufacturerCode = edid.ManufacturerCode;
						nameFromEdid = GetMonitorName(edid, descriptorMethodsEntry.InstanceName);
					}
					catch
					{
					}

					// Name holds the raw WMI instance name, MonitorName holds the combined name
					// from GetMonitorName, and Description holds the EDID manufacturer code.
					monitors.Add(new Dictionary<string, object?>
					{
						["Name"] = descriptorMethodsEntry.InstanceName,
						["MonitorName"] = nameFromEdid,
						["Description"] = manufacturerCode,
						["Connection"] = connection,
						["ConnectionParams"] = monitorInfo != null ? ExtractProperties(monitorInfo) : null
					});
				}
			}

			return monitors;
		}
		//--------------------------------------------------------------------------------------------
    }
}
