/*
 * Adapts a processor stress tool to the tool framework. It builds the tool's command line from a
 * run duration and an optional logical processor, and it supplies localized UI text for the test.
 * Language choice flows from CultureInfo.CurrentCulture through GetDefaultLanguage, which maps the
 * culture via SupportedLanguages to a native display name and caches it in a static field.
 * LocalizedContent then uses the Localize context's Language, which is expected to be such a
 * display name, as the key into its text table, and GetLocalizedString reaches that text by
 * property name through reflection. CpuStressResultMetaData turns a cancellation flag and a tool
 * error code into Pass, Fail or Cancel, and exposes that result, offset by the ToolName value, as
 * a hex string.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using ToolFrameworkPackage;

namespace WelroLia
{
    /// <summary>
    /// This class is an Adapter to Execute the CPU Stress
    /// </summary>
    public class CpuStressTest : CpuStressTestBase
    {
        /// <summary>
        /// Cached native display name chosen from the current culture. It is null until the
        /// parameterless GetDefaultLanguage first runs, and it is then kept for the life of the
        /// process, so later changes to CurrentCulture are not picked up.
        /// </summary>
        private static string defaultLanguage;

        /// <summary>
        /// Builds the tool arguments from the duration in whole minutes. Math.Round uses banker's
        /// rounding by default, and Math.Max keeps the value at one minute or more. For example, 90
        /// seconds is 1.5 minutes and rounds to 2; 150 seconds is 2.5 and also rounds to 2; 20
        /// seconds is about 0.33, rounds to 0 and is raised to 1.
        /// </summary>
        public override string GetDefaultCommandLineArgs(TimeSpan duration, string logFile = null, string instance = null)
        {
            // A null instance and an empty instance both take this path, and the tool then gets no
            // logical processor argument.
            if (string.IsNullOrEmpty(instance))
            {
                // For a two-minute duration this yields "-subtest=ProcessorStressTest
                // -TestTime=2". The rounded double prints with no decimal part.
                return string.Format("-subtest=ProcessorStressTest -TestTime={0}", Math.Max(Math.Round(duration.TotalMinutes), 1));
            }
            // The instance is wrapped in double quotes so that a value containing spaces stays one
            // argument on the tool's command line.
            return string.Format("-subtest=ProcessorStressTest -LogicalProc=\"{0}\" -TestTime={1}", instance, Math.Max(Math.Round(duration.TotalMinutes), 1));
        }

        #region Test Properties
        /// <summary>
        /// A new Guid is built on each read, but always from the same fixed text, so the value is
        /// equal across calls and across instances.
        /// </summary>
        public override Guid Id { get { return new Guid("A427D36B-CBD7-43F7-9A97-75F45E387983"); } }

        /// <summary>
        /// Returns false. The duration still reaches the tool through the -TestTime argument built
        /// in GetDefaultCommandLineArgs.
        /// </summary>
        public override bool HandlesDuration { get { return false; } }

        /// <summary>
        /// Maps a culture key to a pair of (culture code, native display name). Keys are full
        /// culture names such as "pt-BR", two-letter codes such as "de", or a lowercase prefix of
        /// an English culture name, as with "chinese(simplified". Several keys can share one pair:
        /// "nb-NO", "nn-NO" and "no" all give ("no", "Norsk"). Each display name must also be an
        /// outer key of LocalizedContent's table, or reading its text throws.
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
            { "zh-CHS", new KeyValuePair<string, string>("zh-CN", "简体中文") },
        };

        // properties for UI
        public LocalizedContent localized { get; private set; }

        /// <summary>
        /// Creates the LocalizedContent on first read, stores it in the localized property and
        /// returns that same object afterwards. The Localize context passed at that moment is the
        /// one kept, so it must be set before the first read.
        /// </summary>
        public LocalizedContent Localized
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
        /// Finds UI text by name. It scans the public properties of LocalizedContent (Description,
        /// Instructions and ToolName) and returns the value of the first whose name matches the key
        /// case-insensitively, so "toolname" and "TOOLNAME" both give the ToolName text. A key
        /// matching no property, such as "Title", is returned unchanged. A null key throws when
        /// ToLowerInvariant is called on it.
        /// </summary>
        public override string GetLocalizedString(string key)
        {
            // Both sides are lowercased with the invariant culture, so the match does not depend
            // on the current culture's casing rules.
            foreach (System.Reflection.PropertyInfo p in Localized.GetType().GetProperties())
            {
                if (p.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
                {
                    // Reading the property indexes the text table by the current Language. An
                    // unknown language therefore throws KeyNotFoundException here; it does not
                    // fall back to returning the key.
                    return p.GetValue(Localized).ToString();
                }
            }
            // No property matched, so the caller gets its own key back as the display text.
            return key;
        }

        /// <summary>
        /// Holds the translated Description, Instructions and ToolName texts for every display name
        /// in SupportedLanguages. The language is read from the context on each property access, so
        /// a change to Localize.Language shows up without building a new object.
        /// </summary>
        public class LocalizedContent
        {
            /// <summary>
            /// Being private, this property is not among the properties that GetLocalizedString
            /// scans by reflection.
            /// </summary>
            private ILocalizeContext Localize { get; set; }

            public LocalizedContent(ILocalizeContext localize)
            {
                Localize = localize;
            }

            /// <summary>
            /// Outer keys are the native display names used as pair values in SupportedLanguages.
            /// Inner keys are Description, Instructions and ToolName, matching the property names
            /// below. Every language entry needs all three inner keys, because the properties index
            /// them directly.
            /// </summary>
            private Dictionary<string, Dictionary<string, string>> content = new Dictionary<string, Dictionary<string, string>>
            {
                {"العربية", new Dictionary<string, string>{
                                    { "Description", "يجري ’اختبار إجهاد المعالج المركزي‘ عمليات حسابية طلوبة والتي توظف جميع محاور المعالج الموجود في النظام لفترة محددة من الوقت. سيتم تنفيذ هذا الاختبار لمدة دقيقتين في بيئة العميل."},
                                    { "Instructions", "يجري ’اختبار إجهاد المعالج المركزي‘ عمليات حسابية طلوبة والتي توظف جميع محاور المعالج الموجود في النظام لفترة محددة من الوقت. سيتم تنفيذ هذا الاختبار لمدة دقيقتين في بيئة العميل."},
                                    { "ToolName", "اختبار إجهاد المعالج"}
                                    }
},
                { "български", new Dictionary<string, string>{
                                    { "Description", "Стрес тестът на процесора извършва интензивни изчисления за всички налични процесорни ядра в системата за определен период от време. Тестът ще се изпълнява две минути в клиентска среда."},
                                    { "Instructions", "Стрес тестът на процесора извършва интензивни изчисления за всички налични процесорни ядра в системата за определен период от време. Тестът ще се изпълнява две минути в клиентска среда."},
                                    { "ToolName", "Стрес тест на процесора"}
                                    }
},
                { "Čeština", new Dictionary<string, string>{
                                    { "Description", "Zátěžový test procesoru bude po určitou dobu provádět intenzivní výpočetní operace na všech dostupných jádrech procesoru systému. Test poběží dvě minuty v\u00A0uživatelském prostředí."},
                                    { "Instructions", "Zátěžový test procesoru bude po určitou dobu provádět intenzivní výpočetní operace na všech dostupných jádrech procesoru systému. Test poběží dvě minuty v\u00A0uživatelském prostředí."},
                                    { "ToolName", "Zátěžový test procesoru"}
                                    }
},
                {"Dansk", new Dictionary<string, string>{
                                    { "Description", "CPU-stresstesten udfører intensive beregninger på alle tilgængelige processorkerner i dit system i et stykke tid. Testen kører i to minutter i et kundemiljø."},
                                    { "Instructions", "CPU-stresstesten udfører intensive beregninger på alle tilgængelige processorkerner i dit system i et stykke tid. Testen kører i to minutter i et kundemiljø."},
                                    { "ToolName", "Test af CPU-stress"}
                                    }
},
                { "Deutsch", new Dictionary<string, string>{
                                    { "Description", "Der CPU-Stresstest führt für einen bestimmten Zeitraum umfangreiche Berechnungen mit allen verfügbaren Prozessorkernen in Ihrem System aus. Der Test läuft zwei Minuten in einer Kundenumgebung."},
                                    { "Instructions", "Der CPU-Stresstest führt für einen bestimmten Zeitraum umfangreiche Berechnungen mit allen verfügbaren Prozessorkernen in Ihrem System aus. Der Test läuft zwei Minuten in einer Kundenumgebung."},
                                    { "ToolName", "CPU-Stresstest"}
                                    }
},
                {"ελληνικά", new Dictionary<string, string>{
                                    { "Description", "Ο έλεγχος καταπόνησης επεξεργαστή εκτελεί εντατικούς υπολογισμούς σε όλους τους διαθέσιμους πυρήνες του επεξεργαστή στο σύστημά σας για ένα συγκεκριμένο χρονικό διάστημα. Ο έλεγχος αυτός εκτελείται για δύο λεπτά στο περιβάλλον του πελάτη."},
                                    { "Instructions", "Ο έλεγχος καταπόνησης επεξεργαστή εκτελεί εντατικούς υπολογισμούς σε όλους τους διαθέσιμους πυρήνες του επεξεργαστή στο σύστημά σας για ένα συγκεκριμένο χρονικό διάστημα. Ο έλεγχος αυτός εκτελείται για δύο λεπτά στο περιβάλλον του πελάτη."},
                                    { "ToolName", "Έλεγχος καταπόνησης επεξεργαστή"}
                                    }
},
                {"English", new Dictionary<string, string>{
                                    { "Description", "The CPU Stress Test performs intensive computations on all available processor cores in your system for a period of time. The test will run for two minutes in a customer environment."},
                                    { "Instructions", "The CPU Stress Test performs intensive computations on all available processor cores in your system for a period of time. The test will run for two minutes in a customer environment."},
                                    { "ToolName", "CPU Stress Test"}
                                    }
},
                { "Español", new Dictionary<string, string>{
                                    { "Description", "La Prueba de esfuerzo de la CPU realiza cálculos intensivos en todos los núcleos disponibles del procesador de su sistema durante un periodo determinado. La prueba se ejecutará durante dos minutos en un entorno de cliente."},
                                    { "Instructions", "La Prueba de esfuerzo de la CPU realiza cálculos intensivos en todos los núcleos disponibles del procesador de su sistema durante un periodo determinado. La prueba se ejecutará durante dos minutos en un entorno de cliente."},
                                    { "ToolName", "Prueba de esfuerzo de la CPU"}
                                    }
},
                { "esti keel", new Dictionary<string, string>{
                                    { "Description", "Protsessori koormustest sooritab kõigil protsessori tuumadel teatud aja jooksul keerulisi arvutusi. Kliendikeskkonnas kestab test kaks minutit."},
                                    { "Instructions", "Protsessori koormustest sooritab kõigil protsessori tuumadel teatud aja jooksul keerulisi arvutusi. Kliendikeskkonnas kestab test kaks minutit."},
                                    { "ToolName", "Protsessori koormustest"}
                                    }
},
                { "Suomi", new Dictionary<string, string>{
                                    { "Description", "Keskusyksikön stressitesti suorittaa intensiivisiä laskutoimituksia kaikilla järjestelmän käytettävissä olevilla suoritinytimillä tietyn aikaa. Testiä ajetaan kahden minuutin ajan asiakasympäristössä."},
                                    { "Instructions", "Keskusyksikön stressitesti suorittaa intensiivisiä laskutoimituksia kaikilla järjestelmän käytettävissä olevilla suoritinytimillä tietyn aikaa. Testiä ajetaan kahden minuutin ajan asiakasympäristössä."},
                                    { "ToolName", "Keskusyksikön stressitesti"}
                                    }
},
                { "Français", new Dictionary<string, string>{
                                    { "Description", "Le test de résistance de la CPU effectue des calculs intensifs sur les cœurs de processeur disponibles dans votre système pendant un intervalle de temps. Le test est exécuté pendant deux minutes dans un environnement client."},
                                    { "Instructions", "Le test de résistance de la CPU effectue des calculs intensifs sur les cœurs de processeur disponibles dans votre système pendant un intervalle de temps. Le test est exécuté pendant deux minutes dans un environnement client."},
                                    { "ToolName", "Test de résistance de la CPU"}
                                    }
},
                {"עברית", new Dictionary<string, string>{
                                    { "Description", "בדיקת מאמץ ה-CPU מבצעת חישובים נרחבים בכל ליבות המעבד הזמינות במערכת למשך פרק זמן. הבדיקה תפעל למשך שתי דקות בסביבת לקוח."},
                                    { "Instructions", "בדיקת מאמץ ה-CPU מבצעת חישובים נרחבים בכל ליבות המעבד הזמינות במערכת למשך פרק זמן. הבדיקה תפעל למשך שתי דקות בסביבת לקוח."},
                                    { "ToolName", "בדיקת מאמץ CPU"}
                                    }
},
                { "Hrvatski", new Dictionary<string, string>{
                                    { "Description", "Testiranjem opterećenosti procesora izvode se zahtjevni izračuni na svim dostupnim procesorskim jezgrama sustava tijekom određenog vremena. Testiranje će se izvoditi dvije minute u korisničkom okruženju."},
                                    { "Instructions", "Testiranjem opterećenosti procesora izvode se zahtjevni izračuni na svim dostupnim procesorskim jezgrama sustava tijekom određenog vremena. Testiranje će se izvoditi dvije minute u korisničkom okruženju."},
                                    { "ToolName", "Testiranje opterećenosti procesora"}
                                    }
},
                { "Magyar", new Dictionary<string, string>{
                                    { "Description", "A CPU-stresszteszt egy ideig intenzív számításokat végez a rendszer összes elérhető processzormagján A teszt ügyfélkörnyezetben két percig fut."},
                                    { "Instructions", "A CPU-stresszteszt egy ideig intenzív számításokat végez a rendszer összes elérhető processzormagján A teszt ügyfélkörnyezetben két percig fut."},
                                    { "ToolName", "CPU-stresszteszt"}
                                    }
},
                { "Italiano", new Dictionary<string, string>{
                                    { "Description", "Lo Stress test della CPU esegue calcoli intensivi su tutti i core di processore disponibili nel sistema per un determinato periodo di tempo. Il test viene eseguito per due minuti nell'ambiente del cliente."},
                                    { "Instructions", "Lo Stress test della CPU esegue calcoli intensivi su tutti i core di processore disponibili nel sistema per un determinato periodo di tempo. Il test viene eseguito per due minuti nell'ambiente del cliente."},
                                    { "ToolName", "Stress test della CPU"}
                                    }
},
                { "日本語", new Dictionary<string, string>{
                                    { "Description", "CPUストレス テストでは、システム上の使用可能なすべてのプロセッサ コアで集中的に計算を実行します。このテストは、お客様の環境で2分間実行されます。"},
                                    { "Instructions", "CPUストレス テストでは、システム上の使用可能なすべてのプロセッサ コアで集中的に計算を実行します。このテストは、お客様の環境で2分間実行されます。"},
                                    { "ToolName", "CPUストレス テスト"}
                                    }
},
                { "한국어", new Dictionary<string, string>{
                                    { "Description", "CPU 스트레스 테스트에서는 일정 기간 동안 시스템에서 사용 가능한 모든 프로세서 코어에 대한 집중적인 계산을 수행합니다. 고객 환경에서 2분 동안 테스트가 실행됩니다."},
                                    { "Instructions", "CPU 스트레스 테스트에서는 일정 기간 동안 시스템에서 사용 가능한 모든 프로세서 코어에 대한 집중적인 계산을 수행합니다. 고객 환경에서 2분 동안 테스트가 실행됩니다."},
                                    { "ToolName", "CPU 스트레스 테스트"}
                                    }
},
                {"Lietuvių kalba", new Dictionary<string, string>{
                                    { "Description", "CPU apkrovimo patikros metu tam tikrą laiką atliekami didelės apimties visų galimų procesoriaus branduolių skaičiavimai. Tikrinimas vykdomas dvi minutes kliento aplinkoje."},
                                    { "Instructions", "CPU apkrovimo patikros metu tam tikrą laiką atliekami didelės apimties visų galimų procesoriaus branduolių skaičiavimai. Tikrinimas vykdomas dvi minutes kliento aplinkoje."},
                                    { "ToolName", "CPU apkrovimo patikra"}
                                    }
},
                {"Latviešu valoda", new Dictionary<string, string>{
                                    { "Description", "CPU stresa testā noteiktu laika periodu tiek veikti intensīvi aprēķini saistībā ar visiem sistēmā pieejamajiem procesoru kodoliem. Šis tests notiks divu minūšu laikā klienta vidē."},
                                    { "Instructions", "CPU stresa testā noteiktu laika periodu tiek veikti intensīvi aprēķini saistībā ar visiem sistēmā pieejamajiem procesoru kodoliem. Šis tests notiks divu minūšu laikā klienta vidē."},
                                    { "ToolName", "CPU stresa tests"}
                                    }
},
                {"Nederlands", new Dictionary<string, string>{
                                    { "Description", "De CPU-stresstest voert een bepaalde periode uitgebreide berekeningen op alle beschikbare processorkernen in uw systeem uit. De test wordt twee minuten lang in een klantenomgeving uitgevoerd."},
                                    { "Instructions", "De CPU-stresstest voert een bepaalde periode uitgebreide berekeningen op alle beschikbare processorkernen in uw systeem uit. De test wordt twee minuten lang in een klantenomgeving uitgevoerd."},
                                    { "ToolName", "CPU-stresstest"}
                                    }
},
                { "Norsk", new Dictionary<string, string>{
                                    { "Description", "Stresstesten for prosessoren bruker alle tilgjengelige prosessorkjerner i datamaskinen din og utfører intense utregninger i et gitt tidsrom. Testen vil kjøre i to minutter i et kundemiljø."},
                                    { "Instructions", "Stresstesten for prosessoren bruker alle tilgjengelige prosessorkjerner i datamaskinen din og utfører intense utregninger i et gitt tidsrom. Testen vil kjøre i to minutter i et kundemiljø."},
                                    { "ToolName", "Stresstest for prosessor"}
                                    }
},
                {"Polski", new Dictionary<string, string>{
                                    { "Description", "Test obciążeniowy procesora CPU przeprowadza intensywne obliczenia na wszystkich dostępnych w systemie rdzeniach procesora przez pewien okres. Test będzie działać przez dwie minuty w środowisku klienta."},
                                    { "Instructions", "Test obciążeniowy procesora CPU przeprowadza intensywne obliczenia na wszystkich dostępnych w systemie rdzeniach procesora przez pewien okres. Test będzie działać przez dwie minuty w środowisku klienta."},
                                    { "ToolName", "Test obciążeniowy procesora CPU"}
                                    }
},
                { "Português (Brasil)", new Dictionary<string, string>{
                                    { "Description", "O teste de estresse da CPU realiza verificações intensas em todos os núcleos do processador disponíveis em seu sistema durante um período de tempo. O teste é realizado por dois minutos no ambiente do cliente."},
                                    { "Instructions", "O teste de estresse da CPU realiza verificações intensas em todos os núcleos do processador disponíveis em seu sistema durante um período de tempo. O teste é realizado por dois minutos no ambiente do cliente."},
                                    { "ToolName", "Teste de estresse da CPU"}
                                    }
},
                {"Português (Portugal)", new Dictionary<string, string>{
                                    { "Description", "O Teste de Esforço do CPU efetua computações intensivas em todos os núcleos de processador disponíveis no seu sistema durante um período de tempo. O teste executará durante dois minutos num ambiente de cliente."},
                                    { "Instructions", "O Teste de Esforço do CPU efetua computações intensivas em todos os núcleos de processador disponíveis no seu sistema durante um período de tempo. O teste executará durante dois minutos num ambiente de cliente."},
                                    { "ToolName", "Teste de Esforço do CPU"}
                                    }
},
                { "Română", new Dictionary<string, string>{
                                    { "Description", "Testul de stres CPU efectuează evaluări intense asupra tuturor nucleelor procesoarelor din sistem, pentru o perioadă de timp. Testul se va executa timp de două minute în mediul unui client."},
                                    { "Instructions", "Testul de stres CPU efectuează evaluări intense asupra tuturor nucleelor procesoarelor din sistem, pentru o perioadă de timp. Testul se va executa timp de două minute în mediul unui client."},
                                    { "ToolName", "Test de stres CPU"}
                                    }
},
                {"Русский язык", new Dictionary<string, string>{
                                    { "Description", "Во время стресс-теста ЦПУ все доступные в системе ядра процессора в течении определенного периода времени выполняют операции с большим объемом вычислений. Тестирование проводится в течение двух минут в среде заказчика."},
                                    { "Instructions", "Во время стресс-теста ЦПУ все доступные в системе ядра процессора в течении определенного периода времени выполняют операции с большим объемом вычислений. Тестирование проводится в течение двух минут в среде заказчика."},
                                    { "ToolName", "Стресс-тест ЦПУ"}
                                    }
},
                { "Slovenčina", new Dictionary<string, string>{
                                    { "Description", "Záťažový test procesora vykonáva určitý čas náročné výpočty pomocou všetkých dostupných jadier procesora v systéme. Test bude v prostredí zákazníka spustený dve minúty."},
                                    { "Instructions", "Záťažový test procesora vykonáva určitý čas náročné výpočty pomocou všetkých dostupných jadier procesora v systéme. Test bude v prostredí zákazníka spustený dve minúty."},
                                    { "ToolName", "Záťažový test procesora"}
                                    }
},
                {"Slovenščina", new Dictionary<string, string>{
                                    { "Description", "Obremenitveni preizkus CPE-ja določeno obdobje izvaja intenzivne računalniške operacije na vseh razpoložljivih procesorskih jedrih v sistemu. Preizkus se bo v okolju stranke izvajal dve minuti."},
                                    { "Instructions", "Obremenitveni preizkus CPE-ja določeno obdobje izvaja intenzivne računalniške operacije na vseh razpoložljivih procesorskih jedrih v sistemu. Preizkus se bo v okolju stranke izvajal dve minuti."},
                                    { "ToolName", "Obremenitveni preizkus CPE-ja"}
                                    }
},
                {"српски", new Dictionary<string, string>{
                                    { "Description", "Test opterećenja procesora vrši intenzivna proračunavanja na svim dostupnim procesorskim jezgrima na sistemu tokom određenog perioda. Test će trajati dva minuta u okruženju klijenta."},
                                    { "Instructions", "Test opterećenja procesora vrši intenzivna proračunavanja na svim dostupnim procesorskim jezgrima na sistemu tokom određenog perioda. Test će trajati dva minuta u okruženju klijenta."},
                                    { "ToolName", "Testiranje opterećenja procesora"}
                                    }
},
                {"Svenska", new Dictionary<string, string>{
                                    { "Description", "Vid CPU-belastningstestet körs omfattande beräkningar på alla tillgängliga processorkärnor i systemet under en angiven tidsperiod. Testet körs i två minuter i en kundmiljö."},
                                    { "Instructions", "Vid CPU-belastningstestet körs omfattande beräkningar på alla tillgängliga processorkärnor i systemet under en angiven tidsperiod. Testet körs i två minuter i en kundmiljö."},
                                    { "ToolName", "CPU-belastningstest"}
                                    }
},
                {"ภาษาไทย", new Dictionary<string, string>{
                                    { "Description", "การทดสอบประสิทธิภาพหน่วยประมวลผล จะทำการประมวลผลอย่างละเอียดบนทุกโปรเซสเซอร์คอร์ที่สามารถใช้งานได้ในระบบของคุณในช่วงเวลาหนึ่ง การทดสอบจะดำเนินการเป็นเวลาสองนาทีในสภาพแวดล้อมของลูกค้า"},
                                    { "Instructions", "การทดสอบประสิทธิภาพหน่วยประมวลผล จะทำการประมวลผลอย่างละเอียดบนทุกโปรเซสเซอร์คอร์ที่สามารถใช้งานได้ในระบบของคุณในช่วงเวลาหนึ่ง การทดสอบจะดำเนินการเป็นเวลาสองนาทีในสภาพแวดล้อมของลูกค้า"},
                                    { "ToolName", "การทดสอบประสิทธิภาพหน่วยประมวลผล"}
                                    }
},
                {"Türkçe", new Dictionary<string, string>{
                                    { "Description", "CPU Stres Testinde sisteminizdeki kullanılabilir işlemci çekirdeklerinde bir süreliğine yoğun hesaplamalar gerçekleştirir. Test, bir müşteri ortamında iki dakika sürecektir."},
                                    { "Instructions", "CPU Stres Testinde sisteminizdeki kullanılabilir işlemci çekirdeklerinde bir süreliğine yoğun hesaplamalar gerçekleştirir. Test, bir müşteri ortamında iki dakika sürecektir."},
                                    { "ToolName", "CPU Stres Testi"}
                                    }
},
                {"Українська", new Dictionary<string, string>{
                                    { "Description", "Під час стрес-тесту ЦП усі доступні в системі ядра процесора протягом певного періоду часу виконують операції значної обчислювальної складності. Тестування проводиться протягом двох хвилин у середовищі замовника."},
                                    { "Instructions", "Під час стрес-тесту ЦП усі доступні в системі ядра процесора протягом певного періоду часу виконують операції значної обчислювальної складності. Тестування проводиться протягом двох хвилин у середовищі замовника."},
                                    { "ToolName", "Стрес-тест ЦП"}
                                    }
},
                {"繁體中文", new Dictionary<string, string>{
                                    { "Description", "「CPU 壓力測試」會在一段時間內，針對系統中的所有可用處理器核心執行密集型運算。 此測試在客戶環境中將執行兩分鐘。"},
                                    { "Instructions", "「CPU 壓力測試」會在一段時間內，針對系統中的所有可用處理器核心執行密集型運算。 此測試在客戶環境中將執行兩分鐘。"},
                                    { "ToolName", "CPU 壓力測試"}
                                    }
},
                {"简体中文", new Dictionary<string, string>{
                                    { "Description", "“CPU 压力测试”针对系统中所有可用的处理器核心执行一段时间的密集型计算。 在客户环境中，该测试将运行两分钟。"},
                                    { "Instructions", "“CPU 压力测试”针对系统中所有可用的处理器核心执行一段时间的密集型计算。 在客户环境中，该测试将运行两分钟。"},
                                    { "ToolName", "CPU 压力测试"}
                                    }
},
            };

            /// <summary>
            /// Each property does two dictionary lookups with no fallback. Localize must not be
            /// null, and Localize.Language must be an outer key spelled exactly, for example
            /// "Deutsch" and not "de", or KeyNotFoundException is thrown.
            /// </summary>
            public string Description { get { return content[Localize.Language]["Description"]; } }
            public string Instructions { get { return content[Localize.Language]["Instructions"]; } }
            public string ToolName { get { return content[Localize.Language]["ToolName"]; } }
        }

        /// <summary>
        /// Chooses a native display name in order. First, the lowercased, space-free English
        /// culture name is matched by prefix against keys of three or more characters. Then the
        /// full culture name is matched exactly, then the two-letter code, and English is the last
        /// fallback. For example, "de-AT" has no exact key, so the two-letter "de" gives "Deutsch";
        /// "nb-NO" matches directly and gives "Norsk"; "fa-IR" has no entry and gives "English".
        /// </summary>
        private static string GetDefaultLanguage(string twoLetterCulture, string englishName, string culture)
        {
            // This local variable shadows the static cache of the same name. It holds a (code,
            // display name) pair and starts at English, so the method returns a name even when
            // nothing matches.
            var defaultLanguage = new KeyValuePair<string, string>("en", SupportedLanguages["en"].Value);
            // The first key whose prefix fits returns at once, skipping the exact-name and
            // two-letter checks.
            foreach (var item in SupportedLanguages)
            {
                // The length check stops two-letter codes from matching the start of an unrelated
                // name, such as "ar" at the start of "armenian(armenia)". StartsWith here is
                // case-sensitive against a lowercased name, so a key containing capitals cannot
                // match. "chinese(simplified" matches a name like "chinese(simplified,china)".
                if ((item.Key.Length >= 3) && englishName.StartsWith(item.Key))
                {
                    return item.Value.Value;
                }
            }
            // The full culture name is tried before the two-letter code. This lets regional
            // entries with no two-letter key, such as "pt-BR", "pt-PT" or "zh-HK", be found. The
            // dictionary's default comparer is case-sensitive, so "pt-br" would not match.
            if (SupportedLanguages.ContainsKey(culture))
            {
                defaultLanguage = SupportedLanguages[culture];
            }
            else if (SupportedLanguages.ContainsKey(twoLetterCulture))
            {
                // Reached only when the full name is absent. For example, "fr-CA" falls back to
                // "fr" and gives "Français".
                defaultLanguage = SupportedLanguages[twoLetterCulture];
            }
            // Returns only the display name and drops the culture code in the pair.
            // GetSupportedLanguageCultureName can map the name back to a code.
            return defaultLanguage.Value;
        }

        /// <summary>
        /// Computes the display name from CurrentCulture on first use and caches it in the static
        /// field. An empty cache is treated like null, so it would be recomputed.
        /// </summary>
        private static string GetDefaultLanguage()
        {
            if (string.IsNullOrEmpty(defaultLanguage))
            {
                // The two-letter ISO code, such as "de" for "de-AT", is the last fallback before
                // English.
                var twoLetterCulture = CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
                // Lowercased with spaces removed so that prefix keys compare against a compact
                // form. An English name such as "Chinese (Simplified, China)" becomes
                // "chinese(simplified,china)".
                var englishName = CultureInfo.CurrentCulture.EnglishName.ToLowerInvariant().Replace(" ", "");
                // The full culture name, such as "nb-NO", is checked before the two-letter code.
                var culture = CultureInfo.CurrentCulture.Name;
                // This call assigns the static field, not the local variable of the same name
                // inside the overload.
                defaultLanguage = GetDefaultLanguage(twoLetterCulture, englishName, culture);
            }
            return defaultLanguage;
        }

        /// <summary>
        /// Reverse lookup from a display name to its culture code. It returns the code of the first
        /// pair whose display name equals language.Language, or "en" when none does. Each repeated
        /// display name always carries the same code: every "Norsk" pair has "no", every "繁體中文"
        /// pair has "zh-TW", and every "简体中文" pair has "zh-CN". So the result does not depend on
        /// which entry is found first.
        /// </summary>
        private static string GetSupportedLanguageCultureName(ILocalizeContext language)
        {
            var cultureName = "en";
            foreach (var item in SupportedLanguages.Values)
            {
                // String equality here is ordinal and case-sensitive, so "norsk" would not match
                // "Norsk" and the method would return "en".
                if (item.Value == language.Language)
                {
                    cultureName = item.Key;
                    break;
                }
            }
            return cultureName;
        }
        #endregion
    }

    /// <summary>
    /// This class is the Test Metadata for the CPU Stress Test
    /// It contains Cement logic to handle the Cement PASS, FAIL, and CANCELLED
    /// </summary>
    public class CpuStressResultMetaData : ResultMetaData
    {
        /// <summary>
        /// Raw output of the tool run. ToString returns it as is, so it is null until assigned.
        /// </summary>
        public string ProcessToolOutput;

        /// <summary>
        /// The integer value of this enum is added to the result code in CeementResult.
        /// </summary>
        public enum ToolName : int
        {
            /// <summary>
            /// This value is the offset added in CeementResult, so changing it changes every code
            /// that property reports.
            /// </summary>
            Processor = 224,
        }

        #region Properties
        /// <summary>
        /// Defaults to Processor, the only named member, so the offset is 224 unless another value
        /// is cast in.
        /// </summary>
        public ToolName TestName { get; set; } = ToolName.Processor;


        /// <summary>
        /// Sole input to IsCancelled, and through it to ForceCancelToPass and Result.
        /// </summary>
        public bool FrameworkCancelledTest { get; set; }
        /// <summary>
        /// Mirrors FrameworkCancelledTest. The setter discards its value, so assigning IsCancelled
        /// has no effect, and cancellation must be recorded through FrameworkCancelledTest.
        /// </summary>
        public override bool IsCancelled
        {
            get
            {
                if (FrameworkCancelledTest)
                    return true;

                return false;
            }
            set
            {
            }
        }

        /// <summary>
        /// Inverse of IsCancelled: false for a cancelled run, true otherwise.
        /// </summary>
        public override bool ForceCancelToPass
        {
            get
            {
                if (IsCancelled)
                {
                    return false;
                }
                return true;
            }
        }
        #endregion

        /// <summary>
        /// Returns the tool's raw output, not a summary of the result, and may return null.
        /// </summary>
        public override string ToString()
        {
            return ProcessToolOutput;
        }
        #region Cement functions
        /// <summary>
        /// Cancellation is checked before the error code, so a cancelled run reports Cancel even
        /// when ToolError is 0. With the ToolError in this class, which returns 0, a run that is
        /// not cancelled yields Pass. Fail needs a ToolError that returns nonzero, such as an
        /// override in a derived class.
        /// </summary>
        protected virtual ETestResult Result
        {
            get
            {
                if (IsCancelled) //test was cancelled
                {
                    return ETestResult.Cancel;
                }

                if (ToolError == 0) //test pass
                {
                    return ETestResult.Pass;
                }

                return ETestResult.Fail; //test fail
            }
        }

        /// <summary>
        /// Tags the property with the Ceement attribute, passing its name argument as given. The
        /// tagged value is the hex string built below.
        /// </summary>
        [Ceement("d14")]
        protected string CeementResult
        {
            // Adds the integer value of the result enum to the TestName value and formats the sum
            // as lowercase hexadecimal. A result whose enum value is 1 would give 1 + 224 = 225,
            // written "e1"; a value of 0 would give "e0".
            get { return (Convert.ToInt32(Result) + Convert.ToInt32(TestName)).ToString("x"); }
        }

        /// <summary>
        /// Returns 0 for every run, so in this class Result depends only on cancellation. A derived
        /// class can override it to report a tool failure.
        /// </summary>
        public override int ToolError
        {
            get
            {
                return 0;
            }
        }
        #endregion
    }
}
