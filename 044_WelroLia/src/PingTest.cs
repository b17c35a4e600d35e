/*
 * Runs a ping check through an external net-diags tool, once for each adapter that passes
 * IsEthernetAdapter, and supplies the text shown for the test in the user's language. ExPreInstall
 * must run first: it fills the instance list with adapter keys, and before that Instances is
 * empty. For each instance, GetDefaultCommandLineArgs builds the net-diags argument string from
 * the adapter's description and index plus a locale code. The locale code comes from matching the
 * current language name against SupportedLanguages, which maps culture names to (code, native
 * name) pairs. The same native names key the translated tables in LocalizedContent, which
 * GetLocalizedString reads by property name. IsPCINotAcceptable reports three PCI device ID
 * prefixes so they can be told apart from the other adapters.
 */
using System.Linq;
using System;
using System.Globalization;
using System.Collections.Generic;
using ToolFrameworkPackage;
using System.Reflection;

namespace WelroLia
{
    /// <summary>
    /// Wired ping test run through net-diags on each Ethernet adapter.
    /// </summary>
    public class PingTest : CdmNetDiagsBase
    {
        /// <summary>
        /// Static cache for the parameterless GetDefaultLanguage, shared by every PingTest. It
        /// holds a native language name such as "Deutsch", not a culture code, and stays null until
        /// that method first runs.
        /// </summary>
        static string defaultLanguage = null;
        /// <summary>
        /// Replace those English sentences
        /// </summary>
        public LocalizedContent localized { get; private set; }
        /// <summary>
        /// Get localized content
        /// </summary>
        public LocalizedContent Localized
        {
            // Lazily creates the content wrapper on first read and then returns the same object on
            // each later read.
            get
            {
                // The wrapper keeps a reference to the Localize context and reads its Language on
                // every property access. A language change is therefore picked up without
                // rebuilding the wrapper.
                if (localized == null)
                    localized = new LocalizedContent(Localize);
                return localized;
            }
        }

