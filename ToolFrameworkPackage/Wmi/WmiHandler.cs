// Missing WMI access of the ToolFrameworkPackage (026 ToolFramework.Create, 076 SystemInfo and
// StorageEnvironment, 115 discoveries): property sets of a class or query, the hard drives and
// the optical drives.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace ToolFrameworkPackage
{
    public class WmiHandler
    {
        private const string Cimv2 = @"root\CIMV2";
        private const string RootWmi = @"root\WMI";

        /// <summary>
        /// The properties of every instance of a class, or of every result of a WQL query.
        /// Classes not in root\CIMV2 are looked up in root\WMI. Empty when WMI is not there.
        /// </summary>
        public IEnumerable<PropertyDataCollection> GetWMIProperties(string classOrQuery)
        {
            var query = classOrQuery.TrimStart().StartsWith("SELECT", StringComparison.OrdinalIgnoreCase)
                ? classOrQuery
                : $"SELECT * FROM {classOrQuery}";
            var result = Query(Cimv2, query);
            if (!result.Any())
            {
                result = Query(RootWmi, query);
            }

            return result;
        }

        private static List<PropertyDataCollection> Query(string scope, string query)
        {
            var list = new List<PropertyDataCollection>();
            try
            {
                using var searcher = new ManagementObjectSearcher(scope, query);
                foreach (ManagementBaseObject mo in searcher.Get())
                {
                    list.Add(mo.Properties);
                }
            }
            catch (Exception)
            {
            }

            return list;
        }

        private static T Value<T>(PropertyDataCollection properties, string name)
        {
            try
            {
                var value = properties[name]?.Value;
                if (value is null)
                {
                    return default;
                }

                return value is T typed ? typed : (T)Convert.ChangeType(value, Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T));
            }
            catch (Exception)
            {
                return default;
            }
        }

        /// <summary>
        /// The fixed drives (Win32_DiskDrive), read afresh on every call.
        /// </summary>
        public List<IHdd> HardDrive =>
            GetWMIProperties(StringConstants.WmiPath_Win32_DiskDrive)
                .Select(p => (IHdd)new Hdd
                {
                    DeviceId = Value<int>(p, "Index"),
                    Model = (Value<string>(p, "Model") ?? string.Empty).Trim(),
                    Type = Value<string>(p, "InterfaceType") ?? string.Empty,
                    FirmwareVersion = (Value<string>(p, "FirmwareRevision") ?? string.Empty).Trim(),
                    SerialNumber = (Value<string>(p, "SerialNumber") ?? string.Empty).Trim(),
                    CapacityInBytes = Value<ulong>(p, "Size"),
                    Capacity = Math.Round(Value<ulong>(p, "Size") / 1e9, 1),
                    BytesPerSector = Value<uint>(p, "BytesPerSector"),
                    PnpDeviceId = Value<string>(p, "PNPDeviceID") ?? string.Empty,
                    MediaType = Value<string>(p, "MediaType") ?? string.Empty,
                    ModelSerialKey = $"{(Value<string>(p, "Model") ?? string.Empty).Trim()}{(Value<string>(p, "SerialNumber") ?? string.Empty).Trim()}",
                })
                .ToList();

        public List<Wmi.BatteryStaticData> GetBatteryStaticData() => Wmi.BatteryStaticData.Get();

        /// <summary>
        /// One battery per firmware battery record, numbered from 1 in WMI order.
        /// </summary>
        public Dictionary<int, IBattery> GetBatteriesFromWmi(List<Wmi.BatteryStaticData> staticData)
        {
            var batteries = new Dictionary<int, IBattery>();
            var instanceId = 1;
            foreach (var data in staticData ?? new List<Wmi.BatteryStaticData>())
            {
                batteries[instanceId] = new Battery { InstanceId = instanceId, IsPresent = true };
                instanceId++;
            }

            return batteries;
        }

        /// <summary>
        /// Placeholders for the batteries a system supports when none could be read: numbered
        /// from 1, marked not present.
        /// </summary>
        public Dictionary<int, IBattery> GetExpectedBatteries(int count)
        {
            var batteries = new Dictionary<int, IBattery>();
            for (var instanceId = 1; instanceId <= count; instanceId++)
            {
                batteries[instanceId] = new Battery { InstanceId = instanceId, IsPresent = false };
            }

            return batteries;
        }

        /// <summary>
        /// The optical drives (Win32_CDROMDrive).
        /// </summary>
        public IEnumerable<IOdd> OpticalDrive =>
            GetWMIProperties(StringConstants.WmiPath_Win32_CDROMDrive)
                .Select(p => (IOdd)new Odd
                {
                    Model = Value<string>(p, StringConstants.WmiKey_Caption) ?? string.Empty,
                    DriveLetter = Value<string>(p, StringConstants.WmiKey_Drive) ?? string.Empty,
                    FirmwareVersion = Value<string>(p, "OEMProductID") ?? string.Empty,
                    SerialNumber = Value<string>(p, StringConstants.WmiKey_SerialNumber) ?? string.Empty,
                    VolumeLabel = Value<string>(p, "VolumeName") ?? string.Empty,
                })
                .ToList();
    }
}
