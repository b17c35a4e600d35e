/*
 * Static helpers read device values through WMI, report which diagnostic groups a given version
 * supports, detect a TPA or MFRTool host, and convert strings, times and result codes. The WMI
 * readers each run one query on a thread-pool task and block until it ends. On failure they log
 * and return a default instead of throwing. GetSupportedDiagnostics takes its version from
 * BaseDiagnosticPackage.FusionVersion, then from its argument, then from GetFusionVersionViaWMI,
 * and turns it into a JSON document. GetFusionVersionViaWMI consults IsTPAExecution before it
 * queries WMI.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;

using IXVEVO.Vision.Models.CDX;

using Microsoft.Win32;
using Newtonsoft.Json;
using Ixvevo.Bridge.Client.SDKs;
using Newtonsoft.Json.Linq;
using Ixvevo.Bridge.Client.SDKs.WMISDK;
using System.Threading.Tasks;
using App.Resources;

namespace Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities
{
    public class UtilitiesHelper
    {
        private const int SERVICE_STOPPED = 1;
        private const int SERVICE_START_PENDING = 2;
        private const int SERVICE_STOP_PENDING = 3;
        private const int SERVICE_RUNNING = 4;
        private const int SERVICE_CONTINUE_PENDING = 5;
        private const int SERVICE_PAUSE_PENDING = 6;
        private const int SERVICE_PAUSED = 7;
        /// <summary>
        /// Group names that SetDiagVers turns into the keys of the dictionary built in
        /// GetSupportedDiagnostics; they must stay distinct, or Dictionary.Add throws on the
        /// duplicate key.
        /// </summary>
        private const string DIAGS_CAP = "DorlaBexCap";
        private const string APP_HELPER_CAP = "HPAppHelperCap";
        private const string SYS_INFO_CAP = "HPSysInfoCap";
        private const string NETWORK_CAP = "HPNetworkCap";

        static BaseDiagnosticPackage Package = new BaseDiagnosticPackage();

        /// <summary>
        /// Returns the first value of the root\wmi query, or an empty string when the query gives
        /// no rows or throws; errors are logged with code 555712. With no await in the body, the
        /// method runs synchronously and returns an already completed task.
        /// </summary>
        public static async Task<string> GetSerialNumberAsync()
        {
            string serialNumberString = string.Empty;
            try
            {
                if (serialNumberString == string.Empty)
                {
                    CDXCmnData.GetInstance().LogOut.Normal(0, "WMI Getting Serial Number");
                    JArray result = new JArray();
                    // Task.Run executes the query on the thread pool, and GetAwaiter().GetResult()
                    // blocks until it finishes, rethrowing the original exception unwrapped, so
                    // the catch logs its own message.
                    Task.Run(async () => result = await WMIHelper.GetWmiPropertyMultiValuesAsync<JArray>("root\\wmi", StringTable.LocalText621(), StringTable.LocalText622(), StringTable.LocalText623())).GetAwaiter().GetResult();
                    if(result.Count > 0)
                    {
                        // Only the first row is used; any further rows are ignored.
                        serialNumberString = result[0].ToString();
                    }
                }
            }
            catch (Exception oEx)
            {
                CDXCmnData.GetInstance().LogOut.Error(555712, "Failed to GetSerialNumber: " + oEx.Message);
            }
            return serialNumberString;
        }


        /// <summary>
        /// Same pattern as GetSerialNumberAsync with a different second query argument: an empty
        /// string on no rows or on failure, logged with code 555713.
        /// </summary>
        public static async Task<string> GetProductNumberAsync()
        {
            string productNumberString = string.Empty;
            try
            {
                JArray result = new JArray();
                Task.Run(async () => result = await WMIHelper.GetWmiPropertyMultiValuesAsync<JArray>("root\\wmi", StringTable.LocalText621(), StringTable.LocalText624(), StringTable.LocalText623())).GetAwaiter().GetResult();
                if (result.Count > 0)
                {
                    productNumberString = result[0].ToString();
                }
            }
            catch (Exception oEx)
            {
                CDXCmnData.GetInstance().LogOut.Error(555713, "Failed to GetProductNumber: " + oEx.Message);
            }
            return productNumberString;
        }

        /// <summary>
        /// Reads the date text from StringTable.LocalText058 and queries WMI only when that text is
        /// empty; on any failure it returns the UTC time captured at entry, not at the moment of
        /// failure.
        /// </summary>
        public static async Task<DateTime> GetBornOnDateAsync()
        {
            DateTime defaultDate = DateTime.UtcNow;
            string bornDateString = StringTable.LocalText058();
            
            try
            {
                if (bornDateString == string.Empty)
                {
                    JArray result = new JArray();
                    Task.Run(async () => result = await WMIHelper.GetWmiPropertyMultiValuesAsync<JArray>("root\\wmi", StringTable.LocalText621(), StringTable.LocalText625(), StringTable.LocalText623())).GetAwaiter().GetResult();
                    if (result.Count > 0)
                    {
                        bornDateString = result[0].ToString();
                    }
                }

                // The pattern comes from the string table; the code below only requires exactly
                // one match.
                System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(StringTable.LocalText494());
                System.Text.RegularExpressions.MatchCollection match = regex.Matches(bornDateString);

                // Groups.Count includes group 0, the whole match, so 4 means three capture groups,
                // read as month, day and year: captures "3", "14", "2021" give 14 March 2021 at
                // midnight with unspecified kind. An empty capture or an impossible date such as
                // month 13 throws and ends in the catch.
                if (match.Count == 1 && match[0].Groups.Count == 4)
                {
                    System.Text.RegularExpressions.GroupCollection groups = match[0].Groups;
                    defaultDate = new DateTime(Convert.ToInt32(groups[3].Value), Convert.ToInt16(groups[1].Value), Convert.ToInt16(groups[2].Value));
                }
                    
                else
                    throw new Exception("Invalid Date return by WMI");
            }
            catch (Exception oEx)
            {
                CDXCmnData.GetInstance().LogOut.Error(555714, "Failed to GetBornOnDate: " + oEx.Message);
            }
            return defaultDate;
        }

        public static bool IsFusionRunning()
        {
            return true;
        }

        /// <summary>
        /// Gets the Fusion version via WMI
        /// </summary>
        /// <returns>Returns the Fusion version as a Version Type.  Returns the default version if not found.</returns>
        public static Version GetFusionVersionViaWMI()
        {
            BaseDiagnosticPackage oBaseDiagnosticPackage = new BaseDiagnosticPackage();
            // The string-table version is parsed outside the try, so a malformed value propagates
            // to the caller instead of being logged.
            Version fusionVersion = new Version(StringTable.LocalText110());

            try
            {
                // WMI is queried only when that version has major 0 and the process is not a TPA
                // or MFRTool host; otherwise the string-table version is returned unchanged.
                if (fusionVersion.Major == 0 && !IsTPAExecution())
                {
                    CDXCmnData.GetInstance().LogOut.Normal(0, "No Fusion Version found, looking elsewhere.", 0);
                    // The WMI value is used as a file path whose FileVersion text is parsed;
                    // .Result blocks and wraps failures in an AggregateException, which is why the
                    // catch logs each inner message.
                    fusionVersion = new Version(FileVersionInfo.GetVersionInfo(
                        WMIHelper.GetWmiPropertyValueAsync<string>("root\\SecurityTools", StringTable.LocalText276(), StringTable.LocalText277(), StringTable.LocalText278()).Result).FileVersion);
                    CDXCmnData.GetInstance().LogOut.Normal(0, "Fusion version found using WMI: " + fusionVersion.ToString() + ".", 0);
                }
            }
            catch (Exception e)
            {
                CDXCmnData.GetInstance().LogOut.Error(0, e.Message, 0);
                CDXCmnData.GetInstance().LogOut.Error(0, StringTable.LocalText281(), 0);

                if (e is System.AggregateException)
                {
                    foreach (Exception exe in ((System.AggregateException)e).InnerExceptions)
                    {
                        CDXCmnData.GetInstance().LogOut.Error(0, exe.Message);
                    }

                }
                // Any failure resets to the string-table version, which parsed successfully above,
                // so the caller gets a Version rather than an exception.
                fusionVersion = new Version(StringTable.LocalText110());
            }

            return fusionVersion;
        }

        /// <summary>
        /// Get supported Diagnostics.json
        /// </summary>
        /// <returns>JSON Formatted string of supported diags for the current Fusion version.</returns>
        public static string GetSupportedDiagnostics(Version fusionVersion = null)
        {
            #region Local Variables
            const string NEW_DIAG_NAMESPACE = "HPDiag.Cap.";
            const string DEVICE_ENUM_TEST = "DeviceEnumeration";
            const string POST_RESULTS = "PostResults";
            const string NETWORK_ADDRESSING_TEST = "NetworkAddress";

            //Dictionary that holds all the diags groups as the key and the list of diags as the value
            Dictionary<string, List<string>> listOfAllDiags = new Dictionary<string, List<string>>();

            //List of system inventory diags
            List<string> systemInventoryDiags = new List<string>();
            List<string> alwaysNotSupportedDiags = new List<string>();

            //List of application helper diags
            List<string> applicationHelperDiags = new List<string>();

            //List of hp diags
            List<string> dorlaBexCap = new List<string>();

            //List of network diags
            List<string> networkDiags = new List<string>();

            #endregion



            #region Getting Fusion Version
            // A non-null BaseDiagnosticPackage.FusionVersion overrides the argument; WMI is
            // consulted only when both are null.
            if (BaseDiagnosticPackage.FusionVersion != null)
            {
                fusionVersion = BaseDiagnosticPackage.FusionVersion;
            }
            if (fusionVersion == null)
            {
                fusionVersion = GetFusionVersionViaWMI();
            }
            #endregion

            #region Checking Fusion Version and determining FusionArmyApi

            if (fusionVersion != null)
            {
                // Versions below 1 add nothing, so all four groups are written as empty arrays,
                // but every group still appears in the JSON.
                if (fusionVersion.Major >= 1)
                {
                    // Minor is tested only within Major 1; any later major gets both groups.
                    // So 1.55 gets both groups below, and 1.50 gets only this first one.
                    if (fusionVersion.Major > 1 || fusionVersion.Minor >= 48)
                    {
                        // DeviceEnumeration goes in prefixed form under SYS_INFO_CAP and in plain
                        // form under DIAGS_CAP, while PostResults appears in both forms under
                        // APP_HELPER_CAP.
                        systemInventoryDiags.Add(NEW_DIAG_NAMESPACE + DEVICE_ENUM_TEST);
                        dorlaBexCap.Add(DEVICE_ENUM_TEST);
                        applicationHelperDiags.Add(NEW_DIAG_NAMESPACE + POST_RESULTS);
                        applicationHelperDiags.Add(POST_RESULTS);
                    }

                    if (fusionVersion.Major > 1 || fusionVersion.Minor >= 55)
                    {
                        networkDiags.Add(NEW_DIAG_NAMESPACE + NETWORK_ADDRESSING_TEST);
                        networkDiags.Add(NETWORK_ADDRESSING_TEST);
                        networkDiags.Add(StringTable.LocalText288());
                        networkDiags.Add(StringTable.LocalText289());
                    }
                }
            }
            #endregion

            #region Adding all the diags to the list
            listOfAllDiags.Add(SetDiagVers(DIAGS_CAP), dorlaBexCap);
            listOfAllDiags.Add(SetDiagVers(APP_HELPER_CAP), applicationHelperDiags);
            listOfAllDiags.Add(SetDiagVers(SYS_INFO_CAP), systemInventoryDiags);
            listOfAllDiags.Add(SetDiagVers(NETWORK_CAP), networkDiags);
            #endregion

            // Serializes the chosen version, the executing assembly's version and the group map as
            // indented JSON. For version 1.50, the DIAGS_CAP group holds only "DeviceEnumeration"
            // and the NETWORK_CAP group is an empty array.
            return JsonConvert.SerializeObject(new { FusionSupportedVersion = fusionVersion.ToString(), CdxSdkVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString(), HPDiagnosticCapabilities = listOfAllDiags }, Formatting.Indented);

        }

        /// <summary>
        /// Determines if this is an TPA execution
        /// Updated to include check for Cdx MFRTool Execution TP Version 3.1.3.15
        /// </summary>
        /// <returns>Returns true if TPA is running, false if not.  False means SYS and NPPRoba specific methods can be run, True means do not run SYS or NPPRoba specific methods.</returns>
        public static bool IsTPAExecution(bool isDebug = false)
        {
            // The decision rests only on the entry assembly's file path, using case-sensitive
            // substring checks, so a path that differs only in letter case does not match.
            bool isTPA = false;
            try
            {
                string selfAssemblyLocation = string.Empty;
                selfAssemblyLocation = System.Reflection.Assembly.GetEntryAssembly().Location;
                // Without isDebug, a testhost path falls through to the TPA and MFRTool check
                // below.
                if (isDebug && selfAssemblyLocation.Contains("testhost"))//To handle unit sdk test cases , these doesnt have ctr4\TPA asm path
                {
                    isTPA = true;
                }
                else if(selfAssemblyLocation.Contains("ctr4\\tpa") || selfAssemblyLocation.Contains("MFRTool")) //To handle both TPA and manufacturing tool
                {
                    isTPA = true;
                }
                return isTPA;
            }
            catch (Exception e)
            {
                // Any exception, such as a null entry assembly, is logged at Dbg2 level and yields
                // false.
                CDXCmnData.GetInstance().LogOut.Dbg2(0, System.Reflection.MethodBase.GetCurrentMethod().Name + e.Message);
                return isTPA;
            }
        }

        /// <summary>
        /// Private method to format the diag version string
        /// </summary>
        /// <param name="diagName">Diag name</param>
        /// <returns>Diag namespace with the version number</returns>
        private static string SetDiagVers(string diagName)
        {
            // Joins the fixed prefix, the group name and a string-table suffix; every group gets
            // the same suffix, so distinct names give distinct keys.
            string prefix = "HP_";
            string suffix = StringTable.LocalText298();
            return prefix + diagName + suffix;
        }

        /// <summary>
        /// Converts the device ID to integer.
        /// </summary>
        /// <param name="inComing">The received device identifier.</param>
        /// <returns>Returns the integer representation of the device ID</returns>
        public static int ConvertDeviceIDToInt(string inComing)
        {
            // Returns -1 when the input contains the string-table marker, fails to parse or
            // overflows Int32, so a genuine "-1" input can't be told apart. A null input throws
            // from Contains, outside the try.
            int resultInt = -1;
            if (!inComing.Contains(StringTable.LocalText299()))
            {
                try
                {
                    // Convert.ToInt32 uses the current culture and accepts a sign: "42" gives 42,
                    // while "3000000000" overflows and is logged with code 701011.
                    resultInt = Convert.ToInt32(inComing);
                }
                catch (FormatException e)
                {
                    CDXCmnData.GetInstance().LogOut.Warn(701010, "Received device ID is not in the proper format" + e.Message);
                }
                catch (OverflowException e)
                {
                    CDXCmnData.GetInstance().LogOut.Warn(701011, "Received Device ID is not represented by an integer type" + e.Message);
                }
            }

            return resultInt;
        }

        /// <summary>
        /// Gets the UTC now time string. TPA Convention
        /// </summary>
        /// <returns>Returns string of the DateTime format that TPA specifies</returns>
        public static string GetUTCNowTimeString()
        {
            return GetFormattedTimeString(DateTime.UtcNow);
        }

        /// <summary>
        /// Parses the UTC now time string.
        /// </summary>
        /// <param name="inComing">The string in yyyy-MM-ddTHH:mm:ss.fffZ format.</param>
        /// <returns>DateTime object from UTC string</returns>
        public static DateTime ParseUTCNowTimeString(string inComing)
        {
            // Accepts only the exact layout that GetFormattedTimeString writes, milliseconds
            // included; "2021-03-14T09:05:07Z" without the .fff part throws FormatException.
            return DateTime.ParseExact(inComing, "yyyy-MM-ddTHH:mm:ss.fffZ", System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Gets the formatted time string.
        /// </summary>
        /// <param name="inComing">The DateTime item.</param>
        /// <returns>Returns a string of the time formatted in the yyyy-MM-ddTHH:mm:ss.fffZ format.</returns>
        public static string GetFormattedTimeString(DateTime inComing)
        {
            // Writes the value's clock fields as stored, with no time-zone conversion; the
            // invariant culture keeps separators and digits fixed, so 14 March 2021 09:05:07.123
            // becomes "2021-03-14T09:05:07.123Z".
            return inComing.ToString("yyyy-MM-ddTHH:mm:ss.fffZ", System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Returns the event ID
        /// </summary>
        /// <param name="inComing">CDX IN data.</param>
        /// <returns>Returns the Event ID for diag results.</returns>
        public static int ReturnStatusID(CDXDataContract inComing)
        {
            // A positive ReturnCode decides the result alone, through the severity that LogOut
            // maps it to. Only a zero or negative code falls back to the Result text, and
            // unmatched severities, unmatched texts and an empty Result all give -1.
            int resultInt = -1;
            if (inComing.CoreData.ReturnCode > 0)
            {
                // This path can yield only 0, 1, 5 or -1.
                switch (CDXCmnData.GetInstance().LogOut.GetSeverityFromReturnCode(inComing.CoreData.ReturnCode))
                {
                    case CDXLogCode.HP_CDX_TPA_INFO_PASS_FAIL_NOT_AVAILABLE:
                    case CDXLogCode.HP_CDX_TPA_INFO_TEST_MANUAL_PASSED:
                    case CDXLogCode.HP_CDX_TPA_INFO_TEST_MANUAL_FAILED:
                    case CDXLogCode.HP_CDX_TPA_INFO_TEST_NOT_AVAILABLE:
                    case CDXLogCode.HP_CDX_TPA_INFO_TEST_TIMEOUT:
                    case CDXLogCode.HP_CDX_TPA_INFO_TEST_WAIVED:
                        resultInt = 0;
                        break;
                    case CDXLogCode.HP_CDX_TPA_ERROR_TEST_FAILED:
                    case CDXLogCode.HP_CDX_TPA_ERROR_TEST_MANUAL_SKIPPED:
                        resultInt = 1;
                        break;
                    case CDXLogCode.HP_CDX_TPA_ERROR_TEST_EXECUTION_ABORTED:
                        resultInt = 5;
                        break;
                    default:
                        resultInt = -1;
                        break;
                }
            }
            else
            {
                // Texts are compared ordinally, and case-sensitively, against string-table entries
                // in this order. For example, ReturnCode 0 with a Result equal to LocalText307
                // gives 4.
                if (inComing.CoreData.Result != string.Empty)
                {
                    string result = inComing.CoreData.Result;
                    if (result == StringTable.LocalText303())
                    {
                        resultInt = 0;
                    }
                    else if (result == StringTable.LocalText305() || result == StringTable.LocalText306())
                    {
                        resultInt = 5;
                    }
                    else if (result == StringTable.LocalText307())
                    {
                        resultInt = 4;
                    }
                    else if (result == StringTable.LocalText304() || result == StringTable.LocalText308())
                    {
                        resultInt = 1;
                    }
                    else if (result == StringTable.LocalText309())
                    {
                        resultInt = 2;
                    }
                    else if (result == StringTable.LocalText310() || result == StringTable.LocalText311())
                    {
                        resultInt = 3;
                    }
                    else
                    {
                        resultInt = -1;
                    }
                }
            }
            return resultInt;
        }

        /// <summary>
        /// Converts a string to integer, if it fails returns -1
        /// </summary>
        /// <param name="inComing"></param>
        /// <returns></returns>
        public static int ConvertToInt32(string inComing)
        {
            // A null string gives 0, because Convert.ToInt32 returns 0 for null without throwing;
            // only malformed or out-of-range text gives -1.
            int resultInt = -1;

            try
            {
                resultInt = Convert.ToInt32(inComing);
            }
            catch
            {
                // 0 is valid so let's make failure -1;
                resultInt = -1;
            }

            return resultInt;
        }

        public static double ConvertToDouble(string inComing)
        {
            // Parsing uses the current culture, so the accepted decimal separator depends on the
            // machine; null gives 0 and unparsable text gives -1.
            double resultInt = -1;

            try
            {
                resultInt = Convert.ToDouble(inComing);
            }
            catch
            {
                // 0 is valid so let's make failure -1;
                resultInt = -1;
            }

            return resultInt;
        }

        public static uint ConvertToUInt32(string inComing)
        {
            // Failure returns 0, the same as a valid "0"; negative text such as "-5" overflows and
            // also returns 0.
            uint resultInt = 0;

            try
            {
                resultInt = Convert.ToUInt32(inComing);
            }
            catch
            {
                resultInt = 0;
            }

            return resultInt;
        }

        public static byte ConvertToByte(string inComing)
        {
            // Accepts 0 to 255; "256" overflows and, like malformed text, returns 0.
            byte resultByte = 0;

            try
            {
                resultByte = Convert.ToByte(inComing);
            }
            catch
            {
                resultByte = 0;
            }

            return resultByte;
        }

        public static bool ConvertToBoolean(string inComing)
        {
            // Convert.ToBoolean accepts only "True" or "False", trimmed and in any letter case,
            // and returns false for null; "1" and "yes" throw here and give false.
            bool resultBool = false;

            try
            {
                resultBool = Convert.ToBoolean(inComing);
            }
            catch
            {
                // Returning false if conversion to bool is failed
                resultBool = false;
            }

            return resultBool;
        }

        private static void TPALogPath()
        {
            // Creates the string-table-named folder under local application data when it is
            // missing; any exception is swallowed.
            string sharedStorageDirectory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), StringTable.LocalText312());
            try
            {
                if (!Directory.Exists(sharedStorageDirectory))
                {
                    Directory.CreateDirectory(sharedStorageDirectory);
                }
            }
            catch (Exception)
            {
            }
        }

        public static string LogFileNamePath()
        {
            // Runs the folder check first, and the path is returned whether or not that check
            // succeeded.
            TPALogPath();
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), StringTable.LocalText313());
        }

    }
}
