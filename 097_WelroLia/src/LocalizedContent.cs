/*
 * Holds the fast CPU stress test's four user-facing texts in every supported language and returns
 * the one for the language a context currently reports. Each property reads
 * ILocalizeContext.Language when it is called, uses that name as the outer key into the content
 * table, and then picks the text by a fixed inner key. The outer class builds one instance over
 * its live localization context and one over the nested InvariantContext, whose Language is fixed
 * to "English". Callers thus get a translated view and an English-only view of the same table
 * without keeping two copies of the lookup logic.
 */
using System.Collections.Generic;
using ToolFrameworkPackage;

namespace WelroLia
{
    public partial class CPUStressComponentTestFast
    {
        /// <summary>
        /// Its only state is the context and the table. Localize has no public setter, so an
        /// instance's language can change only through the context object it was given.
        /// </summary>
        public class LocalizedContent
        {
            /// <summary>
            /// Read on every property access rather than copied at construction. When the context's
            /// Language changes, the next read of Description or ToolName returns the new language
            /// without rebuilding this object. Only the two constructors set it.
            /// </summary>
            private ILocalizeContext Localize { get; set; }

            private readonly Dictionary<string, Dictionary<string, string>> content = new()
            {
                ["English"] = new()
                {
                    ["Description"] =  "The Fast CPU Stress Test performs intensive computations on all available processor cores in your system for a period of time. The test will run for one minute in a customer environment.",
                    ["DescriptionDynamic"] = "The Fast CPU Stress Test performs intensive computations on all available processor cores in your system for a period of time. The test will run for %d minute(s) in a customer environment.",
                    ["Instructions"] =  "The Fast CPU Stress Test performs intensive computations on all available processor cores in your system for a period of time. The test will run for one minute in a customer environment.",
                    ["ToolName"] =  "Fast CPU Stress Test",
                },
                ["العربية"] = new()
                {
                    ["Description"] =  "يجري \"الاختبار السريع لإجهاد وحدة المعالجة المركزية\" عمليات حسابية مكثفة تستخدم جميع محاور المعالج الموجود في النظام لفترة محددة من الوقت. سيتم تنفيذ هذا الاختبار لمدة دقيقة واحدة في بيئة العميل.",
                    ["DescriptionDynamic"] =  "يجري \"الاختبار السريع لإجهاد وحدة المعالجة المركزية\" عمليات حسابية مكثفة تستخدم جميع محاور المعالج الموجود في النظام لفترة محددة من الوقت. سيتم تنفيذ هذا الاختبار لمدة %d من الدقائق في بيئة عميل.",
                    ["Instructions"] =  "يجري \"الاختبار السريع لإجهاد وحدة المعالجة المركزية\" عمليات حسابية مكثفة تستخدم جميع محاور المعالج الموجود في النظام لفترة محددة من الوقت. سيتم تنفيذ هذا الاختبار لمدة دقيقة واحدة في بيئة العميل.",
                    ["ToolName"] =  "اختبار سريع لإجهاد وحدة المعالجة المركزية",
                },
                ["български"] = new()
                {
                    ["Description"] =  "Бързият стрес тест на процесора извършва интензивни изчисления за всички налични процесорни ядра в системата за определен период от време. Тестът ще се изпълнява една минута в клиентска среда.",
                    ["DescriptionDynamic"] =  "Бързият стрес тест на процесора извършва интензивни изчисления за всички налични процесорни ядра в системата за определен период от време. Тестът ще се изпълнява %d минута(и) в клиентска среда.",
                    ["Instructions"] =  "Бързият стрес тест на процесора извършва интензивни изчисления за всички налични процесорни ядра в системата за определен период от време. Тестът ще се изпълнява една минута в клиентска среда.",
                    ["ToolName"] =  "Бърз стрес тест на процесора",
                },
                ["Čeština"] = new()
                {
                    ["Description"] =  "Rychlý zátěžový test procesoru bude po určitou dobu provádět intenzivní výpočetní operace na všech dostupných jádrech procesoru systému. Test poběží jednu minutu v\u00A0uživatelském prostředí.",
                    ["DescriptionDynamic"] =  "Rychlý zátěžový test procesoru bude po určitou dobu provádět intenzivní výpočetní operace na všech dostupných jádrech procesoru systému. Test poběží %d minut v\u00A0uživatelském prostředí.",
                    ["Instructions"] =  "Rychlý zátěžový test procesoru bude po určitou dobu provádět intenzivní výpočetní operace na všech dostupných jádrech procesoru systému. Test poběží jednu minutu v\u00A0uživatelském prostředí.",
                    ["ToolName"] =  "Rychlý zátěžový test procesoru",
                },
                ["Dansk"] = new()
                {
                    ["Description"] =  "Den hurtige CPU-belastningstest udfører intensive beregninger på alle tilgængelige processorkerner i dit system i et stykke tid. Testen kører i ét minut i et kundemiljø.",
                    ["DescriptionDynamic"] =  "Den hurtige CPU-belastningstest udfører intensive beregninger på alle tilgængelige processorkerner i dit system i et stykke tid. Testen kører i %d\u00A0minut(ter) i et kundemiljø.",
                    ["Instructions"] =  "Den hurtige CPU-belastningstest udfører intensive beregninger på alle tilgængelige processorkerner i dit system i et stykke tid. Testen kører i ét minut i et kundemiljø.",
                    ["ToolName"] =  "Hurtig test af CPU-belastning",
                },
                ["Deutsch"] = new()
                {
                    ["Description"] =  "Der schnelle CPU-Stresstest führt für einen bestimmten Zeitraum umfangreiche Berechnungen mit allen verfügbaren Prozessorkernen in Ihrem System aus. Der Test läuft eine Minute in einer Kundenumgebung.",
                    ["DescriptionDynamic"] =  "Der schnelle CPU-Stresstest führt für einen bestimmten Zeitraum umfangreiche Berechnungen mit allen verfügbaren Prozessorkernen in Ihrem System aus. Der Test läuft %d Minute(n) in einer Kundenumgebung.",
                    ["Instructions"] =  "Der schnelle CPU-Stresstest führt für einen bestimmten Zeitraum umfangreiche Berechnungen mit allen verfügbaren Prozessorkernen in Ihrem System aus. Der Test läuft eine Minute in einer Kundenumgebung.",
                    ["ToolName"] =  "Schneller CPU-Stresstest",
                },
                ["ελληνικά"] = new()
                {
                    ["Description"] =  "Η Γρήγορη δοκιμή καταπόνησης επεξεργαστή εκτελεί εντατικούς υπολογισμούς σε όλους τους διαθέσιμους πυρήνες του επεξεργαστή στο σύστημά σας για ένα συγκεκριμένο χρονικό διάστημα. Αυτή η δοκιμή θα εκτελείται για ένα λεπτό στο περιβάλλον του πελάτη.",
                    ["DescriptionDynamic"] =  "Η Γρήγορη δοκιμή καταπόνησης επεξεργαστή εκτελεί εντατικούς υπολογισμούς σε όλους τους διαθέσιμους πυρήνες του επεξεργαστή στο σύστημά σας για ένα συγκεκριμένο χρονικό διάστημα. Αυτή η δοκιμή θα εκτελείται για %d λεπτό/λεπτά στο περιβάλλον του πελάτη.",
                    ["Instructions"] =  "Η Γρήγορη δοκιμή καταπόνησης επεξεργαστή εκτελεί εντατικούς υπολογισμούς σε όλους τους διαθέσιμους πυρήνες του επεξεργαστή στο σύστημά σας για ένα συγκεκριμένο χρονικό διάστημα. Αυτή η δοκιμή θα εκτελείται για ένα λεπτό στο περιβάλλον του πελάτη.",
                    ["ToolName"] =  "Γρήγορη δοκιμή καταπόνησης επεξεργαστή",
                },
                ["Español"] = new()
                {
                    ["Description"] =  "La Prueba de esfuerzo rápida de la CPU realiza cálculos intensivos en todos los núcleos disponibles del procesador de su sistema durante un periodo determinado. La prueba se ejecutará durante un minuto en un entorno del cliente.",
                    ["DescriptionDynamic"] =  "La Prueba de esfuerzo rápida de la CPU realiza cálculos intensivos en todos los núcleos disponibles del procesador de su sistema durante un periodo determinado. La prueba se ejecutará durante %d minuto(s) en un entorno del cliente.",
                    ["Instructions"] =  "La Prueba de esfuerzo rápida de la CPU realiza cálculos intensivos en todos los núcleos disponibles del procesador de su sistema durante un periodo determinado. La prueba se ejecutará durante un minuto en un entorno del cliente.",
                    ["ToolName"] =  "Prueba de esfuerzo rápida de la CPU",
                },
                ["Castelán galego"] = new()
                {
                    ["Description"] =  "La Prueba de esfuerzo rápida de la CPU realiza cálculos intensivos en todos los núcleos disponibles del procesador de su sistema durante un periodo determinado. La prueba se ejecutará durante un minuto en un entorno del cliente.",
                    ["DescriptionDynamic"] =  "La Prueba de esfuerzo rápida de la CPU realiza cálculos intensivos en todos los núcleos disponibles del procesador de su sistema durante un periodo determinado. La prueba se ejecutará durante %d minuto(s) en un entorno del cliente.",
                    ["Instructions"] =  "La Prueba de esfuerzo rápida de la CPU realiza cálculos intensivos en todos los núcleos disponibles del procesador de su sistema durante un periodo determinado. La prueba se ejecutará durante un minuto en un entorno del cliente.",
                    ["ToolName"] =  "Prueba de esfuerzo rápida de la CPU",
                },
                ["Euskara gaztelania"] = new()
                {
                    ["Description"] =  "La Prueba de esfuerzo rápida de la CPU realiza cálculos intensivos en todos los núcleos disponibles del procesador de su sistema durante un periodo determinado. La prueba se ejecutará durante un minuto en un entorno del cliente.",
                    ["DescriptionDynamic"] =  "La Prueba de esfuerzo rápida de la CPU realiza cálculos intensivos en todos los núcleos disponibles del procesador de su sistema durante un periodo determinado. La prueba se ejecutará durante %d minuto(s) en un entorno del cliente.",
                    ["Instructions"] =  "La Prueba de esfuerzo rápida de la CPU realiza cálculos intensivos en todos los núcleos disponibles del procesador de su sistema durante un periodo determinado. La prueba se ejecutará durante un minuto en un entorno del cliente.",
                    ["ToolName"] =  "Prueba de esfuerzo rápida de la CPU",
                },
                ["Català castellà"] = new()
                {
                    ["Description"] =  "La Prueba de esfuerzo rápida de la CPU realiza cálculos intensivos en todos los núcleos disponibles del procesador de su sistema durante un periodo determinado. La prueba se ejecutará durante un minuto en un entorno del cliente.",
                    ["DescriptionDynamic"] =  "La Prueba de esfuerzo rápida de la CPU realiza cálculos intensivos en todos los núcleos disponibles del procesador de su sistema durante un periodo determinado. La prueba se ejecutará durante %d minuto(s) en un entorno del cliente.",
                    ["Instructions"] =  "La Prueba de esfuerzo rápida de la CPU realiza cálculos intensivos en todos los núcleos disponibles del procesador de su sistema durante un periodo determinado. La prueba se ejecutará durante un minuto en un entorno del cliente.",
                    ["ToolName"] =  "Prueba de esfuerzo rápida de la CPU",
                },
                ["esti keel"] = new()
                {
                    ["Description"] =  "Protsessori kiire koormustest sooritab kõigil protsessori tuumadel teatud aja jooksul keerulisi arvutusi. Kliendikeskkonnas kestab test ühe minuti.",
                    ["DescriptionDynamic"] =  "Protsessori kiire koormustest sooritab kõigil protsessori tuumadel teatud aja jooksul keerulisi arvutusi. Kliendikeskkonnas kestab test %d minuti(t).",
                    ["Instructions"] =  "Protsessori kiire koormustest sooritab kõigil protsessori tuumadel teatud aja jooksul keerulisi arvutusi. Kliendikeskkonnas kestab test ühe minuti.",
                    ["ToolName"] =  "Protsessori kiire koormustest",
                },
                ["Suomi"] = new()
                {
                    ["Description"] =  "Nopea suorittimen kuormitustesti toteuttaa vaativia laskutoimituksia kaikilla järjestelmän käytettävissä olevilla suoritinytimillä tietyn ajan. Testi on käynnissä yhden minuutin ajan asiakasympäristössä.",
                    ["DescriptionDynamic"] =  "Nopea suorittimen kuormitustesti toteuttaa vaativia laskutoimituksia kaikilla järjestelmän käytettävissä olevilla suoritinytimillä tietyn ajan. Testi on käynnissä %d minuutin ajan asiakasympäristössä.",
                    ["Instructions"] =  "Nopea suorittimen kuormitustesti toteuttaa vaativia laskutoimituksia kaikilla järjestelmän käytettävissä olevilla suoritinytimillä tietyn ajan. Testi on käynnissä yhden minuutin ajan asiakasympäristössä.",
                    ["ToolName"] =  "Nopea suorittimen kuormitustesti",
                },
                ["Français"] = new()
                {
                    ["Description"] =  "Le test rapide de résistance de la CPU effectue des calculs intensifs sur les cœurs de processeur disponibles dans votre système pendant un intervalle de temps. Le test est exécuté pendant une minute dans un environnement client.",
                    ["DescriptionDynamic"] =  "Le test rapide de résistance de la CPU effectue des calculs intensifs sur les cœurs de processeur disponibles dans votre système pendant un intervalle de temps. Le test est exécuté pendant %d  minute(s) dans un environnement client.",
                    ["Instructions"] =  "Le test rapide de résistance de la CPU effectue des calculs intensifs sur les cœurs de processeur disponibles dans votre système pendant un intervalle de temps. Le test est exécuté pendant une minute dans un environnement client.",
                    ["ToolName"] =  "Test rapide de résistance de la CPU",
                },
                ["עברית"] = new()
                {
                    ["Description"] =  "בדיקת המאמץ המהירה של ה-CPU מבצעת חישובים נרחבים בכל ליבות המעבד הזמינות במערכת למשך פרק זמן. הבדיקה תפעל למשך דקה אחת בסביבת לקוח.",
                    ["DescriptionDynamic"] =  "בדיקת המאמץ המהירה של ה-CPU מבצעת חישובים נרחבים בכל ליבות המעבד הזמינות במערכת למשך פרק זמן. הבדיקה תפעל למשך %d דקות בסביבת לקוח.",
                    ["Instructions"] =  "בדיקת המאמץ המהירה של ה-CPU מבצעת חישובים נרחבים בכל ליבות המעבד הזמינות במערכת למשך פרק זמן. הבדיקה תפעל למשך דקה אחת בסביבת לקוח.",
                    ["ToolName"] =  "בדיקת מאמץ מהירה של CPU",
                },
                ["Hrvatski"] = new()
                {
                    ["Description"] =  "Brzim testiranjem opterećenosti procesora izvode se zahtjevni izračuni na svim dostupnim procesorskim jezgrama sustava tijekom određenog vremena. Testiranje će se izvoditi jednu minutu u korisničkom okruženju.",
                    ["DescriptionDynamic"] =  "Brzim testiranjem opterećenosti procesora izvode se zahtjevni izračuni na svim dostupnim procesorskim jezgrama sustava tijekom određenog vremena. Testiranje će se u korisničkom okruženju izvoditi %d min.",
                    ["Instructions"] =  "Brzim testiranjem opterećenosti procesora izvode se zahtjevni izračuni na svim dostupnim procesorskim jezgrama sustava tijekom određenog vremena. Testiranje će se izvoditi jednu minutu u korisničkom okruženju.",
                    ["ToolName"] =  "Brzo testiranje opterećenosti procesora",
                },
                ["Magyar"] = new()
                {
                    ["Description"] =  "A gyors CPU-stresszteszt egy ideig intenzív számításokat végez a rendszer összes elérhető processzormagján. A teszt ügyfélkörnyezetben egy percig fut.",
                    ["DescriptionDynamic"] =  "A gyors CPU-stresszteszt egy ideig intenzív számításokat végez a rendszer összes elérhető processzormagján. A teszt ügyfélkörnyezetben %d percig fut.",
                    ["Instructions"] =  "A gyors CPU-stresszteszt egy ideig intenzív számításokat végez a rendszer összes elérhető processzormagján. A teszt ügyfélkörnyezetben egy percig fut.",
                    ["ToolName"] =  "Gyors CPU-stresszteszt",
                },
                ["Bahasa Indo"] = new()
                {
                    ["Description"] =  "Pengujian Tekanan CPU Kilat menjalankan perhitungan intensif di semua inti prosesor yang tersedia di sistem Anda untuk jangka waktu tertentu. Pengujian akan berjalan selama satu menit di lingkungan pelanggan.",
                    ["DescriptionDynamic"] =  "Pengujian Tekanan CPU Kilat menjalankan perhitungan intensif di semua inti prosesor yang tersedia di sistem Anda untuk jangka waktu tertentu. Pengujian akan berjalan selama %d menit di lingkungan pelanggan.",
                    ["Instructions"] =  "Pengujian Tekanan CPU Kilat menjalankan perhitungan intensif di semua inti prosesor yang tersedia di sistem Anda untuk jangka waktu tertentu. Pengujian akan berjalan selama satu menit di lingkungan pelanggan.",
                    ["ToolName"] =  "Pengujian Tekanan CPU Kilat",
                },
                ["Italiano"] = new()
                {
                    ["Description"] =  "Lo stress test veloce della CPU esegue calcoli intensivi su tutti i core del processore disponibili nel sistema per un determinato periodo di tempo. Il test viene eseguito per un minuto nell'ambiente del cliente.",
                    ["DescriptionDynamic"] =  "Lo stress test veloce della CPU esegue calcoli intensivi su tutti i core del processore disponibili nel sistema per un determinato periodo di tempo. Il test viene eseguito per %d minuto/i nell'ambiente del cliente.",
                    ["Instructions"] =  "Lo stress test veloce della CPU esegue calcoli intensivi su tutti i core del processore disponibili nel sistema per un determinato periodo di tempo. Il test viene eseguito per un minuto nell'ambiente del cliente.",
                    ["ToolName"] =  "Stress test veloce della CPU",
                },
                ["日本語"] = new()
                {
                    ["Description"] =  "高速CPUストレス テストでは、システム上の使用可能なすべてのプロセッサ コアで集中的に計算を実行します。このテストの実行時間は、お客様の環境では1分間です。",
                    ["DescriptionDynamic"] =  "高速CPUストレス テストでは、システム上の使用可能なすべてのプロセッサ コアで集中的に計算を実行します。このテストの実行時間は、お客様の環境では%d分間です。",
                    ["Instructions"] =  "高速CPUストレス テストでは、システム上の使用可能なすべてのプロセッサ コアで集中的に計算を実行します。このテストの実行時間は、お客様の環境では1分間です。",
                    ["ToolName"] =  "高速CPUストレス テスト",
                },
                ["한국어"] = new()
                {
                    ["Description"] =  "빠른 CPU 스트레스 테스트에서는 일정 기간 시스템에서 사용 가능한 모든 프로세서 코어에 대한 집중적인 계산을 수행합니다. 고객 환경에서 1분 동안 테스트가 실행됩니다.",
                    ["DescriptionDynamic"] =  "빠른 CPU 스트레스 테스트에서는 일정 기간 시스템에서 사용 가능한 모든 프로세서 코어에 대한 집중적인 계산을 수행합니다. 고객 환경에서 %d분 동안 테스트가 실행됩니다.",
                    ["Instructions"] =  "빠른 CPU 스트레스 테스트에서는 일정 기간 시스템에서 사용 가능한 모든 프로세서 코어에 대한 집중적인 계산을 수행합니다. 고객 환경에서 1분 동안 테스트가 실행됩니다.",
                    ["ToolName"] =  "빠른 CPU 스트레스 테스트",
                },
                ["Lietuvių kalba"] = new()
                {
                    ["Description"] =  "Sparčios CPU apkrovimo patikros metu tam tikrą laiką atliekami didelės apimties visų galimų procesoriaus branduolių skaičiavimai. Tikrinimas vykdomas vieną minutę kliento aplinkoje.",
                    ["DescriptionDynamic"] =  "Sparčios CPU apkrovimo patikros metu tam tikrą laiką atliekami didelės apimties visų galimų procesoriaus branduolių skaičiavimai. Tikrinimas vykdomas %d minutes (-ių) kliento aplinkoje.",
                    ["Instructions"] =  "Sparčios CPU apkrovimo patikros metu tam tikrą laiką atliekami didelės apimties visų galimų procesoriaus branduolių skaičiavimai. Tikrinimas vykdomas vieną minutę kliento aplinkoje.",
                    ["ToolName"] =  "Sparti CPU apkrovimo patikra",
                },
                ["Latviešu valoda"] = new()
                {
                    ["Description"] =  "Ātrā CPU stresa testā noteiktu laika periodu tiek veikti intensīvi aprēķini saistībā ar visiem sistēmā pieejamajiem procesoru kodoliem. Šis tests notiks vienas minūtes laikā klienta vidē.",
                    ["DescriptionDynamic"] =  "Ātrā CPU stresa testā noteiktu laika periodu tiek veikti intensīvi aprēķini saistībā ar visiem sistēmā pieejamajiem procesoru kodoliem. Šis tests notiks %d minūtes (-šu) laikā klienta vidē.",
                    ["Instructions"] =  "Ātrā CPU stresa testā noteiktu laika periodu tiek veikti intensīvi aprēķini saistībā ar visiem sistēmā pieejamajiem procesoru kodoliem. Šis tests notiks vienas minūtes laikā klienta vidē.",
                    ["ToolName"] =  "CPU stresa testam",
                },
                ["Nederlands"] = new()
                {
                    ["Description"] =  "De snelle CPU-stresstest voert een bepaalde periode uitgebreide berekeningen op alle beschikbare processorkernen in uw systeem uit. De test wordt gedurende één minuut in een klantenomgeving uitgevoerd.",
                    ["DescriptionDynamic"] =  "De snelle CPU-stresstest voert een bepaalde periode uitgebreide berekeningen op alle beschikbare processorkernen in uw systeem uit. De test wordt %d minu(u)t(en) lang in een klantenomgeving uitgevoerd.",
                    ["Instructions"] =  "De snelle CPU-stresstest voert een bepaalde periode uitgebreide berekeningen op alle beschikbare processorkernen in uw systeem uit. De test wordt gedurende één minuut in een klantenomgeving uitgevoerd.",
                    ["ToolName"] =  "Snelle CPU-stresstest",
                },
                ["Norsk"] = new()
                {
                    ["Description"] =  "Den raske stresstesten for prosessoren bruker alle tilgjengelige prosessorkjerner i datamaskinen og utfører intense utregninger i et gitt tidsrom. Testen vil kjøre i ett minutt i et kundemiljø.",
                    ["DescriptionDynamic"] =  "Den raske stresstesten for prosessoren bruker alle tilgjengelige prosessorkjerner i datamaskinen og utfører intense utregninger i et gitt tidsrom. Testen vil kjøre i %d minutt(er) i et kundemiljø.",
                    ["Instructions"] =  "Den raske stresstesten for prosessoren bruker alle tilgjengelige prosessorkjerner i datamaskinen og utfører intense utregninger i et gitt tidsrom. Testen vil kjøre i ett minutt i et kundemiljø.",
                    ["ToolName"] =  "Rask stresstest for prosessor",
                },
                ["Polski"] = new()
                {
                    ["Description"] =  "Szybki test obciążeniowy procesora CPU przeprowadza intensywne obliczenia na\u00A0wszystkich dostępnych w\u00A0systemie rdzeniach procesora przez pewien okres. Test będzie działać przez minutę w\u00A0środowisku klienta.",
                    ["DescriptionDynamic"] =  "Szybki test obciążeniowy procesora CPU przeprowadza intensywne obliczenia na\u00A0wszystkich dostępnych w\u00A0systemie rdzeniach procesora przez pewien okres. Test będzie działać przez %d minut(-y) w\u00A0środowisku klienta.",
                    ["Instructions"] =  "Szybki test obciążeniowy procesora CPU przeprowadza intensywne obliczenia na\u00A0wszystkich dostępnych w\u00A0systemie rdzeniach procesora przez pewien okres. Test będzie działać przez minutę w\u00A0środowisku klienta.",
                    ["ToolName"] =  "Szybki test obciążeniowy procesora CPU",
                },
                ["Português (Brasil)"] = new()
                {
                    ["Description"] =  "O teste rápido de estresse da CPU realiza verificações intensas em todos os núcleos do processador disponíveis em seu sistema durante um período de tempo. O teste é realizado por um minuto no ambiente do cliente.",
                    ["DescriptionDynamic"] =  "O teste rápido de estresse da CPU realiza verificações intensas em todos os núcleos do processador disponíveis em seu sistema durante um período de tempo. O teste é realizado por %d minuto(s) no ambiente do cliente.",
                    ["Instructions"] =  "O teste rápido de estresse da CPU realiza verificações intensas em todos os núcleos do processador disponíveis em seu sistema durante um período de tempo. O teste é realizado por um minuto no ambiente do cliente.",
                    ["ToolName"] =  "Teste rápido de estresse da CPU",
                },
                ["Português (Portugal)"] = new()
                {
                    ["Description"] =  "O Teste de Esforço Rápido do CPU efetua computações intensivas em todos os núcleos de processador disponíveis no seu sistema durante um período de tempo. O teste será executado durante um minuto num ambiente de cliente.",
                    ["DescriptionDynamic"] =  "O Teste de Esforço Rápido do CPU efetua computações intensivas em todos os núcleos de processador disponíveis no seu sistema durante um período de tempo. O teste será executado durante %d minuto(s) num ambiente de cliente.",
                    ["Instructions"] =  "O Teste de Esforço Rápido do CPU efetua computações intensivas em todos os núcleos de processador disponíveis no seu sistema durante um período de tempo. O teste será executado durante um minuto num ambiente de cliente.",
                    ["ToolName"] =  "Teste de Esforço Rápido do CPU",
                },
                ["Română"] = new()
                {
                    ["Description"] =  "Testul rapid al solicitării CPU efectuează calcule intense pe toate nucleele de procesor disponibile în sistem, pentru o perioadă de timp. Testul se va executa timp de un minut în mediul unui client.",
                    ["DescriptionDynamic"] =  "Testul rapid al solicitării CPU efectuează calcule intense pe toate nucleele de procesor disponibile în sistem, pentru o perioadă de timp. Testul se va executa timp de %d minut(e) în mediul unui client.",
                    ["Instructions"] =  "Testul rapid al solicitării CPU efectuează calcule intense pe toate nucleele de procesor disponibile în sistem, pentru o perioadă de timp. Testul se va executa timp de un minut în mediul unui client.",
                    ["ToolName"] =  "Test rapid solicitare CPU",
                },
                ["Русский"] = new()
                {
                    ["Description"] =  "При быстром нагрузочном тестировании ЦП все доступные на компьютере ядра процессора в течение определенного времени выполняют операции с большим объемом вычислений. Тестирование будет выполняться в течение одной минуты в среде заказчика.",
                    ["DescriptionDynamic"] =  "При быстром нагрузочном тестировании ЦП все доступные на компьютере ядра процессора в течение определенного времени выполняют операции с большим объемом вычислений. Тестирование будет выполняться %d\u00A0мин. в среде заказчика.",
                    ["Instructions"] =  "При быстром нагрузочном тестировании ЦП все доступные на компьютере ядра процессора в течение определенного времени выполняют операции с большим объемом вычислений. Тестирование будет выполняться в течение одной минуты в среде заказчика.",
                    ["ToolName"] =  "Быстрый стресс-тест ЦП",
                },
                ["Slovenčina"] = new()
                {
                    ["Description"] =  "Rýchly záťažový test procesora vykonáva určitý čas náročné výpočty pomocou všetkých dostupných jadier procesora v systéme. Test bude v prostredí zákazníka spustený minútu.",
                    ["DescriptionDynamic"] =  "Rýchly záťažový test procesora vykonáva určitý čas náročné výpočty pomocou všetkých dostupných jadier procesora v systéme. Test bude v prostredí zákazníka spustený %d min.",
                    ["Instructions"] =  "Rýchly záťažový test procesora vykonáva určitý čas náročné výpočty pomocou všetkých dostupných jadier procesora v systéme. Test bude v prostredí zákazníka spustený minútu.",
                    ["ToolName"] =  "Rýchly záťažový test procesora",
                },
                ["Slovenščina"] = new()
                {
                    ["Description"] =  "Hitri obremenitveni preizkus CPE-ja določeno obdobje izvaja intenzivne računalniške operacije v vseh razpoložljivih procesorskih jedrih v sistemu. Preizkus se bo v okolju stranke izvajal eno minuto.",
                    ["DescriptionDynamic"] =  "Hitri obremenitveni preizkus CPE-ja določeno obdobje izvaja intenzivne računalniške operacije v vseh razpoložljivih procesorskih jedrih v sistemu. Preizkus se bo v okolju stranke izvajal %d min.",
                    ["Instructions"] =  "Hitri obremenitveni preizkus CPE-ja določeno obdobje izvaja intenzivne računalniške operacije v vseh razpoložljivih procesorskih jedrih v sistemu. Preizkus se bo v okolju stranke izvajal eno minuto.",
                    ["ToolName"] =  "Hitri obremenitveni preizkus CPE-ja",
                },
                ["Srpski"] = new()
                {
                    ["Description"] =  "Brzi test opterećenja procesora vrši intenzivna proračunavanja na svim dostupnim procesorskim jezgrima na sistemu tokom određenog perioda. Test će trajati jedan minut u okruženju klijenta.",
                    ["DescriptionDynamic"] =  "Brzi test opterećenja procesora vrši intenzivna proračunavanja na svim dostupnim procesorskim jezgrima na sistemu tokom određenog perioda. Test će trajati %d minut(a) u okruženju klijenta.",
                    ["Instructions"] =  "Brzi test opterećenja procesora vrši intenzivna proračunavanja na svim dostupnim procesorskim jezgrima na sistemu tokom određenog perioda. Test će trajati jedan minut u okruženju klijenta.",
                    ["ToolName"] =  "Brzo testiranje opterećenja procesora",
                },
                ["Svenska"] = new()
                {
                    ["Description"] =  "Vid det snabba CPU-belastningstestet körs omfattande beräkningar på alla tillgängliga processorkärnor i systemet under en angiven tidsperiod. Testet körs i en minut i en kundmiljö.",
                    ["DescriptionDynamic"] =  "Vid det snabba CPU-belastningstestet körs omfattande beräkningar på alla tillgängliga processorkärnor i systemet under en angiven tidsperiod. Testet körs i %d minut/minuter i en kundmiljö.",
                    ["Instructions"] =  "Vid det snabba CPU-belastningstestet körs omfattande beräkningar på alla tillgängliga processorkärnor i systemet under en angiven tidsperiod. Testet körs i en minut i en kundmiljö.",
                    ["ToolName"] =  "Snabbt CPU-belastningstest",
                },
                ["ภาษาไทย"] = new()
                {
                    ["Description"] =  "การทดสอบประสิทธิภาพหน่วยประมวลผลอย่างรวดเร็ว จะดำเนินการประมวลผลอย่างละเอียดบนทุกๆ หน่วยประมวลผลที่สามารถใช้งานได้ในระบบของคุณในช่วงเวลาหนึ่ง การทดสอบจะดำเนินการเป็นเวลาหนึ่งนาทีในสภาพแวดล้อมของลูกค้า",
                    ["DescriptionDynamic"] =  "การทดสอบประสิทธิภาพหน่วยประมวลผลอย่างรวดเร็ว จะดำเนินการประมวลผลอย่างละเอียดบนทุกๆ หน่วยประมวลผลที่สามารถใช้งานได้ในระบบของคุณในช่วงเวลาหนึ่ง การทดสอบจะดำเนินการเป็นเวลา %d นาทีในสภาพแวดล้อมของลูกค้า",
                    ["Instructions"] =  "การทดสอบประสิทธิภาพหน่วยประมวลผลอย่างรวดเร็ว จะดำเนินการประมวลผลอย่างละเอียดบนทุกๆ หน่วยประมวลผลที่สามารถใช้งานได้ในระบบของคุณในช่วงเวลาหนึ่ง การทดสอบจะดำเนินการเป็นเวลาหนึ่งนาทีในสภาพแวดล้อมของลูกค้า",
                    ["ToolName"] =  "การทดสอบประสิทธิภาพหน่วยประมวลผลอย่างรวดเร็ว",
                },
                ["Türkçe"] = new()
                {
                    ["Description"] =  "Hızlı CPU Stres Testi, sisteminizdeki kullanılabilir tüm işlemci çekirdeklerinde bir süreliğine yoğun hesaplamalar gerçekleştirir. Test müşteri ortamında bir dakika boyunca çalıştırılacaktır.",
                    ["DescriptionDynamic"] =  "Hızlı CPU Stres Testi, sisteminizdeki kullanılabilir tüm işlemci çekirdeklerinde bir süreliğine yoğun hesaplamalar gerçekleştirir. Test, bir müşteri ortamında %d dakika süreyle çalıştırılır.",
                    ["Instructions"] =  "Hızlı CPU Stres Testi, sisteminizdeki kullanılabilir tüm işlemci çekirdeklerinde bir süreliğine yoğun hesaplamalar gerçekleştirir. Test müşteri ortamında bir dakika boyunca çalıştırılacaktır.",
                    ["ToolName"] =  "Hızlı CPU Stres Testi",
                },
                ["Українська"] = new()
                {
                    ["Description"] =  "Під час швидкого стрес-тесту ЦП всі доступні в системі ядра процесора протягом певного часу виконують операції значної обчислювальної складності. Тестування проводиться протягом одної хвилини в середовищі замовника.",
                    ["DescriptionDynamic"] =  "Під час швидкого стрес-тесту ЦП всі доступні в системі ядра процесора протягом певного часу виконують операції значної обчислювальної складності. Тестування проводиться протягом %d\u00A0хв. у середовищі замовника.",
                    ["Instructions"] =  "Під час швидкого стрес-тесту ЦП всі доступні в системі ядра процесора протягом певного часу виконують операції значної обчислювальної складності. Тестування проводиться протягом одної хвилини в середовищі замовника.",
                    ["ToolName"] =  "Швидкий стрес-тест ЦП",
                },
                ["繁體中文"] = new()
                {
                    ["Description"] =  "「快速 CPU 壓力測試」會在一段時間內，針對系統中的所有可用處理器核心執行密集型運算。此測試在客戶環境中將執行 1 分鐘。",
                    ["DescriptionDynamic"] =  "「快速 CPU 壓力測試」會在一段時間內，針對系統中的所有可用處理器核心執行密集型運算。此測試在客戶環境中將執行 %d 分鐘。",
                    ["Instructions"] =  "「快速 CPU 壓力測試」會在一段時間內，針對系統中的所有可用處理器核心執行密集型運算。此測試在客戶環境中將執行 1 分鐘。",
                    ["ToolName"] =  "快速 CPU 壓力測試",
                },
                ["简体中文"] = new()
                {
                    ["Description"] =  "“快速 CPU 压力测试”针对系统中所有可用的处理器核心执行一段时间的密集型计算。在客户环境中，该测试将运行一分钟。",
                    ["DescriptionDynamic"] =  "“快速 CPU 压力测试”针对系统中所有可用的处理器核心执行一段时间的密集型计算。在客户环境中，此测试将运行 %d 分钟。",
                    ["Instructions"] =  "“快速 CPU 压力测试”针对系统中所有可用的处理器核心执行一段时间的密集型计算。在客户环境中，该测试将运行一分钟。",
                    ["ToolName"] =  "快速 CPU 压力测试",
                },
            };

