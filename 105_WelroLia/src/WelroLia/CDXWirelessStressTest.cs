/*
 * Runs a wireless stress diagnostic on one WLAN interface as a tool plugin, and carries a fixed
 * table of interface texts per locale. ExExecute picks the interface named by the instance,
 * records whether it is connected, runs the diagnostic's PreFlight and then awaits PauseExecution.
 * During that pause StartPingProcess lowers the Wi-Fi interface metric below the best Ethernet
 * one, disables a connected Ethernet adapter, writes the chosen SSID, password and an IP address
 * into the shared data context, and calls ContinueExecution. The diagnostic's Execute then runs,
 * its progress is scaled for the view through OnUpdateViewModel, and ReturnInitialState undoes the
 * network changes using the fields StartPingProcess filled. FinishTest and CancelTest also call
 * ContinueExecution, and network polling is turned off for the whole run and turned back on in the
 * finally block.
 */
using System;
using System.Diagnostics;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Management;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using App.WifiSetup;
using IXVEVO.Vision.Utils.CDXClientInterface.Api;
using IXVEVO.Vision.Utils.CDXClientInterface.Api.Diagnostics;
using IXVEVO.Vision.Utils.CDXClientInterface.Api.Interfaces;
using IXVEVO.Vision.Utils.CDXClientInterface.Utilities;
using Microsoft.JSInterop;
using ToolFrameworkPackage;
using static ToolFrameworkPackage.CDXDeviceIdMapper;
using ToolFrameworkPackage.ManagedWifi;
using ToolFrameworkPackage.NativeWifi;
using static ToolFrameworkPackage.NativeWifi.WlanClient;
using WelroLia.Helper;
using WelroLia.Models;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace WelroLia;

/// <summary>
/// Represents the Wireless ping stress test plugin.
/// </summary>
/// <seealso cref="ToolFrameworkPackage.ThinCDXWrapper{WelroLia.Views.WirelessStressTestView}" />
#pragma warning disable CA1416
public class CDXWirelessStressTest : ThinCDXWrapper<Views.WirelessStressTestView>
{
    /// <summary>
    /// Contains all wireless interfaces.
    /// </summary>
    readonly HardwareData<WlanInterface> _wlaninterfaces;

    /// <summary>
    /// Network Devices.
    /// </summary>
    readonly HardwareData<NetworkDevice> _networkDevices;

    /// <summary>
    /// The network interface reader.
    /// </summary>
    readonly NetInterfaceReader _powerShellService;

    /// <summary>
    /// The wireless stress diagnostic
    /// </summary>
    readonly NicWirelessStressDiagnostic _diagnostic;

    /// <summary>
    /// The event context
    /// </summary>
    public readonly CDXExecutionEventContext _eventContext;

    /// <summary>
    /// Interface record that PrioritizeWifiInterface took from its snapshot before it changed the
    /// Wi-Fi metric, so it still holds the original InterfaceIndex and InterfaceMetric that
    /// ReturnInitialState writes back. It is null whenever PrioritizeWifiInterface returned null,
    /// and ReturnInitialState then skips the metric reset. StartPingProcess assigns it; nothing
    /// else in this class writes it.
    /// </summary>
    private InterfaceDetails? _previousWifiInterface;
    /// <summary>
    /// Set by StartPingProcess from GetEthernetInterface, so it is true only when a connected
    /// Ethernet interface was found and DisableInterface was called for its alias.
    /// ReturnInitialState re-enables an adapter and waits only when this is true, which leaves
    /// alone any adapter this class did not disable.
    /// </summary>
    private bool _wasEthernetConnected = false;
    /// <summary>
    /// Ethernet interface that GetEthernetInterface chose and disabled; its InterfaceAlias is the
    /// NetConnectionID that RenewIPConnection later matches. When no interface was found it holds
    /// an empty InterfaceDetails while _wasEthernetConnected is false, so ReturnInitialState never
    /// reads its alias in that case.
    /// </summary>
    private InterfaceDetails? _ethernetIPInterface;

    /// <summary>
    /// Value will signify if we are currently connected to wifi and if we should reconnect after restoring connections
    /// </summary>
    private bool _isConnectedToWifi = false;

    /// <summary>
    /// Password handed to StartPingProcess. It is written into the shared data as WifiCode for the
    /// diagnostic and passed to Connect again by ReturnInitialState when the interface was
    /// connected at the start of the run.
    /// </summary>
    private string? _wifiPassword;    
    /// <summary>
    /// SSID handed to StartPingProcess. Its Ssid becomes WifiName in the shared data and is the
    /// network ReturnInitialState reconnects to when _isConnectedToWifi is true.
    /// </summary>
    private SSID? _selectedSSID;
    /// <summary>
    /// Backing field of SelectedInterface; assignments that go through the property raise
    /// SelectedInterfaceChanged, while writing this field directly would skip the event.
    /// </summary>
    private WlanInterface? _selectedInterface;
    /// <summary>
    /// Created anew by every ExExecute run before the pause and passed to the diagnostic's Execute.
    /// StartPingProcess writes the connection details into its SharedData, so StartPingProcess
    /// depends on ExExecute having created it first.
    /// </summary>
    private CDXNicWirelessStressExecutionDataContext? _dataContext;

    /// <summary>
    /// The instance
    /// </summary>
    private string _instance = string.Empty;
    
    /// <summary>
    /// Raises OnUpdateViewModel event
    /// </summary>
    public event EventHandler<UpdateWirelessViewModelEventArgs>? OnUpdateViewModel;

    /// <summary>
    /// Raises SelectedInterfaceChanged event
    /// </summary>
    public event EventHandler? SelectedInterfaceChanged;

    /// <summary>
    /// Selected WlanInterface
    /// </summary>
    public WlanInterface? SelectedInterface
    {
        // Returns the backing field as it stands; no interface lookup happens on read.
        get
        {
            return _selectedInterface;
        }
        // Setting raises SelectedInterfaceChanged only when the value changes. ExExecute assigns
        // this property on every run, so listeners are told only when the chosen interface differs
        // from the one already held.
        set
        {
            // The == operator is reference equality for WlanInterface unless that type overloads
            // it; an equal value returns here before the field or the event is touched.
            if (_selectedInterface == value)
            {
                return;
            }

            // The field is updated before the event is raised, so a handler that reads
            // SelectedInterface sees the new interface.
            _selectedInterface = value;
            // EventArgs.Empty carries no data, so handlers must read SelectedInterface to learn
            // which interface was chosen; a null-conditional invoke makes the raise a no-op when
            // nobody is subscribed.
            SelectedInterfaceChanged?.Invoke(this, EventArgs.Empty);
        }
    }
    
    /// <summary>
    /// The identifier
    /// </summary>
    private readonly Guid id;

    /// <summary>
    /// Get the guid
    /// </summary>
    public override Guid Id
    {
        // Returns the Guid resolved once in the constructor from the tool's Guid registry; it does
        // not change afterwards.
        get
        {
            return id;
        }
    }

    #region Localization

    /// <summary>
    /// The invariant content
    /// </summary>
    LocalizedContent? invariant;

    /// <summary>
    /// The localized content
    /// </summary>
    LocalizedContent? localized;

    /// <summary>
    /// Provides access to language agnostic content
    /// </summary>
    public LocalizedContent Invariant
    {
        // Created on first read and reused for the lifetime of this plugin instance.
        get
        {
            // The parameterless LocalizedContent constructor uses NeutralLocalizeContext, so every
            // text read through Invariant comes from the en-us table whatever language the user
            // has chosen.
            return this.invariant ??= new LocalizedContent();
        }
    }

    /// <summary>
    /// Provides access to localized content
    /// </summary>
    public LocalizedContent Localized
    {
        // Also created lazily on first read and then reused.
        get
        {
            // Wraps the base class Localize context; each text property reads that context's
            // Language at the moment it is called, so the texts follow a language change made
            // after this object was created.
            return this.localized ??= new LocalizedContent(base.Localize);
        }
    }

    /// <summary>
    /// Defines a list of supported languages. Key = Base Language, Value = Secondary Language
    /// </summary>
    public static readonly Dictionary<string, KeyValuePair<string, string>> SupportedLanguages = new Dictionary<string, KeyValuePair<string, string>>()
    {
                { "en", new KeyValuePair<string, string>("en", "en-us") },
                { "de", new KeyValuePair<string, string>("de", "de-de") },
                { "es", new KeyValuePair<string, string>("es", "es-es") },
                { "fr", new KeyValuePair<string, string>("fr", "fr-fr") },
                { "it", new KeyValuePair<string, string>("it", "it-it") },
                { "jp", new KeyValuePair<string, string>("jp", "ja-jp") },
                { "ja", new KeyValuePair<string, string>("ja", "ja-jp") },

                { "bg", new KeyValuePair<string, string>("bg", "bg-bg") },
                { "cs", new KeyValuePair<string, string>("cs", "cs-cz") },
                { "da", new KeyValuePair<string, string>("da", "da-dk") },
                { "nl", new KeyValuePair<string, string>("nl", "nl-nl") },
                { "et", new KeyValuePair<string, string>("et", "et-ee") },
                { "fi", new KeyValuePair<string, string>("fi", "fi-fi") },
                { "el", new KeyValuePair<string, string>("el", "el-gr") },
                { "hu", new KeyValuePair<string, string>("hu", "hu-hu") },
                { "kk", new KeyValuePair<string, string>("kk", "kk-kz") },
                { "ko", new KeyValuePair<string, string>("ko", "ko-kr") },
                { "lv", new KeyValuePair<string, string>("lv", "lv-lv") },
                { "lt", new KeyValuePair<string, string>("lt", "lt-lt") },
                { "nb", new KeyValuePair<string, string>("no", "nb-no") },
                { "no", new KeyValuePair<string, string>("no", "nb-no") },
                { "pb", new KeyValuePair<string, string>("pb", "pt-br") },
                { "pt-br", new KeyValuePair<string, string>("pb", "pt-br") },
                { "xb", new KeyValuePair<string, string>("pb", "pt-br") },
                { "ro", new KeyValuePair<string, string>("ro", "ro-ro") },
                { "zh", new KeyValuePair<string, string>("cn", "zh-cn") },
                { "cn", new KeyValuePair<string, string>("cn", "zh-cn") },
                { "zh-cn", new KeyValuePair<string, string>("cn", "zh-cn") },
                { "tw", new KeyValuePair<string, string>("tw", "zh-tw") },
                { "ru", new KeyValuePair<string, string>("ru", "ru-ru") },
                { "pl", new KeyValuePair<string, string>("pl", "pl-pl") },
                { "sk", new KeyValuePair<string, string>("sk", "sk-sk") },
                { "sv", new KeyValuePair<string, string>("sv", "sv-se") },
                { "tr", new KeyValuePair<string, string>("tr", "tr-tr") },
                { "sr", new KeyValuePair<string, string>("sr", "sr-latn-rs") },
                { "sl", new KeyValuePair<string, string>("sl", "sl-si") },
                { "uk", new KeyValuePair<string, string>("ua", "uk-ua") },
                { "ua", new KeyValuePair<string, string>("ua", "uk-ua") },
                { "sr-cyrl", new KeyValuePair<string, string>("sr-cyrl", "sr-cyrl-rs") },
                { "sr-latin", new KeyValuePair<string, string>("sr-latin", "sr-latn-rs") },
                { "ar", new KeyValuePair<string, string>("ar", "ar-sa") },
                { "ca", new KeyValuePair<string, string>("ca", "ca-es") },
                { "eu", new KeyValuePair<string, string>("eu", "eu-es") },
                { "gl", new KeyValuePair<string, string>("gl", "gl-es") },
                { "he", new KeyValuePair<string, string>("he", "he-il") },
                { "id", new KeyValuePair<string, string>("id", "id-id") },
                { "iw", new KeyValuePair<string, string>("iw", "he-il") },
                { "vi", new KeyValuePair<string, string>("vi", "vi-vn") },
                { "ms", new KeyValuePair<string, string>("ms", "ms-my") },
                { "th", new KeyValuePair<string, string>("th", "th-th") },
                { "hi", new KeyValuePair<string, string>("hi", "hi-in") },
    };

    /// <summary>
    /// Returns the best match language for the given locale
    /// </summary>
    /// <param name="requestedLanguage">Used when the full locale is not found.</param>
    /// <param name="defaultLanguage">Matched against the multi-part language keys.</param>
    /// <param name="fullLocale">The computer's current culture</param>
    /// <returns>A full locale code (ex: "en-us")</returns>
    /// <remarks>
    /// Only languages declared in the SupportedLanguages Dictionary will be returned
    /// Fallback Language always falls to English.
    /// </remarks>
    private static string GetSupportedLanguage(string requestedLanguage, string defaultLanguage, string fullLocale)
    {
        // Starts from the en-us entry so a culture that matches none of the checks below still
        // gets a supported locale. Example: a culture whose two-letter code is "hr" and whose name
        // is "hr-HR" matches no key of SupportedLanguages and ends with "en-us".
        KeyValuePair<string, string> language = new KeyValuePair<string, string>("en", SupportedLanguages["en"].Value);


        // First pass looks only at the multi-part keys, those of three or more characters such as
        // "pt-br", "zh-cn", "sr-cyrl" and "sr-latin", and returns on the first one that
        // defaultLanguage starts with, before any of the exact-key checks below run.
        foreach (KeyValuePair<string, KeyValuePair<string, string>> kvP in SupportedLanguages)
        {
            // defaultLanguage arrives from GetDefaultLanguage as the lowercased English culture
            // name with spaces removed; for a de-DE culture that is "german(germany)", which
            // starts with none of these keys, so the loop falls through. StartsWith with a single
            // string argument compares with the current culture's rules.
            if ((kvP.Key.Length >= 3) && (defaultLanguage.StartsWith(kvP.Key)))
            {
                // Returns the full locale of the pair, the second item of the stored value, not
                // the dictionary key.
                return kvP.Value.Value;
            }
        }

        // Dictionary lookups use the default case-sensitive comparer, so a culture name such as
        // "de-DE" is not a key and the code falls to the two-letter code "de", giving "de-de". A
        // "pt-BR" culture likewise misses "pt-br" here and, since "pt" is not a key either, ends
        // with "en-us".
        if (SupportedLanguages.ContainsKey(fullLocale))
        {
            // An exact culture-name key wins over the two-letter code when both exist.
            language = SupportedLanguages[fullLocale];
        }
        else if (SupportedLanguages.ContainsKey(requestedLanguage))
        {
            // Two-letter fallback. Some keys map to a pair whose first item differs from the key,
            // for example "nb" to ("no", "nb-no"), but only the second item is returned, so "nb"
            // yields "nb-no".
            language = SupportedLanguages[requestedLanguage];
        }

        // Always a full locale from SupportedLanguages, never an empty string, because every
        // stored value is non-empty.
        return language.Value;
    }

    /// <summary>
    /// The default language
    /// </summary>
    static string? defaultLanguage;

    /// <summary>
    /// Gets computer's culture/language
    /// </summary>
    /// <returns>A full locale code (ex: "en-us")</returns>
    /// <remarks>
    /// Supported by this tool's CDX if returns any value in "SupportedLanguages", otherwise it will fallback to English
    /// </remarks>
    static string GetDefaultLanguage()
    {
        // Computed on the first call and cached in the static field for all later calls in the
        // process. GetSupportedLanguage never returns an empty string, so the cache is never
        // recomputed, even if the current culture changes afterwards.
        if (string.IsNullOrEmpty(defaultLanguage))
        {
            // Two-letter ISO code, for example "de" for a de-DE culture; it is the last fallback
            // in GetSupportedLanguage.
            string requestedLocale = CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
            // English culture name lowercased with invariant rules and with spaces removed, for
            // example "German (Germany)" becomes "german(germany)"; GetSupportedLanguage matches
            // it only against prefixes that are multi-part keys.
            string defaultLocale = CultureInfo.CurrentCulture.EnglishName.ToLowerInvariant().Replace(" ", "");
            // Culture name such as "de-DE", tried as an exact key before the two-letter code.
            string fullLocale = CultureInfo.CurrentCulture.Name;

            // Trace for de-DE: no multi-part key prefixes "german(germany)", "de-DE" is not a key,
            // "de" is, so the cached value becomes "de-de".
            defaultLanguage = GetSupportedLanguage(requestedLocale, defaultLocale, fullLocale);
        }

        // Returns the cached locale; later changes to CultureInfo.CurrentCulture do not reach it.
        return defaultLanguage;
    }

