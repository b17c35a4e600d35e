/*
 * Supporting types for a wireless stress test. WirelessResultMetaData turns pass and cancel flags
 * into a test result, a tool error code and a hex result code. Pinger finds an IPv4 default
 * gateway and pings it. LocalizedContent serves UI strings through a context fixed to English.
 * Other helpers parse interface properties from string dictionaries, carry tool-to-UI and
 * UI-to-tool messages, and compare Wi-Fi entries by SSID so duplicates can be removed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.ComponentModel;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using Windows.Devices.Geolocation;
using static System.Net.Mime.MediaTypeNames;
using System.Management;
using System.Text;

using System.Security.Principal;
using System.Security.Cryptography;
using ToolFrameworkPackage;
using static ToolFrameworkPackage.NativeWifi.WlanClient;
using static ToolFrameworkPackage.NativeWifi.Wlan;
using ToolFrameworkPackage.NativeWifi;
using System.Runtime.CompilerServices;
using System.ServiceProcess;

namespace WelroLia
{
    #region WiFi Stress Test Tool - Interactive

    /// <summary>
    /// Abstract base class for the interactive WiFi stress test
    /// </summary>
    public abstract class WifiStressTestInteractiveBase : InteractiveTestBase
    {
        #region Constructors

        /// <summary>
        /// Protected, so it only runs from a derived class's constructor. It adds nothing beyond
        /// the InteractiveTestBase setup.
        /// </summary>
        protected WifiStressTestInteractiveBase()
        {

        }

        #endregion

    }

    #endregion

    #region WiFi Stress Test Ceement Metadata  

    /// <summary>
    /// This meta data class provides additional data that the Wireless Stress Test Tool writes to the result file.
    /// </summary>
    public class WirelessResultMetaData : ResultMetaData
    {
        #region Enums

        /// <summary>
        /// Wireless Stress Test Tool Codes
        /// </summary>
        public enum ToolName : int
        {
            /// <summary>
            /// Wireless Stress Tool
            /// </summary>
            Wireless = 0xb0,
        }

        #endregion

        #region Accessor

        /// <summary>
        /// Result of the test. CEEMENT compliant result.
        /// </summary>
        [Ceement("d11")]
        public string CeementResult => (Convert.ToInt32(Result) + Convert.ToInt32(TestName)).ToString("x");
        #endregion

        #region Ceement

        //==========================================================================================
        // Public Properties
        ///<summary>
        /// Whether the test ran to completion
        /// </summary>
        public bool IsTestPassed { get; set; }

        /// <summary>
        /// Current test name
        /// </summary>
        public ToolName TestName { get; }
        /// <summary>
        /// Cancellation is checked before ToolError. A cancelled run always reports Cancelled, even
        /// though ToolError also yields 0 for it. CeementResult adds this value's integer form to
        /// TestName (0xb0, or 176) and writes the sum in lowercase hex. For example, a result whose
        /// integer value is 2 gives 178, which is written "b2".
        /// </summary>
        protected virtual ETestResult Result
        {
            get
            {
                if (IsCancelled == true)
                {
                    return ETestResult.Cancelled;
                }
                else if (this.ToolError == 0)
                {
                    return ETestResult.Passed;
                }
                return ETestResult.Failed;
            }

        }

        /// <summary>
        /// Force a cancelled test to be Passed (Used for User Cancels)
        /// </summary>
        public override bool ForceCancelToPass { get; set; }
        /// <summary>
        /// Only stores the flags and the tool code. Result, ToolError and CeementResult are all
        /// computed from these values each time they are read.
        /// </summary>
        public WirelessResultMetaData(bool isTestPassed, bool isCancelled, ToolName tool, bool forceCancelToPass)
        {
            TestName = tool;
            ForceCancelToPass = forceCancelToPass;
            IsTestPassed = isTestPassed;
            IsCancelled = isCancelled;
        }
        /// <summary>
        /// Passed and cancelled runs both map to 0, and every other case maps to 1. IsTestPassed is
        /// checked first, but both flags give the same code, so their order does not change the
        /// value.
        /// </summary>
        public override int ToolError
        {
            get
            {
                if (IsTestPassed)
                {
                    return 0;  //Test Ran to Completion so Test Passed.
                }
                if (IsCancelled)
                {
                    return 0;  //Test Cancelled by User, something only a human can do.
                }
                return 1;  //Test Failed.
            }
        }
        #endregion
    }

    #endregion

    #region Misc Classes 

    /// <summary>
    /// Static ping helpers. They report failure as a null reply instead of throwing.
    /// </summary>
    internal class Pinger
    {
        /// <summary>
        /// If no gateway is found, a null address is passed on, and PingHost returns null at once
        /// without pinging.
        /// </summary>
        public static PingReply PingDefaultGateway(int timeoutMilliseconds, int retries = 1)
        {
            return PingHost(GetDefaultGateway(), timeoutMilliseconds, retries);
        }

        /// <summary>
        /// Makes up to retries attempts and returns the first reply whose status is Success. It
        /// returns null when the address is null, when retries is zero or negative, or when every
        /// attempt fails.
        /// </summary>
        public static PingReply PingHost(IPAddress iPAddress, int timeoutMilliseconds, int retries = 1)
        {
            if (iPAddress == null)
                return null;

            // The try block wraps the whole loop. An exception on any attempt skips all remaining
            // attempts, and the method returns null.
            try
            {
                using (Ping ping = new Ping())
                {
                    for (int i = 0; i < retries; i++)
                    {
                        PingReply reply = ping.Send(iPAddress, timeoutMilliseconds);
                        // A reply that is not Success, such as a timeout, does not end the loop.
                        // The next attempt is tried.
                        if (reply.Status == IPStatus.Success)
                            return reply;
                    }
                }
            }
            catch (Exception)
            {
            }
            return null;
        }

        public static IPAddress GetDefaultGateway()
        {
            return NetworkInterface
                  .GetAllNetworkInterfaces()
                  .Where(n => n.OperationalStatus == OperationalStatus.Up)
                  .Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                  .SelectMany(n => n.GetIPProperties()?.GatewayAddresses)
                  .Select(g => g?.Address)
                  .Where(a => a != null)
                  .Where(a => Array.FindIndex(a.GetAddressBytes(), b => b != 0) >= 0)
                  .Where(a => a.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                  .FirstOrDefault();
        }
    }

    #endregion

    #region Main Tool

    public partial class WirelessStressTest : InteractiveTestBase
    {
        #region Parent localization class

        public partial class LocalizedContent
        {
            #region Internals

            /// <summary>
            /// A localization context that never changes language. It is never right-to-left,
            /// always reports "English", and ignores any language that is set.
            /// </summary>
            private class InvariantContext : ILocalizeContext
            {
                public bool IsRTL { get { return false; } }
                /// <summary>
                /// The empty setter discards assignments, so a caller that sets another language
                /// still reads "English".
                /// </summary>
                public string Language { get { return "English"; } set { } }

                /// <summary>
                /// Handlers are neither stored nor raised, so subscribers to LanguageChanged are
                /// never notified.
                /// </summary>
                event PropertyChangedEventHandler ILocalizeContext.LanguageChanged
                {
                    add { }
                    remove { }
                }
                public InvariantContext() { }
            }

            #endregion

            /// <summary>
            /// Installs the English-only context, so every string property below reads the
            /// "English" table.
            /// </summary>
            public LocalizedContent()
            {
                Localize = new InvariantContext();
            }

            /// <summary>
            /// Each property indexes the content table first by the current language, then by a key
            /// equal to the property's own name.
            /// </summary>
            public string Cancel => content[Localize.Language]["Cancel"];
            public string Connect => content[Localize.Language]["Connect"];
            public string Description => content[Localize.Language]["Description"];
            public string HpConnectionOptimizerDetection => content[Localize.Language]["HpConnectionOptimizerDetection"];
            public string HpConnectionOptimizerDetectionInProgress => content[Localize.Language]["HpConnectionOptimizerDetectionInProgress"];
            public string HpConnectionOptimizerInstallationInProgress => content[Localize.Language]["HpConnectionOptimizerInstallationInProgress"];
            public string HpConnectionOptimizerQuestion => content[Localize.Language]["HpConnectionOptimizerQuestion"];
            public string Instructions => content[Localize.Language]["Instructions"];
            public string NetworkingDriversDetection => content[Localize.Language]["NetworkingDriversDetection"];
            public string NetworkingDriversDetectionInProgress => content[Localize.Language]["NetworkingDriversDetectionInProgress"];
            public string NetworkingDriversInstallationInProgress => content[Localize.Language]["NetworkingDriversInstallationInProgress"];
            public string NetworkingDriversQuestion => content[Localize.Language]["NetworkingDriversQuestion"];
            public string NetworkName => content[Localize.Language]["NetworkName"];
            public string Open => content[Localize.Language]["Open"];
            public string RssiRange => content[Localize.Language]["RssiRange"];
            public string Secured => content[Localize.Language]["Secured"];
            public string SignalStrength => content[Localize.Language]["SignalStrength"];
            public string ToolName => content[Localize.Language]["ToolName"];
            public string WirelessPingInProgress => content[Localize.Language]["WirelessPingInProgress"];
            public string ConnectToInternet => content[Localize.Language]["ConnectToInternet"];
            public string No => content[Localize.Language]["No"];
            public string Ok => content[Localize.Language]["Ok"];
            public string Yes => content[Localize.Language]["Yes"];
            public string TestCancelledByUser => content[Localize.Language]["TestCancelledByUser"];
            public string NetworkingDriversReboot => content[Localize.Language]["NetworkingDriversReboot"];
            public string Agree => content[Localize.Language]["Agree"];
            public string Disagree => content[Localize.Language]["Disagree"];
            public string DoNotShutDownApplication => content[Localize.Language]["DoNotShutDownApplication"];
            public string DoNotShutDownComputer => content[Localize.Language]["DoNotShutDownComputer"];
            public string Run => content[Localize.Language]["Run"];
            public string TakeMinutes => content[Localize.Language]["TakeMinutes"];
            public string NetworkingDriversRestart => content[Localize.Language]["NetworkingDriversRestart"];
            public string Refresh => content[Localize.Language]["Refresh"];
            public string AudioDriverTest => content[Localize.Language]["AudioDriverTest"];
            public string Desc2 => content[Localize.Language]["Desc2"];
            public string NetworkingDriverTest => content[Localize.Language]["NetworkingDriverTest"];
            public string VideoDriverTest => content[Localize.Language]["VideoDriverTest"];
            public string WebcamDriverTest => content[Localize.Language]["WebcamDriverTest"];
            public string NoSSIDs => content[Localize.Language]["NoSSIDs"];
            public string Pinging => content[Localize.Language]["Pinging"];
            public string LocationServicesDisabledInfoText => content[Localize.Language]["LocationServicesDisabledInfoText"];
            public string LocationServicesOpenInfoLink => content[Localize.Language]["LocationServicesOpenInfoLink"];
            public string EnterCred => content[Localize.Language]["EnterCred"];
        }

        #endregion
        /// <summary>
        /// Awaits Geolocator.RequestAccessAsync, which can show a location-access prompt. The
        /// returned bool then comes from whether wlaninterfaces holds any entry.
        /// </summary>
        private async Task<bool> IsLocationServiceEnabled()
        {
            var accessStatus = await Geolocator.RequestAccessAsync();
            if (wlaninterfaces.Any()) return true;
            return false;
        }
    }

    #endregion

    #region Misc Classes 

    /// <summary>
    /// Plain holder for one IP interface's settings, filled from a string dictionary.
    /// </summary>
    internal class NetIPInterfaceProperties
    {
        public string InterfaceAlias;
        public int InterfaceIndex;
        public int InterfaceMetric;
        public string ConnectionState;
        public string Dhcp;
        public string AddressFamily;

        public NetIPInterfaceProperties()
        {
        }

        /// <summary>
        /// Missing keys become String.Empty for the string fields and -1 for the numeric fields. No
        /// field is left null or 0 because a key is absent.
        /// </summary>
        public NetIPInterfaceProperties(IDictionary<string, string> dictionnary)
        {
            this.InterfaceAlias = GetValue(dictionnary, "InterfaceAlias");
            this.InterfaceIndex = GetIntValue(dictionnary, "InterfaceIndex");
            this.InterfaceMetric = GetIntValue(dictionnary, "InterfaceMetric");
            this.Dhcp = GetValue(dictionnary, "Dhcp");
            this.ConnectionState = GetValue(dictionnary, "ConnectionState");
            this.AddressFamily = GetValue(dictionnary, "AddressFamily");
        }

        public override string ToString()
        {
            var stringBuilder = new StringBuilder();
            stringBuilder.AppendLine("InterfaceAlias = " + this.InterfaceAlias);
            stringBuilder.AppendLine("InterfaceIndex = " + this.InterfaceIndex);
            stringBuilder.AppendLine("InterfaceMetric = " + this.InterfaceMetric);
            stringBuilder.AppendLine("ConnectionState = " + this.ConnectionState);
            stringBuilder.AppendLine("Dhcp = " + this.Dhcp);
            stringBuilder.AppendLine("AddressFamily = " + this.AddressFamily);
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Checks ContainsKey first, so an absent key returns String.Empty instead of throwing.
        /// </summary>
        private static string GetValue(IDictionary<string, string> dict, string key)
        {
            if (!dict.ContainsKey(key))
                return String.Empty;

            return dict[key];
        }

        /// <summary>
        /// Both the number fields go through this method. For example, "25" gives 25, while a
        /// missing key, an empty value or "abc" all give -1.
        /// </summary>
        private static int GetIntValue(IDictionary<string, string> dict, string key)
        {
            string valueAsString = GetValue(dict, key);
            // Catches the missing-key case, since GetValue returns an empty string for it, and
            // avoids a parse attempt.
            if (string.IsNullOrEmpty(valueAsString))
                return -1;

            if (Int32.TryParse(valueAsString, out int value))
                return value;

            return -1;
        }
    }

    /// <summary>
    /// Message from the tool to the UI. Every property starts as an empty string or an empty list,
    /// so a partly filled message carries no nulls.
    /// </summary>
    internal class WirelessStressTestTool2Ui
    {
        public string description { get; set; } = "";
        public IEnumerable<WirelessStressTestTool2UiNetwork> availablessids { get; set; } = new List<WirelessStressTestTool2UiNetwork>();
        public string currentPingCycleInfo { get; set; } = "";
    }

    /// <summary>
    /// One available network as shown in the UI: SSID, signal strength, RSSI, and whether security
    /// is enabled.
    /// </summary>
    internal class WirelessStressTestTool2UiNetwork
    {
        public byte wifisignalstrength { get; set; }
        public bool securityenabled { get; set; }
        public int rssi { get; set; }
        public string ssid { get; set; }
    }

    /// <summary>
    /// Message from the UI to the tool, passed as event data. It has a description, a code and an
    /// SSID.
    /// </summary>
    internal class WirelessStressTestUi2Tool : EventArgs
    {
        public string description { get; set; }
        public string code { get; set; }
        public string ssid { get; set; }
    }
    #endregion

    /// <summary>
    /// Treats two BSS entries as equal when their SSID strings match, even if the entries differ in
    /// other fields. Using it with Distinct keeps only the first entry for each SSID.
    /// </summary>
    internal class WlanBssEntryComparer : IEqualityComparer<WlanBssEntry>
    {
        public bool Equals(WlanBssEntry x, WlanBssEntry y)
        {
            return x.dot11Ssid.ToString().Equals(y.dot11Ssid.ToString());
        }

        /// <summary>
        /// The hash comes from the same SSID string as Equals, so equal entries always hash alike.
        /// Hash-based operations such as Distinct depend on this.
        /// </summary>
        public int GetHashCode(WlanBssEntry obj)
        {
            return obj.dot11Ssid.ToString().GetHashCode();
        }
    }

    /// <summary>
    /// Same SSID-only equality as WlanBssEntryComparer, applied to available-network entries.
    /// Networks that share a name collapse to one.
    /// </summary>
    internal class WlanAvailableNetworkComparer : IEqualityComparer<WlanAvailableNetwork>
    {
        public bool Equals(WlanAvailableNetwork x, WlanAvailableNetwork y)
        {
            return x.dot11Ssid.ToString().Equals(y.dot11Ssid.ToString());
        }

        public int GetHashCode(WlanAvailableNetwork obj)
        {
            return obj.dot11Ssid.ToString().GetHashCode();
        }
    }
}

namespace ToolFrameworkPackage
{
    /// <summary>
    /// The explicit numbers fix each state's integer value, so reordering the members does not
    /// change what is stored or compared.
    /// </summary>
    public enum FenvaDexRecoveryInstallerState
    {
        FAILED_TO_INSTALL = 0,
        FAILED_TO_UNINSTALL = 1,
        UNINSTALLED = 2,
        INSTALLED = 3
    }

    /// <summary>
    /// The values 0 to 4 follow the Win32 service start types in the same order: boot, system,
    /// automatic, on demand and disabled.
    /// </summary>
    public enum ServiceBootFlag
    {
        Start = 0,
        SystemStart = 1,
        AutoStart = 2,
        DemandStart = 3,
        Disabled = 4
    }

    /// <summary>
    /// The values 0 to 3 follow the Win32 service error-control levels in the same order, from
    /// ignore up to critical.
    /// </summary>
    public enum ServiceError
    {
        Ignore = 0,
        Normal = 1,
        Severe = 2,
        Critical = 3
    }
}
