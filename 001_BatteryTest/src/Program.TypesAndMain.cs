/*
 * Entry point of a console battery diagnostic that allows one running copy per machine through a
 * named global mutex, checks its support DLLs, and binds to the CASL interop library at run time
 * through reflection. It then either writes each battery's raw XML, with extra nodes added, to the
 * console, the debug log and a file, or runs the AC adapter, calibration, state and charge tests
 * chosen by the command-line flags. The three-slot arrays built in Main carry per-battery XML,
 * parsed values and results from one stage to the next. The shared Program instance holds the CASL
 * binding and the option flags. In CDM mode each stage is reported through CDM_LogString,
 * CDM_UpdatePercentage and a final CDM_EndTest code.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using System.Runtime.InteropServices;
using System.Threading;
using Microsoft.Win32;
using System.Reflection;
using System.Security.AccessControl;
using System.Security.Principal;
using Detect_EMUBatteryRecallv2;

namespace BatteryTest
{
    partial class Program
    {
        // Battery Test Version Info
        private string BatteryTestVersion = "1.17.8.0";

        // Battery CDM Log Constants
        enum BAT_CHARGE_TEST_HELP_MESSAGE : int
        {
            /// <summary>
            /// Members run from 0 to 8 in order. Main sets every slot's BattMsgToDisplay to the
            /// last one, BAT_CHARGE_TEST_HELP_MSG_UNKNOWN (8), before any test runs.
            /// </summary>
            BAT_CHARGE_TEST_HELP_MSG_AC_POWER_ON = 0,
            BAT_CHARGE_TEST_HELP_MSG_DEEP_DISHARGE,
            BAT_CHARGE_TEST_HELP_MSG_CHARGE_TEMP,
            BAT_CHARGE_TEST_HELP_MSG_FULL_CHARGE_STATUS,
            BAT_CHARGE_TEST_HELP_MSG_CLOSE_FULL_CHARGE,
            BAT_CHARGE_TEST_HELP_MSG_ADAPTER_OK,
            BAT_CHARGE_TEST_HELP_MSG_HEALTH_CARE,
            BAT_CHARGE_TEST_HELP_MSG_BATTERY_CHARGE,
            BAT_CHARGE_TEST_HELP_MSG_UNKNOWN
        };

        /// <summary>
        /// Main maps the first three members to the text "0", "1" and "2" of the BHM node in dump
        /// mode. BAT_UNKNOWN, the initial value there, leaves the node at "NA".
        /// </summary>
        enum BAT_HEALTH_MAN_OPTIONS : int
        {
            BAT_MAX_DUR = 0,
            BAT_HP_MAN,
            BAT_MAX_HEALTH,
            BAT_UNKNOWN
        }

        /// <summary>
        /// Folder for raw XML dumps when XMLDirectory is null or empty. It ends in a backslash, so
        /// the dump file name is appended directly with no separator.
        /// </summary>
        private string DefaultXMLPath = @"C:\ProgramData\Velvito-Calmelix\HP Support Framework\Resources\Temp\";

        // Battery Test Parameters
        private bool ChargeTest_Init = true;
        /// <summary>
        /// Default tuning for the charge test, held on the Program instance. Each upper/lower pair
        /// keeps the upper value above the lower one: charge levels 100 and 5, park values 60 and
        /// 40.
        /// </summary>
        private uint ChargeTest_CycleCount = 1;
        private uint ChargeTest_ChargeTimeout = 300;
        private uint ChargeTest_UpperChargeLevel = 100;
        private uint ChargeTest_LowerChargeLevel = 5;
        private uint ChargeTest_UpperParkValue = 60;
        private uint ChargeTest_LowerParkValue = 40;
        private uint ChargeTest_FullChargeReset = 93;
        private uint ChargeTest_LogFrequency = 60;
        private uint ChargeTest_FailFullChargeCapacity = 1;
        private uint ChargeTest_FailCycleCount = 1000;
        private uint ChargeTest_LogInstance = 1;
        /// <summary>
        /// Defaults for the calibration test. The full-charge value of 100 sits above the lower
        /// charge level of 5, the same pattern as the charge test levels.
        /// </summary>
        private uint CalibrationTest_FullChargeValue = 100;
        private uint CalibrationTest_LowerChargeLevel = 5;
        private uint CalibrationTest_ChargeTimeout = 180;

        /// <summary>
        /// One flag per battery slot, indexed like the arrays in Main. Dump mode reads it to fill
        /// the HPBatteryType and NonHP nodes with "1" or "0", and the state test receives the whole
        /// array.
        /// </summary>
        private bool[] HPBatteryCountrefeit = new bool[3] {false, false, false};
        /// <summary>
        /// Starts at 0xFF, a value above both percentages (0 and 100) that Main reports.
        /// </summary>
        private uint LastPercentComplete = 0xFF;

        /// <summary>
        /// One document per battery slot, like the three-slot arrays used in Main.
        /// </summary>
        private XmlDocument[] TestBatteryXmlData = new XmlDocument[3];

        #region Declarations
        /// <summary>
        /// Byte-sized so a value fits the one-byte Command field of ChargeCommand. NotPresent takes
        /// 255 rather than the next number after IdleState (4).
        /// </summary>
        private enum ChargeControl : byte
        {
            Normal = 0,
            ForcedCharge = 1,
            ForcedDischarge = 2,
            TrickleCharge = 3,
            IdleState = 4,
            NotPresent = 255,
        }

        /// <summary>
        /// States numbered 0 to 3 in the order listed. The byte underlying type matches
        /// ChargeControl.
        /// </summary>
        private enum ChargeTestStates : byte
        {
            InitialState = 0,
            ChargingState = 1,
            DischargingState = 2,
            ParkingState = 3,
        }

        /// <summary>
        /// Per-slot results shared by Main and the test methods through the BattData array. Main
        /// fills Present and TestResult before handing the array on.
        /// </summary>
        private struct BatteryData
        {
            public bool Present;
            public ushort WarrantyLength;
            public ushort CalibrationType;
            public bool ChargeTempOk;
            public bool ChargeTest;
            public ushort ChargeCapacity;
            public bool TempAlarm;
            public bool DeepDischarge;
            public bool FullCharge;
            public bool FullChargeStatus;
            public bool BatteryCharge;
            public ushort DesignCycleCount;
            public bool LowVoltageDisable;
            public String AdaptiveBatteryExtender;
            public string Manufacturer;
            public string SerialNumber;
            public string CTLabel;
            public ushort RemainingCapacity;
            /// <summary>
            /// Main sets 255 before any battery is judged, copies in a nonzero GetBatteryInfo code
            /// when the XML read fails, and sets 0x90 when a battery fails the design voltage,
            /// capacity or temperature check. A value of 0x60 after ParseBatteryData makes Main
            /// skip the slot.
            /// </summary>
            public uint TestResult;
            public uint BatteryIndividualLogicStateResult;
            public uint BatteryIndividualChargeStateResult;
            /// <summary>
            /// Starts as BAT_CHARGE_TEST_HELP_MSG_UNKNOWN for every slot in the test path. Dump
            /// mode does not set it.
            /// </summary>
            public BAT_CHARGE_TEST_HELP_MESSAGE BattMsgToDisplay;
        }

        /// <summary>
        /// Raw per-slot readings kept as unsigned 16-bit values. Main's acceptance checks read
        /// DesignVoltage, DesignCapacity and Temperature after ParseBatteryData has filled the
        /// slot.
        /// </summary>
        public struct BatteryInfo
        {
            public ushort CellVoltage1;
            public ushort CellVoltage2;
            public ushort CellVoltage3;
            public ushort CellVoltage4;
            public ushort Current;
            public ushort CycleCount;
            public ushort DesignCapacity;
            public ushort DesignVoltage;
            public ushort FullChargeCapacity;
            public ushort MaxError;
            public ushort StatusWord;
            public ushort Temperature;
            public ushort Voltage;
        }

        /// <summary>
        /// Codes run without gaps from 831000 to 831030, grouped by the test that reports them. New
        /// codes placed after ERROR_CALIBRATIONTEST_FORCED_DISCHARGE_FAILURE would continue at
        /// 831031.
        /// </summary>
        private enum BatteryTestErrorCodes : int
        {
            // Error values for the dependency tests of Battery_Test
            ERROR_DLL_SIGNING = 831000,

            // Error values for the Battery Charge Test
            ERROR_CHARGETEST_AC_REQUIRED = 831001,
            ERROR_CHARGETEST_MULTICHARGE_REQUIRED = 831002,
            ERROR_CHARGETEST_BATTERY_ALARM = 831003,
            ERROR_CHARGETEST_CYCLE_COUNT_FAILURE = 831004,
            ERROR_CHARGETEST_FULL_CHARGE_CAPACITY_FAILURE = 831005,
            ERROR_CHARGETEST_FORCED_DISCHARGE_FAILURE = 831006,
            ERROR_CHARGETEST_FORCED_CHARGE_FAILURE = 831007,
            ERROR_CHARGETEST_NORMAL_OPERATION_FAILURE = 831008,
            ERROR_CHARGETEST_CHARGE_TIMEOUT = 831009,
            ERROR_CHARGETEST_AC_NORMAL_FAILURE = 831010,
            ERROR_CHARGETEST_AC_DISABLE_FAILURE = 831011,
            ERROR_STATETEST_FAILURE = 831012,
            ERROR_CHARGETEST_INVALID_BATTERY_INDEX = 831013,

            // Error values for AC Adapter Test
            ERROR_ACADAPTERTEST_AC_REQUIRED = 831014,
            ERROR_ACADAPTERTEST_UNSUPPORTED = 831015,
            ERROR_ACADAPTERTEST_NOT_FUNCTIONING = 831016,
            ERROR_ACADAPTERTEST_LOW_POWER_RATING = 831017,
            ERROR_ACADAPTERTEST_POWER_RATING_TOO_SMALL = 831018,

            // Additional Error values for Battery Charge Test
            ERROR_CHARGETEST_NOT_SUPPORTED = 831019,

            // Additional Error values for the new Calibration Test
            ERROR_CALIBRATIONTEST_AC_REQUIRED = 831020,
            ERROR_CALIBRATIONTEST_MULTICHARGE_REQUIRED = 831021,
            ERROR_CALIBRATIONTEST_INVALID_BATTERY_INDEX = 831022,
            ERROR_CALIBRATIONTEST_NOT_SUPPORTED = 831023,
            ERROR_CALIBRATIONTEST_FORCED_CHARGE_FAILURE = 831024,
            ERROR_CALIBRATIONTEST_AC_NORMAL_FAILURE = 831025,
            ERROR_CALIBRATIONTEST_AC_DISABLE_FAILURE = 831026,
            ERROR_CALIBRATIONTEST_CHARGE_TIMEOUT = 831027,
            ERROR_CALIBRATIONTEST_BATTERY_ALARM = 831028,
            ERROR_CALIBRATIONTEST_NORMAL_OPERATION_FAILURE = 831029,
            ERROR_CALIBRATIONTEST_FORCED_DISCHARGE_FAILURE = 831030,
        };

        /// <summary>
        /// Explicit values run from 0x01 to 0x0C, and no member takes 0x06. PACK_SUPPLIER_MAX
        /// follows the last member and is 0x0D.
        /// </summary>
        private enum PACK_SUPPLIER : int
        {
            PACK_SUPPLIER_SIMPLO = 0x01,
            PACK_SUPPLIER_DYNAPACK = 0x02,
            PACK_SUPPLIER_STL = 0x03,
            PACK_SUPPLIER_LGC = 0x04,
            PACK_SUPPLIER_SAMSUNG = 0x05,
            PACK_SUPPLIER_CELXPERT = 0x07,
            PACK_SUPPLIER_PANASONIC_SANYO = 0x08,
            PACK_SUPPLIER_SONY = 0x09,
            PACK_SUPPLIER_COSMX = 0x0A,
            PACK_SUPPLIER_ATL = 0x0B,
            PACK_SUPPLIER_SUNWODA = 0x0C,
            PACK_SUPPLIER_MAX
        }

        #endregion

        /// <summary>
        /// Failed is -1, so NotSupported and Supported take 0 and 1. Main starts from NotSupported
        /// and asks for the real value only when AC power is present.
        /// </summary>
        private enum ChargeControlSupport : int
        {
            Failed = -1,
            NotSupported,
            Supported,
        }

        /// <summary>
        /// Members count up from 0x00 to 12. The MAX member is 13, one past the last real family.
        /// </summary>
        private enum HP_SMBIOS_FAMILY
        {
            HP_FAMILY_UNKNOWN = 0x00,
            HP_FAMILY_BUSINESS_NB,
            HP_FAMILY_CONSUMER_NB,
            HP_FAMILY_BUSINESS_PC,
            HP_FAMILY_CONSUMER_PC,
            HP_FAMILY_WORKSTATION,
            HP_FAMILY_RPOS,
            HP_FAMILY_MOBILITY,
            HP_FAMILY_PROLIANT,
            HP_FAMILY_THINCLIENT,
            HP_FAMILY_TABLET,
            HP_FAMILY_SYNERGY,
            HP_FAMILY_MOBILE_THINCLIENT,
            HP_FAMILY_MAX
        }

        /// <summary>
        /// Explicit layout lets the three small fields and Input share the same four bytes. Writing
        /// the fields builds the packed 32-bit value, and writing Input overwrites all three.
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]
        private struct ChargeCommand
        {
            [FieldOffset(0)]
            public byte SelectedBattery;
            [FieldOffset(1)]
            public byte Command;
            [FieldOffset(2)]
            public short Reserved;
            /// <summary>
            /// Input overlays offsets 0 to 3. On a little-endian machine, SelectedBattery 1 and
            /// Command 2 with Reserved 0 read back as Input 0x00000201, which is 513.
            /// </summary>
            [FieldOffset(0)]
            public uint Input;
        }

        /// <summary>
        /// Returns 2 when another copy holds the mutex, 1 when ValidateSupportDlls fails, and 3
        /// when the interop library is in neither install folder. Every other exit returns 0,
        /// failed tests included. Pass or fail reaches a CDM host only through CDM_EndTest.
        /// </summary>
        static int Main(string[] args)
        {
            bool ACPower;
            bool SmartAdapterStatus;
            // Passed by reference to GetSmartAdapterStatus, which may replace this starting value.
            UInt32 AdapterWattage = 99;
            bool ret;
            // Counts the batteries that pass the acceptance checks below, not the ones that fail.
            // The state and charge tests receive it as the number of usable batteries.
            ushort InitFailedBatteryList = 0;
            // All per-slot arrays hold three entries, so the slot loops below expect
            // GetSupportedBatteryCount to return at most 3.
            XmlDocument[] XmlData = new XmlDocument[3];
            BatteryData[] BattData = new BatteryData[3];
            BatteryInfo[] BattInfo = new BatteryInfo[3];
            bool[] BatteryWarrantyCompleted = new bool[3];

            // Fixed identifier shared by every copy of the tool. It is what makes the
            // single-instance check below work across processes.
            string mutexId = "4e3053df-427c-47a4-b315-a3cd92d7faf7";
            // The doubled braces in the format string produce literal braces, so the name becomes
            // Global\ followed by the identifier in braces. The Global prefix makes the one name
            // visible from every session, not just the caller's.
            string mutexName = string.Format("Global\\{{{0}}}", mutexId);
            // Grants full control to the everyone group, so a copy started under another account
            // or session can still open and wait on the mutex instead of failing with access
            // denied.
            var allowEveryoneRule = new MutexAccessRule(new SecurityIdentifier(WellKnownSidType.WorldSid, null), MutexRights.FullControl, AccessControlType.Allow);
            var securitySettings = new MutexSecurity();

            securitySettings.AddAccessRule(allowEveryoneRule);

            bool doesntExist;
            using (Mutex _checkExists = new Mutex(false, mutexName, out doesntExist, securitySettings))
            {
                bool hasHandle = false;
                try
                {
                    try
                    {
                        // Waits at most one second for ownership. If the mutex is still held, the
                        // tool prints a message and exits with 2 rather than running two tests
                        // against the same batteries.
                        hasHandle = _checkExists.WaitOne(1000, false);
                        if (hasHandle == false)
                        {
                            Console.WriteLine("Battery test is already running. Exiting");
                            return (2);
                        }
                    }
                    catch (AbandonedMutexException)
                    {
                        // An abandoned mutex means the previous owner ended without releasing it.
                        // The wait still transfers ownership to this thread, so the run goes ahead
                        // and the finally block must release the mutex.
                        hasHandle = true;
                    }

                // Battery Test goes here

                    Program BT = new Program();

                    // Both handlers are registered before any battery command is sent.
                    // BatteryTestCleanup then runs if the user presses Ctrl+C or the Windows
                    // session ends during a long test.
                    Console.CancelKeyPress += new ConsoleCancelEventHandler(
                        delegate(object sender, ConsoleCancelEventArgs eventArgs)
                        {
                            BT.BatteryTestCleanup();
                        }
                    );
                    SystemEvents.SessionEnding +=
                        new SessionEndingEventHandler(
                        delegate(object sender, SessionEndingEventArgs e)
                            {
                                BT.BatteryTestCleanup();
                            }
                    );

                    // Runs before the interop library is loaded. An unsigned support DLL stops the
                    // run with error 831000 and exit code 1.
                    if(!BT.ValidateSupportDlls()) {

                        BT.HandleTestError("One or more support DLL is not signed.", 
                                            BatteryTestErrorCodes.ERROR_DLL_SIGNING);
                        return (1);
                    }

                    // Runs before any of the mode flags read below (DumpXML, ACAdapterTest,
                    // PowerSourceTest, CalibrationTest, StateTest, ChargeTest) are checked.
                    BT.ParseCommandLineOptions(args);

                    string CASLLibraryPath =  Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
                    if (Environment.Is64BitOperatingSystem)
                    {
                        // On a 64-bit OS the library is looked for under the 32-bit program folder
                        // on the system drive. With a system directory of C:\Windows\system32, the
                        // path becomes C:\Program Files (x86).
                        CASLLibraryPath =  Path.GetPathRoot(Environment.SystemDirectory) + @"Program Files (x86)";
                    }

                    // Two vendor subfolders are tried in order and the first that contains the
                    // interop DLL wins. If neither does, the tool exits with 3 before any battery
                    // is touched.
                    if(File.Exists(CASLLibraryPath + @"\HP\Shared\Net4.5\Interop.hputilsLib.dll")) {
                        BT.DebugPrint("CASL Found in HP Folder");
                        BT.WriteDebugLogs("CASL Found in HP Folder");                       
                        CASLLibraryPath += @"\HP\Shared\Net4.5\Interop.hputilsLib.dll";
                    } else if (File.Exists(CASLLibraryPath + @"\Hewlett-Calmelix\Shared\Net4.5\Interop.hputilsLib.dll")) {
                        BT.DebugPrint("CASL Found in Velvito-Calmelix Folder");
                        BT.WriteDebugLogs("CASL Found in Velvito-Calmelix Folder");
                        CASLLibraryPath += @"\Hewlett-Calmelix\Shared\Net4.5\Interop.hputilsLib.dll";
                    } else {
                        BT.DebugPrint("CASL not Found!");
                        BT.WriteDebugLogs("CASL not Found!");
                        return (3);
                    }

                    // The library is bound at run time rather than referenced at build time. Its
                    // class is created once, and the Get, Set and Execute methods are kept on BT
                    // alongside the instance they must be invoked on.
                    Assembly asm = Assembly.LoadFrom(CASLLibraryPath);
                    Type caslClass = asm.GetType("hputilsLib.CaslCommandClass", false);

                    BT.CASL_ClassObject = Activator.CreateInstance(caslClass);

                    BT.CASL_Get = caslClass.GetMethod("Get");
                    BT.CASL_Set = caslClass.GetMethod("Set");
                    BT.CASL_Execute = caslClass.GetMethod("Execute");


                    BT.GetCASLVersionInfo();

                    bool ExitFromDumpXML = false;
                    // The instance passes itself as the argument. The result only writes warning
                    // lines to the log and marks ExitFromDumpXML in dump mode; it does not stop
                    // the normal test path.
                    bool isNonHpBattery = BT.NonHPBatteryDetection(BT);
                    if (isNonHpBattery == true)
                    {
                        BT.WriteDebugLogs("Battery0: BATDET: Non-HP");
                        BT.WriteDebugLogs("ShowForBattery[0]: STR_COUNTERFEIT_BATTERY_WARNING1");
                        BT.WriteDebugLogs("ShowForBattery[0]: STR_COUNTERFEIT_BATTERY_WARNING2");
                        BT.DebugPrint("Non-HP battery detected. This might pose health and safety risks.");
                        BT.WriteDebugLogs("Non-HP battery detected. This might pose health and safety risks.");
                        BT.DebugPrint("HP recommends using HP batteries only. Using a non-compatible or non-HP battery might pose health and safety risks. The installed battery does not appear to be an HP battery and fast charging might not be available.");
                        BT.WriteDebugLogs("HP recommends using HP batteries only. Using a non-compatible or non-HP battery might pose health and safety risks. The installed battery does not appear to be an HP battery and fast charging might not be available.");
                        if (BT.DumpXML == true)
                        {
                            ExitFromDumpXML = true;
                        }

                    }

                    // runDetection fills systemInfo by reference before the mode branch, so both
                    // paths have it. Dump mode reads the primary and secondary RecallState from
                    // it, and BatteryStateTest receives the whole object.
                    var systemInfo = new IXVEVO.BRCU.SystemInfo();
                    var dll = new EBR2_DET();
                    dll.runDetection(ref systemInfo);

                    // Just Dump XML Data to a Log
                    if (BT.DumpXML == true)
                    {
                        // Dump mode reads the slot count itself, because it returns before the
                        // test path reads it.
                        BT.SystemBatterySupport = BT.GetSupportedBatteryCount();

                        // Same per-slot reset as the test path. It does not set BattMsgToDisplay,
                        // which dump mode never reads.
                        InitFailedBatteryList = 0;
                        BattData[0].Present = false;
                        BattData[1].Present = false;
                        BattData[2].Present = false;
                        BattData[0].TestResult = 255;
                        BattData[1].TestResult = 255;
                        BattData[2].TestResult = 255;
                        for (byte batteryIndex = 0; batteryIndex < BT.SystemBatterySupport; ++batteryIndex)
                        {
                            // Zero means success, with OutVal holding the battery's XML as a
                            // string. Any other code just logs a failure for the slot and leaves
                            // XmlData empty for it.
                            UInt32 tr = BT.GetBatteryInfo(batteryIndex, out object OutVal);
                            if (tr == 0)
                            {
                                XmlData[batteryIndex] = new XmlDocument();
                                XmlData[batteryIndex].LoadXml((string)OutVal);

                                XmlNode rootNode = XmlData[batteryIndex].DocumentElement;
                                // rootNode.FirstChild.FirstChild is the same node reached later as
                                // batteryInfoArrayNode. HPBatteryType therefore lands in the same
                                // parent as the six nodes added below, ahead of them.
                                XmlNode compInfoNode = rootNode.FirstChild;

                                // Xml spec not supporting namespace option now. manually adding the default Casl namespace. 
                                XmlNode batteryTypeNode = compInfoNode.FirstChild;
                                // Created in the CASL namespace URI so the new element matches the
                                // document's default namespace. Without it, the added element
                                // would carry an empty namespace declaration.
                                XmlElement newbatteryType = XmlData[batteryIndex].CreateElement("HPBatteryType", "schemas-hp-com.casl");
                                if(BT.HPBatteryCountrefeit[batteryIndex] == true) {
                                    newbatteryType.InnerText = "1";
                                } else {
                                    newbatteryType.InnerText = "0";
                                }
                                batteryTypeNode.AppendChild(newbatteryType);

                                // Get Data for Battery Health Manager (BatteryCareGetFunction), 
                                // Adaptive Battery Extender (AdaptiveBatteryExtenderGetFunctionEx) and Adaptive Battery Extender Status Data (GetAdaptiveBatteryExtenderFunctionStatus)
                                XmlNode deviceNode = XmlData[batteryIndex].DocumentElement;
                                XmlNode batteryInfoNode = deviceNode.FirstChild;
                                XmlNode batteryInfoArrayNode = batteryInfoNode.FirstChild;
                                // Six name and value pairs that are appended to the battery node
                                // in this order. Each value starts as "NA" and stays that way when
                                // the matching query gives no recognised answer.
                                string[,] batteryNodesToAdd = new string[6, 2]
                                {
                                    { "BHM", "NA" },
                                    { "BCF", "NA" },
                                    { "ABO", "NA" },
                                    { "ABOS", "NA" },
                                    { "NonHP", "NA" },
                                    { "Recalled", "NA" }
                                };

                                // The -1 starting values match neither 1 nor 0, so if a query
                                // leaves its variable untouched, the ABO or ABOS node keeps "NA".
                                int adaptiveBatteryExtenderType = -1;
                                int adaptiveBatteryExtenderStatustype = -1;
                                int caresetType = 0;
                                BAT_HEALTH_MAN_OPTIONS batteryhealthResult = BAT_HEALTH_MAN_OPTIONS.BAT_UNKNOWN;
                                // This query and the three after it take no battery index, so
                                // every slot's document gets the same BHM, BCF, ABO and ABOS
                                // values.
                                BT.GetBatteryHealthManager(ref batteryhealthResult);
                                if (batteryhealthResult == BAT_HEALTH_MAN_OPTIONS.BAT_MAX_DUR)
                                {
                                    batteryNodesToAdd[0, 1] = "0";
                                }
                                else if (batteryhealthResult == BAT_HEALTH_MAN_OPTIONS.BAT_HP_MAN)
                                {
                                    batteryNodesToAdd[0, 1] = "1";
                                }
                                else if (batteryhealthResult == BAT_HEALTH_MAN_OPTIONS.BAT_MAX_HEALTH)
                                {
                                    batteryNodesToAdd[0, 1] = "2";
                                }
                                // The care type is written only when the call returns true. A
                                // false return keeps "NA" even though caresetType starts at 0.
                                if (BT.GetBatteryCareFunction(ref caresetType))
                                {
                                    batteryNodesToAdd[1, 1] = caresetType.ToString();
                                }
                                BT.GetAdaptiveBatteryExtender(ref adaptiveBatteryExtenderType);
                                if (adaptiveBatteryExtenderType == 1)
                                {
                                    batteryNodesToAdd[2, 1] = "Enabled";
                                }
                                else if (adaptiveBatteryExtenderType == 0)
                                {
                                    batteryNodesToAdd[2, 1] = "Disabled";
                                }
                                BT.GetAdaptiveBatteryExtenderStatus(ref adaptiveBatteryExtenderStatustype);
                                if (adaptiveBatteryExtenderStatustype == 1)
                                {
                                    batteryNodesToAdd[3, 1] = "Activated";
                                }
                                else if (adaptiveBatteryExtenderStatustype == 0)
                                {
                                    batteryNodesToAdd[3, 1] = "Not Activated";
                                }

                                if (BT.HPBatteryCountrefeit[batteryIndex] == true)
                                {
                                    batteryNodesToAdd[4, 1] = "1";
                                }
                                else
                                {
                                    batteryNodesToAdd[4, 1] = "0";
                                }

                                // Slot 0 takes the primary battery's recall state and slot 1 the
                                // secondary's. Slot 2 keeps "NA". The enum is cast to int, so the
                                // node holds a number and not the member name.
                                if (batteryIndex == 0)
                                {
                                    batteryNodesToAdd[5, 1] = ((int)systemInfo.PrimaryBattery.RecallState).ToString();
                                }
                                if (batteryIndex == 1)
                                {
                                    batteryNodesToAdd[5, 1] = ((int)systemInfo.SecondaryBattery.RecallState).ToString();
                                }

                                // GetLength(0) is 6, one pass per pair. Each node is created in
                                // the same namespace as HPBatteryType and appended after it.
                                for (int nodeCounter = 0; nodeCounter < batteryNodesToAdd.GetLength(0); nodeCounter++)
                                {
                                    //Create new nodes
                                    XmlElement newNode = XmlData[batteryIndex].CreateElement(batteryNodesToAdd[nodeCounter,0], "schemas-hp-com.casl");
                                    newNode.InnerText = batteryNodesToAdd[nodeCounter, 1];
                                    batteryInfoArrayNode.AppendChild(newNode);
                                }

                                // The augmented XML goes to the console and the debug log before
                                // the save is tried, so it is still recorded when writing the file
                                // fails.
                                BT.DebugPrint("Raw dump of XML Data for Battery " + batteryIndex);
                                BT.WriteDebugLogs("Raw dump of XML Data for Battery " + batteryIndex);
                                BT.DebugPrint(XmlData[batteryIndex].InnerXml);
                                BT.WriteDebugLogs(XmlData[batteryIndex].InnerXml);

                                // With XMLDirectory null or empty, the file goes to DefaultXMLPath
                                // as RawDumpForBattery followed by the slot number and .xml, for
                                // example RawDumpForBattery1.xml for slot 1.
                                try {
                                    if(BT.XMLDirectory != null) {
                                        if(BT.XMLDirectory.Length != 0) {
                                            // The check ignores case, so a value containing ".xml"
                                            // or ".XML" anywhere is used as the full output file
                                            // path, and no directory is created for it.
                                            if(BT.XMLDirectory.ToLower().Contains(".xml")) {
                                                XmlData[batteryIndex].Save(BT.XMLDirectory);
                                            } else {
                                                // Creates the target folder first, so a path that
                                                // does not exist yet still works. An existing folder
                                                // is left as it is.
                                                Directory.CreateDirectory(BT.XMLDirectory);
                                                if(!BT.XMLDirectory.Substring(BT.XMLDirectory.Length - 1, 1).Equals('/') &&
                                                        !BT.XMLDirectory.Substring(BT.XMLDirectory.Length - 1, 1).Equals('\\')) {
                                                    BT.XMLDirectory += '/';
                                                }
                                                XmlData[batteryIndex].Save(BT.XMLDirectory + "RawDumpForBattery" + batteryIndex + ".xml");
                                            }
                                        } else {
                                                Directory.CreateDirectory(BT.DefaultXMLPath);
                                                XmlData[batteryIndex].Save(BT.DefaultXMLPath + "RawDumpForBattery" + batteryIndex + ".xml");
                                        }
                                    } else {
                                        Directory.CreateDirectory(BT.DefaultXMLPath);
                                        XmlData[batteryIndex].Save(BT.DefaultXMLPath + "RawDumpForBattery" + batteryIndex + ".xml");
                                    }
                                } catch(Exception ex) {
                                        // A failed save prints only the exception message. The
                                        // loop then goes on to the next slot.
                                        Console.WriteLine(ex.Message);
                                }
                            }
                            else
                            {
                                BT.DebugPrint("Failed to get Raw Data for Battery " + batteryIndex);
                                BT.WriteDebugLogs("Failed to get Raw Data for Battery " + batteryIndex);
                            }
                        }

                        // Dump mode always ends here with exit code 0, so no adapter, calibration,
                        // state or charge test runs in the same call.
                        if (ExitFromDumpXML == true)
                        {
                            return (0);
                        }
                        return (0);
                    }

                    // Get the Smart Adapter Test status first
                    if (BT.ACAdapterTest || BT.PowerSourceTest)
                    {
                        // Runs for ACAdapterTest alone or as the first stage of PowerSourceTest.
                        // In CDM mode it is bracketed by start and finish log lines and by
                        // progress values of 0 and 100.
                        BT.DebugPrint("Running ACAdapterTest...");
                        BT.WriteDebugLogs("Running ACAdapterTest...");
                        if (BT.CDM_Mode)
                        {
                            CDM_LogString("AC Adapter Test Started");
                            CDM_UpdatePercentage(0);
                        }
                        BT.WriteDebugLogs("AC Adapter Test Started");
                        ret = BT.AC_AdapterTest();
                        if (BT.CDM_Mode)
                        {
                            CDM_UpdatePercentage(100);
                            CDM_LogString("AC Adapter Test Finished");
                        }

                        BT.DebugPrint("AC Adapter Test Complete");
                        BT.WriteDebugLogs("AC Adapter Test Complete");

                        // A failed adapter test ends the run even under PowerSourceTest. CDM gets
                        // end code 1, and the process still exits with 0.
                        if (ret == false)
                        {
                            if (BT.CDM_Mode)
                            {
                                CDM_EndTest(1);
                            }
                            return (0);
                        }

                        // A passing adapter test with only ACAdapterTest set ends here with CDM
                        // end code 0. Under PowerSourceTest it goes on to the battery stages.
                        if (!BT.PowerSourceTest)
                        {
                            if (BT.CDM_Mode)
                            {
                                CDM_EndTest(0);
                            }
                            return (0);
                        }
                    }

                    // Read once and reused: it decides whether charge control is queried and is
                    // passed to the calibration, state and charge tests.
                    ACPower = BT.GetACPowerStatus();
                    BT.DebugPrint("AC Power            : " + ACPower);
                    BT.WriteDebugLogs("AC Power            : " + ACPower);
                    // The returned status goes only to BatteryStateTest.
                    SmartAdapterStatus = BT.GetSmartAdapterStatus(ref AdapterWattage);

                    BT.SystemBatterySupport = BT.GetSupportedBatteryCount();
                    BT.DebugPrint("Batteries Supported : " + BT.SystemBatterySupport);
                    BT.WriteDebugLogs("Batteries Supported : " + BT.SystemBatterySupport);

                    // 255 marks every slot as not yet judged, and the help message starts at
                    // UNKNOWN. Slots beyond SystemBatterySupport keep these values.
                    InitFailedBatteryList = 0;
                    BattData[0].Present = false;
                    BattData[1].Present = false;
                    BattData[2].Present = false;
                    BattData[0].TestResult = 255;
                    BattData[1].TestResult = 255;
                    BattData[2].TestResult = 255;
                    BattData[0].BattMsgToDisplay = BAT_CHARGE_TEST_HELP_MESSAGE.BAT_CHARGE_TEST_HELP_MSG_UNKNOWN;
                    BattData[1].BattMsgToDisplay = BAT_CHARGE_TEST_HELP_MESSAGE.BAT_CHARGE_TEST_HELP_MSG_UNKNOWN;
                    BattData[2].BattMsgToDisplay = BAT_CHARGE_TEST_HELP_MESSAGE.BAT_CHARGE_TEST_HELP_MSG_UNKNOWN;
                    // First pass: read each slot's XML. A failed read copies the nonzero code into
                    // TestResult and leaves that XmlData entry null, and the second pass still
                    // calls ParseBatteryData for that slot.
                    for (byte counter = 0; counter < BT.SystemBatterySupport; ++counter)
                    {
                        UInt32 tr = BT.GetBatteryInfo(counter, out object OutVal);
                        if (tr == 0)
                        {
                            XmlData[counter] = new XmlDocument();
                            XmlData[counter].LoadXml((string)OutVal);

                            BT.DebugPrint("Raw dump of XML Data for Battery " + counter);
                            BT.DebugPrint(XmlData[counter].InnerXml);
                            BT.DebugPrint("...");
                            BT.WriteDebugLogs("Raw dump of XML Data for Battery " + counter);
                            BT.WriteDebugLogs(XmlData[counter].InnerXml);
                            BT.WriteDebugLogs("...");
                        }
                        else
                        {
                            BattData[counter].TestResult = tr;
                        }
                    }

                    // Second pass: ParseBatteryData fills the slot's BattData and BattInfo entries
                    // from the shared arrays. The slot then counts as present only if it survives
                    // every check below.
                    for (byte counter = 0; counter < BT.SystemBatterySupport; ++counter)
                    {
                        BT.ParseBatteryData(counter, XmlData, BattData, BattInfo);

                        // The slot is skipped without being marked present or counted, and its
                        // TestResult stays 0x60.
                        if (BattData[counter].TestResult == 0x60)
                        {
                            // Spoofed MOL Value Exception from Ext Battery exposed via BRCU
                            continue;
                        }

                        // Getting 0 for SimTest and primaryd for MZK TestResult - which is warning or success. 
                        // Check the Values instead.
                        if (BattInfo[counter].DesignVoltage < 14240 || BattInfo[counter].DesignVoltage > 15440)
                        {
                            // Together with the enclosing check, a design voltage passes if it
                            // falls in any of four windows: 3560 to 3850, 7120 to 7720, 10680 to
                            // 11580 or 14240 to 15440. For example, 11100 passes in the third
                            // window, while 9000 or 0 falls in none and the slot gets 0x90.
                            if (BattInfo[counter].DesignVoltage < 10680 || BattInfo[counter].DesignVoltage > 11580)
                            {
                                if (BattInfo[counter].DesignVoltage < 7120 || BattInfo[counter].DesignVoltage > 7720)
                                {
                                    if (BattInfo[counter].DesignVoltage < 3560 || BattInfo[counter].DesignVoltage > 3850)
                                    {
                                        BattData[counter].TestResult = 0x90;
                                        continue;
                                    }
                                }
                            }
                        }

                        // A design capacity of zero rejects the slot with 0x90, even when its
                        // voltage passed.
                        if (BattInfo[counter].DesignCapacity == 0)
                        {
                            BattData[counter].TestResult = 0x90;
                            continue;
                        }
                        // Temperatures above 0xC8, which is 200, reject the slot. A reading of
                        // exactly 200 still passes.
                        if (BattInfo[counter].Temperature > 0xC8)
                        {
                            BattData[counter].TestResult = 0x90;
                            continue;
                        }

                        // Only slots that pass every check reach this line. With two slots where
                        // one reports a design capacity of 0, the count ends at 1.
                        BattData[counter].Present = true;
                        ++InitFailedBatteryList;
                    }

                    BT.DebugPrint("Batteries Present   : " + InitFailedBatteryList);
                    BT.WriteDebugLogs("Batteries Present   : " + InitFailedBatteryList);
                    // With no accepted battery, the run stops before charge control and every
                    // battery test. CDM gets end code 1, and the exit code stays 0.
                    if (InitFailedBatteryList < 1)
                    { //No battery detected
                        BT.DebugPrint("No Battery Found. Exit.");
                        BT.WriteDebugLogs("No Battery Found. Exit.");

                        if (BT.CDM_Mode == true)
                        {
                            CDM_EndTest(1);
                        }

                        BT.DebugPrint("Battery Test Complete");
                        BT.WriteDebugLogs("Battery Test Complete");
                        return(0);
                    }

                    // On battery power charge control stays NotSupported without asking the
                    // system. GetChargeControlStatus runs only when AC power is present.
                    BT.ChargeControlSupported = ChargeControlSupport.NotSupported;
                    if (ACPower)
                    {
                        BT.ChargeControlSupported = BT.GetChargeControlStatus(out UInt32 AdapterType);
                    }
                    BT.DebugPrint("Charge Control      : " + BT.ChargeControlSupported);
                    BT.WriteDebugLogs("Charge Control      : " + BT.ChargeControlSupported);

                    // Calibration runs on its own. Main returns right after it, so the state and
                    // charge tests never run in the same invocation.
                    if (BT.CalibrationTest)
                    {
                        BT.DebugPrint("Running Battery Calibration Test...");
                        BT.WriteDebugLogs("Running Battery Calibration Test...");
                        if (BT.CDM_Mode)
                        {
                            CDM_LogString("Battery Calibration Test Started");
                            CDM_UpdatePercentage(0);
                        }
                        BT.WriteDebugLogs("Battery Calibration Test Started");

                        // Targets the battery index chosen by the user's options and shares the
                        // same three-slot arrays that the acceptance checks filled.
                        ret = BT.BatteryCalibrationTest(BT.User_Select_BatteryIndex, ACPower, XmlData, BattData, BattInfo);
                        if (BT.CDM_Mode)
                        {
                            CDM_UpdatePercentage(100);
                            CDM_LogString("Battery Calibration Test Finished");
                        }
                        BT.WriteDebugLogs("Battery Calibration Test Finished");
                        // CDM gets end code 1 on failure and 0 on success. Either way the process
                        // exits with 0 at the return below.
                        if (ret == false)
                        {
                            if (BT.CDM_Mode)
                            {
                                CDM_EndTest(1);
                                BT.DebugPrint("Battery Calibration Test Complete");
                                BT.WriteDebugLogs("Battery Calibration Test Complete");
                                return (0);
                            }
                        }
                        else
                        {
                            if (BT.CDM_Mode)
                            {
                                CDM_EndTest(0);
                            }
                        }
                        return (0);
                    }

                // Runs for StateTest alone or as the middle stage of PowerSourceTest. It gets the
                // accepted-battery count, the shared arrays, the power and adapter state, the
                // per-slot flag arrays and the recall detection result.
                if (BT.StateTest || BT.PowerSourceTest)
                {
                        BT.DebugPrint("Running StateTest...");
                        BT.WriteDebugLogs("Running StateTest...");
                        if (BT.CDM_Mode)
                        {
                            CDM_LogString("Battery State Test Started");
                            CDM_UpdatePercentage(0);
                        }

                        BT.WriteDebugLogs("Battery State Test Started");
                        // BatteryWarrantyCompleted starts with all three entries false and is
                        // filled only by the test. The counterfeit flags come from the instance
                        // field.
                        ret = BT.BatteryStateTest(InitFailedBatteryList, XmlData, BattData, BattInfo, ACPower, SmartAdapterStatus, BatteryWarrantyCompleted, BT.HPBatteryCountrefeit, systemInfo);
                        if (BT.CDM_Mode)
                        {
                            CDM_UpdatePercentage(100);
                            CDM_LogString("Battery State Test Finished");
                        }
                        BT.WriteDebugLogs("Battery State Test Finished");
                        if (ret == false)
                        {
                            if (BT.CDM_Mode)
                            {
                                CDM_EndTest(1);
                                BT.DebugPrint("Battery Test Complete");
                                BT.WriteDebugLogs("Battery Test Complete");
                                return (0);
                            }
                        }
                        else if (!BT.PowerSourceTest)
                        {
                            // A passing state test with only StateTest set ends here. Under
                            // PowerSourceTest the run goes on to the charge test.
                            if (BT.CDM_Mode)
                            {
                                CDM_EndTest(0);
                            }

                            BT.DebugPrint("Battery Test Complete");
                            BT.WriteDebugLogs("Battery Test Complete");
                            return (0);
                        }
                    }

                    // Last stage. It runs for ChargeTest alone or to finish PowerSourceTest, and
                    // its result decides the final CDM end code.
                    if (BT.ChargeTest || BT.PowerSourceTest)
                    {
                        BT.DebugPrint("Running ChargeTest...");
                        BT.WriteDebugLogs("Running ChargeTest...");
                        if (BT.CDM_Mode)
                        {
                            CDM_LogString("Battery Charge Test Started");
                            CDM_UpdatePercentage(0);
                        }
                        BT.WriteDebugLogs("Battery Charge Test Started");
                        // Uses the same battery index option as calibration and the
                        // accepted-battery count from the checks above.
                        ret = BT.BatteryChargeTest(BT.User_Select_BatteryIndex, ACPower, InitFailedBatteryList, XmlData, BattData, BattInfo);
                        if (BT.CDM_Mode)
                        {
                            CDM_UpdatePercentage(100);
                            CDM_LogString("Battery Charge Test Finished");
                        }
                        BT.WriteDebugLogs("Battery Charge Test Finished");
                        if (ret == false)
                        {
                            if (BT.CDM_Mode)
                            {
                                CDM_EndTest(1);
                            }
                        }
                        else
                        {
                            if (BT.CDM_Mode)
                            {
                                CDM_EndTest(0);
                            }
                        }

                        BT.DebugPrint("Battery Test Complete");
                        BT.WriteDebugLogs("Battery Test Complete");
                    }
                }
                finally
                {
                    // Runs on every return inside the try block, so the mutex is released
                    // whichever stage ends the run. It releases only when this copy gained
                    // ownership, because releasing a mutex the thread does not own throws.
                    if (hasHandle)
                        _checkExists.ReleaseMutex();
                }
            }

            // Reached after the charge test, or when no selected stage returned earlier.
            return (0);
        }
    }
}