    /// <summary>
    /// Gets the requested language.
    /// </summary>
    /// <param name="localize">The localize.</param>
    /// <returns>requestedLanguage.</returns>
    private static string GetRequestedLanguage(ILocalizeContext localize)
    {
        // Default when no stored pair carries the context's language, for example a language
        // string in a case that differs from the table's, such as "ja-JP".
        string requestedLanguage = "en";

        // Enumerates the pairs stored as values, not the dictionary keys, so the result is the
        // pair's first item: "nb-no" gives "no" and "pt-br" gives "pb". Several entries share one
        // locale, such as ("jp", "ja-jp") and ("ja", "ja-jp"), and which first item is returned
        // depends on which pair the enumeration reaches first.
        foreach (KeyValuePair<string, string> kv in SupportedLanguages.Values)
        {
            // Exact, case-sensitive string equality against the full locale reported by the
            // context; the context's Language is read again on every iteration.
            if (kv.Value == localize.Language)
            {
                // Keeps the short code of the first matching pair; the break below stops the
                // search so later pairs with the same locale are ignored.
                requestedLanguage = kv.Key;
                break;
            }
        }

        // Either the matched short code or "en".
        return requestedLanguage;
    }

    /// <summary>
    /// Localized content for this plug-in
    /// </summary>
    public class LocalizedContent
    {
        /// <summary>
        /// Gets or sets the localize.
        /// </summary>
        /// <value>The localize.</value>
        ILocalizeContext Localize { get; set; }

