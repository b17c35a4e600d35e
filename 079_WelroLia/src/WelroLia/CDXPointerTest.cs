/*
 * Runs a test step that suspends until FinishTest or CancelTest is called, and supplies the step's
 * text in many languages. ExExecute starts each run with fresh result metadata and awaits
 * PauseExecution. FinishTest and CancelTest record the outcome on that metadata before calling
 * ContinueExecution, and ExExecute then wraps the metadata in a BoolTestResult. Text lives in the
 * nested LocalizedContent, which holds one string table per language value and picks the table
 * from its ILocalizeContext on every read. GetLocalizedString and GetInvariantString turn a key
 * into one of those reads by matching property names through reflection, against the current
 * language or a fixed fallback language.
 */
using WelroLia.Views;
using ToolFrameworkPackage;
using Microsoft.JSInterop;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using Str = Resources.LazyStringTable;

namespace WelroLia
{
    /// <summary>
    /// The class is not declared partial, so PauseExecution, ContinueExecution, FrameworkContext
    /// and Localize, which the code below uses but does not declare, come from the ThinCDXWrapper
    /// base. The static language helpers and the nested LocalizedContent do not depend on any
    /// instance state except through the Localized and Invariant properties.
    /// </summary>
    public class CDXPointerTest : ThinCDXWrapper<PointerTestView>
    {
        // ========================================
        // GUID AND METADATA
        // ========================================

        private readonly Guid id;
        /// <summary>
        /// Starts as a real object, so FinishTest or CancelTest never write to null, even before
        /// the first run. ExExecute replaces it at the start of each run, which discards any flag
        /// set before that run began.
        /// </summary>
        private CDXMetaData2 _resultMetadata = new CDXMetaData2();
        /// <summary>
        /// Returns whatever object the field holds at the moment of the read, not one fixed
        /// instance. After ExExecute swaps the field, every later reader sees the new run's object
        /// and its flags.
        /// </summary>
        protected override IResultMetaData ResultMetaData => _resultMetadata;

        /// <summary>
        /// The jsRuntimeTask goes straight to the base constructor. This class keeps only the id it
        /// derives from guids.
        /// </summary>
        public CDXPointerTest(IToolGuids guids, Task<IJSRuntime> jsRuntimeTask) : base(jsRuntimeTask)
        {
            // GetType() yields the runtime type, so a subclass of this class asks guids for a GUID
            // under its own type name rather than under CDXPointerTest. The lookup happens once,
            // here, and the readonly field keeps the value for the object's lifetime.
            id = guids.GetGuid(GetType().Name);
        }

        /// <summary>
        /// Returns the value fetched in the constructor without asking guids again.
        /// </summary>
        public override Guid Id => id;

        // ========================================
        // TEST EXECUTION LOGIC
        // ========================================

        public override async Task<ITestResult> ExExecute(
            TimeSpan duration,
            IFrameworkContext framework,
            string instance = "",
            string? commandLineArgs = null)
        {
            // A new metadata object per run keeps pass and cancel flags from an earlier run out of
            // this one. It also means a FinishTest or CancelTest that lands before this line
            // writes to the old object, and its flag does not reach this run's result.
            _resultMetadata = new CDXMetaData2();
            // Nothing after this line runs until the await completes. The result built next
            // therefore reflects whatever FinishTest or CancelTest wrote to _resultMetadata before
            // that point.
            await PauseExecution();
            // The property is read after the await, so it yields the metadata object created at
            // the top of this run together with any outcome flags recorded while the run was
            // paused.
            return new BoolTestResult(ResultMetaData);
        }

        /// <summary>
        /// Records a pass or fail verdict and then lets the paused run continue. The flag is
        /// written first so that it is already on the metadata when execution continues. Reversing
        /// the two lines would let execution continue before the verdict exists.
        /// </summary>
        public void FinishTest(bool isPassed)
        {
            // Only the pass flag changes here. IsCancelled keeps its current value on the same
            // metadata, so a CancelTest followed by FinishTest within one run leaves both flags
            // set.
            _resultMetadata.IsAcceptablePass = isPassed;
            // Must stay after the assignment above, for the ordering reason given on the method.
            ContinueExecution();
        }

        /// <summary>
        /// Marks the current run as cancelled, resumes it, and then cancels the framework context.
        /// The cancelled flag is on the metadata before execution continues, and the framework is
        /// told to cancel only after the run has been released.
        /// </summary>
        public void CancelTest()
        {
            // IsAcceptablePass is not touched, so a run where FinishTest(true) came first carries
            // both a pass flag and a cancel flag. Readers of the result have to decide which one
            // takes precedence.
            _resultMetadata.IsCancelled = true;
            // Placed before the framework call so the run is released even if
            // FrameworkContext.Cancel throws.
            ContinueExecution();
            // FrameworkContext is the inherited property. The framework parameter that ExExecute
            // received is not consulted here.
            FrameworkContext.Cancel();
        }

        // ========================================
        // LOCALIZATION INFRASTRUCTURE
        // ========================================

        // Language Support
        public static readonly Dictionary<string, KeyValuePair<string, string>> SupportedLanguages = new()
        {
            { Str.Text16(), new (Str.Text16(), Str.Text17()) },
            { Str.Text18(), new (Str.Text18(), Str.Text19()) },
            { Str.Text20(), new (Str.Text20(), Str.Text21()) },
            { Str.Text22(), new (Str.Text22(), Str.Text23()) },
            { Str.Text24(), new (Str.Text24(), Str.Text25()) },
            { Str.Text26(), new (Str.Text26(), Str.Text27()) },
            { Str.Text13(), new (Str.Text13(), Str.Text28()) },
            { Str.Text29(), new (Str.Text29(), Str.Text30()) },
            { Str.Text31(), new (Str.Text31(), Str.Text32()) },
            { Str.Text33(), new (Str.Text33(), Str.Text34()) },
            { Str.Text35(), new (Str.Text35(), Str.Text36()) },
            { Str.Text37(), new (Str.Text37(), Str.Text38()) },
            { Str.Text39(), new (Str.Text39(), Str.Text40()) },
            { Str.Text41(), new (Str.Text41(), Str.Text42()) },
            { Str.Text43(), new (Str.Text43(), Str.Text44()) },
            { Str.Text45(), new (Str.Text45(), Str.Text46()) },
            { Str.Text47(), new (Str.Text47(), Str.Text48()) },
            { Str.Text49(), new (Str.Text49(), Str.Text50()) },
            { Str.Text51(), new (Str.Text51(), Str.Text52()) },
            { Str.Text53(), new (Str.Text53(), Str.Text54()) },
            { Str.Text55(), new (Str.Text55(), Str.Text56()) },
            { Str.Text57(), new (Str.Text57(), Str.Text58()) },
            { Str.Text59(), new (Str.Text59(), Str.Text60()) },
            { Str.Text61(), new (Str.Text61(), Str.Text62()) },
            { Str.Text63(), new (Str.Text63(), Str.Text64()) },
            { Str.Text65(), new (Str.Text63(), Str.Text64()) },
            { Str.Text66(), new (Str.Text63(), Str.Text64()) },
            { Str.Text67(), new (Str.Text67(), Str.Text68()) },
            { Str.Text69(), new (Str.Text69(), Str.Text70()) },
            { Str.Text71(), new (Str.Text71(), Str.Text72()) },
            { Str.Text73(), new (Str.Text73(), Str.Text74()) },
            { Str.Text75(), new (Str.Text75(), Str.Text76()) },
            { Str.Text77(), new (Str.Text77(), Str.Text78()) },
            { Str.Text79(), new (Str.Text79(), Str.Text80()) },
            { Str.Text81(), new (Str.Text81(), Str.Text82()) },
            { Str.Text83(), new (Str.Text83(), Str.Text84()) },
            { Str.Text85(), new (Str.Text85(), Str.Text86()) },
            { Str.Text87(), new (Str.Text87(), Str.Text88()) },
            { Str.Text89(), new (Str.Text89(), Str.Text90()) },
            { Str.Text91(), new (Str.Text91(), Str.Text92()) },
            { Str.Text93(), new (Str.Text91(), Str.Text92()) },
            { Str.Text94(), new (Str.Text91(), Str.Text92()) },
            { Str.Text95(), new (Str.Text91(), Str.Text92()) },
            { Str.Text96(), new (Str.Text91(), Str.Text92()) },
            { Str.Text97(), new (Str.Text97(), Str.Text98()) },
            { Str.Text99(), new (Str.Text97(), Str.Text98()) },
            { Str.Text100(), new (Str.Text97(), Str.Text98()) },
            { Str.Text101(), new (Str.Text97(), Str.Text98()) },
            { Str.Text102(), new (Str.Text102(), Str.Text103()) }
        };

