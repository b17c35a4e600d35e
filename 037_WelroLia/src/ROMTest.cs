/*
 * Describes a network ROM diagnostic and builds its command line. The diagnostic runs only against
 * Ethernet adapters, and its localized description, instructions and tool name are read from an
 * in-memory table. Strings are found in two steps: a language display name, taken from the
 * localization context or worked out from the current culture, selects a row of that table, and a
 * property name selects the text within the row. SupportedLanguages joins the two sides of that
 * lookup. It maps culture codes to the display names used as table keys, and from those display
 * names back to the code passed as -locale. Content is built lazily and cached per instance, while
 * the default language is cached once per process.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using ToolFrameworkPackage;

namespace WelroLia
{
    /// <summary>
    /// Exposes this diagnostic to the framework in four ways: its instance list, its install check,
    /// the arguments it is launched with, and its text resources, which are looked up by name
    /// through GetLocalizedString and GetInvariantString.
    /// </summary>
    public class ROMTest : CdmNetDiagsBase
    {
        /// <summary>
        /// Holds the text for one language context. Its three public properties look the language
        /// up again on every read, so a change to the context's Language shows up on the next
        /// access without building a new object.
        /// </summary>
        public class LocalizedContent
        {
            /// <summary>
            /// Kept private so that reflection over the public properties in GetLocalizedString and
            /// GetInvariantString finds only Description, Instructions and ToolName.
            /// </summary>
            private ILocalizeContext Localize { get; set; }

            /// <summary>
            /// Used by Localized with the inherited context. The context object is kept, not its
            /// language, so later language changes on that object are followed.
            /// </summary>
            public LocalizedContent(ILocalizeContext localize)
            {
                Localize = localize;
            }

            /// <summary>
            /// Used by Invariant. The private context below pins the language to English, so the
            /// text does not depend on the user's setting.
            /// </summary>
            public LocalizedContent()
            {
                Localize = new InvariantContext();
            }

            /// <summary>
            /// Each read indexes the table twice: first by the context's display name, then by the
            /// property's own name. A language name that is not a key of the table makes the
            /// Dictionary indexer throw KeyNotFoundException, so context language names must match
            /// the keys below exactly, including case and accents.
            /// </summary>
            public string Description => content[Localize.Language]["Description"];
            /// <summary>
            /// In every table row this text is the same as Description.
            /// </summary>
            public string Instructions => content[Localize.Language]["Instructions"];
            public string ToolName => content[Localize.Language]["ToolName"];

            /// <summary>
            /// Minimal context for the invariant content: left-to-right, English, and the language
            /// cannot be changed.
            /// </summary>
            private class InvariantContext : ILocalizeContext
            {
                public bool IsRTL => false;

                /// <summary>
                /// The setter discards the value, so assigning a language here has no effect and
                /// reads keep returning "English".
                /// </summary>
                public string Language { get => "English"; set { } }

                event System.ComponentModel.PropertyChangedEventHandler ILocalizeContext.LanguageChanged
                {
                    add => throw new NotImplementedException();
                    remove => throw new NotImplementedException();
                }
            }

            private readonly Dictionary<string, Dictionary<string, string>> content = new Dictionary<string, Dictionary<string, string>>()
            {
                { "English", new Dictionary<string, string>()
                    {
                        { "Description", "The ROM Test checks the network controller's on-board ROM by verifying the IEEE MAC address. This test will fail if there is an error in the ROM, which will be indicated by an incorrect MAC address." },
                        { "Instructions", "The ROM Test checks the network controller's on-board ROM by verifying the IEEE MAC address. This test will fail if there is an error in the ROM, which will be indicated by an incorrect MAC address." },
                        { "ToolName", "ROM Test" }
                    }
                },
                { "العربية", new Dictionary<string, string>()
                    {
                        { "Description", "يفحص اختبار ROM\u200F ذاكرة ROM\u200F المدمجة لوحدة التحكم في الشبكة وذلك بالتحقق من عنوان MAC\u200F لنظام IEEE\u200F. سيفشل هذا الاختبار في حالة وجود خطأ في الـ ROM\u200F والذي يتمثل في عنوان MAC\u200F خاطئ." },
                        { "Instructions", "يفحص اختبار ROM\u200F ذاكرة ROM\u200F المدمجة لوحدة التحكم في الشبكة وذلك بالتحقق من عنوان MAC\u200F لنظام IEEE\u200F. سيفشل هذا الاختبار في حالة وجود خطأ في الـ ROM\u200F والذي يتمثل في عنوان MAC\u200F خاطئ." },
                        { "ToolName", "اختبار ROM\u200F" }
                    }
                },
                { "български", new Dictionary<string, string>()
                    {
                        { "Description", "Тестът на ROM проверява вградената ROM на мрежовия контролер чрез проверка на IEEE MAC адреса. Този тест ще е неуспешен, ако има грешка в ROM, което ще бъде указано чрез неправилен MAC адрес." },
                        { "Instructions", "Тестът на ROM проверява вградената ROM на мрежовия контролер чрез проверка на IEEE MAC адреса. Този тест ще е неуспешен, ако има грешка в ROM, което ще бъде указано чрез неправилен MAC адрес." },
                        { "ToolName", "Тест на ROM" }
                    }
                },
                { "Čeština", new Dictionary<string, string>()
                    {
                        { "Description", "Test paměti ROM zkontroluje integrovanou paměť ROM síťového řadiče ověřením adresy MAC podle IEEE. Pokud je v paměti ROM nalezena chyba, test selže, což poznáte podle nesprávné adresy MAC." },
                        { "Instructions", "Test paměti ROM zkontroluje integrovanou paměť ROM síťového řadiče ověřením adresy MAC podle IEEE. Pokud je v paměti ROM nalezena chyba, test selže, což poznáte podle nesprávné adresy MAC." },
                        { "ToolName", "Test paměti ROM" }
                    }
                },
                { "Dansk", new Dictionary<string, string>()
                    {
                        { "Description", "ROM-testen kontrollerer netværkscontrollerens indbyggede ROM ved at kontrollere IEEE MAC-adressen. Denne test mislykkes, hvis der er fejl i ROM'en, hvilket angives af en forkert MAC-adresse." },
                        { "Instructions", "ROM-testen kontrollerer netværkscontrollerens indbyggede ROM ved at kontrollere IEEE MAC-adressen. Denne test mislykkes, hvis der er fejl i ROM'en, hvilket angives af en forkert MAC-adresse." },
                        { "ToolName", "ROM-test" }
                    }
                },
                { "Deutsch", new Dictionary<string, string>()
                    {
                        { "Description", "Der ROM-Test überprüft den integrierten ROM des Netzwerkcontrollers durch eine Überprüfung der IEEE MAC-Adresse. Bei einem Fehler im ROM schlägt der Test fehl, was durch eine inkorrekte MAC-Adresse angezeigt wird." },
                        { "Instructions", "Der ROM-Test überprüft den integrierten ROM des Netzwerkcontrollers durch eine Überprüfung der IEEE MAC-Adresse. Bei einem Fehler im ROM schlägt der Test fehl, was durch eine inkorrekte MAC-Adresse angezeigt wird." },
                        { "ToolName", "ROM-Test" }
                    }
                },
                { "ελληνικά", new Dictionary<string, string>()
                    {
                        { "Description", "Ο έλεγχος της μνήμης ROM ελέγχει την ενσωματωμένη μνήμη ROM του ελεγκτή δικτύου, επαληθεύοντας τη διεύθυνση MAC ΙΕΕΕ. Ο έλεγχος αυτός αποτυγχάνει, αν υπάρχει σφάλμα στη μνήμη ROM, το οποίο υποδεικνύεται με λανθασμένη διεύθυνση MAC." },
                        { "Instructions", "Ο έλεγχος της μνήμης ROM ελέγχει την ενσωματωμένη μνήμη ROM του ελεγκτή δικτύου, επαληθεύοντας τη διεύθυνση MAC ΙΕΕΕ. Ο έλεγχος αυτός αποτυγχάνει, αν υπάρχει σφάλμα στη μνήμη ROM, το οποίο υποδεικνύεται με λανθασμένη διεύθυνση MAC." },
                        { "ToolName", "Έλεγχος μνήμης ROM" }
                    }
                },
                { "Español", new Dictionary<string, string>()
                    {
                        { "Description", "La Prueba de ROM verifica la ROM incorporada en la controladora de la red mediante el análisis de la dirección MAC de IEEE. Esta prueba falla si hay un error en la ROM, lo que se indicará mediante una dirección MAC incorrecta." },
                        { "Instructions", "La Prueba de ROM verifica la ROM incorporada en la controladora de la red mediante el análisis de la dirección MAC de IEEE. Esta prueba falla si hay un error en la ROM, lo que se indicará mediante una dirección MAC incorrecta." },
                        { "ToolName", "Prueba de ROM" }
                    }
                },
                { "Castelán galego", new Dictionary<string, string>()
                    {
                        { "Description", "La Prueba de ROM verifica la ROM incorporada en la controladora de la red mediante el análisis de la dirección MAC de IEEE. Esta prueba falla si hay un error en la ROM, lo que se indicará mediante una dirección MAC incorrecta." },
                        { "Instructions", "La Prueba de ROM verifica la ROM incorporada en la controladora de la red mediante el análisis de la dirección MAC de IEEE. Esta prueba falla si hay un error en la ROM, lo que se indicará mediante una dirección MAC incorrecta." },
                        { "ToolName", "Prueba de ROM" }
                    }
                },
                { "Euskara gaztelania", new Dictionary<string, string>()
                    {
                        { "Description", "La Prueba de ROM verifica la ROM incorporada en la controladora de la red mediante el análisis de la dirección MAC de IEEE. Esta prueba falla si hay un error en la ROM, lo que se indicará mediante una dirección MAC incorrecta." },
                        { "Instructions", "La Prueba de ROM verifica la ROM incorporada en la controladora de la red mediante el análisis de la dirección MAC de IEEE. Esta prueba falla si hay un error en la ROM, lo que se indicará mediante una dirección MAC incorrecta." },
                        { "ToolName", "Prueba de ROM" }
                    }
                },
                { "Català castellà", new Dictionary<string, string>()
                    {
                        { "Description", "La Prueba de ROM verifica la ROM incorporada en la controladora de la red mediante el análisis de la dirección MAC de IEEE. Esta prueba falla si hay un error en la ROM, lo que se indicará mediante una dirección MAC incorrecta." },
                        { "Instructions", "La Prueba de ROM verifica la ROM incorporada en la controladora de la red mediante el análisis de la dirección MAC de IEEE. Esta prueba falla si hay un error en la ROM, lo que se indicará mediante una dirección MAC incorrecta." },
                        { "ToolName", "Prueba de ROM" }
                    }
                },
                { "esti keel", new Dictionary<string, string>()
                    {
                        { "Description", "Püsimälu test kontrollib IEEE MAC-aadressi abil võrgukontrolleri trükkplaadil olevat püsimälu. Kui püsimälus on viga, siis test nurjub (näitab vale MAC-aadress)." },
                        { "Instructions", "Püsimälu test kontrollib IEEE MAC-aadressi abil võrgukontrolleri trükkplaadil olevat püsimälu. Kui püsimälus on viga, siis test nurjub (näitab vale MAC-aadress)." },
                        { "ToolName", "Püsimälu test" }
                    }
                },
                { "Suomi", new Dictionary<string, string>()
                    {
                        { "Description", "ROM-testi tarkistaa verkkosovittimen ROM-muistin todentamalla IEEE MAC -osoitteen. Testi epäonnistuu, jos ROM-muistissa on virhe, joka ilmenee vääränä MAC-osoitteena." },
                        { "Instructions", "ROM-testi tarkistaa verkkosovittimen ROM-muistin todentamalla IEEE MAC -osoitteen. Testi epäonnistuu, jos ROM-muistissa on virhe, joka ilmenee vääränä MAC-osoitteena." },
                        { "ToolName", "ROM-testi" }
                    }
                },
                { "Français", new Dictionary<string, string>()
                    {
                        { "Description", "Le test ROM vérifie la ROM incorporée dans le contrôleur réseau en vérifiant l’adresse IEEE MAC. Ce test est un échec s’il y a une erreur dans la ROM, qui sera signalée par une adresse MAC incorrecte." },
                        { "Instructions", "Le test ROM vérifie la ROM incorporée dans le contrôleur réseau en vérifiant l’adresse IEEE MAC. Ce test est un échec s’il y a une erreur dans la ROM, qui sera signalée par une adresse MAC incorrecte." },
                        { "ToolName", "Test ROM" }
                    }
                },
                { "עברית", new Dictionary<string, string>()
                    {
                        { "Description", "בדיקת ROM בודקת את ה-ROM על-גבי הלוח של בקר הרשת על-ידי אימות כתובת ה-IEEE MAC. בדיקה זו תיכשל אם קיימת שגיאה ב-ROM, אשר תצוין על-ידי כתובת MAC שגויה." },
                        { "Instructions", "בדיקת ROM בודקת את ה-ROM על-גבי הלוח של בקר הרשת על-ידי אימות כתובת ה-IEEE MAC. בדיקה זו תיכשל אם קיימת שגיאה ב-ROM, אשר תצוין על-ידי כתובת MAC שגויה." },
                        { "ToolName", "בדיקת ROM" }
                    }
                },
                { "Hrvatski", new Dictionary<string, string>()
                    {
                        { "Description", "Testiranjem ROM-a provjerava se ROM mrežnog kontrolera provjerom IEEE MAC adrese. Taj test neće uspjeti ako postoji pogreška u ROM-u, na što upućuje netočna MAC adresa." },
                        { "Instructions", "Testiranjem ROM-a provjerava se ROM mrežnog kontrolera provjerom IEEE MAC adrese. Taj test neće uspjeti ako postoji pogreška u ROM-u, na što upućuje netočna MAC adresa." },
                        { "ToolName", "Testiranje ROM-a" }
                    }
                },
                { "Magyar", new Dictionary<string, string>()
                    {
                        { "Description", "A ROM-teszt a hálózati vezérlő beépített ROM-ját ellenőrzi az IEEE MAC-cím ellenőrzésével. A teszt sikertelen lesz, ha a ROM hibás. Ezt a helytelen MAC-cím jelzi." },
                        { "Instructions", "A ROM-teszt a hálózati vezérlő beépített ROM-ját ellenőrzi az IEEE MAC-cím ellenőrzésével. A teszt sikertelen lesz, ha a ROM hibás. Ezt a helytelen MAC-cím jelzi." },
                        { "ToolName", "ROM-teszt" }
                    }
                },
                { "Bahasa Indo", new Dictionary<string, string>()
                    {
                        { "Description", "Pengujian ROM memeriksa ROM on-board pengontrol jaringan dengan memverifikasi alamat IEEE MAC. Pengujian ini akan gagal jika terjadi kesalahan di ROM yang akan ditunjukkan oleh alamat MAC yang tidak benar." },
                        { "Instructions", "Pengujian ROM memeriksa ROM on-board pengontrol jaringan dengan memverifikasi alamat IEEE MAC. Pengujian ini akan gagal jika terjadi kesalahan di ROM yang akan ditunjukkan oleh alamat MAC yang tidak benar." },
                        { "ToolName", "Pengujian ROM" }
                    }
                },
                { "Italiano", new Dictionary<string, string>()
                    {
                        { "Description", "Il test ROM controlla la ROM su scheda del controller di rete verificando l'indirizzo MAC IEEE. In caso di errore della ROM, indicato da un indirizzo MAC non corretto, il test non riesce." },
                        { "Instructions", "Il test ROM controlla la ROM su scheda del controller di rete verificando l'indirizzo MAC IEEE. In caso di errore della ROM, indicato da un indirizzo MAC non corretto, il test non riesce." },
                        { "ToolName", "Test ROM" }
                    }
                },
                { "日本語", new Dictionary<string, string>()
                    {
                        { "Description", "ROMテストではIEEE MACアドレスを確認して、ネットワーク コントローラーのオンボードROMをチェックします。MACアドレスが間違っている場合は、ROMにエラーがあることを意味し、このテストは失敗します。" },
                        { "Instructions", "ROMテストではIEEE MACアドレスを確認して、ネットワーク コントローラーのオンボードROMをチェックします。MACアドレスが間違っている場合は、ROMにエラーがあることを意味し、このテストは失敗します。" },
                        { "ToolName", "ROMテスト" }
                    }
                },
                { "한국어", new Dictionary<string, string>()
                    {
                        { "Description", "ROM 테스트에서는 IEEE MAC 주소를 확인하여 네트워크 컨트롤러의 온보드 ROM을 검사합니다. ROM에 오류가 있는 경우 이 테스트가 실패하며, 잘못된 MAC 주소로 표시됩니다." },
                        { "Instructions", "ROM 테스트에서는 IEEE MAC 주소를 확인하여 네트워크 컨트롤러의 온보드 ROM을 검사합니다. ROM에 오류가 있는 경우 이 테스트가 실패하며, 잘못된 MAC 주소로 표시됩니다." },
                        { "ToolName", "ROM 테스트" }
                    }
                },
                { "Lietuvių kalba", new Dictionary<string, string>()
                    {
                        { "Description", "ROM patikros metu tikrinama tinklo valdiklio integruota ROM patikrinant IEEE MAC adresą. Ši patikra nepavyks, jei ROM bus rasta klaidų – tai nurodys neteisingas MAC adresas." },
                        { "Instructions", "ROM patikros metu tikrinama tinklo valdiklio integruota ROM patikrinant IEEE MAC adresą. Ši patikra nepavyks, jei ROM bus rasta klaidų – tai nurodys neteisingas MAC adresas." },
                        { "ToolName", "ROM patikra" }
                    }
                },
                { "Latviešu valoda", new Dictionary<string, string>()
                    {
                        { "Description", "ROM atmiņas testā, apstiprinot IEEE MAC adresi, tiek pārbaudīti uz ROM plates uzstādītie tīkla kontrolieri. Šis tests netiek izturēts, ja ROM atmiņā ir kļūda, uz kuru norāda nepareiza MAC adrese." },
                        { "Instructions", "ROM atmiņas testā, apstiprinot IEEE MAC adresi, tiek pārbaudīti uz ROM plates uzstādītie tīkla kontrolieri. Šis tests netiek izturēts, ja ROM atmiņā ir kļūda, uz kuru norāda nepareiza MAC adrese." },
                        { "ToolName", "ROM atmiņas tests" }
                    }
                },
                { "Nederlands", new Dictionary<string, string>()
                    {
                        { "Description", "Met de ROM-test wordt de boord-ROM van de netwerkcontroller gecontroleerd door verificatie van het IEEE MAC-adres. De test mislukt als er een fout in het ROM zit, wat wordt aangegeven door een onjuist MAC-adres." },
                        { "Instructions", "Met de ROM-test wordt de boord-ROM van de netwerkcontroller gecontroleerd door verificatie van het IEEE MAC-adres. De test mislukt als er een fout in het ROM zit, wat wordt aangegeven door een onjuist MAC-adres." },
                        { "ToolName", "ROM-test" }
                    }
                },
                { "Norsk", new Dictionary<string, string>()
                    {
                        { "Description", "ROM-testen sjekker nettverkkontrollerens innebygde ROM ved å verifisere IEEE MAC-adressen. Dersom det er en feil i ROM-en, som indikert av feil MAC-adresse, vil testen ikke bli godkjent." },
                        { "Instructions", "ROM-testen sjekker nettverkkontrollerens innebygde ROM ved å verifisere IEEE MAC-adressen. Dersom det er en feil i ROM-en, som indikert av feil MAC-adresse, vil testen ikke bli godkjent." },
                        { "ToolName", "ROM-test" }
                    }
                },
                { "Polski", new Dictionary<string, string>()
                    {
                        { "Description", "Test ROM sprawdza pamięć ROM na płytce drukowanej kontrolera sieciowego za pomocą weryfikacji adresu IEEE MAC. Test zakończy się niepowodzeniem w razie wykrycia nieprawidłowego adresu MAC, który oznacza występowanie błędu w pamięci ROM." },
                        { "Instructions", "Test ROM sprawdza pamięć ROM na płytce drukowanej kontrolera sieciowego za pomocą weryfikacji adresu IEEE MAC. Test zakończy się niepowodzeniem w razie wykrycia nieprawidłowego adresu MAC, który oznacza występowanie błędu w pamięci ROM." },
                        { "ToolName", "Test ROM" }
                    }
                },
                { "Português (Brasil)", new Dictionary<string, string>()
                    {
                        { "Description", "O teste da ROM verifica a ROM on-board da controladora de rede consultando o endereço MAC IEEE. Esse teste apresentará falha se ocorrer algum erro na ROM, indicado por um endereço MAC incorreto." },
                        { "Instructions", "O teste da ROM verifica a ROM on-board da controladora de rede consultando o endereço MAC IEEE. Esse teste apresentará falha se ocorrer algum erro na ROM, indicado por um endereço MAC incorreto." },
                        { "ToolName", "Teste de ROM" }
                    }
                },
                { "Português (Portugal)", new Dictionary<string, string>()
                    {
                        { "Description", "O Teste de ROM verifica a ROM incorporada do controlador de rede ao verificar o endereço MAC IEEE. Este teste irá falhar se existir um erro na ROM, que será indicado por um endereço MAC incorreto." },
                        { "Instructions", "O Teste de ROM verifica a ROM incorporada do controlador de rede ao verificar o endereço MAC IEEE. Este teste irá falhar se existir um erro na ROM, que será indicado por um endereço MAC incorreto." },
                        { "ToolName", "Teste de ROM" }
                    }
                },
                { "Română", new Dictionary<string, string>()
                    {
                        { "Description", "Testul ROM verifică memoria ROM instalată a controlerului de reţea, verificând adresa MAC IEEE. Acest test nu va reuşi dacă există o eroare în ROM, care va fi indicată de o adresă MAC incorectă." },
                        { "Instructions", "Testul ROM verifică memoria ROM instalată a controlerului de reţea, verificând adresa MAC IEEE. Acest test nu va reuşi dacă există o eroare în ROM, care va fi indicată de o adresă MAC incorectă." },
                        { "ToolName", "Test ROM" }
                    }
                },
                { "Русский", new Dictionary<string, string>()
                    {
                        { "Description", "Во время теста ПЗУ выполняется проверка MAC-адреса IEEE для обнаружения возможных ошибок встроенного ПЗУ. При обнаружении ошибки ПЗУ, на наличие которой укажет неправильный MAC-адрес, тест завершится неудачно." },
                        { "Instructions", "Во время теста ПЗУ выполняется проверка MAC-адреса IEEE для обнаружения возможных ошибок встроенного ПЗУ. При обнаружении ошибки ПЗУ, на наличие которой укажет неправильный MAC-адрес, тест завершится неудачно." },
                        { "ToolName", "Тест ПЗУ" }
                    }
                },
                { "Slovenčina", new Dictionary<string, string>()
                    {
                        { "Description", "Test pamäte ROM kontroluje pamäť ROM na doske sieťového radiča overovaním adresy MAC rozhrania IEEE. Ak sa vyskytne chyba pamäte ROM signalizovaná nesprávnou adresou MAC, test zlyhá." },
                        { "Instructions", "Test pamäte ROM kontroluje pamäť ROM na doske sieťového radiča overovaním adresy MAC rozhrania IEEE. Ak sa vyskytne chyba pamäte ROM signalizovaná nesprávnou adresou MAC, test zlyhá." },
                        { "ToolName", "Test pamäte ROM" }
                    }
                },
                { "Slovenščina", new Dictionary<string, string>()
                    {
                        { "Description", "Preizkus pomnilnika ROM preveri vdelani pomnilnik ROM omrežnega kontrolnika, tako da preveri naslov MAC IEEE. Preizkus ne uspe v primeru napake v pomnilniku ROM, ki je naznačena z napačnim naslovom MAC." },
                        { "Instructions", "Preizkus pomnilnika ROM preveri vdelani pomnilnik ROM omrežnega kontrolnika, tako da preveri naslov MAC IEEE. Preizkus ne uspe v primeru napake v pomnilniku ROM, ki je naznačena z napačnim naslovom MAC." },
                        { "ToolName", "Preizkus pomnilnika ROM" }
                    }
                },
                { "Srpski", new Dictionary<string, string>()
                    {
                        { "Description", "Test ROM-a proverava ugrađeni ROM mrežnog kontrolera putem provere IEEE MAC adrese. Taj test neće uspeti ako postoji greška u ROM-u, na šta ukazuje netačna MAC adresa." },
                        { "Instructions", "Test ROM-a proverava ugrađeni ROM mrežnog kontrolera putem provere IEEE MAC adrese. Taj test neće uspeti ako postoji greška u ROM-u, na šta ukazuje netačna MAC adresa." },
                        { "ToolName", "Test ROM-a" }
                    }
                },
                { "Svenska", new Dictionary<string, string>()
                    {
                        { "Description", "Vid ROM-testet kontrolleras nätverksstyrenhetens inbyggda ROM-minne genom att IEEE MAC-adressen bekräftas. Testet misslyckas om det finns ett fel i ROM-minnet, vilket visas som en felaktig MAC-adress." },
                        { "Instructions", "Vid ROM-testet kontrolleras nätverksstyrenhetens inbyggda ROM-minne genom att IEEE MAC-adressen bekräftas. Testet misslyckas om det finns ett fel i ROM-minnet, vilket visas som en felaktig MAC-adress." },
                        { "ToolName", "ROM-test" }
                    }
                },
                { "ภาษาไทย", new Dictionary<string, string>()
                    {
                        { "Description", "การทดสอบหน่วยความจำถาวร จะตรวจสอบ ROM ออนบอร์ดของตัวควบคุมเครือข่าย โดยทำการยืนยัน IEEE MAC แอดเดรส การทดสอบนี้จะล้มเหลวหากเกิดข้อผิดพลาดใน ROM ซึ่งจะสามารถระบุได้จาก MAC แอดเดรสที่ไม่ถูกต้อง" },
                        { "Instructions", "การทดสอบหน่วยความจำถาวร จะตรวจสอบ ROM ออนบอร์ดของตัวควบคุมเครือข่าย โดยทำการยืนยัน IEEE MAC แอดเดรส การทดสอบนี้จะล้มเหลวหากเกิดข้อผิดพลาดใน ROM ซึ่งจะสามารถระบุได้จาก MAC แอดเดรสที่ไม่ถูกต้อง" },
                        { "ToolName", "ทดสอบหน่วยความจำถาวร" }
                    }
                },
                { "Türkçe", new Dictionary<string, string>()
                    {
                        { "Description", "ROM Testiyle IEEE MAC adresi doğrulanarak ağ denetleyicisinin kart üzerindeki ROM'u denetlenir. ROM'da yanlış bir MAC adresiyle belirtilen bir hata varsa test başarısız olacaktır." },
                        { "Instructions", "ROM Testiyle IEEE MAC adresi doğrulanarak ağ denetleyicisinin kart üzerindeki ROM'u denetlenir. ROM'da yanlış bir MAC adresiyle belirtilen bir hata varsa test başarısız olacaktır." },
                        { "ToolName", "ROM Testi" }
                    }
                },
                { "Українська", new Dictionary<string, string>()
                    {
                        { "Description", "Під час тесту ПЗП виконується перевірка MAC-адреси IEEE для виявлення можливих помилок убудованої ПЗП. У разі виявлення помилки ПЗП, про яку свідчитиме неправильна MAC-адреса, тест завершиться невдало." },
                        { "Instructions", "Під час тесту ПЗП виконується перевірка MAC-адреси IEEE для виявлення можливих помилок убудованої ПЗП. У разі виявлення помилки ПЗП, про яку свідчитиме неправильна MAC-адреса, тест завершиться невдало." },
                        { "ToolName", "Тест ПЗП" }
                    }
                },
                { "繁體中文",
                    new Dictionary<string, string>()
                    {
                        { "Description", "「ROM 測試」會透過驗證 IEEE MAC 位址來檢查網路控制器的內建 ROM。 如果 ROM 中存在錯誤（由不正確的 MAC 位址指示），此測試將會失敗。" },
                        { "Instructions", "「ROM 測試」會透過驗證 IEEE MAC 位址來檢查網路控制器的內建 ROM。 如果 ROM 中存在錯誤（由不正確的 MAC 位址指示），此測試將會失敗。" },
                        { "ToolName", "ROM 測試" }
                    }
                },
                { "简体中文",
                    new Dictionary<string, string>()
                    {
                        { "Description", "“ROM 测试”通过验证 IEEE MAC 地址来检查网络控制器的板载 ROM。 如果 ROM 中存在错误(将指示为 MAC 地址不正确)，则此测试将失败。" },
                        { "Instructions", "“ROM 测试”通过验证 IEEE MAC 地址来检查网络控制器的板载 ROM。 如果 ROM 中存在错误(将指示为 MAC 地址不正确)，则此测试将失败。" },
                        { "ToolName", "ROM 测试" }
                    }
                },
            };
        }

        /// <summary>
        /// Backing field for Invariant. It stays null until the property is first read.
        /// </summary>
        private LocalizedContent invariant;
        /// <summary>
        /// Backing field for Localized. It is bound to whatever Localize returns at the moment of
        /// first read.
        /// </summary>
        private LocalizedContent localized;

        /// <summary>
        /// Resources that are not localized
        /// </summary>
        public LocalizedContent Invariant
        {
            get
            {
                // Lazy creation: the object is made once and reused on every later call. The check
                // is not locked, so two threads reading at the same time may each create an
                // instance, and the last one written is kept.
                if (this.invariant == null)
                {
                    this.invariant = new LocalizedContent();
                }
                return this.invariant;
            }
        }

        /// <summary>
        /// Resources that are localized
        /// </summary>
        public LocalizedContent Localized
        {
            get
            {
                if (this.localized == null)
                {
                    // Localize is an inherited member. Whatever context it returns on first access
                    // is kept for the life of this object, even if the base class later exposes a
                    // different context object.
                    this.localized = new LocalizedContent(Localize);
                }
                return this.localized;
            }
        }

        public override List<string> Instances
        {
            get
            {
                // Keeps only entries whose device is an Ethernet adapter and returns their
                // dictionary keys. The result is a fresh list on every read. If there are no
                // adapters the list is empty, which makes ExPreInstall return false.
                return NetworkDevices.Where(x => x.Value.IsEthernetAdapter).Select(x => x.Key).ToList();
            }
        }

        /// <summary>
        /// Gets the specified localized resource based on the provided key
        /// </summary>
        public override string GetLocalizedString(string key)
        {
            // Reflects over the public properties, which are Description, Instructions and
            // ToolName, and compares each name to the key without regard to case. With an English
            // context, for example, "toolname" resolves to "ROM Test".
            foreach (var p in this.Localized.GetType().GetProperties())
            {
                if (p.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
                {
                    // If the property returns null the key itself is returned, so a caller always
                    // gets a string back rather than null.
                    return p?.GetValue(this.Localized)?.ToString() ?? key;
                }
            }
            // No property matched, for example for "Title". The key is echoed back unchanged so
            // the caller can still show something.
            return key;
        }

        /// <summary>
        /// Gets the specified invariant resource based on the provided key
        /// </summary>
        public override string GetInvariantString(string key)
        {
            // Same lookup as GetLocalizedString, but against the English-pinned content, so
            // "description" always yields the English description whatever the user's language.
            foreach (var p in this.Invariant.GetType().GetProperties())
            {
                if (p.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
                {
                    return p?.GetValue(this.Invariant)?.ToString() ?? key;
                }
            }
            return key;
        }

        /// <summary>
        /// Maps a lookup key to a pair of values: the culture code passed on as -locale, and the
        /// display name that keys the content table. Most keys are culture codes. Several aliases
        /// point at a shared pair: nb-NO and nn-NO give ("no", "Norsk"), the zh-HK/zh-MO/zh-CHT
        /// group gives zh-TW, and zh-SG, zh-CHS and "chinese(simplified" give zh-CN. Keys of three
        /// or more characters are also tried as name prefixes by GetDefaultLanguage, so key
        /// spelling matters there.
        /// </summary>
        public static readonly Dictionary<string, KeyValuePair<string, string>> SupportedLanguages = new Dictionary<string, KeyValuePair<string, string>>{
            { "ar", new KeyValuePair<string, string>("ar", "العربية") },
            { "bg", new KeyValuePair<string, string>("bg", "български") },
            { "cs", new KeyValuePair<string, string>("cs", "Čeština") },
            { "da", new KeyValuePair<string, string>("da", "Dansk") },
            { "de", new KeyValuePair<string, string>("de", "Deutsch") },
            { "el", new KeyValuePair<string, string>("el", "ελληνικά") },
            { "en", new KeyValuePair<string, string>("en", "English") },
            { "es", new KeyValuePair<string, string>("es", "Español") },
            { "gl-ES", new KeyValuePair<string, string>("gl-ES", "Castelán galego") },
            { "eu-ES", new KeyValuePair<string, string>("eu-ES", "Euskara gaztelania") },
            { "ca-ES", new KeyValuePair<string, string>("ca-ES", "Català castellà") },
            { "et", new KeyValuePair<string, string>("et", "esti keel") },
            { "fi", new KeyValuePair<string, string>("fi", "Suomi") },
            { "fr", new KeyValuePair<string, string>("fr", "Français") },
            { "he", new KeyValuePair<string, string>("he", "עברית") },
            { "hr", new KeyValuePair<string, string>("hr", "Hrvatski") },
            { "hu", new KeyValuePair<string, string>("hu", "Magyar") },
            { "id", new KeyValuePair<string, string>("id", "Bahasa Indo") },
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
            { "ru", new KeyValuePair<string, string>("ru", "Русский") },
            { "sk", new KeyValuePair<string, string>("sk", "Slovenčina") },
            { "sl", new KeyValuePair<string, string>("sl", "Slovenščina") },
            { "sr", new KeyValuePair<string, string>("sr", "Srpski") },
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
        /// Per-process cache of the display name derived from the current culture. It is filled by
        /// the first call to the parameterless GetDefaultLanguage and is not refreshed if the
        /// culture changes afterwards.
        /// </summary>
        private static string defaultLanguage;

        /// <summary>
        /// Resolves a display name in three stages. First it runs a prefix match of keys three or
        /// more characters long against the English culture name. Next it looks up the exact
        /// culture name, then the two-letter code. English is the fallback. Example: culture
        /// "de-AT" with name "german(austria)" matches no prefix, and "de-AT" is not a key, but
        /// "de" is, so the result is "Deutsch". For "pt-AO" neither "pt-AO" nor "pt" is a key, so
        /// the result is "English".
        /// </summary>
        private static string GetDefaultLanguage(string twoLetterCulture, string englishName, string culture)
        {
            // Fallback used when neither culture key is in the table. Only its Value, the display
            // name, is ever returned.
            KeyValuePair<string, string> l = new KeyValuePair<string, string>("en", SupportedLanguages["en"].Value);

            // Runs before the exact culture lookups, so a prefix hit takes priority over them.
            foreach (KeyValuePair<string, KeyValuePair<string, string>> language in ROMTest.SupportedLanguages)
            {
                // The length check skips the two-letter codes, which would otherwise match far too
                // many English names as prefixes.
                if (language.Key.Length >= 3)
                {
                    // StartsWith here is case-sensitive. The caller passes a name that is already
                    // lowercased with spaces removed, so only an all-lowercase key can match.
                    // Among the shown keys that is "chinese(simplified": "Chinese (Simplified,
                    // China)" becomes "chinese(simplified,china)" and yields "简体中文".
                    if (englishName.StartsWith(language.Key))
                    {
                        return language.Value.Value;
                    }
                }
            }
            // A full culture name such as "pt-BR" or "nb-NO" is tried first, so regional variants
            // with their own entry win over the bare language code.
            if (SupportedLanguages.ContainsKey(culture))
            {
                l = SupportedLanguages[culture];
            }
            else if (SupportedLanguages.ContainsKey(twoLetterCulture))
            {
                // Two-letter fallback. For example "fr-CA" is not a key, so "fr" resolves it to
                // "Français".
                l = SupportedLanguages[twoLetterCulture];
            }
            // Returns the display name, not the culture code.
            return l.Value;
        }

        private static string GetDefaultLanguage()
        {
            // The cache is tested for null or empty. The method it calls always returns a
            // non-empty display name from the table, so after the first call the stored value is
            // reused.
            if (string.IsNullOrEmpty(defaultLanguage))
            {
                // The two-letter code feeds the last fallback stage of the resolver.
                var two = CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
                //eliminate spaces to avoid chance of mismatch with ISO country names
                var name = CultureInfo.CurrentCulture.EnglishName.ToLowerInvariant().Replace(" ", "");
                // The full culture name, for example "pt-BR", feeds the exact-match stage.
                var culture = CultureInfo.CurrentCulture.Name;
                // Argument order here matches the resolver's parameters: two-letter code,
                // normalized English name, full culture name.
                defaultLanguage = GetDefaultLanguage(two, name, culture);
            }
            return defaultLanguage;
        }

        /// <summary>
        /// Converts the language to a corresponding culture name string
        /// </summary>
        private static string GetSupportedLanguageCultureName(ILocalizeContext language)
        {
            // Returned when the context's language name matches no display name in the table.
            var cultureName = "en"; //default
            // Searches the values by display name and returns the first code found. Every alias
            // that shares a display name also shares its code (all "Norsk" entries carry "no", for
            // example), so which duplicate is found first does not change the result.
            foreach (var i in ROMTest.SupportedLanguages.Values)
            {
                // The comparison is ordinal and exact. "Deutsch" gives "de", but "deutsch" finds
                // nothing and leaves "en".
                if (i.Value == language.Language)
                {
                    cultureName = i.Key;
                    break;
                }
            }
            return cultureName;
        }

        /// <summary>
        /// Reports this diagnostic under the framework's network test category.
        /// </summary>
        protected override CdmNetDiagMetadata.ToolName Subtest => CdmNetDiagMetadata.ToolName.NetworkTest;

        public override bool ExPreInstall()
        {
            // Install is allowed only when at least one Ethernet adapter is present, because
            // Instances holds nothing else.
            return Instances.Any();
        }

        public override string GetDefaultCommandLineArgs(TimeSpan duration, string? logFile = null, string? instance = null)
        {
            // GetNetInstanceInfo is inherited. Its first item is inserted as the quoted device
            // description and its second as the index.
            Tuple<string, int> data = GetNetInstanceInfo(instance);

            // Turns the context's display name back into a culture code. For example, a context
            // set to "Français" yields -locale=fr.
            string language = GetSupportedLanguageCultureName(Localize);

            // Sample result: -subtest=ROMTest -devicedescription="<Item1>" -index=<Item2>
            // -locale=fr -retries=2 -debug=true. The quotes keep a description containing spaces
            // together as one argument. The retry count and debug flag are fixed values and do not
            // depend on the parameters.
            return $"-subtest=ROMTest -devicedescription=\"{data.Item1}\" -index={data.Item2} -locale={language} -retries=2 -debug=true";
        }

        /// <summary>
        /// Constant identity of this diagnostic. The string is parsed again on every read, and
        /// changing it would make the framework see the diagnostic as a different tool.
        /// </summary>
        public override Guid Id => Guid.Parse("3006e6d6-5ab9-414c-a53b-86e19e9ff4fd");

        /// <summary>
        /// Only the device dictionary is supplied here. The localization context used by Localized
        /// and by the -locale argument comes from the inherited Localize member.
        /// </summary>
        public ROMTest(IInstanceDictionary<NetworkDevice> networkDevices) : base(networkDevices) { }
    }
}
