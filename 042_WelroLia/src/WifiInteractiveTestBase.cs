/*
 * Shared base for interactive Wi-Fi tests, built on the WLAN interface and network device
 * dictionaries that a derived test passes in. GetProfileXmlString calls GetAvailableNetworks,
 * which scans the interface chosen by GetSelectedInterface. It then maps the first matching
 * network's auth and cipher enums to profile strings and writes them into an embedded XML template
 * through SetXmlNode. Derived classes supply Id, SelectedInterface and ConnectToWiFiNetwork.
 * GetSelectedInterface reads Instance and SelectedInterface, so a derived test that sets Instance
 * must also give SelectedInterface a key the interface dictionary holds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using static ToolFrameworkPackage.NativeWifi.WlanClient;
using ToolFrameworkPackage;
using System.Xml.Linq;
using System.Xml.XPath;
using Windows.Devices.Geolocation;
using ToolFrameworkPackage.NativeWifi;
using static ToolFrameworkPackage.NativeWifi.Wlan;
using System.Runtime.Versioning;

namespace WelroLia
{
    public abstract class WifiInteractiveTestBase : InteractiveTestBase
    {
        /// <summary>
        /// Interfaces keyed by instance name; its keys become Instances and its values are what
        /// GetSelectedInterface picks from.
        /// </summary>
        private readonly IInstanceDictionary<WlanInterface> wlaninterfaces;
        /// <summary>
        /// Used only by ExPreInstall to decide whether any Wi-Fi adapter is present.
        /// </summary>
        private readonly IInstanceDictionary<NetworkDevice> _networkDevices;
        /// <summary>
        /// While this stays empty, GetSelectedInterface ignores SelectedInterface and takes the
        /// first interface in the dictionary.
        /// </summary>
        protected string Instance = string.Empty;

        public virtual TimeSpan MinimumEventPeriod { get; set; } = TimeSpan.MinValue;

        protected WifiInteractiveTestBase(IInstanceDictionary<WlanInterface> interfaces, IInstanceDictionary<NetworkDevice> networkDevices)
        {
            wlaninterfaces = interfaces;
            _networkDevices = networkDevices;

        }
        /// <summary>
        /// True as soon as one network device reports itself as a Wi-Fi adapter; an empty device
        /// dictionary gives false.
        /// </summary>
        public override bool ExPreInstall() => _networkDevices.Where(x => x.Value.IsWifiAdapter).Any();
        /// <summary>
        /// Provided for interactive test that require count down.  This is needed due to
        /// the length of time required to return the list of instances.  Method may become
        /// uneeded should the issue be resolved.
        /// </summary>
        protected override void InitiateCountDownForUserPromptToExit()
        {
            // The empty body replaces the base behaviour, so no countdown is started for these
            // tests.
            return;
        }
        /// <summary>
        /// No-op by default; derived tests override it when they have an initial event to raise.
        /// </summary>
        public virtual void FireInitialEvent()
        {
            return;
        }
        protected abstract string SelectedInterface { get; set; }
        /// <summary>
        /// Builds a new list from the interface keys on each read, so callers get a snapshot rather
        /// than the live key collection.
        /// </summary>
        public override List<string> Instances => wlaninterfaces.Keys.ToList();
        public override abstract Guid Id { get; }
        /// <summary>
        /// Generate XML profile file
        /// </summary>
        protected string GetProfileXmlString(string ssid, string code)
        {
            // Get matching WLAN network from availability list
            var network = GetAvailableNetworks(ssid).FirstOrDefault();
            // Set path to XML resource into assembly extracted with this project
            var doc = XDocument.Parse(ToolUtilities.ExtractResource(this.GetType().Assembly, "WlanProfile.xml"));

            // Lookup encryption enabled field to choose between open and encrypted networks
            if (network.securityEnabled)
            {
                // The local-name() paths match elements whatever XML namespace the template uses,
                // and SetXmlNode needs each named element to exist in it. The SSID name is written
                // in both branches; an open network gets nothing else, so its auth and encryption
                // stay as the template has them.
                SetXmlNode(doc, new Tuple<string, string>("//*[local-name()='SSIDConfig']//*[local-name()='name']", network.dot11Ssid.ToString()));
                // Convert to Windows acceptable format
                var authentication = GetDot11AuthAlgorithmString(network.dot11DefaultAuthAlgorithm);
                var cipher = GetDot11CipherAlgorithmString(network.dot11DefaultCipherAlgorithm);

                // Only shared-key WEP gets keyType "networkKey"; the PSK and SAE cases write
                // authentication and key only. Any other auth value leaves the template's
                // authentication and key untouched, and the code parameter is then not used.
                switch (network.dot11DefaultAuthAlgorithm)
                {
                    // WEP setting 
                    case Dot11AuthAlgorithm.DOT11_AUTH_ALGO_80211_SHARED_KEY:
                        SetXmlNode(doc,
                            new Tuple<string, string>("//*[local-name()='MSM']//*[local-name()='authentication']", authentication),
                            new Tuple<string, string>("//*[local-name()='MSM']//*[local-name()='keyType']", "networkKey"),
                            new Tuple<string, string>("//*[local-name()='MSM']//*[local-name()='keyMaterial']", code)
                        );
                        break;
                    // WPA setting
                    case Dot11AuthAlgorithm.DOT11_AUTH_ALGO_WPA_PSK:
                        SetXmlNode(doc,
                            new Tuple<string, string>("//*[local-name()='MSM']//*[local-name()='authentication']", authentication),
                            new Tuple<string, string>("//*[local-name()='MSM']//*[local-name()='keyMaterial']", code)
                        );
                        break;
                    // WPA2 setting
                    case Dot11AuthAlgorithm.DOT11_AUTH_ALGO_RSNA_PSK:
                        SetXmlNode(doc,
                            new Tuple<string, string>("//*[local-name()='MSM']//*[local-name()='authentication']", authentication),
                            new Tuple<string, string>("//*[local-name()='MSM']//*[local-name()='keyMaterial']", code)
                        );
                        break;
                    // WPA3 Personal Support
                    case Dot11AuthAlgorithm.DOT11_AUTH_ALGO_WPA3_SAE:
                        SetXmlNode(doc,
                            new Tuple<string, string>("//*[local-name()='MSM']//*[local-name()='authentication']", authentication),
                            new Tuple<string, string>("//*[local-name()='MSM']//*[local-name()='keyMaterial']", code)
                        );
                        break;
                }
                // Every listed cipher writes the same node with the mapped string, so WEP40,
                // WEP104 and WEP all produce "WEP". For example, RSNA_PSK with CCMP yields
                // authentication "WPA2PSK", encryption "AES" and keyMaterial set to code.
                // DOT11_CIPHER_ALGO_NONE and unlisted ciphers keep the template's encryption
                // value.
                switch (network.dot11DefaultCipherAlgorithm)
                {
                    // WEP
                    case Dot11CipherAlgorithm.DOT11_CIPHER_ALGO_WEP40:
                        SetXmlNode(doc,
                            new Tuple<string, string>("//*[local-name()='MSM']//*[local-name()='encryption']", cipher)
                        );
                        break;
                    // WPA
                    case Dot11CipherAlgorithm.DOT11_CIPHER_ALGO_TKIP:
                        SetXmlNode(doc,
                            new Tuple<string, string>("//*[local-name()='MSM']//*[local-name()='encryption']", cipher)
                        );
                        break;
                    // WPA2
                    case Dot11CipherAlgorithm.DOT11_CIPHER_ALGO_CCMP:
                        SetXmlNode(doc,
                            new Tuple<string, string>("//*[local-name()='MSM']//*[local-name()='encryption']", cipher)
                        );
                        break;
                    case Dot11CipherAlgorithm.DOT11_CIPHER_ALGO_WEP104:
                        SetXmlNode(doc,
                            new Tuple<string, string>("//*[local-name()='MSM']//*[local-name()='encryption']", cipher)
                        );
                        break;
                    case Dot11CipherAlgorithm.DOT11_CIPHER_ALGO_WEP:
                        SetXmlNode(doc,
                            new Tuple<string, string>("//*[local-name()='MSM']//*[local-name()='encryption']", cipher)
                        );
                        break;
                }
            }
            else
                SetXmlNode(doc, new Tuple<string, string>("//*[local-name()='SSIDConfig']//*[local-name()='name']", network.dot11Ssid.ToString()));

            // Serialises the edited template back to text for the caller to use as the profile.
            return doc.ToString();
        }
        /// <summary>
        /// Maps a cipher to the encryption string written into the profile; CCMP becomes "AES", the
        /// three WEP variants share "WEP", and any unlisted value gives an empty string.
        /// </summary>
        public static String GetDot11CipherAlgorithmString(Dot11CipherAlgorithm dot11Cipher)
        {
            switch (dot11Cipher)
            {
                case Dot11CipherAlgorithm.DOT11_CIPHER_ALGO_NONE:
                    return "None";
                case Dot11CipherAlgorithm.DOT11_CIPHER_ALGO_WEP40:
                    return "WEP";
                case Dot11CipherAlgorithm.DOT11_CIPHER_ALGO_TKIP:
                    return "TKIP";
                case Dot11CipherAlgorithm.DOT11_CIPHER_ALGO_CCMP:
                    return "AES";
                case Dot11CipherAlgorithm.DOT11_CIPHER_ALGO_WEP104:
                    return "WEP";
                case Dot11CipherAlgorithm.DOT11_CIPHER_ALGO_WEP:
                    return "WEP";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Maps an auth algorithm to the profile's authentication string; only five values are
        /// recognised and the rest return an empty string.
        /// </summary>
        public static string GetDot11AuthAlgorithmString(Dot11AuthAlgorithm dot11Auth)
        {
            switch (dot11Auth)
            {
                // WEP setting 
                case Dot11AuthAlgorithm.DOT11_AUTH_ALGO_80211_OPEN:
                    return "Open";
                case Dot11AuthAlgorithm.DOT11_AUTH_ALGO_80211_SHARED_KEY:
                    return "WEP";
                // WPA setting
                case Dot11AuthAlgorithm.DOT11_AUTH_ALGO_WPA_PSK:
                    return "WPAPSK";
                // WPA2 setting
                case Dot11AuthAlgorithm.DOT11_AUTH_ALGO_RSNA_PSK:
                    return "WPA2PSK";
                case Dot11AuthAlgorithm.DOT11_AUTH_ALGO_WPA3_SAE:
                    return "WPA3SAE";
                default:
                    return "";
            }
        }

        /// <summary>
        /// A null password makes every length comparison false, so each case that checks length
        /// returns false for it.
        /// </summary>
        public static bool IsPasswordLengthValid(Dot11AuthAlgorithm dot11Auth, string password)
        {
            switch (dot11Auth)
            {
                // Open takes no password
                case Dot11AuthAlgorithm.DOT11_AUTH_ALGO_80211_OPEN:
                    return true;
                case Dot11AuthAlgorithm.DOT11_AUTH_ALGO_80211_SHARED_KEY:
                    // Shared-key passwords pass only at exactly 10, 26, 32 or 58 characters; a
                    // 13-character password, for example, falls through to false.
                    if (password?.Length == 10
                        || password?.Length == 26
                        || password?.Length == 32
                        || password?.Length == 58)
                        return true;
                    break;
                case Dot11AuthAlgorithm.DOT11_AUTH_ALGO_WPA_PSK:
                    // WPA-PSK and WPA2-PSK accept any password of 8 or more characters with no
                    // upper limit, so "abc12345" passes.
                    if (password?.Length >= 8)
                        return true;
                    break;
                case Dot11AuthAlgorithm.DOT11_AUTH_ALGO_RSNA_PSK:
                    if (password?.Length >= 8)
                        return true;
                    break;
                // From here on, each listed algorithm is accepted without looking at the password.
                case Dot11AuthAlgorithm.DOT11_AUTH_ALGO_WPA:
                    return true;
                case Dot11AuthAlgorithm.DOT11_AUTH_ALGO_WPA_NONE:
                    return true;
                case Dot11AuthAlgorithm.DOT11_AUTH_ALGO_RSNA:
                    return true;
                case Dot11AuthAlgorithm.DOT11_AUTH_ALGO_WPA3_SAE:
                    return true;
                case Dot11AuthAlgorithm.DOT11_AUTH_ALGO_OWE:
                    return true;
                case Dot11AuthAlgorithm.DOT11_AUTH_ALGO_WPA3:
                    return true;
                case Dot11AuthAlgorithm.DOT11_AUTH_ALGO_WPA3_ENT:
                    return true;
                case Dot11AuthAlgorithm.DOT11_AUTH_ALGO_80211_IHV_START:
                    return true;
                case Dot11AuthAlgorithm.DOT11_AUTH_ALGO_80211_IHV_END:
                    return true;
                // Values not listed above fall out of the switch and return false.
                default:
                    break;
            }
            return false;
        }

        /// <summary>
        /// Scans the selected interface and also includes manual and hidden profiles; when the
        /// native list is null, the method returns null instead of an empty list.
        /// </summary>
        protected List<WlanAvailableNetwork> GetAvailableNetworks(string ssid = "")
        {
            // With an empty ssid, connectable infrastructure networks with a non-empty SSID pass,
            // excluding plain WPA and RSNA auth. When an ssid is given, a case-insensitive SSID
            // match alone is enough for a network to be kept.
            var output = GetSelectedInterface().GetAvailableNetworkList(Wlan.WlanGetAvailableNetworkFlags.IncludeAllManualHiddenProfiles)?.Where(net =>
                net.networkConnectable &&
                net.dot11BssType.Equals(Dot11BssType.Infrastructure) &&
                !net.dot11DefaultAuthAlgorithm.Equals(Wlan.Dot11AuthAlgorithm.DOT11_AUTH_ALGO_WPA) &&
                !net.dot11DefaultAuthAlgorithm.Equals(Wlan.Dot11AuthAlgorithm.DOT11_AUTH_ALGO_RSNA) &&
                !string.IsNullOrEmpty(net.dot11Ssid.ToString()) && string.IsNullOrEmpty(ssid) || net.dot11Ssid.ToString().Equals(ssid, StringComparison.CurrentCultureIgnoreCase)).ToList();

            // Distinct with the SSID comparer keeps the first entry for each SSID text, so several
            // entries sharing one name collapse to one; that comparison is case-sensitive, unlike
            // the ssid match above.
            return output?.Distinct(new WlanAvailableNetworkComparer()).ToList();
        }
        protected WlanInterface GetSelectedInterface()
        {
            if (string.IsNullOrEmpty(Instance))
            {
                // Returns the default value when the dictionary holds no interfaces.
                return wlaninterfaces.Values.FirstOrDefault();
            }
            // Looks up by SelectedInterface, not by Instance; Instance only decides whether a
            // lookup happens at all.
            return wlaninterfaces[SelectedInterface];
        }

        internal async Task<bool> IsLocationCapabilityEnabled()
        {
            // Prompts for or reads the app's location access through the Windows geolocation API.
            var accessStatus = await Geolocator.RequestAccessAsync();
            // Both conditions must hold: location access allowed and at least one WLAN interface
            // known.
            return accessStatus == GeolocationAccessStatus.Allowed && wlaninterfaces.Any();
        }
        private static void SetXmlNode(XDocument xmldoc, params Tuple<string, string>[] metadata)
        {
            // A null document or a null params array makes the whole call a no-op.
            if (metadata == null || xmldoc == null)
                return;

            foreach (var item in metadata)
            {
                // Takes only the first element the path matches, so a template with repeated
                // elements is updated in one place only.
                var result = xmldoc.XPathSelectElement(item.Item1);
                result.Value = item.Item2;
            }

        }

        /// <summary>
        /// Implemented by each concrete test; the ssid and code are the same pair
        /// GetProfileXmlString takes.
        /// </summary>
        public abstract Task ConnectToWiFiNetwork(string ssid, string code);
    }
    /// <summary>
    /// Treats two networks as equal when their SSID strings match exactly, with ordinal,
    /// case-sensitive comparison.
    /// </summary>
    class WlanAvailableNetworkComparer : IEqualityComparer<WlanAvailableNetwork>
    {
        public bool Equals(WlanAvailableNetwork x, WlanAvailableNetwork y)
        {
            return x.dot11Ssid.ToString().Equals(y.dot11Ssid.ToString());
        }


        public int GetHashCode(WlanAvailableNetwork obj)
        {
            // Hashes the same SSID string that Equals compares, so equal networks always share a
            // hash, as Distinct requires.
            return obj.dot11Ssid.ToString().GetHashCode();
        }
    }
}