        /// <summary>
        /// Process-wide cache shared by every instance, because the field is static. The empty
        /// string marks the value as not yet computed, and GetDefaultLanguage checks for that
        /// marker before doing the culture lookup.
        /// </summary>
        private static string _defaultLanguage = string.Empty;

        /// <summary>
        /// Resolves the current culture to a language value from SupportedLanguages on the first
        /// call and serves the cached result afterwards. CultureInfo.CurrentCulture is read only on
        /// that first call, so a culture change later in the process does not alter what this
        /// returns.
        /// </summary>
        private static string GetDefaultLanguage()
        {
            // IsNullOrEmpty treats both the initial empty value and a null as not yet computed,
            // and either one triggers the lookup.
            if (string.IsNullOrEmpty(_defaultLanguage))
            {
                // TwoLetterISOLanguageName gives the bare language code, for example "de" for the
                // culture "de-DE". Where a culture has no two-letter code, it gives a three-letter
                // one.
                string oneCharlang = CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
                // EnglishName, for example "German (Germany)", is lowercased with the invariant
                // culture. Every occurrence of one table string is then replaced by another,
                // producing the form that FindMatch compares key prefixes against.
                string languageName = CultureInfo.CurrentCulture.EnglishName.ToLowerInvariant().Replace(Str.Text14(), Str.Text15());
                // Name is the full culture name, such as "de-DE". FindMatch tries it as an exact
                // key before it falls back to the short code.
                string regionalName = CultureInfo.CurrentCulture.Name;
                // The arguments follow the parameter order of FindMatch: short code, processed
                // English name, full culture name. All three are plain strings, so a swapped pair
                // would still compile and would silently change which entry matches.
                _defaultLanguage = FindMatch(oneCharlang, languageName, regionalName);
            }
            // Every call after the first returns here directly with the cached language value.
            return _defaultLanguage;
        }

        /// <summary>
        /// Picks a language value for a culture in three passes: a prefix test on the processed
        /// English name, then an exact lookup of the full culture name, then an exact lookup of the
        /// short code. When none of these applies, it returns the Text13 entry. SupportedLanguages
        /// maps each key to a pair of a canonical key and a language value. Only the language value
        /// is returned, and LocalizedContent uses it as its table key. Several keys share a pair,
        /// for example Text65 and Text66 with Text63, so different inputs can resolve to one table.
        /// </summary>
        private static string FindMatch(string oneCharlang, string longlang, string regionlang)
        {
            // Starts from the Text13 entry. Rebuilding the pair from that key and its stored value
            // gives the same content as SupportedLanguages[Text13()], whose value is Text28, the
            // language FallbackLocalizeContext also reports. The indexer throws
            // KeyNotFoundException if Text13 is not a key.
            KeyValuePair<string, string> defaultLang = new (Str.Text13(), SupportedLanguages[Str.Text13()].Value);

            // Find closest match
            foreach (var lang in SupportedLanguages)
            {
                // Keys shorter than three characters are skipped, so a two-letter key cannot match
                // just because the English name starts with those letters. Such keys get only the
                // exact comparisons below. StartsWith(string) compares using the current culture's
                // rules. The first qualifying key in enumeration order wins, so an earlier,
                // shorter prefix shadows a later, longer one.
                if (lang.Key.Length >= 3 && longlang.StartsWith(lang.Key))
                {
                    // The prefix pass returns at once and outranks both exact lookups below. For
                    // example, an English name starting with a three-character key yields that
                    // key's language value even when the full culture name is itself a key that
                    // points elsewhere.
                    return lang.Value.Value;
                }
            }

            // The full culture name is tried before the short code, so a region-specific key takes
            // precedence over its bare language. If both "de-DE" and "de" were keys, the culture
            // "de-DE" would resolve through the "de-DE" entry.
            if (SupportedLanguages.ContainsKey(regionlang))
            {
                // Takes the whole pair from the dictionary. For an alias key this is the shared
                // pair, so its Value is the language value of the entry it aliases.
                defaultLang = SupportedLanguages[regionlang];
            }
            else if (SupportedLanguages.ContainsKey(oneCharlang))
            {
                // Reached only when neither the prefix pass nor the full culture name matched. A
                // miss here leaves the Text13 default in place.
                defaultLang = SupportedLanguages[oneCharlang];
            }
            // Only the language value leaves this method, and the canonical key in the pair is
            // dropped. GetLanguageKey performs the reverse step, from a language value back to a
            // canonical key.
            return defaultLang.Value;
        }

        /// <summary>
        /// Reverse of FindMatch. Given the context's current language value, it returns the
        /// canonical key stored in the first pair whose value equals it. For the alias entry
        /// Text65, this returns Text63, the key stored in the shared pair, not Text65. When no pair
        /// matches, Text13 is returned.
        /// </summary>
        private static string GetLanguageKey(ILocalizeContext localize)
        {
            // Default used when the language matches no entry. It is the key whose pair carries
            // Text28, the same language FallbackLocalizeContext reports.
            string key = Str.Text13();
            // Iterates the pairs rather than the dictionary keys, so the result is always a pair's
            // own Key field. All alias keys that hold an identical pair therefore yield that same
            // key.
            foreach (var lang in SupportedLanguages.Values)
            {
                // The comparison uses string ==, which is ordinal and case-sensitive, so the
                // context language must equal the table string exactly.
                if (lang.Value == localize.Language)
                {
                    key = lang.Key;
                    // Pairs that share a value here also share their Key, for example the five
                    // entries holding (Text91, Text92). Stopping at the first hit therefore gives
                    // the same answer as any later hit.
                    break;
                }
            }
            // Either the matched canonical key or Text13; this method never returns null.
            return key;
        }

