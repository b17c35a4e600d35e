/*
 * Runs an interactive keyboard test in the tool framework and supplies its localized text.
 * ExExecute clears the stored report, sends the culture name, a "laptop" or "desktop" layout
 * chosen from the device family, and the debug flag, then hands the run to the base class.
 * GuiEventReceived takes either a bare "true"/"false" reply or a JSON report. It stores a parsed
 * report in keyboardTestArgs, which ResultMetaData exposes, then either prompts to quit with keys
 * untested or cancels the tool. Strings live in LocalizedContent tables keyed by a native language
 * name from the localize context, and SupportedLanguages links culture tags to those names.
 */
using System;
using System.Collections.Generic;
using ToolFrameworkPackage;
using System.Web.Script.Serialization;
using System.Globalization;
using System.Reflection;

namespace WelroLia
{
    /// <summary>
    /// Interactive test whose only per-run state is keyboardTestArgs: ExExecute resets it,
    /// GuiEventReceived replaces it with the GUI's parsed report, and ResultMetaData wraps it on
    /// each read. The other instance settings, familyType and IsDebug, are fixed by the constructor
    /// and read only when ExExecute builds the data it sends to the framework. The localized field
    /// is a lazily built cache of the string tables.
    /// </summary>
    public class KeyboardTest : InteractiveTestBase
    {
        /// <summary>
        /// Latest keyboard report. It is null until ExExecute first runs. ExExecute sets it to a
        /// report with no unpressed keys and both flags false, and every JSON event from the GUI
        /// replaces it whole. ResultMetaData reads it at the moment the framework asks, so the
        /// metadata reflects whichever of these writes came last.
        /// </summary>
        private KeyboardTestEventArgs keyboardTestArgs;

        /// <summary>SMBIOS Family values for supported devices</summary>
        private const string HP_SMBIOS_FAMILY_BUSINESS_NB = "103C_5336AN"; // Business Series Notebook PCs
        private const string HP_SMBIOS_FAMILY_CONSUMER_NB = "103C_5335KV"; // Consumer Series Notebook PCs
        private const string HP_SMBIOS_FAMILY_PREMIUM_CNB = "103C_53357S"; // Premium Series Convertible Notebook PC
        private const string HP_SMBIOS_FAMILY_CONSUMER_GS = "103C_53342T"; // Consumer Series Gaming PC

        /// <summary>
        /// Backing field for Localized, which creates it on first access. GuiEventReceived reads
        /// it through the property.
        /// </summary>
        private LocalizedContent localized;

        /// <summary>
        /// Languages supported by the Keyboard tool.
        /// key   : culture tag for language
        /// value : supported culture tag and native language common name
        /// </summary>
        private static Dictionary<string, KeyValuePair<string, string>> SupportedLanguages = new Dictionary<string, KeyValuePair<string, string>>
        {
            { "ar", new KeyValuePair<string, string>("ar", "العربية") },
            { "bg", new KeyValuePair<string, string>("bg", "български") },
            { "cs", new KeyValuePair<string, string>("cs", "Čeština") },
            { "da", new KeyValuePair<string, string>("da", "Dansk") },
            { "de", new KeyValuePair<string, string>("de", "Deutsch") },
            { "el", new KeyValuePair<string, string>("el", "ελληνικά") },
            { "en", new KeyValuePair<string, string>("en", "English") },
            { "es", new KeyValuePair<string, string>("es", "Español") },
            { "et", new KeyValuePair<string, string>("et", "esti keel") },
            { "fi", new KeyValuePair<string, string>("fi", "Suomi") },
            { "fr", new KeyValuePair<string, string>("fr", "Français") },
            { "he", new KeyValuePair<string, string>("he", "עברית") },
            { "hr", new KeyValuePair<string, string>("hr", "Hrvatski") },
            { "hu", new KeyValuePair<string, string>("hu", "Magyar") },
            { "it", new KeyValuePair<string, string>("it", "Italiano") },
            { "ja", new KeyValuePair<string, string>("ja", "日本語") },
            { "ko", new KeyValuePair<string, string>("ko", "한국어") },
            { "lt", new KeyValuePair<string, string>("lt", "Lietuvių kalba") },
            { "lv", new KeyValuePair<string, string>("lv", "Latviešu valoda") },
            { "nl", new KeyValuePair<string, string>("nl", "Nederlands") },
            { "no", new KeyValuePair<string, string>("no", "Norsk") },
            { "nb-NO", new KeyValuePair<string, string>("no", "Norsk") },
            { "nn-NO", new KeyValuePair<string, string>("no", "Norsk") },
            { "pl", new KeyValuePair<string, string>("pl", "Polski") },
            { "pt-BR", new KeyValuePair<string, string>("pt-BR", "Português (Brasil)") },
            { "pt-PT", new KeyValuePair<string, string>("pt-PT", "Português (Portugal)") },
            { "ro", new KeyValuePair<string, string>("ro", "Română") },
            { "ru", new KeyValuePair<string, string>("ru", "Русский язык") },
            { "sk", new KeyValuePair<string, string>("sk", "Slovenčina") },
            { "sl", new KeyValuePair<string, string>("sl", "Slovenščina") },
            { "sr", new KeyValuePair<string, string>("sr", "српски") },
            { "sv", new KeyValuePair<string, string>("sv", "Svenska") },
            { "th", new KeyValuePair<string, string>("th", "ภาษาไทย") },
            { "tr", new KeyValuePair<string, string>("tr", "Türkçe") },
            { "uk", new KeyValuePair<string, string>("uk", "Українська") },
            { "zh-TW", new KeyValuePair<string, string>("zh-TW", "繁體中文") },
            { "zh-HK", new KeyValuePair<string, string>("zh-TW", "繁體中文") },
            { "zh-Hans-HK", new KeyValuePair<string, string>("zh-TW", "繁體中文") },
            { "zh-MO", new KeyValuePair<string, string>("zh-TW", "繁體中文") },
            { "zh-CHT", new KeyValuePair<string, string>("zh-TW", "繁體中文") },
            { "zh-CN", new KeyValuePair<string, string>("zh-CN", "简体中文") },
            { "chinese(simplified", new KeyValuePair<string, string>("zh-CN", "简体中文") },
            { "zh-SG", new KeyValuePair<string, string>("zh-CN", "简体中文") },
            { "zh-CHS", new KeyValuePair<string, string>("zh-CN", "简体中文") },
        };

        /// <summary>
        /// Builds a fresh KeyboardResultMetaData on every read around the current keyboardTestArgs,
        /// so two reads separated by a GUI event can carry different reports. Nothing is cached
        /// here, and a read before the first ExExecute wraps a null report.
        /// </summary>
        protected override IResultMetaData ResultMetaData
        {
            get { return new KeyboardResultMetaData { KeyboardEventArgs = keyboardTestArgs }; }
            // Assignments are accepted and discarded. The value always derives from
            // keyboardTestArgs, so setting this property has no effect on what a later read
            // returns.
            set { }
        }

        /// <summary>
        /// Set once by the constructor and sent to the framework as DebugEnabled in ExExecute. No
        /// other member here reads it.
        /// </summary>
        private bool IsDebug { get; set; }

        /// <summary>
        /// Process-wide cache for the resolved native language name, shared by every instance
        /// because it is static. GetDefaultLanguage() fills it on the first call and returns it
        /// afterwards. A null or empty value is treated as not yet computed.
        /// </summary>
        private static string defaultLanguage;
        /// <summary>
        /// Device family given to the constructor. GetLayoutTypeByDeviceFamily turns it into the
        /// layout string sent at the start of each run.
        /// </summary>
        private FamilyTypeEnumerator familyType { get; set; }

        /// <summary>
        /// Stores the two settings that shape the data ExExecute sends. isDebug defaults to false,
        /// so a caller that passes only the family gets DebugEnabled = false in the payload.
        /// </summary>
        public KeyboardTest(FamilyTypeEnumerator famType, bool isDebug = false) 
        {
            this.familyType = famType;
            this.IsDebug = isDebug;
        }

        /// <summary>
        /// Handles the GuiEventReceived event. If user has choosen to "Skip"
        /// prompt for a 'Sure do you want to quit?' and Exit if clicked again.
        /// If user is done, prompt if he wants to quit with failure to indicate
        /// some keys have not been tested yet.
        /// </summary>
        /// <param name="data">keyboard test result details as in json array string.</param>
        public override void GuiEventReceived(string data)
        {
            // Is sent if user clicks the 'Skip'/'Back' button the second time (e.g. to confirm he wants to quit.)
            if (data == "false" || data == "true")
            {
                // Only the exact lowercase string "true" cancels the tool; "false" leaves the run
                // going and keyboardTestArgs untouched. String equality here is ordinal and
                // case-sensitive, so "True" or " true" miss this branch and go on to JSON parsing
                // below.
                if (data == "true") //user has confirmed as 'Yes'
                {
                    // Cancelling is final for this event: the method returns right after, so no
                    // parsing or prompt follows.
                    FrameworkContext.CancelTool();
                }
                // Returning keeps the bare boolean literal away from the JSON deserializer and the
                // unpressed-key check below, whether the answer was yes or no.
                return;
            }
            // A new serializer is created for each event. It maps JSON member names onto
            // KeyboardTestEventArgs members by name.
            var js = new JavaScriptSerializer();
            // The parsed report replaces the previous one outright, including the one ExExecute
            // reset, so ResultMetaData now reports exactly what the GUI sent. Members absent from
            // the JSON keep the defaults of a newly built KeyboardTestEventArgs, not any earlier
            // value.
            this.keyboardTestArgs = js.Deserialize<KeyboardTestEventArgs>(data);
            // The quit prompt needs all four conditions. Example: UnpressedKeys with 3 entries,
            // UserSkipped false and UserCanceled false gives the prompt. The same list with
            // UserSkipped true, or a null or empty UnpressedKeys with both flags false, goes to
            // the else branch and cancels. The null test comes first, so Count is never read on a
            // null list.
            if (keyboardTestArgs.UnpressedKeys != null
                && keyboardTestArgs.UnpressedKeys.Count > 0   //not all keys have been tested.
                && !keyboardTestArgs.UserSkipped
                && !keyboardTestArgs.UserCanceled)            // user hasn't pressed skip/back(..to go back to orientation page).
            {
                // Asks the user to confirm quitting while keys remain untested. The query is the
                // defect message and the quit question from the current language table, joined by
                // one space. In English that is "Some keys were skipped or may be defective,
                // please retest the remaining keys. Are you sure you want to quit?". Reading
                // either string throws if the context's Language has no table.
                FrameworkContext.FireTestResultPrompt(new PromptEventArgs
                {
                    Query = Localized.DetectedUnpressedKeysMsg + " " + Localized.WantToQuit,
                    ExitOnPass = true
                });
            }
            else
            {
                // Reached when UnpressedKeys is null or empty, or when the report sets UserSkipped
                // or UserCanceled. In each of these cases the tool is cancelled without a prompt.
                FrameworkContext.CancelTool();
            }
        }

        /// <summary>
        /// The empty override never calls the base implementation, so the base class's
        /// countdown-to-exit logic does not run for this test.
        /// </summary>
        protected override void InitiateCountDownForUserPromptToExit()
        {
            // suppress the default count down logic as we do not need it in this tool.
        }

        /// <summary>
        /// Execute this Test and return the Test Result.
        /// </summary>
        ///<param name="duration">The duration to run test for.</param>
        ///<param name="framework">Contains APIs for interaction with framework.</param>
        ///<param name="instance">passed instance of specific type of interactive test</param>
        /// <param name="commandLineArgs">executable argument.</param>
        /// <returns>Returns a test result (TestResult) object, or null if no test result is available.</returns>
        public override ITestResult ExExecute(TimeSpan duration, IFrameworkContext framework, string instance = null, string commandLineArgs = null)
        {
            // Resets the report at the start of every run. Metadata read before the first GUI
            // event then shows no unpressed keys and neither flag set, rather than the previous
            // run's report held in this instance field.
            this.keyboardTestArgs = new KeyboardTestEventArgs { UserSkipped = false, UserCanceled = false, UnpressedKeys = null };
            // The full culture name, for example "de-DE" or "pt-BR", is sent as is. It is not
            // passed through SupportedLanguages, so the receiver gets the raw system tag even for
            // cultures with no text table here.
            string culture = CultureInfo.CurrentCulture.Name;
            // Yields only "laptop" or "desktop".
            var layoutType = GetLayoutTypeByDeviceFamily();
            // Anonymous payload for the framework. Its property names languageType, layoutType and
            // DebugEnabled are the only labels the receiver gets for these values, so renaming one
            // changes the data it sees. For a business notebook on an en-US system with debug off
            // it holds "en-US", "laptop" and false.
            var keyboardLayoutData = new
            {
                languageType = culture,
                layoutType = layoutType,
                DebugEnabled = this.IsDebug
            };
            
            // Raised before base.ExExecute, so the layout data is sent ahead of anything the base
            // run does.
            this.FrameworkContext.FireTestDataReceived(keyboardLayoutData);
            // Returns the base class's result unchanged. This override adds only the report reset
            // and the data event above.
            return base.ExExecute(duration, framework, instance, commandLineArgs);
        }

        /// <summary>
        /// Maps the stored device family to the layout name sent to the GUI as layoutType.
        /// </summary>
        private string GetLayoutTypeByDeviceFamily()
        {
            // Only the two notebook families count as laptops. Every other value of the enum falls
            // through to "desktop".
            if (familyType == FamilyTypeEnumerator.BusinessNotebook || familyType == FamilyTypeEnumerator.ConsumerNotebook)
            {
                // Sent for both BusinessNotebook and ConsumerNotebook.
                return "laptop";
            }
            return "desktop";
        }

        /// <summary>
        /// Fixed identity for this test. Changing the literal changes the identity the framework
        /// sees for this tool.
        /// </summary>
        public override Guid Id
        {
            // Guid.Parse runs on every read but always parses the same literal, so comparisons by
            // Id stay stable across reads and instances.
            get { return Guid.Parse("133336DB-AD99-4B4E-B4B3-C5BF376F510C"); }
        }

        /// <summary>
        /// Language strings for the various languages supported by test.
        /// </summary>
        private LocalizedContent Localized
        {
            get
            {
                // Created lazily on first use instead of in the constructor, so building a
                // KeyboardTest does not build the string tables. The context is captured from
                // this.Localize at that first access.
                if (this.localized == null)
                {
                    // The context object is stored, not its current language. Each string getter
                    // reads Localize.Language at call time, so a later language change on the same
                    // context is picked up without recreating this object.
                    this.localized = new LocalizedContent(this.Localize);
                }
                return this.localized;
            }
        }

