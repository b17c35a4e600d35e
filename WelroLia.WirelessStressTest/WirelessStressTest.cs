// The piece of WirelessStressTest (017) that is in none of its three files: the language map,
// the log helpers, the Wi-Fi scan and profile helpers (as 042's WifiInteractiveTestBase has them,
// taking the interface the caller passes) and the interface-metric and Ethernet switches around
// the ping cycle (the NetIPInterfaceProperties of .3.cs read from Get-NetIPInterface).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Net.NetworkInformation;
using System.Text;
using System.Xml.Linq;
using System.Xml.XPath;
using PowerTools2;
using ToolFrameworkPackage;
using ToolFrameworkPackage.NativeWifi;
using static ToolFrameworkPackage.NativeWifi.Wlan;

namespace WelroLia
{
    public partial class WirelessStressTest
    {
        /// <summary>
        /// Culture code to (code, display name); the display name keys LocalizedContent's table.
        /// </summary>
        public static readonly Dictionary<string, KeyValuePair<string, string>> SupportedLanguages = new Dictionary<string, KeyValuePair<string, string>>()
        {
            {"ar", new KeyValuePair<string, string>("ar","العربية") },
            {"bg", new KeyValuePair<string, string>("bg","български") },
            {"cs", new KeyValuePair<string, string>("cs","Čeština") },
            {"da", new KeyValuePair<string, string>("da","Dansk") },
            {"de", new KeyValuePair<string, string>("de","Deutsch") },
            {"el", new KeyValuePair<string, string>("el","ελληνικά") },
            {"en", new KeyValuePair<string, string>("en","English") },
            {"es", new KeyValuePair<string, string>("es","Español") },
            {"gl-ES", new KeyValuePair<string, string>("gl-ES","Castelán galego") },
            {"eu-ES", new KeyValuePair<string, string>("eu-ES","Euskara gaztelania") },
            {"ca-ES", new KeyValuePair<string, string>("ca-ES","Català castellà") },
            {"et", new KeyValuePair<string, string>("et","esti keel") },
            {"fi", new KeyValuePair<string, string>("fi","Suomi") },
            {"fr", new KeyValuePair<string, string>("fr","Français") },
            {"he", new KeyValuePair<string, string>("he","עברית") },
            {"hr", new KeyValuePair<string, string>("hr","Hrvatski") },
            {"hu", new KeyValuePair<string, string>("hu","Magyar") },
            {"id", new KeyValuePair<string, string>("id","Bahasa Indo") },
            {"it", new KeyValuePair<string, string>("it","Italiano") },
            {"ja", new KeyValuePair<string, string>("ja","日本語") },
            {"ko", new KeyValuePair<string, string>("ko","한국어") },
            {"lt", new KeyValuePair<string, string>("lt","Lietuvių kalba") },
            {"lv", new KeyValuePair<string, string>("lv","Latviešu valoda") },
            {"nl", new KeyValuePair<string, string>("nl","Nederlands") },
            {"no", new KeyValuePair<string, string>("no","Norsk") },
            {"nb-NO", new KeyValuePair<string, string>("no","Norsk") },
            {"nn-NO", new KeyValuePair<string, string>("no","Norsk") },
            {"pl", new KeyValuePair<string, string>("pl","Polski") },
            {"pt-BR", new KeyValuePair<string, string>("pt-BR","Português (Brasil)")  },
            {"pt-PT", new KeyValuePair<string, string>("pt-PT","Português (Portugal)") },
            {"ro", new KeyValuePair<string, string>("ro","Română") },
            {"ru", new KeyValuePair<string, string>("ru","Русский") },
            {"sk", new KeyValuePair<string, string>("sk","Slovenčina") },
            {"sl", new KeyValuePair<string, string>("sl","Slovenščina") },
            {"sr", new KeyValuePair<string, string>("sr","Srpski") },
            {"sv", new KeyValuePair<string, string>("sv","Svenska") },
            {"th", new KeyValuePair<string, string>("th","ภาษาไทย") },
            {"tr", new KeyValuePair<string, string>("tr","Türkçe") },
            {"uk", new KeyValuePair<string, string>("uk","Українська") },
            {"zh-TW", new KeyValuePair<string, string>("zh-TW","繁體中文") },
            {"zh-HK", new KeyValuePair<string, string>("zh-TW","繁體中文") },
            {"zh-Hans-HK", new KeyValuePair<string, string>("zh-TW","繁體中文") },
            {"zh-MO", new KeyValuePair<string, string>("zh-TW","繁體中文") },
            {"zh-CHT", new KeyValuePair<string, string>("zh-TW","繁體中文") },
            {"zh-CN", new KeyValuePair<string, string>("zh-CN","简体中文") },
            {"chinese(simplified", new KeyValuePair<string, string>("zh-CN","简体中文") },
            {"zh-SG", new KeyValuePair<string, string>("zh-CN","简体中文") },
            {"zh-CHS", new KeyValuePair<string, string>("zh-CN","简体中文") },
        };