        /// <summary>
        /// Serves each text of the step in one language. Every property looks up its entry in the
        /// table whose key is the Language of the ILocalizeContext held in Localize. The language
        /// is read on each property access rather than captured at construction, so one instance
        /// follows a context whose Language changes later.
        /// </summary>
        public class LocalizedContent
        {
            /// <summary>
            /// The outer key is a language value, one of the strings that appear as the Value of
            /// the SupportedLanguages pairs, and each such value has a table here. The inner key is
            /// a text id, and each of the 19 properties below reads its own id. Every table carries
            /// the same 19 ids, so a new property needs its id added to every table, or reads in
            /// any language lacking the id throw.
            /// </summary>
            private readonly Dictionary<string, Dictionary<string, string>> content = new Dictionary<string, Dictionary<string, string>>()
            {
                {
                    Str.Text28(), new ()
                    {
                        { Str.Text175(), Str.Text175() },
                        { Str.Text176(), Str.Text176() },
                        { Str.Text177(), Str.Text178() },
                        { Str.Text179(), Str.Text180() },
                        { Str.Text181(), Str.Text182() },
                        { Str.Text183(), Str.Text184() },
                        { Str.Text185(), Str.Text186() },
                        { Str.Text187(), Str.Text188() },
                        { Str.Text189(), Str.Text190() },
                        { Str.Text191(), Str.Text192() },
                        { Str.Text5(), Str.Text193() },
                        { Str.Text194(), Str.Text194() },
                        { Str.Text195(), Str.Text195() },
                        { Str.Text196(), Str.Text193() },
                        { Str.Text197(), Str.Text197() },
                        { Str.Text198(), Str.Text199() },
                        { Str.Text200(), Str.Text201() },
                        { Str.Text202(), Str.Text203() },
                        { Str.Text204(), Str.Text204() }
                    }
                },
                {
                    Str.Text17(), new ()
                    {
                        { Str.Text175(), Str.Text205() },
                        { Str.Text176(), Str.Text206() },
                        { Str.Text177(), Str.Text207() },
                        { Str.Text179(), Str.Text208() },
                        { Str.Text181(), Str.Text209() },
                        { Str.Text183(), Str.Text210() },
                        { Str.Text185(), Str.Text211() },
                        { Str.Text187(), Str.Text212() },
                        { Str.Text189(), Str.Text213() },
                        { Str.Text191(), Str.Text214() },
                        { Str.Text5(), Str.Text215() },
                        { Str.Text194(), Str.Text216() },
                        { Str.Text195(), Str.Text217() },
                        { Str.Text196(), Str.Text215() },
                        { Str.Text197(), Str.Text218() },
                        { Str.Text198(), Str.Text219() },
                        { Str.Text200(), Str.Text220() },
                        { Str.Text202(), Str.Text221() },
                        { Str.Text204(), Str.Text222() }
                    }
                },
                {
                    Str.Text19(), new ()
                    {
                        { Str.Text175(), Str.Text223() },
                        { Str.Text176(), Str.Text224() },
                        { Str.Text177(), Str.Text225() },
                        { Str.Text179(), Str.Text226() },
                        { Str.Text181(), Str.Text227() },
                        { Str.Text183(), Str.Text228() },
                        { Str.Text185(), Str.Text229() },
                        { Str.Text187(), Str.Text230() },
                        { Str.Text189(), Str.Text231() },
                        { Str.Text191(), Str.Text232() },
                        { Str.Text5(), Str.Text233() },
                        { Str.Text194(), Str.Text234() },
                        { Str.Text195(), Str.Text235() },
                        { Str.Text196(), Str.Text233() },
                        { Str.Text197(), Str.Text236() },
                        { Str.Text198(), Str.Text237() },
                        { Str.Text200(), Str.Text238() },
                        { Str.Text202(), Str.Text239() },
                        { Str.Text204(), Str.Text240() }
                    }
                },
                {
                    Str.Text21(), new ()
                    {
                        { Str.Text175(), Str.Text241() },
                        { Str.Text176(), Str.Text242() },
                        { Str.Text177(), Str.Text243() },
                        { Str.Text179(), Str.Text244() },
                        { Str.Text181(), Str.Text245() },
                        { Str.Text183(), Str.Text246() },
                        { Str.Text185(), Str.Text247() },
                        { Str.Text187(), Str.Text248() },
                        { Str.Text189(), Str.Text249() },
                        { Str.Text191(), Str.Text250() },
                        { Str.Text5(), Str.Text251() },
                        { Str.Text194(), Str.Text252() },
                        { Str.Text195(), Str.Text253() },
                        { Str.Text196(), Str.Text251() },
                        { Str.Text197(), Str.Text254() },
                        { Str.Text198(), Str.Text255() },
                        { Str.Text200(), Str.Text256() },
                        { Str.Text202(), Str.Text257() },
                        { Str.Text204(), Str.Text258() }
                    }
                },
                {
                    Str.Text23(), new ()
                    {
                        { Str.Text175(), Str.Text259() },
                        { Str.Text176(), Str.Text260() },
                        { Str.Text177(), Str.Text261() },
                        { Str.Text179(), Str.Text262() },
                        { Str.Text181(), Str.Text263() },
                        { Str.Text183(), Str.Text264() },
                        { Str.Text185(), Str.Text265() },
                        { Str.Text187(), Str.Text266() },
                        { Str.Text189(), Str.Text267() },
                        { Str.Text191(), Str.Text268() },
                        { Str.Text5(), Str.Text269() },
                        { Str.Text194(), Str.Text270() },
                        { Str.Text195(), Str.Text271() },
                        { Str.Text196(), Str.Text269() },
                        { Str.Text197(), Str.Text272() },
                        { Str.Text198(), Str.Text273() },
                        { Str.Text200(), Str.Text274() },
                        { Str.Text202(), Str.Text275() },
                        { Str.Text204(), Str.Text276() }
                    }
                },
                {
                    Str.Text25(), new ()
                    {
                        { Str.Text175(), Str.Text277() },
                        { Str.Text176(), Str.Text278() },
                        { Str.Text177(), Str.Text279() },
                        { Str.Text179(), Str.Text280() },
                        { Str.Text181(), Str.Text281() },
                        { Str.Text183(), Str.Text282() },
                        { Str.Text185(), Str.Text283() },
                        { Str.Text187(), Str.Text284() },
                        { Str.Text189(), Str.Text285() },
                        { Str.Text191(), Str.Text286() },
                        { Str.Text5(), Str.Text287() },
                        { Str.Text194(), Str.Text288() },
                        { Str.Text195(), Str.Text289() },
                        { Str.Text196(), Str.Text287() },
                        { Str.Text197(), Str.Text290() },
                        { Str.Text198(), Str.Text291() },
                        { Str.Text200(), Str.Text292() },
                        { Str.Text202(), Str.Text293() },
                        { Str.Text204(), Str.Text276() }
                    }
                },
                {
                    Str.Text27(), new ()
                    {
                        { Str.Text175(), Str.Text294() },
                        { Str.Text176(), Str.Text295() },
                        { Str.Text177(), Str.Text296() },
                        { Str.Text179(), Str.Text297() },
                        { Str.Text181(), Str.Text298() },
                        { Str.Text183(), Str.Text299() },
                        { Str.Text185(), Str.Text300() },
                        { Str.Text187(), Str.Text301() },
                        { Str.Text189(), Str.Text302() },
                        { Str.Text191(), Str.Text303() },
                        { Str.Text5(), Str.Text304() },
                        { Str.Text194(), Str.Text305() },
                        { Str.Text195(), Str.Text306() },
                        { Str.Text196(), Str.Text304() },
                        { Str.Text197(), Str.Text307() },
                        { Str.Text198(), Str.Text308() },
                        { Str.Text200(), Str.Text309() },
                        { Str.Text202(), Str.Text310() },
                        { Str.Text204(), Str.Text311() }
                    }
                },
                {
                    Str.Text30(), new ()
                    {
                        { Str.Text175(), Str.Text312() },
                        { Str.Text176(), Str.Text313() },
                        { Str.Text177(), Str.Text314() },
                        { Str.Text179(), Str.Text315() },
                        { Str.Text181(), Str.Text316() },
                        { Str.Text183(), Str.Text317() },
                        { Str.Text185(), Str.Text318() },
                        { Str.Text187(), Str.Text319() },
                        { Str.Text189(), Str.Text320() },
                        { Str.Text191(), Str.Text321() },
                        { Str.Text5(), Str.Text322() },
                        { Str.Text194(), Str.Text323() },
                        { Str.Text195(), Str.Text195() },
                        { Str.Text196(), Str.Text322() },
                        { Str.Text197(), Str.Text324() },
                        { Str.Text198(), Str.Text325() },
                        { Str.Text200(), Str.Text326() },
                        { Str.Text202(), Str.Text327() },
                        { Str.Text204(), Str.Text328() }
                    }
                },
                {
                    Str.Text32(), new ()
                    {
                        { Str.Text175(), Str.Text312() },
                        { Str.Text176(), Str.Text313() },
                        { Str.Text177(), Str.Text314() },
                        { Str.Text179(), Str.Text315() },
                        { Str.Text181(), Str.Text316() },
                        { Str.Text183(), Str.Text317() },
                        { Str.Text185(), Str.Text318() },
                        { Str.Text187(), Str.Text319() },
                        { Str.Text189(), Str.Text320() },
                        { Str.Text191(), Str.Text321() },
                        { Str.Text5(), Str.Text322() },
                        { Str.Text194(), Str.Text323() },
                        { Str.Text195(), Str.Text195() },
                        { Str.Text196(), Str.Text322() },
                        { Str.Text197(), Str.Text324() },
                        { Str.Text198(), Str.Text325() },
                        { Str.Text200(), Str.Text326() },
                        { Str.Text202(), Str.Text327() },
                        { Str.Text204(), Str.Text328() }
                    }
                },
                {
                    Str.Text34(), new ()
                    {
                        { Str.Text175(), Str.Text312() },
                        { Str.Text176(), Str.Text313() },
                        { Str.Text177(), Str.Text314() },
                        { Str.Text179(), Str.Text315() },
                        { Str.Text181(), Str.Text316() },
                        { Str.Text183(), Str.Text317() },
                        { Str.Text185(), Str.Text318() },
                        { Str.Text187(), Str.Text319() },
                        { Str.Text189(), Str.Text320() },
                        { Str.Text191(), Str.Text321() },
                        { Str.Text5(), Str.Text322() },
                        { Str.Text194(), Str.Text323() },
                        { Str.Text195(), Str.Text195() },
                        { Str.Text196(), Str.Text322() },
                        { Str.Text197(), Str.Text324() },
                        { Str.Text198(), Str.Text325() },
                        { Str.Text200(), Str.Text326() },
                        { Str.Text202(), Str.Text327() },
                        { Str.Text204(), Str.Text328() }
                    }
                },
                {
                    Str.Text36(), new ()
                    {
                        { Str.Text175(), Str.Text312() },
                        { Str.Text176(), Str.Text313() },
                        { Str.Text177(), Str.Text314() },
                        { Str.Text179(), Str.Text315() },
                        { Str.Text181(), Str.Text316() },
                        { Str.Text183(), Str.Text317() },
                        { Str.Text185(), Str.Text318() },
                        { Str.Text187(), Str.Text319() },
                        { Str.Text189(), Str.Text320() },
                        { Str.Text191(), Str.Text321() },
                        { Str.Text5(), Str.Text322() },
                        { Str.Text194(), Str.Text323() },
                        { Str.Text195(), Str.Text195() },
                        { Str.Text196(), Str.Text322() },
                        { Str.Text197(), Str.Text324() },
                        { Str.Text198(), Str.Text325() },
                        { Str.Text200(), Str.Text326() },
                        { Str.Text202(), Str.Text327() },
                        { Str.Text204(), Str.Text328() }
                    }
                },
                {
                    Str.Text38(), new ()
                    {
                        { Str.Text175(), Str.Text329() },
                        { Str.Text176(), Str.Text330() },
                        { Str.Text177(), Str.Text331() },
                        { Str.Text179(), Str.Text332() },
                        { Str.Text181(), Str.Text333() },
                        { Str.Text183(), Str.Text334() },
                        { Str.Text185(), Str.Text335() },
                        { Str.Text187(), Str.Text336() },
                        { Str.Text189(), Str.Text337() },
                        { Str.Text191(), Str.Text338() },
                        { Str.Text5(), Str.Text339() },
                        { Str.Text194(), Str.Text340() },
                        { Str.Text195(), Str.Text341() },
                        { Str.Text196(), Str.Text339() },
                        { Str.Text197(), Str.Text342() },
                        { Str.Text198(), Str.Text343() },
                        { Str.Text200(), Str.Text344() },
                        { Str.Text202(), Str.Text345() },
                        { Str.Text204(), Str.Text346() }
                    }
                },
                {
                    Str.Text40(), new ()
                    {
                        { Str.Text175(), Str.Text347() },
                        { Str.Text176(), Str.Text348() },
                        { Str.Text177(), Str.Text349() },
                        { Str.Text179(), Str.Text350() },
                        { Str.Text181(), Str.Text351() },
                        { Str.Text183(), Str.Text352() },
                        { Str.Text185(), Str.Text353() },
                        { Str.Text187(), Str.Text354() },
                        { Str.Text189(), Str.Text355() },
                        { Str.Text191(), Str.Text356() },
                        { Str.Text5(), Str.Text357() },
                        { Str.Text194(), Str.Text358() },
                        { Str.Text195(), Str.Text341() },
                        { Str.Text196(), Str.Text357() },
                        { Str.Text197(), Str.Text359() },
                        { Str.Text198(), Str.Text360() },
                        { Str.Text200(), Str.Text361() },
                        { Str.Text202(), Str.Text362() },
                        { Str.Text204(), Str.Text363() }
                    }
                },
                {
                    Str.Text42(), new ()
                    {
                        { Str.Text175(), Str.Text364() },
                        { Str.Text176(), Str.Text365() },
                        { Str.Text177(), Str.Text366() },
                        { Str.Text179(), Str.Text367() },
                        { Str.Text181(), Str.Text368() },
                        { Str.Text183(), Str.Text369() },
                        { Str.Text185(), Str.Text370() },
                        { Str.Text187(), Str.Text371() },
                        { Str.Text189(), Str.Text372() },
                        { Str.Text191(), Str.Text373() },
                        { Str.Text5(), Str.Text374() },
                        { Str.Text194(), Str.Text375() },
                        { Str.Text195(), Str.Text376() },
                        { Str.Text196(), Str.Text374() },
                        { Str.Text197(), Str.Text377() },
                        { Str.Text198(), Str.Text378() },
                        { Str.Text200(), Str.Text379() },
                        { Str.Text202(), Str.Text380() },
                        { Str.Text204(), Str.Text381() }
                    }
                },
                {
                    Str.Text44(), new ()
                    {
                        { Str.Text175(), Str.Text382() },
                        { Str.Text176(), Str.Text383() },
                        { Str.Text177(), Str.Text384() },
                        { Str.Text179(), Str.Text385() },
                        { Str.Text181(), Str.Text386() },
                        { Str.Text183(), Str.Text387() },
                        { Str.Text185(), Str.Text388() },
                        { Str.Text187(), Str.Text389() },
                        { Str.Text189(), Str.Text390() },
                        { Str.Text191(), Str.Text391() },
                        { Str.Text5(), Str.Text392() },
                        { Str.Text194(), Str.Text393() },
                        { Str.Text195(), Str.Text394() },
                        { Str.Text196(), Str.Text392() },
                        { Str.Text197(), Str.Text395() },
                        { Str.Text198(), Str.Text396() },
                        { Str.Text200(), Str.Text397() },
                        { Str.Text202(), Str.Text398() },
                        { Str.Text204(), Str.Text399() }
                    }
                },
                {
                    Str.Text46(), new ()
                    {
                        { Str.Text175(), Str.CachedString400() },
                        { Str.Text176(), Str.CachedString401() },
                        { Str.Text177(), Str.CachedString402() },
                        { Str.Text179(), Str.CachedString403() },
                        { Str.Text181(), Str.CachedString404() },
                        { Str.Text183(), Str.CachedString405() },
                        { Str.Text185(), Str.CachedString406() },
                        { Str.Text187(), Str.CachedString407() },
                        { Str.Text189(), Str.CachedString408() },
                        { Str.Text191(), Str.CachedString409() },
                        { Str.Text5(), Str.CachedString410() },
                        { Str.Text194(), Str.CachedString411() },
                        { Str.Text195(), Str.Text253() },
                        { Str.Text196(), Str.CachedString410() },
                        { Str.Text197(), Str.CachedString412() },
                        { Str.Text198(), Str.CachedString413() },
                        { Str.Text200(), Str.CachedString414() },
                        { Str.Text202(), Str.CachedString415() },
                        { Str.Text204(), Str.CachedString416() }
                    }
                },
                {
                    Str.Text48(), new ()
                    {
                        { Str.Text175(), Str.CachedString417() },
                        { Str.Text176(), Str.CachedString418() },
                        { Str.Text177(), Str.CachedString419() },
                        { Str.Text179(), Str.CachedString420() },
                        { Str.Text181(), Str.CachedString421() },
                        { Str.Text183(), Str.CachedString422() },
                        { Str.Text185(), Str.CachedString423() },
                        { Str.Text187(), Str.CachedString424() },
                        { Str.Text189(), Str.CachedString425() },
                        { Str.Text191(), Str.CachedString426() },
                        { Str.Text5(), Str.CachedString427() },
                        { Str.Text194(), Str.CachedString428() },
                        { Str.Text195(), Str.CachedString429() },
                        { Str.Text196(), Str.CachedString427() },
                        { Str.Text197(), Str.CachedString430() },
                        { Str.Text198(), Str.CachedString431() },
                        { Str.Text200(), Str.CachedString432() },
                        { Str.Text202(), Str.CachedString433() },
                        { Str.Text204(), Str.CachedString434() }
                    }
                },
                {
                    Str.Text50(), new ()
                    {
                        { Str.Text175(), Str.CachedString435() },
                        { Str.Text176(), Str.CachedString436() },
                        { Str.Text177(), Str.CachedString437() },
                        { Str.Text179(), Str.CachedString438() },
                        { Str.Text181(), Str.CachedString439() },
                        { Str.Text183(), Str.CachedString440() },
                        { Str.Text185(), Str.CachedString441() },
                        { Str.Text187(), Str.CachedString442() },
                        { Str.Text189(), Str.CachedString443() },
                        { Str.Text191(), Str.CachedString444() },
                        { Str.Text5(), Str.CachedString445() },
                        { Str.Text194(), Str.CachedString446() },
                        { Str.Text195(), Str.CachedString447() },
                        { Str.Text196(), Str.CachedString445() },
                        { Str.Text197(), Str.CachedString448() },
                        { Str.Text198(), Str.CachedString449() },
                        { Str.Text200(), Str.CachedString450() },
                        { Str.Text202(), Str.CachedString451() },
                        { Str.Text204(), Str.CachedString452() }
                    }
                },
                {
                    Str.Text52(), new ()
                    {
                        { Str.Text175(), Str.CachedString453() },
                        { Str.Text176(), Str.CachedString454() },
                        { Str.Text177(), Str.CachedString455() },
                        { Str.Text179(), Str.CachedString456() },
                        { Str.Text181(), Str.CachedString457() },
                        { Str.Text183(), Str.CachedString458() },
                        { Str.Text185(), Str.CachedString459() },
                        { Str.Text187(), Str.CachedString460() },
                        { Str.Text189(), Str.CachedString461() },
                        { Str.Text191(), Str.CachedString462() },
                        { Str.Text5(), Str.CachedString463() },
                        { Str.Text194(), Str.CachedString464() },
                        { Str.Text195(), Str.Text195() },
                        { Str.Text196(), Str.CachedString463() },
                        { Str.Text197(), Str.CachedString465() },
                        { Str.Text198(), Str.CachedString466() },
                        { Str.Text200(), Str.CachedString467() },
                        { Str.Text202(), Str.CachedString468() },
                        { Str.Text204(), Str.CachedString469() }
                    }
                },
                {
                    Str.Text54(), new ()
                    {
                        { Str.Text175(), Str.CachedString470() },
                        { Str.Text176(), Str.CachedString471() },
                        { Str.Text177(), Str.CachedString472() },
                        { Str.Text179(), Str.CachedString473() },
                        { Str.Text181(), Str.CachedString474() },
                        { Str.Text183(), Str.CachedString475() },
                        { Str.Text185(), Str.CachedString476() },
                        { Str.Text187(), Str.CachedString477() },
                        { Str.Text189(), Str.CachedString478() },
                        { Str.Text191(), Str.CachedString479() },
                        { Str.Text5(), Str.CachedString480() },
                        { Str.Text194(), Str.CachedString481() },
                        { Str.Text195(), Str.CachedString482() },
                        { Str.Text196(), Str.CachedString480() },
                        { Str.Text197(), Str.CachedString483() },
                        { Str.Text198(), Str.CachedString484() },
                        { Str.Text200(), Str.CachedString485() },
                        { Str.Text202(), Str.CachedString486() },
                        { Str.Text204(), Str.CachedString487() }
                    }
                },
                {
                    Str.Text56(), new ()
                    {
                        { Str.Text175(), Str.CachedString488() },
                        { Str.Text176(), Str.CachedString489() },
                        { Str.Text177(), Str.CachedString490() },
                        { Str.Text179(), Str.CachedString491() },
                        { Str.Text181(), Str.CachedString492() },
                        { Str.Text183(), Str.CachedString493() },
                        { Str.Text185(), Str.CachedString494() },
                        { Str.Text187(), Str.CachedString495() },
                        { Str.Text189(), Str.CachedString496() },
                        { Str.Text191(), Str.CachedString497() },
                        { Str.Text5(), Str.CachedString498() },
                        { Str.Text194(), Str.CachedString499() },
                        { Str.Text195(), Str.CachedString500() },
                        { Str.Text196(), Str.CachedString498() },
                        { Str.Text197(), Str.CachedString501() },
                        { Str.Text198(), Str.CachedString502() },
                        { Str.Text200(), Str.CachedString503() },
                        { Str.Text202(), Str.CachedString504() },
                        { Str.Text204(), Str.CachedString505() }
                    }
                },
                {
                    Str.Text58(), new ()
                    {
                        { Str.Text175(), Str.CachedString506() },
                        { Str.Text176(), Str.CachedString507() },
                        { Str.Text177(), Str.CachedString508() },
                        { Str.Text179(), Str.CachedString509() },
                        { Str.Text181(), Str.CachedString510() },
                        { Str.Text183(), Str.CachedString511() },
                        { Str.Text185(), Str.CachedString512() },
                        { Str.Text187(), Str.CachedString513() },
                        { Str.Text189(), Str.CachedString514() },
                        { Str.Text191(), Str.CachedString515() },
                        { Str.Text5(), Str.CachedString516() },
                        { Str.Text194(), Str.CachedString517() },
                        { Str.Text195(), Str.Text253() },
                        { Str.Text196(), Str.CachedString516() },
                        { Str.Text197(), Str.CachedString518() },
                        { Str.Text198(), Str.CachedString519() },
                        { Str.Text200(), Str.CachedString520() },
                        { Str.Text202(), Str.CachedString521() },
                        { Str.Text204(), Str.CachedString522() }
                    }
                },
                {
                    Str.Text60(), new ()
                    {
                        { Str.Text175(), Str.CachedString523() },
                        { Str.Text176(), Str.CachedString524() },
                        { Str.Text177(), Str.CachedString525() },
                        { Str.Text179(), Str.CachedString526() },
                        { Str.Text181(), Str.CachedString527() },
                        { Str.Text183(), Str.CachedString528() },
                        { Str.Text185(), Str.CachedString529() },
                        { Str.Text187(), Str.CachedString530() },
                        { Str.Text189(), Str.CachedString531() },
                        { Str.Text191(), Str.CachedString532() },
                        { Str.Text5(), Str.CachedString533() },
                        { Str.Text194(), Str.CachedString534() },
                        { Str.Text195(), Str.CachedString535() },
                        { Str.Text196(), Str.CachedString533() },
                        { Str.Text197(), Str.CachedString536() },
                        { Str.Text198(), Str.CachedString537() },
                        { Str.Text200(), Str.CachedString538() },
                        { Str.Text202(), Str.CachedString539() },
                        { Str.Text204(), Str.CachedString540() }
                    }
                },
                {
                    Str.Text62(), new ()
                    {
                        { Str.Text175(), Str.CachedString541() },
                        { Str.Text176(), Str.CachedString542() },
                        { Str.Text177(), Str.CachedString543() },
                        { Str.Text179(), Str.CachedString544() },
                        { Str.Text181(), Str.CachedString545() },
                        { Str.Text183(), Str.CachedString546() },
                        { Str.Text185(), Str.CachedString547() },
                        { Str.Text187(), Str.CachedString548() },
                        { Str.Text189(), Str.CachedString549() },
                        { Str.Text191(), Str.CachedString550() },
                        { Str.Text5(), Str.CachedString551() },
                        { Str.Text194(), Str.Text288() },
                        { Str.Text195(), Str.CachedString552() },
                        { Str.Text196(), Str.CachedString551() },
                        { Str.Text197(), Str.Text290() },
                        { Str.Text198(), Str.CachedString553() },
                        { Str.Text200(), Str.CachedString554() },
                        { Str.Text202(), Str.CachedString555() },
                        { Str.Text204(), Str.Text276() }
                    }
                },
                {
                    Str.Text64(), new ()
                    {
                        { Str.Text175(), Str.CachedString556() },
                        { Str.Text176(), Str.CachedString557() },
                        { Str.Text177(), Str.CachedString558() },
                        { Str.Text179(), Str.CachedString559() },
                        { Str.Text181(), Str.CachedString560() },
                        { Str.Text183(), Str.CachedString561() },
                        { Str.Text185(), Str.CachedString562() },
                        { Str.Text187(), Str.CachedString563() },
                        { Str.Text189(), Str.CachedString564() },
                        { Str.Text191(), Str.CachedString565() },
                        { Str.Text5(), Str.CachedString566() },
                        { Str.Text194(), Str.Text270() },
                        { Str.Text195(), Str.CachedString567() },
                        { Str.Text196(), Str.CachedString566() },
                        { Str.Text197(), Str.CachedString568() },
                        { Str.Text198(), Str.CachedString569() },
                        { Str.Text200(), Str.CachedString570() },
                        { Str.Text202(), Str.CachedString571() },
                        { Str.Text204(), Str.Text276() }
                    }
                },
                {
                    Str.Text68(), new ()
                    {
                        { Str.Text175(), Str.CachedString572() },
                        { Str.Text176(), Str.CachedString573() },
                        { Str.Text177(), Str.CachedString574() },
                        { Str.Text179(), Str.CachedString575() },
                        { Str.Text181(), Str.CachedString576() },
                        { Str.Text183(), Str.CachedString577() },
                        { Str.Text185(), Str.CachedString578() },
                        { Str.Text187(), Str.CachedString579() },
                        { Str.Text189(), Str.CachedString579() },
                        { Str.Text191(), Str.CachedString580() },
                        { Str.Text5(), Str.CachedString581() },
                        { Str.Text194(), Str.CachedString582() },
                        { Str.Text195(), Str.CachedString583() },
                        { Str.Text196(), Str.CachedString581() },
                        { Str.Text197(), Str.CachedString584() },
                        { Str.Text198(), Str.CachedString585() },
                        { Str.Text200(), Str.CachedString586() },
                        { Str.Text202(), Str.CachedString587() },
                        { Str.Text204(), Str.CachedString588() }
                    }
                },
                {
                    Str.Text70(), new ()
                    {
                        { Str.Text175(), Str.Text312() },
                        { Str.Text176(), Str.CachedString589() },
                        { Str.Text177(), Str.CachedString590() },
                        { Str.Text179(), Str.CachedString591() },
                        { Str.Text181(), Str.CachedString592() },
                        { Str.Text183(), Str.CachedString593() },
                        { Str.Text185(), Str.CachedString594() },
                        { Str.Text187(), Str.CachedString595() },
                        { Str.Text189(), Str.CachedString596() },
                        { Str.Text191(), Str.CachedString597() },
                        { Str.Text5(), Str.CachedString598() },
                        { Str.Text194(), Str.CachedString599() },
                        { Str.Text195(), Str.CachedString600() },
                        { Str.Text196(), Str.CachedString598() },
                        { Str.Text197(), Str.CachedString601() },
                        { Str.Text198(), Str.CachedString602() },
                        { Str.Text200(), Str.CachedString603() },
                        { Str.Text202(), Str.CachedString604() },
                        { Str.Text204(), Str.CachedString605() }
                    }
                },
                {
                    Str.Text72(), new ()
                    {
                        { Str.Text175(), Str.Text312() },
                        { Str.Text176(), Str.Text313() },
                        { Str.Text177(), Str.CachedString606() },
                        { Str.Text179(), Str.CachedString591() },
                        { Str.Text181(), Str.CachedString607() },
                        { Str.Text183(), Str.CachedString608() },
                        { Str.Text185(), Str.CachedString609() },
                        { Str.Text187(), Str.CachedString610() },
                        { Str.Text189(), Str.CachedString611() },
                        { Str.Text191(), Str.CachedString597() },
                        { Str.Text5(), Str.CachedString612() },
                        { Str.Text194(), Str.CachedString599() },
                        { Str.Text195(), Str.CachedString600() },
                        { Str.Text196(), Str.CachedString612() },
                        { Str.Text197(), Str.CachedString601() },
                        { Str.Text198(), Str.CachedString613() },
                        { Str.Text200(), Str.CachedString614() },
                        { Str.Text202(), Str.CachedString615() },
                        { Str.Text204(), Str.CachedString605() }
                    }
                },
                {
                    Str.Text74(), new ()
                    {
                        { Str.Text175(), Str.CachedString616() },
                        { Str.Text176(), Str.CachedString617() },
                        { Str.Text177(), Str.CachedString618() },
                        { Str.Text179(), Str.CachedString619() },
                        { Str.Text181(), Str.CachedString620() },
                        { Str.Text183(), Str.CachedString621() },
                        { Str.Text185(), Str.CachedString622() },
                        { Str.Text187(), Str.CachedString623() },
                        { Str.Text189(), Str.CachedString624() },
                        { Str.Text191(), Str.CachedString625() },
                        { Str.Text5(), Str.CachedString626() },
                        { Str.Text194(), Str.CachedString627() },
                        { Str.Text195(), Str.CachedString628() },
                        { Str.Text196(), Str.CachedString626() },
                        { Str.Text197(), Str.CachedString629() },
                        { Str.Text198(), Str.CachedString630() },
                        { Str.Text200(), Str.CachedString631() },
                        { Str.Text202(), Str.CachedString632() },
                        { Str.Text204(), Str.CachedString416() }
                    }
                },
                {
                    Str.Text76(), new ()
                    {
                        { Str.Text175(), Str.CachedString633() },
                        { Str.Text176(), Str.CachedString634() },
                        { Str.Text177(), Str.CachedString635() },
                        { Str.Text179(), Str.CachedString636() },
                        { Str.Text181(), Str.CachedString637() },
                        { Str.Text183(), Str.CachedString638() },
                        { Str.Text185(), Str.CachedString639() },
                        { Str.Text187(), Str.CachedString640() },
                        { Str.Text189(), Str.CachedString641() },
                        { Str.Text191(), Str.CachedString642() },
                        { Str.Text5(), Str.CachedString643() },
                        { Str.Text194(), Str.CachedString644() },
                        { Str.Text195(), Str.CachedString645() },
                        { Str.Text196(), Str.CachedString643() },
                        { Str.Text197(), Str.CachedString646() },
                        { Str.Text198(), Str.CachedString647() },
                        { Str.Text200(), Str.CachedString648() },
                        { Str.Text202(), Str.CachedString649() },
                        { Str.Text204(), Str.Text240() }
                    }
                },
                {
                    Str.Text78(), new ()
                    {
                        { Str.Text175(), Str.CachedString650() },
                        { Str.Text176(), Str.CachedString651() },
                        { Str.Text177(), Str.CachedString652() },
                        { Str.Text179(), Str.CachedString653() },
                        { Str.Text181(), Str.CachedString654() },
                        { Str.Text183(), Str.CachedString655() },
                        { Str.Text185(), Str.CachedString656() },
                        { Str.Text187(), Str.CachedString657() },
                        { Str.Text189(), Str.CachedString658() },
                        { Str.Text191(), Str.CachedString659() },
                        { Str.Text5(), Str.CachedString660() },
                        { Str.Text194(), Str.CachedString661() },
                        { Str.Text195(), Str.CachedString583() },
                        { Str.Text196(), Str.CachedString660() },
                        { Str.Text197(), Str.CachedString662() },
                        { Str.Text198(), Str.CachedString663() },
                        { Str.Text200(), Str.CachedString664() },
                        { Str.Text202(), Str.CachedString665() },
                        { Str.Text204(), Str.CachedString666() }
                    }
                },
                {
                    Str.Text80(), new ()
                    {
                        { Str.Text175(), Str.CachedString667() },
                        { Str.Text176(), Str.CachedString401() },
                        { Str.Text177(), Str.CachedString668() },
                        { Str.Text179(), Str.CachedString669() },
                        { Str.Text181(), Str.CachedString670() },
                        { Str.Text183(), Str.CachedString671() },
                        { Str.Text185(), Str.CachedString672() },
                        { Str.Text187(), Str.CachedString673() },
                        { Str.Text189(), Str.CachedString674() },
                        { Str.Text191(), Str.CachedString675() },
                        { Str.Text5(), Str.CachedString676() },
                        { Str.Text194(), Str.CachedString677() },
                        { Str.Text195(), Str.Text253() },
                        { Str.Text196(), Str.CachedString676() },
                        { Str.Text197(), Str.CachedString678() },
                        { Str.Text198(), Str.CachedString679() },
                        { Str.Text200(), Str.CachedString680() },
                        { Str.Text202(), Str.CachedString681() },
                        { Str.Text204(), Str.CachedString416() }
                    }
                },
                {
                    Str.Text82(), new ()
                    {
                        { Str.Text175(), Str.CachedString682() },
                        { Str.Text176(), Str.CachedString683() },
                        { Str.Text177(), Str.CachedString684() },
                        { Str.Text179(), Str.CachedString685() },
                        { Str.Text181(), Str.CachedString686() },
                        { Str.Text183(), Str.CachedString687() },
                        { Str.Text185(), Str.CachedString688() },
                        { Str.Text187(), Str.CachedString689() },
                        { Str.Text189(), Str.CachedString690() },
                        { Str.Text191(), Str.CachedString409() },
                        { Str.Text5(), Str.CachedString691() },
                        { Str.Text194(), Str.CachedString692() },
                        { Str.Text195(), Str.Text253() },
                        { Str.Text196(), Str.CachedString691() },
                        { Str.Text197(), Str.CachedString693() },
                        { Str.Text198(), Str.CachedString694() },
                        { Str.Text200(), Str.CachedString695() },
                        { Str.Text202(), Str.CachedString696() },
                        { Str.Text204(), Str.CachedString416() }
                    }
                },
                {
                    Str.Text84(), new ()
                    {
                        { Str.Text175(), Str.CachedString556() },
                        { Str.Text176(), Str.CachedString697() },
                        { Str.Text177(), Str.CachedString698() },
                        { Str.Text179(), Str.CachedString699() },
                        { Str.Text181(), Str.CachedString700() },
                        { Str.Text183(), Str.CachedString701() },
                        { Str.Text185(), Str.CachedString702() },
                        { Str.Text187(), Str.CachedString703() },
                        { Str.Text189(), Str.CachedString704() },
                        { Str.Text191(), Str.CachedString705() },
                        { Str.Text5(), Str.CachedString706() },
                        { Str.Text194(), Str.CachedString707() },
                        { Str.Text195(), Str.Text271() },
                        { Str.Text196(), Str.CachedString706() },
                        { Str.Text197(), Str.CachedString708() },
                        { Str.Text198(), Str.CachedString709() },
                        { Str.Text200(), Str.CachedString710() },
                        { Str.Text202(), Str.CachedString711() },
                        { Str.Text204(), Str.Text276() }
                    }
                },
                {
                    Str.Text86(), new ()
                    {
                        { Str.Text175(), Str.CachedString712() },
                        { Str.Text176(), Str.CachedString713() },
                        { Str.Text177(), Str.CachedString714() },
                        { Str.Text179(), Str.CachedString715() },
                        { Str.Text181(), Str.CachedString716() },
                        { Str.Text183(), Str.CachedString717() },
                        { Str.Text185(), Str.CachedString718() },
                        { Str.Text187(), Str.CachedString719() },
                        { Str.Text189(), Str.CachedString720() },
                        { Str.Text191(), Str.CachedString721() },
                        { Str.Text5(), Str.CachedString722() },
                        { Str.Text194(), Str.CachedString723() },
                        { Str.Text195(), Str.CachedString724() },
                        { Str.Text196(), Str.CachedString722() },
                        { Str.Text197(), Str.CachedString725() },
                        { Str.Text198(), Str.CachedString726() },
                        { Str.Text200(), Str.CachedString727() },
                        { Str.Text202(), Str.CachedString728() },
                        { Str.Text204(), Str.CachedString729() }
                    }
                },
                {
                    Str.Text88(), new ()
                    {
                        { Str.Text175(), Str.CachedString730() },
                        { Str.Text176(), Str.CachedString731() },
                        { Str.Text177(), Str.CachedString732() },
                        { Str.Text179(), Str.CachedString733() },
                        { Str.Text181(), Str.CachedString734() },
                        { Str.Text183(), Str.CachedString735() },
                        { Str.Text185(), Str.CachedString736() },
                        { Str.Text187(), Str.CachedString737() },
                        { Str.Text189(), Str.CachedString738() },
                        { Str.Text191(), Str.CachedString739() },
                        { Str.Text5(), Str.CachedString740() },
                        { Str.Text194(), Str.CachedString741() },
                        { Str.Text195(), Str.CachedString742() },
                        { Str.Text196(), Str.CachedString740() },
                        { Str.Text197(), Str.CachedString743() },
                        { Str.Text198(), Str.CachedString744() },
                        { Str.Text200(), Str.CachedString745() },
                        { Str.Text202(), Str.CachedString746() },
                        { Str.Text204(), Str.CachedString747() }
                    }
                },
                {
                    Str.Text90(), new ()
                    {
                        { Str.Text175(), Str.CachedString748() },
                        { Str.Text176(), Str.CachedString749() },
                        { Str.Text177(), Str.CachedString750() },
                        { Str.Text179(), Str.CachedString751() },
                        { Str.Text181(), Str.CachedString752() },
                        { Str.Text183(), Str.CachedString753() },
                        { Str.Text185(), Str.CachedString754() },
                        { Str.Text187(), Str.CachedString755() },
                        { Str.Text189(), Str.CachedString756() },
                        { Str.Text191(), Str.CachedString757() },
                        { Str.Text5(), Str.CachedString758() },
                        { Str.Text194(), Str.CachedString759() },
                        { Str.Text195(), Str.CachedString760() },
                        { Str.Text196(), Str.CachedString758() },
                        { Str.Text197(), Str.CachedString761() },
                        { Str.Text198(), Str.CachedString762() },
                        { Str.Text200(), Str.CachedString763() },
                        { Str.Text202(), Str.CachedString764() },
                        { Str.Text204(), Str.CachedString765() }
                    }
                },
                {
                    Str.Text92(), new ()
                    {
                        { Str.Text175(), Str.CachedString766() },
                        { Str.Text176(), Str.CachedString767() },
                        { Str.Text177(), Str.CachedString768() },
                        { Str.Text179(), Str.CachedString769() },
                        { Str.Text181(), Str.CachedString770() },
                        { Str.Text183(), Str.CachedString771() },
                        { Str.Text185(), Str.CachedString772() },
                        { Str.Text187(), Str.CachedString773() },
                        { Str.Text189(), Str.CachedString774() },
                        { Str.Text191(), Str.CachedString775() },
                        { Str.Text5(), Str.CachedString776() },
                        { Str.Text194(), Str.CachedString777() },
                        { Str.Text195(), Str.CachedString778() },
                        { Str.Text196(), Str.CachedString776() },
                        { Str.Text197(), Str.CachedString779() },
                        { Str.Text198(), Str.CachedString780() },
                        { Str.Text200(), Str.CachedString781() },
                        { Str.Text202(), Str.CachedString782() },
                        { Str.Text204(), Str.CachedString783() }
                    }
                },
                {
                    Str.Text98(), new ()
                    {
                        { Str.Text175(), Str.CachedString766() },
                        { Str.Text176(), Str.CachedString784() },
                        { Str.Text177(), Str.CachedString785() },
                        { Str.Text179(), Str.CachedString786() },
                        { Str.Text181(), Str.CachedString787() },
                        { Str.Text183(), Str.CachedString788() },
                        { Str.Text185(), Str.CachedString789() },
                        { Str.Text187(), Str.CachedString790() },
                        { Str.Text189(), Str.CachedString791() },
                        { Str.Text191(), Str.CachedString775() },
                        { Str.Text5(), Str.CachedString792() },
                        { Str.Text194(), Str.CachedString793() },
                        { Str.Text195(), Str.CachedString778() },
                        { Str.Text196(), Str.CachedString792() },
                        { Str.Text197(), Str.CachedString794() },
                        { Str.Text198(), Str.CachedString795() },
                        { Str.Text200(), Str.GetString796() },
                        { Str.Text202(), Str.GetString797() },
                        { Str.Text204(), Str.CachedString783() }
                    }
                },
                {
                    Str.Text103(), new ()
                    {
                        { Str.Text175(), Str.GetString798() },
                        { Str.Text176(), Str.GetString799() },
                        { Str.Text177(), Str.GetString800() },
                        { Str.Text179(), Str.GetString801() },
                        { Str.Text181(), Str.GetString802() },
                        { Str.Text183(), Str.GetString803() },
                        { Str.Text185(), Str.GetString804() },
                        { Str.Text187(), Str.GetString805() },
                        { Str.Text189(), Str.GetString806() },
                        { Str.Text191(), Str.GetString807() },
                        { Str.Text5(), Str.GetString808() },
                        { Str.Text194(), Str.GetString809() },
                        { Str.Text195(), Str.GetString810() },
                        { Str.Text196(), Str.GetString808() },
                        { Str.Text197(), Str.GetString811() },
                        { Str.Text198(), Str.GetString812() },
                        { Str.Text200(), Str.GetString813() },
                        { Str.Text202(), Str.GetString814() },
                        { Str.Text204(), Str.GetString815() }
                    }
                }
            };

