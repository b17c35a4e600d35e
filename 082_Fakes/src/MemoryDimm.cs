/*
 * Describes one memory module with preset, settable values. Compare matches modules by serial
 * number alone.
 */
using ToolFrameworkPackage;

namespace Fakes
{
	public class MemoryDimm : IMemoryDimm
	{
		public string BankLocator { get; set; } = "Bank 0";
		public string DeviceLocator { get; set; } = "Controller0-ChannelA-DIMM1";
		public string Manufacturer { get; set; } = "Kingston";
		public uint MaximumMemorySpeed { get; set; } = 3200;
		public string MemoryType { get; set; } = "DDR4";
		public ulong MemorySize { get; set; } = 8192;
		public string PartNumber { get; set; } = "HP37D4U1S8ME-8XR";
		public string SerialNumber { get; set; } = "37EC80F8";
		public string TypeDetail { get; set; } = "Synchronous";
		/// <summary>
		/// Nullable and separate from MaximumMemorySpeed, though both start at 3200.
		/// </summary>
		public ushort? ClockSpeed { get; set; } = 3200;

		/// <summary>
		/// A null other matches only when this SerialNumber is null too.
		/// </summary>
		public bool Compare(IMemoryDimm other) => SerialNumber == other?.SerialNumber;
}
}
