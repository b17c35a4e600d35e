/*
 * Runs a long drive self-test through the WinDSTToolWrapper base and supplies the strings its user
 * interface shows, in many languages. The class sets the subtest, its command-line argument, a
 * 24-hour duration and a 10-minute status poll. ExExecute then keeps a disk power override open
 * for the whole base run. Text comes from the nested LocalizedContent, a table keyed by language
 * display name; its six string properties read the current Language of an ILocalizeContext at each
 * access. GetLocalizedString and GetInvariantString find one of those properties by name through
 * reflection. The static helpers convert between culture data and display names through
 * SupportedLanguages, whose display names are also the keys of the content table.
 */
using ToolFrameworkPackage;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Globalization;
using System.Threading.Tasks;

namespace WelroLia {
    /// <summary>
    /// Overrides the base wrapper's settings for the long self-test and adds two string sets, each
    /// built the first time it is read. Localized follows the Localize context, and Invariant stays
    /// in English.
    /// </summary>
    public class ExtendedDSTWrapper : WinDSTToolWrapper {

        /// <summary>
        /// Picks the LongDST entry of WinDSTMetaData.ToolName as the value the base class receives
        /// through this override. Every string in the content table describes the long test, so
        /// changing this value without changing the texts would make them disagree.
        /// </summary>
        protected override WinDSTMetaData.ToolName WinDSTSubtest => WinDSTMetaData.ToolName.LongDST;
        /// <summary>
        /// A get-only auto-property, so the argument string is set once per instance from the
        /// initializer and cannot be reassigned afterwards.
        /// </summary>
        protected override string COMMAND_LINE_TEST_ARGUMENT { get; } = "--dst-startlong";

        /// <summary>
        /// Container for all strings in English.  Immutable, not recommended to be changed unless certain to not drive the UI off
        /// </summary>
        private LocalizedContent invariant;
        /// <summary>
        /// Getter for the common strings in English
        /// </summary>
        public LocalizedContent Invariant {
            // The first read builds the English-only set, and every later read returns that same
            // instance.
            get {
                // ??= assigns only while the field is null, so in single-threaded use the
                // LocalizedContent is created once per wrapper. The parameterless constructor
                // fixes its language to English.
                invariant ??= new LocalizedContent();
                return invariant;
            }
        }

        /// <summary>
        /// Container for all localizable strings
        /// </summary>
        private LocalizedContent localized;
        /// <summary>
        /// Getter for common strings, handles the different languages
        /// </summary>
        public LocalizedContent Localized {
            // The first read builds the language-following set, and later reads reuse it.
            get {
                // Target-typed new calls LocalizedContent(ILocalizeContext) with Localize. The
                // object keeps that context reference and reads its Language on every property
                // access. A later Language change on the same context object therefore shows up
                // without rebuilding. The new Language must still be a key of the content table,
                // or the property lookup throws KeyNotFoundException.
                localized ??= new(Localize);
                return localized;
            }
        }

        /// <summary>
        /// 24 * 60 = 1440 minutes, or 24 hours, as the starting value of this settable override.
        /// </summary>
        protected override int DurationInMinutes { get; set; } = 24*60;
        /// <summary>
        /// 10 * 60 * 1000 = 600,000 milliseconds, or 10 minutes between status polls.
        /// </summary>
        protected override int DSTStatusPollTimeInMilliSeconds { get; set; } = 10*60*1000;

        /// <summary>
        /// Static cache for the display name picked by GetDefaultLanguage(). All instances share
        /// it, and once it is non-empty it is never recomputed.
        /// </summary>
        private static string defaultLanguage;
        /// <summary>
        /// Maps a culture key to a pair of (canonical culture code, display name). The display name
        /// is the outer key of the content table in LocalizedContent, so adding a language needs
        /// both an entry here and a content block with exactly the same name. Some keys are aliases
        /// for one pair: "nb-NO" and "nn-NO" give ("no", "Norsk"), five keys give ("zh-TW", "繁體中文")
        /// and four give ("zh-CN", "简体中文"). GetDefaultLanguage also tests keys of three or more
        /// characters as prefixes of a normalized English culture name.
        /// </summary>
        public static readonly Dictionary<string, KeyValuePair<string, string>> SupportedLanguages = new () {
                { "ar", new ("ar", "العربية") },
                { "bg", new ("bg", "български") },
                { "cs", new ("cs", "Čeština") },
                { "da", new ("da", "Dansk") },
                { "de", new ("de", "Deutsch") },
                { "el", new ("el", "ελληνικά") },
                { "en", new ("en", "English") },
                { "es", new ("es", "Español") },
                { "gl-ES", new ("gl-ES", "Castelán galego") },
                { "eu-ES", new ("eu-ES", "Euskara gaztelania") },
                { "ca-ES", new ("ca-ES", "Català castellà") },
                { "et", new ("et", "esti keel") },
                { "fi", new ("fi", "Suomi") },
                { "fr", new ("fr", "Français") },
                { "he", new ("he", "עברית") },
                { "hr", new ("hr", "Hrvatski") },
                { "hu", new ("hu", "Magyar") },
                { "id", new ("id", "Bahasa Indo") },
                { "it", new ("it", "Italiano") },
                { "ja", new ("ja", "日本語") },
                { "ko", new ("ko", "한국어") },
                { "lt", new ("lt", "Lietuvių kalba") },
                { "lv", new ("lv", "Latviešu valoda") },
                { "nl", new ("nl", "Nederlands") },
                { "no", new ("no", "Norsk") },
                { "nb-NO", new ("no", "Norsk") },
                { "nn-NO", new ("no", "Norsk") },
                { "pl", new ("pl", "Polski") },
                { "pt-BR", new ("pt-BR", "Português (Brasil)") },
                { "pt-PT", new ("pt-PT", "Português (Portugal)") },
                { "ro", new ("ro", "Română") },
                { "ru", new ("ru", "Русский") },
                { "sk", new ("sk", "Slovenčina") },
                { "sl", new ("sl", "Slovenščina") }, // Slovenia
                { "sr", new ("sr", "Srpski") },
                { "sv", new ("sv", "Svenska") },
                { "th", new ("th", "ภาษาไทย") },
                { "tr", new ("tr", "Türkçe") },
                { "uk", new ("uk", "Українська") },
                { "zh-TW", new ("zh-TW", "繁體中文") },
                { "zh-HK", new ("zh-TW", "繁體中文") },
                { "zh-Hans-HK", new ("zh-TW", "繁體中文") },
                { "zh-MO", new ("zh-TW", "繁體中文") },
                { "zh-CHT", new ("zh-TW", "繁體中文") },   // Traditional Chinese
                { "zh-CN", new ("zh-CN", "简体中文") },
                { "chinese(simplified", new ("zh-CN", "简体中文") },
                { "zh-SG", new ("zh-CN", "简体中文") },
                { "zh-CHS", new ("zh-CN", "简体中文") }    // Simplified Chinese
            };

        /// <summary>
        /// Passes the drive collection straight to the base constructor. Nothing else is set here,
        /// because the fields above use initializers or are created on first read.
        /// </summary>
        public ExtendedDSTWrapper(IInstanceDictionary<IHdd> hdds) : base(hdds) {
        }

