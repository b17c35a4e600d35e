// Stand-ins for the services behind the vendor's RPC endpoint: CDX tasks, Windows network
// diagnostics (NDF), the CPU service, SMBIOS strings and BIOS WMI commands, answered from this
// machine's facts.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace IxtaRixService
{
    /// <summary>
    /// CDX tasks: device list (paged, 8 per page; DeviceID is the page), task capabilities,
    /// device properties and event writes. Other tasks are answered "not supported".
    /// </summary>
    public sealed class CdxService : IServiceHandler
    {
        public const int PageSize = 8;
        public const int NotSupportedReturnCode = 711000001;

        /// <summary>The tasks every device is said to support, by device type.</summary>
        public static readonly Dictionary<string, string[]> Capabilities = new Dictionary<string, string[]>
        {
            ["CIM_Disk"] = new[] { "SMARTHealthStatus", "DST", "DRV" },
            ["Win32_NetworkAdapter"] = new[] { "NICROM", "NICIRQ", "NICPing" }
        };

        public Func<List<FactDevice>> DeviceSource { get; set; } = LinuxFacts.Devices;

        public List<string> WrittenEvents { get; } = new List<string>();

        public ServiceAnswer Handle(uint command, string data, Action<int, string> progress)
        {
            JObject contract = JObject.Parse(string.IsNullOrEmpty(data) ? "{}" : data);
            if (!(contract["CoreData"] is JObject))
            {
                contract["CoreData"] = new JObject();
            }
            JObject core = (JObject)contract["CoreData"];
            string task = (string)core["TaskName"] ?? string.Empty;
            if (!(core["DeviceInfo"] is JObject))
            {
                core["DeviceInfo"] = new JObject();
            }
            JObject deviceInfo = (JObject)core["DeviceInfo"];
            List<FactDevice> devices = DeviceSource();

            core["ReturnCode"] = 0;
            core["ReturnMessage"] = string.Empty;
            core["StateInfo"] = new JObject { ["State"] = "Completed", ["Progress"] = 100, ["StartTime"] = DateTime.UtcNow.ToString("o") };

            switch (task)
            {
                case "GetSensorsDevList":
                    int page = int.TryParse((string)deviceInfo["DeviceID"], out int p) ? p : 0;
                    var segment = new JArray(devices.Skip(page * PageSize).Take(PageSize).Select(d => new JObject
                    {
                        ["DeviceID"] = d.DeviceID,
                        ["DeviceInstanceID"] = d.DeviceInstanceID,
                        ["DUID"] = d.DUID,
                        ["Name"] = d.Name,
                        ["Type"] = d.Type
                    }));
                    deviceInfo["DevList"] = new JObject { ["TotalCount"] = (devices.Count + PageSize - 1) / PageSize, ["Segment"] = segment };
                    break;
                case "GetSensorCapability":
                    FactDevice capable = Find(devices, deviceInfo);
                    var tasks = new JArray();
                    if (capable != null && Capabilities.TryGetValue(capable.Type, out string[] names))
                    {
                        tasks.Add(new JArray(names.Select(n => new JObject { [n] = "1" })));
                    }
                    core["DiagnosticInfo"] = new JObject { ["DiagnosticData"] = tasks };
                    break;
                case "GetSensorProperties":
                    FactDevice described = Find(devices, deviceInfo);
                    var properties = new JArray();
                    if (described != null)
                    {
                        foreach (var pair in described.Properties)
                        {
                            properties.Add(new JObject { ["Name"] = pair.Key, ["Type"] = "string", ["Value"] = pair.Value, ["IsArray"] = false, ["ValueArray"] = new JArray(pair.Value) });
                        }
                    }
                    else
                    {
                        core["ReturnCode"] = NotSupportedReturnCode;
                        core["ReturnMessage"] = "Device not found";
                    }
                    deviceInfo["DevProperties"] = new JObject { ["Properties"] = properties };
                    break;
                case "WriteEvent":
                    lock (WrittenEvents)
                    {
                        WrittenEvents.Add((string)core["EventLoggerData"]?["evModel"]?["Payload"] ?? string.Empty);
                    }
                    break;
                default:
                    core["ReturnCode"] = NotSupportedReturnCode;
                    core["ReturnMessage"] = "Task not supported: " + task;
                    break;
            }
            return new ServiceAnswer(0, contract.ToString(Formatting.None));
        }

        private static FactDevice Find(List<FactDevice> devices, JObject deviceInfo)
        {
            string id = (string)deviceInfo["DeviceID"];
            string duid = (string)deviceInfo["DUID"];
            return devices.FirstOrDefault(d => (!string.IsNullOrEmpty(duid) && d.DUID == duid) || d.DeviceID == id);
        }
    }

    /// <summary>
    /// Network diagnostics from this machine's network state: an interface that is up, not
    /// loopback, with a unicast address (not IPv6 link-local) means no root cause; without one
    /// the incident has one root cause, NoNetworkConnection (id 0), with one repair (id 0); a
    /// repair is applied when the user answers Yes.
    /// </summary>
    public sealed class NetworkDiagnosticsService : IServiceHandler
    {
        public ServiceAnswer Handle(uint command, string data, Action<int, string> progress)
        {
            JObject request = JObject.Parse(string.IsNullOrEmpty(data) || data.TrimStart()[0] != '{' ? "{}" : data);
            int rootCauseCount = HasNetworkConnection() ? 0 : 1;
            int rootCauseId = (int?)request["rootCauseId"] ?? -1;
            bool knownRootCause = rootCauseId >= 0 && rootCauseId < rootCauseCount;
            switch (command)
            {
                case 2:
                    progress(50, "diagnosing");
                    return new ServiceAnswer(0, new JObject { ["rootCauseCount"] = rootCauseCount }.ToString(Formatting.None));
                case 4:
                    return Indexed(knownRootCause, request, "rootCauseId", () => new JObject { ["pwszClassName"] = "NoNetworkConnection", ["repairCount"] = 1 });
                case 8:
                    return Indexed(knownRootCause, request, "repairId", () => new JObject
                    {
                        ["repair"] = new JObject
                        {
                            ["guid"] = Guid.Empty.ToString(),
                            ["pwszClassName"] = "ResetAdapter",
                            ["pwszDescription"] = "Reset the network adapter",
                            ["sidtype"] = 0,
                            ["cost"] = 1,
                            ["flags"] = 0,
                            ["scope"] = 0,
                            ["risk"] = 0,
                            ["rootCauseIndex"] = 0,
                            ["uiInfo"] = new JObject
                            {
                                ["type"] = 0,
                                ["uiInfoUnion"] = new JObject
                                {
                                    ["pwzNull"] = string.Empty,
                                    ["pwzHelpUrl"] = string.Empty,
                                    ["pwzDui"] = string.Empty,
                                    ["ShellInfo"] = new JObject { ["pwszOperation"] = string.Empty, ["pwszFile"] = string.Empty, ["pwszParameters"] = string.Empty, ["pwszDirectory"] = string.Empty, ["nShowCmd"] = 0 }
                                }
                            }
                        },
                        ["repairRank"] = 1
                    });
                case 16:
                    if (!knownRootCause)
                    {
                        return new ServiceAnswer(0x0826, "{}");
                    }
                    // userInput 1 (Yes) applies the repair, 2 (No) leaves it.
                    bool approved = (string)request["userInput"] == "1" || string.Equals((string)request["userInput"], "Yes", StringComparison.OrdinalIgnoreCase);
                    return new ServiceAnswer(0, new JObject { ["result"] = approved }.ToString(Formatting.None));
                case 32:
                    return new ServiceAnswer(0, new JObject { ["result"] = true }.ToString(Formatting.None));
                default:
                    return new ServiceAnswer(RpcServiceHost.FunctionNotFound, "{}");
            }
        }

        private static ServiceAnswer Indexed(bool knownRootCause, JObject request, string key, Func<JObject> answer)
        {
            int index = (int?)request[key] ?? -1;
            return knownRootCause && index == 0 ? new ServiceAnswer(0, answer().ToString(Formatting.None)) : new ServiceAnswer(0x0826, "{}");
        }

        private static bool HasNetworkConnection()
        {
            return NetworkInterface.GetAllNetworkInterfaces().Any(nic =>
                nic.OperationalStatus == OperationalStatus.Up
                && nic.NetworkInterfaceType != NetworkInterfaceType.Loopback
                && nic.GetIPProperties().UnicastAddresses.Any(a => !a.Address.IsIPv6LinkLocal));
        }
    }

    /// <summary>
    /// CPU service: the speed test reports the processor count and a result code of 0.
    /// </summary>
    public sealed class CpuService : IServiceHandler
    {
        public ServiceAnswer Handle(uint command, string data, Action<int, string> progress)
        {
            if (command != 1)
            {
                return new ServiceAnswer(0x0A21, "{}");
            }
            progress(100, "speed test done");
            return new ServiceAnswer(0, new JObject { ["ReturnCode"] = 0, ["CoreCount"] = Environment.ProcessorCount }.ToString(Formatting.None));
        }
    }

    /// <summary>
    /// SMBIOS strings of types 0 (BIOS), 1 (system) and 2 (baseboard) at their string offsets.
    /// </summary>
    public sealed class SmbiosService : IServiceHandler
    {
        private static readonly Dictionary<(int, int), string> fields = new Dictionary<(int, int), string>
        {
            [(0, 4)] = "bios_vendor",
            [(0, 5)] = "bios_version",
            [(0, 8)] = "bios_date",
            [(1, 4)] = "sys_vendor",
            [(1, 5)] = "product_name",
            [(1, 6)] = "product_version",
            [(1, 7)] = "product_serial",
            [(1, 25)] = "product_sku",
            [(1, 26)] = "product_family",
            [(2, 4)] = "board_vendor",
            [(2, 5)] = "board_name",
            [(2, 6)] = "board_version"
        };

        public ServiceAnswer Handle(uint command, string data, Action<int, string> progress)
        {
            JObject request = JObject.Parse(data);
            int type = (int?)request["type"] ?? -1;
            int offset = (int?)request["offset"] ?? -1;
            if (!fields.TryGetValue((type, offset), out string file))
            {
                return new ServiceAnswer(0x0826, "[]");
            }
            return new ServiceAnswer(0, new JArray(LinuxFacts.Dmi(file)).ToString(Formatting.None));
        }
    }

    /// <summary>
    /// BIOS WMI commands: this machine has no vendor BIOS interface, so every command answers
    /// with the BIOS error return code and no data.
    /// </summary>
    public sealed class BiosWmiService : IServiceHandler
    {
        public const int BiosErrorReturnCode = 1;

        public ServiceAnswer Handle(uint command, string data, Action<int, string> progress)
        {
            return new ServiceAnswer(0, new JObject { ["returnCode"] = BiosErrorReturnCode, ["data"] = new JArray() }.ToString(Formatting.None));
        }
    }
}
