/*
 * Supplies the NPU stress test's display texts in about forty languages and picks a default
 * language from the operating system's culture settings. Callers ask GetLocalizedString or
 * GetInvariantString for a text by name; each one looks up a matching property on a lazily created
 * LocalizedContent by reflection. That property reads a two-level table, keyed first by the
 * language display name its ILocalizeContext reports and then by the text name. SupportedLanguages
 * ties culture names to those same display names: GetDefaultLanguage goes from the OS culture to a
 * display name, and GetSupportedLanguageCultureName goes from a display name back to a culture
 * code.
 */
using ToolFrameworkPackage;
using System.Reflection;
using System.Globalization;

namespace WelroLia
{
    /// <summary>
    /// Stress-test tool type whose own code covers text lookup, language mapping and a fixed
    /// identifier. The NPU collection is handed straight to the base constructor and is not used
    /// elsewhere in this class.
    /// </summary>
    public class NPUStressTest : NpuStressTestBase
    {
        /// <summary>
        /// The injected NPU dictionary is not stored here; the base class receives it unchanged.
        /// </summary>
        public NPUStressTest(IInstanceDictionary<INpu> npus) : base(npus) { }

        /// <summary>
        /// Backing field for Invariant, created on first read and kept for the life of the
        /// instance.
        /// </summary>
        private LocalizedContent? invariant = null;
        /// <summary>
        /// Created with the parameterless constructor, so its context always reports "English" and
        /// every text comes from the English block. Because it is declared with new rather than
        /// override, GetInvariantString below reads this property. A reference typed as the base
        /// class binds to the base member of the same name, if the base has one.
        /// </summary>
        public new LocalizedContent Invariant { get => invariant ??= new LocalizedContent(); }
        /// <summary>
        /// Backing field for Localized; null! only silences the nullable warning, and the ??= in
        /// the getter fills it on first access.
        /// </summary>
        private LocalizedContent localized = null!;
        /// <summary>
        /// Built once around the Localize context and cached. Each text property reads
        /// Localize.Language on every call rather than at construction, so a language change on
        /// that same context object is reflected without rebuilding this instance.
        /// </summary>
        public new LocalizedContent Localized { get => localized ??= new LocalizedContent(Localize); }

