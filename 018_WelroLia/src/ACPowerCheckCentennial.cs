/*
 * Runs an interactive test that watches a power monitor's telemetry and passes the latest AC power
 * readings to a test framework, and it also supplies the localized text for the test's screens.
 * The constructor subscribes the instance as an observer of the monitor. Each push to OnNext
 * replaces the stored readings and wraps them in a fresh ACPowerEventArgs. That object is
 * forwarded to the framework only while the framework is RUNNING; InitializeTest publishes
 * whatever is current, and ResultMetaData captures it for the result. ExPreInstall decides from OS
 * architecture, computer type and battery count whether the test applies, and Dispose ends the
 * subscription before the base cleanup runs. The nested LocalizedContent looks messages up by
 * language display name and message name, and GetLocalizedString and GetInvariantString reach
 * those messages by property name through reflection.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using ToolFrameworkPackage;
using IXVEVO.Telemetry;
using System.Reflection;
using System.Runtime.InteropServices;

namespace WelroLia
{
    /// <summary>
    /// The same object is both the test and the observer of reading batches, so telemetry arrives
    /// and is published without a go-between. The class declares only the Dispose(bool) override,
    /// so the public Dispose required by IDisposable comes from InteractiveTestBase, and that path
    /// is what releases the monitor subscription.
    /// </summary>
    public class ACPowerCheckCentennial : InteractiveTestBase, IObserver<IEnumerable<ITelemetryReading>>, IDisposable
    {
        /// <summary>
        /// The source of telemetry. Only the constructor reads it, to subscribe. After that the
        /// link to the monitor is kept only through powerMonitorDisposable.
        /// </summary>
        private IPowerMonitor powerMonitor;
        /// <summary>
        /// Read only by ExPreInstall, where its ComputerType decides whether a machine with no
        /// batteries may still run the test.
        /// </summary>
        private IHpProductFamily _productFamily;
        /// <summary>
        /// The handle returned by Subscribe. Disposing it is the one place in this class where the
        /// flow of OnNext calls is ended. The null-conditional call in Dispose tolerates it being
        /// unset.
        /// </summary>
        private IDisposable powerMonitorDisposable;

        /// <summary>
        /// Receives each batch of readings pushed by the power monitor. The batch is materialized
        /// once, so a lazy source is not enumerated again later. A new ACPowerEventArgs replaces
        /// the previous one instead of being modified, so any object already handed to the
        /// framework or captured by ResultMetaData keeps the readings it was built with. The state
        /// is stored on every call, even when nothing is forwarded, so InitializeTest and
        /// ResultMetaData can still report the latest value later.
        /// </summary>
        public void OnNext(IEnumerable<ITelemetryReading> readings)
        {
            // ToList throws ArgumentNullException if the monitor pushes a null batch, and it does
            // so before either field changes. An empty batch gives an empty list, which still
            // replaces the previous readings.
            _currentReadings = readings.ToList();
            // Built from the same list object just stored in _currentReadings, so both fields
            // describe one batch. The assignment swaps the whole object, so readers holding the
            // old reference are unaffected.
            this.ACPowerState = new ACPowerEventArgs(_currentReadings);

            // When FrameworkContext is null, the reading is only stored. This is the only
            // framework access in this class guarded by a null check; InitializeTest has no such
            // guard.
            if (FrameworkContext != null)
            {
                // Only a RUNNING framework receives live updates. In any other state the new value
                // waits in ACPowerState until InitializeTest publishes it or ResultMetaData is
                // read.
                if (this.FrameworkContext.State == State.RUNNING)
                {
                    // The call is synchronous, so the framework handler runs on whatever thread
                    // the monitor used to call OnNext, before OnNext returns to the monitor.
                    this.FrameworkContext.FireTestDataReceived(this.ACPowerState);
                }
            }
        }

        /// <summary>
        /// The end of the monitor's stream is ignored. The last ACPowerState stays in place and is
        /// still what InitializeTest and ResultMetaData report.
        /// </summary>
        public void OnCompleted() { }

        /// <summary>
        /// Errors from the monitor are neither logged nor rethrown. The test keeps the last
        /// ACPowerState it stored before the error.
        /// </summary>
        public void OnError(Exception error) { }
        /// <summary>
        /// Returns a new empty list on every read, so the test reports no named instances. A caller
        /// that modifies the returned list does not affect later reads.
        /// </summary>
        public override List<string> Instances { get => new List<string>(); }
        /// <summary>
        /// Builds a new metadata object on each read from the ACPowerState current at that moment.
        /// OnNext swaps in new objects rather than changing them, so a metadata object keeps the
        /// readings it captured even if telemetry arrives afterwards.
        /// </summary>
        protected override IResultMetaData ResultMetaData
        {
            get
            {
                ACPowerResultMetadata result = new ACPowerResultMetadata();
                // Copies the reference, not the readings. Two reads with no OnNext call in between
                // produce metadata objects that share one ACPowerEventArgs.
                result.ACPowerState = this.ACPowerState;
                return result;
            }
        }

        /// <summary>
        /// Starts as an empty list, but the constructor replaces it with the caller's list. That
        /// list object is shared, not copied, so batteries later added to or removed from it change
        /// what ExPreInstall counts.
        /// </summary>
        private List<IBattery> BatteryList { get; set; } = new List<IBattery>();

        /// <summary>
        /// Holds the latest batch as a concrete list. It starts empty and OnNext only ever assigns
        /// a ToList result, so the field is never null.
        /// </summary>
        private List<ITelemetryReading> _currentReadings = new List<ITelemetryReading>();
        // The latest reading of the AC power state.
        private ACPowerEventArgs ACPowerState = new ACPowerEventArgs();

        /// <summary>
        /// Subscribes before the product family and the batteries are stored. The order is harmless
        /// because OnNext touches only the readings, ACPowerState and FrameworkContext, and field
        /// initializers have already run by then. A reading pushed synchronously during Subscribe
        /// is therefore handled normally. A null power argument throws at the Subscribe call, and
        /// the partly built object is never returned.
        /// </summary>
        public ACPowerCheckCentennial(List<IBattery> batteries, IHpProductFamily hpProductFamily, IPowerMonitor power) : base()
        {
            
            this.powerMonitor = power;
            // Registers this instance as the observer. The returned handle is kept so that Dispose
            // can end the subscription; nothing else in this class can stop further OnNext calls.
            this.powerMonitorDisposable = this.powerMonitor.Subscribe(this);
            // Stored only for ExPreInstall. Assigning it after Subscribe is safe because OnNext
            // never reads it.
            this._productFamily = hpProductFamily;

            // Until this assignment, BatteryList is the empty list from the field initializer.
            BatteryList = batteries;
        }

        /// <summary>
        /// Decides whether the test applies to this machine. Arm and Arm64 operating systems are
        /// excluded regardless of form factor or batteries. Otherwise the test applies to any
        /// tablet, even with no battery, and to other computer types only when at least one battery
        /// was supplied. For example, an x64 desktop with an empty battery list gives false, an x64
        /// tablet with no battery gives true, and an Arm64 laptop with two batteries gives false.
        /// </summary>
        public override bool ExPreInstall()
        {
            bool valid;

            // OSArchitecture describes the operating system, not the running process. An x64 or
            // x86 build running under emulation on an Arm64 system still takes this branch and
            // returns false.
            if (RuntimeInformation.OSArchitecture == Architecture.Arm64 || RuntimeInformation.OSArchitecture == Architecture.Arm)
            {
                valid = false;
            }
            else
            {
                // Always run on tablets, even without a battery
                valid = this._productFamily.ComputerType == HPComputerType.TABLET || (this.BatteryList.Count > 0);
            }

            // Because the || short-circuits, the battery count is read only when the computer type
            // is not a tablet. For a tablet, BatteryList is not consulted at all.
            return valid;
        }

        /// <summary>
        /// The fixed identifier of this test. It is parsed from the same constant on every read, so
        /// each call returns an equal Guid value.
        /// </summary>
        public override Guid Id
        {
            get { return Guid.Parse(@"CE813C65-BFBE-4A52-9007-D8D9BE06C35D"); }
        }

        /// <summary>
        /// Recieves GUI events.
        /// </summary>
        /// <param name="data">The encoded data.</param>
        public override Task GuiEventReceived(string data)
        {
            // Ignores the payload and completes synchronously, so GUI messages never change this
            // test's state. All updates come from the power monitor through OnNext.
            return Task.CompletedTask;
        }

        /// <summary>
        /// Called to initialize the test.
        /// </summary>
        /// <param name="instance">The instance.</param>
        public override void InitializeTest(string instance)
        {
            // Publishes the current ACPowerState at once, without the RUNNING check that OnNext
            // applies, so the framework has a value from the start. If no reading has arrived yet,
            // this is the empty ACPowerEventArgs from the field initializer. The instance argument
            // is not used. FrameworkContext is dereferenced without a null check here, so it must
            // be set before this call.
            this.FrameworkContext.FireTestDataReceived(this.ACPowerState);
        }

        /// <summary>Disposes of the tests InteractiveTestBase resources.</summary>
        /// <param name="disposing">If the dispose method is being called by the Dispose() method that can dispose of managed resources as well.</param>
        protected override void Dispose(bool disposing)
        {
            // Ends the subscription first, so the monitor stops calling OnNext before the base
            // class releases its resources. This runs whether disposing is true or false. The
            // null-conditional skips it when no handle was stored.
            powerMonitorDisposable?.Dispose();
            // Base cleanup runs last and receives the original flag unchanged.
            base.Dispose(disposing);
        }
        #region localizedStrings
        /// <summary>
        /// Backing field for Invariant. It stays null until the property is first read.
        /// </summary>
        private LocalizedContent invariant;
        /// <summary>
        /// Content bound to the fixed English context, so these strings do not follow the user's
        /// language. It is created on first read and the same instance is returned afterwards. Each
        /// LocalizedContent builds its own copy of the full string table, so the first read pays
        /// for that.
        /// </summary>
        public LocalizedContent Invariant
        {
            get
            {
                if (invariant == null)
                {
                    // The parameterless constructor binds InvariantContext, whose Language is
                    // always "English".
                    invariant = new LocalizedContent();
                }
                return invariant;
            }
        }

        /// <summary>
        /// Backing field for Localized. It stays null until the property is first read.
        /// </summary>
        private LocalizedContent localized;
        /// <summary>
        /// Wraps the base class's Localize context on first read and caches the wrapper. The
        /// context itself is stored, not its language at that moment, so every later property read
        /// uses whatever language the context reports then. The cached instance therefore follows
        /// language changes without being rebuilt.
        /// </summary>
        public LocalizedContent Localized
        {
            get
            {
                if (localized == null)
                {
                    // Captures this.Localize as it is at first read. If the base class later
                    // replaces that context object, the cached wrapper keeps the one captured
                    // here.
                    localized = new LocalizedContent(this.Localize);
                }
                return localized;
            }
        }

        /// <summary>
        /// Resolves a message by name. The key is compared, ignoring case through invariant
        /// lowering, with each public property name of LocalizedContent, and the matching getter is
        /// invoked by reflection on the Localized instance. For example, "adapterconnected" and
        /// "ADAPTERCONNECTED" both select AdapterConnected and return its text in the current
        /// language. A key that names no property comes back unchanged. Property names therefore
        /// form the set of valid keys, and renaming a property changes which keys resolve.
        /// </summary>
        public override string GetLocalizedString(string key)
        {
            // GetProperties returns only public properties, so the private Localize property
            // inside LocalizedContent is never a candidate. No two property names differ only by
            // case, so at most one property can match.
            foreach (PropertyInfo info in Localized.GetType().GetProperties())
            {
                // Both sides are lowered with the invariant culture, so the match does not depend
                // on the user's culture. A null key throws NullReferenceException here as soon as
                // there is a property to compare.
                if (info.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
                {
                    // GetValue runs the property getter, which indexes the string table by the
                    // context's current language. If that language is not a table key, the
                    // KeyNotFoundException arrives wrapped in a TargetInvocationException, and
                    // this method does not catch it.
                    object value = info?.GetValue(Localized);
                    // The table stores only string literals, so a null here would not come from
                    // the table. If one did occur, the key would be returned instead of null.
                    return value?.ToString() ?? key;
                }
            }
            // Reached when no property name matched. The caller gets its own key back instead of
            // an exception.
            return key;
        }

        /// <summary>
        /// Same lookup as GetLocalizedString, but against the Invariant instance. Its context
        /// always reports English, so the result is the English text whatever the user's language;
        /// for example "toolname" resolves to the English ToolName entry.
        /// </summary>
        public override string GetInvariantString(string key)
        {
            // Reflects over the same LocalizedContent type as GetLocalizedString, so both methods
            // accept exactly the same set of keys.
            foreach (PropertyInfo info in Invariant.GetType().GetProperties())
            {
                if (info.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
                {
                    // The getter cannot miss on the language here, because "English" is an outer
                    // key of the content table.
                    object value = info?.GetValue(Invariant);
                    // Falls back to the key only if the getter yields null, which string literals
                    // never do.
                    return value?.ToString() ?? key;
                }
            }
            // Unknown keys come back unchanged, as in GetLocalizedString.
            return key;
        }

        /// <summary>
        /// Process-wide cache of the display name chosen from the current culture. It is filled on
        /// the first call of the parameterless GetDefaultLanguage and kept afterwards, so a later
        /// change of CurrentCulture is not picked up.
        /// </summary>
        private static string defaultLanguage = null;

        /// <summary>
        /// Maps culture identifiers to a pair of canonical code and display name. The display name
        /// is what a localization context carries as its Language and what indexes each
        /// LocalizedContent table, and every display name here has a block in that table. Several
        /// identifiers are aliases: nb-NO and nn-NO use the "no" Norsk entry, four Traditional
        /// Chinese identifiers use zh-TW, and three Simplified identifiers use zh-CN.
        /// GetDefaultLanguage matches "chinese(simplified" as a prefix of the lowered English
        /// culture name.
        /// </summary>
        public static readonly Dictionary<string, KeyValuePair<string, string>> SupportedLanguages = new Dictionary<string, KeyValuePair<string, string>>()
        {
            { "ar", new KeyValuePair<string,string>("ar" , "العربية") },
            { "bg", new KeyValuePair<string,string>("bg" , "български") },
            { "cs", new KeyValuePair<string,string>("cs" , "Čeština")  },
            { "da", new KeyValuePair<string,string>("da" , "Dansk")  },
            { "de", new KeyValuePair<string,string>("de" , "Deutsch")  },
            { "el", new KeyValuePair<string,string>("el" , "ελληνικά")  },
            { "en", new KeyValuePair<string,string>("en" , "English")  },
            { "es", new KeyValuePair<string,string>("es" , "Español")  },
            { "gl-ES", new KeyValuePair<string,string>("gl-ES" , "Castelán galego")  },
            { "eu-ES", new KeyValuePair<string,string>("eu-ES" , "Euskara gaztelania")  },
            { "ca-ES", new KeyValuePair<string,string>("ca-ES" , "Català castellà")  },
            { "et", new KeyValuePair<string,string>("et" , "esti keel")  },
            { "fi", new KeyValuePair<string,string>("fi" , "Suomi")  },
            { "fr", new KeyValuePair<string,string>("fr" , "Français")  },
            { "he", new KeyValuePair<string,string>("he" , "עברית")  },
            { "hr", new KeyValuePair<string,string>("hr" , "Hrvatski")  },
            { "hu", new KeyValuePair<string,string>("hu" , "Magyar")  },
            { "id", new KeyValuePair<string,string>("id" , "Bahasa Indo")  },
            { "it", new KeyValuePair<string,string>("it" , "Italiano")  },
            { "ja", new KeyValuePair<string,string>("ja" , "日本語")  },
            { "ko", new KeyValuePair<string,string>("ko" , "한국어")  },
            { "lt", new KeyValuePair<string,string>("lt" , "Lietuvių kalba" ) },
            { "lv", new KeyValuePair<string,string>("lv" , "Latviešu valoda")  },
            { "nl", new KeyValuePair<string,string>("nl" , "Nederlands")  },
            { "no", new KeyValuePair<string,string>("no" , "Norsk")  },
            { "nb-NO", new KeyValuePair<string,string>("no" , "Norsk")  },
            { "nn-NO", new KeyValuePair<string,string>("no" , "Norsk")  },
            { "pl", new KeyValuePair<string,string>("pl" , "Polski")  },
            { "pt-BR", new KeyValuePair<string,string>("pt-BR" , "Português (Brasil)")  },
            { "pt-PT", new KeyValuePair<string,string>("pt-PT" , "Português (Portugal)")  },
            { "ro", new KeyValuePair<string,string>("ro" , "Română")  },
            { "ru", new KeyValuePair<string,string>("ru" , "Русский")  },
            { "sk", new KeyValuePair<string,string>("sk" , "Slovenčina")  },
            { "sl", new KeyValuePair<string,string>("sl" , "Slovenščina")  },
            { "sr", new KeyValuePair<string,string>("sr" , "Srpski")  },
            { "sv", new KeyValuePair<string,string>("sv" , "Svenska")  },
            { "th", new KeyValuePair<string,string>("th" , "ภาษาไทย")  },
            { "tr", new KeyValuePair<string,string>("tr" , "Türkçe")  },
            { "uk", new KeyValuePair<string,string>("uk" , "Українська") },
            { "zh-TW", new KeyValuePair<string,string>("zh-TW" , "繁體中文")  },
            { "zh-HK", new KeyValuePair<string,string>("zh-TW" , "繁體中文")  },
            { "zh-Hans-HK", new KeyValuePair<string,string>("zh-TW" , "繁體中文")  },
            { "zh-MO", new KeyValuePair<string,string>("zh-TW" , "繁體中文")  },
            { "zh-CHT", new KeyValuePair<string,string>("zh-TW" , "繁體中文")  },
            { "zh-CN", new KeyValuePair<string,string>("zh-CN" , "简体中文")  },
            { "chinese(simplified", new KeyValuePair<string,string>("zh-CN" , "简体中文") },
            { "zh-SG", new KeyValuePair<string,string>("zh-CN" , "简体中文")  },
            { "zh-CHS", new KeyValuePair<string,string>("zh-CN" , "简体中文")  },
        };

        /// <summary>
        /// Picks a display name in three stages. First, any key of three or more characters that
        /// begins the lowered English name wins; every such key except "chinese(simplified"
        /// contains capitals, so only that key can match. For example, "Chinese (Simplified,
        /// China)" becomes "chinese(simplified,china)" and gives 简体中文. Second, the full culture
        /// name is looked up exactly, so "pt-BR" gives Português (Brasil). Third, the two-letter
        /// code is tried, so "fr-CA" gives Français through "fr". Anything else, such as "sw-KE",
        /// falls back to English.
        /// </summary>
        private static string GetDefaultLanguage(string twoLetterCulture, string englishName, string culture)
        {
            // The fallback result, built from the "en" entry so that it always equals the table's
            // English display name.
            var redirectToTranlsation = new KeyValuePair<string, string>("en", SupportedLanguages["en"].Value);
            // Dictionary enumeration order is not specified. At most one key can begin a fully
            // lowercase string, so the order does not change the result.
            foreach (KeyValuePair<string, KeyValuePair<string, string>> pair in SupportedLanguages)
            {
                // The length test keeps two-letter keys out of this stage. Otherwise "english"
                // would match the "en" key here, and the two-letter lookup below handles such
                // codes instead. StartsWith is case-sensitive, which is why the lowered name only
                // meets the all-lowercase key.
                if (pair.Key.Length >= 3 && englishName.StartsWith(pair.Key))
                {
                    // Returns the display name at once and skips the exact and two-letter lookups.
                    return pair.Value.Value;
                }
            }

            // An exact, case-sensitive match on the full culture name. This is how regional
            // variants such as nb-NO or zh-HK reach their aliased entries.
            if (SupportedLanguages.ContainsKey(culture))
            {
                // The exact match takes precedence, so pt-PT and pt-BR keep their separate entries
                // instead of both falling to a "pt" code.
                redirectToTranlsation = SupportedLanguages[culture];
            }
            else if (SupportedLanguages.ContainsKey(twoLetterCulture))
            {
                // Used only when the full name is not a key; "de-AT", for example, maps through
                // "de" to Deutsch. There is no plain "zh" entry, so a name like "zh-Hant-TW",
                // which is not listed and is not caught by the first stage, ends in English.
                redirectToTranlsation = SupportedLanguages[twoLetterCulture];
            }
           
            // Returns the display name half of the pair, never the code.
            return redirectToTranlsation.Value;
        }

        /// <summary>
        /// Reads the current culture and caches the chosen display name in defaultLanguage. It
        /// recomputes only while the cache is null or empty. The three-argument overload always
        /// returns a display name from the table, so in practice the culture is read only on the
        /// first call.
        /// </summary>
        private static string GetDefaultLanguage()
        {
            if (String.IsNullOrEmpty(defaultLanguage))
            {                
                // For example, "nb" for Norwegian Bokmål. No bare "nb" key exists, so that culture
                // reaches Norsk only through its full name "nb-NO".
                String twoLetterCulture = System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
                // Lowercased and stripped of spaces so that the English name can be compared with
                // the "chinese(simplified" key; for example "Chinese (Simplified, PRC)" becomes
                // "chinese(simplified,prc)".
                String englishName = System.Globalization.CultureInfo.CurrentCulture.EnglishName.ToLowerInvariant().Replace(" ", "");
                // The full culture tag, such as "pt-PT", used for the exact-match stage.
                String culture = System.Globalization.CultureInfo.CurrentCulture.Name;
                // The result is a display name, so defaultLanguage holds a content table key, not
                // a culture code.
                defaultLanguage = GetDefaultLanguage(twoLetterCulture, englishName, culture);
            }

            return defaultLanguage;
        }

        /// <summary>
        /// Reverse lookup from a display name to its canonical code. It scans the pairs for one
        /// whose display name equals the context's Language exactly and returns that code; for
        /// example "Norsk" gives "no" and 繁體中文 gives "zh-TW". Aliased entries repeat the same pair,
        /// so whichever duplicate is met first gives the same result. An unknown name, including
        /// one with different casing, gives "en", and a null context throws when its Language is
        /// read.
        /// </summary>
        private static string GetSupportedLanguageCultureName(ILocalizeContext language)
        {
            // Default result when no display name matches.
            string supportedLanguageKey = "en";
            // Only the values are scanned; the outer alias keys play no part here.
            foreach (KeyValuePair<string, string> pair in SupportedLanguages.Values)
            {
                // An ordinal, case-sensitive string comparison; "english" would not match
                // "English".
                if (pair.Value == language.Language)
                {
                    supportedLanguageKey = pair.Key;
                    // Stops at the first match. Duplicates carry equal codes, so stopping early
                    // cannot change the answer.
                    break;
                }
            }
            return supportedLanguageKey;
        }

        /// <summary>
        /// Exposes each UI message as a property whose getter reads a two-level table. The outer
        /// key is the context's current language display name and the inner key is the property's
        /// own name. Nothing is cached per language, so each read follows the context at that
        /// moment. Each instance builds its own copy of the table.
        /// </summary>
        public class LocalizedContent
        {
            /// <summary>
            /// Private and separate from the outer class's Localize. It is the only input that
            /// selects the language for this instance.
            /// </summary>
            private ILocalizeContext Localize { get; set; }

            /// <summary>
            /// Stores the supplied context as it is. A null context is accepted here and fails only
            /// when a property is read and its Language is dereferenced.
            /// </summary>
            public LocalizedContent(ILocalizeContext localize)
            {
                Localize = localize;
            }

            /// <summary>
            /// The parameterless form binds the fixed English context and is used by the outer
            /// Invariant property.
            /// </summary>
            public LocalizedContent()
            {
                Localize = new InvariantContext();
            }

            /// <summary>
            /// The "adapter is connected" message. Like every getter here, it indexes the outer
            /// table by the context's Language, which throws KeyNotFoundException for a language
            /// without a block, and then by this property's name. The name is also the reflection
            /// key for GetLocalizedString, so renaming it changes which keys resolve.
            /// </summary>
            public string AdapterConnected
            {
                get
                {
                    return content[Localize.Language]["AdapterConnected"];
                }
            }

            /// <summary>
            /// The "adapter is not connected" message, looked up the same way. Reflection callers
            /// reach it with any casing of "AdapterNotConnected".
            /// </summary>
            public string AdapterNotConnected
            {
                get
                {
                    return content[Localize.Language]["AdapterNotConnected"];
                }
            }

            /// <summary>
            /// Text for an adapter whose power rating is below the system requirement, with reduced
            /// performance. The uppercase, underscored name must match the inner table key exactly,
            /// and GetLocalizedString also accepts "below_requirement".
            /// </summary>
            public string BELOW_REQUIREMENT
            {
                get
                {
                    return content[Localize.Language]["BELOW_REQUIREMENT"];
                }
            }

            /// <summary>
            /// Caption for a cancel button. The inner key matches the property name exactly, as the
            /// getters require.
            /// </summary>
            public string CancelButton
            {
                get
                {
                    return content[Localize.Language]["CancelButton"];
                }
            }

            /// <summary>
            /// Label for cancelling the testing, separate from the short CancelButton caption.
            /// </summary>
            public string CancelTest
            {
                get
                {
                    return content[Localize.Language]["CancelTest"];
                }
            }

            /// <summary>
            /// The "test complete" message in the current language.
            /// </summary>
            public string Complete
            {
                get
                {
                    return content[Localize.Language]["Complete"];
                }
            }

            /// <summary>
            /// Prompt asking the user to connect external power before continuing.
            /// </summary>
            public string ConnectACToContinue
            {
                get
                {
                    return content[Localize.Language]["ConnectACToContinue"];
                }
            }

            /// <summary>
            /// Caption for a continue button, paired with ContinueInstruction, which tells the user
            /// what that button does.
            /// </summary>
            public string ContinueButton
            {
                get
                {
                    return content[Localize.Language]["ContinueButton"];
                }
            }

            /// <summary>
            /// Instruction to press Continue to run more tests.
            /// </summary>
            public string ContinueInstruction
            {
                get
                {
                    return content[Localize.Language]["ContinueInstruction"];
                }
            }

            /// <summary>
            /// One-sentence description of what the adapter test checks.
            /// </summary>
            public string Description
            {
                get
                {
                    return content[Localize.Language]["Description"];
                }
            }

            /// <summary>
            /// Message shown while detection is in progress.
            /// </summary>
            public string DetectionInProgress
            {
                get
                {
                    return content[Localize.Language]["DetectionInProgress"];
                }
            }

            /// <summary>
            /// Caption for a fail button. In the English block it is all capitals; other languages
            /// use their own casing.
            /// </summary>
            public string FailButton
            {
                get
                {
                    return content[Localize.Language]["FailButton"];
                }
            }

            /// <summary>
            /// The "execution failed" result text, the counterpart of Passed.
            /// </summary>
            public string Failed
            {
                get
                {
                    return content[Localize.Language]["Failed"];
                }
            }

            /// <summary>
            /// Pre-test advice to first confirm that the computer receives power from a known
            /// working adapter.
            /// </summary>
            public string Instructions
            {
                get
                {
                    return content[Localize.Language]["Instructions"];
                }
            }

            /// <summary>
            /// Warning text about a battery that does not appear to be the vendor's own, including
            /// possible loss of fast charging. The property and key names are used as they stand.
            /// </summary>
            public string IsNotHpGenuine
            {
                get
                {
                    return content[Localize.Language]["IsNotHpGenuine"];
                }
            }

            /// <summary>
            /// Caption for a next button, paired with NextInstruction.
            /// </summary>
            public string NextButton
            {
                get
                {
                    return content[Localize.Language]["NextButton"];
                }
            }

            /// <summary>
            /// Instruction to press Next when ready.
            /// </summary>
            public string NextInstruction
            {
                get
                {
                    return content[Localize.Language]["NextInstruction"];
                }
            }

            /// <summary>
            /// Text for when the smart adapter feature returns no valid data. GetLocalizedString
            /// also accepts "not_functioning".
            /// </summary>
            public string NOT_FUNCTIONING
            {
                get
                {
                    return content[Localize.Language]["NOT_FUNCTIONING"];
                }
            }

            /// <summary>
            /// The "execution passed" result text, the counterpart of Failed.
            /// </summary>
            public string Passed
            {
                get
                {
                    return content[Localize.Language]["Passed"];
                }
            }

            /// <summary>
            /// Message shown while adapter testing is in progress.
            /// </summary>
            public string Progress
            {
                get
                {
                    return content[Localize.Language]["Progress"];
                }
            }

            /// <summary>
            /// The long pre-test prompt telling the user to connect the power adapter and
            /// describing when the test exits.
            /// </summary>
            public string PromptUser
            {
                get
                {
                    return content[Localize.Language]["PromptUser"];
                }
            }

            /// <summary>
            /// Prompt to reconnect the adapter to the power cord.
            /// </summary>
            public string ReconnectAdapter
            {
                get
                {
                    return content[Localize.Language]["ReconnectAdapter"];
                }
            }

            /// <summary>
            /// The tool's display name. GetInvariantString("toolname") returns the English entry
            /// regardless of the user's language.
            /// </summary>
            public string ToolName
            {
                get
                {
                    return content[Localize.Language]["ToolName"];
                }
            }

            /// <summary>
            /// Text for an adapter whose power rating is too small, with the system running on
            /// battery. It is the stronger case next to BELOW_REQUIREMENT.
            /// </summary>
            public string TOO_SMALL
            {
                get
                {
                    return content[Localize.Language]["TOO_SMALL"];
                }
            }

            /// <summary>
            /// A minimal context that pins the language to English. The setter discards assignments
            /// and the LanguageChanged accessors discard handlers, so no subscriber is ever
            /// notified and the Invariant strings never switch language.
            /// </summary>
            private class InvariantContext : ILocalizeContext
            {
                /// <summary>
                /// Always left-to-right, consistent with the fixed English language.
                /// </summary>
                public bool IsRTL => false;

                /// <summary>
                /// "English" must stay identical to the outer key of the English block in content;
                /// otherwise every Invariant property read throws KeyNotFoundException. Assigned
                /// values are ignored.
                /// </summary>
                public string Language { get => "English"; set { } }

                /// <summary>
                /// An explicit interface implementation whose add and remove bodies are empty, so
                /// handlers are dropped, consistent with a language that never changes.
                /// </summary>
                event System.ComponentModel.PropertyChangedEventHandler ILocalizeContext.LanguageChanged { add { } remove { } }
            }

            /// <summary>
            /// A two-level table. The outer keys are language display names, exactly as
            /// SupportedLanguages lists them and as a context reports them; the inner keys are the
            /// property names above. A new language needs a block here with every message key and a
            /// matching SupportedLanguages entry. A renamed message must change here and in its
            /// property together, or that getter throws.
            /// </summary>
            private readonly Dictionary<string, Dictionary<string, string>> content = new Dictionary<string, Dictionary<string, string>>()
            {
                {
                    "English",
                    new Dictionary<string, string>() {
                        { "AdapterConnected", "AC adapter is connected." },
                        { "AdapterNotConnected", "AC adapter is not connected." },
                        { "BELOW_REQUIREMENT", "The Smart Adapter power rating is below system requirement. System is running in reduced performance mode." },
                        { "CancelButton", "Cancel" },
                        { "CancelTest", "Cancel Testing" },
                        { "Complete", "Test complete" },
                        { "ConnectACToContinue", "Please connect external power to continue." },
                        { "ContinueButton", "Continue" },
                        { "ContinueInstruction", "Select the Continue button to run additional tests." },
                        { "Description", "The AC Adapter Test provides an interactive test to determine if the AC power adapter is functioning properly." },
                        { "DetectionInProgress", "Detection is in progress." },
                        { "FailButton", "FAIL" },
                        { "Failed", "Execution Failed" },
                        { "Instructions", "Before running the AC Adapter Test, IXVEVO recommends verifying that your computer can receive power by connecting a known working AC adapter." },
                        { "IsNotHpGenuine", "IXVEVO recommends using IXVEVO batteries only. Using a non-compatible or non-IXVEVO battery might pose health and safety risks. The installed battery does not appear to be an IXVEVO battery and fast charging might not be available."},
                        { "NextButton", "Next" },
                        { "NextInstruction", "Select the Next button when you are ready." },
                        { "NOT_FUNCTIONING", "The Smart Adapter feature failed to return valid data." },
                        { "Passed", "Execution Passed" },
                        { "Progress", "AC adapter testing in progress" },
                        { "PromptUser", "Connect the device to the power adapter and plug in the power adapter before starting the test.  The battery test will display information about the battery and validates that the battery can charge when necessary while connected to a power adapter.  The test will exit as soon as it detects that the battery is charging or if a failure is detected." },
                        { "ReconnectAdapter", "Please reconnect the AC adapter to the power cord." },
                        { "ToolName", "AC Adapter Test" },
                        { "TOO_SMALL", "The Smart Adapter power rating is too small for the system. System is running from battery power."},
                    }
                },
                {
                    "العربية",
                    new Dictionary<string, string>() {
                        { "AdapterConnected", "تم توصيل محوِّل التيار المتردد." },
                        { "AdapterNotConnected", "لم يتم توصيل محوِّل التيار المتردد." },
                        { "BELOW_REQUIREMENT", "تصنيف طاقة المحول الذكي أقل من متطلبات النظام. يتم تشغيل النظام في وضع الأداء المنخفض." },
                        { "CancelButton", "إلغاء" },
                        { "CancelTest", "إلغاء الاختبار" },
                        { "Complete", "اكتمل الاختبار" },
                        { "ConnectACToContinue", "يرجى التوصيل بالطاقة الخارجية للاستمرار." },
                        { "ContinueButton", "متابعة" },
                        { "ContinueInstruction", "حدد الزر 'متابعة' لتشغيل اختبارات إضافية." },
                        { "Description", "يقدّم اختبار محول التيار المتناوب اختبارًا تفاعليًّا لتحديد إذا ما كان محول التيار المتناوب يعمل بشكل صحيح." },
                        { "DetectionInProgress", "الاكتشاف قيد التقدم." },
                        { "FailButton", "فشل" },
                        { "Failed", "فشل التنفيذ" },
                        { "Instructions", "قبل إجراء اختبار محول التيار المتناوب توصي IXVEVO بالتأكد من قدرة جهاز الكمبيوتر على استقبال الطاقة عن طريق توصيل محول تيار متناوب صالح للعمل." },
                        { "IsNotHpGenuine", "توصي IXVEVO باستخدام بطاريات IXVEVO فقط. حيث إن استخدم بطارية ليست من صُنع IXVEVO أو غير متوافقة قد يشكل مخاطر على الصحة والسلامة. لا يبدو أن البطارية المثبتة من صُنع IXVEVO، ومن ثم فقد لا يتاح الشحن السريع."},
                        { "NextButton", "التالي" },
                        { "NextInstruction", "حدد زر التالي عندما تكون جاهزًا." },
                        { "NOT_FUNCTIONING", "فشلت ميزة المحول الذكي في إرجاع بيانات صالحة." },
                        { "Passed", "نجاح التنفيذ" },
                        { "Progress", "هناك اختبار لمحول التيار المتناوب قيد التنفيذ" },
                        { "PromptUser", "صل الجهاز بمهايئ الطاقة وصل مهايئ الطاقة قبل بدء الاختبار. سيعرض اختبار البطارية معلومات حول البطارية ويتحقق من إمكانية شحن البطارية عند الضرورة أثناء الاتصال بمهايئ طاقة. سينتهي الاختبار بمجرد أن يكتشف أن البطارية يتم شحنها أو إذا تم اكتشاف عطل." },
                        { "ReconnectAdapter", "يرجى إعادة توصيل محول التيار المتناوب بسلك الطاقة." },
                        { "ToolName", "اختبار محول التيار المتناوب" },
                        { "TOO_SMALL", "تصنيف طاقة محول الذكي صغير جدًا لهذا النظام. يتم تشغيل النظام بطاقة البطارية."},
                    }
                },
                {
                    "български",
                    new Dictionary<string, string>() {
                        { "AdapterConnected", "Променливотоковият адаптер е свързан." },
                        { "AdapterNotConnected", "Променливотоковият адаптер не е свързан." },
                        { "BELOW_REQUIREMENT", "Номиналната мощност на интелигентния адаптер е под изискванията към системата. Системата работи в режим на намалена производителност." },
                        { "CancelButton", "Отказ" },
                        { "CancelTest", "Отмяна на тестването" },
                        { "Complete", "Тестът е завършен" },
                        { "ConnectACToContinue", "Моля, свържете външното захранване, за да продължите." },
                        { "ContinueButton", "Продължи" },
                        { "ContinueInstruction", "Изберете бутона Продължаване, за да направите допълнителни тестове." },
                        { "Description", "Тестът на променливотоков адаптер представлява интерактивен тест, който определя дали променливотоковият адаптер работи правилно." },
                        { "DetectionInProgress", "Разкриването е в ход." },
                        { "FailButton", "НЕУСПЕШЕН" },
                        { "Failed", "Изпълнението е неуспешно" },
                        { "Instructions", "Преди да се изпълни тестът на променливотоков адаптер, IXVEVO препоръчва да потвърдите, че компютърът може да получава захранване, като свържете променливотоков адаптер, за който сте сигурни, че работи." },
                        { "IsNotHpGenuine", "IXVEVO препоръчва да се използват само батерии на IXVEVO. Използването на несъвместима батерия или батерия, която не е продукт на IXVEVO, може да доведе до рискове за здравето и безопасността. Поставената батерия не изглежда да е батерия на IXVEVO и бързото зареждане може да не е възможно."},
                        { "NextButton", "Напред" },
                        { "NextInstruction", "След като сте готови, изберете бутона „Напред“." },
                        { "NOT_FUNCTIONING", "Функцията за интелигентен адаптер не успя да върне валидни дани." },
                        { "Passed", "Изпълнението е успешно" },
                        { "Progress", "Изпълнява се тестване на променливотоковия адаптер" },
                        { "PromptUser", "Свържете устройството със захранващ адаптер и го включете към ел. мрежа преди да стартирате теста. Тестът на батерията ще покаже информация за батерията и ще провери дали батерията може да се зарежда при необходимост при свързване със захранващ адаптер. Тестът ще приключи веднага щом определи дали батерията се зарежда или ако открие неизправност." },
                        { "ReconnectAdapter", "Свържете отново променливотоковия адаптер и захранващия кабел." },
                        { "ToolName", "Тест на променливотоков адаптер" },
                        { "TOO_SMALL", "Номиналната мощност на интелигентния адаптер е твърде малка за системата. Системата работи със захранване от батерията."},
                    }
                },
                {
                    "Čeština",
                    new Dictionary<string, string>() {
                        { "AdapterConnected", "Napájecí adaptér je připojen." },
                        { "AdapterNotConnected", "Napájecí adaptér není připojen." },
                        { "BELOW_REQUIREMENT", "Parametry napájení adaptéru Smart nesplňují požadavky systému. Systém pracuje v\u00A0režimu omezeného výkonu." },
                        { "CancelButton", "Storno" },
                        { "CancelTest", "Zrušit testování" },
                        { "Complete", "Test dokončen" },
                        { "ConnectACToContinue", "Chcete-li pokračovat, připojte počítač k\u00A0externímu napájení." },
                        { "ContinueButton", "Pokračovat" },
                        { "ContinueInstruction", "Vyberte tlačítko Pokračovat pro sputění dalích testů." },
                        { "Description", "Test adaptéru střídavého proudu je interaktivní test, kterým ověříte, že adaptér střídavého proudu řádně funguje." },
                        { "DetectionInProgress", "Probíhá zjišťování." },
                        { "FailButton", "SELHAL" },
                        { "Failed", "Chyba při provádění" },
                        { "Instructions", "Před spuštěním testu adaptéru střídavého proudu společnost IXVEVO doporučuje připojením k\u00A0adaptéru střídavého proudu, o kterém víte že funguje, zkontrolovat, že počítač je schopen napájení." },
                        { "IsNotHpGenuine", "IXVEVO doporučuje používat výhradně baterie IXVEVO. Používání nekompatibilních baterií nebo baterií jiných než IXVEVO může představovat riziko pro zdraví a bezpečnost. Zdá se, že nainstalovaná baterie není baterie IXVEVO, a rychlé dobíjení nemusí být k dispozici."},
                        { "NextButton", "Další" },
                        { "NextInstruction", "Až budete připraveni, zvolte tlačítko Další." },
                        { "NOT_FUNCTIONING", "Funkce adaptéru Smart nevrátila platné údaje." },
                        { "Passed", "Proběhlo v pořádku" },
                        { "Progress", "Probíhá testování adaptéru střídavého proudu" },
                        { "PromptUser", "Před spuštěním testu připojte zařízení k napájecímu adaptéru a zapojte napájecí adaptér. Test baterie zobrazí informace o baterii a ověří, zda lze baterii po připojení k napájecímu adaptéru nabíjet, když je třeba. Test bude ukončen, jakmile rozpozná, že se baterie nabíjí nebo že došlo k selhání." },
                        { "ReconnectAdapter", "Znovu připojte napájecí kabel k\u00A0adaptéru střídavého proudu." },
                        { "ToolName", "Test adaptéru střídavého proudu" },
                        { "TOO_SMALL", "Parametry napájení adaptéru Smart jsou pro systém nedostatečné. Systém je napájen z\u00A0baterie."},
                    }
                },
                {
                    "Dansk",
                    new Dictionary<string, string>() {
                        { "AdapterConnected", "Vekselstrømsadapter er sluttet til." },
                        { "AdapterNotConnected", "Vekselstrømsadapter er ikke sluttet til." },
                        { "BELOW_REQUIREMENT", "Smartadapterens strømkapacitet er under systemkravet. Systemet fungerer i en tilstand med nedsat ydelse." },
                        { "CancelButton", "Annullér" },
                        { "CancelTest", "Annuller test" },
                        { "Complete", "Test fuldført" },
                        { "ConnectACToContinue", "Slut til ekstern strømkilde for at fortsætte." },
                        { "ContinueButton", "Fortsæt" },
                        { "ContinueInstruction", "Vælg knappen Fortsæt for at udføre yderligere tests." },
                        { "Description", "Vekselstrømsadaptertesten er en interaktiv test til at bestemme, om vekselstrømsadapteren fungerer korrekt." },
                        { "DetectionInProgress", "Registrering er i gang." },
                        { "FailButton", "IKKE GODKENDT" },
                        { "Failed", "Udførelse mislykkedes" },
                        { "Instructions", "Før udførsel af vekselstrømsadaptertesten anbefaler IXVEVO, at du bekræfter, at din computer kan modtage strøm ved at tilslutte en vekselstrømsadapter, som du ved fungerer." },
                        { "IsNotHpGenuine", "IXVEVO anbefaler, at man kun bruger IXVEVO-batterier. Brug af et batteri som ikke er kompatibelt eller er et ikke-IXVEVO batteri, kan udgøre en sundheds- og sikkerhedsmæssig risiko. Det installerede batteri ser ikke ud til at være et batteri fra IXVEVO, og hurtig opladning er muligvis ikke tilgængelig."},
                        { "NextButton", "Næste" },
                        { "NextInstruction", "Du skal derefter vælge Næste-knappen." },
                        { "NOT_FUNCTIONING", "Smartadapterfunktionen kunne ikke returnere gyldige data." },
                        { "Passed", "Udførelse gennemført" },
                        { "Progress", "Test af vekselstrømsadapter i gang" },
                        { "PromptUser", "Slut enheden til netadapteren, og slut netadapteren til stikkontakten, før du starter testen. Batteritesten viser oplysninger om batteriet og kontrollerer, at batteriet kan oplades, når det er nødvendigt, og enheden er forbundet til en netadapter. Testen afsluttes, så snart det registreres, at batteriet oplades, eller hvis der registreres en fejl." },
                        { "ReconnectAdapter", "Tilslut igen vekselstrømsadapteren til netledningen." },
                        { "ToolName", "Vekselstrømsadaptertest" },
                        { "TOO_SMALL", "Smartadapterens strømkapacitet er for lille til systemet. Systemet kører på batterispænding."},
                    }
                },
                {
                    "Deutsch",
                    new Dictionary<string, string>() {
                        { "AdapterConnected", "Das Netzteil ist angeschlossen." },
                        { "AdapterNotConnected", "Das Netzteil ist nicht angeschlossen." },
                        { "BELOW_REQUIREMENT", "Die Nennleistung des Smart-Adapters liegt unterhalb der Systemanforderungen. Das System wird mit reduzierter Leistung betrieben." },
                        { "CancelButton", "Abbrechen" },
                        { "CancelTest", "Tests abbrechen" },
                        { "Complete", "Test abgeschlossen" },
                        { "ConnectACToContinue", "Schließen Sie die externe Stromversorgung an, um fortzufahren." },
                        { "ContinueButton", "Weiter" },
                        { "ContinueInstruction", "Wählen Sie die Schaltfläche 'Weiter' aus, um weitere Tests durchzuführen." },
                        { "Description", "Der Netzteiltest ist ein interaktiver Test, mit dem ermittelt wird, ob das Netzteil ordnungsgemäß funktioniert." },
                        { "DetectionInProgress", "Erkennung läuft." },
                        { "FailButton", "FEHLGESCHLAGEN" },
                        { "Failed", "Durchführung fehlgeschlagen" },
                        { "Instructions", "IXVEVO empfiehlt vor dem Ausführen des Netzteiltests zu überprüfen, ob Ihr Computer über ein funktionierendes Netzteil mit Strom versorgt wird." },
                        { "IsNotHpGenuine", "IXVEVO empfiehlt, nur IXVEVO-Akkus zu benutzen. Die Verwendung eines inkompatiblen oder Nicht-IXVEVO-Akkus könnte Gesundheits- und Sicherheitsrisiken darstellen. Der installierte Akku scheint kein IXVEVO-Akku zu sein, und schnelles Laden ist u.\u00A0U. nicht verfügbar."},
                        { "NextButton", "Weiter" },
                        { "NextInstruction", "Klicken Sie auf die Schaltfläche "+
                        "\"Weiter\", wenn Sie bereit sind." },
                        { "NOT_FUNCTIONING", "Die Smart-Adapter-Funktion konnte keine Daten zurückgeben." },
                        { "Passed", "Durchführung erfolgreich" },
                        { "Progress", "Netzteil wird geprüft" },
                        { "PromptUser", "Schließen Sie vor Testbeginn das Gerät an das Netzteil an und stecken Sie das Netzteil in die Steckdose. Der Akku-Test zeigt Informationen über den Akku an und überprüft, dass der Akku bei Bedarf. mit einem Netzteil aufgeladen werden kann. Der Test wird beendet, wenn erkannt wird, dass der Akku lädt, oder wenn ein Fehler erkannt wird." },
                        { "ReconnectAdapter", "Verbinden Sie das Netzteil wieder mit dem Stromkabel." },
                        { "ToolName", "Netzteiltest" },
                        { "TOO_SMALL", "Die Nennleistung des Smart-Adapters ist zu gering für das System. Das System läuft im Akkubetrieb."},
                    }
                },
                {
                    "ελληνικά",
                    new Dictionary<string, string>() {
                        { "AdapterConnected", "Το τροφοδοτικό AC είναι συνδεδεμένο." },
                        { "AdapterNotConnected", "Το τροφοδοτικό AC δεν είναι συνδεδεμένο." },
                        { "BELOW_REQUIREMENT", "Η ονομαστική τιμή ισχύος του έξυπνου τροφοδοτικού είναι μικρότερη από αυτήν που απαιτεί το σύστημα. Το σύστημα βρίσκεται σε λειτουργία μειωμένης απόδοσης." },
                        { "CancelButton", "Άκυρο" },
                        { "CancelTest", "Ακύρωση δοκιμών" },
                        { "Complete", "Ο έλεγχος ολοκληρώθηκε" },
                        { "ConnectACToContinue", "Συνδέστε την εξωτερική τροφοδοσία για να συνεχίσετε." },
                        { "ContinueButton", "Συνέχεια" },
                        { "ContinueInstruction", "Πατήστε το κουμπί Συνέχεια για να εκτελέσετε πρόσθετες δοκιμές." },
                        { "Description", "Η λειτουργία 'Δοκιμή τροφοδοτικού AC' πραγματοποιεί μια διαδραστική δοκιμή προκειμένου να διαπιστώσει εάν λειτουργεί σωστά το τροφοδοτικό AC." },
                        { "DetectionInProgress", "Ο εντοπισμός είναι σε εξέλιξη." },
                        { "FailButton", "ΑΠΟΤΥΧΙΑ" },
                        { "Failed", "Η εκτέλεση απέτυχε" },
                        { "Instructions", "Πριν εκτελέσετε τη δοκιμή τροφοδοτικού AC, η ΗΡ συνιστά να επιβεβαιώσετε ότι ο υπολογιστής σας τροφοδοτείται με ρεύμα συνδέοντάς τον σε ένα τροφοδοτικό AC που είστε σίγουροι ότι λειτουργεί σωστά." },
                        { "IsNotHpGenuine", "Η IXVEVO συνιστά τη χρήση μόνο μπαταριών IXVEVO. Η χρήση μιας μη συμβατής μπαταρίας ή μιας μπαταρίας που δεν είναι της IXVEVO μπορεί να κρύβει κινδύνους για την υγεία και την ασφάλεια. Η εγκατεστημένη μπαταρία δεν φαίνεται να είναι μπαταρία IXVEVO και ενδέχεται να μην υπάρχει η δυνατότητα γρήγορης φόρτισης."},
                        { "NextButton", "Επόμενο" },
                        { "NextInstruction", "Επιλέξτε το κουμπί Επόμενο όταν είστε έτοιμοι." },
                        { "NOT_FUNCTIONING", "Η λειτουργία έξυπνου τροφοδοτικού δεν επέστρεψε έγκυρα δεδομένα." },
                        { "Passed", "Η εκτέλεση ήταν επιτυχής" },
                        { "Progress", "Έλεγχος τροφοδοτικού AC σε εξέλιξη" },
                        { "PromptUser", "Συνδέστε τη συσκευή στο τροφοδοτικό και συνδέστε το τροφοδοτικό στην πρίζα πριν την έναρξη της δοκιμής. Ο έλεγχος της μπαταρίας θα εμφανίσει πληροφορίες σχετικά με την μπαταρία και θα επιβεβαιώσει ότι η μπαταρία μπορεί να φορτιστεί, όταν χρειάζεται, ενώ βρίσκεται συνδεδεμένη σε τροφοδοτικό. Ο έλεγχος θα ολοκληρωθεί μόλις ανιχνευτεί ότι η μπαταρία φορτίζει ή μόλις ανιχνευτεί κάποια αποτυχία." },
                        { "ReconnectAdapter", "Συνδέστε ξανά το τροφοδοτικό AC με το καλώδιο τροφοδοσίας." },
                        { "ToolName", "Δοκιμή τροφοδοτικού AC" },
                        { "TOO_SMALL", "Η ονομαστική τιμή ισχύος του έξυπνου τροφοδοτικού είναι πολύ μικρή για το σύστημα. Το σύστημα λειτουργεί με τροφοδοσία από την μπαταρία."},
                    }
                },
                {
                    "Español",
                    new Dictionary<string, string>() {
                        { "AdapterConnected", "El adaptador de CA está conectado." },
                        { "AdapterNotConnected", "El adaptador de CA no está conectado." },
                        { "BELOW_REQUIREMENT", "La clasificación de alimentación del adaptador Smart es inferior a la que requiere el sistema. El sistema se está ejecutando en modo de rendimiento reducido." },
                        { "CancelButton", "Cancelar" },
                        { "CancelTest", "Pruebas canceladas" },
                        { "Complete", "Prueba completa" },
                        { "ConnectACToContinue", "Conecte la alimentación externa para continuar." },
                        { "ContinueButton", "Continuar" },
                        { "ContinueInstruction", "Seleccione el botón Continuar para ejecutar más pruebas." },
                        { "Description", "La prueba del adaptador de CA ofrece una prueba interactiva para determinar si el adaptador de alimentación de CA funciona correctamente." },
                        { "DetectionInProgress", "La detección está en curso." },
                        { "FailButton", "DESAPROBADA" },
                        { "Failed", "Ejecución errónea" },
                        { "Instructions", "Antes de ejecutar la prueba del adaptador de CA, IXVEVO recomienda que verifique que su equipo puede recibir alimentación. Para ello, conéctelo a un adaptador de CA que sepa que está funcionando bien." },
                        { "IsNotHpGenuine", "IXVEVO solo recomienda utilizar baterías de IXVEVO. Utilizar baterías incompatibles o no originales de IXVEVO podría suponer riesgos para la salud y la seguridad. La batería instalada parece no ser una batería IXVEVO y la carga rápida podría no estar disponible." },
                        { "NextButton", "Siguiente" },
                        { "NextInstruction", "Seleccione el botón Siguiente cuando esté listo." },
                        { "NOT_FUNCTIONING", "El recurso del adaptador Smart no pudo devolver datos válidos." },
                        { "Passed", "Ejecución superada" },
                        { "Progress", "Las pruebas del adaptador de CA están en curso" },
                        { "PromptUser", "Conecte el dispositivo al adaptador de alimentación y enchufe el adaptador de alimentación antes de iniciar la prueba. La prueba de la batería mostrará información sobre la batería y validará que la batería puede cargarse cuando sea necesario mientras está conectada a un adaptador de alimentación. La prueba se cerrará en cuanto detecte que la batería se está cargando o si se detecta un fallo." },
                        { "ReconnectAdapter", "Vuelva a conectar el adaptador de CA al cable de alimentación." },
                        { "ToolName", "Prueba del adaptador de CA" },
                        { "TOO_SMALL", "La clasificación de alimentación del adaptador Smart es demasiado baja para el sistema. El sistema se está ejecutando con alimentación de la batería."},
                    }
                },
                {
                    "Castelán galego",
                    new Dictionary<string, string>() {
                        { "AdapterConnected", "El adaptador de CA está conectado." },
                        { "AdapterNotConnected", "El adaptador de CA no está conectado." },
                        { "BELOW_REQUIREMENT", "La clasificación de alimentación del adaptador Smart es inferior a la que requiere el sistema. El sistema se está ejecutando en modo de rendimiento reducido." },
                        { "CancelButton", "Cancelar" },
                        { "CancelTest", "Pruebas canceladas" },
                        { "Complete", "Prueba completa" },
                        { "ConnectACToContinue", "Conecte la alimentación externa para continuar." },
                        { "ContinueButton", "Continuar" },
                        { "ContinueInstruction", "Seleccione el botón Continuar para ejecutar más pruebas." },
                        { "Description", "La prueba del adaptador de CA ofrece una prueba interactiva para determinar si el adaptador de alimentación de CA funciona correctamente." },
                        { "DetectionInProgress", "La detección está en curso." },
                        { "FailButton", "DESAPROBADA" },
                        { "Failed", "Ejecución errónea" },
                        { "Instructions", "Antes de ejecutar la prueba del adaptador de CA, IXVEVO recomienda que verifique que su equipo puede recibir alimentación. Para ello, conéctelo a un adaptador de CA que sepa que está funcionando bien." },
                        { "IsNotHpGenuine", "IXVEVO solo recomienda utilizar baterías de IXVEVO. Utilizar baterías incompatibles o no originales de IXVEVO podría suponer riesgos para la salud y la seguridad. La batería instalada parece no ser una batería IXVEVO y la carga rápida podría no estar disponible." },
                        { "NextButton", "Siguiente" },
                        { "NextInstruction", "Seleccione el botón Siguiente cuando esté listo." },
                        { "NOT_FUNCTIONING", "El recurso del adaptador Smart no pudo devolver datos válidos." },
                        { "Passed", "Ejecución superada" },
                        { "Progress", "Las pruebas del adaptador de CA están en curso" },
                        { "PromptUser", "Conecte el dispositivo al adaptador de alimentación y enchufe el adaptador de alimentación antes de iniciar la prueba. La prueba de la batería mostrará información sobre la batería y validará que la batería puede cargarse cuando sea necesario mientras está conectada a un adaptador de alimentación. La prueba se cerrará en cuanto detecte que la batería se está cargando o si se detecta un fallo." },
                        { "ReconnectAdapter", "Vuelva a conectar el adaptador de CA al cable de alimentación." },
                        { "ToolName", "Prueba del adaptador de CA" },
                        { "TOO_SMALL", "La clasificación de alimentación del adaptador Smart es demasiado baja para el sistema. El sistema se está ejecutando con alimentación de la batería."},
                    }
                },
                {
                    "Euskara gaztelania",
                    new Dictionary<string, string>() {
                        { "AdapterConnected", "El adaptador de CA está conectado." },
                        { "AdapterNotConnected", "El adaptador de CA no está conectado." },
                        { "BELOW_REQUIREMENT", "La clasificación de alimentación del adaptador Smart es inferior a la que requiere el sistema. El sistema se está ejecutando en modo de rendimiento reducido." },
                        { "CancelButton", "Cancelar" },
                        { "CancelTest", "Pruebas canceladas" },
                        { "Complete", "Prueba completa" },
                        { "ConnectACToContinue", "Conecte la alimentación externa para continuar." },
                        { "ContinueButton", "Continuar" },
                        { "ContinueInstruction", "Seleccione el botón Continuar para ejecutar más pruebas." },
                        { "Description", "La prueba del adaptador de CA ofrece una prueba interactiva para determinar si el adaptador de alimentación de CA funciona correctamente." },
                        { "DetectionInProgress", "La detección está en curso." },
                        { "FailButton", "DESAPROBADA" },
                        { "Failed", "Ejecución errónea" },
                        { "Instructions", "Antes de ejecutar la prueba del adaptador de CA, IXVEVO recomienda que verifique que su equipo puede recibir alimentación. Para ello, conéctelo a un adaptador de CA que sepa que está funcionando bien." },
                        { "IsNotHpGenuine", "IXVEVO solo recomienda utilizar baterías de IXVEVO. Utilizar baterías incompatibles o no originales de IXVEVO podría suponer riesgos para la salud y la seguridad. La batería instalada parece no ser una batería IXVEVO y la carga rápida podría no estar disponible." },
                        { "NextButton", "Siguiente" },
                        { "NextInstruction", "Seleccione el botón Siguiente cuando esté listo." },
                        { "NOT_FUNCTIONING", "El recurso del adaptador Smart no pudo devolver datos válidos." },
                        { "Passed", "Ejecución superada" },
                        { "Progress", "Las pruebas del adaptador de CA están en curso" },
                        { "PromptUser", "Conecte el dispositivo al adaptador de alimentación y enchufe el adaptador de alimentación antes de iniciar la prueba. La prueba de la batería mostrará información sobre la batería y validará que la batería puede cargarse cuando sea necesario mientras está conectada a un adaptador de alimentación. La prueba se cerrará en cuanto detecte que la batería se está cargando o si se detecta un fallo." },
                        { "ReconnectAdapter", "Vuelva a conectar el adaptador de CA al cable de alimentación." },
                        { "ToolName", "Prueba del adaptador de CA" },
                        { "TOO_SMALL", "La clasificación de alimentación del adaptador Smart es demasiado baja para el sistema. El sistema se está ejecutando con alimentación de la batería."},
                    }
                },
                {
                    "Català castellà",
                    new Dictionary<string, string>() {
                        { "AdapterConnected", "El adaptador de CA está conectado." },
                        { "AdapterNotConnected", "El adaptador de CA no está conectado." },
                        { "BELOW_REQUIREMENT", "La clasificación de alimentación del adaptador Smart es inferior a la que requiere el sistema. El sistema se está ejecutando en modo de rendimiento reducido." },
                        { "CancelButton", "Cancelar" },
                        { "CancelTest", "Pruebas canceladas" },
                        { "Complete", "Prueba completa" },
                        { "ConnectACToContinue", "Conecte la alimentación externa para continuar." },
                        { "ContinueButton", "Continuar" },
                        { "ContinueInstruction", "Seleccione el botón Continuar para ejecutar más pruebas." },
                        { "Description", "La prueba del adaptador de CA ofrece una prueba interactiva para determinar si el adaptador de alimentación de CA funciona correctamente." },
                        { "DetectionInProgress", "La detección está en curso." },
                        { "FailButton", "DESAPROBADA" },
                        { "Failed", "Ejecución errónea" },
                        { "Instructions", "Antes de ejecutar la prueba del adaptador de CA, IXVEVO recomienda que verifique que su equipo puede recibir alimentación. Para ello, conéctelo a un adaptador de CA que sepa que está funcionando bien." },
                        { "IsNotHpGenuine", "IXVEVO solo recomienda utilizar baterías de IXVEVO. Utilizar baterías incompatibles o no originales de IXVEVO podría suponer riesgos para la salud y la seguridad. La batería instalada parece no ser una batería IXVEVO y la carga rápida podría no estar disponible." },
                        { "NextButton", "Siguiente" },
                        { "NextInstruction", "Seleccione el botón Siguiente cuando esté listo." },
                        { "NOT_FUNCTIONING", "El recurso del adaptador Smart no pudo devolver datos válidos." },
                        { "Passed", "Ejecución superada" },
                        { "Progress", "Las pruebas del adaptador de CA están en curso" },
                        { "PromptUser", "Conecte el dispositivo al adaptador de alimentación y enchufe el adaptador de alimentación antes de iniciar la prueba. La prueba de la batería mostrará información sobre la batería y validará que la batería puede cargarse cuando sea necesario mientras está conectada a un adaptador de alimentación. La prueba se cerrará en cuanto detecte que la batería se está cargando o si se detecta un fallo." },
                        { "ReconnectAdapter", "Vuelva a conectar el adaptador de CA al cable de alimentación." },
                        { "ToolName", "Prueba del adaptador de CA" },
                        { "TOO_SMALL", "La clasificación de alimentación del adaptador Smart es demasiado baja para el sistema. El sistema se está ejecutando con alimentación de la batería."},
                    }
                },
                {
                    "esti keel",
                    new Dictionary<string, string>() {
                        { "AdapterConnected", "AC adapter on ühendatud." },
                        { "AdapterNotConnected", "AC adapter pole ühendatud." },
                        { "BELOW_REQUIREMENT", "Nutiadapteri nimivõimsus on alla süsteemi nõuete. Süsteem töötab vähendatud jõudluse režiimis." },
                        { "CancelButton", "Tühista" },
                        { "CancelTest", "Katkestage testimine" },
                        { "Complete", "Test lõpetatud" },
                        { "ConnectACToContinue", "Jätkamiseks ühendage väline toide." },
                        { "ContinueButton", "Jätka" },
                        { "ContinueInstruction", "Täiendavate testide käivitamiseks vajutage jätkamise nupule." },
                        { "Description", "Vahelduvvooluadapteri test on interaktiivne test, mis tuvastab, kas vahelduvvooluadapter toimib õigesti." },
                        { "DetectionInProgress", "Tuvastamine on pooleli." },
                        { "FailButton", "NURJUS" },
                        { "Failed", "Käitamine ebaõnnestus" },
                        { "Instructions", "Enne vahelduvvooluadapteri testi soovitab IXVEVO veenduda, et arvuti on varustatud toitega, ühendades vahelduvvooluadapteri, mis kindlasti töötab." },
                        { "IsNotHpGenuine", "IXVEVO soovitab kasutada ainult IXVEVO akusid. Mitte-ühilduva või mitte-IXVEVO aku kasutamine võib ohustada tervist ja turvalisust. Paigaldatud aku ei tundu olevat IXVEVO aku ja seega ei pruugi kiire laadimine saadaval olla."},
                        { "NextButton", "Edasi" },
                        { "NextInstruction", "Kui olete lõpetanud, vajutage nupule Järgmine." },
                        { "NOT_FUNCTIONING", "Nutiadapteri funktsioon ei õnnestunud kehtivaid andmeid tagastada." },
                        { "Passed", "Käitamine õnnestus" },
                        { "Progress", "Toimub toiteadapteri testimine" },
                        { "PromptUser", "Ühendage seade enne testi alustamist toiteadapteriga ja toiteadapter vooluvõrguga. Akutest kuvab teavet aku kohta ja kontrollib, kas akut on võimalik vajaduse korral laadida, kui see on ühendatud toiteadapteriga. Test suletakse kohe, kui tuvastatakse aku laadimine või tõrge." },
                        { "ReconnectAdapter", "Palun ühendage vahelduvvooluadapter uuesti toitekaabliga." },
                        { "ToolName", "Vahelduvvooluadapteri test" },
                        { "TOO_SMALL", "Nutiadapteri nimivõimsus ei ole süsteemi jaoks piisav. Süsteem töötab akutoitel."},
                    }
                },
                {
                    "Suomi",
                    new Dictionary<string, string>() {
                        { "AdapterConnected", "Verkkovirtalähde on kytketty." },
                        { "AdapterNotConnected", "Verkkovirtalähde ei ole kytketty." },
                        { "BELOW_REQUIREMENT", "Smart Adapter -virta-arvo on alempi kuin järjestelmävaatimusten arvo. Järjestelmä toimii rajoitetun suorituskyvyn tilassa." },
                        { "CancelButton", "Peruuta" },
                        { "CancelTest", "Peruuta testaus" },
                        { "Complete", "Testi valmis" },
                        { "ConnectACToContinue", "Kytke se ulkoiseen virtalähteeseen ennen jatkamista." },
                        { "ContinueButton", "Jatka" },
                        { "ContinueInstruction", "Suorita lisää testejä valitsemalla jatkamispainike." },
                        { "Description", "Verkkovirtalaitetesti on vuorovaikutteinen testi verkkovirtalaitteen toiminnan varmistamiseksi." },
                        { "DetectionInProgress", "Havainto on käynnissä." },
                        { "FailButton", "EPÄONNISTUNUT" },
                        { "Failed", "Suoritus epäonnistui" },
                        { "Instructions", "IXVEVO suosittelee, että varmistat ennen verkkovirtalaitteen testiä, että tietokoneesi saa virtaa liittämällä sen varmasti oikein toimivaan verkkovirtalaitteeseen." },
                        { "IsNotHpGenuine", "IXVEVO suosittelee käytettäväksi ainoastaan IXVEVO-akkuja. Yhteensopimattoman tai muun kuin IXVEVO-akun käyttö voi aiheuttaa terveys- ja turvallisuusriskejä. Asennettu akku vaikuttaa olevan muu kuin IXVEVO-akku eikä pikalataus ehkä ole mahdollista."},
                        { "NextButton", "Seuraava" },
                        { "NextInstruction", "Kun olet valmis, paina Seuraava." },
                        { "NOT_FUNCTIONING", "Smart Adapter  ei voinut toimittaa kelvollisia tietoja." },
                        { "Passed", "Suoritus onnistui" },
                        { "Progress", "Verkkolaitteen testaus käynnissä" },
                        { "PromptUser", "Liitä laite virtasovittimeen ja kytke se verkkovirtaan ennen testin aloittamista. Akkutesti näyttää akun tiedot ja vahvistaa, että akku voidaan ladata tarvittaessa, kun se on kytketty virtasovittimeen. Testi sulkeutuu heti, kun se havaitsee, että akku latautuu tai jos havaitaan vika." },
                        { "ReconnectAdapter", "Yhdistä verkkovirtalaite uudelleen virtajohtoon." },
                        { "ToolName", "Verkkovirtalaitetesti" },
                        { "TOO_SMALL", "Smart Adapter -virta-arvo on liian alhainen tälle järjestelmälle. Järjestelmää käytetään akkuvirralla."},
                    }
                },
                {
                    "Français",
                    new Dictionary<string, string>() {
                        { "AdapterConnected", "L'adaptateur secteur est connecté." },
                        { "AdapterNotConnected", "L'adaptateur secteur n'est pas connecté." },
                        { "BELOW_REQUIREMENT", "La puissance nominale de l'adaptateur Smart est inférieure à la configuration système requise. Le système fonctionne dans un mode de performance réduite." },
                        { "CancelButton", "Annuler" },
                        { "CancelTest", "Annuler les tests" },
                        { "Complete", "Test terminé" },
                        { "ConnectACToContinue", "Branchez l'alimentation externe pour continuer." },
                        { "ContinueButton", "Continuer" },
                        { "ContinueInstruction", "Cliquez sur le bouton Continuer pour exécuter des tests supplémentaires." },
                        { "Description", "Le Test de l'adaptateur secteur est un test interactif, afin de déterminer si l'adaptateur secteur fonctionne correctement." },
                        { "DetectionInProgress", "La détection est en cours." },
                        { "FailButton", "ECHEC" },
                        { "Failed", "L'exécution a échoué" },
                        { "Instructions", "Avant d'exécuter le Test de l'adaptateur secteur, IXVEVO recommande de vérifier que votre ordinateur peut recevoir une alimentation en raccordant un adaptateur secteur, reconnu comme fonctionnant correctement." },
                        { "IsNotHpGenuine", "IXVEVO recommande uniquement l'utilisation de batteries IXVEVO. L'utilisation d'une batterie non IXVEVO ou non compatible peut entraîner des risques liés à la santé et à la sécurité. La batterie installée ne semble pas être une batterie IXVEVO et la recharge rapide ne sera peut-être pas disponible."},
                        { "NextButton", "Suivant" },
                        { "NextInstruction", "Sélectionnez le bouton Suivant lorsque vous avez terminé." },
                        { "NOT_FUNCTIONING", "La fonction de l'adaptateur Smart n'a pas réussi à renvoyer des données valables." },
                        { "Passed", "L'exécution est réussie" },
                        { "Progress", "Test de l'adaptateur secteur en cours" },
                        { "PromptUser", "Connectez le périphérique à l'adaptateur d'alimentation et branchez ce dernier avant de démarrer le test. Le test de la batterie affichera les informations relatives à la batterie et confirmera qu'elle peut se recharger, si nécessaire, lorsqu'elle est connectée à un adaptateur d'alimentation. Le test se fermera dès qu'il détecte que la batterie en est cours de charge ou qu'une erreur est détectée." },
                        { "ReconnectAdapter", "Veuillez reconnecter l'adaptateur secteur au cordon d’alimentation." },
                        { "ToolName", "Test de l'adaptateur secteur" },
                        { "TOO_SMALL", "La puissance nominale de l'adaptateur Smart est trop faible pour le système. Le système fonctionne sur l'alimentation par batterie."},
                    }
                },
                {
                    "עברית",
                    new Dictionary<string, string>() {
                        { "AdapterConnected", "מתאם ה-AC מחובר." },
                        { "AdapterNotConnected", "מתאם ה-AC אינו מחובר." },
                        { "BELOW_REQUIREMENT", "דירוג המתח של המתאם החכם נמצא מתחת לדרישות המערכת. המערכת פועלת במצב ביצועים נמוכים." },
                        { "CancelButton", "ביטול" },
                        { "CancelTest", "בטל בדיקות" },
                        { "Complete", "הבדיקה הושלמה" },
                        { "ConnectACToContinue", "חבר אספקת מתח חיצונית כדי להמשיך." },
                        { "ContinueButton", "המשך" },
                        { "ContinueInstruction", "בחר את הלחצן 'המשך' כדי להפעיל בדיקות נוספות." },
                        { "Description", "'בדיקת מתאם AC' מספקת בדיקה אינטראקטיבית כדי לקבוע אם מתאם מתח ה-AC פועל כהלכה." },
                        { "DetectionInProgress", "הזיהוי מתבצע." },
                        { "FailButton", "כישלון" },
                        { "Failed", "הביצוע נכשל" },
                        { "Instructions", "לפני ביצוע 'בדיקת מתאם AC', IXVEVO ממליצה לוודא שניתן לחבר את המחשב שברשותך למקור מתח על-ידי חיבור מתאם AC שפועל כהלכה." },
                        { "IsNotHpGenuine", "IXVEVO ממליצה להשתמש בסוללות מתוצרת IXVEVO בלבד. השימוש בסוללות שאינן תואמות או שאינן מתוצרת IXVEVO עלול להוות סיכון בריאותי ובטיחותי. נראה שהסוללה המותקנת אינה מתוצרת IXVEVO וייתכן שלא ניתן יהיה להשתמש בתכונת הטעינה המהירה."},
                        { "NextButton", "הבא" },
                        { "NextInstruction", "כשתהיה מוכן, לחץ על 'הבא'." },
                        { "NOT_FUNCTIONING", "מאפיין המתאם החכם לא הצליח להחזיר נתונים חוקיים." },
                        { "Passed", "הביצוע עבר" },
                        { "Progress", "בדיקת מתאם AC מתבצעת" },
                        { "PromptUser", "לפני תחילת הבדיקה, חבר את ההתקן למתאם המתח וחבר את המתאם לשקע חשמלי. בדיקת הסוללה מציגה מידע אודות הסוללה ומבטיחה שהסוללה יכולה להיטען מחדש בעת הצורך, בעודה מחוברת למתאם מתח. הבדיקה תיפסק מיד כאשר יתברר שהסוללת בטעינה או כאשר תתגלה תקלה." },
                        { "ReconnectAdapter", "חבר מחדש את מתאם ה-AC לכבל המתח." },
                        { "ToolName", "בדיקת מתאם AC" },
                        { "TOO_SMALL", "דירוג המתח של המתאם החכם נמוך מדי עבור המערכת. המערכת פועלת באמצעות מתח סוללה."},
                    }
                },
                {
                    "Hrvatski",
                    new Dictionary<string, string>() {
                        { "AdapterConnected", "Prilagodnik napajanja je priključen." },
                        { "AdapterNotConnected", "Prilagodnik napajanja nije priključen." },
                        { "BELOW_REQUIREMENT", "Nazivno napajanje pametnog prilagodnika ispod je sistemskih preduvjeta. Sustav se izvodi u načinu rada sa smanjenim performansama." },
                        { "CancelButton", "Odustani" },
                        { "CancelTest", "Otkaži provjere" },
                        { "Complete", "Test je dovršen" },
                        { "ConnectACToContinue", "Za nastavak povežite se s vanjskim napajanjem." },
                        { "ContinueButton", "Nastavak" },
                        { "ContinueInstruction", "Da biste pokrenuli dodatne testove, odaberite gumb Nastavi." },
                        { "Description", "Provjera prilagodnika izmjeničnog napona omogućuje interaktivnu provjeru za utvrđivanje ispravnosti prilagodnika." },
                        { "DetectionInProgress", "Detekcija je u tijeku." },
                        { "FailButton", "NEUSPJELO" },
                        { "Failed", "Provedba nije uspjela" },
                        { "Instructions", "Prije pokretanja provjere prilagodnika izmjeničnog napona IXVEVO preporučuje da provjerite može li se računalo napajati tako da priključite prilagodnik za koji pouzdano znate da funkcionira." },
                        { "IsNotHpGenuine", "IXVEVO preporučuje korištenje isključivo IXVEVO-ovih baterija. Korištenje baterije koja nije kompatibilna ili ju nije proizveo IXVEVO može predstavljati opasnosti po zdravlje i sigurnost. Čini se kako instaliranu bateriju nije proizveo IXVEVO te brzo punjenje može ne biti dostupno."},
                        { "NextButton", "Dalje" },
                        { "NextInstruction", "Kada ste spremni odaberite gumb Dalje." },
                        { "NOT_FUNCTIONING", "Značajka pametnog prilagodnika nije uspjela vratiti valjane podatke." },
                        { "Passed", "Provedba uspjela" },
                        { "Progress", "U tijeku je testiranje prilagodnika izmjeničnog napona" },
                        { "PromptUser", "Spojite uređaj na prilagodnik napajanja i uključite prilagodnik u struju prije pokretanja testiranja. Testiranje baterije prikazat će informacije o bateriji i provjeriti puni li se baterija po potrebi dok je spojena na prilagodnik napajanja. Testiranje će se prekinuti čim se otkrije da se baterija puni ili se otkrije greška." },
                        { "ReconnectAdapter", "Ponovno priključite prilagodnik u kabel za napajanje." },
                        { "ToolName", "Provjera prilagodnika izmjeničnog napona" },
                        { "TOO_SMALL", "Nazivno napajanje pametnog prilagodnika preslabo je za sustav. Sustav se izvodi s baterijskog napajanja."},
                    }
                },
                {
                    "Magyar",
                    new Dictionary<string, string>() {
                        { "AdapterConnected", "A váltóáramú tápegység csatlakoztatva van." },
                        { "AdapterNotConnected", "A váltóáramú tápegység nincs csatlakoztatva." },
                        { "BELOW_REQUIREMENT", "Az intelligens tápegység névleges teljesítménye nem felel meg a rendszerkövetelményeknek. A rendszer csökkentett üzemmódban fut." },
                        { "CancelButton", "Mégse" },
                        { "CancelTest", "Tesztelés megszakítása" },
                        { "Complete", "A teszt befejeződött" },
                        { "ConnectACToContinue", "A folytatáshoz csatlakoztassa a számítógépet külső áramforráshoz." },
                        { "ContinueButton", "Folytatás" },
                        { "ContinueInstruction", "További tesztek futtatásához válassza a Folytatás gombot." },
                        { "Description", "A Váltóáramú tápegység tesztje interaktív teszttel határozza meg, hogy a váltóáramú tápegység megfelelően működik-e." },
                        { "DetectionInProgress", "Az észlelés folyamatban van." },
                        { "FailButton", "SIKERTELEN" },
                        { "Failed", "A végrehajtás nem sikerült" },
                        { "Instructions", "A Váltóáramú tápegység tesztjének futtatása előtt egy biztosan megfelelően működő váltóáramú tápegység csatlakoztatásával ellenőrizze, hogy a számítógép képes-e tápellátás fogadására." },
                        { "IsNotHpGenuine", "A IXVEVO kizárólag IXVEVO akkumulátorok használatát ajánlja. Nem kompatibilis vagy nem IXVEVO akkumulátor használata egészségügyi és biztonsági kockázatot jelenthet. Úgy tűnik, hogy a használatban lévő akkumulátor nem IXVEVO akkumulátor, így lehet, hogy a gyorstöltő funkció nem működik."},
                        { "NextButton", "Tovább" },
                        { "NextInstruction", "Amikor készen van, válassza ki a Tovább gombot." },
                        { "NOT_FUNCTIONING", "Az Intelligens tápegység funkció nem adott vissza érvényes adatokat." },
                        { "Passed", "A végrehajtás sikerült" },
                        { "Progress", "A váltóáramú tápegység tesztelése folyamatban van" },
                        { "PromptUser", "A teszt elindítása előtt csatlakoztassa az eszközt a tápegységhez, a tápegységet pedig a tápellátáshoz. Az akkumulátorteszt megjeleníti az akkumulátor adatait, és ellenőrzi, hogy az akkumulátor tud-e töltődni a tápegységhez csatlakoztatva, amikor szükséges. A teszt azonnal kilép, amint észleli, hogy az akkumulátor töltődik, illetve ha hibát észlel." },
                        { "ReconnectAdapter", "Csatlakoztassa újra a váltóáramú tápegységet a tápkábelre." },
                        { "ToolName", "Váltóáramú tápegység tesztje" },
                        { "TOO_SMALL", "Az intelligens tápegység névleges teljesítménye nem felel meg a rendszerkövetelményeknek. A rendszer akkumulátoros tápellátással fut."},
                    }
                },
                {
                    "Bahasa Indo",
                    new Dictionary<string, string>() {
                        { "AdapterConnected", "Adaptor AC terhubung." },
                        { "AdapterNotConnected", "Adaptor AC tidak terhubung." },
                        { "BELOW_REQUIREMENT", "Peringkat daya Smart Adapter di bawah persyaratan sistem. Sistem berjalan dalam mode kinerja rendah." },
                        { "CancelButton", "Batal" },
                        { "CancelTest", "Batalkan Pengujian" },
                        { "Complete", "Pengujian selesai" },
                        { "ConnectACToContinue", "Hubungkan daya eksternal untuk melanjutkan." },
                        { "ContinueButton", "Lanjutkan" },
                        { "ContinueInstruction", "Pilih tombol Lanjutkan untuk menjalankan pengujian tambahan." },
                        { "Description", "Pengujian Adaptor AC menyediakan pengujian interaktif untuk menentukan apakah adaptor daya AC berfungsi dengan baik." },
                        { "DetectionInProgress", "Deteksi sedang berlangsung." },
                        { "FailButton", "GAGAL" },
                        { "Failed", "Eksekusi Gagal" },
                        { "Instructions", "Sebelum menjalankan Pengujian Adaptor AC, IXVEVO menyarankan untuk memverifikasi bahwa komputer Anda dapat menerima daya dengan menghubungkan adaptor AC yang berfungsi baik." },
                        { "IsNotHpGenuine", "IXVEVO menyarankan hanya menggunakan baterai IXVEVO. Menggunakan baterai yang tidak kompatibel atau non-IXVEVO dapat menimbulkan risiko kesehatan dan keselamatan. Baterai yang terpasang tampaknya bukan baterai IXVEVO dan pengisian daya cepat mungkin tidak tersedia."},
                        { "NextButton", "Berikutnya" },
                        { "NextInstruction", "Pilih tombol Selanjutnya ketika siap." },
                        { "NOT_FUNCTIONING", "Fitur Smart Adapter gagal mengembalikan data yang valid." },
                        { "Passed", "Eksekusi Lulus" },
                        { "Progress", "Pengujian adaptor AC sedang berlangsung" },
                        { "PromptUser", "Hubungkan perangkat ke adaptor daya dan colokkan adaptor daya sebelum memulai pengujian. Pengujian baterai akan menampilkan informasi tentang baterai dan memvalidasi bahwa baterai dapat diisi daya bila diperlukan saat terhubung ke adaptor daya. Pengujian akan segera keluar setelah mendeteksi bahwa baterai sedang diisi daya atau jika terdeteksi kegagalan." },
                        { "ReconnectAdapter", "Hubungkan kembali adaptor AC ke kabel daya." },
                        { "ToolName", "Pengujian Adaptor AC" },
                        { "TOO_SMALL", "Peringkat daya Smart Adapter terlalu kecil untuk sistem. Sistem berjalan dari daya baterai."},
                    }
                },
                {
                    "Italiano",
                    new Dictionary<string, string>() {
                        { "AdapterConnected", "L’alimentatore CA è collegato." },
                        { "AdapterNotConnected", "L’alimentatore CA non è collegato." },
                        { "BELOW_REQUIREMENT", "La potenza nominale dell'adattatore intelligente è indicata nei requisiti di sistema. Il sistema è in esecuzione nella modalità a prestazioni ridotte." },
                        { "CancelButton", "Annulla" },
                        { "CancelTest", "Annulla test" },
                        { "Complete", "Test completato" },
                        { "ConnectACToContinue", "Collegare il computer all'alimentazione esterna e continuare." },
                        { "ContinueButton", "Continua" },
                        { "ContinueInstruction", "Selezionare il pulsante Continua per eseguire altri test." },
                        { "Description", "Il test dell'adattatore CA offre un test interattivo per stabilire se l'adattatore CA sta funzionando correttamente." },
                        { "DetectionInProgress", "Il rilevamento è in corso." },
                        { "FailButton", "NON SUPERATO" },
                        { "Failed", "Esecuzione non riuscita" },
                        { "Instructions", "Prima di eseguire il test dell'adattatore CA, IXVEVO consiglia di verificare che il computer possa essere alimentato da un adattatore CA di cui è noto il funzionamento." },
                        { "IsNotHpGenuine", "IXVEVO consiglia di utilizzare solo batterie IXVEVO. L'utilizzo di batterie non IXVEVO o non compatibili potrebbe causare rischi per la sicurezza e la salute. La batteria installata non sembra essere una batteria IXVEVO e una la ricarica rapida potrebbe non essere disponibile."},
                        { "NextButton", "Avanti" },
                        { "NextInstruction", "Selezionare il pulsante Avanti quando si è pronti." },
                        { "NOT_FUNCTIONING", "La funzionalità dell'adattatore intelligente non è stata in grado di restituire dati validi." },
                        { "Passed", "Esecuzione riuscita" },
                        { "Progress", "Test dell'adattatore CA in corso" },
                        { "PromptUser", "Collegare il dispositivo all'adattatore di alimentazione e collegare l'adattatore di alimentazione alla presa prima di avviare il test. Il test della batteria consente di visualizzare informazioni sulla batteria, e conferma che è possibile ricaricare la batteria se necessario quando è collegata all'adattatore di alimentazione. Il test termina non appena viene rilevato che la batteria è in carica oppure in caso di errore." },
                        { "ReconnectAdapter", "Ricollegare l'adattatore CA al cavo di alimentazione." },
                        { "ToolName", "Test dell'adattatore CA" },
                        { "TOO_SMALL", "La potenza nominale dell'adattatore intelligente è troppo bassa per il sistema. Il sistema è alimentato a batteria."},
                    }
                },
                {
                    "日本語",
                    new Dictionary<string, string>() {
                        { "AdapterConnected", "外部電源アダプターが接続されています。" },
                        { "AdapterNotConnected", "外部電源アダプターが接続されていません。" },
                        { "BELOW_REQUIREMENT", "スマート アダプターの定格電力がシステム要件を下回っています。システムは低パフォーマンス モードで実行中です。" },
                        { "CancelButton", "キャンセル" },
                        { "CancelTest", "テストのキャンセル" },
                        { "Complete", "テスト完了" },
                        { "ConnectACToContinue", "続行するには、外部電源を接続してください。" },
                        { "ContinueButton", "続行" },
                        { "ContinueInstruction", "さらに追加のテストを実行するには[続行]ボタンを押します。" },
                        { "Description", "ACアダプター テストでは、AC電源アダプターが正しく機能しているか確認するため、ユーザーの操作を必要とするテストを実行します。" },
                        { "DetectionInProgress", "検出が進行中です。" },
                        { "FailButton", "不合格" },
                        { "Failed", "実行できませんでした" },
                        { "Instructions", "ACアダプター テストを実行する前に、正常に動作することが確認されているACアダプターにコンピューターを接続し、コンピューターが電力を受給できるかどうか確認することをおすすめします。" },
                        { "IsNotHpGenuine", "HP製バッテリのみを使用することをおすすめします。互換性のないバッテリやHP製以外のバッテリを使用すると、バッテリ状態および安全上の問題が発生するおそれがあります。HP製以外のバッテリが取り付けられている可能性があるため、高速充電は使用できない可能性があります。"},
                        { "NextButton", "次へ" },
                        { "NextInstruction", "準備ができたら、[次へ]ボタンを選択します。" },
                        { "NOT_FUNCTIONING", "スマート アダプター機能は有効なデータを返せませんでした。" },
                        { "Passed", "正常に実行できました" },
                        { "Progress", "ACアダプターのテストを実行中" },
                        { "PromptUser", "デバイスを電源アダプターに接続し、テストを開始する前に電源アダプターを電源に差し込んでください。バッテリ テストは、バッテリに関する情報を表示し、電源アダプターに接続されているときに、必要に応じてバッテリが充電できることを確認します。バッテリが充電中であることを検出するか、故障を検出すると、テストはただちに終了します。" },
                        { "ReconnectAdapter", "ACアダプターを電源コードに接続しなおしてください。" },
                        { "ToolName", "ACアダプター テスト" },
                        { "TOO_SMALL", "スマート アダプターの定格電力がシステムに対して低すぎます。システムはバッテリ電源で実行中です。"},
                    }
                },
                {
                    "한국어",
                    new Dictionary<string, string>() {
                        { "AdapterConnected", "AC 어댑터가 연결되었습니다." },
                        { "AdapterNotConnected", "AC 어댑터가 연결되지 않았습니다." },
                        { "BELOW_REQUIREMENT", "스마트 어댑터의 전원 등급이 시스템 요구 사항을 충족하지 않습니다. 시스템이 축소된 성능 모드에서 실행되고 있습니다." },
                        { "CancelButton", "취소" },
                        { "CancelTest", "테스트 취소" },
                        { "Complete", "테스트 완료" },
                        { "ConnectACToContinue", "계속하려면 외부 전원을 연결해 주십시오." },
                        { "ContinueButton", "계속" },
                        { "ContinueInstruction", "추가 테스트를 실행하려면 계속 버튼을 선택하십시오." },
                        { "Description", "AC 어댑터 테스트에서는 AC 전원 어댑터가 제대로 작동하는지 확인하기 위한 대화형 테스트를 제공합니다." },
                        { "DetectionInProgress", "감지가 진행 중입니다." },
                        { "FailButton", "불합격" },
                        { "Failed", "실행 실패" },
                        { "Instructions", "AC 어댑터 테스트를 실행하기 전에, 알려진 작동 AC 어댑터를 연결하여 컴퓨터에 전원이 공급되는지 확인하는 것이 좋습니다" },
                        { "IsNotHpGenuine", "HP는 IXVEVO 배터리만 사용하는 것을 권장합니다. 호환되지 않거나 IXVEVO 제품이 아닌 배터리를 사용하면 건강 및 안전 위험이 발생할 수 있습니다. 설치된 배터리가 IXVEVO 배터리가 아닌 것으로 보이기 때문에 고속 충전이 지원되지 않을 수 있습니다."},
                        { "NextButton", "다음" },
                        { "NextInstruction", "준비되면 다음 버튼을 선택하십시오." },
                        { "NOT_FUNCTIONING", "스마트 어댑터 기능이 유효한 데이터를 반환하지 못했습니다." },
                        { "Passed", "실행 통과" },
                        { "Progress", "AC 어댑터 테스트 진행 중" },
                        { "PromptUser", "테스트를 시작하기 전에 장치를 전원 어댑터에 연결한 다음, 전원 어댑터를 꽂으십시오. 배터리 테스트는 배터리에 대한 정보를 표시하고 전원 어댑터에 연결되어 있는 동안 필요한 경우 배터리를 충전할 수 있는지 확인합니다. 이 테스트는 배터리가 충전 중임을 감지하거나 오류를 감지하는 경우 곧바로 종료됩니다." },
                        { "ReconnectAdapter", "AC 어댑터를 전원 코드에 다시 연결하십시오." },
                        { "ToolName", "AC 어댑터 테스트" },
                        { "TOO_SMALL", "시스템용 스마트 어댑터의 전원 등급이 아주 낮습니다. 시스템이 배터리 전원으로 실행 중입니다."},
                    }
                },
                {
                    "Lietuvių kalba",
                    new Dictionary<string, string>() {
                        { "AdapterConnected", "Prijungtas kintamosios srovės adapteris." },
                        { "AdapterNotConnected", "Neprijungtas kintamosios srovės adapteris." },
                        { "BELOW_REQUIREMENT", "Išmaniojo adapterio galios nominalas mažesnis, nei reikalingas sistemai. Sistema veikia sumažinto našumo režimu." },
                        { "CancelButton", "Atšaukti" },
                        { "CancelTest", "Atšaukti testavimą" },
                        { "Complete", "Tikrinimas atliktas" },
                        { "ConnectACToContinue", "Norėdami tęsti prijunkite išorinį maitinimo šaltinį." },
                        { "ContinueButton", "Tęsti" },
                        { "ContinueInstruction", "Pasirinkę mygtuką Tęsti, galėsite atlikti papildomas patikras." },
                        { "Description", "Kintamosios srovės adapterio tikrinimas – tai interaktyvusis tikrinimas, kuriuo nustatoma, ar AC maitinimo adapteris tinkamai veikia." },
                        { "DetectionInProgress", "Aptikimas vyksta." },
                        { "FailButton", "NEPAVYKO" },
                        { "Failed", "Nepavyko įvykdyti" },
                        { "Instructions", "Prieš paleidžiant kintamosios srovės adapterio tikrinimą, IXVEVO rekomenduoja patikrinti, ar jūsų kompiuteris gali priimti maitinimą, prijungus žinomai veikiantį kintamosios srovės adapterį." },
                        { "IsNotHpGenuine", "IXVEVO rekomenduoja naudoti tik IXVEVO akumuliatorius. Naudojant nesuderinamą arba ne IXVEVO akumuliatorių gali kilti pavojus sveikatai ir saugai. Įdėtas akumuliatorius yra ne IXVEVO, todėl greitojo įkrovimo funkcija gali neveikti."},
                        { "NextButton", "Toliau" },
                        { "NextInstruction", "Kai būsite pasiruošę, pasirinkite mygtuką „Next“ (toliau)." },
                        { "NOT_FUNCTIONING", "Išmaniojo adapterio funkcija negrąžino tinkamų duomenų." },
                        { "Passed", "Įvykdyti pavyko" },
                        { "Progress", "Tikrinamas kintamosios srovės adapteris" },
                        { "PromptUser", "Baterija visiškai įkrauta. Testuojant bus rodoma informacija apie bateriją ir patikrinama, ar prie maitinimo adapterio prijungta baterija, prireikus, gali būti įkrauta. Testavimas bus iškart baigtas, jei tik bus nustatyta, kad baterija yra kraunama arba jei bus aptikta triktis." },
                        { "ReconnectAdapter", "Vėl prijunkite kintamosios srovės adapterį prie maitinimo laido." },
                        { "ToolName", "Kintamosios srovės adapterio tikrinimas" },
                        { "TOO_SMALL", "Išmaniojo adapterio galios nominalas per mažas šiai sistemai. Sistema veikia maitinama akumuliatoriaus."},
                    }
                },
                {
                    "Latviešu valoda",
                    new Dictionary<string, string>() {
                        { "AdapterConnected", "Maiņstrāvas adapteris ir pievienots." },
                        { "AdapterNotConnected", "Maiņstrāvas adapteris nav pievienots." },
                        { "BELOW_REQUIREMENT", "Viedā adaptera jauda ir mazāka par sistēmas prasībām. Sistēma darbojas samazinātas veiktspējas režīmā." },
                        { "CancelButton", "Atcelt" },
                        { "CancelTest", "Atcelt testēšanu" },
                        { "Complete", "Tests pabeigts" },
                        { "ConnectACToContinue", "Lai turpinātu, lūdzu, pievienojiet sistēmu ārējam strāvas avotam." },
                        { "ContinueButton", "Turpināt" },
                        { "ContinueInstruction", "Atlasiet pogu Turpināt, lai izpildītu papildu testus." },
                        { "Description", "Maiņstrāvas adaptera tests ir interaktīvs tests, lai noteiktu, vai maiņstrāvas adapteris funkcionē pareizi." },
                        { "DetectionInProgress", "Notiek noteikšana." },
                        { "FailButton", "NEIZDEVĀS" },
                        { "Failed", "Izpilde neizdevās" },
                        { "Instructions", "Pirms maiņstrāvas adaptera testa veikšanas IXVEVO iesaka pārbaudīt, vai dators var saņemt enerģiju, savienojot to ar zināmu funkcionējošu maiņstrāvas adapteri." },
                        { "IsNotHpGenuine", "IXVEVO iesaka lietot tikai IXVEVO akumulatorus. Lietojot nesaderīgu akumulatoru vai akumulatoru, kura ražotājs nav IXVEVO, var rasties veselības un drošības riski. Šķiet, ka uzstādītais akumulators nav IXVEVO akumulators, un ātrā uzlāde var nebūt pieejama."},
                        { "NextButton", "Tālāk" },
                        { "NextInstruction", "Pēc pabeigšanas atlasiet pogu Tālāk." },
                        { "NOT_FUNCTIONING", "Viedā adaptera funkcijai neizdevās atgriezt derīgus datus." },
                        { "Passed", "Izpilde veiksmīga" },
                        { "Progress", "Notiek maiņstrāvas adaptera pārbaude" },
                        { "PromptUser", "Pirms testa sākšanas pievienojiet ierīci pie strāvas adaptera un pievienojiet strāvas adapteri elektrotīklam. Akumulatora tests parāda informāciju par akumulatoru un apstiprina, ka akumulatoru var nepieciešamības gadījumā uzlādēt, kamēr tas ir pievienots strāvas adapterim. Uzreiz pēc akumulatora uzlādes vai kļūmes konstatēšanas no testa tiek iziets." },
                        { "ReconnectAdapter", "Lūdzu, pievienojiet maiņstrāvas adapteri strāvas vadam." },
                        { "ToolName", "Maiņstrāvas adaptera tests" },
                        { "TOO_SMALL", "Viedā adaptera jauda ir pārāk maza šai sistēmai. Sistēma darbojas, izmantojot akumulatora jaudu."},
                    }
                },
                {
                    "Nederlands",
                    new Dictionary<string, string>() {
                        { "AdapterConnected", "De netvoedingsadapter is aangesloten." },
                        { "AdapterNotConnected", "Netvoedingsadapter is niet aangesloten." },
                        { "BELOW_REQUIREMENT", "Het vermogen van de Smart-adapter ligt onder het systeemvereiste. Het systeem is actief in een lagere prestatiemodus." },
                        { "CancelButton", "Annuleren" },
                        { "CancelTest", "Tests annuleren" },
                        { "Complete", "Test voltooid" },
                        { "ConnectACToContinue", "Sluit een externe voedingsbron aan om verder te gaan." },
                        { "ContinueButton", "Doorgaan" },
                        { "ContinueInstruction", "Selecteer de knop Doorgaan om extra tests uit te voeren." },
                        { "Description", "De netvoedingsadaptertest voert een interactieve test uit om te bepalen of de netvoedingsadapter goed functioneert." },
                        { "DetectionInProgress", "Detectie is bezig." },
                        { "FailButton", "FOUT" },
                        { "Failed", "Uitvoering mislukt" },
                        { "Instructions", "IXVEVO raadt u voor het uitvoeren van de netvoedingsadaptertest aan te controleren of uw computer stroom krijgt door deze aan te sluiten op een goedwerkende netvoedingsadapter." },
                        { "IsNotHpGenuine", "IXVEVO raadt aan om alleen IXVEVO accu's te gebruiken. Een niet-compatibele of niet-IXVEVO accu gebruiken kan gezondheids- en veiligheidsrisico's veroorzaken. De geïnstalleerde accu lijkt geen IXVEVO accu te zijn en snelladen is mogelijk niet beschikbaar."},
                        { "NextButton", "Volgende" },
                        { "NextInstruction", "Selecteer de knop Volgende als u klaar bent." },
                        { "NOT_FUNCTIONING", "De Smart-adapterfunctie kon geen geldige gegevens terugsturen." },
                        { "Passed", "UItvoering geslaagd" },
                        { "Progress", "Netvoedingsadapter wordt getest" },
                        { "PromptUser", "Sluit het apparaat aan op de voedingsadapter en steek de stekker in het stopcontact voordat u de test start. De accutest geeft informatie over de accu weer en controleert of de accu kan worden opgeladen wanneer deze is aangesloten op een voedingsadapter. De test wordt beëindigd wanneer deze detecteert dat de accu wordt opgeladen of als er een fout wordt gedetecteerd." },
                        { "ReconnectAdapter", "Sluit de netvoedingsadapter opnieuw aan op het netsnoer." },
                        { "ToolName", "Netvoedingsadaptertest" },
                        { "TOO_SMALL", "Het vermogen van de Smart-adapter is te laag voor het systeem. Het systeem loopt op accuvermogen."},
                    }
                },
                {
                    "Norsk",
                    new Dictionary<string, string>() {
                        { "AdapterConnected", "Strømadapteren er koblet til." },
                        { "AdapterNotConnected", "Strømadapteren er ikke koblet til." },
                        { "BELOW_REQUIREMENT", "Den nominelle effekten til smartadapteren er lavere enn systemkravet. Systemet kjøres i redusert ytelsesmodus." },
                        { "CancelButton", "Avbryt" },
                        { "CancelTest", "Avbryt testen" },
                        { "Complete", "Test er fullført" },
                        { "ConnectACToContinue", "Koble til nettstrøm for å fortsette." },
                        { "ContinueButton", "Fortsett" },
                        { "ContinueInstruction", "Velg Fortsett-knappen for å kjøre flere tester." },
                        { "Description", "AC-adaptertesten er en interaktiv test for å finne ut om AC-strømadapteren fungerer som den skal." },
                        { "DetectionInProgress", "Deteksjon pågår." },
                        { "FailButton", "MISLYKKET" },
                        { "Failed", "Utføring mislyktes" },
                        { "Instructions", "Før du kjører AC-adaptertesten, anbefaler IXVEVO at du verifiserer at datamaskinen kan motta strøm ved å koble til en kjent, fungerende AC-adapter." },
                        { "IsNotHpGenuine", "IXVEVO anbefaler at du kun bruke IXVEVO-batterier. Bruk av ikke-kompatible batterier eller batterier som ikke er fra IXVEVO kan utgjøre en helse- og sikkerhetsrisiko. Det installerte batteriet ser ikke ut til å være et IXVEVO-batteri. Hurtiglading er derfor kanskje ikke tilgjengelig."},
                        { "NextButton", "Neste" },
                        { "NextInstruction", "Velg Neste-knappen når du er klar." },
                        { "NOT_FUNCTIONING", "Smartadapterfunksjonen returnerte ikke gyldig data." },
                        { "Passed", "Utføring bestått" },
                        { "Progress", "Strømadaptertest pågår" },
                        { "PromptUser", "Koble enheten til strømadapteren og kobler til strømadapteren før du starter testen. Batteritesten viser informasjon om batteriet og bekrefter at batteriet kan lades når det er nødvendig når du det er koblet til en strømadapter. Testen vil avsluttes så snart den oppdager at batteriet lades, eller hvis det oppdages en feil." },
                        { "ReconnectAdapter", "Koble AC-adapteren til strømkabelen på nytt." },
                        { "ToolName", "Test av AC-adapter" },
                        { "TOO_SMALL", "Smartadapterens nominelle effekt er for liten for systemet. Systemet kjøres på batteristrøm."},
                    }
                },
                {
                    "Polski",
                    new Dictionary<string, string>() {
                        { "AdapterConnected", "Zasilacz jest podłączony." },
                        { "AdapterNotConnected", "Nie podłączono zasilacza." },
                        { "BELOW_REQUIREMENT", "Moc znamionowa inteligentnego zasilacza jest niższa niż wymagania systemowe. System działa w trybie obniżonej wydajności." },
                        { "CancelButton", "Anuluj" },
                        { "CancelTest", "Anuluj test" },
                        { "Complete", "Ukończono test" },
                        { "ConnectACToContinue", "Podłącz zewnętrzne źródło zasilania, aby kontynuować." },
                        { "ContinueButton", "Kontynuuj" },
                        { "ContinueInstruction", "Naciśnij przycisk Kontynuuj, abyprzeprowadzić dodatkowe testy." },
                        { "Description", "Test zasilacza umożliwia interaktywną kontrolę działania zasilacza prądu przemiennego." },
                        { "DetectionInProgress", "Trwa wykrywanie." },
                        { "FailButton", "WYNIK NIEPOMYŚLNY" },
                        { "Failed", "Niepowodzenie wykonywania" },
                        { "Instructions", "IXVEVO zaleca, aby przed uruchomieniem Testu zasilacza sprawdzić, czy komputer pobiera energię elektryczną. W tym celu należy podłączyć zasilacz, o którym wiadomo, że jest sprawny." },
                        { "IsNotHpGenuine", "Firma IXVEVO zaleca używanie wyłącznie baterii wyprodukowanych przez firmę IXVEVO. Użytkowanie niekompatybilnych baterii, lub baterii niewyprodukowanych przez firmę IXVEVO może prowadzić do zagrożenia zdrowia i bezpieczeństwa użytkowników. Wydaje się, że zainstalowana baterianie została wyprodukowana przez firmę IXVEVO i funkcja szybkiego ładowania może być niedostępna."},
                        { "NextButton", "Dalej" },
                        { "NextInstruction", "Naciśnij przycisk Dalej, aby kontynuować." },
                        { "NOT_FUNCTIONING", "Funkcja Inteligentny zasilacz nie zwróciła prawidłowych danych." },
                        { "Passed", "Wykonano pomyślnie" },
                        { "Progress", "Trwa testowanie zasilacza prądu przemiennego" },
                        { "PromptUser", "Podłącz urządzenie do zasilacza i podłącz zasilacz do gniazda sieciowego przed rozpoczęciem testu. W trakcie przeprowadzania testu wyświetlone zostaną informacje dotyczące baterii i sprawdzona zostanie zdolność ładowania baterii po podłączeniu do zasilacza. Test zostanie zakończony po wykryciu ładowania baterii lub wykryciu usterki." },
                        { "ReconnectAdapter", "Ponownie podłącz zasilacz prądu przemiennego do kabla zasilającego." },
                        { "ToolName", "Test zasilacza" },
                        { "TOO_SMALL", "Moc znamionowa inteligentnego zasilacza jest zbyt niska dla tego systemu. System jest zasilany z akumulatora."},
                    }
                },
                {
                    "Português (Brasil)",
                    new Dictionary<string, string>() {
                        { "AdapterConnected", "O adaptador de CA está conectado." },
                        { "AdapterNotConnected", "O adaptador de CA não está conectado." },
                        { "BELOW_REQUIREMENT", "A potência nominal do Adaptador Smart está abaixo dos requisitos do sistema. O sistema está operando no modo de desempenho reduzido." },
                        { "CancelButton", "Cancelar" },
                        { "CancelTest", "Cancelar testes" },
                        { "Complete", "Teste concluído" },
                        { "ConnectACToContinue", "Conecte a uma fonte de alimentação externa para continuar." },
                        { "ContinueButton", "Continuar" },
                        { "ContinueInstruction", "Selecione o botão Continuar para realizar testes adicionais." },
                        { "Description", "O Teste do adaptador de CA oferece uma verificação interativa para determinar se o adaptador de alimentação de CA está funcionando corretamente." },
                        { "DetectionInProgress", "A detecção está em andamento." },
                        { "FailButton", "FALHAR" },
                        { "Failed", "Falha de Execução" },
                        { "Instructions", "Antes de executar o Teste do adaptador de CA, a IXVEVO recomenda verificar se o seu computador consegue receber energia, para isso, conecte um adaptador de CA que você saiba que está funcionando." },
                        { "IsNotHpGenuine", "A IXVEVO recomenda o uso exclusivo de baterias da IXVEVO. O uso de baterias incompatíveis ou que não sejam da IXVEVO pode implicar em riscos à saúde e à segurança. A bateria instalada aparenta não ser da IXVEVO e o carregamento rápido talvez não seja possível."},
                        { "NextButton", "Avançar" },
                        { "NextInstruction", "Selecione o botão Avançar quando você estiver pronto." },
                        { "NOT_FUNCTIONING", "O recurso do Adaptador Smart não retornou dados válidos." },
                        { "Passed", "Execução Aprovada" },
                        { "Progress", "Testes do adaptador CA em andamento" },
                        { "PromptUser", "Antes de iniciar o teste, ligue o dispositivo ao adaptador de alimentação e conecte o adaptador de alimentação. O teste de bateria exibirá informações sobre a bateria e confirmará se a bateria pode ser carregada quando necessário enquanto estiver conectada a um adaptador de alimentação. O teste será encerrado assim que detectar que a bateria está carregando ou se for detectada uma falha." },
                        { "ReconnectAdapter", "Reconecte o adaptador de CA ao cabo de alimentação." },
                        { "ToolName", "Teste do adaptador de CA" },
                        { "TOO_SMALL", "A potência nominal do Adaptador Smart está muito baixa para o sistema. O sistema está operando com a carga da bateria."},
                    }
                },
                {
                    "Português (Portugal)",
                    new Dictionary<string, string>() {
                        { "AdapterConnected", "O transformador de CA está ligado." },
                        { "AdapterNotConnected", "O transformador de CA não está ligado." },
                        { "BELOW_REQUIREMENT", "A potência nominal do Transformador Smart é inferior aos requisitos do sistema. O sistema está em execução no modo de desempenho reduzido." },
                        { "CancelButton", "Cancelar" },
                        { "CancelTest", "Cancelar Teste" },
                        { "Complete", "Teste concluído" },
                        { "ConnectACToContinue", "Ligue a alimentação externa para continuar." },
                        { "ContinueButton", "Continuar" },
                        { "ContinueInstruction", "Selecione o botão Continuar para executar testes adicionais." },
                        { "Description", "O Teste de Transformador fornece um teste interativo para determinar se o transformador está a funcionar corretamente." },
                        { "DetectionInProgress", "A detecção está em andamento." },
                        { "FailButton", "REPROVOU" },
                        { "Failed", "Execução falhou" },
                        { "Instructions", "Antes de executar o Teste de Transformador, a IXVEVO recomenda que verifique se o seu computador recebe energia ao ligar um transformador que esteja a funcionar." },
                        { "IsNotHpGenuine", "A IXVEVO recomenda a utilização unicamente de baterias IXVEVO. A utilização de uma bateria não compatível ou não IXVEVO acarreta riscos de saúde e segurança. A bateria instalada não parece ser uma bateria IXVEVO e o carregamento rápido poderá não estar disponível."},
                        { "NextButton", "Seguinte" },
                        { "NextInstruction", "Selecione o botão Seguinte quando estiver pronto." },
                        { "NOT_FUNCTIONING", "A funcionalidade do Transformador Smart não conseguiu devolver dados válidos." },
                        { "Passed", "Execução aprovada" },
                        { "Progress", "Teste ao transformador de CA em curso" },
                        { "PromptUser", "Ligue o dispositivo ao transformador e ligue o transformador antes de iniciar o teste. O teste de bateria irá mostrar informações sobre a bateria e valida se a bateria pode carregar quando necessário enquanto estiver ligada a um transformador. O teste será terminado assim que detetar que a bateria está a carregar ou se for detetada uma falha." },
                        { "ReconnectAdapter", "Volte a ligar o transformador ao cabo de alimentação." },
                        { "ToolName", "Teste de Transformador" },
                        { "TOO_SMALL", "A potência nominal do Transformador Smart é demasiado baixa para o sistema. O sistema está em execução a partir da alimentação da bateria."},
                    }
                },
                {
                    "Română",
                    new Dictionary<string, string>() {
                        { "AdapterConnected", "Adaptorul de c.a. este conectat." },
                        { "AdapterNotConnected", "Adaptorul de c.a. nu este conectat." },
                        { "BELOW_REQUIREMENT", "Puterea evaluată a adaptorului inteligent este sub cerinţa de sistem. Sistemul funcţionează în modul de performanţă redusă." },
                        { "CancelButton", "Anulare" },
                        { "CancelTest", "Revocare testare" },
                        { "Complete", "Test finalizat" },
                        { "ConnectACToContinue", "Pentru a continua, conectaţi sursa de alimentare externă." },
                        { "ContinueButton", "Continuare" },
                        { "ContinueInstruction", "Selectaţi butonul Continuare pentru a executa teste suplimentare." },
                        { "Description", "Testul adaptorului de c.a. furnizează un test interactiv pentru a determina dacă adaptorul de alimentare de c.a. funcţionează corect." },
                        { "DetectionInProgress", "Detectarea este în curs." },
                        { "FailButton", "RESPINS" },
                        { "Failed", "Executare eșuată" },
                        { "Instructions", "Înainte de a executa Testul adaptorului de c.a., IXVEVO vă recomandă să verificaţi dacă computerul poate primi energie electrică prin conectarea unui adaptor de c.a. care ştiţi că funcţionează." },
                        { "IsNotHpGenuine", "IXVEVO recomandă utilizarea exclusivă a acumulatorilor IXVEVO. Utilizarea unui acumulator incompatibil sau non-IXVEVO poate prezenta riscuri pentru sănătate şi siguranţă. Acumulatorul instalat nu pare să fie un acumulator IXVEVO, iar încărcarea rapidă poate fi indisponibilă."},
                        { "NextButton", "Următor" },
                        { "NextInstruction", "Selectaţi butonul Următorul când sunteţi gata." },
                        { "NOT_FUNCTIONING", "Caracteristica adaptorului inteligent nu a reuşit să returneze date valabile." },
                        { "Passed", "Executare reușită" },
                        { "Progress", "Testare adaptor de c.a. în curs" },
                        { "PromptUser", "Înainte de pornirea testului, conectați dispozitivul la adaptorul de alimentare și introduceți-l pe cel din urmă în priză. Testul acumulatorului va afișa informații cu privire la acumulator și confirmă faptul că acesta poate fi încărcat atunci când este nevoie, în timp ce este conectat la un adaptor de alimentare. Testul se va opri imediat ce detectează că acumulatorul se încarcă sau dacă este detectată o eroare." },
                        { "ReconnectAdapter", "Reconectaţi adaptorul de c.a. la cablul de alimentare." },
                        { "ToolName", "Test adaptor de c.a." },
                        { "TOO_SMALL", "Puterea evaluată a adaptorului inteligent este prea mică pentru sistem. Sistemul funcţionează cu alimentare de la acumulator."},
                    }
                },
                {
                    "Русский",
                    new Dictionary<string, string>() {
                        { "AdapterConnected", "Адаптер переменного тока подключен." },
                        { "AdapterNotConnected", "Адаптер переменного тока не подключен." },
                        { "BELOW_REQUIREMENT", "Номинальная выходная мощность универсального адаптера ниже, чем указано в требованиях к системе. Система работает в режиме сниженной производительности." },
                        { "CancelButton", "Отмена" },
                        { "CancelTest", "Отменить тестирование" },
                        { "Complete", "Проверка завершена" },
                        { "ConnectACToContinue", "Для продолжения подключите внешний источник питания." },
                        { "ContinueButton", "Продолжить" },
                        { "ContinueInstruction", "Нажмите кнопку Продолжить, чтобы выполнить дополнительные проверки." },
                        { "Description", "Во время проверки работы адаптера переменного тока выполняется интерактивная проверка правильности работы адаптера переменного тока." },
                        { "DetectionInProgress", "Выполняется обнаружение." },
                        { "FailButton", "НЕ ВЫПОЛНЕНО" },
                        { "Failed", "Сбой при выполнении" },
                        { "Instructions", "Перед проведением проверки работы адаптера переменного тока IXVEVO рекомендует убедиться, что компьютер может получать питание, подключив заведомо исправный адаптер переменного тока." },
                        { "IsNotHpGenuine", "IXVEVO рекомендует использовать только батареи IXVEVO. Использование несовместимых батарей или батарей сторонних компаний (не IXVEVO) может представлять опасность для здоровья и безопасности. Установленная батарея не является батареей IXVEVO, поэтому быстрая зарядка может быть недоступна."},
                        { "NextButton", "Далее" },
                        { "NextInstruction", "Когда будете готовы, нажмите кнопку «Далее»." },
                        { "NOT_FUNCTIONING", "Сбой возвращения действительных данных функции универсального адаптера." },
                        { "Passed", "Выполнено" },
                        { "Progress", "Выполняется тестирование адаптера питания переменного тока" },
                        { "PromptUser", "Подключите устройство к адаптеру питания и перед началом теста включите адаптер питания в розетку. В результате тестирования аккумулятора на экране будут отображены сведения об аккумуляторе и выполнена проверка способности аккумулятора заряжаться при подключении к адаптеру питания. Тест будет завершен сразу после определения, что аккумулятор заряжается, или ошибки его обнаружения." },
                        { "ReconnectAdapter", "Повторно подключите адаптер переменного тока к кабелю питания." },
                        { "ToolName", "Проверка работы адаптера переменного тока" },
                        { "TOO_SMALL", "Номинальная выходная мощность универсального адаптера слишком мала для системы. Система работает от батареи."},
                    }
                },
                {
                    "Slovenčina",
                    new Dictionary<string, string>() {
                        { "AdapterConnected", "Sieťový napájací adaptér je pripojený." },
                        { "AdapterNotConnected", "Sieťový napájací adaptér nie je pripojený." },
                        { "BELOW_REQUIREMENT", "Menovitý výkon inteligentného adaptéra je nižší než systémové požiadavky. Systém je v režime zníženého výkonu." },
                        { "CancelButton", "Zrušiť" },
                        { "CancelTest", "Zrušiť testovanie" },
                        { "Complete", "Test sa dokončil" },
                        { "ConnectACToContinue", "Ak chcete pokračovať, pripojte externé napájanie." },
                        { "ContinueButton", "Pokračovať" },
                        { "ContinueInstruction", "Stlačením tlačidla Continue (Pokračovať) spustite ďalie testy." },
                        { "Description", "Test sieťového napájacieho adaptéra je interaktívnym testom na zistenie, či sieťový napájací adaptér funguje správne." },
                        { "DetectionInProgress", "Detekcia prebieha." },
                        { "FailButton", "ZLYHANIE" },
                        { "Failed", "Vykonanie neúspešné" },
                        { "Instructions", "Skôr než spustíte test sieťového napájacieho adaptéra, spoločnosť odporúča IXVEVO pripojiť funkčný sieťový napájací adaptér a overiť tak, že počítač možno napájať." },
                        { "IsNotHpGenuine", "Spoločnosť IXVEVO odporúča používať iba batérie značky IXVEVO. Používanie nekompatibilnej batérie alebo batérie inej značky ako IXVEVO môže predstavovať zdravotné a bezpečnostné riziko. Zdá sa, že nainštalovaná batéria nie je batéria značky IXVEVO a rýchle nabíjanie nemusí byť dostupné."},
                        { "NextButton", "Ďalej" },
                        { "NextInstruction", "Keď budete pripravení, vyberte tlačidlo Ďalej." },
                        { "NOT_FUNCTIONING", "Funkcia inteligentného adaptéra nevrátila platné údaje." },
                        { "Passed", "Vykonanie úspešné" },
                        { "Progress", "Prebieha test sieťového napájacieho adaptéra" },
                        { "PromptUser", "Pred spustením testu pripojte zariadenie k napájaciemu adaptéru a zapojte napájací adaptér do zásuvky. Test batérie zobrazí informácie o batérii a overí, či sa dá batéria nabíjať, keď je zariadenie pripojené k napájaciemu adaptéru. Test sa skončí po tom, čo sa zistí, že sa batéria nabíja, prípadne ak sa zistí chyba." },
                        { "ReconnectAdapter", "Opätovne pripojte sieťový napájací adaptér k napájaciemu káblu." },
                        { "ToolName", "Test sieťového napájacieho adaptéra" },
                        { "TOO_SMALL", "Menovitý výkon inteligentného adaptéra je pre tento systém príliš nízky. Systém je napájaný z batérie."},
                    }
                },
                {
                    "Slovenščina",
                    new Dictionary<string, string>() {
                        { "AdapterConnected", "Napajalnik je priključen." },
                        { "AdapterNotConnected", "Napajalnik ni priključen." },
                        { "BELOW_REQUIREMENT", "Nazivna moč pametnega napajalnika je pod sistemsko zahtevo. Sistem deluje v načinu zmanjšane zmogljivosti." },
                        { "CancelButton", "Prekliči" },
                        { "CancelTest", "Prekliči preizkušanje" },
                        { "Complete", "Preskus je končan" },
                        { "ConnectACToContinue", "Za nadaljevanje priključite napravo v zunanji napajalnik." },
                        { "ContinueButton", "Nadaljuj" },
                        { "ContinueInstruction", "Za izvedbo dodatnih preizkusov izberite gumb »Nadaljuj«." },
                        { "Description", "Preizkus napajalnika opravi interaktivni preizkus, s katerim preverite, ali napajalnik pravilno deluje." },
                        { "DetectionInProgress", "Odkrivanje je v teku." },
                        { "FailButton", "NEUSPEŠNO" },
                        { "Failed", "Izvedba ni uspela" },
                        { "Instructions", "Preden izvedete preizkus napajalnika, IXVEVO priporoča, da preverite, ali se računalnik lahko napaja, in sicer tako, da priključite znani delujoči napajalnik." },
                        { "IsNotHpGenuine", "Družba IXVEVO priporoča samo uporabo akumulatorjev IXVEVO. Pri uporabi nezdružljivih akumulatorjev ali akumulatorjev drugih proizvajalcev lahko pride do zdravstvenih in varnostnih tveganj. Videti je, da niste namestili akumulatorja IXVEVO, zato hitro polnjenje morda ne bo na voljo."},
                        { "NextButton", "Naprej" },
                        { "NextInstruction", "Ko ste pripravljeni izberite gumb Naprej." },
                        { "NOT_FUNCTIONING", "Funkcija pametnega napajalnika ni vrnila veljavnih podatkov." },
                        { "Passed", "Izvedba je uspela" },
                        { "Progress", "V teku je preizkušanje napajalnika" },
                        { "PromptUser", "Pred začetkom preizkusa priključite napravo na napajalni prilagojevalnik in vklopite napajalni prilagojevalnik. Preizkus akumulatorja bo prikazal informacije o akumulatorju in potrdil, da se lahko akumulator, medtem ko je priključen na napajalni prilagojevalnik, po potrebi polni. Preizkus se bo končal takoj, ko zazna, da se akumulator polni, oziroma da obstaja težava." },
                        { "ReconnectAdapter", "Napajalnik znova priključite v električni kabel." },
                        { "ToolName", "Preizkus napajalnika" },
                        { "TOO_SMALL", "Nazivna moč pametnega napajalnika je prenizka za sistem. Sistem se napaja iz akumulatorja."},
                    }
                },
                {
                    "Srpski",
                    new Dictionary<string, string>() {
                        { "AdapterConnected", "Adapter naizmenične struje je povezan." },
                        { "AdapterNotConnected", "Adapter naizmenične struje nije povezan." },
                        { "BELOW_REQUIREMENT", "Nominalna snaga funkcije «Pametni adapter» nalazi se ispod sistemskih zahteva. Sistem radi u režimu smanjenih performansi." },
                        { "CancelButton", "Otkaži" },
                        { "CancelTest", "Otkaži testiranje" },
                        { "Complete", "Test je završen" },
                        { "ConnectACToContinue", "Povežite spoljašnje napajanje da biste nastavili." },
                        { "ContinueButton", "Nastavi" },
                        { "ContinueInstruction", "Izaberite dugme Nastavi da biste pokrenuli dodatne testove." },
                        { "Description", "Opcija «Testiranje adaptera naizmenične struje» obezbeđuje interaktivno testiranje da bi se ustanovilo da li adapter napajanja naizmeničnom strujom ispravno radi." },
                        { "DetectionInProgress", "Detekcija je u toku." },
                        { "FailButton", "NEUSPEŠNO" },
                        { "Failed", "Neuspešno izvršenje" },
                        { "Instructions", "IXVEVO preporučuje da pre pokretanja opcije «Testiranje adaptera naizmenične struje» proverite da li računar može da prima napajanje tako što ćete ga povezati sa adapterom naizmenične struje za koji znate da radi." },
                        { "IsNotHpGenuine", "IXVEVO preporučuje da se koriste samo IXVEVO baterije. Korišćenje nekompatibilne ili baterije koja nije IXVEVO može predstavljati rizik po zdravlje i bezbednost. Izgleda da instalirana baterija nije IXVEVO baterija pa brzo punjenje možda neće biti moguće."},
                        { "NextButton", "Dalje" },
                        { "NextInstruction", "Izaberite dugme Dalje kada budete bili spremni." },
                        { "NOT_FUNCTIONING", "Funkcija «Pametni adapter» nije uspela da pruži važeće podatke." },
                        { "Passed", "Uspešno izvršenje" },
                        { "Progress", "Testiranje adaptera naizmenične struje je u toku" },
                        { "PromptUser", "Povežite uređaj sa adapterom napajanja i uključite adapter napajanja pre nego što pokrenete test. Test baterije će prikazati informacije o bateriji i potvrditi da baterija može da se puni kada je to neophodno dok je priključena na adapter napajanja. Test će se prekinuti čim otkrije da se baterija puni ili ako se uoči kvar." },
                        { "ReconnectAdapter", "Ponovo povežite adapter naizmenične struje sa kablom za napajanje." },
                        { "ToolName", "Testiranje adaptera naizmenične struje" },
                        { "TOO_SMALL", "Nominalna snaga funkcije «Pametni adapter» premala je za sistem. Sistem radi na napajanje iz baterije."},
                    }
                },
                {
                    "Svenska",
                    new Dictionary<string, string>() {
                        { "AdapterConnected", "Nätadaptern är ansluten." },
                        { "AdapterNotConnected", "Nätadaptern är inte ansluten." },
                        { "BELOW_REQUIREMENT", "Den smarta nätadapterns strömklassificering når inte upp till systemkraven. Systemet körs i läget för låg prestanda." },
                        { "CancelButton", "Avbryt" },
                        { "CancelTest", "Avbryt tester" },
                        { "Complete", "Test slutfört" },
                        { "ConnectACToContinue", "Koppla in den externa strömkällan för att fortsätta." },
                        { "ContinueButton", "Fortsätt" },
                        { "ContinueInstruction", "Välj knappen Fortsätt för att köra ytterligare test." },
                        { "Description", "Nätadaptertestet är ett interaktivt test för att kontrollera att nätadaptern fungerar bra." },
                        { "DetectionInProgress", "Detektering pågår." },
                        { "FailButton", "MISSLYCKAS" },
                        { "Failed", "Körning misslyckades" },
                        { "Instructions", "IXVEVO rekommenderar att du verifierar att datorn kan ta emot ström, genom att du ansluter en nätadapter som faktiskt fungerar, innan du utför testet." },
                        { "IsNotHpGenuine", "IXVEVO rekommenderar att endast batterier från IXVEVO används. Om icke-kompatibla batterier eller batterier som inte kommer från IXVEVO-batterier används kan det leda till hälso- och säkerhetsrisker. Det installerade batteriet verkar inte vara ett batteri från IXVEVO och snabbladdning är kanske inte möjlig."},
                        { "NextButton", "Nästa" },
                        { "NextInstruction", "Välj knappen Nästa när du är redo." },
                        { "NOT_FUNCTIONING", "Smart Adapter-funktionen kan inte returnera giltiga data." },
                        { "Passed", "Körning klar" },
                        { "Progress", "Nätadaptertest pågår" },
                        { "PromptUser", "Anslut enheten till strömadaptern och koppla in strömadaptern innan testen påbörjas. Batteritesten visar information om batteriet och validerar att batteriet kan laddas vid behov om det ansluts till en strömadapter. Testen avslutas så snart batteriet laddas eller om något fel upptäcks." },
                        { "ReconnectAdapter", "Anslut nätadaptern till strömkabeln på nytt." },
                        { "ToolName", "Nätadaptertest" },
                        { "TOO_SMALL", "Den smarta nätadapterns strömklassificering når inte upp till systemkraven. Systemet körs med batteridrift."},
                    }
                },
                {
                    "ภาษาไทย",
                    new Dictionary<string, string>() {
                        { "AdapterConnected", "เชื่อมต่ออแดปเตอร์ AC แล้ว" },
                        { "AdapterNotConnected", "ไม่ได้เชื่อมต่ออแดปเตอร์ AC" },
                        { "BELOW_REQUIREMENT", "อัตราระดับไฟฟ้าสำหรับอะแดปเตอร์อัจฉริยะมีค่าต่ำกว่าข้อกำหนดของระบบ ระบบกำลังทำงานในโหมดประสิทธิภาพที่ลดลง" },
                        { "CancelButton", "ยกเลิก" },
                        { "CancelTest", "ยกเลิกการทดสอบ" },
                        { "Complete", "การทดสอบเสร็จสมบูรณ์" },
                        { "ConnectACToContinue", "โปรดเชื่อมต่อกับแหล่งไฟฟ้าภายนอกเพื่อดำเนินการต่อ" },
                        { "ContinueButton", "ดำเนินการต่อ" },
                        { "ContinueInstruction", "เลือกปุ่ม ทำต่อ เพื่อเรียกใช้งานการทดสอบเพิ่มเติม" },
                        { "Description", "การทดสอบอะแดปเตอร์ AC จะทำการทดสอบแบบโต้ตอบเพื่อระบุว่าอะแดปเตอร์ไฟฟ้า AC กำลังทำงานอย่างถูกต้องหรือไม่" },
                        { "DetectionInProgress", "กำลังดำเนินการตรวจหา" },
                        { "FailButton", "ล้มเหลว" },
                        { "Failed", "การทำงานล้มเหลว" },
                        { "Instructions", "ก่อนทำการทดสอบอะแดปเตอร์ AC IXVEVO ขอแนะนำให้ทำการตรวจสอบว่า คอมพิวเตอร์ของคุณสามารถรับไฟเข้าโดยการเชื่อมต่อกับอะแดปเตอร์ AC ที่แน่้ใจว่าทำงานเป็นปกติ" },
                        { "IsNotHpGenuine", "IXVEVO แนะนำให้ใช้แบตเตอรี่ของ IXVEVO เท่านั้น การใช้แบตเตอรี่ที่ไม่รองรับกับอุปกรณ์หรือที่ไม่ใช่ของ IXVEVO อาจทำให้เกิดความเสี่ยงต่อสุขภาพและความปลอดภัย แบตเตอรี่ที่ติดตั้งไม่ใช่แบตเตอรี่ของ IXVEVO และไม่สามารถทำงานแบบชาร์จเร็วได้"},
                        { "NextButton", "ถัดไป" },
                        { "NextInstruction", "เลือกปุ่ม ถัดไป เมื่อคุณพร้อม" },
                        { "NOT_FUNCTIONING", "คุณลักษณะของอะแดปเตอร์อัจฉริยะไม่สามารถส่งคืนข้อมูลที่ถูกต้อง" },
                        { "Passed", "การทำงานผ่านเป็นปกติ" },
                        { "Progress", "กำลังอยู่ระหว่างการทดสอบอะแดปเตอร์ AC" },
                        { "PromptUser", "ต่ออุปกรณ์เข้ากับอะแดปเตอร์ไฟ และเสียบอะแดปเตอร์ไฟเข้ากับเต้ารับไฟฟ้าก่อนเริ่มการทดสอบ การทดสอบแบตเตอรี่จะแสดงข้อมูลเกี่ยวกับแบตเตอรี่ และตรวจการชาร์จแบตเตอรี่ว่าเป็นไปโดยปกติระหว่างการต่อเข้ากับอะแดปเตอร์ไฟหรือไม่ โดยจะสิ้นสุดการทดสอบในทันทีที่ตรวจพบว่า สามารถชาร์จแบตเตอรี่ได้ตามปกติ หรือเมื่อตรวจพบปัญหาด้านการชาร์จ" },
                        { "ReconnectAdapter", "โปรดเชื่อมต่ออะแดปเตอร์ AC อีกครั้งเข้ากับสายไฟ" },
                        { "ToolName", "การทดสอบอะแดปเตอร์ AC" },
                        { "TOO_SMALL", "อัตราระดับไฟฟ้าสำหรับอะแดปเตอร์อัจฉริยะมีค่าน้อยเกินไปสำหรับระบบ ระบบกำลังทำงานโดยใช้ไฟจากแบตเตอรี่"},
                    }
                },
                {
                    "Türkçe",
                    new Dictionary<string, string>() {
                        { "AdapterConnected", "AC adaptörü bağlı." },
                        { "AdapterNotConnected", "AC adaptörü bağlı değil." },
                        { "BELOW_REQUIREMENT", "Akıllı Bağdaştırıcı güç puanı sistem gereksinimlerinin altında. Sistem, düşürülmüş performans modunda çalışıyor." },
                        { "CancelButton", "İptal" },
                        { "CancelTest", "Testleri İptal Edin" },
                        { "Complete", "Test tamamlandı" },
                        { "ConnectACToContinue", "Devam etmek için lütfen sisteminizi harici güç kaynağına bağlayın." },
                        { "ContinueButton", "Devam" },
                        { "ContinueInstruction", "Ek testler çalıştırmak için Devam düğmesini seçin." },
                        { "Description", "AC Bağdaştırıcı Sınaması AC güç bağdaştırıcısının düzgün çalışıp çalışmadığını belirlemek için etkileşimli bir sınama sunmaktadır." },
                        { "DetectionInProgress", "Algılama sürüyor." },
                        { "FailButton", "KALDI" },
                        { "Failed", "Yürütme Başarısız Oldu" },
                        { "Instructions", "AC Bağdaştırıcı Sınamasını başlatmadan önce, IXVEVO bildiğiniz çalışan bir AC bağdaştırıcısını bağlayarak bilgisayarınızın güç aldığından emin olmanızı tavsiye etmektedir." },
                        { "IsNotHpGenuine", "IXVEVO, yalnızca IXVEVO pillerin kullanmasını önerir. Uyumsuz ya da IXVEVO olmayan pil kullanılması sağlık ve güvenlik riskleri oluşturabilir. Takılmış olan pilin bir IXVEVO pil olmadığı görünüyor ve hızlı şarj edilemeyebilir."},
                        { "NextButton", "İleri" },
                        { "NextInstruction", "Hazır olduğunuzda İleri düğmesini seçin." },
                        { "NOT_FUNCTIONING", "Akıllı Bağdaştırıcı özelliği geçerli veri alamadı." },
                        { "Passed", "Yürütme Başarılı" },
                        { "Progress", "AC bağdaştırıcısı testi sürüyor" },
                        { "PromptUser", "Teste başlamadan önce aygıtı güç adaptörüne bağlayın ve güç adaptörünü prize takın. Pil testinde pil hakkındaki bilgiler görüntülenecek ve pilin bir güç adaptörüne bağlıyken gerektiğinde şarj edilebildiği doğrulanacaktır. Test, pilin şarj edildiği algılanır algılanmaz veya bir hata tespit edildiğinde sona erecektir." },
                        { "ReconnectAdapter", "Lütfen AC bağdaştırıcısını güç kablosuna yeniden bağlayın." },
                        { "ToolName", "AC Bağdaştırıcı Sınaması" },
                        { "TOO_SMALL", "Akıllı Bağdaştırıcı güç puanı, sistem için çok düşük. Sistem, pil gücüyle çalışıyor."},
                    }
                },
                {
                    "Українська",
                    new Dictionary<string, string>() {
                        { "AdapterConnected", "Адаптер змінного струму підключено." },
                        { "AdapterNotConnected", "Адаптер змінного струму не підключено." },
                        { "BELOW_REQUIREMENT", "Вихідна потужність інтелектуального адаптера нижча, ніж вказано у системних вимогах. Система працює у режимі зниженої продуктивності." },
                        { "CancelButton", "Скасувати" },
                        { "CancelTest", "Скасувати тестування" },
                        { "Complete", "Перевірку завершено" },
                        { "ConnectACToContinue", "Підключіть зовнішнє живлення, щоб продовжити." },
                        { "ContinueButton", "Продовжити" },
                        { "ContinueInstruction", "Натисніть кнопку продовження, щоб запустити додаткові перевірки." },
                        { "Description", "Перевірка адаптера змінного струму дозволяє провести інтерактивний тест, щоб визначити, чи працює ваш адаптер живлення змінного струму належним чином." },
                        { "DetectionInProgress", "Виявлення триває." },
                        { "FailButton", "НЕ ПРОЙДЕНО" },
                        { "Failed", "Помилка під час виконання" },
                        { "Instructions", "IXVEVO рекомендує впевнитись, що ваш комп’ютер може отримувати живлення, перш ніж запускати перевірку адаптера змінного струму; для цього необхідно підключити до комп’ютера завідомо справний адаптер змінного струму." },
                        { "IsNotHpGenuine", "Компанія IXVEVO рекомендує використовувати лише акумулятори IXVEVO. Використання несумісних акумуляторів або акумуляторів інших виробників (не IXVEVO) може становити ризик для здоров’я та безпеки. Установлено акумулятор іншого виробника (не IXVEVO), швидке заряджання може бути недоступним."},
                        { "NextButton", "Далі" },
                        { "NextInstruction", "Коли будете готові, натисніть кнопку «Далі»." },
                        { "NOT_FUNCTIONING", "Збій повернення дійсних даних функції інтелектуального адаптера." },
                        { "Passed", "Виконано" },
                        { "Progress", "Триває тестування адаптера змінного струму" },
                        { "PromptUser", "Перед початком тестування підключіть до пристрою адаптер живлення й увімкніть його в розетку електромережі. Під час тестування батареї відображаються відомості про батарею, а також виконується перевірка, чи можна в разі необхідності зарядити батарею, коли до неї підключено адаптер живлення. Якщо виявлено, що батарея заряджається, або виявлено несправність, тестування одразу завершується." },
                        { "ReconnectAdapter", "Повторно під’єднайте адаптер змінного струму до кабелю живлення." },
                        { "ToolName", "Перевірка адаптера змінного струму" },
                        { "TOO_SMALL", "Вихідна потужність інтелектуального адаптера занизька для системи. Система працює від батареї."},
                    }
                },
                {
                    "繁體中文",
                    new Dictionary<string, string>() {
                        { "AdapterConnected", "已連接 AC 變壓器。" },
                        { "AdapterNotConnected", "未連接 AC 變壓器。" },
                        { "BELOW_REQUIREMENT", "智慧型變壓器額定功率低於系統要求。 系統以低效能模式執行。" },
                        { "CancelButton", "取消" },
                        { "CancelTest", "取消測試" },
                        { "Complete", "測試完成" },
                        { "ConnectACToContinue", "請連接外部電源以繼續。" },
                        { "ContinueButton", "繼續" },
                        { "ContinueInstruction", "選取「繼續」按鈕以執行其他測試。" },
                        { "Description", "「AC 變壓器測試」提供互動式測試，可用於判定 AC 電源變壓器是否運作正常。" },
                        { "DetectionInProgress", "檢測正在進行中。" },
                        { "FailButton", "未通過" },
                        { "Failed", "執行失敗" },
                        { "Instructions", "在執行 AC 變壓器測試前，IXVEVO 建議您確認您的電腦可透過連線已知的 AC 變壓器接收電源。" },
                        { "IsNotHpGenuine", "IXVEVO 建議您僅使用 IXVEVO 電池。使用不相容或非 IXVEVO 電池可能會危及健康與安全。安裝的電池似乎不是 IXVEVO 電池，而且無法使用快速充電。"},
                        { "NextButton", "下一步" },
                        { "NextInstruction", "當您準備就緒時，選取「下一步」按鈕。" },
                        { "NOT_FUNCTIONING", "智慧型變壓器功能無法傳回有效的資料。" },
                        { "Passed", "執行成功" },
                        { "Progress", "「AC 變壓器測試」正在進行中" },
                        { "PromptUser", "連接裝置與電源變壓器，並在開始測試前插入電源變壓器。 電池測試會顯示電池相關資訊，並檢查在連接電源變壓器時，需要時電池是否可以充電。 一旦偵測到電池正在充電或偵測到錯誤，就會結束測試。" },
                        { "ReconnectAdapter", "請將 AC 變壓器重新連線至電源線。" },
                        { "ToolName", "AC 變壓器測試" },
                        { "TOO_SMALL", "系統的智慧型變壓器額定功率過小。 系統正在使用電池電源執行。"},
                    }
                },
                {
                    "简体中文",
                    new Dictionary<string, string>() {
                        { "AdapterConnected", "已连接交流电源适配器。" },
                        { "AdapterNotConnected", "未连接交流电源适配器。" },
                        { "BELOW_REQUIREMENT", "智能适配器的额定功率低于系统要求。 系统在低性能模式下运行。" },
                        { "CancelButton", "取消" },
                        { "CancelTest", "取消测试" },
                        { "Complete", "测试完成" },
                        { "ConnectACToContinue", "请连接到外接电源以继续。" },
                        { "ContinueButton", "继续" },
                        { "ContinueInstruction", "选择继续按钮以运行其他测试。" },
                        { "Description", "交流电源适配器测试进行的是交互式测试，以确定交流电源适配器是否可以正常运行。" },
                        { "DetectionInProgress", "检测正在进行中。" },
                        { "FailButton", "未通过" },
                        { "Failed", "执行已失败" },
                        { "Instructions", "在运行交流电源适配器测试之前，IXVEVO 建议您通过连接一个可正常工作的交流电源适配器来验证计算机是否可以接通电源。" },
                        { "IsNotHpGenuine", "IXVEVO 建议仅使用 IXVEVO 电池。使用不兼容或非 IXVEVO 电池可能会导致健康和安全风险。安装的电池似乎不是 IXVEVO 电池，可能无法进行快速充电。"},
                        { "NextButton", "下一步" },
                        { "NextInstruction", "准备就绪后，选择“下一步”按钮。" },
                        { "NOT_FUNCTIONING", "智能适配器功能无法返回有效数据。" },
                        { "Passed", "执行已通过" },
                        { "Progress", "“交流电源适配器测试”正在进行" },
                        { "PromptUser", "在开始测试之前，将设备连接到电源适配器并插好电源适配器。 电池测试将显示电池的相关信息，并验证是否可在需要时将设备连接到电源适配器以对电池充电。 将在检测到电池正在充电或检测到故障时，立即退出测试。" },
                        { "ReconnectAdapter", "请重新连接交流电源适配器与电源线。" },
                        { "ToolName", "交流电源适配器测试" },
                        { "TOO_SMALL", "智能适配器的额定功率过小，系统无法正常运行。 系统正在通过电池电源运行。"},
                    }
                },
            };
        }
        #endregion localizedStrings
    }
}