        /// <summary>
        /// The content
        /// </summary>
        readonly Dictionary<string, Dictionary<string, string>> content = new Dictionary<string, Dictionary<string, string>>
                                                                                {
                                                                                    { "en-us", new Dictionary<string, string>
                                                                                                {
                                                                                                { "Cancel", "Cancel" },
                                                                                                { "Connect", "Connect" },
                                                                                                { "Description", "You need to be connected while running this test." },
                                                                                                {
                                                                                                    "HpConnectionOptimizerDetection",
                                                                                                    "Checking if the HP Connection Optimizer is installed."
                                                                                                },
                                                                                                {
                                                                                                    "HpConnectionOptimizerDetectionInProgress",
                                                                                                    "Detecting if the HP Connection Optimizer is installed."
                                                                                                },
                                                                                                {
                                                                                                    "HpConnectionOptimizerInstallationInProgress",
                                                                                                    "Installing HP Connection Optimizer."
                                                                                                },
                                                                                                {
                                                                                                    "HpConnectionOptimizerQuestion",
                                                                                                    "The HP Connection Optimizer (HPCO) is not detected on the system. The HPCO is HP’s driver and application suite helping improve wireless connectivity. For repair of wireless concerns, we need to install the application before testing. Do you agree to install the HPCO?"
                                                                                                },
                                                                                                { "Instructions", "Instructions" },
                                                                                                {
                                                                                                    "NetworkingDriversDetection",
                                                                                                    "Checking if the networking drivers are installed."
                                                                                                },
                                                                                                {
                                                                                                    "NetworkingDriversDetectionInProgress",
                                                                                                    "Detecting if the networking drivers are installed."
                                                                                                },
                                                                                                {
                                                                                                    "NetworkingDriversInstallationInProgress",
                                                                                                    "Installing networking drivers."
                                                                                                },
                                                                                                {
                                                                                                    "NetworkingDriversQuestion",
                                                                                                    "The networking drivers are not detected on the system. The networking drivers are HP’s Intel driver package that includes updates to the networking technology and HP feature management package. For repair of wireless connectivity concerns, we need to install the networking driver package before testing. Do you agree to install the networking drivers?"
                                                                                                },
                                                                                                { "NetworkName", "Network Name" },
                                                                                                { "Open", "Open" },
                                                                                                { "RssiRange", "RSSI Range" },
                                                                                                { "Secured", "Secured" },
                                                                                                { "SignalStrength", "Signal Strength" },
                                                                                                { "ToolName", "Wireless Stress Test" },
                                                                                                {
                                                                                                    "WirelessPingInProgress",
                                                                                                    "This test will be complete when you hear three consecutive tones."
                                                                                                },
                                                                                                { "ConnectToInternet", "Connect to the Internet" },
                                                                                                { "No", "No" },
                                                                                                { "Ok", "Ok" },
                                                                                                { "Yes", "Yes" },
                                                                                                { "TestCancelledByUser", "Test Cancelled By User" },
                                                                                                {
                                                                                                    "NetworkingDriversReboot",
                                                                                                    "The system will reboot at the completion of the installations. Do you agree to reboot the system?"
                                                                                                },
                                                                                                { "Agree", "Agree" },
                                                                                                { "Disagree", "Disagree" },
                                                                                                { "DoNotShutDownApplication", "Do not shut down the application." },
                                                                                                { "DoNotShutDownComputer", "Do not shut down the computer." },
                                                                                                { "Run", "Run" },
                                                                                                { "TakeMinutes", "The process takes up to 5 minutes." },

                                                                                                { "NetworkingDriversRestart","Restart your computer to finish installation of the Networking Drivers."},
                                                                                                { "Refresh", "Refresh" },
																								{"AudioDriverTest", "AUDIO DRIVER" },
                                                                                                {"Desc2", "This test will check if the audio drivers are installed" },
                                                                                                {"NetworkingDriverTest", "NETWORKING DRIVERS TEST" },
                                                                                                {"VideoDriverTest", "VIDEO DRIVER" },
                                                                                                {"WebcamDriverTest", "WEBCAM DRIVERS" },
                                                                                                {"NoSSIDs", "No WiFi networks are available. Please contact your administrator and provide the troubleshooting code" },
                                                                                                {"Pinging", "Pinging…" },
                                                                                                {"LocationServicesDisabledInfoText", "Location Services are disabled on your computer. While not required to connect to your wireless network, this can increase the amount of time it takes to connect to your network. To optimize your connectivity experience, please enable Location Services in your computer settings" },
                                                                                                {"LocationServicesOpenInfoLink", "Open Location Services" },
                                                                                                {"EnterCred", "Enter Credentials" },
                                                                                                { "ConnectionFailedMessage", "The selected Wi-Fi network could not be connected" },
                                                                                                { "Next", "Next" }
                                                                                                }
                                                                                    },
                                                                                    { "fr-fr", new Dictionary<string, string>
                                                                                                {
                                                                                                { "Cancel", "Annuler" },
                                                                                                { "Connect", "Se connecter" },
                                                                                                { "Description", "Vous devez être connecté lors de l’exécution du test." },
                                                                                                {
                                                                                                    "HpConnectionOptimizerDetection",
                                                                                                    "Vérification de l’installation du HP Connection Optimizer."
                                                                                                },
                                                                                                {
                                                                                                    "HpConnectionOptimizerDetectionInProgress",
                                                                                                    "Vérification de l’installation du HP Connection Optimizer."
                                                                                                },
                                                                                                {
                                                                                                    "HpConnectionOptimizerInstallationInProgress",
                                                                                                    "Installation du HP Connection Optimizer."
                                                                                                },
																								
																								{
                                                                                                    "HpConnectionOptimizerQuestion",
                                                                                                    "Le HP Connection Optimizer (HPCO) n’est pas détecté sur le système. Le HPCO est la suite d’applications et de logiciels HP pour l’amélioration de la connectivité sans fil. Pour résoudre les problèmes liés aux connexions sans fil, nous devons procéder à l’installation de l’application avant d’effectuer les tests. Acceptez-vous d’installer HPCO ?"
                                                                                                },
                                                                                                { "Instructions", "Instructions" },
                                                                                                {
                                                                                                    "NetworkingDriversDetection",
                                                                                                    "Vérification de l’installation des pilotes réseaux."
                                                                                                },
                                                                                                {
                                                                                                    "NetworkingDriversDetectionInProgress",
                                                                                                    "Vérification de l’installation des pilotes réseaux."
                                                                                                },
                                                                                                {
                                                                                                    "NetworkingDriversInstallationInProgress",
                                                                                                    "Installation des pilotes réseau."
                                                                                                },
                                                                                                {
                                                                                                    "NetworkingDriversQuestion",
                                                                                                    "Les pilotes réseaux ne sont pas détectés sur le système. Les pilotes réseaux sont le pilote Intel de HP comprenant des mises à jour de technologie des réseaux et une suite de gestion des fonctionnalités HP. Pour résoudre les problèmes liés à la connectivité sans fil, nous devons procéder à l’installation des pilotes réseaux avant d’effectuer les tests. Acceptez-vous d’installer le pilote réseau ?"
                                                                                                },
                                                                                                { "NetworkName", "Nom du réseau" },
                                                                                                { "Open", "Ouvert" },
                                                                                                { "RssiRange", "Plage RSSI" },
                                                                                                { "Secured", "Sécurisé" },
                                                                                                { "SignalStrength", "Intensité du signal" },
                                                                                                { "ToolName", "TEST DE CONTRAINTE SANS FIL" },
                                                                                                {
                                                                                                    "WirelessPingInProgress",
                                                                                                    "Ce test sera terminé lorsque vous entendrez trois tonalités consécutives."
                                                                                                },
                                                                                                {
                                                                                                    "ConnectToInternet", "Connectez-vous à Internet"
                                                                                                },
                                                                                                { "No", "Non" },
                                                                                                { "Ok", "Ok" },
                                                                                                { "Yes", "Oui" },
                                                                                                {
                                                                                                    "TestCancelledByUser", "Test annulé par l’utilisateur"
                                                                                                },
                                                                                                {
                                                                                                    "NetworkingDriversReboot",
                                                                                                    "Le système redémarre à la fin des installations. Acceptez-vous de redémarrer le système ?"
                                                                                                },
                                                                                                { "Agree", "D’accord" },
                                                                                                { "Disagree", "Pas d’accord" },
                                                                                                {
                                                                                                    "DoNotShutDownApplication",
                                                                                                    "Ne fermez pas l’application."
                                                                                                },
                                                                                                {
                                                                                                    "DoNotShutDownComputer",
                                                                                                    "Ne fermez pas l’ordinateur."
                                                                                                },
                                                                                                { "Run", "Exécuter" },
                                                                                                {
                                                                                                    "TakeMinutes",
                                                                                                    "Le processus dure jusqu’à 5 minutes."
                                                                                                },
                                                                                                {
                                                                                                    "NetworkingDriversRestart", "Redémarrez votre ordinateur pour terminer l’installation des pilotes réseaux."
                                                                                                },
                                                                                                { "Refresh", "Actualiser" },
																								{"AudioDriverTest", "PILOTE AUDIO" },
                                                                                                {"Desc2", "Ce test vérifie si les pilotes audio sont installés" },
                                                                                                {"NetworkingDriverTest", "TEST DRIVER RÉSEAUX" },
                                                                                                {"VideoDriverTest", "PILOTE VIDÉO" },
                                                                                                {"WebcamDriverTest", "PILOTES POUR WEBCAM" },
                                                                                                {"NoSSIDs", "Aucun réseau WiFi n'est disponible. Veuillez contacter votre administrateur aves le code." },
                                                                                                {"Pinging", "Connexion..." },
                                                                                                {"LocationServicesDisabledInfoText", "Les services de localisation sont désactivés sur votre ordinateur. Bien que cela ne soit pas nécessaire pour votre réseau sans fil,, cela peut augmenter le temps d'attente pour le raccordement à votre réseau. Pour optimiser votre connectivité, nous vous recommandons d'activer les services de localisation dans les paramètres de votre ordinateur" },
                                                                                                {"LocationServicesOpenInfoLink", "" },
                                                                                                {"EnterCred", "Entrez les informations d'identification" },
                                                                                                { "ConnectionFailedMessage", "Le réseau Wi-Fi sélectionné n'a pas pu être connecté" },
                                                                                                { "Next", "Suivant" }
                                                                                                }
                                                                                    },
                                                                                    { "it-it", new Dictionary<string, string>
                                                                                                {
                                                                                                { "Cancel", "Annulla" },
                                                                                                { "Connect", "Connetti" },
                                                                                                { "Description", "È necessario essere connessi mentre si esegue questo test." },
                                                                                                {
                                                                                                    "HpConnectionOptimizerDetection",
                                                                                                    "Controllo se HP Connection Optimizer è installato."
                                                                                                },
                                                                                                {
                                                                                                    "HpConnectionOptimizerDetectionInProgress",
                                                                                                    "Rilevazione se HP Connection Optimizer è installato."
                                                                                                },
                                                                                                {
                                                                                                    "HpConnectionOptimizerInstallationInProgress",
                                                                                                    "Installazione di HP Connection Optimizer."
                                                                                                },
                                                                                                {
                                                                                                    "HpConnectionOptimizerQuestion",
                                                                                                    "Il sistema non rileva la presenza di HP Connection Optimizer (HPCO). HPCO è la raccolta di driver e applicazioni HP che migliora la connettività wireless. Per la riparazione di problemi relativi alla connettività wireless, è necessario installare l'applicazione prima di procedere con i test. Desideri installare HPCO?"
                                                                                                },
                                                                                                {
                                                                                                    "Instructions", "Istruzioni"
                                                                                                },
                                                                                                {
                                                                                                    "NetworkingDriversDetection",
                                                                                                    "Controllo se i driver di rete sono installati."
                                                                                                },
                                                                                                {
                                                                                                    "NetworkingDriversDetectionInProgress",
                                                                                                    "Rilevazione se i driver di rete sono installati."
                                                                                                },
                                                                                                {
                                                                                                    "NetworkingDriversInstallationInProgress",
                                                                                                    "Installazione dei driver di rete."
                                                                                                },
                                                                                                {
                                                                                                    "NetworkingDriversQuestion",
                                                                                                    "I driver di rete non sono rilevati sul sistema. I driver di rete sono la suite di driver Intel inclusa nelle pubblicazioni per la tecnologia di rete e la suite di gestione delle funzioni HP. Per la riparazione di problemi relativi alla connettività wireless, è necessario installare i driver di rete prima di procedere con i test. Desideri installare i driver di rete?"
                                                                                                },
                                                                                                {
                                                                                                    "NetworkName", "Nome di rete"
                                                                                                },
                                                                                                { "Open", "Aperta" },
                                                                                                {
                                                                                                    "RssiRange", "Intervallo RSSI"
                                                                                                },
                                                                                                { "Secured", "Protetta" },
                                                                                                { "SignalStrength", "Intensità segnale" },
                                                                                                { "ToolName", "TEST STRESS WIRELESS" },
                                                                                                {
                                                                                                    "WirelessPingInProgress",
                                                                                                    "Questo test terminerà quando si sentiranno tre toni consecutivi."
                                                                                                },
                                                                                                {
                                                                                                    "ConnectToInternet",
                                                                                                    "Connetti a Internet"
                                                                                                },
                                                                                                { "No", "No" },
                                                                                                { "Ok", "Ok" },
                                                                                                { "Yes", "Sì" },
                                                                                                {
                                                                                                    "TestCancelledByUser",
                                                                                                    "Test cancellato dall'utente"
                                                                                                },
                                                                                                {
                                                                                                    "NetworkingDriversReboot",
                                                                                                    "Il sistema si riavvia al termine delle installazioni. Desideri riavviare il sistema?"
                                                                                                },
                                                                                                { "Agree", "Accetto" },
                                                                                                { "Disagree", "Non accetto" },
                                                                                                {
                                                                                                    "DoNotShutDownApplication",
                                                                                                    "Non chiudere l’applicazione."
                                                                                                },
                                                                                                {
                                                                                                    "DoNotShutDownComputer",
                                                                                                    "Non spegnere il computer."
                                                                                                },
                                                                                                { "Run", "Esegui" },
                                                                                                {
                                                                                                    "TakeMinutes",
                                                                                                    "Il processo dura fino a 5 minuti."
                                                                                                },
                                                                                                {
                                                                                                    "NetworkingDriversRestart", "Per completare l'installazione dei driver di rete, riavviare il computer."
                                                                                                },
                                                                                                { "Refresh", "Aggiorna" },
																								{"AudioDriverTest", "DRIVER AUDIO" },
                                                                                                {"Desc2", "Questo test verificherà se i driver audio sono installati" },
                                                                                                {"NetworkingDriverTest", "TEST DRIVER DI RETE" },
                                                                                                {"VideoDriverTest", "DRIVER VIDEO" },
                                                                                                {"WebcamDriverTest", "DRIVER WEBCAM" },
                                                                                                {"NoSSIDs", "Nessuna rete Wi-Fi è disponibile. Si prega di contattare l'amministratore e fornire il codice" },
                                                                                                {"Pinging", "In corso..." },
                                                                                                {"LocationServicesDisabledInfoText", "I servizi di localizzazione sono disabilitati sul tuo computer. Anche se non è necessario connettersi alla tua rete wireless, ciò può aumentare il tempo necessario per connettersi alla tua rete. Per ottimizzare la tua esperienza di connettività, abilita i servizi di localizzazione nelle impostazioni del tuo computer." },
                                                                                                {"LocationServicesOpenInfoLink", "Sì" },
                                                                                                {"EnterCred", "Inserisci credenziali" },
                                                                                                { "ConnectionFailedMessage", "Impossibile connettersi alla rete Wi-Fi selezionata" },
                                                                                                {"Next", "Avanti" }
                                                                                                }
                                                                                    },
                                                                                    { "de-de", new Dictionary<string, string>
                                                                                                {
                                                                                                { "Cancel", "Abbrechen" },
                                                                                                { "Connect", "Verbinden" },
                                                                                                {
                                                                                                    "Description",
                                                                                                    "Sie müssen während dieses Tests verbunden sein."
                                                                                                },
                                                                                                {
                                                                                                    "HpConnectionOptimizerDetection",
                                                                                                    "Prüfen, ob der HP Connection Optimizer installiert ist."
                                                                                                },
                                                                                                {
                                                                                                    "HpConnectionOptimizerDetectionInProgress",
                                                                                                    "Erkennen, ob der HP Connection Optimizer installiert ist."
                                                                                                },
                                                                                                {
                                                                                                    "HpConnectionOptimizerInstallationInProgress",
                                                                                                    "HP Connection Optimizer wird installiert."
                                                                                                },
                                                                                                {
                                                                                                    "HpConnectionOptimizerQuestion",
                                                                                                    "Der HP Connection Optimizer (HPCO) wurde auf dem System nicht erkannt. HPCO ist die Treiber- und Anwendungspaket-Suite von HP und soll die drahtlose Kommunikation verbessern. Um Probleme bezüglich der drahtlosen Kommunikation zu beheben, sollten Sie die Anwendung vor dem Testen installieren. Stimmen Sie der Installation des HPCO zu?"
                                                                                                },
                                                                                                { "Instructions", "Anweisungen" },
                                                                                                {
                                                                                                    "NetworkingDriversDetection",
                                                                                                    "Prüfen, ob Netzwerktreiber installiert sind."
                                                                                                },
                                                                                                {
                                                                                                    "NetworkingDriversDetectionInProgress",
                                                                                                    "Erkennen, ob Netzwerktreiber installiert sind."
                                                                                                },
                                                                                                {
                                                                                                    "NetworkingDriversInstallationInProgress",
                                                                                                    "Netzwerktreiber werden installiert."
                                                                                                },
                                                                                                {
                                                                                                    "NetworkingDriversQuestion",
                                                                                                    "Die Netzwerktreiber wurden auf dem System nicht erkannt. Netzwerktreiber sind der HP Treiberpaketsatz von Intel mit Technologieaktualisierungen für die Netzwerktechnologie und dem HP Funktionsverwaltungspaket. Um Probleme bezüglich der drahtlosen Kommunikation zu beheben, sollten Sie das Netzwerktreiberpaket vor dem Testen installieren. Stimmen Sie der Installation der Netzwerktreiber zu?"
                                                                                                },
                                                                                                { "NetworkName", "Netzwerkname" },
                                                                                                { "Open", "Offen" },
                                                                                                { "RssiRange", "RSSI-Bereich" },
                                                                                                { "Secured", "Gesichert" },
                                                                                                { "SignalStrength", "Signalstärke" },
                                                                                                { "ToolName", "DRAHTLOSER STRESSTEST" },
                                                                                                {
                                                                                                    "WirelessPingInProgress",
                                                                                                    "Der Test ist abgeschlossen, wenn Sie drei aufeinanderfolgende Töne hören."
                                                                                                },
                                                                                                { "ConnectToInternet", "Mit Internet verbinden" },
                                                                                                { "No", "Nein" },
                                                                                                { "Ok", "Ok" },
                                                                                                { "Yes", "Ja" },
                                                                                                { "TestCancelledByUser", "Test vom Benutzer abgebrochen" },
                                                                                                {
                                                                                                    "NetworkingDriversReboot",
                                                                                                    "Das System wird am Ende der Installation neu gestartet. Stimmen Sie dem System-Neustart zu?"
                                                                                                },
                                                                                                { "Agree", "Einverstanden" },
                                                                                                { "Disagree", "Nicht einverstanden" },
                                                                                                {
                                                                                                    "DoNotShutDownApplication",
                                                                                                    "Schließen Sie die Anwendung nicht."
                                                                                                },
                                                                                                {
                                                                                                    "DoNotShutDownComputer",
                                                                                                    "Fahren Sie den Computer nicht herunter."
                                                                                                },
                                                                                                { "Run", "Ausführen" },
                                                                                                { "TakeMinutes", "Der Vorgang dauert etwa 5 Minuten." },
                                                                                                {
                                                                                                    "NetworkingDriversRestart", "Starten Sie den Computer neu, um die Netzwerktreiber-Installation abzuschließen."
                                                                                                },
                                                                                                { "Refresh", "Aktualisieren" },
																								{"AudioDriverTest", "AUDIO TREIBER" },
                                                                                                {"Desc2", "Dieser Test überprüft, ob die Audiotreiber installiert sind" },
                                                                                                {"NetworkingDriverTest", "NETZWERK-TREIBER-TEST" },
                                                                                                {"VideoDriverTest", "VIDEO-TREIBER" },
                                                                                                {"WebcamDriverTest","WEBCAM-TREIBER"},
                                                                                                {"NoSSIDs","Es stehen keine WLAN-Netzwerke zur Verfügung. Bitte kontaktieren Sie Ihren Administrator und geben Sie den Code an."},
                                                                                                {"Pinging","Verbindung"},
                                                                                                {"LocationServicesDisabledInfoText","Die Standortdienste sind auf Ihrem Computer deaktiviert. Obwohl es nicht erforderlich ist, eine Verbindung zu Ihrem drahtlosen Netzwerk herzustellen, kann dies die Zeit, die Sie benötigen, um eine Verbindung zu Ihrem Netzwerk herzustellen, erhöhen. Um Ihre Konnektivität zu optimieren, aktivieren Sie bitte die Ortungsdienste in Ihren Computereinstellungen" },
                                                                                                {"LocationServicesOpenInfoLink","Standortdienste können hier aktiviert werden"},
                                                                                                {"EnterCred","Berechtigungsnachweise eingeben"},
                                                                                                { "ConnectionFailedMessage", "Das ausgewählte WLAN-Netzwerk konnte nicht verbunden werden" },
                                                                                                {"Next","Weiter"}
                                                                                                }
                                                                                    },
                                                                                    { "es-es", new Dictionary<string, string>
                                                                                                {
                                                                                                { "Cancel", "Cancelar" },
                                                                                                { "Connect", "Conectar" },
                                                                                                {
                                                                                                    "Description",
                                                                                                    "Debe estar conectado mientras realiza la prueba."
                                                                                                },
                                                                                                {
                                                                                                    "HpConnectionOptimizerDetection",
                                                                                                    "Comprobando si el HP Connection Optimizer está instalado."
                                                                                                },
                                                                                                {
                                                                                                    "HpConnectionOptimizerDetectionInProgress",
                                                                                                    "Detectando si el HP Connection Optimizer está instalado."
                                                                                                },
                                                                                                {
                                                                                                    "HpConnectionOptimizerInstallationInProgress",
                                                                                                    "Instalando HP Connection Optimizer."
                                                                                                },
                                                                                                {
                                                                                                    "HpConnectionOptimizerQuestion",
                                                                                                    "HP Connection Optimizer (HPCO) no se detecta en el sistema. HPCO es la suite de aplicaciones y controladores de HP que ayudan a mejorar la conectividad inalámbrica. Para la reparación de problemas con conexiones inalámbricas, debemos instalar la aplicación antes de la prueba. ¿Está de acuerdo con la instalación de HPCO?"
                                                                                                },
                                                                                                { "Instructions", "Instrucciones" },
                                                                                                {
                                                                                                    "NetworkingDriversDetection",
                                                                                                    "Comprobando si los controladores de red están instalados."
                                                                                                },
                                                                                                {
                                                                                                    "NetworkingDriversDetectionInProgress",
                                                                                                    "Detectando si los controladores de red están instalados."
                                                                                                },
                                                                                                {
                                                                                                    "NetworkingDriversInstallationInProgress",
                                                                                                    "Instalando los controladores de red."
                                                                                                },
                                                                                                {
                                                                                                    "NetworkingDriversQuestion",
                                                                                                    "Los controladores de red no se detectan en el sistema. Los controladores de red son la suite de controladores de Intel con actualizaciones con tecnología de red y la suite de administración de características de HP. Para la reparación de problemas con conexiones inalámbricas, debemos instalar la suite de controladores de red antes de la prueba. ¿Está de acuerdo con la instalación de los controladores de red?"
                                                                                                },
                                                                                                { "NetworkName", "Nombre de la red" },
                                                                                                { "Open", "Abrir" },
                                                                                                { "RssiRange", "Rango de RSSI" },
                                                                                                { "Secured", "Segura" },
                                                                                                { "SignalStrength", "Potencia de la señal" },
                                                                                                { "ToolName", "TEST DE PRUEBA INALÁMBRICA" },
                                                                                                {
                                                                                                    "WirelessPingInProgress",
                                                                                                    "Esta prueba se completará cuando escuche tres tonos consecutivos."
                                                                                                },
                                                                                                { "ConnectToInternet", "Conectar a Internet" },
                                                                                                { "No", "No" },
                                                                                                { "Ok", "Ok" },
                                                                                                { "Yes", "Sí" },
                                                                                                { "TestCancelledByUser", "Prueba cancelada por el usuario" },
                                                                                                {
                                                                                                    "NetworkingDriversReboot",
                                                                                                    "El sistema se reiniciará al final de la instalación. ¿Está de acuerdo con el reinicio del sistema?"
                                                                                                },
                                                                                                { "Agree", "De acuerdo" },
                                                                                                { "Disagree", "En desacuerdo" },
                                                                                                { "DoNotShutDownApplication", "No cierre la aplicación." },
                                                                                                { "DoNotShutDownComputer", "No apague el equipo." },
                                                                                                { "Run", "Ejecutar" },
                                                                                                { "TakeMinutes", "El proceso dura un máximo de 5 minutos." },

                                                                                                {
                                                                                                    "NetworkingDriversRestart",
                                                                                                    "Reinicie el equipo para finalizar la instalación de los controladores de red."
                                                                                                },
                                                                                                { "Refresh", "Actualizar" },
																								{"AudioDriverTest", "CONTROLADORES DE AUDIO" },
                                                                                                {"Desc2", "Esta prueba verificará si los controladores de audio están instalados" },
                                                                                                {"NetworkingDriverTest", "PRUEBA DE CONTROLADORES DE RED" },
                                                                                                {"VideoDriverTest", "CONTROLADOR DE VÍDEO" },
                                                                                                {"WebcamDriverTest", "CONTROLADORES DE CÁMARA WEB" },
                                                                                                {"NoSSIDs","No hay redes WiFi disponibles. Por favor, póngase en contacto con su administrador e indique el código de solución de problemas"},
                                                                                                {"Pinging","Conectando..."},
                                                                                                {"LocationServicesDisabledInfoText","Los servicios de localización están desactivados en tu ordenador. Aunque no es necesario para conectarse a tu red inalámbrica, esto puede aumentar el tiempo que tarda en conectarse a tu red. Para optimizar la experiencia de conectividad, activa los servicios de localización en la configuración del equipo" },
                                                                                                {"LocationServicesOpenInfoLink","Abrir servicios de localización" },
                                                                                                {"EnterCred","Introducir credenciales"},
                                                                                                { "ConnectionFailedMessage", "La red Wi-Fi seleccionada no se pudo conectar" },
                                                                                                {"Next", "Siguiente"}
                                                                                                }
                                                                                    },
                                                                                    { "ja-jp", new Dictionary<string, string>
                                                                                                {
                                                                                                { "Cancel", "キャンセル" },
                                                                                                { "Connect", "接続" },
                                                                                                { "Description", "このテストを実行している間、接続している必要があります。" },
                                                                                                {
                                                                                                    "HpConnectionOptimizerDetection",
                                                                                                    "HP Connection Optimizerがインストールされているかを確認中。"
                                                                                                },
                                                                                                {
                                                                                                    "HpConnectionOptimizerDetectionInProgress",
                                                                                                    "HP Connection Optimzerがインストールされているかを確認中。"
                                                                                                },
                                                                                                {
                                                                                                    "HpConnectionOptimizerInstallationInProgress",
                                                                                                    "HP Connection Optimzerをインストール中。"
                                                                                                },
                                                                                                {
                                                                                                    "HpConnectionOptimizerQuestion",
                                                                                                    "システム上でHP Connection Optimizer (HPCO) が検出されません。HPCOはHPのドライバおよびアプリケーションスイートであり、ワイヤレス接続の向上を支援するものです。ワイヤレス接続の修復のためには、テストの前にアプリケーションをインストールする必要があります。HPCOのインストールに同意しますか？"
                                                                                                },
                                                                                                { "Instructions", "操作方法" },
                                                                                                { "NetworkingDriversDetection", "ネットワーキングドライバがインストールされているかの確認中。" },
                                                                                                {
                                                                                                    "NetworkingDriversDetectionInProgress",
                                                                                                    "ネットワーキングドライバがインストールされているかの確認中。"
                                                                                                },
                                                                                                {
                                                                                                    "NetworkingDriversInstallationInProgress",
                                                                                                    "ネットワーキングドライバのインストール中。"
                                                                                                },
                                                                                                {
                                                                                                    "NetworkingDriversQuestion",
                                                                                                    "システム上でネットワーキングドライバが検出されません。ネットワーキングドライバはHP発Intelドライバのパッケージで、ネットワーキング技術への更新と、HP機能管理パッケージが含まれます。ワイヤレス接続の修復のためには、テストを開始する前にネットワーキングドライバのインストールを行う必要があります。ネットワーキングドライバのインストールに同意しますか？"
                                                                                                },

                                                                                                { "NetworkName", "ネットワーク名" },
                                                                                                { "Open", "オープン" },
                                                                                                { "RssiRange", "RSSIレンジ" },
                                                                                                { "Secured", "セキュア" },
                                                                                                { "SignalStrength", "信号強度" },
                                                                                                { "ToolName", "ワイヤレスストレステスト" },
                                                                                                { "WirelessPingInProgress", "このテストは3回連続した音が鳴ると完了します" },
                                                                                                { "ConnectToInternet", "インターネットに接続" },
                                                                                                { "No", "いいえ" },
                                                                                                { "Ok", "OK" },
                                                                                                { "Yes", "はい" },
                                                                                                { "TestCancelledByUser", "ユーザーによってテストはキャンセルされました。" },
                                                                                                {
                                                                                                    "NetworkingDriversReboot",
                                                                                                    "インストールの完了後、システムを再起動します。システムの再起動に同意しますか？"
                                                                                                },
                                                                                                { "Agree", "同意する" },
                                                                                                { "Disagree", "同意しない" },
                                                                                                { "DoNotShutDownApplication", "アプリケーションの電源をオフにしないでください。" },
                                                                                                { "DoNotShutDownComputer", "コンピューターの電源はオフにしないでください。" },
                                                                                                { "Run", "実行" },
                                                                                                { "TakeMinutes", "このプロセスには、最大で5分かかります。" },

                                                                                                {
                                                                                                    "NetworkingDriversRestart", "ネットワーキングドライバのインストールを終えるには、コンピュータを再起動してください。"
                                                                                                },
                                                                                                { "Refresh", "更新" },
																								{"AudioDriverTest", "オーディオドライバ"},
                                                                                                {"Desc2", "このテストでは、オーディオドライバのインストールを確認します"},
                                                                                                {"NetworkingDriverTest", "ネットワークドライバテスト"},
                                                                                                {"VideoDriverTest", "ビデオドライバ"},
                                                                                                {"WebcamDriverTest", "Webcam ドライバー"},
                                                                                                {"NoSSIDs", "利用可能なWiFiネットワークがありません。管理者に連絡し、トラブルシューティングコードを提供してください。"},
                                                                                                {"Pinging","接続中..."},
                                                                                                {"LocationServicesDisabledInfoText"," パソコンでロケーションサービスが無効になっています。 ワイヤレスネットワークへの 接続に必要ではありませんが、 ネットワークへの接続に時間がかかることがあります。 最適な接続性を確保するには、 パソコンの設定で「ロケーション サービスを」有効にします。 "},
                                                                                                { "LocationServicesOpenInfoLink", "ロケーション・サービスを開く" },
                                                                                                { "EnterCred", "資格情報を入力してください" },
                                                                                                { "ConnectionFailedMessage", "選択したWi-Fiネットワークに接続できなかった" },
                                                                                                {"Next","次へ"}
                                                                                                }
                                                                                    },

                                                                                    { "pl-pl", new Dictionary<string, string>
                                                                                                {
                                                                                                { "Cancel", "Anuluj" },
                                                                                                { "Connect", "Połącz" },
                                                                                                { "Description", "Ten test wymaga połączenia." },
                                                                                                { "HpConnectionOptimizerDetection",
                                                                                                    "Sprawdzanie zainstalowania HP Connection Optimizer (HPCO)."
                                                                                                },
                                                                                                {
                                                                                                    "HpConnectionOptimizerDetectionInProgress",
                                                                                                    "Sprawdzanie zainstalowania HP Connection Optimizer (HPCO)."
                                                                                                },
                                                                                                {
                                                                                                    "HpConnectionOptimizerInstallationInProgress",
                                                                                                    "Instalowanie HP Connection Optimizer."
                                                                                                },
                                                                                                {
                                                                                                    "HpConnectionOptimizerQuestion",
                                                                                                    "Nie wykryto HP Connection Optimizer (HPCO). Jest to pakiet aplikacji i sterowników, ułatwiający usuwanie problemów z połączeniem bezprzewodowym. Zanim rozpoczniesz test, musisz go zainstalować. Czy wyrażasz na to zgodę?"
                                                                                                },
                                                                                                { "Instructions", "Instrukcje" },
                                                                                                { "NetworkingDriversDetection",
                                                                                                    "Sprawdź, czy zainstalowane są sterowniki sieciowe."
                                                                                                },
                                                                                                {
                                                                                                    "NetworkingDriversDetectionInProgress",
                                                                                                    "Sprawdzanie, czy zainstalowane są sterowniki sieciowe."
                                                                                                },
                                                                                                { "NetworkingDriversInstallationInProgress",
                                                                                                    "Instalowanie sterowników sieciowych."
                                                                                                },
                                                                                                {
                                                                                                    "NetworkingDriversQuestion",
                                                                                                    "Sterowniki sieciowe nie zostały wykryte. Sterowniki sieciowe to pakiet Intel HP z aktualizacjami obsługującymi funkcje sieciowe i HP. Niektóre funkcje są nieaktywne bez zainstalowanych sterowników. Nie zostały wykryte. Czy wyrażasz zgodę na instalację sterowników?"
                                                                                                },
                                                                                                { "NetworkName", "Nazwa sieci" },
                                                                                                { "Open", "Otwórz" },
                                                                                                { "RssiRange", "Zakres RSSI" },
                                                                                                { "Secured", "Zabezpieczona" },
                                                                                                { "SignalStrength", "Siła sygnału" },
                                                                                                { "ToolName", "TEST STRESU BEZPRZEWODOWEGO" },
                                                                                                { "WirelessPingInProgress", "Ten test zakończy się, gdy usłyszysz 3 kolejne tony" },
                                                                                                { "ConnectToInternet", "Połącz z Internetem" },
                                                                                                { "No", "Nie" },
                                                                                                { "Ok", "OK" },
                                                                                                { "Yes", "Tak" },
                                                                                                {
                                                                                                    "TestCancelledByUser",
                                                                                                    "Anulowano test przez użytkownika."
                                                                                                },
                                                                                                {
                                                                                                    "NetworkingDriversReboot",
                                                                                                    "System zostanie ponownie uruchomiony po zakończeniu instalacji. Czy wyrażasz zgodę na ponowne uruchomienie systemu?"
                                                                                                },
                                                                                                { "Agree", "Zgadzam się" },
                                                                                                { "Disagree", "Nie zgadzam się" },
                                                                                                { "DoNotShutDownApplication", "Nie zamykaj aplikacji." },
                                                                                                { "DoNotShutDownComputer", "Nie wyłączaj komputera." },
                                                                                                { "Run", "Uruchom" },
                                                                                                { "TakeMinutes", "To może potrwać 5 minut." },
                                                                                                {
                                                                                                    "NetworkingDriversRestart", "Uruchom ponownie komputer, aby dokończyć instalowanie sterowników sieciowych."
                                                                                                },
                                                                                                { "Refresh", "Odśwież" },
																								{"AudioDriverTest","STEROWNIK AUDIO" },
                                                                                                {"Desc2", "W tym teście sprawdzane będzie, czy sterowniki audio są zainstalowane" },
                                                                                                {"NetworkingDriverTest", "TESTOWANIE STEROWNIKÓW SIECIOWYCH" },
                                                                                                {"VideoDriverTest", "STEROWNIK WIDEO" },
                                                                                                {"WebcamDriverTest", "STEROWNIKI KAMERKI INTERNETOWEJ" },
                                                                                                {"NoSSIDs","Brak dostępnych sieci WiFi. Proszę skontaktować się z administratorem i podać kod rozwiązania problemu"},
                                                                                                {"Pinging","Łączenie…"},
                                                                                                {"LocationServicesDisabledInfoText","Usługi lokalizacyjne na twoim komputerze są wyłączone. Chociaż nie jest to wymagane do połączenia z siecią bezprzewodową, może to zwiększyć czas połączenia z siecią. Aby zoptymalizować połączenie, włącz usługi lokalizacyjne w ustawieniach komputera" },
                                                                                                {"LocationServicesOpenInfoLink","Otwórz usługi lokalizacyjne" },
                                                                                                {"EnterCred","Wprowadź poświadczenia"},
                                                                                                { "ConnectionFailedMessage", "Nie można połączyć się z wybraną siecią Wi-Fi" },
                                                                                                { "Next", "Dalej"}
                                                                                                }
                                                                                    },
                                                                                    { "sk-sk", new Dictionary<string, string>
                                                                                                {
                                                                                                { "Cancel", "Zrušiť" },
                                                                                                { "Connect", "Pripojiť" },
                                                                                                { "Description", "Tento test vyžaduje pripojenie." },
                                                                                                {
                                                                                                    "HpConnectionOptimizerDetection",
                                                                                                    "Kontrola inštalácie HP Connection Optimizer (HPCO)."
                                                                                                },
                                                                                                {
                                                                                                    "HpConnectionOptimizerDetectionInProgress",
                                                                                                    "Kontrola inštalácie HP Connection Optimizer (HPCO)."
                                                                                                },
                                                                                                {
                                                                                                    "HpConnectionOptimizerInstallationInProgress",
                                                                                                    "Inštaluje sa HP Connection Optimizer."
                                                                                                },
                                                                                                {
                                                                                                    "HpConnectionOptimizerQuestion",
                                                                                                    "Nezistili sa HP Connection Optimizer (HPCO). Sada ovládačov a aplikácií, ktorá pomáha odstrániť problémy s bezdrôtovým pripojením. Skôr, ako začnete aplikáciu HPCO testovať, je potrebné ju nainštalovať. Súhlasíte s jej inštaláciou?"
                                                                                                },
                                                                                                { "Instructions", "Pokyny" },
                                                                                                { "NetworkingDriversDetection",
                                                                                                    "Skontroluje, či sú nainštalované ovládače siete."
                                                                                                },
                                                                                                {
                                                                                                    "NetworkingDriversDetectionInProgress",
                                                                                                    "Prebieha kontrola, či sú nainštalované ovládače siete."
                                                                                                },
                                                                                                {
                                                                                                    "NetworkingDriversInstallationInProgress",
                                                                                                    "Inštalujú sa ovládače siete."
                                                                                                },
                                                                                                {
                                                                                                    "NetworkingDriversQuestion",
                                                                                                    "Ovládače siete sa nenašli. Ovládače siete predstavujú balík ovládačov Intel HP s aktualizáciami podporujúcimi sieťové funkcie a sadu správy sieťových funkcií HP. Niektoré funkcie sú nefunkčné, kým nie sú tieto ovládače nainštalované. Nenašli sa. Súhlasíte so ich inštaláciou?"
                                                                                                },
                                                                                                {
                                                                                                    "NetworkName", "Názov siete"
                                                                                                },
                                                                                                { "Open", "Otvoriť" },
                                                                                                { "RssiRange", "Rozsah RSSI" },
                                                                                                { "Secured", "Zabezpečená" },
                                                                                                { "SignalStrength", "Sila signálu" },
                                                                                                { "ToolName", "TEST BEZDRÔTOVEJ ZÁŤAŽE" },
                                                                                                { "WirelessPingInProgress", "Tento test sa ukončí po 3 po sebe nasledujúcich " },
                                                                                                { "ConnectToInternet", "Pripojiť sa k internetu" },
                                                                                                { "No", "Nie" },
                                                                                                { "Ok", "OK" },
                                                                                                { "Yes", "Áno" },
                                                                                                { "TestCancelledByUser", "Používateľ test zrušil " },
                                                                                                {
                                                                                                    "NetworkingDriversReboot",
                                                                                                    "Systém sa po dokončení inštalácií reštartuje. Súhlasíte s reštartom systému?"
                                                                                                },
                                                                                                { "Agree", "Súhlasím" },
                                                                                                { "Disagree", "Nesúhlasím" },
                                                                                                {
                                                                                                    "DoNotShutDownApplication",
                                                                                                    "Nezatvárajte túto aplikáciu "
                                                                                                },
                                                                                                {
                                                                                                    "DoNotShutDownComputer",
                                                                                                    "Nevypínajte počítač. "
                                                                                                },
                                                                                                { "Run", "Spustiť" },
                                                                                                { "TakeMinutes", "Tento proces trvá do 5 minút." },
                                                                                                {
                                                                                                    "NetworkingDriversRestart", "Reštartujte počítač, aby ste dokončili inštaláciu sieťových ovládačov."
                                                                                                },
                                                                                                { "Refresh", "Obnoviť" },
																								{"AudioDriverTest", "AUDIO OVLÁDAČ" },
                                                                                                {"Desc2", "Tento test  skontroluje, či sú ovládače zvuku nainštalované" },
                                                                                                {"NetworkingDriverTest", "TEST OVLÁDAČOV SIETE "},
                                                                                                {"VideoDriverTest", "OBRAZOVÝ OVLÁDAČ" },
                                                                                                {"WebcamDriverTest", "OVLÁDAČE WEBOVEJ KAMERY"},
                                                                                                {"NoSSIDs","K dispozícii nie sú žiadne siete WiFi. Obráťte sa prosím na svojho administrátora a uveďte kód na riešenie problémov"},
                                                                                                {"Pinging","Pripája sa..."},
                                                                                                {"LocationServicesDisabledInfoText","Služby určovania polohy sú vo vašom počítači zakázané. I keď nie sú potrebné na pripojenie k bezdrôtovej sieti, môže to zvýšiť čas potrebný na pripojenie k sieti. Ak chcete optimalizovať pripojenie, povoľte služby určovania polohy v nastaveniach počítača" },
                                                                                                {"LocationServicesOpenInfoLink", "Otvoriť služby určovania polohy" },
                                                                                                {"EnterCred", "Zadajte poverenia" },
                                                                                                { "ConnectionFailedMessage", "Nepodarilo sa pripojiť k vybranej sieti Wi-Fi" }, 
                                                                                                {"Next", "Ďalej"}
                                                                                                }
                                                                                    },
                                                                                    { "hr", new Dictionary<string, string>
                                                                                                {
                                                                                                { "Cancel", "Otkaži" },
                                                                                                { "Connect", "Poveži se" },
                                                                                                { "Description", "Potrebno je da budete povezani pri izvođenju tog testa." },
                                                                                                {
                                                                                                    "HpConnectionOptimizerDetection",
                                                                                                    "Provjera jeli HP Connection Optimizer instaliran."
                                                                                                },
                                                                                                {
                                                                                                    "HpConnectionOptimizerDetectionInProgress",
                                                                                                    "Detektiranje jeli HP Connection Optimizer instaliran."
                                                                                                },
                                                                                                {
                                                                                                    "HpConnectionOptimizerInstallationInProgress",
                                                                                                    "Instaliranje HP Connection Optimizer-a."
                                                                                                },
                                                                                                {
                                                                                                    "HpConnectionOptimizerQuestion",
                                                                                                    "HP Connection Optimizer (HPCO) nije detektiran u sustavu. HPCO je skup aplikacija i upravljačkih programa koji pomažu poboljšati bežičnu povezanost. Za popravak problema s bežičnom vezom, trebamo instalirati ovu aplikaciju prije testiranja. Želite li instalirati HPCO?"
                                                                                                },
                                                                                                { "Instructions", "Upute" },
                                                                                                { "NetworkingDriversDetection",
                                                                                                    "Provjera jeli mrežni upravljački programi instalirani."
                                                                                                },
                                                                                                {
                                                                                                    "NetworkingDriversDetectionInProgress",
                                                                                                    "Detektiranje jeli mrežni upravljački programi instalirani."
                                                                                                },
                                                                                                {
                                                                                                    "NetworkingDriversInstallationInProgress",
                                                                                                    "Instaliranje mrežnih upravljačkih programa."
                                                                                                },
                                                                                                {
                                                                                                    "NetworkingDriversQuestion",
                                                                                                    "Mrežni upravljački programi nisu preoznati od sustava. Mrežni upravljački programi se nalaze u HP Intel paketu koji nudi nadopune mrežne tehnologije i HP paket za nadopunu mogućnosti. Za popravak bežične povezanosti, trebali bi smo instalirati paket mrežnih upravljackih programa prije testiranja. Želite li instalirati mrežne upravljačke programe?"
                                                                                                },
                                                                                                { "NetworkName", "Ime mreže" }, {"Open", "Otvori"},
                                                                                                { "RssiRange", "RSSI opseg" },
                                                                                                { "Secured", "Osigurano" },
                                                                                                { "SignalStrength", "Jačina signala" },
                                                                                                { "ToolName", "BEZIČNI STRESS test" },
                                                                                                { "WirelessPingInProgress", "Ovaj test će biti dovršen kada čujete 3 uzastopna tona" },
                                                                                                { "ConnectToInternet", "Poveži se na Internet" },
                                                                                                { "No", "Ne" },
                                                                                                { "Ok", "OK" },
                                                                                                { "Yes", "Da" },
                                                                                                { "TestCancelledByUser", "Test je otkazao korisnik" },
                                                                                                {
                                                                                                    "NetworkingDriversReboot",
                                                                                                    "Sustav će se ponovo pokrenuti, kada završi instalacija. Želite li ponovo pokrenuti sustav?"
                                                                                                },
                                                                                                { "Agree", "Slažem se" },
                                                                                                { "Disagree", "Ne slažem se" },
                                                                                                {
                                                                                                    "DoNotShutDownApplication",
                                                                                                    "Nemojte ugasiti aplikaciju."
                                                                                                },
                                                                                                {
                                                                                                    "DoNotShutDownComputer",
                                                                                                    "Nemojte ugasiti računalo."
                                                                                                },
                                                                                                { "Run", "Izvedi" },
                                                                                                { "TakeMinutes", "Proces traje oko 5 minuta." },
                                                                                                { "NetworkingDriversRestart", "Ponovo pokrenite računalo, za dovršetak instalacije mrežnih upravljačkih programa." },
                                                                                                { "Refresh", "Osvježi" },
																								{"AudioDriverTest", "AUDIO UPRAVLJAČKI PROGRAM" },
                                                                                                {"Desc2", "Ovaj test će dokazati, jesu li audio upravljački programi instalirani" },
                                                                                                {"NetworkingDriverTest", "TEST MREŽNIH UPRAVLJAČKIH PROGRAMA" },
                                                                                                {"VideoDriverTest", "VIDEO UPRAVLJAČKI PROGRAM" },
                                                                                                {"WebcamDriverTest", "UPRAVLJAČKI PROGRAMI WEB KAMERE" },
                                                                                                {"NoSSIDs","Nema dostupnih WiFi mreža. Obratite se svom administratoru i pružite šifru rješavanja problema" },
                                                                                                {"Pinging","Povezivanje…"},
                                                                                                { "LocationServicesDisabledInfoText", "Usluge lociranja onemogućene su na vašem računalu. Iako nije potrebno za povezivanje s bežičnom mrežom, to može kod povezivanja s mrežom povećati vrijeme povezivanja. Za optimalno povezivanje, omogućite usluge lociranja u postavkama računala." },
                                                                                                {"LocationServicesOpenInfoLink","Otvori usluge lociranja"},
                                                                                                {"EnterCred","Unesite vjerodajnice"},
                                                                                                { "ConnectionFailedMessage", "Odabrana Wi-Fi mreža se nije mogla povezati" },
                                                                                                {"Next","Dalje"}
                                                                                                }
                                                                                    },
                                                                                    { "cs-cz", new Dictionary<string, string>
                                                                                                {
                                                                                                { "Cancel", "Zrušit" },
                                                                                                { "Connect", "Připojit" },
                                                                                                { "Description", "Tento test vyžaduje připojení." },
                                                                                                {
                                                                                                    "HpConnectionOptimizerDetection",
                                                                                                    "Kontrola instalace HP Connection Optimizer (HPCO)."
                                                                                                },
                                                                                                {
                                                                                                    "HpConnectionOptimizerDetectionInProgress",
                                                                                                    "Probíhá kontrola instalace HP Connection Optimizer (HPCO)."
                                                                                                },
                                                                                                {
                                                                                                    "HpConnectionOptimizerInstallationInProgress",
                                                                                                    "Instaluje se HP Connection Optimizer."
                                                                                                },
                                                                                                {
                                                                                                    "HpConnectionOptimizerQuestion",
                                                                                                    "Nepodařilo se zjistit přítomnost HP Connection Optimizer (HPCO). Jsou to sady ovladačů a aplikací, které pomáhají zlepšit bezdrátovou konektivitu.  Při opravách problémů s bezdrátovým připojením je nejprve nutné aplikaci nainstalovat. Souhlasíte s instalací HPCO?"
                                                                                                },
                                                                                                { "Instructions", "Návod k použití" },
                                                                                                { "NetworkingDriversDetection",
                                                                                                    "Kontrola instalace ovladačů sítě."
                                                                                                },
                                                                                                {
                                                                                                    "NetworkingDriversDetectionInProgress",
                                                                                                    "Probíhá kontrola instalace ovladačů sítě."
                                                                                                },
                                                                                                {
                                                                                                    "NetworkingDriversInstallationInProgress",
                                                                                                    "Instalují se ovladače sítě."
                                                                                                },
                                                                                                {
                                                                                                    "NetworkingDriversQuestion",
                                                                                                    "Nepodařilo se zjistit přítomnost ovladačů sítě. Jde sadu ovladačů HP Intel s aktualizacemi pro technologii sítí a sadu HP pro správu funkcí. Při opravách problémů s bezdrátovým připojením je nejprve nutné aplikaci nainstalovat. Souhlasíte s instalací ovladačů sítě?"
                                                                                                },
                                                                                                { "NetworkName", "Název sítě" },
                                                                                                { "Open", "Otevřít" },
                                                                                                { "RssiRange", "Rozsah RSSI" },
                                                                                                { "Secured", "Zabezpečená" },
                                                                                                { "SignalStrength", "Síla signálu" },
                                                                                                { "ToolName", "ZÁTĚŽOVÝ TEST BEZDRÁTOVÉ SÍTĚ" },
                                                                                                { "WirelessPingInProgress", "Test je dokončen, když uslyšíte tři po sobě následující tóny" },
                                                                                                { "ConnectToInternet", "Připojit k Internetu" },
                                                                                                { "No", "Ne" },
                                                                                                { "Ok", "OK" },
                                                                                                { "Yes", "Ano" },
                                                                                                { "TestCancelledByUser", "Test zrušen uživatelem" },
                                                                                                {
                                                                                                    "NetworkingDriversReboot",
                                                                                                    "Po instalaci systému se systém restartuje. Souhlasíte s restartem systému?"
                                                                                                },
                                                                                                { "Agree", "Souhlasím" },
                                                                                                { "Disagree", "Nesouhlasím" },
                                                                                                { "DoNotShutDownApplication", "Neukončujte aplikaci." },
                                                                                                { "DoNotShutDownComputer", "Nevypínejte počítač." },
                                                                                                { "Run", "Spustit" },
                                                                                                { "TakeMinutes", "Tento proces trvá přibližně 5 minut." },
                                                                                                {
                                                                                                    "NetworkingDriversRestart", "Po dokončení instalace ovladačů sítě restartujte počítač."
                                                                                                },
                                                                                                { "Refresh", "Aktualizovat" },
																								{"AudioDriverTest", "OVLÁDAČ ZVUKU" },
                                                                                                {"Desc2", "Tento test zkontroluje, zda jsou nainstalovány ovladače zvuku" },
                                                                                                {"NetworkingDriverTest", "TEST OVLÁDAČŮ SÍTĚ" },
                                                                                                {"VideoDriverTest", "OVLÁDAČ VIDEA" },
                                                                                                {"WebcamDriverTest", "OVLÁDAČE WEBKAMERY" },
                                                                                                {"NoSSIDs","K dispozici nejsou žádné sítě WiFi. Kontaktujte prosím svého správce a zadejte kód pro odstraňování problémů"},
                                                                                                {"Pinging","Připojování..."},
                                                                                                {"LocationServicesDisabledInfoText","Služby určování polohy jsou na vašem počítači zakázány. I když nejsou nutné pro připojení k bezdrátové síti, může to prodloužit dobu potřebnou k připojení k síti. Chcete-li optimalizovat připojení, povolte služby určování polohy v nastavení počítače" },
                                                                                                {"LocationServicesOpenInfoLink","Otevřít služby určování polohy"},
                                                                                                { "EnterCred", "Zadejte přihlašovací údaje" },
                                                                                                { "ConnectionFailedMessage", "Nepodařilo se připojit k vybrané síti Wi-Fi" },
                                                                                                { "Next", "Další" }

                                                                                                }},
                                                                                    { "pt-br", new Dictionary<string, string>
                                                                                                {
                                                                                                { "Cancel", "Cancelar" },
                                                                                                { "Connect", "Conectar" },
                                                                                                {
                                                                                                    "Description",
                                                                                                    "Você deve estar conectado durante a execução deste teste."
                                                                                                },
                                                                                                {
                                                                                                    "HpConnectionOptimizerDetection",
                                                                                                    "Verificando se o HP Connection Optimizer foi instalado."
                                                                                                },
                                                                                                {
                                                                                                    "HpConnectionOptimizerDetectionInProgress",
                                                                                                    "Detectando se o HP Connection Optimizer foi instalado."
                                                                                                },
                                                                                                {
                                                                                                    "HpConnectionOptimizerInstallationInProgress",
                                                                                                    "Instalando o HP Connection Optimizer."
                                                                                                },
                                                                                                {
                                                                                                    "HpConnectionOptimizerQuestion",
                                                                                                    "Não há HP Connection Optimizer (HPCO) detectado no sistema. HPCO é a suite de drivers e aplicativos de HP que auxilia na melhoria da conectividade sem fio. Para reparar problemas de conectividade sem fio, é necessário instalar o aplicativo antes de realizar testes. Concorda em instalar o HPCO?"
                                                                                                },
                                                                                                { "Instructions", "Instruções" },
                                                                                                { "NetworkingDriversDetection",
                                                                                                    "Verificando se os drivers de rede foram instalados."
                                                                                                },
                                                                                                {
                                                                                                    "NetworkingDriversDetectionInProgress",
                                                                                                    "Detectando se os drivers de rede foram instalados."
                                                                                                },
                                                                                                {
                                                                                                    "NetworkingDriversInstallationInProgress",
                                                                                                    "Instalando os drivers de rede."
                                                                                                },
                                                                                                {
                                                                                                    "NetworkingDriversQuestion",
                                                                                                    "Não há drivers de rede detectados no sistema. Os drivers de rede são a suite de drivers Intel de HP, que contém atualizações para tecnologias de rede e a suite de gerenciamento de recursos de HP. Para reparar problemas de conectividade sem fio, é necessário instalar a suite de drivers de rede antes de realizar testes. Concorda em instalar os drivers de rede?"
                                                                                                },
                                                                                                { "NetworkName", "Nome da rede" },
                                                                                                { "Open", "Abrir" },
                                                                                                { "RssiRange", "Faixa de RSSI" },
                                                                                                { "Secured", "Protegida" },
                                                                                                { "SignalStrength", "Potência do sinal" },
                                                                                                { "ToolName", "TESTE DE TENSÃO SEM FIO" },
                                                                                                {
                                                                                                    "WirelessPingInProgress",
                                                                                                    "Este teste será concluído após você ouvir 3 tons consecutivos."
                                                                                                },
                                                                                                {
                                                                                                    "ConnectToInternet",
                                                                                                    "Conectar-se à Internet"
                                                                                                },
                                                                                                { "No", "Não" },
                                                                                                { "Ok", "Ok" },
                                                                                                { "Yes", "Sim" },
                                                                                                { "TestCancelledByUser", "Teste cancelado pelo usuário" },
                                                                                                {
                                                                                                    "NetworkingDriversReboot",
                                                                                                    "O sistema será reiniciado após concluir as instalações. Você concorda em reiniciar o sistema?"
                                                                                                },
                                                                                                { "Agree", "Concordo" },
                                                                                                { "Disagree", "Discordo" },
                                                                                                {
                                                                                                    "DoNotShutDownApplication",
                                                                                                    "Não feche o aplicativo."
                                                                                                },
                                                                                                {
                                                                                                    "DoNotShutDownComputer",
                                                                                                    "Não desligue o computador."
                                                                                                },
                                                                                                { "Run", "Executar" },
                                                                                                {
                                                                                                    "TakeMinutes",
                                                                                                    "O processo leva cerca de cinco minutos."
                                                                                                },
                                                                                                {
                                                                                                    "NetworkingDriversRestart", "Reinicie o computador para concluir a instalação dos drivers de rede"
                                                                                                },
                                                                                                { "Refresh", "Atualizar" },
																								{"AudioDriverTest", "DRIVER DE ÁUDIO" },
                                                                                                {"Desc2", "Este teste verificá se os drivers de áudio estão instalados" },
                                                                                                {"NetworkingDriverTest", "TESTE DE DRIVERS DE REDE" },
                                                                                                {"VideoDriverTest", "DRIVER DE VÍDEO" },
                                                                                                {"WebcamDriverTest", "DRIVERS DE WEBCAM" },
                                                                                                {"NoSSIDs","Não há redes Wi-Fi disponíveis. Entre em contato com o administrador e informe o código de solução de problemas" },
                                                                                                {"Pinging","Conectando..."},
                                                                                                {"LocationServicesDisabledInfoText","Os Serviços de localização estão desabilitados no seu computador. Apesar de não ser necessário para se conectar à sua rede sem fio, isso pode aumentar o tempo que leva para se conectar a ela. Para otimizar a conectividade, habilite os Serviços de localização nas configurações do computador." },
                                                                                                {"LocationServicesOpenInfoLink","Abrir Serviços de localização" },
                                                                                                {"EnterCred","Inserir credenciais" },
                                                                                                { "ConnectionFailedMessage", "A rede Wi-Fi selecionada não pôde ser conectada" },
                                                                                                { "Next", "Próximo" }
                                                                                                }
                                                                                    },
                                                                                    { "ru-ru", new Dictionary<string, string>
                                                                                                {
                                                                                                { "Cancel", "Отмена" },
                                                                                                { "Connect", "Подключиться" },
                                                                                                { "Description", "Во время выполнения этого теста устройство должно быть подключено." },
                                                                                                {
                                                                                                    "HpConnectionOptimizerDetection",
                                                                                                    "Проверка наличия установленного HP Connection Optimizer."
                                                                                                },
                                                                                                {
                                                                                                    "HpConnectionOptimizerDetectionInProgress",
                                                                                                    "Обнаружение установленного HP Connection Optimizer."
                                                                                                },
                                                                                                {
                                                                                                    "HpConnectionOptimizerInstallationInProgress",
                                                                                                    "Установка HP Connection Optimizer."
                                                                                                },
                                                                                                {
                                                                                                    "HpConnectionOptimizerQuestion",
                                                                                                    "HP Connection Optimizer (HPCO) не обнаружен в системе. HPCO - это набор драйверов и приложений HP, помогающих улучшить функционал беспроводных соединений. Для ремонта компонентов, обеспечивающих беспроводные соединения, нужно установить приложение перед проведением тестирования. Вы согласны установить HPCO?"
                                                                                                },
                                                                                                { "Instructions", "Инструкции" },
                                                                                                { "NetworkingDriversDetection",
                                                                                                    "Проверка наличия установленных сетевых драйверов."
                                                                                                },
                                                                                                {
                                                                                                    "NetworkingDriversDetectionInProgress",
                                                                                                    "Обнаружение установленных сетевых драйверов."
                                                                                                },
                                                                                                {
                                                                                                    "NetworkingDriversInstallationInProgress",
                                                                                                    "Установка сетевых драйверов."
                                                                                                },
                                                                                                {
                                                                                                    "NetworkingDriversQuestion",
                                                                                                    "Сетевые драйверы не обнаружены в системе. Это пакет драйверов HP + Intel, содержащий обновления сетевых технологий и ПО для управления функциями HP. Для ремонта компонентов, обеспечивающих беспроводные соединения, нужно установить пакет сетевых драйверов перед проведением тестирования. Вы согласны установить сетевые драйверы?"
                                                                                                },
                                                                                                { "NetworkName", "Название сети" },
                                                                                                { "Open", "Открытая" },
                                                                                                { "RssiRange", "Диапазон RSSI" },
                                                                                                { "Secured", "защищено" },
                                                                                                { "SignalStrength", "Мощность сигнала" },
                                                                                                { "ToolName", "ТЕСТ БЕСПРОВОДНОЙ НАГРУЗКИ" },
                                                                                                {
                                                                                                    "WirelessPingInProgress",
                                                                                                    "Этот тест завершится, когда вы услышите три тона без остановки"
                                                                                                },
                                                                                                { "ConnectToInternet", "Подключиться к Интернету" },
                                                                                                { "No", "Нет" },
                                                                                                { "Ok", "OK" },
                                                                                                { "Yes", "Да" },
                                                                                                { "TestCancelledByUser", "Тест отменен пользователем" },
                                                                                                {
                                                                                                    "NetworkingDriversReboot",
                                                                                                    "Система перезагрузится по завершении установки. Вы согласны на перезагрузку системы?"
                                                                                                },
                                                                                                { "Agree", "Согласен" },
                                                                                                { "Disagree", "Не согласен" },
                                                                                                { "DoNotShutDownApplication", "Не закрывайте приложение." },
                                                                                                { "DoNotShutDownComputer", "Не выключайте компьютер." },
                                                                                                { "Run", "Выполнить" },
                                                                                                { "TakeMinutes", "Весь процесс занимает приблизительно 5 минут." },

                                                                                                {
                                                                                                    "NetworkingDriversRestart", "Перезагрузите компьютер, чтобы завершить установку сетевых драйверов."
                                                                                                },
                                                                                                { "Refresh", "Обновить" },
                                                                                                { "AudioDriverTest", "АУДИО ДРАЙВЕР" },
                                                                                                {"Desc2", "При данном тесте будет проверено, установлен ли аудио драйвер" },
                                                                                                {"NetworkingDriverTest", "ТЕСТИРОВАНИЕ СЕТЕВЫХ ДРАЙВЕРОВ" },
                                                                                                {"VideoDriverTest", "ВИДЕО ДРАЙВЕР" },
                                                                                                {"WebcamDriverTest", "ДРАЙВЕРЫ ВЕБ-КАМЕРЫ" },
                                                                                                {"NoSSIDs","Нет доступных WiFi-сетей. Пожалуйста, обратитесь к своему администратору и сообщите код устранения неполадок" },
                                                                                                {"Pinging","Подключение…"},
                                                                                                {"LocationServicesDisabledInfoText","Службы определения местоположения на вашем компьютере отключены. Их не обязательно включать для подключения к беспроводной сети, но несмотря на это, может увеличиться время, затрачиваемое на подключение к сети. Для оптимизации подключения, просьба включить службы определения местоположения в настройках компьютера" },
                                                                                                {"LocationServicesOpenInfoLink","Включить службы определения местоположения" },
                                                                                                {"EnterCred", "Ввести регистрационные данные" },
                                                                                                { "ConnectionFailedMessage", "Не удалось подключиться к выбранной сети Wi-Fi" },
                                                                                                {"Next", "Вперед"}
                                                                                                }
                                                                                    }
                                                                                };