            /// <summary>
            /// Stores the given context without checking it. A null context fails only later, when
            /// the first property read dereferences it and throws NullReferenceException.
            /// </summary>
            public LocalizedContent(ILocalizeContext localize)
            {
                // From here on every text lookup follows this context's Language, including any
                // later changes to it.
                Localize = localize;
            }

            /// <summary>
            /// English-only variant: it supplies its own context, so the properties always index
            /// the "English" entry. That entry exists, so these reads can't hit a missing language.
            /// </summary>
            public LocalizedContent()
            {
                // A fresh InvariantContext per instance; it has no state, so sharing one would
                // behave the same.
                Localize = new InvariantContext();
            }

            /// <summary>
            /// Minimal ILocalizeContext that pins the language to English. Language always reads
            /// "English", writes are discarded, IsRTL is false, and LanguageChanged keeps no
            /// subscribers, so it never raises anything. It is private to LocalizedContent, so only
            /// the parameterless constructor creates one.
            /// </summary>
            private class InvariantContext : ILocalizeContext
            {
                /// <summary>
                /// Fixed to left-to-right to match the English text it always selects.
                /// </summary>
                public bool IsRTL => false;
                /// <summary>
                /// The getter and setter together keep this property constant, whatever a caller
                /// assigns.
                /// </summary>
                public string Language
                {
                    // Must equal the outer key "English" in the content table character for
                    // character. Changing either string makes every property of the English-only
                    // instance throw KeyNotFoundException.
                    get => "English";
                    // Assigned values are dropped, so code that sets a language on this context
                    // still reads "English" afterwards.
                    set { }
                }

