/*
 * Builds a PassID: a dash-separated code of digits that records the date a diagnostic test ran,
 * which test and sub-type it was, the app version and the app type. A caller passes either a
 * test's Guid or a SystemDiagnosticsTests value with a sub-type number. A Guid is looked up in the
 * TestTypes table to find that pair, and a pair must match some row in the same table, or the
 * result is an empty string. CalculatePassID fills seventeen single-digit slots from the current
 * local date, the pair, the version string and the AppType. EncodePassID then turns each slot into
 * a digit through a rotation table and puts dashes at slots 5 and 11. The numeric values of the
 * enums and the table rows are part of the output format, so renumbering them changes the codes
 * produced.
 */
namespace WelroLia
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using ToolFrameworkPackage;
    using Zen.Barcode;

    /// <summary>
    /// Class holding methods related to generation of PassID.
    /// </summary>
    public class PassID
    {
        /// <summary>
        /// Different diagnostic applications that generate the
        /// PassID for test run.
        /// </summary>
        public enum AppType
        {
            /// <summary>
            /// Official Windows System Diagnostics client
            /// </summary>
            OfficialSysDiags = 0x00,

            /// <summary>
            /// Debug, or internal usage, System Diagnostics client
            /// </summary>
            DebugSysDiags = 0x01,

            /// <summary>
            /// Official UEFI Diagnostics client
            /// </summary>
            OfficialBiosDiags = 0x02,

            /// <summary>
            /// Debug, or internal usage, UEFI Diagnostic client
            /// </summary>
            DebugBiosDiags = 0x03,

            /// <summary>
            /// Official Windows 10 Modern app Diagnostics client
            /// </summary>
            OfficialWindows = 4,

            /// <summary>
            /// Debug, or internal usage, Windows 10 Modern app Diagnostics client
            /// </summary>
            DebugWindows = 5,
        }

        /// <summary>
        /// Each member's numeric value is written into the PassID as two decimal digits in slots 7
        /// and 8, so the order of members matters: STARTUP is 0 and each later member counts up by
        /// one, which makes FAN 37. Inserting or reordering members changes the codes of every
        /// member after that point, and values must stay below 100 to fit in two digits.
        /// </summary>
        public enum SystemDiagnosticsTests
        {
            /// <summary>
            /// Flipdisk test
            /// </summary>
            STARTUP = 0,

            /// <summary>
            /// Run-In test
            /// </summary>
            RUNIN,

            /// <summary>
            /// Hard Disk test
            /// </summary>
            HARDDISK,

            /// <summary>
            /// Memory test
            /// </summary>
            MEMORY,

            /// <summary>
            /// Battery test
            /// </summary>
            BATTERY,

            /// <summary>
            /// Tune-up test
            /// </summary>
            TUNEUP,

            /// <summary>
            /// Thermal stress test
            /// </summary>
            THERMAL_STRESS,

            /// <summary>
            /// Field tests Other or Red Zone test
            /// </summary>
            FIELD,

            /// <summary>
            /// Summary of all test results
            /// </summary>
            SCRIPT,

            /// <summary>
            /// System test
            /// </summary>
            SYSTEM,

            /// <summary>
            /// Hard Drive test
            /// </summary>
            HARD_DRIVE,

            /// <summary>
            /// Storage test
            /// </summary>
            STORAGE,

            /// <summary>
            /// CPU test
            /// </summary>
            CPU_TEST,

            /// <summary>
            /// Optical drive test
            /// </summary>
            OPTICAL_DRIVE,

            /// <summary>
            /// System board test
            /// </summary>
            SYSTEM_BOARD,

            /// <summary>
            /// USB port test
            /// </summary>
            USB_PORT,

            /// <summary>
            /// 1394 port test
            /// </summary>
            x1394_PORT,

            /// <summary>
            /// Keyboard test
            /// </summary>
            KEYBOARD,

            /// <summary>
            /// Mouse test
            /// </summary>
            MOUSE,

            /// <summary>
            /// Touchscreen test
            /// </summary>
            TOUCH_SCREEN,

            /// <summary>
            /// Video test
            /// </summary>
            VIDEO,

            /// <summary>
            /// Wireless module test
            /// </summary>
            WIRELESS_MODULE,

            /// <summary>
            /// Bluetooth module test
            /// </summary>
            BLUETOOTH_MODULE,

            /// <summary>
            /// WWAN module test
            /// </summary>
            WWAN_MODULE,

            /// <summary>
            /// Audio test
            /// </summary>
            AUDIO,

            /// <summary>
            /// Network test
            /// </summary>
            NETWORK,

            /// <summary>
            /// Webcam test
            /// </summary>
            WEBCAM,

            /// <summary>
            /// AC Adapter test
            /// </summary>
            AC_ADAPTER,

            /// <summary>
            /// Fingerprint Reader test
            /// </summary>
            FINGERPRINT_READER,

            /// <summary>
            /// Serial Port test
            /// </summary>
            SERIAL_PORT,

            /// <summary>
            /// Parallel Port test
            /// </summary>
            PARALLEL_PORT,

            /// <summary>
            /// Power test
            /// </summary>
            POWER,

            /// <summary>
            /// Custom Selection test
            /// </summary>
            CUSTOM_SELECTION,

            /// <summary>
            /// Thunderbolt test
            /// </summary>
            THUNDERBOLT,

            /// <summary>
            /// RFID module test
            /// </summary>
            RFID_MODULE,

            /// <summary>
            /// System Symptom test
            /// </summary>
            SYMPTOM,

            /// <summary>
            /// Charging Port test
            /// </summary>
            CHARGING_PORT,

            /// <summary>
            /// Fan test
            /// </summary>
            FAN
        }

        /// <summary>
        /// One row of the lookup table, tying a test's Guid and window name to the
        /// SystemDiagnosticsTests value and sub-type number that go into the PassID.
        /// </summary>
        private class TestType
        {
            /// <summary>
            /// Not used by the PassID calculation, which reads only Id, DiagID and TestId.
            /// </summary>
            public string WindowDescription;
            /// <summary>
            /// Matched against the Guid passed to CalculatePassID; when several rows share an Id,
            /// the first row in list order is used.
            /// </summary>
            public Guid Id;
            /// <summary>
            /// Becomes slots 7 and 8 of the PassID.
            /// </summary>
            public SystemDiagnosticsTests DiagID;
            /// <summary>
            /// Sub-type number within DiagID; becomes slots 9 and 10, so 3 becomes the digits 0 and
            /// 3.
            /// </summary>
            public int TestId;
            /// <summary>
            /// Label for the row; several rows share a label, and it is not part of the PassID.
            /// </summary>
            public string Description;

            public TestType(
                string windowDescription,
                string id,
                SystemDiagnosticsTests diagID,
                int testId,
                string description)
            {
                this.WindowDescription = windowDescription;

                // If the text cannot be parsed, Guid.TryParse leaves Id as Guid.Empty instead of
                // throwing, so building the static table cannot fail on a malformed string.
                Guid.TryParse(id, out this.Id);
                this.DiagID = diagID;
                this.TestId = testId;
                this.Description = description;

            }

            /// <summary>
            /// Guards the second CalculatePassID overload: a pair is valid only if some row has
            /// both that DiagID and that TestId. For example, FAN with 2 is accepted but FAN with 1
            /// is not, because the FAN rows use only 0 and 2. Several rows can share a pair (three
            /// BATTERY rows use 0), and a shared pair still counts as valid.
            /// </summary>
            public static bool TestIDAndTestTypeAreValid(SystemDiagnosticsTests testID, int testType)
            {
                return TestTypes.Any(t => (t.DiagID == testID) && (t.TestId == testType));
            }
        }
        /// <summary>
        /// Mapping table to encode the actual values into a 'secret' number.
        /// </summary>
        private static readonly uint[][] PassIDEncodeMappingTable =
        {
            new uint[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 },
            new uint[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 0 },
            new uint[] { 2, 3, 4, 5, 6, 7, 8, 9, 0, 1 },
            new uint[] { 3, 4, 5, 6, 7, 8, 9, 0, 1, 2 },
            new uint[] { 4, 5, 6, 7, 8, 9, 0, 1, 2, 3 },
            new uint[] { 5, 6, 7, 8, 9, 0, 1, 2, 3, 4 },
            new uint[] { 6, 7, 8, 9, 0, 1, 2, 3, 4, 5 },
            new uint[] { 7, 8, 9, 0, 1, 2, 3, 4, 5, 6 },
            new uint[] { 8, 9, 0, 1, 2, 3, 4, 5, 6, 7 },
            new uint[] { 9, 0, 1, 2, 3, 4, 5, 6, 7, 8 }
        };

        /// <summary>
        /// Static lookup of every recognised test, searched in list order. Several rows map to the
        /// same pair, such as the three CPU_TEST rows with sub-type 0, so different Guids can
        /// produce the same PassID.
        /// </summary>
        private static IList<TestType> TestTypes = new List<TestType>
            {
                new TestType("Windows Startup", "00000000-0000-0000-0000-000000000000", SystemDiagnosticsTests.STARTUP, 0, "Obsolete"),
                new TestType("RUNIN2WINDOWS", "00000000-0000-0000-0000-000000000000", SystemDiagnosticsTests.RUNIN, 0, "Obsolete"),
                new TestType("HDDISKTESTWINDOWS", "00000000-0000-0000-0000-000000000000", SystemDiagnosticsTests.HARDDISK, 0, "Obsolete"),
                new TestType("VISTAMEMTESTWINDOWS", "00000000-0000-0000-0000-000000000000", SystemDiagnosticsTests.MEMORY, 0, "Memory Fast Test"),
                new TestType("UefiMemoryTest", "BD100CBE-68C7-4B6C-99D3-AAB60E3F780E", SystemDiagnosticsTests.MEMORY, 1, "Memory Quick Test"),
                new TestType("VISTAMEMTESTWINDOWS", "00000000-0000-0000-0000-000000000000", SystemDiagnosticsTests.MEMORY, 2, "Memory Extensive Test"),
                new TestType("VISTAMEMTESTWINDOWS", "00000000-0000-0000-0000-000000000000", SystemDiagnosticsTests.MEMORY, 3, "Memory Complete Test"),
                new TestType("BatteryLogicTest", "A088469F-B159-4D7E-B4F9-0F1ED77A95AF", SystemDiagnosticsTests.BATTERY, 0, "Battery Check"),
                new TestType("BatteryStatusTest", "B088469F-B159-4D7E-B4F9-0F1ED77A95AA", SystemDiagnosticsTests.BATTERY, 0, "Battery Status"),
                new TestType("BATTERYCALIBRATIONWINDOWS", "00000000-0000-0000-0000-000000000000", SystemDiagnosticsTests.BATTERY, 0, "Battery Calibration"),
                new TestType("TUNEUPWINDOWS", "00000000-0000-0000-0000-000000000000", SystemDiagnosticsTests.TUNEUP, 0, "Obsolete"),
                new TestType("UefiThermalTest", "96C45DB3-2717-4A1C-9308-279715F369DA", SystemDiagnosticsTests.THERMAL_STRESS, 0, "Thermal Stress"),
                new TestType("YROZONEWINDOWS", "00000000-0000-0000-0000-000000000000", SystemDiagnosticsTests.FIELD, 0, "Field(Obsolete)"),
                new TestType("SCRIPTSUMMARYWINDOWS", "00000000-0000-0000-0000-000000000000", SystemDiagnosticsTests.SCRIPT, 0, "Script(Obsolete)"),
                new TestType("SystemFastTest", "FA5D0000-5150-DE5D-0000-000000000000", SystemDiagnosticsTests.SYSTEM, 0, "System Fast Test"),
                new TestType("SYSTEMESTONWINDOWS", "00000000-0000-0000-0000-000000000000", SystemDiagnosticsTests.SYSTEM, 1, "System Quick Test"),
                new TestType("SystemExtensiveTest", "E8DD0000-5150-DE5D-0000-000000000000", SystemDiagnosticsTests.SYSTEM, 2, "System Extensive Test"),
                new TestType("SYSTEMCUSORSVEWINDOWS", "00000000-0000-0000-0000-000000000000", SystemDiagnosticsTests.SYSTEM, 3, "System Custom Test"),
                new TestType("HARDDISKCUSTONTESTWINDOWS", "00000000-0000-0000-0000-000000000000", SystemDiagnosticsTests.HARD_DRIVE, 0, "Hard Drive Quick Test"),
                new TestType("HARDDISKCUSTONTESTWINDOWS", "00000000-0000-0000-0000-000000000000", SystemDiagnosticsTests.HARD_DRIVE, 1, "Hard Drive Extensive Test"),
                new TestType("SmartCheckTest", "94B6E0D7-9193-4478-95EE-63C68953E262", SystemDiagnosticsTests.HARD_DRIVE, 2, "Hard Drive SMART Test"),
                new TestType("ShortDST", "53A826D5-9440-4B66-8CAB-BF8A44956A7E", SystemDiagnosticsTests.HARD_DRIVE, 3, "Hard Drive Short DST Check"),
                new TestType("HARDDISKCUSTONTESTWINDOWS", "00000000-0000-0000-0000-000000000000", SystemDiagnosticsTests.HARD_DRIVE, 4, "Hard Drive Optimized DST Check"),
                new TestType("ExtendedDST", "50d4829e-e790-45af-a721-c944b7126928", SystemDiagnosticsTests.HARD_DRIVE, 5, "Hard Drive Long DST Check"),
                new TestType("DiskReadVerify", "9F8E8EE1-02F7-414F-87E0-24FC8798E6B7", SystemDiagnosticsTests.HARD_DRIVE, 6, "Hard Drive Read Test"),
                new TestType("HARDDISKCUSTONTESTWINDOWS", "00000000-0000-0000-0000-000000000000", SystemDiagnosticsTests.HARD_DRIVE, 7, "Hard Drive Conveyance Test"),
                new TestType("HARDDISKCUSTONTESTWINDOWS", "00000000-0000-0000-0000-000000000000", SystemDiagnosticsTests.HARD_DRIVE, 8, "Hard Drive Quick Test 2nd"),
                new TestType("StorageDiscovery", "64819556-07A0-42C4-A925-BBA17AF6DB61", SystemDiagnosticsTests.STORAGE, 0, "Storage Quick Check"),
                new TestType("STORAGETESTWINDOWS", "00000000-0000-0000-0000-000000000000", SystemDiagnosticsTests.STORAGE, 1, "Storage Extensive Check"),
                new TestType("CpuStressTest", "A427D36B-CBD7-43F7-9A97-75F45E387983", SystemDiagnosticsTests.CPU_TEST, 0, "Processor Test"),
                new TestType("CPUStressComponentTest", "855CAF66-B69F-46E8-B9D1-4C1582494D19", SystemDiagnosticsTests.CPU_TEST, 0, "Processor Test"),
                new TestType("CPUStressComponentTestFast", "BC48B07E-3DFF-4256-9FBC-8A4E74BD503C", SystemDiagnosticsTests.CPU_TEST, 0, "Processor Test"),
                new TestType("OPTICALSDDTESTWINDOWS", "00000000-0000-0000-0000-000000000000", SystemDiagnosticsTests.OPTICAL_DRIVE, 0, "Optical Drive Sequential Read Test"),
                new TestType("OPTICALRanDDTESTWINDOWS", "00000000-0000-0000-0000-000000000000", SystemDiagnosticsTests.OPTICAL_DRIVE, 1, "Optical Drive Random Read Test"),
                new TestType("OPTICALTESTWINDOWS", "00000000-0000-0000-0000-000000000000", SystemDiagnosticsTests.OPTICAL_DRIVE, 2, "Optical Drive Write Read Compare"),
                new TestType("SBTEST2GUI", "00000000-0000-0000-0000-000000000000", SystemDiagnosticsTests.SYSTEM_BOARD, 0, "System Board Test"),
                new TestType("USBTESTWINDOWS", "00000000-0000-0000-0000-000000000000", SystemDiagnosticsTests.USB_PORT, 0, "USB Port Test"),
                new TestType("UsbTypeCWindows", "00000000-0000-0000-0000-000000000000", SystemDiagnosticsTests.USB_PORT, 1, "USB Type-C Port Test"),
                new TestType("1394TESTWINDOWS", "00000000-0000-0000-0000-000000000000", SystemDiagnosticsTests.x1394_PORT, 0, "1394 Port Test"),
                new TestType("Keyboard", "133336DB-AD99-4B4E-B4B3-C5BF376F510C", SystemDiagnosticsTests.KEYBOARD, 0, "Keyboard Test"),
                new TestType("Keyboard", "004E5668-AC98-4AC8-BD66-4E660CC06FC0", SystemDiagnosticsTests.KEYBOARD, 0, "Keyboard Test"),
                new TestType("PointerTest", "607B14C3-AAB0-4B48-8B3F-FB35B5F74662", SystemDiagnosticsTests.MOUSE, 0, "Pointer Test"),
                new TestType("DragAndDropTest", "C5EDD890-DECE-4615-AC77-5E41DD19B248", SystemDiagnosticsTests.MOUSE, 1, "Drag And Drop Test"),
                new TestType("Touch_Screen_APPWindows", "00000000-0000-0000-0000-000000000000", SystemDiagnosticsTests.TOUCH_SCREEN, 0, "Touch Pointer Test"),
                new TestType("Touch_Screen_APPWindows", "00000000-0000-0000-0000-000000000000", SystemDiagnosticsTests.TOUCH_SCREEN, 1, "Touch Drag And Drop Test"),
                new TestType("VideoShortMemoryTest", "0699814C-9C5F-46AD-8C9D-A1C61A163F2B", SystemDiagnosticsTests.VIDEO, 0, "Video Memory Fast Check"),
                new TestType("VideoExtendedMemoryTest", "1B7B1766-3013-4C99-90C5-6AD8234988C8", SystemDiagnosticsTests.VIDEO, 1, "Video Memory Check"),
                new TestType("VideoPaletteTest", "44AE378E-0FA4-456A-AE8F-F4A801202B79", SystemDiagnosticsTests.VIDEO, 2, "Video Palette Check"),
                new TestType("DisplayTest", "9AE304C8-AC29-41F2-B3FC-A19882D5683C", SystemDiagnosticsTests.VIDEO, 3, "Dead Pixel Check"),
                new TestType("VIDEOIOTestWIndows", "00000000-0000-0000-0000-000000000000", SystemDiagnosticsTests.VIDEO, 4, "Video IO Port Check"),
                new TestType("MediaStressWrapper", "AE9A0F31-A2F0-4F44-80AE-9153B908E611", SystemDiagnosticsTests.VIDEO, 5, "Media Stress Test"),
                new TestType("WirelessTest", "D67DF325-4835-4766-B35E-F65D92D8474E", SystemDiagnosticsTests.WIRELESS_MODULE, 0, "Wireless Module Test"),
                new TestType("WirelessStressTest", "43310157-2392-4173-A4E3-B6B184A7EDF7", SystemDiagnosticsTests.WIRELESS_MODULE, 0, "Wireless Stress Test"),
                new TestType("BTTESTWINDOWS", "00000000-0000-0000-0000-000000000000", SystemDiagnosticsTests.BLUETOOTH_MODULE, 0, "Blutooth Module Test"),
                new TestType("WWANTESTWINDOWS", "00000000-0000-0000-0000-000000000000", SystemDiagnosticsTests.WWAN_MODULE, 0, "WWAN Module Test"),
                new TestType("AudioToneTest", "8E2374D3-9406-41DE-A634-B9D0FA7803BD", SystemDiagnosticsTests.AUDIO, 0, "Audio Playback Test"),
                new TestType("AudioRecordTest", "CF7D4AFC-BD89-486D-92B8-FFA8F74FFC8E", SystemDiagnosticsTests.AUDIO, 1, "Audio Record Test"),
                new TestType("AUDIOTESTWINDOWS", "00000000-0000-0000-0000-000000000000", SystemDiagnosticsTests.AUDIO, 2, "Internal Mic Test"),
                new TestType("PingTest", "2b3bf394-b7b1-4143-9a60-fbece16eae81", SystemDiagnosticsTests.NETWORK, 0, "Ping Test/Network Test in UEFI"),
                new TestType("IRQTest", "4e9e1ce2-4e01-4cf0-bb65-5ccd4b82edc3", SystemDiagnosticsTests.NETWORK, 1, "IRQ Test"),
                new TestType("WifiIRQTest", "4e9e1ce2-4e01-4cf0-bb65-5ccd4b82edc4", SystemDiagnosticsTests.NETWORK, 1,"IRQ Test"),
                new TestType("ROMTest", "3006e6d6-5ab9-414c-a53b-86e19e9ff4fd", SystemDiagnosticsTests.NETWORK, 2, "ROM Test"),
                new TestType("WifiROMTest", "3006e6d6-5ab9-414c-a53b-86e19e9ff4fe", SystemDiagnosticsTests.NETWORK, 2, "ROM Test"),
                new TestType("FINGERPToolWindows", "00000000-0000-0000-0000-000000000000", SystemDiagnosticsTests.FINGERPRINT_READER, 0, "Fingerprint Reader Test"),
                new TestType("SERIALINREGTW", "00000000-0000-0000-0000-000000000000", SystemDiagnosticsTests.SERIAL_PORT, 0, "Serial Port Register Test"),
                new TestType("LoopbackTest", "9EB104B7-BBFA-4297-A8C1-68BD0749A5BA", SystemDiagnosticsTests.SERIAL_PORT, 1, "Serial Port External Loopback Test"),
                new TestType("PARPROREGTW", "00000000-0000-0000-0000-000000000000", SystemDiagnosticsTests.PARALLEL_PORT, 0, "Parallel Port Control Register Test"),
                new TestType("PARPRODATATW", "00000000-0000-0000-0000-000000000000", SystemDiagnosticsTests.PARALLEL_PORT, 1, "Parallel Port Data Register Test"),
                new TestType("PARLOOPTW", "00000000-0000-0000-0000-000000000000", SystemDiagnosticsTests.PARALLEL_PORT, 2, "Parallel Port External Loopback Test"),
                new TestType("POWERTESTWINDOWS", "00000000-0000-0000-0000-000000000000", SystemDiagnosticsTests.POWER, 0, "Power Test"),
                new TestType("CUSTOMSELECTIONTEST", "00000000-0000-0000-0000-000000000000", SystemDiagnosticsTests.CUSTOM_SELECTION, 0, "Custom Non-Interactive Test"),
                new TestType("CustomSelectionInteractiveWindows", "00000000-0000-0000-0000-000000000000", SystemDiagnosticsTests.CUSTOM_SELECTION, 1, "Custom Interactive Test"),
                new TestType("ThunderboltProgram", "00000000-0000-0000-0000-000000000000", SystemDiagnosticsTests.THUNDERBOLT, 0, "Thunderbolt Test"),
                new TestType("TESTRFIDWINDOWS", "00000000-0000-0000-0000-000000000000", SystemDiagnosticsTests.RFID_MODULE, 0, "RFID Module Test"),
                new TestType("SymptomFastTest", "00000000-0000-0000-0000-000000000000", SystemDiagnosticsTests.SYMPTOM, 0, "System Fast Test"),
                new TestType("SymptomQuickTest", "00000000-0000-0000-0000-000000000000", SystemDiagnosticsTests.SYMPTOM, 1, "System Quick Test"),
                new TestType("SymptomExtensiveTest", "00000000-0000-0000-0000-000000000000", SystemDiagnosticsTests.SYMPTOM, 2, "System Extensive Test"),
                new TestType("SymptomCustomTest", "00000000-0000-0000-0000-000000000000", SystemDiagnosticsTests.SYMPTOM, 3, "System Custom Test"),
                new TestType("SymptomBootTest", "00000000-0000-0000-0000-000000000000", SystemDiagnosticsTests.SYMPTOM, 4, "Symptom Boot Test"),
                new TestType("SymptomHardDiskTest", "00000000-0000-0000-0000-000000000000", SystemDiagnosticsTests.SYMPTOM, 5, "Symptom Hard Disk Test"),
                new TestType("SymptomBASTest", "00000000-0000-0000-0000-000000000000", SystemDiagnosticsTests.SYMPTOM, 6, "Symptom Blue and Screen Test"),
                new TestType("SymptomAudioWebcamTest", "00000000-0000-0000-0000-000000000000", SystemDiagnosticsTests.SYMPTOM, 7, "Symptom Audio and Webcam Test"),
                new TestType("SymptomNetworkTest", "00000000-0000-0000-0000-000000000000", SystemDiagnosticsTests.SYMPTOM, 8, "Symptom Network Test"),
                new TestType("SymptomUnitSlowTest", "00000000-0000-0000-0000-000000000000", SystemDiagnosticsTests.SYMPTOM, 9, "Symptom Unit Slow Test"),
                new TestType("SymptomPowerTest", "00000000-0000-0000-0000-000000000000", SystemDiagnosticsTests.SYMPTOM, 10, "Symptom Power Test"),
                new TestType("ChargingPortTestWindows", "00000000-0000-0000-0000-000000000000", SystemDiagnosticsTests.CHARGING_PORT, 0, "Charging Port Test"),
                new TestType("FanSpeedTest", "00000000-0000-0000-0000-000000000000", SystemDiagnosticsTests.FAN, 0, "Fan Speed Test"),
                new TestType("FanThermalTest", "00000000-0000-0000-0000-000000000000", SystemDiagnosticsTests.FAN, 2, "Fan Thermal Test"),
                new TestType("WebcamTest", "9DFF918D-5180-4B7D-B2CD-E0D2B11D95E0", SystemDiagnosticsTests.WEBCAM, 0, "Webcam Test"),
                new TestType("ACPowerCheckCentennial", "CE813C65-BFBE-4A52-9007-D8D9BE06C35D",SystemDiagnosticsTests.AC_ADAPTER, 0, "AC Adapter Test"),
            };

        /// <summary>
        /// Calculates the PassID.
        /// </summary>
        /// <param name="windowsTestID">Pass the identifier for which test's PassID should be calculated.</param>
        /// <param name="appVersion">Pass the version of executable making the calculation.</param>
        /// <returns>PassID string</returns>
        public static string CalculatePassID(Guid windowsTestID, AppType appType, string appVersion)
        {
            // Resolves the Guid to its row; if more than one row has this Id, the first one
            // decides the pair.
            TestType test = TestTypes.FirstOrDefault(t => t.Id == windowsTestID);
            // An unknown Guid gives an empty string, the same result the other overload gives for
            // an invalid pair, so callers check for an empty result rather than catching
            // exceptions.
            if (test == null)
                return string.Empty;
            
            // The pair comes from a row of the same table, so it always passes the validity check
            // in the overload it is passed to.
            return CalculatePassID(test.DiagID, test.TestId, appType, appVersion);
        }

        /// <summary>
        /// Calculates the PassID.
        /// </summary>
        /// <param name="testID">Pass the identifier for which test's PassID should be calculated.</param>
        /// <param name="testType">Sub type of the test.</param>
        /// <param name="appVersion">Pass the version of executable making the calculation.</param>
        /// <returns>PassID string</returns>
        public static string CalculatePassID(SystemDiagnosticsTests testID, int testType, AppType appType, string appVersion)
        {
            // Rejecting pairs that are not in the table also keeps testID and testType within the
            // values the table holds (at most 37 and 10), so each of slots 7 to 10 gets a single
            // digit 0–9.
            if (!TestType.TestIDAndTestTypeAreValid(testID, testType))
                return string.Empty;

            // Seventeen slots, each holding one digit 0–9 except slots 5 and 11, which hold
            // separator markers; EncodePassID turns slot i into character i of the result.
            int[] tempPassID = new int[17];

            // DateTime.Now is local time, so the PassID carries the machine's local date; year,
            // month and day are all read from this one value so they always agree.
            DateTime date = DateTime.Now;
            /* 0 & 1 - Year */
            if (date.Year < 2064 && date.Year >= 2000)
            {
                // Year is 2000 through 2063
                int yearsToConvert = date.Year - 2000;
                // Two digits of the year offset: 2025 gives 25, so slot 0 is 2 and slot 1 is 5;
                // 2063 gives 6 and 3, the largest pair allowed.
                tempPassID[0] = yearsToConvert / 10;  /* Get first digit */
                tempPassID[1] = yearsToConvert % 10;  /* Get second digit */
            }
            else
            {
                // Years outside the range are written as 00, so a PassID from 2064 has the same
                // year digits as one from 2000.
                tempPassID[0] = 0;  /* Get first digit */
                tempPassID[1] = 0;  /* Get second digit */
            }
            /* 2 & 3 - Month */
            if (date.Month <= 12 && date.Month >= 1)
            {
                // Month as two digits: March gives 0 and 3, December gives 1 and 2.
                tempPassID[2] = date.Month / 10; /* 1st digit */
                tempPassID[3] = date.Month % 10; /* 2nd digit */
            }
            else
            {
                tempPassID[2] = 0;  /* Get first digit */
                tempPassID[3] = 0;  /* Get second digit */
            }
            /* 4, 5 & 6 - day (we put a '-' after this in the PassID  ) */
            if (date.Day <= 31 && date.Day >= 1)
            {
                // The day's two digits straddle the first separator, with the tens digit before it
                // and the units digit after. The 14th puts 1 in slot 4 and 4 in slot 6, which are
                // separated by the dash in the output.
                tempPassID[4] = date.Day / 10;  /* 1st (X_??) */
                // This stored value is only a marker; EncodePassID never looks it up and writes
                // '-' for slot 5 whatever the slot holds.
                tempPassID[5] = (int)'0';      /* separator character */
                tempPassID[6] = date.Day % 10;   /* 2nd (?X_?) */
            }
            else
            {
                tempPassID[4] = 0; /* 1st (X_??) */
                tempPassID[5] = (int)'0'; /* separator character */
                tempPassID[6] = 0;  /* 2nd (?X_?) */
            }

            /* 7 & 8 - test id */
            tempPassID[7] = (int)testID / 10;
            // The division and remainder split the enum value into two digits: MEMORY (3) gives 0
            // and 3, and FAN (37) gives 3 and 7.
            tempPassID[8] = (int)testID % 10;
            /* 9 & 10 - test type */
            tempPassID[9] = testType / 10;
            // Sub-type digits: SYMPTOM sub-type 10 gives 1 and 0.
            tempPassID[10] = testType % 10;
            // Like slot 5, this slot is replaced by '-' during encoding.
            tempPassID[11] = (int)'0'; /* separator character */

            /* 12 to 15 - app version */
            tempPassID[12] = 0;
            // Version parts that are absent keep these zeros, so "2.1" leaves the build and
            // revision slots at 0.
            tempPassID[13] = 0;
            tempPassID[14] = 0;
            tempPassID[15] = 0;
            // appVersion must not be null, because Split is called on it directly. Only the first
            // four dot-separated parts are read, and any further parts are ignored.
            string[] versionparts = appVersion.Split('.');
            if (versionparts.Length > 0)
            {
                /* 12 - major version */
                tempPassID[12] = StringToInteger(versionparts[0]);
            }
            if (versionparts.Length > 1)
            {
                /* 13 - minor version */
                tempPassID[13] = StringToInteger(versionparts[1]);
            }
            if (versionparts.Length > 2)
            {
                /* 14 - build version */
                tempPassID[14] = StringToInteger(versionparts[2]);
            }
            if (versionparts.Length > 3)
            {
                /* 15 - revision version */
                tempPassID[15] = StringToInteger(versionparts[3]);
            }
            /* 16 - application type */
            tempPassID[16] = (int)appType;

            return EncodePassID(tempPassID);
        }

        /// <summary>
        /// Turns the seventeen slot values into characters using PassIDEncodeMappingTable. Row r of
        /// the table is the digits 0–9 rotated left by r, and slot i uses row i % 10, so a value v
        /// in slot i is written as the digit (v − i % 10) mod 10. Slots 10 to 16 reuse rows 0 to 6.
        /// </summary>
        private static string EncodePassID(int[] tempPassID)
        {
            StringBuilder encodedPassID = new StringBuilder();
            // Twenty spaces give a buffer that can be written to by index; positions beyond slot
            // 16 are never written and are removed by the final Trim.
            encodedPassID.Append("                    ");

            /* encode the values into a secret number */
            for (int i = 0; i < 17; i++)
            {
                /* leave a blank to print a '-' */
                if ((i == 5) || (i == 11))
                {
                    // Slots 5 and 11 become '-' before any lookup, so the values stored in them
                    // play no part.
                    encodedPassID[i] = '-';
                    continue;
                }

                /* test each different encoding.  the correct one will match */
                for (uint j = 0; j < 10; j++)
                {
                    // Searches the row for the slot's value and writes the position where it is
                    // found. Slot 4 uses row 4 (4,5,6,7,8,9,0,1,2,3), where a day tens digit of 1
                    // sits at position 7, so '7' is written. A value outside 0–9 matches nothing,
                    // and its slot stays a space.
                    if (tempPassID[i] == PassIDEncodeMappingTable[i % 10][j])
                    {
                        encodedPassID[i] = UIntegerToChar(j);
                        break;
                    }
                }
            }

            // Trim removes the three unused trailing positions, leaving 17 characters when every
            // slot matched.
            return encodedPassID.ToString().Trim();
        }

        /// <summary>
        /// To convert an unsigned number to a list of characters.
        /// </summary>
        /// <param name="DigitValue">An unsigned integer number.</param>
        /// <returns>An integer equivalent of number in character representation .</returns>
        private static char UIntegerToChar(uint DigitValue)
        {
            // The value passed in is a position 0–9, so its decimal text is one character and the
            // first character is the whole digit.
            char Li_TempChar = DigitValue.ToString().ToCharArray()[0];
            return Li_TempChar;
        }

        /// <summary>
        /// Accepts a version part only if it parses to a single digit 0–9. Anything else, such as
        /// "10", "-1", "a" or an empty part, becomes 0, so version 10.2 encodes the same as 0.2.
        /// </summary>
        private static int StringToInteger(string s)
        {
            int result = 0;
            if (int.TryParse(s, out result) && (result >= 0) && (result < 10))
                return result;
            return 0;
        }
    }
}