        /// <summary>
        /// Initializes a new instance of the <see cref="LocalizedContent"/> class.
        /// </summary>
        /// <param name="localize">The localized content provider.</param>
        public LocalizedContent(ILocalizeContext localize)
        {
            // Every text property reads content[Localize.Language][key] at the moment it is
            // called, so the context given here decides which table is used at read time. Language
            // must equal one of the table's top-level keys (en-us, fr-fr, it-it, de-de, es-es,
            // ja-jp, pl-pl, sk-sk, hr, cs-cz, pt-br, ru-ru); for any other value the outer indexer
            // throws KeyNotFoundException, and a key absent from a language's inner table throws
            // the same way.
            this.Localize = localize;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LocalizedContent"/> class.
        /// </summary>
        public LocalizedContent()
        {
            // Used by the Invariant property: NeutralLocalizeContext always reports "en-us", so
            // every lookup through this instance reads the English table.
            this.Localize = new NeutralLocalizeContext();
        }

        /// <summary>
        /// Gets the option header.
        /// </summary>
        /// <value>
        /// The option header.
        /// </value>
        public string Cancel { get { return this.content[this.Localize.Language]["Cancel"]; } }
        /// <summary>
        /// Gets the option header.
        /// </summary>
        /// <value>
        /// The option header.
        /// </value>
        public string Connect { get { return this.content[this.Localize.Language]["Connect"]; } }
        /// <summary>
        /// Gets the Description.
        /// </summary>
        /// <value>
        /// The Description.
        /// </value>
        public string Description { get { return this.content[this.Localize.Language]["Description"]; } }
        /// <summary>
        /// Gets the status message.
        /// </summary>
        /// <value>
        /// The status message.
        /// </value>
        public string HpConnectionOptimizerDetection { get { return this.content[this.Localize.Language]["HpConnectionOptimizerDetection"]; } }
        /// <summary>
        /// Gets the status message.
        /// </summary>
        /// <value>
        /// The status message.
        /// </value>
        public string HpConnectionOptimizerDetectionInProgress { get { return this.content[this.Localize.Language]["HpConnectionOptimizerDetectionInProgress"]; } }
        /// <summary>
        /// Gets the status message.
        /// </summary>
        /// <value>
        /// The status message.
        /// </value>
        public string HpConnectionOptimizerInstallationInProgress { get { return this.content[this.Localize.Language]["HpConnectionOptimizerInstallationInProgress"]; } }
        /// <summary>
        /// Gets the status message.
        /// </summary>
        /// <value>
        /// The status message.
        /// </value>
        public string HpConnectionOptimizerQuestion { get { return this.content[this.Localize.Language]["HpConnectionOptimizerQuestion"]; } }
        /// <summary>
        /// Gets the instructions header.
        /// </summary>
        /// <value>
        /// The instructions header.
        /// </value>
        public string Instructions { get { return this.content[this.Localize.Language]["Instructions"]; } }
        /// <summary>
        /// Gets the status message.
        /// </summary>
        /// <value>
        /// The status message.
        /// </value>
        public string NetworkingDriversDetection { get { return this.content[this.Localize.Language]["NetworkingDriversDetection"]; } }
        /// <summary>
        /// Gets the status message.
        /// </summary>
        /// <value>
        /// The status message.
        /// </value>
        public string NetworkingDriversDetectionInProgress { get { return this.content[this.Localize.Language]["NetworkingDriversDetectionInProgress"]; } }
        /// <summary>
        /// Gets the status message.
        /// </summary>
        /// <value>
        /// The status message.
        /// </value>
        public string NetworkingDriversInstallationInProgress { get { return this.content[this.Localize.Language]["NetworkingDriversInstallationInProgress"]; } }
        /// <summary>
        /// Gets the status message.
        /// </summary>
        /// <value>
        /// The status message.
        /// </value>
        public string NetworkingDriversQuestion { get { return this.content[this.Localize.Language]["NetworkingDriversQuestion"]; } }
        /// <summary>
        /// Gets the network name label.
        /// </summary>
        /// <value>
        /// The network name label.
        /// </value>
        public string NetworkName { get { return this.content[this.Localize.Language]["NetworkName"]; } }

        /// <summary>
        /// Gets the open message.
        /// </summary>
        /// <value>
        /// The open message.
        /// </value>
        public string Open { get { return this.content[this.Localize.Language]["Open"]; } }
        /// <summary>
        /// Gets the RSSI range label.
        /// </summary>
        /// <value>
        /// The RSSI range label.
        /// </value>
        public string RssiRange { get { return this.content[this.Localize.Language]["RssiRange"]; } }
        /// <summary>
        /// Gets the secured label.
        /// </summary>
        /// <value>
        /// The secured label.
        /// </value>
        public string Secured { get { return this.content[this.Localize.Language]["Secured"]; } }
        /// <summary>
        /// Gets the signal strength label.
        /// </summary>
        /// <value>
        /// The signal strength label.
        /// </value>
        public string SignalStrength { get { return this.content[this.Localize.Language]["SignalStrength"]; } }
        /// <summary>
        /// Gets the tool name.
        /// </summary>
        /// <value>
        /// The tool name.
        /// </value>
        public string ToolName { get { return this.content[this.Localize.Language]["ToolName"]; } }
        /// <summary>
        /// Gets the status message.
        /// </summary>
        /// <value>
        /// The status message.
        /// </value>
        public string WirelessPingInProgress { get { return this.content[this.Localize.Language]["WirelessPingInProgress"]; } }

        /// <summary>
        /// Connect to internet
        /// </summary>
        public string ConnectToInternet { get { return this.content[this.Localize.Language]["ConnectToInternet"]; } }

        /// <summary>
        /// No text
        /// </summary>
        public string No { get { return this.content[this.Localize.Language]["No"]; } }

        /// <summary>
        /// Gets the OK.
        /// </summary>
        /// <value>
        /// The OK.
        /// </value>
        public string Ok { get { return this.content[this.Localize.Language]["Ok"]; } }

        /// <summary>
        /// Yes Text
        /// </summary>
        public string Yes { get { return this.content[this.Localize.Language]["Yes"]; } }

        /// <summary>
        /// Test cancelled by user
        /// </summary>
        public string TestCancelledByUser { get { return this.content[this.Localize.Language]["TestCancelledByUser"]; } }

        /// <summary>
        /// Gets the status message.
        /// </summary>
        /// <value>
        /// The status message.
        /// </value>
        public string NetworkingDriversReboot { get { return this.content[this.Localize.Language]["NetworkingDriversReboot"]; } }

        /// <summary>
        /// Gets the agree.
        /// </summary>
        /// <value>
        /// The agree.
        /// </value>
        public string Agree { get { return this.content[this.Localize.Language]["Agree"]; } }

        /// <summary>
        /// Gets the disagree.
        /// </summary>
        /// <value>
        /// The disagree.
        /// </value>
        public string Disagree { get { return this.content[this.Localize.Language]["Disagree"]; } }
        /// <summary>
        /// Gets the do not shut down application.
        /// </summary>
        /// <value>
        /// The do not shut down application.
        /// </value>
        public string DoNotShutDownApplication { get { return this.content[this.Localize.Language]["DoNotShutDownApplication"]; } }
        /// <summary>
        /// Gets the do not shut down computer.
        /// </summary>
        /// <value>
        /// The do not shut down computer.
        /// </value>
        public string DoNotShutDownComputer { get { return this.content[this.Localize.Language]["DoNotShutDownComputer"]; } }

        /// <summary>
        /// Gets the run.
        /// </summary>
        /// <value>
        /// The run.
        /// </value>
        public string Run { get { return this.content[this.Localize.Language]["Run"]; } }
        /// <summary>
        /// Gets the take minutes.
        /// </summary>
        /// <value>
        /// The take minutes.
        /// </value>
        public string TakeMinutes { get { return this.content[this.Localize.Language]["TakeMinutes"]; } }

        /// <summary>
        /// Gets the additional message displayed after installations complete for networking drivers.
        /// </summary>
        public string NetworkingDriversRestart { get { return this.content[this.Localize.Language]["NetworkingDriversRestart"]; } }

        /// <summary>
        /// Gets the refresh.
        /// </summary>
        public string Refresh { get { return this.content[this.Localize.Language]["Refresh"]; } }

        /// <summary>
        /// For Conditional Audio Driver Test
        /// </summary>
        public string AudioDriverTest { get { return this.content[this.Localize.Language]["AudioDriverTest"];} }

        /// <summary>
        /// For conditional audio driver test
        /// </summary>
        public string Desc2 { get { return this.content[this.Localize.Language]["Desc2"] ;} }

        /// <summary>
        /// For conditional networking driver test
        /// </summary>
        public string NetworkingDriverTest { get { return this.content[this.Localize.Language]["NetworkingDriverTest"]; } }

        /// <summary>
        /// For conditional video driver test
        /// </summary>
        public string VideoDriverTest { get { return this.content[this.Localize.Language]["VideoDriverTest"]; } }

        /// <summary>
        /// For conditional webcam driver test
        /// </summary>
        public string WebcamDriverTest { get { return this.content[this.Localize.Language]["WebcamDriverTest"]; } }

        /// <summary>
        /// Shows when no SSIDs found
        /// </summary>
        public string NoSSIDs { get { return this.content[this.Localize.Language]["NoSSIDs"]; } }

        /// <summary>
        /// Gets the localized text that shows while waiting for wifi connection
        /// </summary>
        public string Pinging { get { return this.content[this.Localize.Language]["Pinging"]; } }

        /// <summary>
        /// Gets localized information text for location services
        /// </summary>
        public string LocationServicesDisabledInfoText { get { return this.content[this.Localize.Language]["LocationServicesDisabledInfoText"]; } }

        /// <summary>
        /// Gets localized link text for location services
        /// </summary>
        public string LocationServicesOpenInfoLink { get { return this.content[this.Localize.Language]["LocationServicesOpenInfoLink"]; } }

        /// <summary>
        /// Enter Credentials text
        /// </summary>
        public string EnterCred {get { return content[Localize.Language]["EnterCred"]; } }

        /// <summary>
        /// Connection failure message
        /// </summary>
        public string ConnectionFailedMessage {
            // Same lookup as the other text properties: current language first, then the fixed
            // key.
            get
            {
                // GetLocalizedString and GetInvariantString reach this getter by matching the
                // requested key case-insensitively against the property name, so each property
                // name and its table key have to stay identical, as they are for every property
                // here.
                return content[Localize.Language]["ConnectionFailedMessage"];
            }
        }

        /// <summary>
        /// Gets the Next button text
        /// </summary>
        public string Next {get { return content[Localize.Language]["Next"]; } }

        /// <summary>
        /// Language agnostic context that always resolves to English.
        /// </summary>
        private class NeutralLocalizeContext : ILocalizeContext
        {
            /// <summary>
            /// Gets a value indicating whether the language is right to left.
            /// </summary>
            public bool IsRTL
            {
                // Neutral context reports left-to-right, matching the English texts it always
                // selects.
                get
                {
                    // Constant, so consumers reading IsRTL from this context never switch layout
                    // direction.
                    return false;
                }
            }

            /// <summary>
            /// Gets the language.
            /// </summary>
            public string Language
            {
                // Fixed language for the neutral context.
                get
                {
                    // "en-us" is a top-level key of the content table, so lookups through this
                    // context always find the English texts.
                    return "en-us";
                }
                // The assigned value is discarded, so setting a language on this context has no
                // effect and Language keeps returning "en-us".
                set
                {
                }
            }

            /// <summary>
            /// Explicit interface implementation with empty accessors: handlers added to it are not
            /// stored and the event is never raised, which fits a language that cannot change.
            /// </summary>
            event PropertyChangedEventHandler ILocalizeContext.LanguageChanged
            {
                // Adding a handler does nothing; it is not kept anywhere.
                add
                {
                }
                // Removing a handler likewise does nothing, since none were stored.
                remove
                {
                }
            }
        }
    }