            /// <summary>
            /// Each property is a read-only view into the nested dictionary, indexed first by the
            /// current language and then by a fixed id. Nothing is cached, so each read repeats
            /// both lookups.
            /// </summary>
            public string Cancel
            {
                // A language value with no table here makes the outer indexer throw
                // KeyNotFoundException. A null context language makes it throw
                // ArgumentNullException. The same holds for every property below.
                get => content[Localize.Language][Str.Text175()];
            }
            /// <summary>
            /// In the Text28 table this id maps to itself, as do the ids behind Cancel, Left, No,
            /// Right and Yes. In that language those six properties therefore return their own
            /// lookup strings.
            /// </summary>
            public string Center
            {
                get => content[Localize.Language][Str.Text176()];
            }
            public string CenterBtnSelection
            {
                get => content[Localize.Language][Str.Text177()];
            }
            /// <summary>
            /// Tables reuse a string when the text is identical rather than holding separate
            /// copies. For this property, the Text70 and Text72 tables both return CachedString591.
            /// </summary>
            public string ClickBtnInstruction
            {
                get => content[Localize.Language][Str.Text179()];
            }
            public string CursorInstruction
            {
                get => content[Localize.Language][Str.Text181()];
            }
            /// <summary>
            /// The Text30, Text32, Text34 and Text36 tables hold identical entries for all 19 ids.
            /// Those four languages therefore return the same text for this property and for every
            /// other one.
            /// </summary>
            public string Description
            {
                get => content[Localize.Language][Str.Text183()];
            }
            public string DoubleClickCenterButton
            {
                get => content[Localize.Language][Str.Text185()];
            }
            public string DoubleClickLeftButton
            {
                get => content[Localize.Language][Str.Text187()];
            }
            /// <summary>
            /// In the Text68 table, this id and the one behind DoubleClickLeftButton both map to
            /// CachedString579. In that language the left and right double-click texts are
            /// identical.
            /// </summary>
            public string DoubleClickRightButton
            {
                get => content[Localize.Language][Str.Text189()];
            }
            public string Finish
            {
                get => content[Localize.Language][Str.Text191()];
            }
            /// <summary>
            /// Reads Text5, while PointerTestInstruction reads Text196. Every table maps both ids
            /// to the same string, so the two properties always agree unless only one of the two
            /// entries in a table is edited.
            /// </summary>
            public string Instructions
            {
                get => content[Localize.Language][Str.Text5()];
            }
            public string Left
            {
                get => content[Localize.Language][Str.Text194()];
            }
            /// <summary>
            /// This id maps to itself in the Text28, Text30, Text32, Text34, Text36 and Text52
            /// tables. In those languages this property returns its own lookup string.
            /// </summary>
            public string No
            {
                get => content[Localize.Language][Str.Text195()];
            }
            public string PointerTestInstruction
            {
                // Same text as Instructions in every table, reached through a different id. An
                // edit to one id's entry has to be repeated for the other if the two are to stay
                // identical.
                get => content[Localize.Language][Str.Text196()];
            }
            /// <summary>
            /// The Text25 and Text62 tables share the strings for Left, Right and Yes (Text288,
            /// Text290 and Text276), so those three texts are identical in the two languages.
            /// </summary>
            public string Right
            {
                get => content[Localize.Language][Str.Text197()];
            }
            public string SelectConfiguration
            {
                get => content[Localize.Language][Str.Text198()];
            }
            /// <summary>
            /// Reads id Text200. In the Text98 table its text comes from GetString796, so the
            /// strings behind one table need not all come through the same accessor.
            /// </summary>
            public string TimerDesc
            { 
                get => content[Localize.Language][Str.Text200()]; 
            }
            /// <summary>
            /// Reads id Text202, a separate entry in each of the language tables like every other
            /// text.
            /// </summary>
            public string ToolName
            {
                get => content[Localize.Language][Str.Text202()];
            }
            /// <summary>
            /// Text276 serves as this text in the Text23, Text25, Text62, Text64 and Text84 tables,
            /// so Yes reads the same in those five languages.
            /// </summary>
            public string Yes
            {
                get => content[Localize.Language][Str.Text204()];
            }

