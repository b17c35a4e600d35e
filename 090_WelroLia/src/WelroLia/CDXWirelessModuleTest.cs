/*
 * Runs a wireless adapter diagnostic as a framework test and serves the translated text its view
 * shows. ExExecute picks the WLAN interface for an instance, builds a NIC identifier, runs
 * PreFlight, then awaits PauseExecution until ConnectToWifi or CancelTest calls ContinueExecution.
 * Only then does it run Execute and PostFlight, passing each outcome to FrameworkContext, while
 * progress reaches the view through OnUpdateViewModel. The selected interface, the data context
 * holding the Wi-Fi credentials, the result metadata and the cancellation source are shared
 * between ExExecute and those UI calls. LocalizedContent holds per-language text that the string
 * lookups find by property name.
 */
using Microsoft.JSInterop;
using ToolFrameworkPackage;
using static ToolFrameworkPackage.CDXDeviceIdMapper;
using static ToolFrameworkPackage.NativeWifi.WlanClient;

using IXVEVO.Vision.Utils.CDXClientInterface.Api;
using IXVEVO.Vision.Utils.CDXClientInterface.Api.Diagnostics;
using WelroLia.Helper;
using IXVEVO.Vision.Utils.CDXClientInterface.Api.Interfaces;
using WelroLia.Models;
using WelroLia.Views;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Components;

namespace WelroLia
{
    #region WirelessDiagnosticTestEventHandling

    /// <summary>
    /// One instance serves repeated runs. The state for a single run is reset inside ExExecute: the
    /// selected interface, the data context, the cancelled flag and the cancellation source. The
    /// hardware lists, the diagnostic object and the event context keep the values the constructor
    /// gave them for the whole lifetime of the object.
    /// </summary>
    public class CDXWirelessModuleTest : ThinCDXWrapper<CDXWirelessTestView>
    {
        /// <summary>
        /// Resolved once in the constructor and never reassigned, so Id is stable for this object.
        /// </summary>
        private readonly Guid id;
        /// <summary>
        /// WLAN interfaces the test can run on. Instances and the interface lookup in ExExecute are
        /// both built from this list. GetDUId reads it only to check that it is non-null and
        /// non-empty.
        /// </summary>
        private readonly HardwareData<WlanInterface> _wlaninterfaces;
        /// <summary>
        /// Network devices known to the tool. ExPreInstall checks it for a Wi-Fi adapter, and
        /// GetDUId searches it by name for the PnP device id of the selected interface.
        /// </summary>
        private readonly HardwareData<NetworkDevice> _networkDevices;
        /// <summary>
        /// Created once in the constructor and reused for PreFlight, Execute and PostFlight on
        /// every run.
        /// </summary>
        private readonly NicWirelessModuleTestDiagnostic _diagnostic;
        /// <summary>
        /// Passed to the diagnostic's Execute. Its ExecutionUpdates event is what feeds
        /// OnExecutionUpdates during a run.
        /// </summary>
        public readonly CDXExecutionEventContext _eventContext;
        /// <summary>
        /// Backing field for SelectedInterface. It is null until an ExExecute call finds a matching
        /// interface.
        /// </summary>
        private WlanInterface _selectedInterface;
        /// <summary>
        /// Replaced with a new object on each run, once an interface has been found. It is handed
        /// to Execute and written by ConnectToWifi, and it stays null until the first run gets that
        /// far.
        /// </summary>
        private CDXNicWirelessModuleTestExecutionDataContext _dataContext;
        /// <summary>
        /// Created on first read of Invariant and reused afterwards.
        /// </summary>
        private LocalizedContent invariant;
        /// <summary>
        /// Created on first read of Localized and reused afterwards.
        /// </summary>
        private LocalizedContent localized;

        /// <summary>
        /// Returns the GUID looked up in the constructor.
        /// </summary>
        public override Guid Id => id;

        /// <summary>
        /// Raised from OnExecutionUpdates with a status and the raw percentage, so a subscribed
        /// view model can redraw its progress.
        /// </summary>
        public event EventHandler<UpdateWirelessViewModelEventArgs> OnUpdateViewModel;

        #region Steps
        /// <summary>
        /// Raised by the SelectedInterface setter, and only when the stored value actually changes.
        /// </summary>
        public event EventHandler SelectedInterfaceChanged;

