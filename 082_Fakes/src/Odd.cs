/*
 * Optical drive fake with preset, reassignable strings. It reports read support as yes and write
 * support as no.
 */
using ToolFrameworkPackage;

namespace Fakes
{
	public class Odd : IOdd
	{
		public string DriveLetter { get; set; } = "D";
		public string FirmwareVersion { get; set; } = "V123";
		public string Model { get; set; } = "Odd Model";
		public string ReadSupport { get; set; } = "yes";
		public string SerialNumber { get; set; } = "SN123";
		public string VolumeLabel { get; set; } = "Volume 3";
		public string WriteSupport { get; set; } = "no";
}
}
