/*
 * Takes a snapshot of a SystemInfo as a flat record of identity and BIOS fields plus two
 * capability flags. The constructor copies the fields and upper-cases the family code. It then
 * sets battery support when the computer type is notebook, and sets BIOS flash support through a
 * chain of checks.
 */
using Interfaces;
using System;
using System.Linq;
using ToolFrameworkPackage;

namespace SureCheckComServer.Models {
	public class PlatformInfo : IPlatformInfo {
		public bool HpPlatformDetected { get; set; }
		public string Product { get; set; }
		public string SerialNumber { get; set; }
		public string BiosDate { get; set; }
		public string BiosVersion { get; set; }
		public string FamilyCode { get; set; }
		public bool SupportsBiosFlash { get; set; }
		public bool SupportsBattery { get; set; }

		/// <summary>
		/// Flash support needs, in this order, a 64-bit OS, an SMBIOS vendor equal to "hp" in any
		/// case, an OS version containing " 10 " or " 11 ", and one of three family classes; the
		/// first failed check returns false.
		/// </summary>
		private bool CheckBiosFlashSupport(SystemInfo system) {
			if (!system.Is64bitOperatingSystem) {
				return false;
			}

			if (!system.SmbiosTable.Vendor.ToLowerInvariant().Equals("hp")) {
				return false;
			}

			bool is10 = system.InstalledOSVersion.Contains(" 10 ");
			bool is11 = system.InstalledOSVersion.Contains(" 11 ");
			if (!is10 && !is11) {
				return false;
			}

			return system.SystemInformation.HpProductFamily.FamilyClass == HPFamilyClass.ANDRO
				|| system.SystemInformation.HpProductFamily.FamilyClass == HPFamilyClass.BELEM
				|| system.SystemInformation.HpProductFamily.FamilyClass == HPFamilyClass.CARMEL;
		}

		private bool CheckBatterySupport(SystemInfo system) {
			return system.SystemInformation.HpProductFamily.ComputerType == HPComputerType.NOTEBOOK;
		}

		public PlatformInfo (SystemInfo system) {
			HpPlatformDetected = system.HPPlatformDetected;
			Product = system.Product;
			SerialNumber = system.SerialNumber;
			BiosDate = system.BiosReleaseDate;
			BiosVersion = system.BiosVersion;
			FamilyCode = system.Family.ToUpperInvariant();

			SupportsBattery = CheckBatterySupport(system);
			SupportsBiosFlash = CheckBiosFlashSupport(system);
		}
	}
}
