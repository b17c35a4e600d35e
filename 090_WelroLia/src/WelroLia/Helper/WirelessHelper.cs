/*
 * Builds Windows wireless profile XML for a scanned network and answers questions about the
 * available networks and interfaces. BuildProfileXml first looks up the target network with
 * GetAvailableNetworks. It then loads an XML template from an embedded resource and fills its
 * fields through SetMetadataValue, using the names from AuthAlgorithmName and CipherAlgorithmName.
 * IsKeyLengthValid checks a password's length against the authentication algorithm, and the
 * remaining helpers pick an interface and report whether it is connected. The class keeps no
 * state, so its methods can be called in any order.
 */
#region ================= IMPORT =============================

using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Xml.XPath;
using System.Xml.Linq;
using System.Security.Cryptography;
using App.Strings;
using ToolFrameworkPackage;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using WlanInterface = ToolFrameworkPackage.NativeWifi.WlanClient.WlanInterface;
using WlanAvailableNetwork = ToolFrameworkPackage.NativeWifi.Wlan.WlanAvailableNetwork;
using Dot11AuthAlgorithm = ToolFrameworkPackage.NativeWifi.Wlan.Dot11AuthAlgorithm;
using Dot11CipherAlgorithm = ToolFrameworkPackage.NativeWifi.Wlan.Dot11CipherAlgorithm;
using Dot11BssType = ToolFrameworkPackage.NativeWifi.Wlan.Dot11BssType;
using WlanGetAvailableNetworkFlags = ToolFrameworkPackage.NativeWifi.Wlan.WlanGetAvailableNetworkFlags;
using WlanInterfaceState = ToolFrameworkPackage.NativeWifi.Wlan.WlanInterfaceState;
#endregion
namespace WelroLia.Helper
{
    public static class WirelessHelper
    {
        /// <summary>
        /// Returns the profile as an XML string; password is written only for the shared-key,
        /// WPA-PSK, RSNA-PSK and WPA3-SAE algorithms, and obj only supplies the assembly that holds
        /// the template resource.
        /// </summary>
        internal static string BuildProfileXml(WlanInterface wifiAdapter, string ssid, string password, object obj)
        {
            // The first filtered scan entry whose SSID matches case-insensitively supplies the
            // security settings, so the profile follows what the network advertises rather than
            // what the caller assumes.
            var network = GetAvailableNetworks(wifiAdapter, ssid).FirstOrDefault();
            // The template is parsed fresh on every call, so edits made to one profile never carry
            // over to the next.
            XDocument wifiProfileXDoc = XDocument.Parse(ToolFrameworkPackage.ToolUtilities.ExtractResource(obj.GetType().Assembly, StringCache.Text100()));

            if (network.securityEnabled)
            {
                // The SSID is copied from the scanned entry, not from the ssid argument, so the
                // profile keeps the network's own letter case.
                SetMetadataValue(wifiProfileXDoc, Tuple.Create(StringCache.Text101(), network.dot11Ssid.ToString()));
                string authType = WirelessHelper.AuthAlgorithmName(network.dot11DefaultAuthAlgorithm);
                string cipher = WirelessHelper.CipherAlgorithmName(network.dot11DefaultCipherAlgorithm);

                // Authentication algorithms not listed here leave the template's authentication
                // and key fields unchanged.
                switch (network.dot11DefaultAuthAlgorithm)
                {
                    // Shared key also writes a fixed value into a third field, which the PSK
                    // branch below does not touch.
                    case Dot11AuthAlgorithm.IEEE80211_SharedKey:
                        {
                            SetMetadataValue(wifiProfileXDoc, Tuple.Create(StringCache.Text102(), authType), Tuple.Create(StringCache.Text103(), StringCache.Text104()), Tuple.Create(StringCache.Text105(), password));
                            break;
                        }
                    case Dot11AuthAlgorithm.WPA_PSK:   // WPA-PSK
                    case Dot11AuthAlgorithm.RSNA_PSK:  // WPA2-PSK
                    case Dot11AuthAlgorithm.WPA3_SAE:
                        {
                            SetMetadataValue(wifiProfileXDoc, Tuple.Create(StringCache.Text102(), authType), Tuple.Create(StringCache.Text105(), password));
                            break;
                        }
                }

                // A cipher of None, or any cipher not listed, leaves the template's encryption
                // field as it is.
                switch (network.dot11DefaultCipherAlgorithm)
                {
                    case Dot11CipherAlgorithm.WEP40:
                    case Dot11CipherAlgorithm.TKIP:  // TKIP encryption
                    case Dot11CipherAlgorithm.CCMP:  // AES (CCMP) encryption
                    case Dot11CipherAlgorithm.WEP104:
                    case Dot11CipherAlgorithm.WEP:   // WEP encryption
                        {
                            SetMetadataValue(wifiProfileXDoc, Tuple.Create(StringCache.Text106(), cipher));
                            break;
                        }
                }
            }
            else
            {
                // An open network gets only its SSID filled in; every other template field keeps
                // its default.
                SetMetadataValue(wifiProfileXDoc, Tuple.Create(StringCache.Text101(), network.dot11Ssid.ToString()));
            }

            return wifiProfileXDoc.ToString();
        }