    /// <inheritdoc/>
    public override List<string> Instances => _wlaninterfaces.Data.Select(w => w.InterfaceNameCached).ToList();

    /// <summary>
    /// Gets the Result Metadata
    /// </summary>
    protected override IResultMetaData ResultMetaData => _resultMetadata;

    /// <summary>
    /// The result metadata of the wireless stress test.
    /// </summary>
    private readonly WirelessResultMetaData _resultMetadata = new();

    /// <summary>
    /// Initializes a new instance of the <see cref="CDXWirelessStressTest"/> class.
    /// </summary>
    /// <param name="guids">The unique identifier for this plug-in</param>
    /// <param name="interfaces">Initial WlanInterfaces</param>
    /// <param name="networkDevices">Initial NetworkDevices</param>
    /// <param name="jsRuntimeTask">JS Runtime Task.</param>
    public CDXWirelessStressTest(IToolGuids guids, HardwareData<WlanInterface> interfaces, HardwareData<NetworkDevice> networkDevices, Task<IJSRuntime> jsRuntimeTask)
            : base(jsRuntimeTask)
    {
        // The Guid is looked up by the runtime type name, so a class derived from this one would
        // receive the Guid registered under its own name.
        this.id = guids.GetGuid(this.GetType().Name);

        // WLAN interfaces injected at construction; Instances lists their cached names, and
        // ExExecute and GetDeviceUID read them on each run.
        _wlaninterfaces = interfaces;
        // Network devices injected at construction; ExPreInstall checks them for a Wi-Fi adapter
        // and GetDeviceUID searches them for the device id.
        _networkDevices = networkDevices;
        // One diagnostic instance serves every run of this plugin; ExExecute calls its PreFlight,
        // Execute and PostFlight in that order.
        _diagnostic = new NicWirelessStressDiagnostic();
        // Event context that ExExecute passes to Execute and to which it attaches
        // WirelessStressTest_ExecutionUpdates on each run.
        _eventContext = new CDXExecutionEventContext();
        // Interface reader used to list interfaces and their metrics and to set metrics, shared by
        // PrioritizeWifiInterface, GetEthernetInterface and ReturnInitialState.
        _powerShellService = new NetInterfaceReader();
    }

