/*
 * Runs an interactive wireless stress test. After a location-consent check, the UI lists nearby
 * networks and sends back an SSID and key, and the selected wireless interface is then repeatedly
 * connected with a temporary profile and pinged. ExExecute resets state and fires StartTest, and
 * GuiEventReceived dispatches each UI request. ConnectAndPing prepares the adapters, runs
 * PingingCycle under a 120 s limit and then restores the adapters. The notification handlers share
 * the NotificationComplete and ConnectionAttemptFail flags with PingingCycle, while Fail, Cancel
 * and Pass set the flags that ResultMetaData reads. Log text accumulates in logMsg and is written
 * once base.ExExecute returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using System.Xml.Linq;
using ToolFrameworkPackage;
using ToolFrameworkPackage.NativeWifi;
using PowerTools2;
using WelroLia.CommRecoveryService;
using static ToolFrameworkPackage.NativeWifi.Wlan;

namespace WelroLia
{
    public partial class WirelessStressTest : InteractiveTestBase
    {
        /// <summary>
        /// Created lazily by Invariant and Localized; Localized passes Localize into its
        /// constructor.
        /// </summary>
        private LocalizedContent invariant;
        private LocalizedContent localized;
        /// <summary>
        /// Cached result of GetDefaultLanguage(). It is static, so it is shared by every instance
        /// and computed once per process unless it comes back empty.
        /// </summary>
        private static string defaultLanguage;
        private bool WlanNotificationsAreHandled { get; set; }
        /// <summary>
        /// Starts true and is set true again at each ExExecute. Only Fail sets it false; Pass
        /// leaves it as it is and sets ForceCancelToPass instead.
        /// </summary>
        private bool IsCancelled { get; set; } = true;
        private bool IsTestPassed { get; set; }
        /// <summary>
        /// Set true only by Pass, and handed with the other flags to WirelessResultMetaData.
        /// </summary>
        private bool ForceCancelToPass { get; set; }
        /// <summary>
        /// Instance name taken from ExExecute and later given to IncreaseInterfacePriority.
        /// </summary>
        private string Instance { get; set; } = string.Empty;
        public virtual TimeSpan MinimumEventPeriod { get; set; } = TimeSpan.MinValue;
        /// <summary>
        /// Set by OnWlanConnectionNotification on a ConnectionComplete code and cleared at the
        /// start of each ping cycle; PingingCycle waits for it.
        /// </summary>
        private bool NotificationComplete { get; set; }
        /// <summary>
        /// Set on a ConnectionAttemptFail code and cleared at the start of each cycle; if it is set
        /// after the wait, the cycle cancels the test.
        /// </summary>
        private bool ConnectionAttemptFail { get; set; }
        /// <summary>
        /// Set by Cancel, so ConnectAndPing does not turn a cancelled ping run into a Fail.
        /// </summary>
        private bool CancelCalled { get; set; }

        /// <summary>
        /// Keyed by instance name; its keys are what Instances reports.
        /// </summary>
        private readonly IInstanceDictionary<WlanClient.WlanInterface> wlaninterfaces;
        /// <summary>
        /// Read only by ExPreInstall.
        /// </summary>
        private readonly IInstanceDictionary<NetworkDevice> _networkDevices;

        public LocalizedContent Invariant => invariant ??= new ();
        public LocalizedContent Localized => localized ??= new (Localize);
        /// <summary>
        /// Uses reflection to find a property of Localized whose name matches key ignoring case;
        /// for example, key "PINGING" finds a property named Pinging. Returns that property's value
        /// as text, or key itself when no property matches or the value is null.
        /// </summary>
        public override string GetLocalizedString(string key)
        {
            foreach (var pi in Localized.GetType().GetProperties())
            {
                if (pi.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
                {
                    return pi?.GetValue(Localized)?.ToString() ?? key;
                }
            }
            return key;
        }
        /// <summary>
        /// Same case-insensitive reflection lookup, over Invariant, with key as the fallback.
        /// </summary>
        public override string GetInvariantString(string key)
        {
            foreach (var pi in Invariant.GetType().GetProperties())
            {
                if (pi.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
                {
                    return pi?.GetValue(Invariant)?.ToString() ?? key;
                }
            }
            return key;
        }
        /// <summary>
        /// Picks a language value from SupportedLanguages in priority order. First comes any key of
        /// three or more letters that the English culture name starts with, then the full culture
        /// name such as "fr-CA", then the two-letter code such as "fr", and otherwise the "en"
        /// entry. Each entry's Value is itself a pair, and that inner Value is returned.
        /// </summary>
        private static string GetDefaultLanguage(string twoLetterCulture, string englishName, string culture)
        {
            var result = new KeyValuePair<string, string>("en", SupportedLanguages["en"].Value);
            foreach (var language in SupportedLanguages)
            {
                // englishName arrives lower-cased with spaces removed, so a key must be in that
                // form to match. The first matching key in enumeration order wins and skips the
                // culture checks.
                if (language.Key.Length >= 3 && englishName.StartsWith(language.Key)) { return language.Value.Value; }
            }
            if (SupportedLanguages.ContainsKey(culture)) { result = SupportedLanguages[culture]; }
            else if (SupportedLanguages.ContainsKey(twoLetterCulture)) { result = SupportedLanguages[twoLetterCulture]; }
            return result.Value;
        }

        /// <summary>
        /// Calls the overload with the current culture and caches the answer in defaultLanguage.
        /// </summary>
        private static string GetDefaultLanguage()
        {
            // An empty result is not cached, so it would be computed again on the next call.
            if (String.IsNullOrEmpty(defaultLanguage))
            {
                var twoLetterCulture = System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
                var englishName = System.Globalization.CultureInfo.CurrentCulture.EnglishName.ToLowerInvariant().Replace(" ", "");
                var culture = System.Globalization.CultureInfo.CurrentCulture.Name;
                defaultLanguage = GetDefaultLanguage(twoLetterCulture, englishName, culture);
            }
            return defaultLanguage;
        }

        /// <summary>
        /// Reverse lookup that finds the inner pair whose Value equals language.Language and
        /// returns its Key, or "en" when none matches. If values repeat, the first match wins.
        /// </summary>
        private static string GetSupportedLanguageCultureName(ILocalizeContext language)
        {
            var defaultLangCulture = "en";
            foreach (var kvp in SupportedLanguages.Values)
            {
                if (kvp.Value == language.Language)
                {
                    defaultLangCulture = kvp.Key;
                    break;
                }
            }
            return defaultLangCulture;
        }

        public WirelessStressTest(IInstanceDictionary<WlanClient.WlanInterface> interfaces, IInstanceDictionary<NetworkDevice> networkDevices)
       {
            wlaninterfaces = interfaces;
            _networkDevices = networkDevices;
        }

        /// <summary>
        /// Collects every log line for the run. It is reset at the start of ExExecute and written
        /// in one Log call after base.ExExecute returns.
        /// </summary>
        private StringBuilder logMsg = new();

        protected override void InitiateCountDownForUserPromptToExit(){ }

        public override Guid Id => Guid.Parse("43310157-2392-4173-A4E3-B6B184A7EDF7");

        protected WlanClient.WlanInterface? SelectedInterface { get; set; }
        
        public virtual void FireInitialEvent() { }
        /// <summary>
        /// The test is offered only when at least one known network device reports itself as a
        /// Wi-Fi adapter.
        /// </summary>
        public override bool ExPreInstall()
        {
            return _networkDevices.
                Where(x => x.Value.IsWifiAdapter)
                .Any();
        }
        /// <summary>
        /// A new metadata object is built on each read, so it reflects whichever of Fail, Cancel or
        /// Pass ran last.
        /// </summary>
        protected override IResultMetaData ResultMetaData => new WirelessResultMetaData(IsTestPassed, IsCancelled, WirelessResultMetaData.ToolName.Wireless, ForceCancelToPass);

        public override List<string> Instances => wlaninterfaces.Keys.ToList();
        /// <summary>
        /// Returns true only when the stored consent value is "Allow"; a missing key or value gives
        /// false. ExExecute runs the test only when this returns true.
        /// </summary>
        private async Task<bool> IsLocationCapabilityEnabled()
        {
            // 0 stands for allowed and 1 for anything else; the value is read from the current
            // user's location consent store.
            int consentValue = 1;
            var handle = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\CapabilityAccessManager\ConsentStore\location");
            if (handle != null)
            {
                var value = handle.GetValue("Value");
                consentValue = value is null ? 1 : (string?)value?.ToString() == "Allow" ? 0 : 1;
            }
            // No asynchronous work happens here, so the method completes synchronously.
            await Task.CompletedTask;
            return consentValue == 0;
        }

        public override async Task<ITestResult> ExExecute(TimeSpan duration, IFrameworkContext framework, string instance = null, string commandLineArgs = null)
        {
            // With consent off, the flags are reset and the UI gets CapabilityDisabled. Instance
            // and SelectedInterface keep their earlier values, and the base run still happens.
            bool IsConsentEnabled = await IsLocationCapabilityEnabled();
            if (!IsConsentEnabled)
            {
               logMsg = new();
               IsTestPassed = false;
               ForceCancelToPass = false;
               ConnectionAttemptFail = false;
               NotificationComplete = false;
               IsCancelled = true;
               LogMsg("Location Capabilities are disabled");
               FrameworkContext.FireTestDataReceived(new WirelessStressTestTool2Ui() { description = "CapabilityDisabled"});
            }
            else{
            Instance = instance;
            try{
                // The flags are reset so a second run on the same object starts as "cancelled, not
                // passed"; ResultMetaData reports that state unless Fail, Cancel or Pass changes
                // it.
                logMsg = new();
                IsTestPassed = false;
                ForceCancelToPass = false;
                ConnectionAttemptFail = false;
                NotificationComplete = false;
                IsCancelled = true;
                // An exception from here on becomes a Cancel carrying its message, and StartTest
                // is then not sent to the UI.
                SelectedInterface = GetSelectedInterface(instance);
                LogMsg("-------------------------");
                if (SelectedInterface == null)
                {
                    LogMsg("No wlan interface was selected");
                }
                else
                {
                    LogMsg("SelectedInterface", SelectedInterface.InterfaceName);
                    LogMsg("InterfaceState", SelectedInterface.InterfaceState.ToString());
                    LogMsg("InterfaceDescription", SelectedInterface.InterfaceDescription);
                }
                
                FrameworkContext.FireTestDataReceived(new WirelessStressTestTool2Ui() { description = "StartTest" });
            }
            catch(Exception ex)
            {
                Cancel(ex.Message);
            }
            }
            // The base run drives the interactive session, during which GuiEventReceived calls
            // arrive; the log is flushed only after it returns.
            var result = await base.ExExecute(duration, framework, instance, commandLineArgs);
            Log(logMsg.ToString());
            return result;
        }

        /// <summary>
        /// Exceptions are only caught by the try below. Any failure there
        /// becomes a Cancel carrying the exception message.
        /// </summary>
        public override async Task GuiEventReceived(string data)
        {
            try
            {
                // request.description selects the action, and unknown descriptions do nothing.
                var request = JsonConvert.DeserializeObject<WirelessStressTestUi2Tool>(data);
                switch (request.description)
                {
                    case "CheckHpConnectionOptimizer":
                        // Both outcomes send a reply the UI can act on: a done message when
                        // installed, otherwise a question whose answer comes back as the update
                        // request.
                        if (HpConnectionOptimizerIsInstalled())
                        {
                            FrameworkContext.FireTestDataReceived(new WirelessStressTestTool2Ui() { description = "CheckHpConnectionOptimizerDone" });
                        }
                        else
                        {
                            FrameworkContext.FireTestDataReceived(new WirelessStressTestTool2Ui() { description = "UpdateHpConnectionOptimizerQuestion" });
                        }
                        break;
                    case "UpdateHpConnectionOptimizer":
                        // Install runs to completion before the done message is sent.
                        UpdateHpConnectionOptimizer();
                        FrameworkContext.FireTestDataReceived(new WirelessStressTestTool2Ui() { description = "CheckHpConnectionOptimizerDone" });
                        break;
                    case "GetAvailableWiFiNetworks":
                        // OrderBy followed by Reverse puts the strongest signal first; for
                        // example, qualities 40, 90 and 65 become 90, 65, 40. The sequence is
                        // lazy, so the network queries and their log lines run only when it is
                        // enumerated.
                        var networks = GetAvailableWiFiNetworks().OrderBy(n => n.wifisignalstrength).Reverse();
                        FrameworkContext.FireTestDataReceived(new WirelessStressTestTool2Ui() { description = "AvailableWiFiNetworks", availablessids = networks });
                        break;
                    case "NetworkPassword":
                        // ssid and the key go to ConnectAndPing; afterwards only the request
                        // object's copy of the key is blanked.
                        await ConnectAndPing(request.ssid, request.code);
                        request.code = "";
                        break;
                    default:
                        break;
                }
                        }
            catch (Exception ex)
            {
              // Any exception from a handler, including one that leaves ConnectAndPing after its
              // finally block, ends the run as cancelled.
              Cancel(ex.Message);
            }
        }

        /// <summary>
        /// Fail, Cancel and Pass all finish by calling CancelTool. They differ only in the flags
        /// that drive ResultMetaData, and Cancel also sets CancelCalled.
        /// </summary>
        public override void Fail(string msg = "")
        {
            // Fail is the only outcome that sets IsCancelled false, so the result reads as a plain
            // failure.
            LogMsg(msg);
            LogMsg("-------------------------");
            LogMsg("Test failed.");
            IsTestPassed = false;
            ForceCancelToPass = false;
            IsCancelled = false;
            FrameworkContext.CancelTool();
        }

        /// <summary>
        /// CancelCalled lets ConnectAndPing skip its final Fail after a cancel raised inside
        /// PingingCycle or in its timeout catch.
        /// </summary>
        private void Cancel(string msg)
        {
            LogMsg(msg);
            LogMsg("-------------------------");
            LogMsg("Test canceled.");
            IsCancelled = true;
            CancelCalled = true;
            IsTestPassed = false;
            ForceCancelToPass = false;
            FrameworkContext.CancelTool();
        }

        /// <summary>
        /// Pass does not touch IsCancelled, which keeps its earlier value: true from ExExecute
        /// unless Fail ran.
        /// </summary>
        public override void Pass(string msg = "")
        {
            LogMsg(msg);
            LogMsg("-------------------------");
            LogMsg("Test passed.");
            IsTestPassed = true;
            ForceCancelToPass = true;
            FrameworkContext.CancelTool();
        }

        /// <summary>
        /// Iterator method, so nothing runs, not even the two interface queries, until the result
        /// is enumerated. The BSS list is fetched once and shared by every RSSI lookup.
        /// </summary>
        private IEnumerable<WirelessStressTestTool2UiNetwork> GetAvailableWiFiNetworks()
        {
            var networkBssList = GetNetworkBssList(SelectedInterface, "");
            var availablenetworks = GetAvailableNetworks(SelectedInterface, "");
            LogMsg("-------------------------");
            if (!availablenetworks.Any())
            {
                LogMsg("No available networks found on interface " + SelectedInterface.InterfaceName);
            }
            foreach (var network in availablenetworks)
            {
                LogMsg(ToString(network));
                // Entries whose SSID text is empty are logged but not returned to the UI.
                if (!string.IsNullOrEmpty(network.dot11Ssid.ToString()))
                {
                    yield return new WirelessStressTestTool2UiNetwork()
                    {
                        ssid = network.dot11Ssid.ToString(),
                        securityenabled = network.securityEnabled,
                        wifisignalstrength = (byte)network.wlanSignalQuality,
                        rssi = GetNetworkBssRssi(networkBssList, network)
                    };
                }
            }
        }
        /// <summary>
        /// Returns the RSSI of the first BSS entry whose SSID text equals the network's, or 0 when
        /// none matches. When several entries share one SSID, only the first one listed counts.
        /// </summary>
        private static int GetNetworkBssRssi(IEnumerable<WlanBssEntry> networkBssList, WlanAvailableNetwork network)
        {
            foreach (var networkBss in networkBssList)
            {
                if (networkBss.dot11Ssid.ToString() == network.dot11Ssid.ToString())
                {
                    return networkBss.rssi;
                }
            }
            return 0;
        }
        /// <summary>
        /// Logs the outcome and returns the installer's IsInstalled answer unchanged.
        /// </summary>
        private bool HpConnectionOptimizerIsInstalled()
        {
            LogMsg("-------------------------");
            if (FenvaDexRecoveryInstaller.IsInstalled())
            {
                LogMsg("IXVEVO Connection Optimizer is installed and up to date.");
                return true;
            }
            LogMsg("IXVEVO Connection Optimizer is not installed or not up to date.");
            return false;
        }

        /// <summary>
        /// Records the user's agreement in the log and the event log before running the installer;
        /// it is reached only through the UI's update request.
        /// </summary>
        private void UpdateHpConnectionOptimizer()
        {
            LogMsg("User agreed to install IXVEVO Connection Optimizer.");
            LogEventInformation("SoftwareUpdateCheck", EventLoggerInstanceId.SoftwareUpdateCheck, new[] { "User agreed to install IXVEVO Connection Optimizer" });
            FenvaDexRecoveryInstaller.Install();
        }
        /// <summary>
        /// Runs one full stress attempt for ssid. It disconnects any existing link, checks the key
        /// length, hooks notifications once, builds the profile, raises the Wi-Fi priority and
        /// disables Ethernet, then runs the ping cycles under a 120 s limit. Afterwards it restores
        /// the adapters and the earlier link, and reports Pass, Fail or Cancel.
        /// </summary>
        private async Task ConnectAndPing(string ssid, string code)
        {
            // Both flags are cleared first so that a cancel from an earlier attempt cannot
            // suppress this attempt's Fail.
            ForceCancelToPass = false;
            CancelCalled = false;

            if (SelectedInterface == null)
            {
                Cancel("No wireless interface was selected.");
            }
            else
            {
                // Remembered so the finally block can reconnect; the 5 s pause gives the
                // disconnect time to finish before the scan.
                bool wifiWasConnected = SelectedInterface.InterfaceState == WlanInterfaceState.Connected;

                if (wifiWasConnected)
                {
                    SelectedInterface.Disconnect();
                    await Task.Delay(5 * 1000);
                }

                var networkBssList = GetNetworkBssList(SelectedInterface, "");
                // The first available entry with this SSID supplies the authentication algorithm
                // for the key-length check.
                var network = GetAvailableNetworks(SelectedInterface, ssid).FirstOrDefault();
                LogMsg("-------------------------");
                LogMsg("SelectedSSID", ssid);
                LogMsg(ToString(network));

                // When IsPasswordLengthValid rejects the key, the run cancels before any adapter
                // setting has changed, so nothing needs restoring.
                if (!IsPasswordLengthValid(network.dot11DefaultAuthAlgorithm, code))
                {
                    code = "";
                    Cancel("Password does not meet the length requirement");
                    return;
                }

                // Guarded so repeated attempts on the same object subscribe each handler only
                // once.
                if (!WlanNotificationsAreHandled)
                {
                    WlanNotificationsAreHandled = true;
                    SelectedInterface.WlanConnectionNotification += OnWlanConnectionNotification;
                    SelectedInterface.WlanReasonNotification += OnWlanReasonNotification;
                }
                // From here the key lives only inside profilexml, which is cleared after the
                // finally block has used it.
                var profilexml = GetProfileXmlString(ssid, code);
                code = "";

                // We want to use Wifi to ping
                var previousWifiInterface = IncreaseInterfacePriority(Instance);

                // We want to make sure Ethernet is not used
                var ethernetIPInterface = DisableEthernet();

                // Stop the ping cycle after 120 seconds
                CancellationTokenSource tokenSource = new CancellationTokenSource();
                // Once 120 s have passed, PingingCycle stops at the end of its current cycle: with
                // six or more cycles done it passes, else it throws TaskCanceledException, which is
                // caught below as a timeout.
                tokenSource.CancelAfter(TimeSpan.FromSeconds(120));

                // Perform Ping with the selected interface by seting it to a higher priority
                var pingPassed = false;

                // A timeout surfaces as TaskCanceledException and becomes a Cancel. Any other
                // exception leaves through the finally block to GuiEventReceived, which cancels
                // with its message. The finally block restores the metric, Ethernet and the
                // earlier link.
                try
                {
                    pingPassed = await PingingCycle(previousWifiInterface, ethernetIPInterface, profilexml, tokenSource.Token);
                }
                catch (TaskCanceledException)
                {
                    Cancel("Timeout reached");
                }
                finally
                {
                    // We want to set back the previous interface priority
                    if (previousWifiInterface != null)
                    {
                        // Restores the metric saved by IncreaseInterfacePriority; after a failed
                        // connection, PingingCycle has already done this once, so it then runs
                        // twice.
                        PowerShellTool.SetNetIPInterfaceInterfaceMetric(previousWifiInterface.InterfaceIndex, previousWifiInterface.InterfaceMetric);
                    }
                    // We want to set back the ethernet interface to the state it was before performing the test
                    if (ethernetIPInterface != null)
                    {
                        // The 5 s pause gives Ethernet time to come back before the Wi-Fi link is
                        // restored.
                        Enable(ethernetIPInterface.InterfaceAlias);
                        await Task.Delay(5 * 1000);
                    }
                    // If wifi was connected previously we want to set it back
                    if (wifiWasConnected)
                    {
                        LogMsg("-------------------------");
                        LogMsg("Connect wlan interface " + SelectedInterface.InterfaceName);
                        // The reconnect uses the profile built for the tested SSID, not for
                        // whichever network was connected before the test.
                        SelectedInterface.Connect(WlanConnectionMode.TemporaryProfile, Dot11BssType.Infrastructure, profilexml);
                        await Task.Delay(5 * 1000);
                    }
                }
                // Clears the local reference to the profile that holds the key.
                profilexml = "";
                // fake delay to avoid jumpy screens
                FrameworkContext.FireTestDataReceived(new WirelessStressTestTool2Ui() { description = "PingDone" });
                await Task.Delay(1 * 1000);
                // When pingPassed is false and CancelCalled is set, PingingCycle or the timeout
                // catch has already cancelled. Only an uncancelled run with no successful ping
                // becomes a Fail, for example ten completed cycles in which every ping failed.
                if (pingPassed)
                {
                    Pass();
                }
                else if (!CancelCalled)
                {
                    Fail();
                }
            }
        }
        /// <summary>
        /// Runs up to ten connect, ping and disconnect cycles and returns true if any ping
        /// succeeded; one good ping is enough, so failures in cycles 1 to 9 and a success in cycle
        /// 10 still give true. A failed connection ends the run early with its own restore and
        /// Cancel. Each cycle has at least about 6 s of fixed delays, so ten quick cycles can
        /// finish inside the 120 s limit.
        /// </summary>
        private async Task<bool> PingingCycle( NetIPInterfaceProperties previousWifiInterface, NetIPInterfaceProperties ethernetIPInterface, string profileXml, CancellationToken token)
        {
            // Do until all pings are done or timeout is reached
            var pingPassed = false;
            // Upper bound on the number of cycles when the timeout does not end the loop sooner.
            var nbIterations = 10;
            // Compared with the zero-based index after a cycle, so i >= 5 means at least six
            // cycles have run.
            var minNbIterations = 5;
            for (int i = 0; i < nbIterations; i++)
            {
                // The localized "Pinging" text is a format string that receives the one-based
                // cycle number.
                var currentPingCycleInfo = string.Format(GetLocalizedString("Pinging"), i + 1);
                FrameworkContext.FireTestDataReceived(new WirelessStressTestTool2Ui() { description = "PingCycle", currentPingCycleInfo = currentPingCycleInfo });
                
                LogMsg("-------------------------");
             
                // Cleared before Connect so that flags from the previous cycle cannot satisfy this
                // cycle's wait.
                ConnectionAttemptFail = false;
                NotificationComplete = false;
                
                LogMsg("Connect wlan interface " + SelectedInterface.InterfaceName);
                SelectedInterface.Connect(WlanConnectionMode.TemporaryProfile, Dot11BssType.Infrastructure, profileXml);
                // wait 5 seconds
                await Task.Delay(5*1000);
                // The fixed 5 s wait runs first; the loop then holds until a ConnectionComplete
                // notification has arrived and the interface has left Authenticating, or until the
                // 120 s limit is reached. Neither wait throws on the limit; the check after the
                // disconnect decides.
                while ((SelectedInterface.InterfaceState.Equals(WlanInterfaceState.Authenticating) || NotificationComplete == false) && !token.IsCancellationRequested)
                {
                    await Task.Delay(100);
                }
                // The cycle counts as connected only if the interface reports Connected and no
                // attempt-fail notification arrived. Otherwise it restores the metric and Ethernet
                // itself and then cancels.
                if(!SelectedInterface.InterfaceState.Equals(WlanInterfaceState.Connected) || ConnectionAttemptFail)
                {
                    if (!SelectedInterface.InterfaceState.Equals(WlanInterfaceState.Connected))
                    {
                        LogMsg($"Connection to wlan interface {SelectedInterface.InterfaceName} failure : {SelectedInterface.InterfaceState}");
                    }
                    if (ConnectionAttemptFail)
                    {
                        LogMsg("ConnectionAttemptFail");
                    }
                    // Set back the network adapters metric as they were
                    if (previousWifiInterface != null)
                    {
                        PowerShellTool.SetNetIPInterfaceInterfaceMetric(previousWifiInterface.InterfaceIndex, previousWifiInterface.InterfaceMetric);
                    }
                    // reenable eth0
                    if (ethernetIPInterface != null)
                    {
                        Enable(ethernetIPInterface.InterfaceAlias);
                        // These delays take the token. If the 120 s limit passes during them, they
                        // throw TaskCanceledException before the Cancel below runs, and
                        // ConnectAndPing reports a timeout instead.
                        await Task.Delay(5 * 1000, token);
                    }
                    // fake delay to avoid jumpy screens
                    FrameworkContext.FireTestDataReceived(new WirelessStressTestTool2Ui() { description = "PingDone" });
                    await Task.Delay(1 * 1000, token);
                    Cancel("NotConnected or ConnectionAttemptFail");
                    return false;
                }
                
                // The default gateway is preferred; when GetDefaultGateway returns null, a fixed
                // fallback address is parsed instead. GetDefaultGateway is called twice on this
                // line.
                var ipAddressToPin = Pinger.GetDefaultGateway() == null ? IPAddress.Parse("8.8.8.8") : Pinger.GetDefaultGateway();
                LogMsg($"IPAddress to ping : {ipAddressToPin}");
                if (ipAddressToPin == null)
                {
                    Cancel("Ping IPAddress is null (no default gateway)");
                    return false;
                }
                else
                {
                    // A failed ping neither ends the cycle nor clears an earlier success, so
                    // pingPassed only ever turns true.
                    if (Ping(ipAddressToPin))
                    {
                        pingPassed = true;
                    }
                }
                LogMsg("Disconnect wlan interface " + SelectedInterface.InterfaceName);
                // Waits 1 s before the disconnect. This delay does not observe the timeout.
                await Task.Delay(1 * 1000);
                // Disconnects so that the next cycle starts from a fresh association.
                SelectedInterface.Disconnect();
                // The token is checked only after a full cycle, so the limit never cuts a cycle
                // short here; it either ends the loop as passed or aborts it.
                if (token.IsCancellationRequested)
                {
                    if(i >= minNbIterations)
                    {
                        // Past the minimum, a timeout counts as passed even if no ping in the run
                        // succeeded.
                        pingPassed = true;
                        break;
                    }
                    else
                    {
                        // If fewer than six cycles finished within 120 s, ConnectAndPing catches
                        // this and cancels with "Timeout reached".
                        throw new TaskCanceledException();
                    }
                }
            }
            return pingPassed;
        }
        /// <summary>
        /// Returns true only when Pinger.PingHost gives a reply with Success status; a null
        /// address, no reply or any other status gives false. Options and round-trip time are
        /// logged when present.
        /// </summary>
        private bool Ping(IPAddress ipAddress)
        {
            if (ipAddress == null)
            {
                LogMsg("Ping IPAddress is null");
                return false;
            }
            else
            {
                LogMsg($"Ping IPAddress {ipAddress}");
                var reply = Pinger.PingHost(ipAddress, 2000, 10);
                if (reply == null)
                {
                    LogMsg($"Ping IPAddress {ipAddress} no reply");
                    return false;
                }
                else
                {
                    if (reply.Options != null)
                    {
                        LogMsg($"Ping OptionsDontFragment = {reply.Options.DontFragment}");
                        LogMsg($"Ping OptionsTtl = {reply.Options.Ttl}");
                    }
                    LogMsg($"Ping IPAddress {reply.Address ?? null} {reply.Status}");
                    if (reply.Status != IPStatus.Success)
                    {
                        return false;
                    }
                    else
                    {
                        LogMsg($"Ping RoundtripTime = {reply.RoundtripTime} ms");
                    }
                }
            }
            return true;
        }
      
        /// <summary>
        /// Runs from the interface's notification event and only sets flags. Codes are matched by
        /// their lower-cased enum name, and any other code is ignored.
        /// </summary>
        private void OnWlanConnectionNotification(WlanNotificationData notifyData, WlanConnectionNotificationData connNotifyData) {
            if (notifyData.NotificationCode.ToString().ToLower().Equals("connectioncomplete"))
            {
                NotificationComplete = true;
                return;
            }
            else if (notifyData.NotificationCode.ToString().ToLower().Equals("connectionattemptfail"))
            {
                ConnectionAttemptFail = true;
                return;
            }
        }
        private void OnWlanReasonNotification(WlanNotificationData notifyData, WlanReasonCode reasonCode)
        {
           
        }
        /// <summary>
        /// Text for the profile's encryption element. CCMP is written as AES, every WEP variant as
        /// WEP, and any other cipher as an empty string.
        /// </summary>
        private static string GetDot11CipherAlgorithmString(Dot11CipherAlgorithm dot11Cipher) {
            switch (dot11Cipher) {
                case Dot11CipherAlgorithm.None:
                    return "None";
                case Dot11CipherAlgorithm.WEP:
                case Dot11CipherAlgorithm.WEP40:
                case Dot11CipherAlgorithm.WEP104:
                    return "WEP";
                case Dot11CipherAlgorithm.TKIP:
                    return "TKIP";
                case Dot11CipherAlgorithm.CCMP:
                    return "AES";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Text for the profile's authentication element. SharedKey maps to WEP, and unlisted
        /// algorithms map to an empty string.
        /// </summary>
        private static string GetDot11AuthAlgorithmString(Dot11AuthAlgorithm dot11Auth) {
            switch (dot11Auth) {
                case Dot11AuthAlgorithm.Open:
                    return "Open";
                case Dot11AuthAlgorithm.SharedKey:
                    return "WEP";
                case Dot11AuthAlgorithm.WpaPsk:
                    return "WPAPSK";
                case Dot11AuthAlgorithm.WPA2PSK:
                    return "WPA2PSK";
                case Dot11AuthAlgorithm.WPA3SAE:
                    return "WPA3SAE";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Builds a temporary profile by overwriting nodes in the embedded WlanProfile.xml
        /// template. The XPath uses local-name() so the template's namespace need not be named. The
        /// network is looked up again by SSID to read its advertised algorithms.
        /// </summary>
        private string GetProfileXmlString(string ssid, string code)
        {
            var network = GetAvailableNetworks(SelectedInterface, ssid).FirstOrDefault();
            var document = XDocument.Parse(ToolUtilities.ExtractResource(GetType().Assembly, "WlanProfile.xml"));
            // Open networks get only the SSID name; every other node keeps its template value.
            if (network.securityEnabled)
            {
                SetXmlNode(document, Tuple.Create("//*[local-name()='SSIDConfig']//*[local-name()='name']", network.dot11Ssid.ToString()));
                var authAlgorithm = GetDot11AuthAlgorithmString(network.dot11DefaultAuthAlgorithm);
                var cipherAlgorithm = GetDot11CipherAlgorithmString(network.dot11DefaultCipherAlgorithm);
                // Each listed algorithm writes its authentication text and the key, and SharedKey
                // also sets keyType to networkKey. Any other algorithm leaves the template's
                // values in place.
                switch (network.dot11DefaultAuthAlgorithm)
                {
                    case Dot11AuthAlgorithm.WpaPsk:
                        SetXmlNode(document, Tuple.Create("//*[local-name()='MSM']//*[local-name()='authentication']", authAlgorithm),
                            Tuple.Create("//*[local-name()='MSM']//*[local-name()='keyMaterial']", code));
                        break;
                    case Dot11AuthAlgorithm.WPA2PSK:
                        SetXmlNode(document, Tuple.Create("//*[local-name()='MSM']//*[local-name()='authentication']", authAlgorithm),
                            Tuple.Create("//*[local-name()='MSM']//*[local-name()='keyMaterial']", code));
                        break;
                    case Dot11AuthAlgorithm.SharedKey:
                        SetXmlNode(document, Tuple.Create("//*[local-name()='MSM']//*[local-name()='authentication']", authAlgorithm),
                            Tuple.Create("//*[local-name()='MSM']//*[local-name()='keyType']", "networkKey"),
                            Tuple.Create("//*[local-name()='MSM']//*[local-name()='keyMaterial']", code));
                        break;
                    case Dot11AuthAlgorithm.WPA3SAE:
                        SetXmlNode(document, Tuple.Create("//*[local-name()='MSM']//*[local-name()='authentication']", authAlgorithm),
                            Tuple.Create("//*[local-name()='MSM']//*[local-name()='keyMaterial']", code));
                        break;
                
                    default:
                        break;
                }
                // The four handled ciphers all write the text from GetDot11CipherAlgorithmString;
                // an unlisted cipher leaves the template's encryption value.
                switch (network.dot11DefaultCipherAlgorithm)
                {
                    case Dot11CipherAlgorithm.WEP40:
                    case Dot11CipherAlgorithm.WEP:
                        SetXmlNode(document, Tuple.Create("//*[local-name()='MSM']//*[local-name()='encryption']", cipherAlgorithm));
                        break;
                    case Dot11CipherAlgorithm.WEP104:
                        SetXmlNode(document, Tuple.Create("//*[local-name()='MSM']//*[local-name()='encryption']", cipherAlgorithm));
                        break;
                    case Dot11CipherAlgorithm.TKIP:
                        SetXmlNode(document, Tuple.Create("//*[local-name()='MSM']//*[local-name()='encryption']", cipherAlgorithm));
                        break;
                    case Dot11CipherAlgorithm.CCMP:
                        SetXmlNode(document, Tuple.Create("//*[local-name()='MSM']//*[local-name()='encryption']", cipherAlgorithm));
                        break;
                
                    default:
                        break;
                }
                
            }
            else
            {
                SetXmlNode(document, Tuple.Create("//*[local-name()='SSIDConfig']//*[local-name()='name']", network.dot11Ssid.ToString()));
            }
            // The returned XML holds the key as plain text, and ConnectAndPing clears its copy
            // once it is no longer needed.
            return document.ToString();
        }
    }
}