        public partial class LocalizedContent
        {
            private ILocalizeContext Localize { get; set; }
        }

        /// <summary>
        /// Null or empty text is ignored, so blank lines never reach the log.
        /// </summary>
        private void LogMsg(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return;
            }
            logMsg.AppendLine($"{value}");
        }

        /// <summary>
        /// Logs "name: value"; skipped when either part is null or empty.
        /// </summary>
        private void LogMsg(string name, string value)
        {
            if (string.IsNullOrEmpty(name) || string.IsNullOrEmpty(value))
            {
                return;
            }
            LogMsg(name + ": " + value);
        }

        private static string ToString(WlanAvailableNetwork network)
        {
            var builder = new StringBuilder();
            builder.AppendLine("SSID = " + network.dot11Ssid);
            builder.AppendLine("Connectable = " + network.networkConnectable);
            builder.AppendLine("SecurityEnabled = " + network.securityEnabled);
            builder.AppendLine("SignalQuality = " + network.wlanSignalQuality);
            builder.AppendLine("AuthAlgorithm = " + network.dot11DefaultAuthAlgorithm);
            builder.Append("CipherAlgorithm = " + network.dot11DefaultCipherAlgorithm);
            return builder.ToString();
        }

        private void LogEventInformation(string description, EventLoggerInstanceId id, string[] values)
        {
            _ = new EventLogger().InformationAsync(description, id, values);
        }

        /// <summary>
        /// While no instance is given, the first interface in dictionary order is used; otherwise
        /// the instance must be a key of the dictionary.
        /// </summary>
        private WlanClient.WlanInterface GetSelectedInterface(string instance)
        {
            if (string.IsNullOrEmpty(instance))
            {
                return wlaninterfaces.Values.FirstOrDefault();
            }
            return wlaninterfaces[instance];
        }

        /// <summary>
        /// Connectable infrastructure networks with an SSID (all of them when ssid is empty, else the
        /// one named), one entry per SSID.
        /// </summary>
        private static List<WlanAvailableNetwork> GetAvailableNetworks(WlanClient.WlanInterface wlan, string ssid = "")
        {
            var output = wlan.GetAvailableNetworkList(WlanGetAvailableNetworkFlags.IncludeAllManualHiddenProfiles)?.Where(net =>
                net.networkConnectable &&
                net.dot11BssType.Equals(Dot11BssType.Infrastructure) &&
                !net.dot11DefaultAuthAlgorithm.Equals(Dot11AuthAlgorithm.WPA) &&
                !net.dot11DefaultAuthAlgorithm.Equals(Dot11AuthAlgorithm.RSNA) &&
                !string.IsNullOrEmpty(net.dot11Ssid.ToString()) && string.IsNullOrEmpty(ssid) || net.dot11Ssid.ToString().Equals(ssid, StringComparison.CurrentCultureIgnoreCase)).ToList();

            return output?.Distinct(new WlanAvailableNetworkComparer()).ToList() ?? new List<WlanAvailableNetwork>();
        }

        /// <summary>
        /// The BSS entries the interface sees (all of them when ssid is empty, else those of the
        /// SSID), one entry per SSID.
        /// </summary>
        private static List<WlanBssEntry> GetNetworkBssList(WlanClient.WlanInterface wlan, string ssid = "")
        {
            return wlan.GetNetworkBssList()
                .Where(bss => string.IsNullOrEmpty(ssid) || bss.dot11Ssid.ToString().Equals(ssid, StringComparison.CurrentCultureIgnoreCase))
                .Distinct(new WlanBssEntryComparer())
                .ToList();
        }

