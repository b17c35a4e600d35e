using System;

namespace IXVEVO.Vision.Utils.CDXClientInterface.Api.Data
{
    /// <summary>
    /// Centralized version constants for CDX diagnostic operations.
    /// Single source of truth for version requirements across all diagnostic classes.
    /// </summary>
    public static class CDXVersionConstants
    {
        // Disk Diagnostics
        static readonly Version VERSION_1_83_4306_0 = new Version(1, 83, 4306, 0);
        public static readonly Version ATAFirmwareShort = VERSION_1_83_4306_0;
        public static readonly Version ATAFirmwareExtended = VERSION_1_83_4306_0;
        public static readonly Version DiskReadVerify = VERSION_1_83_4306_0;

        // Network Diagnostics
        public static readonly Version WirelessModule = VERSION_1_83_4306_0;
        public static readonly Version WirelessStress = VERSION_1_83_4306_0;
        public static readonly Version WiredPing = VERSION_1_83_4306_0;
        public static readonly Version WirelessROM = VERSION_1_83_4306_0;
        public static readonly Version WirelessIRQ = VERSION_1_83_4306_0;
        public static readonly Version WiredROM = VERSION_1_83_4306_0;
        public static readonly Version WiredIRQ = VERSION_1_83_4306_0;

        // Battery Diagnostics
        public static readonly Version BatteryTest = VERSION_1_83_4306_0;

        // ACAdapter Diagnostics
		public static readonly Version ACAdapter = VERSION_1_83_4306_0;

        // Default version (fallback)
        public static readonly Version Default = new Version(1, 0, 0, 0);
    }
}
