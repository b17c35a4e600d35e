/*
 * Platform fake: BIOS version and date are settable, with the date taken when the object is built.
 * Identity and support flags are fixed, and each flag reports true.
 */
using System;
using ToolFrameworkPackage;

namespace Fakes
{
	public class PlatformInfo : IPlatformInfo
	{
		public string BiosVersion { get; set; } = "v1";
		public string BiosDate { get; set; } = DateTime.Now.ToString();
		public bool HpPlatformDetected => true;

		public string Product => "EliteBook";

		public string SerialNumber => "SN123";

		public bool SupportsBiosFlash => true;

		public bool SupportsBattery => true;
}
}
