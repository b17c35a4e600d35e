/*
 * Supplies the text, identity and run settings for a short drive self-test built on
 * WinDSTToolWrapper, and maps the machine's culture onto the languages it has text for. The
 * strings sit in the nested LocalizedContent table, keyed first by a language display name and
 * then by resource name. Its four properties read the row named by an ILocalizeContext each time
 * they are read. GetLocalizedString and GetInvariantString find those properties by name through
 * reflection: the first uses the wrapper's Localize context, the second a context fixed to
 * English. SupportedLanguages links culture codes to a canonical code and to the display name that
 * keys the table. The static helpers use it both ways: culture to display name for a cached
 * default, and display name back to code.
 */
using ToolFrameworkPackage;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Diagnostics.CodeAnalysis;

namespace WelroLia
{
    public class ShortDSTWrapper : WinDSTToolWrapper
    {
        /// <summary>
        /// Backing field for Invariant, created on first read and reused on every later read.
        /// </summary>
        private LocalizedContent invariant;
        /// <summary>
        /// Backing field for Localized, created on first read around whatever Localize holds at
        /// that moment, then reused.
        /// </summary>
        private LocalizedContent localized;
        /// <summary>
        /// Static cache of the default language display name, shared by every instance and filled
        /// by the parameterless GetDefaultLanguage when it is null or empty.
        /// </summary>
        private static string defaultLanguage;
        // Public access to pre-localized content.
        public LocalizedContent Invariant => invariant ?? (invariant = new LocalizedContent());
        /// <summary>
        /// Wraps the wrapper's Localize context. LocalizedContent reads Language on each property
        /// access, so a later language change in that context shows up here without rebuilding the
        /// object.
        /// </summary>
        public LocalizedContent Localized => localized ?? (localized = new LocalizedContent(Localize));