        /// <summary>
        /// Wraps the base run so that the disk power override lasts exactly as long as the awaited
        /// run.
        /// </summary>
        public override async Task<ITestResult> ExExecute(TimeSpan duration, IFrameworkContext framework, string instance = null, string commandLineArgs = null) {
            // The await sits inside the using block, so the override is disposed only after the
            // base task finishes, whether it returns a result or throws. If the await were outside
            // the block, the override would be disposed as soon as the task started.
            using (var powerAccess = new DiskPowerSettingsOverride()) {
                // Called before the base run starts, so whatever DisableDiskIdleTimeOut changes is
                // in effect for the whole run. Calling it after the await would apply it only once
                // the test is over.
                powerAccess.DisableDiskIdleTimeOut();
                // Returns the base result unchanged. All four arguments, including a null instance
                // or commandLineArgs, are passed through as received.
                return await base.ExExecute(duration, framework, instance, commandLineArgs);
            }
        }

        /// <summary>
        /// Parsed from a constant literal, so every read yields the same Guid value for this tool,
        /// even though a new value is parsed each time.
        /// </summary>
        public override Guid Id => Guid.Parse("50d4829e-e790-45af-a721-c944b7126928");

        /// <summary>
        /// This method requires the name of the key of the string within LocalizedContent class as input.
        /// It returns the localized value of the key based on the language registry on the current session.
        /// </summary>
        /// <param name="key">Key to any string in <see cref="LocalizedContent"/></param>
        /// <returns>the localized value of the key.</returns> 
        public override string GetLocalizedString(string key) {
            // Walks the public properties of LocalizedContent, which are its six string
            // properties. GetProperties() does not return the private Localize property, so it can
            // never match a key.
            foreach (PropertyInfo i in Localized.GetType().GetProperties()) {
                // The match ignores case because both sides are lowercased with invariant rules.
                // For example, "toolname" and "TOOLNAME" both match ToolName, and
                // "instance_prefix" matches INSTANCE_PREFIX. The key must not be null, since
                // ToLowerInvariant is called on it.
                if (i.Name.ToLowerInvariant().Equals(key.ToLowerInvariant())) {
                    // Reading the property evaluates content[Language][name] for the context's
                    // current Language. If that value is null, the key itself is returned.
                    return i?.GetValue(Localized)?.ToString() ?? key;
                }
            }
            // No property name matched, so the key comes back as it was passed in. An unknown key
            // such as "Title" is therefore shown as "Title" rather than causing a failure.
            return key;
        }

        /// <summary>
        /// Same lookup as GetLocalizedString, but against the English-only set, so the result never
        /// depends on the Localize context.
        /// </summary>
        public override string GetInvariantString(string key) {
            // Enumerates the same six public string properties, this time on the Invariant
            // instance.
            foreach (PropertyInfo i in Invariant.GetType().GetProperties()) {
                // Matches the property name without regard to case, lowercasing both sides with
                // invariant rules, so the same keys work here as in GetLocalizedString.
                if (i.Name.ToLowerInvariant().Equals(key.ToLowerInvariant())) {
                    // Returns the text from the "English" block of the content table, or the key
                    // if the value is null.
                    return i?.GetValue(Invariant)?.ToString() ?? key;
                }
            }
            // Unmatched keys come back unchanged, the same as in GetLocalizedString, so callers
            // can use either method the same way.
            return key;
        }

        /// <summary>
        /// Retrieves the default language based on various cultures.
        /// If the all else fails, we will return the English language as default.
        /// </summary>
        /// <param name="twoLetterCulture"></param>
        /// <param name="englishName"></param>
        /// <param name="culture"></param>
        /// <returns>the default language based on various cultures.</returns>
        private static string GetDefaultLanguage(string twoLetterCulture, string englishName, string culture) {
            // Set default language to insure language is never null
            KeyValuePair<string, string> defaultLanguage = new("en", SupportedLanguages["en"].Value);
            // Logic to set language based upon the friendly "english name" of the language (e.g. "Norwegian Bokmål")
            // Note: Some culture "english Name"s contain diacritical marks (e.g. Norwegian Bokmål)
            // The string in the supportedLanguages dictionary should have the correct diacritical mark to get a positive match
            foreach (KeyValuePair<string, KeyValuePair<string, string>> language in SupportedLanguages) {
                // This check runs before the culture codes, so a prefix match on the English name
                // wins over them. Only keys of three or more characters take part, which leaves
                // out plain two-letter codes such as "de". englishName arrives lowercased with
                // spaces removed, so a name normalized to "chinese(simplified,china)" starts with
                // "chinese(simplified" and yields "简体中文". StartsWith(string) compares using the
                // current culture's rules.
                if (language.Key.Length >= 3 && englishName.StartsWith(language.Key)) {
                   // Returns the display name, not the culture code, because callers use the
                   // result as a content table key.
                   return language.Value.Value;
                }
            }

            // Check that the culture or 2-letter culture exits in the dict, if not we keep the English sets as default.                
            if (SupportedLanguages.ContainsKey(culture)) {
                // The full culture name is tried first. So "pt-BR" yields "Português (Brasil)"
                // rather than anything found through "pt", and "nb-NO" yields "Norsk" through its
                // alias entry.
                defaultLanguage = SupportedLanguages[culture];
            } else if (SupportedLanguages.ContainsKey(twoLetterCulture)) {
                // The two-letter code is used only when the full name is not a key. For example,
                // "de-AT" is not a key but its two-letter code "de" is, so the result is
                // "Deutsch".
                defaultLanguage = SupportedLanguages[twoLetterCulture];
            }

            // If neither code matched, this still holds the English pair set at the start, so the
            // method returns "English" and never null.
            return defaultLanguage.Value;

        }

        /// <summary>
        /// Checks if the current culture is supported and returns the default language.
        /// </summary>
        /// <returns>the default language.</returns>
        private static string GetDefaultLanguage() {
            // The cache is filled only on the first call. Later changes to
            // CultureInfo.CurrentCulture do not change the result for the rest of the process.
            if (string.IsNullOrEmpty(defaultLanguage)) {
                // The two-letter ISO language code of the current culture, used as the last lookup
                // before the English fallback.
                string twoLetterCulture = CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
                // Lowercased with invariant rules and stripped of spaces so it can be compared
                // with keys such as "chinese(simplified". Without this step, a name beginning with
                // "Chinese (" could never match that key.
                string englishName = CultureInfo.CurrentCulture.EnglishName.ToLowerInvariant().Replace(" ", "");
                // The full culture name, such as "pt-BR", tried before the two-letter code.
                string culture = CultureInfo.CurrentCulture.Name;
                // Resolves the three values in this order: English-name prefix, full culture name,
                // two-letter code, then English.
                defaultLanguage = GetDefaultLanguage(twoLetterCulture, englishName, culture);
            }
            // Returns a display name, which is also a key of the content table, so it can be used
            // directly as a Language value.
            return defaultLanguage;
        }

        /// <summary>
        /// Reverse lookup from a context's display name to the canonical culture code stored in
        /// SupportedLanguages.
        /// </summary>
        private static String GetSupportedLanguageCultureName(ILocalizeContext language) {
            // The result when no display name matches. A Language of "English" matches ("en",
            // "English") and also gives "en".
            string listedLanguage = "en";
            // Scans the value pairs, not the keys. Alias keys carry the same pair as their main
            // entry, so "Norsk" gives "no" whichever of its three entries is reached first.
            foreach (KeyValuePair<string, string> thisLanguage in SupportedLanguages.Values) {
                // String == compares ordinally and is case-sensitive, so "norsk" or "Norsk " would
                // not match and would fall back to "en".
                if (thisLanguage.Value == language.Language) {
                    listedLanguage = thisLanguage.Key;
                    // Stops at the first match. Every entry that shares a display name also shares
                    // its culture code, so the result does not depend on the dictionary's
                    // enumeration order.
                    break;
                }
            }
            // Returns the code, for example "zh-TW" for "繁體中文", "pt-PT" for "Português
            // (Portugal)", or "en" if nothing matched.
            return listedLanguage;
        }

