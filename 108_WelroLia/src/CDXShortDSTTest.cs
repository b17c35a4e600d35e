/*
 * Runs a short drive self-test through ATAFirmwareShortDiagnostic as a framework tool, and serves
 * the tool's user-facing text in many languages. ExPreInstall builds the instance list from drives
 * that report SMART and self-test support. ExExecute maps those same "N. Model" labels back to
 * drives, then runs preflight, execution and postflight under a semaphore shared by every instance
 * of the class, and turns the outcome into a test result. Progress events from the diagnostic are
 * relayed as text lines through OutputDataReceived. Text comes from the nested LocalizedContent
 * table, keyed by a language display name from SupportedLanguages, and GetLocalizedString and
 * GetInvariantString read it by name through reflection.
 */
using IXVEVO.Vision.Utils.CDXClientInterface.Api;
using IXVEVO.Vision.Utils.CDXClientInterface.Api.Data;
using IXVEVO.Vision.Utils.CDXClientInterface.Api.Diagnostics;
using IXVEVO.Vision.Utils.CDXClientInterface.Api.Interfaces;
using IXVEVO.Vision.Utils.CDXClientInterface.Utilities;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using ToolFrameworkPackage;

namespace WelroLia
{
    /// <summary>
    /// Each wrapper keeps its own diagnostic, contexts and instance list, while drive access is
    /// serialized across all wrappers of this type through the static semaphore.
    /// </summary>
    public class CDXShortDSTTest : CDXToolWrapperBase
    {
        /// <summary>
        /// Created once in the constructor and reused for every run; only the data and event
        /// contexts are renewed on each call to ExExecute.
        /// </summary>
        private readonly ATAFirmwareShortDiagnostic _diagnostic;
        private readonly IStorageEnvironment _storageEnv;
        /// <summary>
        /// Replaced at the start of each ExExecute, so data from an earlier run does not carry
        /// over; it is null until the first run.
        /// </summary>
        private CDXStorageExecutionDataContext _dataContext;
        /// <summary>
        /// Each run gets a new event context, so OnExecutionUpdates is attached once per context
        /// even though the handler is added again on every call.
        /// </summary>
        private CDXExecutionEventContext _eventContext;
        private readonly SelfTestUtility _selfTestUtility;
        /// <summary>
        /// Looked up in the constructor by the runtime type name, so a subclass would get the GUID
        /// registered under its own type name.
        /// </summary>
        private readonly Guid id;
        /// <summary>
        /// Static, with an initial and maximum count of one, so only one ExExecute across all
        /// CDXShortDSTTest objects reaches the drives at a time. Other callers wait asynchronously
        /// in WaitAsync until Release runs in the finally block.
        /// </summary>
        private static readonly SemaphoreSlim _driveSemaphore = new SemaphoreSlim(1, 1);

        /// <summary>
        /// Empty until ExPreInstall succeeds. Its entries use the same label format that MapHdds
        /// uses for dictionary keys, so an instance chosen from this list can be resolved back to
        /// its drive.
        /// </summary>
        public override List<string> Instances => _dstSupportedInstances;
        private HardwareData<IHdd> _hdds { get; }
        /// <summary>
        /// Starts as an empty list, so Instances does not return null before ExPreInstall runs.
        /// </summary>
        private List<string> _dstSupportedInstances = new();

        public CDXShortDSTTest(
            IToolGuids guids,
            HardwareData<IHdd> hdds,
            IStorageEnvironment storageEnv)
        {
            this.id = guids.GetGuid(GetType().Name);
            this._hdds = hdds;
            this._diagnostic = new ATAFirmwareShortDiagnostic();
            this._storageEnv = storageEnv;
            this._selfTestUtility = new SelfTestUtility();
        }

        public override bool ExPreInstall()
        {
            // Drives are probed only when the CDX prerequisites for this diagnostic are met;
            // otherwise the existing instance list is left unchanged and false is returned.
            if (CachedCDXInfo.AreCDXPrerequisitesMet<ATAFirmwareShortDiagnostic>())
            {
                // Sorting comes before filtering and labelling, so labels appear in DstIndex order
                // with the index shown one-based: a drive with DstIndex 0 and Model "M" becomes
                // "1. M". IsSelfTestSupported runs a blocking query for each SMART-capable drive,
                // so this step lasts as long as those queries.
                _dstSupportedInstances = _hdds.Data.OrderBy(hdd => hdd.DstIndex)
                    .Where(IsSelfTestSupported)
                    .Select(hdd => $"{hdd.DstIndex + 1}. {hdd.Model}")
                    .ToList();
                // True only when at least one drive passed the filter, which is what lets the tool
                // be offered.
                return _dstSupportedInstances.Any();
            }
            return false;
        }

        public override Guid Id => id;

        protected override IResultMetaData ResultMetaData => throw new NotImplementedException();

        public override async Task<ITestResult> ExExecute(TimeSpan duration, IFrameworkContext framework, string? instance = null, string? commandLineArgs = null)
        {
            // The wait happens before the try block, so the finally block releases only a slot
            // that was actually acquired.
            await _driveSemaphore.WaitAsync();

            try
            {
                // A fresh token source for this run; the finally block also leaves a new,
                // undisposed source behind for whatever reads it between runs.
                _cancellationToken = new CancellationTokenSource();
                _dataContext = new CDXStorageExecutionDataContext();
                _eventContext = new CDXExecutionEventContext();
                // MapHdds receives every drive in _hdds, not only those that passed
                // IsSelfTestSupported. The chosen instance label is then resolved against those
                // keys by MapShortandLongDST.
                var idents = CDXDeviceIdMapper.MapShortandLongDST(MapHdds(_hdds.Data), instance);
                // A failed PreFlight cancels the token instead of returning early. Execute and
                // PostFlight therefore still run, but they receive an already-cancelled token, and
                // their outcome goes through the normal result path.
                if (!_diagnostic.PreFlight(_cancellationToken.Token, idents).IsSuccess)
                {
                    _cancellationToken.Cancel();
                }
                // Attached to the context created above and before Execute, so progress events
                // raised during execution reach OnExecutionUpdates.
                _eventContext.ExecutionUpdates += OnExecutionUpdates;
                // Sets a flag on the shared CDXCmnData instance before Execute; this method never
                // resets it, so it stays set for later users of that instance.
                CDXCmnData.GetInstance().SkipFusionVersionCheck = true;
                // Execute is called synchronously on the calling thread while the semaphore is
                // held; the only await in this method is the semaphore wait.
                ICDXExecutionResult cdxresult = _diagnostic.Execute(_cancellationToken.Token, idents, _eventContext, _dataContext);
                // PostFlight gets the same token and identifiers as Execute. Its return value is
                // not inspected, so the returned result reflects Execute alone.
                _diagnostic.PostFlight(_cancellationToken.Token, idents);
                // The framework receives the full execution result before it is reduced to the
                // boolean test result returned to the caller.
                FrameworkContext.ConsumeCDXExecutionResult(cdxresult);
                return cdxresult.ToBoolResult();
            }
            catch (CDXException cdxEx)
            {
                // Only CDXException is caught and reported here; any other exception leaves the
                // method after the finally block has run.
                FrameworkContext.ConsumeCDXException(cdxEx);
                return cdxEx.ToBoolResult();
            }
            finally
            {
                // Cleanup and token replacement finish before the semaphore is released, so the
                // next waiting run starts only after this run is fully torn down.
                _cancellationToken.Dispose();
                _cancellationToken = new CancellationTokenSource();
                _driveSemaphore.Release();
            }
        }