        /// <summary>
        /// Matches key against the public property names of LocalizedContent, ignoring case, and
        /// returns that property's value for the wrapper's current language. For example,
        /// "toolname" matches ToolName and, with Language "Deutsch", yields "Kurzer Self-Test für
        /// Laufwerke". A key that matches no property comes back unchanged.
        /// </summary>
        public override string GetLocalizedString(string key)
        {
            // Value returned when the loop finds no property whose name matches key.
            string localized = key;

            // The public properties of LocalizedContent are Description, INSTANCE_PREFIX,
            // Instructions and ToolName. A new entry in the content table can only be reached by
            // key once a property with the same name exists.
            System.Reflection.PropertyInfo[] resources = Localized.GetType().GetProperties();
            foreach (System.Reflection.PropertyInfo properties in resources)
            {
                // Both names are lowered with the invariant culture, so "instance_prefix",
                // "Instance_Prefix" and "INSTANCE_PREFIX" all select the same property. The first
                // match ends the search.
                if (properties.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
                    return properties?.GetValue(Localized)?.ToString() ?? key;
            }
            return localized;
        }

        /// <summary>
        /// Same case-insensitive property lookup as GetLocalizedString, but read from Invariant.
        /// For example, "description" returns the English description even when the UI language is
        /// "Polski". Unknown keys are returned unchanged.
        /// </summary>
        public override string GetInvariantString(string key)
        {
            string invariantString = key;
            System.Reflection.PropertyInfo[] resources = Invariant.GetType().GetProperties();
            foreach (System.Reflection.PropertyInfo properties in resources)
            {
                if (properties.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
                    return properties?.GetValue(Invariant)?.ToString() ?? key;
            }
            return invariantString;
        }

        //add a new Language in SupportedLanguages in Supported Languages in ShortDSTWrapper class can use this method which will output desired New Language English Name
        public static readonly Dictionary<string, KeyValuePair<string, string>> SupportedLanguages = new Dictionary<string, KeyValuePair<string, string>>
        {
            {"ar", new KeyValuePair<string,string>("ar", "العربية")},         //Arabic
            {"bg", new KeyValuePair<string,string>("bg", "български")},       //Bulgarian
            {"cs", new KeyValuePair<string,string>("cs", "Čeština")},            //Czech
            {"da", new KeyValuePair<string,string>("da", "Dansk")},           //Danish
            {"de", new KeyValuePair<string,string>("de", "Deutsch")},         //German
            {"el", new KeyValuePair<string,string>("el", "ελληνικά")},       //Greek
            {"en", new KeyValuePair<string,string>("en", "English")},         //English
            {"es", new KeyValuePair<string,string>("es", "Español")},         //Spanish
            {"gl-ES",new KeyValuePair<string,string>("gl-ES","Castelán galego")},        //Galician (Spanish)
            {"eu-ES",new KeyValuePair<string,string>("eu-ES","Euskara gaztelania")},     //Basque (Spanish)
            {"ca-ES",new KeyValuePair<string,string>("ca-ES","Català castellà")},        //Catalan (Spanish)
            {"et", new KeyValuePair<string,string>("et", "esti keel")},       //Estonian
            {"fi", new KeyValuePair<string,string>("fi", "Suomi")},           //Finnish
            {"fr", new KeyValuePair<string,string>("fr", "Français")},         //French
            {"he", new KeyValuePair<string,string>("he", "עברית")},           //Hebrew
            {"hr", new KeyValuePair<string,string>("hr", "Hrvatski")},   		//Hrvatski
            {"hu", new KeyValuePair<string,string>("hu", "Magyar")},          //Hungarian
            {"id", new KeyValuePair<string,string>("id", "Bahasa Indo")},     //Bahasa Indo
            {"it", new KeyValuePair<string,string>("it", "Italiano")},        //Italian
            {"ja", new KeyValuePair<string,string>("ja", "日本語")},         //Japanese
            {"ko", new KeyValuePair<string,string>("ko", "한국어")},          //Korean
            {"lt", new KeyValuePair<string,string>("lt", "Lietuvių kalba")},  //Lithuanian
            {"lv", new KeyValuePair<string,string>("lv", "Latviešu valoda")}, //Latvian
            {"nl", new KeyValuePair<string,string>("nl", "Nederlands")},	    //Dutch
            //Norwegian Note: PowerShell.exe and older versions of powershell wont accept UICulture code of "no", if that is your UICulture then its app code id should be set to "nb-NO"; however the string is known around the world as "no"
            {"no", new KeyValuePair<string, string>("no", "Norsk")},			//Norwegian
            {"nb-NO", new KeyValuePair<string,string>("no", "Norsk")},			//Norwegian
            {"nn-NO", new KeyValuePair<string,string>("no", "Norsk")},			//Norwegian
            {"pl", new KeyValuePair<string,string>("pl", "Polski")},          //Polish
            {"pt-BR", new KeyValuePair<string,string>("pt-BR", "Português (Brasil)")},       //Portuguese (Brazil)
            {"pt-PT", new KeyValuePair<string,string>("pt-PT", "Português (Portugal)")}, //Portuguese (Portugal)
            {"ro", new KeyValuePair<string,string>("ro", "Română")},     //Romanian
            {"ru", new KeyValuePair<string,string>("ru", "Русский")}, //Russian
            {"sk", new KeyValuePair<string,string>("sk", "Slovenčina")},			//Slovak
            //  Note: The display language pack for Slovenian does not ship with Windows 7. 
            //  Apps running on Windows 7 that specify "sl" in their application manifest 
            //  will run in English on Windows 7. Slovenian-language users running on other operating systems
            //  can use their display language preference to run the app in Slovenian on other Windows operating systems.		
            //  https://msdn.microsoft.com/en-us/goglobal/bb896001.aspx
            {"sl", new KeyValuePair<string,string>("sl", "Slovenščina")},		//Slovenian
            {"sr", new KeyValuePair<string,string>("sr", "Srpski")},				//Serbian
            {"sv", new KeyValuePair<string,string>("sv", "Svenska")},         //Swedish
            {"th", new KeyValuePair<string,string>("th", "ภาษาไทย")},     //Thai
            {"tr", new KeyValuePair<string,string>("tr", "Türkçe")},   //Turkish
            {"uk", new KeyValuePair<string,string>("uk", "Українська")},   //Ukrainian
            {"zh-TW", new KeyValuePair<string,string>("zh-TW", "繁體中文")}, //Chinese Traditional
            {"zh-HK", new KeyValuePair<string,string>("zh-TW", "繁體中文")}, //Chinese Traditional
            {"zh-Hans-HK", new KeyValuePair<string,string>("zh-TW", "繁體中文")}, //Chinese Traditional
            {"zh-MO", new KeyValuePair<string,string>("zh-TW", "繁體中文")}, //Chinese Traditional
            {"zh-CHT", new KeyValuePair<string,string>("zh-TW", "繁體中文")}, //Chinese Traditional
            {"zh-CN", new KeyValuePair<string,string>("zh-CN", "简体中文")}, //Chinese Simplified
			{"chinese(simplified",new KeyValuePair<string,string>("zh-CN", "简体中文")}, // culture name seen on some machines
            {"zh-SG", new KeyValuePair<string,string>("zh-CN", "简体中文")}, //Chinese Simplified
            {"zh-CHS", new KeyValuePair<string,string>("zh-CN", "简体中文")}, //Chinese Simplified
        };

        /// <summary>
        /// Holds every translation of the tool's four strings and exposes them as properties for
        /// the language its ILocalizeContext names. The context's Language must equal one of the
        /// outer keys here. These are the same display names that SupportedLanguages pairs with
        /// culture codes, which is what lets the static helpers feed this table.
        /// </summary>
        public class LocalizedContent
        {
            /// <summary>
            /// The outer key is a language display name, matching the second item of a
            /// SupportedLanguages value. The inner key is a resource name equal to a property name
            /// below. Every row needs all four inner keys, because the properties index without
            /// checking.
            /// </summary>
            private readonly Dictionary<string, Dictionary<string, string>> content = new Dictionary<string, Dictionary<string, string>>
                {{"English",new Dictionary<string, string>
        {{"Description",		"The Short Drive Self-Test will do a quick test to determine if your hard drive (hard disk or solid state drive) is functioning properly."},
					 {"INSTANCE_PREFIX",	"Storage"},
					 {"Instructions",		"The Short Drive Self-Test will do a quick test to determine if your hard drive (hard disk or solid state drive) is functioning properly."},
					 {"ToolName",			"Short Drive Self-Test"}}},
                {"العربية",new Dictionary<string, string>
        {{"Description",		"يجري ’الاختبار الذاتي القصير لمحرك الأقراص‘ اختبارًا سريعًا لتحديد ما إذا كان محرك القرص الثابت (محرك القرص الثابت أو محرك الأقراص الصلب الحالة) يعمل بشكل سليم."},
					 {"INSTANCE_PREFIX",	"التخزين"},
					 {"Instructions",		"يجري ’الاختبار الذاتي القصير لمحرك الأقراص‘ اختبارًا سريعًا لتحديد ما إذا كان محرك القرص الثابت (محرك القرص الثابت أو محرك الأقراص الصلب الحالة) يعمل بشكل سليم."},
					 {"ToolName",			"الاختبار الذاتي القصير لمحرك الأقراص"}}},
                {"български",new Dictionary<string, string>
        {{"Description",		"Краткият автотест на дисковото устройство ще извърши бърз тест, за да определи дали твърдият диск (твърд диск или немагнитен твърд диск) функционира изправно."},
					 {"INSTANCE_PREFIX",	"Съхранение"},
					 {"Instructions",		"Краткият автотест на дисковото устройство ще извърши бърз тест, за да определи дали твърдият диск (твърд диск или немагнитен твърд диск) функционира изправно."},
					 {"ToolName",			"Кратък автотест на дисковото устройство"}}},
                {"Čeština",new Dictionary<string, string>
        {{"Description",		"Krátká samočinná kontrola jednotky provede rychlý test správné funkce jednotky pevného disku (pevný disk nebo disk SSD)."},
					 {"INSTANCE_PREFIX",	"Úložiště"},
					 {"Instructions",		"Krátká samočinná kontrola jednotky provede rychlý test správné funkce jednotky pevného disku (pevný disk nebo disk SSD)."},
					 {"ToolName",			"Krátká samočinná kontrola jednotky"}}},
                {"Dansk",new Dictionary<string, string>
        {{"Description",		"Den korte selvtest af drevet udfører en hurtig test for at afgøre, om din harddisk (harddisk eller SSD-drev) fungerer korrekt."},
					 {"INSTANCE_PREFIX",	"Lagring"},
					 {"Instructions",		"Den korte selvtest af drevet udfører en hurtig test for at afgøre, om din harddisk (harddisk eller SSD-drev) fungerer korrekt."},
					 {"ToolName",			"Kort selvtest af drev"}}},
                {"Deutsch",new Dictionary<string, string>
        {{"Description",		"Der Kurze Self-Test für Laufwerke führt einen Schnelltest durch, um zu bestimmen, ob Ihre Festplatte (Festplatten- oder Solid-State-Laufwerk) ordnungsgemäß funktioniert."},
					 {"INSTANCE_PREFIX",	"Speicherung"},
					 {"Instructions",		"Der Kurze Self-Test für Laufwerke führt einen Schnelltest durch, um zu bestimmen, ob Ihre Festplatte (Festplatten- oder Solid-State-Laufwerk) ordnungsgemäß funktioniert."},
					 {"ToolName",			"Kurzer Self-Test für Laufwerke"}}},
                {"ελληνικά",new Dictionary<string, string>
        {{"Description",		"Ο σύντομος αυτόματος έλεγχος μονάδας δίσκου θα εκτελέσει έναν σύντομο έλεγχο για να διαπιστωθεί αν λειτουργεί κανονικά ο σκληρός δίσκος (σκληρός δίσκος ή μονάδα στερεάς κατάστασης)."},
					 {"INSTANCE_PREFIX",	"Αποθήκευση"},
					 {"Instructions",		"Ο σύντομος αυτόματος έλεγχος μονάδας δίσκου θα εκτελέσει έναν σύντομο έλεγχο για να διαπιστωθεί αν λειτουργεί κανονικά ο σκληρός δίσκος (σκληρός δίσκος ή μονάδα στερεάς κατάστασης)."},
					 {"ToolName",			"Σύντομος αυτόματος έλεγχος μονάδας δίσκου"}}},
                {"Español",new Dictionary<string, string>
        {{"Description",		"La Autocomprobación corta de la unidad realizará una prueba rápida para determinar si su unidad (disco duro o estado sólido) funciona correctamente."},
					 {"INSTANCE_PREFIX",	"Almacenamiento"},
					 {"Instructions",		"La Autocomprobación corta de la unidad realizará una prueba rápida para determinar si su unidad (disco duro o estado sólido) funciona correctamente."},
					 {"ToolName",			"Autocomprobación corta de la unidad"}}},
                {"Castelán galego",new Dictionary<string, string>
        {{"Description",		"La Autocomprobación corta de la unidad realizará una prueba rápida para determinar si su unidad (disco duro o estado sólido) funciona correctamente."},
					 {"INSTANCE_PREFIX",	"Almacenamiento"},
					 {"Instructions",		"La Autocomprobación corta de la unidad realizará una prueba rápida para determinar si su unidad (disco duro o estado sólido) funciona correctamente."},
					 {"ToolName",			"Autocomprobación corta de la unidad"}}},
                {"Euskara gaztelania",new Dictionary<string, string>
        {{"Description",		"La Autocomprobación corta de la unidad realizará una prueba rápida para determinar si su unidad (disco duro o estado sólido) funciona correctamente."},
					 {"INSTANCE_PREFIX",	"Almacenamiento"},
					 {"Instructions",		"La Autocomprobación corta de la unidad realizará una prueba rápida para determinar si su unidad (disco duro o estado sólido) funciona correctamente."},
					 {"ToolName",			"Autocomprobación corta de la unidad"}}},
                {"Català castellà",new Dictionary<string, string>
        {{"Description",		"La Autocomprobación corta de la unidad realizará una prueba rápida para determinar si su unidad (disco duro o estado sólido) funciona correctamente."},
					 {"INSTANCE_PREFIX",	"Almacenamiento"},
					 {"Instructions",		"La Autocomprobación corta de la unidad realizará una prueba rápida para determinar si su unidad (disco duro o estado sólido) funciona correctamente."},
					 {"ToolName",			"Autocomprobación corta de la unidad"}}},
                {"esti keel",new Dictionary<string, string>
        {{"Description",		"Draivi lühike enesetest teostab kiirtesti, et kindlaks teha, kas kõvaketas (kõvaketas või välkdraiv) töötab korralikult."},
					 {"INSTANCE_PREFIX",	"Salvesti"},
					 {"Instructions",		"Draivi lühike enesetest teostab kiirtesti, et kindlaks teha, kas kõvaketas (kõvaketas või välkdraiv) töötab korralikult."},
					 {"ToolName",			"Draivi lühike enesetest"}}},
                {"Suomi",new Dictionary<string, string>
        {{"Description",		"Lyhyt aseman DST-tarkistus tekee nopean testin, jonka avulla määritetään, toimiiko kiintolevysi (kovalevy- tai SSD-asema) oikein."},
					 {"INSTANCE_PREFIX",	"Tallennus"},
					 {"Instructions",		"Lyhyt aseman DST-tarkistus tekee nopean testin, jonka avulla määritetään, toimiiko kiintolevysi (kovalevy- tai SSD-asema) oikein."},
					 {"ToolName",			"Lyhyt DST-tarkistus"}}},
                {"Français",new Dictionary<string, string>
        {{"Description",		"La vérification d'auto-contrôle court du lecteur effectue un test rapide pour déterminer si votre disque dur (disque dur ou disque dur électronique) fonctionne correctement."},
					 {"INSTANCE_PREFIX",	"Stockage"},
					 {"Instructions",		"La vérification d'auto-contrôle court du lecteur effectue un test rapide pour déterminer si votre disque dur (disque dur ou disque dur électronique) fonctionne correctement."},
					 {"ToolName",			"Auto-contrôle court du lecteur"}}},
                {"עברית",new Dictionary<string, string>
        {{"Description",		"בדיקת Self-Test קצרה של הכונן הקשיח תבצע בחינה מהירה כדי לקבוע אם הכונן הקשיח (דיסק קשיח או כונן solid state) מתפקד כשורה."},
					 {"INSTANCE_PREFIX",	"אחסון"},
					 {"Instructions",		"בדיקת Self-Test קצרה של הכונן הקשיח תבצע בחינה מהירה כדי לקבוע אם הכונן הקשיח (דיסק קשיח או כונן solid state) מתפקד כשורה."},
					 {"ToolName",			"בדיקת Self-Test קצרה של הכונן הקשיח"}}},
                {"Hrvatski",new Dictionary<string, string>
        {{"Description",		"Kratka automatska provjera provest će brzo testiranje radi utvrđivanja pravilnog funkcioniranja tvrdog pogona (tvrdog diska ili SSD diska)."},
					 {"INSTANCE_PREFIX",	"Jedinica za pohranu"},
					 {"Instructions",		"Kratka automatska provjera provest će brzo testiranje radi utvrđivanja pravilnog funkcioniranja tvrdog pogona (tvrdog diska ili SSD diska)."},
					 {"ToolName",			"Kratka automatska provjera"}}},
                {"Magyar",new Dictionary<string, string>
        {{"Description",		"A meghajtó rövid öntesztje egy gyors teszt végrehajtásával megállapítja, hogy a merevlemez-meghajtó (merevlemez- vagy SSD meghajtó) megfelelően működik-e."},
					 {"INSTANCE_PREFIX",	"Adattároló"},
					 {"Instructions",		"A meghajtó rövid öntesztje egy gyors teszt végrehajtásával megállapítja, hogy a merevlemez-meghajtó (merevlemez- vagy SSD meghajtó) megfelelően működik-e."},
					 {"ToolName",			"A meghajtó rövid öntesztje"}}},
                {"Bahasa Indo",new Dictionary<string, string>
        {{"Description",		"Pengujian Mandiri Drive Singkat akan melakukan pengujian cepat untuk menentukan apakah hard drive (hard disk atau solid state drive) Anda berfungsi dengan baik."},
					 {"INSTANCE_PREFIX",	"Penyimpanan"},
					 {"Instructions",		"Pengujian Mandiri Drive Singkat akan melakukan pengujian cepat untuk menentukan apakah hard drive (hard disk atau solid state drive) Anda berfungsi dengan baik."},
					 {"ToolName",			"Pengujian Mandiri Drive Singkat"}}},
                {"Italiano",new Dictionary<string, string>
        {{"Description",		"Il Controllo Self-Test rapido dell'unità esegue un test veloce per determinare se l'unità disco rigido o SSD (Solid State Drive) funziona correttamente."},
					 {"INSTANCE_PREFIX",	"Archiviazione"},
					 {"Instructions",		"Il Controllo Self-Test rapido dell'unità esegue un test veloce per determinare se l'unità disco rigido o SSD (Solid State Drive) funziona correttamente."},
					 {"ToolName",			"Controllo Self-Test rapido"}}},
                {"日本語",new Dictionary<string, string>
        {{"Description",		"ショート ドライブ セルフテストではクイック テストを実行し、ハードドライブ（ハードディスク ドライブまたはソリッド ステート ドライブ）が正しく機能しているか確認します。"},
					 {"INSTANCE_PREFIX",	"ストレージ"},
					 {"Instructions",		"ショート ドライブ セルフテストではクイック テストを実行し、ハードドライブ（ハードディスク ドライブまたはソリッド ステート ドライブ）が正しく機能しているか確認します。"},
					 {"ToolName",			"ショート ドライブ セルフテスト"}}},
                {"한국어",new Dictionary<string, string>
        {{"Description",		"단기 드라이브 Self-Test에서는 빠른 테스트를 수행하여 하드 드라이브(하드 디스크 또는 솔리드 스테이트 드라이브)가 제대로 작동하는지 확인합니다."},
					 {"INSTANCE_PREFIX",	"저장소"},
					 {"Instructions",		"단기 드라이브 Self-Test에서는 빠른 테스트를 수행하여 하드 드라이브(하드 디스크 또는 솔리드 스테이트 드라이브)가 제대로 작동하는지 확인합니다."},
					 {"ToolName",			"단기 드라이브 Self-Test"}}},
                {"Lietuvių kalba",new Dictionary<string, string>
        {{"Description",		"Trumpos automatinės disko patikros metu bus atlikta patikra ir nustatyta, ar diskas (standusis diskas arba netrinusis loginis diskas) veikia tinkamai."},
					 {"INSTANCE_PREFIX",	"Saugojimo laikmena"},
					 {"Instructions",		"Trumpos automatinės disko patikros metu bus atlikta patikra ir nustatyta, ar diskas (standusis diskas arba netrinusis loginis diskas) veikia tinkamai."},
					 {"ToolName",			"Trumpa automatinė disko patikra"}}},
                {"Latviešu valoda",new Dictionary<string, string>
        {{"Description",		"Cietā diska īsā Self-Test pārbaude veiks ātro testu, lai noteiktu, vai cietais disks (cietais disks vai cietvielu disks) funkcionē pareizi."},
					 {"INSTANCE_PREFIX",	"Krātuve"},
					 {"Instructions",		"Cietā diska īsā Self-Test pārbaude veiks ātro testu, lai noteiktu, vai cietais disks (cietais disks vai cietvielu disks) funkcionē pareizi."},
					 {"ToolName",			"Cietā diska īsā Self-Test pārbaude"}}},
                {"Nederlands",new Dictionary<string, string>
        {{"Description",		"De korte schijfzelftest voert een sneller test uit om te bepalen of uw harde schijf (harde schijf of Solid State Drive) goed functioneerd."},
					 {"INSTANCE_PREFIX",	"Opslagmedium"},
					 {"Instructions",		"De korte schijfzelftest voert een sneller test uit om te bepalen of uw harde schijf (harde schijf of Solid State Drive) goed functioneerd."},
					 {"ToolName",			"Korte schijfzelftest"}}},
                {"Norsk",new Dictionary<string, string>
        {{"Description",		"Den korte selvtesten av harddisken vil utføre en rask test for å kontrollere om harddisken din (harddisk eller halvlederstasjon) fungerer som den skal."},
					 {"INSTANCE_PREFIX",	"Lagringsplass"},
					 {"Instructions",		"Den korte selvtesten av harddisken vil utføre en rask test for å kontrollere om harddisken din (harddisk eller halvlederstasjon) fungerer som den skal."},
					 {"ToolName",			"Kort selvtest av stasjon"}}},
                {"Polski",new Dictionary<string, string>
        {{"Description",		"Krótki autotest napędu przeprowadza szybkie sprawdzanie, czy napęd (dysk twardy lub dysk półprzewodnikowy) działa prawidłowo."},
					 {"INSTANCE_PREFIX",	"Pamięć masowa"},
					 {"Instructions",		"Krótki autotest napędu przeprowadza szybkie sprawdzanie, czy napęd (dysk twardy lub dysk półprzewodnikowy) działa prawidłowo."},
					 {"ToolName",			"Krótki autotest napędu"}}},
                {"Português (Brasil)",new Dictionary<string, string>
        {{"Description",		"A autoverificação breve da unidade de disco realizará um teste rápido para determinar se sua unidade de disco (disco rígido ou unidade de estado sólido) está funcionando corretamente."},
					 {"INSTANCE_PREFIX",	"Armazenamento"},
					 {"Instructions",		"A autoverificação breve da unidade de disco realizará um teste rápido para determinar se sua unidade de disco (disco rígido ou unidade de estado sólido) está funcionando corretamente."},
					 {"ToolName",			"Autoverificação breve"}}},
                {"Português (Portugal)",new Dictionary<string, string>
        {{"Description",		"O Teste Automático Rápido de Disco Rígido irá fazer um teste rápido para determinar se o seu disco rígido (disco rígido ou unidade SSD) está a funcionar corretamente."},
					 {"INSTANCE_PREFIX",	"Armazenamento"},
					 {"Instructions",		"O Teste Automático Rápido de Disco Rígido irá fazer um teste rápido para determinar se o seu disco rígido (disco rígido ou unidade SSD) está a funcionar corretamente."},
					 {"ToolName",			"Teste Automático Rápido de Disco Rígido"}}},
                {"Română",new Dictionary<string, string>
        {{"Description",		"Verificarea cu Testul automat scurt pentru unitate va efectua un test rapid, pentru a determina dacă unitatea de disc (unitatea de disc fix sau unitatea SSD) funcţionează corespunzător."},
					 {"INSTANCE_PREFIX",	"Stocare"},
					 {"Instructions",		"Verificarea cu Testul automat scurt pentru unitate va efectua un test rapid, pentru a determina dacă unitatea de disc (unitatea de disc fix sau unitatea SSD) funcţionează corespunzător."},
					 {"ToolName",			"Test automat scurt pentru unitate"}}},
                {"Русский",new Dictionary<string, string>
        {{"Description",		"Во время быстрой самопроверки диска выполняется быстрое тестирование правильности работы жесткого диска или твердотельного накопителя."},
					 {"INSTANCE_PREFIX",	"Хранилище"},
					 {"Instructions",		"Во время быстрой самопроверки диска выполняется быстрое тестирование правильности работы жесткого диска или твердотельного накопителя."},
					 {"ToolName",			"Быстрая самопроверка диска"}}},
                {"Slovenčina",new Dictionary<string, string>
        {{"Description",		"Krátky autodiagnostický test disku je rýchly test, ktorý určí, či jednotka pevného disku (pevný disk alebo jednotka SSD) funguje správne."},
					 {"INSTANCE_PREFIX",	"Ukladacie zariadenie"},
					 {"Instructions",		"Krátky autodiagnostický test disku je rýchly test, ktorý určí, či jednotka pevného disku (pevný disk alebo jednotka SSD) funguje správne."},
					 {"ToolName",			"Krátky autodiagnostický test disku"}}},
                {"Slovenščina",new Dictionary<string, string>
        {{"Description",		"Kratki samopreizkus pogona izvede hitri preizkus, s katerim preveri, ali vaš trdi disk (trdi disk ali fiksni pogon) pravilno deluje."},
					 {"INSTANCE_PREFIX",	"Shranjevalna naprava"},
					 {"Instructions",		"Kratki samopreizkus pogona izvede hitri preizkus, s katerim preveri, ali vaš trdi disk (trdi disk ali fiksni pogon) pravilno deluje."},
					 {"ToolName",			"Kratki samopreizkus pogona"}}},
                {"Srpski",new Dictionary<string, string>
        {{"Description",		"Pomoću kratke Self-Test provere disk jedinice izvršiće se brzo testiranje i ustanoviti da li vaša disk jedinica (čvrsti disk ili solid state uređaj) ispravno funkcioniše."},
					 {"INSTANCE_PREFIX",	"Skladištenje"},
					 {"Instructions",		"Pomoću kratke Self-Test provere disk jedinice izvršiće se brzo testiranje i ustanoviti da li vaša disk jedinica (čvrsti disk ili solid state uređaj) ispravno funkcioniše."},
					 {"ToolName",			"Kratka Self-Test provera disk jedinice"}}},
                {"Svenska",new Dictionary<string, string>
        {{"Description",		"Vid den korta enhetssjälvkontrollen görs ett snabbt test för att kontrollera om hårddiskenheten (hårddisk eller SSD) fungerar ordentligt."},
					 {"INSTANCE_PREFIX",	"Lagring"},
					 {"Instructions",		"Vid den korta enhetssjälvkontrollen görs ett snabbt test för att kontrollera om hårddiskenheten (hårddisk eller SSD) fungerar ordentligt."},
					 {"ToolName",			"Kort enhetssjälvkontroll"}}},
                {"ภาษาไทย",new Dictionary<string, string>
        {{"Description",		"การทดสอบไดรฟ์แบบสั้นด้วยตัวเอง จะทำการทดสอบสั้น ๆ เพื่อระบุว่าฮาร์ดไดรฟ์ของคุณ (ฮาร์ดดิสก์หรือโซลิดสเตทไดรฟ์) กำลังทำงานอย่างถูกต้อง"},
					 {"INSTANCE_PREFIX",	"อุปกรณ์จัดเก็บข้อมูล"},
					 {"Instructions",		"การทดสอบไดรฟ์แบบสั้นด้วยตัวเอง จะทำการทดสอบสั้น ๆ เพื่อระบุว่าฮาร์ดไดรฟ์ของคุณ (ฮาร์ดดิสก์หรือโซลิดสเตทไดรฟ์) กำลังทำงานอย่างถูกต้อง"},
					 {"ToolName",			"การทดสอบไดรฟ์แบบสั้นด้วยตัวเอง"}}},
                {"Türkçe",new Dictionary<string, string>
        {{"Description",		"Sürücünün Kısa Kendi Kendine Testi, sabit sürücünüzün (sabit disk ya da katı hal sürücüsü) doğru bir şekilde çalışıp çalışmadığını belirlemek üzere hızlı bir test uygular."},
					 {"INSTANCE_PREFIX",	"Depo"},
					 {"Instructions",		"Sürücünün Kısa Kendi Kendine Testi, sabit sürücünüzün (sabit disk ya da katı hal sürücüsü) doğru bir şekilde çalışıp çalışmadığını belirlemek üzere hızlı bir test uygular."},
					 {"ToolName",			"Sürücünün Kısa Kendi Kendine Testi"}}},
                {"Українська",new Dictionary<string, string>
        {{"Description",		"Під час швидкої самоперевірки диска виконується швидке тестування правильності роботи жорсткого диска або твердотільного жорсткого диска."},
					 {"INSTANCE_PREFIX",	"Сховище"},
					 {"Instructions",		"Під час швидкої самоперевірки диска виконується швидке тестування правильності роботи жорсткого диска або твердотільного жорсткого диска."},
					 {"ToolName",			"Швидка самоперевірка диска"}}},
                {"繁體中文",new Dictionary<string, string>
        {{"Description",		"「短磁碟機自我測試」會進行快速測試，以判定硬碟（硬碟或固態硬碟）是否運作正常。"},
					 {"INSTANCE_PREFIX",	"儲存區"},
					 {"Instructions",		"「短磁碟機自我測試」會進行快速測試，以判定硬碟（硬碟或固態硬碟）是否運作正常。"},
					 {"ToolName",			"短磁碟機自我測試"}}},
                {"简体中文",new Dictionary<string, string>
        {{"Description",		"“驱动器短自检”将进行快速测试，以确定您的硬盘驱动器（硬盘或固态硬盘）是否正常工作。"},
					 {"INSTANCE_PREFIX",	"存储器"},
					 {"Instructions",		"“驱动器短自检”将进行快速测试，以确定您的硬盘驱动器（硬盘或固态硬盘）是否正常工作。"},
					 {"ToolName",			"驱动器短自检"}}}
            };
            /// <summary>
            /// The context consulted on every property read. Only the constructors set it, so a
            /// LocalizedContent stays bound to one context for its lifetime.
            /// </summary>
            private ILocalizeContext Localize { get; set; }

            /// <summary>
            /// Keeps the given context as is, with no check. A null context surfaces only when a
            /// property is first read.
            /// </summary>
            public LocalizedContent(ILocalizeContext localize)
            {
                Localize = localize;
            }

            /// <summary>
            /// Binds to the private InvariantContext, whose Language never leaves "English".
            /// </summary>
            public LocalizedContent()
            {
                Localize = new InvariantContext();
            }

            /// <summary>
            /// Each read indexes the table again with the context's current Language. For example,
            /// "Suomi" yields the Finnish description. A name that is not an outer key raises
            /// KeyNotFoundException from the dictionary indexer.
            /// </summary>
            public string Description => content[Localize.Language]["Description"];
            /// <summary>
            /// Same lookup as Description. For example, with Language "Svenska" this returns
            /// "Lagring".
            /// </summary>
            public string INSTANCE_PREFIX => content[Localize.Language]["INSTANCE_PREFIX"];
            public string Instructions => content[Localize.Language]["Instructions"];
            /// <summary>
            /// For example, with Language "Norsk" this returns "Kort selvtest av stasjon". The
            /// Norwegian entries "no", "nb-NO" and "nn-NO" all resolve to this same row.
            /// </summary>
            public string ToolName => content[Localize.Language]["ToolName"];


            // Define a class that implements ILocalizeContext and localize everything using english/invariant language.
            // Use this as the default value for ILocalizeContext in the absence of a real one.
            private class InvariantContext : ILocalizeContext
            {
                /// <summary>
                /// The fixed language is English, which reads left to right, so this is always
                /// false.
                /// </summary>
                public bool IsRTL => false;
                /// <summary>
                /// The setter discards any assigned value, so this context always reports
                /// "English", the outer key the invariant lookups depend on.
                /// </summary>
                public string Language { get => "English"; set { } }
                /// <summary>
                /// Explicitly implemented with empty accessors. Handlers can be added or removed
                /// without error but are never stored, so none is ever called; the language this
                /// context reports never changes anyway.
                /// </summary>
                event PropertyChangedEventHandler ILocalizeContext.LanguageChanged
                {
                    add { }
                    remove { }
                }
            }

        }

        /// <summary>
        /// Hands the drive collection straight to the base class. No localized content is built
        /// here; both LocalizedContent objects are created on first use.
        /// </summary>
        public ShortDSTWrapper(IInstanceDictionary<IHdd> hdds) : base(hdds)
        {
        }
        
        /// <summary>
        /// Parses the same literal on every read, so every instance reports an equal Guid value.
        /// </summary>
        public override Guid Id => Guid.Parse("53A826D5-9440-4B66-8CAB-BF8A44956A7E");
        /// <summary>
        /// Names the ShortDST member of WinDSTMetaData.ToolName as the subtest this wrapper stands
        /// for.
        /// </summary>
        protected override WinDSTMetaData.ToolName WinDSTSubtest => WinDSTMetaData.ToolName.ShortDST;

        /// <summary>
        /// Command-line switch this wrapper supplies for starting the short self-test.
        /// </summary>
        protected override string COMMAND_LINE_TEST_ARGUMENT => "--dst-startshort";
        /// <summary>
        /// Starts at 5 minutes; the setter lets the value be changed after construction.
        /// </summary>
        protected override int DurationInMinutes { get; set; } = 5;

        /// <summary>
        /// Turns the current culture's details into a display name usable as a content key, in
        /// three stages. First, a prefix match of the lowered English name against
        /// SupportedLanguages keys of three or more characters. Then an exact culture name. Then
        /// the two-letter code. Otherwise English.
        /// </summary>
        private static string GetDefaultLanguage(string twoLetterCulture, string englishName, string culture)
        {
            // Starting value ("en", "English"), kept when none of the three stages finds a match.
            KeyValuePair<string,string> defaultLanguage = new KeyValuePair<string, string>("en", SupportedLanguages["en"].Value);

            foreach (KeyValuePair<string, KeyValuePair<string, string>> language in SupportedLanguages)
            {
                // Keys shorter than three characters are skipped, because two-letter codes such as
                // "it" could spuriously prefix an English name. StartsWith is case-sensitive, so a
                // key can match only if its letters already agree with the lowered, space-free
                // name. For example, "chinese(simplified,china)" matches the key
                // "chinese(simplified" and resolves to "简体中文".
                if ((language.Key.Length >= 3) && englishName.StartsWith(language.Key))
                {
                    // A prefix match returns at once, so it takes precedence over the exact
                    // culture-name and two-letter checks below.
                    return language.Value.Value;
                }
            }

            // The full culture name is tried before the two-letter code. "pt-BR" gives "Português
            // (Brasil)", although "pt" alone has no entry. "nb-NO" gives "Norsk". "fr-CA" misses
            // here but "fr" then gives "Français". "pt-AO" misses both and stays "English".
            if (SupportedLanguages.ContainsKey(culture))
                defaultLanguage = SupportedLanguages[culture];
            else if (SupportedLanguages.ContainsKey(twoLetterCulture))
                defaultLanguage = SupportedLanguages[twoLetterCulture];

            // Returns the display name half of the pair, not the code, because the content table
            // is keyed by display name.
            return defaultLanguage.Value;
                    
        }

        /// <summary>
        /// Caching front for the three-argument overload, reading its inputs from
        /// CultureInfo.CurrentCulture.
        /// </summary>
        private static string GetDefaultLanguage()
        {
            // Every SupportedLanguages display name is non-empty, so once set the cache is reused.
            // A culture change after the first call does not alter the cached result.
            if (string.IsNullOrEmpty(defaultLanguage))
            {
                // Two-letter ISO code such as "de", used by the last lookup stage.
                string twoLetterCulture = CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
                // Lowered with spaces removed, so an English name like "Chinese (Simplified,
                // China)" becomes "chinese(simplified,china)" for the prefix stage.
                string englishName = CultureInfo.CurrentCulture.EnglishName.ToLowerInvariant().Replace(" ", "");
                // Full culture name such as "de-DE" or "pt-BR", used by the exact-name stage.
                string culture = CultureInfo.CurrentCulture.Name;

                // Result is stored in the shared static field, so every instance sees the same
                // default afterwards.
                defaultLanguage = GetDefaultLanguage(twoLetterCulture, englishName, culture);

            }
            return defaultLanguage;
        }

        /// <summary>
        /// Reverse lookup from a context's display name to the canonical culture code stored in
        /// SupportedLanguages, falling back to "en" when no value's display name matches.
        /// </summary>
        private static string GetSupportedLanguageCultureName(ILocalizeContext language)
        {
            string result = "en"; // punt, it's safe
            // Alias entries carry identical pairs: "no", "nb-NO" and "nn-NO" all hold ("no",
            // "Norsk"), and "zh-HK", "zh-MO" and others hold ("zh-TW", "繁體中文"). So whichever entry
            // is met first, the same code results.
            foreach (KeyValuePair<string, string> pair in SupportedLanguages.Values)
            {
                // String == compares ordinally, so the display name must match exactly, accents
                // included. A null Language equals no value and leaves the result at "en".
                if (pair.Value == language.Language)
                {
                    result = pair.Key;
                    // The first match is final. Because aliases share the same code, stopping
                    // early cannot change which code is returned.
                    break;
                }
            }
            // Returns a canonical code such as "pt-PT", "zh-CN" or "no", never an alias key like
            // "nb-NO" or "zh-HK".
            return result;
        }
    }
}
