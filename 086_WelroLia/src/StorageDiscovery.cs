/*
 * Wraps an external discovery tool. ExExecute launches it with --dst-discovery unless BypassTool
 * is true, then TryParseCsv reads smartcmd.csv from the working directory into DstDiscoveryModel
 * rows, which GetItems and HasItems expose as IHdd items. TryRunDiscovery runs that sequence on a
 * background task under one static lock, so runs from all instances are serialized. Display text
 * comes from LocalizedContent, which picks strings by a language display name. SupportedLanguages
 * maps culture names to a code and that display name, and GetDefaultLanguage derives one from the
 * current culture.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using ToolFrameworkPackage;

namespace WelroLia
{
    public class StorageDiscovery : ProcessToolWrapperBase, ILoadableTool
    {
        /// <summary>
        /// Holds the display name of the language chosen from the current culture; it is computed
        /// on the first GetDefaultLanguage() call and shared by all instances afterwards.
        /// </summary>
        private static string defaultLanguage;

        public LocalizedContent localized { get; private set; }

        public LocalizedContent Localized
        {
            get
            {
                // Created on first access and bound to the framework's localize context, whose
                // Language selects the strings.
                if (localized == null) { localized = new LocalizedContent(base.Localize); }
                return localized;
            }
        }

        public override string GetLocalizedString(string key)
        {
            // Matches key case-insensitively against the public property names of
            // LocalizedContent, which are Description, Instructions and ToolName; "toolname"
            // returns the ToolName text for the current language. A key matching none is returned
            // unchanged, a null key throws, and a Language missing from the content table makes
            // the reflected getter throw.
            var props = Localized.GetType().GetProperties();
            foreach (var prop in props) { if (prop.Name.ToLowerInvariant().Equals(key.ToLowerInvariant())) { return prop.GetValue(Localized).ToString(); } }
            return key;
        }

        /// <summary>
        /// Keyed by culture name or alias; each value pairs a culture code with the language's
        /// native display name, and LocalizedContent is keyed by that display name. Several keys
        /// share one value: nb-NO and nn-NO both resolve to code "no" and Norsk, and zh-HK, zh-MO,
        /// zh-CHT and zh-Hans-HK all resolve to zh-TW. The lowercase "chinese(simplified" key is
        /// matched against English culture names rather than culture codes.
        /// </summary>
        public static readonly Dictionary<string, KeyValuePair<string, string>> SupportedLanguages = new Dictionary<string, KeyValuePair<string, string>>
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
            { "zh-CHS", new KeyValuePair<string, string>("zh-CN", "简体中文") }
            };

        /// <summary>
        /// Returns a display name, never a code, trying three sources in order: an English-name
        /// prefix match, the full culture name, then the two-letter code, falling back to English.
        /// For de-AT the full name misses and "de" yields Deutsch; for nb-NO the full name yields
        /// Norsk; pt-AO matches neither, since only pt-BR and pt-PT exist, and yields English.
        /// </summary>
        private static string GetDefaultLanguage(string twoLetterCulture, string englishName, string culture)
        {
            var defaultLang = new KeyValuePair<string, string>("en", SupportedLanguages["en"].Value);
            // Only keys of three or more characters are tried, and because englishName arrives
            // lowercased, only the all-lowercase "chinese(simplified" key can match. An English
            // name such as "Chinese (Simplified, China)" becomes "chinese(simplified,china)",
            // which starts with that key and returns 简体中文. This check runs first, so it wins over
            // the culture-name lookups.
            foreach (var x in SupportedLanguages) { if (x.Key.Length >= 3 && englishName.StartsWith(x.Key)) { return x.Value.Value; } }
            // Regional entries such as pt-BR and zh-TW are reachable only through the full name,
            // since "pt" and "zh" are not keys.
            if (SupportedLanguages.ContainsKey(culture)) { defaultLang = SupportedLanguages[culture]; }
            else if (SupportedLanguages.ContainsKey(twoLetterCulture)) { defaultLang = SupportedLanguages[twoLetterCulture]; }
            return defaultLang.Value;
        }

        private static string GetDefaultLanguage()
        {
            // Computed once: every value in SupportedLanguages is non-empty, so the cache is not
            // recomputed after the first call, and a later culture change is not picked up.
            if (string.IsNullOrEmpty(defaultLanguage))
            {
                var twoLetterCulture = CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
                // Lowercased with spaces removed so it can be compared with the
                // "chinese(simplified" key.
                var englishName = CultureInfo.CurrentCulture.EnglishName.ToLowerInvariant().Replace(" ", "");
                var culture = CultureInfo.CurrentCulture.Name;
                defaultLanguage = GetDefaultLanguage(twoLetterCulture, englishName, culture);
            }
            return defaultLanguage;
        }

        /// <summary>
        /// Get the culture string for the supported language where language is like: 繁體中文
        /// </summary>
        private static string GetSupportedLanguageCultureName(ILocalizeContext language)
        {
            // Looks up the code for a display name, scanning values in enumeration order and
            // stopping at the first match; an unknown name yields "en". Norsk gives "no", and 繁體中文
            // gives "zh-TW" whichever of its aliases comes first, because all of them carry that
            // code.
            string langString = "en";
            foreach (var lang in SupportedLanguages.Values) { if (lang.Value == language.Language) { langString = lang.Key; break; } }
            return langString;
        }

        public Type ItemType { get { return typeof(IHdd); } }

        /// <summary>
        /// Returns a new list built from the current ItemsDiscovered, so a later parse that
        /// replaces ItemsDiscovered does not change lists already handed out.
        /// </summary>
        public IEnumerable<object> GetItems() { return ItemsDiscovered.Select(o => (object)o).ToList(); }

        /// <summary>
        /// Starts empty and is replaced as a whole by each successful TryParseCsv; a failed parse
        /// leaves the previous items in place.
        /// </summary>
        IEnumerable<IHdd> ItemsDiscovered { get; set; } = new List<IHdd>();

        /// <summary>
        /// Runs on a thread-pool task. The static syncLock serializes runs across every instance,
        /// and .Result blocks that task's thread for the whole run with the lock held. The duration
        /// passed is one minute, and the returned bool is the result's Evaluate() value.
        /// </summary>
        public Task<bool> TryRunDiscovery() { return Task.Factory.StartNew(() => { lock (syncLock) { return ExExecute(new TimeSpan(0, 1, 0), base.FrameworkContext).Result.Evaluate(); } }); }

        /// <summary>
        /// Never null despite its type: true when at least one item was parsed.
        /// </summary>
        public bool? HasItems { get { return ItemsDiscovered.Count() > 0; } }

        /// <summary>
        /// Fixed identifier, parsed anew on each read.
        /// </summary>
        public override Guid Id { get { return Guid.Parse("64819556-07A0-42C4-A925-BBA17AF6DB61"); } }

        /// <summary>
        /// Results come from the CSV file read by TryParseCsv, not from the tool's standard output.
        /// </summary>
        protected override bool ReadsStdOutput => false;

        protected override IResultMetaData ResultMetaData { get; set; } = null;

        /// <summary>
        /// TryParseCsv reads this path after the tool runs; building it depends on FrameworkContext
        /// being set.
        /// </summary>
        public override string DefaultLogFileName { get { return Path.Combine(base.FrameworkContext.WorkingDirectory, "smartcmd.csv"); } }

        private static object syncLock = new object();

        /// <summary>
        /// A subclass returning true skips launching the tool, and ExExecute then parses whatever
        /// CSV is already at DefaultLogFileName.
        /// </summary>
        protected virtual bool BypassTool { get { return false; } }

        private bool TryParseCsv()
        {
            // An empty path or a missing file returns false without touching ItemsDiscovered.
            if (string.IsNullOrEmpty(DefaultLogFileName)) { return false; }
            if (!File.Exists(DefaultLogFileName)) { return false; }
            // Any exception from opening or parsing the file is swallowed and reported only as
            // false.
            try
            {
                using (var reader = new CsvDeserializer<DstDiscoveryModel>(DefaultLogFileName))
                {
                    // ToList reads every row before the using block disposes the reader. The field
                    // is assigned only after all rows convert, so a row that fails conversion
                    // leaves the old items.
                    lock (ItemsDiscovered) { ItemsDiscovered = reader.GetInfo().ToList(); }
                }
            }
            catch { return false; }
            return true;
        }

        /// <summary>
        /// Nothing needs installing, so pre-install always reports success.
        /// </summary>
        public override bool ExPreInstall() { return true; }

        /// <summary>
        /// Returns the same fixed argument regardless of duration, log file or instance.
        /// </summary>
        public override string GetDefaultCommandLineArgs(TimeSpan duration, string logFile = null, string instance = null) { return "--dst-discovery"; }

        public override async Task<ITestResult> ExExecute(TimeSpan duration, IFrameworkContext framework, string instance = null, string commandLineArgs = null)
        {
            // The base run's own result is discarded, so the returned result depends only on
            // whether the CSV parse succeeds; an exception from the base run propagates instead.
            if (!BypassTool) { await base.ExExecute(duration, framework, instance, commandLineArgs); }
            return new BoolTestResult(TryParseCsv());
        }

        /// <summary>
        /// Serves the three localized strings for the language display name held by the localize
        /// context.
        /// </summary>
        public class LocalizedContent
        {
            ILocalizeContext Localize { get; set; }
            /// <summary>
            /// Outer keys are the same native display names used as values in SupportedLanguages,
            /// each holding Description, Instructions and ToolName. A display name added to
            /// SupportedLanguages needs a matching entry here, or the properties below throw.
            /// </summary>
            Dictionary<string, Dictionary<string, string>> content = new Dictionary<string, Dictionary<string, string>>
            {
                { "العربية", new Dictionary<string, string>
                    {
                        { "Description", "معلومات التخزين" },
                        { "Instructions", "غير تفاعلي" },
                        { "ToolName", "معلومات التخزين" },

                    }
                },
                { "български", new Dictionary<string, string>
                    {
                        { "Description", "Информация за устройства за съхранение" },
                        { "Instructions", "Неинтерактивен" },
                        { "ToolName", "Информация за устройства за съхранение" },

                    }
                },
                { "Čeština", new Dictionary<string, string>
                    {
                        { "Description", "Informace o úložišti" },
                        { "Instructions", "Neinteraktivní" },
                        { "ToolName", "Informace o úložišti" },

                    }
                },
                { "Dansk", new Dictionary<string, string>
                    {
                        { "Description", "Oplysninger om lager" },
                        { "Instructions", "Ikke-interaktiv" },
                        { "ToolName", "Oplysninger om lager" },

                    }
                },
                { "Deutsch", new Dictionary<string, string>
                    {
                        { "Description", "Informationen zu Speichermedien" },
                        { "Instructions", "Nicht interaktiv" },
                        { "ToolName", "Informationen zu Speichermedien" },

                    }
                },
                { "ελληνικά", new Dictionary<string, string>
                    {
                        { "Description", "Πληροφορίες αποθήκευσης" },
                        { "Instructions", "Μη διαδραστικός" },
                        { "ToolName", "Πληροφορίες αποθήκευσης" },

                    }
                },
                { "English", new Dictionary<string, string>
                    {
                        { "Description", "Storage Information" },
                        { "Instructions", "Non Interactive" },
                        { "ToolName", "Storage Information" },

                    }
                },
                { "Español", new Dictionary<string, string>
                    {
                        { "Description", "Información de almacenamiento" },
                        { "Instructions", "No interactiva" },
                        { "ToolName", "Información de almacenamiento" },

                    }
                },
                { "esti keel", new Dictionary<string, string>
                    {
                        { "Description", "Mälu info" },
                        { "Instructions", "Mitteinteraktiivne" },
                        { "ToolName", "Mälu info" },

                    }
                },
                { "Suomi", new Dictionary<string, string>
                    {
                        { "Description", "Tallennukset tiedot" },
                        { "Instructions", "Ei-interaktiivinen" },
                        { "ToolName", "Tallennukset tiedot" },

                    }
                },
                { "Français", new Dictionary<string, string>
                    {
                        { "Description", "Informations stockage" },
                        { "Instructions", "Non interactif" },
                        { "ToolName", "Informations stockage" },

                    }
                },
                { "עברית", new Dictionary<string, string>
                    {
                        { "Description", "מידע בנוגע לאחסון" },
                        { "Instructions", "לא אינטראקטיבית" },
                        { "ToolName", "מידע בנוגע לאחסון" },

                    }
                },
                { "Hrvatski", new Dictionary<string, string>
                    {
                        { "Description", "Podaci o pohrani" },
                        { "Instructions", "Neinteraktivni" },
                        { "ToolName", "Podaci o pohrani" },

                    }
                },
                { "Magyar", new Dictionary<string, string>
                    {
                        { "Description", "Adattárolóra vonatkozó információk" },
                        { "Instructions", "Nem interaktív" },
                        { "ToolName", "Adattárolóra vonatkozó információk" },

                    }
                },
                { "Italiano", new Dictionary<string, string>
                    {
                        { "Description", "Informazioni sui dispositivi di storage" },
                        { "Instructions", "Non interattivo" },
                        { "ToolName", "Informazioni sui dispositivi di storage" },

                    }
                },
                { "日本語", new Dictionary<string, string>
                    {
                        { "Description", "ストレージ情報" },
                        { "Instructions", "非インタラクティブ" },
                        { "ToolName", "ストレージ情報" },

                    }
                },
                { "한국어", new Dictionary<string, string>
                    {
                        { "Description", "저장소 정보" },
                        { "Instructions", "비대화형" },
                        { "ToolName", "저장소 정보" },

                    }
                },
                { "Lietuvių kalba", new Dictionary<string, string>
                    {
                        { "Description", "Saugyklos informacija" },
                        { "Instructions", "Neinteraktyvus" },
                        { "ToolName", "Saugyklos informacija" },

                    }
                },
                { "Latviešu valoda", new Dictionary<string, string>
                    {
                        { "Description", "Krātuves informācija" },
                        { "Instructions", "Neinteraktīvs" },
                        { "ToolName", "Krātuves informācija" },

                    }
                },
                { "Nederlands", new Dictionary<string, string>
                    {
                        { "Description", "Informatie over opslagmedia" },
                        { "Instructions", "Niet-interactief" },
                        { "ToolName", "Informatie over opslagmedia" },

                    }
                },
                { "Norsk", new Dictionary<string, string>
                    {
                        { "Description", "Informasjon om lagringsplass" },
                        { "Instructions", "Ikke-interaktiv" },
                        { "ToolName", "Informasjon om lagringsplass" },

                    }
                },
                { "Polski", new Dictionary<string, string>
                    {
                        { "Description", "Informacje o pamięci masowej" },
                        { "Instructions", "Nieinteraktywne" },
                        { "ToolName", "Informacje o pamięci masowej" },

                    }
                },
                { "Português (Brasil)", new Dictionary<string, string>
                    {
                        { "Description", "Informações de armazenamento" },
                        { "Instructions", "Não interativo" },
                        { "ToolName", "Informações de armazenamento" },

                    }
                },
                { "Português (Portugal)", new Dictionary<string, string>
                    {
                        { "Description", "Informações de armazenamento" },
                        { "Instructions", "Não Interativo" },
                        { "ToolName", "Informações de armazenamento" },

                    }
                },
                { "Română", new Dictionary<string, string>
                    {
                        { "Description", "Informaţii despre stocare" },
                        { "Instructions", "Neinteractiv" },
                        { "ToolName", "Informaţii despre stocare" },

                    }
                },
                { "Русский язык", new Dictionary<string, string>
                    {
                        { "Description", "Сведения об устройстве хранения данных" },
                        { "Instructions", "Не интерактивный" },
                        { "ToolName", "Сведения об устройстве хранения данных" },

                    }
                },
                { "Slovenčina", new Dictionary<string, string>
                    {
                        { "Description", "Informácie o ukladacom zariadení" },
                        { "Instructions", "Neinteraktívny" },
                        { "ToolName", "Informácie o ukladacom zariadení" },

                    }
                },
                { "Slovenščina", new Dictionary<string, string>
                    {
                        { "Description", "Informacije o shranjevalni napravi" },
                        { "Instructions", "Neinteraktivni" },
                        { "ToolName", "Informacije o shranjevalni napravi" },

                    }
                },
                { "српски", new Dictionary<string, string>
                    {
                        { "Description", "Informacije o skladištu" },
                        { "Instructions", "Nije interaktivno" },
                        { "ToolName", "Informacije o skladištu" },

                    }
                },
                { "Svenska", new Dictionary<string, string>
                    {
                        { "Description", "Information om lagringsenhet" },
                        { "Instructions", "Icke-interaktivt" },
                        { "ToolName", "Information om lagringsenhet" },

                    }
                },
                { "ภาษาไทย", new Dictionary<string, string>
                    {
                        { "Description", "ข้อมูลอุปกรณ์จัดเก็บข้อมูล" },
                        { "Instructions", "ไม่มีปฏิสัมพันธ์" },
                        { "ToolName", "ข้อมูลอุปกรณ์จัดเก็บข้อมูล" },

                    }
                },
                { "Türkçe", new Dictionary<string, string>
                    {
                        { "Description", "Depolama Bilgileri" },
                        { "Instructions", "Etkileşimli Olmayan" },
                        { "ToolName", "Depolama Bilgileri" },

                    }
                },
                { "Українська", new Dictionary<string, string>
                    {
                        { "Description", "Інформація про пристрій зберігання даних" },
                        { "Instructions", "Неінтерактивний" },
                        { "ToolName", "Інформація про пристрій зберігання даних" },

                    }
                },
                { "繁體中文", new Dictionary<string, string>
                    {
                        { "Description", "儲存裝置資訊" },
                        { "Instructions", "非互動式" },
                        { "ToolName", "儲存裝置資訊" },

                    }
                },
                { "简体中文", new Dictionary<string, string>
                    {
                        { "Description", "存储器信息" },
                        { "Instructions", "非交互式" },
                        { "ToolName", "存储器信息" },

                    }
                }
            };
            /// <summary>
            /// Stores the context; no language is resolved until a property is read.
            /// </summary>
            public LocalizedContent(ILocalizeContext localize) { Localize = localize; }
            /// <summary>
            /// Each getter looks up the current Language on every read, so a language change takes
            /// effect immediately; a Language not in content throws KeyNotFoundException.
            /// </summary>
            public string Description { get { return content[Localize.Language]["Description"]; } }
            public string Instructions { get { return content[Localize.Language]["Instructions"]; } }
            public string ToolName { get { return content[Localize.Language]["ToolName"]; } }
        }
    }
}
