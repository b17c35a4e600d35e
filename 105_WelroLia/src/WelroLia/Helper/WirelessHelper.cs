/*
 * Wraps native Wi-Fi queries to find connectable networks and to build a connection profile.
 * GetAvailableNetworks filters the scan list and removes duplicate SSIDs. GenerateProfileXml takes
 * the first match for an SSID, loads an embedded XML template, and writes SSID, authentication,
 * encryption and password into it through XPath selectors taken from resource accessors.
 * AuthToString and CipherToString supply the text placed in the template. IsValidKey checks
 * password lengths for each authentication type, and no state is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Xml.XPath;
using ToolFrameworkPackage;
using WlanInterface = ToolFrameworkPackage.NativeWifi.WlanClient.WlanInterface;
using WlanAvailableNetwork = ToolFrameworkPackage.NativeWifi.Wlan.WlanAvailableNetwork;
using Dot11AuthAlgorithm = ToolFrameworkPackage.NativeWifi.Wlan.Dot11AuthAlgorithm;
using Dot11CipherAlgorithm = ToolFrameworkPackage.NativeWifi.Wlan.Dot11CipherAlgorithm;
using Dot11BssType = ToolFrameworkPackage.NativeWifi.Wlan.Dot11BssType;
using WlanGetAvailableNetworkFlags = ToolFrameworkPackage.NativeWifi.Wlan.WlanGetAvailableNetworkFlags;
using WlanInterfaceState = ToolFrameworkPackage.NativeWifi.Wlan.WlanInterfaceState;

namespace WelroLia.Helper
{
	public static class WirelessHelper
	{
		/// <summary>
		/// The profile is built from the first network whose SSID matches, so the template's values
		/// depend on that scan entry's default auth and cipher algorithms.
		/// </summary>
		internal static string GenerateProfileXml(WlanInterface wlanInterface, string ssid, string password, object resourceOwner)
		{
			var wlanAvailableNetwork = GetAvailableNetworks(wlanInterface, ssid).FirstOrDefault();
			var xmldoc = XDocument.Parse(ToolUtilities.ExtractResource(resourceOwner.GetType().Assembly, global::Resources2.ResourceStrings.Bj()));
			// Secured networks get the SSID plus an authentication element and the password.
			// Shared-key also sets one more element to a fixed resource value, and auth types not
			// listed only get the SSID written.
			if (wlanAvailableNetwork.securityEnabled)
			{
				SetElementValues(xmldoc, Tuple.Create(global::Resources2.ResourceStrings.BK(), wlanAvailableNetwork.dot11Ssid.ToString()));
				var authentication = AuthToString(wlanAvailableNetwork.dot11DefaultAuthAlgorithm);
				var encryption = CipherToString(wlanAvailableNetwork.dot11DefaultCipherAlgorithm);
				switch (wlanAvailableNetwork.dot11DefaultAuthAlgorithm)
				{
					case Dot11AuthAlgorithm.IEEE80211_SharedKey:
						SetElementValues(xmldoc, Tuple.Create(global::Resources2.ResourceStrings.Bk(), authentication), Tuple.Create(global::Resources2.ResourceStrings.BL(), global::Resources2.ResourceStrings.Bl()), Tuple.Create(global::Resources2.ResourceStrings.BM(), password));
						break;
					case Dot11AuthAlgorithm.WPA_PSK:
					case Dot11AuthAlgorithm.WPA2_PSK:
					case Dot11AuthAlgorithm.WPA3_SAE:
						SetElementValues(xmldoc, Tuple.Create(global::Resources2.ResourceStrings.Bk(), authentication), Tuple.Create(global::Resources2.ResourceStrings.BM(), password));
						break;
				}
				// Ciphers outside the listed ones, such as NONE, leave the template's encryption
				// element as it was.
				switch (wlanAvailableNetwork.dot11DefaultCipherAlgorithm)
				{
					case Dot11CipherAlgorithm.WEP40:
					case Dot11CipherAlgorithm.TKIP:
					case Dot11CipherAlgorithm.CCMP:
					case Dot11CipherAlgorithm.WEP104:
					case Dot11CipherAlgorithm.WEP:
						SetElementValues(xmldoc, Tuple.Create(global::Resources2.ResourceStrings.Bm(), encryption));
						break;
				}
			}
			else
			{
				// Unsecured networks only get their SSID written; auth, encryption and password
				// elements keep the template defaults.
				SetElementValues(xmldoc, Tuple.Create(global::Resources2.ResourceStrings.BK(), wlanAvailableNetwork.dot11Ssid.ToString()));
			}
			return xmldoc.ToString();
		}

		/// <summary>
		/// All three WEP variants map to the same string that AuthToString returns for shared-key;
		/// unlisted ciphers yield an empty string.
		/// </summary>
		internal static string CipherToString(Dot11CipherAlgorithm cipher)
		{
			switch (cipher)
			{
				case Dot11CipherAlgorithm.WEP40:
				case Dot11CipherAlgorithm.WEP104:
				case Dot11CipherAlgorithm.WEP:
					return global::Resources2.ResourceStrings.BN();
				case Dot11CipherAlgorithm.TKIP:
					return global::Resources2.ResourceStrings.Bn();
				case Dot11CipherAlgorithm.CCMP:
					return global::Resources2.ResourceStrings.BO();
				case Dot11CipherAlgorithm.NONE:
					return global::Resources2.ResourceStrings.Bo();
			}

			return string.Empty;
		}

		internal static string AuthToString(Dot11AuthAlgorithm algorithm)
		{
			switch (algorithm)
			{
				case Dot11AuthAlgorithm.IEEE80211_Open:
					return global::Resources2.ResourceStrings.BP();
				case Dot11AuthAlgorithm.IEEE80211_SharedKey:
					return global::Resources2.ResourceStrings.BN();
				case Dot11AuthAlgorithm.WPA_PSK:
					return global::Resources2.ResourceStrings.Bp();
				case Dot11AuthAlgorithm.WPA2_PSK:
					return global::Resources2.ResourceStrings.BQ();
				case Dot11AuthAlgorithm.WPA3_SAE:
					return global::Resources2.ResourceStrings.Bq();
			}

			return string.Empty;
		}

		/// <summary>
		/// A null key counts as length 0. Shared-key accepts only lengths 10, 26, 32 or 58, and
		/// WPA/WPA2-PSK need at least 8 characters, so 7 fails and 8 passes. The other listed
		/// algorithms always pass, and any unlisted value fails.
		/// </summary>
		internal static bool IsValidKey(Dot11AuthAlgorithm algorithm, string key)
		{
			int keyLength = key?.Length ?? 0;
			switch (algorithm)
			{
				case Dot11AuthAlgorithm.IEEE80211_Open:
					return true;
				case Dot11AuthAlgorithm.IEEE80211_SharedKey:
					return keyLength == 10 || keyLength == 26 || keyLength == 32 || keyLength == 58;
				case Dot11AuthAlgorithm.WPA_PSK:
				case Dot11AuthAlgorithm.WPA2_PSK:
					return 8 <= keyLength;
				case Dot11AuthAlgorithm.WPA:
				case Dot11AuthAlgorithm.RSNA:
				case Dot11AuthAlgorithm.WPA3:
				case Dot11AuthAlgorithm.WPA3_SAE:
				case Dot11AuthAlgorithm.OWE:
				case Dot11AuthAlgorithm.IHV_START:
				case Dot11AuthAlgorithm.IHV_END:
					return true;
			}
			return false;
		}

		/// <summary>
		/// Each tuple is an XPath selector and the text to store, and only the first element the
		/// selector matches is changed. Selectors that match nothing are skipped silently, and a
		/// null document or array returns without changes.
		/// </summary>
		private static void SetElementValues(XDocument document, params Tuple<string, string>[] metadata)
		{
			if (metadata == null || document == null)
			{
				return;
			}

			foreach (Tuple<string, string> tuple in metadata)
			{
				var xelement = document.XPathSelectElement(tuple.Item1);
				if (xelement != null)
				{
					xelement.Value = tuple.Item2;
				}
			}
		}

		/// <summary>
		/// A null interface yields an empty list. Networks are kept only when connectable,
		/// infrastructure-type, not using WPA or RSNA auth, and with a non-empty SSID. An empty
		/// ssid keeps all of them; otherwise the SSID match ignores case under the current culture.
		/// Distinct then keeps the first entry per SSID, comparing case-sensitively.
		/// </summary>
		public static List<WlanAvailableNetwork> GetAvailableNetworks(WlanInterface wlan, string ssid = "")
		{
			return ((wlan?.GetAvailableNetworkList(WlanGetAvailableNetworkFlags.IncludeAllManualHiddenProfiles) ?? Array.Empty<WlanAvailableNetwork>()).Where(delegate (WlanAvailableNetwork network)
			{
				return network.networkConnectable && network.dot11BssType.Equals(Dot11BssType.Infrastructure) && !network.dot11DefaultAuthAlgorithm.Equals(Dot11AuthAlgorithm.WPA) && !network.dot11DefaultAuthAlgorithm.Equals(Dot11AuthAlgorithm.RSNA) && !string.IsNullOrEmpty(network.dot11Ssid.ToString()) && (string.IsNullOrEmpty(ssid) || network.dot11Ssid.ToString().Equals(ssid, StringComparison.CurrentCultureIgnoreCase));
			}).ToList<WlanAvailableNetwork>().Distinct(new WirelessHelper.WlanAvailableNetworkComparer())
				.ToList<WlanAvailableNetwork>()) ?? new List<WlanAvailableNetwork>();
		}

		public static bool IsWifiAlreadyConnected(WlanInterface wlanInterface)
		{
			return wlanInterface != null && wlanInterface.InterfaceState == WlanInterfaceState.Connected;
		}

		/// <summary>
		/// An empty instance picks the first interface from the dictionary's values; otherwise the
		/// instance string is used as the lookup key.
		/// </summary>
		public static WlanInterface? GetSelectedInterface(string instance, IInstanceDictionary<WlanInterface> wlanInterfaces)
		{
			if (string.IsNullOrEmpty(instance))
			{
				return wlanInterfaces.Values.FirstOrDefault<WlanInterface>();
			}

			return wlanInterfaces[instance];
		}

		/// <summary>
		/// Equality and hash both use the SSID text, so Distinct groups networks consistently by
		/// name alone.
		/// </summary>
		public class WlanAvailableNetworkComparer : IEqualityComparer<WlanAvailableNetwork>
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
}
