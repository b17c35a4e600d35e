// Missing concrete hardware records of the ToolFrameworkPackage (filled by 076 SystemInfo, the
// 115 discoveries and WmiHandler); plain property bags over the 053 interfaces.
using System;
using System.Collections.Generic;
using System.Linq;

namespace ToolFrameworkPackage
{
    public class Processor : IProcessor
    {
        public string ProcessorType { get; set; } = string.Empty;
        public uint CurrentProcessorSpeed { get; set; }
        public int CoreCount { get; set; }
        public int ThreadCount { get; set; }
        public string DeviceId { get; set; } = string.Empty;
    }

    public class MemoryDimm : IMemoryDimm
    {
        public string BankLocator { get; set; } = string.Empty;
        public string DeviceLocator { get; set; } = string.Empty;
        public string Manufacturer { get; set; } = string.Empty;
        public uint MaximumMemorySpeed { get; set; }
        public ulong MemorySize { get; set; }
        public string MemoryType { get; set; } = string.Empty;
        public string PartNumber { get; set; } = string.Empty;
        public string SerialNumber { get; set; } = string.Empty;
        public string TypeDetail { get; set; } = string.Empty;
        public ushort? ClockSpeed { get; set; }

        public bool Compare(IMemoryDimm other) =>
            other != null && other.DeviceLocator == DeviceLocator && other.BankLocator == BankLocator
            && other.SerialNumber == SerialNumber && other.PartNumber == PartNumber && other.MemorySize == MemorySize;
    }

    public class Battery : IBattery
    {
        public event EventHandler<BatteryEventArgs> Event;
        public int InstanceId { get; set; }
        public string Location { get; set; } = string.Empty;
        public string DeviceName { get; set; } = string.Empty;
        public string Manufacturer { get; set; } = string.Empty;
        public string SerialNumber { get; set; } = string.Empty;
        public uint Capacity { get; set; }
        public uint Voltage { get; set; }
        public string Chemistry { get; set; } = string.Empty;
        public bool IsPresent { get; set; } = true;
        public TimeSpan MinimumEventPeriod { get; set; }

        public void FireInitialEvent() => Event?.Invoke(this, new BatteryEventArgs());

        public bool Compare(IBattery other) =>
            other != null && other.InstanceId == InstanceId && other.SerialNumber == SerialNumber
            && other.DeviceName == DeviceName && other.IsPresent == IsPresent;
    }

    public class PowerSupply : IPowerSupply
    {
        public string AssetTag { get; set; } = string.Empty;
        public string DeviceName { get; set; } = string.Empty;
        public bool IsRedundant { get; set; }
        public string Location { get; set; } = string.Empty;
        public string Manufacturer { get; set; } = string.Empty;
        public string Model { get; set; } = string.Empty;
        public uint MaximumPowerCapacityWatts { get; set; }
        public string Revision { get; set; } = string.Empty;
        public string SerialNumber { get; set; } = string.Empty;
        public string Status { get; set; } = string.Empty;
        public bool IsPresent { get; set; }
        public string InputVoltageRange { get; set; } = string.Empty;
        public string PowerSupplyType { get; set; } = string.Empty;
        public uint LocationBay { get; set; }
        public string Redundant => IsRedundant.ToString();
        public string InputVoltageWideRange => InputVoltageRange;
        public string PowerSupplyIsPresent => IsPresent.ToString();
    }

    public class Odd : IOdd
    {
        public string DriveLetter { get; set; } = string.Empty;
        public string FirmwareVersion { get; set; } = string.Empty;
        public string Model { get; set; } = string.Empty;
        public string ReadSupport { get; set; } = string.Empty;
        public string SerialNumber { get; set; } = string.Empty;
        public string VolumeLabel { get; set; } = string.Empty;
        public string WriteSupport { get; set; } = string.Empty;
    }