    /// <summary>
    /// The cancellation token
    /// </summary>
    public CancellationTokenSource _cancellationToken = new CancellationTokenSource();

    /// <summary>
    /// Does the pre install.
    /// </summary>
    public override bool ExPreInstall()
    {
        // Result is false unless both the CDX prerequisites and the hardware checks below pass.
        bool canRunTest;

        // Prerequisite check for this diagnostic type comes first; when it fails, the hardware
        // collections are not inspected at all.
        if(!CachedCDXInfo.AreCDXPrerequisitesMet<NicWirelessStressDiagnostic>())
        {
            // Prerequisites unmet, so the test is reported as not runnable regardless of the
            // hardware present.
            canRunTest = false;
        }
        else
        {
            // Both conditions must hold: some network device reports IsWifiAdapter, and Instances
            // lists at least one WLAN interface name. A machine with a Wi-Fi adapter but an empty
            // WLAN interface collection therefore gets false.
            canRunTest = _networkDevices.Data.Any(d => d.IsWifiAdapter) && Instances.Count != 0;
        }
        // Single return point for both branches.
        return canRunTest;
    }

    /// <summary>
    /// Execute for wifi
    /// </summary>
    /// <param name="duration">How long the test will run?</param>
    /// <param name="framework">The test framework.</param>
    /// <param name="instance">Instance</param>
    /// <param name="commandLineArgs">Extra command line arguments. See <see cref="ThinCDXWrapper{TView}.ExecuteDiagnostic(ToolFramework.IFrameworkContext, Guid, System.Threading.CancellationToken, ICDXExecutionContext, ICDXExecutionDataContext, string)"/> for more information</param>
    public override async Task<ITestResult> ExExecute(TimeSpan duration, IFrameworkContext framework, string instance = "", string? commandLineArgs = null)
    {
        // The network driver query is started before the try block and only awaited through
        // FinalizeDriverInfoAsync after a completed Execute; the PreFlight failure path and the
        // exception paths return without finalizing it.
        var allDriverQueries = DriverInfoLogger.StartDriverQueryAsync(DriverCategory.Network);
        // Stays false until PauseExecution has returned, so the finally block never restores
        // network state for a run that stopped earlier, for example at PreFlight, when
        // StartPingProcess cannot yet have changed anything.
        bool restoreNetwork = false;
        // Every path below, successful or not, ends in the finally block that re-enables polling
        // and replaces the cancellation source.
        try
        {
            //Disable network polling from management studio while running wireless stress test
            NetworkReady.DisableNetworkPolling();

            // Kept for StartPingProcess, which passes it to PrioritizeWifiInterface both as the
            // .NET interface name and as the interface alias to return.
            _instance = instance;
            // Interfaces are keyed by InterfaceName for the helper's lookup. Two interfaces with
            // the same name make ToDictionary throw ArgumentException, which the general catch
            // turns into a result built from the metadata alone.
            SelectedInterface = WirelessHelper.GetSelectedInterface(instance, new InstanceDictionary<WlanInterface>(_wlaninterfaces.Data.ToDictionary(wlan => wlan.InterfaceName, wlan => wlan)));

            // A fresh data context for this run; StartPingProcess later writes IPAddress, WifiName
            // and WifiCode into its shared data before calling ContinueExecution.
            _dataContext = new CDXNicWirelessStressExecutionDataContext(new CDXNicWirelessStressData(string.Empty, string.Empty, string.Empty, 1, 60000));

            // Placeholder; every return below replaces it with a result derived from PreFlight,
            // Execute or an exception.
            var boolResult = new BoolTestResult();

            // Built from the selected interface's description and the matching device's PnP id; if
            // SelectedInterface is null, BuildCDXNicId throws and the run ends in the general
            // catch before any network change.
            var cdxDevID = this.BuildCDXNicId();

            // Reset on every run so a value left by the previous run cannot decide whether
            // ReturnInitialState reconnects or disconnects.
            _isConnectedToWifi = false;

            // Checked before PreFlight and before any network change, so it records the
            // interface's state as the user left it.
            if (this.SelectedInterfaceIsConnected())
            {
                // Tells ReturnInitialState to reconnect the interface afterwards instead of
                // disconnecting it.
                _isConnectedToWifi = true;
            }            

            // PreFlight runs with the current cancellation token and the device identifier built
            // above.
            ICDXResult preFlightResult = _diagnostic.PreFlight(_cancellationToken.Token, cdxDevID);
            if (!preFlightResult.IsSuccess)
            {
                // A failed PreFlight is converted into the returned result.
                boolResult = preFlightResult.ToBoolResult();
                // The framework receives the PreFlight result so its details are recorded
                // alongside the returned outcome.
                FrameworkContext.ConsumeCDXResult(preFlightResult);

                // Returns before the pause: nothing has been changed on the network, and
                // restoreNetwork is still false, so the finally block only performs its general
                // cleanup.
                return boolResult;
            }

            // StartPingProcess, FinishTest and CancelTest each call ContinueExecution, the
            // counterpart of this pause; StartPingProcess is the call that also fills the data
            // context and changes the network setup.
            await PauseExecution();
            // Set immediately after the pause, because from here on StartPingProcess may have
            // changed metrics or disabled Ethernet, and any exception must lead to
            // ReturnInitialState in the finally block.
            restoreNetwork = true;
            // Attached after the pause, so progress events raised through this context during
            // Execute are scaled and passed to the view by WirelessStressTest_ExecutionUpdates.
            _eventContext.ExecutionUpdates += WirelessStressTest_ExecutionUpdates;

            // Executes with the data context StartPingProcess filled and the token read at this
            // moment; after CancelTest that token is already cancelled when Execute starts.
            ICDXExecutionResult result = _diagnostic.Execute(_cancellationToken.Token, cdxDevID, _eventContext, _dataContext);
            // The framework records the execution result before it is reduced to a pass or fail
            // value.
            FrameworkContext.ConsumeCDXExecutionResult(result);

            // Boolean outcome of the diagnostic; the driver logging and PostFlight below do not
            // change it.
            boolResult = result.ToBoolResult();

            // Awaits the driver query started at the top of the method and records its findings in
            // the framework only on this completed path.
            await DriverInfoLogger.FinalizeDriverInfoAsync(FrameworkContext, allDriverQueries, DriverCategory.Network);

            // PostFlight runs while the test's network configuration is still in place; its return
            // value is not used.
            _diagnostic.PostFlight(_cancellationToken.Token, cdxDevID);

            // Metric, Ethernet and Wi-Fi restoration runs here on the normal path. If an
            // exception is thrown after the pause, the finally block restores it instead.
            restoreNetwork = false;
            // Awaited before returning, so when ExExecute completes the metrics, Ethernet adapter
            // and Wi-Fi connection have been handled; an exception from this call goes to the
            // catch clauses below without a second restore attempt.
            await ReturnInitialState();

            // Result from Execute, unaffected by the restoration above.
            return boolResult;
        }
        catch (CDXException ce)
        {
            // CDXException is caught ahead of the general clause, so the framework receives the
            // diagnostic's own exception and the result is derived from it.
            FrameworkContext.ConsumeCDXException(ce);
            // Result converted from the exception, so the failure reason reported by the
            // diagnostic is kept.
            return ce.ToBoolResult();
        }
        catch (Exception)
        {
            // Any other exception yields a result built only from the result metadata, which
            // carries IsCancelled when CancelTest ran; the exception itself is not recorded.
            return new BoolTestResult(ResultMetaData);
        }
        finally
        {
            // True here only when an exception interrupted the path between the pause and the
            // normal restoration; on the normal path the flag was cleared before
            // ReturnInitialState was called.
            if (restoreNetwork)
            {
                // Restoration errors are swallowed so that the cleanup below still runs and the
                // result already chosen by the try or catch blocks is returned instead of being
                // replaced by a new exception.
                try
                {
                    // Undoes whatever StartPingProcess changed, using the fields it recorded
                    // before the failure.
                    await ReturnInitialState();
                }
                catch (Exception)
                {
                }
            }

            // Disposed and replaced so the next run starts with an uncancelled source; a
            // CancelTest from this run does not carry over to the next one.
            _cancellationToken.Dispose();
            // A new source for the next run, read again by PreFlight, Execute and PostFlight
            // through _cancellationToken.Token.
            _cancellationToken = new CancellationTokenSource();
            // Counterpart of DisableNetworkPolling at the start of the try block; runs on every
            // path, including PreFlight failure and exceptions.
            NetworkReady.EnableNetworkPolling();
        }
    }