        /// <summary>
        /// Drives without SMART support are rejected without being queried. For the rest, the
        /// asynchronous self-test check is waited on synchronously, which blocks the caller of
        /// ExPreInstall until it finishes.
        /// </summary>
        private bool IsSelfTestSupported(IHdd hdd)
        {
            if (hdd.SMARTSupport)
            {
                return _selfTestUtility.IsDriveSelfTestSupports(hdd.PhysicalDrive).GetAwaiter().GetResult();
            }
            return false;
        }

        public override string GetDefaultCommandLineArgs(TimeSpan duration, string? logFile = null, string? instance = null)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Percentage carries either progress or a marker value. For -1 and -2, a localized message
        /// is written, followed by a progress line with the same number, and the method returns.
        /// Any other value writes an empty line and then the progress line, with a null Percentage
        /// sent as 0. For example, 45 yields "::CDXPercentUpdate::45".
        /// </summary>
        private void OnExecutionUpdates(object s, CDXUpdateEventArgs e)
        {
            if (e.Percentage == -1)
            {
                // The message is read from Localized, so it follows the language that the Localize
                // context reports at the moment of the event.
                OutputDataReceived($"{Localized.Canceled_Cooldown}");
                OutputDataReceived($"::CDXPercentUpdate::{-1}");
                return;
            }

            if (e.Percentage == -2)
            {
                OutputDataReceived($"{Localized.OccupiedDriveInformation}");
                OutputDataReceived($"::CDXPercentUpdate::{-2}");
                return;
            }

            // An empty line is written before every ordinary progress line, so each update always
            // produces exactly two outputs.
            OutputDataReceived($"");
            OutputDataReceived($"::CDXPercentUpdate::{(e.Percentage.HasValue ? e.Percentage : 0)}");
        }

        /// <summary>
        /// Keys use the same "DstIndex+1. Model" format as ExPreInstall, so the instance labels
        /// line up. ToDictionary throws ArgumentException if two drives produce the same label, for
        /// example two drives with equal DstIndex and Model.
        /// </summary>
        private static IInstanceDictionary<IHdd> MapHdds(IEnumerable<IHdd> hdd)
        => new InstanceDictionary<IHdd>(hdd.ToDictionary(hdd => $"{hdd.DstIndex + 1}. {hdd.Model}", hdd => hdd));

        /// <summary>
        /// Maps a lookup key, either a culture code or an English-name alias, to a pair of
        /// canonical code and display name. The display name is the key used in LocalizedContent's
        /// text table. Several keys share one pair; for example, "Hindi" and "hi-IN" both give
        /// ("hi-IN", its display name). Lookups by key are case-sensitive with the default
        /// comparer.
        /// </summary>
        public readonly static Dictionary<string, KeyValuePair<string, string>> SupportedLanguages = new Dictionary<string, KeyValuePair<string, string>>
        {
            { "cs", new KeyValuePair<string, string>("cs", "Česky") },
            { "da", new KeyValuePair<string, string>("da", "Dansk") },
            { "de", new KeyValuePair<string, string>("de", "Deutsch") },
            { "es", new KeyValuePair<string, string>("es", "Español") },
            { "fi", new KeyValuePair<string, string>("fi", "Suomi") },
            { "fr", new KeyValuePair<string, string>("fr", "Français") },
            { "en", new KeyValuePair<string, string>("en", "English") },
            { "it", new KeyValuePair<string, string>("it", "Italiano") },
            { "ja", new KeyValuePair<string, string>("ja", "日本語") },
            { "ko", new KeyValuePair<string, string>("ko", "한국어") },
            { "nl", new KeyValuePair<string, string>("nl", "Nederlands") },
            { "no", new KeyValuePair<string, string>("no", "Norsk") },
            { "pl", new KeyValuePair<string, string>("pl", "Polski") },
            { "pt-br", new KeyValuePair<string, string>("pt-br", "Português do Brasil") },
            { "pt-pt", new KeyValuePair<string, string>("pt-pt", "Português") },
            { "ru", new KeyValuePair<string, string>("ru", "Русский") },
            { "sv", new KeyValuePair<string, string>("sv", "Svenska") },
            { "tr", new KeyValuePair<string, string>("tr", "Türkçe") },
            { "zh-hans", new KeyValuePair<string, string>("zh-hans", "简体中文") },
            { "zh-hant", new KeyValuePair<string, string>("zh-hant", "繁體中文") },
            { "zh-hk", new KeyValuePair<string, string>("zh-hk", "繁體中文(香港)") },
            { "zh-tw", new KeyValuePair<string, string>("zh-tw", "繁體中文(臺灣)") },
            { "zu", new KeyValuePair<string, string>("zu", "isiZulu") },
            { "sw", new KeyValuePair<string, string>("sw", "Kiswahili") },
            { "or", new KeyValuePair<string, string>("or", "ଓଡ଼ିଆ") },
            { "Odia", new KeyValuePair<string, string>("or", "ଓଡ଼ିଆ") },
            { "or-IN", new KeyValuePair<string, string>("or", "ଓଡ଼ିଆ") },
            { "mr-IN", new KeyValuePair<string, string>("mr-IN", "मराठी") },
            { "Marathi", new KeyValuePair<string, string>("mr-IN", "मराठी") },
            { "kok-IN", new KeyValuePair<string, string>("kok", "Konkani") },
            { "Konkani", new KeyValuePair<string, string>("kok", "Konkani") },
            { "gu-IN", new KeyValuePair<string, string>("gu-IN", "ગુજરાતી") },
            { "Gujarati", new KeyValuePair<string, string>("gu-IN", "ગુજરાતી") },
            { "ta-IN", new KeyValuePair<string, string>("ta-IN", "தமிழ்") },
            { "Tamil", new KeyValuePair<string, string>("ta-IN", "தமிழ்") },
            { "te-IN", new KeyValuePair<string, string>("te-IN", "తెలుగు") },
            { "Telugu", new KeyValuePair<string, string>("te-IN", "తెలుగు") },
            { "bn-IN", new KeyValuePair<string, string>("bn-IN", "বাংলা") },
            { "Bangla", new KeyValuePair<string, string>("bn-IN", "বাংলা") },
            { "Hindi", new KeyValuePair<string, string>("hi-IN", "हिन्दी") },
            { "hi-IN", new KeyValuePair<string, string>("hi-IN", "हिन्दी") },
            { "ml-IN", new KeyValuePair<string, string>("ml-IN", "മലയാളം") },
            { "Malayalam", new KeyValuePair<string, string>("ml-IN", "മലയാളം") },
            { "kn-IN", new KeyValuePair<string, string>("kn-IN", "ಕನ್ನಡ") },
            { "Kannada", new KeyValuePair<string, string>("kn-IN", "ಕನ್ನಡ") },
            { "be-BE", new KeyValuePair<string, string>("be", "Беларуская") },
            { "be-BY", new KeyValuePair<string, string>("be", "Беларуская") },
            { "Belarusian", new KeyValuePair<string, string>("be", "Беларуская") },
            { "eu-ES", new KeyValuePair<string, string>("eu", "Euskara") },
            { "eu-FR", new KeyValuePair<string, string>("eu", "Euskara") },
            { "eu", new KeyValuePair<string, string>("eu", "Euskara") },
            { "Basque (Basque)", new KeyValuePair<string, string>("eu", "Euskara") }
        };