    public class Hdd : IHdd
    {
        public int UiGroupElementIndex { get; set; }
        public string ModelSerialKey { get; set; } = string.Empty;
        public int DstIndex { get; set; } = -1;
        public ushort BusType { get; set; }
        public string Type { get; set; } = string.Empty;
        public string Model { get; set; } = string.Empty;
        public string FirmwareVersion { get; set; } = string.Empty;
        public string SerialNumber { get; set; } = string.Empty;
        public string SerialNumberDisplayed => SerialNumber?.Trim() ?? string.Empty;
        public ulong CapacityInBytes { get; set; }
        public double Capacity { get; set; }
        public bool SMARTSupport { get; set; }
        public uint BytesPerSector { get; set; }
        public string SectorType { get; set; } = string.Empty;
        public int DeviceId { get; set; }
        public string DriveLetter { get; set; } = string.Empty;
        public string VolumeLabel { get; set; } = string.Empty;
        public string PnpDeviceId { get; set; } = string.Empty;
        public int? WearLevelingCountRemaining { get; set; }
        public string MediaType { get; set; } = string.Empty;
        public bool IsNvme => string.Equals(Type, "NVMe", StringComparison.OrdinalIgnoreCase) || (PnpDeviceId?.Contains("NVME", StringComparison.OrdinalIgnoreCase) ?? false);
        public bool IsRaid => string.Equals(Type, "RAID", StringComparison.OrdinalIgnoreCase) || (PnpDeviceId?.Contains("RAID", StringComparison.OrdinalIgnoreCase) ?? false);
        public string PhysicalDrive => $@"\\.\PHYSICALDRIVE{DeviceId}";

        public bool Compare(IHdd other) =>
            other != null && other.DeviceId == DeviceId && other.SerialNumber == SerialNumber && other.Model == Model
            && other.DstIndex == DstIndex;

        /// <summary>
        /// Joins the drive-self-test list to the WMI list by serial number (or model when a drive
        /// reports no serial): each DST drive keeps its DST index and takes the WMI facts of its
        /// match. DST drives with no WMI match are left out.
        /// </summary>
        public static IEnumerable<IHdd> CombineWmiDst(IEnumerable<IHdd> wmiDrives, IEnumerable<IHdd> dstDrives)
        {
            var wmi = wmiDrives.ToList();
            var combined = new List<IHdd>();
            foreach (var dst in dstDrives)
            {
                var match = wmi.FirstOrDefault(w => Key(w) == Key(dst) && !combined.Any(c => c.DeviceId == w.DeviceId));
                if (match == null)
                {
                    continue;
                }

                combined.Add(new Hdd
                {
                    DstIndex = dst.DstIndex,
                    ModelSerialKey = dst.ModelSerialKey,
                    BusType = dst.BusType != 0 ? dst.BusType : match.BusType,
                    Type = string.IsNullOrEmpty(dst.Type) ? match.Type : dst.Type,
                    Model = string.IsNullOrEmpty(match.Model) ? dst.Model : match.Model,
                    FirmwareVersion = string.IsNullOrEmpty(match.FirmwareVersion) ? dst.FirmwareVersion : match.FirmwareVersion,
                    SerialNumber = string.IsNullOrEmpty(match.SerialNumber) ? dst.SerialNumber : match.SerialNumber,
                    CapacityInBytes = match.CapacityInBytes != 0 ? match.CapacityInBytes : dst.CapacityInBytes,
                    Capacity = match.Capacity != 0 ? match.Capacity : dst.Capacity,
                    SMARTSupport = dst.SMARTSupport,
                    BytesPerSector = match.BytesPerSector,
                    SectorType = string.IsNullOrEmpty(dst.SectorType) ? match.SectorType : dst.SectorType,
                    DeviceId = match.DeviceId,
                    DriveLetter = match.DriveLetter,
                    VolumeLabel = match.VolumeLabel,
                    PnpDeviceId = match.PnpDeviceId,
                    WearLevelingCountRemaining = dst.WearLevelingCountRemaining ?? match.WearLevelingCountRemaining,
                    MediaType = match.MediaType,
                });
            }

            AssignStorageIndexes(combined);
            return combined;
        }

        /// <summary>
        /// Numbers the drives for display in the order of their device ids, from 0.
        /// </summary>
        public static void AssignStorageIndexes(IEnumerable<IHdd> drives)
        {
            var index = 0;
            foreach (var drive in drives.OrderBy(d => d.DeviceId))
            {
                drive.UiGroupElementIndex = index++;
            }
        }

        private static string Key(IHdd drive) =>
            string.IsNullOrWhiteSpace(drive.SerialNumber) ? (drive.Model ?? string.Empty).Trim().ToUpperInvariant() : drive.SerialNumber.Trim().ToUpperInvariant();
    }
}