        /// <summary>
        /// Get the test name/Description in the provided language.
        /// </summary>
        /// <param name="key">Name of the localized string.</param>
        /// <returns>test name/description based on language settings.</returns>
        public override string GetLocalizedString(string key)
        {
            // Reflection over LocalizedContent's public properties. The private Localize property
            // and the content field are not returned, so only the 27 string getters can match.
            foreach (var info in this.Localized.GetType().GetProperties())
            {
                // Case-insensitive name match: "toolname", "TOOLNAME" and "ToolName" all reach the
                // ToolName getter. No two getter names differ only by case, so at most one can
                // match. key is dereferenced here, so the method needs a non-null key.
                if (info.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
                {
                    // GetValue runs the getter, which does the language and id lookup. An
                    // exception from the getter, such as a missing language table, reaches the
                    // caller wrapped in TargetInvocationException. Example: key "wanttoquit" with
                    // Language "Italiano" returns "Uscire?".
                    var langValue = info.GetValue(Localized).ToString();
                    // Returns on the first match. Names are unique ignoring case, so the rest of
                    // the loop could not find another.
                    return langValue;
                }
            }
            // An unknown key comes back unchanged as fallback text: "Foo" returns "Foo".
            return key;
        }

        /// <summary>
        /// Resolves a culture to a native language name in three steps. First it prefix-matches the
        /// English culture name against keys of three or more characters, then looks up the full
        /// culture name, then the two-letter code, falling back to English. Examples: "pt-BR" finds
        /// its own key and gives "Português (Brasil)"; "de-AT" misses, then "de" gives "Deutsch";
        /// "nb-NO" gives "Norsk". A culture whose tags are all absent, such as "ga-IE" with "ga",
        /// gives "English".
        /// </summary>
        private static string GetDefaultLanguage(string twoLetterCulture, string englishName, string culture)
        {
            // English default built from the "en" entry. It stays in place when neither later
            // lookup matches. Only its Value is ever returned.
            KeyValuePair<string, string> language = new KeyValuePair<string, string>("en", SupportedLanguages["en"].Value);
            // Walks every entry. The first one that passes the prefix test wins, though with the
            // caller's input at most one entry can pass.
            foreach (KeyValuePair<string, KeyValuePair<string, string>> entry in SupportedLanguages)
            {
                // entry.Key is either a culture tag or, for one entry, a lowercase English-name
                // prefix.
                string englishNameCharacters = entry.Key;
                // Keys shorter than three characters are skipped, so a two-letter tag like "it"
                // cannot prefix-match a name such as "italian(italy)". With the lowercased,
                // space-free name the caller passes, only "chinese(simplified" can match, because
                // every other key of three or more characters contains an uppercase letter and
                // StartsWith here is case-sensitive. An English name beginning "Chinese
                // (Simplified" becomes "chinese(simplified..." and matches.
                if (englishNameCharacters.Length >= 3 && englishName.StartsWith(englishNameCharacters))
                {
                    // Returns the native name at once, skipping the exact and two-letter lookups.
                    // For the one key that can match, that name is "简体中文".
                    return entry.Value.Value;
                }
            }
            // The full culture name is tried before the two-letter code so region-specific entries
            // win. "zh-TW" gives "繁體中文" even though "zh" alone is not a key, and "pt-PT" picks the
            // Portugal table.
            if (SupportedLanguages.ContainsKey(culture))
            {
                // Exact match also resolves aliases to canonical tables: "zh-HK" gives "繁體中文" and
                // "nn-NO" gives "Norsk".
                language = SupportedLanguages[culture];
            }
            else if (SupportedLanguages.ContainsKey(twoLetterCulture))
            {
                // The two-letter fallback covers regional variants without their own key: "fr-CA"
                // gives "Français" and "es-MX" gives "Español". Norwegian "nb-NO" never reaches
                // this point, because its full name is a key; its two-letter code "nb" is not.
                language = SupportedLanguages[twoLetterCulture];
            }
            // Only the native name is returned. The canonical tag in the pair's Key is dropped
            // here; GetSupportedLanguageCultureName maps the name back to that tag.
            return language.Value;
        }

        /// <summary>
        /// Cached front end for the three-argument overload, fed from the current culture. The
        /// first call fixes the result for the process, so a culture change afterwards is not
        /// reflected.
        /// </summary>
        private static string GetDefaultLanguage()
        {
            // Null or empty both mean not yet computed. The overload always returns a non-empty
            // name from the table, so the cache is filled after one call.
            if (string.IsNullOrEmpty(defaultLanguage))
            {
                // Two-letter ISO code, for example "de" for "de-AT", used by the last lookup.
                string culture = CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
                // English display name, lowercased invariantly with spaces removed, which is the
                // form the prefix test compares against. A name like "Chinese (Simplified, China)"
                // becomes "chinese(simplified,china)".
                string englishName = CultureInfo.CurrentCulture.EnglishName.ToLowerInvariant().Replace(" ", "");
                // Full tag such as "zh-HK", tried before the two-letter code.
                string fullCulture = CultureInfo.CurrentCulture.Name;

                // Stored in the static field, so every KeyboardTest instance shares this answer.
                defaultLanguage = GetDefaultLanguage(culture, englishName, fullCulture);
            }
            // Later calls return the same cached string even if CurrentCulture has changed since.
            return defaultLanguage;
        }

        /// <summary>
        /// Reverse lookup from a native language name to its canonical culture tag: "Norsk" gives
        /// "no", "繁體中文" gives "zh-TW", "简体中文" gives "zh-CN", and a name not in the table gives
        /// "en". Several keys share one value pair; "no", "nb-NO" and "nn-NO" all hold ("no",
        /// "Norsk"). Whichever of them the enumeration meets first yields the same tag, so the
        /// result does not depend on dictionary order.
        /// </summary>
        private static string GetSupportedLanguageCultureName(ILocalizeContext language)
        {
            // Fallback tag when no native name matches, including when language.Language is null.
            string defaultCultureName = "en";
            foreach (KeyValuePair<string, string> language2 in SupportedLanguages.Values)
            {
                // Ordinal, case-sensitive comparison of native names, so "english" would not match
                // "English".
                if (language2.Value == language.Language)
                {
                    // Takes the canonical tag from the pair, never the alias key, so "繁體中文" always
                    // yields "zh-TW" rather than "zh-HK" or "zh-MO".
                    defaultCultureName = language2.Key;
                    // Stops at the first match; any later duplicate carries the same pair.
                    break;
                }
            }
            // The returned tag is one of the canonical pair keys, such as "pt-BR" or "zh-TW", or
            // the "en" fallback.
            return defaultCultureName;
        }

        /// <summary>
        /// Class containing (hardcoded) localized strings used by the tool and in GUI.
        /// </summary>
        private class LocalizedContent
        {
            /// <summary>
            /// Context whose Language, read on every string access, selects the table in content.
            /// It must hold one of content's native-name keys, such as "English" or "Deutsch", not
            /// a culture tag such as "en".
            /// </summary>
            private ILocalizeContext Localize { get; set; }

            /// <summary>
            /// Keeps only the context reference. No language is resolved or checked here, so an
            /// unusable Language surfaces on the first string read.
            /// </summary>
            public LocalizedContent(ILocalizeContext localize)
            {
                // Stored as given. A null context is not rejected here and fails only when a
                // getter reads Language.
                this.Localize = localize;
            }

            /// <summary>
            /// The outer key is a native language name; these are the same strings
            /// SupportedLanguages holds as values, 35 tables from "العربية" to "简体中文". The inner
            /// key is a string id equal to the name of the getter that reads it, so
            /// GetLocalizedString's property-name match and the table id are the same text. Being a
            /// field initializer, the whole set is built for each LocalizedContent instance.
            /// </summary>
            private Dictionary<string, Dictionary<string, string>> content = new Dictionary<string, Dictionary<string, string>>
            {
                #region STRINGS
                    // Arabic strings
                    { "العربية", new Dictionary<string, string> {
                        { "STR_HELP_KEYBOARD_OPTIONS_HELP", "بعد ضغط جميع المفاتيح في لوحة المفاتيح، حدد \"إنهاء\" في حالة وجود مفتاح مادي مناسب لكل من المفاتيح الظاهرة على الشاشة أو حدد \"تجاوز\" في حالة عرض مفاتيح على الشاشة ليس لها مفاتيح مادي مناسب لديك. بعض المفاتيح ذات الوظائف الخاصة قد تبدو باللون الرمادي عند العرض على الشاشة. قد يمكن استعمال هذه المفاتيح لتنفيذ الإجراءات المتعددة المفاتيح." },
                        { "STR_BUTTON_CANCEL", "إلغاء" },
                        { "STR_BUTTON_COMPACT_LAYOUT", "تخطيط مضغوط" },
                        { "STR_BUTTON_FINISH", "إنهاء" },
                        { "STR_BUTTON_FULL_LAYOUT", "تخطيط كامل" },
                        { "STR_BUTTON_SKIP", "تخطي" },
                        { "STR_HELP_KEYBOARD_KEYS_TO_TEST", "اضغط على المفاتيح المراد اختبارها. يمكن اختبار أي عدد من المفاتيح." },
                        { "STR_HELP_KEYBOARD_LANGUAGE_PROMPT", "يُرجى تحديد تخطيط اللغة للوحة المفاتيح المراد اختبارها." },
                        { "STR_HELP_KEYBOARD_LAYOUT_TYPE_PROMPT", "يُرجى تحديد نوع التخطيط للوحة المفاتيح المراد اختبارها." },
                        { "STR_NEXT_STEP", "التالي" },
                        { "ToolName", "اختبار لوحة المفاتيح" },
                        { "STR_BUTTON_NO", "لا" },
                        { "STR_BUTTON_YES", "نعم" },
                        { "STR_HELP_KEYBOARD_NO_WINDOWS_KEYS", "بلا مفاتيح Windows" },
                        { "STR_HELP_KEYBOARD_ONE_WINDOWS_KEY", "مفتاح شعار Windows واحد" },
                        { "STR_HELP_KEYBOARD_THREE_WINDOWS_KEYS", "مفتاحا شعار Windows ومفتاح القائمة" },
                        { "STR_HELP_KEYBOARD_TWO_WINDOWS_KEYS", "مفتاح شعار Windows ومفتاح القائمة" },
                        { "STR_HELP_KEYBOARD_WINDOWS_KEYS_PROMPT", "يُرجى تحديد عدد مفاتيح Windows بلوحة المفاتيح." },
                        { "Description", "يُقدم اختبار لوحة المفاتيح اختبارًا تفاعليًّا لتحديد إذا ما كانت المفاتيح بلوحة المفاتيح تعمل بشكل سليم." },
                        { "Instructions", "يتحقق هذا الاختبار من اكتشاف عمليات الضغط على كل مفتاح في لوحة المفاتيح بشكل صحيح. يتم عرض مخطط لوحة المفاتيح على الشاشة. عند اكتشاف ضغطة مفتاح، يتغير لون المفتاح المطابق على مخطط لوحة المفاتيح. يتم الخروج من الاختبار عند الضغط على كل المفاتيح مرة واحدة على الأقل، أو إذا لم يتم اكتشاف أي ضغطة مفتاح بعد 30 ثانية." },
                        { "STR_BUTTON_BACK", "السابق" },
                        { "DetectedUnpressedKeysMsg", "كانت بعض المفاتيح قد تم تخطيها أو أنها كانت تالفة، فالرجاء إعادة اختبار المفاتيح المتبقية." },
                        { "WantToQuit", "هل تريد بالتأكيد الخروج؟"},
                        { "STR_HELP_SYSTEM_SETTINGS_MESSAGE", "اعتمادًا على إعدادات النظام قد يتعين عليك الضغط باستمرار على مفتاح Fn لتؤدي مفاتيح F1\u200F إلى F12 وظائفها المطلوبة." },
                        { "AlternateLayoutsNotSupported", "بعض تنسيقات لوحة المفاتيح البديلة (مثل US2) غير مدعومة حاليًا" },
                        { "EnglishUS", "الإنجليزية (US)" },
                        { "EngUSOnly", "بخصوص اللغة الإنجليزية فقط، يتم دعم مخططات لوحات المفاتيح باللغة الإنجليزية الولايات المتحدة" },
                    }},

                    // Bulgarian strings
                    { "български", new Dictionary<string, string> {
                        { "STR_HELP_KEYBOARD_OPTIONS_HELP", "След като натиснете всички клавиши на клавиатурата, изберете FINISH (ГОТОВО), ако има физически клавиш, съответстващ на всеки клавиш на екрана, или изберете SKIP (ПРОПУСКАНЕ), ако на екрана са показани клавиши, за които няма физически клавиш. Някои клавиши със специална функционалност може да са оцветени в сиво на екранния дисплей. Тези клавиши може също да се използват за операции с комбинации от клавиши." },
                        { "STR_BUTTON_CANCEL", "Отказ" },
                        { "STR_BUTTON_COMPACT_LAYOUT", "Компактна подредба" },
                        { "STR_BUTTON_FINISH", "ГОТОВО" },
                        { "STR_BUTTON_FULL_LAYOUT", "Пълна подредба" },
                        { "STR_BUTTON_SKIP", "Пропусни" },
                        { "STR_HELP_KEYBOARD_KEYS_TO_TEST", "Натиснете клавишите, които искате да тествате. Всякакъв брой клавиши могат да бъдат тествани." },
                        { "STR_HELP_KEYBOARD_LANGUAGE_PROMPT", "Моля, изберете езиковата подредба на клавиатурата за тестване." },
                        { "STR_HELP_KEYBOARD_LAYOUT_TYPE_PROMPT", "Моля, изберете типа на подредбата на клавиатурата за тестване." },
                        { "STR_NEXT_STEP", "Напред" },
                        { "ToolName", "Тест на клавиатура" },
                        { "STR_BUTTON_NO", "Не" },
                        { "STR_BUTTON_YES", "Да" },
                        { "STR_HELP_KEYBOARD_NO_WINDOWS_KEYS", "Няма клавиши Windows" },
                        { "STR_HELP_KEYBOARD_ONE_WINDOWS_KEY", "Един клавиш с емблемата на Windows" },
                        { "STR_HELP_KEYBOARD_THREE_WINDOWS_KEYS", "Два клавиша с емблемата на Windows и клавиш за меню" },
                        { "STR_HELP_KEYBOARD_TWO_WINDOWS_KEYS", "Клавиш с емблемата на Windows и клавиш за меню" },
                        { "STR_HELP_KEYBOARD_WINDOWS_KEYS_PROMPT", "Моля, изберете броя на клавишите на Windows, налични на клавиатурата." },
                        { "Description", "Тестът на клавиатурата представлява интерактивен тест, който определя дали клавишите на вашата клавиатура работят изправно." },
                        { "Instructions", "Този тест проверява дали натискането на клавишите се разпознава правилно за всеки клавиш на клавиатурата. На екрана е изведена карта на клавиатурата. Когато бъде отчетено натискане на клавиш, съответният клавиш от картата на клавиатурата променя цвета си. От теста се излиза, когато всички клавиши са били натиснати поне по веднъж или ако не открит натиснат клавиш след 30 секунди." },
                        { "STR_BUTTON_BACK", "Назад" },
                        { "DetectedUnpressedKeysMsg", "Някои клавиши са пропуснати или може да са дефектирали; тествайте повторно останалите клавиши." },
                        { "WantToQuit", "Наистина ли искате да излезете?"},
                        { "STR_HELP_SYSTEM_SETTINGS_MESSAGE", "Поради системни настройки може да е необходимо да задържите натиснат клавиша fn, за да се осъществи правилна регистрация на клавиши F1 – F12." },
                        { "AlternateLayoutsNotSupported", "Някои алтернативни разположения на клавишите (като например US2) не се поддържат в момента" },
                        { "EnglishUS", "Английски (САЩ)" },
                        { "EngUSOnly", "За английски език в момента се поддържат само разположения на клавишите Eng US" },
                    }},

                    // Czech strings
                    { "Čeština", new Dictionary<string, string> {
                        { "STR_HELP_KEYBOARD_OPTIONS_HELP", "Po stisknutí všech kláves na vaší klávesnici, pokud každá fyzická klávesa odpovídá každé klávese na obrazovce, vyberte možnost DOKONČIT. Pokud jsou na obrazovce klávesy, pro které nemáte fyzickou klávesu, vyberte možnost PŘESKOČIT. Některé klávesy se speciálními funkcemi mohou být zobrazeny na obrazovce šedivou barvou. Tyto klávesy lze stále používat v\u00A0kombinacích kláves." },
                        { "STR_BUTTON_CANCEL", "Storno" },
                        { "STR_BUTTON_COMPACT_LAYOUT", "Kompaktní rozložení" },
                        { "STR_BUTTON_FINISH", "DOKONČIT" },
                        { "STR_BUTTON_FULL_LAYOUT", "Plné rozložení" },
                        { "STR_BUTTON_SKIP", "Přeskočit" },
                        { "STR_HELP_KEYBOARD_KEYS_TO_TEST", "Stiskněte klávesu, kterou chcete otestovat. Může být testován libovolný počet kláves." },
                        { "STR_HELP_KEYBOARD_LANGUAGE_PROMPT", "Vyberte jazyk klávesnice, kterou chcete testovat." },
                        { "STR_HELP_KEYBOARD_LAYOUT_TYPE_PROMPT", "Vyberte typ rozložení kláves, který chcete testovat." },
                        { "STR_NEXT_STEP", "Další" },
                        { "ToolName", "Test klávesnice" },
                        { "STR_BUTTON_NO", "Ne" },
                        { "STR_BUTTON_YES", "Ano" },
                        { "STR_HELP_KEYBOARD_NO_WINDOWS_KEYS", "Žádná klávesa s\u00A0logem Windows" },
                        { "STR_HELP_KEYBOARD_ONE_WINDOWS_KEY", "Jedna klávesa s\u00A0logem Windows" },
                        { "STR_HELP_KEYBOARD_THREE_WINDOWS_KEYS", "Dvě klávesy s\u00A0logem Windows a klávesa Nabídka" },
                        { "STR_HELP_KEYBOARD_TWO_WINDOWS_KEYS", "Klávesa s\u00A0logem Windows a klávesa Nabídka" },
                        { "STR_HELP_KEYBOARD_WINDOWS_KEYS_PROMPT", "Vyberte počet kláves Windows na klávesnici." },
                        { "Description", "Test klávesnice zajišťuje interaktivní test, kterým ověříte, zda všechny klávesy na vaší klávesnici správně fungují." },
                        { "Instructions", "Tento test ověřuje pro každou klávesu na klávesnici, zda bylo stisknutí klávesy správně rozpoznáno. Na obrazovce se zobrazí mapa klávesnice. Když je rozpoznáno stisknutí klávesy, odpovídající klávesa na mapě klávesnice změní barvu. Test se ukončí, pokud byly všechny klávesy stisknuty alespoň jednou nebo pokud nebyla stisknuta žádná klávesa po dobu 30\u00A0sekund." },
                        { "STR_BUTTON_BACK", "Zpět" },
                        { "DetectedUnpressedKeysMsg", "Některé klávesy byly přeskočeny nebo jsou vadné. Přezkoušejte zbývající klávesy." },
                        { "WantToQuit", "Opravdu chcete ukončit aplikaci?"},
                        { "STR_HELP_SYSTEM_SETTINGS_MESSAGE", "V\u00A0důsledku nastavení systému může být pro řádnou registraci kláves F1 – F12 nutné přidržet stisknutou klávesu Fn." },
                        { "AlternateLayoutsNotSupported", "Některá alternativní rozvržení (jako je US2) nejsou v\u00A0současnosti podporována" },
                        { "EnglishUS", "Angličtina (US)" },
                        { "EngUSOnly", "Pro angličtinu jsou v\u00A0současné době podporovány rozvržení klávesnice Eng US" },
                    }},


                    // Danish strings
                    { "Dansk", new Dictionary<string, string> {
                        { "STR_HELP_KEYBOARD_OPTIONS_HELP", "Når du har trykket på alle taster på dit tastatur, skal du vælge AFSLUT, hvis alle taster på skærmen har en tilsvarende fysisk tast på dit tastatur, eller vælge SPRING OVER, hvis der vises taster på skærmen, som ikke findes fysisk på dit tastatur. Nogle taster med særlig funktionalitet kan være grå på skærmvisningen. Disse taster kan stadig anvendes til kombinerede tastehandlinger." },
                        { "STR_BUTTON_CANCEL", "Annullér" },
                        { "STR_BUTTON_COMPACT_LAYOUT", "Kompakt layout" },
                        { "STR_BUTTON_FINISH", "AFSLUT" },
                        { "STR_BUTTON_FULL_LAYOUT", "Fuld layout" },
                        { "STR_BUTTON_SKIP", "Spring over" },
                        { "STR_HELP_KEYBOARD_KEYS_TO_TEST", "Tryk på de nøgler, du vil teste. Der kan testes et vilkårligt antal nøgler." },
                        { "STR_HELP_KEYBOARD_LANGUAGE_PROMPT", "Vælg sprog-layout på tastaturet, der skal testes." },
                        { "STR_HELP_KEYBOARD_LAYOUT_TYPE_PROMPT", "Vælg layout på tastaturet, der skal testes." },
                        { "STR_NEXT_STEP", "Næste" },
                        { "ToolName", "Tastaturtest" },
                        { "STR_BUTTON_NO", "Nej" },
                        { "STR_BUTTON_YES", "Ja" },
                        { "STR_HELP_KEYBOARD_NO_WINDOWS_KEYS", "Ingen Windows-nøgler" },
                        { "STR_HELP_KEYBOARD_ONE_WINDOWS_KEY", "Én Windows-logonøgle" },
                        { "STR_HELP_KEYBOARD_THREE_WINDOWS_KEYS", "To Windows-logonøgler og en menunøgle" },
                        { "STR_HELP_KEYBOARD_TWO_WINDOWS_KEYS", "Windows-logonøgle og menunøgle" },
                        { "STR_HELP_KEYBOARD_WINDOWS_KEYS_PROMPT", "Vælg antallet af Windows Keys, der er på tastaturet." },
                        { "Description", "Tastaturtest er en interaktiv test til at bestemme, om tasterne på tastaturet fungerer korrekt." },
                        { "Instructions", "Denne test bekræfter, at tryk på taster registreres korrekt for hver tast på tastaturet. Der vises et kort over tastaturet på skærmen. Når et tastetryk registreres, skifter den tilsvarende tast på tastaturkortet farve. Testen lukker, når der er blevet trykket på alle taster mindst én gang, eller hvis der ikke er blevet registreret nogen tastetryk efter 30 sekunder." },
                        { "STR_BUTTON_BACK", "Tilbage" },
                        { "DetectedUnpressedKeysMsg", "Visse taster kan være sprunget over eller fejlbehæftede. Test de resterende taster igen." },
                        { "WantToQuit", "Er du sikker på, at du vil afslutte?"},
                        { "STR_HELP_SYSTEM_SETTINGS_MESSAGE", "På grund af systemindstillingerne kan du være nødt til at holde tasten Fn nede, for at tasterne F1-F12 registreres korrekt." },
                        { "AlternateLayoutsNotSupported", "Visse særlige tastaturlayout (såsom US2) understøttes ikke på nuværende tidspunkt" },
                        { "EnglishUS", "Engelska (USA)" },
                        { "EngUSOnly", "For engelsk understøttes kun tastaturlayout for ”Eng US” på nuværende tidspunkt." },
                    }},

                    // German strings
                    { "Deutsch", new Dictionary<string, string> {
                        { "STR_HELP_KEYBOARD_OPTIONS_HELP", "Nachdem Sie alle Tasten auf Ihrer Tastatur gedrückt haben, wählen Sie BEENDEN, wenn es für jede Taste auf der Tastatur eine Entsprechung auf dem Bildschirm gibt, oder wählen Sie ÜBERSPRINGEN, wenn auf dem Bildschirm Tasten angezeigt werden, für die es keine Taste auf der Tastatur gibt. Einige Tasten mit Sonderfunktionen werden auf dem On-Screen Display möglicherweise grau dargestellt. Diese Tasten können weiterhin für Tastenkombinationen verwendet werden." },
                        { "STR_BUTTON_CANCEL", "Abbrechen" },
                        { "STR_BUTTON_COMPACT_LAYOUT", "Kompaktes Layout" },
                        { "STR_BUTTON_FINISH", "BEENDEN" },
                        { "STR_BUTTON_FULL_LAYOUT", "Vollständiges Layout" },
                        { "STR_BUTTON_SKIP", "Überspringen" },
                        { "STR_HELP_KEYBOARD_KEYS_TO_TEST", "Drücken Sie die Tasten, die Sie testen möchten. Sie können beliebig viele Tasten testen." },
                        { "STR_HELP_KEYBOARD_LANGUAGE_PROMPT", "Wählen Sie das Sprachlayout der Tastatur aus, die Sie testen möchten." },
                        { "STR_HELP_KEYBOARD_LAYOUT_TYPE_PROMPT", "Wählen Sie den Layouttyp der Tastatur aus, die Sie testen möchten." },
                        { "STR_NEXT_STEP", "Weiter" },
                        { "ToolName", "Tastaturtest" },
                        { "STR_BUTTON_NO", "Nein" },
                        { "STR_BUTTON_YES", "Ja" },
                        { "STR_HELP_KEYBOARD_NO_WINDOWS_KEYS", "Keine Windows-Tasten" },
                        { "STR_HELP_KEYBOARD_ONE_WINDOWS_KEY", "Eine Windows Logo-Taste" },
                        { "STR_HELP_KEYBOARD_THREE_WINDOWS_KEYS", "Zwei Windows Logo-Tasten und eine Menü-Taste" },
                        { "STR_HELP_KEYBOARD_TWO_WINDOWS_KEYS", "Windows Logo-Taste und Menü-Taste" },
                        { "STR_HELP_KEYBOARD_WINDOWS_KEYS_PROMPT", "Wählen Sie die Anzahl der Windows-Tasten, die auf der Tastatur vorhanden sind." },
                        { "Description", "Der Tastaturtest ist ein interaktiver Test, mit dem ermittelt wird, ob die Tasten auf Ihrer Tastatur ordnungsgemäß funktionieren." },
                        { "Instructions", "Mit diesem Test wird überprüft, ob Tastendrücke für jede Taste auf der Tastatur korrekt erkannt werden. Eine Tastaturkarte wird auf dem Bildschirm angezeigt. Wenn ein Tastendruck erkannt wird, ändert die entsprechende Taste auf der Tastaturkarte die Farbe. Dieser Test wird beendet, wenn alle Tasten mindestens einmal gedrückt wurden oder wenn nach 30 Sekunden kein Tastendruck erkannt wurde." },
                        { "STR_BUTTON_BACK", "Zurück" },
                        { "DetectedUnpressedKeysMsg", "Einige Schlüssel wurden übersprungen oder sind möglicherweise defekt. Testen Sie die verbleibenden Schlüssel erneut." },
                        { "WantToQuit", "Möchten Sie den Vorgang wirklich beenden?"},
                        { "STR_HELP_SYSTEM_SETTINGS_MESSAGE", "Aufgrund von Systemeinstellungen müssen Sie möglicherweise die fn-Taste gedrückt halten, damit die Tasten F1-F12 ordnungsgemäß registriert werden." },
                        { "AlternateLayoutsNotSupported", "Einige alternative Tastaturlayouts (z. B. US2) werden derzeit nicht unterstützt" },
                        { "EnglishUS", "Englisch (USA)" },
                        { "EngUSOnly", "Für Englisch werden derzeit nur US-amerikanische Tastaturlayouts unterstützt" },
                    }},

                    // Greek strings
                    { "ελληνικά", new Dictionary<string, string> {
                        { "STR_HELP_KEYBOARD_OPTIONS_HELP", "Αφού πατήσετε όλα τα πλήκτρα στο πληκτρολόγιό σας, επιλέξτε ΤΕΛΟΣ, εάν κάθε πλήκτρο του πληκτρολογίου αντιστοιχεί σε κάθε πλήκτρο στην οθόνη, ή επιλέξτε ΠΑΡΑΛΕΙΨΗ, εάν στην οθόνη εμφανίζονται πλήκτρα που δεν βρίσκουν αντιστοιχία στο πληκτρολόγιο. Ορισμένα πλήκτρα ειδικής λειτουργίας μπορεί να εμφανίζονται με γκρι χρώμα στην οθόνη. Αυτά τα πλήκτρα μπορούν ακόμα να χρησιμοποιηθούν για λειτουργίες που ενεργοποιούνται με συνδυασμό πλήκτρων." },
                        { "STR_BUTTON_CANCEL", "Άκυρο" },
                        { "STR_BUTTON_COMPACT_LAYOUT", "Συμπτυγμένη διάταξη" },
                        { "STR_BUTTON_FINISH", "ΤΕΛΟΣ" },
                        { "STR_BUTTON_FULL_LAYOUT", "Πλήρης διάταξη" },
                        { "STR_BUTTON_SKIP", "Παράλειψη" },
                        { "STR_HELP_KEYBOARD_KEYS_TO_TEST", "Πατήστε τα πλήκτρα που θέλετε να ελέγξετε. Μπορείτε να ελέγξετε όσα πλήκτρα θέλετε." },
                        { "STR_HELP_KEYBOARD_LANGUAGE_PROMPT", "Παρακαλούμε επιλέξτε τη διάταξη γλώσσας του πληκτρολογίου που εξετάζετε." },
                        { "STR_HELP_KEYBOARD_LAYOUT_TYPE_PROMPT", "Παρακαλούμε επιλέξτε τον τύπο διάταξης του πληκτρολογίου που εξετάζετε." },
                        { "STR_NEXT_STEP", "Επόμενο" },
                        { "ToolName", "Δοκιμή πληκτρολογίου" },
                        { "STR_BUTTON_NO", "Όχι" },
                        { "STR_BUTTON_YES", "Ναι" },
                        { "STR_HELP_KEYBOARD_NO_WINDOWS_KEYS", "Δεν υπάρχουν πλήκτρα Windows" },
                        { "STR_HELP_KEYBOARD_ONE_WINDOWS_KEY", "Ένα πλήκτρο με το λογότυπο των Windows" },
                        { "STR_HELP_KEYBOARD_THREE_WINDOWS_KEYS", "Δύο πλήκτρα με το λογότυπο των Windows και ένα πλήκτρο μενού" },
                        { "STR_HELP_KEYBOARD_TWO_WINDOWS_KEYS", "Ένα πλήκτρο με το λογότυπο των Windows και ένα πλήκτρο μενού" },
                        { "STR_HELP_KEYBOARD_WINDOWS_KEYS_PROMPT", "Παρακαλούμε επιλέξτε τον αριθμό πλήκτρων Windows που υπάρχουν στο πληκτρολόγιο." },
                        { "Description", "Η δοκιμή πληκτρολογίου παρέχει μία διαδραστική δοκιμή για να διαπιστωθεί αν τα πλήκτρα στο πληκτρολόγιό σας λειτουργούν σωστά." },
                        { "Instructions", "Με αυτή τη δοκιμή επιβεβαιώνεται ότι ανιχνεύεται σωστά κάθε πλήκτρο του πληκτρολογίου όταν αυτό πατιέται. Ένας χάρτης του πληκτρολογίου εμφανίζεται στην οθόνη. Όταν εντοπίζεται πάτημα ενός πλήκτρου, το αντίστοιχο πλήκτρο αλλάζει χρώμα στον χάρτη του πληκτρολογίου. Η δοκιμή ολοκληρώνεται όταν έχουν πατηθεί όλα τα πλήκτρα από τουλάχιστον μία φορά ή όταν δεν έχει ανιχνευτεί πάτημα πλήκτρου για τα τελευταία 30 δευτερόλεπτα." },
                        { "STR_BUTTON_BACK", "Πίσω" },
                        { "DetectedUnpressedKeysMsg", "Ορισμένα πλήκτρα παραβλέφθηκαν ή μπορεί να είναι ελαττωματικά. Επαναλάβετε τη δοκιμή με τα υπόλοιπα πλήκτρα." },
                        { "WantToQuit", "Είστε βέβαιοι ότι θέλετε να πραγματοποιήσετε έξοδο;"},
                        { "STR_HELP_SYSTEM_SETTINGS_MESSAGE", "Λόγω των ρυθμίσεων συστήματος μπορεί να χρειαστεί να έχετε πατημένο το πλήκτρο Fn για να καταχωρηθούν σωστά τα πλήκτρα F1–F12." },
                        { "AlternateLayoutsNotSupported", "Ορισμένες εναλλακτικές διατάξεις πληκτρολογίου (όπως η US2) δεν υποστηρίζονται προς το παρόν" },
                        { "EnglishUS", "Αγγλικά (ΗΠΑ)" },
                        { "EngUSOnly", "Για τα Αγγλικά υποστηρίζονται μόνο οι διατάξεις πληκτρολογίου Eng US προς το παρόν" },
                    }},

                    // English strings
                    { "English", new Dictionary<string, string> {
                        { "STR_HELP_KEYBOARD_OPTIONS_HELP", "After pressing all keys on your keyboard, select FINISH if there is a physical key corresponding to every key on the screen or select SKIP if there are keys shown on the screen for which you have no physical key. Some keys with special functionality may be colored gray in the on-screen display. These keys may still be used for combined-key operations." },
                        { "STR_BUTTON_CANCEL", "Cancel" },
                        { "STR_BUTTON_COMPACT_LAYOUT", "Compact Layout" },
                        { "STR_BUTTON_FINISH", "FINISH" },
                        { "STR_BUTTON_FULL_LAYOUT", "Full Layout" },
                        { "STR_BUTTON_SKIP", "Skip" },
                        { "STR_HELP_KEYBOARD_KEYS_TO_TEST", "Press the keys you would like to test. Any number of keys can be tested." },
                        { "STR_HELP_KEYBOARD_LANGUAGE_PROMPT", "Please select the language layout of the keyboard to test." },
                        { "STR_HELP_KEYBOARD_LAYOUT_TYPE_PROMPT", "Please select the layout type of the keyboard to test." },
                        { "STR_NEXT_STEP", "Next" },
                        { "ToolName", "Keyboard Test" },
                        { "STR_BUTTON_NO", "No" },
                        { "STR_BUTTON_YES", "Yes" },
                        { "STR_HELP_KEYBOARD_NO_WINDOWS_KEYS", "No Windows keys" },
                        { "STR_HELP_KEYBOARD_ONE_WINDOWS_KEY", "One Windows Logo key" },
                        { "STR_HELP_KEYBOARD_THREE_WINDOWS_KEYS", "Two Windows Logo keys and a Menu key" },
                        { "STR_HELP_KEYBOARD_TWO_WINDOWS_KEYS", "Windows Logo key and Menu key" },
                        { "STR_HELP_KEYBOARD_WINDOWS_KEYS_PROMPT", "Please select the number of Windows Keys present on the keyboard." },
                        { "Description", "The Keyboard Test provides an interactive test to determine if the keys on your keyboard are functioning properly." },
                        { "Instructions", "This test verifies that key presses are correctly detected for each key on the keyboard. A keyboard map is displayed on screen. When a key press is detected, the corresponding key on the keyboard map changes color. The test exits when all keys have been pressed at least once, or if no key press has been detected after 30 seconds." },
                        { "STR_BUTTON_BACK", "Back" },
                        { "DetectedUnpressedKeysMsg", "Some keys were skipped or may be defective, please retest the remaining keys." },
                        { "WantToQuit", "Are you sure you want to quit?"},
                        { "STR_HELP_SYSTEM_SETTINGS_MESSAGE", "Due to system settings you may need to hold down the Fn key for the F1-F12 keys to register properly." },
                        { "AlternateLayoutsNotSupported", "Some alternate keyboard layouts (such as US2) are not currently supported" },
                        { "EnglishUS", "English (US)" },
                        { "EngUSOnly", "For English only Eng US keyboard layouts are currently supported" },
                    }},

                    // Spanish strings
                    { "Español", new Dictionary<string, string> {
                        { "STR_HELP_KEYBOARD_OPTIONS_HELP", "Después de presionar todas las teclas de su teclado, seleccione TERMINAR si hay una tecla física que corresponda a cada una de las teclas de la pantalla o seleccione OMITIR si aparecen teclas en la pantalla para las cuales no tiene una tecla física. Algunas teclas con funcionalidad especial podrían estar de color gris en la pantalla. Estas teclas se pueden usar para operaciones de teclas combinadas." },
                        { "STR_BUTTON_CANCEL", "Cancelar" },
                        { "STR_BUTTON_COMPACT_LAYOUT", "Diseño compacto" },
                        { "STR_BUTTON_FINISH", "TERMINAR" },
                        { "STR_BUTTON_FULL_LAYOUT", "Diseño completo" },
                        { "STR_BUTTON_SKIP", "Saltar" },
                        { "STR_HELP_KEYBOARD_KEYS_TO_TEST", "Presione las teclas que desea probar. Puede probar cualquier cantidad de teclas." },
                        { "STR_HELP_KEYBOARD_LANGUAGE_PROMPT", "Seleccione el diseño de idioma del teclado que desea probar." },
                        { "STR_HELP_KEYBOARD_LAYOUT_TYPE_PROMPT", "Seleccione el tipo de diseño de teclado que desea probar." },
                        { "STR_NEXT_STEP", "Siguiente" },
                        { "ToolName", "Prueba del teclado" },
                        { "STR_BUTTON_NO", "No" },
                        { "STR_BUTTON_YES", "Sí" },
                        { "STR_HELP_KEYBOARD_NO_WINDOWS_KEYS", "No hay teclas de Windows" },
                        { "STR_HELP_KEYBOARD_ONE_WINDOWS_KEY", "Una tecla de logotipo de Windows" },
                        { "STR_HELP_KEYBOARD_THREE_WINDOWS_KEYS", "Una tecla de Menú y dos teclas de logotipo de Windows" },
                        { "STR_HELP_KEYBOARD_TWO_WINDOWS_KEYS", "Tecla de Menú y tecla de logotipo de Windows" },
                        { "STR_HELP_KEYBOARD_WINDOWS_KEYS_PROMPT", "Seleccione el número de teclas de Windows presente en el teclado." },
                        { "Description", "La prueba del teclado ofrece una prueba interactiva para determinar si las teclas del teclado funcionan correctamente." },
                        { "Instructions", "Esta prueba verifica que el teclado detecta correctamente las pulsaciones de cada tecla. La pantalla muestra un mapa del teclado. Cuando se detecte la pulsación de una tecla, la tecla correspondiente en el mapa del teclado cambiará de color. La prueba finalizará cuando se hayan pulsado todas las teclas al menos una vez, o si transcurren 30 segundos sin que se haya detectado ninguna pulsación." },
                        { "STR_BUTTON_BACK", "Atrás" },
                        { "DetectedUnpressedKeysMsg", "Se omitieron algunas teclas o es posible que estén dañadas, vuelva a probar las teclas restantes." },
                        { "WantToQuit", "¿Está seguro de que desea salir?"},
                        { "STR_HELP_SYSTEM_SETTINGS_MESSAGE", "Debido a las configuraciones del sistema, podría necesitar presionar y sostener la tecla Fn para que las teclas F1-F12 se registren correctamente." },
                        { "AlternateLayoutsNotSupported", "Actualmente no se admiten algunas disposiciones alternativas de teclado (como US2)" },
                        { "EnglishUS", "Inglés (EE. UU.)" },
                        { "EngUSOnly", "En el caso de inglés, actualmente solo de admite la disposición de teclado de \"Eng US\"" },
                    }},

                    // Estonian strings
                    { "esti keel", new Dictionary<string, string> {
                        { "STR_HELP_KEYBOARD_OPTIONS_HELP", "Pärast klaviatuuri klahvide vajutamist valige LÕPETA, kui ekraanil olevale igale klahvile vastab füüsiline klahv. Kui ekraanil kuvatakse klahvid, millele füüsilisi klahve pole, valige JÄTA VAHELE. Ekraanil võidakse mõned erifunktsiooniga klahvid tähistada halli värviga. Neid klahve võib siiski kasutada klahvikombinatsiooniga toiminguteks." },
                        { "STR_BUTTON_CANCEL", "Tühista" },
                        { "STR_BUTTON_COMPACT_LAYOUT", "Kompaktpaigutus" },
                        { "STR_BUTTON_FINISH", "LÕPETA" },
                        { "STR_BUTTON_FULL_LAYOUT", "Täispaigutus" },
                        { "STR_BUTTON_SKIP", "Jäta vahele" },
                        { "STR_HELP_KEYBOARD_KEYS_TO_TEST", "Vajutage klahvidele, mida soovite testida Testida saab mis tahes arvul klahve." },
                        { "STR_HELP_KEYBOARD_LANGUAGE_PROMPT", "Palun valige testitava klaviatuuri keelepaigutus." },
                        { "STR_HELP_KEYBOARD_LAYOUT_TYPE_PROMPT", "Palun valige testitava klaviatuuri paigutuse tüüp." },
                        { "STR_NEXT_STEP", "Edasi" },
                        { "ToolName", "Klaviatuuritest" },
                        { "STR_BUTTON_NO", "Ei" },
                        { "STR_BUTTON_YES", "Jah" },
                        { "STR_HELP_KEYBOARD_NO_WINDOWS_KEYS", "Windowsi klahvid puuduvad" },
                        { "STR_HELP_KEYBOARD_ONE_WINDOWS_KEY", "Üks Windowsi logoga klahv" },
                        { "STR_HELP_KEYBOARD_THREE_WINDOWS_KEYS", "Kaks Windowsi logoga klahvi ja menüüklahv" },
                        { "STR_HELP_KEYBOARD_TWO_WINDOWS_KEYS", "Windowsi logoga klahv ja menüüklahv" },
                        { "STR_HELP_KEYBOARD_WINDOWS_KEYS_PROMPT", "Palun valige klaviatuuril asuvate Windowsi klahvide arv." },
                        { "Description", "Klaviatuuritest on interaktiivne test, mis tuvastab, kas klaviatuuri klahvid toimivad korralikult." },
                        { "Instructions", "See test kinnitab, et kõik klaviatuuril tehtud klaviatuurivajutused on tuvastatud. Ekraanil näidatakse klaviatuuri. Kui klahvivajutus tuvastatakse, siis muudab vastav klahv klaviatuuril värvi. Test lõpeb, kui kõiki klahve on vajutatud vähemalt ühel korral või kui klahvivajutus on tuvastatud 30 sekundi jooksul." },
                        { "STR_BUTTON_BACK", "Tagasi" },
                        { "DetectedUnpressedKeysMsg", "Mõned klahvid jäeti vahele või on kahjustatud, testige ülejäänud klahvid uuesti." },
                        { "WantToQuit", "Kas soovite kindlasti väljuda?"},
                        { "STR_HELP_SYSTEM_SETTINGS_MESSAGE", "Süsteemi seadistuse tõttu tuleb võib-olla klahvide F1-F12 õigeks registreerimiseks hoida all klahvi Fn." },
                        { "AlternateLayoutsNotSupported", "Teatud alternatiivsed klahvistiku paigutusi (nagu US2) praegu ei toetata" },
                        { "EnglishUS", "Inglise (US)" },
                        { "EngUSOnly", "Inglise keele jaoks toetatakse praegu vaid Eng US klahvistiku paigutust" },
                    }},

                    // Finnish strings
                    { "Suomi", new Dictionary<string, string> {
                        { "STR_HELP_KEYBOARD_OPTIONS_HELP", "Kun olet painanut kaikkia pyydettyjä näppäimiä, valitse VALMIS, jos jokainen ruudulla esitetty näppäin löytyy näppäimistöstä, tai valitse OHITA, jos näppäimistöstä puuttuu joitakin näytöllä esitettyjä näppäimiä. Jotkin erikoisnäppäimet voidaan esittää ruudulla harmaina. Kyseisiä näppäimiä voi kuitenkin käyttää näppäinyhdistelmissä." },
                        { "STR_BUTTON_CANCEL", "Peruuta" },
                        { "STR_BUTTON_COMPACT_LAYOUT", "Kompakti asettelu" },
                        { "STR_BUTTON_FINISH", "Valmis" },
                        { "STR_BUTTON_FULL_LAYOUT", "Täysi asettelu" },
                        { "STR_BUTTON_SKIP", "Ohita" },
                        { "STR_HELP_KEYBOARD_KEYS_TO_TEST", "Paina näppäimiä, joita haluat testata. Voit testata miten montaa näppäintä tahansa." },
                        { "STR_HELP_KEYBOARD_LANGUAGE_PROMPT", "Valitse testattavan näppäimistön kieliasettelu." },
                        { "STR_HELP_KEYBOARD_LAYOUT_TYPE_PROMPT", "Valitse testattavan näppäimistön asettelutyyppi." },
                        { "STR_NEXT_STEP", "Seuraava" },
                        { "ToolName", "Näppäimistötesti" },
                        { "STR_BUTTON_NO", "Ei" },
                        { "STR_BUTTON_YES", "Kyllä" },
                        { "STR_HELP_KEYBOARD_NO_WINDOWS_KEYS", "Ei Windows-näppäimiä" },
                        { "STR_HELP_KEYBOARD_ONE_WINDOWS_KEY", "Yksi Windows-näppäin" },
                        { "STR_HELP_KEYBOARD_THREE_WINDOWS_KEYS", "Kaksi Windows-näppäintä ja valikkonäppäin" },
                        { "STR_HELP_KEYBOARD_TWO_WINDOWS_KEYS", "Windows-näppäin ja valikkonäppäin" },
                        { "STR_HELP_KEYBOARD_WINDOWS_KEYS_PROMPT", "Valitse näppäimistössä olevien Windows-näppäinten lukumäärä." },
                        { "Description", "Näppäimistötesti on vuorovaikutteinen testi näppäimistön painikkeiden toiminnan varmistamiseksi." },
                        { "Instructions", "Tämä testi varmistaa, että näppäimistön jokaisen näppäimen painallus havaitaan oikein. Näytöllä näkyy näppäimistökartta. Kun näppäimen painallus havaitaan, näppäimistökartan vastaavan näppäimen väri vaihtuu. Tämä testi päättyy, kun kaikkia näppäimiä on painettu vähintään yhden kerran tai jos painalluksia ei havaita 30 sekunnin kuluessa." },
                        { "STR_BUTTON_BACK", "Takaisin" },
                        { "DetectedUnpressedKeysMsg", "Jotkin näppäimet ohitettiin tai ne voivat olla viallisia; testaa jäljellä olevat näppäimet uudelleen." },
                        { "WantToQuit", "Haluatko varmasti lopettaa?"},
                        { "STR_HELP_SYSTEM_SETTINGS_MESSAGE", "Järjestelmän asetuksista riippuen näppäinten F1–F12 toimintoja täytyy ehkä käyttää Fn-näppäimen avulla." },
                        { "AlternateLayoutsNotSupported", "Joitakin vaihtoehtoisia näppäimistöasetteluita (kuten US2) ei tueta tällä hetkellä" },
                        { "EnglishUS", "Englanti (US)" },
                        { "EngUSOnly", "Englanninkielisistä näppäimistöasetteluista vain Eng US:ää tuetaan tällä hetkellä" },
                    }},

                    // French strings
                    { "Français", new Dictionary<string, string> {
                        { "STR_HELP_KEYBOARD_OPTIONS_HELP", "Après avoir appuyé sur toutes les touches de votre clavier, sélectionnez TERMINER s'il y a une touche physique correspondant à chaque touche sur l'écran ou sélectionnez IGNORER si il y a des touches indiquées sur l'écran pour lesquelles vous n'avez pas de touche physique. Certaines touches avec des fonctions spéciales peuvent être colorées en gris dans l'affichage à l'écran. Ces touches peuvent toujours être utilisées pour les opérations de touches combinées." },
                        { "STR_BUTTON_CANCEL", "Annuler" },
                        { "STR_BUTTON_COMPACT_LAYOUT", "Disposition Compacte" },
                        { "STR_BUTTON_FINISH", "Terminer" },
                        { "STR_BUTTON_FULL_LAYOUT", "Disposition Entière" },
                        { "STR_BUTTON_SKIP", "Ignorer" },
                        { "STR_HELP_KEYBOARD_KEYS_TO_TEST", "Testez les touches que vous voulez tester. N'importe quel nombre de touches peut être testé." },
                        { "STR_HELP_KEYBOARD_LANGUAGE_PROMPT", "Veuillez choisir la disposition du langage du clavier à tester." },
                        { "STR_HELP_KEYBOARD_LAYOUT_TYPE_PROMPT", "Veuillez choisir le genre de disposition du clavier à tester." },
                        { "STR_NEXT_STEP", "Suivant" },
                        { "ToolName", "Test Clavier" },
                        { "STR_BUTTON_NO", "Non" },
                        { "STR_BUTTON_YES", "Oui" },
                        { "STR_HELP_KEYBOARD_NO_WINDOWS_KEYS", "Pas de touche Windows" },
                        { "STR_HELP_KEYBOARD_ONE_WINDOWS_KEY", "Une touche Logo Windows" },
                        { "STR_HELP_KEYBOARD_THREE_WINDOWS_KEYS", "Deux touches Logo Windows et une touche Menu" },
                        { "STR_HELP_KEYBOARD_TWO_WINDOWS_KEYS", "Touche Logo Windows et touche Menu" },
                        { "STR_HELP_KEYBOARD_WINDOWS_KEYS_PROMPT", "Veuillez choisir le nombre de Touches Windows sur votre clavier." },
                        { "Description", "Le Test Clavier est un test interactif, afin de déterminer si les touches de votre clavier fonctionnent correctement." },
                        { "Instructions", "Ce test vérifie que l’appui sur les touches est correctement détecté pour chaque touche sur le clavier. Une représentation du clavier est affichée à l’écran. Lorsqu’un appui sur une touche est détecté, la touche correspondante sur la représentation du clavier change de couleur. Le test s'arrête lorsque toutes les touches ont été appuyées au moins une fois ou si aucun appui sur une touche n’a été détecté après 30 secondes." },
                        { "STR_BUTTON_BACK", "Précédent" },
                        { "DetectedUnpressedKeysMsg", "Certaines clés ont été ignorées ou peuvent être défectueuses, veuillez tester à nouveau les clés restantes." },
                        { "WantToQuit", "Voulez-vous vraiment quitter\u00A0?"},
                        { "STR_HELP_SYSTEM_SETTINGS_MESSAGE", "En raison des paramètres du système, il vous sera peut-être nécessaire de maintenir la touche Fn enfoncée pour enregistrer correctement les touches F1-F12." },
                        { "AlternateLayoutsNotSupported", "Certaines dispositions alternatives de clavier (telles que US2) ne sont actuellement pas prises en charge" },
                        { "EnglishUS", "Anglais (US)" },
                        { "EngUSOnly", "Pour l'anglais uniquement Les dispositions de clavier Anglais US sont actuellement prises en charge" },
                    }},

                    // Hebrew strings
                    { "עברית", new Dictionary<string, string> {
                        { "STR_HELP_KEYBOARD_OPTIONS_HELP", "לאחר הקשה על כל המקשים במקלדת, בחר 'סיום' אם קיים מקש פיזי המתאים לכל מקש המופיע במסך, או בחר 'דלג' אם יש מקשים המוצגים במסך אשר עבורם אין מקש פיזי. מקשים מסוימים בעלי פונקציונליות מיוחדת עשויים להיות צבועים באפור בתצוגה על המסך. עדיין ניתן להשתמש במקשים אלה עבור פעולות של שילוב מקשים." },
                        { "STR_BUTTON_CANCEL", "ביטול" },
                        { "STR_BUTTON_COMPACT_LAYOUT", "פריסה קומפקטית" },
                        { "STR_BUTTON_FINISH", "'סיום'" },
                        { "STR_BUTTON_FULL_LAYOUT", "פריסה מלאה" },
                        { "STR_BUTTON_SKIP", "דלג" },
                        { "STR_HELP_KEYBOARD_KEYS_TO_TEST", "לחץ על המקשים שברצונך לבדוק. מספר המקשים הניתנים לבדיקה אינו מוגבל." },
                        { "STR_HELP_KEYBOARD_LANGUAGE_PROMPT", "בחר את פריסת השפה של המקלדת הנבדקת." },
                        { "STR_HELP_KEYBOARD_LAYOUT_TYPE_PROMPT", "בחר את סוג הפריסה של המקלדת הנבדקת." },
                        { "STR_NEXT_STEP", "הבא" },
                        { "ToolName", "בדיקת מקלדת" },
                        { "STR_BUTTON_NO", "לא" },
                        { "STR_BUTTON_YES", "כן" },
                        { "STR_HELP_KEYBOARD_NO_WINDOWS_KEYS", "ללא מקש Windows" },
                        { "STR_HELP_KEYBOARD_ONE_WINDOWS_KEY", "מקש סמל Windows אחד" },
                        { "STR_HELP_KEYBOARD_THREE_WINDOWS_KEYS", "שני מקשי הסמל Windows ומקש 'תפריט'" },
                        { "STR_HELP_KEYBOARD_TWO_WINDOWS_KEYS", "מקש סמל Windows ומקש 'תפריט'" },
                        { "STR_HELP_KEYBOARD_WINDOWS_KEYS_PROMPT", "בחר את מספר מקשי Windows הקיימים במקלדת." },
                        { "Description", "'בדיקת מקלדת' מספקת בדיקה אינטראקטיבית כדי לקבוע האם מקשי המקלדת פועלים כשורה." },
                        { "Instructions", "הבדיקה מאמתת שהלחיצות על המקשים מתגלות כראוי בכל מקש במקלדת. על המרקע תופיע מפת המקלדת. כאשר המערכת מגלה לחיצה על מקש, המקש המתאים במפת המקלדת ישנה את צבעו. הבדיקה תסתיים לאחר לחיצה אחת לפחות על כל אחד מהמקשים או לאחר 30 שניות שבהן המערכת לא מגלה לחיצה על מקש כלשהו." },
                        { "STR_BUTTON_BACK", "הקודם" },
                        { "DetectedUnpressedKeysMsg", "ייתכן שהמערכת דילגה על מקשים מסוימים או שהם עשויים להיות פגומים, בדוק מחדש את המקשים הנותרים." },
                        { "WantToQuit", "האם אתה בטוח שברצונך לצאת?"},
                        { "STR_HELP_SYSTEM_SETTINGS_MESSAGE", "בשל הגדרות המערכת, ייתכן שיהיה עליך ללחוץ לחיצה ממושכת על מקש Fn כדי שהמקשים F1-F12 יירשמו כהלכה." },
                        { "AlternateLayoutsNotSupported", "חלק מפריסות המקלדת החלופיות (כגון US2) אינן נתמכות בשלב זה" },
                        { "EnglishUS", "אנגלית (ארה\"ב)" },
                        { "EngUSOnly", "עבור אנגלית, רק פריסות מקלדת של אנגלית ארה\"ב נתמכות בשלב זה" },
                    }},

                    // Croatian strings
                    { "Hrvatski", new Dictionary<string, string> {
                        { "STR_HELP_KEYBOARD_OPTIONS_HELP", "Nakon pritiska na sve tipke na tipkovnici odaberite FINISH (Dovrši) ako postoji fizička tipka za svaki gumb na zaslonu ili pak SKIP (Preskoči) ako su na zaslonu prikazani gumbi za koje nemate odgovarajuću fizičku tipku. Neke tipke s posebnim funkcijama mogu biti prikazane sivom bojom na zaslonu. One se i dalje mogu koristiti za operacije s kombinacijama tipki." },
                        { "STR_BUTTON_CANCEL", "Odustani" },
                        { "STR_BUTTON_COMPACT_LAYOUT", "Kompaktni raspored" },
                        { "STR_BUTTON_FINISH", "ZAVRŠI" },
                        { "STR_BUTTON_FULL_LAYOUT", "Puni raspored" },
                        { "STR_BUTTON_SKIP", "Preskoči" },
                        { "STR_HELP_KEYBOARD_KEYS_TO_TEST", "Pritisnite tipke koje želite provjeriti. Možete provjeriti koliko god tipki želite." },
                        { "STR_HELP_KEYBOARD_LANGUAGE_PROMPT", "Molimo odredite jezièni raspored tipkovnice koju testirate." },
                        { "STR_HELP_KEYBOARD_LAYOUT_TYPE_PROMPT", "Molimo odredite tip rasporeda tipkovnice koju testirate." },
                        { "STR_NEXT_STEP", "Dalje" },
                        { "ToolName", "Test tipkovnice" },
                        { "STR_BUTTON_NO", "Ne" },
                        { "STR_BUTTON_YES", "Da" },
                        { "STR_HELP_KEYBOARD_NO_WINDOWS_KEYS", "Nema tipki s logotipom sustava Windows" },
                        { "STR_HELP_KEYBOARD_ONE_WINDOWS_KEY", "Jedna tipka s logotipom sustava Windows" },
                        { "STR_HELP_KEYBOARD_THREE_WINDOWS_KEYS", "Dvije tipke s logotipom sustava Windows i tipka izbornika" },
                        { "STR_HELP_KEYBOARD_TWO_WINDOWS_KEYS", "Tipka s logotipom sustava Windows i tipka izbornika" },
                        { "STR_HELP_KEYBOARD_WINDOWS_KEYS_PROMPT", "Molimo odaberite broj tipki Windows na tipkovnici." },
                        { "Description", "Test tipkovnice omoguæuje interaktivan test za utvrðivanje ispravnosti tipki na vašoj tipkovnici." },
                        { "Instructions", "Ovaj test potvrđuje da se svi pritisci na tipke pravilno prepoznaju za svaku tipku na tipkovnici. Na zaslonu se prikazuje mapa tipkovnice. Nakon otkrivanja pritiska na tipku, odgovarajuća tipka na mapi tipkovnice mijenja boju. Test se okončava nakon što je svaka tipka pritisnuta barem jednom ili ako nakon 30 sekundi nije otkriven nikakav pritisak na tipku." },
                        { "STR_BUTTON_BACK", "Natrag" },
                        { "DetectedUnpressedKeysMsg", "Neke su tipke preskočene ili neispravne. Ponovno pokrenite test za preostale tipke." },
                        { "WantToQuit", "Želite li zaista izaći?"},
                        { "STR_HELP_SYSTEM_SETTINGS_MESSAGE", "Zbog postavki sustava možda ćete morati pritisnuti tipku Fn da bi se tipke od F1 do F12 pravilno registrirale." },
                        { "AlternateLayoutsNotSupported", "Neki alternativni rasporedi tipkovnica (kao što je US2) trenutno nisu podržani" },
                        { "EnglishUS", "engleski (SAD)" },
                        { "EngUSOnly", "Za engleski jezik trenutno su podržani rasporedi tipkovnica samo za verziju EN-US" },
                    }},

                    // Hungarian strings
                    { "Magyar", new Dictionary<string, string> {
                        { "STR_HELP_KEYBOARD_OPTIONS_HELP", "Miután a billentyűzet összes billentyűjét lenyomta, válassza BEFEJEZÉS lehetőséget, ha a képernyőn megjelenő összes billentyűhöz tartozik fizikai billentyű, vagy válassza a KIHAGYÁS lehetőséget, ha olyan billentyűk is megjelennek a képernyőn, amelyeknek nincs fizikai megfelelőjük a billentyűzetén. Előfordulhat, hogy néhány speciális funkcióbillentyű szürkén jelenik meg a képernyőn. Ezek a billentyűk billentyűkombinációként használhatók lehetnek." },
                        { "STR_BUTTON_CANCEL", "Mégse" },
                        { "STR_BUTTON_COMPACT_LAYOUT", "Kompakt kiosztás" },
                        { "STR_BUTTON_FINISH", "BEFEJEZÉS" },
                        { "STR_BUTTON_FULL_LAYOUT", "Teljes kiosztás" },
                        { "STR_BUTTON_SKIP", "Kihagyás" },
                        { "STR_HELP_KEYBOARD_KEYS_TO_TEST", "Nyomja meg ki a tesztelni kívánt billentyűket. Tetszőleges számú billentyűt tesztelhet." },
                        { "STR_HELP_KEYBOARD_LANGUAGE_PROMPT", "Kérjük, válassza ki a tesztelni kívánt billentyűzet nyelvkiosztását." },
                        { "STR_HELP_KEYBOARD_LAYOUT_TYPE_PROMPT", "Kérjük, válassza ki a tesztelni kívánt billentyűzet kiosztását." },
                        { "STR_NEXT_STEP", "Tovább" },
                        { "ToolName", "Billentyűzet teszt" },
                        { "STR_BUTTON_NO", "Nem" },
                        { "STR_BUTTON_YES", "Igen" },
                        { "STR_HELP_KEYBOARD_NO_WINDOWS_KEYS", "Windows billentyűk kikapcsolása" },
                        { "STR_HELP_KEYBOARD_ONE_WINDOWS_KEY", "Egy Windows billentyű" },
                        { "STR_HELP_KEYBOARD_THREE_WINDOWS_KEYS", "Két Windows billentyű és egy Menü billentyű" },
                        { "STR_HELP_KEYBOARD_TWO_WINDOWS_KEYS", "Windows billentyű és Menü billentyű" },
                        { "STR_HELP_KEYBOARD_WINDOWS_KEYS_PROMPT", "Kérjük, válassza ki a billentyűzeten található Windows-gombok számát." },
                        { "Description", "A billentyűzet teszt interaktív tesztet jelent annak meghatározásához, hogy a billentyűzet billentyűi megfelelően működnek-e." },
                        { "Instructions", "Ez a teszt ellenőrzi, hogy minden billentyűnyomás megfelelően észlelhető-e. A képernyőn megjelenik a billentyűzet képe. Az egyes billentyűk megnyomásakor megváltozik a képernyő-billentyűzeten a megfelelő billentyű színe. A teszt akkor ér véget, ha minden billentyűt legalább egyszer megnyomtak, vagy ha 30 másodpercig nem nyomták meg egyik billentyűt sem." },
                        { "STR_BUTTON_BACK", "Vissza" },
                        { "DetectedUnpressedKeysMsg", "Egyes billentyűk kimaradtak vagy hibásak lehetnek. Kérjük, tesztelje újra a tesztelésen még át nem esett billentyűket." },
                        { "WantToQuit", "Biztosan kilép?"},
                        { "STR_HELP_SYSTEM_SETTINGS_MESSAGE", "A rendszerbeállítások miatt előfordulhat, hogy az Fn billentyűt nyomva kell tartania az F1–F12 billentyűk megfelelő regisztrálásához." },
                        { "AlternateLayoutsNotSupported", "Egyes alternatív billentyűzetkiosztások (például az US2) jelenleg nem támogatottak" },
                        { "EnglishUS", "Angol (USA)" },
                        { "EngUSOnly", "Az angol nyelvhez jelenleg csak az Eng US billentyűzetkiosztások támogatottak" },
                    }},

                    // Italian strings
                    { "Italiano", new Dictionary<string, string> {
                        { "STR_HELP_KEYBOARD_OPTIONS_HELP", "Dopo aver premuto tutti i tasti della tastiera, selezionare FINISH (Fine) se a ogni tasto fisico corrisponde un tasto sullo schermo oppure selezionare SKIP (Salta) se ad alcuni dei tasti mostrati sullo schermo non corrisponde un tasto fisico. Alcuni tasti con funzionalità speciali potrebbero apparire in grigio nella visualizzazione sullo schermo. Questi tasti possono comunque essere usati per operazioni con combinazioni di tasti." },
                        { "STR_BUTTON_CANCEL", "Annulla" },
                        { "STR_BUTTON_COMPACT_LAYOUT", "Layout compatto" },
                        { "STR_BUTTON_FINISH", "FINE" },
                        { "STR_BUTTON_FULL_LAYOUT", "Layout completo" },
                        { "STR_BUTTON_SKIP", "Salta" },
                        { "STR_HELP_KEYBOARD_KEYS_TO_TEST", "Premere i tasti che si desidera sottoporre a test. È possibile eseguire il test di tutti i tasti desiderati." },
                        { "STR_HELP_KEYBOARD_LANGUAGE_PROMPT", "Selezionare il layout della lingua della tastiera che si vuole sottoporre a test." },
                        { "STR_HELP_KEYBOARD_LAYOUT_TYPE_PROMPT", "Selezionare il tipo di layout della tastiera che si vuole sottoporre a test." },
                        { "STR_NEXT_STEP", "Avanti" },
                        { "ToolName", "Test della tastiera" },
                        { "STR_BUTTON_NO", "No" },
                        { "STR_BUTTON_YES", "Sì" },
                        { "STR_HELP_KEYBOARD_NO_WINDOWS_KEYS", "Nessun tasto Windows" },
                        { "STR_HELP_KEYBOARD_ONE_WINDOWS_KEY", "Un tasto logo Windows" },
                        { "STR_HELP_KEYBOARD_THREE_WINDOWS_KEYS", "Due tasti logo Windows e un tasto Menu" },
                        { "STR_HELP_KEYBOARD_TWO_WINDOWS_KEYS", "Tasto logo Windows e tasto Menu" },
                        { "STR_HELP_KEYBOARD_WINDOWS_KEYS_PROMPT", "Selezionare il numero di tasti Windows presenti sulla tastiera." },
                        { "Description", "Il test della tastiera fornisce un test interattivo per determinare se i tasti della tastiera stanno funzionando correttamente." },
                        { "Instructions", "Questo test consente di verificare che le pressioni sui tasti siano rilevate in modo corretto per ciascun tasto sulla tastiera. Viene visualizzata sullo schermo una mappa della tastiera. Quando viene rilevata una pressione sul tasto, il tasto corrispondente sulla mappa della tastiera cambia colore. Il test viene interrotto quando tutti i tasti sono stati premuti almeno una volta o se nessuna pressione del tasto è stata rilevata dopo 30 secondi." },
                        { "STR_BUTTON_BACK", "Indietro" },
                        { "DetectedUnpressedKeysMsg", "Alcuni tasti sono stati saltati o potrebbero essere difettosi; testare nuovamente i tasti rimanenti." },
                        { "WantToQuit", "Uscire?"},
                        { "STR_HELP_SYSTEM_SETTINGS_MESSAGE", "A seconda delle impostazioni di sistema, potrebbe essere necessario tenere premuto il tasto Fn per registrare correttamente i tasti da F1 a F12." },
                        { "AlternateLayoutsNotSupported", "Alcuni layout alternativi della tastiera (per esempio US2) non sono attualmente supportati" },
                        { "EnglishUS", "Inglese (US)" },
                        { "EngUSOnly", "Per l'inglese, attualmente sono supportati solamente i layout della tastiera in inglese US" },
                    }},

                    // Japanese strings
                    { "日本語", new Dictionary<string, string> {
                        { "STR_HELP_KEYBOARD_OPTIONS_HELP", "キーボードのすべてのキーを押した後、画面上のそれぞれのキーに対応する物理キーがすべて存在している場合は[完了]を選択します。画面上のキーの中に、対応する物理キーが存在しないものがある場合は[スキップ]を選択します。特殊な機能がある一部のキーは、オンスクリーン ディスプレイで灰色になっている場合があります。灰色のキーも、キーを組み合わせて押す操作に使用されることがあります。" },
                        { "STR_BUTTON_CANCEL", "キャンセル" },
                        { "STR_BUTTON_COMPACT_LAYOUT", "コンパクト レイアウト" },
                        { "STR_BUTTON_FINISH", "完了" },
                        { "STR_BUTTON_FULL_LAYOUT", "フル レイアウト" },
                        { "STR_BUTTON_SKIP", "スキップ" },
                        { "STR_HELP_KEYBOARD_KEYS_TO_TEST", "テストするキーを押してください。キーはいくつでもテストできます。" },
                        { "STR_HELP_KEYBOARD_LANGUAGE_PROMPT", "テストするキーボードの言語レイアウトを選択してください。" },
                        { "STR_HELP_KEYBOARD_LAYOUT_TYPE_PROMPT", "テストするキーボードのレイアウトの種類を選択してください。" },
                        { "STR_NEXT_STEP", "次へ" },
                        { "ToolName", "キーボード テスト" },
                        { "STR_BUTTON_NO", "いいえ" },
                        { "STR_BUTTON_YES", "はい" },
                        { "STR_HELP_KEYBOARD_NO_WINDOWS_KEYS", "Windowsキーなし" },
                        { "STR_HELP_KEYBOARD_ONE_WINDOWS_KEY", "Windowsロゴ キーが1つ" },
                        { "STR_HELP_KEYBOARD_THREE_WINDOWS_KEYS", "Windowsロゴ キーが2つおよびメニュー キーが1つ" },
                        { "STR_HELP_KEYBOARD_TWO_WINDOWS_KEYS", "Windowsロゴ キーおよびメニュー キー" },
                        { "STR_HELP_KEYBOARD_WINDOWS_KEYS_PROMPT", "キーボードに装備されているWindowsキーの数を選択してください。" },
                        { "Description", "キーボード テストでは、キーボードのキーが正しく機能しているか確認するため、ユーザーの操作を必要とするテストを実行します。" },
                        { "Instructions", "このテストでは、キーボードの各キーについて、キー押下が正しく検出されることを確認します。キーボード マップが画面に表示されます。キー押下が検出されると、キーボード マップ上の対応するキーの色が変わります。このテストは、すべてのキーが少なくとも1回押下されるか、キー押下が30秒間検出されない場合に終了します。" },
                        { "STR_BUTTON_BACK", "戻る" },
                        { "DetectedUnpressedKeysMsg", "一部のキーがスキップされたか、不具合がある可能性があります。残りのキーをもう一度テストしてください。" },
                        { "WantToQuit", "終了してよろしいですか?"},
                        { "STR_HELP_SYSTEM_SETTINGS_MESSAGE", "システムの設定により、[fn]キーを押したままにしないと、[f1]～[f12]キーの機能が正常に実行されない場合があります。" },
                        { "AlternateLayoutsNotSupported", "一部の代替のキーボード レイアウト（US2など）は現在サポートされていません" },
                        { "EnglishUS", "英語（米国）" },
                        { "EngUSOnly", "英語用には、米国向け英語配列キーボードのレイアウトのみが現在サポートされています" },
                    }},

                    // Korean strings
                    { "한국어", new Dictionary<string, string> {
                        { "STR_HELP_KEYBOARD_OPTIONS_HELP", "키보드의 모든 키를 누른 다음, 화면의 모든 키에 해당하는 물리적 키가 있으면 [마침]을 선택하고, 해당하는 물리적 키가 없는 키가 화면에 표시되면 [건너뛰기]를 선택합니다. 특수 기능이 있는 일부 키는 화면 표시에 회색으로 표시될 수 있습니다. 이러한 키는 결합된 키 조작에 계속 사용될 수 있습니다." },
                        { "STR_BUTTON_CANCEL", "취소" },
                        { "STR_BUTTON_COMPACT_LAYOUT", "축소 레이아웃" },
                        { "STR_BUTTON_FINISH", "마침" },
                        { "STR_BUTTON_FULL_LAYOUT", "전체 레이아웃" },
                        { "STR_BUTTON_SKIP", "건너뛰기" },
                        { "STR_HELP_KEYBOARD_KEYS_TO_TEST", "테스트하려는 키를 누르십시오. 키를 임의의 숫자만큼 테스트했습니다." },
                        { "STR_HELP_KEYBOARD_LANGUAGE_PROMPT", "테스트할 키보드의 언어 레이아웃을 선택하십시오." },
                        { "STR_HELP_KEYBOARD_LAYOUT_TYPE_PROMPT", "테스트할 키보드의 레이아웃 유형을 선택하십시오." },
                        { "STR_NEXT_STEP", "다음" },
                        { "ToolName", "키보드 테스트" },
                        { "STR_BUTTON_NO", "아니요" },
                        { "STR_BUTTON_YES", "예" },
                        { "STR_HELP_KEYBOARD_NO_WINDOWS_KEYS", "Windows 키 없음" },
                        { "STR_HELP_KEYBOARD_ONE_WINDOWS_KEY", "Windows 로고 키 1개" },
                        { "STR_HELP_KEYBOARD_THREE_WINDOWS_KEYS", "Windows 로고 키 2개 및 메뉴 키" },
                        { "STR_HELP_KEYBOARD_TWO_WINDOWS_KEYS", "Windows 로고 키 및 메뉴 키" },
                        { "STR_HELP_KEYBOARD_WINDOWS_KEYS_PROMPT", "키보드에 나타나는 Windows 키의 수를 선택하십시오." },
                        { "Description", "키보드 테스트에서는 키보드의 키가 제대로 작동하는지 확인하기 위한 대화형 테스트를 제공합니다." },
                        { "Instructions", "이 테스트는 키보드에 있는 각각의 키를 누르면 정확히 감지되는지 확인합니다. 키보드 맵이 화면에 표시됩니다. 키 누름이 감지되면 키보드 맵에 있는 해당 키의 색상이 바뀝니다. 모든 키를 적어도 한 번 누르거나 30초 후에 아무런 키 누름도 감지되지 않으면 테스트가 종료됩니다." },
                        { "STR_BUTTON_BACK", "뒤로" },
                        { "DetectedUnpressedKeysMsg", "일부 키가 생략되었거나 결함이 있습니다. 나머지 키를 다시 테스트하십시오." },
                        { "WantToQuit", "종료하시겠습니까?"},
                        { "STR_HELP_SYSTEM_SETTINGS_MESSAGE", "시스템 설정으로 인해 F1~F12 키를 제대로 등록하려면 Fn 키를 누르고 있어야 할 수도 있습니다." },
                        { "AlternateLayoutsNotSupported", "S2와 같은 몇몇 대체 키보드 레이아웃은 현재 지원되지 않습니다" },
                        { "EnglishUS", "영어(US)" },
                        { "EngUSOnly", "영어는 현재 Eng US 키보드 레이아웃만 지원됩니다." },
                    }},

                    // Lithuanian strings
                    { "Lietuvių kalba", new Dictionary<string, string> {
                        { "STR_HELP_KEYBOARD_OPTIONS_HELP", "Nuspaudus visus klaviatūros klavišus, pasirinkite FINISH (UŽBAIGTI), jeigu visi klavišai, rodomi ekrane, atitinka visus fizinius klavišus, arba pasirinkite SKIP (PRALEISTI), jeigu yra ekrane rodomų klavišų, kurie neturi fizinio klavišo atitikmens. Kai kurie klavišai, turintys specialius funkcionalumus, gali būti rodomi pilka spalva ekrano klaviatūroje. Šie klavišai gali būti naudojami kelių klavišų veiksmams." },
                        { "STR_BUTTON_CANCEL", "Atšaukti" },
                        { "STR_BUTTON_COMPACT_LAYOUT", "Kompaktiškas išdėstymas" },
                        { "STR_BUTTON_FINISH", "BAIGTI" },
                        { "STR_BUTTON_FULL_LAYOUT", "Visas išdėstymas" },
                        { "STR_BUTTON_SKIP", "Praleisti" },
                        { "STR_HELP_KEYBOARD_KEYS_TO_TEST", "Paspauskite norimą tikrinti klavišą. Tikrinti galima bet kokį klavišų skaičių." },
                        { "STR_HELP_KEYBOARD_LANGUAGE_PROMPT", "Pasirinkite klaviatūros, kurią testuosite, kalbos išdėstymą." },
                        { "STR_HELP_KEYBOARD_LAYOUT_TYPE_PROMPT", "Pasirinkite klaviatūros, kurią testuosite, išdėstymo tipą." },
                        { "STR_NEXT_STEP", "Toliau" },
                        { "ToolName", "Klaviatūros testas" },
                        { "STR_BUTTON_NO", "Ne" },
                        { "STR_BUTTON_YES", "Taip" },
                        { "STR_HELP_KEYBOARD_NO_WINDOWS_KEYS", "Nėra „Windows“ klavišų" },
                        { "STR_HELP_KEYBOARD_ONE_WINDOWS_KEY", "Vienas „Windows“ logotipo klavišas" },
                        { "STR_HELP_KEYBOARD_THREE_WINDOWS_KEYS", "Du „Windows“ logotipo ir meniu klavišai" },
                        { "STR_HELP_KEYBOARD_TWO_WINDOWS_KEYS", "„Windows“ logotipo ir meniu klavišai" },
                        { "STR_HELP_KEYBOARD_WINDOWS_KEYS_PROMPT", "Pasirinkite klaviatūroje esančių „Windows“ klavišų skaičių." },
                        { "Description", "Klaviatūros testas – tai dialoginis testas, leidžiantis nustatyti, ar klaviatūros klavišai veikia tinkamai." },
                        { "Instructions", "Šiuo testu patikrinama, ar tinkamai aptinkami kiekvieno klaviatūros klavišo paspaudimai. Ekrane rodoma klaviatūros schema. Aptikus klavišo paspaudimą, klaviatūros schemoje pasikeičia atitinkamo klavišo spalva. Testas užbaigiamas, kai visi mygtukai paspaudžiami bent vieną kartą arba jei 30 sekundžių neaptinkama jokio mygtuko paspaudimo." },
                        { "STR_BUTTON_BACK", "Atgal" },
                        { "DetectedUnpressedKeysMsg", "Kai kurie mygtukai buvo praleisti arba gali būti sugedę, iš naujo ištestuokite likusius mygtukus." },
                        { "WantToQuit", "Ar tikrai norite baigti?"},
                        { "STR_HELP_SYSTEM_SETTINGS_MESSAGE", "Priklausomai nuo sistemos nustatymų, gali reikėti laikyti nuspaudus „Fn“ klavišą, kad „F1“–„F12“ klavišai būtų tinkamai užregistruoti." },
                        { "AlternateLayoutsNotSupported", "Kai kurios alternatyvūs klaviatūros išdėstymai (kaip US2) šiuo metu nėra palaikomi" },
                        { "EnglishUS", "Anglų (JAV)" },
                        { "EngUSOnly", "Anglų kalbai šiuo metu palaikomas klaviatūros išdėstymas yra tik anglų (JAV)" },
                    }},

                    // Latvian strings
                    { "Latviešu valoda", new Dictionary<string, string> {
                        { "STR_HELP_KEYBOARD_OPTIONS_HELP", "Pēc tam, kad esat nospieduši visus jūsu datora tastatūras taustiņus, atlasiet PABEIGT, ja katram no ekrānā parādītajiem taustiņiem atbilst kāds no tastatūras taustiņiem, vai atlasiet IZLAIST, ja ekrānā tiek parādīti tādi taustiņi, kuriem neatbilst neviens no tastatūras taustiņiem. Daži taustiņi, kuriem ir īpašas funkcijas, ekrānā var būt parādīti pelēkā krāsā. Šos taustiņus ir iespējams izmantot, lai veiktu kombinēto taustiņu darbības." },
                        { "STR_BUTTON_CANCEL", "Atcelt" },
                        { "STR_BUTTON_COMPACT_LAYOUT", "Kompakts izkārtojums" },
                        { "STR_BUTTON_FINISH", "PABEIGT" },
                        { "STR_BUTTON_FULL_LAYOUT", "Pilnīgs izkārtojums" },
                        { "STR_BUTTON_SKIP", "Izlaist" },
                        { "STR_HELP_KEYBOARD_KEYS_TO_TEST", "Nospiediet taustiņus, kurus vēlaties pārbaudīt. Iespējams pārbaudīt neierobežotu skaitu taustiņu." },
                        { "STR_HELP_KEYBOARD_LANGUAGE_PROMPT", "Lūdzu, izvēlieties pārbaudāmās tastatūras valodas izkārtojumu." },
                        { "STR_HELP_KEYBOARD_LAYOUT_TYPE_PROMPT", "Lūdzu, izvēlieties pārbaudāmās tastatūras izkārtojuma tipu." },
                        { "STR_NEXT_STEP", "Tālāk" },
                        { "ToolName", "Tastatūras tests" },
                        { "STR_BUTTON_NO", "Nē" },
                        { "STR_BUTTON_YES", "Jā" },
                        { "STR_HELP_KEYBOARD_NO_WINDOWS_KEYS", "Nav taustiņu Windows" },
                        { "STR_HELP_KEYBOARD_ONE_WINDOWS_KEY", "Viens Windows logotipa taustiņš" },
                        { "STR_HELP_KEYBOARD_THREE_WINDOWS_KEYS", "Divi Windows logotipa taustiņi un izvēlnes taustiņš" },
                        { "STR_HELP_KEYBOARD_TWO_WINDOWS_KEYS", "Windows logotipa taustiņš un izvēlnes taustiņš" },
                        { "STR_HELP_KEYBOARD_WINDOWS_KEYS_PROMPT", "Lūdzu, izvēlieties uz tastatūras esošo Windows taustiņu skaitu." },
                        { "Description", "Tastatūras tests ir interaktīvs tests, lai noteiktu, vai tastatūras taustiņi funkcionē pareizi." },
                        { "Instructions", "Veicot šo pārbaudi, var pārliecināties, vai notiek pareiza katra piespiestā tastatūras taustiņa reģistrēšana. Ekrānā tiek parādīts tastatūras kartējums. Ja konstatēta taustiņa piespiešana, atbilstošais taustiņš uz tastatūras kartējuma maina krāsu. Pārbaude tiek aizvērta, kad vismaz reizi nospiesti visi taustiņi vai ja 30 sekunžu laikā nav konstatēta neviena taustiņa piespiešana." },
                        { "STR_BUTTON_BACK", "Atpakaļ" },
                        { "DetectedUnpressedKeysMsg", "Daži taustiņi, iespējams, tika izlaisti vai ir bojāti, lūdzu, atkārtoti pārbaudiet atlikušos taustiņus." },
                        { "WantToQuit", "Vai tiešām vēlaties beigt?"},
                        { "STR_HELP_SYSTEM_SETTINGS_MESSAGE", "Sistēmas iestatījumu dēļ jums iespējams būs jātur nospiests taustiņš fn, lai pienācīgi reģistrētu F1-F12 taustiņu darbību." },
                        { "AlternateLayoutsNotSupported", "Daži alternatīvi tastatūras izkārtojumi (piemēram, US2) pašlaik netiek atbalstīti" },
                        { "EnglishUS", "Angļu (ASV)" },
                        { "EngUSOnly", "Angļu valodā pašlaik tiek atbalstīti tikai Eng US tastatūras izkārtojumi" },
                    }},

                    // Dutch strings
                    { "Nederlands", new Dictionary<string, string> {
                        { "STR_HELP_KEYBOARD_OPTIONS_HELP", "Druk alle toetsen op het toetsenbord in, selecteer VOLTOOIEN als er een fysieke toets is die overeenkomt met een toets op het scherm of selecteer OVERSLAAN als er toetsen op het scherm staan die niet overeenkomen met een fysieke toets. Sommige toetsen met speciale functies kunnen een grijze kleur hebben op het scherm. Deze toetsen kunnen nog steeds worden gebruikt voor toetscombinaties." },
                        { "STR_BUTTON_CANCEL", "Annuleren" },
                        { "STR_BUTTON_COMPACT_LAYOUT", "Compacte lay-out" },
                        { "STR_BUTTON_FINISH", "VOLTOOIEN" },
                        { "STR_BUTTON_FULL_LAYOUT", "Volledige lay-out" },
                        { "STR_BUTTON_SKIP", "Overslaan" },
                        { "STR_HELP_KEYBOARD_KEYS_TO_TEST", "Druk op de toetsen die u wilt testen. U kunt zoveel toetsen testen als u wilt." },
                        { "STR_HELP_KEYBOARD_LANGUAGE_PROMPT", "Selecteer de taallay-out van het toetsenbord dat u wilt testen." },
                        { "STR_HELP_KEYBOARD_LAYOUT_TYPE_PROMPT", "Selecteer het type van de lay-out van het toetsenbord dat u wilt testen." },
                        { "STR_NEXT_STEP", "Volgende" },
                        { "ToolName", "Toetsenbordtest" },
                        { "STR_BUTTON_NO", "Nee" },
                        { "STR_BUTTON_YES", "Ja" },
                        { "STR_HELP_KEYBOARD_NO_WINDOWS_KEYS", "Geen Windows-toetsen" },
                        { "STR_HELP_KEYBOARD_ONE_WINDOWS_KEY", "Eén Windows-logotoets" },
                        { "STR_HELP_KEYBOARD_THREE_WINDOWS_KEYS", "Twee Windows-logotoetsen en een menutoets" },
                        { "STR_HELP_KEYBOARD_TWO_WINDOWS_KEYS", "Windows-logotoets en menutoets" },
                        { "STR_HELP_KEYBOARD_WINDOWS_KEYS_PROMPT", "Selecteer het aantal Windows-toetsen op het toetsenbord." },
                        { "Description", "De toetsenbordtest voert een interactieve test uit om te bepalen of de toetsen van uw toetsenbord goed functioneren." },
                        { "Instructions", "Deze test controleert of toetsindrukken op de juiste wijze worden gedetecteerd voor elke toets op het toetsenbord. Op het scherm wordt een overzicht van het toetsenbord weergegeven. Als een toetsindruk gedetecteerd wordt, verandert de kleur van de bijbehorende toets op het toetsenbord. De test stopt als alle toetsen ten minste eenmaal zijn ingedrukt of als er gedurende 30 seconden geen toets is ingedrukt." },
                        { "STR_BUTTON_BACK", "Terug" },
                        { "DetectedUnpressedKeysMsg", "Sommige sleutels zijn overgeslagen of mogelijk defect. Test de resterende sleutels opnieuw." },
                        { "WantToQuit", "Weet u zeker dat u wilt afsluiten?"},
                        { "STR_HELP_SYSTEM_SETTINGS_MESSAGE", "Mogelijk moet u door de systeeminstellingen de Fn-toets ingedrukt houden om de F1-F12-toetsen correct te registreren." },
                        { "AlternateLayoutsNotSupported", "Sommige toetsenbordindelingen zoals US2 worden momenteel niet ondersteund" },
                        { "EnglishUS", "Engels (US)" },
                        { "EngUSOnly", "Voor het Engels worden momenteel alleen de EN-US-toetsenbordindelingen ondersteund" },
                    }},

                    // Norwegian strings
                    { "Norsk", new Dictionary<string, string> {
                        { "STR_HELP_KEYBOARD_OPTIONS_HELP", "Når du har trykket på alle tastene på tastaturet, velger du FINISH (Fullfør) hvis det er en fysisk tast som samsvarer med alle tastene på skjermen, eller så trykker du på SKIP (Hopp over) hvis det er taster som vises på skjermen og du ikke har en fysisk tast som samsvarer med disse tastene. Enkelte taster med spesialfunksjon kan være fylt med gråfarge på skjermvisningen. Disse tastene kan fortsatt brukes for betjening med tastekombinasjoner." },
                        { "STR_BUTTON_CANCEL", "Avbryt" },
                        { "STR_BUTTON_COMPACT_LAYOUT", "Kompakt layout" },
                        { "STR_BUTTON_FINISH", "FULLFØR" },
                        { "STR_BUTTON_FULL_LAYOUT", "Full layout" },
                        { "STR_BUTTON_SKIP", "Hopp over" },
                        { "STR_HELP_KEYBOARD_KEYS_TO_TEST", "Trykk på tastene du vil teste. Du kan teste så mange taster du vil." },
                        { "STR_HELP_KEYBOARD_LANGUAGE_PROMPT", "Velg språklayouten til tastaturet som skal testes." },
                        { "STR_HELP_KEYBOARD_LAYOUT_TYPE_PROMPT", "Velg layouttypen til tastaturet som skal testes." },
                        { "STR_NEXT_STEP", "Neste" },
                        { "ToolName", "Tastaturtest" },
                        { "STR_BUTTON_NO", "Nei" },
                        { "STR_BUTTON_YES", "Ja" },
                        { "STR_HELP_KEYBOARD_NO_WINDOWS_KEYS", "Ingen Windows-taster" },
                        { "STR_HELP_KEYBOARD_ONE_WINDOWS_KEY", "En Windows-logotast" },
                        { "STR_HELP_KEYBOARD_THREE_WINDOWS_KEYS", "To Windows-logotaster og en meny-tast" },
                        { "STR_HELP_KEYBOARD_TWO_WINDOWS_KEYS", "Windows-logotast og meny-tast" },
                        { "STR_HELP_KEYBOARD_WINDOWS_KEYS_PROMPT", "Velg antallet Windows-taster på tastaturet." },
                        { "Description", "Tastaturtesten gir en interaktiv test for å finne ut om tastene på tastaturet fungerer som de skal." },
                        { "Instructions", "Denne testen bekrefter at tastetrykk er oppdaget for hver tast på tastaturet. Et tastaturkart vises på skjermen. Når et tastetrykk oppdages, bytter den korresponderende tasten på tastaturkartet farge. Testen avsluttes når alle taster har blitt trykket på minst én gang, eller hvis ingen tastetrykk har blitt oppdaget etter 30 sekunder." },
                        { "STR_BUTTON_BACK", "Tilbake" },
                        { "DetectedUnpressedKeysMsg", "Noen taster ble hoppet over eller kan være defekte. Test de gjenværende tastene på nytt." },
                        { "WantToQuit", "Er du sikker på at du vil avslutte?"},
                        { "STR_HELP_SYSTEM_SETTINGS_MESSAGE", "På grunn av systeminnstillinger kan det hende at du må holde inne Fn-tasten for at tastene F1–F12 kan registreres ordentlig." },
                        { "AlternateLayoutsNotSupported", "Noen alternative tastaturoppsett (slikt som US2) støttes for tiden ikke" },
                        { "EnglishUS", "Engelsk (USA)" },
                        { "EngUSOnly", "For engelsk støttes for tiden kun tastaturoppsettet Engelsk (USA)" },
                    }},

                    // Polish strings
                    { "Polski", new Dictionary<string, string> {
                        { "STR_HELP_KEYBOARD_OPTIONS_HELP", "Po naciśnięciu wszystkich klawiszy na klawiaturze wybierz opcję FINISH (ZAKOŃCZ), jeśli każdemu z klawiszy na ekranie odpowiada klawisz fizyczny, lub wybierz SKIP (POMIŃ), jeśli są klawisze pokazane na ekranie, dla których nie ma klawisza fizycznego. Niektóre klawisze o specjalnej funkcjonalności mogą mieć szary kolor w menu ekranowym. Te klawisze mogą nadal działać z kombinacjami klawiszy." },
                        { "STR_BUTTON_CANCEL", "Anuluj" },
                        { "STR_BUTTON_COMPACT_LAYOUT", "Klawiatura kompaktowa" },
                        { "STR_BUTTON_FINISH", "ZAKOŃCZ" },
                        { "STR_BUTTON_FULL_LAYOUT", "Klawiatura pełnowymiarowa" },
                        { "STR_BUTTON_SKIP", "Pomiń" },
                        { "STR_HELP_KEYBOARD_KEYS_TO_TEST", "Naciśnij klawisze, które chcesz przetestować. Można przetestować dowolną liczbę klawiszy." },
                        { "STR_HELP_KEYBOARD_LANGUAGE_PROMPT", "Wybierz wersję językową klawiatury, która ma być przetestowana." },
                        { "STR_HELP_KEYBOARD_LAYOUT_TYPE_PROMPT", "Wybierz układ klawiatury, która ma być przetestowana." },
                        { "STR_NEXT_STEP", "Dalej" },
                        { "ToolName", "Test klawiatury" },
                        { "STR_BUTTON_NO", "Nie" },
                        { "STR_BUTTON_YES", "Tak" },
                        { "STR_HELP_KEYBOARD_NO_WINDOWS_KEYS", "Brak klawiszy Windows" },
                        { "STR_HELP_KEYBOARD_ONE_WINDOWS_KEY", "Jeden klawisz z logo systemu Windows" },
                        { "STR_HELP_KEYBOARD_THREE_WINDOWS_KEYS", "Dwa klawisze z logo systemu Windows i klawisz Menu" },
                        { "STR_HELP_KEYBOARD_TWO_WINDOWS_KEYS", "Klawisz z logo systemu Windows i klawisz Menu" },
                        { "STR_HELP_KEYBOARD_WINDOWS_KEYS_PROMPT", "Wybierz listę klawiszy Windows obecnych na klawiaturze." },
                        { "Description", "Test klawiatury to interaktywny test pozwalający sprawdzić, czy klawisze na klawiaturze działają prawidłowo." },
                        { "Instructions", "Test polega na sprawdzeniu, czy naciśnięcia klawiszy są wykrywane prawidłowo w\u00A0przypadku wszystkich klawiszy. Na ekranie jest wyświetlana mapa klawiatury. Po wykryciu naciśnięcia klawisza odpowiedni klawisz na mapie klawiatury zmieni kolor. Test zostanie zakończony po naciśnięciu wszystkich klawiszy przynajmniej jeden raz lub w przypadku braku naciśnięcia klawisza w\u00A0ciągu 30 sekund." },
                        { "STR_BUTTON_BACK", "Wstecz" },
                        { "DetectedUnpressedKeysMsg", "Niektóre klawisze zostały pominięte lub mogą być uszkodzone, przetestuj ponownie pozostałe klawisze." },
                        { "WantToQuit", "Czy na pewno chcesz zakończyć?"},
                        { "STR_HELP_SYSTEM_SETTINGS_MESSAGE", "Z powodu ustawień systemowych może być konieczne przytrzymanie naciśniętego klawisza Fn, aby klawisze F1–F12 zostały prawidłowo zarejestrowane." },
                        { "AlternateLayoutsNotSupported", "Obecnie niektóre alternatywne skróty klawiaturowe (takie jak US2) są nieobsługiwane" },
                        { "EnglishUS", "Angielski (Stany Zjednoczone)" },
                        { "EngUSOnly", "Obecnie dla języka angielskiego jedynym obsługiwanym układem klawiatury jest Angielski (Stany Zjednoczone)" },
                    }},

                    // Brazil Portuguese strings
                    { "Português (Brasil)", new Dictionary<string, string> {
                        { "STR_HELP_KEYBOARD_OPTIONS_HELP", "Após pressionar todas as teclas do teclado, selecione FINALIZAR se houver uma tecla física correspondente para cada tecla na tela ou selecione IGNORAR se houver teclas na tela para as quais você não possui tecla física. Algumas teclas com funcionalidade especial podem ficar cinzas na imagem exibida na tela. Essas teclas podem ainda ser usadas em operações de teclas combinadas." },
                        { "STR_BUTTON_CANCEL", "Cancelar" },
                        { "STR_BUTTON_COMPACT_LAYOUT", "Layout compacto" },
                        { "STR_BUTTON_FINISH", "CONCLUIR" },
                        { "STR_BUTTON_FULL_LAYOUT", "Layout completo" },
                        { "STR_BUTTON_SKIP", "Pular" },
                        { "STR_HELP_KEYBOARD_KEYS_TO_TEST", "Pressione as teclas que gostaria de testar. Qualquer número de teclas pode ser testado." },
                        { "STR_HELP_KEYBOARD_LANGUAGE_PROMPT", "Selecione o layout do idioma do teclado a ser testado." },
                        { "STR_HELP_KEYBOARD_LAYOUT_TYPE_PROMPT", "Selecione o tipo do layout do teclado a ser testado." },
                        { "STR_NEXT_STEP", "Avançar" },
                        { "ToolName", "Teste do teclado" },
                        { "STR_BUTTON_NO", "Não" },
                        { "STR_BUTTON_YES", "Sim" },
                        { "STR_HELP_KEYBOARD_NO_WINDOWS_KEYS", "Sem teclas do Windows" },
                        { "STR_HELP_KEYBOARD_ONE_WINDOWS_KEY", "Um tecla do logotipo do Windows" },
                        { "STR_HELP_KEYBOARD_THREE_WINDOWS_KEYS", "Duas teclas do logotipo do Windows e uma tecla de menu" },
                        { "STR_HELP_KEYBOARD_TWO_WINDOWS_KEYS", "Tecla do logotipo do Windows e tecla de menu" },
                        { "STR_HELP_KEYBOARD_WINDOWS_KEYS_PROMPT", "Selecione o número de teclas do Windows presentes no teclado." },
                        { "Description", "O teste do teclado oferece uma verificação interativa para determinar se as teclas do seu teclado estão funcionando corretamente." },
                        { "Instructions", "Esse teste verifica se a tecla pressionada é corretamente detectada para cada tecla no teclado. Um mapa do teclado é mostrado na tela. Quando a tecla pressionada é detectada, a tecla correspondente no mapa do teclado muda de cor. O teste acaba quando todas as teclas tiverem sido pressionadas pelo menos uma vez ou se nenhuma tecla pressionada for detectada depois de 30 segundos." },
                        { "STR_BUTTON_BACK", "Voltar" },
                        { "DetectedUnpressedKeysMsg", "Algumas teclas foram puladas ou podem estar com defeito, teste novamente as teclas que faltaram." },
                        { "WantToQuit", "Tem certeza de que deseja sair?"},
                        { "STR_HELP_SYSTEM_SETTINGS_MESSAGE", "Em razão das configurações do sistema, você talvez tenha que manter a tecla Fn pressionada para que as teclas F1-F12 sejam registradas adequadamente." },
                        { "AlternateLayoutsNotSupported", "Alguns layouts de teclado alternativos (como US2) não são suportados atualmente" },
                        { "EnglishUS", "Inglês (EUA)" },
                        { "EngUSOnly", "Os layouts de teclado somente em inglês (Inglês EUA) são suportados atualmente" },
                    }},

                    // Portuguese strings
                    { "Português (Portugal)", new Dictionary<string, string> {
                        { "STR_HELP_KEYBOARD_OPTIONS_HELP", "Depois de premir todas as teclas do seu teclado, selecione CONCLUIR, caso exista uma tecla física correspondente para cada tecla apresentada no ecrã ou selecione IGNORAR, caso existam teclas apresentadas no ecrã para as quais não possui tecla física correspondente. Algumas teclas com funcionalidade especial podem estar a cinzento na apresentação no ecrã. Estas teclas podem continuar a ser utilizadas operações que requeiram combinação de teclas." },
                        { "STR_BUTTON_CANCEL", "Cancelar" },
                        { "STR_BUTTON_COMPACT_LAYOUT", "Disposição Compacta" },
                        { "STR_BUTTON_FINISH", "CONCLUIR" },
                        { "STR_BUTTON_FULL_LAYOUT", "Disposição Completa" },
                        { "STR_BUTTON_SKIP", "Ignorar" },
                        { "STR_HELP_KEYBOARD_KEYS_TO_TEST", "Prima as teclas que gostaria de testar. Pode ser testado qualquer número de teclas." },
                        { "STR_HELP_KEYBOARD_LANGUAGE_PROMPT", "Selecione uma disposição de idioma do teclado a testar." },
                        { "STR_HELP_KEYBOARD_LAYOUT_TYPE_PROMPT", "Selecione o tipo de disposição do teclado a testar." },
                        { "STR_NEXT_STEP", "Seguinte" },
                        { "ToolName", "Teste de Teclado" },
                        { "STR_BUTTON_NO", "Não" },
                        { "STR_BUTTON_YES", "Sim" },
                        { "STR_HELP_KEYBOARD_NO_WINDOWS_KEYS", "Sem teclas Windows" },
                        { "STR_HELP_KEYBOARD_ONE_WINDOWS_KEY", "Uma tecla Logótipo Windows" },
                        { "STR_HELP_KEYBOARD_THREE_WINDOWS_KEYS", "Duas teclas Logótipo Windows e uma tecla Menu" },
                        { "STR_HELP_KEYBOARD_TWO_WINDOWS_KEYS", "Tecla Logótipo Windows e tecla Menu" },
                        { "STR_HELP_KEYBOARD_WINDOWS_KEYS_PROMPT", "Selecione o número de Teclas Windows presentes no teclado." },
                        { "Description", "O Teste de Teclado fornece um teste interativo para determinar se as teclas no teclado estão a funcionar corretamente." },
                        { "Instructions", "Este teste verifica se as pressões das teclas são detetadas corretamente para cada tecla do teclado. Um mapa do teclado é apresentado no ecrã. Quando uma pressão de tecla é detetada, a tecla correspondente do mapa do teclado muda de cor. O teste desaparece quando todas as teclas tiverem sido premidas pelo menos uma vez, ou se nenhuma pressão de tecla for detetada após 30 segundos." },
                        { "STR_BUTTON_BACK", "Retroceder" },
                        { "DetectedUnpressedKeysMsg", "Algumas teclas foram avançadas ou podem ter defeito, volte a testar as restantes teclas." },
                        { "WantToQuit", "Tem a certeza de que pretende sair?"},
                        { "STR_HELP_SYSTEM_SETTINGS_MESSAGE", "Devido a definições do sistema, poderá ser necessário manter a tecla fn premida para que as teclas F1-F12 sejam corretamente registadas." },
                        { "AlternateLayoutsNotSupported", "Alguns esquemas de teclado alternativos (por exemplo US2) não são atualmente suportados" },
                        { "EnglishUS", "Inglês (EUA)" },
                        { "EngUSOnly", "Para inglês, apenas são suportados os esquemas de teclado de inglês americano" },
                    }},

                    // Romanian strings
                    { "Română", new Dictionary<string, string> {
                        { "STR_HELP_KEYBOARD_OPTIONS_HELP", "După ce apăsaţi toate tastele de pe tastatură, selectaţi TERMINARE, dacă există câte o tastă fizică corespunzătoare fiecărei taste de pe ecran sau selectaţi IGNORARE, dacă există taste afişate pe ecran pentru care nu aveţi nicio tastă fizică. Unele taste cu funcţionalitate specială pot fi colorate în gri pe afişajul de pe ecran. Aceste taste pot fi utilizate pentru operaţii cu taste combinate." },
                        { "STR_BUTTON_CANCEL", "Anulare" },
                        { "STR_BUTTON_COMPACT_LAYOUT", "Dispunere compactă" },
                        { "STR_BUTTON_FINISH", "FINALIZARE" },
                        { "STR_BUTTON_FULL_LAYOUT", "Dispunere completă" },
                        { "STR_BUTTON_SKIP", "Omitere" },
                        { "STR_HELP_KEYBOARD_KEYS_TO_TEST", "Apăsaţi tastele pe care doriţi să le testaţi. Poate fi testat orice număr de taste." },
                        { "STR_HELP_KEYBOARD_LANGUAGE_PROMPT", "Selectaţi formatul de limbă al tastaturii pe care doriţi să o testaţi." },
                        { "STR_HELP_KEYBOARD_LAYOUT_TYPE_PROMPT", "Selectaţi formatul de limbă al tastaturii pe care doriţi să o testaţi." },
                        { "STR_NEXT_STEP", "Următor" },
                        { "ToolName", "Test de verificare a tastaturii" },
                        { "STR_BUTTON_NO", "Nu" },
                        { "STR_BUTTON_YES", "Da" },
                        { "STR_HELP_KEYBOARD_NO_WINDOWS_KEYS", "Nicio tastă Windows" },
                        { "STR_HELP_KEYBOARD_ONE_WINDOWS_KEY", "O tastă cu sigla Windows" },
                        { "STR_HELP_KEYBOARD_THREE_WINDOWS_KEYS", "Două taste cu sigla Windows şi o tastă Meniu" },
                        { "STR_HELP_KEYBOARD_TWO_WINDOWS_KEYS", "Tasta cu sigla Windows şi tasta Meniu" },
                        { "STR_HELP_KEYBOARD_WINDOWS_KEYS_PROMPT", "Selectaţi numărul de taste Windows prezente pe tastatură." },
                        { "Description", "Testul de verificare a tastaturii este unul interactiv pentru a stabili dacă tastele de pe tastatura dv. funcţionează corect." },
                        { "Instructions", "Acest test verifică dacă apăsările sunt detectate corect pentru fiecare tastă de pe tastatură. Pe ecran se afișează o hartă a tastaturii. Atunci când este detectată o apăsare de tastă, tasta corespunzătoare de pe hartă își schimbă culoarea. Testul se încheie după ce toate tastele au fost apăsate cel puțin o dată sau dacă nu a fost apăsată nicio tastă timp de 30 de secunde." },
                        { "STR_BUTTON_BACK", "Înapoi" },
                        { "DetectedUnpressedKeysMsg", "Unele taste au fost omise sau pot fi defecte, testaţi din nou tastele rămase." },
                        { "WantToQuit", "Sigur doriţi să ieşiţi?"},
                        { "STR_HELP_SYSTEM_SETTINGS_MESSAGE", "Datorită setărilor de sistem, poate fi necesar să ţineţi apăsată tasta Fn pentru ca tastele F1-F12 să se înregistreze corespunzător." },
                        { "AlternateLayoutsNotSupported", "Unele configuraţii de tastaturi alternative (precum US2) nu sunt acceptate în prezent" },
                        { "EnglishUS", "Engleză (S.U.A.)" },
                        { "EngUSOnly", "Pentru engleză, sunt acceptate în prezent numai configuraţiile de tastaturi Eng US" },
                    }},

                    // Russian strings
                    { "Русский язык", new Dictionary<string, string> {
                        { "STR_HELP_KEYBOARD_OPTIONS_HELP", "Когда вы нажмете все клавиши на клавиатуре, выберите кнопку ГОТОВО, если каждой клавише на экране соответствует физическая клавиша, или кнопку ПРОПУСТИТЬ в том случае, когда на экране отображаются клавиши, для которых у вас нет соответствия на физической клавиатуре. Некоторые клавиши, выполняющие особые функции, могут быть окрашены на экране серым цветом. Однако их можно использовать для операций, требующих применения сочетаний клавиш." },
                        { "STR_BUTTON_CANCEL", "Отмена" },
                        { "STR_BUTTON_COMPACT_LAYOUT", "Компактная раскладка" },
                        { "STR_BUTTON_FINISH", "Завершить" },
                        { "STR_BUTTON_FULL_LAYOUT", "Полная раскладка" },
                        { "STR_BUTTON_SKIP", "Пропустить" },
                        { "STR_HELP_KEYBOARD_KEYS_TO_TEST", "Нажмите клавиши, которые нужно проверить. Проверить можно любое количество клавиш." },
                        { "STR_HELP_KEYBOARD_LANGUAGE_PROMPT", "Выберите языковую раскладку клавиатуры, которую необходимо проверить." },
                        { "STR_HELP_KEYBOARD_LAYOUT_TYPE_PROMPT", "Выберите тип раскладки клавиатуры, который необходимо проверить." },
                        { "STR_NEXT_STEP", "Далее" },
                        { "ToolName", "Проверка клавиатуры" },
                        { "STR_BUTTON_NO", "Нет" },
                        { "STR_BUTTON_YES", "Да" },
                        { "STR_HELP_KEYBOARD_NO_WINDOWS_KEYS", "Нет клавиш Windows" },
                        { "STR_HELP_KEYBOARD_ONE_WINDOWS_KEY", "Одна клавиша с эмблемой Windows" },
                        { "STR_HELP_KEYBOARD_THREE_WINDOWS_KEYS", "Две клавиши с эмблемой Windows и клавиша меню" },
                        { "STR_HELP_KEYBOARD_TWO_WINDOWS_KEYS", "Клавиша с эмблемой Windows и клавиша меню" },
                        { "STR_HELP_KEYBOARD_WINDOWS_KEYS_PROMPT", "Выберите количество клавиш Windows на клавиатуре." },
                        { "Description", "Во время проверки клавиатуры выполняется интерактивная проверка правильности работы клавиш клавиатуры." },
                        { "Instructions", "Данный тест проверяет, правильно ли определяется нажатие каждой клавиши клавиатуры. Схема клавиатуры отображается на экране. Когда нажатие клавиши обнаруживается, соответствующая клавиша на схеме клавиатуры меняет цвет. Тест завершается, когда все клавиши были нажаты не менее одного раза, или если не было обнаружено нажатий клавиш в течение 30 секунд." },
                        { "STR_BUTTON_BACK", "Назад" },
                        { "DetectedUnpressedKeysMsg", "Некоторые клавиши были пропущены или неисправны. Повторите проверку оставшихся клавиш." },
                        { "WantToQuit", "Выйти?"},
                        { "STR_HELP_SYSTEM_SETTINGS_MESSAGE", "Из-за параметров системы вам, возможно, нужно будет удерживать клавишу Fn, чтобы корректно зарегистрировать клавиши F1–F12." },
                        { "AlternateLayoutsNotSupported", "В настоящий момент не поддерживаются некоторые альтернативные раскладки клавиатуры (например, US2)." },
                        { "EnglishUS", "Английский (США)" },
                        { "EngUSOnly", "Для английского языка в настоящий момент поддерживаются только раскладки клавиатуры “Английский (США)”." },
                    }},

                    // Slovak strings
                    { "Slovenčina", new Dictionary<string, string> {
                        { "STR_HELP_KEYBOARD_OPTIONS_HELP", "Po stlačení všetkých klávesov na klávesnici vyberte položku DOKONČIŤ, ak každému klávesu na obrazovke zodpovedá fyzický kláves, alebo položku VYNECHAŤ, ak pre niektoré klávesy zobrazené na obrazovke nemáte fyzický kláves. Niektoré klávesy so špeciálnymi funkciami môžu byť v ponuke na obrazovke zobrazené na sivo. Tieto klávesy sa môžu naďalej používať pre operácie s kombináciou klávesov." },
                        { "STR_BUTTON_CANCEL", "Zrušiť" },
                        { "STR_BUTTON_COMPACT_LAYOUT", "Kompaktné rozloženie" },
                        { "STR_BUTTON_FINISH", "DOKONČIŤ" },
                        { "STR_BUTTON_FULL_LAYOUT", "Plné rozloženie" },
                        { "STR_BUTTON_SKIP", "Preskočiť" },
                        { "STR_HELP_KEYBOARD_KEYS_TO_TEST", "Stlačte klávesy, ktoré chcete otestovať. Môžete otestovať ľubovoľný počet klávesov." },
                        { "STR_HELP_KEYBOARD_LANGUAGE_PROMPT", "Vyberte rozloženie jazyka testovanej klávesnice." },
                        { "STR_HELP_KEYBOARD_LAYOUT_TYPE_PROMPT", "Vyberte typ rozloženia testovanej klávesnice." },
                        { "STR_NEXT_STEP", "Ďalej" },
                        { "ToolName", "Test klávesnice" },
                        { "STR_BUTTON_NO", "Nie" },
                        { "STR_BUTTON_YES", "Áno" },
                        { "STR_HELP_KEYBOARD_NO_WINDOWS_KEYS", "Žiadne klávesy pre systém Windows" },
                        { "STR_HELP_KEYBOARD_ONE_WINDOWS_KEY", "Jeden kláves s logom systému Windows" },
                        { "STR_HELP_KEYBOARD_THREE_WINDOWS_KEYS", "Dva klávesy s logom systému Windows a prístupový kláves" },
                        { "STR_HELP_KEYBOARD_TWO_WINDOWS_KEYS", "Kláves s logom systému Windows a prístupový kláves" },
                        { "STR_HELP_KEYBOARD_WINDOWS_KEYS_PROMPT", "Vyberte poèet klávesov systému Windows na klávesnici." },
                        { "Description", "Test klávesnice je interaktívnym testom na zistenie, èi klávesy na vašej klávesnici fungujú správne." },
                        { "Instructions", "Tento test overuje, či sa stlačenie klávesu zistí správne pre každý kláves na klávesnici. Na obrazovke sa zobrazí mapa klávesnice. Keď sa zistí stlačenie klávesu, zmení sa farba príslušného klávesu na mape obrazovky. Test sa skončí, keď boli aspoň raz stlačené všetky klávesy, alebo ak sa po 30 sekundách nezistí žiadne stlačenie klávesu." },
                        { "STR_BUTTON_BACK", "Späť" },
                        { "DetectedUnpressedKeysMsg", "Niektoré klávesy boli vynechané alebo môžu byť chybné. Znova otestujte zostávajúce klávesy." },
                        { "WantToQuit", "Naozaj chcete ukončiť aplikáciu?"},
                        { "STR_HELP_SYSTEM_SETTINGS_MESSAGE", "V dôsledku nastavení systému možno budete musieť podržať stlačený kláves Fn, aby sa klávesy F1 až F12 zaregistrovali správne." },
                        { "AlternateLayoutsNotSupported", "Niektoré alternatívne rozloženia klávesnice (napríklad US2) momentálne nie sú podporované" },
                        { "EnglishUS", "Angličtina (americká)" },
                        { "EngUSOnly", "Pre angličtinu sú momentálne podporované len rozloženia klávesnice Eng US" },
                    }},

                    // Slovenian strings
                    { "Slovenščina", new Dictionary<string, string> {
                        { "STR_HELP_KEYBOARD_OPTIONS_HELP", "Potem ko na tipkovnici pritisnete vse tipke, izberite »KONČAJ«, če fizična tipka ustreza vsaki tipki na zaslonu, ali pa izberite »PRESKOČI«, če so na zaslonu prikazane tipke, za katere ni na voljo fizična tipka. Nekatere tipke s posebnimi funkcijami so lahko na zaslonskem meniju obarvane sivo. Te tipke lahko še vedno uporabite za dejanja z združenimi tipkami." },
                        { "STR_BUTTON_CANCEL", "Prekliči" },
                        { "STR_BUTTON_COMPACT_LAYOUT", "Zgoščena postavitev" },
                        { "STR_BUTTON_FINISH", "Končaj" },
                        { "STR_BUTTON_FULL_LAYOUT", "Polna postavitev" },
                        { "STR_BUTTON_SKIP", "Preskoči" },
                        { "STR_HELP_KEYBOARD_KEYS_TO_TEST", "Pritisnite tipke, ki jih želite preizkusiti. Preizkusite lahko poljubno število tipk." },
                        { "STR_HELP_KEYBOARD_LANGUAGE_PROMPT", "Izberite jezik tipkovnice, ki jo preizkušate." },
                        { "STR_HELP_KEYBOARD_LAYOUT_TYPE_PROMPT", "Izberite vrsto postavitve tipkovnice, ki jo preizkušate." },
                        { "STR_NEXT_STEP", "Naprej" },
                        { "ToolName", "Preizkus tipkovnice" },
                        { "STR_BUTTON_NO", "Ne" },
                        { "STR_BUTTON_YES", "Da" },
                        { "STR_HELP_KEYBOARD_NO_WINDOWS_KEYS", "Ni tipk Windows" },
                        { "STR_HELP_KEYBOARD_ONE_WINDOWS_KEY", "Ena tipka z logotipom Windows" },
                        { "STR_HELP_KEYBOARD_THREE_WINDOWS_KEYS", "Dve tipki z logotipom Windows in menijska tipka" },
                        { "STR_HELP_KEYBOARD_TWO_WINDOWS_KEYS", "Tipka z logotipom Windows in menijska tipka" },
                        { "STR_HELP_KEYBOARD_WINDOWS_KEYS_PROMPT", "Izberite število tipk Windows na tipkovnici." },
                        { "Description", "Preizkus tipkovnice omogoča interaktivni preizkus, s katerim preverite, ali tipke na vaši tipkovnici pravilno delujejo." },
                        { "Instructions", "Ta preizkus preveri, ali so pritiski tipk pravilno zaznani za vse tipke na tipkovnici. Na zaslonu je prikazan razpored tipk. Po zaznavi pritiska tipke se ustrezna tipka na razporedu tipk obarva v drugi barvi. Preizkus se zaključi, ko vsako tipko pritisnete vsaj enkrat ali če 30 sekund ne pritisnete nobene tipke." },
                        { "STR_BUTTON_BACK", "Nazaj" },
                        { "DetectedUnpressedKeysMsg", "Nekatere tipke so bile preskočene ali pa so morda okvarjene. Znova preizkusite preostale tipke." },
                        { "WantToQuit", "Ali ste prepričani, da želite zapreti?"},
                        { "STR_HELP_SYSTEM_SETTINGS_MESSAGE", "Zaradi sistemskih nastavitev boste za pravilno registracijo tipk od F1 do F12 morda morali pridržati tipko Fn." },
                        { "AlternateLayoutsNotSupported", "Nekatere nadomestne razporeditve tipkovnice (kot je US2) trenutno niso podprte" },
                        { "EnglishUS", "angleščina (ZDA)" },
                        { "EngUSOnly", "Za angleščino so trenutno podprte samo razporeditve tipkovnice »angleščina (ZDA)«" },
                    }},

                    // Serbian strings
                    { "српски", new Dictionary<string, string> {
                        { "STR_HELP_KEYBOARD_OPTIONS_HELP", "Pošto pritisnite sve tastere na tastaturi, izaberite ZAVRŠI ako postoji fizički taster koji odgovara svakom tasteru na ekranu ili izaberite PRESKOČI ako su na ekranu prikazani tasteri za koje ne postoji fizički taster. Neki tasteri sa posebnim funkcijama mogu biti obojeni sivom bojom na prikazu na ekranu. Ovi tasteri se i dalje mogu koristiti za operacije sa kombinovanim tasterima." },
                        { "STR_BUTTON_CANCEL", "Otkaži" },
                        { "STR_BUTTON_COMPACT_LAYOUT", "Kompaktni raspored tastera" },
                        { "STR_BUTTON_FINISH", "ZAVRŠI" },
                        { "STR_BUTTON_FULL_LAYOUT", "Potpuni raspored tastera" },
                        { "STR_BUTTON_SKIP", "Preskoči" },
                        { "STR_HELP_KEYBOARD_KEYS_TO_TEST", "Pritisnite tipke koje želite provjeriti. Možete provjeriti koliko god tipki želite." },
                        { "STR_HELP_KEYBOARD_LANGUAGE_PROMPT", "Izaberite jezik za tastaturu koju testirate." },
                        { "STR_HELP_KEYBOARD_LAYOUT_TYPE_PROMPT", "Izaberite tip rasporeda tastera za tastaturu koju testirate." },
                        { "STR_NEXT_STEP", "Dalje" },
                        { "ToolName", "Testiranje tastature" },
                        { "STR_BUTTON_NO", "Ne" },
                        { "STR_BUTTON_YES", "Da" },
                        { "STR_HELP_KEYBOARD_NO_WINDOWS_KEYS", "Nema tipki s logotipom sustava Windows" },
                        { "STR_HELP_KEYBOARD_ONE_WINDOWS_KEY", "Jedna tipka s logotipom sustava Windows" },
                        { "STR_HELP_KEYBOARD_THREE_WINDOWS_KEYS", "Dvije tipke s logotipom sustava Windows i tipka izbornika" },
                        { "STR_HELP_KEYBOARD_TWO_WINDOWS_KEYS", "Tipka s logotipom sustava Windows i tipka izbornika" },
                        { "STR_HELP_KEYBOARD_WINDOWS_KEYS_PROMPT", "Izaberite broj Windows tastera koji se nalazi na tastaturi." },
                        { "Description", "Testiranje tastature obezbeđuje interaktivno testiranje da bi se ustanovilo da li tasteri na vašoj tatstaturi ispravno rade." },
                        { "Instructions", "Ovaj test potvrđuje da se pritisak na tastere pravilno detektuje za svaki taster na tastaturi. Na ekranu se prikazuje mapa tastature. Kada se detektuje pritisak na taster, odgovarajući taster na mapi tastature menja boju. Test se zatvara kada se svaki taster pritisne barem jednom, ili ako se ne detektuje pritisak ni na jedan taster nakon 30 sekundi." },
                        { "STR_BUTTON_BACK", "Nazad" },
                        { "DetectedUnpressedKeysMsg", "Neki ključevi su preskočeni ili su možda neispravni. Ponovo testirajte preostale ključeve." },
                        { "WantToQuit", "Želite li zaista da odustanete?"},
                        { "STR_HELP_SYSTEM_SETTINGS_MESSAGE", "Zbog podešavanja sistema možda ćete morati da zadržite taster Fn da bi tasteri F1–F12 bili ispravno registrovani." },
                        { "AlternateLayoutsNotSupported", "Neki alternativni rasporedi tastera (na primer, US2) trenutno nisu podržani" },
                        { "EnglishUS", "engleski (SAD)" },
                        { "EngUSOnly", "Za engleski jezik trenutno su podržani samo engleski (SAD) rasporedi tastera" },
                    }},

                    // Swedish strings
                    { "Svenska", new Dictionary<string, string> {
                        { "STR_HELP_KEYBOARD_OPTIONS_HELP", "När du har tryckt på alla tangenter på tangentbordet väljer du SLUTFÖR om det finns en fysisk tangent som motsvarar varje tecken på skärmen, eller välj HOPPA ÖVER om det visas tecken som du inte har någon motsvarande fysisk tangent för. Vissa tangenter med specialfunktioner kan vara gråmarkerade på skärmen. Dessa tangenter går fortfarande att använda för inmatningar med tangentkombinationer." },
                        { "STR_BUTTON_CANCEL", "Avbryt" },
                        { "STR_BUTTON_COMPACT_LAYOUT", "Kompakt layout" },
                        { "STR_BUTTON_FINISH", "Slutför" },
                        { "STR_BUTTON_FULL_LAYOUT", "Hel layout" },
                        { "STR_BUTTON_SKIP", "Hoppa över" },
                        { "STR_HELP_KEYBOARD_KEYS_TO_TEST", "Tryck på tangenterna du vill testa. Ett valfritt antal tangenter kan testas." },
                        { "STR_HELP_KEYBOARD_LANGUAGE_PROMPT", "Välj språklayout för det tangentbord du vill testa." },
                        { "STR_HELP_KEYBOARD_LAYOUT_TYPE_PROMPT", "Välj typ av layout för det tangentbord du vill testa." },
                        { "STR_NEXT_STEP", "Nästa" },
                        { "ToolName", "Tangentbordstest" },
                        { "STR_BUTTON_NO", "Nej" },
                        { "STR_BUTTON_YES", "Ja" },
                        { "STR_HELP_KEYBOARD_NO_WINDOWS_KEYS", "Inga Windows-tangenter" },
                        { "STR_HELP_KEYBOARD_ONE_WINDOWS_KEY", "En Windows Logo-tangent" },
                        { "STR_HELP_KEYBOARD_THREE_WINDOWS_KEYS", "Två Windows Logo-tangenter och en Meny-tangent" },
                        { "STR_HELP_KEYBOARD_TWO_WINDOWS_KEYS", "Windows Logo-tangent och Meny-tangent" },
                        { "STR_HELP_KEYBOARD_WINDOWS_KEYS_PROMPT", "Välj det antal Windows-tangenter som finns på tangentbordet." },
                        { "Description", "Tangentbordstestet är ett interaktivt test för att kontrollera att tangenterna på tangentbordet fungerar ordentligt." },
                        { "Instructions", "Testet verifierar att tangenttryckningar identifieras korrekt för varje tangent på tangentbordet. En tangentbordskarta visas på skärmen. När en tangenttryckning identifieras ändrar motsvarande tangent på tangentbordskartan färg. Testet avslutas när alla tangenter har tryckts ner minst en gång eller om ingen tangent har upptäckts efter 30 sekunder." },
                        { "STR_BUTTON_BACK", "Tillbaka" },
                        { "DetectedUnpressedKeysMsg", "Vissa tangenter hoppades över eller kan vara defekta. Testa de återstående tangenterna på nytt." },
                        { "WantToQuit", "Vill du verkligen sluta?"},
                        { "STR_HELP_SYSTEM_SETTINGS_MESSAGE", "På grund av systemets inställningar kan du behöva hålla ned Fn-tangenten för att tangenterna F1–F12 ska fungera." },
                        { "AlternateLayoutsNotSupported", "Vissa alternativa tangentbordslayouter (som US2) stöds för närvarande inte" },
                        { "EnglishUS", "Engelska (USA)" },
                        { "EngUSOnly", "Endast tangentbordslayouter med Engelska (USA) stöds för närvarande" },
                    }},

                    // Thai strings
                    { "ภาษาไทย", new Dictionary<string, string> {
                        { "STR_HELP_KEYBOARD_OPTIONS_HELP", "หลังจากที่กดปุ่มทุกปุ่มบนแป้นพิมพ์ของคุณ ให้เลือก สิ้นสุด หากพบว่าปุ่มทั้งหมดบนหน้าจอตรงกับปุ่มที่คุณกดจริงๆ หรือเลือก ข้าม หากพบว่ามีปุ่มที่คุณไม่ได้กดปรากฏอยู่บนหน้าจอ บางปุ่มที่มีฟังก์ชั่นพิเศษ อาจปรากฎเป็นสีเทาในหน้าจอแสดงผล คุณอาจยังคงสามารถใช้ปุ่มเปล่านี้ในรูปแบบที่กดพร้อมกับปุ่มอื่นได้" },
                        { "STR_BUTTON_CANCEL", "ยกเลิก" },
                        { "STR_BUTTON_COMPACT_LAYOUT", "รูปแบบกระทัดรัด" },
                        { "STR_BUTTON_FINISH", "เสร็จ" },
                        { "STR_BUTTON_FULL_LAYOUT", "รูปแบบเต็ม" },
                        { "STR_BUTTON_SKIP", "ข้าม" },
                        { "STR_HELP_KEYBOARD_KEYS_TO_TEST", "กดแป้นที่คุณต้องการทดสอบ ทดสอบได้หลายแป้น." },
                        { "STR_HELP_KEYBOARD_LANGUAGE_PROMPT", "โปรดเลือกรูปแบบภาษาของแป้นพิมพ์เพื่อทำการทดสอบ" },
                        { "STR_HELP_KEYBOARD_LAYOUT_TYPE_PROMPT", "โปรดเลือกชนิดรูปแบบของแป้นพิมพ์เพื่อทำการทดสอบ" },
                        { "STR_NEXT_STEP", "ถัดไป" },
                        { "ToolName", "การทดสอบแป้นพิมพ์" },
                        { "STR_BUTTON_NO", "ไม่ใช่" },
                        { "STR_BUTTON_YES", "ใช่" },
                        { "STR_HELP_KEYBOARD_NO_WINDOWS_KEYS", "ไม่มีแป้น Windows" },
                        { "STR_HELP_KEYBOARD_ONE_WINDOWS_KEY", "แป้นโลโก้ Windows หนึ่งแป้น" },
                        { "STR_HELP_KEYBOARD_THREE_WINDOWS_KEYS", "แป้นโลโก้ Windows สองแป้นและแป้นเมนู" },
                        { "STR_HELP_KEYBOARD_TWO_WINDOWS_KEYS", "แป้นโลโก้ Windows และแป้นเมนู" },
                        { "STR_HELP_KEYBOARD_WINDOWS_KEYS_PROMPT", "โปรดเลือกจำนวนของแป้น Windows ที่มีบนแป้นพิมพ์" },
                        { "Description", "การทดสอบแป้นพิมพ์จะให้การทดสอบแบบโต้ตอบเพื่อระบุว่าแป้นบนแป้นพิมพ์ของคุณกำลังทำงานอย่างถูกต้องหรือไม่" },
                        { "Instructions", "การทดสอบนี้ใช้ยืนยันว่า มีการตรวจพบการปุ่มแต่ละปุ่มบนแป้นพิมพ์โดยถูกต้อง โดยผังของแป้นพิมพ์จะปรากฏบนหน้าจอ และเมื่อตรวจพบการกดปุ่ม ปุ่มเดียวกันบนผังของแป้นพิมพ์บนหน้าจอก็จะเปลี่ยนสี การทดสอบจะสิ้นสุดเมื่อมีการกดปุ่มทั้งหมดจนครบ หรือเมื่อไม่พบการกดปุ่มภายใน 30 วินาที" },
                        { "STR_BUTTON_BACK", "ด้านหลัง" },
                        { "DetectedUnpressedKeysMsg", "แป้นบางแป้นอาจไม่ได้รับการตรวจสอบหรืออาจชำรุด โปรดทดสอบแป้นที่เหลือใหม่อีกครั้ง" },
                        { "WantToQuit", "คุณแน่ใจหรือไม่ว่าต้องการออก"},
                        { "STR_HELP_SYSTEM_SETTINGS_MESSAGE", "เนื่องจากการตั้งค่าของระบบ คุณอาจต้องกดปุ่ม Fn ค้างไว้ เพื่อให้สามารถลงทะเบียนปุ่ม F1-F12 ได้อย่างถูกต้อง" },
                        { "AlternateLayoutsNotSupported", "ขณะนี้ยังไม่รองรับบางเค้าโครงแป้นพิมพ์ทางเลือก (เช่น US2)" },
                        { "EnglishUS", "อังกฤษ (สหรัฐอเมริกา)" },
                        { "EngUSOnly", "สำหรับภาษาอังกฤษ ขณะนี้รองรับเฉพาะเค้าโครงแป้นพิมพ์อังกฤษ (สหรัฐอเมริกา) เท่านั้น" },
                    }},

                    // Turkish strings
                    { "Türkçe", new Dictionary<string, string> {
                        { "STR_HELP_KEYBOARD_OPTIONS_HELP", "Klavyenizdeki tüm tuşlara bastıktan sonra, ekrandaki tüm tuşlara karşılık gelen bir fiziksel tuş varsa BİTİR seçeneğini ya da ekranda görüntülenen ancak fiziksel tuşu bulunmayan tuşlar varsa ATLA seçeneğini belirtin. Özel işleve sahip bazı tuşlar ekran görüntülerinde gri renkli görüntülenebilir. Bu tuşlar bileşik tuş işlemleri için kullanılmaya devam edebilir." },
                        { "STR_BUTTON_CANCEL", "İptal" },
                        { "STR_BUTTON_COMPACT_LAYOUT", "Sıkıştırılmış Düzen" },
                        { "STR_BUTTON_FINISH", "BİTİR" },
                        { "STR_BUTTON_FULL_LAYOUT", "Tam Düzen" },
                        { "STR_BUTTON_SKIP", "Atla" },
                        { "STR_HELP_KEYBOARD_KEYS_TO_TEST", "Sınamak istediğiniz tuşa basın. Herhangi bir sayıda tuş sınanabilir." },
                        { "STR_HELP_KEYBOARD_LANGUAGE_PROMPT", "Lütfen test edilecek klavyenin dil düzenini seçin." },
                        { "STR_HELP_KEYBOARD_LAYOUT_TYPE_PROMPT", "Lütfen test edilecek klavyenin düzen türünü seçin." },
                        { "STR_NEXT_STEP", "İleri" },
                        { "ToolName", "Klavye Testi" },
                        { "STR_BUTTON_NO", "Hayır" },
                        { "STR_BUTTON_YES", "Evet" },
                        { "STR_HELP_KEYBOARD_NO_WINDOWS_KEYS", "Windows tuşu yok" },
                        { "STR_HELP_KEYBOARD_ONE_WINDOWS_KEY", "Bir Windows Logosu tuşu" },
                        { "STR_HELP_KEYBOARD_THREE_WINDOWS_KEYS", "İki Windows Logosu tuşu ve bir Menü tuşu" },
                        { "STR_HELP_KEYBOARD_TWO_WINDOWS_KEYS", "Windows Logosu tuşu ve Menü tuşu" },
                        { "STR_HELP_KEYBOARD_WINDOWS_KEYS_PROMPT", "Lütfen klavyedeki Windows Tuşu sayısını seçin." },
                        { "Description", "Klavye Testi ile klavyenizdeki tuşların düzgün çalışıp çalışmadığını belirlemek için etkileşimli bir test yapılır." },
                        { "Instructions", "Bu test, klavyedeki her tuş için tuş vuruşlarının doğru algılandığını doğrular. Ekranda bir klavye haritası gösterilir. Bir tuş vuruşu algılandığında, klavye haritasındaki ilgili tuş renk değiştirir. Tüm tuşlara en az bir kez basıldığında veya 30 saniye sonra hiçbir tuş vuruşu algılanmazsa test kapanır." },
                        { "STR_BUTTON_BACK", "Geri" },
                        { "DetectedUnpressedKeysMsg", "Bazı tuşlar atlanmış veya arızalı olabilir, lütfen kalan tuşları yeniden test edin." },
                        { "WantToQuit", "Çıkmak istediğinizden emin misiniz?"},
                        { "STR_HELP_SYSTEM_SETTINGS_MESSAGE", "Sistem ayarları nedeniyle F1-F12 tuşlarının düzgün şekilde kaydedilmesi için Fn tuşunu basılı tutmanız gerekebilir." },
                        { "AlternateLayoutsNotSupported", "Bazı alternatif klavye düzenleri (örneğin US2) şu anda desteklenmemektedir" },
                        { "EnglishUS", "İngilizce (ABD)" },
                        { "EngUSOnly", "İngilizce dili için şu anda yalnızca İng ABD klavye düzeni desteklenmektedir" },
                    }},

                    // Ukrainian strings
                    { "Українська", new Dictionary<string, string> {
                        { "STR_HELP_KEYBOARD_OPTIONS_HELP", "Якщо кожній клавіші на клавіатурі відповідає певна клавіша на екрані, натиснувши всі клавіші на клавіатурі, виберіть пункт ЗАВЕРШИТИ. Якщо на екрані відображено клавіші, що не мають відповідності на фізичній клавіатурі, виберіть пункт ПРОПУСТИТИ. Деякі клавіші, що виконують спеціальні функції, можуть відображатися на екрані як сірі й неактивні. Не зважаючи на це, такі клавіші можна використовувати для операцій з комбінаціями клавіш." },
                        { "STR_BUTTON_CANCEL", "Скасувати" },
                        { "STR_BUTTON_COMPACT_LAYOUT", "Стисла розкладка" },
                        { "STR_BUTTON_FINISH", "Завершити" },
                        { "STR_BUTTON_FULL_LAYOUT", "Повна розкладка" },
                        { "STR_BUTTON_SKIP", "Пропустити" },
                        { "STR_HELP_KEYBOARD_KEYS_TO_TEST", "Натисніть клавіші, які необхідно перевірити. Можна перевірити будь-яку кількість клавіш." },
                        { "STR_HELP_KEYBOARD_LANGUAGE_PROMPT", "Виберіть мову розкладки клавіатури для перевірки." },
                        { "STR_HELP_KEYBOARD_LAYOUT_TYPE_PROMPT", "Виберіть тип розкладки для перевірки клавіатури." },
                        { "STR_NEXT_STEP", "Далі" },
                        { "ToolName", "Перевірка клавіатури" },
                        { "STR_BUTTON_NO", "Ні" },
                        { "STR_BUTTON_YES", "Так" },
                        { "STR_HELP_KEYBOARD_NO_WINDOWS_KEYS", "Клавіші Windows відсутні" },
                        { "STR_HELP_KEYBOARD_ONE_WINDOWS_KEY", "Одна клавіша з логотипом Windows" },
                        { "STR_HELP_KEYBOARD_THREE_WINDOWS_KEYS", "Дві клавіші з логотипом Windows та одна клавіша контекстного меню" },
                        { "STR_HELP_KEYBOARD_TWO_WINDOWS_KEYS", "Клавіша з логотипом Windows та клавіша контекстного меню" },
                        { "STR_HELP_KEYBOARD_WINDOWS_KEYS_PROMPT", "Виберіть кількість службових клавіш Windows, які є на клавіатурі." },
                        { "Description", "Перевірка клавіатури забезпечує інтерактивний тест, щоб визначити чи всі клавіші на клавіатурі працюють належним чином." },
                        { "Instructions", "Цей тест перевіряє правильне розпізнавання кожної клавіші на клавіатурі під час натискання. На екрані відображається розкладка клавіатури. Під час розпізнавання натиснення клавіші колір відповідної клавіші на екрані змінюється. Перевірка закінчується, коли всі клавіші натиснуто щонайменше один раз або якщо впродовж 30\u00A0секунд не було розпізнано жодного натискання." },
                        { "STR_BUTTON_BACK", "Назад" },
                        { "DetectedUnpressedKeysMsg", "Деякі клавіші пропущено або вони не працюють. Виконайте повторну перевірку решти клавіш." },
                        { "WantToQuit", "Вийти?"},
                        { "STR_HELP_SYSTEM_SETTINGS_MESSAGE", "За певних параметрів системи для належної реєстрації клавіш F1–F12 потрібно натискати клавішу Fn і утримувати її." },
                        { "AlternateLayoutsNotSupported", "Деякі альтернативні розкладки клавіатури (наприклад, US2) наразі не підтримуються" },
                        { "EnglishUS", "Англійська (США)" },
                        { "EngUSOnly", "Для англійської мови наразі підтримуються лише розкладки клавіатури США" },
                    }},

                    // Traditional Chinese strings
                    { "繁體中文", new Dictionary<string, string> {
                        { "STR_HELP_KEYBOARD_OPTIONS_HELP", "按下鍵盤上的所有按鍵後，如果有對應到螢幕上的每個按鍵的實體按鍵，請選取「完成」，如果螢幕上顯示的按鍵沒有實體按鍵，請選取「跳過」。一些具有特殊功能的按鍵可能會在螢幕顯示屏中以灰色顯示。這些按鍵仍可用於組合按鍵操作。" },
                        { "STR_BUTTON_CANCEL", "取消" },
                        { "STR_BUTTON_COMPACT_LAYOUT", "精簡配置" },
                        { "STR_BUTTON_FINISH", "完成" },
                        { "STR_BUTTON_FULL_LAYOUT", "完整配置" },
                        { "STR_BUTTON_SKIP", "略過" },
                        { "STR_HELP_KEYBOARD_KEYS_TO_TEST", "按下您要測試的按鍵。 可以測試任意數量的按鍵。" },
                        { "STR_HELP_KEYBOARD_LANGUAGE_PROMPT", "請選擇欲測試之鍵盤的語言配置。" },
                        { "STR_HELP_KEYBOARD_LAYOUT_TYPE_PROMPT", "請選擇欲測試之鍵盤的配置類型。" },
                        { "STR_NEXT_STEP", "下一步" },
                        { "ToolName", "鍵盤測試" },
                        { "STR_BUTTON_NO", "否" },
                        { "STR_BUTTON_YES", "是" },
                        { "STR_HELP_KEYBOARD_NO_WINDOWS_KEYS", "沒有 Windows 按鍵" },
                        { "STR_HELP_KEYBOARD_ONE_WINDOWS_KEY", "一個 Windows 標誌鍵" },
                        { "STR_HELP_KEYBOARD_THREE_WINDOWS_KEYS", "兩個 Windows 標誌鍵和功能表鍵" },
                        { "STR_HELP_KEYBOARD_TWO_WINDOWS_KEYS", "Windows 標誌鍵和功能表鍵" },
                        { "STR_HELP_KEYBOARD_WINDOWS_KEYS_PROMPT", "請選取鍵盤上現有的 Windows 按鍵數量。" },
                        { "Description", "「鍵盤測試」提供互動式測試，可用於判定鍵盤按鍵是否運作正常。" },
                        { "Instructions", "此測試會確認是否能正確偵測鍵盤上所按下的每一個按鍵。螢幕上會顯示一個鍵盤圖示。當偵測到按下按鍵時，鍵盤圖示上的對應按鍵顏色會隨即改變。此測試會在所有按鍵至少按過一次後結束，或是在未偵測到按鍵按下後 30 秒結束。" },
                        { "STR_BUTTON_BACK", "返回" },
                        { "DetectedUnpressedKeysMsg", "部分鍵已跳過或可能存在瑕疵，請重新測試剩餘的鍵。" },
                        { "WantToQuit", "確定要結束嗎?"},
                        { "STR_HELP_SYSTEM_SETTINGS_MESSAGE", "由於系統設定，您可能需要按住 Fn 鍵，以便 F1-F12 鍵正常登錄。" },
                        { "AlternateLayoutsNotSupported", "部分替代鍵盤配置 (如 US2) 目前不受支援" },
                        { "EnglishUS", "英文 (美式)" },
                        { "EngUSOnly", "針對英文，目前僅支援美式英文鍵盤配置" },
                    }},

                    // Simple Chinese strings
                    { "简体中文", new Dictionary<string, string> {
                        { "STR_HELP_KEYBOARD_OPTIONS_HELP", "如果屏幕上每个按键都有对应的物理按键，按下键盘上的所有按键后，选择“完成”；如果屏幕上显示的按键没有对应的物理按键，则选择“跳过”。某些具有特殊功能的按键可能会在屏幕上显示为灰色。这些按键仍可能用于组合键操作。" },
                        { "STR_BUTTON_CANCEL", "取消" },
                        { "STR_BUTTON_COMPACT_LAYOUT", "紧凑型布局" },
                        { "STR_BUTTON_FINISH", "完成" },
                        { "STR_BUTTON_FULL_LAYOUT", "全尺寸布局" },
                        { "STR_BUTTON_SKIP", "跳过" },
                        { "STR_HELP_KEYBOARD_KEYS_TO_TEST", "按下要测试的按键。 可以测试任意数量的按键。" },
                        { "STR_HELP_KEYBOARD_LANGUAGE_PROMPT", "请选择要测试的键盘的语言布局。" },
                        { "STR_HELP_KEYBOARD_LAYOUT_TYPE_PROMPT", "请选择要测试的键盘的布局类型。" },
                        { "STR_NEXT_STEP", "下一步" },
                        { "ToolName", "键盘测试" },
                        { "STR_BUTTON_NO", "否" },
                        { "STR_BUTTON_YES", "是" },
                        { "STR_HELP_KEYBOARD_NO_WINDOWS_KEYS", "无 Windows 键" },
                        { "STR_HELP_KEYBOARD_ONE_WINDOWS_KEY", "一个 Windows 徽标键" },
                        { "STR_HELP_KEYBOARD_THREE_WINDOWS_KEYS", "两个 Windows 徽标键和一个菜单键" },
                        { "STR_HELP_KEYBOARD_TWO_WINDOWS_KEYS", "Windows 徽标键和菜单键" },
                        { "STR_HELP_KEYBOARD_WINDOWS_KEYS_PROMPT", "请选择键盘上拥有的 Windows 按键的数目。" },
                        { "Description", "键盘测试进行的是交互式测试，以确定键盘上的按键是否失灵。" },
                        { "Instructions", "该测试验证能否正确检测到键盘上每个按键的按键操作。屏幕上将显示键盘布局。检测到按键操作时，键盘布局上的相应按键会改变颜色。如果所有按键都已分别至少进行一次按键操作，或 30 秒后未检测到任何按键操作，则会退出测试。" },
                        { "STR_BUTTON_BACK", "返回" },
                        { "DetectedUnpressedKeysMsg", "某些键被跳过或可能存在缺陷，请重新测试剩余的键。" },
                        { "WantToQuit", "是否确实要退出?"},
                        { "STR_HELP_SYSTEM_SETTINGS_MESSAGE", "由于系统设置，您可能需要按住 Fn 键后再按 F1-F12 键才能正确注册。" },
                        { "AlternateLayoutsNotSupported", "某些备用的键盘布局（例如 US2）当前可能不受支持" },
                        { "EnglishUS", "英语（美国）" },
                        { "EngUSOnly", "对于英语，仅支持美国英语键盘布局" },
                    }}
                    #endregion
                };

            /// <summary>
            /// Each read does two lookups: Localize.Language selects the language table, then the
            /// fixed id selects the text. Nothing is cached, so the result follows the context's
            /// current Language. If Language is not a key of content, the indexer throws
            /// KeyNotFoundException. GetLocalizedString("str_help_keyboard_options_help") reaches
            /// this getter too.
            /// </summary>
            public string STR_HELP_KEYBOARD_OPTIONS_HELP { get { return this.content[this.Localize.Language]["STR_HELP_KEYBOARD_OPTIONS_HELP"]; } }
            /// <summary>
            /// Cancel button label: "Cancel" with Language "English", "Abbrechen" with "Deutsch".
            /// GetLocalizedString reaches it with any casing of its name.
            /// </summary>
            public string STR_BUTTON_CANCEL { get { return this.content[this.Localize.Language]["STR_BUTTON_CANCEL"]; } }
            /// <summary>
            /// Compact layout button label, for example "Compact Layout" in English or "Kompaktes
            /// Layout" in German. The full-layout counterpart is two getters below.
            /// </summary>
            public string STR_BUTTON_COMPACT_LAYOUT { get { return this.content[this.Localize.Language]["STR_BUTTON_COMPACT_LAYOUT"]; } }
            /// <summary>
            /// Finish button label. Casing varies by table: "FINISH" in English, "Terminer" in
            /// French, and "完成" in both Chinese tables. Callers get the text exactly as stored.
            /// </summary>
            public string STR_BUTTON_FINISH { get { return this.content[this.Localize.Language]["STR_BUTTON_FINISH"]; } }
            /// <summary>
            /// Full layout button label, for example "Full Layout" in English or "Disposition
            /// Entière" in French.
            /// </summary>
            public string STR_BUTTON_FULL_LAYOUT { get { return this.content[this.Localize.Language]["STR_BUTTON_FULL_LAYOUT"]; } }
            /// <summary>
            /// Skip button label, for example "Skip" in English or "Überspringen" in German.
            /// </summary>
            public string STR_BUTTON_SKIP { get { return this.content[this.Localize.Language]["STR_BUTTON_SKIP"]; } }
            /// <summary>
            /// Help line inviting the user to press the keys to test. For Language "Svenska" it
            /// returns the Swedish sentence starting "Tryck på tangenterna".
            /// </summary>
            public string STR_HELP_KEYBOARD_KEYS_TO_TEST { get { return this.content[this.Localize.Language]["STR_HELP_KEYBOARD_KEYS_TO_TEST"]; } }
            /// <summary>
            /// Prompt asking for the keyboard's language layout. In English: "Please select the
            /// language layout of the keyboard to test."
            /// </summary>
            public string STR_HELP_KEYBOARD_LANGUAGE_PROMPT { get { return this.content[this.Localize.Language]["STR_HELP_KEYBOARD_LANGUAGE_PROMPT"]; } }
            /// <summary>
            /// Prompt asking for the keyboard's layout type. In English: "Please select the layout
            /// type of the keyboard to test."
            /// </summary>
            public string STR_HELP_KEYBOARD_LAYOUT_TYPE_PROMPT { get { return this.content[this.Localize.Language]["STR_HELP_KEYBOARD_LAYOUT_TYPE_PROMPT"]; } }
            /// <summary>
            /// Next-step button label, for example "Next" in English or "Weiter" in German.
            /// </summary>
            public string STR_NEXT_STEP { get { return this.content[this.Localize.Language]["STR_NEXT_STEP"]; } }
            /// <summary>
            /// Tool display name. GetLocalizedString("ToolName") returns "Keyboard Test" for
            /// "English", and "Tastaturtest" for "Deutsch", "Dansk" and "Norsk" alike.
            /// </summary>
            public string ToolName { get { return this.content[this.Localize.Language]["ToolName"]; } }
            /// <summary>
            /// No button label, for example "No" in English or "Nein" in German.
            /// </summary>
            public string STR_BUTTON_NO { get { return this.content[this.Localize.Language]["STR_BUTTON_NO"]; } }
            /// <summary>
            /// Yes button label, for example "Yes" in English, and "Ja" in the German, Danish,
            /// Dutch, Norwegian and Swedish tables.
            /// </summary>
            public string STR_BUTTON_YES { get { return this.content[this.Localize.Language]["STR_BUTTON_YES"]; } }
            /// <summary>
            /// Option text for a keyboard with no Windows keys, for example "No Windows keys" in
            /// English.
            /// </summary>
            public string STR_HELP_KEYBOARD_NO_WINDOWS_KEYS { get { return this.content[this.Localize.Language]["STR_HELP_KEYBOARD_NO_WINDOWS_KEYS"]; } }
            /// <summary>
            /// Option text for a keyboard with one Windows logo key, for example "One Windows Logo
            /// key" in English.
            /// </summary>
            public string STR_HELP_KEYBOARD_ONE_WINDOWS_KEY { get { return this.content[this.Localize.Language]["STR_HELP_KEYBOARD_ONE_WINDOWS_KEY"]; } }
            /// <summary>
            /// Option whose id counts three keys. The English text, "Two Windows Logo keys and a
            /// Menu key", counts two logo keys plus one Menu key.
            /// </summary>
            public string STR_HELP_KEYBOARD_THREE_WINDOWS_KEYS { get { return this.content[this.Localize.Language]["STR_HELP_KEYBOARD_THREE_WINDOWS_KEYS"]; } }
            /// <summary>
            /// Option whose id counts two keys. The English text, "Windows Logo key and Menu key",
            /// counts one logo key plus one Menu key.
            /// </summary>
            public string STR_HELP_KEYBOARD_TWO_WINDOWS_KEYS { get { return this.content[this.Localize.Language]["STR_HELP_KEYBOARD_TWO_WINDOWS_KEYS"]; } }
            /// <summary>
            /// Prompt to choose how many Windows keys the keyboard has; the four option strings
            /// above are its answers.
            /// </summary>
            public string STR_HELP_KEYBOARD_WINDOWS_KEYS_PROMPT { get { return this.content[this.Localize.Language]["STR_HELP_KEYBOARD_WINDOWS_KEYS_PROMPT"]; } }
            /// <summary>
            /// Short test description, for example the English sentence starting "The Keyboard Test
            /// provides an interactive test". It is reachable as GetLocalizedString("description").
            /// </summary>
            public string Description { get { return this.content[this.Localize.Language]["Description"]; } }
            /// <summary>
            /// Longer instructions describing the on-screen keyboard map and when the test exits.
            /// It is reachable as GetLocalizedString("Instructions") with any casing.
            /// </summary>
            public string Instructions { get { return this.content[this.Localize.Language]["Instructions"]; } }
            /// <summary>
            /// Back button label, for example "Back" in English or "Zurück" in German.
            /// </summary>
            public string STR_BUTTON_BACK { get { return this.content[this.Localize.Language]["STR_BUTTON_BACK"]; } }
            /// <summary>
            /// First half of the quit prompt GuiEventReceived builds when keys remain untested. It
            /// is joined to WantToQuit with a single space.
            /// </summary>
            public string DetectedUnpressedKeysMsg { get { return this.content[this.Localize.Language]["DetectedUnpressedKeysMsg"]; } }
            /// <summary>
            /// Second half of that prompt: "Are you sure you want to quit?" in English and the
            /// short "Uscire?" in the "Italiano" table.
            /// </summary>
            public string WantToQuit { get { return this.content[this.Localize.Language]["WantToQuit"]; } }
            /// <summary>
            /// Note about holding Fn so that F1-F12 register, for example the English sentence
            /// beginning "Due to system settings".
            /// </summary>
            public string STR_HELP_SYSTEM_SETTINGS_MESSAGE { get { return this.content[this.Localize.Language]["STR_HELP_SYSTEM_SETTINGS_MESSAGE"]; } }
            /// <summary>
            /// Notice that some alternate keyboard layouts are not supported; the English text
            /// names US2 as an example.
            /// </summary>
            public string AlternateLayoutsNotSupported { get { return this.content[this.Localize.Language]["AlternateLayoutsNotSupported"]; } }
            /// <summary>
            /// Label for the US English layout, for example "English (US)" in English or "Englisch
            /// (USA)" in German.
            /// </summary>
            public string EnglishUS { get { return this.content[this.Localize.Language]["EnglishUS"]; } }
            /// <summary>
            /// Notice that for English only US layouts are supported, for example "For English only
            /// Eng US keyboard layouts are currently supported" in the English table.
            /// </summary>
            public string EngUSOnly { get { return this.content[this.Localize.Language]["EngUSOnly"]; } }
        }
    }
}