        /// <summary>
        /// Holds the translated texts and exposes six of them as properties. The language of the
        /// returned text is decided at each property read by the Language of the stored
        /// ILocalizeContext, not when the object is built.
        /// </summary>
        public class LocalizedContent {

            /// <summary>
            /// Method used to retrieve localized content with current language set
            /// </summary>
            /// <param name="localize">Shared Configuration with necessary language flag</param>
            public LocalizedContent(ILocalizeContext localize) {
                // Stores the context reference, not its current Language, so a language change on
                // that object applies to every later read.
                Localize = localize;
            }

            /// <summary>
            /// Default uninitialized constructor, sets English as language
            /// </summary>
            public LocalizedContent() {
                // Uses the private InvariantContext, whose Language is fixed at "English", so this
                // instance always returns text from the "English" block.
                Localize = new InvariantContext();
            }

            /// <summary>
            /// Language context data
            /// </summary>
            private ILocalizeContext Localize {get;set;}

            /// <summary>
            /// Class to return the English-only strings
            /// </summary>
            private class InvariantContext : ILocalizeContext {
                /// <summary>
                /// Fixed to false because this context only ever serves English text.
                /// </summary>
                public bool IsRTL => false;
                /// <summary>
                /// The setter discards any value, so Language stays "English" even if code assigns
                /// to it through the interface.
                /// </summary>
                public String Language { get { return "English"; } set { } }
                /// <summary>
                /// An explicit interface implementation with empty accessors. Subscribing or
                /// unsubscribing does nothing and the event is never raised, which fits a language
                /// that cannot change.
                /// </summary>
                event PropertyChangedEventHandler ILocalizeContext.LanguageChanged { add { } remove { } }
            }