    /// <summary>
    /// Determines if the selected interface is connected to wifi.
    /// </summary>
    /// <returns>
    ///   <c>true</c> if the interface is currently connected to wifi; otherwise, <c>false</c>.
    /// </returns>
    private bool SelectedInterfaceIsConnected()
    {
        // The null-conditional access makes a missing interface compare as not connected. Only the
        // Connected state counts, so an interface that is Authenticating at this moment is treated
        // as not connected and will be disconnected by ReturnInitialState.
        return SelectedInterface?.InterfaceState == Wlan.WlanInterfaceState.Connected;
    }

    /// <summary>
    /// Builds the CDX nic identifier.
    /// </summary>
    /// <returns>The CDXNicDeviceIdentifier Object.</returns>
    private CDXNICDeviceIdentifier BuildCDXNicId()
    {
        // Reads InterfaceDescription without a null check, so this runs only after
        // SelectedInterface has been assigned; ExExecute calls it right after the assignment.
        string name = SelectedInterface.InterfaceDescription;
        // PnP device id of the network device whose name equals the interface description, or an
        // empty string when none matches.
        string duid = GetDeviceUID();
        // Identifier passed to PreFlight, Execute and PostFlight in ExExecute.
        return new CDXNICDeviceIdentifier() { Name = name, DUID = duid };
    }

    /// <summary>
    /// Starts the ping process.
    /// </summary>
    /// <param name="selectedSSID">The selected SSID.</param>
    /// <param name="networkPassword">The network password of selected SSID</param>
    public void StartPingProcess(SSID selectedSSID, string networkPassword)
    {
        // Any exception from the steps below is turned into a cancellation of the run by the catch
        // block.
        try
        {
            // Stored before any network change, so ReturnInitialState can reconnect with these
            // credentials even if a later step here throws.
            _wifiPassword = networkPassword;
            // The SSID is needed both for the shared data below and for the reconnect in
            // ReturnInitialState.
            _selectedSSID = selectedSSID;
            // The metric change happens before GetEthernetInterface disables the Ethernet adapter,
            // so PrioritizeWifiInterface still finds that adapter among the connected interfaces
            // and can copy its metric.
            _previousWifiInterface = PrioritizeWifiInterface(this._instance);
            // Disables the first connected interface whose alias contains "Ethernet" and records
            // whether one was found, so ReturnInitialState knows whether to re-enable it.
            _wasEthernetConnected = GetEthernetInterface(out var ethernetIPInterface);
            // Alias source for RenewIPConnection during restoration; holds an empty record when no
            // Ethernet interface was found.
            _ethernetIPInterface = ethernetIPInterface;

            // Check if the task has been canceled before performing the next operation.
            if (_cancellationToken.IsCancellationRequested)
            {
                // Returning here skips ContinueExecution and leaves the shared data unfilled;
                // CancelTest cancels the token and calls ContinueExecution itself. The metric and
                // Ethernet changes made above stay recorded in the fields for ReturnInitialState.
                return;
            }

            // Read after the Ethernet adapter has been disabled, so the WMI query sees the
            // adapters that are still IP-enabled at that point.
            string dhcpIPAddress = GetDhcpIPAddress();

            // Borrow hands the callback the shared data object; the three values set in it are the
            // connection details this class gives the diagnostic through the data context.
            _dataContext.SharedData.Borrow(sharedData =>
            {
                // GetDhcpIPAddress returns an empty string when no adapter has an address; the
                // null-coalescing keeps the stored value non-null in any case.
                sharedData.IPAddress = dhcpIPAddress ?? string.Empty;
                // Network name the diagnostic receives as WifiName, taken from the SSID the user
                // selected.
                sharedData.WifiName = selectedSSID.Ssid;
                // Password given to the diagnostic as WifiCode, the same one kept for the
                // reconnect in ReturnInitialState.
                sharedData.WifiCode = _wifiPassword;
            });

            // Called last, after the data context is complete, so the run continuing from
            // PauseExecution never sees partly written connection details.
            ContinueExecution();
        }
        catch (Exception e)
        {
            // The failure is written to the console only; the result metadata records the run as
            // cancelled rather than as an error.
            Console.WriteLine("Error occurred: " + e.Message);
            // CancelTest sets IsCancelled, cancels the token and calls ContinueExecution;
            // ExExecute then runs Execute with the cancelled token and ReturnInitialState restores
            // whatever changed before the failure.
            CancelTest();
        }
    }

    /// <summary>
    /// Gets the IP address of the last IP-enabled network adapter reported by WMI.
    /// </summary>
    private string GetDhcpIPAddress()
    {
        // Starting value returned when no IP-enabled adapter exists or none of them reports an
        // address.
        string ipAddress = string.Empty;
        // Queries every adapter configuration whose IPEnabled flag is true; the filter does not
        // look at DHCP settings.
        var wmi = new ManagementObjectSearcher  ("select * from Win32_NetworkAdapterConfiguration where IPEnabled = true");
        // There is no break, so each qualifying adapter overwrites the value and the result is the
        // first address of the last such adapter in WMI's enumeration order. With two adapters
        // whose address lists start with A and B, enumerated in that order, the method returns B.
        foreach (ManagementObject item in wmi.Get())
        {
            // The type pattern skips entries whose IPAddress is null or not a string array, and
            // the length check skips empty arrays.
            if (item["IPAddress"] is string[] addresses && addresses.Length > 0)
            {
                // Only the first entry of an adapter's address list is kept, whatever its address
                // family.
                ipAddress = addresses[0];
            }
        }

        // Either the selected address or the empty string.
        return ipAddress;
    }

    /// <summary>
    /// Set the Wifi interface and Ethernet interface back to its original metric values
    /// </summary>
    /// <returns>Task</returns>
    public async Task ReturnInitialState()
    {
        // Reset the metrics for the interfaces now that the test is complete
        if(_previousWifiInterface != null)
        {
            // Writes the metric captured before PrioritizeWifiInterface lowered it back to the
            // interface index recorded in the same snapshot; skipped when no metric change was
            // recorded.
            _powerShellService.SetInterfaceMetric(_previousWifiInterface.InterfaceIndex, _previousWifiInterface.InterfaceMetric);
        }

        // reset ethernet interface back to what it was before the start process
        if (_wasEthernetConnected)
        {
            // Enables the adapter GetEthernetInterface disabled, found by matching its alias
            // against NetConnectionID.
            RenewIPConnection(_ethernetIPInterface.InterfaceAlias);
            // Waits five seconds after enabling Ethernet before the Wi-Fi step below; the wait is
            // skipped entirely when no adapter was disabled.
            await Task.Delay(5000);
        }

        // cleanup and reconnect the original connection
        if(this._isConnectedToWifi)
        {
            // Reconnects with the SSID and password stored by StartPingProcess. Connect is
            // synchronous and blocks the calling thread through its one-second sleep and its wait
            // loop; its boolean result is not used here.
            Connect(_selectedSSID.Ssid, _wifiPassword);
        }
        else
        {
            // When the interface was not connected before the run, it is disconnected so it ends
            // in that same state; a null SelectedInterface skips the call.
            this.SelectedInterface?.Disconnect();
        }
    }