            /// <summary>
            /// Context used by the parameterless constructor. It always reports the Text28
            /// language, is never right-to-left, and never raises LanguageChanged, so content built
            /// on it stays on the Text28 table permanently.
            /// </summary>
            private class FallbackLocalizeContext : ILocalizeContext
            {
                /// <summary>
                /// Constant false; nothing here can switch the layout direction.
                /// </summary>
                public bool IsRTL => false;
                /// <summary>
                /// The getter always returns Text28, and the setter accepts any value and discards
                /// it. Assigning Language through the interface therefore leaves every read on the
                /// Text28 table.
                /// </summary>
                public string Language { get => Str.Text28(); set { } }
                /// <summary>
                /// Explicit interface implementation with empty accessors. Subscribing and
                /// unsubscribing are accepted but nothing is stored, so no handler attached here is
                /// ever invoked.
                /// </summary>
                event PropertyChangedEventHandler? ILocalizeContext.LanguageChanged
                {
                    add { }
                    remove { }
                }
            }
            /// <summary>
            /// Private, so the parameterless Type.GetProperties() call, which returns public
            /// members only, does not list it. GetLocalizedString and GetInvariantString cannot
            /// reach it, and a key "Localize" falls through and comes back unchanged.
            /// </summary>
            private ILocalizeContext Localize { get; set; }

