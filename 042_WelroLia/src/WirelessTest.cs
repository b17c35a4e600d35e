/*
 * Runs an interactive Wi-Fi check on a selected wireless interface and reports the outcome through
 * the framework context. ExExecute first checks location capability, then sends the visible
 * networks strongest first, or passes at once if the interface is already connected. The user's
 * choice arrives as JSON through GuiEventReceived, which calls ConnectToWiFiNetwork to connect
 * with a temporary profile and poll the interface state, while two WLAN notification handlers set
 * flags and append to a shared log string. The flags feed ResultMetaData, and logMsg is logged
 * once base.ExExecute returns.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.NetworkInformation;
using System.Threading.Tasks;

using ToolFrameworkPackage;
using static ToolFrameworkPackage.NativeWifi.Wlan;
using static ToolFrameworkPackage.NativeWifi.WlanClient;

namespace WelroLia
{
    /// <summary>
    /// Every outcome is reported by setting flags and then cancelling or aborting the tool through
    /// FrameworkContext. Pass itself ends in CancelTool, so a pass differs from a plain cancel only
    /// through IsTestPassed and forcecanceltopass.
    /// </summary>
    public class WirelessTest : WifiInteractiveTestBase
    {

        /// <summary>
        /// Maps a culture or language key to a pair of culture code and display name. The display
        /// name is the key into LocalizedContent's table, so a display name added here needs a
        /// matching entry there, or the string properties throw KeyNotFoundException. Several keys
        /// share one pair: nb-NO and nn-NO both resolve to (no, Norsk), and zh-HK, zh-MO and zh-CHT
        /// resolve to (zh-TW, 繁體中文). The key chinese(simplified is not a culture name;
        /// GetDefaultLanguage tests it as a prefix of a lowercased, space-free English culture
        /// name.
        /// </summary>
        public static readonly Dictionary<string, KeyValuePair<string, string>> SupportedLanguages = new Dictionary<string, KeyValuePair<string, string>>()
        {
            {"ar", new KeyValuePair<string, string>("ar","العربية") },
            {"bg", new KeyValuePair<string, string>("bg","български") },
            {"cs", new KeyValuePair<string, string>("cs","Čeština") },
            {"da", new KeyValuePair<string, string>("da","Dansk") },
            {"de", new KeyValuePair<string, string>("de","Deutsch") },
            {"el", new KeyValuePair<string, string>("el","ελληνικά") },
            {"en", new KeyValuePair<string, string>("en","English") },
            {"es", new KeyValuePair<string, string>("es","Español") },
            {"gl-ES", new KeyValuePair<string, string>("gl-ES","Castelán galego") },
            {"eu-ES", new KeyValuePair<string, string>("eu-ES","Euskara gaztelania") },
            {"ca-ES", new KeyValuePair<string, string>("ca-ES","Català castellà") },
            {"et", new KeyValuePair<string, string>("et","esti keel") },
            {"fi", new KeyValuePair<string, string>("fi","Suomi") },
            {"fr", new KeyValuePair<string, string>("fr","Français") },
            {"he", new KeyValuePair<string, string>("he","עברית") },
            {"hr", new KeyValuePair<string, string>("hr","Hrvatski") },
            {"hu", new KeyValuePair<string, string>("hu","Magyar") },
            {"id", new KeyValuePair<string, string>("id","Bahasa Indo") },
            {"it", new KeyValuePair<string, string>("it","Italiano") },
            {"ja", new KeyValuePair<string, string>("ja","日本語") },
            {"ko", new KeyValuePair<string, string>("ko","한국어") },
            {"lt", new KeyValuePair<string, string>("lt","Lietuvių kalba") },
            {"lv", new KeyValuePair<string, string>("lv","Latviešu valoda") },
            {"nl", new KeyValuePair<string, string>("nl","Nederlands") },
            {"no", new KeyValuePair<string, string>("no","Norsk") },
            {"nb-NO", new KeyValuePair<string, string>("no","Norsk") },
            {"nn-NO", new KeyValuePair<string, string>("no","Norsk") },
            {"pl", new KeyValuePair<string, string>("pl","Polski") },
            {"pt-BR", new KeyValuePair<string, string>("pt-BR","Português (Brasil)")  },
            {"pt-PT", new KeyValuePair<string, string>("pt-PT","Português (Portugal)") },
            {"ro", new KeyValuePair<string, string>("ro","Română") },
            {"ru", new KeyValuePair<string, string>("ru","Русский") },
            {"sk", new KeyValuePair<string, string>("sk","Slovenčina") },
            {"sl", new KeyValuePair<string, string>("sl","Slovenščina") },
            {"sr", new KeyValuePair<string, string>("sr","Srpski") },
            {"sv", new KeyValuePair<string, string>("sv","Svenska") },
            {"th", new KeyValuePair<string, string>("th","ภาษาไทย") },
            {"tr", new KeyValuePair<string, string>("tr","Türkçe") },
            {"uk", new KeyValuePair<string, string>("uk","Українська") },
            {"zh-TW", new KeyValuePair<string, string>("zh-TW","繁體中文") },
            {"zh-HK", new KeyValuePair<string, string>("zh-TW","繁體中文") },
            {"zh-Hans-HK", new KeyValuePair<string, string>("zh-TW","繁體中文") },
            {"zh-MO", new KeyValuePair<string, string>("zh-TW","繁體中文") },
            {"zh-CHT", new KeyValuePair<string, string>("zh-TW","繁體中文") },
            {"zh-CN", new KeyValuePair<string, string>("zh-CN","简体中文") },
            {"chinese(simplified", new KeyValuePair<string, string>("zh-CN","简体中文") },
            {"zh-SG", new KeyValuePair<string, string>("zh-CN","简体中文") },
            {"zh-CHS", new KeyValuePair<string, string>("zh-CN","简体中文") },
        };

        /// <summary>
        /// Serves eight UI strings in the language named by a localize context. Each property reads
        /// Localize.Language at the moment it is called, so a context whose language changes is
        /// followed without rebuilding this object.
        /// </summary>
        public class LocalizedContent
        {
            /// <summary>
            /// The outer key is a language display name as produced by SupportedLanguages, and the
            /// inner key is the name of the property that returns the string. Every inner table
            /// holds the same eight keys. The Castelán galego, Euskara gaztelania and Català
            /// castellà entries repeat the Español texts word for word.
            /// </summary>
            private readonly Dictionary<string, Dictionary<string,string>> content = new Dictionary<string, Dictionary<string, string>>{
                {
                    "English", new Dictionary<string, string>{
                        {"Cancel", "Cancel"},
                        {"Connect", "Connect"},
                        {"Description", "This test verifies if Wi-Fi networks can be detected"},
                        {"EnterCred", "Enter Password"},
                        {"Instructions", "Ensure that the Wi-Fi network is enabled and that airplane mode is turned off before starting the test.  Select a network from the list of available networks.  Enter any network credentials if needed.  The test will then use the connection information to connect to the selected network."},
                        {"LocationServicesDisabledInfoText", "Location services are required in order to run this test. Enable Location services and restart the application."},
                        {"LocationServicesOpenInfoLink", "Open location service settings"},
                        {"ToolName", "Wireless Module Test"},
                    }
                },
                {
                    "العربية", new Dictionary<string, string> {
                        {"Cancel", "إلغاء"},
                        {"Connect", "اتصال"},
                        {"Description", "يفحص هذا الاختبار هل يمكن اكتشاف شبكات Wi-Fi\u200F"},
                        {"EnterCred", "إدخال كلمة المرور"},
                        {"Instructions", "تحقق من تشغيل شبكة Wi-Fi\u200F ومن إيقاف تشغيل وضع الطائرة قبل بدء الاختبار. اختر شبكةً من قائمة الشبكات المتاحة. أدخل جميع بيانات اعتماد الشبكة إذا كان الأمر مطلوبًا. ثم سيستخدم الاختبار معلومات الاتصال للاتصال بالشبكة المحددة."},
                        {"LocationServicesDisabledInfoText", "خدمات الموقع ضرورية لإجراء هذا الاختبار. مكِّن خدمات الموقع وأعد تشغيل التطبيق."},
                        {"LocationServicesOpenInfoLink", "افتح إعدادات خدمة الموقع"},
                        {"ToolName", "اختبار الوحدة اللاسلكية"}
                    }
                },
                {
                    "български", new Dictionary<string, string> {
                        {"Cancel", "Отказ"},
                        {"Connect", "Свързване"},
                        {"Description", "Този тест проверява дали може да се открият Wi-Fi мрежи"},
                        {"EnterCred", "Въведете парола"},
                        {"Instructions", "Уверете се, че Wi-Fi мрежата е активирана и самолетният режим е изключен, преди да стартирате теста. Изберете мрежа от списъка с налични мрежи. Ако е необходимо, въведете идентификационни данни за мрежата. Тестът след това ще използва информацията за свързване, за да се свърже с избраната мрежа."},
                        {"LocationServicesDisabledInfoText", "За провеждането на този тест са необходими услуги за местоположение. Активирайте услугите за местоположение и рестартирайте приложението."},
                        {"LocationServicesOpenInfoLink", "Отворете настройките на услугата за местоположение"},
                        {"ToolName", "Тест на безжичния модул"}
                    }
                },
                {
                    "Čeština", new Dictionary<string, string> {
                        {"Cancel", "Storno"},
                        {"Connect", "Připojit"},
                        {"Description", "Tento test ověří, zda lze vyhledat sítě Wi-Fi"},
                        {"EnterCred", "Zadat heslo"},
                        {"Instructions", "Než spustíte test, ujistěte se, že síť Wi-Fi je povolena a\u00A0režim Letadlo je vypnutý. Vyberte síť ze seznamu dostupných sítí. Je-li to nutné, zadejte přihlašovací údaje k\u00A0síti. Test se poté připojí ke zvolené síti pomocí poskytnutých informací o\u00A0připojení."},
                        {"LocationServicesDisabledInfoText", "Spuštění tohoto testu vyžaduje služby určování polohy. Povolte služby určování polohy a restartujte aplikaci."},
                        {"LocationServicesOpenInfoLink", "Otevřít nastavení služeb určování polohy"},
                        {"ToolName", "Test bezdrátového modulu"}
                    }
                },
                {
                    "Dansk", new Dictionary<string, string> {
                        {"Cancel", "Annullér"},
                        {"Connect", "Opret forbindelse"},
                        {"Description", "Denne test kontrollerer, om der kan registreres Wi-Fi-netværk"},
                        {"EnterCred", "Indtast adgangskode"},
                        {"Instructions", "Sørg for, at Wi-Fi-netværket er aktiveret, og at flytilstand er slået fra, før testen startes. Vælg et netværk på listen over tilgængelige netværk. Indtast om nødvendigt netværkslegitimationsoplysninger. Testen anvender derefter oplysningerne om tilslutning til at etablere forbindelse til det valgte netværk."},
                        {"LocationServicesDisabledInfoText", "Placeringstjenester er nødvendige for at køre denne test. Aktivér placeringstjenester, og genstart programmet."},
                        {"LocationServicesOpenInfoLink", "Åbn indstillinger for placeringstjenester"},
                        {"ToolName", "Test af trådløst modul"}
                    }
                },
                {
                    "Deutsch", new Dictionary<string, string> {
                        {"Cancel", "Abbrechen"},
                        {"Connect", "Verbinden"},
                        {"Description", "Dieser Text stellt fest, ob Wi-Fi-Netzwerke erkannt werden"},
                        {"EnterCred", "Kennwort eingeben"},
                        {"Instructions", "Stellen Sie vor dem Test sicher, dass das Wi-Fi-Netzwerk aktiviert und der Flugzeugmodus deaktiviert ist. Wählen Sie ein Netzwerk aus der Liste der verfügbaren Netzwerke aus. Geben Sie falls nötig die Anmeldeinformationen für das Netzwerk ein. Der Test nutzt dann die Verbindungsinformationen, um eine Verbindung zum ausgewählten Netzwerk herzustellen."},
                        {"LocationServicesDisabledInfoText", "Für die Durchführung dieses Tests sind Standortdienste erforderlich. Aktivieren Sie die Standortdienste und starten Sie die Anwendung neu."},
                        {"LocationServicesOpenInfoLink", "Einstellungen des Standortdienstes öffnen"},
                        {"ToolName", "Wireless-Modul-Test"}
                    }
                },
                {
                    "ελληνικά", new Dictionary<string, string> {
                        {"Cancel", "Άκυρο"},
                        {"Connect", "Σύνδεση"},
                        {"Description", "Ο έλεγχος αυτός επαληθεύει αν είναι δυνατός ο εντοπισμός δικτύων Wi-Fi."},
                        {"EnterCred", "Εισαγάγετε κωδικό πρόσβασης"},
                        {"Instructions", "Πριν ξεκινήσετε τον έλεγχο, βεβαιωθείτε ότι το δίκτυο Wi-Fi είναι ενεργοποιημένο και η λειτουργία αεροπλάνου είναι απενεργοποιημένη. Επιλέξτε ένα δίκτυο από τη λίστα με τα διαθέσιμα δίκτυα. Συμπληρώστε τα διαπιστευτήρια του δικτύου, αν είναι απαραίτητο. Στη συνέχεια, ο έλεγχος θα χρησιμοποιήσει τις πληροφορίες σύνδεσης για να πραγματοποιήσει σύνδεση με το επιλεγμένο δίκτυο."},
                        {"LocationServicesDisabledInfoText", "Για τη διεξαγωγή αυτής της δοκιμής απαιτούνται υπηρεσίες τοποθεσίας. Ενεργοποιήστε τις υπηρεσίες τοποθεσίας και επανεκκινήστε την εφαρμογή."},
                        {"LocationServicesOpenInfoLink", "Ανοίξτε τις ρυθμίσεις των υπηρεσιών τοποθεσίας"},
                        {"ToolName", "Δοκιμή μονάδας ασύρματης λειτουργίας"}
                    }
                },
                {
                    "Español", new Dictionary<string, string> {
                        {"Cancel", "Cancelar"},
                        {"Connect", "Conectar"},
                        {"Description", "Esta prueba verifica si se pueden detectar redes de Wi-Fi"},
                        {"EnterCred", "Introducir contraseña"},
                        {"Instructions", "Asegúrese de que la red de Wi-Fi esté habilitada y de que el modo de avión esté apagado antes de empezar la prueba. Seleccione una red en la lista de redes disponibles. Introduzca las credenciales de la red si es necesario. La prueba usará la información de la conexión para conectarse a la red seleccionada."},
                        {"LocationServicesDisabledInfoText", "Los servicios de localización son necesarios para ejecutar esta prueba. Habilite los servicios de localización y reinicie la aplicación."},
                        {"LocationServicesOpenInfoLink", "Abra la configuración de los servicios de localización"},
                        {"ToolName", "Prueba del módulo inalámbrico"}
                    }
                },
                {
                    "Castelán galego", new Dictionary<string, string> {
                        {"Cancel", "Cancelar"},
                        {"Connect", "Conectar"},
                        {"Description", "Esta prueba verifica si se pueden detectar redes de Wi-Fi"},
                        {"EnterCred", "Introducir contraseña"},
                        {"Instructions", "Asegúrese de que la red de Wi-Fi esté habilitada y de que el modo de avión esté apagado antes de empezar la prueba. Seleccione una red en la lista de redes disponibles. Introduzca las credenciales de la red si es necesario. La prueba usará la información de la conexión para conectarse a la red seleccionada."},
                        {"LocationServicesDisabledInfoText", "Los servicios de localización son necesarios para ejecutar esta prueba. Habilite los servicios de localización y reinicie la aplicación."},
                        {"LocationServicesOpenInfoLink", "Abra la configuración de los servicios de localización"},
                        {"ToolName", "Prueba del módulo inalámbrico"}
                    }
                },
                {
                    "Euskara gaztelania", new Dictionary<string, string> {
                        {"Cancel", "Cancelar"},
                        {"Connect", "Conectar"},
                        {"Description", "Esta prueba verifica si se pueden detectar redes de Wi-Fi"},
                        {"EnterCred", "Introducir contraseña"},
                        {"Instructions", "Asegúrese de que la red de Wi-Fi esté habilitada y de que el modo de avión esté apagado antes de empezar la prueba. Seleccione una red en la lista de redes disponibles. Introduzca las credenciales de la red si es necesario. La prueba usará la información de la conexión para conectarse a la red seleccionada."},
                        {"LocationServicesDisabledInfoText", "Los servicios de localización son necesarios para ejecutar esta prueba. Habilite los servicios de localización y reinicie la aplicación."},
                        {"LocationServicesOpenInfoLink", "Abra la configuración de los servicios de localización"},
                        {"ToolName", "Prueba del módulo inalámbrico"}
                    }
                },
                {
                    "Català castellà", new Dictionary<string, string> {
                        {"Cancel", "Cancelar"},
                        {"Connect", "Conectar"},
                        {"Description", "Esta prueba verifica si se pueden detectar redes de Wi-Fi"},
                        {"EnterCred", "Introducir contraseña"},
                        {"Instructions", "Asegúrese de que la red de Wi-Fi esté habilitada y de que el modo de avión esté apagado antes de empezar la prueba. Seleccione una red en la lista de redes disponibles. Introduzca las credenciales de la red si es necesario. La prueba usará la información de la conexión para conectarse a la red seleccionada."},
                        {"LocationServicesDisabledInfoText", "Los servicios de localización son necesarios para ejecutar esta prueba. Habilite los servicios de localización y reinicie la aplicación."},
                        {"LocationServicesOpenInfoLink", "Abra la configuración de los servicios de localización"},
                        {"ToolName", "Prueba del módulo inalámbrico"}
                    }
                },
                {
                    "esti keel", new Dictionary<string, string> {
                        {"Cancel", "Tühista"},
                        {"Connect", "Ühenda"},
                        {"Description", "See test kontrollib Wi-Fi võrkude tuvastamist"},
                        {"EnterCred", "Sisestage parool"},
                        {"Instructions", "Enne testi käivitamist veenduge, et Wi-Fi võrk on lubatud ja lennurežiim on välja lülitatud. Valige võrk saadaolevate võrkude loendist. Vajadusel sisestage võrgumandaat. Seejärel kasutab test valitud võrguga ühenduse loomiseks ühendusandmeid."},
                        {"LocationServicesDisabledInfoText", "Selle katse läbiviimiseks on vaja asukohateenust. Lubage asukohateenus ja käivitage rakendus uuesti."},
                        {"LocationServicesOpenInfoLink", "Avage asukohateenuse seaded"},
                        {"ToolName", "Traadita mooduli test"}
                    }
                },
                {
                    "Suomi", new Dictionary<string, string> {
                        {"Cancel", "Peruuta"},
                        {"Connect", "Muodosta yhteys"},
                        {"Description", "Tämä testi tarkistaa, voidaanko Wi-Fi-verkkoja havaita."},
                        {"EnterCred", "Anna salasana"},
                        {"Instructions", "Varmista ennen testin aloittamista, että Wi-Fi-verkko on toiminnassa ja että lentokonetila ei ole käytössä. Valitse verkko käytettävissä olevien verkkojen luettelosta. Anna tarvittaessa verkon tunnistetiedot. Testi muodostaa yhteyden valittuun verkkoon annettujen yhteystietojen avulla."},
                        {"LocationServicesDisabledInfoText", "Sijaintipalvelut vaaditaan tämän testin suorittamiseen. Ota sijaintipalvelut käyttöön ja käynnistä sovellus uudelleen."},
                        {"LocationServicesOpenInfoLink", "Avaa sijaintipalvelun asetukset"},
                        {"ToolName", "Langattoman moduulin testi"}
                    }
                },
                {
                    "Français", new Dictionary<string, string> {
                        {"Cancel", "Annuler"},
                        {"Connect", "Connecter"},
                        {"Description", "Ce test vérifie si des réseaux Wi-Fi peuvent être détectés"},
                        {"EnterCred", "Saisissez le mot de passe"},
                        {"Instructions", "Assurez-vous que le réseau Wi-Fi est activé et que le mode Avion est désactivé avant de démarrer le test. Sélectionnez un réseau dans la liste des réseaux disponibles. Saisissez les informations d'authentification du réseau si nécessaire. Le test utilise ensuite les informations de connexion pour se connecter au réseau sélectionné."},
                        {"LocationServicesDisabledInfoText", "Des services de localisation sont requis pour exécuter ce test. Activez les services de localisation et redémarrez l’application."},
                        {"LocationServicesOpenInfoLink", "Ouvrir les paramètres des services de localisation"},
                        {"ToolName", "Test de Module sans fil"}
                    }
                },
                {
                    "עברית", new Dictionary<string, string> {
                        {"Cancel", "ביטול"},
                        {"Connect", "התחבר"},
                        {"Description", "בדיקה זו מאמתת אם ניתן לזהות רשתות Wi-Fi"},
                        {"EnterCred", "הזן סיסמה"},
                        {"Instructions", "ודא שרשת ה-Wi-Fi מופעלת ושמצב טיסה כבוי לפני הפעלת הבדיקה. בחר רשת מתוך רשימת הרשתות הזמינות. הזן אישורי רשת, במידת הצורך. הבדיקה תשתמש לאחר מכן במידע החיבור כדי להתחבר לרשת שנבחרה."},
                        {"LocationServicesDisabledInfoText", "נדרשים שירותי מיקום על מנת להריץ בדיקה זו. הפעל את שירותי המיקום והפעל מחדש את האפליקציה."},
                        {"LocationServicesOpenInfoLink", "פתח את הגדרות שירות המיקום"},
                        {"ToolName", "בדיקת מודול אלחוט"}
                    }
                },
                {
                    "Hrvatski", new Dictionary<string, string> {
                        {"Cancel", "Odustani"},
                        {"Connect", "Poveži"},
                        {"Description", "Tim se testom provjerava mogućnost otkrivanja Wi-Fi mreža"},
                        {"EnterCred", "Unos lozinke"},
                        {"Instructions", "Prije testiranja omogućite Wi-Fi mrežu i isključite način rada u zrakoplovu. Odaberite mrežu s popisa dostupnih mreža. Po potrebi unesite mrežne vjerodajnice. Testiranje će koristiti podatke o vezi radi povezivanja s odabranom mrežom."},
                        {"LocationServicesDisabledInfoText", "Za pokretanje ovog testa potrebno je uključiti lokacijske usluge. Omogućite lokacijske usluge i ponovno pokrenite aplikaciju."},
                        {"LocationServicesOpenInfoLink", "Otvori postavke lokacijskih usluga"},
                        {"ToolName", "Provjera bežičnog modula"}
                    }
                },
                {
                    "Magyar", new Dictionary<string, string> {
                        {"Cancel", "Mégse"},
                        {"Connect", "Csatlakozás"},
                        {"Description", "Ez a teszt ellenőrzi, hogy észlelhetők-e Wi-Fi hálózatok."},
                        {"EnterCred", "Adja meg a jelszót"},
                        {"Instructions", "A teszt megkezdése előtt győződjön meg arról, hogy engedélyezve van a Wi-Fi hálózat és a számítógép nincs repülőgép üzemmódban. Válasszon ki egy hálózatot a rendelkezésre álló hálózatok listájából. Ha szükséges, adja meg a hálózati hitelesítő adatokat. A teszt ezután a csatlakozási adatokkal kapcsolódik a kiválasztott hálózathoz."},
                        {"LocationServicesDisabledInfoText", "E teszt futtatásához be kell kapcsolni a helymeghatározási szolgáltatásokat. Engedélyezze a helymeghatározási szolgáltatásokat, és indítsa újra az alkalmazást."},
                        {"LocationServicesOpenInfoLink", "Helymeghatározási szolgáltatások beállításainak megnyitása"},
                        {"ToolName", "Vezeték nélküli modul teszt"}
                    }
                },
                {
                    "Bahasa Indo", new Dictionary<string, string> {
                        {"Cancel", "Batal"},
                        {"Connect", "Hubungkan"},
                        {"Description", "Pengujian ini memastikan apakah jaringan Wi-Fi dapat terdeteksi"},
                        {"EnterCred", "Masukkan Kata Sandi"},
                        {"Instructions", "Pastikan bahwa jaringan Wi-Fi diaktifkan dan mode pesawat terbang dinonaktifkan sebelum memulai pengujian. Pilih jaringan dari daftar jaringan yang tersedia. Masukkan kredensial jaringan jika diperlukan. Pengujian kemudian akan menggunakan informasi koneksi untuk menghubungkan ke jaringan yang dipilih."},
                        {"LocationServicesDisabledInfoText", "Layanan lokasi perlu diaktifkan untuk melakukan pengujian ini. Aktifkan layanan Lokasi dan mulai ulang aplikasi."},
                        {"LocationServicesOpenInfoLink", "Buka pengaturan layanan lokasi"},
                        {"ToolName", "Pengujian Modul Nirkabel"}
                    }
                },
                {
                    "Italiano", new Dictionary<string, string> {
                        {"Cancel", "Annulla"},
                        {"Connect", "Connetti"},
                        {"Description", "Questo test verifica se è possibile rilevare le reti Wi-Fi"},
                        {"EnterCred", "Immettere la password"},
                        {"Instructions", "Prima di iniziare il test, assicurarsi che la rete Wi-Fi sia abilitata e che la modalità aereo sia disattivata. Selezionare una rete dall'elenco delle reti disponibili. Se necessario, immettere le credenziali di rete. Il test utilizza quindi le informazioni di connessione per connettersi alla rete selezionata."},
                        {"LocationServicesDisabledInfoText", "I servizi di posizione sono indispensabili per eseguire questo test. Abilitare i servizi di posizione e riavviare l'applicazione."},
                        {"LocationServicesOpenInfoLink", "Apri impostazioni servizi di posizione"},
                        {"ToolName", "Test del modulo wireless"}
                    }
                },
                {
                    "日本語", new Dictionary<string, string> {
                        {"Cancel", "キャンセル"},
                        {"Connect", "接続"},
                        {"Description", "このテストでは、Wi-Fiネットワークが検出されることを確認します"},
                        {"EnterCred", "パスワードを入力してください"},
                        {"Instructions", "このテストを開始する前に、Wi-Fiネットワークが有効で機内モードがオフになっていることを確認してください。  使用可能なネットワークの一覧からネットワークを選択します。  必要に応じてネットワークの認証情報を入力します。  選択したネットワークへの接続に、その接続情報が使用されます。"},
                        {"LocationServicesDisabledInfoText", "このテストを実行するには、位置情報サービスが必要です。位置情報サービスを有効にし、アプリケーションを再起動します。"},
                        {"LocationServicesOpenInfoLink", "位置情報サービス設定を開く"},
                        {"ToolName", "無線モジュール テスト"}
                    }
                },
                {
                    "한국어", new Dictionary<string, string> {
                        {"Cancel", "취소"},
                        {"Connect", "연결"},
                        {"Description", "이 테스트에서는 Wi-Fi 네트워크를 감지할 수 있는지 여부를 확인합니다."},
                        {"EnterCred", "암호 입력"},
                        {"Instructions", "테스트를 시작하기 전에 Wi-Fi 네트워크가 활성화되고 항공기 모드가 꺼져 있는지 확인하십시오. 사용 가능한 네트워크 목록에서 네트워크를 선택하십시오. 필요한 경우 네트워크 자격 증명을 입력하십시오. 그런 다음 테스트에서 연결 정보를 사용하여 선택한 네트워크에 연결하십시오."},
                        {"LocationServicesDisabledInfoText", "이 테스트를 실행하려면 위치 서비스가 필요합니다. 위치 서비스를 활성화하고 애플리케이션을 다시 시작하세요."},
                        {"LocationServicesOpenInfoLink", "위치 서비스 설정 열기"},
                        {"ToolName", "무선 모듈 테스트"}
                    }
                },
                {
                    "Lietuvių kalba", new Dictionary<string, string> {
                        {"Cancel", "Atšaukti"},
                        {"Connect", "Jungtis"},
                        {"Description", "Šios patikros metu tikrinama, ar galima aptikti „Wi-Fi“ tinklus"},
                        {"EnterCred", "Įveskite slaptažodį"},
                        {"Instructions", "Prieš patikrą įsitikinkite, kad „Wi-Fi“ tinklas yra įjungtas, o lėktuvo režimas – išjungtas. Iš galimų tinklų sąrašo pasirinkite tinklą. Jei reikia, įveskite tinklo kredencialus. Tada patikros metu naudojant ryšio informaciją bus prisijungta prie pasirinkto tinklo."},
                        {"LocationServicesDisabledInfoText", "Norint atlikti šį bandymą, vietovės paslaugos yra būtinos. Įgalinkite vietovės paslaugas ir paleiskite programą iš naujo."},
                        {"LocationServicesOpenInfoLink", "Atidaryti vietovės paslaugų nustatymus"},
                        {"ToolName", "Belaidžio modulio patikrinimas"}
                    }
                },
                {
                    "Latviešu valoda", new Dictionary<string, string> {
                        {"Cancel", "Atcelt"},
                        {"Connect", "Veidot savienojumu"},
                        {"Description", "Šā testa laikā tiek pārbaudīts, vai iespējams uztvert Wi-Fi tīklus."},
                        {"EnterCred", "Ievadiet paroli"},
                        {"Instructions", "Pirms sākat pārbaudi, pārliecinieties, vai Wi-Fi tīkls ir ieslēgts un lidmašīnas režīms ir izslēgts. Atlasiet tīklu no pieejamo tīklu saraksta. Ievadiet tīkla akreditācijas datus, ja tādi nepieciešami. Pārbaudē tiek izmantota informācija par savienojumiem, lai pieslēgtos izvēlētajam tīklam."},
                        {"LocationServicesDisabledInfoText", "Lai palaistu šo testu, ir nepieciešami atrašanās vietas noteikšanas pakalpojumi. Iespējojiet atrašanās vietas pakalpojumus un restartējiet lietojumprogrammu."},
                        {"LocationServicesOpenInfoLink", "Atveriet atrašanās vietas pakalpojumu iestatījumus"},
                        {"ToolName", "Bezvadu moduļa tests"}
                    }
                },
                {
                    "Nederlands", new Dictionary<string, string> {
                        {"Cancel", "Annuleren"},
                        {"Connect", "Verbinden"},
                        {"Description", "Met deze test wordt gecontroleerd of Wi-Fi-netwerken kunnen worden gedetecteerd"},
                        {"EnterCred", "Wachtwoord invoeren"},
                        {"Instructions", "Zorg dat het Wi-Fi-netwerk is ingeschakeld en dat de vliegtuigmodus is uitgeschakeld voor u de test start. Selecteer een netwerk uit de lijst met beschikbare netwerken. Voer zo nodig netwerkgegevens in. De test gebruikt vervolgens de netwerkgegevens om verbinding te maken met het geselecteerde netwerk."},
                        {"LocationServicesDisabledInfoText", "Locatieservices zijn vereist voor het uitvoeren van deze test. Schakel Locatieservices in en start de applicatie opnieuw."},
                        {"LocationServicesOpenInfoLink", "Locatieservice-instellingen openen"},
                        {"ToolName", "Test van module voor draadloze communicatie"}
                    }
                },
                {
                    "Norsk", new Dictionary<string, string> {
                        {"Cancel", "Avbryt"},
                        {"Connect", "Koble til"},
                        {"Description", "Denne testen sjekker at trådløse nettverk kan registreres."},
                        {"EnterCred", "Skriv inn passord"},
                        {"Instructions", "Sjekk at Wi-Fi-nettverket er aktivert og at flymodus er slått av, før du starter testen. Velg et nettverk fra listen over tilgjengelige nettverk. Angi påloggingsinformasjon om nødvendig. Testen vil bruke informasjonen til å logge på det valgte nettverket."},
                        {"LocationServicesDisabledInfoText", "Posisjonstjenester kreves for å kunne kjøre denne testen. Aktiver posisjonstjenester og start programmet på nytt."},
                        {"LocationServicesOpenInfoLink", "Åpne innstillinger for posisjonstjenesten"},
                        {"ToolName", "Test av trådløs modul"}
                    }
                },
                {
                    "Polski", new Dictionary<string, string> {
                        {"Cancel", "Anuluj"},
                        {"Connect", "Połącz"},
                        {"Description", "Ten test weryfikuje, czy można wykryć sieci Wi-Fi."},
                        {"EnterCred", "Wprowadź hasło"},
                        {"Instructions", "Przed rozpoczęciem testu upewnij się, że sieć Wi-Fi jest włączona, a tryb samolotowy jest wyłączony. Wybierz sieć z listy dostępnych sieci. W razie potrzeby wprowadź poświadczenia sieciowe. W teście zostaną następnie użyte informacje o sposobie połączenia w celu nawiązania połączenia z wybraną siecią."},
                        {"LocationServicesDisabledInfoText", "Do przeprowadzenia tego testu wymagane są usługi lokalizacji. Włącz usługi lokalizacji i uruchom ponownie aplikację."},
                        {"LocationServicesOpenInfoLink", "Otwórz ustawienia usługi lokalizacji"},
                        {"ToolName", "Test modułu bezprzewodowego"}
                    }
                },
                {
                    "Português (Brasil)", new Dictionary<string, string> {
                        {"Cancel", "Cancelar"},
                        {"Connect", "Conectar"},
                        {"Description", "Esse teste verifica se é possível detectar redes Wi-Fi"},
                        {"EnterCred", "Insira a senha"},
                        {"Instructions", "Verifique se a rede Wi-Fi está habilitada e se o modo avião foi desativado antes de iniciar o teste. Selecione uma rede da lista de redes disponíveis. Insira as credenciais da rede, se necessário. O teste utilizará as informações de conexão para se conectar à rede selecionada."},
                        {"LocationServicesDisabledInfoText", "Os serviços de localização são obrigatórios para se executar esse teste. Ative os serviços de localização e reinicie o aplicativo."},
                        {"LocationServicesOpenInfoLink", "Abrir configurações do serviço de localização"},
                        {"ToolName", "Teste do módulo sem fio"}
                    }
                },
                {
                    "Português (Portugal)", new Dictionary<string, string> {
                        {"Cancel", "Cancelar"},
                        {"Connect", "Ligar"},
                        {"Description", "Este teste verifica se as redes Wi-Fi podem ser detetadas"},
                        {"EnterCred", "Introduzir palavra-passe"},
                        {"Instructions", "Certifique-se de que a rede Wi-Fi está ativada e que o modo de avião está desligado antes de iniciar o teste. Selecione uma rede da lista de redes disponíveis. Introduza quaisquer credenciais de rede, se necessário. O teste utilizará as informações sobre ligações para ligar à rede selecionada."},
                        {"LocationServicesDisabledInfoText", "Os serviços de localização são necessários para executar este teste. Ative os serviços de localização e reinicie a aplicação."},
                        {"LocationServicesOpenInfoLink", "Abrir definições do serviço de localização"},
                        {"ToolName", "Teste de Módulo Sem Fios"}
                    }
                },
                {
                    "Română", new Dictionary<string, string> {
                        {"Cancel", "Anulare"},
                        {"Connect", "Conectare"},
                        {"Description", "Acest test verifică dacă reţelele Wi-Fi pot fi detectate"},
                        {"EnterCred", "Introduceţi parola"},
                        {"Instructions", "Înainte de a porni testul, asiguraţi-vă că reţeaua Wi-Fi este activată şi că modul „avion” este oprit. Selectaţi o reţea din lista de reţele disponibile. Introduceţi acreditările necesare pentru reţea, dacă este cazul. Apoi, testul va utiliza informaţiile despre conexiune, în vederea conectării la reţeaua selectată."},
                        {"LocationServicesDisabledInfoText", "Serviciile de localizare sunt necesare pentru a rula acest test. Activaţi serviciile de localizare şi reporniţi aplicaţia."},
                        {"LocationServicesOpenInfoLink", "Deschideţi setările pentru serviciul de localizare"},
                        {"ToolName", "Testarea modulului wireless"}
                    }
                },
                {
                    "Русский", new Dictionary<string, string> {
                        {"Cancel", "Отмена"},
                        {"Connect", "Подключить"},
                        {"Description", "Тест позволяет определить возможность обнаружения сетей Wi-Fi"},
                        {"EnterCred", "Введите пароль"},
                        {"Instructions", "Прежде чем приступить к тестированию, убедитесь, что модуль Wi-Fi включен, а режим «В самолете» отключен. Выберите сеть из списка доступных. Если это необходимо, введите сетевые учетные данные. Информация о подключении будет использована, чтобы в рамках теста установить подключение к выбранной сети."},
                        {"LocationServicesDisabledInfoText", "Для запуска этого теста необходимы службы локации. Включите службы локации и перезапустите приложение."},
                        {"LocationServicesOpenInfoLink", "Открыть настройки службы локации"},
                        {"ToolName", "Проверка модуля беспроводной связи"}
                    }
                },
                {
                    "Slovenčina", new Dictionary<string, string> {
                        {"Cancel", "Zrušiť"},
                        {"Connect", "Pripojiť"},
                        {"Description", "Tento test overuje, či možno zistiť siete Wi-Fi."},
                        {"EnterCred", "Zadajte heslo"},
                        {"Instructions", "Pred spustením testu sa uistite, že je sieť Wi-Fi povolená a že je vypnutý režim Lietadlo. Zo zoznamu dostupných sietí vyberte požadovanú sieť. V prípade potreby zadajte sieťové poverenia. Test potom použije informácie o pripojení na pripojenie k vybratej sieti."},
                        {"LocationServicesDisabledInfoText", "Na spustenie tohto testu sa vyžadujú služby určovania polohy. Povoľte služby určovania polohy a reštartujte aplikáciu."},
                        {"LocationServicesOpenInfoLink", "Otvoriť nastavenia služieb určovania polohy"},
                        {"ToolName", "Test bezdrôtového pripojenia"}
                    }
                },
                {
                    "Slovenščina", new Dictionary<string, string> {
                        {"Cancel", "Prekliči"},
                        {"Connect", "Poveži"},
                        {"Description", "Ta preizkus preveri, ali je mogoče zaznati omrežja Wi-Fi."},
                        {"EnterCred", "Vnesite geslo"},
                        {"Instructions", "Preden začnete preizkus, se prepričajte, da je omrežje Wi-Fi omogočeno in da je letalski način izklopljen. Izberite omrežje na seznamu razpoložljivih omrežij. Po potrebi vnesite poverilnice omrežja. Preizkus bo s pomočjo informacij o povezavi vzpostavil povezavo z izbranim omrežjem."},
                        {"LocationServicesDisabledInfoText", "Za izvedbo tega testa so zahtevane storitve lokacije. Omogočite Storitve lokacije in ponovno zaženite aplikacijo."},
                        {"LocationServicesOpenInfoLink", "Odpri nastavitve storitev lokacije"},
                        {"ToolName", "Preizkus brezžičnega modula"}
                    }
                },
                {
                    "Srpski", new Dictionary<string, string> {
                        {"Cancel", "Otkaži"},
                        {"Connect", "Poveži se"},
                        {"Description", "Ovaj test potvrđuje da li je moguće otkriti Wi-Fi mreže"},
                        {"EnterCred", "Unesite lozinku"},
                        {"Instructions", "Uverite se da je Wi-Fi mreža omogućena i da je avionski režim isključen pre pokretanja testa. Izaberite mrežu sa liste dostupnih mreža. Ako je potrebno, unesite akreditive za mrežu. Test će onda koristiti informacije o vezi za povezivanje sa izabranom mrežom."},
                        {"LocationServicesDisabledInfoText", "Lokacijske usluge su obavezne da bi se pokrenuo ovaj test. Omogućite Lokacijske usluge i restartujte aplikaciju."},
                        {"LocationServicesOpenInfoLink", "Otvorite podešavanja lokacijskih usluga"},
                        {"ToolName", "Testiranje bežičnog modula"}
                    }
                },
                {
                    "Svenska", new Dictionary<string, string> {
                        {"Cancel", "Avbryt"},
                        {"Connect", "Anslut"},
                        {"Description", "I det här testet verifieras om Wi-Fi-nätverk kan identifieras."},
                        {"EnterCred", "Ange lösenord"},
                        {"Instructions", "Kontrollera att Wi-Fi-nätverket är aktiverat och att flygplansläge är inaktiverat innan du startar testet. Välj ett nätverk i listan över tillgängliga nätverk. Ange autentiseringsuppgifterna för nätverket om det behövs. Testet använder sedan anslutningsinformationen för att ansluta till det valda nätverket."},
                        {"LocationServicesDisabledInfoText", "Platstjänster krävs för att köra det här testet. Aktivera platstjänsterna och starta om programmet."},
                        {"LocationServicesOpenInfoLink", "Öppna inställningarna för platstjänster"},
                        {"ToolName", "Test av trådlös modul"}
                    }
                },
                {
                    "ภาษาไทย", new Dictionary<string, string> {
                        {"Cancel", "ยกเลิก"},
                        {"Connect", "เชื่อมต่อ"},
                        {"Description", "การทดสอบนี้จะยืนยันว่าระบบตรวจพบเครือข่าย Wi-Fi หรือไม่"},
                        {"EnterCred", "ป้อนรหัสผ่าน"},
                        {"Instructions", "ตรวจสอบให้แน่ใจว่าได้เปิดใช้งานเครือข่าย Wi-Fi และปิดโหมดเครื่องบินก่อนที่จะเริ่มต้นการทดสอบ เลือกเครือข่ายจากรายชื่อเครือข่ายที่พร้อมใช้งาน ป้อนข้อมูลประจำตัวของเครือข่ายหากจำเป็น จากนั้นการทดสอบจะใช้ข้อมูลการเชื่อมต่อเพื่อเชื่อมต่อกับเครือข่ายที่เลือก"},
                        {"LocationServicesDisabledInfoText", "ต้องการบริการตำแหน่งที่ตั้งเพื่อเรียกใช้การทดสอบนี้ เปิดใช้งานบริการตำแหน่งที่ตั้งแล้วรีสตาร์ทแอปพลิเคชัน"},
                        {"LocationServicesOpenInfoLink", "เปิดการตั้งค่าบริการตำแหน่งที่ตั้ง"},
                        {"ToolName", "การทดสอบมอดูลไร้สาย"}
                    }
                },
                {
                    "Türkçe", new Dictionary<string, string> {
                        {"Cancel", "İptal"},
                        {"Connect", "Bağlan"},
                        {"Description", "Bu testle Wi-Fi ağlarının algılanıp algılanamayacağı doğrulanır"},
                        {"EnterCred", "Parolayı Gir"},
                        {"Instructions", "Testi başlatmadan önce Wi-Fi ağının etkin olduğundan ve uçak modunun kapalı olduğundan emin olun. Kullanılabilir ağlar listesinden bir ağ seçin. Gerekirse ağ kimlik bilgilerini girin. Test bağlantı bilgilerini kullanarak seçilen ağa bağlanacaktır."},
                        {"LocationServicesDisabledInfoText", "Bu testi çalıştırmak için konum hizmetleri gerekmektedir. Konum hizmetlerini etkinleştirin ve uygulamayı yeniden başlatın."},
                        {"LocationServicesOpenInfoLink", "Konum hizmeti ayarlarını açın"},
                        {"ToolName", "Kablosuz Modülü Testi"}
                    }
                },
                {
                    "Українська", new Dictionary<string, string> {
                        {"Cancel", "Скасувати"},
                        {"Connect", "Підключити"},
                        {"Description", "Тест дає можливість визначити можливість виявлення мереж Wi-Fi"},
                        {"EnterCred", "Уведіть пароль"},
                        {"Instructions", "Перш ніж перейти до тестування, переконайтеся, що модуль Wi-Fi увімкнено, а режим «У літаку» вимкнено. Виберіть мережу зі списку доступних. За необхідності введіть мережеві облікові дані. Інформацію про підключення буде використано, щоб під час тесту встановити підключення до обраної мережі."},
                        {"LocationServicesDisabledInfoText", "Для виконання цього тесту потрібні служби локації. Увімкніть служби локації та перезапустіть програму."},
                        {"LocationServicesOpenInfoLink", "Відкрийте налаштування служби локації"},
                        {"ToolName", "Перевірка модулю безпроводового зв’язку"}
                    }
                },
                {
                    "繁體中文", new Dictionary<string, string> {
                        {"Cancel", "取消"},
                        {"Connect", "連線"},
                        {"Description", "此測試會驗證是否可以偵測到 Wi-Fi 網路"},
                        {"EnterCred", "輸入密碼"},
                        {"Instructions", "在開始測試之前，請確保 Wi-Fi 網路已啟用且飛航模式已關閉。 從可用網路清單中選取網路。 視需要輸入任何網路認證。 測試將使用連線資訊來連線至所選網路。"},
                        {"LocationServicesDisabledInfoText", "若要執行此測試，需要使用位置服務。啟用位置服務並重新啟動應用程式。"},
                        {"LocationServicesOpenInfoLink", "開啟位置資訊服務設定"},
                        {"ToolName", "無線模組測試"}
                    }
                },
                {
                    "简体中文", new Dictionary<string, string> {
                        {"Cancel", "取消"},
                        {"Connect", "连接"},
                        {"Description", "此测试验证能否检测到 Wi-Fi 网络。"},
                        {"EnterCred", "输入密码"},
                        {"Instructions", "请确保在启动此测试之前启用 Wi-Fi 网络并关闭飞行模式。 从可用网络的列表中选择一个网络。 需要时输入任何网络凭据。 此测试随后将使用连接信息连接到所选网络。"},
                        {"LocationServicesDisabledInfoText", "要运行此测试，需使用定位服务。启用定位服务，并重新启动应用程序。"},
                        {"LocationServicesOpenInfoLink", "打开定位服务设置"},
                        {"ToolName", "无线模块测试"}
                    }
                }
            };
            /// <summary>
            /// Source of the current language; only its Language property is read in this class.
            /// </summary>
            private ILocalizeContext Localize { get; set; }
            /// <summary>
            /// Strings follow whatever language the caller's context reports at the moment each
            /// property is read.
            /// </summary>
            public LocalizedContent(ILocalizeContext localize)
            {
                Localize = localize;
            }

            /// <summary>
            /// Builds an English-only instance through InvariantContext; WirelessTest.Invariant
            /// uses it for language-independent text.
            /// </summary>
            public LocalizedContent()
            {
                // InvariantContext always reports English, so this instance never changes
                // language.
                Localize = new InvariantContext();
            }

            /// <summary>
            /// content's indexer throws KeyNotFoundException when Localize.Language is not one of
            /// the display-name keys; the same holds for every property below.
            /// </summary>
            public string Cancel => content[Localize.Language]["Cancel"];

            /// <summary>
            /// Same lookup as Cancel, with the inner key Connect.
            /// </summary>
            public string Connect => content[Localize.Language]["Connect"];

            /// <summary>
            /// Same lookup pattern, inner key Description.
            /// </summary>
            public string Description => content[Localize.Language]["Description"];

            public string EnterCred => content[Localize.Language]["EnterCred"];

            /// <summary>
            /// Same lookup pattern, inner key Instructions; several translations contain
            /// non-breaking or directional marks written as escapes.
            /// </summary>
            public string Instructions => content[Localize.Language]["Instructions"];

            /// <summary>
            /// Same lookup pattern, inner key LocationServicesDisabledInfoText.
            /// </summary>
            public string LocationServicesDisabledInfoText => content[Localize.Language]["LocationServicesDisabledInfoText"];

            public string LocationServicesOpenInfoLink => content[Localize.Language]["LocationServicesOpenInfoLink"];

            /// <summary>
            /// GetLocalizedString and GetInvariantString find these public properties by name
            /// through reflection, so renaming one changes the key that callers must pass.
            /// </summary>
            public string ToolName => content[Localize.Language]["ToolName"];

            /// <summary>
            /// Fixed context that always reports English and left-to-right layout.
            /// </summary>
            private class InvariantContext : ToolFrameworkPackage.ILocalizeContext
            {
                /// <summary>
                /// Left-to-right, matching the English text this context selects.
                /// </summary>
                public bool IsRTL => false;

                /// <summary>
                /// The getter always yields English, which is the key of the English table in
                /// content, whatever was assigned.
                /// </summary>
                public string Language { get => "English"; set => Language = value; }

                /// <summary>
                /// The empty accessors keep no subscribers, so this context never raises
                /// LanguageChanged.
                /// </summary>
                event System.ComponentModel.PropertyChangedEventHandler ToolFrameworkPackage.ILocalizeContext.LanguageChanged
                {
                    add { }
                    remove { }
                }
            }
        }

        /// <summary>
        /// Lazily created English string set, reused by every GetInvariantString call on this
        /// instance.
        /// </summary>
        private LocalizedContent invariant;
        public LocalizedContent Invariant
        {
            get
            {
                if(invariant == null)
                {
                    // Uses the parameterless constructor, so the result is English whatever
                    // Localize reports.
                    invariant = new LocalizedContent();
                }

                return invariant;
            }
        }

        /// <summary>
        /// Lazily created string set bound to the Localize context as it is at first access.
        /// </summary>
        private LocalizedContent localized;
        public LocalizedContent Localized
        {
            get
            {
                if (localized == null)
                {
                    // Localize is read only once here; a different context object put into
                    // Localize later is not seen by this cached instance, though language changes
                    // inside the same object are.
                    localized = new LocalizedContent(Localize);
                }

                return localized;
            }
        }

        /// <summary>
        /// Matches key against the public property names of LocalizedContent ignoring case, so
        /// toolname and TOOLNAME both resolve to ToolName. Returns key unchanged when no property
        /// matches or the value is null. A null key throws NullReferenceException, and an exception
        /// from a getter surfaces from GetValue wrapped in TargetInvocationException.
        /// </summary>
        public override string GetLocalizedString(string key)
        {
            // GetProperties returns public properties only, so the private Localize property is
            // never matched.
            var props = Localized.GetType().GetProperties();
            // The eight property names differ even ignoring case, so at most one can match; the
            // loop returns at the first match.
            foreach (var property in props)
                if (property.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
                    return property?.GetValue(Localized)?.ToString() ?? key;
            // Fallback: the key itself serves as display text.
            return key;
        }

        /// <summary>
        /// Same lookup as GetLocalizedString, but against the English-only Invariant set, giving
        /// language-independent text for the same keys.
        /// </summary>
        public override string GetInvariantString(string key)
        {
            var props = Invariant.GetType().GetProperties();
            foreach (var property in props)
                if (property.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
                    return property?.GetValue(Invariant)?.ToString() ?? key;
            return key;
        }

        /// <summary>
        /// Cache for the parameterless GetDefaultLanguage; a null or empty value means it has not
        /// been computed yet.
        /// </summary>
        private static string defaultLanguage;
        /// <summary>
        /// Chooses a display name from SupportedLanguages in three stages: a prefix match of
        /// englishName against keys of three or more characters, then the full culture name, then
        /// the two-letter code, with English as the fallback. For example, culture de-AT with code
        /// de misses the first two stages and yields Deutsch; pt-BR is found at stage two and
        /// yields Português (Brasil); a culture absent from the table, with an unlisted code,
        /// yields English.
        /// </summary>
        private static string GetDefaultLanguage(string twoLetterCulture, string englishName, string culture)
        {
            // Fallback value, kept unless one of the two culture lookups below succeeds.
            KeyValuePair<string, string> defaultLanguage = new KeyValuePair<string, string>("en", SupportedLanguages["en"].Value);

            // Two-letter keys are skipped in this loop; they are tried only at the last stage,
            // against the two-letter code.
            foreach (KeyValuePair<string, KeyValuePair<string, string>> key in SupportedLanguages)
            {
                // englishName arrives lowercased with spaces removed, and StartsWith compares
                // case-sensitively, so only a lowercase key can match. An English name such as
                // Chinese (Simplified, China) becomes chinese(simplified,china), matches
                // chinese(simplified and returns 简体中文.
                if (key.Key.Length >= 3 && englishName.StartsWith(key.Key))
                {
                    // Returns the display name at once, skipping the culture lookups below.
                    return key.Value.Value;
                }
            }

            // The exact culture name takes precedence over the two-letter code, so zh-TW resolves
            // to 繁體中文; zh alone is not a key and would fall back to English.
            if (SupportedLanguages.ContainsKey(culture))
            {
                // Stage two: exact culture name, such as pt-PT or zh-SG.
                defaultLanguage = SupportedLanguages[culture];
            }
            else if (SupportedLanguages.ContainsKey(twoLetterCulture))
            {
                // Stage three: bare language code, so fr-CA, which is not a key, falls through to
                // fr and yields Français.
                defaultLanguage = SupportedLanguages[twoLetterCulture];
            }

            // Returns the display name, the form LocalizedContent uses as its key.
            return defaultLanguage.Value;
        }

        /// <summary>
        /// Computes the default display language from the current culture once and caches it in the
        /// static field; culture changes after the first call are not picked up.
        /// </summary>
        private static string GetDefaultLanguage()
        {
            // An empty cached value is treated like null and recomputed.
            if (string.IsNullOrEmpty(defaultLanguage))
            {
                var twoLetterCulture = System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
                // Lowercased with spaces removed, the form the prefix stage of the three-argument
                // overload compares against.
                var englishName = System.Globalization.CultureInfo.CurrentCulture.EnglishName.ToLowerInvariant().Replace(" ", "");
                var culture = System.Globalization.CultureInfo.CurrentCulture.Name;

                // Stores the result so the culture is read only on the first call.
                defaultLanguage = GetDefaultLanguage(twoLetterCulture, englishName, culture);
            }
            return defaultLanguage;
        }

        /// <summary>
        /// Reverse lookup from a context's display language to a culture code, taking the code of
        /// the first matching entry and defaulting to en. Entries that share a display name also
        /// share a code (Norsk always gives no, 繁體中文 gives zh-TW), so the enumeration order does
        /// not change the result.
        /// </summary>
        private static string GetSupportedLanguageCultureName(ILocalizeContext language)
        {
            // Kept when no entry carries the context's language, for example when it reports a
            // name absent from SupportedLanguages.
            var cultureCode = "en";
            foreach(var value in SupportedLanguages.Values)
            {
                // Display names are compared exactly, so the context must report the same spelling
                // as SupportedLanguages.
                if(value.Value == language.Language)
                {
                    cultureCode = value.Key;
                    break;
                }
            }
            return cultureCode;
        }

        /// <summary>
        /// Passes the interface and network device dictionaries to the base class and sets up no
        /// state of its own.
        /// </summary>
        public WirelessTest(
            ToolFrameworkPackage.IInstanceDictionary<WlanInterface> interfaces,
            ToolFrameworkPackage.IInstanceDictionary<NetworkDevice> networkDevices)
            : base(interfaces, networkDevices) { }

        /// <summary>
        /// Fixed identifier returned for every instance of this tool.
        /// </summary>
        public override Guid Id => Guid.Parse("D67DF325-4835-4766-B35E-F65D92D8474E");

        /// <summary>
        /// Log text built up during a run by ExExecute, ConnectToWiFiNetwork and both WLAN
        /// notification handlers; ExExecute writes it out after base.ExExecute returns.
        /// </summary>
        string logMsg = "";

        /// <summary>
        /// Set true only by Pass, reset in ExExecute, and read by ResultMetaData.
        /// </summary>
        bool IsTestPassed = false;
        /// <summary>
        /// Set together with IsTestPassed by Pass and cleared at the start of ExExecute and of each
        /// connection attempt, so the CancelTool that Pass issues can be reported with this flag.
        /// </summary>
        bool forcecanceltopass = false;
        /// <summary>
        /// Set by the connection-complete notification; the wait loop in ConnectToWiFiNetwork
        /// cannot end until it is true. Only ExExecute resets it.
        /// </summary>
        bool IsNotificationComplete = false;
        /// <summary>
        /// Set by the connection-attempt-fail notification; it decides between CancelTool and
        /// AbortTool when an attempt does not end in Connected.
        /// </summary>
        bool IsConnectionAttemptFail = false;
        /// <summary>
        /// Built anew from the current flag values on each read, so it reflects whatever state the
        /// run ended in.
        /// </summary>
        protected override ToolFrameworkPackage.IResultMetaData ResultMetaData =>
            new WirelessResultMetaData(IsTestPassed, IsCancelled, WirelessResultMetaData.ToolName.Wireless, forcecanceltopass);
        /// <summary>
        /// Starts empty and is set to the instance argument in ExExecute.
        /// </summary>
        protected override String SelectedInterface { get; set; } = "";

        /// <summary>
        /// Starts true and stays true unless a GUI event arrives; GuiEventReceived clears it, and
        /// the password-length and attempt-failure paths set it back.
        /// </summary>
        bool IsCancelled = true;
    

        /// <summary>
        /// Every exception is caught here, logged and turned into a tool cancel.
        /// </summary>
        public override async Task GuiEventReceived(string data)
        {
            try
            {
                // Cleared first, so a run that reaches the connection step counts as not cancelled
                // unless a later path sets it again.
                IsCancelled = false;
                // A deserialization error, a null result or a null field raises an exception here
                // or in the call below, which the catch handles.
                WiFiConnectionRequestArgs wlanargs = Newtonsoft.Json.JsonConvert.DeserializeObject<WiFiConnectionRequestArgs>(data);
                // ConnectToWiFiNetwork reports progress and ends the tool itself; this method only
                // supplies the parsed request.
                await ConnectToWiFiNetwork(wlanargs.SSID, wlanargs.PassCode);
                // Drops the password reference from the request object once the attempt has
                // finished.
                wlanargs.PassCode = "";
            }
            catch (Exception ex)
            {
                // Only the exception message is logged here; logMsg is not.
                Log(ex.Message);
                // Any failure, in parsing or in the connection, ends the tool as cancelled;
                // IsCancelled keeps whatever value it had when the exception was thrown.
                this.FrameworkContext.CancelTool();
            }
        }


        /// <summary>
        /// Connects to ssid with code and reports progress through FireTestDataReceived. An
        /// interface that is already connected passes at once without using ssid. Otherwise the
        /// method looks the network up, rejects a password whose length does not suit the network's
        /// auth algorithm, connects with a temporary profile and waits for the state and
        /// notifications to settle. It then passes on Connected, cancels on a reported attempt
        /// failure, and aborts otherwise.
        /// </summary>
        public override async Task ConnectToWiFiNetwork(string ssid, string code)
        {
            // Cleared so that a Pass from an earlier attempt does not carry over into this one.
            forcecanceltopass = false;
            WlanInterface wlan;

            #region is already connected?
            // wlan is filled here even when it is not connected, and it is the interface used for
            // the rest of the method.
            bool IsConnected = IsWifiAlreadyConnected(out wlan);
            if (IsConnected)
            {
                string Ssid = wlan.CurrentConnection.wlanAssociationAttributes.dot11Ssid.ToString();
                // Signal quality is narrowed to a byte for the SSID report.
                byte WifiSignalStrength = (byte)wlan.CurrentConnection.wlanAssociationAttributes.wlanSignalQuality;
                this.logMsg += " Already Connected to SSID: " + Ssid;
                // The report carries the SSID of the current connection, not the one requested.
                this.FrameworkContext.FireTestDataReceived(new SSID { IsConnected = true, Ssid = Ssid, WifiSignalStrength = WifiSignalStrength });
                // Waits two seconds after the report before Pass ends the tool.
                await Task.Delay(2000);
                Pass();
                // The requested ssid and code are not used on this path.
                return;
            }
            #endregion


            // Takes the first available-network entry returned for the requested ssid; its auth
            // algorithm, signal quality and security flag drive the steps below.
            var testssid = this.GetAvailableNetworks(ssid).FirstOrDefault();

            // One report object serves the connecting, connected and failed reports, with its
            // flags changed before each one is sent.
            SSID ssidalert = new SSID { Ssid = ssid, WifiSignalStrength = (byte)testssid.wlanSignalQuality, SecurityEnabled = testssid.securityEnabled };

            // Appends, starting with a comma, to the text begun in ExExecute.
            this.logMsg = logMsg + ", Authentication method: " + GetDot11AuthAlgorithmString(testssid.dot11DefaultAuthAlgorithm) + ", SSID: " + ssid;

            #region Return fail if password does not meet the length requirement
            // The length rule depends on the network's default auth algorithm and is applied by
            // IsPasswordLengthValid.
            bool PassCodevalid = IsPasswordLengthValid(testssid.dot11DefaultAuthAlgorithm, code);
            if (!PassCodevalid)
            {
                // Drops the password before the tool is cancelled.
                code = "";
                this.logMsg += "Error: Does not meet the password length requirement";
                // Marks the run cancelled for ResultMetaData before ending the tool.
                IsCancelled = true;
                // Ends the tool before any handler is attached or any connection is started.
                this.FrameworkContext.CancelTool();
                return;
            }
            #endregion

            // Log the event, Wlan notification was added as an event handler
            wlan.WlanConnectionNotification += new WlanInterface.WlanConnectionNotificationEventHandler(Wlan_WlanConnectionNotification);
            // Both handlers append to logMsg; the connection handler also sets the flags that the
            // wait loop and the failure branch read. They are attached before Connect so that
            // notifications from this attempt are received.
            wlan.WlanReasonNotification += new WlanInterface.WlanReasonNotificationEventHandler(Wlan_WlanReasonNotification);


            #region prepare to connect
            // Create the network profile (XML)
            var myWlanProfileString = GetProfileXmlString(ssid, code);

            //Remove password string
            code = "";

            #endregion

            // Uses the profile XML built from ssid and code as a temporary profile for an
            // infrastructure network; the outcome is tracked by the state polling and
            // notifications below.
            wlan.Connect(WlanConnectionMode.TemporaryProfile, Dot11BssType.Infrastructure, myWlanProfileString);

            // Drops the reference to the profile text built from the password.
            myWlanProfileString = "";

            //wait Until the connection initiates
            await Task.Delay(1000);

            #region wait to connect
            // After the one-second pause, a state of Authenticating is reported as connecting; an
            // attempt that has already moved past that state skips this report.
            if (wlan.InterfaceState.Equals(WlanInterfaceState.Authenticating))
            {
                ssidalert.IsConnecting = true;
                ssidalert.IsConnected = false;
                // IsConnecting true with IsConnected false marks the report as in progress.
                this.FrameworkContext.FireTestDataReceived(ssidalert);
            }
            //Wait Until the connection to SSID completes
            while (wlan.InterfaceState.Equals(WlanInterfaceState.Authenticating) || !IsNotificationComplete)
            {
                // Polls every 100 ms. The loop ends only when the interface has left
                // Authenticating and a connection-complete notification has set
                // IsNotificationComplete; an attempt-fail notification alone does not end it, and
                // no time limit applies.
                await Task.Delay(100);
            }

            #region connected or connect fails
            // Connected is the only passing state; every other final state takes the failure
            // branch.
            if (wlan.InterfaceState.Equals(WlanInterfaceState.Connected))
            {
                // The same report object is switched to connected.
                ssidalert.IsConnected = true;
                ssidalert.IsConnecting = false;
                // Clean up and disconnect the Wi-Fi connection
                wlan.Disconnect();
                // Disconnect has already run, so the interface is not left joined to the tested
                // network; the report still states that the connection succeeded.
                this.FrameworkContext.FireTestDataReceived(ssidalert);
                await Task.Delay(2000);
                // Pass sets the pass flags and cancels the tool.
                Pass();
                return;
            }
            else
            {
                // Set false explicitly; only Pass sets it true.
                IsTestPassed = false;
                ssidalert.IsConnected = false;
                ssidalert.IsConnecting = false;
                // The failure report is sent before the tool is ended either way.
                this.FrameworkContext.FireTestDataReceived(ssidalert);
                await Task.Delay(2000);
                // A reported attempt failure ends the tool as cancelled; any other outcome that
                // does not end in Connected aborts it.
                if (IsConnectionAttemptFail)
                {
                    IsCancelled = true;
                    this.FrameworkContext.CancelTool();
                }
                else
                {
                    this.FrameworkContext.AbortTool();
                }
            }
            #endregion

            #endregion


        }

        /// <summary>
        /// Entry point for a run. Without location capability it resets state, reports
        /// IsLocationCapabilityEnabled false and records the reason in logMsg. Otherwise it resets
        /// state, records the instance as the selected interface, sends the visible networks
        /// strongest first and passes at once if the interface is already connected. Every path
        /// except the no-networks return then runs base.ExExecute and logs logMsg afterwards.
        /// </summary>
        public override async Task<ToolFrameworkPackage.ITestResult> ExExecute(TimeSpan duration, ToolFrameworkPackage.IFrameworkContext framework, string instance = null, string commandLineArgs = null)
        {
            //Check Location Capabilities
            if (await IsLocationCapabilityEnabled() == false)
            {
                // Resets every run flag so a reused instance starts clean.
                logMsg = "";
                IsTestPassed = false;
                forcecanceltopass = false;
                IsConnectionAttemptFail = false;
                IsNotificationComplete = false;
                IsCancelled = true;
                // Replaces the cleared log with the reason for stopping.
                logMsg = "Location Capabilities are disabled";
                // Only this report is sent; no network list is built, and base.ExExecute still
                // runs below.
                FrameworkContext.FireTestDataReceived(new SSID { IsLocationCapabilityEnabled = false });
            }
            else
            {
                Instance = instance;
                try
                {
                    // The same reset as the location-disabled branch, so both paths start from
                    // identical state.
                    logMsg = "";
                    IsTestPassed = false;
                    forcecanceltopass = false;
                    IsConnectionAttemptFail = false;
                    IsNotificationComplete = false;
                    IsCancelled = true;
                    // The instance argument names the interface that GetSelectedInterface and the
                    // network lookups work on.
                    SelectedInterface = instance;

                    logMsg = "Selected interface: " + SelectedInterface;

                    // GetSSIDs yields one entry per available network with a non-empty SSID;
                    // entries with the same name are not merged here.
                    var UniqueSsidAlert = GetSSIDs();

                    // Empty when the interface reports no network with a non-empty name.
                    if(UniqueSsidAlert.Count == 0)
                    {
                        // Returns a failed result without running base.ExExecute and without
                        // logging logMsg.
                        return new ToolFrameworkPackage.BoolTestResult(false,  $"Selected network interface " + SelectedInterface + " has no connectable networks available");

                    }

                    // OrderBy followed by Reverse lists the strongest signal first; strengths 40,
                    // 90, 70 are sent as 90, 70, 40. Entries of equal strength come out in the
                    // reverse of their order in the list.
                    FrameworkContext.FireTestDataReceived(UniqueSsidAlert.OrderBy(n => n.WifiSignalStrength).Reverse());

                    #region is already connected?
                    WlanInterface wlan;
                    // Checked after the list is sent, so the list goes out even when the test
                    // passes at once.
                    bool IsConnected = IsWifiAlreadyConnected(out wlan);
                    if (IsConnected)
                    {
                        string Ssid = wlan.CurrentConnection.wlanAssociationAttributes.dot11Ssid.ToString();
                        byte WifiSignalStrength = (byte)wlan.CurrentConnection.wlanAssociationAttributes.wlanSignalQuality;
                        this.logMsg += " Already Connected to SSID: " + Ssid;
                        // Same report as the already-connected path in ConnectToWiFiNetwork,
                        // carrying the current connection's SSID and signal quality.
                        this.FrameworkContext.FireTestDataReceived(new SSID { IsConnected = true, Ssid = Ssid, WifiSignalStrength = WifiSignalStrength });

                        await Task.Delay(2000);
                        // Pass cancels the tool before base.ExExecute is called; the flags it sets
                        // are what ResultMetaData later reads.
                        Pass();
                    }
                    #endregion


                }
                catch (Exception ex)
                {
                    // The exception message goes to the log, and the tool is cancelled through the
                    // framework argument rather than FrameworkContext.
                    Log(ex.Message);
                    framework.CancelTool();
                }
            }
            // Runs on every path that reaches here, including the location-disabled one and the
            // exception path.
            ITestResult result = await base.ExExecute(duration, framework, instance, commandLineArgs);
            // logMsg now also holds the text appended during the session by the connection steps
            // and notification handlers.
            Log(logMsg);
            return result;
        }

        /// <summary>
        /// Returns the selected interface through the out parameter, and true only when its state
        /// is Connected; a null interface gives false and a null out value.
        /// </summary>
        bool IsWifiAlreadyConnected(out WlanInterface wifiInterface)
        {
            wifiInterface = GetSelectedInterface();
            // The null-conditional turns a null interface into a null state, which never equals
            // Connected.
            return wifiInterface?.InterfaceState == WlanInterfaceState.Connected;
        }

        /// <summary>
        /// Turns each available network with a non-empty SSID into an SSID report carrying its
        /// name, security flag and signal quality narrowed to a byte.
        /// </summary>
        List<SSID> GetSSIDs()
        {
            // Passes an empty ssid here, whereas ConnectToWiFiNetwork passes the chosen one.
            List<WlanAvailableNetwork> availbleNetworks = GetAvailableNetworks("");
            List<SSID> Ssids = new List<SSID>();
            foreach (var avNetwork in availbleNetworks)
            {
                // Entries whose SSID text is null or empty are left out.
                if (!string.IsNullOrEmpty(avNetwork.dot11Ssid.ToString()))
                {
                    var ssid = new SSID { Ssid = avNetwork.dot11Ssid.ToString(), SecurityEnabled = avNetwork.securityEnabled, WifiSignalStrength = (byte)avNetwork.wlanSignalQuality };
                    Ssids.Add(ssid);
                }
            }
            return Ssids;
        }

        /// <summary>
        /// Appends each connection notification to logMsg and sets the flags that
        /// ConnectToWiFiNetwork waits on. Codes are compared by their enum names lowercased, so
        /// connectioncomplete and connectionattemptfail select the two special cases.
        /// </summary>
        private void Wlan_WlanConnectionNotification(ToolFrameworkPackage.NativeWifi.Wlan.WlanNotificationData notifyData, ToolFrameworkPackage.NativeWifi.Wlan.WlanConnectionNotificationData connNotifyData)
        {
            if (notifyData.NotificationCode.ToString().ToLower().Equals("connectioncomplete"))
            {
                // Releases the wait loop in ConnectToWiFiNetwork once the interface has also left
                // Authenticating.
                IsNotificationComplete = true;
                this.logMsg = this.logMsg + string.Format(", Source: {0}, NotificationCode: {1}, Reason: {2}", notifyData.notificationSource, notifyData.NotificationCode, connNotifyData.wlanReasonCode
                    );
            }
            else if (notifyData.NotificationCode.ToString().ToLower().Equals("connectionattemptfail"))
            {
                // Selects the cancel path in ConnectToWiFiNetwork when the final state is not
                // Connected; it does not set IsNotificationComplete.
                IsConnectionAttemptFail = true;
                // Logs the fixed text Invalid Authentication in place of the reason code.
                this.logMsg = this.logMsg + string.Format(", Source: {0}, NotificationCode: {1}, Reason: {2}", notifyData.notificationSource, notifyData.NotificationCode, "Invalid Authentication"
                    );
            }
            else
            {
                // Every other code is logged with its reason code and changes no flag.
                this.logMsg = this.logMsg + string.Format(", Source: {0}, NotificationCode: {1}, Reason: {2}", notifyData.notificationSource, notifyData.NotificationCode, connNotifyData.wlanReasonCode
                   );
            }
        }

        /// <summary>
        /// Appends reason notifications to logMsg and changes no flag.
        /// </summary>
        private void Wlan_WlanReasonNotification(ToolFrameworkPackage.NativeWifi.Wlan.WlanNotificationData notifyData, ToolFrameworkPackage.NativeWifi.Wlan.WlanReasonCode reasonCode)
        {
            this.logMsg = this.logMsg + string.Format(", Source: {0}, NotificationCode: {1}, Reason: {2}", notifyData.notificationSource, notifyData.NotificationCode, reasonCode
               );
        }

        /// <summary>
        /// Marks the run passed and ends it with CancelTool; msg is not used. Both flags stay true
        /// until ExExecute or a later connection attempt resets them.
        /// </summary>
        public override void Pass(string msg = "")
        {
            IsTestPassed = true;
            forcecanceltopass = true;
            // The pass is carried by the flags above, since the tool itself ends by cancel.
            FrameworkContext.CancelTool();
        }
    }
}