    /// <summary>
    /// Gets the device uid.
    /// </summary>
    /// <returns>string.</returns>
    private string GetDeviceUID()
    {
        // Empty string is the value for every case where no device matches or the collections are
        // missing.
        string duid = string.Empty;
        // Returns early on missing collections or an empty WLAN interface list, before the loop
        // reads SelectedInterface.
        if(_networkDevices == null || _wlaninterfaces == null || _wlaninterfaces.Data.Count() == 0)
        {
            return duid;
        }

        // Walks the devices through the dictionary built by ToInstanceDictionary; only the device
        // in each entry is used, never the key.
        foreach (KeyValuePair<string, NetworkDevice> node in ToInstanceDictionary(_networkDevices.Data))
        {
            // Exact, case-sensitive comparison of the device name with the interface description.
            // There is no break, so when several devices share that name, the one enumerated last
            // supplies the id.
            if(node.Value.Name == SelectedInterface.InterfaceDescription)
            {
                // Device id handed to the diagnostic as the DUID of the NIC identifier.
                duid = node.Value.PnpDeviceId;
            }
        }

        // The matched device id or the empty string.
        return duid;
    }

    /// <summary>
    /// Connects the specified ssid.
    /// </summary>
    /// <param name="ssid">The ssid.</param>
    /// <param name="password">The SSID's password.</param>
    /// <returns> Did the connection go through? </returns>
    private bool Connect(string ssid, string password)
    {
        // Wait condition for BlockUntilTrue: true as soon as the interface is connected or is in
        // any state other than Authenticating. A state such as Disconnected therefore also ends
        // the wait, which is why the connection is checked again after waiting.
        bool IsWifiConnected() => WirelessHelper.IsWifiAlreadyConnected(SelectedInterface) || !WifiIsMidReconnect();

        // Only Win32Exception is caught below; other exceptions leave this method and reach the
        // caller.
        try
        {
            // Profile XML is generated for the SSID and password on the selected interface, with
            // this plugin passed to the helper as well.
            var profileXml = WirelessHelper.GenerateProfileXml(SelectedInterface, ssid, password, this);

            // An empty profile string means the helper produced no profile.
            if (profileXml == string.Empty)
            {
                // Returns false without calling Connect on the interface.
                return false;
            }

            // Checked after the profile is built but before any connect call.
            if (WirelessHelper.IsWifiAlreadyConnected(SelectedInterface))
            {
                // Already connected: reports success without applying the newly generated profile.
                return true;
            }
            else
            {
                // Connects in infrastructure mode with a temporary profile built from the
                // generated XML, so the profile is used for this connection rather than saved on
                // the interface; a null SelectedInterface skips the call.
                SelectedInterface?.Connect(Wlan.WlanConnectionMode.TemporaryProfile, Wlan.Dot11BssType.Infrastructure, profileXml);

                // Delay 1 second to reduce risk of loop failure if the wifi state becomes non-connected
                Thread.Sleep(1000);

                // Blocks the thread until IsWifiConnected returns true, called with the arguments
                // 60000 and 33; the return value of the wait is ignored because the next line
                // checks the connection directly.
                LambdaHelpers.BlockUntilTrue(IsWifiConnected, 60000, 33);
                // The final answer comes from the interface state after the wait, so a wait that
                // ended because authentication stopped without a connection still yields false.
                return WirelessHelper.IsWifiAlreadyConnected(SelectedInterface);
            }
        }
        catch (Win32Exception)
        {
            // A Win32Exception from the native WLAN calls is reported as a failed connection
            // rather than thrown.
            return false;
        }
    }

    /// <summary>
    /// Determines if the WLAN interface is currently authenticating
    /// </summary>
    /// <returns> Is the wifi currently authenticating? </returns>
    private bool WifiIsMidReconnect()
    {
        // Only the Authenticating state counts as mid-reconnect. A null interface gives false
        // here, which makes IsWifiConnected true and ends the wait immediately.
        return this.SelectedInterface?.InterfaceState == Wlan.WlanInterfaceState.Authenticating;
    }

    /// <summary>
    /// Finds the connected Ethernet interface and disables it.
    /// </summary>
    /// <param name="ethernetIPInterface">The Ethernet interface that was found.</param>
    /// <returns><c>true</c> if a connected Ethernet interface was found and disabled; otherwise, <c>false</c>.</returns>
    private bool GetEthernetInterface(out InterfaceDetails ethernetIPInterface)
    {
        // Takes the interface list from the reader, keeps those whose ConnectionState is exactly
        // "Connected", and picks the first whose alias contains "Ethernet" in any letter case.
        // Unlike PrioritizeWifiInterface, aliases containing "vEthernet" or "Virtual" are not
        // excluded, so a connected virtual adapter listed first is the one chosen.
        ethernetIPInterface = _powerShellService.GetNetworkInterfaces().Where(i => i.ConnectionState == "Connected")
                                                    .FirstOrDefault(x => x.InterfaceAlias.IndexOf("Ethernet", StringComparison.OrdinalIgnoreCase) >= 0);

        // Only one adapter is chosen and disabled, even when several connected Ethernet interfaces
        // exist.
        if(ethernetIPInterface != null)
        {
            // Disables the adapter whose NetConnectionID equals this alias; the same alias is
            // later used to enable it again.
            DisableInterface(ethernetIPInterface.InterfaceAlias);
        }
        else
        {
            // The out parameter must be assigned on every path, so an empty InterfaceDetails is
            // handed back together with false.
            ethernetIPInterface = new InterfaceDetails();
            // False keeps ReturnInitialState from trying to re-enable an adapter.
            return false;
        }

        // True once the adapter has been chosen and DisableInterface called for it.
        return true;
    }

    /// <summary>
    /// Gives the wifi interface a lower metric than the connected Ethernet interfaces.
    /// </summary>
    /// <param name="instance">
    /// The name of the instance that we want to match on
    /// </param>
    /// <returns>The original data of the wifi interface, or null if nothing was changed.</returns>
    internal InterfaceDetails? PrioritizeWifiInterface(string instance)
    {
        // One snapshot of all interfaces is used both to find the Ethernet metric and to return
        // the Wi-Fi entry, so the returned record predates the metric change made below.
        var allInterfaces = _powerShellService.GetNetworkInterfaces();

        // Candidates must be Connected, have a metric above zero, and have an alias that contains
        // "Ethernet" but neither "vEthernet" nor "Virtual", all with ordinal case-sensitive
        // Contains; the one with the smallest metric is taken.
        var lowestMetric = allInterfaces
            .Where(i => i.ConnectionState == "Connected" && i.InterfaceMetric > 0 && !i.InterfaceAlias.Contains("vEthernet") && !i.InterfaceAlias.Contains("Virtual") && i.InterfaceAlias.Contains("Ethernet"))
            .OrderBy(i => i.InterfaceMetric)
            .FirstOrDefault();

        // No connected physical Ethernet interface qualifies, so there is nothing to rank the
        // Wi-Fi interface above.
        if (lowestMetric == null)
        {
            // No metric is changed, and null tells ReturnInitialState to skip the reset.
            return null;
        }

        // The IPv4 index used for the change comes from the .NET interface whose Name equals the
        // instance; -1 means no interface carries that name.
        var interfaceWifiIndex = GetDotNetIPv4InterfaceIndex(instance);
        if (interfaceWifiIndex < 0)
        {
            // Nothing has been changed yet when this returns, so null again means no reset is
            // needed.
            return null;
        }

        // Sets the Wi-Fi metric one below the best Ethernet metric, and Windows prefers the route
        // with the lower metric. Example: Ethernet interfaces with metrics 25 and 35 give the
        // Wi-Fi interface the metric 24; an Ethernet metric of 1 gives 0.
        _powerShellService.SetInterfaceMetric(interfaceWifiIndex, lowestMetric.InterfaceMetric - 1);

        // Returns the record from the earlier snapshot whose alias equals the instance name,
        // carrying the original index and metric that ReturnInitialState writes back.
        return allInterfaces.FirstOrDefault(i => i.InterfaceAlias == instance);
    }

    /// <summary>
    /// Gets the IPv4 interface index of the named network interface.
    /// </summary>
    /// <param name="networkInterfaceName">The network interface name</param>
    /// <returns>-1 if the interface cannot be found, otherwise the IPv4 interface index</returns>
    private int GetDotNetIPv4InterfaceIndex(string networkInterfaceName)
    {
        // Exact, case-sensitive match on NetworkInterface.Name; the first match wins when names
        // repeat.
        var intr = NetworkInterface.GetAllNetworkInterfaces().FirstOrDefault(interfaces => interfaces.Name == networkInterfaceName);
        if (intr == null)
        {
            // Sentinel checked by PrioritizeWifiInterface, which then changes no metric.
            return -1;
        }

        // The IPv4 index of the interface, the value passed as the interface index to the metric
        // call.
        return intr.GetIPProperties().GetIPv4Properties().Index;
    }

    /// <summary>
    /// Disables the interface.
    /// </summary>
    /// <param name="description">The description.</param>
    private void DisableInterface(string description)
    {
        // WMI adapter control is only attempted on Windows; elsewhere the method returns without
        // doing anything.
        if (!OperatingSystem.IsWindows())
        {
            // Nothing is disabled on other platforms, although GetEthernetInterface still reports
            // the interface as found.
            return;
        }

        // Lists every Win32_NetworkAdapter with only NetConnectionID selected; the description
        // parameter is compared against that ID, and callers pass an interface alias.
        ManagementObjectCollection disableBy = new ManagementObjectSearcher(new SelectQuery("SELECT NetConnectionID FROM Win32_NetworkAdapter")).Get();

        // Stops at the first matching adapter; adapters later in the list are not checked.
        foreach (var o in disableBy)
        {
            // Each item of the collection is a ManagementObject for one adapter.
            var adapter = (ManagementObject)o;
            // Casting a missing NetConnectionID yields null, which never equals the alias, so
            // adapters without a connection ID are skipped; the match is exact and case-sensitive.
            if ((string)adapter["NetConnectionID"] == description)
            {
                // Calls the WMI Disable method on the matching adapter without arguments; its
                // return value is not read.
                adapter.InvokeMethod("Disable", null);
                // Returns after the first match, so at most one adapter is disabled per call.
                return;
            }
        }
    }

    /// <summary>
    /// Enables the interface.
    /// </summary>
    /// <param name="description">The description.</param>
    private void RenewIPConnection(string description)
    {
        // Same Windows-only guard as DisableInterface.
        if (!OperatingSystem.IsWindows())
        {
            // On other platforms nothing is enabled.
            return;
        }

        // Same adapter query as DisableInterface, so an alias that matched there finds the same
        // adapter here.
        ManagementObjectCollection disableBy = new ManagementObjectSearcher(new SelectQuery("SELECT NetConnectionID FROM Win32_NetworkAdapter")).Get();

        // Walks the adapters until the first NetConnectionID match.
        foreach (var o in disableBy)
        {
            // Each item is a ManagementObject for one adapter.
            var adapter = (ManagementObject)o;
            // Exact, case-sensitive comparison with the alias; adapters without a connection ID
            // compare as null and are skipped.
            if ((string)adapter["NetConnectionID"] == description)
            {
                // The only action taken is the WMI Enable method on the first adapter whose
                // NetConnectionID equals the alias.
                adapter.InvokeMethod("Enable", null);
                // At most one adapter is enabled per call.
                return;
            }
        }
    }

    /// <summary>
    /// Finishes the test.
    /// </summary>
    public void FinishTest()
    {
        // Ends the pause without setting IsCancelled or cancelling the token, so the diagnostic
        // runs with whatever data StartPingProcess wrote, or with the data context as ExExecute
        // created it if StartPingProcess was not called.
        ContinueExecution();
    }

    /// <summary>
    /// Cancels the test.
    /// </summary>
    public void CancelTest()
    {
        // Set first, so the result metadata already reports cancellation when the run continues
        // and a result is built.
        _resultMetadata.IsCancelled = true;
        // Cancels the current source; Execute reads its token only after the pause ends, so a
        // cancel made during the pause reaches the diagnostic from its start.
        _cancellationToken.Cancel();
        // Called last, after the flag and the token are both set, so the continuing run sees the
        // cancellation.
        ContinueExecution();
    }

    /// <summary>
    /// Wirelesses the stress test execution updates.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="CDXUpdateEventArgs"/> instance containing the event data.</param>
    private void WirelessStressTest_ExecutionUpdates(object? sender, CDXUpdateEventArgs e)
    {
        // Percentage runs from 0 to 100 and the progress bar from 0 to 10; the integer division
        // truncates, so 45 gives 4, 99 gives 9 and 100 gives 10.
        int index = (int)e.Percentage.Value / 10;  //Update event arg is out of 100 but pbar is out of 10
        // Status stays Running for every index up to 10, which covers the whole 0 to 100 range;
        // Stopped comes only from a percentage of 110 or more, which gives index 11.
        TestExecutionStatus status = (index <= 10) ? TestExecutionStatus.Running : TestExecutionStatus.Stopped;
        // The view receives the bar index, the status and the raw percentage; the null-conditional
        // invoke makes the update a no-op when nothing is subscribed.
        OnUpdateViewModel?.Invoke(this, new UpdateWirelessViewModelEventArgs(index, status, e.Percentage.Value));
    }

    /// <summary>
    /// Builds an instance dictionary of the network devices keyed by name and adapter index.
    /// </summary>
    /// <param name="devices">The network devices.</param>
    /// <returns>The instance dictionary.</returns>
    private IInstanceDictionary<NetworkDevice> ToInstanceDictionary(IEnumerable<NetworkDevice> devices)
    {
        // Each key combines name and adapter index, so a device named "Wireless" with AdapterIndex
        // 3 gets "Wireless #3" and devices sharing a name stay distinct; a repeated name-and-index
        // pair makes ToDictionary throw ArgumentException.
        return new InstanceDictionary<NetworkDevice>(devices.ToDictionary(device => $"{device.Name} #{device.AdapterIndex}", device => device));
    }

    /// <inheritdoc/>
    public override string GetLocalizedString(string key)
    {
        // GetProperties without binding flags returns only public properties, so the private
        // Localize property of LocalizedContent is never matched, and only the text properties and
        // their names take part.
        var properties = this.Localized.GetType().GetProperties();
        foreach (var property in properties)
        {
            // Both sides are lowercased with invariant rules, so "toolname", "ToolName" and
            // "TOOLNAME" all select the ToolName property.
            if (property.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
            {
                // Reading the property performs the table lookup for the current language, for
                // example "ToolName" gives "Wireless Stress Test" in en-us; a null value falls
                // back to the key. An exception thrown by the lookup surfaces wrapped by
                // reflection rather than as the original exception.
                return property?.GetValue(this.Localized)?.ToString() ?? key;
            }
        }

        // Keys that match no property are returned unchanged, so "Missing" gives "Missing".
        return key;
    }

    /// <inheritdoc/>
    public override string GetInvariantString(string key)
    {
        // Same reflection search as GetLocalizedString, but over the Invariant content, whose
        // context is always "en-us".
        var properties = this.Invariant.GetType().GetProperties();
        foreach (var property in properties)
        {
            // Case-insensitive match on the property name, as in GetLocalizedString.
            if (property.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
            {
                // Because Invariant always resolves to the English table, this returns the English
                // text whatever language the user has chosen; a null value falls back to the key.
                return property?.GetValue(this.Invariant)?.ToString() ?? key;
            }
        }

        // Unmatched keys are returned as given, the same fallback as the localized lookup.
        return key;
    }

    #endregion Internationalization Helpers
}
#pragma warning restore CA1416
