/*
 * Sets up a battery diagnostic program: it declares native entry points for battery decoding, test
 * verdicts and result reporting, and turns the command line into mode flags and charge-test
 * settings. ParseCommandLineOptions must run first, because the flags it sets (DebugMode,
 * TestMode, the subtest choices, the log directory) decide what every later call prints, logs or
 * reads. Three wrappers invoke a command interface through reflection and turn its exceptions into
 * enReturnCode values; the version and smart-adapter queries are built on them. Other helpers
 * check the support libraries' signatures, read the board product name from WMI, and report AC
 * power, either live or from a test input file.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml;
using System.Management;
using System.IO;
using System.Reflection;
using System.Diagnostics;
using Microsoft.Win32;
using PrimeCs.Security;
using System.Globalization;
using System.Security.Cryptography.X509Certificates;

namespace BatteryTest
{
    partial class Program
    {
        #region Dll Import

        /// <summary>
        /// CharSet.Unicode marshals these string arguments as UTF-16 pointers, and each call
        /// returns a 16-bit value computed by the native library.
        /// </summary>
        [DllImport("HpBwcDecode.dll", CharSet = CharSet.Unicode)]
        public static extern UInt16 SysDiagsBatteryGetCalibrationType( String Manufacturer, 
                                                                       String SystemID );

        [DllImport("HpBwcDecode.dll", CharSet = CharSet.Unicode)]
        public static extern UInt16 SysDiagsBatteryGetWarrantyLength( String Manufacturer ); 

        [DllImport("HpBwcDecode.dll", CharSet = CharSet.Unicode)]
        public static extern UInt16 SysDiagsBatteryGetDesignCycleCount( String Manufacturer ); 
        
        /// <summary>
        /// Boolean parameters use default interop marshaling, a 4-byte Win32 BOOL, so the native
        /// signature must take 32-bit flags in this exact order; BatteryInfo is passed by value.
        /// </summary>
        [DllImport("HpBLogic.dll", CharSet = CharSet.Unicode)]
        public static extern UInt16 HpBatteryFunctionalTestLogic( BatteryInfo BattInfo,
                                                                  Boolean ACPowerOn,
                                                                  UInt16  ChargeCapacity,
                                                                  Boolean ChargeTest,
                                                                  Boolean BatteryCharge,
                                                                  Boolean TempCharge,
                                                                  Boolean DeepDischarge,
                                                                  Boolean FullCharge,
                                                                  Boolean LowVoltageDisable,
                                                                  Boolean BatteryLowTemp,
                                                                  UInt16  BatteryCount );

        /// <summary>
        /// Takes the same arguments as the functional-test entry point, except that there are no
        /// LowVoltageDisable or BatteryLowTemp flags, so argument positions after FullCharge differ
        /// between the two.
        /// </summary>
        [DllImport("HpBLogic.dll", CharSet = CharSet.Unicode)]
        public static extern UInt16 HpBatteryChargeTestLogic( BatteryInfo BattInfo,
                                                              Boolean ACPowerOn,
                                                              UInt16  ChargeCapacity,
                                                              Boolean ChargeTest,
                                                              Boolean BatteryCharge,
                                                              Boolean TempCharge,
                                                              Boolean DeepDischarge,
                                                              Boolean FullCharge,
                                                              UInt16 BatteryCount );

        /// <summary>
        /// MarshalAs(LPStr) overrides the Unicode CharSet, so these logging strings reach the
        /// native side as ANSI char pointers.
        /// </summary>
        [DllImport("HpBatteryCdm.dll", CharSet = CharSet.Unicode)]
        public static extern void CDM_LogString([MarshalAs(UnmanagedType.LPStr)] String ResultString);

        [DllImport("HpBatteryCdm.dll", CharSet = CharSet.Unicode)]
        public static extern void CDM_LogError([MarshalAs(UnmanagedType.LPStr)] String ErrorMessage,
                                               [MarshalAs(UnmanagedType.LPStr)] String ErrorCode );

        [DllImport("HpBatteryCdm.dll", CharSet = CharSet.Unicode)]
        public static extern void CDM_LogResult( UInt32 ResultCode );

        [DllImport("HpBatteryCdm.dll", CharSet = CharSet.Unicode)]
        public static extern void CDM_LogStringDebug();

        [DllImport("HpBatteryCdm.dll", CharSet = CharSet.Unicode)]
        public static extern void CDM_UpdatePercentage(UInt32 percent);

        /// <summary>
        /// Marked Ansi and Cdecl, unlike the other imports, so argv arrives as an array of ANSI
        /// char pointers and the caller cleans the stack.
        /// </summary>
        [DllImport("HpBatteryCdm.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern void CDM_HandleCommandLineOptions(int argc, string[] argv);

        [DllImport("HpBatteryCdm.dll", CharSet = CharSet.Unicode)]
        public static extern void CDM_EndTest(int Status);

         #endregion

        #region Global Variable
        /// <summary>
        /// Bit masks meant to be tested against a 16-bit battery status word.
        /// </summary>
        const UInt16 BATT_STATUS_OVER_CHARGED_ALARM = 0x8000;
        const UInt16 BATT_STATUS_OVER_TEMP_ALARM = 0x1000;
        public const int BAT_MANUF_SIGNATURE_BYTE1 = 45;
        public const int BAT_MANUF_SIGNATURE_BYTE2 = 65;
        public const byte BAT_CTLABEL_SIGNATURE_BYTE1 = 0x00;
        public const byte BAT_CTLABEL_SIGNATURE_BYTE2 = 0x01;

        /// <summary>
        /// The first string is the second and third joined by "=", which allows a match either on
        /// the whole key=value pair or on its parts.
        /// </summary>
        public const string ANTI_COUNTERFEIT_BATTERY_STRING_1 = "HRDWFEATS=NONHPBATDET:1";
        public const string ANTI_COUNTERFEIT_BATTERY_STRING_2 = "HRDWFEATS";
        public const string ANTI_COUNTERFEIT_BATTERY_STRING_3 = "NONHPBATDET:1";

        /// <summary>
        /// Small positive values are general and firmware failure codes; the members derived from
        /// e_ERROR_BASE have the top bit set, so as ints they are negative.
        /// </summary>
        private enum enReturnCode : int
        {
            e_OK = 0,
            e_ERROR = 1, //General error
            e_INVALID_PARAMETER = 2,
            e_NOT_IMPLEMENTED = 4,
            e_NOT_SUPPORTED = 3,
            e_GENERAL_EXCEPTION = 5,
            // Firmware (BIOS) command failures carry the firmware code.
            e_BIOS_INVALID_COMMAND_PARAM = 0x06,
            e_INVALID_HP_SIGNATURE = 0x07,
            e_BIOS_BATTERY_NOT_PRESENT = 0x34,
            e_BIOS_BATTERY_CONTROLLER_OPERATION_IN_PROGRESS = 0x36,
            e_BIOS_BATTERY_NOT_COMMUNICATING = 0x37,
            /// <summary>
            /// Aliases of e_OK, so any of the three names compares equal to a zero return.
            /// </summary>
            Success = e_OK,
            ReturnCode_SUCCESS = e_OK,
            /// <summary>
            /// 0x80000000 as an int is int.MinValue; the members that follow count up from it, so
            /// e_NR_MINUS1_PARAM is 0x80000001 and e_OUT_OF_MEMORY is 0x80000007.
            /// </summary>
            e_ERROR_BASE = unchecked((int)0x80000000),
            e_NR_MINUS1_PARAM = e_ERROR_BASE + 1,
            e_NR_0_PARAM,
            e_NR_1_PARAM,
            e_NR_2_OR_MORE_PARAM,
            e_ACCESS_DENIED,
            e_NOT_FOUND,
            e_OUT_OF_MEMORY
        };

        /// <summary>
        /// This stays at NotSupported until support is determined.
        /// </summary>
        private ChargeControlSupport ChargeControlSupported = ChargeControlSupport.NotSupported;
        /// <summary>
        /// Stays 0 unless another part of the class assigns it.
        /// </summary>
        private UInt32 SystemBatterySupport = 0;
        private String XMLDirectory = null;
        private String BatteryXMLDirectory = null;
        private Boolean DumpXML = false;
        private Boolean DebugMode = false;
        /// <summary>
        /// Set only by ParseTestInputFile, once the whole input file has loaded; while true,
        /// GetACPowerStatus returns the file's value instead of the live power line.
        /// </summary>
        private Boolean TestMode = false;
        /// <summary>
        /// Set by -cdm; when it is on, ParseCommandLineOptions forwards the arguments to the native
        /// reporting library.
        /// </summary>
        private Boolean CDM_Mode = false;
        private Boolean ChargeTest = false;
        private Boolean StateTest = false;
        private Boolean ACAdapterTest = false;
        private Boolean CalibrationTest = false;
        private Boolean PowerSourceTest = false;

        /// <summary>
        /// Static, so -debuglog= reaches every WriteDebugLogs call; null or empty sends the log to
        /// the default path.
        /// </summary>
        public static String DebugLogDirectory = null;

        /// <summary>
        /// Static, and set either by the registry TestMode value or by -testmode; once true,
        /// nothing shown here clears it.
        /// </summary>
        public static bool TestModeInput = false;
        /// <summary>
        /// Becomes true after the first failed log write, and from then on every WriteDebugLogs
        /// call returns at once.
        /// </summary>
        private bool AccessDenied = false;
        private string DebuglogFileName;

        // Test Input Data Variables
        private String TestInputFile = null;
        /// <summary>
        /// Read only while TestMode is true.
        /// </summary>
        private Boolean TestACStatus = false;
        private ChargeControlSupport TestChargeControl = ChargeControlSupport.NotSupported;

        private ChargeTestStates CurrentState = ChargeTestStates.InitialState;
        /// <summary>
        /// Remains 255 unless -batteryindex= supplies a value from 0 to 255.
        /// </summary>
        private Byte User_Select_BatteryIndex = 255;
        private UInt32 ChargeTest_PercentTotal = 0;

        /// <summary>
        /// Reflection target and method handles the three wrappers call. If a handle is null, or
        /// the object is null for an instance method, Invoke throws something other than
        /// TargetInvocationException, and the wrapper returns e_GENERAL_EXCEPTION.
        /// </summary>
        private object CASL_ClassObject = null;
        private MethodInfo CASL_Get = null;
        private MethodInfo CASL_Set = null;
        private MethodInfo CASL_Execute = null;

        #endregion

        #region Functions
        /// <summary>
        /// Reads the whole file into a buffer sized from the file length; the length is cast to
        /// int.
        /// </summary>
        internal static byte[] ReadFile(String fileName)
        {
            FileStream f = new FileStream(fileName, FileMode.Open,
                                       FileAccess.Read);
            int size = (int)f.Length;
            byte[] data = new byte[size];
            size = f.Read(data, 0, size);
            f.Close();
            return data;
        }

        public Boolean GetTestModeInput()
        {
            return TestModeInput;
        }

        /// <summary>
        /// Writes to the console only after -debug has been parsed, so messages from arguments that
        /// come before -debug are not shown.
        /// </summary>
        private void DebugPrint( string Message )
        {
            if( DebugMode )
            {
                Console.WriteLine( Message );
            }
        }

        /// <summary>
        /// Resolves the log file path, then appends one timestamped line. Any failure to open or
        /// write turns on AccessDenied, which stops all later logging for the run.
        /// </summary>
        public void WriteDebugLogs(String Message)
        {
            Boolean firstTime = true;
            String dir = null;
            if (AccessDenied)
            {
                return;
            }

            if (firstTime)
            {
                firstTime = false;

                try
                {
                    // A null or empty directory both fall back to DefaultXMLPath, and "Debug.log"
                    // is appended to it directly.
                    if (DebugLogDirectory != null)
                    {
                        dir = DebugLogDirectory;

                        if (DebugLogDirectory.Length > 0)
                        {
                            // Any value that contains ".log" in any case is used as the file path
                            // itself; for example -debuglog=C:\t\run.LOG writes to that file, and
                            // no directory is created.
                            if (dir.ToLower().Contains(".log"))
                            {
                                DebuglogFileName = DebugLogDirectory;
                            }
                            else
                            {
                                // Directory.CreateDirectory does nothing when the directory
                                // already exists, so repeated calls are harmless.
                                DirectoryInfo Debuglogdir = Directory.CreateDirectory(DebugLogDirectory);

                                if (!DebugLogDirectory.Substring(DebugLogDirectory.Length - 1, 1).Equals('/') &&
                                    !DebugLogDirectory.Substring(DebugLogDirectory.Length - 1, 1).Equals('\\'))
                                {
                                    dir += '/';
                                }

                                DebuglogFileName = dir + "Debug.log";
                            }
                        }
                        else
                        {
                            dir = DefaultXMLPath;
                            DirectoryInfo Debuglogdir = Directory.CreateDirectory(dir);
                            DebuglogFileName = dir + "Debug.log";
                        }
                    }
                    else
                    {
                        dir = DefaultXMLPath;
                        DirectoryInfo Debuglogdir = Directory.CreateDirectory(dir);
                        DebuglogFileName = dir + "Debug.log";
                    }
                }
                catch (Exception Exp)
                {
                    // A failure while resolving the path is only printed; the write below still
                    // runs, and if it then fails it turns on AccessDenied.
                    Console.WriteLine(Exp.Message);
                }
            }


            try
            {
                FileStream outfile;

                // Existing logs are appended to, so entries from earlier runs are kept.
                if (File.Exists(DebuglogFileName))
                {
                    outfile = new FileStream(DebuglogFileName, System.IO.FileMode.Append, System.IO.FileAccess.Write);
                }
                else
                {
                    outfile = new FileStream(DebuglogFileName, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                }

                StreamWriter m_streamWriter = new StreamWriter(outfile);

                // Each line begins with the local date and then the time, with hyphens between
                // hour, minute and second.
                m_streamWriter.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss") + " " + Message);
                m_streamWriter.Close();

                outfile.Close();
            }
            catch (Exception Exp)
            {
                Console.WriteLine(Exp.Message);
                // Disables logging for the rest of the process, so an unwritable path costs one
                // exception and one console message.
                AccessDenied = true;
            }
        }

        /// <summary>
        /// Reads one named value from the command interface. It returns e_OK with the value, or an
        /// error code with pVarOut set to null.
        /// </summary>
        private enReturnCode CaslCommandGetWrapper(String bstrCommandName, out Object pVarOut)
        {
            enReturnCode RetVal;
            Object[] InvParms;

            try
            {
                // Must pass to Invoke an actual reference to the object reference.
                // pVarOut success is the 2nd parm embedded in the object array.
                InvParms = new Object[] { bstrCommandName, null };
                CASL_Get.Invoke(CASL_ClassObject, InvParms);
                pVarOut = InvParms[1];
                RetVal = enReturnCode.e_OK;
            }
            catch (Exception ex)
            {
                pVarOut = null;
                // TargetInvocationException wraps an exception thrown inside the invoked method.
                // Masking clears the HRESULT top bit; for example 0x80000037 becomes 0x37,
                // e_BIOS_BATTERY_NOT_COMMUNICATING. A masked value is never negative, so it never
                // equals the e_ERROR_BASE members.
                if (ex is TargetInvocationException)
                {
                    RetVal = (enReturnCode)(ex.InnerException.HResult & 0x7FFFFFFF);
                }
                else
                {
                    // Unlike the Set and Execute wrappers, this path prints to the console but
                    // does not write to the debug log.
                    DebugPrint("CaslCommandGetWrapper threw an Exception: " + ex.Message);

                    if (ex is OutOfMemoryException)
                    {
                        RetVal = enReturnCode.e_OUT_OF_MEMORY;
                    }
                    else
                    {
                        RetVal = enReturnCode.e_GENERAL_EXCEPTION;
                    }
                }
            }

            return RetVal;
        }

        /// <summary>
        /// Writes one named value. The result codes follow the Get wrapper: a masked inner HRESULT
        /// when the callee throws, and otherwise out-of-memory or general exception.
        /// </summary>
        private enReturnCode CaslCommandSetWrapper(String bstrCommandName, Object var)
        {
            try
            {
                Object[] InvParms = new Object[] { bstrCommandName, var };
                CASL_Set.Invoke(CASL_ClassObject, InvParms);

                return enReturnCode.e_OK;
            }
            catch (Exception ex)
            {
                // Errors raised by the callee come back only as codes and are neither printed nor
                // logged here.
                if (ex is TargetInvocationException)
                {
                    return (enReturnCode)(ex.InnerException.HResult & 0x7FFFFFFF);
                }

                DebugPrint("CaslCommandSetWrapper threw an Exception: " + ex.Message);
                WriteDebugLogs("CaslCommandSetWrapper threw an Exception: " + ex.Message);

                if (ex is OutOfMemoryException)
                {
                    return enReturnCode.e_OUT_OF_MEMORY;
                }

                return enReturnCode.e_GENERAL_EXCEPTION;
            }
        }

        /// <summary>
        /// Runs a named command with one input and reads its output back from the third element of
        /// the argument array. On failure the output is null, and the error codes are mapped the
        /// same way as in the other two wrappers.
        /// </summary>
        private enReturnCode CaslCommandExecuteWrapper(String CommandName, Object var, out Object pVar)
        {
            enReturnCode RetVal;
            Object[] InvParms;

            try
            {
                // Must pass to Invoke an actual reference to the object reference.
                // pVar success is the 3rd parm embedded in the object array.
                InvParms = new Object[] { CommandName, var, null };
                CASL_Execute.Invoke(CASL_ClassObject, InvParms);
                pVar = InvParms[2];
                RetVal = enReturnCode.e_OK;
            }
            catch (Exception ex)
            {
                pVar = null;
                if (ex is TargetInvocationException)
                {
                    RetVal = (enReturnCode)(ex.InnerException.HResult & 0x7FFFFFFF);
                }
                else
                {
                    DebugPrint("CaslCommandExecuteWrapper threw an Exception: " + ex.Message);
                    WriteDebugLogs("CaslCommandExecuteWrapper threw an Exception: " + ex.Message);

                    if (ex is OutOfMemoryException)
                    {
                        RetVal = enReturnCode.e_OUT_OF_MEMORY;
                    }
                    else
                    {
                        RetVal = enReturnCode.e_GENERAL_EXCEPTION;
                    }
                }
            }

            return RetVal;
        }

        /// <summary>
        /// Scans every argument in order, matching prefixes without regard to case. An argument can
        /// match several checks, and a later argument overrides an earlier one. The process exits
        /// after printing help, and the default subtest and native reporting are set up after the
        /// loop.
        /// </summary>
        private void ParseCommandLineOptions( String[] args )
        {
            string strParameters = null;
            string CommandName = Process.GetCurrentProcess().ProcessName;
            Boolean BatteryCheckRunning = false;
            string keypath = @"HKEY_LOCAL_MACHINE\SOFTWARE\Wow6432Node\MellaDor\ZALVAFEN\";

            // Registry.GetValue returns null when the key or the value is missing, which leaves
            // test mode off; only "on", in any case, turns it on.
            string value = (string)Microsoft.Win32.Registry.GetValue(keypath, "TestMode", null);
            if (value != null)
            {
                if (value.ToLower() == "on")
                {
                    Program.TestModeInput = true;
                }
            }

            // Under the battery-check process name, only -?, -log=, -debuglog= and -batteryindex=
            // take effect; every other argument is just recorded for the log line.
            if (Process.GetCurrentProcess().ProcessName.Equals("HpBatteryCheck"))
            {
                BatteryCheckRunning = true;
            }

            foreach ( string arg in args )
            {
                if ( arg.ToLower().Equals("-?") )
                {
                    Console.WriteLine( "Usage: " + CommandName + " [options]" );
                    // Both branches end the process with exit code 0, so no other argument is
                    // processed after -?.
                    if (BatteryCheckRunning)
                    {
                        Console.WriteLine("   -log=<directory>    Specify the directory to save Battery.xml");
                        Console.WriteLine("   -debuglog=<directory> Specify the directory to save test log");
                        Console.WriteLine("   -batteryindex=<#>   Select Battery Index to test (0-based)");
                        Environment.Exit(0);
                    }
                    else
                    {
                        Console.WriteLine("   -cdm                Enable CDM Mode");
                        Console.WriteLine("   -debug              Enable debug output");
                        Console.WriteLine("   -dumpXML            Dump raw XML data for batteries");
                        Console.WriteLine("   -x=<directory>      Specify the directory to dump raw XML data");
                        Console.WriteLine("   -log=<directory>    Specify the directory to save Battery.xml");
                        Console.WriteLine("   -testmode           retrieves Battery CT test value from CTLabelTestData.xml");
                        Console.WriteLine("   -subtest=<test>     Select \"StateTest\" (default), \"ChargeTest\" , \"ACAdapter\" or \"Calibration\"");
                        Console.WriteLine("   -powersource        Enable Power Source test, which contains StateTest, ChargeTest and ACAdapter test");
                        Console.WriteLine("   -debuglog=<directory> Specify the directory to save test log");
                        Console.WriteLine("   -test=<testfile>    Enable Battery Data Test File");
                        Console.WriteLine("   -batteryindex=<#>   Select Battery Index to test (0-based)");
                        Console.WriteLine("   ");
                        Console.WriteLine("  Charge Test Options");
                        Console.WriteLine("   -initcharge=<true/false>     Restart from beginning True (default) or False");
                        Console.WriteLine("   -cycles=<#>                  Number of charge cycles to execute");
                        Console.WriteLine("   -chargetimeout=<#>           Charge Timeout Failure in seconds");
                        Console.WriteLine("   -upperchargelevel=<#>        Upper Charge Level Percentage");
                        Console.WriteLine("   -lowerchargelevel=<#>        Lower Charge Level Percentage");
                        Console.WriteLine("   -upperparklevel=<#>          Upper Park Level Percentage");
                        Console.WriteLine("   -fullchargereset=<#>         Full Charge Reset Percentage");
                        Console.WriteLine("   -logfrequency=<#>            Battery Charge Data Log Frequency in seconds");
                        Console.WriteLine("   -failfullchargecapacity=<#>  Fail Full Charge Capacity Level");
                        Console.WriteLine("   -failcyclecount=<#>          Fail Cycle Count Level");
                    }
                    Environment.Exit(0);
                }

                if(arg.ToLower().StartsWith("-log="))
                {
                    // The path keeps its original case, because the value is cut from arg itself
                    // after the five characters of "-log=".
                    BatteryXMLDirectory = arg.ToString(CultureInfo.InvariantCulture).Substring(5);
                }

                if (arg.ToLower().StartsWith("-debuglog="))
                {
                    DebugLogDirectory = arg.ToString(CultureInfo.InvariantCulture).Substring(10);
                }

                // The value begins at index 14, just after the prefix. For a quoted value such as
                // -batteryindex="2", the value starts at 15 and the trailing quote is trimmed,
                // giving 2. Nothing after the "=" makes Substring throw, and a value that is not a
                // number or is above 255 makes Convert.ToByte throw.
                if ( arg.ToLower().StartsWith("-batteryindex=") ) 
                {
                    if( arg.Substring(14, 1) == "\"" )  // Check for quotation 
                    {
                        User_Select_BatteryIndex = Convert.ToByte( arg.Substring(15).TrimEnd('"'));
                    }
                    else
                    {
                        User_Select_BatteryIndex = Convert.ToByte( arg.Substring(14));
                    }
                    DebugPrint("Battery Test Battery Index: " + User_Select_BatteryIndex);
                }

                // Runs after the three shared options above, so in battery-check mode those still
                // take effect while the options below are skipped.
                if (BatteryCheckRunning)
                {
                    strParameters = strParameters + arg + " ";
                    continue;
                }

                if ( arg.ToLower().StartsWith("-cdm") )
                {
                    CDM_Mode = true;
                }
                
                if( arg.ToLower().StartsWith("-dumpxml") )
                {
                    DumpXML = true;
                }

                if( arg.ToLower().StartsWith("-x=") )
                {
                    // The directory is taken from the lowercased argument, so the path arrives in
                    // lowercase.
                    XMLDirectory = arg.ToLower().Substring(3);
                }

                // Only one of these tests should be used, default is StateTest

                if(arg.ToLower().Equals("-subtest=chargetest") || arg.ToLower().Equals("-subtest=\"chargetest\"") )
                {
                    // Several subtest flags can be set together; the CDM and start-message
                    // branches below settle the order of precedence.
                    ChargeTest = true;
                }
                if (arg.ToLower().Equals("-subtest=statetest") || arg.ToLower().Equals("-subtest=\"statetest\""))
                {
                    StateTest = true;
                }
                if (arg.ToLower().Equals("-subtest=acadapter") || arg.ToLower().Equals("-subtest=\"acadapter\""))
                {
                    ACAdapterTest = true;
                }
                if (arg.ToLower().Equals("-subtest=calibration") || arg.ToLower().Equals("-subtest=\"calibration\""))
                {
                    CalibrationTest = true;
                }
                // Matches the bare -powersource or the quoted subtest form.
                if (arg.ToLower().Equals("-powersource") || arg.ToLower().Equals("-subtest=\"powersource\""))
                {
                    PowerSourceTest = true;
                }

                if ( arg.ToLower().Equals("-debug") )
                {
                    DebugMode = true;
                }

                if ( arg.ToLower().Equals("-testmode") ) 
                {
                    Program.TestModeInput = true;
                }

                if ( arg.ToLower().StartsWith("-test=") )
                {
                    // The input file is parsed at once, in the middle of the loop, so its messages
                    // are printed only if -debug came earlier, and they are logged to the
                    // -debuglog= path only if that option came earlier.
                    TestInputFile = arg.ToLower().Substring(6);
                    ParseTestInputFile();
                }


                // Both the plain and the quoted forms are accepted; any other value leaves
                // ChargeTest_Init unchanged.
                if (arg.ToLower().Equals("-initcharge=true") || arg.ToLower().Equals("-initcharge=\"true\""))
                {
                    ChargeTest_Init = true;
                    DebugPrint("Charge Test: Init");
                }
                if (arg.ToLower().Equals("-initcharge=false") || arg.ToLower().Equals("-initcharge=\"false\""))
                {
                    ChargeTest_Init = false;
                    DebugPrint("Charge Test: Resuming Test");
                }
                // Every numeric charge option follows the same pattern: a quote at the index just
                // after the "=" moves the start by one and trims the trailing quote, and
                // Convert.ToUInt32 throws on text that is not a number or is negative.
                if (arg.ToLower().StartsWith("-cycles="))
                {
                    if (arg.Substring(8, 1) == "\"")  // Check for quotation 
                    {
                        ChargeTest_CycleCount = Convert.ToUInt32(arg.Substring(9).TrimEnd('"'));
                    }
                    else
                    {
                        ChargeTest_CycleCount = Convert.ToUInt32(arg.Substring(8));
                    }
                    DebugPrint("Charge Test Cycle Count: " + ChargeTest_CycleCount);
                }
                if (arg.ToLower().StartsWith("-chargetimeout="))
                {
                    if (arg.Substring(15, 1) == "\"")  // Check for quotation 
                    {
                        ChargeTest_ChargeTimeout = Convert.ToUInt32(arg.Substring(16).TrimEnd('"'));
                    }
                    else
                    {
                        ChargeTest_ChargeTimeout = Convert.ToUInt32(arg.Substring(15));
                    }
                    DebugPrint("Charge Test Charge Timeout: " + ChargeTest_ChargeTimeout);
                }
                if (arg.ToLower().StartsWith("-upperchargelevel="))
                {
                    if (arg.Substring(18, 1) == "\"")  // Check for quotation 
                    {
                        ChargeTest_UpperChargeLevel = Convert.ToUInt32(arg.Substring(19).TrimEnd('"'));
                    }
                    else
                    {
                        ChargeTest_UpperChargeLevel = Convert.ToUInt32(arg.Substring(18));
                    }
                    DebugPrint("Charge Test Upper Charge Level: " + ChargeTest_UpperChargeLevel);
                }
                if (arg.ToLower().StartsWith("-lowerchargelevel="))
                {
                    if (arg.Substring(18, 1) == "\"")  // Check for quotation 
                    {
                        ChargeTest_LowerChargeLevel = Convert.ToUInt32(arg.Substring(19).TrimEnd('"'));
                    }
                    else
                    {
                        ChargeTest_LowerChargeLevel = Convert.ToUInt32(arg.Substring(18));
                    }
                    DebugPrint("Charge Test Lower Charge Level: " + ChargeTest_LowerChargeLevel);
                }
                if (arg.ToLower().StartsWith("-upperparklevel="))
                {
                    if (arg.Substring(16, 1) == "\"")  // Check for quotation 
                    {
                        ChargeTest_UpperParkValue = Convert.ToUInt32(arg.Substring(17).TrimEnd('"'));
                    }
                    else
                    {
                        ChargeTest_UpperParkValue = Convert.ToUInt32(arg.Substring(16));
                    }
                    DebugPrint("Charge Test Upper Park Level: " + ChargeTest_UpperParkValue);
                }
                if (arg.ToLower().StartsWith("-lowerparklevel="))
                {
                    if (arg.Substring(16, 1) == "\"")  // Check for quotation 
                    {
                        ChargeTest_LowerParkValue = Convert.ToUInt32(arg.Substring(17).TrimEnd('"'));
                    }
                    else
                    {
                        ChargeTest_LowerParkValue = Convert.ToUInt32(arg.Substring(16));
                    }
                    DebugPrint("Charge Test Lower Park Level: " + ChargeTest_LowerParkValue);
                }
                if (arg.ToLower().StartsWith("-fullchargereset="))
                {
                    if (arg.Substring(17, 1) == "\"")  // Check for quotation 
                    {
                        ChargeTest_FullChargeReset = Convert.ToUInt32(arg.Substring(18).TrimEnd('"'));
                    }
                    else
                    {
                        ChargeTest_FullChargeReset = Convert.ToUInt32(arg.Substring(17));
                    }
                    DebugPrint("Charge Test Full Charge Reset: " + ChargeTest_FullChargeReset);
                }
                if (arg.ToLower().StartsWith("-logfrequency="))
                {
                    if (arg.Substring(14, 1) == "\"")  // Check for quotation 
                    {
                        ChargeTest_LogFrequency = Convert.ToUInt32(arg.Substring(15).TrimEnd('"'));
                    }
                    else
                    {
                        ChargeTest_LogFrequency = Convert.ToUInt32(arg.Substring(14));
                    }
                    DebugPrint("Charge Test Log Frequency: " + ChargeTest_LogFrequency);
                }
                if (arg.ToLower().StartsWith("-failfullchargecapacity="))
                {
                    if (arg.Substring(24, 1) == "\"")  // Check for quotation 
                    {
                        ChargeTest_FailFullChargeCapacity = Convert.ToUInt32(arg.Substring(25).TrimEnd('"'));
                    }
                    else
                    {
                        ChargeTest_FailFullChargeCapacity = Convert.ToUInt32(arg.Substring(24));
                    }
                    DebugPrint("Charge Test Fail Full Charge Capacity: " + ChargeTest_FailFullChargeCapacity);
                }
                if (arg.ToLower().StartsWith("-failcyclecount="))
                {
                    if (arg.Substring(16, 1) == "\"")  // Check for quotation 
                    {
                        ChargeTest_FailCycleCount= Convert.ToUInt32(arg.Substring(17).TrimEnd('"'));
                    }
                    else
                    {
                        ChargeTest_FailCycleCount = Convert.ToUInt32(arg.Substring(16));
                    }
                    DebugPrint("Charge Test Fail Cycle Count: " + ChargeTest_FailCycleCount);
                }


                // Arguments in check mode were already added before the continue, so each argument
                // is recorded exactly once.
                strParameters = strParameters + arg + " ";
            }
            // Runs after the loop, so these lines go to the -debuglog= directory wherever that
            // option appears on the command line.
            WriteDebugLogs("--------------------------------------");
            WriteDebugLogs(CommandName + "： " + BatteryTestVersion);
            WriteDebugLogs("Load options: " + CommandName + ".exe " + strParameters);

            // PowerSourceTest does not count here, so -powersource alone also turns StateTest on.
            if (!ChargeTest && !ACAdapterTest && !CalibrationTest)
            {
                StateTest = true;
            }

            // Handle CDM
            if ( CDM_Mode )
            {
            // One extra slot at the front takes a test name, in the place argv[0] would hold,
            // ahead of the user's arguments.
            String[] CDM_args = new String[args.Length+1];

            if (PowerSourceTest)
            {
                    // Precedence is power source, then AC adapter, then calibration; a charge test
                    // or state test is reported as "BatteryTest".
                    CDM_args.SetValue("PowerSourceTest", 0);
                }
            else if (ACAdapterTest)
            {

                   CDM_args.SetValue("ACAdapterTest", 0);
            }
            else if (CalibrationTest)
            {
                CDM_args.SetValue("CalibrationTest", 0);
            }
            else
                 { CDM_args.SetValue("BatteryTest", 0); }
            
            // For example, args {"-cdm","-subtest=acadapter"} becomes
            // {"ACAdapterTest","-cdm","-subtest=acadapter"}, and argc is 3.
            Array.Copy(args, 0, CDM_args, 1, args.Length);
            CDM_HandleCommandLineOptions(CDM_args.Length, CDM_args);
                if (PowerSourceTest)
                {
                    DebugPrint("CDM Mode Power Source Test Started");
                }
                else if (ACAdapterTest)
                {
                    DebugPrint("CDM Mode AC Adapter Test Started");
                }
                else if (CalibrationTest)
                {
                    DebugPrint("CDM Mode CalibrationTest Test Started");
                }
                else
                {
                    DebugPrint("CDM Mode Battery Test Started");
                }
            }
            else
            {
                // Outside CDM mode the start message is written to the debug log as well, using
                // the same precedence as the CDM branch.
                if (PowerSourceTest)
                {
                    DebugPrint("Power Source Test Started");
                    WriteDebugLogs("Power Source Test Started");
                }
                else if (ACAdapterTest)
                {
                    DebugPrint("AC Adapter Test Started");
                    WriteDebugLogs("AC Adapter Test Started");
                }
                else if (CalibrationTest)
                {
                    DebugPrint("Battery Calibration Test Started");
                    WriteDebugLogs("Battery Calibration Test Started");
                }               
                else
                {
                    DebugPrint("Battery Test Started");
                    WriteDebugLogs("Battery Test Started");
                }
            }

        }
        
        //Get Test Input File Parameters and Battery Template
        private void ParseTestInputFile()
        {
            // Loads ACStatus, ChargeControl and up to three device fragments from TestInputFile
            // into the test-data fields. TestMode is turned on only when every step succeeds.
            DebugPrint( "Using Test Input File: " + TestInputFile );
            WriteDebugLogs("Using Test Input File: " + TestInputFile);

            XmlDocument document;
            XmlNodeList elemList;

            // Open input file
            try
            {
                document = new XmlDocument();
                // With no XmlResolver, the document does not fetch external resources while
                // loading.
                document.XmlResolver = null;
                document.Load(TestInputFile);
            }
            catch ( Exception ex )
            {
                DebugPrint("Reading Test Input File threw an Exception: " + ex.Message);
                WriteDebugLogs("Reading Test Input File threw an Exception: " + ex.Message);
                // A file that cannot be loaded leaves TestMode false, so live data is used.
                return;
            }

            // Read the nodes from input file
            elemList = document.GetElementsByTagName("ACStatus");
            // The first ACStatus element is used, and Convert.ToBoolean accepts "true" or "false"
            // in any case. If the element is missing, elemList[0] is null and this line throws,
            // and the exception goes to the caller.
            TestACStatus = Convert.ToBoolean(elemList[0].InnerText);
            

            elemList = document.GetElementsByTagName("ChargeControl");
            // The integer is cast to the enum without a range check, so an undefined value is
            // stored as it is.
            TestChargeControl = (ChargeControlSupport)Convert.ToInt32(elemList[0].InnerText);          

            elemList = document.GetElementsByTagName("device");

            //Load each device data
            foreach (XmlNode device in elemList)
            {                
                // Instances "1", "2" and "3" fill slots 0, 1 and 2; other instances and devices
                // without the attribute are ignored, and a repeated instance replaces the earlier
                // one.
                if (device.Attributes["instance"] != null)
                {
                    if (device.Attributes["instance"].Value.Equals("1"))
                    {
                        DebugPrint("Found Battery 0 test data");
                        WriteDebugLogs("Found Battery 0 test data");
                        TestBatteryXmlData[0] = new XmlDocument();
                        // LoadXml needs the device's inner XML to be a well-formed document with a
                        // single root element, and otherwise it throws XmlException.
                        TestBatteryXmlData[0].LoadXml(device.InnerXml);
                    }
                    else if (device.Attributes["instance"].Value.Equals("2"))
                    {
                        DebugPrint("Found Battery 1 test data");
                        WriteDebugLogs("Found Battery 1 test data");
                        TestBatteryXmlData[1] = new XmlDocument();
                        TestBatteryXmlData[1].LoadXml(device.InnerXml);
                    }
                    else if (device.Attributes["instance"].Value.Equals("3"))
                    {
                        DebugPrint("Found Battery 2 test data");
                        WriteDebugLogs("Found Battery 2 test data");
                        TestBatteryXmlData[2] = new XmlDocument();
                        TestBatteryXmlData[2].LoadXml(device.InnerXml);
                    }

                }
            }
            // Reached only after all the reads above succeed.
            TestMode = true;
        }

        /// <summary>
        /// Returns the Product property of the first Win32_BaseBoard instance that has one, or null
        /// when no board reports it.
        /// </summary>
        public String GetSystemID()
        {
            ManagementObjectSearcher BoardSearcher = new ManagementObjectSearcher("Select * from Win32_BaseBoard");
            ManagementObjectCollection BoardCollection = BoardSearcher.Get();

            foreach( ManagementObject Board in BoardCollection )
            {
                PropertyDataCollection BoardProperties = Board.Properties;
                if( BoardProperties["Product"].Value != null )
                {
                    return BoardProperties["Product"].Value.ToString();
                }
            }
            return null;
        }

        /// <summary>
        /// Takes the signer certificate from the file and compares the whole common name after the
        /// first "CN=" in its Subject with the expected name. Any exception returns false, including
        /// a missing certificate.
        /// </summary>
        private Boolean ValidateFileIsSignedByHP(string SignedFile)
        {
            // The default value makes the name comparison fail when the subject has no "CN=".
            string azwSubject = "NA";
            try
            {
                X509Certificate2 certInfo = new X509Certificate2();
                byte[] certData = ReadFile(SignedFile);
                // A file without a certificate, or one that cannot be read, throws here, and the
                // catch below returns false.
                certInfo.Import(certData);
                string strPat = "CN=";
                string issuer = certInfo.Subject.ToString();
                int issuerInd = issuer.IndexOf(strPat);
                if (-1 != issuerInd)
                {
                    int issuerEnd = issuer.IndexOf(',', issuerInd);
                    // For the subject "CN=Name, O=Org", issuerInd is 0 and the comma is at 8, so
                    // Substring(3, 5) gives "Name"; when there is no comma the rest of the string
                    // is taken.
                    azwSubject = (issuerEnd == -1) ? issuer.Substring(issuerInd + 3) : issuer.Substring(issuerInd + 3, issuerEnd - issuerInd - 3);
                }


                if (certInfo != null)
                {
                    // string.Equals is ordinal and case-sensitive, so the common name must match
                    // exactly, with nothing extra around it.
                    if (azwSubject.Equals("HP Inc."))
                    {
                        DebugPrint("File " + SignedFile + " is signed by HP!");
                        return true;
                    }
                    else
                    {
                        DebugPrint("File " + SignedFile + " is NOT signed by HP!");
                    }
                }
                else
                {
                    DebugPrint("File " + SignedFile + " is NOT digitally signed!");
                }
            }
            catch
            {
                DebugPrint("File " + SignedFile + " is NOT digitally signed!" );
                WriteDebugLogs("File " + SignedFile + " is NOT digitally signed!");
            }
            return false;
        }

        /// <summary>
        /// Returns true only when each of the five support libraries next to the executable passes
        /// both the embedded-signature check and the signer-name check.
        /// </summary>
        private Boolean ValidateSupportDlls()
        {
            // The libraries are looked for in the folder of the executing assembly, not in the
            // current working directory.
            string fileDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

            // The || stops at the first failing check, so the signer name is read only after the
            // embedded signature passes, and the first library that fails ends the whole check.
            if (!DigitalSignatureVerification.VerifyEmbeddedSignature(fileDir + "\\HpBwcDecode.dll") || !ValidateFileIsSignedByHP(fileDir + "\\HpBwcDecode.dll"))
            {
                return false;
            }
            if (!DigitalSignatureVerification.VerifyEmbeddedSignature(fileDir + "\\HpBLogic.dll") || !ValidateFileIsSignedByHP(fileDir + "\\HpBLogic.dll"))
            {
                return false;
            }
            if (!DigitalSignatureVerification.VerifyEmbeddedSignature(fileDir + "\\HpBatteryCdm.dll") || !ValidateFileIsSignedByHP(fileDir + "\\HpBatteryCdm.dll"))
            {
                return false;
            }
            if (!DigitalSignatureVerification.VerifyEmbeddedSignature(fileDir + "\\HpBatteryChargeSubTest.dll") || !ValidateFileIsSignedByHP(fileDir + "\\HpBatteryChargeSubTest.dll"))
            {
                return false;
            }
            if (!DigitalSignatureVerification.VerifyEmbeddedSignature(fileDir + "\\HPBatteryStateSubTest.dll") || !ValidateFileIsSignedByHP(fileDir + "\\HPBatteryStateSubTest.dll"))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// While TestMode is on, this returns the ACStatus value from the input file.
        /// </summary>
        private Boolean GetACPowerStatus()
        {

            if (TestMode)
            {
                return TestACStatus;
            }
            else
            {
                // Only Offline counts as no AC power; Online and Unknown both return true.
                if (SystemInformation.PowerStatus.PowerLineStatus == PowerLineStatus.Offline)
                    return false;
                else
                    return true;
            }
        }

        /// <summary>
        /// Reads two version strings through the Get wrapper and logs them. A failure on either
        /// returns false, and when the reflection handles are not set up the reported code is
        /// e_GENERAL_EXCEPTION.
        /// </summary>
        private Boolean GetCASLVersionInfo()
        {
            enReturnCode ret;
            Object Value;

            // Get Casl.Version
            ret = CaslCommandGetWrapper("Casl.Version", out Value);
            if (ret != enReturnCode.e_OK)
            {
                DebugPrint("Get(Casl.Version) Failed with code " + ret);
                WriteDebugLogs("Get(Casl.Version) Failed with code " + ret);
                return false;
            }
            // A null value returned with e_OK would throw here, and the exception would go to the
            // caller.
            String szVersion = Value.ToString();
            DebugPrint("CASL Version: " + szVersion);
            WriteDebugLogs("CASL Version: " + szVersion);

            // Get Casl.FileVersion
            ret = CaslCommandGetWrapper("Casl.FileVersion", out Value);
            if (ret != enReturnCode.e_OK)
            {
                DebugPrint("Get(Casl.FileVersion) Failed with code " + ret);
                WriteDebugLogs("Get(Casl.FileVersion) Failed with code " + ret);
                return false;
            }
            String szFileVersion = Value.ToString();
            DebugPrint("CASL File Version: " + szFileVersion);
            WriteDebugLogs("CASL File Version: " + szFileVersion);

            return true;
        }

        /// <summary>
        /// Reads the adapter status through the Get wrapper. ACAdapterStatus is assigned only when
        /// the read succeeds, so after a failed read it keeps the caller's value.
        /// </summary>
        private Boolean GetSmartAdapterStatus(ref UInt32 ACAdapterStatus)
        {
            enReturnCode ret;
            Object Value;

            ret = CaslCommandGetWrapper("SmartAdapter.Status", out Value);
            if (ret != enReturnCode.e_OK)
            {
                DebugPrint("Get(SmartAdapter.Status) Failed with code " + ret);
                WriteDebugLogs("Get(SmartAdapter.Status) Failed with code " + ret);
                return false;
            }

            // Convert.ToUInt32 accepts any numeric type, or numeric text, that the interface
            // returns.
            ACAdapterStatus = Convert.ToUInt32(Value);
            DebugPrint("Smart Adapter Status : " + ACAdapterStatus);
            WriteDebugLogs("Smart Adapter Status : " + ACAdapterStatus);

            // Status 3, for example, is stored in ACAdapterStatus and returns false; only 2, 3 and
            // 4 return false.
            switch (ACAdapterStatus)
            {
                case 0x00: return true;
                case 0x01: return true;
                case 0x02: return false;
                case 0x03: return false;
                case 0x04: return false;
                // Any unlisted status counts as good; a false return can come either from a failed
                // read or from status 2 to 4, and only ACAdapterStatus tells the two apart.
                default: return true;
            }

        }
        #endregion
    }
}