            /// <summary>
            /// Container for the localized strings.  Encoded as UTF-8 to maintain special encodings.  This dictionary will need to be added to in order for additional strings to be used.
            /// </summary>
            private readonly Dictionary<string, Dictionary<string, string>> content = new() {
                { "English", new() { { "AdditionalInfo", "The Long Drive Self-Test Check will do a comprehensive test to determine if your hard drive (hard disk or solid state drive) is functioning properly. Ensure sleep mode is disabled in the system's Power Options while performing this test." }, { "Description", "The Long Drive Self-Test Check will do a comprehensive test to determine if your hard drive (hard disk or solid state drive) is functioning properly. Ensure sleep mode is disabled in the system's Power Options while performing this test." }, { "INSTANCE_PREFIX", "Storage" }, { "Instructions", "The Long Drive Self-Test Check will do a comprehensive test to determine if your hard drive (hard disk or solid-state drive) is functioning properly." }, { "OpenPowerOptions", "Open Power Options" }, { "ToolName", "Long Drive Self-Test" } } },
                { "العربية", new() { { "AdditionalInfo", "يجري \"الفحص الذاتي الطويل لمحرك الأقراص\" اختبارًا شاملاً لتحديد ما إذا كان محرك القرص الثابت (من محرك القرص الثابت أو محرك الأقراص الصلب الحالة) يعمل بشكل سليم. تحقق من تعطيل وضع السكون ضمن \"خيارات الطاقة\" للنظام أثناء إجراء هذا الاختبار." }, { "Description", "يجري \"الفحص الذاتي الطويل لمحرك الأقراص\" اختبارًا شاملاً لتحديد ما إذا كان محرك القرص الثابت (من محرك القرص الثابت أو محرك الأقراص الصلب الحالة) يعمل بشكل سليم. تحقق من تعطيل وضع السكون ضمن \"خيارات الطاقة\" للنظام أثناء إجراء هذا الاختبار." }, { "INSTANCE_PREFIX", "التخزين" }, { "Instructions", "يجري \"الفحص الذاتي الطويل لمحرك الأقراص\" اختبارًا شاملاً لتحديد ما إذا كان محرك القرص الثابت (من محرك القرص الثابت أو محرك الأقراص الصلب الحالة) يعمل بشكل سليم." }, { "OpenPowerOptions", "فتح خيارات الطاقة" }, { "ToolName", "الاختبار الذاتي الطويل لمحرك الأقراص" } } },
                { "български", new () { { "AdditionalInfo", "Дългият автотест на дисковото устройство ще извърши обстоен тест, за да определи дали твърдият диск (твърд диск или немагнитен твърд диск) функционира изправно. Уверете се, че режимът на заспиване е деактивиран в опциите на захранването на системата, докато се изпълнява този тест." }, { "Description", "Дългият автотест на дисковото устройство ще извърши обстоен тест, за да определи дали твърдият диск (твърд диск или немагнитен твърд диск) функционира изправно. Уверете се, че режимът на заспиване е деактивиран в опциите на захранването на системата, докато се изпълнява този тест." }, { "INSTANCE_PREFIX", "Съхранение" }, { "Instructions", "Дългият автотест на дисковото устройство ще извърши обстоен тест, за да определи дали твърдият диск (твърд диск или немагнитен твърд диск) функционира изправно." }, { "OpenPowerOptions", "Отваряне на опции на захранване" }, { "ToolName", "Дълъг автотест на дисковото устройство" } } },
                { "Čeština", new()  { { "AdditionalInfo", "Dlouhá samočinná kontrola jednotky provede obsáhlý test správné funkce jednotky pevného disku (pevný disk nebo disk SSD). Zkontrolujte, že při provádění tohoto testu je v\u00A0Možnostech napájení systému zakázán režim spánku." }, { "Description", "Dlouhá samočinná kontrola jednotky provede obsáhlý test správné funkce jednotky pevného disku (pevný disk nebo disk SSD). Zkontrolujte, že při provádění tohoto testu je v\u00A0Možnostech napájení systému zakázán režim spánku." }, { "INSTANCE_PREFIX", "Úložiště" }, { "Instructions", "Dlouhá samočinná kontrola jednotky provede obsáhlý test správné funkce jednotky pevného disku (pevný disk nebo disk SSD)." }, { "OpenPowerOptions", "Otevřete Možnosti napájení" }, { "ToolName", "Dlouhá samočinná kontrola jednotky" } } },
                { "Dansk", new() { { "AdditionalInfo", "Den lange selvtest af drevet udfører en omfattende test for at afgøre, om din harddisk (harddisk eller SSD-drev) fungerer korrekt. Sørg for, at slumretilstand er deaktiveret i systemets strømstyring, når denne test udføres." }, { "Description", "Den lange selvtest af drevet udfører en omfattende test for at afgøre, om din harddisk (harddisk eller SSD-drev) fungerer korrekt. Sørg for, at slumretilstand er deaktiveret i systemets strømstyring, når denne test udføres." }, { "INSTANCE_PREFIX", "Lagring" }, { "Instructions", "Den lange selvtest af drevet udfører en omfattende test for at afgøre, om din harddisk (harddisk eller SSD-drev) fungerer korrekt." }, { "OpenPowerOptions", "Åbn strømstyring" }, { "ToolName", "Lang selvtest af drev" } } },
                { "Deutsch", new() { { "AdditionalInfo", "Der Lange Self-Test für Laufwerke führt einen umfassenden Test durch, um zu bestimmen, ob Ihre Festplatte (Festplatten- oder Solid-State-Laufwerk) ordnungsgemäß funktioniert. Stellen Sie sicher, dass der Standbymodus in den Energieoptionen des Systems deaktiviert ist, wenn dieser Test durchgeführt wird." }, { "Description", "Der Lange Self-Test für Laufwerke führt einen umfassenden Test durch, um zu bestimmen, ob Ihre Festplatte (Festplatten- oder Solid-State-Laufwerk) ordnungsgemäß funktioniert. Stellen Sie sicher, dass der Standbymodus in den Energieoptionen des Systems deaktiviert ist, wenn dieser Test durchgeführt wird." }, { "INSTANCE_PREFIX", "Speicherung" }, { "Instructions", "Der Lange Self-Test für Laufwerke führt einen umfassenden Test durch, um zu bestimmen, ob Ihre Festplatte (Festplatten- oder Solid-State-Laufwerk) ordnungsgemäß funktioniert." }, { "OpenPowerOptions", "Energieoptionen öffnen" }, { "ToolName", "Langer Self-Test für Laufwerke" } } },
                { "ελληνικά", new() { { "AdditionalInfo", "Ο εκτεταμένος αυτόματος έλεγχος μονάδας δίσκου θα εκτελέσει έναν ολοκληρωμένο έλεγχο για να διαπιστωθεί αν λειτουργεί κανονικά η μονάδα δίσκου (σκληρός δίσκος ή μονάδα στερεάς κατάστασης). Κατά την εκτέλεση της δοκιμής, βεβαιωθείτε ότι η κατάσταση αναστολής λειτουργίας είναι απενεργοποιημένη στις Επιλογές παροχής ενέργειας." }, { "Description", "Ο εκτεταμένος αυτόματος έλεγχος μονάδας δίσκου θα εκτελέσει έναν ολοκληρωμένο έλεγχο για να διαπιστωθεί αν λειτουργεί κανονικά η μονάδα δίσκου (σκληρός δίσκος ή μονάδα στερεάς κατάστασης). Κατά την εκτέλεση της δοκιμής, βεβαιωθείτε ότι η κατάσταση αναστολής λειτουργίας είναι απενεργοποιημένη στις Επιλογές παροχής ενέργειας." }, { "INSTANCE_PREFIX", "Αποθήκευση" }, { "Instructions", "Ο εκτεταμένος αυτόματος έλεγχος μονάδας δίσκου θα εκτελέσει έναν ολοκληρωμένο έλεγχο για να διαπιστωθεί αν λειτουργεί κανονικά η μονάδα δίσκου (σκληρός δίσκος ή μονάδα στερεάς κατάστασης)." }, { "OpenPowerOptions", "Άνοιγμα επιλογών παροχής ενέργειας" }, { "ToolName", "Εκτεταμένος αυτόματος έλεγχος μονάδας δίσκου" } } },
                { "Español", new() { { "AdditionalInfo", "La verificación de la Autocomprobación larga de la unidad realizará una prueba completa para determinar si su unidad (disco duro o estado sólido) funciona correctamente. Asegúrese de que el modo de suspensión esté deshabilitado en las Opciones de energía del sistema mientras realiza esta comprobación." }, { "Description", "La verificación de la Autocomprobación larga de la unidad realizará una prueba completa para determinar si su unidad (disco duro o estado sólido) funciona correctamente. Asegúrese de que el modo de suspensión esté deshabilitado en las Opciones de energía del sistema mientras realiza esta comprobación." }, { "INSTANCE_PREFIX", "Almacenamiento" }, { "Instructions", "La verificación de la Autocomprobación larga de la unidad realizará una prueba completa para determinar si su unidad (disco duro o estado sólido) funciona correctamente." }, { "OpenPowerOptions", "Abra las Opciones de energía" }, { "ToolName", "Autocomprobación larga de la unidad" } } },
                { "Castelán galego", new(){ { "AdditionalInfo", "La verificación de la Autocomprobación larga de la unidad realizará una prueba completa para determinar si su unidad (disco duro o estado sólido) funciona correctamente. Asegúrese de que el modo de suspensión esté deshabilitado en las Opciones de energía del sistema mientras realiza esta comprobación." }, { "Description", "La verificación de la Autocomprobación larga de la unidad realizará una prueba completa para determinar si su unidad (disco duro o estado sólido) funciona correctamente. Asegúrese de que el modo de suspensión esté deshabilitado en las Opciones de energía del sistema mientras realiza esta comprobación." }, { "INSTANCE_PREFIX", "Almacenamiento" }, { "Instructions", "La verificación de la Autocomprobación larga de la unidad realizará una prueba completa para determinar si su unidad (disco duro o estado sólido) funciona correctamente." }, { "OpenPowerOptions", "Abra las Opciones de energía" }, { "ToolName", "Autocomprobación larga de la unidad" } } },
                { "Euskara gaztelania", new(){ { "AdditionalInfo", "La verificación de la Autocomprobación larga de la unidad realizará una prueba completa para determinar si su unidad (disco duro o estado sólido) funciona correctamente. Asegúrese de que el modo de suspensión esté deshabilitado en las Opciones de energía del sistema mientras realiza esta comprobación." }, { "Description", "La verificación de la Autocomprobación larga de la unidad realizará una prueba completa para determinar si su unidad (disco duro o estado sólido) funciona correctamente. Asegúrese de que el modo de suspensión esté deshabilitado en las Opciones de energía del sistema mientras realiza esta comprobación." }, { "INSTANCE_PREFIX", "Almacenamiento" }, { "Instructions", "La verificación de la Autocomprobación larga de la unidad realizará una prueba completa para determinar si su unidad (disco duro o estado sólido) funciona correctamente." }, { "OpenPowerOptions", "Abra las Opciones de energía" }, { "ToolName", "Autocomprobación larga de la unidad" } } },
                { "Català castellà", new(){ { "AdditionalInfo", "La verificación de la Autocomprobación larga de la unidad realizará una prueba completa para determinar si su unidad (disco duro o estado sólido) funciona correctamente. Asegúrese de que el modo de suspensión esté deshabilitado en las Opciones de energía del sistema mientras realiza esta comprobación." }, { "Description", "La verificación de la Autocomprobación larga de la unidad realizará una prueba completa para determinar si su unidad (disco duro o estado sólido) funciona correctamente. Asegúrese de que el modo de suspensión esté deshabilitado en las Opciones de energía del sistema mientras realiza esta comprobación." }, { "INSTANCE_PREFIX", "Almacenamiento" }, { "Instructions", "La verificación de la Autocomprobación larga de la unidad realizará una prueba completa para determinar si su unidad (disco duro o estado sólido) funciona correctamente." }, { "OpenPowerOptions", "Abra las Opciones de energía" }, { "ToolName", "Autocomprobación larga de la unidad" } } },
                { "esti keel", new() { { "AdditionalInfo", "Draivi pikk enesetest teostab põhjaliku testi, et kindlaks teha, kas kõvaketas (kõvaketas või pooljuhtdraiv) töötab korralikult. Veenduge, et testi ajaks on unerežiim süsteemi toitesuvandites välja lülitatud." }, { "Description", "Draivi pikk enesetest teostab põhjaliku testi, et kindlaks teha, kas kõvaketas (kõvaketas või pooljuhtdraiv) töötab korralikult. Veenduge, et testi ajaks on unerežiim süsteemi toitesuvandites välja lülitatud." }, { "INSTANCE_PREFIX", "Salvesti" }, { "Instructions", "Draivi pikk enesetest teostab põhjaliku testi, et kindlaks teha, kas kõvaketas (kõvaketas või pooljuhtdraiv) töötab korralikult." }, { "OpenPowerOptions", "Avage toitesuvandid" }, { "ToolName", "Draivi pikk enesetest" } } },
                { "Suomi", new() { { "AdditionalInfo", "Pitkä aseman DST-tarkistus tekee kokonaisvaltaisen testin, jonka avulla määritetään, toimiiko kiintolevysi (kovalevy- tai SSD-asema) oikein. Varmista, että lepotila on poistettu käytöstä järjestelmän virta-asetuksista testin ajaksi." }, { "Description", "Pitkä aseman DST-tarkistus tekee kokonaisvaltaisen testin, jonka avulla määritetään, toimiiko kiintolevysi (kovalevy- tai SSD-asema) oikein. Varmista, että lepotila on poistettu käytöstä järjestelmän virta-asetuksista testin ajaksi." }, { "INSTANCE_PREFIX", "Tallennus" }, { "Instructions", "Pitkä aseman DST-tarkistus tekee kokonaisvaltaisen testin, jonka avulla määritetään, toimiiko kiintolevysi (kovalevy- tai SSD-asema) oikein." }, { "OpenPowerOptions", "Avaa virta-asetukset" }, { "ToolName", "Pitkä DST-tarkistus" } } },
                { "Français", new() { { "AdditionalInfo", "La vérification d'auto-contrôle long du lecteur effectue un test complet pour déterminer si votre disque dur (disque dur ou disque dur électronique) fonctionne correctement. Assurez-vous que le mode Veille est désactivé dans les options d'alimentation du système pendant l'exécution de ce test." }, { "Description", "La vérification d'auto-contrôle long du lecteur effectue un test complet pour déterminer si votre disque dur (disque dur ou disque dur électronique) fonctionne correctement. Assurez-vous que le mode Veille est désactivé dans les options d'alimentation du système pendant l'exécution de ce test." }, { "INSTANCE_PREFIX", "Stockage" }, { "Instructions", "La vérification d'auto-contrôle long du lecteur effectue un test complet pour déterminer si votre disque dur (disque dur ou disque dur électronique) fonctionne correctement." }, { "OpenPowerOptions", "Ouvrir les options d'alimentation" }, { "ToolName", "Auto-contrôle long du lecteur" } } },
                { "עברית", new() { { "AdditionalInfo", "בדיקת Self-Test ארוכה של הכונן הקשיח תבצע בחינה מקיפה כדי לקבוע אם הכונן הקשיח (דיסק קשיח או כונן solid state) מתפקד כשורה. ודא שמצב שינה מושבת באפשרויות ההפעלה של המערכת בעת ביצוע הבדיקה." }, { "Description", "בדיקת Self-Test ארוכה של הכונן הקשיח תבצע בחינה מקיפה כדי לקבוע אם הכונן הקשיח (דיסק קשיח או כונן solid state) מתפקד כשורה. ודא שמצב שינה מושבת באפשרויות ההפעלה של המערכת בעת ביצוע הבדיקה." }, { "INSTANCE_PREFIX", "אחסון" }, { "Instructions", "בדיקת Self-Test ארוכה של הכונן הקשיח תבצע בחינה מקיפה כדי לקבוע אם הכונן הקשיח (דיסק קשיח או כונן solid state) מתפקד כשורה." }, { "OpenPowerOptions", "פתיחת אפשרויות צריכת החשמל" }, { "ToolName", "בדיקת Self-Test ארוכה של הכונן הקשיח" } } },
                { "Hrvatski", new() { { "AdditionalInfo", "Duga automatska provjera pogona provest će opsežno testiranje radi utvrđivanja pravilnog funkcioniranja tvrdog pogona (tvrdog diska ili SSD diska). Prilikom provođenja testa provjerite je li stanje mirovanja onemogućeno u postavkama napajanja sustava." }, { "Description", "Duga automatska provjera pogona provest će opsežno testiranje radi utvrđivanja pravilnog funkcioniranja tvrdog pogona (tvrdog diska ili SSD diska). Prilikom provođenja testa provjerite je li stanje mirovanja onemogućeno u postavkama napajanja sustava." }, { "INSTANCE_PREFIX", "Jedinica za pohranu" }, { "Instructions", "Duga automatska provjera pogona provest će opsežno testiranje radi utvrđivanja pravilnog funkcioniranja tvrdog pogona (tvrdog diska ili SSD diska)." }, { "OpenPowerOptions", "Otvorite Mogućnosti napajanja" }, { "ToolName", "Duga automatska provjera pogona" } } },
                { "Magyar", new() { { "AdditionalInfo", "A meghajtó hosszú öntesztje egy átfogó teszt végrehajtásával megállapítja, hogy a merevlemez-meghajtó (merevlemez- vagy SSD-meghajtó) megfelelően működik-e. Győződjön meg róla, hogy a rendszer Energiagazdálkodási beállításaiban le van tiltva az Alvó mód a teszt futtatása során." }, { "Description", "A meghajtó hosszú öntesztje egy átfogó teszt végrehajtásával megállapítja, hogy a merevlemez-meghajtó (merevlemez- vagy SSD-meghajtó) megfelelően működik-e. Győződjön meg róla, hogy a rendszer Energiagazdálkodási beállításaiban le van tiltva az Alvó mód a teszt futtatása során." }, { "INSTANCE_PREFIX", "Adattároló" }, { "Instructions", "A meghajtó hosszú öntesztje egy átfogó teszt végrehajtásával megállapítja, hogy a merevlemez-meghajtó (merevlemez- vagy SSD-meghajtó) megfelelően működik-e." }, { "OpenPowerOptions", "Az Energiagazdálkodási beállítások párbeszédpanel megnyitása" }, { "ToolName", "A meghajtó hosszú öntesztje" } } },
                { "Bahasa Indo", new() { { "AdditionalInfo", "Pemeriksaan Pengujian Mandiri Drive Panjang akan melakukan pengujian komprehensif untuk menentukan apakah hard drive (hard disk atau solid state drive) Anda berfungsi dengan baik. Pastikan mode tidur dinonaktifkan di Opsi Daya sistem saat menjalankan pengujian ini." }, { "Description", "Pemeriksaan Pengujian Mandiri Drive Panjang akan melakukan pengujian komprehensif untuk menentukan apakah hard drive (hard disk atau solid state drive) Anda berfungsi dengan baik. Pastikan mode tidur dinonaktifkan di Opsi Daya sistem saat menjalankan pengujian ini." }, { "INSTANCE_PREFIX", "Penyimpanan" }, { "Instructions", "Pemeriksaan Pengujian Mandiri Drive Panjang akan melakukan pengujian komprehensif untuk menentukan apakah hard drive (hard disk atau solid state drive) Anda berfungsi dengan baik." }, { "OpenPowerOptions", "Buka Opsi Daya" }, { "ToolName", "Pengujian Mandiri Drive Panjang" } } },
                { "Italiano", new() { { "AdditionalInfo", "Il Long Drive Self-Test Check esegue un test approfondito per determinare se l'unità disco rigido o SSD (Solid State Drive) funziona correttamente. Verificare che la modalità standby sia disabilitata nelle opzioni di risparmio energetico del sistema durante l'esecuzione del test." }, { "Description", "Il Long Drive Self-Test Check esegue un test approfondito per determinare se l'unità disco rigido o SSD (Solid State Drive) funziona correttamente. Verificare che la modalità standby sia disabilitata nelle opzioni di risparmio energetico del sistema durante l'esecuzione del test." }, { "INSTANCE_PREFIX", "Archiviazione" }, { "Instructions", "Il Long Drive Self-Test Check esegue un test approfondito per determinare se l'unità disco rigido o SSD (Solid State Drive) funziona correttamente." }, { "OpenPowerOptions", "Aprire le opzioni di risparmio energetico" }, { "ToolName", "Controllo Self-Test completo" } } },
                { "日本語", new() { { "AdditionalInfo", "ロング ドライブ セルフテスト チェックでは包括的なテストを実行し、ハードドライブ（ハードディスク ドライブまたはソリッド ステート ドライブ）が正しく機能しているか確認します。このテストを実行するときは、システムの[電源オプション]でスリープ モードが無効になっていることを確認してください。" }, { "Description", "ロング ドライブ セルフテスト チェックでは包括的なテストを実行し、ハードドライブ（ハードディスク ドライブまたはソリッド ステート ドライブ）が正しく機能しているか確認します。このテストを実行するときは、システムの[電源オプション]でスリープ モードが無効になっていることを確認してください。" }, { "INSTANCE_PREFIX", "ストレージ" }, { "Instructions", "ロング ドライブ セルフテスト チェックでは包括的なテストを実行し、ハードドライブ（ハードディスク ドライブまたはソリッド ステート ドライブ）が正しく機能しているか確認します。" }, { "OpenPowerOptions", "[電源オプション]を開く" }, { "ToolName", "ロング ドライブ セルフテスト" } } },
                { "한국어", new() { { "AdditionalInfo", "장기 드라이브 Self-Test 검사에서는 종합적인 테스트를 수행하여 하드 드라이브(하드 디스크 또는 솔리드 스테이트 드라이브)가 제대로 작동하는지 확인합니다. 이 테스트를 수행하는 동안 시스템의 전원 옵션에서 절전 모드를 사용할 수 없는지 확인합니다." }, { "Description", "장기 드라이브 Self-Test 검사에서는 종합적인 테스트를 수행하여 하드 드라이브(하드 디스크 또는 솔리드 스테이트 드라이브)가 제대로 작동하는지 확인합니다. 이 테스트를 수행하는 동안 시스템의 전원 옵션에서 절전 모드를 사용할 수 없는지 확인합니다." }, { "INSTANCE_PREFIX", "저장소" }, { "Instructions", "장기 드라이브 Self-Test 검사에서는 종합적인 테스트를 수행하여 하드 드라이브(하드 디스크 또는 솔리드 스테이트 드라이브)가 제대로 작동하는지 확인합니다." }, { "OpenPowerOptions", "전원 옵션 열기" }, { "ToolName", "장기 드라이브 Self-Test" } } },
                { "Lietuvių kalba", new() { { "AdditionalInfo", "Ilgo automatinio disko testo metu bus atlikta išsami patikra ir nustatyta, ar diskas (standusis diskas arba netrinusis loginis diskas) veikia tinkamai. Užtikrinkite, kad užmigdymo režimas yra išjungtas Energijos vartojimo parinktyse, kol yra vykdomas šis testas." }, { "Description", "Ilgo automatinio disko testo metu bus atlikta išsami patikra ir nustatyta, ar diskas (standusis diskas arba netrinusis loginis diskas) veikia tinkamai. Užtikrinkite, kad užmigdymo režimas yra išjungtas Energijos vartojimo parinktyse, kol yra vykdomas šis testas." }, { "INSTANCE_PREFIX", "Saugojimo laikmena" }, { "Instructions", "Ilgo automatinio disko testo metu bus atlikta išsami patikra ir nustatyta, ar diskas (standusis diskas arba netrinusis loginis diskas) veikia tinkamai." }, { "OpenPowerOptions", "Atidaryti Energijos vartojimo parinktis." }, { "ToolName", "Ilga automatinė disko patikra" } } },
                { "Latviešu valoda", new() { { "AdditionalInfo", "Cietā diska padziļinātā Self-Test pārbaude veiks visaptverošu testu, lai noteiktu, vai cietais disks (cietais disks vai cietvielu disks) funkcionē pareizi. Pārliecinieties, ka miega režīms sistēmas barošanas padeves opcijās ir atspējots laikā, kad tiek veikts šis tests." }, { "Description", "Cietā diska padziļinātā Self-Test pārbaude veiks visaptverošu testu, lai noteiktu, vai cietais disks (cietais disks vai cietvielu disks) funkcionē pareizi. Pārliecinieties, ka miega režīms sistēmas barošanas padeves opcijās ir atspējots laikā, kad tiek veikts šis tests." }, { "INSTANCE_PREFIX", "Krātuve" }, { "Instructions", "Cietā diska padziļinātā Self-Test pārbaude veiks visaptverošu testu, lai noteiktu, vai cietais disks (cietais disks vai cietvielu disks) funkcionē pareizi." }, { "OpenPowerOptions", "Atvērt barošanas padeves opcijas" }, { "ToolName", "Cietā diska padziļinātā Self-Test pārbaude" } } },
                { "Nederlands", new() { { "AdditionalInfo", "De lange schijfzelftestcontrole voert een uitgebreide test uit om te bepalen of uw harde schijf (harde schijf of Solid State Drive) goed werkt. Zorg dat de slaapstand tijdens het uitvoeren van deze test is uitgeschakeld in Energiebeheer van het systeem." }, { "Description", "De lange schijfzelftestcontrole voert een uitgebreide test uit om te bepalen of uw harde schijf (harde schijf of Solid State Drive) goed werkt. Zorg dat de slaapstand tijdens het uitvoeren van deze test is uitgeschakeld in Energiebeheer van het systeem." }, { "INSTANCE_PREFIX", "Opslagmedium" }, { "Instructions", "De lange schijfzelftestcontrole voert een uitgebreide test uit om te bepalen of uw harde schijf (harde schijf of Solid State Drive) goed werkt." }, { "OpenPowerOptions", "Open Energiebeheer" }, { "ToolName", "Lange schijfzelftest" } } },
                { "Norsk", new() { { "AdditionalInfo", "Den lange DST (Drive Self-Test)-sjekken av harddisken vil utføre en omfattende test for å kontrollere om harddisken din (harddisk eller halvlederstasjon) fungerer som den skal. Sørg for at hvilemodus er deaktivert i systemets strømalternativer mens du utfører denne testen." }, { "Description", "Den lange DST (Drive Self-Test)-sjekken av harddisken vil utføre en omfattende test for å kontrollere om harddisken din (harddisk eller halvlederstasjon) fungerer som den skal. Sørg for at hvilemodus er deaktivert i systemets strømalternativer mens du utfører denne testen." }, { "INSTANCE_PREFIX", "Lagringsplass" }, { "Instructions", "Den lange DST (Drive Self-Test)-sjekken av harddisken vil utføre en omfattende test for å kontrollere om harddisken din (harddisk eller halvlederstasjon) fungerer som den skal." }, { "OpenPowerOptions", "Åpne strømalternativer" }, { "ToolName", "Lang selvtest av stasjon" } } },
                { "Polski", new() { { "AdditionalInfo", "Długi autotest napędu przeprowadza kompleksowe sprawdzanie, czy napęd (dysk twardy lub dysk półprzewodnikowy) działa prawidłowo. Upewnij się, że tryb uśpienia jest wyłączony w Opcjach zasilania systemu podczas przeprowadzania tego testu." }, { "Description", "Długi autotest napędu przeprowadza kompleksowe sprawdzanie, czy napęd (dysk twardy lub dysk półprzewodnikowy) działa prawidłowo. Upewnij się, że tryb uśpienia jest wyłączony w Opcjach zasilania systemu podczas przeprowadzania tego testu." }, { "INSTANCE_PREFIX", "Pamięć masowa" }, { "Instructions", "Długi autotest napędu przeprowadza kompleksowe sprawdzanie, czy napęd (dysk twardy lub dysk półprzewodnikowy) działa prawidłowo." }, { "OpenPowerOptions", "Otwórz Opcje zasilania" }, { "ToolName", "Długi autotest napędu" } } },
                { "Português (Brasil)", new() { { "AdditionalInfo", "A autoverificação longa da unidade de disco realizará um teste abrangente para determinar se sua unidade de disco (disco rígido ou unidade de estado sólido) está funcionando corretamente. Verifique se o modo de suspensão está desabilitado nas Opções de energia do sistema antes de realizar este teste." }, { "Description", "A autoverificação longa da unidade de disco realizará um teste abrangente para determinar se sua unidade de disco (disco rígido ou unidade de estado sólido) está funcionando corretamente. Verifique se o modo de suspensão está desabilitado nas Opções de energia do sistema antes de realizar este teste." }, { "INSTANCE_PREFIX", "Armazenamento" }, { "Instructions", "A autoverificação longa da unidade de disco realizará um teste abrangente para determinar se sua unidade de disco (disco rígido ou unidade de estado sólido) está funcionando corretamente." }, { "OpenPowerOptions", "Abrir Opções de energia" }, { "ToolName", "Autoverificação longa" } } },
                { "Português (Portugal)", new() { { "AdditionalInfo", "O Teste Automático Longo de Disco Rígido irá fazer um teste abrangente para determinar se o seu disco rígido (disco rígido ou unidade SSD) está a funcionar corretamente. Antes de efetuar este teste, certifique-se de que o modo de suspensão está desativado nas Opções de Energia do sistema." }, { "Description", "O Teste Automático Longo de Disco Rígido irá fazer um teste abrangente para determinar se o seu disco rígido (disco rígido ou unidade SSD) está a funcionar corretamente. Antes de efetuar este teste, certifique-se de que o modo de suspensão está desativado nas Opções de Energia do sistema." }, { "INSTANCE_PREFIX", "Armazenamento" }, { "Instructions", "O Teste Automático Longo de Disco Rígido irá fazer um teste abrangente para determinar se o seu disco rígido (disco rígido ou unidade SSD) está a funcionar corretamente." }, { "OpenPowerOptions", "Abra Opções de Energia" }, { "ToolName", "Teste Automático Longo de Disco Rígido" } } },
                { "Română", new() { { "AdditionalInfo", "Verificarea cu Testul automat lung pentru unitate va efectua un test cuprinzător, pentru a determina dacă unitatea de disc (disc fix sau SSD) funcţionează corespunzător. Asiguraţi-vă că în timpul efectuării acestui test, modul Repaus este dezactivat în Opţiunile de alimentare ale sistemului." }, { "Description", "Verificarea cu Testul automat lung pentru unitate va efectua un test cuprinzător, pentru a determina dacă unitatea de disc (disc fix sau SSD) funcţionează corespunzător. Asiguraţi-vă că în timpul efectuării acestui test, modul Repaus este dezactivat în Opţiunile de alimentare ale sistemului." }, { "INSTANCE_PREFIX", "Stocare" }, { "Instructions", "Verificarea cu Testul automat lung pentru unitate va efectua un test cuprinzător, pentru a determina dacă unitatea de disc (disc fix sau SSD) funcţionează corespunzător." }, { "OpenPowerOptions", "Deschideţi Opţiuni de alimentare" }, { "ToolName", "Test automat lung pentru unitate" } } },
                { "Русский", new() { { "AdditionalInfo", "При полной самопроверке диска выполняется комплексное тестирование правильности работы жесткого диска или твердотельного накопителя. Прежде чем выполнять эту проверку, убедитесь в том, что в разделе “Электропитание” компьютера отключен спящий режим." }, { "Description", "При полной самопроверке диска выполняется комплексное тестирование правильности работы жесткого диска или твердотельного накопителя. Прежде чем выполнять эту проверку, убедитесь в том, что в разделе “Электропитание” компьютера отключен спящий режим." }, { "INSTANCE_PREFIX", "Хранилище" }, { "Instructions", "При полной самопроверке диска выполняется комплексное тестирование правильности работы жесткого диска или твердотельного накопителя." }, { "OpenPowerOptions", "Открыть раздел “Электропитание”" }, { "ToolName", "Полная самопроверка диска" } } },
                { "Slovenčina", new() { { "AdditionalInfo", "Dlhý autodiagnostický test disku je rozsiahlejší test, ktorý určí, či jednotka pevného disku (pevný disk alebo jednotka SSD) funguje správne. Pri vykonávaní testu sa uistite, či je v okne Možnosti napájania systému zakázaný režim spánku." }, { "Description", "Dlhý autodiagnostický test disku je rozsiahlejší test, ktorý určí, či jednotka pevného disku (pevný disk alebo jednotka SSD) funguje správne. Pri vykonávaní testu sa uistite, či je v okne Možnosti napájania systému zakázaný režim spánku." }, { "INSTANCE_PREFIX", "Ukladacie zariadenie" }, { "Instructions", "Dlhý autodiagnostický test disku je rozsiahlejší test, ktorý určí, či jednotka pevného disku (pevný disk alebo jednotka SSD) funguje správne." }, { "OpenPowerOptions", "Otvoriť možnosti napájania" }, { "ToolName", "Dlhý autodiagnostický test disku" } } },
                { "Slovenščina", new() { { "AdditionalInfo", "Dolgi samopreizkus pogona izvede izčrpen preizkus, s katerim preveri, ali vaš trdi disk (trdi disk ali fiksni pogon) pravilno deluje. Med izvajanjem tega preizkusa se prepričajte, da je v napajalnih možnostih sistema onemogočen način spanja." }, { "Description", "Dolgi samopreizkus pogona izvede izčrpen preizkus, s katerim preveri, ali vaš trdi disk (trdi disk ali fiksni pogon) pravilno deluje. Med izvajanjem tega preizkusa se prepričajte, da je v napajalnih možnostih sistema onemogočen način spanja." }, { "INSTANCE_PREFIX", "Shranjevalna naprava" }, { "Instructions", "Dolgi samopreizkus pogona izvede izčrpen preizkus, s katerim preveri, ali vaš trdi disk (trdi disk ali fiksni pogon) pravilno deluje." }, { "OpenPowerOptions", "Odprite možnosti napajanja" }, { "ToolName", "Dolgi samopreizkus pogona" } } },
                { "Srpski", new() { { "AdditionalInfo", "Pomoću duge Self-Test provere disk jedinice izvršiće se sveobuhvatno testiranje i ustanoviti da li vaša disk jedinica (čvrsti disk ili solid state uređaj) ispravno funkcioniše. Uverite se da je stanje spavanja onemogućeno u Opcijama napajanja sistema prilikom izvršavanja ovog testa." }, { "Description", "Pomoću duge Self-Test provere disk jedinice izvršiće se sveobuhvatno testiranje i ustanoviti da li vaša disk jedinica (čvrsti disk ili solid state uređaj) ispravno funkcioniše. Uverite se da je stanje spavanja onemogućeno u Opcijama napajanja sistema prilikom izvršavanja ovog testa." }, { "INSTANCE_PREFIX", "Skladištenje" }, { "Instructions", "Pomoću duge Self-Test provere disk jedinice izvršiće se sveobuhvatno testiranje i ustanoviti da li vaša disk jedinica (čvrsti disk ili solid state uređaj) ispravno funkcioniše." }, { "OpenPowerOptions", "Otvorite Opcije napajanja" }, { "ToolName", "Duga Self-Test provera disk jedinice" } } },
                { "Svenska", new() { { "AdditionalInfo", "Vid den långa enhetssjälvkontrollen görs ett heltäckande test för att kontrollera om hårddiskenheten (vanlig mekanisk eller SSD) fungerar ordentligt. Se till att viloläge är inaktiverat i systemets energiinställningar innan du kör testet." }, { "Description", "Vid den långa enhetssjälvkontrollen görs ett heltäckande test för att kontrollera om hårddiskenheten (vanlig mekanisk eller SSD) fungerar ordentligt. Se till att viloläge är inaktiverat i systemets energiinställningar innan du kör testet." }, { "INSTANCE_PREFIX", "Lagring" }, { "Instructions", "Vid den långa enhetssjälvkontrollen görs ett heltäckande test för att kontrollera om hårddiskenheten (vanlig mekanisk eller SSD) fungerar som den ska." }, { "OpenPowerOptions", "Öppna strömalternativ" }, { "ToolName", "Lång enhetssjälvkontroll" } } },
                { "ภาษาไทย", new() { { "AdditionalInfo", "การทดสอบฮาร์ดไดรฟ์แบบยาวด้วยตัวเอง จะทำการทดสอบที่ครอบคลุมเพื่อระบุว่าฮาร์ดไดรฟ์ของคุณ (ฮาร์ดดิสก์หรือโซลิดสเตทไดรฟ์) กำลังทำงานอย่างถูกต้อง ตรวจสอบให้แน่ใจว่าได้ปิดใช้งานโหมดสลีปในตัวเลือกพลังงานของระบบระหว่างที่ดำเนินการทดสอบนี้" }, { "Description", "การทดสอบฮาร์ดไดรฟ์แบบยาวด้วยตัวเอง จะทำการทดสอบที่ครอบคลุมเพื่อระบุว่าฮาร์ดไดรฟ์ของคุณ (ฮาร์ดดิสก์หรือโซลิดสเตทไดรฟ์) กำลังทำงานอย่างถูกต้อง ตรวจสอบให้แน่ใจว่าได้ปิดใช้งานโหมดสลีปในตัวเลือกพลังงานของระบบระหว่างที่ดำเนินการทดสอบนี้" }, { "INSTANCE_PREFIX", "อุปกรณ์จัดเก็บข้อมูล" }, { "Instructions", "การทดสอบฮาร์ดไดรฟ์แบบยาวด้วยตัวเอง จะทำการทดสอบที่ครอบคลุมเพื่อระบุว่าฮาร์ดไดรฟ์ของคุณ (ฮาร์ดดิสก์หรือโซลิดสเตทไดรฟ์) กำลังทำงานอย่างถูกต้อง" }, { "OpenPowerOptions", "เปิดตัวเลือกพลังงาน" }, { "ToolName", "การทดสอบฮาร์ดไดรฟ์แบบยาวด้วยตัวเอง" } } },
                { "Türkçe", new() { { "AdditionalInfo", "Sürücünün Uzun Kendi Kendine Test Denetimi, sabit sürücünüzün (sabit disk ya da katı hal sürücüsü) doğru bir şekilde çalışıp çalışmadığını belirlemek üzere kapsamlı bir test uygular. Bu testi gerçekleştirirken sitem Güç Seçenekleri’nde uyku modunun devre dışı olduğundan emin olun." }, { "Description", "Sürücünün Uzun Kendi Kendine Test Denetimi, sabit sürücünüzün (sabit disk ya da katı hal sürücüsü) doğru bir şekilde çalışıp çalışmadığını belirlemek üzere kapsamlı bir test uygular. Bu testi gerçekleştirirken sitem Güç Seçenekleri’nde uyku modunun devre dışı olduğundan emin olun." }, { "INSTANCE_PREFIX", "Depo" }, { "Instructions", "Sürücünün Uzun Kendi Kendine Test Denetimi, sabit sürücünüzün (sabit disk ya da katı hal sürücüsü) doğru bir şekilde çalışıp çalışmadığını belirlemek üzere kapsamlı bir test uygular." }, { "OpenPowerOptions", "Güç Seçeneklerini Açın" }, { "ToolName", "Sürücünün Uzun Kendi Kendine Testi" } } },
                { "Українська", new() { { "AdditionalInfo", "Під час повної самоперевірки диска виконується комплексне тестування правильності роботи жорсткого диска або твердотільного жорсткого диска. Перед запуском перевірки переконайтеся, що в параметрах живлення системи вимкнено режим сну." }, { "Description", "Під час повної самоперевірки диска виконується комплексне тестування правильності роботи жорсткого диска або твердотільного жорсткого диска. Перед запуском перевірки переконайтеся, що в параметрах живлення системи вимкнено режим сну." }, { "INSTANCE_PREFIX", "Сховище" }, { "Instructions", "Під час повної самоперевірки диска виконується комплексне тестування правильності роботи жорсткого диска або твердотільного жорсткого диска." }, { "OpenPowerOptions", "Відкрити параметри живлення" }, { "ToolName", "Повна самоперевірка диска" } } },
                { "繁體中文", new() { { "AdditionalInfo", "「長磁碟機自我測試檢查」會進行廣泛測試，以判定硬碟（硬碟或固態硬碟）是否運作正常。確保在執行此測試時，系統的「電源選項」中已停用睡眠模式。" }, { "Description", "「長磁碟機自我測試檢查」會進行廣泛測試，以判定硬碟（硬碟或固態硬碟）是否運作正常。確保在執行此測試時，系統的「電源選項」中已停用睡眠模式。" }, { "INSTANCE_PREFIX", "儲存區" }, { "Instructions", "「長磁碟機自我測試檢查」會進行廣泛測試，以判定硬碟（硬碟或固態硬碟）是否運作正常。" }, { "OpenPowerOptions", "開啟「電源選項」" }, { "ToolName", "長磁碟機自我測試" } } },
                { "简体中文", new() { { "AdditionalInfo", "“驱动器长自检”将进行全面测试，以确定您的硬盘驱动器（硬盘或固态硬盘）是否正常工作。执行此测试时，请确保在系统的“电源选项”中禁用睡眠模式。" }, { "Description", "“驱动器长自检”将进行全面测试，以确定您的硬盘驱动器（硬盘或固态硬盘）是否正常工作。执行此测试时，请确保在系统的“电源选项”中禁用睡眠模式。" }, { "INSTANCE_PREFIX", "存储器" }, { "Instructions", "“驱动器长自检”将进行全面测试，以确定您的硬盘驱动器（硬盘或固态硬盘）是否正常工作。" }, { "OpenPowerOptions", "打开电源选项" }, { "ToolName", "驱动器长自检" } } }
            };

