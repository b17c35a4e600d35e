/*
 * Supplies the display text and launch arguments for a wireless ROM diagnostic that runs once per
 * Wi-Fi adapter. The nested LocalizedContent class holds a table of text in many languages, keyed
 * first by a language's display name and then by "Description", "Instructions" or "ToolName".
 * GetLocalizedString and GetInvariantString find the property whose name matches a key, ignoring
 * case, and read it from one of two lazily built LocalizedContent objects. Those objects pick
 * their language from the base class's Localize context or from a fixed English context.
 * SupportedLanguages maps culture codes to pairs of a code and a display name, and it is used both
 * to choose a default language from the current culture and to turn a display name back into the
 * -locale argument.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ToolFrameworkPackage;
using System.Reflection;
using System.Globalization;

namespace WelroLia
{
    /// <summary>
    /// Diagnostic for the network devices that report IsWifiAdapter. Its text, supported languages
    /// and command line come from the members below, and its device collection is handed to
    /// CdmNetDiagsBase.
    /// </summary>
    public class WifiROMTest : CdmNetDiagsBase
    {
        /// <summary>
        /// Built on the first read of Invariant and then reused, so every later invariant lookup
        /// shares one instance.
        /// </summary>
        private LocalizedContent invariant;
        /// <summary>
        /// Built on the first read of Localized around the base's Localize context. That context is
        /// kept by reference, so a later language change is seen on the next property read without
        /// rebuilding this object.
        /// </summary>
        private LocalizedContent localized;

        /// <summary>
        /// Text that always comes from the "English" entry, because the parameterless
        /// LocalizedContent constructor installs InvariantContext.
        /// </summary>
        public LocalizedContent Invariant
        {
            get
            {
                if (invariant == null)
                {
                    invariant = new LocalizedContent();
                }
                return invariant;
            }
        }

        /// <summary>
        /// Text in the language named by the base's Localize context at the moment each property is
        /// read.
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
        /// Matches the key against the names of LocalizedContent's public properties (Description,
        /// Instructions and ToolName; the private Localize property is not returned by
        /// GetProperties()). For example, "toolname" or "TOOLNAME" both select ToolName. A key that
        /// matches no property is returned unchanged, and a null key throws as soon as
        /// ToLowerInvariant is called on it.
        /// </summary>
        public override string GetLocalizedString(string key)
        {
            // Reflection is repeated on every call. Nothing caches the property list.
            foreach(PropertyInfo p in Localized.GetType().GetProperties())
            {
                if (p.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
                {
                    // If the current language has no entry in the content table, the getter's
                    // KeyNotFoundException reaches the caller wrapped in a
                    // TargetInvocationException by PropertyInfo.GetValue. A null value falls back
                    // to the key.
                    return p?.GetValue(Localized)?.ToString() ?? key;
                }
            }
            // Reached only when no property name matches, so unknown keys pass through as their
            // own text.
            return key;
        }

        /// <summary>
        /// Works like GetLocalizedString, but reads from the Invariant object, so a matching key
        /// always yields the English text.
        /// </summary>
        public override string GetInvariantString(string key)
        {
            foreach (PropertyInfo p in Invariant.GetType().GetProperties())
            {
                // Case is folded on both sides with the invariant culture, so the match does not
                // depend on the current culture's casing rules.
                if (p.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
                {
                    return p?.GetValue(Invariant)?.ToString() ?? key;
                }
            }
            return key;
        }

        /// <summary>
        /// Wraps one ILocalizeContext and resolves each text property by looking up the context's
        /// current Language in the content table. Nothing is cached per language, so every property
        /// read does two dictionary lookups.
        /// </summary>
        public class LocalizedContent
        {
            /// <summary>
            /// Private, so GetProperties() in the outer lookups does not return it and it can never
            /// be matched as a text key.
            /// </summary>
            private ILocalizeContext Localize
            {
                get;
                set;
            }

            /// <summary>
            /// Context that always reports "English", left to right. Assigning Language has no
            /// effect, and adding or removing LanguageChanged handlers does nothing, so subscribers
            /// are never notified.
            /// </summary>
            private class InvariantContext : ILocalizeContext
            {
                public bool IsRTL => false;

                /// <summary>
                /// The returned string must equal an outer key of the content table exactly,
                /// because the text properties index the table with it.
                /// </summary>
                public string Language
                {
                    get => "English";
                    set { }
                }

                /// <summary>
                /// Implemented explicitly with empty accessors, so the interface is satisfied
                /// without storing any handlers.
                /// </summary>
                event System.ComponentModel.PropertyChangedEventHandler ILocalizeContext.LanguageChanged
                {
                    add { }
                    remove { }
                }
            }

            private readonly Dictionary<string, Dictionary<string, string>> content = new Dictionary<string, Dictionary<string, string>>()
            {
                {
                    "English",
                    new Dictionary<string, string>
                    {
                        {"Description", "The ROM Test checks the network controller's on-board ROM by verifying the IEEE MAC address. This test will fail if there is an error in the ROM, which will be indicated by an incorrect MAC address." },
                        {"Instructions", "The ROM Test checks the network controller's on-board ROM by verifying the IEEE MAC address. This test will fail if there is an error in the ROM, which will be indicated by an incorrect MAC address." },
                        {"ToolName", "Wireless ROM Test"  }
                    }
                },
                {
                    "العربية",
                    new Dictionary<string, string>
                    {
                        {"Description", "يفحص اختبار ROM\u200F ذاكرة ROM\u200F المدمجة لوحدة التحكم في الشبكة وذلك بالتحقق من عنوان MAC\u200F لنظام IEEE\u200F. سيفشل هذا الاختبار في حالة وجود خطأ في الـ ROM\u200F والذي يتمثل في عنوان MAC\u200F خاطئ." },
                        {"Instructions", "يفحص اختبار ROM\u200F ذاكرة ROM\u200F المدمجة لوحدة التحكم في الشبكة وذلك بالتحقق من عنوان MAC\u200F لنظام IEEE\u200F. سيفشل هذا الاختبار في حالة وجود خطأ في الـ ROM\u200F والذي يتمثل في عنوان MAC\u200F خاطئ." },
                        {"ToolName", "اختبار نطاق الحركة اللاسلكي" }
                    }
                },
                {
                    "български",
                    new Dictionary<string, string>
                    {
                        {"Description", "Тестът на ROM проверява вградената ROM на мрежовия контролер чрез проверка на IEEE MAC адреса. Този тест ще е неуспешен, ако има грешка в ROM, което ще бъде указано чрез неправилен MAC адрес." },
                        {"Instructions", "Тестът на ROM проверява вградената ROM на мрежовия контролер чрез проверка на IEEE MAC адреса. Този тест ще е неуспешен, ако има грешка в ROM, което ще бъде указано чрез неправилен MAC адрес." },
                        {"ToolName", "Безжичен ROM тест" }
                    }
                },
                {
                    "Čeština",
                    new Dictionary<string, string>
                    {
                        {"Description", "Test paměti ROM zkontroluje integrovanou paměť ROM síťového řadiče ověřením adresy MAC podle IEEE. Pokud je v paměti ROM nalezena chyba, test selže, což poznáte podle nesprávné adresy MAC." },
                        {"Instructions", "Test paměti ROM zkontroluje integrovanou paměť ROM síťového řadiče ověřením adresy MAC podle IEEE. Pokud je v paměti ROM nalezena chyba, test selže, což poznáte podle nesprávné adresy MAC." },
                        {"ToolName", "Test bezdrátového ROM" }
                    }
                },
                {
                    "Dansk",
                    new Dictionary<string, string>
                    {
                        {"Description", "ROM-testen kontrollerer netværkscontrollerens indbyggede ROM ved at kontrollere IEEE MAC-adressen. Denne test mislykkes, hvis der er fejl i ROM'en, hvilket angives af en forkert MAC-adresse." },
                        {"Instructions", "ROM-testen kontrollerer netværkscontrollerens indbyggede ROM ved at kontrollere IEEE MAC-adressen. Denne test mislykkes, hvis der er fejl i ROM'en, hvilket angives af en forkert MAC-adresse." },
                        {"ToolName", "Trådløs ROM-test" }
                    }
                },
                {
                    "Deutsch",
                    new Dictionary<string, string>
                    {
                        {"Description", "Der ROM-Test überprüft den integrierten ROM des Netzwerkcontrollers durch eine Überprüfung der IEEE MAC-Adresse. Bei einem Fehler im ROM schlägt der Test fehl, was durch eine inkorrekte MAC-Adresse angezeigt wird." },
                        {"Instructions", "Der ROM-Test überprüft den integrierten ROM des Netzwerkcontrollers durch eine Überprüfung der IEEE MAC-Adresse. Bei einem Fehler im ROM schlägt der Test fehl, was durch eine inkorrekte MAC-Adresse angezeigt wird." },
                        {"ToolName", "Wireless-ROM-Test" }
                    }
                },
                {
                    "ελληνικά",
                    new Dictionary<string, string>
                    {
                        {"Description", "Ο έλεγχος της μνήμης ROM ελέγχει την ενσωματωμένη μνήμη ROM του ελεγκτή δικτύου, επαληθεύοντας τη διεύθυνση MAC ΙΕΕΕ. Ο έλεγχος αυτός αποτυγχάνει, αν υπάρχει σφάλμα στη μνήμη ROM, το οποίο υποδεικνύεται με λανθασμένη διεύθυνση MAC." },
                        {"Instructions", "Ο έλεγχος της μνήμης ROM ελέγχει την ενσωματωμένη μνήμη ROM του ελεγκτή δικτύου, επαληθεύοντας τη διεύθυνση MAC ΙΕΕΕ. Ο έλεγχος αυτός αποτυγχάνει, αν υπάρχει σφάλμα στη μνήμη ROM, το οποίο υποδεικνύεται με λανθασμένη διεύθυνση MAC." },
                        {"ToolName", "Ασύρματος έλεγχος ROM" }
                    }
                },
                {
                    "Español",
                    new Dictionary<string, string>
                    {
                        {"Description", "La Prueba de ROM verifica la ROM incorporada en la controladora de la red mediante el análisis de la dirección MAC de IEEE. Esta prueba falla si hay un error en la ROM, lo que se indicará mediante una dirección MAC incorrecta." },
                        {"Instructions", "La Prueba de ROM verifica la ROM incorporada en la controladora de la red mediante el análisis de la dirección MAC de IEEE. Esta prueba falla si hay un error en la ROM, lo que se indicará mediante una dirección MAC incorrecta." },
                        {"ToolName", "Prueba de ROM inalámbrica" }
                    }
                },
                {
                    "Castelán galego",
                    new Dictionary<string, string>
                    {
                        {"Description", "La Prueba de ROM verifica la ROM incorporada en la controladora de la red mediante el análisis de la dirección MAC de IEEE. Esta prueba falla si hay un error en la ROM, lo que se indicará mediante una dirección MAC incorrecta." },
                        {"Instructions", "La Prueba de ROM verifica la ROM incorporada en la controladora de la red mediante el análisis de la dirección MAC de IEEE. Esta prueba falla si hay un error en la ROM, lo que se indicará mediante una dirección MAC incorrecta." },
                        {"ToolName", "Prueba de ROM inalámbrica" }
                    }
                },
                {
                    "Euskara gaztelania",
                    new Dictionary<string, string>
                    {
                        {"Description", "La Prueba de ROM verifica la ROM incorporada en la controladora de la red mediante el análisis de la dirección MAC de IEEE. Esta prueba falla si hay un error en la ROM, lo que se indicará mediante una dirección MAC incorrecta." },
                        {"Instructions", "La Prueba de ROM verifica la ROM incorporada en la controladora de la red mediante el análisis de la dirección MAC de IEEE. Esta prueba falla si hay un error en la ROM, lo que se indicará mediante una dirección MAC incorrecta." },
                        {"ToolName", "Prueba de ROM inalámbrica" }
                    }
                },
                {
                    "Català castellà",
                    new Dictionary<string, string>
                    {
                        {"Description", "La Prueba de ROM verifica la ROM incorporada en la controladora de la red mediante el análisis de la dirección MAC de IEEE. Esta prueba falla si hay un error en la ROM, lo que se indicará mediante una dirección MAC incorrecta." },
                        {"Instructions", "La Prueba de ROM verifica la ROM incorporada en la controladora de la red mediante el análisis de la dirección MAC de IEEE. Esta prueba falla si hay un error en la ROM, lo que se indicará mediante una dirección MAC incorrecta." },
                        {"ToolName", "Prueba de ROM inalámbrica" }
                    }
                },
                {
                    "esti keel",
                    new Dictionary<string, string>
                    {
                        {"Description", "Püsimälu test kontrollib IEEE MAC-aadressi abil võrgukontrolleri trükkplaadil olevat püsimälu. Kui püsimälus on viga, siis test nurjub (näitab vale MAC-aadress)." },
                        {"Instructions", "Püsimälu test kontrollib IEEE MAC-aadressi abil võrgukontrolleri trükkplaadil olevat püsimälu. Kui püsimälus on viga, siis test nurjub (näitab vale MAC-aadress)." },
                        {"ToolName", "Juhtmeta ROM test" }
                    }
                },
                {
                    "Suomi",
                    new Dictionary<string, string>
                    {
                        {"Description", "ROM-testi tarkistaa verkkosovittimen ROM-muistin todentamalla IEEE MAC -osoitteen. Testi epäonnistuu, jos ROM-muistissa on virhe, joka ilmenee vääränä MAC-osoitteena." },
                        {"Instructions", "ROM-testi tarkistaa verkkosovittimen ROM-muistin todentamalla IEEE MAC -osoitteen. Testi epäonnistuu, jos ROM-muistissa on virhe, joka ilmenee vääränä MAC-osoitteena." },
                        {"ToolName", "Langaton ROM-testi" }
                    }
                },
                {
                    "Français",
                    new Dictionary<string, string>
                    {
                        {"Description", "Le test ROM vérifie la ROM incorporée dans le contrôleur réseau en vérifiant l’adresse IEEE MAC. Ce test est un échec s’il y a une erreur dans la ROM, qui sera signalée par une adresse MAC incorrecte." },
                        {"Instructions", "Le test ROM vérifie la ROM incorporée dans le contrôleur réseau en vérifiant l’adresse IEEE MAC. Ce test est un échec s’il y a une erreur dans la ROM, qui sera signalée par une adresse MAC incorrecte." },
                        {"ToolName", "Test ROM sans fil" }
                    }
                },
                {
                    "עברית",
                    new Dictionary<string, string>
                    {
                        {"Description", "בדיקת ROM בודקת את ה-ROM על-גבי הלוח של בקר הרשת על-ידי אימות כתובת ה-IEEE MAC. בדיקה זו תיכשל אם קיימת שגיאה ב-ROM, אשר תצוין על-ידי כתובת MAC שגויה." },
                        {"Instructions", "בדיקת ROM בודקת את ה-ROM על-גבי הלוח של בקר הרשת על-ידי אימות כתובת ה-IEEE MAC. בדיקה זו תיכשל אם קיימת שגיאה ב-ROM, אשר תצוין על-ידי כתובת MAC שגויה." },
                        {"ToolName", "בדיקת ROM אלחוטית" }
                    }
                },
                {
                    "Hrvatski",
                    new Dictionary<string, string>
                    {
                        {"Description", "Testiranjem ROM-a provjerava se ROM mrežnog kontrolera provjerom IEEE MAC adrese. Taj test neće uspjeti ako postoji pogreška u ROM-u, na što upućuje netočna MAC adresa." },
                        {"Instructions", "Testiranjem ROM-a provjerava se ROM mrežnog kontrolera provjerom IEEE MAC adrese. Taj test neće uspjeti ako postoji pogreška u ROM-u, na što upućuje netočna MAC adresa." },
                        {"ToolName", "Bežična provjera ROM-a" }
                    }
                },
                {
                    "Magyar",
                    new Dictionary<string, string>
                    {
                        {"Description", "A ROM-teszt a hálózati vezérlő beépített ROM-ját ellenőrzi az IEEE MAC-cím ellenőrzésével. A teszt sikertelen lesz, ha a ROM hibás. Ezt a helytelen MAC-cím jelzi." },
                        {"Instructions", "A ROM-teszt a hálózati vezérlő beépített ROM-ját ellenőrzi az IEEE MAC-cím ellenőrzésével. A teszt sikertelen lesz, ha a ROM hibás. Ezt a helytelen MAC-cím jelzi." },
                        {"ToolName", "Vezeték nélküli ROM-teszt" }
                    }
                },
                {
                    "Bahasa Indo",
                    new Dictionary<string, string>
                    {
                        {"Description", "Pengujian ROM memeriksa ROM on-board pengontrol jaringan dengan memverifikasi alamat IEEE MAC. Pengujian ini akan gagal jika terjadi kesalahan di ROM yang akan ditunjukkan oleh alamat MAC yang tidak benar." },
                        {"Instructions", "Pengujian ROM memeriksa ROM on-board pengontrol jaringan dengan memverifikasi alamat IEEE MAC. Pengujian ini akan gagal jika terjadi kesalahan di ROM yang akan ditunjukkan oleh alamat MAC yang tidak benar." },
                        {"ToolName", "Pengujian ROM Nirkabel" }
                    }
                },
                {
                    "Italiano",
                    new Dictionary<string, string>
                    {
                        {"Description", "Il test ROM controlla la ROM su scheda del controller di rete verificando l'indirizzo MAC IEEE. In caso di errore della ROM, indicato da un indirizzo MAC non corretto, il test non riesce." },
                        {"Instructions", "Il test ROM controlla la ROM su scheda del controller di rete verificando l'indirizzo MAC IEEE. In caso di errore della ROM, indicato da un indirizzo MAC non corretto, il test non riesce." },
                        {"ToolName", "Test ROM wireless" }
                    }
                },
                {
                    "日本語",
                    new Dictionary<string, string>
                    {
                        {"Description", "ROMテストではIEEE MACアドレスを確認して、ネットワーク コントローラーのオンボードROMをチェックします。MACアドレスが間違っている場合は、ROMにエラーがあることを意味し、このテストは失敗します。" },
                        {"Instructions", "ROMテストではIEEE MACアドレスを確認して、ネットワーク コントローラーのオンボードROMをチェックします。MACアドレスが間違っている場合は、ROMにエラーがあることを意味し、このテストは失敗します。" },
                        {"ToolName", "無線ROMテスト" }
                    }
                },
                {
                    "한국어",
                    new Dictionary<string, string>
                    {
                        {"Description", "ROM 테스트에서는 IEEE MAC 주소를 확인하여 네트워크 컨트롤러의 온보드 ROM을 검사합니다. ROM에 오류가 있는 경우 이 테스트가 실패하며, 잘못된 MAC 주소로 표시됩니다." },
                        {"Instructions", "ROM 테스트에서는 IEEE MAC 주소를 확인하여 네트워크 컨트롤러의 온보드 ROM을 검사합니다. ROM에 오류가 있는 경우 이 테스트가 실패하며, 잘못된 MAC 주소로 표시됩니다." },
                        {"ToolName", "무선 ROM 테스트" }
                    }
                },
                {
                    "Lietuvių kalba",
                    new Dictionary<string, string>
                    {
                        {"Description", "ROM patikros metu tikrinama tinklo valdiklio integruota ROM patikrinant IEEE MAC adresą. Ši patikra nepavyks, jei ROM bus rasta klaidų – tai nurodys neteisingas MAC adresas." },
                        {"Instructions", "ROM patikros metu tikrinama tinklo valdiklio integruota ROM patikrinant IEEE MAC adresą. Ši patikra nepavyks, jei ROM bus rasta klaidų – tai nurodys neteisingas MAC adresas." },
                        {"ToolName", "Belaidžio ROM bandymas" }
                    }
                },
                {
                    "Latviešu valoda",
                    new Dictionary<string, string>
                    {
                        {"Description", "ROM atmiņas testā, apstiprinot IEEE MAC adresi, tiek pārbaudīti uz ROM plates uzstādītie tīkla kontrolieri. Šis tests netiek izturēts, ja ROM atmiņā ir kļūda, uz kuru norāda nepareiza MAC adrese." },
                        {"Instructions", "ROM atmiņas testā, apstiprinot IEEE MAC adresi, tiek pārbaudīti uz ROM plates uzstādītie tīkla kontrolieri. Šis tests netiek izturēts, ja ROM atmiņā ir kļūda, uz kuru norāda nepareiza MAC adrese." },
                        {"ToolName", "Bezvadu ROM tests" }
                    }
                },
                {
                    "Nederlands",
                    new Dictionary<string, string>
                    {
                        {"Description", "Met de ROM-test wordt de boord-ROM van de netwerkcontroller gecontroleerd door verificatie van het IEEE MAC-adres. De test mislukt als er een fout in het ROM zit, wat wordt aangegeven door een onjuist MAC-adres." },
                        {"Instructions", "Met de ROM-test wordt de boord-ROM van de netwerkcontroller gecontroleerd door verificatie van het IEEE MAC-adres. De test mislukt als er een fout in het ROM zit, wat wordt aangegeven door een onjuist MAC-adres." },
                        {"ToolName", "Draadloze ROM-test" }
                    }
                },
                {
                    "Norsk",
                    new Dictionary<string, string>
                    {
                        {"Description", "ROM-testen sjekker nettverkkontrollerens innebygde ROM ved å verifisere IEEE MAC-adressen. Dersom det er en feil i ROM-en, som indikert av feil MAC-adresse, vil testen ikke bli godkjent." },
                        {"Instructions", "ROM-testen sjekker nettverkkontrollerens innebygde ROM ved å verifisere IEEE MAC-adressen. Dersom det er en feil i ROM-en, som indikert av feil MAC-adresse, vil testen ikke bli godkjent." },
                        {"ToolName", "Trådløs ROM-test" }
                    }
                },
                {
                    "Polski",
                    new Dictionary<string, string>
                    {
                        {"Description", "Test ROM sprawdza pamięć ROM na płytce drukowanej kontrolera sieciowego za pomocą weryfikacji adresu IEEE MAC. Test zakończy się niepowodzeniem w razie wykrycia nieprawidłowego adresu MAC, który oznacza występowanie błędu w pamięci ROM." },
                        {"Instructions", "Test ROM sprawdza pamięć ROM na płytce drukowanej kontrolera sieciowego za pomocą weryfikacji adresu IEEE MAC. Test zakończy się niepowodzeniem w razie wykrycia nieprawidłowego adresu MAC, który oznacza występowanie błędu w pamięci ROM." },
                        {"ToolName", "Bezprzewodowy test pamięci ROM" }
                    }
                },
                {
                    "Português (Brasil)",
                    new Dictionary<string, string>
                    {
                        {"Description", "O teste da ROM verifica a ROM on-board da controladora de rede consultando o endereço MAC IEEE. Esse teste apresentará falha se ocorrer algum erro na ROM, indicado por um endereço MAC incorreto." },
                        {"Instructions", "O teste da ROM verifica a ROM on-board da controladora de rede consultando o endereço MAC IEEE. Esse teste apresentará falha se ocorrer algum erro na ROM, indicado por um endereço MAC incorreto." },
                        {"ToolName", "Teste ROM sem fio" }
                    }
                },
                {
                    "Português (Portugal)",
                    new Dictionary<string, string>
                    {
                        {"Description", "O Teste de ROM verifica a ROM incorporada do controlador de rede ao verificar o endereço MAC IEEE. Este teste irá falhar se existir um erro na ROM, que será indicado por um endereço MAC incorreto." },
                        {"Instructions", "O Teste de ROM verifica a ROM incorporada do controlador de rede ao verificar o endereço MAC IEEE. Este teste irá falhar se existir um erro na ROM, que será indicado por um endereço MAC incorreto." },
                        {"ToolName", "Teste ROM sem fios" }
                    }
                },
                {
                    "Română",
                    new Dictionary<string, string>
                    {
                        {"Description", "Testul ROM verifică memoria ROM instalată a controlerului de reţea, verificând adresa MAC IEEE. Acest test nu va reuşi dacă există o eroare în ROM, care va fi indicată de o adresă MAC incorectă." },
                        {"Instructions", "Testul ROM verifică memoria ROM instalată a controlerului de reţea, verificând adresa MAC IEEE. Acest test nu va reuşi dacă există o eroare în ROM, care va fi indicată de o adresă MAC incorectă." },
                        {"ToolName", "Test ROM wireless" }
                    }
                },
                {
                    "Русский",
                    new Dictionary<string, string>
                    {
                        {"Description", "Во время теста ПЗУ выполняется проверка MAC-адреса IEEE для обнаружения возможных ошибок встроенного ПЗУ. При обнаружении ошибки ПЗУ, на наличие которой укажет неправильный MAC-адрес, тест завершится неудачно." },
                        {"Instructions", "Во время теста ПЗУ выполняется проверка MAC-адреса IEEE для обнаружения возможных ошибок встроенного ПЗУ. При обнаружении ошибки ПЗУ, на наличие которой укажет неправильный MAC-адрес, тест завершится неудачно." },
                        {"ToolName", "Беспроводной тест ROM" }
                    }
                },
                {
                    "Slovenčina",
                    new Dictionary<string, string>
                    {
                        {"Description", "Test pamäte ROM kontroluje pamäť ROM na doske sieťového radiča overovaním adresy MAC rozhrania IEEE. Ak sa vyskytne chyba pamäte ROM signalizovaná nesprávnou adresou MAC, test zlyhá." },
                        {"Instructions", "Test pamäte ROM kontroluje pamäť ROM na doske sieťového radiča overovaním adresy MAC rozhrania IEEE. Ak sa vyskytne chyba pamäte ROM signalizovaná nesprávnou adresou MAC, test zlyhá." },
                        {"ToolName", "Bezdrôtový test ROM" }
                    }
                },
                {
                    "Slovenščina",
                    new Dictionary<string, string>
                    {
                        {"Description", "Preizkus pomnilnika ROM preveri vdelani pomnilnik ROM omrežnega kontrolnika, tako da preveri naslov MAC IEEE. Preizkus ne uspe v primeru napake v pomnilniku ROM, ki je naznačena z napačnim naslovom MAC." },
                        {"Instructions", "Preizkus pomnilnika ROM preveri vdelani pomnilnik ROM omrežnega kontrolnika, tako da preveri naslov MAC IEEE. Preizkus ne uspe v primeru napake v pomnilniku ROM, ki je naznačena z napačnim naslovom MAC." },
                        {"ToolName", "Preizkus brezžičnega modula ROM" }
                    }
                },
                {
                    "Srpski",
                    new Dictionary<string, string>
                    {
                        {"Description", "Test ROM-a proverava ugrađeni ROM mrežnog kontrolera putem provere IEEE MAC adrese. Taj test neće uspeti ako postoji greška u ROM-u, na šta ukazuje netačna MAC adresa." },
                        {"Instructions", "Test ROM-a proverava ugrađeni ROM mrežnog kontrolera putem provere IEEE MAC adrese. Taj test neće uspeti ako postoji greška u ROM-u, na šta ukazuje netačna MAC adresa." },
                        {"ToolName", "Test za bežični ROM" }
                    }
                },
                {
                    "Svenska",
                    new Dictionary<string, string>
                    {
                        {"Description", "Vid ROM-testet kontrolleras nätverksstyrenhetens inbyggda ROM-minne genom att IEEE MAC-adressen bekräftas. Testet misslyckas om det finns ett fel i ROM-minnet, vilket visas som en felaktig MAC-adress." },
                        {"Instructions", "Vid ROM-testet kontrolleras nätverksstyrenhetens inbyggda ROM-minne genom att IEEE MAC-adressen bekräftas. Testet misslyckas om det finns ett fel i ROM-minnet, vilket visas som en felaktig MAC-adress." },
                        {"ToolName", "Trådlöst ROM-test" }
                    }
                },
                {
                    "ภาษาไทย",
                    new Dictionary<string, string>
                    {
                        {"Description", "การทดสอบหน่วยความจำถาวร จะตรวจสอบ ROM ออนบอร์ดของตัวควบคุมเครือข่าย โดยทำการยืนยัน IEEE MAC แอดเดรส การทดสอบนี้จะล้มเหลวหากเกิดข้อผิดพลาดใน ROM ซึ่งจะสามารถระบุได้จาก MAC แอดเดรสที่ไม่ถูกต้อง" },
                        {"Instructions", "การทดสอบหน่วยความจำถาวร จะตรวจสอบ ROM ออนบอร์ดของตัวควบคุมเครือข่าย โดยทำการยืนยัน IEEE MAC แอดเดรส การทดสอบนี้จะล้มเหลวหากเกิดข้อผิดพลาดใน ROM ซึ่งจะสามารถระบุได้จาก MAC แอดเดรสที่ไม่ถูกต้อง" },
                        {"ToolName", "ทดสอบ ROM ไร้สาย" }
                    }
                },
                {
                    "Türkçe",
                    new Dictionary<string, string>
                    {
                        {"Description", "ROM Testiyle IEEE MAC adresi doğrulanarak ağ denetleyicisinin kart üzerindeki ROM'u denetlenir. ROM'da yanlış bir MAC adresiyle belirtilen bir hata varsa test başarısız olacaktır." },
                        {"Instructions", "ROM Testiyle IEEE MAC adresi doğrulanarak ağ denetleyicisinin kart üzerindeki ROM'u denetlenir. ROM'da yanlış bir MAC adresiyle belirtilen bir hata varsa test başarısız olacaktır." },
                        {"ToolName", "Kablosuz ROM Testi" }
                    }
                },
                {
                    "Українська",
                    new Dictionary<string, string>
                    {
                        {"Description", "Під час тесту ПЗП виконується перевірка MAC-адреси IEEE для виявлення можливих помилок убудованої ПЗП. У разі виявлення помилки ПЗП, про яку свідчитиме неправильна MAC-адреса, тест завершиться невдало." },
                        {"Instructions", "Під час тесту ПЗП виконується перевірка MAC-адреси IEEE для виявлення можливих помилок убудованої ПЗП. У разі виявлення помилки ПЗП, про яку свідчитиме неправильна MAC-адреса, тест завершиться невдало." },
                        {"ToolName", "Бездротовий тест ROM" }
                    }
                },
                {
                    "繁體中文",
                    new Dictionary<string, string>
                    {
                        {"Description", "「ROM 測試」會透過驗證 IEEE MAC 位址來檢查網路控制器的內建 ROM。 如果 ROM 中存在錯誤（由不正確的 MAC 位址指示），此測試將會失敗。" },
                        {"Instructions", "「ROM 測試」會透過驗證 IEEE MAC 位址來檢查網路控制器的內建 ROM。 如果 ROM 中存在錯誤（由不正確的 MAC 位址指示），此測試將會失敗。" },
                        {"ToolName", "無線 ROM 測試" }
                    }
                },
                {
                    "简体中文",
                    new Dictionary<string, string>
                    {
                        {"Description", "“ROM 测试”通过验证 IEEE MAC 地址来检查网络控制器的板载 ROM。 如果 ROM 中存在错误(将指示为 MAC 地址不正确)，则此测试将失败。" },
                        {"Instructions", "“ROM 测试”通过验证 IEEE MAC 地址来检查网络控制器的板载 ROM。 如果 ROM 中存在错误(将指示为 MAC 地址不正确)，则此测试将失败。" },
                        {"ToolName", "无线 ROM 测试" }
                    }
                }
            };

            /// <summary>
            /// Keeps the given context as it is. Every text property reads the context's Language
            /// through it.
            /// </summary>
            public LocalizedContent(ILocalizeContext localize)
            {
                Localize = localize;
            }

            /// <summary>
            /// Uses the fixed English context, so an object built this way never changes language.
            /// </summary>
            public LocalizedContent()
            {
                Localize = new InvariantContext();
            }

            /// <summary>
            /// Throws KeyNotFoundException if Language names no outer key. The inner "Description"
            /// key exists in every language entry shown.
            /// </summary>
            public string Description => content[Localize.Language]["Description"];

            public string Instructions => content[Localize.Language]["Instructions"];

            public string ToolName => content[Localize.Language]["ToolName"];
        }

        /// <summary>
        /// Maps a culture code or a special lowercase key to a pair of (code passed on the command
        /// line, display name). Several keys can share one pair: "no", "nb-NO" and "nn-NO" all give
        /// ("no", "Norsk"), and the Hong Kong, Macau and traditional variants all give ("zh-TW",
        /// "繁體中文"). Declared with new, so it hides any inherited member of the same name, and
        /// references inside this class resolve here.
        /// </summary>
        public static readonly new Dictionary<string, KeyValuePair<string, string>> SupportedLanguages = new Dictionary<string, KeyValuePair<string, string>>()
        {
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
            { "zh-CHS", new KeyValuePair<string, string>("zh-CN", "简体中文") }
        };

        /// <summary>
        /// Caches the result of the parameterless GetDefaultLanguage. Once it holds a non-empty
        /// value, it is returned without checking the culture again.
        /// </summary>
        private static string defaultLanguage;

        /// <summary>
        /// Returns a display name, not a code. First it tries keys of three or more characters as
        /// prefixes of the normalised English culture name. Then it tries the full culture name,
        /// then the two-letter code, and otherwise it uses English. For example, "pt-BR" gives
        /// "Português (Brasil)", "de-AT" misses and then "de" gives "Deutsch", and a culture found
        /// in neither step gives "English".
        /// </summary>
        private static string GetDefaultLanguage(string twoLetterCulture, string englishName, string culture)
        {
            // Starts from the "en" entry so that the fallback needs no extra branch. This local
            // shadows the static cache field of the same name.
            KeyValuePair<string, string> defaultLanguage = SupportedLanguages["en"];
            foreach (KeyValuePair<string, KeyValuePair<string, string>> language in SupportedLanguages)
            {
                // The English name arrives lowercased, and every long key except
                // "chinese(simplified" contains an uppercase letter, so only that key can match
                // here. For instance "Chinese (Simplified, China)" becomes
                // "chinese(simplified,china)", which returns "简体中文".
                if (language.Key.Length >= 3 && englishName.StartsWith(language.Key))
                {
                    return language.Value.Value;
                }
            }
            // The exact culture name is checked before the two-letter code, so region entries such
            // as "pt-PT" or "zh-SG" win over a bare language code. Lookup uses the dictionary's
            // default case-sensitive comparer, so "zh-hk" would not match "zh-HK".
            if (SupportedLanguages.ContainsKey(culture))
            {
                defaultLanguage = SupportedLanguages[culture];
            }
            else if (SupportedLanguages.ContainsKey(twoLetterCulture))
            {
                defaultLanguage = SupportedLanguages[twoLetterCulture];
            }
            // Both return paths give the second element of the pair, which is the display name.
            return defaultLanguage.Value;
        }

        /// <summary>
        /// Works out the default display name from CultureInfo.CurrentCulture on the first call and
        /// caches it in the static field. Later culture changes are not picked up.
        /// </summary>
        private static string GetDefaultLanguage()
        {
            // An empty string is treated the same as an unset value, so an empty result would be
            // worked out again on the next call.
            if (string.IsNullOrEmpty(defaultLanguage))
            {
                string TwoLetterCulture = System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
                // Lowercasing and removing spaces turns the English name into the form compared
                // against the long SupportedLanguages keys.
                string EnglishName = System.Globalization.CultureInfo.CurrentCulture.EnglishName.ToLowerInvariant().Replace(" ", "");
                string Culture = System.Globalization.CultureInfo.CurrentCulture.Name;
                defaultLanguage = GetDefaultLanguage(TwoLetterCulture, EnglishName, Culture);

            }
            return defaultLanguage;
        }

        /// <summary>
        /// Turns a context's display name back into the code for the -locale argument. It returns
        /// the code part of the first pair whose display name equals Language exactly, or "en" when
        /// none does. Every pair with a given display name carries the same code, so the result
        /// does not depend on enumeration order. For example, "Norsk" gives "no" and "繁體中文" gives
        /// "zh-TW".
        /// </summary>
        private static string GetSupportedLanguageCultureName(ILocalizeContext language)
        {
            string cultureInfoName = "en";
            // Only the values are scanned. The dictionary keys such as "nb-NO" are never returned
            // from here.
            foreach (KeyValuePair<string, string> kvp in SupportedLanguages.Values)
            {
                // Ordinal, case-sensitive comparison, so the context must report the display name
                // spelled exactly as in SupportedLanguages.
                if (kvp.Value == language.Language)
                {
                    cultureInfoName = kvp.Key;
                    break;
                }
            }
            return cultureInfoName;
        }

        /// <summary>
        /// Names of the network devices that are Wi-Fi adapters, taken from the NetworkDevices
        /// entries whose value has IsWifiAdapter set. A new list is built on each read, so it
        /// reflects the current contents of NetworkDevices.
        /// </summary>
        public override List<string> Instances
        {
            get 
            {
                return
                    NetworkDevices
                    .Where(x => x.Value.IsWifiAdapter)
                    .Select(x => x.Key)
                    .ToList();
            }
        }

        /// <summary>
        /// Reports the NetworkTest entry of CdmNetDiagMetadata.ToolName for this diagnostic.
        /// </summary>
        protected override CdmNetDiagMetadata.ToolName Subtest => CdmNetDiagMetadata.ToolName.NetworkTest;

        /// <summary>
        /// True only when at least one Wi-Fi adapter is present. Instances is rebuilt for this
        /// check.
        /// </summary>
        public override bool ExPreInstall()
        {
            return Instances.Any();
        }

        /// <summary>
        /// Builds the arguments from the instance's info tuple and the current Localize context.
        /// For example, with a context reporting "Deutsch", the result reads -subtest=ROMTest
        /// -devicedescription="&lt;Item1&gt;" -index=&lt;Item2&gt; -locale=de -retries=2
        /// -debug=true.
        /// </summary>
        public override string GetDefaultCommandLineArgs(TimeSpan duration, string logFile = null, string instance=null)
        {
            var settings = GetNetInstanceInfo(instance);
            // The device description is wrapped in quotes, so a description containing spaces
            // stays a single argument.
            return $"-subtest=ROMTest -devicedescription=\"{settings.Item1}\" -index={settings.Item2}" +                                   
                                   $" -locale={GetSupportedLanguageCultureName(Localize)}" +
                                   " -retries=2 -debug=true";
        }

        /// <summary>
        /// Fixed identifier for this diagnostic. It is parsed from the same literal on each read,
        /// so every read gives an equal Guid.
        /// </summary>
        public override Guid Id => Guid.Parse("3006e6d6-5ab9-414c-a53b-86e19e9ff4fe");

        /// <summary>
        /// Passes the device collection straight to the base constructor. This class keeps no
        /// reference of its own to it.
        /// </summary>
        public WifiROMTest(IInstanceDictionary<NetworkDevice> networkDevices) : base(networkDevices)
        {
        }
    }
}