        /// <summary>
        /// All three WEP variants map to one name, and any unlisted cipher returns an empty string.
        /// </summary>
        internal static string CipherAlgorithmName(Dot11CipherAlgorithm cipherAlgorithm)
        {
            switch (cipherAlgorithm)
            {
                case Dot11CipherAlgorithm.WEP40:
                case Dot11CipherAlgorithm.WEP104:
                case Dot11CipherAlgorithm.WEP:
                    return StringCache.Text107();
                case Dot11CipherAlgorithm.TKIP:   // TKIP encryption
                    return StringCache.Text108();
                case Dot11CipherAlgorithm.CCMP:  // AES (CCMP) encryption
                    return StringCache.Text109();
                case Dot11CipherAlgorithm.None:  // No cipher specified
                    return StringCache.Text110();
                default:
                    return string.Empty;
            }
        }

        internal static string AuthAlgorithmName(Dot11AuthAlgorithm authAlgorithm)
        {
            switch (authAlgorithm)
            {
                //Open system authentication
                case Dot11AuthAlgorithm.IEEE80211_Open:
                    return StringCache.Text111();

                //Shared key authentication
                case Dot11AuthAlgorithm.IEEE80211_SharedKey:
                    // Shared key returns the same string that CipherAlgorithmName gives for WEP.
                    return StringCache.Text107();

                //WPA-PSK
                case Dot11AuthAlgorithm.WPA_PSK:
                    return StringCache.Text112();

                //WPA2-PSK
                case Dot11AuthAlgorithm.RSNA_PSK:
                    return StringCache.Text113();

                //WPA3
                case Dot11AuthAlgorithm.WPA3_SAE:
                    return StringCache.Text114();

                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// Returns true when the password length suits the algorithm; open authentication and the
        /// other listed enterprise, SAE and OWE algorithms accept any password, including none.
        /// </summary>
        internal static bool IsKeyLengthValid(Dot11AuthAlgorithm authAlgorithm, string networkPassword)
        {
            // A null password counts as length 0, so for example null with WPA_PSK returns false
            // and null with open authentication returns true.
            int passLen = networkPassword?.Length ?? 0;
            switch (authAlgorithm)
            {
                //Open system authentication
                case Dot11AuthAlgorithm.IEEE80211_Open:
                    return true;

                case Dot11AuthAlgorithm.IEEE80211_SharedKey:
                    // Only these exact lengths pass; for example, a 12-character key fails.
                    return passLen == 10 || passLen == 26 || passLen == 32 || passLen == 58;
                case Dot11AuthAlgorithm.WPA_PSK:
                case Dot11AuthAlgorithm.RSNA_PSK:
                    // WPA and WPA2 personal need at least 8 characters, and no upper limit is
                    // checked.
                    return passLen >= 8;

                case Dot11AuthAlgorithm.WPA:
                case Dot11AuthAlgorithm.WPA_None:
                case Dot11AuthAlgorithm.RSNA:
                case Dot11AuthAlgorithm.WPA3:
                case Dot11AuthAlgorithm.WPA3_SAE:
                case Dot11AuthAlgorithm.OWE:
                case Dot11AuthAlgorithm.WPA3_ENT:
                case Dot11AuthAlgorithm.IHV_Start:
                case Dot11AuthAlgorithm.IHV_End:
                    return true;
                // An algorithm outside the listed cases is reported as invalid.
                default:
                    return false;
            }
        }

        /// <summary>
        /// Each tuple pairs an XPath expression with the text to store at the first element it
        /// selects.
        /// </summary>
        private static void SetMetadataValue(XDocument wifiProfileXDoc, params Tuple<string, string>[] metadata)
        {
            // A null document or tuple array makes the call do nothing.
            if (metadata == null || wifiProfileXDoc == null)
            {
                return;
            }

            foreach (var (xmlPath, value) in metadata)
            {
                var element = wifiProfileXDoc.XPathSelectElement(xmlPath);
                // A path that matches no element is skipped without an error, so a template that
                // lacks a field simply stays without it.
                if (element != null)
                {
                    element.Value = value;
                }
            }
        }


        /// <summary>
        /// Get List of Available Wireless Networks
        /// </summary>
        /// <param name="wlan"></param>
        /// <param name="ssid"></param>
        /// <returns></returns>
        public static List<WlanAvailableNetwork> GetAvailableNetworks(WlanInterface wlan, string ssid = "")
        {
            // A null interface yields an empty list rather than null, so callers can always
            // enumerate the result.
            if (wlan == null)
                return new List<WlanAvailableNetwork>();

            // Keeps only connectable infrastructure networks with a non-empty SSID, leaves out
            // plain WPA and RSNA enterprise networks, and when ssid is given keeps only names
            // equal to it ignoring case; the ?? turns a null scan result into an empty list.
            return wlan.GetAvailableNetworkList(WlanGetAvailableNetworkFlags.IncludeAllManualHiddenProfiles)?
                    .Where(network => network.networkConnectable && network.dot11BssType.Equals(Dot11BssType.Infrastructure)
                           && !network.dot11DefaultAuthAlgorithm.Equals(Dot11AuthAlgorithm.WPA) && !network.dot11DefaultAuthAlgorithm.Equals(Dot11AuthAlgorithm.RSNA)
                           && !string.IsNullOrEmpty(network.dot11Ssid.ToString()) && (string.IsNullOrEmpty(ssid) || network.dot11Ssid.ToString().Equals(ssid, StringComparison.CurrentCultureIgnoreCase))).ToList()?
                    .Distinct(new WlanAvailableNetworkComparer())?.ToList()
                    ?? new List<WlanAvailableNetwork>();
        }

        /// <summary>
        /// Treats two scan entries as equal when their SSID text matches exactly, so Distinct keeps
        /// the first of several access points sharing one name.
        /// </summary>
        public class WlanAvailableNetworkComparer : IEqualityComparer<WlanAvailableNetwork>
        {
            public bool Equals(WlanAvailableNetwork x, WlanAvailableNetwork y)
            {
                // The comparison is ordinal and case-sensitive, so SSIDs that differ only in case
                // stay separate entries.
                return x.dot11Ssid.ToString().Equals(y.dot11Ssid.ToString());
            }

            public int GetHashCode(WlanAvailableNetwork obj)
            {
                return obj.dot11Ssid.ToString().GetHashCode();
            }
        }

        /// <summary>
        /// Only the Connected state counts; every other state, and a null interface, returns false.
        /// </summary>
        public static bool IsWifiAlreadyConnected(WlanInterface wlanInterface)
        {
            if (wlanInterface == null)
                return false;

            return wlanInterface.InterfaceState == WlanInterfaceState.Connected;
        }

        /// <summary>
        /// Get Currently selected Wifi Interface
        /// </summary>
        /// <param name="instance"></param>
        /// <param name="wlanInterfaces"></param>
        /// <returns></returns>
        public static WlanInterface GetSelectedInterface(string instance, IInstanceDictionary<WlanInterface> wlanInterfaces)
        {
            // With no instance name, the first interface is returned, or null when the dictionary
            // is empty; otherwise the dictionary's indexer decides.
            if (string.IsNullOrEmpty(instance))
                return wlanInterfaces.Values.FirstOrDefault();
            else
                return wlanInterfaces[instance];
        }
    }
}
