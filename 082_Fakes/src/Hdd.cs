/*
 * Models a disk that reports itself as neither NVMe nor RAID, with preset values. Type and Model
 * are fixed, read-only strings, and most other values can be reassigned.
 */
using System;
using ToolFrameworkPackage;

namespace Fakes
{
	public class Hdd : IHdd
	{
		/// <summary>
		/// Starts equal to SerialNumber, but the two are separate; Compare reads only SerialNumber.
		/// </summary>
		public string ModelSerialKey { get; set; } = "SN123";

		public int UiGroupElementIndex { get; set; }

		public string Type { get; } = "Type";
		public string Model { get; } = "Model";
		public string FirmwareVersion { get; set; } = "V123";
		public string SerialNumber { get; set; } = "SN123";
		/// <summary>
		/// Independent of Capacity, which starts at 0; setting one does not change the other.
		/// </summary>
		public ulong CapacityInBytes { get; set; } = 1000000000;
		public string SectorType { get; set; } = "SectorType";
		public int DstIndex { get; set; }
		public ushort BusType { get; set; }
		public string DriveLetter { get; set; } = "D";
		public string VolumeLabel { get; set; } = "Volume 3";
		/// <summary>
		/// Has no initializer and no setter.
		/// </summary>
		public string SerialNumberDisplayed { get; }
		public string PnpDeviceId { get; set; } = "PnpDeviceId";
		public bool IsNvme => false;
		public string MediaType { get; set; } = "MediaType";
		public bool IsRaid => false;
		public double Capacity { get; set; }
		public bool SMARTSupport { get; set; }
		public uint BytesPerSector { get; set; }
		public int DeviceId { get; set; }
		public int? WearLevelingCountRemaining { get; set; }
		public string PhysicalDrive { get; set; } = @"\\.\PhysicalDrive0";

		/// <summary>
		/// Disks match on SerialNumber alone; a null other matches only if this SerialNumber is
		/// null.
		/// </summary>
		public bool Compare(IHdd other) => SerialNumber == other?.SerialNumber;
}
}