        /// <summary>
        /// Cache for GetDefaultLanguage, shared by all instances; a null or empty value means it
        /// has not been computed yet.
        /// </summary>
        private static string? defaultLanguage;

        /// <summary>
        /// The field keyword with ??= creates the object on first read and keeps it for this
        /// wrapper. Invariant uses the parameterless constructor, so it reads the English block.
        /// </summary>
        public LocalizedContent Invariant => field ??= new LocalizedContent();

        /// <summary>
        /// Wraps the Localize context, so every property read looks up whichever language that
        /// context reports at that moment; strings are not cached per language.
        /// </summary>
        public LocalizedContent Localized => field ??= new LocalizedContent(Localize);

        /// <summary>
        /// Scans the public properties of LocalizedContent and compares their names to the key
        /// case-insensitively. For example, "toolname" matches ToolName and returns its text in the
        /// current language. An unknown key, or a property whose value is null, returns the key
        /// unchanged. An exception from the getter, such as a language missing from the table,
        /// comes out of GetValue wrapped in TargetInvocationException.
        /// </summary>
        public override string GetLocalizedString(string key)
        {
            foreach (var item in Localized.GetType().GetProperties())
            {
                if (item.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
                {
                    return item?.GetValue(this.Localized)?.ToString() ?? key;
                }
            }
            return key;
        }

        /// <summary>
        /// Same name matching as GetLocalizedString, but read from Invariant, so a match returns
        /// the English text whatever the active language is.
        /// </summary>
        public override string GetInvariantString(string key)
        {
            foreach (var item in Invariant.GetType().GetProperties())
            {
                if (item.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
                {
                    return item?.GetValue(this.Invariant)?.ToString() ?? key;
                }
            }
            return key;
        }

        /// <summary>
        /// Computes the display name from CultureInfo.CurrentCulture on first use and caches it in
        /// defaultLanguage, so later culture changes do not change the returned value.
        /// </summary>
        private static string GetDefaultLanguage()
        {
            if (string.IsNullOrEmpty(defaultLanguage))
            {
                string twoLetterLangCode = CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
                // The English culture name is lowercased and each "(" is replaced by "-". For
                // example, "German (Germany)" becomes "german -germany)" before it is
                // prefix-matched against the longer keys.
                string lowLetterEngName = CultureInfo.CurrentCulture.EnglishName.ToLowerInvariant().Replace("(", "-");
                string langName = CultureInfo.CurrentCulture.Name;
                defaultLanguage = GetAvailableLanguageSelected(twoLetterLangCode, lowLetterEngName, langName);
            }
            return defaultLanguage;
        }

        /// <summary>
        /// Reverse lookup from a display name to a code. It returns the code of the first pair
        /// whose display name equals the context's Language, and the "en" code if none matches.
        /// Aliases sharing a display name carry identical pairs, so whichever matching entry is met
        /// gives the same code.
        /// </summary>
        private static string GetLanguage(ILocalizeContext localize)
        {
            var lang = SupportedLanguages["en"].Key;
            foreach (var lan in SupportedLanguages.Values)
            {
                if (lan.Value == localize.Language)
                {
                    lang = lan.Key;
                    break;
                }
            }
            return lang;
        }

        /// <summary>
        /// Three checks run in order: first, a key of at least three characters that the processed
        /// English name starts with (case-sensitive); then the full culture name as an exact key;
        /// then the two-letter code. If none matches, the English entry is used.
        /// </summary>
        private static string GetAvailableLanguageSelected(string twoLetterLangCode, string lowLetterEngName, string langName)
        {
            var retLan = new KeyValuePair<string, string>(SupportedLanguages["en"].Key, SupportedLanguages["en"].Value);
            foreach (var item in SupportedLanguages)
            {
                // The length check keeps two-letter keys out of the prefix match. Without it, "sw"
                // would match "swedish -sweden)" and select Kiswahili for a Swedish culture.
                if (item.Key.Length >= 3 && lowLetterEngName.StartsWith(item.Key))
                {
                    return item.Value.Value;
                }
            }
            // For example, culture "hi-IN" is an exact key and gives "हिन्दी", while "de-DE" is
            // not a key, so the fallback to "de" gives "Deutsch".
            if (SupportedLanguages.ContainsKey(langName))
            {
                retLan = SupportedLanguages[langName];
            }
            else if (SupportedLanguages.ContainsKey(twoLetterLangCode))
            {
                retLan = SupportedLanguages[twoLetterLangCode];
            }
            // Returns the display name rather than the code, so the result can be used directly as
            // a language key in LocalizedContent.
            return retLan.Value;
        }

        /// <summary>
        /// Holds the text table and a localize context. Each property indexes the table first by
        /// the context's Language, which must be a display name such as "English" or "Deutsch", and
        /// then by its own name. A language or entry missing from the table makes the getter throw
        /// KeyNotFoundException. Every instance builds its own copy of the table.
        /// </summary>
        public class LocalizedContent
        {
            /// <summary>
            /// The outer key is the display name from SupportedLanguages, and the inner key is the
            /// property name. Every language block defines the same six entries that the properties
            /// below read.
            /// </summary>
            private readonly Dictionary<string, Dictionary<string, string>> content = new Dictionary<string, Dictionary<string, string>>
            {
                {
                    "English",
                    new Dictionary<string, string>
                    {
                        { "Canceled_Cooldown" , "Cancelled: waiting for drive cooldown." },
                        { "Description", "A quick test device self-test (100% Firmware Agnostic)." },
                        { "INSTANCE_PREFIX", "" },
                        { "Instructions", "A quick test device self-test (100% Firmware Agnostic)." },
                        { "OccupiedDriveInformation", "Process is waiting for the SMART data/process status in "},
                        { "ToolName", "CDX Short Self-Test (Firmware Agnostic)" }
                    }
                },
                {
                    "Česky",
                    new Dictionary<string, string>
                    {
                        { "Canceled_Cooldown" , "Zrušeno: čekání na ochlazení jednotky." },
                        { "Description", "Rychlý samotest zařízení (100 % nezávislý na firmwaru)." },
                        { "INSTANCE_PREFIX", "" },
                        { "Instructions", "Rychlý samotest zařízení (100 % nezávislý na firmwaru)." },
                        { "OccupiedDriveInformation", "Proces čeká na data SMART/stav procesu v"},
                        { "ToolName", "Krátký test CDX Self (Firmware Agnostic)" }
                    }
                },
                {
                    "Dansk",
                    new Dictionary<string, string>
                    {
                        { "Canceled_Cooldown" , "Annulleret: venter på køling af drevet." },
                        { "Description", "En hurtig enheds selvtest (100% firmware-agnostisk)." },
                        { "INSTANCE_PREFIX", "" },
                        { "Instructions", "En hurtig enheds selvtest (100% firmware-agnostisk)." },
                        { "OccupiedDriveInformation", "Procesven til SMART-data/processtatus i"},
                        { "ToolName", "Kort CDX Self-Test (firmware-agnostisk)" }
                    }
                },
                {
                    "Deutsch",
                    new Dictionary<string, string>
                    {
                        { "Canceled_Cooldown" , "Abgebrochen: Warten auf Abkühlung des Laufwerks." },
                        { "Description", "Ein schneller Selbsttest des Geräts (100% Firmware-unabhängig)." },
                        { "INSTANCE_PREFIX", "" },
                        { "Instructions", "Ein schneller Selbsttest des Geräts (100% Firmware-unabhängig)." },
                        { "OccupiedDriveInformation", "Der Vorgang wartet auf die Daten/Prozessstatus SMART in"},
                        { "ToolName", "CDX Kurzer Selbsttest (Firmware Agnostic)" }
                    }
                },
                {
                    "Español",
                    new Dictionary<string, string>
                    {
                        { "Canceled_Cooldown" , "Cancelado: esperando el enfriamiento de la unidad." },
                        { "Description", "Una prueba rápida de autoevaluación del dispositivo (100% Firmware Agnostic)." },
                        { "INSTANCE_PREFIX", "" },
                        { "Instructions", "Una prueba rápida de autoevaluación del dispositivo (100% Firmware Agnostic)." },
                        { "OccupiedDriveInformation", "El proceso está esperando los datos de SMART/estado del proceso en..."},
                        { "ToolName", "CDX Short Self-Test (Firmware Agnostic)" }
                    }
                },
                {
                    "Suomi",
                    new Dictionary<string, string>
                    {
                        { "Canceled_Cooldown" , "Peruutettu: odotetaan laitteen jäähtymistä." },
                        { "Description", "Laitteen pikatestaus (100 % laiteohjelmistosta riippumaton)." },
                        { "INSTANCE_PREFIX", "" },
                        { "Instructions", "Laitteen pikatestaus (100 % laiteohjelmistosta riippumaton)." },
                        { "OccupiedDriveInformation", "Tehtävä odottaa SMART-tietojen/tehtävän tilaa..."},
                        { "ToolName", "CDX lyhyt itsetestaus (laiteohjelmistosta riippumaton)" }
                    }
                },
                {
                    "Français",
                    new Dictionary<string, string>
                    {
                        { "Canceled_Cooldown" , "Annulée : mise en attente pour refroidissement du disque." },
                        { "Description", "Un auto-test rapide de l'appareil (100 % indépendant du firmware)." },
                        { "INSTANCE_PREFIX", "" },
                        { "Instructions", "Un auto-test rapide de l'appareil (100 % indépendant du firmware)." },
                        { "OccupiedDriveInformation", "Le processus attend les données/l'état des processus SMART dans"},
                        { "ToolName", "Auto-test rapide CDX (indépendant du micrologiciel)" }
                    }
                },
                {
                    "Italiano",
                    new Dictionary<string, string>
                    {
                        { "Canceled_Cooldown" , "Annullato: in attesa del raffreddamento del disco." },
                        { "Description", "Un rapido autotest del dispositivo (100% indipendente dal firmware)." },
                        { "INSTANCE_PREFIX", "" },
                        { "Instructions", "Un rapido autotest del dispositivo (100% indipendente dal firmware)." },
                        { "OccupiedDriveInformation", "Il processo è in attesa dei dati SMART/dello stato del processo in"},
                        { "ToolName", "Autotest breve CDX (Firmware Agnostic)" }
                    }
                },
                {
                    "日本語",
                    new Dictionary<string, string>
                    {
                        { "Canceled_Cooldown" , "キャンセルされました: ドライブの冷却を待っています。" },
                        { "Description", "デバイスのクイック セルフテスト (100% ファームウェア非依存)。" },
                        { "INSTANCE_PREFIX", "" },
                        { "Instructions", "デバイスのクイック セルフテスト (100% ファームウェア非依存)。" },
                        { "OccupiedDriveInformation", "プロセスは SMART データ/プロセス状態を待機しています: "},
                        { "ToolName", "CDX ショート セルフテスト (ファームウェア非依存)" }
                    }
                },
                {
                    "한국어",
                    new Dictionary<string, string>
                    {
                        { "Canceled_Cooldown" , "취소됨: 드라이브 냉각을 기다리는 중입니다." },
                        { "Description", "빠른 장치 자체 테스트(100% 펌웨어 독립적)." },
                        { "INSTANCE_PREFIX", "" },
                        { "Instructions", "빠른 장치 자체 테스트(100% 펌웨어 독립적)." },
                        { "OccupiedDriveInformation", "프로세스가 SMART 데이터/프로세스 상태를 기다리는 중입니다: "},
                        { "ToolName", "CDX 짧은 자체 테스트(펌웨어 독립적)" }
                    }
                },
                {
                    "Nederlands",
                    new Dictionary<string, string>
                    {
                        { "Canceled_Cooldown" , "Geannuleerd: wachten tot de schijf is afgekoeld." },
                        { "Description", "Een snelle zelftest van het apparaat (100% firmware-onafhankelijk)." },
                        { "INSTANCE_PREFIX", "" },
                        { "Instructions", "Een snelle zelftest van het apparaat (100% firmware-onafhankelijk)." },
                        { "OccupiedDriveInformation", "Het proces wacht op de SMART-gegevens/processtatus in "},
                        { "ToolName", "CDX korte zelftest (firmware-onafhankelijk)" }
                    }
                },
                {
                    "Norsk",
                    new Dictionary<string, string>
                    {
                        { "Canceled_Cooldown" , "Avbrutt: venter på nedkjøling av stasjonen." },
                        { "Description", "En rask selvtest av enheten (100 % fastvareuavhengig)." },
                        { "INSTANCE_PREFIX", "" },
                        { "Instructions", "En rask selvtest av enheten (100 % fastvareuavhengig)." },
                        { "OccupiedDriveInformation", "Prosessen venter på SMART-/prosessstatusdataene i"},
                        { "ToolName", "CDX Kort selvtest (fastvareuavhengig)" }
                    }
                },
                {
                    "Polski",
                    new Dictionary<string, string>
                    {
                        { "Canceled_Cooldown" , "Anulowano: oczekiwanie na schłodzenie dysku." },
                        { "Description", "Szybki test samodzielny (niezależny od oprogramowania wewnętrznego)." },
                        { "INSTANCE_PREFIX", "" },
                        { "Instructions", "Szybki test samodzielny (niezależny od oprogramowania wewnętrznego)." },
                        { "OccupiedDriveInformation", "Proces oczekuje na dane SMART/stan procesu w"},
                        { "ToolName", "CDX Szybki test samodzielny (niezależny od oprogramowania wewnętrznego)" }
                    }
                },
                {
                    "Português do Brasil",
                    new Dictionary<string, string>
                    {
                        { "Canceled_Cooldown" , "Cancelado: aguardando o resfriamento da unidade." },
                        { "Description", "Um teste de gravação rápido do dispositivo (100% Firmware Agnostic)." },
                        { "INSTANCE_PREFIX", "" },
                        { "Instructions", "Um teste de gravação rápido do dispositivo (100% Firmware Agnostic)." },
                        { "OccupiedDriveInformation", "O processo está aguardando os dados do SMART/status do processo em..."},
                        { "ToolName", "CDX Short Self-Test (Firmware Agnostic)" }
                    }
                },
                {
                    "Português",
                    new Dictionary<string, string>
                    {
                        { "Canceled_Cooldown" , "Cancelado: aguardando o resfriamento da unidade." },
                        { "Description", "Um teste de gravação rápido do dispositivo (100% Firmware Agnostic)." },
                        { "INSTANCE_PREFIX", "" },
                        { "Instructions", "Um teste de gravação rápido do dispositivo (100% Firmware Agnostic)." },
                        { "OccupiedDriveInformation", "O processo está aguardando os dados do SMART/status do processo em..."},
                        { "ToolName", "CDX Short Self-Test (Firmware Agnostic)" }
                    }
                },
                {
                    "Русский",
                    new Dictionary<string, string>
                    {
                        { "Canceled_Cooldown" , "Отменено: ожидание охлаждения диска." },
                        { "Description", "Быстрый самопроверочный тест устройства (100% независимо от микропрограммы)." },
                        { "INSTANCE_PREFIX", "" },
                        { "Instructions", "Быстрый самопроверочный тест устройства (100% независимо от микропрограммы)." },
                        { "OccupiedDriveInformation", "Процесс ожидает данные SMART/статус процесса в"},
                        { "ToolName", "CDX Краткий самотест (не зависящий от микропрограммы)" }
                    }
                },
                {
                    "Svenska",
                    new Dictionary<string, string>
                    {
                        { "Canceled_Cooldown" , "Avbruten: väntar på att enheten ska svalna." },
                        { "Description", "Ett snabbt självtest av enheten (100 % firmware-agnostiskt)." },
                        { "INSTANCE_PREFIX", "" },
                        { "Instructions", "Ett snabbt självtest av enheten (100 % firmware-agnostiskt)." },
                        { "OccupiedDriveInformation", "Processen väntar på SMART-data/processstatus i"},
                        { "ToolName", "CDX Kort självtest (Firmware-agnostisk)" }
                    }
                },
                {
                    "Türkçe",
                    new Dictionary<string, string>
                    {
                        { "Canceled_Cooldown" , "İptal edildi: sürücünün soğumasını bekliyorsunuz." },
                        { "Description", "Cihazın hızlı bir otomatik testi (Tamamen firmware'den bağımsız)." },
                        { "INSTANCE_PREFIX", "" },
                        { "Instructions", "Cihazın hızlı bir otomatik testi (Tamamen firmware'den bağımsız)." },
                        { "OccupiedDriveInformation", "Süreç, SMART/süreç durumu verilerini <Section type=InstanceText> devrede <Section type=PlaceHolder Name=NextInstanceText Optional=\"True\"> <Item type=Placeholder Name=NextInstance/><Section type=InstanceText Optional=\"True\"> numaralı sürücüde bekliyor.</Section> </Section> </Section> </Section> <Paragraph type=Normal Condition=\"${InstanceFailed}\"> <Section type=KeyParagraph Condition=\"${InstanceFailed}\"> <Section type=InstanceText Condition=\"${InstanceFailed} and ${_Tool.FailedMessage} = 'Drive not found'\"> Drive <Item type=Placeholder Name=Instance/> has encountered an issue and may have failed.</Section> <Section type=InstanceText Condition=\"${InstanceFailed} and ${_Tool.FailedMessage} = 'Drive failed to read'\"> Drive <Item type=Placeholder Name=Instance/> has encountered an issue and may have failed.</Section> </Section> </Paragraph> <Paragraph type=Normal Optional=\"True\"> <Section type=NormalText>Performance test is finished.</Section> </Paragraph>"},
                        { "ToolName", "CDX Kısa Otomatik Test (Firmware'den Bağımsız)" }
                    }
                },
                {
                    "简体中文",
                    new Dictionary<string, string>
                    {
                        { "Canceled_Cooldown" , "已取消：正在等待驱动器冷却。 " },
                        { "Description", "设备快速自检（100% 固件不可知）。" },
                        { "INSTANCE_PREFIX", "" },
                        { "Instructions", "设备快速自检（100% 固件不可知）。" },
                        { "OccupiedDriveInformation", "是否取消?在驱动器中等待 SMART/进程状态数据。"},
                        { "ToolName", "CDX简易自检（固件无关）" }
                    }
                },
                {
                    "繁體中文",
                    new Dictionary<string, string>
                    {
                        { "Canceled_Cooldown" , "已取消：正在等待驅動器冷卻。" },
                        { "Description", "設備快速自檢（100% 韌體不可知）。" },
                        { "INSTANCE_PREFIX", "" },
                        { "Instructions", "設備快速自檢（100% 韌體不可知）。" },
                        { "OccupiedDriveInformation", "正在等驅動器 <Section type=PlaceHolder Name=Instance Optional=\"True\">中的 SMART/進程狀態數據。<PlaceHolder Name=InstanceData Type=Event EventKey=\"InstanceGetName\">存取</PlaceHolder> </Section>"},
                        { "ToolName", "CDX 簡易自檢（韌體無關）" }
                    }
                },
                {
                    "繁體中文(香港)",
                    new Dictionary<string, string>
                    {
                        { "Canceled_Cooldown" , "已取消：正在等驅動器冷卻。" },
                        { "Description", "裝置快速自檢（100% 韌體不可知）。" },
                        { "INSTANCE_PREFIX", "" },
                        { "Instructions", "裝置快速自檢（100% 韌體不可知）。" },
                        { "OccupiedDriveInformation", "該程式正在等待驅動器<Section type=PlaceHolder Name=InstanceData Optional=\"True\"> 上的SMART/流程狀態資料。 <PlaceHolder Name=InstanceData Type=Event EventKey=\"InstanceGetName\">GetName</PlaceHolder> </Section>"},
                        { "ToolName", "CDX 簡短自檢（韌體無關）" }
                    }
                },
                {
                    "繁體中文(臺灣)",
                    new Dictionary<string, string>
                    {
                        { "Canceled_Cooldown" , "已取消：正在等驅動器冷卻。" },
                        { "Description", "裝置快速自檢 (100% 韌體不可知)。" },
                        { "INSTANCE_PREFIX", "" },
                        { "Instructions", "裝置快速自檢 (100% 韌體不可知)。" },
                        { "OccupiedDriveInformation", "等候驅動器 <Section type=PlaceHolder Name=InstanceData Optional=\"True\"> 上的 SMART/程序狀態資料。 <PlaceHolder Name=InstanceData Type=Event EventKey=\"InstanceGetName\">GetName</PlaceHolder> </Section>"},
                        { "ToolName", "CDX 簡易自檢（韌體無關）" }
                    }
                },
                {
                    "isiZulu",
                    new Dictionary<string, string>
                    {
                        { "Canceled_Cooldown" , "Kukhanseliwe: okungathile uze upholile ukungenelwa." },
                        { "Description", "Ukuhlolwa ngokushesha kwedivayisi (yokwenza ihlole okwayo ye-100%)." },
                        { "INSTANCE_PREFIX", "" },
                        { "Instructions", "Ukuhlolwa ngokushesha kwedivayisi (yokwenza ihlole okwayo ye-100%)." },
                        { "OccupiedDriveInformation", "Yini le iyalindela idatha ye-SMART / inqubo yezinqubo."},
                        { "ToolName", "I-CDX ngokushesha isicelwa sokuhlolwa (yokuziphatha ngokuzimela)" }
                    }
                },
                {
                    "Kiswahili",
                    new Dictionary<string, string>
                    {
                        { "Canceled_Cooldown" , "Imeghairiwa: inasubiri kupoa kwa hifadhi." },
                        { "Description", "Jaribio la haraka la kifaa (100% Firmware Agnostic)." },
                        { "INSTANCE_PREFIX", "" },
                        { "Instructions", "Jaribio la haraka la kifaa (100% Firmware Agnostic)." },
                        { "OccupiedDriveInformation", "Mchakato unasubiri data ya SMART/hali ya mchakato katika"},
                        { "ToolName", "CDX Mtihani Mfupi wa Kujijaribu (Firmware Agnostic)" }
                    }
                },
                {
                    "ଓଡ଼ିଆ",
                    new Dictionary<string, string>
                    {
                        { "Canceled_Cooldown" , "ବାତିଲ: ଡ୍ରାଇଭ ଥଣ୍ଡା ହେବାକୁ ଅପେକ୍ଷା କରୁଛି |" },
                        { "Description", "ଏକ ଦ୍ରୁତ ଡିଭାଇସ ସ୍ ver ୟଂ ଟେଣ୍ଟ (100% ଫର୍ମୱେୟର୍ ଅଜ୍ଞାତ) |" },
                        { "INSTANCE_PREFIX", "" },
                        { "Instructions", "ଏକ ଦ୍ରୁତ ଡିଭାଇସ ସ୍ ver ୟଂ ଟେଣ୍ଟ (100% ଫର୍ମୱେୟର୍ ଅଜ୍ଞାତ) |" },
                        { "OccupiedDriveInformation", "Occ ପ୍ରକ୍ରିୟା SMART/ ପ୍ରକ୍ରିୟା ାଞ୍ଚା ତଥ୍ୟ ପାଇଁ ଅପେକ୍ଷା କରୁଛି |" },
                        { "ToolName", "CDX ସର୍ଟ ସେଲ୍ଫ-ଟେଷ୍ଟ (ଫାର୍ମୱେର୍ ଅଜ୍ଞାତ) |" }
                    }
                },
                {
                    "मराठी",
                    new Dictionary<string, string>
                    {
                        { "Canceled_Cooldown" , "रद्द केले: ड्राइव्ह थंड होण्याची प्रतीक्षा करत आहे." },
                        { "Description", "डिव्हाइस क्विक टेस्ट (फर्मवेअर अज्ञात 100%)." },
                        { "INSTANCE_PREFIX", "" },
                        { "Instructions", "डिव्हाइस क्विक टेस्ट (फर्मवेअर अज्ञात 100%)." },
                        { "OccupiedDriveInformation", "प्रक्रिया SMART/प्रक्रिया स्थिती डेटाची वाट पाहत आहे."},
                        { "ToolName", "CDX शॉर्ट सेल्फ-टेस्ट (फर्मवेअर अज्ञेयवादी)" }
                    }
                },
                {
                    "Konkani",
                    new Dictionary<string, string>
                    {
                        { "Canceled_Cooldown" , "रद्द केले: ड्राइव्ह थंड होयची तजवीज करत आसा." },
                        { "Description", "डिव्हाइस क्विक चाचणी (फर्मवेअर अज्ञात 100%)." },
                        { "INSTANCE_PREFIX", "" },
                        { "Instructions", "डिव्हाइस क्विक चाचणी (फर्मवेअर अज्ञात 100%)." },
                        { "OccupiedDriveInformation", "प्रक्रिया SMART/प्रक्रिया स्थिती डेटाची वाट पाहात आसा."},
                        { "ToolName", "CDX शॉर्ट सेल्फ-टेस्ट (फर्मवेअर अज्ञात)" }
                    }
                },
                {
                    "ગુજરાતી",
                    new Dictionary<string, string>
                    {
                        { "Canceled_Cooldown" , "રદ: ડ્રાઇવને ઠંડક આપવાની રાહ જોવાઈ રહી છે." },
                        { "Description", "ઝડપી ક્વિક સેલ્ફ ટેસ્ટીંગ (ફર્મવેર એજ્નોસ્ટીક)." },
                        { "INSTANCE_PREFIX", "" },
                        { "Instructions", "ઝડપી ક્વિક સેલ્ફ ટેસ્ટીંગ (ફર્મવેર એજ્નોસ્ટીક)." },
                        { "OccupiedDriveInformation", "SMART/પ્રોસેસ ડેટાની રાહ જોવાઈ રહી છે/<Section type=PlaceHolder Name=Instance Optional=\"True\"> ડ્રાઇવમાં <PlaceHolder Name=InstanceData Event=\"InstanceGetName\"/> પ્રક્રિયાની સ્થિતિ માહિતી જોઈ. </Section>"},
                        { "ToolName", "CDX ટૂંકી સ્વ-પરીક્ષણ (ફર્મવેર એજ્નોસ્ટિક)" }
                    }
                },
                {
                    "தமிழ்",
                    new Dictionary<string, string>
                    {
                        { "Canceled_Cooldown" , "ரத்து செய்யப்பட்டது: இயக்கி குளிர்விக்க காத்திருக்கிறது." },
                        { "Description", "ஒரு விரைவான சாதனம் சுய சோதனை (100% ஃபார்ம்வேர் மதிப்பீடு)." },
                        { "INSTANCE_PREFIX", "" },
                        { "Instructions", "ஒரு விரைவான சாதனம் சுய சோதனை (100% ஃபார்ம்வேர் மதிப்பீடு)." },
                        { "OccupiedDriveInformation", "செயல்முறை SMART / செயல்முறை நிலை தரவுக்காக காத்திருக்கிறது."},
                        { "ToolName", "CDX ஷார்ட் செல்ஃப்-டெஸ்ட் (ஃபார்ம்வேர் அஞ்ஞோஸ்டிக்)" }
                    }
                },
                {
                    "తెలుగు",
                    new Dictionary<string, string>
                    {
                        { "Canceled_Cooldown" , "క్యాన్సిల్ చేయబడింది: డ్రైవ్ చల్లబరచడానికి వేచి ఉంది." },
                        { "Description", "ఒక క్విక్ డివైస్ సెల్ఫ్ టెస్ట్ (100% ఫర్మ్‌వేర్ అజ్ఞేయ)." },
                        { "INSTANCE_PREFIX", "" },
                        { "Instructions", "ఒక క్విక్ డివైస్ సెల్ఫ్ టెస్ట్ (100% ఫర్మ్‌వేర్ అజ్ఞేయ)." },
                        { "OccupiedDriveInformation", "ప్రక్రియ SMART/ప్రాసెస్ స్థితి డేటా కోసం వేచి ఉంది."},
                        { "ToolName", "CDX సంక్షిప్త స్వీయ-పరీక్ష (ఫర్మ్‌వేర్ అగ్నోస్టిక్)" }
                    }
                },
                {
                    "বাংলা",
                    new Dictionary<string, string>
                    {
                        { "Canceled_Cooldown" , "বাতিল: ড্রাইভটিকে ঠাণ্ডা করার জন্য অপেক্ষা করছে." },
                        { "Description", "An একটি দ্রুত ডিভাইস স্ব-পরীক্ষা (100% ফার্মওয়্যার অজ্ঞেয়বাদী)." },
                        { "INSTANCE_PREFIX", "" },
                        { "Instructions", "An একটি দ্রুত ডিভাইস স্ব-পরীক্ষা (100% ফার্মওয়্যার অজ্ঞেয়বাদী)." },
                        { "OccupiedDriveInformation", "SMART/প্রক্রিয়া স্থিতির জন্য প্রক্রিয়াটি অপেক্ষা করছে।"},
                        { "ToolName", "CDX সংক্ষিপ্ত স্ব-পরীক্ষা (ফার্মওয়্যার অজ্ঞেয়বাদী)" }
                    }
                },
                {
                    "हिन्दी",
                    new Dictionary<string, string>
                    {
                        { "Canceled_Cooldown" , "रद्द किया गया: ड्राइव के ठंडा होने की प्रतीक्षा करना." },
                        { "Description", "एक त्वरित उपकरण स्व-परीक्षण (100% फर्मवेयर अज्ञेयवादी)." },
                        { "INSTANCE_PREFIX", "" },
                        { "Instructions", "एक त्वरित उपकरण स्व-परीक्षण (100% फर्मवेयर अज्ञेयवादी)." },
                        { "OccupiedDriveInformation", "प्रक्रिया SMART/प्रक्रिया स्थिति डेटा की प्रतीक्षा कर रही है।"},
                        { "ToolName", "CDX शॉर्ट सेल्फ़-टेस्ट (फ़र्मवेयर अज्ञेयवादी)" }
                    }
                },
                {
                    "മലയാളം",
                    new Dictionary<string, string>
                    {
                        { "Canceled_Cooldown" , "റദ്ദാക്കി: ഡ്രൈവ് തണുപ്പിക്കാൻ കാത്തിരിക്കുന്നു." },
                        { "Description", "ഒരു ദ്രുത ഉപകരണം സ്വയം പരിശോധന (100% ഫേംവെയർ അജ്ഞ്ഞേയവാദി)." },
                        { "INSTANCE_PREFIX", "" },
                        { "Instructions", "ഒരു ദ്രുത ഉപകരണം സ്വയം പരിശോധന (100% ഫേംവെയർ അജ്ഞ്ഞേയവാദി)." },
                        { "OccupiedDriveInformation", "SMART / പ്രോസസ്സ് സ്റ്റാറ്റസ് ഡാറ്റയ്‌ക്കായി പ്രോസസ്സ് കാത്തിരിക്കുന്നു."},
                        { "ToolName", "CDX ചുരുക്കിയ സ്വയം പരിശോധന (ഫേംവെയർ അജ്ഞേയ്ദിക്)" }
                    }
                },
                {
                    "ಕನ್ನಡ",
                    new Dictionary<string, string>
                    {
                        { "Canceled_Cooldown" , "ರದ್ದುಗೊಳಿಸಲಾಗಿದೆ: ಡ್ರೈವ್ ಅನ್ನು ತಂಪಾಗಿಸಲು ಕಾಯಲಾಗುತ್ತಿದೆ." },
                        { "Description", "ಸಾಧನದ ತ್ವರಿತ ಪರೀಕ್ಷೆ (100% ಫರ್ಮ್‌ವೇರ್ ಅಜ್ಞಾತ)." },
                        { "INSTANCE_PREFIX", "" },
                        { "Instructions", "ಸಾಧನದ ತ್ವರಿತ ಪರೀಕ್ಷೆ (100% ಫರ್ಮ್‌ವೇರ್ ಅಜ್ಞಾತ)." },
                        { "OccupiedDriveInformation", "ಪ್ರಕ್ರಿಯೆಯು SMART/ಪ್ರಕ್ರಿಯೆ ಸ್ಥಿತಿ ಡೇಟಾಕ್ಕೆ ಕಾಯುತ್ತಿದೆ."},
                        { "ToolName", "CDX ಚಿಕ್ಕ ಸ್ವಯಂ ಪರೀಕ್ಷೆ (ಫರ್ಮ್‌ವೇರ್ ಅಜ್ಞೇಯತಾವಾದಿ)" }
                    }
                },
                {
                    "Беларуская",
                    new Dictionary<string, string>
                    {
                        { "Canceled_Cooldown" , "Скасавана: чакаем астуджэння дыска." },
                        { "Description", "Хуткаснае самастойнае выпрабаванне прылады (100% Independent of Firmware)." },
                        { "INSTANCE_PREFIX", "" },
                        { "Instructions", "Хуткаснае самастойнае выпрабаванне прылады (100% Independent of Firmware)." },
                        { "OccupiedDriveInformation", "Працэс чакае звестак SMART/статуса працэсу ў"},
                        { "ToolName", "CDX «Кароткая самакантроль» (незалежная ад праграмнага забеспячэння)" }
                    }
                },
                {
                    "Euskara",
                    new Dictionary<string, string>
                    {
                        { "Canceled_Cooldown" , "Ezeztatuta: unitatea hoztu arte itxaroten." },
                        { "Description", "Gailuaren azkar bat auto-proba (%100 firmwarearekiko independentea)." },
                        { "INSTANCE_PREFIX", "" },
                        { "Instructions", "Gailuaren azkar bat auto-proba (%100 firmwarearekiko independentea)." },
                        { "OccupiedDriveInformation", "Prozesua <Section type=PlaceHolder Name=Instance Optional=\"True\"> <PlaceHolder Name=InstanceData Event=\"InstanceGetName\"/> Prozesuaren SMART/egoera datuen unitatean zain. </Section>"},
                        { "ToolName", "CDX Auto-Test laburra (Firmware-rekiko independentea)" }
                    }
                }
            };

            /// <summary>
            /// Read on every property access rather than captured once, so a change to its Language
            /// takes effect on the next read. If it is null, every getter throws
            /// NullReferenceException.
            /// </summary>
            private ILocalizeContext? Localize { get; set; }

            /// <summary>
            /// Localized passes the wrapper's context here, and a null argument is stored as given.
            /// </summary>
            public LocalizedContent(ILocalizeContext? localize)
            {
                Localize = localize;
            }

            /// <summary>
            /// Used by Invariant; the default context starts with Language set to "English".
            /// </summary>
            public LocalizedContent()
            {
                Localize = new DefaultLocalizeContext();
            }

            /// <summary>
            /// With Language set to "Deutsch", for example, this returns the Canceled_Cooldown
            /// entry of the Deutsch block; the other properties follow the same pattern.
            /// </summary>
            public string Canceled_Cooldown
            {
                get
                {
                    return content[Localize.Language]["Canceled_Cooldown"];
                }
            }

            public string Description
            {
                get
                {
                    return content[Localize.Language]["Description"];
                }
            }

            public string INSTANCE_PREFIX
            {
                get
                {
                    // This entry is an empty string in every language block.
                    return content[Localize.Language]["INSTANCE_PREFIX"];
                }
            }

            public string Instructions
            {
                get
                {
                    return content[Localize.Language]["Instructions"];
                }
            }

            public string OccupiedDriveInformation
            {
                get
                {
                    return content[Localize.Language]["OccupiedDriveInformation"];
                }
            }

            public string ToolName
            {
                get
                {
                    return content[Localize.Language]["ToolName"];
                }
            }

            /// <summary>
            /// Context used by the parameterless constructor. It is not right-to-left and starts in
            /// English. Language has a public setter, and any display name assigned there changes
            /// which table block the getters read.
            /// </summary>
            private class DefaultLocalizeContext : ILocalizeContext
            {
                public bool IsRTL => false;

                public string Language { get; set; } = "English";

                event System.ComponentModel.PropertyChangedEventHandler ILocalizeContext.LanguageChanged
                {
                    add => throw new NotImplementedException();
                    remove => throw new NotImplementedException();
                }
            }
        }
    }
}