        /// <summary>
        /// Set by ExExecute at the start of every run; GetWirelessInterfaceDeviceId and GetDUId
        /// read its InterfaceDescription.
        /// </summary>
        public WlanInterface SelectedInterface
        {
            get => _selectedInterface;
            set
            {
                // Compared with ==, so assigning an equal value returns early without raising the
                // event. A repeated run on the same instance can therefore leave listeners
                // untouched.
                if (_selectedInterface == value) return;
                _selectedInterface = value;
                // Invoked after the field is written, so a handler that reads SelectedInterface
                // sees the new value.
                SelectedInterfaceChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        #endregion

        /// <summary>
        /// A single metadata object shared by all runs. ExExecute clears IsCancelled at its start
        /// and CancelTest sets it. The same object is passed to the results built on the
        /// no-interface path and the unexpected-error path.
        /// </summary>
        private readonly WirelessResultMetaData _resultMetadata = new();
        /// <summary>
        /// Token source for the current run. ExExecute disposes it and installs a new one in its
        /// finally block, so each run starts from a source that it did not share with the previous
        /// run.
        /// </summary>
        public CancellationTokenSource _cancellationToken = new();
        /// <summary>
        /// Only stores its inputs and creates the diagnostic and event context. No hardware is
        /// queried here; the hardware lists are read later by Instances, ExPreInstall and
        /// ExExecute.
        /// </summary>
        public CDXWirelessModuleTest(IToolGuids guids, Task<IJSRuntime> jsRuntimeTask,
            HardwareData<WlanInterface> interfaces, HardwareData<NetworkDevice> networkDevices) : base(jsRuntimeTask)
        {
            // Looked up by the runtime type name, so a derived type would fetch the GUID
            // registered under its own name.
            id = guids.GetGuid(GetType().Name);
            // Kept as the wrapper object rather than a snapshot; Data is read again each time
            // Instances or ExExecute runs.
            _wlaninterfaces = interfaces;
            _networkDevices = networkDevices;
            _diagnostic = new NicWirelessModuleTestDiagnostic();
            // The same event context is used for every run of this object.
            _eventContext = new CDXExecutionEventContext();
        }

        /// <summary>
        /// Hands the base class the same metadata object that CancelTest flags and that some result
        /// paths wrap.
        /// </summary>
        protected override IResultMetaData ResultMetaData => _resultMetadata;

        /// <summary>
        /// One entry per WLAN interface, using its cached name, in the order Data yields them. An
        /// empty interface list gives an empty list, which makes ExPreInstall return false.
        /// </summary>
        public override List<string> Instances => _wlaninterfaces.Data.Select(wlan => wlan.InterfaceNameCached).ToList();

        /// <summary>
        /// Tells the framework whether this test applies to the machine.
        /// </summary>
        public override bool ExPreInstall()
        {
            // Both conditions must hold. A Wi-Fi adapter with no listed WLAN interface gives
            // false, and so do WLAN interfaces with no device flagged IsWifiAdapter.
            return _networkDevices.Data.Any(wlan => wlan.IsWifiAdapter) && Instances.Count > 0;

        }

        /// <summary>
        /// Every path returns a result instead of throwing. CDXException is reported to
        /// FrameworkContext and converted, any other exception becomes a plain metadata result, and
        /// the finally block always renews the cancellation source.
        /// </summary>
        public override async Task<ITestResult> ExExecute(TimeSpan duration, IFrameworkContext framework
            , string instance = "", string commandLineArgs = null)
        {
            try
            {
                // Cleared first so that a cancellation from an earlier run does not mark this run
                // as cancelled.
                _resultMetadata.IsCancelled = false;
                // The lookup dictionary is keyed by InterfaceName. ToDictionary throws if two
                // interfaces share a name, and that exception lands in the general catch, which
                // returns a plain result.
                SelectedInterface = WirelessHelper
                    .GetSelectedInterface(instance, new InstanceDictionary<WlanInterface>(_wlaninterfaces.Data
                    .ToDictionary(wlan => wlan.InterfaceName, wlan => wlan)));

                // When no interface matches the instance, the run returns a result carrying only
                // the metadata, and the diagnostic is never started.
                if (SelectedInterface == null) return new BoolTestResult(_resultMetadata);

                // A fresh data context per run, so network name and password values written during
                // an earlier run are not in the object Execute receives.
                _dataContext = new CDXNicWirelessModuleTestExecutionDataContext();

                // Assigned either from the PreFlight outcome or from the Execute outcome before
                // being returned.
                BoolTestResult result = null;

                // Relies on SelectedInterface being non-null, which the check above guarantees. If
                // no device name matches, the identifier carries the DUID "UNKNOWN".
                var nic = GetWirelessInterfaceDeviceId();
                // Runs before the pause, so failed preconditions are reported without waiting for
                // the user to supply a network.
                var conditions = _diagnostic.PreFlight(_cancellationToken.Token, nic);

                // On failure, the PreFlight outcome is both converted into the returned result and
                // passed to FrameworkContext. The pause, Execute and PostFlight are all skipped.
                if (!conditions.IsSuccess)
                {
                    result = conditions.ToBoolResult();
                    FrameworkContext.ConsumeCDXResult(conditions);
                    return result;
                }

                // Suspends the run until ContinueExecution is called. ConnectToWifi calls it after
                // storing the network name and password, and CancelTest calls it after cancelling
                // the token, so Execute starts with either credentials in the data context or a
                // cancelled token.
                await PauseExecution();
                // Subscribed only after the pause, so OnExecutionUpdates handles updates raised
                // from this point on, including those from Execute.
                _eventContext.ExecutionUpdates += OnExecutionUpdates;

                // Execute receives the data context filled by ConnectToWifi and the token that
                // CancelTest may have cancelled, and reports progress through _eventContext.
                ICDXExecutionResult testResult =
                    _diagnostic.Execute(_cancellationToken.Token, nic, _eventContext, _dataContext);

                // The returned value is taken from Execute's outcome before PostFlight runs, so
                // PostFlight does not change what the caller receives.
                result = testResult.ToBoolResult();
                // The full execution outcome is passed to the framework in addition to the boolean
                // result returned to the caller.
                FrameworkContext.ConsumeCDXExecutionResult(testResult);

                // Reached only when Execute returns normally. The PreFlight-failure return and any
                // exception skip PostFlight.
                _diagnostic.PostFlight(_cancellationToken.Token, nic);

                return result;

            }
            catch (CDXException e)
            {
                // A CDXException thrown by any step, from interface selection through PostFlight,
                // is passed to FrameworkContext and converted into the result.
                FrameworkContext.ConsumeCDXException(e);
                return e.ToBoolResult();

            }
            catch
            {
                // Any other exception is not passed to FrameworkContext; the caller gets a result
                // built from the shared metadata, with IsCancelled as last set.
                return new BoolTestResult(_resultMetadata);
            }
            finally
            {
                // Runs on every exit, including the early returns. The current source is disposed
                // and replaced by a new, uncancelled one that CancelTest and the next run will
                // use.
                _cancellationToken.Dispose();
                _cancellationToken = new CancellationTokenSource();
            }

        }

        /// <summary>
        /// Translates a progress event into a view-model update, and is called for each
        /// ExecutionUpdates event raised on _eventContext.
        /// </summary>
        private void OnExecutionUpdates(object sender, CDXUpdateEventArgs args)
        {
            // The cast truncates, so 10.9 becomes 10 and still reports Init, while 11.0 reports
            // Executing. Only values whose integer part is above 10 count as executing.
            var status = ((int)args.Percentage.Value > 10)
                ? TestExecutionStatus.Executing
                : TestExecutionStatus.Init;

            // The event carries the untruncated percentage, so the view can show 10.9 even though
            // the status is still Init.
            OnUpdateViewModel?.Invoke(this, new UpdateWirelessViewModelEventArgs(status, args.Percentage.Value));
        }

        /// <summary>
        /// Builds the identifier the diagnostic uses for the adapter: the interface description as
        /// Name and the PnP device id, or "UNKNOWN", as DUID.
        /// </summary>
        private INICDeviceIdentifier GetWirelessInterfaceDeviceId()
        {
            // Also the value GetDUId matches against device names, so Name and DUID describe the
            // same adapter when a match is found.
            string instanceName = SelectedInterface.InterfaceDescription;
            string duid = GetDUId();
            return new CDXNICDeviceIdentifier
            {
                Name = instanceName,
                DUID = duid
            };
        }

        /// <summary>
        /// Returns the PnP device id of the network device whose Name equals the selected
        /// interface's description. It returns "UNKNOWN" when the lists are missing, the interface
        /// list is empty or no device matches.
        /// </summary>
        private string GetDUId()
        {
            string deviceId = "UNKNOWN";
            // Both hardware lists must be non-null and there must be at least one WLAN interface.
            // Otherwise the default is returned without searching the devices.
            if (_networkDevices is not null && _wlaninterfaces is not null && _wlaninterfaces.Data.Count() != 0)
            {
                // Builds a fresh keyed collection from the device list on each call. Two devices
                // with the same name and adapter index make ToDictionary throw, and ExExecute's
                // catch handles that.
                var nics = GetNWInstance(_networkDevices.Data);

                // There is no break, so when several devices have the matching name, the id of the
                // last one visited is returned.
                foreach (var nic in nics)
                {
                    // Matches on the device Name, not on the "Name #AdapterIndex" key. For
                    // example, devices "X" at index 1 and "X" at index 2 both match an interface
                    // described as "X".
                    if (nic.Value.Name == SelectedInterface.InterfaceDescription)
                    {
                        deviceId = nic.Value.PnpDeviceId;
                    }
                }
            }

            return deviceId;
        }

        /// <summary>
        /// Supplies the network chosen in the UI and resumes the paused run. A run must already
        /// have created _dataContext, which happens only after ExExecute found an interface; before
        /// that, the field is null.
        /// </summary>
        public void ConnectToWifi(SSID ssid, string password)
        {
            // The name and password are written inside the Borrow callback, and the run is resumed
            // only after that, so Execute reads both values.
            _dataContext.SharedData.Borrow((data) =>
            {
                // The SSID text of the chosen network is stored as the name the diagnostic will
                // use.
                data.WifiName = ssid.Ssid;
                data.WifiCode = password;
            });
            // Wakes the run waiting in ExExecute's PauseExecution, which then goes on to Execute.
            ContinueExecution();
        }

        /// <summary>
        /// Stops a run from the UI. Setting the flag, cancelling the token and then resuming, in
        /// that order, means the paused run wakes with a token that is already cancelled and
        /// metadata already marked.
        /// </summary>
        public void CancelTest()
        {
            // Read through the shared metadata, which the result paths wrap. ExExecute clears it
            // again at the start of the next run.
            _resultMetadata.IsCancelled = true;
            // Cancels the source ExExecute is currently using. Once ExExecute's finally block has
            // run, the field holds the next run's source instead.
            _cancellationToken.Cancel();
            // Without this call, a run waiting in PauseExecution would not move on to Execute with
            // the cancelled token.
            ContinueExecution();
        }

        /// <summary>
        /// Wraps the devices in an instance dictionary keyed "Name #AdapterIndex". For example, a
        /// device named X with adapter index 2 gets the key "X #2".
        /// </summary>
        private IInstanceDictionary<NetworkDevice> GetNWInstance(IEnumerable<NetworkDevice> hardware)
        {
            return new InstanceDictionary<NetworkDevice>(hardware.ToDictionary(hw => $"{hw.Name} #{hw.AdapterIndex}",
                        hw => hw));
        }

        #region Localization

        /// <summary>
        /// Text context fixed to English. It uses the parameterless constructor, so its Language is
        /// always "en". It is created on first access and reused.
        /// </summary>
        public LocalizedContent Invariant
        {
            get
            {
                // ??= assigns only when the field is null, so later reads return the same
                // instance.
                return invariant ??= new LocalizedContent();
            }
        }

        /// <summary>
        /// Text context that follows the Localize context. Every property getter indexes by the
        /// current language at call time, so a language change shows on the next read without
        /// rebuilding this object.
        /// </summary>
        public LocalizedContent Localized
        {
            get
            {
                // The Localize context is captured when this is first read; later reads reuse the
                // same LocalizedContent.
                return localized ??= new LocalizedContent(Localize);
            }
        }

        /// <summary>
        /// Finds a public property of LocalizedContent whose name matches the key, ignoring case,
        /// and returns its current-language value. The key itself is returned when no property
        /// matches or the value is null.
        /// </summary>
        public override string GetLocalizedString(string key)
        {
            // Reflection lists the public properties, which are the text properties; the private
            // Localize property is not among them.
            foreach (var p in Localized.GetType().GetProperties())
            {
                // Both sides are lowered with the invariant culture, so "toolname" and "TOOLNAME"
                // both match ToolName. A null key throws NullReferenceException here.
                if (p.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
                {
                    // If the current language is not a key in the table, the getter throws
                    // KeyNotFoundException, which GetValue passes on wrapped in
                    // TargetInvocationException.
                    return p?.GetValue(Localized)?.ToString() ?? key;
                }
            }

            // Unknown keys come back unchanged, so a caller can always display the result.
            return key;
        }

        /// <summary>
        /// The same case-insensitive lookup as GetLocalizedString, but against the English-only
        /// Invariant content.
        /// </summary>
        public override string GetInvariantString(string key)
        {
            foreach (var p in Invariant.GetType().GetProperties())
            {
                if (p.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
                {
                    // The English entries map each name to the same string, so
                    // GetInvariantString("toolName") returns "ToolName".
                    return p?.GetValue(Invariant)?.ToString() ?? key;
                }
            }

            // Unknown keys come back unchanged, as in GetLocalizedString.
            return key;
        }

        /// <summary>
        /// Maps a lower-case language code to a pair of a language tag and a culture name, for
        /// example "de" to ("de", "de-DE") and "pt-br" to ("pt-BR", "pt-BR"). In regional entries
        /// the tag keeps the region's own casing, so it can differ from the dictionary key.
        /// </summary>
        public static readonly Dictionary<string, KeyValuePair<string, string>> SupportedLanguages = new Dictionary<string, KeyValuePair<string, string>> {
            { "en"     ,new KeyValuePair<string, string>("en", "en-US")},
            { "de"     ,new KeyValuePair<string, string>("de", "de-DE")},
            { "fr"     ,new KeyValuePair<string, string>("fr", "fr-FR")},
            { "el"     ,new KeyValuePair<string, string>("el", "el-GR")},
            { "it"     ,new KeyValuePair<string, string>("it", "it-IT")},
            { "pl"     ,new KeyValuePair<string, string>("pl", "pl-PL")},
            { "es"     ,new KeyValuePair<string, string>("es", "es-ES")},
            { "ar"     ,new KeyValuePair<string, string>("ar", "ar-EG")},
            { "pt-br"  ,new KeyValuePair<string, string>("pt-BR", "pt-BR")},
            { "nl-nl"  ,new KeyValuePair<string, string>("nl-nl", "nl-NL")},
            { "fr-ca"  ,new KeyValuePair<string, string>("fr-CA", "fr-CA")},
            { "hi"     ,new KeyValuePair<string, string>("hi", "hi-IN")},
            { "de-ch"  ,new KeyValuePair<string, string>("de-CH", "de-CH")},
            { "fr-ch"  ,new KeyValuePair<string, string>("fr-CH", "fr-CH")},
            { "tr"     ,new KeyValuePair<string, string>("tr", "tr-TR")},
            { "fr-be"  ,new KeyValuePair<string, string>("fr-BE", "fr-BE")},
            { "vi"     ,new KeyValuePair<string, string>("vi", "vi-VN")},
            { "cs"     ,new KeyValuePair<string, string>("cs","cs-CZ")},
            { "ur"     ,new KeyValuePair<string, string>("ur","ur-PK")},
            { "sw"     ,new KeyValuePair<string, string>("sw","sw-KE")},
            { "as"     ,new KeyValuePair<string, string>("as", "as-IN")},
            { "bn"     ,new KeyValuePair<string, string>("bn","bn-IN")},
            { "brx"    ,new KeyValuePair<string, string>("brx","brx-IN")},
            { "gu"     ,new KeyValuePair<string, string>("gu","gu-IN")},
            { "kn"     ,new KeyValuePair<string, string>("kn","kn-IN")},
            { "kok"    ,new KeyValuePair<string, string>("kok","kok-IN")},
            { "ml"     ,new KeyValuePair<string, string>("ml","ml-IN")},
            { "mni"    ,new KeyValuePair<string, string>("mni","mni-IN")},
            { "mr"     ,new KeyValuePair<string, string>("mr","mr-IN")},
            { "ne"     ,new KeyValuePair<string, string>("ne","ne-IN")},
            { "or"     ,new KeyValuePair<string, string>("or","or-IN")},
            { "pa"     ,new KeyValuePair<string, string>("pa","pa-IN")},
            { "sa"     ,new KeyValuePair<string, string>("sa","sa-IN")},
            { "sat"    ,new KeyValuePair<string, string>("sat","sat-IN")},
            { "ta"     ,new KeyValuePair<string, string>("ta","ta-IN")},
            { "te"     ,new KeyValuePair<string, string>("te","te-IN")}
        };

#pragma warning disable UF_Unused, UF_ForceVisibility
        /// <summary>
        /// Text for the wireless test's view. Each instance builds its own copy of the per-language
        /// table in the field initializer, and its constructors then add regional aliases. Every
        /// property reads the entry for the context's current language when it is accessed.
        /// </summary>
        public class LocalizedContent
        {
            /// <summary>
            /// Set by a constructor and not changed afterwards. It decides which language table
            /// each property getter reads.
            /// </summary>
            private ILocalizeContext Localize { get; set; }
            #region [TextContent]

            /// <summary>
            /// The outer key is a language code compared with the default, case-sensitive comparer.
            /// The inner key is a property name taken through nameof, so renaming a property
            /// renames its key too. The "en" table maps each name to that same name.
            /// </summary>
            private readonly Dictionary<string, Dictionary<string, string>> content = new()
            {
            { "en", new Dictionary<string, string>
                {
                    { nameof(Cancel), "Cancel" }
                    , { nameof(Connect), "Connect" }
                    , { nameof(ConnectionFailedMessage), "ConnectionFailedMessage" }
                    , { nameof(Description), "Description" }
                    , { nameof(EnterCred), "EnterCred" }
                    , { nameof(Instructions), "Instructions" }
                    , { nameof(LocationServicesDisabledInfoText), "LocationServicesDisabledInfoText" }
                    , { nameof(LocationServicesOpenInfoLink), "LocationServicesOpenInfoLink" }
                    , { nameof(NetworkName), "NetworkName" }
                    , { nameof(Next), "Next" }
                    , { nameof(Open), "Open" }
                    , { nameof(Secured), "Secured" }
                    , { nameof(ToolName), "ToolName" }
                }
            },
            { "de", new Dictionary<string, string>
                {
                    { nameof(Cancel), "Beenden" }
                    , { nameof(Connect), "Herstellen" }
                    , { nameof(ConnectionFailedMessage), "Verbindung fehlgeschlagen" }
                    , { nameof(Description), "Beschreibung" }
                    , { nameof(EnterCred), "Geben Sie das Passwort für das drahtlose Netzwerk ein:" }
                    , { nameof(Instructions), "Dieser Intelligente Diagnose testet die Verbindung und Antwortzeit eines drahtlosen Adapters. Der Test kann 1-2 Minuten in Anspruch nehmen." }
                    , { nameof(LocationServicesDisabledInfoText), "Ortungsdienste" }
                    , { nameof(LocationServicesOpenInfoLink), "Öffnen Sie die Einstellungen für den Datenschutz" }
                    , { nameof(NetworkName), "Name" }
                    , { nameof(Next), "Nächste" }
                    , { nameof(Open), "Offen" }
                    , { nameof(Secured), "Arrangiert" }
                    , { nameof(ToolName), "Drahtloser Modultest" }
                }
            },
            { "fr", new Dictionary<string, string>
                {
                    { nameof(Cancel), "Abandonner" }
                    , { nameof(Connect), "Connecter" }
                    , { nameof(ConnectionFailedMessage), "Échec de connexion." }
                    , { nameof(Description), "Description" }
                    , { nameof(EnterCred), "Entrez le mot de passe pour le réseau sans fil:" }
                    , { nameof(Instructions), "Ce Diagnostic Intelligent teste la connexion et le temps d'éveil d'un adaptateur sans fil. Le test peut prendre 1-2 minutes Veuillez choisir un intervalle de temps approprié en conséquence." }
                    , { nameof(LocationServicesDisabledInfoText), "Services de localisation" }
                    , { nameof(LocationServicesOpenInfoLink), "Ouvrez les paramètres de confidentialité" }
                    , { nameof(NetworkName), "Nom" }
                    , { nameof(Next), "Prochain" }
                    , { nameof(Open), "Ouvert" }
                    , { nameof(Secured), "Arrangé" }
                    , { nameof(ToolName), "Essai du module sans fil" }
                }
            },
            { "el", new Dictionary<string, string>
                {
                    { nameof(Cancel), "Ακύρωση" }
                    , { nameof(Connect), "Σύνδεσει" }
                    , { nameof(ConnectionFailedMessage), "Η σύνδεση απέτυχε" }
                    , { nameof(Description), "Περιγραφή" }
                    , { nameof(EnterCred), "Εισαγάγετε τον κωδικό πρόσβασης για το ασύρματο δίκτυο:" }
                    , { nameof(Instructions), "Αυτή η Έξυπνη Διάγνωση δοκιμάζει την σύνδεση και το χρόνο αφύπνισης ενός ασύρματου προσαρμογέα. Η δοκιμή μπορεί να διαρκέσει 1-2 λεπτά Παρακαλώ επιλέξτε διάστημα ανάλογα." }
                    , { nameof(LocationServicesDisabledInfoText), "Υπηρεσίες τοποθεσίας" }
                    , { nameof(LocationServicesOpenInfoLink), "Ανοίξτε τις ρυθμίσεις απορρήτου" }
                    , { nameof(NetworkName), "Ονομα" }
                    , { nameof(Next), "Επόμενο" }
                    , { nameof(Open), "Άνοιξε" }
                    , { nameof(Secured), "Τακτοποιημένος" }
                    , { nameof(ToolName), "Δοκιμή ασύρματης ενότητας" }
                }
            },
            { "it", new Dictionary<string, string>
                {
                    { nameof(Cancel), "Annulla | Cancel" }
                    , { nameof(Connect), "Collegare | Connect" }
                    , { nameof(ConnectionFailedMessage), "Connessione non riuscita | Connection Failed" }
                    , { nameof(Description), "Descrizione | Description" }
                    , { nameof(EnterCred), "Immettere la password per la rete wireless: | Enter the passwordfor the wireless network :" }
                    , { nameof(Instructions), "Questo Diagnostica Intelligente test la connessione e il tempo di sveglia di un adattatore wireless. Il test potrebbe richiedere 1-2 minuti." }
                    , { nameof(LocationServicesDisabledInfoText), "I Servizi di localizzazione come GPS" }
                    , { nameof(LocationServicesOpenInfoLink), "Apri Impostazioni privacy" }
                    , { nameof(NetworkName), "Nome" }
                    , { nameof(Next), "Prossimo" }
                    , { nameof(Open), "Aprire" }
                    , { nameof(Secured), "Sistemato" }
                    , { nameof(ToolName), "Prova modulo wireless" }
                }
            },
            { "pl", new Dictionary<string, string>
                {
                    { nameof(Cancel), "Przerwij" }
                    , { nameof(Connect), "Połączyć" }
                    , { nameof(ConnectionFailedMessage), "Połączenie nie powiodło się" }
                    , { nameof(Description), "Opis" }
                    , { nameof(EnterCred), "Wprowadź hasło dla sieci bezprzewodowej:" }
                    , { nameof(Instructions), "To inteligentnie Diagnostyka testy połączenia i czasu budzenia bezprzewodowego adaptera. Test może trwać 1-2 minuty." }
                    , { nameof(LocationServicesDisabledInfoText), "Usługi lokalizacyjne" }
                    , { nameof(LocationServicesOpenInfoLink), "Otwórz ustawienia prywatności" }
                    , { nameof(NetworkName), "Nazwa" }
                    , { nameof(Next), "Następny" }
                    , { nameof(Open), "otwarty" }
                    , { nameof(Secured), "Naprawiono" }
                    , { nameof(ToolName), "Test modułu bezprzewodowego" }
                }
            },
            { "es", new Dictionary<string, string>
                {
                    { nameof(Cancel), "Cancelar" }
                    , { nameof(Connect), "Conectar" }
                    , { nameof(ConnectionFailedMessage), "Error de conexión" }
                    , { nameof(Description), "Descripción" }
                    , { nameof(EnterCred), "Ingrese la contraseña de la red inalámbrica:" }
                    , { nameof(Instructions), "Este Inteligentes Diagnóstico pruebe conexión y el tiempo de activación de un adaptador inalámbrico. La prueba puede demorar 1 o 2 minutos." }
                    , { nameof(LocationServicesDisabledInfoText), "Servicios de ubicación" }
                    , { nameof(LocationServicesOpenInfoLink), "Abra la Configuración de privacidad" }
                    , { nameof(NetworkName), "Nombre" }
                    , { nameof(Next), "Próximo" }
                    , { nameof(Open), "Abierto" }
                    , { nameof(Secured), "Arreglado" }
                    , { nameof(ToolName), "Prueba de módulo inalámbrico" }
                }
            },
            { "ar", new Dictionary<string, string>
                {
                    { nameof(Cancel), "إلغاء | Cancel" }
                    , { nameof(Connect), "الاتصال | Connect" }
                    , { nameof(ConnectionFailedMessage), "الاتصال فشل | Connection Failed" }
                    , { nameof(Description), "وصف | Description" }
                    , { nameof(EnterCred), "أدخل كلمة المرور للشبكة اللاسلكية: | Enter the passwordfor the wireless network :" }
                    , { nameof(Instructions), "هذا تشخيص الذكية يختبر اتصال ووقت الاستيقاظ من محول لاسلكي. قد يستغرق الامتحان 1-2 دقيقة واختيار فترة زمنية مناسبة" }
                    , { nameof(LocationServicesDisabledInfoText), "خدمات الموقع مثل GPS" }
                    , { nameof(LocationServicesOpenInfoLink), "افتح إعدادات الخصوصية" }
                    , { nameof(NetworkName), "اسم" }
                    , { nameof(Next), "القادم" }
                    , { nameof(Open), "افتح" }
                    , { nameof(Secured), "إصلاح" }
                    , { nameof(ToolName), "اختبار وحدة لاسلكية" }
                }
            },
            { "pt-br", new Dictionary<string, string>
                {
                    { nameof(Cancel), "Cancelar" }
                    , { nameof(Connect), "Conectar" }
                    , { nameof(ConnectionFailedMessage), "A conexão falhou" }
                    , { nameof(Description), "Descrição" }
                    , { nameof(EnterCred), "Digite a senha para a rede sem fio:" }
                    , { nameof(Instructions), "Este Diagnóstico Inteligente testa a conexão e o tempo de reativação de um adaptador sem fio. O teste pode levar 1-2 minutos." }
                    , { nameof(LocationServicesDisabledInfoText), "Serviços de localização" }
                    , { nameof(LocationServicesOpenInfoLink), "Abra as configurações de privacidade" }
                    , { nameof(NetworkName), "Nome" }
                    , { nameof(Next), "Próximo" }
                    , { nameof(Open), "Aberto" }
                    , { nameof(Secured), "Arranjado" }
                    , { nameof(ToolName), "Teste do Módulo de Rede Wireless" }
                }
            },
            { "nl", new Dictionary<string, string>
                {
                    { nameof(Cancel), "Annuleren" }
                    , { nameof(Connect), "Aansluiten" }
                    , { nameof(ConnectionFailedMessage), "Kan geen verbinding maken." }
                    , { nameof(Description), "Omschrijving" }
                    , { nameof(EnterCred), "Voer het wachtwoord voor het draadloze netwerk in:" }
                    , { nameof(Instructions), "Dit Slimme Diagnostiek test de verbinding en wektijd van een draadloze adapter. Het kan 1-2 minuten duren Kies dienovereenkomstig een geschikt tijdsinterval." }
                    , { nameof(LocationServicesDisabledInfoText), "Locatievoorzieningen" }
                    , { nameof(LocationServicesOpenInfoLink), "Privacy-instellingen openen" }
                    , { nameof(NetworkName), "Naam" }
                    , { nameof(Next), "volgende" }
                    , { nameof(Open), "Open" }
                    , { nameof(Secured), "Geregeld" }
                    , { nameof(ToolName), "Draadloze Module Test" }
                }
            },
            { "cs", new Dictionary<string, string>
                {
                    { nameof(Cancel), "zrušit" }
                    , { nameof(Connect), "připojit se" }
                    , { nameof(ConnectionFailedMessage), "Připojení selhalo" }
                    , { nameof(Description), "Popis" }
                    , { nameof(EnterCred), "Zadejte heslo pro bezdrátovou síť:" }
                    , { nameof(Instructions), "Inteligentní diagnostika testuje konektivitu a dobu probuzení bezdrátového adaptéru. Test může trvat 1–2 minuty. Vyberte prosím vhodný časový interval" }
                    , { nameof(LocationServicesDisabledInfoText), "Služby určování polohy" }
                    , { nameof(LocationServicesOpenInfoLink), "Otevřete Nastavení ochrany osobních údajů" }
                    , { nameof(NetworkName), "název" }
                    , { nameof(Next), "další" }
                    , { nameof(Open), "Otevřeno" }
                    , { nameof(Secured), "Upravený" }
                    , { nameof(ToolName), "Test bezdrátového modulu" }
                }
            },
            { "ur", new Dictionary<string, string>
                {
                    { nameof(Cancel), "منسوخ کریں" }
                    , { nameof(Connect), "مربوط ہونا" }
                    , { nameof(ConnectionFailedMessage), "کنکشن فیلڈ" }
                    , { nameof(Description), "تفصیل" }
                    , { nameof(EnterCred), "وائرلیس نیٹ ورک کے لئے پاس ورڈ درج کریں:" }
                    , { nameof(Instructions), "اس انٹیلی جنس ڈائگنوسٹک میں وائرلیس اڈاپٹر کے کنیکٹویٹی اور ویک اپ دورانیہ کی جانچ ہوتی ہے۔ ٹیسٹ میں دو منٹ لگ سکتا ہے۔ براہ کرم مناسب وقفہ منتخب کریں۔" }
                    , { nameof(LocationServicesDisabledInfoText), "مقام سے متعلق خدمات" }
                    , { nameof(LocationServicesOpenInfoLink), "رازداری ترتیبات کھولیں" }
                    , { nameof(NetworkName), "نام" }
                    , { nameof(Next), "آگے" }
                    , { nameof(Open), "کھولیں" }
                    , { nameof(Secured), "لگیں" }
                    , { nameof(ToolName), "وائرلیس ماڈیول ٹیسٹ" }
                }
            },
            { "sw", new Dictionary<string, string>
                {
                    { nameof(Cancel), "kufuta" }
                    , { nameof(Connect), "Unganisha" }
                    , { nameof(ConnectionFailedMessage), "Muunganisho ulishindwa." }
                    , { nameof(Description), "Maelezo" }
                    , { nameof(EnterCred), "Ingiza nywila ya mtandao wa wireless:" }
                    , { nameof(Instructions), "Hii Uchunguzi mzuri hupima muunganisho na wakati wa adapta ya wireless. Huenda ikachukua dakika 1-2 Tafadhali chagua muda unaofaa tafadhali." }
                    , { nameof(LocationServicesDisabledInfoText), "Huduma za eneo" }
                    , { nameof(LocationServicesOpenInfoLink), "Fungua Mipangilio ya Faragha" }
                    , { nameof(NetworkName), "Jina" }
                    , { nameof(Next), "Ijayo" }
                    , { nameof(Open), "Fungua" }
                    , { nameof(Secured), "Imepangwa" }
                    , { nameof(ToolName), "Jaribu la Moduli ya Wireless" }
                }
            },
            { "hi", new Dictionary<string, string>
                {
                    { nameof(Cancel), "रद्द करें" }
                    , { nameof(Connect), "जुड़ना" }
                    , { nameof(ConnectionFailedMessage), "कनेक्शन विफल" }
                    , { nameof(Description), "विवरण" }
                    , { nameof(EnterCred), "वायरलेस नेटवर्क के लिए पासवर्ड दर्ज करें:" }
                    , { nameof(Instructions), "यह नाजुक कृत्रिम डायग्नोस्टिक्स एक वायरलेस एडॉप्टर के कनेक्टिविटी और वेक-अप समय का परीक्षण करता है। परीक्षण में 1 से 2 मिनट लग सकते हैं। कृपया तदनुसार एक उपयुक्त समय अंतराल चुनें।" }
                    , { nameof(LocationServicesDisabledInfoText), "स्थान सेवाएं" }
                    , { nameof(LocationServicesOpenInfoLink), "गोपनीयता सेटिंग्स खोलें" }
                    , { nameof(NetworkName), "नाम" }
                    , { nameof(Next), "अगला" }
                    , { nameof(Open), "खुला हुआ" }
                    , { nameof(Secured), "व्यवस्थित" }
                    , { nameof(ToolName), "वायरलेस मॉड्यूल परीक्षण" }
                }
            },
            { "fr-ca", new Dictionary<string, string>
                {
                    { nameof(Cancel), "Abandonner" }
                    , { nameof(Connect), "Connecter" }
                    , { nameof(ConnectionFailedMessage), "Échec de connexion." }
                    , { nameof(Description), "Description" }
                    , { nameof(EnterCred), "Entrez le mot de passe pour le réseau sans fil:" }
                    , { nameof(Instructions), "Ce Diagnostic Intelligent teste la connexion et le temps d'éveil d'un adaptateur sans fil. Le test peut prendre 1-2 minutes Veuillez choisir un intervalle de temps approprié en conséquence." }
                    , { nameof(LocationServicesDisabledInfoText), "Services de localisation" }
                    , { nameof(LocationServicesOpenInfoLink), "Ouvrez les paramètres de confidentialité" }
                    , { nameof(NetworkName), "Nom" }
                    , { nameof(Next), "Prochain" }
                    , { nameof(Open), "Ouvert" }
                    , { nameof(Secured), "Arrangé" }
                    , { nameof(ToolName), "Test du module sans fil" }
                }
            },
            { "as", new Dictionary<string, string>
                {
                    { nameof(Cancel), "বাতিল কৰক" }
                    , { nameof(Connect), "সংযুক্ত কৰক" }
                    , { nameof(ConnectionFailedMessage), "সংযোগ বিফল হ" }
                    , { nameof(Description), "বিৱৰণ" }
                    , { nameof(EnterCred), "বেতাঁহীন নেটৱৰ্ক - এৰ বাবে পাছৱৰ্ড দিয়ক:" }
                    , { nameof(Instructions), "এই স্মাৰ্ট ডায়াগনষ্টিক্সে এটা বেতাঁহীন এডাপ্টাৰ সংযোগ আৰু জাগিবৰ সময় পৰীক্ষা কৰে। এই পৰীক্ষাটোত 1-2 মিনিট সময় লাগিব পাৰে দয়াকৈ সেই অনুসৰি উপযুক্ত সময় অন্তৰাল বাছনি কৰক।" }
                    , { nameof(LocationServicesDisabledInfoText), "স্থানৰ সেৱা - এৰ বিষয়ে" }
                    , { nameof(LocationServicesOpenInfoLink), "গোপনীয়তা ছেটিংছ খোলক" }
                    , { nameof(NetworkName), "নাম" }
                    , { nameof(Next), "পৰৱৰ্তী" }
                    , { nameof(Open), "খোল" }
                    , { nameof(Secured), "শৃংখলাবদ্ধ" }
                    , { nameof(ToolName), "বেতাঁহীন মডিউল পৰীক্ষক" }
                }
            },
            { "bn", new Dictionary<string, string>
                {
                    { nameof(Cancel), "বাতিল" }
                    , { nameof(Connect), "সংযোগ কর" }
                    , { nameof(ConnectionFailedMessage), "সংযোগ ব্যর্থ হয়েছে" }
                    , { nameof(Description), "বিবরণ" }
                    , { nameof(EnterCred), "বেতার নেটওয়ার্কের জন্য পাসওয়ার্ড লিখুন:" }
                    , { nameof(Instructions), "এই স্মার্ট ডায়াগনস্টিক্স একটি ওয়্যারলেস অ্যাডাপ্টারের সংযোগ ও জেগে উঠতে প্রয়োজনীয় সময় পরীক্ষা করে। এই পরীক্ষা 1 থেকে 2 মিনিট সময় নিতে পারে, অনুগ্রহপূর্বক আপনার চাহিদা অনুযায়ী একটি সময়ের মধ্যবর্তী ব্যবধান নির্বাচন করুন।" }
                    , { nameof(LocationServicesDisabledInfoText), "অবস্থান পরিষেবাগুলি" }
                    , { nameof(LocationServicesOpenInfoLink), "গোপনীয়তা সেটিংস খুলুন" }
                    , { nameof(NetworkName), "নাম" }
                    , { nameof(Next), "পরবর্তী" }
                    , { nameof(Open), "উন্মুক্ত" }
                    , { nameof(Secured), "সুসংবদ্ধ" }
                    , { nameof(ToolName), "ওয়্যারলেস মডিউল পরীক্ষা" }
                }
            },
            { "brx", new Dictionary<string, string>
                {
                    { nameof(Cancel), "बारायबो" }
                    , { nameof(Connect), "हेलाय" }
                    , { nameof(ConnectionFailedMessage), "खावनाइबाब बिफल जाग" }
                    , { nameof(Description), "बिबरण" }
                    , { nameof(EnterCred), "साबाल नेटवोर्कनि थाखाय हाल्फाजा किआ:" }
                    , { nameof(Instructions), "साबाल एडाप्टारनि खावनाइबाब आरो फोसोर होनाय हांहाय नांनो मोन सिव्वसिआ न्वहां। नंसोर सिव्बा मालायो 1-2 मिनिट होनाय होलां। सिबुबो खालुबसे मोन ओखाइ बाहायाय खालाम्सिआ न्वहां।" }
                    , { nameof(LocationServicesDisabledInfoText), "लायखौ सारविस बाइ" }
                    , { nameof(LocationServicesOpenInfoLink), "बविखिं सेटिङ हाल्फा" }
                    , { nameof(NetworkName), "बिबार" }
                    , { nameof(Next), "थानै" }
                    , { nameof(Open), "खावराब गोनां" }
                    , { nameof(Secured), "सैखांथियाव हो" }
                    , { nameof(ToolName), "साबाल मोडिउल बिबां" }
                }
            },
            { "gu", new Dictionary<string, string>
                {
                    { nameof(Cancel), "રદ કરો" }
                    , { nameof(Connect), "કનેક્ટ કરો" }
                    , { nameof(ConnectionFailedMessage), "કનેક્શન નિષ્ફળ ગયું" }
                    , { nameof(Description), "વર્ણન" }
                    , { nameof(EnterCred), "વાયરલેસ નેટવર્ક માટે પાસવર્ડ દાખલ કરો:" }
                    , { nameof(Instructions), "આ સ્માર્ટ ડાયગ્નોસ્ટિક વાયરલેસ એડેપ્ટરના કનેક્ટિવિટી અને વેક-અપ સમયનું પરીક્ષણ કરે છે. પરીક્ષણમાં 1-2 મિનિટ લાગી શકે છે. તેના અનુસાર યોગ્ય સમય અંતરાલ પસંદ કરો." }
                    , { nameof(LocationServicesDisabledInfoText), "સ્થાન સેવાઓ" }
                    , { nameof(LocationServicesOpenInfoLink), "ગોપનીયતા સેટિંગ્સ ખોલો" }
                    , { nameof(NetworkName), "નામ" }
                    , { nameof(Next), "આગળ" }
                    , { nameof(Open), "ખોલો" }
                    , { nameof(Secured), "ગોઠવાયેલ" }
                    , { nameof(ToolName), "વાયરલેસ મોડ્યુલ પરીક્ષણ" }
                }
            },
            { "kn", new Dictionary<string, string>
                {
                    { nameof(Cancel), "ರದ್ದುಮಾಡಿ" }
                    , { nameof(Connect), "ಸಂಪರ್ಕ" }
                    , { nameof(ConnectionFailedMessage), "ಸಂಪರ್ಕ ನಿಲ್ಲಿಸಿದೆ" }
                    , { nameof(Description), "ವಿವರಣೆ" }
                    , { nameof(EnterCred), "ವೈರ್‌ಲೆಸ್ ನೆಟ್‌ವರ್ಕ್‌ಗೆ ಪಾಸ್‌ವರ್ಡ್ ನಮೂದಿಸಿ:" }
                    , { nameof(Instructions), "ಈ ಸ್ಮಾರ್ಟ್ ಡಯಾಗ್ನೊಸ್ಟಿಕ್ ವೈರ್‌ಲೆಸ್ ಅಡಾಪ್ಟರ್‌ನ ಸಂಪರ್ಕ ಮತ್ತು ವೇಕ್-ಅಪ್ ಸಮಯವನ್ನು ಪರೀಕ್ಷಿಸುತ್ತದೆ. ಪರೀಕ್ಷೆಯು 1-2 ನಿಮಿಷ ತೆಗೆದುಕೊಳ್ಳಬಹುದು ಆದ್ದರಿಂದ ದಯವಿಟ್ಟು ಸೂಕ್ತವಾದ ಸಮಯದ ಮಧ್ಯಂತರವನ್ನು ಆಯ್ಕೆ ಮಾಡಿಕೊಳ್ಳಿ." }
                    , { nameof(LocationServicesDisabledInfoText), "ಸ್ಥಳ ಸೇವೆಗಳು" }
                    , { nameof(LocationServicesOpenInfoLink), "ಗೌಪ್ಯತೆ ಸೆಟ್ಟಿಂಗ್‌ಗಳನ್ನು ತೆರೆಯಿರಿ" }
                    , { nameof(NetworkName), "ಹೆಸರು" }
                    , { nameof(Next), "ಮುಂದೆ" }
                    , { nameof(Open), "ತೆರೆಯಿರಿ" }
                    , { nameof(Secured), "ವ್ಯವಸ್ಥಿತ" }
                    , { nameof(ToolName), "ವೈರ್‌ಲೆಸ್ ಮಾಡ್ಯೂಲ್ ಟೆಸ್ಟ್" }
                }
            },
            { "kok", new Dictionary<string, string>
                {
                    { nameof(Cancel), "EXA" }
                    , { nameof(Connect), "अदरेसवरेये" }
                    , { nameof(ConnectionFailedMessage), "संयोग जावं रालें" }
                    , { nameof(Description), "बरयत" }
                    , { nameof(EnterCred), "प्राथमिक वायजारड्प्ना भितरूलें पासवादर्ड घाला:" }
                    , { nameof(Instructions), "हें स्मार्ट डायारासटिस वायजारड्प्नाचें जोडविंचें आनी दीसूक्त खबेर करपाची वेळार पारबंद करता. सदरहें चाचणीक 1-2 मिनिटां वता. तातशेनी, सयींतशें वेळच निवड करात." }
                    , { nameof(LocationServicesDisabledInfoText), "स्थळ सेवा" }
                    , { nameof(LocationServicesOpenInfoLink), "रसजोड संयोजन उगडा" }
                    , { nameof(NetworkName), "नांव" }
                    , { nameof(Next), "फुडलें, उपरांत" }
                    , { nameof(Open), "उगडें करा" }
                    , { nameof(Secured), "रेगट्याल" }
                    , { nameof(ToolName), "प्राथमिक वायजारड्प-मातयेकार चाचणी" }
                }
            },
            { "ml", new Dictionary<string, string>
                {
                    { nameof(Cancel), "റദ്ദാക്കുക" }
                    , { nameof(Connect), "ബന്ധിപ്പിക്കുക" }
                    , { nameof(ConnectionFailedMessage), "കണക്ഷൻ പരാജയപ്പെട്ടു" }
                    , { nameof(Description), "വിവരണം" }
                    , { nameof(EnterCred), "വയർലെസ് നെറ്റ്‌വർക്കിനായി പാസ്‌വേഡ് നൽകുക:" }
                    , { nameof(Instructions), "ഈ സ്മാർട്ട് ഡയാഗ്നോസ്റ്റിൿസ് വയർലെസ് അഡാപ്റ്ററിന്റെ കണക്റ്റിവിറ്റിയും വേക്ക്-അപ്പ് സമയവും പരിശോധിക്കുന്നു. പരിശോധിക്കുന്ന സമയം 1-2 മിനിറ്റ് ആയിരിക്കാം. അതിനനുസരിച്ച് ഉചിതമായ സമയപരിധി തിരഞ്ഞെടുക്കുക." }
                    , { nameof(LocationServicesDisabledInfoText), "ലൊക്കേഷൻ സർവീസുകൾ" }
                    , { nameof(LocationServicesOpenInfoLink), "സ്വകാര്യത ക്രമീകരണങ്ങൾ തുറക്കുക" }
                    , { nameof(NetworkName), "പേര്" }
                    , { nameof(Next), "അടുത്തത്" }
                    , { nameof(Open), "തുറക്കുക" }
                    , { nameof(Secured), "ചിട്ടപ്പെടുത്തി" }
                    , { nameof(ToolName), "വയർലെസ്സ് മോഡ്യൂൾ ടെസ്റ്റ്" }
                }
            },
            { "mni", new Dictionary<string, string>
                {
                    { nameof(Cancel), "ꯏꯃꯐꯣꯡ ꯇꯧꯕ" }
                    , { nameof(Connect), "ꯀꯦꯅꯛꯄ" }
                    , { nameof(ConnectionFailedMessage), "ꯀꯂꯛꯄ ꯌꯥꯑꯣꯗꯅꯥ ꯑꯣꯏꯔꯕꯁꯤ" }
                    , { nameof(Description), "ꯋꯥꯈꯜ" }
                    , { nameof(EnterCred), "ꯋꯥꯏꯔꯛꯂꯒꯤ ꯅꯍꯥꯛꯀꯤ ꯄꯤꯁ꯭ꯋꯔ ꯇꯦꯛꯜ ꯁ꯭ꯠꯄ꯭ꯔꯦꯕ:" }
                    , { nameof(Instructions), "ꯋꯥꯏꯔꯛꯂ ꯑꯗꯨꯒꯤ ꯃꯥꯎꯏꯐꯅꯕ ꯑꯃꯥꯏꯛ ꯑꯏꯕ ꯀꯦꯁ꯭ꯠꯦ ꯇꯦꯁ꯭ꯇ ꯇꯧꯏ / ꯇꯧꯔꯦ. ꯜꯔ ꯑꯣꯏꯅꯥ 1-2 ꯂꯃꯊꯣꯡ ꯍꯣꯠꯅꯕꯥ ꯉꯝꯕꯥ / ꯊꯕꯛ ꯊꯕꯗꯤ ꯂꯃꯊꯣꯡ-ꯀꯥꯡꯗꯥ ꯋꯥꯐꯃꯒꯤ ꯅꯨꯃꯤꯠ ꯌꯥꯑꯣꯗꯕꯥ ꯀꯣꯟꯅ ꯌꯥꯑꯣꯕ ꯀꯥꯡ ꯈꯅꯕꯤꯌꯨ." }
                    , { nameof(LocationServicesDisabledInfoText), "ꯂꯩꯉꯥꯏꯕꯒꯤ ꯁꯔꯅꯤꯡꯁ" }
                    , { nameof(LocationServicesOpenInfoLink), "ꯂꯩꯉꯥꯏꯕꯒꯤ ꯁꯦꯠꯄꯣꯛ ꯁꯥꯟ ꯇꯧꯔꯦ। " }
                    , { nameof(NetworkName), "ꯃꯃꯤꯡ" }
                    , { nameof(Next), "ꯅꯨꯡꯉꯥꯏꯕ" }
                    , { nameof(Open), "ꯂꯣꯒꯨ ꯂꯩꯕꯥ" }
                    , { nameof(Secured), "ꯃꯔꯝꯁ꯭ꯠ ꯑꯣꯅꯈꯨꯔꯤ /ꯌꯥꯒꯦ" }
                    , { nameof(ToolName), "ꯋꯥꯏꯔꯛꯂ ꯃꯄꯁ꯭ꯖꯨꯂ ꯇꯦꯁ꯭ꯇ" }
                }
            },
            { "mr", new Dictionary<string, string>
                {
                    { nameof(Cancel), "रद्द करा" }
                    , { nameof(Connect), "कनेक्ट करा" }
                    , { nameof(ConnectionFailedMessage), "कनेक्शन अयशस्वी" }
                    , { nameof(Description), "वर्णन" }
                    , { nameof(EnterCred), "वायरलेस नेटवर्कसाठी संकेतशब्द प्रविष्ट करा:" }
                    , { nameof(Instructions), "हा स्मार्ट निदान वायरलेस अ‍ॅडॉप्टरची कनेक्टिव्हिटी आणि वेक-अप वेळ तपासतो. चाचणीसाठी 1-2 मिनिटे लागू शकतात. योग्य ज्या ह्या वेळेचे अंतर्वल निवडले आहे त्याचे अंतर्वल निवडा." }
                    , { nameof(LocationServicesDisabledInfoText), "स्थान सेवा" }
                    , { nameof(LocationServicesOpenInfoLink), "गोपनीयता सेटिंग्ज उघडा" }
                    , { nameof(NetworkName), "नाव" }
                    , { nameof(Next), "पुढे" }
                    , { nameof(Open), "उघडा" }
                    , { nameof(Secured), "स्थिर" }
                    , { nameof(ToolName), "वायरलेस मॉड्यूल चाचणी" }
                }
            },
            { "ne", new Dictionary<string, string>
                {
                    { nameof(Cancel), "रद्द गर्नुहोस्" }
                    , { nameof(Connect), "जडित गर्नुहोस्" }
                    , { nameof(ConnectionFailedMessage), "जडान विफल भयो । " }
                    , { nameof(Description), "विवरण" }
                    , { nameof(EnterCred), "वायरलेस नेटवर्कको लागि पासवर्ड प्रविष्ट गर्नुहोस्:" }
                    , { nameof(Instructions), "यो स्मार्ट डायग्नोस्टिक वायरलेस एडाप्टरको कनेक्टिभिटी र वेक-अप समय परीक्षण गर्दछ । परीक्षण पूरा हुन 1-2 मिनेट लाग्न सक्छ । कृपया तदनुसार उपयुक्त समय अन्तर छान्नुहोस्।" }
                    , { nameof(LocationServicesDisabledInfoText), "स्थान सेवाहरू" }
                    , { nameof(LocationServicesOpenInfoLink), "गोपनीयता सेटिङहरू खोल्नुहोस्" }
                    , { nameof(NetworkName), "नाउँ" }
                    , { nameof(Next), "अर्को" }
                    , { nameof(Open), "खोल्नुहोस्" }
                    , { nameof(Secured), "सञ्चालित" }
                    , { nameof(ToolName), "वायरलेस मोड्युल परीक्षण" }
                }
            },
            { "or", new Dictionary<string, string>
                {
                    { nameof(Cancel), "ବାତିଲ କରନ୍ତୁ" }
                    , { nameof(Connect), "ସଂଯୋଗ କରନ୍ତୁ" }
                    , { nameof(ConnectionFailedMessage), "ସଂଯୋଗ ବିଫଳ ହୋଇଛି।" }
                    , { nameof(Description), "ବର୍ଣ୍ଣନା" }
                    , { nameof(EnterCred), "ୱାୟରଲେସ୍ ନେଟୱର୍କ ପାଇଁ ପାସୱାର୍ଡ ପ୍ରବେଶ କରନ୍ତୁ :" }
                    , { nameof(Instructions), "ଏହି ସ୍ମାର୍ଟ ଡିଆଗ୍ନୋଷ୍ଟିକ୍ ଏକ ୱାୟରଲେସ୍ ଏଡାପ୍ଟରର କାନେକ୍ଟିଭିଟି ଏବଂ ଜାଗରଣ ସମୟକୁ ପରୀକ୍ଷା କରେ। ପରୀକ୍ଷାଟି 1-2 ମିନିଟ୍족 ସମୟ ନେଇପାରେ। ତଦନୁସାରେ ଏ ପ୍ରକାର ଉପଯୁକ୍ତ ସମୟ ଅନ୍ତରାଳ ବାଛନ୍ତୁ।" }
                    , { nameof(LocationServicesDisabledInfoText), "ଲୋକେସନ୍ ସେବା" }
                    , { nameof(LocationServicesOpenInfoLink), "ଗୋପନୀୟତା ସେଟିଂସମୂହ ଖୋଲନ୍ତୁ |" }
                    , { nameof(NetworkName), "ନାମ" }
                    , { nameof(Next), "ପର" }
                    , { nameof(Open), "ଖୋଲା |" }
                    , { nameof(Secured), "ସ୍ଥାପିତ |" }
                    , { nameof(ToolName), "ୱାୟରଲେସ୍ ମ୍ଯୋଡ୍ୟୁଲ୍ ପରୀକ୍ଷାର " }
                }
            },
            { "pa", new Dictionary<string, string>
                {
                    { nameof(Cancel), "ਰੱਦ ਕਰੋ" }
                    , { nameof(Connect), "ਕੁਨੈਕਟ ਕਰੋ" }
                    , { nameof(ConnectionFailedMessage), "ਕਨੈਕਸ਼ਨ ਅਸਫਲ ਰਿਹਾ" }
                    , { nameof(Description), "ਵੇਰਵਾ" }
                    , { nameof(EnterCred), "ਵਾਇਰਲੈਸ ਨੈਟਵਰਕ ਲਈ ਪਾਸਵਰਡ ਦਾਖਲ ਕਰੋ:" }
                    , { nameof(Instructions), "ਇਹ ਇੰਟੈਲੀਜੈਂਟ ਡਾਇਗਨੌਸਟਿਕ ਇੱਕ ਵਾਇਰਲੈਸ ਅਡੈਪਟਰ ਦੀ ਕਨੈਕਟੀਵਿਟੀ ਅਤੇ ਜਾਗਣ ਦੇ ਸਮੇਂ ਦਾ ਅਧਿਐਨ ਕਰਦਾ ਹੈ| ਇਹ ਟੈਸਟ ਕਰਨ ਨੂੰ 1-2 ਮਿੰਟ ਲੱਗ ਸਕਦੇ ਹਨ ਇਸ ਲਈ ਕ੍ਰਿਪਾ ਕਰਕੇ ਉਪਯੁਕਤ ਸਮੇਂ ਦਾ ਅੰਤਰ ਚੁਣੌ|" }
                    , { nameof(LocationServicesDisabledInfoText), "ਟਿਕਾਣਾ ਸੇਵਾ" }
                    , { nameof(LocationServicesOpenInfoLink), "ਗੋਪਨੀਯਤਾ ਸੈਟਿੰਗਾਂ ਖੋਲ੍ਹੋ" }
                    , { nameof(NetworkName), "ਨਾਮ" }
                    , { nameof(Next), "ਅਗਲਾ" }
                    , { nameof(Open), "ਖੁੱਲਾ" }
                    , { nameof(Secured), "ਨਿਵਾਸਤ" }
                    , { nameof(ToolName), "ਵਾਇਰਲੈੱਸ ਮੌਡੀਊਲ ਟੈਸਟ" }
                }
            },
            { "sa", new Dictionary<string, string>
                {
                    { nameof(Cancel), "निरस्यताम्" }
                    , { nameof(Connect), "सम्बन्धयतु" }
                    , { nameof(ConnectionFailedMessage), "संयोजन विफलम्" }
                    , { nameof(Description), "विवरण" }
                    , { nameof(EnterCred), "Wireless network हेतु कूटशब्दं प्रविशतु:" }
                    , { nameof(Instructions), "एषः बुद्धिमान् निदानं Wireless adapter इत्यनेन सम्बन्धस्य जागरणसमयस्य च परीक्षणं करोति| परीक्षणं कर्तुम् 1-2 निमेषाः भवितुम् अर्हन्ति, अतः कृपया तदनुसारेण उपयुक्तं समय अंतर्वाल-मध्यान्तर शृणुत|" }
                    , { nameof(LocationServicesDisabledInfoText), "स्थान सेवाहरू" }
                    , { nameof(LocationServicesOpenInfoLink), "गोपनीयता सेटिङ्गहरू उद्घाटयन्तु" }
                    , { nameof(NetworkName), "नाम" }
                    , { nameof(Next), "आगामि:" }
                    , { nameof(Open), "उद्घाटनम्" }
                    , { nameof(Secured), "व्यवस्थित" }
                    , { nameof(ToolName), "Wireless module परीक्षणम्" }
                }
            },
            { "sat", new Dictionary<string, string>
                {
                    { nameof(Cancel), "ᱵᱟᱛᱤᱞ ᱠᱷᱚᱱ ᱢᱮᱱᱟᱹᱣ" }
                    , { nameof(Connect), "ᱥᱽᱞᱚᱜ ᱢᱮᱱᱟᱹᱣ" }
                    , { nameof(ConnectionFailedMessage), "ᱥᱟᱝᱵᱷᱯ ᱟᱞᱫ" }
                    , { nameof(Description), "ᱵᱤᱫᱟᱹᱨ" }
                    , { nameof(EnterCred), "ᱵᱟᱨᱜᱤᱡ அᱥᱟᱹᱞ ᱧᱮᱴᱣᱟᱹᱨᱠ ᱫᱟᱨᱟᱣ ᱠᱚᱱ ᱯᱟᱥᱣᱟᱰ ᱲᱚᱲᱟᱣ ᱢᱮᱱᱟᱹᱣ:" }
                    , { nameof(Instructions), "ᱱᱚᱶ ᱥᱟᱹᱣᱰᱽ ᱰᱟᱭᱟᱜᱱᱚᱥ ᱫᱷᱮᱞᱟ ᱵᱤᱫᱟᱹᱨᱟᱹᱜ ᱢᱤᱛᱚᱨᱠᱟᱱ அᱫᱚ அᱥᱟᱹᱞ ᱧᱮᱴᱣᱟᱹᱨᱠᱟ ᱡᱚᱰᱟᱣ ᱟᱨ ᱡᱟᱜᱟᱣ ᱫᱮᱲᱛᱮᱱ டᱮᱥᱴ ᱢᱮᱱᱟᱱᱟᱢ᱾ ᱱᱚᱶ ᱞᱟᱜᱤᱫ ᱨᱮ 1-2 ᱢᱤᱱᱤᱴ ᱞᱟᱜ ᱠᱟᱱᱟᱢ ᱟᱨ ᱪᱚᱠᱛᱮ ᱥᱨᱤᱠ ᱠᱚᱞ ᱜᱮᱡᱼᱟ ᱮᱪᱟᱜ ᱢᱮᱱᱟᱫᱟᱜ᱾" }
                    , { nameof(LocationServicesDisabledInfoText), "ᱴᱷᱚᱩᱱᱚ ᱥᱮᱵᱟ ᱵᱟᱞᱟᱜ" }
                    , { nameof(LocationServicesOpenInfoLink), "ᱡᱤᱣᱟᱹᱧ ᱥᱮᱴᱤᱝ ᱩᱫᱚᱜ ᱢᱮᱱᱟᱹᱣ" }
                    , { nameof(NetworkName), "ᱧᱩᱛᱩᱢ" }
                    , { nameof(Next), "ᱵᱟᱝ" }
                    , { nameof(Open), "ᱴᱷᱤᱠᱟᱜᱼᱟᱞ" }
                    , { nameof(Secured), "ᱥᱨᱤᱛ" }
                    , { nameof(ToolName), "ᱥᱟᱹᱫᱷᱟᱨᱚᱱ ᱵᱩᱛᱟᱝ" }
                }
            },
            { "ta", new Dictionary<string, string>
                {
                    { nameof(Cancel), "ரத்து செய்" }
                    , { nameof(Connect), "இணைக்கவும்" }
                    , { nameof(ConnectionFailedMessage), "இணைப்பு தோல்வியுற்றது" }
                    , { nameof(Description), "விளக்கம்" }
                    , { nameof(EnterCred), "வயர்லெஸ் நெட்வொர்க்கிற்கான கடவுச்சொல்லை உள்ளிடவும்:" }
                    , { nameof(Instructions), "இந்த ஸ்மார்ட் நோயறிதல் வயர்லெஸ் அடாப்டரின் இணைப்பையும் எழும் நேரத்தையும் சோதிக்கிறது. சோதனைக்கு 1-2 நிமிடங்கள் ஆகலாம் எனவே, பொருத்தமான நேர இடைவெளி தேர்ந்தேடுக்கவும் ." }
                    , { nameof(LocationServicesDisabledInfoText), "இருப்பிட சேவைகள்" }
                    , { nameof(LocationServicesOpenInfoLink), "தனியுரிமை அமைப்புகளைத் திறக்கவும்" }
                    , { nameof(NetworkName), "பெயர்" }
                    , { nameof(Next), "அடுத்து" }
                    , { nameof(Open), "திற" }
                    , { nameof(Secured), "ஒழுங்கற்ற" }
                    , { nameof(ToolName), "வயர்லெஸ் மாட்யுல் சோதனை" }
                }
            },
            { "te", new Dictionary<string, string>
                {
                    { nameof(Cancel), "రద్దు చేయండి" }
                    , { nameof(Connect), "అనుసంధానించుకొనండి" }
                    , { nameof(ConnectionFailedMessage), "లింక్ విఫలమైంది" }
                    , { nameof(Description), "వివరణ" }
                    , { nameof(EnterCred), "వైర్‌లెస్ నెట్‌వర్క్ కోసం పాస్‌వర్డ్‌ను నమోదు చేయండి:" }
                    , { nameof(Instructions), "ఈ ఇంటెలిజెన్స్ డయాగ్నస్టిక్ వైర్‌లెస్ అడాప్టర్ యొక్క కనెక్టివిటీ మరియు మేలుకొన్న సమయాన్ని పరీక్షిస్తుంది. పరీక్షకు 1-2 నిమిషాలు పట్లవచ్చు. తదనుకూలమైన సమయ వ్యవధిని ఎంచుకోండి." }
                    , { nameof(LocationServicesDisabledInfoText), "లొకేషన్ సర్వీసెస్" }
                    , { nameof(LocationServicesOpenInfoLink), "గోప్యతా సెట్టింగులను తెరవండి" }
                    , { nameof(NetworkName), "పేరు" }
                    , { nameof(Next), "తరువాత" }
                    , { nameof(Open), "ఓపెన్" }
                    , { nameof(Secured), "స్థిరపడిన" }
                    , { nameof(ToolName), "వైర్‌లెస్ మాడ్యూల్ టెస్ట్" }
                }
            },
            { "tr", new Dictionary<string, string>
                {
                    { nameof(Cancel), "İptal etmek" }
                    , { nameof(Connect), "Bağlamak" }
                    , { nameof(ConnectionFailedMessage), "Bağlantı Başarısız Oldu" }
                    , { nameof(Description), "Açıklama" }
                    , { nameof(EnterCred), "Kablosuz ağ için şifreyi girin:" }
                    , { nameof(Instructions), "Bu Akıllı Tanılama kablosuz adaptörünü bağlantı ve uyandırma süresi sınayarak test eder. Test 1-2 dakika alabilir Lütfen uygun bir zaman aralığı seçin." }
                    , { nameof(LocationServicesDisabledInfoText), "Konum Servisleri" }
                    , { nameof(LocationServicesOpenInfoLink), "Gizlilik ayarlarını açın" }
                    , { nameof(NetworkName), "Ad" }
                    , { nameof(Next), "Sonraki" }
                    , { nameof(Open), "Açık" }
                    , { nameof(Secured), "Düzenli Hale Getirilmiş" }
                    , { nameof(ToolName), "Kablosuz Modül Testi" }
                }
            },
            { "ur-pk", new Dictionary<string, string>
                {
                    { nameof(Cancel), "منسوخ کریں" }
                    , { nameof(Connect), "مربوط ہونا" }
                    , { nameof(ConnectionFailedMessage), "کنکشن فیلڈ" }
                    , { nameof(Description), "تفصیل" }
                    , { nameof(EnterCred), "وائرلیس نیٹ ورک کے لئے پاس ورڈ درج کریں:" }
                    , { nameof(Instructions), "اس انٹیلی جنس ڈائگنوسٹک میں وائرلیس اڈاپٹر کے کنیکٹویٹی اور ویک اپ دورانیہ کی جانچ ہوتی ہے۔ ٹیسٹ میں دو منٹ لگ سکتا ہے۔ براہ کرم مناسب وقفہ منتخب کریں۔" }
                    , { nameof(LocationServicesDisabledInfoText), "مقام سے متعلق خدمات" }
                    , { nameof(LocationServicesOpenInfoLink), "رازداری ترتیبات کھولیں" }
                    , { nameof(NetworkName), "نام" }
                    , { nameof(Next), "آگے" }
                    , { nameof(Open), "کھولیں" }
                    , { nameof(Secured), "لگیں" }
                    , { nameof(ToolName), "وائرلیس ماڈیول ٹیسٹ" }
                }
            },
            { "vi", new Dictionary<string, string>
                {
                    { nameof(Cancel), "Hủy bỏ" }
                    , { nameof(Connect), "Kết nối" }
                    , { nameof(ConnectionFailedMessage), "Kết nối thất bại" }
                    , { nameof(Description), "Mô tả" }
                    , { nameof(EnterCred), "Nhập mật khẩu cho mạng không dây:" }
                    , { nameof(Instructions), "Chẩn đoán thông minh này kiểm tra kết nối và thời gian thức dậy của bộ điều hợp không dây." }
                    , { nameof(LocationServicesDisabledInfoText), "Dịch vụ định vị" }
                    , { nameof(LocationServicesOpenInfoLink), "Mở Cài đặt quyền riêng tư" }
                    , { nameof(NetworkName), "Tên" }
                    , { nameof(Next), "Tiếp theo" }
                    , { nameof(Open), "Mở" }
                    , { nameof(Secured), "Đã ổn định" }
                    , { nameof(ToolName), "Thử nghiệm Mô-đun Không dây" }
                }
            }
            };
            #endregion

            #region [Properties]

            /// <summary>
            /// Two lookups on each read: first by Localize.Language, then by the property's name. A
            /// language that is not an outer key, such as "pt-BR" written with capitals against the
            /// lower-case "pt-br", throws KeyNotFoundException.
            /// </summary>
            public string Cancel { get => content[Localize.Language][nameof(Cancel)]; }
            public string Connect { get => content[Localize.Language][nameof(Connect)]; }
            public string ConnectionFailedMessage { get => content[Localize.Language][nameof(ConnectionFailedMessage)]; }
            public string Description { get => content[Localize.Language][nameof(Description)]; }
            public string EnterCred { get => content[Localize.Language][nameof(EnterCred)]; }
            /// <summary>
            /// Read the same way as the other properties. Values differ in length between
            /// languages, so views showing it cannot assume a fixed size.
            /// </summary>
            public string Instructions { get => content[Localize.Language][nameof(Instructions)]; }
            public string LocationServicesDisabledInfoText { get => content[Localize.Language][nameof(LocationServicesDisabledInfoText)]; }
            public string LocationServicesOpenInfoLink { get => content[Localize.Language][nameof(LocationServicesOpenInfoLink)]; }
            public string NetworkName { get => content[Localize.Language][nameof(NetworkName)]; }
            public string Next { get => content[Localize.Language][nameof(Next)]; }
            public string Open { get => content[Localize.Language][nameof(Open)]; }
            public string Secured { get => content[Localize.Language][nameof(Secured)]; }
            /// <summary>
            /// Like every property in this region, it is read-only and recomputed on each access
            /// rather than cached.
            /// </summary>
            public string ToolName { get => content[Localize.Language][nameof(ToolName)]; }
            #endregion

            /// <summary>
            /// Used by Localized with the tool's localize context. The aliases are added before the
            /// object is returned, so no property can be read against a table that lacks them.
            /// </summary>
            public LocalizedContent(ILocalizeContext localize)
            {
                Localize = localize;
                AddRegionalAliases();
            }

            /// <summary>
            /// Used by Invariant. DefaultLocalizeContext always reports "en", so every property of
            /// this instance returns the English table.
            /// </summary>
            public LocalizedContent()
            {
                this.Localize = new DefaultLocalizeContext();
                AddRegionalAliases();
            }

            /// <summary>
            /// Adds four regional codes pointing at the same inner dictionary objects as their base
            /// language, so "de-ch" returns exactly the German strings. Indexer assignment replaces
            /// an existing key instead of throwing. Without these entries, those codes would make
            /// every property throw KeyNotFoundException.
            /// </summary>
            private void AddRegionalAliases()
            {
                // "nl-nl" shares the "nl" table; the table itself has no "nl-nl" entry before this
                // line.
                content["nl-nl"] = content["nl"];
                content["de-ch"] = content["de"];
                content["fr-ch"] = content["fr"];
                // Both Swiss and Belgian French share the "fr" table, while "fr-ca" keeps its own
                // separate table.
                content["fr-be"] = content["fr"];
            }

            /// <summary>
            /// Fallback context used when no external one is given. It fixes the language to
            /// English, reports left-to-right layout, ignores writes and never notifies anyone.
            /// </summary>
            private class DefaultLocalizeContext : ILocalizeContext
            {
                /// <summary>
                /// Always false, so layouts driven by this context never switch to right-to-left.
                /// </summary>
                public bool IsRTL => false;

                /// <summary>
                /// The setter discards its value, so Language stays "en" whatever is assigned.
                /// </summary>
                public string Language { get => "en"; set { } }

                /// <summary>
                /// Implemented explicitly with empty add and remove accessors. Subscribing has no
                /// effect, and the event can never be raised.
                /// </summary>
                event System.ComponentModel.PropertyChangedEventHandler ILocalizeContext.LanguageChanged
                {
                    add { }
                    remove { }
                }
            }
        }
#pragma warning restore UF_Unused, UF_ForceVisibility
        #endregion
    }
    #endregion
}