            /// <summary>
            /// Keeps the given context by reference. Its Language is read on every property access,
            /// not copied here.
            /// </summary>
            public LocalizedContent(ILocalizeContext localize) 
            {
                // No null check is made here; a null context surfaces only when a text property is
                // read.
                Localize = localize;
            }
            /// <summary>
            /// The form Invariant uses. It binds to the fallback context, so this instance always
            /// reads the Text28 table.
            /// </summary>
            public LocalizedContent()
            {
                // A new fallback context per instance. These contexts hold no state, so separate
                // instances behave identically.
                Localize = new FallbackLocalizeContext();
            }
        }

        /// <summary>
        /// Holds null until first use despite the null! annotation, and the Invariant getter fills
        /// it in. The localized field below follows the same pattern.
        /// </summary>
        private LocalizedContent invariant = null!;
        public LocalizedContent Invariant
        {
            get
            {
                // ??= creates the instance on first access only, and later reads reuse it. The
                // fallback context never changes language, so one instance serves for the object's
                // lifetime.
                invariant ??= new LocalizedContent();
                return invariant;
            }
        }
        /// <summary>
        /// Created lazily like invariant, but bound to the inherited Localize context instead of
        /// the fallback one.
        /// </summary>
        private LocalizedContent localized = null!;
        public LocalizedContent Localized
        {
            get
            {
                // Built once with the context the Localize property holds at first access.
                // Language changes within that context object are picked up on later reads. If
                // Localize were later pointed at another context object, this cached instance
                // would keep reading the original one.
                localized ??= new LocalizedContent(Localize);
                return localized;
            }
        }
        /// <summary>
        /// Maps a property name to its text in the current language. It lists the public properties
        /// of LocalizedContent through reflection on each call, compares names case-insensitively,
        /// and returns the first match's value. A key matching no property is returned unchanged.
        /// For example, "timerdesc" matches TimerDesc and yields the current table's Text200 entry,
        /// while "Localize" or "Unknown" come back exactly as given.
        /// </summary>
        public override string GetLocalizedString(string key)
        {
            // GetType() on the instance yields LocalizedContent. The parameterless GetProperties
            // returns its public instance and static properties, here the 19 string properties.
            // The array is rebuilt on every call rather than kept.
            var properties = Localized.GetType().GetProperties();

            // At most one property can match, because the 19 property names are already distinct
            // when lowercased. Loop order does not affect the result.
            foreach (PropertyInfo prop in properties)
            {
                // Lowercasing both sides with the invariant culture makes "CANCEL", "cancel" and
                // "Cancel" all match Cancel. A null key throws NullReferenceException at this
                // point.
                if (prop.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
                {
                    // GetValue invokes the property getter. A language with no table therefore
                    // surfaces here as a TargetInvocationException wrapping the
                    // KeyNotFoundException thrown inside the property.
                    string? value = prop?.GetValue(Localized)?.ToString();
                    // A null value falls back to the key, so a non-null key always produces a
                    // non-null string.
                    return value ?? key;
                }
            }
            // Reached only when no property name matched. Callers cannot tell this case from a
            // property whose text equals the key.
            return key;
        }
        /// <summary>
        /// Same name matching as GetLocalizedString, but against the Invariant instance, so the
        /// result is always the Text28 table's text whatever the current language. For example,
        /// "Cancel" returns that table's Text175 entry, which is Text175 itself.
        /// </summary>
        public override string GetInvariantString(string key)
        {
            // Reflection runs on the Invariant instance, which is created here on the first call
            // through the lazy getter.
            var properties = Invariant.GetType().GetProperties();

            foreach (PropertyInfo prop in properties)
            {
                // Same case-insensitive comparison as in GetLocalizedString, including the
                // NullReferenceException on a null key.
                if (prop.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
                {
                    // The getter reads the fixed Text28 table. A throw from here can come only
                    // from an id missing in that table, never from the current language.
                    string? value = prop?.GetValue(Invariant)?.ToString();
                    // A null value falls back to the key, the same as in GetLocalizedString.
                    return value ?? key;
                }
            }
            // No property name matched, so the caller gets the key back unchanged.
            return key;
        }
    }
}