        /// <summary>
        /// Case-insensitive lookup of a text by property name against the current-language content,
        /// falling back to the key itself when nothing matches.
        /// </summary>
        public override string GetLocalizedString(string key)
        {
            // GetProperties() with no flags returns public properties only. The private Localize
            // property is never a candidate; only Description, DescriptionDynamic, Instructions
            // and ToolName are.
            PropertyInfo[] properties = Localized.GetType().GetProperties();
            // Linear scan over the four public properties; the order does not matter because at
            // most one name can equal the key.
            foreach (var property in properties)
            {
                // Both sides are lower-cased with the invariant culture, so "TOOLNAME", "toolName"
                // and "ToolName" all select ToolName. The comparison is full equality, so
                // "Description" never matches DescriptionDynamic.
                if (property.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
                {
                    // GetValue runs the getter, which indexes the content table by the context's
                    // Language. If that language is not an outer key, the resulting
                    // KeyNotFoundException reaches the caller wrapped in a
                    // TargetInvocationException. A null value falls back to the key.
                    return property?.GetValue(Localized)?.ToString() ?? key;
                }
            }
            // Reached when no property name matches; for example the key "Title" comes back as
            // "Title".
            return key;
        }

        /// <summary>
        /// Same reflective lookup as GetLocalizedString, but run against Invariant, so every match
        /// yields the English text regardless of the user's language.
        /// </summary>
        public override string GetInvariantString(string key)
        {
            // The property set is identical to the localized case because both objects are
            // LocalizedContent; only the context used by the getters differs.
            PropertyInfo[] properties = Invariant.GetType().GetProperties();
            // At most four iterations, one per public text property.
            foreach (var property in properties)
            {
                // Invariant lower-casing keeps the match stable under cultures with special casing
                // rules.
                if (property.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
                {
                    // With the invariant context the getter always indexes the "English" block,
                    // which holds all four text keys, so a matching name returns English text.
                    return property?.GetValue(Invariant)?.ToString() ?? key;
                }
            }
            // Unknown keys are returned unchanged, matching the localized method's fallback.
            return key;
        }

        /// <summary>
        /// Holds every translated text and exposes four properties that pick the block for the
        /// context's current language. The outer keys must equal the display names used as the
        /// second string of each SupportedLanguages entry, since that is what a context's Language
        /// is compared against.
        /// </summary>
        public class LocalizedContent
        {
            /// <summary>
            /// The language source read on every property get; only the constructors assign it.
            /// </summary>
            private ILocalizeContext Localize { get; set; }
            /// <summary>
            /// Outer key is a language display name and the inner key is one of the four text
            /// names; every block shown defines all four. DescriptionDynamic carries a %d
            /// placeholder that the getters return untouched, so any caller must substitute the
            /// minute count itself. In the English block, Instructions holds the same sentence as
            /// Description. The Galician, Basque and Catalan display names carry the same Spanish
            /// text as the Español block, so selecting them still finds a block.
            /// </summary>
            private readonly Dictionary<string, Dictionary<string, string>> content = new Dictionary<string, Dictionary<string, string>>
            {
                ["English"] = new Dictionary<string, string>
                {
                    ["Description"] = "The NPU Stress Test performs intensive inference computations on all available NPU cores in your system for a period of time. The test will run for one minute in a customer environment.",
                    ["DescriptionDynamic"] = "The NPU Stress Test performs intensive inference computations on all available NPU cores in your system for a period of time. The test will run for %d minute(s) in a customer environment.",
                    ["Instructions"] = "The NPU Stress Test performs intensive inference computations on all available NPU cores in your system for a period of time. The test will run for one minute in a customer environment.",
                    ["ToolName"] = "NPU Stress Test"
                },

                ["العربية"] = new Dictionary<string, string>
                {
                    ["Description"] = "يُجري اختبار إجهاد وحدة المعالجة العصبية (NPU) عمليات حسابية مكثفة على جميع محاور وحدة المعالجة العصبية (NPU) المتوفرة في النظام لفترة زمنية محددة. سيتم تنفيذ هذا الاختبار لمدة دقيقة واحدة في بيئة عميل.",
                    ["DescriptionDynamic"] = "يُجري اختبار إجهاد وحدة المعالجة العصبية (NPU) عمليات حسابية مكثفة على جميع محاور وحدة المعالجة العصبية (NPU) المتوفرة في النظام لفترة زمنية محددة. سيتم تنفيذ الاختبار لمدة %d دقيقة (دقائق) في بيئة عميل.",
                    ["Instructions"] = "يُجري اختبار إجهاد وحدة المعالجة العصبية (NPU) عمليات حسابية مكثفة على جميع محاور وحدة المعالجة العصبية (NPU) المتوفرة في النظام لفترة زمنية محددة. سيتم تنفيذ هذا الاختبار لمدة دقيقة واحدة في بيئة عميل.",
                    ["ToolName"] = "اختبار إجهاد وحدة المعالجة العصبية (NPU)"
                },

                ["български"] = new Dictionary<string, string>
                {
                    ["Description"] = "Стрес тестът на NPU извършва интензивни изчисления на всички налични NPU ядра във вашата система за определен период от време. Тестът ще се изпълнява една минута в клиентска среда.",
                    ["DescriptionDynamic"] = "Стрес тестът на NPU извършва интензивни изчисления на всички налични NPU ядра във вашата система за определен период от време. Тестът ще се изпълнява %d минута(и) в клиентска среда.",
                    ["Instructions"] = "Стрес тестът на NPU извършва интензивни изчисления на всички налични NPU ядра във вашата система за определен период от време. Тестът ще се изпълнява една минута в клиентска среда.",
                    ["ToolName"] = "Стрес тест на NPU"
                },

                ["Čeština"] = new Dictionary<string, string>
                {
                    ["Description"] = "Zátěžový test NPU bude po určitou dobu provádět intenzivní výpočetní operace na všech dostupných jádrech NPU systému. Test poběží jednu minutu v\u00A0uživatelském prostředí.",
                    ["DescriptionDynamic"] = "Zátěžový test NPU bude po určitou dobu provádět intenzivní výpočetní operace na všech dostupných jádrech NPU systému. Test poběží %d minut v\u00A0uživatelském prostředí.",
                    ["Instructions"] = "Zátěžový test NPU bude po určitou dobu provádět intenzivní výpočetní operace na všech dostupných jádrech NPU systému. Test poběží jednu minutu v\u00A0uživatelském prostředí.",
                    ["ToolName"] = "Zátěžový test NPU"
                },

                ["Dansk"] = new Dictionary<string, string>
                {
                    ["Description"] = "NPU-stresstesten udfører intensive beregninger på alle tilgængelige NPU-kerner i dit system i et stykke tid. Testen kører i ét minut i et kundemiljø.",
                    ["DescriptionDynamic"] = "NPU-stresstesten udfører intensive beregninger på alle tilgængelige NPU-kerner i dit system i et stykke tid. Testen kører i %d\u00A0minut(ter) i et kundemiljø.",
                    ["Instructions"] = "NPU-stresstesten udfører intensive beregninger på alle tilgængelige NPU-kerner i dit system i et stykke tid. Testen kører i ét minut i et kundemiljø.",
                    ["ToolName"] = "NPU-stresstest"
                },

                ["Deutsch"] = new Dictionary<string, string>
                {
                    ["Description"] = "Der NPU-Stresstest führt für einen bestimmten Zeitraum umfangreiche Berechnungen mit allen verfügbaren NPU-Kernen in Ihrem System aus. Der Test läuft eine Minute in einer Kundenumgebung.",
                    ["DescriptionDynamic"] = "Der NPU-Stresstest führt für einen bestimmten Zeitraum umfangreiche Berechnungen mit allen verfügbaren NPU-Kernen in Ihrem System aus. Der Test läuft %d Minute(n) in einer Kundenumgebung.",
                    ["Instructions"] = "Der NPU-Stresstest führt für einen bestimmten Zeitraum umfangreiche Berechnungen mit allen verfügbaren NPU-Kernen in Ihrem System aus. Der Test läuft eine Minute in einer Kundenumgebung.",
                    ["ToolName"] = "NPU-Stresstest"
                },

                ["ελληνικά"] = new Dictionary<string, string>
                {
                    ["Description"] = "Η δοκιμή καταπόνησης NPU εκτελεί εντατικούς υπολογισμούς συμπερασμάτων σε όλους τους διαθέσιμους πυρήνες NPU στο σύστημά σας για μια χρονική περίοδο. Αυτή η δοκιμή θα εκτελείται για ένα λεπτό στο περιβάλλον του πελάτη.",
                    ["DescriptionDynamic"] = "Η δοκιμή καταπόνησης NPU εκτελεί εντατικούς υπολογισμούς συμπερασμάτων σε όλους τους διαθέσιμους πυρήνες NPU στο σύστημά σας για μια χρονική περίοδο. Αυτή η δοκιμή θα εκτελείται για %d λεπτό/λεπτά στο περιβάλλον του πελάτη.",
                    ["Instructions"] = "Η δοκιμή καταπόνησης NPU εκτελεί εντατικούς υπολογισμούς συμπερασμάτων σε όλους τους διαθέσιμους πυρήνες NPU στο σύστημά σας για μια χρονική περίοδο. Αυτή η δοκιμή θα εκτελείται για ένα λεπτό στο περιβάλλον του πελάτη.",
                    ["ToolName"] = "Δοκιμή καταπόνησης NPU"
                },

                ["Español"] = new Dictionary<string, string>
                {
                    ["Description"] = "La Prueba de esfuerzo de la NPU realiza cálculos intensivos de inferencia en todos los núcleos disponibles de NPU de su sistema durante un periodo determinado. La prueba se ejecutará durante un minuto en un entorno del cliente.",
                    ["DescriptionDynamic"] = "La Prueba de esfuerzo de la NPU realiza cálculos intensivos de inferencia en todos los núcleos disponibles de NPU de su sistema durante un periodo determinado. La prueba se ejecutará durante %d minuto(s) en un entorno del cliente.",
                    ["Instructions"] = "La Prueba de esfuerzo de la NPU realiza cálculos intensivos de inferencia en todos los núcleos disponibles de NPU de su sistema durante un periodo determinado. La prueba se ejecutará durante un minuto en un entorno del cliente.",
                    ["ToolName"] = "Prueba de esfuerzo de la NPU"
                },

                ["Castelán galego"] = new Dictionary<string, string>
                {
                    ["Description"] = "La Prueba de esfuerzo de la NPU realiza cálculos intensivos de inferencia en todos los núcleos disponibles de NPU de su sistema durante un periodo determinado. La prueba se ejecutará durante un minuto en un entorno del cliente.",
                    ["DescriptionDynamic"] = "La Prueba de esfuerzo de la NPU realiza cálculos intensivos de inferencia en todos los núcleos disponibles de NPU de su sistema durante un periodo determinado. La prueba se ejecutará durante %d minuto(s) en un entorno del cliente.",
                    ["Instructions"] = "La Prueba de esfuerzo de la NPU realiza cálculos intensivos de inferencia en todos los núcleos disponibles de NPU de su sistema durante un periodo determinado. La prueba se ejecutará durante un minuto en un entorno del cliente.",
                    ["ToolName"] = "Prueba de esfuerzo de la NPU"
                    //Spanish
                },

                ["Euskara gaztelania"] = new Dictionary<string, string>
                {
                    ["Description"] = "La Prueba de esfuerzo de la NPU realiza cálculos intensivos de inferencia en todos los núcleos disponibles de NPU de su sistema durante un periodo determinado. La prueba se ejecutará durante un minuto en un entorno del cliente.",
                    ["DescriptionDynamic"] = "La Prueba de esfuerzo de la NPU realiza cálculos intensivos de inferencia en todos los núcleos disponibles de NPU de su sistema durante un periodo determinado. La prueba se ejecutará durante %d minuto(s) en un entorno del cliente.",
                    ["Instructions"] = "La Prueba de esfuerzo de la NPU realiza cálculos intensivos de inferencia en todos los núcleos disponibles de NPU de su sistema durante un periodo determinado. La prueba se ejecutará durante un minuto en un entorno del cliente.",
                    ["ToolName"] = "Prueba de esfuerzo de la NPU"
                    //Spanish
                },

                ["Català castellà"] = new Dictionary<string, string>
                {
                    ["Description"] = "La Prueba de esfuerzo de la NPU realiza cálculos intensivos de inferencia en todos los núcleos disponibles de NPU de su sistema durante un periodo determinado. La prueba se ejecutará durante un minuto en un entorno del cliente.",
                    ["DescriptionDynamic"] = "La Prueba de esfuerzo de la NPU realiza cálculos intensivos de inferencia en todos los núcleos disponibles de NPU de su sistema durante un periodo determinado. La prueba se ejecutará durante %d minuto(s) en un entorno del cliente.",
                    ["Instructions"] = "La Prueba de esfuerzo de la NPU realiza cálculos intensivos de inferencia en todos los núcleos disponibles de NPU de su sistema durante un periodo determinado. La prueba se ejecutará durante un minuto en un entorno del cliente.",
                    ["ToolName"] = "Prueba de esfuerzo de la NPU"
                    //Spanish
                },

                ["esti keel"] = new Dictionary<string, string>
                {
                    ["Description"] = "NPU koormuse test sooritab kõigil NPU tuumadel teatud aja jooksul keerulisi järeldamise arvutusi. Kliendikeskkonnas kestab test ühe minuti.",
                    ["DescriptionDynamic"] = "NPU koormuse test sooritab kõigil NPU tuumadel teatud aja jooksul keerulisi järeldamise arvutusi. Kliendikeskkonnas kestab test %d minuti(t).",
                    ["Instructions"] = "NPU koormuse test sooritab kõigil NPU tuumadel teatud aja jooksul keerulisi järeldamise arvutusi. Kliendikeskkonnas kestab test ühe minuti.",
                    ["ToolName"] = "NPU koormuse test"
                },

                ["Suomi"] = new Dictionary<string, string>
                {
                    ["Description"] = "NPU-kuormitustesti suorittaa intensiivisiä päättelylaskentoja järjestelmän kaikilla käytettävissä olevilla NPU-ytimillä tietyn ajanjakson ajan. Testi on käynnissä yhden minuutin ajan asiakasympäristössä.",
                    ["DescriptionDynamic"] = "NPU-kuormitustesti suorittaa intensiivisiä päättelylaskentoja järjestelmän kaikilla käytettävissä olevilla NPU-ytimillä tietyn ajanjakson ajan. Testi on käynnissä %d minuutin ajan asiakasympäristössä.",
                    ["Instructions"] = "NPU-kuormitustesti suorittaa intensiivisiä päättelylaskentoja järjestelmän kaikilla käytettävissä olevilla NPU-ytimillä tietyn ajanjakson ajan. Testi on käynnissä yhden minuutin ajan asiakasympäristössä.",
                    ["ToolName"] = "NPU:n stressitesti"
                },

                ["Français"] = new Dictionary<string, string>
                {
                    ["Description"] = "Le test de résistance de la NPU effectue des calculs d’inférence intensifs sur les cœurs NPU disponibles dans votre système pendant un intervalle de temps. Le test est exécuté pendant une minute dans un environnement client.",
                    ["DescriptionDynamic"] = "Le test de résistance de la NPU effectue des calculs d’inférence intensifs sur les cœurs NPU disponibles dans votre système pendant un intervalle de temps. Le test est exécuté pendant %d minute(s) dans un environnement client.",
                    ["Instructions"] = "Le test de résistance de la NPU effectue des calculs d’inférence intensifs sur les cœurs NPU disponibles dans votre système pendant un intervalle de temps. Le test est exécuté pendant une minute dans un environnement client.",
                    ["ToolName"] = "Test de résistance de la NPU"
                },

                ["עברית"] = new Dictionary<string, string>
                {
                    ["Description"] = "בדיקת מאמץ ה-NPU מבצעת חישובי הסקה נרחבים בכל ליבות NPU הזמינות במערכת למשך פרק זמן. הבדיקה תפעל למשך דקה אחת בסביבת לקוח.",
                    ["DescriptionDynamic"] = "בדיקת מאמץ ה-NPU מבצעת חישובי הסקה נרחבים בכל ליבות NPU הזמינות במערכת למשך פרק זמן. הבדיקה תפעל למשך %d דקות בסביבת לקוח.",
                    ["Instructions"] = "בדיקת מאמץ ה-NPU מבצעת חישובי הסקה נרחבים בכל ליבות NPU הזמינות במערכת למשך פרק זמן. הבדיקה תפעל למשך דקה אחת בסביבת לקוח.",
                    ["ToolName"] = "בדיקת מאמץ NPU"
                },

                ["Hrvatski"] = new Dictionary<string, string>
                {
                    ["Description"] = "Testiranjem opterećenosti NPU-a izvode se zahtjevni izračuni inferencija na svim dostupnim jezgrama NPU-a sustava tijekom određenog vremena. Testiranje će se izvoditi jednu minutu u korisničkom okruženju.",
                    ["DescriptionDynamic"] = "Testiranjem opterećenosti NPU-a izvode se zahtjevni izračuni inferencija na svim dostupnim jezgrama NPU-a sustava tijekom određenog vremena. Testiranje će se u korisničkom okruženju izvoditi %d min.",
                    ["Instructions"] = "Testiranjem opterećenosti NPU-a izvode se zahtjevni izračuni inferencija na svim dostupnim jezgrama NPU-a sustava tijekom određenog vremena. Testiranje će se izvoditi jednu minutu u korisničkom okruženju.",
                    ["ToolName"] = "Testiranje opterećenosti NPU-a"
                },

                ["Magyar"] = new Dictionary<string, string>
                {
                    ["Description"] = "A NPU-stresszteszt egy ideig intenzív következtetési számításokat végez a rendszer összes elérhető NPU-processzormagján. A teszt ügyfélkörnyezetben egy percig fut.",
                    ["DescriptionDynamic"] = "A NPU-stresszteszt egy ideig intenzív következtetési számításokat végez a rendszer összes elérhető NPU-processzormagján. A teszt ügyfélkörnyezetben %d percig fut.",
                    ["Instructions"] = "A NPU-stresszteszt egy ideig intenzív következtetési számításokat végez a rendszer összes elérhető NPU-processzormagján. A teszt ügyfélkörnyezetben egy percig fut.",
                    ["ToolName"] = "NPU-stresszteszt"
                },

                ["Bahasa Indo"] = new Dictionary<string, string>
                {
                    ["Description"] = "Pengujian Tekanan NPU menjalankan perhitungan intensif di semua inti NPU yang tersedia di sistem Anda untuk jangka waktu tertentu. Pengujian akan berjalan selama satu menit di lingkungan pelanggan.",
                    ["DescriptionDynamic"] = "Pengujian Tekanan NPU menjalankan perhitungan intensif di semua inti NPU yang tersedia di sistem Anda untuk jangka waktu tertentu. Pengujian akan berjalan selama %d menit di lingkungan pelanggan.",
                    ["Instructions"] = "Pengujian Tekanan NPU menjalankan perhitungan intensif di semua inti NPU yang tersedia di sistem Anda untuk jangka waktu tertentu. Pengujian akan berjalan selama satu menit di lingkungan pelanggan.",
                    ["ToolName"] = "Pengujian Tekanan NPU"
                    //Indonesian
                },

                ["Italiano"] = new Dictionary<string, string>
                {
                    ["Description"] = "Lo stress test della NPU esegue calcoli di inferenza intensivi su tutti i core della NPU disponibili nel sistema per un determinato periodo di tempo. Il test viene eseguito per un minuto nell'ambiente del cliente.",
                    ["DescriptionDynamic"] = "Lo stress test della NPU esegue calcoli di inferenza intensivi su tutti i core della NPU disponibili nel sistema per un determinato periodo di tempo. Il test viene eseguito per %d minuto/i nell'ambiente del cliente.",
                    ["Instructions"] = "Lo stress test della NPU esegue calcoli di inferenza intensivi su tutti i core della NPU disponibili nel sistema per un determinato periodo di tempo. Il test viene eseguito per un minuto nell'ambiente del cliente.",
                    ["ToolName"] = "Stress test della NPU"
                },

                ["日本語"] = new Dictionary<string, string>
                {
                    ["Description"] = "NPUストレス テストでは、システム上の使用可能なすべてのNPUコアで集中的に推論計算を実行します。このテストの実行時間は、お客様の環境では1分間です。",
                    ["DescriptionDynamic"] = "NPUストレス テストでは、システム上の使用可能なすべてのNPUコアで集中的に推論計算を実行します。このテストの実行時間は、お客様の環境では%d分間です。",
                    ["Instructions"] = "NPUストレス テストでは、システム上の使用可能なすべてのNPUコアで集中的に推論計算を実行します。このテストの実行時間は、お客様の環境では1分間です。",
                    ["ToolName"] = "NPUストレス テスト"
                },

                ["한국어"] = new Dictionary<string, string>
                {
                    ["Description"] = "NPU 스트레스 테스트에서는 일정 기간 시스템에서 사용 가능한 모든 NPU 코어에 대한 집중적인 유추 계산을 수행합니다. 고객 환경에서 1분 동안 테스트가 실행됩니다.",
                    ["DescriptionDynamic"] = "NPU 스트레스 테스트에서는 일정 기간 시스템에서 사용 가능한 모든 NPU 코어에 대한 집중적인 유추 계산을 수행합니다. 고객 환경에서 %d분 동안 테스트가 실행됩니다.",
                    ["Instructions"] = "NPU 스트레스 테스트에서는 일정 기간 시스템에서 사용 가능한 모든 NPU 코어에 대한 집중적인 유추 계산을 수행합니다. 고객 환경에서 1분 동안 테스트가 실행됩니다.",
                    ["ToolName"] = "NPU 스트레스 테스트"
                },

                ["Lietuvių kalba"] = new Dictionary<string, string>
                {
                    ["Description"] = "NPU apkrovimo patikros metu tam tikrą laiką atliekami didelės apimties visų galimų NPU branduolių skaičiavimai. Tikrinimas vykdomas vieną minutę kliento aplinkoje.",
                    ["DescriptionDynamic"] = "NPU apkrovimo patikros metu tam tikrą laiką atliekami didelės apimties visų galimų NPU branduolių skaičiavimai. Tikrinimas vykdomas %d minutes (-ių) kliento aplinkoje.",
                    ["Instructions"] = "NPU apkrovimo patikros metu tam tikrą laiką atliekami didelės apimties visų galimų NPU branduolių skaičiavimai. Tikrinimas vykdomas vieną minutę kliento aplinkoje.",
                    ["ToolName"] = "NPU apkrovimo patikra"
                },

                ["Latviešu valoda"] = new Dictionary<string, string>
                {
                    ["Description"] = "NPU stresa testā noteiktu laika periodu tiek veikti intensīvi izvedumu aprēķini ar visiem sistēmā pieejamajiem NPU kodoliem. Šis tests klienta vidē tiks veikts vienu minūti.",
                    ["DescriptionDynamic"] = "NPU stresa testā noteiktu laika periodu tiek veikti intensīvi izvedumu aprēķini ar visiem sistēmā pieejamajiem NPU kodoliem. Šis tests klienta vidē tiks veikts %d minūtes.",
                    ["Instructions"] = "NPU stresa testā noteiktu laika periodu tiek veikti intensīvi izvedumu aprēķini ar visiem sistēmā pieejamajiem NPU kodoliem. Šis tests klienta vidē tiks veikts vienu minūti.",
                    ["ToolName"] = "NPU stresa tests"
                },

                ["Nederlands"] = new Dictionary<string, string>
                {
                    ["Description"] = "De NPU-stresstest voert een bepaalde periode uitgebreide inferentieberekeningen op alle beschikbare NPU-kernen in uw systeem uit. De test wordt gedurende één minuut in een klantenomgeving uitgevoerd.",
                    ["DescriptionDynamic"] = "De NPU-stresstest voert een bepaalde periode uitgebreide inferentieberekeningen op alle beschikbare NPU-kernen in uw systeem uit. De test wordt %d minu(u)t(en) lang in een klantenomgeving uitgevoerd.",
                    ["Instructions"] = "De NPU-stresstest voert een bepaalde periode uitgebreide inferentieberekeningen op alle beschikbare NPU-kernen in uw systeem uit. De test wordt gedurende één minuut in een klantenomgeving uitgevoerd.",
                    ["ToolName"] = "NPU-stresstest"
                },

                ["Norsk"] = new Dictionary<string, string>
                {
                    ["Description"] = "Stresstesten for NPU bruker alle tilgjengelige NPU-kjerner i datamaskinen din og utfører intense slutningsutregninger i et gitt tidsrom. Testen vil kjøre i ett minutt i et kundemiljø.",
                    ["DescriptionDynamic"] = "Stresstesten for NPU bruker alle tilgjengelige NPU-kjerner i datamaskinen din og utfører intense slutningsutregninger i et gitt tidsrom. Testen vil kjøre i %d minutt(er) i et kundemiljø.",
                    ["Instructions"] = "Stresstesten for NPU bruker alle tilgjengelige NPU-kjerner i datamaskinen din og utfører intense slutningsutregninger i et gitt tidsrom. Testen vil kjøre i ett minutt i et kundemiljø.",
                    ["ToolName"] = "Stresstest for NPU"
                    //Norwegian
                },

                ["Polski"] = new Dictionary<string, string>
                {
                    ["Description"] = "Test obciążeniowy NPU przeprowadza przez pewien czas intensywne obliczenia na wszystkich dostępnych rdzeniach NPU w systemie. Test będzie prowadzony przez minutę w\u00A0środowisku klienta.",
                    ["DescriptionDynamic"] = "Test obciążeniowy NPU przeprowadza przez pewien czas intensywne obliczenia na wszystkich dostępnych rdzeniach NPU w systemie. Test będzie prowadzony przez %d min w\u00A0środowisku klienta.",
                    ["Instructions"] = "Test obciążeniowy NPU przeprowadza przez pewien czas intensywne obliczenia na wszystkich dostępnych rdzeniach NPU w systemie. Test będzie prowadzony przez minutę w\u00A0środowisku klienta.",
                    ["ToolName"] = "Test obciążeniowy NPU"
                },

                ["Português (Brasil)"] = new Dictionary<string, string>
                {
                    ["Description"] = "O teste de estresse da NPU realiza verificações intensas em todos os núcleos NPU disponíveis em seu sistema durante um tempo. O teste é realizado por um minuto no ambiente do cliente.",
                    ["DescriptionDynamic"] = "O teste de estresse da NPU realiza verificações intensas em todos os núcleos NPU disponíveis em seu sistema durante um tempo. O teste é realizado por %d minuto(s) no ambiente do cliente.",
                    ["Instructions"] = "O teste de estresse da NPU realiza verificações intensas em todos os núcleos NPU disponíveis em seu sistema durante um tempo. O teste é realizado por um minuto no ambiente do cliente.",
                    ["ToolName"] = "Teste de estresse da NPU"
                },

                ["Português (Portugal)"] = new Dictionary<string, string>
                {
                    ["Description"] = "O Teste de Esforço do NPU efetua computações de inferência em todos os núcleos de NPU disponíveis no seu sistema durante um período de tempo. O teste será executado durante um minuto num ambiente de cliente.",
                    ["DescriptionDynamic"] = "O Teste de Esforço do NPU efetua computações de inferência em todos os núcleos de NPU disponíveis no seu sistema durante um período de tempo. O teste será executado durante %d minuto(s) num ambiente de cliente.",
                    ["Instructions"] = "O Teste de Esforço do NPU efetua computações de inferência em todos os núcleos de NPU disponíveis no seu sistema durante um período de tempo. O teste será executado durante um minuto num ambiente de cliente.",
                    ["ToolName"] = "Teste de esforço da NPU"
                },

                ["Română"] = new Dictionary<string, string>
                {
                    ["Description"] = "Testul de stres pentru NPU efectuează evaluări intensive de inferenţă asupra tuturor nucleelor NPU disponibile în sistemul dvs., pentru o perioadă de timp. Testul va rula timp de un minut în mediul unui client.",
                    ["DescriptionDynamic"] = "Testul de stres pentru NPU efectuează evaluări intensive de inferenţă asupra tuturor nucleelor NPU disponibile în sistemul dvs., pentru o perioadă de timp. Testul va rula timp de %d minut(e) în mediul unui client.",
                    ["Instructions"] = "Testul de stres pentru NPU efectuează evaluări intensive de inferenţă asupra tuturor nucleelor NPU disponibile în sistemul dvs., pentru o perioadă de timp. Testul va rula timp de un minut în mediul unui client.",
                    ["ToolName"] = "Test de stres pentru NPU"
                },

                ["Русский"] = new Dictionary<string, string>
                {
                    ["Description"] = "При нагрузочном тестировании сетевого процессора все доступные на компьютере ядра процессора в течение определенного времени выполняют операции с большим объемом логических вычислений. Тестирование будет выполняться в течение одной минуты в среде заказчика.",
                    ["DescriptionDynamic"] = "При нагрузочном тестировании сетевого процессора все доступные на компьютере ядра процессора в течение определенного времени выполняют операции с большим объемом логических вычислений. Тестирование будет выполняться %d\u00A0мин. в среде заказчика.",
                    ["Instructions"] = "При нагрузочном тестировании сетевого процессора все доступные на компьютере ядра процессора в течение определенного времени выполняют операции с большим объемом логических вычислений. Тестирование будет выполняться в течение одной минуты в среде заказчика.",
                    ["ToolName"] = "Нагрузочный тест сетевого процессора"
                },

                ["Slovenčina"] = new Dictionary<string, string>
                {
                    ["Description"] = "Záťažový test jednotky NPU vykonáva určitý čas náročné inferenčné výpočty pomocou všetkých dostupných jadier jednotky NPU v systéme. Test bude v prostredí zákazníka spustený minútu.",
                    ["DescriptionDynamic"] = "Záťažový test jednotky NPU vykonáva určitý čas náročné inferenčné výpočty pomocou všetkých dostupných jadier jednotky NPU v systéme. Test bude v prostredí zákazníka spustený %d min.",
                    ["Instructions"] = "Záťažový test jednotky NPU vykonáva určitý čas náročné inferenčné výpočty pomocou všetkých dostupných jadier jednotky NPU v systéme. Test bude v prostredí zákazníka spustený minútu.",
                    ["ToolName"] = "Záťažový test jednotky NPU"
                },

                ["Slovenščina"] = new Dictionary<string, string>
                {
                    ["Description"] = "Obremenitveni preizkus NPE določeno obdobje izvaja intenzivne računalniške operacije v vseh razpoložljivih jedrih NPE v sistemu. Preizkus se bo v okolju stranke izvajal eno minuto.",
                    ["DescriptionDynamic"] = "Obremenitveni preizkus NPE določeno obdobje izvaja intenzivne računalniške operacije v vseh razpoložljivih jedrih NPE v sistemu. Preizkus se bo v okolju stranke izvajal %d min.",
                    ["Instructions"] = "Obremenitveni preizkus NPE določeno obdobje izvaja intenzivne računalniške operacije v vseh razpoložljivih jedrih NPE v sistemu. Preizkus se bo v okolju stranke izvajal eno minuto.",
                    ["ToolName"] = "Obremenitveni preizkus NPE"
                    //Slovene
                },

                ["Srpski"] = new Dictionary<string, string>
                {
                    ["Description"] = "Test opterećenja NPU jedinice vrši intenzivna inferentna proračunavanja na svim dostupnim jezgrima NPU jedinice na sistemu tokom određenog perioda. Test će trajati jedan minut u okruženju klijenta.",
                    ["DescriptionDynamic"] = "Test opterećenja NPU jedinice vrši intenzivna inferentna proračunavanja na svim dostupnim jezgrima NPU jedinice na sistemu tokom određenog perioda. Test će trajati %d minut(a) u okruženju klijenta.",
                    ["Instructions"] = "Test opterećenja NPU jedinice vrši intenzivna inferentna proračunavanja na svim dostupnim jezgrima NPU jedinice na sistemu tokom određenog perioda. Test će trajati jedan minut u okruženju klijenta.",
                    ["ToolName"] = "Testiranje opterećenja NPU jedinice"
                    //Serbian
                },

                ["Svenska"] = new Dictionary<string, string>
                {
                    ["Description"] = "NPU-belastningstestet utför omfattande slutsatsberäkningar på alla tillgängliga NPU-kärnor i systemet under en angiven tidsperiod. Testet körs i en minut i en kundmiljö.",
                    ["DescriptionDynamic"] = "NPU-belastningstestet utför omfattande slutsatsberäkningar på alla tillgängliga NPU-kärnor i systemet under en angiven tidsperiod. Testet körs i %d minut(er) i en kundmiljö.",
                    ["Instructions"] = "NPU-belastningstestet utför omfattande slutsatsberäkningar på alla tillgängliga NPU-kärnor i systemet under en angiven tidsperiod. Testet körs i en minut i en kundmiljö.",
                    ["ToolName"] = "NPU-belastningstest"
                },

                ["ภาษาไทย"] = new Dictionary<string, string>
                {
                    ["Description"] = "การทดสอบความเสถียรของ NPU จะทำการประมวลผลโดยการใช้งานทุกคอร์ NPU ที่สามารถใช้งานได้ในระบบของคุณอย่างเต็มกำลังในช่วงเวลาหนึ่ง การทดสอบจะดำเนินการเป็นเวลาหนึ่งนาทีในสภาพแวดล้อมของลูกค้า",
                    ["DescriptionDynamic"] = "การทดสอบความเสถียรของ NPU จะทำการประมวลผลโดยการใช้งานทุกคอร์ NPU ที่สามารถใช้งานได้ในระบบของคุณอย่างเต็มกำลังในช่วงเวลาหนึ่ง การทดสอบจะดำเนินการเป็นเวลา %d นาทีในสภาพแวดล้อมของลูกค้า",
                    ["Instructions"] = "การทดสอบความเสถียรของ NPU จะทำการประมวลผลโดยการใช้งานทุกคอร์ NPU ที่สามารถใช้งานได้ในระบบของคุณอย่างเต็มกำลังในช่วงเวลาหนึ่ง การทดสอบจะดำเนินการเป็นเวลาหนึ่งนาทีในสภาพแวดล้อมของลูกค้า",
                    ["ToolName"] = "การทดสอบความเสถียรของ NPU"
                },

                ["Türkçe"] = new Dictionary<string, string>
                {
                    ["Description"] = "NPU Stres Testi, sisteminizdeki kullanılabilir tüm NPU çekirdeklerinde bir süreliğine yoğun hesaplamalar gerçekleştirir. Test müşteri ortamında bir dakika boyunca çalıştırılacaktır.",
                    ["DescriptionDynamic"] = "NPU Stres Testi, sisteminizdeki kullanılabilir tüm NPU çekirdeklerinde bir süreliğine yoğun hesaplamalar gerçekleştirir. Test, bir müşteri ortamında %d dakika süreyle çalıştırılır.",
                    ["Instructions"] = "NPU Stres Testi, sisteminizdeki kullanılabilir tüm NPU çekirdeklerinde bir süreliğine yoğun hesaplamalar gerçekleştirir. Test müşteri ortamında bir dakika boyunca çalıştırılacaktır.",
                    ["ToolName"] = "NPU Stres Testi"
                },

                ["Українська"] = new Dictionary<string, string>
                {
                    ["Description"] = "Під час стрес-тесту мережного процесора всі доступні на комп'ютері ядра процесора протягом певного часу виконують операції з великим обсягом логічних обчислень. Тестування проводиться протягом одної хвилини в середовищі замовника.",
                    ["DescriptionDynamic"] = "Під час стрес-тесту мережного процесора всі доступні на комп'ютері ядра процесора протягом певного часу виконують операції з великим обсягом логічних обчислень. Тестування проводиться протягом %d\u00A0хв. у середовищі замовника.",
                    ["Instructions"] = "Під час стрес-тесту мережного процесора всі доступні на комп'ютері ядра процесора протягом певного часу виконують операції з великим обсягом логічних обчислень. Тестування проводиться протягом одної хвилини в середовищі замовника.",
                    ["ToolName"] = "Стрес-тест мережевого процесора"
                },

                ["繁體中文"] = new Dictionary<string, string>
                {
                    ["Description"] = "「NPU 壓力測試」會在一段時間內，針對系統中的所有可用 NPU 核心執行密集型推理運算。此測試在客戶環境中將執行 1 分鐘。",
                    ["DescriptionDynamic"] = "「NPU 壓力測試」會在一段時間內，針對系統中的所有可用 NPU 核心執行密集型推理運算。此測試在客戶環境中將執行 %d 分鐘。",
                    ["Instructions"] = "「NPU 壓力測試」會在一段時間內，針對系統中的所有可用 NPU 核心執行密集型推理運算。此測試在客戶環境中將執行 1 分鐘。",
                    ["ToolName"] = "NPU 壓力測試"
                },

                ["简体中文"] = new Dictionary<string, string>
                {
                    ["Description"] = "“NPU 压力测试”针对系统中所有可用的 NPU 核心执行一段时间的密集型计算。在客户环境中，该测试将运行一分钟。",
                    ["DescriptionDynamic"] = "“NPU 压力测试”针对系统中所有可用的 NPU 核心执行一段时间的密集型计算。在客户环境中，此测试将运行 %d 分钟。",
                    ["Instructions"] = "“NPU 压力测试”针对系统中所有可用的 NPU 核心执行一段时间的密集型计算。在客户环境中，该测试将运行一分钟。",
                    ["ToolName"] = "NPU 压力测试"
                },
            };

            /// <summary>
            /// Used for Localized: the texts follow whatever Language the supplied context reports
            /// when a property is read.
            /// </summary>
            public LocalizedContent(ILocalizeContext localize)
            {
                // Only the reference is stored; later language switches on the same context take
                // effect on the next property read.
                Localize = localize;
            }
            /// <summary>
            /// Used for Invariant: fixes the context to one that always reports English.
            /// </summary>
            public LocalizedContent()
            {
                // InvariantContext is private to this class, so outside code cannot build an
                // English-pinned content other than through this constructor.
                Localize = new InvariantContext();
            }

            /// <summary>
            /// Static text for the tool description; the outer lookup throws KeyNotFoundException
            /// when Localize.Language is not one of the table's display names.
            /// </summary>
            public string Description
            {
                // Evaluated on every read; nothing is cached, so a changed language shows
                // immediately.
                get
                {
                    // Two dictionary lookups: the language block first, then the "Description"
                    // entry inside it.
                    return content[Localize.Language]["Description"];
                }
            }
            /// <summary>
            /// Template form of the description; for example the English block yields "...will run
            /// for %d minute(s)...", and the caller replaces %d, e.g. with 5.
            /// </summary>
            public string DescriptionDynamic
            {
                // Like the other getters, reads the current language on every access.
                get
                {
                    // Returns the raw template including %d; no formatting happens here.
                    return content[Localize.Language]["DescriptionDynamic"];
                }
            }
            /// <summary>
            /// User-facing instruction text for the current language.
            /// </summary>
            public string Instructions
            {
                // Same per-read lookup as the other text properties.
                get
                {
                    // Throws KeyNotFoundException if the language block is missing; the inner
                    // "Instructions" key is present in every block.
                    return content[Localize.Language]["Instructions"];
                }
            }
            /// <summary>
            /// Short tool title in the current language, e.g. "NPU Stress Test" for English.
            /// </summary>
            public string ToolName
            {
                // Read each time, so it follows the context's current language.
                get
                {
                    // The same two-step lookup as the other properties, using the "ToolName"
                    // entry.
                    return content[Localize.Language]["ToolName"];
                }
            }

            /// <summary>
            /// Minimal context that fixes the language to English and left-to-right layout, so
            /// Invariant never depends on user settings.
            /// </summary>
            private class InvariantContext : ILocalizeContext
            {
                /// <summary>
                /// English is left-to-right, so this is hard-wired to false.
                /// </summary>
                public bool IsRTL { get => false; }

                /// <summary>
                /// The setter discards the value; assigning another language to this context has no
                /// effect and the getter keeps returning "English".
                /// </summary>
                public string Language { get => "English"; set { } }

                /// <summary>
                /// Explicit interface implementation of the change event. Because the language
                /// never changes, there is never anything to raise.
                /// </summary>
                event System.ComponentModel.PropertyChangedEventHandler? ILocalizeContext.LanguageChanged
                {
                    // Subscriptions are accepted but not stored, so handlers attached here are
                    // never called.
                    add
                    {
                    }

                    // Nothing was stored on add, so removal has nothing to undo.
                    remove
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Maps a lookup key to a pair of canonical culture code and display name. Several keys
        /// share one pair: nb-NO and nn-NO both resolve to ("no", "Norsk"); zh-HK, zh-Hans-HK,
        /// zh-MO and zh-CHT resolve to the zh-TW pair; zh-SG, zh-CHS and the lowercase
        /// "chinese(simplified" key resolve to the zh-CN pair. Lookups by key use the default
        /// case-sensitive comparer. The "chinese(simplified" key is only useful as a prefix of a
        /// lower-cased, space-free English culture name in GetDefaultLanguage.
        /// </summary>
        public static readonly Dictionary<string, KeyValuePair<string, string>> SupportedLanguages = new Dictionary<string, KeyValuePair<string, string>>
        {
            ["ar"] = new KeyValuePair<string, string>("ar", "العربية"),
            ["bg"] = new KeyValuePair<string, string>("bg", "български"),
            ["cs"] = new KeyValuePair<string, string>("cs", "Čeština"),
            ["da"] = new KeyValuePair<string, string>("da", "Dansk"),
            ["de"] = new KeyValuePair<string, string>("de", "Deutsch"),
            ["el"] = new KeyValuePair<string, string>("el", "ελληνικά"),
            ["en"] = new KeyValuePair<string, string>("en", "English"),
            ["es"] = new KeyValuePair<string, string>("es", "Español"),
            ["gl-ES"] = new KeyValuePair<string, string>("gl-ES", "Castelán galego"),
            ["eu-ES"] = new KeyValuePair<string, string>("eu-ES", "Euskara gaztelania"),
            ["ca-ES"] = new KeyValuePair<string, string>("ca-ES", "Català castellà"),
            ["et"] = new KeyValuePair<string, string>("et", "esti keel"),
            ["fi"] = new KeyValuePair<string, string>("fi", "Suomi"),
            ["fr"] = new KeyValuePair<string, string>("fr", "Français"),
            ["he"] = new KeyValuePair<string, string>("he", "עברית"),
            ["hr"] = new KeyValuePair<string, string>("hr", "Hrvatski"),
            ["hu"] = new KeyValuePair<string, string>("hu", "Magyar"),
            ["id"] = new KeyValuePair<string, string>("id", "Bahasa Indo"),
            ["it"] = new KeyValuePair<string, string>("it", "Italiano"),
            ["ja"] = new KeyValuePair<string, string>("ja", "日本語"),
            ["ko"] = new KeyValuePair<string, string>("ko", "한국어"),
            ["lt"] = new KeyValuePair<string, string>("lt", "Lietuvių kalba"),
            ["lv"] = new KeyValuePair<string, string>("lv", "Latviešu valoda"),
            ["nl"] = new KeyValuePair<string, string>("nl", "Nederlands"),
            //Norwegian language codes require unique handling to return the proper the default language even when the 'specific culture' is included in the list
            ["no"] = new KeyValuePair<string, string>("no", "Norsk"), // EnglishName='Norwegian (Bokmål)', CurrentCulture.Name='no-NO', CurrentUICulture.Name='no-NO'
            ["nb-NO"] = new KeyValuePair<string, string>("no", "Norsk"), // EnglishName='Norwegian (Bokmål)', CurrentCulture.Name='nb-NO', CurrentUICulture.Name='nb-NO'
            ["nn-NO"] = new KeyValuePair<string, string>("no", "Norsk"), // EnglishName='Norwegian (Nynorsk)', CurrentCulture.Name='nn-NO', CurrentUICulture.Name='nn-NO'
            // continue to list the rest of the language codes in alphabetical order
            ["pl"] = new KeyValuePair<string, string>("pl", "Polski"),
            //Portoguese language codes require unique handling to return the proper the default language even when the 'specific culture' is included in the list
            ["pt-BR"] = new KeyValuePair<string, string>("pt-BR", "Português (Brasil)"),   // EnglishName='Portuguese (Brazil)', CurrentCulture.Name='pt-BR', CurrentUICulture.Name='pt-BR'
            ["pt-PT"] = new KeyValuePair<string, string>("pt-PT", "Português (Portugal)"), // EnglishName='Portuguese (Portugal)', CurrentCulture.Name='pt-PT', CurrentUICulture.Name='pt-PT'
            // continue to list the rest of the language codes in alphabetical order
            ["ro"] = new KeyValuePair<string, string>("ro", "Română"),
            ["ru"] = new KeyValuePair<string, string>("ru", "Русский"),
            ["sk"] = new KeyValuePair<string, string>("sk", "Slovenčina"),
            ["sl"] = new KeyValuePair<string, string>("sl", "Slovenščina"),
            ["sr"] = new KeyValuePair<string, string>("sr", "Srpski"),            // EnglishName='Serbian (Cyrillic) (Bosnia and Herzegovina)', TwoLetterISOLanguageName='sr', CurrentCulture.Name='sr-Cyrl-BA', CurrentUICulture.Name='sr-Cyrl-BA'
            ["sv"] = new KeyValuePair<string, string>("sv", "Svenska"),
            ["th"] = new KeyValuePair<string, string>("th", "ภาษาไทย"),
            ["tr"] = new KeyValuePair<string, string>("tr", "Türkçe"),
            ["uk"] = new KeyValuePair<string, string>("uk", "Українська"),
            //Chinese language codes require unique handling to return the proper the default language even when the 'specific culture' is included in the list
            ["zh-TW"] = new KeyValuePair<string, string>("zh-TW", "繁體中文"),  // EnglishName='Chinese (Traditional) (Taiwan)', CurrentCulture.Name='zh-TW', CurrentUICulture.Name='zh-TW' /  EnglishName='Chinese, Traditional (zh-TW)' TwoLetterISOLanguageName='zh' CurrentCulture.Name='zh-TW' on a Japanese Windows install
            ["zh-HK"] = new KeyValuePair<string, string>("zh-TW", "繁體中文"),  // EnglishName='Chinese (Traditional) (Hong Kong)', CurrentCulture.Name='zh-HK', CurrentUICulture.Name='zh-HK' / EnglishName='Chinese, Traditional (Hong Kong S.A.R.) (zh-HK)' TwoLetterISOLanguageName='zh' CurrentCulture.Name='zh-HK' on a Japanese Windows install
            ["zh-Hans-HK"] = new KeyValuePair<string, string>("zh-TW", "繁體中文"),  // EnglishName='Chinese (Traditional) (Hong Kong SAR, China)', CurrentCulture.Name='zh-Hans-HK', CurrentUICulture.Name='zh-Hans-HK'
            ["zh-MO"] = new KeyValuePair<string, string>("zh-TW", "繁體中文"),  // EnglishName='Chinese (Traditional) (Macao)', CurrentCulture.Name='zh-MO', CurrentUICulture.Name='zh-MO'
            ["zh-CHT"] = new KeyValuePair<string, string>("zh-TW", "繁體中文"),  // EnglishName='Chinese, Traditional (zh-CHT)' TwoLetterISOLanguageName='zh' CurrentCulture.Name='zh-CHT' on a Japanese Windows install
            ["zh-CN"] = new KeyValuePair<string, string>("zh-CN", "简体中文"),  // EnglishName='Chinese (Simplified) (PRC)', CurrentCulture.Name='zh-CN', CurrentUICulture.Name='zh-CN'
            ["chinese(simplified"] = new KeyValuePair<string, string>("zh-CN", "简体中文"), // EnglishName='Chinese (Simplified) (PRC)', CurrentCulture.Name='zh-CN', CurrentUICulture.Name='Chinese(Simplified)_China' on a Japanese Windows install
            ["zh-SG"] = new KeyValuePair<string, string>("zh-CN", "简体中文"),  // EnglishName='Chinese (Simplified) (Singapore)', CurrentCulture.Name='zh-SG', CurrentUICulture.Name='zh-SG'
            ["zh-CHS"] = new KeyValuePair<string, string>("zh-CN", "简体中文"), // EnglishName='Chinese, Simplified (zh-CHS)' TwoLetterISOLanguageName='zh' CurrentCulture.Name='zh-CHS' on a Japanese Windows install
        };

        /// <summary>
        /// Get the default language returns English if non of the supported languages match the current language
        /// Supports the language and/or culture returned by the OS
        /// 4 places the language and/or culture can be returned from:
        /// CultureInfo.CurrentCulture.TwoLetterISOLanguageName - OS language  - example "en"
        /// CultureInfo.CurrentCulture.EnglishName              - OS language  - EnglishName="German (Germany)", example "de-de"
        /// CultureInfo.CurrentCulture.Name                     - OS culture   - example "de-de"
        /// CultureInfo.CurrentUICulture.Name                   - .NET culture - example "de-de" VERIFIED - On Japanese Windows install, CurrentCulture.Name="ja-JP" and CurrentUICulture="de-DE"
        /// </summary>
        /// <returns>The Default language string</returns>
        private static string? defaultLanguage;
        /// <summary>
        /// Computes the OS default language once and caches it in the static field, so culture
        /// changes after the first call are not seen for the rest of the process. It reads three
        /// values from CultureInfo.CurrentCulture only, then hands them to the three-argument
        /// overload. For German (Germany) those values are "de", "german(germany)" and "de-DE".
        /// </summary>
        private static string GetDefaultLanguage()
        {
            // An empty or null cache triggers the computation. The overload never returns an empty
            // string, because every display name in the table is non-empty, so after one run the
            // branch is skipped.
            if (string.IsNullOrEmpty(defaultLanguage))
            {
                // returns the two letter ISO language (OS) and is used instead of ISO639-1 which is legacy
                string twoLetterCulture = CultureInfo.CurrentCulture.TwoLetterISOLanguageName;

                // get the formatted string of the engish language name of the culture
                string englishName = CultureInfo.CurrentCulture.EnglishName.ToLowerInvariant().Replace(" ", "");

                // get the 2 or 5 character culture name from OS
                string culture = CultureInfo.CurrentCulture.Name; // current culture

                // The result is a display name such as "Deutsch", not a culture code;
                // GetSupportedLanguageCultureName converts a display name back to a code.
                defaultLanguage = GetDefaultLanguage(twoLetterCulture, englishName, culture);
            }
            // Returns the cached display name on every call after the first.
            return defaultLanguage;
        }

        /// <summary>
        /// returns the default language from the culture in the OS
        /// 4 places the language and/or culture can be returned from:
        /// CultureInfo.CurrentCulture.TwoLetterISOLanguageName - OS language  - example "en"
        /// CultureInfo.CurrentCulture.EnglishName              - OS language  - EnglishName="German (Germany)", example "de-de"
        /// CultureInfo.CurrentCulture.Name                     - OS culture   - example "de-de"
        /// CultureInfo.CurrentUICulture.Name                   - .NET culture - example "de-de" VERIFIED - On Japanese Windows install, CurrentCulture.Name="ja-JP" and CurrentUICulture="de-DE"
        /// </summary>
        /// <param name="twoLetterCulture">culture from the TwoLetterISOLanguageName (OS language)</param>
        /// <param name="englishName">culture from the EnglishName (OS language)</param>
        /// <param name="culture">culture from the CurrentCulture.Name or  CurrentUICulture.Name</param>
        /// <returns>default language from the culture in the OS</returns>
        private static string GetDefaultLanguage(string twoLetterCulture, string englishName, string culture)
        {
            // Starts from the English pair, so any culture that matches nothing below resolves to
            // "English".
            KeyValuePair<string, string> Language = SupportedLanguages["en"];

            /*
            * to qualify the language identified by the list of languages by first obtaining the language provided by the CultureInfo class
            * the result should be to return the SupportedLanguages Value of the key value pair whose key is the two letter prefix of the closest entry to the culture
            * for example if the ISO provided by the culture is 'pt-BR' the application should return 'Português (Brasil)' as the default language 
            * this added complexity is only required to qualify a Value for a given Key of greater than 3 characters because the vast majority of languages
            * can be returned by the two letter ISO alone. However without the neutral and/or specific culture qualifier language identification would only work
            * for the choice of 'Português (Portugal)' so this method accommodates the neutral ISO and the specific culture ISO
            */

            foreach (var SupportedLanguage in SupportedLanguages)
            {
                // First pass: keys of three or more characters are tried as prefixes of the
                // lower-cased, space-free English culture name. Because englishName is lower-cased
                // and the other long keys contain capitals, in practice only "chinese(simplified"
                // can match. For example, "Chinese (Simplified) (PRC)" becomes
                // "chinese(simplified)(prc)" and returns 简体中文.
                if (SupportedLanguage.Key.Length >= 3 && englishName.StartsWith(SupportedLanguage.Key))
                {
                    // Returns the display name immediately, skipping the exact and two-letter
                    // checks below.
                    return SupportedLanguage.Value.Value;
                }
            }

            // else get the best matching default language if it is included in our list of map
            // if the key is only two characters, which mostly it is for the default language
            if (SupportedLanguages.ContainsKey(culture))
            {
                // the local OS language neutral culture is found in SupportedLanguages dictionary
                // and OS language specific culture is found in SupportedLanguages dictionary
                Language = SupportedLanguages[culture];
            }
            else if (SupportedLanguages.ContainsKey(twoLetterCulture))
            {
                // the ISO language returned by the OS is found in the SupportedLanguages dictionary
                Language = SupportedLanguages[twoLetterCulture];
            }
            // default value remains English ("en", "English") 

            return Language.Value;
        }

        /// <summary>
        /// Gets a culture code from the localized value defined by the language parameter
        /// </summary>
        /// <param name="language">A localized language string</param>
        /// <returns>The culture code</returns>
        private static string GetSupportedLanguageCultureName(ILocalizeContext language)
        {
            //Defaulting to English
            string culture = "en";
            //Stepping through the values in the SupportedLanguages dictionary, matching the language.Value if found will return the Key from the dictionary which is the culture.
            //In the unexpected case that the supplied language match is not found, to prevent logical issues the culture is defualted to English.
            //This might happen if the language being supplied by the language parameter is not internally represented by the tool suite. 
            //One example of when this would be the case is when the end user's language is defined in custom way that doesn't match any of the supported values.
            foreach (KeyValuePair<string, string> item in SupportedLanguages.Values)
            {
                // Case-sensitive ordinal comparison of the display name with the context's
                // Language. The first matching pair in enumeration order wins, and shared pairs
                // carry the same code, so "Norsk" gives "no" and "繁體中文" gives "zh-TW".
                if (item.Value == language.Language)
                {
                    // Takes the pair's canonical code, not the dictionary key; for a context
                    // reporting "简体中文" this is "zh-CN" even though several keys map there.
                    culture = item.Key;
                    // Stops at the first match; duplicate pairs would yield the same code anyway.
                    break;
                }
            }
            // Returns "en" when the display name is absent from the table, e.g. for an empty or
            // custom Language value.
            return culture;
        }



        /// <summary>
        /// Parsed once when the type is initialized, so every instance reports the same identifier.
        /// </summary>
        private static readonly Guid mId = Guid.Parse("DF3A1AD5-821C-4AA8-A1AF-D247896487A0");
        /// <summary>
        /// Exposes the fixed identifier to the base class; changing the literal above changes the
        /// identity every instance reports.
        /// </summary>
        public override Guid Id => mId;
    }
}
