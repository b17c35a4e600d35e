using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ToolFrameworkPackage;

namespace WelroLia
{
    /// <summary>
    /// Overrides the base type's localization, install, uninstall, execute and identity members.
    /// The constructor hands the JS runtime task to the base, and the rest of the class reaches the
    /// browser only through InvokeAsync. Instance state is limited to the two lazily created
    /// content objects, while the language tables and the cached default language are static and
    /// shared by every instance in the process.
    /// </summary>
    public class GPUStressTest : BlazorToolBase<GPUStressTestUI>
    {
        /// <summary>
        /// Backing field for Invariant. It stays null until that property is first read; after that
        /// the same English-only content object is returned for the life of this tool object.
        /// </summary>
        private LocalizedContent invariant;
        /// <summary>
        /// Backing field for Localized. It is null until first read, then holds the content object
        /// bound to this tool's Localize context for the rest of the object's life.
        /// </summary>
        private LocalizedContent localized;

        #region LOCALIZATION

        /// <summary>
        /// Process-wide cache of the display name chosen from the machine culture, shared by all
        /// instances because it is static. Null or empty means not yet computed; the parameterless
        /// GetDefaultLanguage fills it on first use, and later calls return the stored name even if
        /// CurrentCulture has changed since.
        /// </summary>
        private static string defaultLanguage;
        /// <summary>
        /// Maps a culture name to a pair of canonical culture code and display name. The display
        /// name is also the outer key of LocalizedContent's table, so the two must match character
        /// for character, diacritics included. Aliases reuse another entry's pair: nb-NO and nn-NO
        /// both yield ("no", "Norsk"), and zh-HK, zh-Hans-HK, zh-MO and zh-CHT all yield ("zh-TW",
        /// "繁體中文"). The key "chinese(simplified" is not a culture name; GetDefaultLanguage tests it
        /// as a prefix of a lowercased, space-free English culture name. Lookups by key use the
        /// default comparer, so they are case-sensitive.
        /// </summary>
        public static readonly Dictionary<string, KeyValuePair<string, string>> SupportedLanguages = new(){
            {"ar", new KeyValuePair<string, string>( "ar", "العربية" )},
            {"bg",new KeyValuePair<string, string> ("bg","български" )},
            {"cs", new KeyValuePair<string, string>("cs","Čeština" )},
            {"da",new KeyValuePair<string, string> ("da","Dansk" )},
            {"de", new KeyValuePair<string, string>("de","Deutsch" )},
            {"el",new KeyValuePair<string, string> ("el","ελληνικά" )},
            {"en", new KeyValuePair<string, string>("en","English" )},
            {"es", new KeyValuePair<string, string>("es","Español" )},
            {"gl-ES",new KeyValuePair<string, string> ("gl-ES","Castelán galego" )},
            {"eu-ES",new KeyValuePair<string, string> ("eu-ES","Euskara gaztelania" )},
            {"ca-ES",new KeyValuePair<string, string> ("ca-ES","Català castellà" )},
            {"et", new KeyValuePair<string, string>("et","esti keel" )},
            {"fi", new KeyValuePair<string, string>("fi","Suomi" )},
            {"fr",new KeyValuePair<string, string> ("fr","Français" )},
            {"he",new KeyValuePair<string, string> ("he","עברית" )},
            {"hr",new KeyValuePair<string, string> ("hr","Hrvatski" )},
            {"hu",new KeyValuePair<string, string> ("hu","Magyar" )},
            {"id", new KeyValuePair<string, string>("id", "Bahasa Indo")},
            {"it", new KeyValuePair<string, string>("it", "Italiano")},
            {"ja", new KeyValuePair<string, string>("ja", "日本語")},
            {"ko", new KeyValuePair<string, string>("ko", "한국어")},
            {"lt",new KeyValuePair<string, string> ("lt","Lietuvių kalba" )},
            {"lv",new KeyValuePair<string, string> ("lv", "Latviešu valoda" )},
            {"nl",new KeyValuePair<string, string> ("nl", "Nederlands" )},
            {"no", new KeyValuePair<string, string>("no", "Norsk")},
            {"nb-NO", new KeyValuePair<string, string>("no", "Norsk")},
            {"nn-NO", new KeyValuePair<string, string>("no", "Norsk")},
            {"pl",new KeyValuePair<string, string> ("pl", "Polski" )},
            {"pt-BR",new KeyValuePair<string, string> ("pt-BR", "Português (Brasil)" )},
            {"pt-PT",new KeyValuePair<string, string> ("pt-PT", "Português (Portugal)" )},
            {"ro", new KeyValuePair<string, string>("ro", "Română")},
            {"ru",new KeyValuePair<string, string> ("ru","Русский" )},
            {"sk", new KeyValuePair<string, string>("sk","Slovenčina" )},
            {"sl", new KeyValuePair<string, string>("sl", "Slovenščina")},
            {"sr", new KeyValuePair<string, string>("sr","Srpski" )},
            {"sv",new KeyValuePair<string, string> ("sv", "Svenska")},
            {"th", new KeyValuePair<string, string>("th", "ภาษาไทย")},
            {"tr", new KeyValuePair<string, string>("tr","Türkçe" )},
            {"uk",new KeyValuePair<string, string> ("uk","Українська" )},
            {"zh-TW",new KeyValuePair<string, string> ("zh-TW", "繁體中文" )},
            {"zh-HK", new KeyValuePair<string, string>("zh-TW", "繁體中文")},
            {"zh-Hans-HK", new KeyValuePair<string, string>("zh-TW","繁體中文")},
            {"zh-MO",new KeyValuePair<string, string> ("zh-TW","繁體中文")},
            {"zh-CHT",new KeyValuePair<string, string> ("zh-TW","繁體中文")},
            {"zh-CN",new KeyValuePair<string, string> ("zh-CN","简体中文" )},
            {"chinese(simplified", new KeyValuePair<string, string>("zh-CN","简体中文")},
            {"zh-SG",new KeyValuePair<string, string> ("zh-CN","简体中文" )},
            {"zh-CHS",new KeyValuePair<string, string> ("zh-CN","简体中文" )}
        };
        /// <summary>
        /// English text that no language setting can change: the parameterless LocalizedContent
        /// constructor binds the content to InvariantContext, whose Language is always "English".
        /// </summary>
        public LocalizedContent Invariant
        {
            get
            {
                // The object is created only on the first read. Every later read returns the
                // cached object, so all callers share one content object and one copy of its
                // table.
                if (this.invariant == null)
                {
                    this.invariant = new LocalizedContent();
                }
                // Never returns null, because the branch above assigns the field before this line
                // is reached.
                return this.invariant;
            }
        }
        /// <summary>
        /// Text in whatever language this tool's Localize context reports. The content object keeps
        /// a reference to that context rather than a snapshot of its language, so after a language
        /// switch the next property read already returns the new language and this object does not
        /// need to be rebuilt.
        /// </summary>
        public LocalizedContent Localized
        {
            get
            {
                if (this.localized == null)
                {
                    // Captures this.Localize at the moment of first access. If Localize were null
                    // at that point, the cached content would hold null, and every property read
                    // through it would throw a NullReferenceException until the tool object is
                    // replaced.
                    this.localized = new LocalizedContent(this.Localize);
                }
                // The same instance is reused afterwards, so the context captured on first access
                // stays in force even if Localize later refers to a different object.
                return this.localized;
            }
        }