        /// <summary>
        /// Checks only the length of the passphrase: WEP keys 10, 26, 32 or 58 characters, WPA and
        /// WPA2 PSK at least 8; open and the other algorithms take any.
        /// </summary>
        private static bool IsPasswordLengthValid(Dot11AuthAlgorithm dot11Auth, string password)
        {
            switch (dot11Auth)
            {
                case Dot11AuthAlgorithm.SharedKey:
                    return password?.Length == 10 || password?.Length == 26 || password?.Length == 32 || password?.Length == 58;
                case Dot11AuthAlgorithm.WpaPsk:
                case Dot11AuthAlgorithm.WPA2PSK:
                    return password?.Length >= 8;
                case Dot11AuthAlgorithm.Open:
                case Dot11AuthAlgorithm.WPA:
                case Dot11AuthAlgorithm.WPA_None:
                case Dot11AuthAlgorithm.RSNA:
                case Dot11AuthAlgorithm.WPA3SAE:
                case Dot11AuthAlgorithm.OWE:
                case Dot11AuthAlgorithm.WPA3:
                case Dot11AuthAlgorithm.WPA3_ENT:
                case Dot11AuthAlgorithm.IHV_Start:
                case Dot11AuthAlgorithm.IHV_End:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Sets the first element each XPath names; the template holds every path used.
        /// </summary>
        private static void SetXmlNode(XDocument xmldoc, params Tuple<string, string>[] metadata)
        {
            if (metadata == null || xmldoc == null)
                return;

            foreach (var item in metadata)
            {
                var result = xmldoc.XPathSelectElement(item.Item1);
                result.Value = item.Item2;
            }
        }

        /// <summary>
        /// The IPv4 interfaces as Get-NetIPInterface reports them.
        /// </summary>
        private static List<NetIPInterfaceProperties> GetNetIPInterfaces()
        {
            return ProcessPowerShellTools.RunScript(
                    "Get-NetIPInterface -AddressFamily IPv4 | Select-Object InterfaceAlias, InterfaceIndex, InterfaceMetric, " +
                    "@{n='ConnectionState';e={[string]$_.ConnectionState}}, @{n='Dhcp';e={[string]$_.Dhcp}}, @{n='AddressFamily';e={[string]$_.AddressFamily}}")
                .Select(values => new NetIPInterfaceProperties(values))
                .ToList();
        }

        /// <summary>
        /// Gives the Wi-Fi interface named by the instance a metric one below the best connected
        /// Ethernet link, so pings go over Wi-Fi. Returns the Wi-Fi interface as it was (to set its
        /// metric back), or null when nothing was changed.
        /// </summary>
        private NetIPInterfaceProperties IncreaseInterfacePriority(string instance)
        {
            var interfaces = GetNetIPInterfaces();
            var lowestEthernet = interfaces
                .Where(i => i.ConnectionState == "Connected" && i.InterfaceMetric > 0 && i.InterfaceAlias.Contains("Ethernet") && !i.InterfaceAlias.Contains("vEthernet"))
                .OrderBy(i => i.InterfaceMetric)
                .FirstOrDefault();
            var wifi = interfaces.FirstOrDefault(i => i.InterfaceAlias == (instance ?? SelectedInterface?.InterfaceName));
            if (lowestEthernet == null || wifi == null)
            {
                return null;
            }

            LogMsg("-------------------------");
            LogMsg("Wifi interface before the test");
            LogMsg(wifi.ToString());
            PowerShellTool.SetNetIPInterfaceInterfaceMetric(wifi.InterfaceIndex, lowestEthernet.InterfaceMetric - 1);
            return wifi;
        }

        /// <summary>
        /// Disables the first connected Ethernet interface; returns it (to enable it again), or null
        /// when none is connected.
        /// </summary>
        private NetIPInterfaceProperties DisableEthernet()
        {
            var ethernet = GetNetIPInterfaces()
                .FirstOrDefault(i => i.ConnectionState == "Connected" && i.InterfaceAlias.IndexOf("Ethernet", StringComparison.OrdinalIgnoreCase) >= 0);
            if (ethernet == null)
            {
                return null;
            }

            LogMsg("-------------------------");
            LogMsg("Disable " + ethernet.InterfaceAlias);
            InvokeNetworkAdapter(ethernet.InterfaceAlias, "Disable");
            return ethernet;
        }

        /// <summary>
        /// Enables the network adapter whose connection name is the interface alias.
        /// </summary>
        private void Enable(string interfaceAlias)
        {
            LogMsg("-------------------------");
            LogMsg("Enable " + interfaceAlias);
            InvokeNetworkAdapter(interfaceAlias, "Enable");
        }

        private static void InvokeNetworkAdapter(string netConnectionId, string method)
        {
            using var searcher = new ManagementObjectSearcher(new SelectQuery("SELECT NetConnectionID FROM Win32_NetworkAdapter"));
            foreach (ManagementObject adapter in searcher.Get())
            {
                if ((string)adapter["NetConnectionID"] == netConnectionId)
                {
                    adapter.InvokeMethod(method, null);
                    return;
                }
            }
        }
    }
}