            /// <summary>
            /// A two-level lookup: the outer key is the display name from Localize.Language, and
            /// the inner key is this property's own name. A Language that is not one of the content
            /// block names throws KeyNotFoundException. Every display name in SupportedLanguages
            /// and every context Language must therefore match a block name exactly, including
            /// accents and case.
            /// </summary>
            public string AdditionalInfo => content[Localize.Language]["AdditionalInfo"];
            /// <summary>
            /// Same two-level lookup, with "Description" as the inner key. Every language block
            /// carries this key, so any valid Language resolves.
            /// </summary>
            public string Description => content[Localize.Language]["Description"];
            /// <summary>
            /// The inner key is spelled exactly as the property name, so the reflection lookup and
            /// this indexer agree. A new string needs a property and an inner key with the same
            /// name in every language block; a block missing the key throws on read.
            /// </summary>
            public string INSTANCE_PREFIX => content[Localize.Language]["INSTANCE_PREFIX"];
            /// <summary>
            /// Reads "Instructions" from the block for the current Language. The text is recomputed
            /// on each access rather than cached.
            /// </summary>
            public string Instructions => content[Localize.Language]["Instructions"];
            /// <summary>
            /// Reads "OpenPowerOptions" from the block for the current Language.
            /// GetLocalizedString("openpoweroptions") also reaches this value, because the name
            /// match ignores case.
            /// </summary>
            public string OpenPowerOptions => content[Localize.Language]["OpenPowerOptions"];
            /// <summary>
            /// Reads "ToolName" from the block for the current Language. Through the Invariant set
            /// it always yields the English entry, whatever the Localize context says.
            /// </summary>
            public string ToolName => content[Localize.Language]["ToolName"];
        }
    }
}