        /// <summary>
        /// Get one localized string for specific key
        /// Base class will use it to do string replace
        /// </summary>
        /// <param name="key">name of a localized content property</param>
        /// <returns></returns>
        public override string GetLocalizedString(string key)
        {
            // With no binding flags, GetProperties returns only public properties. Of
            // LocalizedContent these are Description, Instructions and ToolName; its private
            // Localize property is left out, so it can never be matched as a key.
            var properties = Localized.GetType().GetProperties();
            foreach (var item in properties)
            {
                // The match ignores case, so "toolname", "TOOLNAME" and "ToolName" all select the
                // ToolName property. A null key throws here, because ToLowerInvariant is called on
                // it.
                if (item.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
                {
                    // GetValue runs the property getter, which looks up the current language's
                    // table. If Localize.Language has no table in LocalizedContent, the
                    // KeyNotFoundException from that lookup comes out of this call.
                    return item.GetValue(Localized).ToString();
                }
            }
            // A key that names no property is returned unchanged; for example, "Title" gives back
            // "Title". A string replace that uses this result then leaves the text as it was.
            return key;
        }
        /// <summary>
        /// (key:culture, value:(language, nativeName))
        /// value is based on https://msdn.microsoft.com/en-us/library/ee825488(v=cs.20).aspx
        /// </summary>
        public static readonly Dictionary<string, KeyValuePair<string, string>> SupportedLanguages =
            new Dictionary<string, KeyValuePair<string, string>>{
                { "ar", new KeyValuePair<string,string>("ar","العربية") },
                { "bg", new KeyValuePair<string,string>("bg","български") },
                { "cs", new KeyValuePair<string,string>("cs","Čeština") },
                { "da", new KeyValuePair<string,string>("da","Dansk") },
                { "de", new KeyValuePair<string,string>("de","Deutsch") },
                { "el", new KeyValuePair<string,string>("el","ελληνικά") },
                { "en", new KeyValuePair<string,string>("en","English") },
                { "es", new KeyValuePair<string,string>("es","Español") },
                { "et", new KeyValuePair<string,string>("et","esti keel") },
                { "fi", new KeyValuePair<string,string>("fi","Suomi") },
                { "fr", new KeyValuePair<string,string>("fr","Français") },
                { "he", new KeyValuePair<string,string>("he","עברית") },
                { "hr", new KeyValuePair<string,string>("hr","Hrvatski") },
                { "hu", new KeyValuePair<string,string>("hu","Magyar") },
                { "it", new KeyValuePair<string,string>("it","Italiano") },
                { "ja", new KeyValuePair<string,string>("ja","日本語") },
                { "ko", new KeyValuePair<string,string>("ko","한국어") },
                { "lt", new KeyValuePair<string,string>("lt","Lietuvių kalba") },
                { "lv", new KeyValuePair<string,string>("lv","Latviešu valoda") },
                { "nl", new KeyValuePair<string,string>("nl","Nederlands") },
                { "no", new KeyValuePair<string,string>("no","Norsk") },
                { "nb-NO", new KeyValuePair<string,string>("no","Norsk") },
                { "nn-NO", new KeyValuePair<string,string>("no","Norsk") },
                { "pl", new KeyValuePair<string,string>("pl","Polski") },
                { "pt-BR", new KeyValuePair<string,string>("pt-BR","Português (Brasil)") },
                { "pt-PT", new KeyValuePair<string,string>("pt-PT","Português (Portugal)") },
                { "ro", new KeyValuePair<string,string>("ro","Română") },
                { "ru", new KeyValuePair<string,string>("ru","Русский язык") },
                { "sk", new KeyValuePair<string,string>("sk","Slovenčina") },
                { "sl", new KeyValuePair<string,string>("sl","Slovenščina") },
                { "sr", new KeyValuePair<string,string>("sr","српски") },
                { "sv", new KeyValuePair<string,string>("sv","Svenska") },
                { "th", new KeyValuePair<string,string>("th","ภาษาไทย") },
                { "tr", new KeyValuePair<string,string>("tr","Türkçe") },
                { "uk", new KeyValuePair<string,string>("uk","Українська") },
                { "zh-TW", new KeyValuePair<string,string>("zh-TW","繁體中文") },
                { "zh-HK", new KeyValuePair<string,string>("zh-TW","繁體中文") },
                { "zh-Hans-HK", new KeyValuePair<string,string>("zh-TW","繁體中文") },
                { "zh-MO", new KeyValuePair<string,string>("zh-TW","繁體中文") },
                { "zh-CHT", new KeyValuePair<string,string>("zh-TW","繁體中文") },
                { "zh-CN", new KeyValuePair<string,string>("zh-CN","简体中文") },
                { "chinese(simplified", new KeyValuePair<string,string>("zh-CN","简体中文") },
                { "zh-SG", new KeyValuePair<string,string>("zh-CN","简体中文") },
                { "zh-CHS", new KeyValuePair<string,string>("zh-CN","简体中文") }
        };
        /// <summary>
        /// Get default language. 
        /// Language is defined in Globalization and Language.xml at http://go.microsoft.com/fwlink/?LinkId=258443
        /// </summary>
        /// <returns></returns>
        private static string GetDefaultLanguage(string twoLetterCulture, string englishName, string culture)
        {
            // Starts from the English fallback. SupportedLanguages["en"].Value is "English", and
            // that is returned when none of the checks below match.
            KeyValuePair<string, string> CultureNameInfo = new KeyValuePair<string, string>("en", SupportedLanguages["en"].Value);
            // The first pass tries prefix matches against the normalized English culture name
            // before any exact-key lookup. A match here therefore wins over a later match on the
            // full or two-letter culture name.
            foreach (var key in SupportedLanguages)
            {
                // Only keys three or more characters long take part, so two-letter keys such as
                // "en" cannot prefix-match here. The key "chinese(simplified" is written lowercase
                // and without spaces. An English name "Chinese (Simplified)" is normalized by the
                // caller to "chinese(simplified)", so it starts with that key and returns 简体中文 at
                // once.
                if (key.Key.Length >= 3 && englishName.StartsWith(key.Key)) // en-US
                {
                    // Returns the native name (the second part of the pair), not the code, which
                    // is the same kind of value the other branches return.
                    return key.Value.Value;
                }
            }
            // Next, an exact, case-sensitive lookup of the full culture name. For example, "pt-BR"
            // gives "Português (Brasil)" and "nb-NO" gives "Norsk".
            if (SupportedLanguages.ContainsKey(culture))
            {
                CultureNameInfo = SupportedLanguages[culture];
            }
            else if (SupportedLanguages.ContainsKey(twoLetterCulture))
            {
                // As a last fallback, the two-letter language is looked up. For example, "de-AT"
                // is not a key, but its two-letter name "de" is, so the result is "Deutsch".
                CultureNameInfo = SupportedLanguages[twoLetterCulture];
            }

            // For a culture found by none of the checks, such as one whose two-letter name is not
            // a key, this is still "English".
            return CultureNameInfo.Value;
        }

        /// <summary>
        /// Computes the default language from CurrentCulture on the first call and caches it in
        /// defaultLanguage. Every native name in SupportedLanguages is non-empty, so later calls
        /// return the cached value. A change to CurrentCulture after the first call is not seen.
        /// </summary>
        private static string GetDefaultLanguage()
        {
            if (string.IsNullOrEmpty(defaultLanguage))
            {
                string twoLetterCulture = System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName; // zh
                // Lowercasing and removing spaces puts the English name into the same form as the
                // prefix keys compared in the first pass of the three-argument overload.
                string englishName = System.Globalization.CultureInfo.CurrentCulture.EnglishName.ToLowerInvariant().Replace(" ", ""); // chinese(simplified) or portuguese(brazil)
                string culture = System.Globalization.CultureInfo.CurrentCulture.Name; // zh-CN
                // The arguments go in the order that overload expects: two-letter name, normalized
                // English name, full culture name.
                defaultLanguage = GetDefaultLanguage(twoLetterCulture, englishName, culture);
            }
            return defaultLanguage;
        }

        /// <summary>
        /// Locale passed to net-diags for the current language, "en" if none matches
        /// </summary>
        /// <param name="Localize"></param>
        /// <returns></returns>
        static string GetSupportedLanguageCultureName(ILocalizeContext Localize)
        {
            // Used as the locale when Localize.Language equals none of the native names in
            // SupportedLanguages.
            string LanguageTwoLetter = "en";
            // Several keys share one pair; for example, five culture keys map to ("zh-TW", "繁體中文")
            // and three map to ("no", "Norsk"). Each native name is always paired with the same
            // code, so the order in which the values are walked does not change the result.
            foreach (KeyValuePair<string, string> value in SupportedLanguages.Values)
            {
                // Exact, case-sensitive string comparison of the native name. For example,
                // Language "Deutsch" gives "de", and "Português (Portugal)" gives "pt-PT".
                if (value.Value == Localize.Language)
                {
                    LanguageTwoLetter = value.Key;
                    // The first match is enough, since any later pair with the same native name
                    // carries the same code.
                    break;
                }
            }
            // This code becomes the -locale value in the net-diags arguments.
            return LanguageTwoLetter;
        }
        /// <summary>
        /// Localized contents
        /// </summary>
        public class LocalizedContent
        {
            /// <summary>
            /// The context is held by reference and is not copied into a local value, so each
            /// getter uses whatever Language it reports at that moment.
            /// </summary>
            ILocalizeContext Localize { get; set; }
            /// <summary>
            /// The outer key is a native language name and must equal the second part of a
            /// SupportedLanguages value. Every native name listed there has a table here. Each
            /// table has exactly the keys Description, Instructions and ToolName, and in every
            /// table the Description and Instructions texts are identical.
            /// </summary>
            Dictionary<string, Dictionary<string, string>> content = new Dictionary<string, Dictionary<string, string>>{
    {"العربية", new Dictionary<string, string> {
        { "Description", "يتحقق ’اختبار الاتصال الاختباري‘ من القدرة نقل البيانات وتلقيها عبر الشبكة. للاختبار جزئين حيث يكون الأول منهما عبارة عن الاتصال بملقم DHCP\u200F بينما الثاني يمثل الاتصال بالواجهة المحلية." },
        { "Instructions", "يتحقق ’اختبار الاتصال الاختباري‘ من القدرة نقل البيانات وتلقيها عبر الشبكة. للاختبار جزئين حيث يكون الأول منهما عبارة عن الاتصال بملقم DHCP\u200F بينما الثاني يمثل الاتصال بالواجهة المحلية." },
        { "ToolName", "اختبار بينغ السلكية" }
    }},
    {"български", new Dictionary<string, string> {
        { "Description", "Тестът за Ping проверява способността за предаване и приемане на данни в мрежа. Състои се от две части – първата е изпълнение на команда „ping“ за DHCPServer, а втората е изпълнение на команда „ping“ за локалния интерфейс." },
        { "Instructions", "Тестът за Ping проверява способността за предаване и приемане на данни в мрежа. Състои се от две части – първата е изпълнение на команда „ping“ за DHCPServer, а втората е изпълнение на команда „ping“ за локалния интерфейс." },
        { "ToolName", "тест за жичен пинг" }
    }},
    {"Čeština", new Dictionary<string, string> {
        { "Description", "Test pomocí funkce ping ověřuje schopnost přenášet a\u00A0přijímat data přes síť. Má dvě části, v\u00A0první se testuje odezva serveru DHCP, ve druhé místní rozhraní." },
        { "Instructions", "Test pomocí funkce ping ověřuje schopnost přenášet a\u00A0přijímat data přes síť. Má dvě části, v\u00A0první se testuje odezva serveru DHCP, ve druhé místní rozhraní." },
        { "ToolName", "drátový test ping" }
    }},
    {"Dansk", new Dictionary<string, string> {
        { "Description", "Ping-testen efterprøver evnen til at sende og modtage data via et netværk. Den består af to dele: først pinges DHCP-serveren, derefter pinges det lokale interface." },
        { "Instructions", "Ping-testen efterprøver evnen til at sende og modtage data via et netværk. Den består af to dele: først pinges DHCP-serveren, derefter pinges det lokale interface." },
        { "ToolName", "kablet ping test" }
    }},
    {"Deutsch", new Dictionary<string, string> {
        { "Description", "Der Ping-Test überprüft, ob das Senden und Empfangen von Daten über ein Netzwerk möglich ist. Er umfasst zwei Teile: zuerst wird der DHCPServer und dann die lokale Schnittstelle angepingt." },
        { "Instructions", "Der Ping-Test überprüft, ob das Senden und Empfangen von Daten über ein Netzwerk möglich ist. Er umfasst zwei Teile: zuerst wird der DHCPServer und dann die lokale Schnittstelle angepingt." },
        { "ToolName", "verdrahteter Ping-Test" }
    }},
    {"ελληνικά", new Dictionary<string, string> {
        { "Description", "Ο έλεγχος ping επαληθεύει τη δυνατότητα μετάδοσης και λήψης δεδομένων μέσω δικτύου. Αποτελείται από δύο στάδια: πρώτα αποστέλλεται ένα σήμα (ping) στο διακομιστή DHCP και έπειτα στην τοπική διασύνδεση." },
        { "Instructions", "Ο έλεγχος ping επαληθεύει τη δυνατότητα μετάδοσης και λήψης δεδομένων μέσω δικτύου. Αποτελείται από δύο στάδια: πρώτα αποστέλλεται ένα σήμα (ping) στο διακομιστή DHCP και έπειτα στην τοπική διασύνδεση." },
        { "ToolName", "ενσύρματη δοκιμή ping" }
    }},
    {"English", new Dictionary<string, string> {
        { "Description", "The Ping Test verifies the ability to transmit and receive data over a network. It has two parts, first to ping DHCPServer, second is to ping Local interface." },
        { "Instructions", "The Ping Test verifies the ability to transmit and receive data over a network. It has two parts, first to ping DHCPServer, second is to ping Local interface." },
        { "ToolName", "Wired Ping Test" }
    }},
    {"Español", new Dictionary<string, string> {
        { "Description", "La Prueba de ping verifica la capacidad de transmitir y recibir datos mediante una red. Cuenta con dos partes: la primera es para realizar el ping en DHCPServer, la segunda es para realizar el ping en la interfaz local." },
        { "Instructions", "La Prueba de ping verifica la capacidad de transmitir y recibir datos mediante una red. Cuenta con dos partes: la primera es para realizar el ping en DHCPServer, la segunda es para realizar el ping en la interfaz local." },
        { "ToolName", "prueba de ping por cable" }
    }},
    {"esti keel", new Dictionary<string, string> {
        { "Description", "Pingimistest kontrollib andmete saatmist ja vastuvõtmist võrgus. See on kaheosaline: DHCP-serveri pingimine ja lokaalse liidese pingimine." },
        { "Instructions", "Pingimistest kontrollib andmete saatmist ja vastuvõtmist võrgus. See on kaheosaline: DHCP-serveri pingimine ja lokaalse liidese pingimine." },
        { "ToolName", "juhtmega ping test" }
    }},
    {"Suomi", new Dictionary<string, string> {
        { "Description", "Ping-testi tarkistaa, voidaanko verkon kautta lähettää ja vastaanottaa tietoja. Se koostuu kahdesta osasta, joista ensimmäisessä otetaan yhteys DHCP-palvelimeen ja toisessa paikalliseen liittymään." },
        { "Instructions", "Ping-testi tarkistaa, voidaanko verkon kautta lähettää ja vastaanottaa tietoja. Se koostuu kahdesta osasta, joista ensimmäisessä otetaan yhteys DHCP-palvelimeen ja toisessa paikalliseen liittymään." },
        { "ToolName", "langallinen ping-testi" }
    }},
    {"Français", new Dictionary<string, string> {
        { "Description", "Le test Ping permet de vérifier la capacité de transmettre et de recevoir des données via un réseau. Il se compose de deux parties : la première concerne le test Ping du DHCPServer, et la deuxième le test Ping de l’interface locale." },
        { "Instructions", "Le test Ping permet de vérifier la capacité de transmettre et de recevoir des données via un réseau. Il se compose de deux parties : la première concerne le test Ping du DHCPServer, et la deuxième le test Ping de l’interface locale." },
        { "ToolName", "test de ping par câble" }
    }},
    {"עברית", new Dictionary<string, string> {
        { "Description", "בדיקת Ping מאמתת את היכולת לשדר ולקבל נתונים דרך רשת. היא כוללת שני חלקים, תחילה היא שולחת Ping (איתות) אל שרת DHCPServer ולאחר מכן היא שולחת Ping (איתות) אל ממשק מקומי." },
        { "Instructions", "בדיקת Ping מאמתת את היכולת לשדר ולקבל נתונים דרך רשת. היא כוללת שני חלקים, תחילה היא שולחת Ping (איתות) אל שרת DHCPServer ולאחר מכן היא שולחת Ping (איתות) אל ממשק מקומי." },
        { "ToolName", "בדיקת פינג חוטית" }
    }},
    {"Hrvatski", new Dictionary<string, string> {
        { "Description", "Slanjem ping signala provjerava se mogućnost primanja i slanja podataka putem mreže. Sastoji se od dva dijela – najprije se ping signal šalje poslužitelju DHCPServer, a zatim lokalnom sučelju." },
        { "Instructions", "Slanjem ping signala provjerava se mogućnost primanja i slanja podataka putem mreže. Sastoji se od dva dijela – najprije se ping signal šalje poslužitelju DHCPServer, a zatim lokalnom sučelju." },
        { "ToolName", "Žičani ping test" }
    }},
    {"Magyar", new Dictionary<string, string> {
        { "Description", "A pingteszt azt ellenőrzi, hogy továbbítható és fogadható-e adat egy adott hálózaton. A teszt két részből áll: először a DHCP-kiszolgálót pingeli, aztán a helyi interfészt." },
        { "Instructions", "A pingteszt azt ellenőrzi, hogy továbbítható és fogadható-e adat egy adott hálózaton. A teszt két részből áll: először a DHCP-kiszolgálót pingeli, aztán a helyi interfészt." },
        { "ToolName", "vezetékes ping teszt" }
    }},
    {"Italiano", new Dictionary<string, string> {
        { "Description", "Il Test Ping verifica la possibilità di scambiare dati in rete. È composto da due parti. Nella prima viene eseguito il ping al server DHC, nella seconda viene eseguito il ping all'interfaccia locale." },
        { "Instructions", "Il Test Ping verifica la possibilità di scambiare dati in rete. È composto da due parti. Nella prima viene eseguito il ping al server DHC, nella seconda viene eseguito il ping all'interfaccia locale." },
        { "ToolName", "Test di ping cablato" }
    }},
    {"日本語", new Dictionary<string, string> {
        { "Description", "pingテストでは、ネットワーク経由でデータを送受信する機能を確認します。このテストには2つの段階があり、最初にDHCPサーバーにpingを送信し、次にローカル インターフェイスにpingを送信します。" },
        { "Instructions", "pingテストでは、ネットワーク経由でデータを送受信する機能を確認します。このテストには2つの段階があり、最初にDHCPサーバーにpingを送信し、次にローカル インターフェイスにpingを送信します。" },
        { "ToolName", "有線pingテスト" }
    }},
    {"한국어", new Dictionary<string, string> {
        { "Description", "Ping 테스트에서는 네트워크를 통해 데이터를 전송 및 수신할 수 있는지 확인합니다. 이 테스트는 두 개의 부분으로 되어 있습니다. 첫 번째는 DHCP 서버에 Ping을 보내고 두 번째는 로컬 인터페이스에 Ping을 보냅니다." },
        { "Instructions", "Ping 테스트에서는 네트워크를 통해 데이터를 전송 및 수신할 수 있는지 확인합니다. 이 테스트는 두 개의 부분으로 되어 있습니다. 첫 번째는 DHCP 서버에 Ping을 보내고 두 번째는 로컬 인터페이스에 Ping을 보냅니다." },
        { "ToolName", "유선 핑 테스트" }
    }},
    {"Lietuvių kalba", new Dictionary<string, string> {
        { "Description", "Ryšio patikros metu tikrinama galimybė perduoti ir gauti duomenis tinklu. Ją sudaro dvi dalys – pirmiausia tikrinamas ryšys su „DHCPServer“, tada – ryšys su vietine sąsaja." },
        { "Instructions", "Ryšio patikros metu tikrinama galimybė perduoti ir gauti duomenis tinklu. Ją sudaro dvi dalys – pirmiausia tikrinamas ryšys su „DHCPServer“, tada – ryšys su vietine sąsaja." },
        { "ToolName", "laidinis ping testas" }
    }},
    {"Latviešu valoda", new Dictionary<string, string> {
        { "Description", "Ping testa laikā tiek pārbaudīta spēja pārraidīt un saņemt datus ar tīkla starpniecību. Tests sastāv no divām daļām: pirmajā daļā tiek pārbaudīts DHCP serveris, bet otrajā – vietējā saskarne." },
        { "Instructions", "Ping testa laikā tiek pārbaudīta spēja pārraidīt un saņemt datus ar tīkla starpniecību. Tests sastāv no divām daļām: pirmajā daļā tiek pārbaudīts DHCP serveris, bet otrajā – vietējā saskarne." },
        { "ToolName", "vadu ping tests" }
    }},
    {"Nederlands", new Dictionary<string, string> {
        { "Description", "De pingtest controleert het vermogen om gegevens via een netwerk te verzenden en te ontvangen. Deze bestaat uit twee delen: eerst pingen naar de DHCPServer, daarna pingen naar de lokale interface." },
        { "Instructions", "De pingtest controleert het vermogen om gegevens via een netwerk te verzenden en te ontvangen. Deze bestaat uit twee delen: eerst pingen naar de DHCPServer, daarna pingen naar de lokale interface." },
        { "ToolName", "bekabelde ping-test" }
    }},
    {"Norsk", new Dictionary<string, string> {
        { "Description", "Pingtesten kontrollerer at det er mulig å sende og motta data over et nettverk. Den har to deler. Den første er å pinge en DHCP-server, den andre er å pinge det lokale grensesnittet." },
        { "Instructions", "Pingtesten kontrollerer at det er mulig å sende og motta data over et nettverk. Den har to deler. Den første er å pinge en DHCP-server, den andre er å pinge det lokale grensesnittet." },
        { "ToolName", "kablet ping test" }
    }},
    {"Polski", new Dictionary<string, string> {
        { "Description", "Test ping sprawdza zdolność przesyłania i odbierania danych przez sieć. Składa się z dwóch etapów, pierwszy to wykonanie polecenia ping DHCPServer, a drugi to wykonanie polecenia ping do interfejsu lokalnego." },
        { "Instructions", "Test ping sprawdza zdolność przesyłania i odbierania danych przez sieć. Składa się z dwóch etapów, pierwszy to wykonanie polecenia ping DHCPServer, a drugi to wykonanie polecenia ping do interfejsu lokalnego." },
        { "ToolName", "pingowania przewodowego test" }
    }},
    {"Português (Brasil)", new Dictionary<string, string> {
        { "Description", "O teste de ping verifica a capacidade de transmissão e recebimento de dados em uma rede. Ele consiste em duas partes: primeiro, faz ping no servidor DHCP e, em seguida, faz ping na interface local." },
        { "Instructions", "O teste de ping verifica a capacidade de transmissão e recebimento de dados em uma rede. Ele consiste em duas partes: primeiro, faz ping no servidor DHCP e, em seguida, faz ping na interface local." },
        { "ToolName", "teste de ping com fio" }
    }},
    {"Português (Portugal)", new Dictionary<string, string> {
        { "Description", "O Teste de Ping verifica a capacidade para transmitir e receber dados numa rede. Inclui duas partes: primeiro o ping do servidor DHCP e segundo o ping da interface local." },
        { "Instructions", "O Teste de Ping verifica a capacidade para transmitir e receber dados numa rede. Inclui duas partes: primeiro o ping do servidor DHCP e segundo o ping da interface local." },
        { "ToolName", "teste de ping com fio" }
    }},
    {"Română", new Dictionary<string, string> {
        { "Description", "Testul Ping verifică abilitatea de a se transmite şi primi date printr-o reţea. Acesta are două părţi: prima, pentru verificarea conexiunii la serverul DHCP şi a doua, pentru verificarea conexiunii la interfaţa locală." },
        { "Instructions", "Testul Ping verifică abilitatea de a se transmite şi primi date printr-o reţea. Acesta are două părţi: prima, pentru verificarea conexiunii la serverul DHCP şi a doua, pentru verificarea conexiunii la interfaţa locală." },
        { "ToolName", "test ping cu fir" }
    }},
    {"Русский язык", new Dictionary<string, string> {
        { "Description", "С помощью проверки связи определяют возможность передачи и получения данных по сети. Она включает два этапа: первый\u00A0— проверка связи с DHCP-сервером, второй\u00A0— проверка связи с локальным интерфейсом." },
        { "Instructions", "С помощью проверки связи определяют возможность передачи и получения данных по сети. Она включает два этапа: первый\u00A0— проверка связи с DHCP-сервером, второй\u00A0— проверка связи с локальным интерфейсом." },
        { "ToolName", "проводной тест ping" }
    }},
    {"Slovenčina", new Dictionary<string, string> {
        { "Description", "Test dostupnosti overuje schopnosť odosielať a prijímať údaje v sieti. Má dve časti. Prvá testuje dostupnosť servera DHCP a druhá dostupnosť lokálneho rozhrania." },
        { "Instructions", "Test dostupnosti overuje schopnosť odosielať a prijímať údaje v sieti. Má dve časti. Prvá testuje dostupnosť servera DHCP a druhá dostupnosť lokálneho rozhrania." },
        { "ToolName", "drôtový test ping" }
    }},
    {"Slovenščina", new Dictionary<string, string> {
        { "Description", "Preizkus Ping preveri zmožnost prenašanja in sprejemanja podatkov prek omrežja. Sestavljen je iz dveh delov: prvi je za izvedbo ukaza ping za strežnik DHCP, drugi pa za lokalni vmesnik." },
        { "Instructions", "Preizkus Ping preveri zmožnost prenašanja in sprejemanja podatkov prek omrežja. Sestavljen je iz dveh delov: prvi je za izvedbo ukaza ping za strežnik DHCP, drugi pa za lokalni vmesnik." },
        { "ToolName", "žično testno ping" }
    }},
    {"српски", new Dictionary<string, string> {
        { "Description", "Test odziva proverava mogućnost prenosa i prijema podataka preko mreže. On ima dva dela: prvo se pinguje DHCP server, a zatim se pinguje lokalni interfejs." },
        { "Instructions", "Test odziva proverava mogućnost prenosa i prijema podataka preko mreže. On ima dva dela: prvo se pinguje DHCP server, a zatim se pinguje lokalni interfejs." },
        { "ToolName", "жичани пинг тест" }
    }},
    {"Svenska", new Dictionary<string, string> {
        { "Description", "Vid ping-testet kontrolleras att data kan överföras och tas emot via ett nätverk. Testet består av två delar: först pingas DHCPServer, och sedan pingas det lokala gränssnittet." },
        { "Instructions", "Vid ping-testet kontrolleras att data kan överföras och tas emot via ett nätverk. Testet består av två delar: först pingas DHCPServer, och sedan pingas det lokala gränssnittet." },
        { "ToolName", "trådbundet pingtest" }
    }},
    {"ภาษาไทย", new Dictionary<string, string> {
        { "Description", "การทดสอบปิงจะยืนยันความสามารถในการส่งและรับข้อมูลผ่านเครือข่าย โดยจะแบ่งเป็นสองส่วน ส่วนแรกจะทำการปิงไปที่ DHCPServer ส่วนที่สองจะปิงไปที่อินเทอร์เฟซ Local" },
        { "Instructions", "การทดสอบปิงจะยืนยันความสามารถในการส่งและรับข้อมูลผ่านเครือข่าย โดยจะแบ่งเป็นสองส่วน ส่วนแรกจะทำการปิงไปที่ DHCPServer ส่วนที่สองจะปิงไปที่อินเทอร์เฟซ Local" },
        { "ToolName", "การทดสอบ ping แบบมีสาย" }
    }},
    {"Türkçe", new Dictionary<string, string> {
        { "Description", "Ping Testinde bir ağ üzerinden veri aktarımı ve alımı özelliği doğrulanır. İlk olarak ping DHCP Sunucusuna, ikinci olarak ping Yerel Arabirime olmak üzere iki kısımdan oluşur." },
        { "Instructions", "Ping Testinde bir ağ üzerinden veri aktarımı ve alımı özelliği doğrulanır. İlk olarak ping DHCP Sunucusuna, ikinci olarak ping Yerel Arabirime olmak üzere iki kısımdan oluşur." },
        { "ToolName", "kablolu ping testi" }
    }},
    {"Українська", new Dictionary<string, string> {
        { "Description", "Перевірка зв’язку встановлює можливість передачі й отримання даних через мережу. Вона включає два етапи: перший\u00A0— перевірка зв’язку з DHCP-сервером, другий\u00A0— перевірка зв’язку з локальним інтерфейсом." },
        { "Instructions", "Перевірка зв’язку встановлює можливість передачі й отримання даних через мережу. Вона включає два етапи: перший\u00A0— перевірка зв’язку з DHCP-сервером, другий\u00A0— перевірка зв’язку з локальним інтерфейсом." },
        { "ToolName", "Провідний тест на підключення" }
    }},
    {"繁體中文", new Dictionary<string, string> {
        { "Description", "「Ping 測試」會驗證透過網路傳輸和接收資料的能力。 該測試分為兩個部分，第一部分是對 DHCP 伺服器執行 Ping 作業，第二部分是對本機介面執行 Ping 作業。" },
        { "Instructions", "「Ping 測試」會驗證透過網路傳輸和接收資料的能力。 該測試分為兩個部分，第一部分是對 DHCP 伺服器執行 Ping 作業，第二部分是對本機介面執行 Ping 作業。" },
        { "ToolName", "有線ping測試" }
    }},
    {"简体中文", new Dictionary<string, string> {
        { "Description", "“Ping 测试”验证通过网络传输和接收数据的能力。 该测试分为两部分，第一部分是 ping DHCP 服务器，第二部分是 ping 本地接口。" },
        { "Instructions", "“Ping 测试”验证通过网络传输和接收数据的能力。 该测试分为两部分，第一部分是 ping DHCP 服务器，第二部分是 ping 本地接口。" },
        { "ToolName", "有线ping测试" }
    }},
};
            /// <summary>
            /// Only stores the context and does not check that its language has a table. An
            /// unsupported language shows up only on the first property read.
            /// </summary>
            public LocalizedContent(ILocalizeContext localize)
            {
                Localize = localize;
            }
            /// <summary>
            /// Two dictionary lookups: the outer one throws KeyNotFoundException for a language
            /// with no table, and the inner key is fixed and present in every table.
            /// </summary>
            public string Description { get { return content[Localize.Language]["Description"]; } }
            public string Instructions { get { return content[Localize.Language]["Instructions"]; } }
            /// <summary>
            /// For example, with Language "Deutsch" this returns the German tool name from that
            /// table.
            /// </summary>
            public string ToolName { get { return content[Localize.Language]["ToolName"]; } }
        }

        /// <summary>
        /// Instance list to return for Instances
        /// </summary>
        List<string> _instances = new List<string>();
        /// <summary>
        /// Ethernet adapters found before the test runs.
        /// </summary>
        public override List<string> Instances
        {
           // Returns the backing list itself, not a copy. ExPreInstall replaces the list rather
           // than filling it, so a caller holding an earlier reference keeps the old list.
           get
           {
             return _instances;
           }
        }

        /// <summary>
        /// Reports NetworkTest to the base class as the net-diags tool. The ping subtest itself is
        /// chosen by the -subtest argument built in GetDefaultCommandLineArgs.
        /// </summary>
        protected override CdmNetDiagMetadata.ToolName Subtest
        {
            get
            {
               return  CdmNetDiagMetadata.ToolName.NetworkTest;
            }

        }
        /// <summary>
        /// Build net-diags arguments for the given instance device description.
        /// </summary>
        /// <param name="duration"></param>
        /// <param name="logFile"></param>
        /// <param name="instance"></param>
        /// <returns></returns>
        public override string GetDefaultCommandLineArgs(TimeSpan duration, string logFile = null, string instance = null)
        {
            // Item1 is the device description written into -devicedescription, and Item2 is the
            // adapter index written into -index.
            Tuple<string, int> ddIndexTuple = GetNetInstanceInfo(instance);

            // For example, description "Ethernet A", index 3 and Language "Deutsch" produce
            // -subtest=PingTest -devicedescription="Ethernet A" -index=3 -retries=2 -locale=de
            // -DefaultGatewayPing=true -integratormsgfile=.\net-diags.msg -debug=true. The two
            // literals join into the relative path .\net-diags.msg. The quotes keep a description
            // that contains spaces as one argument.
            return String.Format(
                    "-subtest=PingTest -devicedescription=\"{0}\" -index={1} -retries=2 -locale={2} -DefaultGatewayPing=true -integratormsgfile=."
                    + "\\net-diags.msg -debug=true",
                     ddIndexTuple.Item1, // this will be device description from net-diags result
                     ddIndexTuple.Item2,
                     GetSupportedLanguageCultureName(Localize)
                     );
        }

        /// <summary>
        /// Collect the Ethernet adapters as instances
        /// </summary>
        /// <returns></returns>
        public override bool ExPreInstall()
        {
            // The lock is taken on the list object that Instances holds at this moment. Because
            // the next line assigns a new list, a later call locks that new object.
            lock (Instances)
            {
                // Keeps only entries that pass IsEthernetAdapter and stores their keys, in
                // AdapterList order. These keys are what Instances then exposes.
                _instances = AdapterList.Where(adapter => IsEthernetAdapter(adapter)).Select(sel => sel.Key).ToList();
                // True only when at least one adapter passed the filter. With none, this returns
                // false and Instances is left as an empty list.
                return _instances?.Count > 0;
            }
        }

        /// <summary>
        /// Packaging team give the GUID
        /// </summary>
        public override Guid Id
        {
            // Builds the identifier from the same fixed string on every read, so Id stays constant
            // across calls and instances.
            get
            {
                return Guid.Parse("2b3bf394-b7b1-4143-9a60-fbece16eae81"); //from packaging team          
            }
        }

        /// <summary>
        /// SPR: If the PCI of network adapter CPU location matches PCI\VEN_8086&DEV_37CC&SUBSYS_81C5103C or PCI\VEN_8086&DEV_37CC&SUBSYS_81C6103C or PCI\VEN_8086&DEV_37CC&SUBSYS_81C7103C, then do not run the ping tests, since those NIC cards do not respond to ping tests. 
        /// </summary>
        /// <param name="pnpDeviceId"></param>
        /// <returns></returns>
        public override bool IsPCINotAcceptable(string pnpDeviceId)
        {
            // Prefix matches ignore case. An ID written in lowercase, or one with more segments
            // after the subsystem part, such as "pci\ven_8086&dev_37cc&subsys_81c5103c&rev_01",
            // still returns true. Any other ID returns false, and a null ID throws, because
            // StartsWith is called on it.
            return pnpDeviceId.StartsWith("PCI\\VEN_8086&DEV_37CC&SUBSYS_81C5103C", StringComparison.InvariantCultureIgnoreCase)
                  || pnpDeviceId.StartsWith("PCI\\VEN_8086&DEV_37CC&SUBSYS_81C6103C", StringComparison.InvariantCultureIgnoreCase)
                  || pnpDeviceId.StartsWith("PCI\\VEN_8086&DEV_37CC&SUBSYS_81C7103C", StringComparison.InvariantCultureIgnoreCase);
        }
    }
}
