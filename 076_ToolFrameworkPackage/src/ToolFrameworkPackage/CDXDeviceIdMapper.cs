/*
 * Turns an instance string into an IDeviceIdentifier for hard drives, batteries or AC adapters.
 * The drive mappers walk the values of an IInstanceDictionary<IHdd> in order and return the first
 * drive that matches. They copy its PnpDeviceId into DUID, its Model into DeviceID and the
 * instance string into Name, and throw CDXNoCompatibleDevicesException when nothing matches.
 * MapShortandLongDST and MapDRV only forward to the model-number matcher and the
 * physical-drive-path matcher. The nested identifier classes share one base with four string
 * properties.
 */
using IXVEVO.Vision.Utils.CDXClientInterface;
using IXVEVO.Vision.Utils.CDXClientInterface.Api;
using IXVEVO.Vision.Utils.CDXClientInterface.Api.Interfaces;

namespace ToolFrameworkPackage
{
    public static class CDXDeviceIdMapper
    {
        public static IDeviceIdentifier MapShortandLongDST(this IInstanceDictionary<IHdd> drives, string instance)
        {
            return MapDriveModelString(drives, instance);
        }

        public static IDeviceIdentifier MapDRV(this IInstanceDictionary<IHdd> drives, string instance)
        {
            return MapPhysicalDrivePathString(drives, instance);
        }

        /// <summary>
        /// Returns the first drive whose PhysicalDrive contains instance as a whole drive number, so a short instance can
        /// match a longer path; no match throws.
        /// </summary>
        public static IDeviceIdentifier MapPhysicalDrivePathString(this IInstanceDictionary<IHdd> drives, string instance)
        {
            foreach (var item in drives.Values)
            {
                if (ContainsDriveToken(item.PhysicalDrive, instance))
                {
                    var deviceInstanceId = item.PnpDeviceId;
                    return new CDXHDDDeviceIdentifier()
                    {
                        Name = instance,
                        DUID = deviceInstanceId,
                        DeviceID = item.Model
                    };
                }
            }
            throw new CDXNoCompatibleDevicesException(KeyConstants.UnableToMapExceptionMessage + instance);
        }

        private static bool ContainsDriveToken(string path, string instance)
        {
            // Tries each occurrence of instance in path. An occurrence counts only if no extra
            // digit touches it on a side where instance itself starts or ends with a digit.
            // Example: path "PHYSICALDRIVE1" with instance "1" matches, but path "PHYSICALDRIVE10"
            // with instance "1" fails because '0' follows.
            var index = path.IndexOf(instance, System.StringComparison.Ordinal);
            while (index >= 0)
            {
                var end = index + instance.Length;
                var digitBefore = instance.Length > 0 && char.IsDigit(instance[0]) && index > 0 && char.IsDigit(path[index - 1]);
                var digitAfter = instance.Length > 0 && char.IsDigit(instance[instance.Length - 1]) && end < path.Length && char.IsDigit(path[end]);
                if (!digitBefore && !digitAfter)
                {
                    return true;
                }
                // The next search starts one character after the last hit, not after its end, so
                // overlapping occurrences are also checked.
                index = path.IndexOf(instance, index + 1, System.StringComparison.Ordinal);
            }
            return false;
        }

        public static IDeviceIdentifier MapDriveModelString(this IInstanceDictionary<IHdd> drives, string instance)
        {
            // Reads the text before the first colon as a one-based drive number; int.Parse throws
            // FormatException if that text is not an integer.
            var instanceInt = int.Parse(instance.Split(':')[0].Trim());
            foreach (var item in drives.Values)
            {
                // Both the model text and the number must agree; for example, "2: ModelX" maps to
                // the drive whose Model is "ModelX" and whose DstIndex is 1.
                if (instance.Contains(item.Model) && instanceInt == item.DstIndex + 1)
                {
                    var deviceInstanceId = item.PnpDeviceId;
                    return new CDXHDDDeviceIdentifier()
                    {
                        Name = instance,
                        DUID = deviceInstanceId,
                        DeviceID = item.Model
                    };
                }
            }
            throw new CDXNoCompatibleDevicesException(KeyConstants.UnableToMapExceptionMessage + instance);
        }

        /// <summary>
        /// Like MapBattery, this builds a CDXBatteryDeviceIdentifier that holds only Name, with no
        /// lookup.
        /// </summary>
        public static IDeviceIdentifier MapACAdapter(string instance)
        {
            return new CDXBatteryDeviceIdentifier()
            {
                Name = instance,
            };
        }

        public static IDeviceIdentifier MapBattery(string instance)
        {
            return new CDXBatteryDeviceIdentifier()
            {
                Name = instance,
            };
        }

        /// <summary>
        /// The mappers in this class fill DUID, DeviceID and Name but leave DeviceInstanceID unset.
        /// </summary>
        public abstract class CDXDeviceIdentifier : IDeviceIdentifier
        {
            public string DeviceID { get; set; }
            public string DeviceInstanceID { get; set; }
            public string DUID { get; set; }
            public string Name { get; set; }
        }

        public class CDXCPUDeviceIdentifier : CDXDeviceIdentifier, ICPUDeviceIdentifier
        {
            public int NumberOfLogicalProcessors { get; set; }
        }

        public class CDXNICDeviceIdentifier : CDXDeviceIdentifier, INICDeviceIdentifier
        {
            public string Type { get; set; }
        }

        /// <summary>
        /// Unless they are set, StressSeconds defaults to 10, DisplayWindow to true and
        /// GraphicsName to an empty string.
        /// </summary>
        public class CDXGPUDeviceIdentifier : CDXDeviceIdentifier, IGPUDeviceIdentifier
        {
            public int StressSeconds { get; set; } = 10;
            public bool DisplayWindow { get; set; } = true;
            public string GraphicsName { get; set; } = string.Empty;
        }

        public class CDXNPUDeviceIdentifier : CDXDeviceIdentifier, INPUDeviceIdentifier
        {
            public string Manufacturer { get; set; }
        }

        public class CDXHDDDeviceIdentifier : CDXDeviceIdentifier
        {
        }

        public class CDXBatteryDeviceIdentifier : CDXDeviceIdentifier
        {
        }
    }
}
