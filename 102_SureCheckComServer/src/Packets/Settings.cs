/*
 * Exposes repair mode and CSO from an ISettings under lower-case property names, copied once at
 * construction.
 */
using Interfaces;
using System.Web;

namespace SureCheckComServer.Packets {
	public class Settings {
		public bool repairMode { get; set; }

		public string cso { get; set; }

		public Settings (ISettings settings) {
			repairMode = settings.RepairMode;
			cso = settings.CSO;
		}
	}
}
