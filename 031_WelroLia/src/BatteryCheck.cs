/*
 * Describes a battery test to a tool framework: it decides whether the test is offered, gives the
 * test a fixed identity, and supplies its name, description and instructions in the language the
 * framework context reports. Running the test, building its command line and reading its results
 * are inherited from BatteryCheckWrapperBase, which this class configures through TestName and the
 * battery list. Text lookup goes from GetLocalizedString to the lazily built LocalizedContent and
 * then to the content table, keyed by the native display name held in Localize.Language.
 * SupportedLanguages maps culture names to those same display names and to a canonical culture
 * code, so a display name taken from it finds text only while both tables spell it identically.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using ToolFrameworkPackage;

namespace WelroLia
{
    /// <summary>
    /// Adds only the offering rule, the identity and the localized text to the base wrapper; the
    /// battery list and the IsDORDALIO flag it reads are set by the base constructor.
    /// </summary>
    public class BatteryCheck : BatteryCheckWrapperBase
    {
        /// <summary>
        /// Copied into every BatteryMetaData the base builds, marking results as coming from this
        /// test.
        /// </summary>
        protected override BatteryMetaData.ToolName TestName { get; } = BatteryMetaData.ToolName.BatteryCheck;

        /// <summary>
        /// Hands the battery list to the base, which also checks the suite folder once at this
        /// point; each battery becomes one selectable instance.
        /// </summary>
        public BatteryCheck(List<IBattery> batteries) : base(batteries){}

        /// <summary>
        /// Replaces the base rule, which never offers the test. Example: a desktop run with two
        /// batteries and no suite folder returns true, while the same machine with no batteries, or
        /// with the folder present, returns false.
        /// </summary>
        public override bool ExPreInstall()
        {
            // The UWP check comes first, so under UWP the test is refused whatever the battery
            // list or folder state.
            if (FrameworkContext.Platform.IsRunningAsUWP)
            {
                return false;
            }

            // IsDORDALIO was captured in the constructor. If the suite is installed after this object
            // is built, the test is still offered.
            return BatteryList.Count > 0 && !IsDORDALIO;
        }

        /// <summary>
        /// Fixed identity; Guid.Parse runs on each read but always yields the same value.
        /// </summary>
        public override Guid Id => Guid.Parse("6e2ce98a-727d-476b-8c66-5fbe14b0518b");

        #region Localization
        /// <summary>
        /// Built on first use and then reused. The cached object holds the Localize context itself,
        /// not a language string, so if that context's Language changes later the returned text
        /// follows it.
        /// </summary>
        private LocalizedContent Localized
        {
            get
            {
                if (localized == null)
                {
                    localized = new LocalizedContent(Localize);
                }
                return localized;
            }
        }

        /// <summary>
        /// Backing field for Localized; stays null until the first lookup.
        /// </summary>
        private LocalizedContent localized;

        /// <summary>
        /// Holds per-language text for the three strings the framework asks for; its public
        /// property names are exactly the keys GetLocalizedString accepts.
        /// </summary>
        private class LocalizedContent
        {
            /// <summary>
            /// Read on every property access, so the language is taken at lookup time, not at
            /// construction.
            /// </summary>
            private ILocalizeContext Localize { get; set; }

            /// <summary>
            /// Outer keys are native language names and must equal Localize.Language exactly, case
            /// and accents included; each inner dictionary needs all three keys Description,
            /// Instructions and ToolName. In these entries Description and Instructions carry the
            /// same sentence, so editing one does not change the other.
            /// </summary>
            private Dictionary<string, Dictionary<string, string>> content { get; } =
                new Dictionary<string, Dictionary<string, string>>()
                {
                    {"العربية", new Dictionary<string, string>(){{"Description", "سيقوم اختبار البطارية بفحص النظام الخاص بك للتأكد من عمل البطارية بشكل ملائم."},{"Instructions", "سيقوم اختبار البطارية بفحص النظام الخاص بك للتأكد من عمل البطارية بشكل ملائم."},{"ToolName", "فحص البطارية"},}},
                    {"български", new Dictionary<string, string>(){{"Description", "Тестът на батерията ще провери дали батерията на системата работи нормално."},{"Instructions", "Тестът на батерията ще провери дали батерията на системата работи нормално."},{"ToolName", "Проверка на батерията"},}},
                    {"Čeština", new Dictionary<string, string>(){{"Description", "Test baterie ověří, zda baterie počítače funguje správně."},{"Instructions", "Test baterie ověří, zda baterie počítače funguje správně."},{"ToolName", "Kontrola baterie"},}},
                    {"Dansk", new Dictionary<string, string>(){{"Description", "Batteritesten kontrollerer systemet for at sikre, at batteriet fungerer korrekt."},{"Instructions", "Batteritesten kontrollerer systemet for at sikre, at batteriet fungerer korrekt."},{"ToolName", "Batterikontrol"},}},
                    {"Deutsch", new Dictionary<string, string>(){{"Description", "Der Akku-Test überprüft Ihr System, um sicherzustellen, dass der Akku ordnungsgemäß funktioniert."},{"Instructions", "Der Akku-Test überprüft Ihr System, um sicherzustellen, dass der Akku ordnungsgemäß funktioniert."},{"ToolName", "Akku-Test"},}},
                    {"ελληνικά", new Dictionary<string, string>(){{"Description", "Ο έλεγχος μπαταρίας ελέγχει το σύστημα για να διασφαλίσει ότι η μπαταρία λειτουργεί σωστά."},{"Instructions", "Ο έλεγχος μπαταρίας ελέγχει το σύστημα για να διασφαλίσει ότι η μπαταρία λειτουργεί σωστά."},{"ToolName", "Έλεγχος μπαταρίας"},}},
                    {"English", new Dictionary<string, string>(){{"Description", "The Battery Test will check your system to make sure that the battery is functioning properly."},{"Instructions", "The Battery Test will check your system to make sure that the battery is functioning properly."},{"ToolName", "Battery Check"},}},
                    {"Español", new Dictionary<string, string>(){{"Description", "La prueba de batería verificará su sistema para asegurarse de que la batería del sistema funcione correctamente."},{"Instructions", "La prueba de batería verificará su sistema para asegurarse de que la batería del sistema funcione correctamente."},{"ToolName", "Verificación de la batería"},}},
                    {"esti keel", new Dictionary<string, string>(){{"Description", "Akutest kontrollib teie süsteemi veendumaks, et aku töötab korralikult."},{"Instructions", "Akutest kontrollib teie süsteemi veendumaks, et aku töötab korralikult."},{"ToolName", "Akukontroll"},}},
                    {"Suomi", new Dictionary<string, string>(){{"Description", "Akkutesti tarkistaa järjestelmän ja varmistaa, että akku toimii oikein."},{"Instructions", "Akkutesti tarkistaa järjestelmän ja varmistaa, että akku toimii oikein."},{"ToolName", "Akun tarkistus"},}},
                    {"Français", new Dictionary<string, string>(){{"Description", "Le test batterie vérifie votre système pour s'assurer que la batterie fonctionne correctement."},{"Instructions", "Le test batterie vérifie votre système pour s'assurer que la batterie fonctionne correctement."},{"ToolName", "Contrôle de la batterie"},}},
                    {"עברית", new Dictionary<string, string>(){{"Description", "בדיקת הסוללה תבדוק את המערכת כדי לוודא שהסוללה פועלת כראוי."},{"Instructions", "בדיקת הסוללה תבדוק את המערכת כדי לוודא שהסוללה פועלת כראוי."},{"ToolName", "Battery Check (בדיקת הסוללה)"},}},
                    {"Hrvatski", new Dictionary<string, string>(){{"Description", "Testiranje baterije provjerava sustav kako bi se osiguralo da ispravno funkcionira."},{"Instructions", "Testiranje baterije provjerava sustav kako bi se osiguralo da ispravno funkcionira."},{"ToolName", "Provjera baterije"},}},
                    {"Magyar", new Dictionary<string, string>(){{"Description", "Az akkumulátorteszt ellenőrzi, hogy a számítógép akkumulátora megfelelően működik-e."},{"Instructions", "Az akkumulátorteszt ellenőrzi, hogy a számítógép akkumulátora megfelelően működik-e."},{"ToolName", "Akkumulátor-ellenőrzés"},}},
                    {"Italiano", new Dictionary<string, string>(){{"Description", "Durante il test della batteria verrà verificato il corretto funzionamento della batteria."},{"Instructions", "Durante il test della batteria verrà verificato il corretto funzionamento della batteria."},{"ToolName", "Controllo batteria"},}},
                    {"日本語", new Dictionary<string, string>(){{"Description", "バッテリ テストではシステムをチェックし、バッテリが正しく機能しているか確認します。"},{"Instructions", "バッテリ テストではシステムをチェックし、バッテリが正しく機能しているか確認します。"},{"ToolName", "バッテリ チェック"},}},
                    {"한국어", new Dictionary<string, string>(){{"Description", "배터리 테스트에서는 사용자 시스템의 배터리가 제대로 작동하는지 확인합니다."},{"Instructions", "배터리 테스트에서는 사용자 시스템의 배터리가 제대로 작동하는지 확인합니다."},{"ToolName", "배터리 확인"},}},
                    {"Lietuvių kalba", new Dictionary<string, string>(){{"Description", "Vykdant akumuliatoriaus tikrinimą bus patikrinta, ar sistemos akumuliatorius veikia tinkamai."},{"Instructions", "Vykdant akumuliatoriaus tikrinimą bus patikrinta, ar sistemos akumuliatorius veikia tinkamai."},{"ToolName", "Akumuliatoriaus patikrinimas"},}},
                    {"Latviešu valoda", new Dictionary<string, string>(){{"Description", "Palaižot lietojumprogrammu Battery Test (Akumulatora tests), sistēmā tiks pārbaudīts, vai akumulators darbojas pareizi."},{"Instructions", "Palaižot lietojumprogrammu Battery Test (Akumulatora tests), sistēmā tiks pārbaudīts, vai akumulators darbojas pareizi."},{"ToolName", "Battery Check (Akumulatora pārbaude)"},}},
                    {"Nederlands", new Dictionary<string, string>(){{"Description", "Met de Accutest wordt het systeem gecontroleerd om na te gaan of de accu correct werkt."},{"Instructions", "Met de Accutest wordt het systeem gecontroleerd om na te gaan of de accu correct werkt."},{"ToolName", "Accucontrole"},}},
                    {"Norsk", new Dictionary<string, string>(){{"Description", "Batteritesten vil kontrollere systemet for å være sikker på at batteriet fungerer som det skal."},{"Instructions", "Batteritesten vil kontrollere systemet for å være sikker på at batteriet fungerer som det skal."},{"ToolName", "Batterisjekk"},}},
                    {"Polski", new Dictionary<string, string>(){{"Description", "Test baterii umożliwia sprawdzenie działania baterii komputera."},{"Instructions", "Test baterii umożliwia sprawdzenie działania baterii komputera."},{"ToolName", "Sprawdzanie baterii"},}},
                    {"Português (Brasil)", new Dictionary<string, string>(){{"Description", "O teste de bateria verificará seu sistema para garantir que a bateria esteja funcionando corretamente."},{"Instructions", "O teste de bateria verificará seu sistema para garantir que a bateria esteja funcionando corretamente."},{"ToolName", "Verificação da bateria"},}},
                    {"Português (Portugal)", new Dictionary<string, string>(){{"Description", "O Teste de Bateria irá inspecionar o seu sistema a fim de certificar de que a bateria está a funcionar corretamente."},{"Instructions", "O Teste de Bateria irá inspecionar o seu sistema a fim de certificar de que a bateria está a funcionar corretamente."},{"ToolName", "Verificação de Bateria"},}},
                    {"Română", new Dictionary<string, string>(){{"Description", "Testul de acumulator va face verificarea sistemului pentru a avea siguranţa că acumulatorul funcţionează corect."},{"Instructions", "Testul de acumulator va face verificarea sistemului pentru a avea siguranţa că acumulatorul funcţionează corect."},{"ToolName", "Verificare acumulator"},}},
                    {"Русский язык", new Dictionary<string, string>(){{"Description", "Проверка батареи проверит систему на надлежащую работу батареи системы."},{"Instructions", "Проверка батареи проверит систему на надлежащую работу батареи системы."},{"ToolName", "Проверка батареи"},}},
                    {"Slovenčina", new Dictionary<string, string>(){{"Description", "Test batérie skontroluje systém a overí, či batéria pracuje správne."},{"Instructions", "Test batérie skontroluje systém a overí, či batéria pracuje správne."},{"ToolName", "Kontrola batérie"},}},
                    {"Slovenščina", new Dictionary<string, string>(){{"Description", "S preverjanjem akumulatorja bosta preverjena vaš sistem in pravilno delovanje akumulatorja."},{"Instructions", "S preverjanjem akumulatorja bosta preverjena vaš sistem in pravilno delovanje akumulatorja."},{"ToolName", "Preverjanje akumulatorja"},}},
                    {"српски", new Dictionary<string, string>(){{"Description", "Test baterije će proveriti sistem kako biste bili sigurni da baterija pravilno funkcioniše."},{"Instructions", "Test baterije će proveriti sistem kako biste bili sigurni da baterija pravilno funkcioniše."},{"ToolName", "Provera baterije"},}},
                    {"Svenska", new Dictionary<string, string>(){{"Description", "Under Battery Test (batteritest) kontrolleras datorn för att säkerställa att batteriet fungerar som det ska."},{"Instructions", "Under Battery Test (batteritest) kontrolleras datorn för att säkerställa att batteriet fungerar som det ska."},{"ToolName", "Batterikontroll"},}},
                    {"ภาษาไทย", new Dictionary<string, string>(){{"Description", "การทดสอบแบตเตอรี่จะตรวจสอบระบบของคุณเพื่อตรวจสอบว่าแบตเตอรี่ทำงานอย่างถูกต้อง"},{"Instructions", "การทดสอบแบตเตอรี่จะตรวจสอบระบบของคุณเพื่อตรวจสอบว่าแบตเตอรี่ทำงานอย่างถูกต้อง"},{"ToolName", "การตรวจสอบแบตเตอรี่"},}},
                    {"Türkçe", new Dictionary<string, string>(){{"Description", "Pil Testi, pilin düzgün çalışıp çalışmadığını belirlemek için sisteminizi denetler."},{"Instructions", "Pil Testi, pilin düzgün çalışıp çalışmadığını belirlemek için sisteminizi denetler."},{"ToolName", "Pil Denetimi"},}},
                    {"Українська", new Dictionary<string, string>(){{"Description", "Під час перевірки батареї систему буде перевірено на належну роботу батареї."},{"Instructions", "Під час перевірки батареї систему буде перевірено на належну роботу батареї."},{"ToolName", "Перевірка батареї"},}},
                    {"繁體中文", new Dictionary<string, string>(){{"Description", "「電池測試」將檢查您的系統，以確定電池運作正常。"},{"Instructions", "「電池測試」將檢查您的系統，以確定電池運作正常。"},{"ToolName", "電池檢查"},}},
                    {"简体中文", new Dictionary<string, string>(){{"Description", "电池测试将检查您的系统，以确保电池正常工作。"},{"Instructions", "电池测试将检查您的系统，以确保电池正常工作。"},{"ToolName", "电池检查"},}}
                };

            /// <summary>
            /// Only stores the context; no language or text is chosen here.
            /// </summary>
            public LocalizedContent(ILocalizeContext localize)
            {
                Localize = localize;
            }

            /// <summary>
            /// A language name missing from content makes this indexer throw KeyNotFoundException
            /// rather than fall back to English; the same holds for Instructions and ToolName.
            /// </summary>
            public string Description => content[Localize.Language]["Description"];

            public string Instructions => content[Localize.Language]["Instructions"];

            public string ToolName => content[Localize.Language]["ToolName"];
        }

        /// <summary>
        /// Maps a key to the matching LocalizedContent property by reflection, ignoring case:
        /// "toolname" or "TOOLNAME" returns ToolName in the current language, while any other key,
        /// such as "Title", is returned unchanged. The key must not be null, since it is lowered
        /// inside the loop.
        /// </summary>
        public override string GetLocalizedString(string key)
        {
            // GetProperties without binding flags returns only public instance properties, so the
            // private Localize and content members can never match; adding a public property to
            // LocalizedContent makes it a new lookup key.
            foreach (PropertyInfo f in Localized.GetType().GetProperties())
            {
                if (f.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
                {
                    // Reading Localized again is cheap because it is cached; an exception from the
                    // property getter, such as a missing language, arrives wrapped by reflection
                    // in a TargetInvocationException.
                    return f.GetValue(Localized).ToString();
                }
            }
            // Unknown keys echo back, so a caller sees the raw key instead of an error.
            return key;
        }

        /// <summary>
        /// Picks the display name for the current culture, trying the full culture name first, then
        /// the two-letter language code, and falling back to English. Examples: nb-NO matches
        /// directly and gives Norsk; de-AT misses, then de gives Deutsch; zh-SG gives 简体中文; fa-IR
        /// matches neither and gives English.
        /// </summary>
        private static string GetDefaultLanguage()
        {
            // English starting value; it is kept when neither lookup below succeeds.
            var result = new KeyValuePair<string, string>("en",SupportedLanguages["en"].Value);
            // hpCultureName receives the two-letter code (for example pt), while
            // twoLetterISOLanguageName on the next line receives the full culture name (for
            // example pt-BR).
            var hpCultureName = CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
            var twoLetterISOLanguageName = CultureInfo.CurrentCulture.Name;

            // The full name is tried first so regional entries such as pt-BR, pt-PT and zh-TW are
            // used; the two-letter codes pt and zh have no entry at all.
            if (SupportedLanguages.ContainsKey(twoLetterISOLanguageName))
            {
                result = SupportedLanguages[twoLetterISOLanguageName];
            }
            else if (SupportedLanguages.ContainsKey(hpCultureName))
            {
                // Reached for cultures whose full name has no entry, such as fr-CA, which resolves
                // through fr to Français.
                result = SupportedLanguages[hpCultureName];
            }

            // Returns the display name, the form used as a key in content, not the culture code.
            return result.Value;
        }

        /// <summary>
        /// Reverse lookup from a display name to the canonical culture code. Several
        /// SupportedLanguages keys share one display name (no, nb-NO and nn-NO all map to Norsk),
        /// but each carries the same inner code, so the first match gives the same answer
        /// regardless of dictionary order: Norsk gives no, 繁體中文 gives zh-TW.
        /// </summary>
        private static string GetSupportedLanguageCultureName(ILocalizeContext language)
        {
            var lang = SupportedLanguages.Where(l => l.Value.Value == language.Language).Select(l => l.Value.Key).FirstOrDefault();
            // A display name not found in the table, including one that differs only in case,
            // yields en.
            return lang ?? "en";
        }
        /// <summary>
        /// Outer key is a culture name or two-letter code as CultureInfo reports it; the inner pair
        /// is the canonical code and the native display name. Alias rows such as zh-HK, zh-MO and
        /// zh-SG reuse an existing canonical pair, so a new regional alias needs only a row here
        /// and no new text in content.
        /// </summary>
        private static Dictionary<string, KeyValuePair<string, string>> SupportedLanguages { get; } = new Dictionary<string, KeyValuePair<string, string>>()
        {
            {"ar",new KeyValuePair<string, string>("ar","العربية")},
            {"bg",new KeyValuePair<string, string>("bg","български")},
            {"cs",new KeyValuePair<string, string>("cs","Čeština")},
            {"da",new KeyValuePair<string, string>("da","Dansk")},
            {"de",new KeyValuePair<string, string>("de","Deutsch")},
            {"el",new KeyValuePair<string, string>("el","ελληνικά")},
            {"en",new KeyValuePair<string, string>("en","English")},
            {"es",new KeyValuePair<string, string>("es","Español")},
            {"et",new KeyValuePair<string, string>("et","esti keel")},
            {"fi",new KeyValuePair<string, string>("fi","Suomi")},
            {"fr",new KeyValuePair<string, string>("fr","Français")},
            {"he",new KeyValuePair<string, string>("he","עברית")},
            {"hr",new KeyValuePair<string, string>("hr","Hrvatski")},
            {"hu",new KeyValuePair<string, string>("hu","Magyar")},
            {"it",new KeyValuePair<string, string>("it","Italiano")},
            {"ja",new KeyValuePair<string, string>("ja","日本語")},
            {"ko",new KeyValuePair<string, string>("ko","한국어")},
            {"lt",new KeyValuePair<string, string>("lt","Lietuvių kalba")},
            {"lv",new KeyValuePair<string, string>("lv","Latviešu valoda")},
            {"nl",new KeyValuePair<string, string>("nl","Nederlands")},
            {"no",new KeyValuePair<string, string>("no","Norsk")},
            {"nb-NO",new KeyValuePair<string, string>("no","Norsk")},
            {"nn-NO",new KeyValuePair<string, string>("no","Norsk")},
            {"pl",new KeyValuePair<string, string>("pl","Polski")},
            {"pt-BR",new KeyValuePair<string, string>("pt-BR","Português (Brasil)")},
            {"pt-PT",new KeyValuePair<string, string>("pt-PT","Português (Portugal)")},
            {"ro",new KeyValuePair<string, string>("ro","Română")},
            {"ru",new KeyValuePair<string, string>("ru","Русский язык")},
            {"sk",new KeyValuePair<string, string>("sk","Slovenčina")},
            {"sl",new KeyValuePair<string, string>("sl","Slovenščina")},
            {"sr",new KeyValuePair<string, string>("sr","српски")},
            {"sv",new KeyValuePair<string, string>("sv","Svenska")},
            {"th",new KeyValuePair<string, string>("th","ภาษาไทย")},
            {"tr",new KeyValuePair<string, string>("tr","Türkçe")},
            {"uk",new KeyValuePair<string, string>("uk","Українська")},
            {"zh-TW",new KeyValuePair<string, string>("zh-TW","繁體中文")},
            {"zh-HK",new KeyValuePair<string, string>("zh-TW","繁體中文")},
            {"zh-Hans-HK",new KeyValuePair<string, string>("zh-TW","繁體中文")},
            {"zh-MO",new KeyValuePair<string, string>("zh-TW","繁體中文")},
            {"zh-CHT",new KeyValuePair<string, string>("zh-TW","繁體中文")},
            {"zh-CN",new KeyValuePair<string, string>("zh-CN","简体中文")},
            {"zh-SG",new KeyValuePair<string, string>("zh-CN","简体中文")},
            {"zh-CHS",new KeyValuePair<string, string>("zh-CN","简体中文")}
        };
        #endregion Localization
    }
}