                /// <summary>
                /// Implemented explicitly, so the event is reachable only through an
                /// ILocalizeContext reference, not through InvariantContext itself.
                /// </summary>
                event System.ComponentModel.PropertyChangedEventHandler ILocalizeContext.LanguageChanged
                {
                    // Handlers are not stored, so subscribing has no effect and nothing is held in
                    // memory for them.
                    add { }
                    // Removing is likewise a no-op, matching the add accessor that never kept the
                    // handler.
                    remove { }
                }
            }

            /// <summary>
            /// Does a two-level lookup on each call. content[Localize.Language] throws
            /// KeyNotFoundException when the context reports a name with no entry, for example one
            /// cased differently. The inner "Description" key is present in every language entry,
            /// so the second index always succeeds once the first has.
            /// </summary>
            public string Description => content[Localize.Language]["Description"];
            /// <summary>
            /// A variant of Description in which the fixed one-minute duration is replaced by a %d
            /// marker, for example "%d Minute(n)" in German or "%d分間" in Japanese. %d is a C-style
            /// marker, not a .NET composite format item such as {0}, so string.Format leaves it
            /// untouched. Filling it needs a text replacement: Replace("%d", "3") turns "%d
            /// Minute(n)" into "3 Minute(n)". The string is returned with the marker still in it.
            /// In some languages a non-breaking space follows the marker, so after replacement the
            /// number stays on the same line as its unit.
            /// </summary>
            public string DescriptionDynamic => content[Localize.Language]["DescriptionDynamic"];
            /// <summary>
            /// Returns the stored Instructions text of the current language unchanged, like the
            /// other properties. Any formatting or substitution is up to the caller.
            /// </summary>
            public string Instructions => content[Localize.Language]["Instructions"];
            /// <summary>
            /// Short title of the tool in the current language. Through the outer class it is also
            /// reachable as GetLocalizedString("ToolName"), and as GetInvariantString("ToolName"),
            /// which always gives "Fast CPU Stress Test" because that instance reads the "English"
            /// entry.
            /// </summary>
            public string ToolName => content[Localize.Language]["ToolName"];
        }
    }
}