        /// <summary>
        /// Resolves a key by matching it against the names of LocalizedContent's public properties,
        /// ignoring case, and returns that property's text in the current language. Only the nine
        /// string properties can match, because Localize is private and GetProperties returns
        /// public properties only. Example: the key "toolname" lowercases to the same text as
        /// ToolName, and with Localize.Language set to "Deutsch" the result is "GPU-Stresstest". A
        /// key that names no property, such as "Title", comes back unchanged as "Title".
        /// </summary>
        public override string GetLocalizedString(string key)
        {
            // Reflection runs on every call and the property list is not cached, so each lookup
            // walks up to nine properties before it settles.
            var props = this.Localized.GetType().GetProperties();
            // Stops at the first name that matches. The property names here differ by more than
            // case, so at most one can match any key.
            foreach (var prop in props)
            {
                // Both sides are lowered with the invariant culture, so the match does not depend
                // on the machine culture's casing rules. A null key throws at this point, before
                // any property is compared.
                if (prop.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
                {
                    // GetValue runs the property getter, which indexes the table by the context's
                    // current Language. If that Language is not a display name in the table, the
                    // getter's KeyNotFoundException reaches the caller wrapped in a
                    // TargetInvocationException. A null value would fall back to the key.
                    return prop?.GetValue(this.Localized)?.ToString() ?? key;
                }
            }
            // Reached only when no property name matches, so unknown keys are echoed back rather
            // than raising an error.
            return key;
        }
        /// <summary>
        /// Same lookup as GetLocalizedString, but against the Invariant content, so the answer is
        /// always the English text. For example, "cancel" returns "Cancel" and "DESCRIPTION1"
        /// returns "This stressor is used to evaluate audio/video playback.", while an unknown key
        /// is returned as given.
        /// </summary>
        public override string GetInvariantString(string key)
        {
            // Reads the Invariant property, which creates the English content object on the first
            // call if it does not exist yet.
            var props = this.Invariant.GetType().GetProperties();
            foreach (var prop in props)
            {
                // Same invariant-culture lowering as the localized lookup, with the same rule that
                // a null key throws here.
                if (prop.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
                {
                    // Invariant's context always reports "English", and the English table holds
                    // every one of the nine keys, so this getter does not hit a missing language.
                    return prop?.GetValue(this.Invariant)?.ToString() ?? key;
                }
            }
            // Unmatched keys are echoed back, just as in the localized lookup.
            return key;
        }

        /// <summary>
        /// Chooses a display name for a machine culture in up to three tiers, falling back to
        /// English. Tier one returns the first key of three or more characters that prefixes the
        /// English name. Tier two is an exact match on the full culture name, and tier three is the
        /// two-letter ISO code. Assuming tier one finds nothing: culture "pt-BR" hits tier two and
        /// yields "Português (Brasil)"; "de-AT" misses tier two, but its code "de" yields
        /// "Deutsch"; "pt-AO" misses both because "pt" is not a key, so the result is "English".
        /// </summary>
        private static string GetDefaultLanguage(
        string twoLetterCulture,
        string englishName,
        string culture)
        {
            // Seeds the result with the English pair, so the method returns a name even when both
            // later lookups fail; its Value is "English". The indexer here assumes the "en" entry
            // exists in SupportedLanguages.
            var defaultLanguage = new KeyValuePair<string, string>("en", SupportedLanguages["en"].Value);

            // Walks every entry and returns on the first hit. If two long keys could both prefix
            // the same name, the dictionary's enumeration order decides which one wins.
            foreach (var lang in SupportedLanguages)
            {
                // Two-letter keys are skipped because they would match too broadly: any name
                // beginning with "english" starts with "en". A name that, once lowercased and
                // stripped of spaces, begins with "chinese(simplified" matches that alias and
                // returns "简体中文". StartsWith keeps the key's case, so keys that contain capitals,
                // such as "zh-CN", cannot match the lowercased name.
                if (lang.Key.Length >= 3 && englishName.StartsWith(lang.Key))
                {
                    return lang.Value.Value;
                }
            }

            // An exact full-name hit takes priority over the two-letter code, so regional variants
            // get their own entry. For example, "zh-TW" yields "繁體中文" even though its code "zh"
            // has no entry of its own, and "pt-PT" yields the Portugal variant rather than falling
            // through.
            if (SupportedLanguages.ContainsKey(culture))
            {
                defaultLanguage = SupportedLanguages[culture];
            }
            else if (SupportedLanguages.ContainsKey(twoLetterCulture))
            {
                // Falls back to the neutral code. For example, "fr-CA" is not a key but "fr" is,
                // which gives "Français"; if neither name is a key, the English seed from above
                // stays in place.
                defaultLanguage = SupportedLanguages[twoLetterCulture];
            }

            // Returns only the display name and not the culture code, because the display name is
            // what LocalizedContent uses to choose its column of text.
            return defaultLanguage.Value;
        }

        /// <summary>
        /// Reads the current culture once and caches the chosen display name in the static field.
        /// The culture in effect at the first call therefore fixes the answer for every instance
        /// for the rest of the process.
        /// </summary>
        private static string GetDefaultLanguage()
        {
            // The culture lookup runs only while the field is still null or empty. Every value the
            // three-argument overload can return is a non-empty display name, so once the field is
            // filled it stays filled.
            if (string.IsNullOrEmpty(defaultLanguage))
            {
                // Neutral ISO 639-1 style code, such as "de" for a German culture; only tier three
                // uses it. For the invariant culture it is "iv", which is not a key, so that case
                // ends at English unless an earlier tier matches.
                var twoLetterCulture = System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
                // Lowered with the invariant culture and stripped of spaces so that it has the
                // same form as long keys like "chinese(simplified", which contain no spaces and no
                // capitals.
                var englishName = System.Globalization.CultureInfo.CurrentCulture.EnglishName.ToLowerInvariant().Replace(" ", "");
                // Full culture name, such as "pt-BR" or "zh-TW", used for the exact match in tier
                // two. It is empty for the invariant culture, and an empty name matches no key.
                var culture = System.Globalization.CultureInfo.CurrentCulture.Name;
                // Stores the result in the static cache, so later callers on any instance skip the
                // culture reads entirely.
                defaultLanguage = GetDefaultLanguage(twoLetterCulture, englishName, culture);
            }
            // Returns the cached display name, which can always be used to index
            // LocalizedContent's table, since every display name in SupportedLanguages has an
            // entry there.
            return defaultLanguage;
        }

        /// <summary>
        /// Reverse lookup from a display name to a culture code. It scans the value pairs for one
        /// whose display name equals language.Language and returns that pair's code. Aliases do not
        /// change the answer because they carry the same pair: "Norsk" gives "no" whichever of the
        /// no, nb-NO or nn-NO entries is met first, and "繁體中文" always gives "zh-TW". An unknown or
        /// null Language leaves "en"; a null language argument throws when its Language is read.
        /// </summary>
        private static string GetSupportedLanguageCultureName(ToolFrameworkPackage.ILocalizeContext language)
        {
            // Default used when no display name matches. This is the same fallback as the English
            // seed in GetDefaultLanguage.
            var culture = "en";
            // Iterates values rather than keys because the match is on the display name and the
            // result is the pair's own code, not the alias key it was stored under.
            foreach (KeyValuePair<string, string> kvp in SupportedLanguages.Values)
            {
                // Ordinal, case-sensitive equality, so "english" does not match "English", and a
                // display name typed without its diacritics, such as "Cestina", falls through to
                // the default.
                if (kvp.Value == language.Language)
                {
                    culture = kvp.Key;
                    // Stops at the first match. Every entry that shares a display name also shares
                    // its code, so a later match could not change the result.
                    break;
                }
            }
            // Returns a canonical code such as "zh-CN", never an alias key such as "zh-SG" or
            // "chinese(simplified".
            return culture;
        }

        /// <summary>
        /// Holds the whole translation table and exposes one read-only property per string key.
        /// Each property reads the table afresh using the context's current Language, so the object
        /// never stores a chosen language of its own. GetLocalizedString and GetInvariantString
        /// match keys against these property names by reflection, so a new string needs both an
        /// inner entry under every language and a public property with the same name.
        /// </summary>
        public class LocalizedContent
        {
            /// <summary>
            /// Supplies the language name used as the outer table key. It is set once by a
            /// constructor, and being private it is not among the properties that the reflection
            /// lookups can match.
            /// </summary>
            private ILocalizeContext Localize { get; set; }

            /// <summary>
            /// The outer key is a display name from SupportedLanguages and the inner key is a
            /// string name; each language entry carries the same nine inner keys that the
            /// properties below read. The field belongs to the instance, so every LocalizedContent
            /// object builds its own copy of the full table when it is constructed, which means two
            /// copies once both Invariant and Localized have been read.
            /// </summary>
            private readonly Dictionary<string, Dictionary<string, string>> content = new() {
        {
            "English", new Dictionary<string, string>() {
                { "Description", "The Media Stress tool runs for ten minutes. During that time, the tool will play mutliple videos in a loop to exercise video playback capabilities. This tool uses the Windows Media Player library to perform audio-video playback." },
                { "description1", "This stressor is used to evaluate audio/video playback." },
                { "description2", "The stressor plays multiple videos streams simultaneously." },
                { "helpduration", "Length of time (in seconds) that the media stress test will run." },
                { "Instructions", "To create multiple Media Player windows, users can use the + and – keys on the keyboard or use the sliding bar in the lower right area of the window to control the number of Windows Media Player displayed in the window." },
                { "ToolName", "GPU Stress Test" },
                { "Description_168", "The Media Stress tool runs for ten minutes. During that time, the tool will play mutliple videos in a loop to exercise video playback capabilities. This tool uses the Windows Media Player library to perform audio-video playback." },
                { "Description_200", "The Media Stress tool will create a number of media player windows to perform video playback. This tool uses the Windows Media Player library to perform audio-video playback. The volume can be controlled by the slider at the bottom left. Selecting the button on the left side of the volume slider can mute or unmute the volume." },
                { "Cancel", "Cancel" }
            }
        },
        {
            "العربية", new Dictionary<string, string>() {
                { "Description", "تعمل أداة Media Stress لمدة عشر دقائق. وخلال ذلك الوقت، ستقوم الأداة بتشغيل مقاطع فيديو متعددة في حلقة للتدرب على إمكانات تشغيل الفيديو. وهذه الأداة تستخدم مكتبة Windows Media Player لتشغيل الصوت والفيديو." },
                { "description1", "يستخدم هذا الزر الضاغط لتقييم تشغيل الصوت/الفيديو." },
                { "description2", "كما يشغل الزر الضاغط العديد من مقاطع الفيديو في وقت واحد." },
                { "helpduration", "طول الوقت (بالثواني) الذي سيجري فيه اختبار ضغط الوسائط." },
                { "Instructions", "لإنشاء العديد من نوافذ Media Player، يمكن للمستخدمين استخدام المفتاحين + و – على لوحة المفاتيح أو استخدام شريط التمرير في المنطقة السفلية اليمنى من النافذة للتحكم في عدد نوافذ Windows Media Player المعروضة في النافذة." },
                { "ToolName", "اختبار إجهاد وحدة معالجة الرسومات" },
                { "Description_168", "تعمل أداة Media Stress لمدة عشر دقائق. وخلال ذلك الوقت، ستقوم الأداة بتشغيل مقاطع فيديو متعددة في حلقة للتدرب على إمكانات تشغيل الفيديو. وهذه الأداة تستخدم مكتبة Windows Media Player لتشغيل الصوت والفيديو." },
                { "Description_200", "ستنشئ أداة Media Stress عددًا من نوافذ مشغل الوسائط لتشغيل الفيديو. وهذه الأداة تستخدم مكتبة Windows Media Player لتشغيل الصوت والفيديو. ويمكن التحكم في مستوى الصوت عن طريق شريط التمرير الموجود بالجزء السفلي الأيسر. يؤدي تحديد الزر الموجود على الجانب الأيسر لشريط تمرير مستوى الصوت إلى كتم الصوت أو إلغاء كتمه." },
                { "Cancel", "إلغاء" }
            }
        },
        {
            "български", new Dictionary<string, string>() {
                { "Description", "Инструментът Media Stress работи в продължение на десет минути. През това време инструментът ще възпроизвежда поредица видеоклипове един след друг, за да изпробва различни възможности за възпроизвеждане на видео. Този инструмент използва библиотеката на Windows Media Player за възпроизвеждане на аудио и видео." },
                { "description1", "Този стресов инструмент се използва за оценка на възпроизвеждането на аудио/видео." },
                { "description2", "Стресовият инструмент възпроизвежда няколко видео потока едновременно." },
                { "helpduration", "Продължителност (в секунди) на мултимедийния стрес тест." },
                { "Instructions", "За да създадат множество прозорци на Media Player, потребителите могат да използват клавишите + и – на клавиатурата или да използват плъзгача в долната дясна зона на прозореца, за да контролират броя прозорци на Windows Media Player." },
                { "ToolName", "Стрес тест на GPU" },
                { "Description_168", "Инструментът Media Stress работи в продължение на десет минути. През това време инструментът ще възпроизвежда поредица видеоклипове един след друг, за да изпробва различни възможности за възпроизвеждане на видео. Този инструмент използва библиотеката на Windows Media Player за възпроизвеждане на аудио и видео." },
                { "Description_200", "Инструментът за мултимедийно натоварване ще създаде определен прозорец прозорци на мултимедиен плейър, за да се изпълни възпроизвеждане на видео. Този инструмент използва библиотеката на Windows Media Player за възпроизвеждане на аудио и видео. Можете да управлявате силата на звука от плъзгача в долния ляв ъгъл. Натискането на бутона от лявата страна на плъзгача за силата на звука може да спре или пусне звука." },
                { "Cancel", "Отказ" }
            }
        },
        {
            "Čeština", new Dictionary<string, string>() {
                { "Description", "Nástroj Media Stress poběží deset minut. Během této doby nástroj přehraje několik videí ve smyčce, aby vyzkoušel možnosti přehrávání videa. Tento nástroj používá knihovnu Windows Media Player k přehrávání zvuku nebo videa." },
                { "description1", "Tento zátěžový faktor se používá k vyhodnocení přehrávání zvuku/videa." },
                { "description2", "Zátěžový faktor přehraje několik video streamů současně." },
                { "helpduration", "Doba (v sekundách), jak dlouho poběží zátěžový test s využitím médií." },
                { "Instructions", "Další okna přehrávače médií mohou uživatelé vytvořit pomocí kláves „+“ a „-“ na klávesnici nebo pomocí posuvné lišty vpravo dole, a nastavit tak požadovaný počet aplikací Windows Media Player zobrazených v okně." },
                { "ToolName", "Zátěžový test grafického procesoru" },
                { "Description_168", "Nástroj Media Stress poběží deset minut. Během této doby nástroj přehraje několik videí ve smyčce, aby vyzkoušel možnosti přehrávání videa. Tento nástroj používá knihovnu Windows Media Player k přehrávání zvuku nebo videa." },
                { "Description_200", "Nástroj Media Stress vytvoří několik oken s přehrávačem médií k přehrávání videa. Tento nástroj používá knihovnu Windows Media Player k přehrávání zvuku nebo videa. Hlasitost lze nastavit posuvníkem vlevo dole. Pomocí tlačítka na levé straně posuvníku hlasitosti můžete zvuk ztlumit nebo zrušit jeho ztlumení." },
                { "Cancel", "Storno" }
            }
        },
        {
            "Dansk", new Dictionary<string, string>() {
                { "Description", "Media Stress-værktøjet kører i ti minutter. I dette tidsrum afspiller værktøjet flere videoer i en sløjfe for at udføre videoafspilningsfunktioner. Dette værktøj anvender Windows Media Player-biblioteket til at gennemføre lyd- og videoafspilning." },
                { "description1", "Denne belastningstest bruges til at evaluere lyd-/videoafspilning." },
                { "description2", "Belastningstesten afspiller flere videostreams samtidigt." },
                { "helpduration", "Tidsrum (i sekunder), som mediebelastningstesten skal køre." },
                { "Instructions", "Brugere kan oprette flere Media Player-vinduer ved at bruge tasterne + og - på tastaturet eller bruge skyderen nederst til højre i vinduet til at kontrollere antallet af Windows Media Player-forekomster, der vises i vinduet." },
                { "ToolName", "GPU-stresstest" },
                { "Description_168", "Media Stress-værktøjet kører i ti minutter. I dette tidsrum afspiller værktøjet flere videoer i en sløjfe for at udføre videoafspilningsfunktioner. Dette værktøj anvender Windows Media Player-biblioteket til at gennemføre lyd- og videoafspilning." },
                { "Description_200", "Værktøjet Media Stress opretter et antal medieafspillervinduer til at gennemføre videoafspilning. Dette værktøjer anvender Windows Media Player-biblioteket til at gennemføre lyd- og videoafspilning. Lydstyrken kan kontrolleres med skyderen nederst til venstre. Hvis du vælger knappen på venstre side af lydstyrkeskyderen, skiftes mellem lydløs og lyd." },
                { "Cancel", "Annullér" }
            }
        },
        {
            "Deutsch", new Dictionary<string, string>() {
                { "Description", "Die Ausführung des Tools für Medientests dauert zehn Minuten. In dieser Zeit spielt das Tool mehrere Videos in einer Schleife, um die Videowiedergabefunktionen zu testen. Dieses Tool verwendet für Audio-/Videowiedergaben die Windows Media Player Bibliothek." },
                { "description1", "Mit diesem Test wird die Audio-/Videowiedergabe bewertet." },
                { "description2", "Beim Test werden mehrere Video-Streams gleichzeitig abgespielt." },
                { "helpduration", "Dauer (in Sekunden), für die der Medientest ausgeführt wird." },
                { "Instructions", "Zum Erstellen mehrerer Media Player-Fenster kann der Benutzer die Tasten + und - auf der Tastatur verwenden. Er kann auch mit der Schiebeleiste unten rechts im Fenster die Anzahl der im Fenster angezeigten Windows Media Player steuern." },
                { "ToolName", "GPU-Stresstest" },
                { "Description_168", "Die Ausführung des Tools für Medientests dauert zehn Minuten. In dieser Zeit spielt das Tool mehrere Videos in einer Schleife, um die Videowiedergabefunktionen zu testen. Dieses Tool verwendet für Audio-/Videowiedergaben die Windows Media Player Bibliothek." },
                { "Description_200", "Das Tool für Medientests erstellt für die Videowiedergabe eine Reihe von Media Player-Fenstern. Dieses Tool verwendet für Audio-/Videowiedergaben die Windows Media Player-Bibliothek. Die Lautstärke kann mit dem Regler unten links gesteuert werden. Wenn Sie die Schaltfläche links vom Lautstärkeregler auswählen, können Sie den Ton ein- oder ausschalten." },
                { "Cancel", "Abbrechen" }
            }
        },
        {
            "ελληνικά", new Dictionary<string, string>() {
                { "Description", "Η εκτέλεση του εργαλείου ελέγχου αναπαραγωγής μέσων θα διαρκέσει δέκα λεπτά. Στο διάστημα αυτό, το εργαλείο θα αναπαραγάγει επαναλαμβανόμενα πολλαπλά βίντεο, για την άσκηση των δυνατοτήτων αναπαραγωγής βίντεο. Αυτό το εργαλείο χρησιμοποιεί τη βιβλιοθήκη του Windows Media Player για την αναπαραγωγή ήχου/εικόνας." },
                { "description1", "Αυτή η δοκιμή χρησιμοποιείται για την αξιολόγηση της αναπαραγωγής ήχου/εικόνας." },
                { "description2", "Με τη δοκιμή γίνεται αναπαραγωγή πολλαπλών ροών βίντεο ταυτόχρονα." },
                { "helpduration", "Η χρονική διάρκεια (σε δευτερόλεπτα) της δοκιμή καταπόνησης μέσων." },
                { "Instructions", "Για να δημιουργήσουν πολλαπλά παράθυρα Media Player, οι χρήστες μπορούν να χρησιμοποιήσουν τα πλήκτρα + και – στο πληκτρολόγιο ή τη γραμμή κύλισης στην κάτω δεξιά περιοχή του παραθύρου, για να ελέγξουν τον αριθμό των Windows Media Player που θα εμφανίζονται στο παράθυρο." },
                { "ToolName", "Έλεγχος καταπόνησης επεξεργαστή γραφικών" },
                { "Description_168", "Η εκτέλεση του εργαλείου ελέγχου αναπαραγωγής μέσων θα διαρκέσει δέκα λεπτά. Στο διάστημα αυτό, το εργαλείο θα αναπαραγάγει επαναλαμβανόμενα πολλαπλά βίντεο, για την άσκηση των δυνατοτήτων αναπαραγωγής βίντεο. Αυτό το εργαλείο χρησιμοποιεί τη βιβλιοθήκη του Windows Media Player για την αναπαραγωγή ήχου/εικόνας." },
                { "Description_200", "Το εργαλείο δοκιμής καταπόνησης μέσων θα δημιουργήσει μια σειρά από παράθυρα αναπαραγωγής μέσων για την αναπαραγωγή βίντεο. Αυτό το εργαλείο χρησιμοποιεί τη βιβλιοθήκη του Windows Media Player για την αναπαραγωγή ήχου/εικόνας. Μπορείτε να ελέγξετε την ένταση με το ρυθμιστικό που βρίσκεται κάτω αριστερά. Επιλέγοντας το κουμπί αριστερά από το ρυθμιστικό έντασης, μπορείτε να απενεργοποιήσετε ή να ενεργοποιήσετε τον ήχο." },
                { "Cancel", "Άκυρο" }
            }
        },
        {
            "Español", new Dictionary<string, string>() {
                { "Description", "La herramienta Media Stress se ejecuta durante diez minutos. Durante ese periodo, la herramienta reproduce varios videos repetidamente para practicar los recursos de reproducción de video. Esta herramienta usa la biblioteca del Reproductor de Windows Media para la reproducción de audio-video." },
                { "description1", "Este elemento de tensión se usa para evaluar la reproducción de audio/video." },
                { "description2", "El elemento de tensión reproduce varias transmisiones de video simultáneamente." },
                { "helpduration", "Duración (en segundos) en que se ejecutará la prueba de tensión de medios." },
                { "Instructions", "Para crear varias ventanas del reproductor de medios, los usuarios pueden emplear las teclas + y – del teclado o usar la barra deslizante en el área inferior derecha de la ventana para controlar la cantidad de Reproductores de Windows Media mostrados en la ventana." },
                { "ToolName", "Prueba de esfuerzo de la GPU" },
                { "Description_168", "La herramienta Media Stress se ejecuta durante diez minutos. Durante ese periodo, la herramienta reproduce varios videos repetidamente para practicar los recursos de reproducción de video. Esta herramienta usa la biblioteca del Reproductor de Windows Media para la reproducción de audio-video." },
                { "Description_200", "La herramienta Media Stress creará una cantidad de ventanas de reproductor de medios para reproducir video. Esta herramienta usa la biblioteca del Reproductor de Windows Media para la reproducción de audio-video. El volumen puede regularse mediante el control deslizante en la esquina inferior izquierda. Al seleccionar el botón a la izquierda del control deslizante de volumen, se puede silenciar o reactivar el audio." },
                { "Cancel", "Cancelar" }
            }
        },
        {
            "Castelán galego", new Dictionary<string, string>() {
                { "Description", "La herramienta Media Stress se ejecuta durante diez minutos. Durante ese periodo, la herramienta reproduce varios videos repetidamente para practicar los recursos de reproducción de video. Esta herramienta usa la biblioteca del Reproductor de Windows Media para la reproducción de audio-video." },
                { "description1", "Este elemento de tensión se usa para evaluar la reproducción de audio/video." },
                { "description2", "El elemento de tensión reproduce varias transmisiones de video simultáneamente." },
                { "helpduration", "Duración (en segundos) en que se ejecutará la prueba de tensión de medios." },
                { "Instructions", "Para crear varias ventanas del reproductor de medios, los usuarios pueden emplear las teclas + y – del teclado o usar la barra deslizante en el área inferior derecha de la ventana para controlar la cantidad de Reproductores de Windows Media mostrados en la ventana." },
                { "ToolName", "Prueba de esfuerzo de la GPU" },
                { "Description_168", "La herramienta Media Stress se ejecuta durante diez minutos. Durante ese periodo, la herramienta reproduce varios videos repetidamente para practicar los recursos de reproducción de video. Esta herramienta usa la biblioteca del Reproductor de Windows Media para la reproducción de audio-video." },
                { "Description_200", "La herramienta Media Stress creará una cantidad de ventanas de reproductor de medios para reproducir video. Esta herramienta usa la biblioteca del Reproductor de Windows Media para la reproducción de audio-video. El volumen puede regularse mediante el control deslizante en la esquina inferior izquierda. Al seleccionar el botón a la izquierda del control deslizante de volumen, se puede silenciar o reactivar el audio." },
                { "Cancel", "Cancelar" }
            }
        },
        {
            "Euskara gaztelania", new Dictionary<string, string>() {
                { "Description", "La herramienta Media Stress se ejecuta durante diez minutos. Durante ese periodo, la herramienta reproduce varios videos repetidamente para practicar los recursos de reproducción de video. Esta herramienta usa la biblioteca del Reproductor de Windows Media para la reproducción de audio-video." },
                { "description1", "Este elemento de tensión se usa para evaluar la reproducción de audio/video." },
                { "description2", "El elemento de tensión reproduce varias transmisiones de video simultáneamente." },
                { "helpduration", "Duración (en segundos) en que se ejecutará la prueba de tensión de medios." },
                { "Instructions", "Para crear varias ventanas del reproductor de medios, los usuarios pueden emplear las teclas + y – del teclado o usar la barra deslizante en el área inferior derecha de la ventana para controlar la cantidad de Reproductores de Windows Media mostrados en la ventana." },
                { "ToolName", "Prueba de esfuerzo de la GPU" },
                { "Description_168", "La herramienta Media Stress se ejecuta durante diez minutos. Durante ese periodo, la herramienta reproduce varios videos repetidamente para practicar los recursos de reproducción de video. Esta herramienta usa la biblioteca del Reproductor de Windows Media para la reproducción de audio-video." },
                { "Description_200", "La herramienta Media Stress creará una cantidad de ventanas de reproductor de medios para reproducir video. Esta herramienta usa la biblioteca del Reproductor de Windows Media para la reproducción de audio-video. El volumen puede regularse mediante el control deslizante en la esquina inferior izquierda. Al seleccionar el botón a la izquierda del control deslizante de volumen, se puede silenciar o reactivar el audio." },
                { "Cancel", "Cancelar" }
            }
        },
        {
            "Català castellà", new Dictionary<string, string>() {
                { "Description", "La herramienta Media Stress se ejecuta durante diez minutos. Durante ese periodo, la herramienta reproduce varios videos repetidamente para practicar los recursos de reproducción de video. Esta herramienta usa la biblioteca del Reproductor de Windows Media para la reproducción de audio-video." },
                { "description1", "Este elemento de tensión se usa para evaluar la reproducción de audio/video." },
                { "description2", "El elemento de tensión reproduce varias transmisiones de video simultáneamente." },
                { "helpduration", "Duración (en segundos) en que se ejecutará la prueba de tensión de medios." },
                { "Instructions", "Para crear varias ventanas del reproductor de medios, los usuarios pueden emplear las teclas + y – del teclado o usar la barra deslizante en el área inferior derecha de la ventana para controlar la cantidad de Reproductores de Windows Media mostrados en la ventana." },
                { "ToolName", "Prueba de esfuerzo de la GPU" },
                { "Description_168", "La herramienta Media Stress se ejecuta durante diez minutos. Durante ese periodo, la herramienta reproduce varios videos repetidamente para practicar los recursos de reproducción de video. Esta herramienta usa la biblioteca del Reproductor de Windows Media para la reproducción de audio-video." },
                { "Description_200", "La herramienta Media Stress creará una cantidad de ventanas de reproductor de medios para reproducir video. Esta herramienta usa la biblioteca del Reproductor de Windows Media para la reproducción de audio-video. El volumen puede regularse mediante el control deslizante en la esquina inferior izquierda. Al seleccionar el botón a la izquierda del control deslizante de volumen, se puede silenciar o reactivar el audio." },
                { "Cancel", "Cancelar" }
            }
        },
        {
            "esti keel", new Dictionary<string, string>() {
                { "Description", "Media Stressi tööriist käivitub kümneks minutiks. Selle aja jooksul esitab tööriist mitut videot järjest, et kontrollida video taasesitamise võimekust. See tööriist kasutab audio-video taasesitamiseks Windowsi meediamängija teeki." },
                { "description1", "Seda stressorit kasutatakse audio/video taasesituse hindamiseks." },
                { "description2", "Stressor esitab mitu videovoogu üheaegselt." },
                { "helpduration", "Ajavahemik (sekundites), millal Media Stress töötab." },
                { "Instructions", "Mitme meediamängija akna loomiseks võib kasutada klaviatuuril olevaid nuppe + ja – või liugriba akna alumises parempoolses nurgas, et valida akende arv, millele meediamängija kuvatakse." },
                { "ToolName", "Protsessori koormustest" },
                { "Description_168", "Media Stressi tööriist käivitub kümneks minutiks. Selle aja jooksul esitab tööriist mitut videot järjest, et kontrollida video taasesitamise võimekust. See tööriist kasutab audio-video taasesitamiseks Windowsi meediamängija teeki." },
                { "Description_200", "Media Stressi tööriist tekitab video taasesituse jaoks erinevaid meediamängija aknaid. See tööriist kasutab audio-video taasesitamiseks Windowsi meediamängija teeki. Helitugevust saab reguleerida all vasakul asuva liuguri abil. Heli vaigistamiseks või vaigistamise tühistamiseks vajutage liuguri vasakul pool olevale nupule." },
                { "Cancel", "Tühista" }
            }
        },
        {
            "Suomi", new Dictionary<string, string>() {
                { "Description", "Mediatoiston kuormitustyökalun toiminto kestää kymmenen minuuttia. Tänä aikana työkalu toistaa useita videoita peräkkäin testatakseen videotoisto-ominaisuuksia. Työkalu käyttää Windows Media Player -kirjastoa ääni- ja videotoistoon." },
                { "description1", "Tällä kuormitustestillä arvioidaan ääni- ja videotoistoa." },
                { "description2", "Kuormitustesti suoratoistaa samanaikaisesti useita videoita." },
                { "helpduration", "Mediakuormitustestin toistoaika sekunteina." },
                { "Instructions", "Käyttäjät voivat muuttaa ikkunassa näkyvien Windows Media Player -ikkunoiden lukumäärää näppäimistön plus- ja miinusnäppäimillä tai ikkunan oikeassa alakulmassa näkyvällä liukusäätimellä." },
                { "ToolName", "Näytönohjaimen stressitesti" },
                { "Description_168", "Mediatoiston kuormitustyökalun toiminto kestää kymmenen minuuttia. Tänä aikana työkalu toistaa useita videoita peräkkäin testatakseen videotoisto-ominaisuuksia. Työkalu käyttää Windows Media Player -kirjastoa ääni- ja videotoistoon." },
                { "Description_200", "Mediakuormitus-työkalu luo useita mediasoitinikkunoita videotoistoa varten. Työkalu käyttää Windows Media Player -kirjastoa ääni- ja videotoistoon. Äänenvoimakkuutta säädetään vasemmassa alakulmassa näkyvällä säätimellä. Ääni voidaan mykistää tai mykistys poistaa äänenvoimakkuuden liukusäätimen vasemmalla puolella olevalla painikkeella." },
                { "Cancel", "Peruuta" }
            }
        },
        {
            "Français", new Dictionary<string, string>() {
                { "Description", "L'outil Media Stress s'exécute pendant dix minutes. Pendant cette période, l'outil lance plusieurs vidéos en boucle pour mettre à l'épreuve les fonctions de lecture de vidéos. Cet outil utilise la bibliothèque Windows Media Player pour effectuer la lecture audio-vidéo." },
                { "description1", "Ce déclencheur est utilisé pour évaluer la lecture audio/vidéo." },
                { "description2", "Le déclencheur lit simultanément plusieurs flux de vidéos." },
                { "helpduration", "Durée (en secondes) d'exécution du test de résistance du support." },
                { "Instructions", "Pour créer plusieurs fenêtres Media Player, les utilisateurs peuvent utiliser les touches + et – du clavier ou utiliser la barre coulissante dans la zone inférieure droite de la fenêtre afin de contrôler le Windows Media Player affiché dans la fenêtre." },
                { "ToolName", "Test de résistance de la GPU" },
                { "Description_168", "L'outil Media Stress s'exécute pendant dix minutes. Pendant cette période, l'outil lance plusieurs vidéos en boucle pour mettre à l'épreuve les fonctions de lecture de vidéos. Cet outil utilise la bibliothèque Windows Media Player pour effectuer la lecture audio-vidéo." },
                { "Description_200", "L'outil Media Stress créera un certain nombre de fenêtres de lecteur multimédia pour effectuer la lecture vidéo. Cet outil utilise la bibliothèque Windows Media Player pour effectuer la lecture audio-vidéo. Le curseur situé en bas à gauche permet de contrôler le volume. En sélectionnant le bouton sur le côté gauche du curseur de volume, il est possible de désactiver ou de réactiver le volume." },
                { "Cancel", "Annuler" }
            }
        },
        {
            "עברית", new Dictionary<string, string>() {
                { "Description", "הכלי Media Stress פועל למשך 10 דקות. בזמן זה, הכלי יפעיל סרטוני וידאו מרובים בלולאה כדי להפעיל את יכולות הפעלת הווידאו. כלי זה משתמש בספרייה של נגן Windows Media Player לביצוע הפעלת שמע-וידאו." },
                { "description1", "מאמץ זה משמש להערכת הפעלת שמע/וידאו." },
                { "description2", "המאמץ מפעיל מספר זרמי וידאו בו-זמנית." },
                { "helpduration", "משך הזמן (בשניות) שבדיקת מאמץ המדיה תפעל." },
                { "Instructions", "כדי ליצור מספר חלונות של נגן מדיה, משתמשים יכולים להשתמש במקשים - ו-+ במקלדת או להשתמש בפס הגלילה באזור הימני התחתון של החלון כדי לשלוט במספר של נגני Windows Media Player המוצגים בחלון." },
                { "ToolName", "בדיקת מאמץ GPU" },
                { "Description_168", "הכלי Media Stress פועל למשך 10 דקות. בזמן זה, הכלי יפעיל סרטוני וידאו מרובים בלולאה כדי להפעיל את יכולות הפעלת הווידאו. כלי זה משתמש בספרייה של נגן Windows Media Player לביצוע הפעלת שמע-וידאו." },
                { "Description_200", "הכלי Media Stress ייצור מספר חלונות של נגן מדיה לביצוע הפעלת וידאו. כלי זה משתמש בספרייה של נגן Windows Media Player לביצוע הפעלת שמע-וידאו. ניתן לשלוט בעוצמת הקול באמצעות המחוון בחלק השמאלי התחתון. בחירה בלחצן זה בצד השמאלי של מחוון עוצמת הקול יכולה להשתיק או לבטל את השתקת עוצמת הקול." },
                { "Cancel", "ביטול" }
            }
        },
        {
            "Hrvatski", new Dictionary<string, string>() {
                { "Description", "Alat za analizu opterećenja medijima izvodi se deset minuta. Tijekom tog vremena alat reproducira više videozapisa u petlji da bi testirao mogućnosti reprodukcije videozapisa. Da bi se tim alatom reproducirao audiovizualni sadržaj, koristi se biblioteka programa Windows Media Player." },
                { "description1", "Taj se alat za mjerenje opterećenja koristi za vrednovanje audiovizualne reprodukcije." },
                { "description2", "Alat za mjerenje opterećenja reproducira više videoprijenosa istovremeno." },
                { "helpduration", "Trajanje (u sekundama) testa opterećenja medijima." },
                { "Instructions", "Da bi stvorili više prozora programa Media Player, korisnici mogu upotrijebiti tipke + i – na tipkovnici, a brojem alata za reprodukciju Windows Media Player koji se prikazuju u prozoru mogu upravljati i pomoću klizača u donjem desnom dijelu prozora." },
                { "ToolName", "Testiranje opterećenosti GPU-a" },
                { "Description_168", "Alat za analizu opterećenja medijima izvodi se deset minuta. Tijekom tog vremena alat reproducira više videozapisa u petlji da bi testirao mogućnosti reprodukcije videozapisa. Da bi se tim alatom reproducirao audiovizualni sadržaj, koristi se biblioteka programa Windows Media Player." },
                { "Description_200", "Alat za mjerenje opterećenja medijima stvorit će niz prozora za reprodukciju medija da bi se izvršila reprodukcija videozapisa. Za reprodukciju audiovizualnog sadržaja taj alat koristi biblioteku programa Windows Media Player. Glasnoćom se može upravljati pomoću klizača pri dnu s lijeve strane. Odabirom gumba na lijevoj strani klizača glasnoće može se isključiti i ponovno uključiti zvuk." },
                { "Cancel", "Odustani" }
            }
        },
        {
            "Magyar", new Dictionary<string, string>() {
                { "Description", "A Media Stress eszköz tíz percig fut. Ennek során az eszköz különböző videókat játszik le ismétlődően a videólejátszási képességek teszteléséhez. Ez az eszköz a Windows Media Player könyvtárát használja a hang- és videólejátszáshoz." },
                { "description1", "Ez a stresszor a hang-/videólejátszás kiértékelésére szolgál." },
                { "description2", "A stresszor számos videóstreamet játszik le egyidejűleg." },
                { "helpduration", "Az média stressztesztjének futtatásának ideje (másodpercben)." },
                { "Instructions", "A felhasználók a billentyűzeten található + és - billentyűk segítségével több Media Player-ablakot hozhatnak létre, illetve az ablak jobb alsó részén található csúszka segítségével is szabályozhatják az ablakban megjelenített Windows Media Player-példányok számát." },
                { "ToolName", "GPU-stresszteszt" },
                { "Description_168", "A Media Stress eszköz tíz percig fut. Ennek során az eszköz különböző videókat játszik le ismétlődően a videólejátszási képességek teszteléséhez. Ez az eszköz a Windows Media Player könyvtárát használja a hang- és videólejátszáshoz." },
                { "Description_200", "A Media Stress eszköz több médialejátszó ablakot hoz létre videók lejátszásához. Ez az eszköz a Windows Media Player könyvtárát használja a hang- és videólejátszáshoz. A hangerő a bal alsó sarokban található csúszka segítségével szabályozható. A hangerőcsúszka bal oldalán található gombbal elnémíthatja a hangot vagy kikapcsolhatja az némítást." },
                { "Cancel", "Mégse" }
            }
        },
        {
            "Bahasa Indo", new Dictionary<string, string>() {
                { "Description", "Alat Tekanan Media berjalan selama sepuluh menit. Selama itu, alat ini akan memutar beberapa video dalam satu putaran untuk melatih kemampuan pemutaran video. Alat ini menggunakan pustaka Pemutar Media Windows untuk menjalankan pemutaran audio-video." },
                { "description1", "Stresor ini digunakan untuk mengevaluasi pemutaran audio/video." },
                { "description2", "Stresor memutar beberapa streaming video secara bersamaan." },
                { "helpduration", "Durasi waktu (dalam detik) tekanan media akan dijalankan." },
                { "Instructions", "Untuk membuat beberapa jendela Pemutar Media, pengguna dapat menggunakan tombol + dan - pada keyboard atau menggunakan bilah penggeser di area kanan bawah jendela untuk mengontrol jumlah Pemutar Media Windows yang ditampilkan di jendela." },
                { "ToolName", "Pengujian Tekanan GPU" },
                { "Description_168", "Alat Tekanan Media berjalan selama sepuluh menit. Selama itu, alat ini akan memutar beberapa video dalam satu putaran untuk melatih kemampuan pemutaran video. Alat ini menggunakan pustaka Pemutar Media Windows untuk menjalankan pemutaran audio-video." },
                { "Description_200", "Alat Tekanan Media akan membuat sejumlah jendela pemutar media menjalankan pemutaran video. Alat ini menggunakan pustaka Pemutar Media Windows untuk menjalankan pemutaran audio-video. Volume dapat dikontrol oleh slider di bagian kiri bawah. Memilih tombol di sisi kiri slider volume dapat membisukan atau menyalakan volume." },
                { "Cancel", "Batal" }
            }
        },
        {
            "Italiano", new Dictionary<string, string>() {
                { "Description", "Lo strumento Sollecitazione supporti viene eseguito per dieci minuti. In quel periodo, lo strumento riproduce molteplici video a ciclo continuo per mettere alla prova le funzionalità di riproduzione di video. Questo strumento utilizza il Catalogo multimediale di Windows Media Player per la riproduzione audio-video." },
                { "description1", "Questo test di stress viene utilizzato per valutare la riproduzione audio/video." },
                { "description2", "Nel test di stress vengono riprodotti più flussi video simultaneamente." },
                { "helpduration", "Durata (in secondi) del test di stress multimediale." },
                { "Instructions", "Per creare più finestre Media Player, gli utenti possono utilizzare i tasti + e – sulla tastiera oppure utilizzare la barra di scorrimento nell'area in basso a destra della finestra per controllare il numero di Windows Media Player visualizzati nella finestra." },
                { "ToolName", "Stress test della GPU" },
                { "Description_168", "Lo strumento Sollecitazione supporti viene eseguito per dieci minuti. In quel periodo, lo strumento riproduce molteplici video a ciclo continuo per mettere alla prova le funzionalità di riproduzione di video. Questo strumento utilizza il Catalogo multimediale di Windows Media Player per la riproduzione audio-video." },
                { "Description_200", "Lo strumento Media Stress creerà alcune finestre con lettore multimediale per effettuare la riproduzione video. Questo strumento utilizza il Catalogo multimediale di Windows Media Player per la riproduzione audio-video. Il volume può essere regolato dal dispositivo di scorrimento in basso a sinistra. Selezionando il pulsante sul lato sinistro del dispositivo di scorrimento del volume, è possibile attivare o disattivare l'audio." },
                { "Cancel", "Annulla" }
            }
        },
        {
            "日本語", new Dictionary<string, string>() {
                { "Description", "[メディア ストレス]ツールが10分間実行されます。その間、このツールは複数の動画をループで再生し、動画再生機能を実行します。このツールは、音声およびビデオの再生を実行するために[Windows Media Player]のライブラリを使用します。" },
                { "description1", "このストレス ツールは、音声およびビデオの再生を検証するために使用します。" },
                { "description2", "このストレス ツールは、複数のビデオ ストリーミングを同時に再生します。" },
                { "helpduration", "メディアのストレス テストの実行時間（秒数）。" },
                { "Instructions", "[Media Player]のウィンドウを複数作成するには、キーボードの[＋]キーおよび[－]キーを使用するか、ウィンドウの右下部にあるスライド バーを使用して、[Windows Media Player]を表示するウィンドウの数を調整します。" },
                { "ToolName", "GPUストレス テスト" },
                { "Description_168", "[メディア ストレス]ツールが10分間実行されます。その間、このツールは複数の動画をループで再生し、動画再生機能を実行します。このツールは、音声およびビデオの再生を実行するために[Windows Media Player]のライブラリを使用します。" },
                { "Description_200", "[メディア ストレス]ツールは、[Media Player]がビデオの再生を実行するためのウィンドウを多数作成します。このツールは、音声およびビデオの再生を実行するために[Windows Media Player]のライブラリを使用します。ボリュームは左下部にあるスライダーで調整できます。ボリューム スライダーの左側にあるボタンを選択すると、ミュートまたはミュート解除できます。" },
                { "Cancel", "キャンセル" }
            }
        },
        {
            "한국어", new Dictionary<string, string>() {
                { "Description", "Media Stress 툴은 10분 동안 실행됩니다. 해당 기간에 툴은 비디오 재생 기능을 연습하기 위해 반복해서 여러 비디오를 재생합니다. 이 툴은 Windows Media Player 라이브러리를 사용하여 오디오-비디오 재생을 수행합니다." },
                { "description1", "이 스트레서는 오디오/비디오 재생을 평가하는 데 사용됩니다." },
                { "description2", "스트레서는 여러 비디오 스트림을 동시에 재생합니다." },
                { "helpduration", "미디어 스트레스 테스트를 실행할 시간(초)입니다." },
                { "Instructions", "여러 개의 미디어 플레이어 창을 만들려면 사용자가 키보드의 + 및 – 키를 사용하거나 창의 오른쪽 아래 영역에 있는 슬라이딩 막대를 사용하여 창에 표시되는 Windows Media Player 수를 제어할 수 있습니다." },
                { "ToolName", "GPU 스트레스 테스트" },
                { "Description_168", "Media Stress 툴은 10분 동안 실행됩니다. 해당 기간에 툴은 비디오 재생 기능을 연습하기 위해 반복해서 여러 비디오를 재생합니다. 이 툴은 Windows Media Player 라이브러리를 사용하여 오디오-비디오 재생을 수행합니다." },
                { "Description_200", "미디어 스트레스 도구는 비디오 재생을 수행하기 위해 여러 미디어 플레이어 창을 만듭니다. 이 도구는 Windows Media Player 라이브러리를 사용하여 오디오-비디오 재생을 수행합니다. 볼륨은 왼쪽 하단에 있는 슬라이더로 제어할 수 있습니다. 볼륨 슬라이더 왼쪽에 있는 버튼을 선택하면 볼륨을 음소거하거나 음소거를 해제할 수 있습니다." },
                { "Cancel", "취소" }
            }
        },
        {
            "Lietuvių kalba", new Dictionary<string, string>() {
                { "Description", "„Media Stress“ įrankis veikia dešimt minučių. Tuo metu įrankis paleidžia įvairius vaizdo įrašus groti nenutrūkstamai, kad patikrintų vaizdo atkūrimo galimybes. Šis įrankis atkurdamas garso ir vaizdo įrašus naudoja „Windows Media Player“ biblioteką." },
                { "description1", "Šis stresorius naudojamas siekiant įvertinti garso ar vaizdo įrašo atkūrimą." },
                { "description2", "Stresorius vienu metu atkuria kelias vaizdo transliacijas." },
                { "helpduration", "Laikas (sekundėmis), kiek užtruks medijos nepalankiausiomis sąlygomis testas." },
                { "Instructions", "Norėdami atidaryti daug „Media Player“ langų, naudotojai gali naudoti + ir – klavišus arba slenkamąją juostą lango apačioje dešinėje ir tokiu būdu reguliuoti lange rodomų „Windows Media Player“ langų skaičių." },
                { "ToolName", "GPU apkrovimo patikra" },
                { "Description_168", "„Media Stress“ įrankis veikia dešimt minučių. Tuo metu įrankis paleidžia įvairius vaizdo įrašus groti nenutrūkstamai, kad patikrintų vaizdo atkūrimo galimybes. Šis įrankis atkurdamas garso ir vaizdo įrašus naudoja „Windows Media Player“ biblioteką." },
                { "Description_200", "Įrankis „Media Stress“ sukurs keletą medijos leistuvės langų, kad paleistų vaizdo įrašo peržiūrą. Šis įrankis atkurdamas garso ir vaizdo įrašus naudoja „Windows Media Player“ biblioteką. Garsumą galima reguliuoti šliaužikliu kairiajame apatiniame kampe. Garsumo šliaužiklį pastūmus į kairiąją pusę galima išjungti arba įjungti garsą." },
                { "Cancel", "Atšaukti" }
            }
        },
        {
            "Latviešu valoda", new Dictionary<string, string>() {
                { "Description", "Multivides noturības rīks darbojas desmit minūtes. Šajā laikā rīks atkārtoti atskaņo vairākus video, lai pārbaudītu video atskaņošanas iespējas. Šis rīks izmanto Windows Media Player bibliotēku, lai veiktu audio-video atskaņošanu." },
                { "description1", "Šo stresoru izmanto, lai novērtētu audio/video atskaņošanu." },
                { "description2", "Stresors vienlaikus atskaņo vairākas video straumes." },
                { "helpduration", "Laika ilgums (sekundēs), kad tiks veikts multivides stresa tests." },
                { "Instructions", "Lai izveidotu vairākus Media Player logus, lietotāji var izmantot tastatūras taustiņus “+” un “-“ vai bīdāmo joslu loga apakšējā labajā zonā, lai kontrolētu logā parādītā Windows Media Player skaitu." },
                { "ToolName", "GP stresa tests" },
                { "Description_168", "Multivides noturības rīks darbojas desmit minūtes. Šajā laikā rīks atkārtoti atskaņo vairākus video, lai pārbaudītu video atskaņošanas iespējas. Šis rīks izmanto Windows Media Player bibliotēku, lai veiktu audio-video atskaņošanu." },
                { "Description_200", "Rīks “Media Stress” izveidos vairākus multivides atskaņotāju logus, lai veiktu video atskaņošanu. Šis rīks izmanto Windows Media Player bibliotēku, lai veiktu audio-video atskaņošanu. Skaļumu var kontrolēt ar slīdni apakšējā kreisajā stūrī. Atlasot pogu skaļuma slīdņa kreisajā pusē, skaņu var izslēgt vai ieslēgt." },
                { "Cancel", "Atcelt" }
            }
        },
        {
            "Nederlands", new Dictionary<string, string>() {
                { "Description", "Het hulpprogramma Media Stress is tien minuten actief. Gedurende die tijd speelt het hulpprogramma meerdere video's af in een lus om de video-afspeelmogelijkheden te oefenen. Dit hulpprogramma maakt gebruik van de Windows Media Player-bibliotheek voor het afspelen van audio en video." },
                { "description1", "Deze stresstest wordt gebruikt om het afspelen van audio en video te evalueren." },
                { "description2", "Tijdens de stresstest worden meerdere videostreams tegelijk afgespeeld." },
                { "helpduration", "De tijd (in seconden) dat de stresstest wordt uitgevoerd." },
                { "Instructions", "Als u meerdere Media Player-vensters wilt openen, gebruikt u de toetsen + en – op het toetsenbord of de schuifbalk rechtsonder in het venster om het aantal Windows Media Player-vensters te bepalen dat wordt weergegeven in het venster." },
                { "ToolName", "GPU-stresstest" },
                { "Description_168", "Het hulpprogramma Media Stress is tien minuten actief. Gedurende die tijd speelt het hulpprogramma meerdere video's af in een lus om de video-afspeelmogelijkheden te oefenen. Dit hulpprogramma maakt gebruik van de Windows Media Player-bibliotheek voor het afspelen van audio en video." },
                { "Description_200", "Met het hulpprogramma Media Stress wordt een aantal Media Player-vensters geopend voor het afspelen van video's. Dit hulpprogramma maakt gebruik van de Windows Media Player-bibliotheek voor het afspelen van audio en video. Het volume kan worden geregeld met de schuifregelaar linksonder. Met de knop aan de linkerkant van de schuifregelaar kunt u het geluid in- of uitschakelen." },
                { "Cancel", "Annuleren" }
            }
        },
        {
            "Norsk", new Dictionary<string, string>() {
                { "Description", "Media Stress-verktøyet kjører i ti minutter. I løpet av den tiden kjører verktøyet flere videoer i en løkke for å teste ut funksjoner for videoavspilling. Dette verktøyet bruker Windows Media Player-biblioteket til å utføre lyd- og videoavspilling." },
                { "description1", "Denne stresstesten brukes til å evaluere lyd-/videoavspilling." },
                { "description2", "Stresstesten spiller av flere videostrømmer samtidig." },
                { "helpduration", "Tidsperioden (i sekunder) som mediestresstesten kjører i." },
                { "Instructions", "For å opprette flere Media Player-vinduer, kan brukere benytte +- og –-tastene på tastaturet eller bruke glidebryteren i vinduområdet nederst til høyre, for å kontrollere antallet Windows Media Player-avspillinger som vises i vinduet." },
                { "ToolName", "Stresstest for GPU" },
                { "Description_168", "Media Stress-verktøyet kjører i ti minutter. I løpet av den tiden kjører verktøyet flere videoer i en løkke for å teste ut funksjoner for videoavspilling. Dette verktøyet bruker Windows Media Player-biblioteket til å utføre lyd- og videoavspilling." },
                { "Description_200", "Media Stress-verktøyet oppretter et antall medieavspiller-vinduer for å utføre videoavspilling. Dette verktøyet bruker Windows Media Player-biblioteket til å utføre lyd- og video-avspilling. Du kan styre volumet med glidebryteren nederst til venstre. Ved å velge knappen på venstre side av volumglidebryteren kan du dempe eller oppheve dempingen av volumet." },
                { "Cancel", "Avbryt" }
            }
        },
        {
            "Polski", new Dictionary<string, string>() {
                { "Description", "Narzędzie Media Stress działa przez dziesięć minut. W tym czasie narzędzie będzie odtwarzać wiele filmów w pętli, aby wykorzystać możliwości odtwarzania wideo. To narzędzie wykorzystuje bibliotekę Windows Media Player do odtwarzania plików audio oraz wideo." },
                { "description1", "Ten wskaźnik przeciążenia jest używany do oceny odtwarzania plików audio lub wideo." },
                { "description2", "Wskaźnik obciążenia odtwarza wiele transmisji wideo jednocześnie." },
                { "helpduration", "Czas (w sekundach), przez który będzie przeprowadzany test przeciążeniowy nośnika." },
                { "Instructions", "Aby utworzyć wiele okien programu Windows Media Player, użytkownicy mogą użyć klawiszy + i - na klawiaturze lub suwaka w prawym dolnym rogu okna, aby kontrolować liczbę okien wyświetlanych w tym programie." },
                { "ToolName", "Test obciążeniowy karty graficznej" },
                { "Description_168", "Narzędzie Media Stress działa przez dziesięć minut. W tym czasie narzędzie będzie odtwarzać wiele filmów w pętli, aby wykorzystać możliwości odtwarzania wideo. To narzędzie wykorzystuje bibliotekę Windows Media Player do odtwarzania plików audio oraz wideo." },
                { "Description_200", "Narzędzie przeciążeniowe mediów utworzy kilka okien odtwarzacza multimedialnego do odtwarzania wideo. To narzędzie wykorzystuje bibliotekę Windows Media Player do odtwarzania plików audio oraz wideo. Głośność można regulować za pomocą suwaka w lewym dolnym rogu. Naciskając przycisk po lewej stronie suwaka głośności, można wyciszyć lub wyłączyć wyciszenie." },
                { "Cancel", "Anuluj" }
            }
        },
        {
            "Português (Brasil)", new Dictionary<string, string>() {
                { "Description", "A ferramenta Media Stress é executada por dez minutos. Durante esse tempo, a ferramenta reproduzirá vários vídeos em loop para exercitar os recursos de reprodução de vídeo. Essa ferramenta usa a biblioteca do Windows Media Player para executar a reprodução de vídeo e áudio." },
                { "description1", "O teste de estresse é usado para avaliar a reprodução de vídeo/áudio." },
                { "description2", "O teste de estresse reproduz múltiplos fluxos de vídeo simultaneamente." },
                { "helpduration", "Duração do tempo (em segundos) que o teste de estresse de mídia será executado." },
                { "Instructions", "Para criar múltiplas janelas do Media Player, os usuários podem usar as teclas + e - do teclado ou a barra deslizante no canto inferior direito da janela, para controlar o número de Windows Media Player exibido na janela." },
                { "ToolName", "Teste de estresse da GPU" },
                { "Description_168", "A ferramenta Media Stress é executada por dez minutos. Durante esse tempo, a ferramenta reproduzirá vários vídeos em loop para exercitar os recursos de reprodução de vídeo. Essa ferramenta usa a biblioteca do Windows Media Player para executar a reprodução de vídeo e áudio." },
                { "Description_200", "A ferramenta Estresse de mídia irá criar algumas janelas de reprodução de mídia para executar a reprodução de vídeo. Essa ferramentas usa a biblioteca do Windows Media Player para executar a reprodução de vídeo e áudio. O volume pode ser controlado pelo controle deslizante no canto inferior esquerdo. Selecionar o botão à esquerda do controle deslizante de volume pode deixar o volume sem áudio ou com áudio." },
                { "Cancel", "Cancelar" }
            }
        },
        {
            "Português (Portugal)", new Dictionary<string, string>() {
                { "Description", "A ferramenta Media Stress é executada durante dez minutos. Durante esse tempo, a ferramenta irá reproduzir vários vídeos em ciclo para exercitar os recursos de reprodução de vídeos. Esta ferramenta recorre à biblioteca do Windows Media Player para realizar a reprodução audiovisual." },
                { "description1", "Este agente de stress é usado para avaliar a reprodução de áudio/vídeo." },
                { "description2", "O agente de stress reproduz várias transmissões de vídeo em simultâneo." },
                { "helpduration", "Período de tempo (em segundos) em que o teste de stress multimédia será executado." },
                { "Instructions", "Para criar múltiplas janelas do Media Player, os utilizadores podem usar as teclas + e – no teclado ou usar a barra deslizante na área inferior direita da janela para controlar o número de janelas do Windows Media Player que são mostradas." },
                { "ToolName", "Teste de Esforço da GPU" },
                { "Description_168", "A ferramenta Media Stress é executada durante dez minutos. Durante esse tempo, a ferramenta irá reproduzir vários vídeos em ciclo para exercitar os recursos de reprodução de vídeos. Esta ferramenta recorre à biblioteca do Windows Media Player para realizar a reprodução audiovisual." },
                { "Description_200", "A ferramenta Media Stress irá criar uma série de janelas do leitor multimédia para realizar a reprodução de vídeo. Esta ferramenta recorre à biblioteca do Windows Media Player para realizar a reprodução audiovisual. É possível controlar o volume através do cursor no lado inferior esquerdo. A seleção do botão no lado esquerdo do cursor do volume pode silenciar ou ativar o volume." },
                { "Cancel", "Cancelar" }
            }
        },
        {
            "Română", new Dictionary<string, string>() {
                { "Description", "Instrumentul Media Stress rulează timp de zece minute. În acest interval de timp, instrumentul va reda mai multe videoclipuri în buclă pentru a testa capabilitățile de redare video. Acest instrument folosește biblioteca Windows Media Player pentru redarea conținutului audio și video." },
                { "description1", "Stressor este folosit pentru a evalua redarea audio şi video." },
                { "description2", "Stressor redă mai multe fluxuri video simultan." },
                { "helpduration", "Durata (în secunde) pe care va rula testul de stress media." },
                { "Instructions", "Pentru a crea mai multe ferestre Media Player, utilizatorii pot utiliza tastele + şi - de pe tastatură sau pot utiliza glisorul din partea dreaptă jos a ferestrei pentru a controla numărul de ferestre Windows Media Player afişate." },
                { "ToolName", "Test de stres pentru GPU" },
                { "Description_168", "Instrumentul Media Stress rulează timp de zece minute. În acest interval de timp, instrumentul va reda mai multe videoclipuri în buclă pentru a testa capabilitățile de redare video. Acest instrument folosește biblioteca Windows Media Player pentru redarea conținutului audio și video." },
                { "Description_200", "Instrumentul Media Stress va crea un număr de ferestre de player media pentru redarea conţinutului video. Acest instrument foloseşte biblioteca Windows Media Player pentru redarea conţinutului audio şi video. Volumul poate fi controlat cu glisorul din stânga jos. Prin selectarea butonului din stânga glisorului se poate dezactiva sau activa sonorul." },
                { "Cancel", "Anulare" }
            }
        },
        {
            "Русский", new Dictionary<string, string>() {
                { "Description", "Инструмент Media Stress работает на протяжении десяти минут. В течение этого времени инструмент будет воспроизводить закольцованную серию роликов, чтобы проверить возможности воспроизведения видео. Инструмент использует библиотеку медиапроигрывателя Windows Media Player, чтобы воспроизводить аудио и видео." },
                { "description1", "Этот нагрузчик используется для оценки воспроизведения аудио и видео." },
                { "description2", "Нагрузчик одновременно воспроизводит несколько потоков видеоданных." },
                { "helpduration", "Время (в секундах), в течение которого будет проводиться нагрузочный тест мультимедиа." },
                { "Instructions", "Чтобы открыть несколько окон медиапроигрывателя, можно воспользоваться кнопками “+” и “–” на клавиатуре или ползунком в нижней правой части окна управления количеством отображаемых окон Windows Media Player." },
                { "ToolName", "Стресс-тест графического процессора" },
                { "Description_168", "Инструмент Media Stress работает на протяжении десяти минут. В течение этого времени инструмент будет воспроизводить закольцованную серию роликов, чтобы проверить возможности воспроизведения видео. Инструмент использует библиотеку медиапроигрывателя Windows Media Player, чтобы воспроизводить аудио и видео." },
                { "Description_200", "Инструмент создания мультимедийной нагрузки открывает несколько окон медиапроигрывателя для воспроизведения видео. Инструмент использует библиотеку медиапроигрывателя Windows Media Player, чтобы воспроизводить аудио и видео. Громкость можно регулировать с помощью ползунка в нижнем левом углу. Нажав кнопку слева от ползунка громкости, можно отключить или включить звук." },
                { "Cancel", "Отмена" }
            }
        },
        {
            "Slovenčina", new Dictionary<string, string>() {
                { "Description", "Nástroj Media Stress sa spustí na desať minút. Počas toho bude nástroj prehrávať viaceré videá v slučke, aby sa vykonali funkcie prehrávania videí. Nástroj používa na prehrávanie zvuku a videa knižnicu prehrávača Windows Media Player." },
                { "description1", "Tento záťažový test sa používa na vyhodnocovanie prehrávania zvuku a videa." },
                { "description2", "Záťažový test prehráva viacero videostreamov súčasne." },
                { "helpduration", "Čas (v sekundách), počas ktorého bude prebiehať záťažový test média." },
                { "Instructions", "Ak chcú používatelia vytvoriť viacero okien prehrávača Media Player, pomocou klávesov + a – na klávesnici alebo posuvnej lišty v pravej dolnej časti okna môžu ovládať počet prehrávačov Windows Media Player zobrazených v okne." },
                { "ToolName", "Záťažový test grafického procesora" },
                { "Description_168", "Nástroj Media Stress sa spustí na desať minút. Počas toho bude nástroj prehrávať viaceré videá v slučke, aby sa vykonali funkcie prehrávania videí. Nástroj používa na prehrávanie zvuku a videa knižnicu prehrávača Windows Media Player." },
                { "Description_200", "Nástroj Media Stress vytvorí niekoľko okien prehrávača médií na prehrávanie videa. Tento nástroj používa na prehrávanie zvuku a videa knižnicu prehrávača Windows Media Player. Hlasitosť možno ovládať posúvačom vľavo dole. Výberom tlačidla na ľavej strane posúvača hlasitosti môžete stlmiť hlasitosť alebo zrušiť stlmenie." },
                { "Cancel", "Zrušiť" }
            }
        },
        {
            "Slovenščina", new Dictionary<string, string>() {
                { "Description", "Orodje za obremenitev medijev se izvaja deset minut. V tem času bo orodje predvajalo več videoposnetkov, da bo preizkusilo možnosti predvajanja videa. To orodje za predvajanje zvoka/videoposnetka uporablja knjižnico Windows Media Player." },
                { "description1", "Ta stresor se uporablja za vrednotenje zvoka/videoposnetka." },
                { "description2", "Stresor sočasno predvaja več tokov videoposnetkov." },
                { "helpduration", "Čas (v sekundah), ki določa trajanje preizkusa obremenitve medijev." },
                { "Instructions", "Če želijo uporabniki ustvariti več oken predvajalnika medijev, lahko uporabijo tipki + in – na tipkovnici ali drsnik v spodnjem desnem kotu okna, s katerim nadzorujejo število oken »Windows Media Player«, prikazanih v oknu." },
                { "ToolName", "Obremenitveni preizkus CPE-ja" },
                { "Description_168", "Orodje za obremenitev medijev se izvaja deset minut. V tem času bo orodje predvajalo več videoposnetkov, da bo preizkusilo možnosti predvajanja videa. To orodje za predvajanje zvoka/videoposnetka uporablja knjižnico Windows Media Player." },
                { "Description_200", "Orodje za obremenitev medijev bo ustvarilo več oken predvajalnika medijev za predvajanje videoposnetkov. To orodje uporablja za predvajanje zvoka/videoposnetka Windows Media Player. Glasnost lahko nadzorujete z drsnikom na spodnji levi strani. Če izberete gumb na levi strani drsnika za glasnost, lahko izklopite ali vklopite zvok." },
                { "Cancel", "Prekliči" }
            }
        },
        {
            "Srpski", new Dictionary<string, string>() {
                { "Description", "Alatka Media Stress radi deset minuta. Tokom tog vremena, alatka će reprodukovati više video zapisa u nizu radi isprobavanja mogućnosti reprodukcije video zapisa. Ova alatka koristi Windows Media Player biblioteku da bi reprodukovala zvuk-video." },
                { "description1", "Ova alatka za testiranje opterećenja koristi se za procenu reprodukcije zvuka/videa." },
                { "description2", "Alatka za testiranje opterećenja istovremeno reprodukuje više video-strimova." },
                { "helpduration", "Period (u sekundama) koliko će testiranje opterećenja medijima trajati." },
                { "Instructions", "Ako korisnici žele da naprave više Media Player prozora, mogu da upotrebe tastere + i – na tastaturi ili traku sa klizačem u donjem desnom uglu prozora da bi kontrolisali koliko će se Windows Media Player instanci prikazivati u prozoru." },
                { "ToolName", "Testiranje opterećenja GPU jedinice" },
                { "Description_168", "Alatka Media Stress radi deset minuta. Tokom tog vremena, alatka će reprodukovati više video zapisa u nizu radi isprobavanja mogućnosti reprodukcije video zapisa. Ova alatka koristi Windows Media Player biblioteku da bi reprodukovala zvuk-video." },
                { "Description_200", "Alatka „Opterećenje medijima“ napraviće niz Media Player prozora da bi reprodukovala video. Ova alatka koristi Windows Media Player biblioteku da bi reprodukovala zvuk-video. Jačinu zvuka možete da kontrolišete pomoću klizača u donjem levom uglu. Izborom dugmeta sa leve strane klizača za jačinu zvuka možete da isključite ili uključite zvuk." },
                { "Cancel", "Otkaži" }
            }
        },
        {
            "Svenska", new Dictionary<string, string>() {
                { "Description", "Verktyget Media Stress körs i tio minuter. Under den tiden spelar verktyget upp flera videor i en loop för att testa funktionerna för videouppspelning. Det här verktyget använder Windows Media Players bibliotek för ljud-/videouppspelning." },
                { "description1", "Det här stressverktyget används för att utvärdera ljud-/videouppspelning." },
                { "description2", "Stressverktyget spelar upp flera videoströmmar samtidigt." },
                { "helpduration", "Tidslängd (i sekunder) som mediastresstestet ska köras." },
                { "Instructions", "För att skapa flera mediaspelarfönster kan användare använda tangentbordets tangenter + och – eller skjutreglaget i fönstrets nedre högra hörn för att styra hur många instanser av Windows Media Player som visas i fönstret." },
                { "ToolName", "GPU-belastningstest" },
                { "Description_168", "Verktyget Media Stress körs i tio minuter. Under den tiden spelar verktyget upp flera videor i en loop för att testa funktionerna för videouppspelning. Det här verktyget använder Windows Media Players bibliotek för ljud-/videouppspelning." },
                { "Description_200", "Mediastressverktyget skapar flera olika mediaspelarfönster för att utföra videouppspelning. Det här verktyget använder Windows Media Players bibliotek för att utföra ljud-/videouppspelning. Volymen kan kontrolleras med skjutreglaget längst ner till vänster. Genom att välja knappen på vänster sida av volymskjutreglaget kan du stänga av eller sätta på ljudet." },
                { "Cancel", "Avbryt" }
            }
        },
        {
            "ภาษาไทย", new Dictionary<string, string>() {
                { "Description", "เครื่องมือ Media Stress จะรันเป็นเวลาสิบนาที ในระหว่างช่วงเวลานั้น เครื่องมือจะเล่นวิดีโอหลายรายการแบบวนซ้ำ เพื่อใช้งานความสามารถในการเล่นวิดีโอ เครื่องมือนี้มีการใช้ไลบรารีใน Windows Media Player สำหรับการเล่นวิดีโอและเสียง" },
                { "description1", "ตัวสร้างความกดดันนี้ใช้สำหรับประเมินการเล่นเสียง/วิดีโอ" },
                { "description2", "โดยตัวสร้างความกดดันนี้จะเล่นสตรีมวิดีโอหลายรายการพร้อมกัน" },
                { "helpduration", "ความยาว (หน่วยเป็นวินาที) ที่จะใช้ในการทดสอบ Media Stress" },
                { "Instructions", "ในการสร้างหน้าต่าง Media Player ผู้ใช้สามารถใช้ปุ่ม + และ – บนแป้นพิมพ์หรือใช้แถบเลื่อนที่บริเวณด้านขวาล่างของหน้าต่างเพื่อควบคุมจำนวนของ Windows Media Player ที่จะแสดงในหน้าต่างได้" },
                { "ToolName", "การทดสอบความเสถียรของ GPU" },
                { "Description_168", "เครื่องมือ Media Stress จะรันเป็นเวลาสิบนาที ในระหว่างช่วงเวลานั้น เครื่องมือจะเล่นวิดีโอหลายรายการแบบวนซ้ำ เพื่อใช้งานความสามารถในการเล่นวิดีโอ เครื่องมือนี้มีการใช้ไลบรารีใน Windows Media Player สำหรับการเล่นวิดีโอและเสียง" },
                { "Description_200", "เครื่องมือ Media Stress จะสร้างหน้าต่างโปรแกรมเล่นสื่อจำนวนหนึ่งเพื่อทำการเล่นวิดีโอ เครื่องมือนี้มีการใช้ไลบรารีใน Windows Media Player สำหรับการเล่นวิดีโอและเสียง สามารถควบคุมระดับเสียงได้ด้วยการใช้แถบเลื่อนที่ด้านล่างซ้าย การเลือกปุ่มที่ด้านซ้ายของแถบเลื่อนระดับเสียงนั้นสามารถใช้ปิดหรือเปิดเสียงได้" },
                { "Cancel", "ยกเลิก" }
            }
        },
        {
            "Türkçe", new Dictionary<string, string>() {
                { "Description", "Ortam Stresi aracı on dakika boyunca çalışır. Araç, bu süre boyunca video oynatma özelliklerini test etmek amacıyla birkaç video oynatacaktır. Bu araç ses-video oynatma için Windows Media Player kütüphanesini kullanır." },
                { "description1", "Stres etkeni ses/video oynatmasını değerlendirmek için kullanılır." },
                { "description2", "Stres etkeni aynı anda birden çok video akışını oynatır." },
                { "helpduration", "Medya stresi testinin gerçekleşeceği süre (saniye)." },
                { "Instructions", "Birden fazla Media Player penceresi oluşturmak için kullanıcılar, klavyedeki + ve – tuşlarını veya pencerenin sağ alt bölümündeki kaydırma çubuğunu kullanarak pencerede gösterilen Windows Media Player sayısını kontrol edebilir." },
                { "ToolName", "GPU Stres Testi" },
                { "Description_168", "Ortam Stresi aracı on dakika boyunca çalışır. Araç, bu süre boyunca video oynatma özelliklerini test etmek amacıyla birkaç video oynatacaktır. Bu araç ses-video oynatma için Windows Media Player kütüphanesini kullanır." },
                { "Description_200", "Media Stress aracı video oynatma gerçekleştirmek için birkaç medya oynatıcı penceresi açar. Bu araç ses-video oynatma için Windows Media Player kütüphanesini kullanır. Ses düzeyi sol alttaki kaydırıcıdan kontrol edilebilir. Ses düzeyi kaydırıcısının sol tarafındaki düğme seçildiğinde, ses açılıp kapanabilir." },
                { "Cancel", "İptal" }
            }
        },
        {
            "Українська", new Dictionary<string, string>() {
                { "Description", "Інструмент Media Stress працюватиме протягом десяти хвилин і буде програвати зациклену серію роликів, щоб перевірити можливості відтворення відео. Інструмент використовує бібліотеку медіапрогравача Windows Media Player, щоб відтворювати аудіо й відео." },
                { "description1", "Цей навантажувач використовується для оцінки відтворення аудіо й відео." },
                { "description2", "Навантажувач одночасно відтворює кілька потоків відеоданих." },
                { "helpduration", "Час (у секундах), протягом якого буде здійснюватися навантажувальний тест мультимедіа." },
                { "Instructions", "Щоб відкрити кілька вікон медіапрогравача, можна скористатися кнопками «+» і «–» на клавіатурі чи повзунком у нижній правій частині вікна керування кількістю вікон Windows Media Player, що відображаються." },
                { "ToolName", "Стрес-тест графічного процесора" },
                { "Description_168", "Інструмент Media Stress працюватиме протягом десяти хвилин і буде програвати зациклену серію роликів, щоб перевірити можливості відтворення відео. Інструмент використовує бібліотеку медіапрогравача Windows Media Player, щоб відтворювати аудіо й відео." },
                { "Description_200", "Інструмент створення мультимедійного навантаження відкриває кілька вікон медіапрогравача для відтворення відео. Інструмент використовує бібліотеку медіапрогравача Windows Media Player, щоб відтворювати аудіо й відео. Гучність можна регулювати за допомогою повзунка в нижньому лівому куті. Натиснувши кнопку зліва від повзунка регулювання гучності, можна вимкнути чи ввімкнути звук." },
                { "Cancel", "Скасувати" }
            }
        },
        {
            "繁體中文", new Dictionary<string, string>() {
                { "Description", "媒體壓力工具會執行十分鐘。在這段時間內，工具會循環播放多個視訊以測試視訊播放功能。此工具使用 Windows Media Player 程式庫播放音訊/視訊。" },
                { "description1", "此壓力源會用來評估音訊/視訊播放。" },
                { "description2", "壓力源會同步播放多個視訊串流。" },
                { "helpduration", "媒體壓力測試將執行的時間長度 (以秒為單位)。" },
                { "Instructions", "若要建立多個 Media Player 視窗，使用者可以使用鍵盤上的 + 和 – 鍵或視窗右下區域的滑桿，控制視窗中顯示的 Windows Media Player 數目。" },
                { "ToolName", "GPU 壓力測試" },
                { "Description_168", "媒體壓力工具會執行十分鐘。在這段時間內，工具會循環播放多個視訊以測試視訊播放功能。此工具使用 Windows Media Player 程式庫播放音訊/視訊。" },
                { "Description_200", "媒體壓力工具將建立一些媒體播放器視窗以播放視訊。此工具使用 Windows Media Player 程式庫播放音訊/視訊。音量可由左下方的滑桿控制。選取音量滑桿左側的按鈕，可將音量設為靜音或取消靜音。" },
                { "Cancel", "取消" }
            }
        },
        {
            "简体中文", new Dictionary<string, string>() {
                { "Description", "媒体压力工具将运行十分钟。在此期间，该工具将循环播放多个视频，以对视频播放功能进行测试。此工具使用 Windows Media Player 库来播放音频/视频。" },
                { "description1", "此压力源装置用于评估音频/视频播放情况。" },
                { "description2", "此压力源装置可同时播放多个视频流。" },
                { "helpduration", "媒体压力测试程序的运行时间长度(以秒为单位)。" },
                { "Instructions", "要创建多个 Media Player 窗口，用户可以使用键盘上的“+”和“-”键，或使用窗口右下方区域中的滑动条来控制窗口中所示 Windows Media Player 数量。" },
                { "ToolName", "GPU 压力测试" },
                { "Description_168", "媒体压力工具将运行十分钟。在此期间，该工具将循环播放多个视频，以对视频播放功能进行测试。此工具使用 Windows Media Player 库来播放音频/视频。" },
                { "Description_200", "媒体压力工具将创建多个媒体播放器窗口以播放视频。此工具使用 Windows Media Player 库来播放音频/视频。可以通过左下方的滑块控制音量。选择音量滑块左侧的按钮可以静音或取消静音。" },
                { "Cancel", "取消" }
            }
        }
    };

            /// <summary>
            /// Uses the supplied context as is and keeps a reference to it. The language it reports
            /// is read again on every property access, so this object follows later language
            /// changes made through that context.
            /// </summary>
            public LocalizedContent(ILocalizeContext localize)
            {
                // No null check is made here, so a null context is accepted and only fails later,
                // when a property reads its Language.
                Localize = localize;
            }

            /// <summary>
            /// Pins the content to English through InvariantContext. The Invariant property uses
            /// this constructor.
            /// </summary>
            public LocalizedContent()
            {
                // A new private context is created per content object; it holds no state, so
                // separate instances behave identically.
                Localize = new InvariantContext();
            }

            /// <summary>
            /// Each property performs two dictionary lookups. The outer lookup throws
            /// KeyNotFoundException when Language is not a display name in the table; the inner one
            /// finds its key as long as every language keeps all nine keys. Example: with Language
            /// set to "Suomi", this returns the Finnish description text, and with "English" it
            /// returns the English one.
            /// </summary>
            public string Description => content[Localize.Language]["Description"];
            public string description1 => content[Localize.Language]["description1"];
            public string description2 => content[Localize.Language]["description2"];
            public string helpduration => content[Localize.Language]["helpduration"];
            public string Instructions => content[Localize.Language]["Instructions"];
            /// <summary>
            /// Read through GetLocalizedString("ToolName"), this gives the translated tool title;
            /// for "日本語" it returns "GPUストレス テスト".
            /// </summary>
            public string ToolName => content[Localize.Language]["ToolName"];
            public string Description_168 => content[Localize.Language]["Description_168"];
            public string Description_200 => content[Localize.Language]["Description_200"];
            /// <summary>
            /// Inner keys are spelled exactly as the property names, including case, so the
            /// expression-bodied getters and the reflection lookup refer to the same entries.
            /// </summary>
            public string Cancel => content[Localize.Language]["Cancel"];

            /// <summary>
            /// Minimal ILocalizeContext that always reports English and left-to-right text, and
            /// ignores every attempt to change its language or to listen for changes.
            /// </summary>
            private class InvariantContext : ILocalizeContext
            {
                /// <summary>
                /// Constant false, which matches the English text this context always selects.
                /// </summary>
                public bool IsRTL => false;
                /// <summary>
                /// The setter discards the value, so assigning a language through the interface has
                /// no effect, and later reads still return "English".
                /// </summary>
                public string Language { get => "English"; set { } }

                /// <summary>
                /// Implemented explicitly with empty accessors: handlers are neither stored nor
                /// ever invoked, which fits a context whose language never changes. Adding or
                /// removing a handler is accepted silently.
                /// </summary>
                event System.ComponentModel.PropertyChangedEventHandler ILocalizeContext.LanguageChanged
                {
                    add
                    {
                    }

                    remove
                    {
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Passes the pending JS runtime task to the base unchanged; this constructor does not
        /// await it.
        /// </summary>
        public GPUStressTest(Task<IJSRuntime> runtime) : base(runtime) { }
        /// <summary>
        /// Constant false for every instance, whatever state the tool is in.
        /// </summary>
        public override bool HandlesUpdateProgress => false;
        /// <summary>
        /// Also constant false, like the progress flag above.
        /// </summary>
        public override bool HandlesDuration => false;
        /// <summary>
        /// Fixed version text that does not change between instances or runs.
        /// </summary>
        public override string ToolVersion => "1.0";

        /// <summary>
        /// Builds a new metadata object on every read with fixed values, so each result gets its
        /// own object, yet all of them report the same outcome.
        /// </summary>
        protected override IResultMetaData ResultMetaData
        {
            // ToolCompletedExecution is always true and FrameworkCancelledTest always false,
            // whatever happened during the run; ExExecute places this object in its result.
            get { return new GPUStressTestResultMetaData { ToolCompletedExecution = true, FrameworkCancelledTest = false }; }
        }
        /// <summary>
        /// Parses the same constant text into a new Guid on every read, so the identifier is equal
        /// across instances and calls even though no field stores it.
        /// </summary>
        public override Guid Id { get { return new Guid("BFDBCE84-22BA-4BD2-9E9C-0AD4C885D8EB"); } }

        /// <summary>
        /// Waits while the test runs, then returns the result.
        /// </summary>
        /// <param name="duration"><see cref="TimeSpan"/> that defines the length of time that the stress test will be run.</param>
        /// <param name="framework"><see cref="IFrameworkContext"/> which contains access to the standard test results and logs folders.</param>
        /// <param name="instance">string containing the ID of the target device (if required).</param>
        /// <param name="commandLineArgs">Not used.</param>
        /// <returns>A <see cref="Task{ITestResult}"/> representing the asynchronous operation.</returns>
        public async override System.Threading.Tasks.Task<ITestResult> ExExecute(TimeSpan duration, IFrameworkContext framework, string instance = "", string commandLineArgs = null)
        {
            // Returns only after PauseExecution's task completes. An exception from that task
            // propagates out of ExExecute, and no result is produced.
            await PauseExecution();
            // A run that gets this far is reported through the fixed ResultMetaData, so the result
            // always states that the tool completed and that the framework did not cancel it.
            return new BoolTestResult(ResultMetaData);
        }

        /// <summary>
        /// Returns the ValueTask from InvokeAsync unchanged. A ValueTask should be consumed only
        /// once, which ExPreInstall respects by converting it to a Task before blocking on it.
        /// </summary>
        public ValueTask<bool> IsWebGLAvailable()
        {
            // The identifier must match a function exposed by the page's JavaScript, and that
            // function's return value is read back as a bool.
            return InvokeAsync<bool>("isWebGLAvailable");
        }

        /// <summary>
        /// Pre-install succeeds only when the script reports that WebGL is available; a false
        /// answer from isWebGLAvailable makes this method return false. AsTask converts the
        /// ValueTask into a Task so that Task.Run can unwrap it into a Task&lt;bool&gt; whose
        /// Result can be read, since a ValueTask should not be waited on synchronously.
        /// </summary>
        public override bool ExPreInstall()
        {
            // Blocks until the script call finishes. The call runs on the thread pool, so its
            // continuations do not need the caller's (possibly blocked) context. An exception from
            // that call surfaces here wrapped in an AggregateException.
            return Task.Run(() => IsWebGLAvailable().AsTask()).Result;
        }

        /// <summary>
        /// Reports success unconditionally and performs no work, so an uninstall request for this
        /// tool never fails.
        /// </summary>
        public override bool ExUninstall()
        {
            // Constant true, regardless of whether pre-install ever ran or what it returned.
            return true;
        }
    }
}
