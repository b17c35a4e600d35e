/*
 * Runs an interactive thermal-profile check: it publishes the thermal modes the profile manager
 * reports, applies each mode the GUI sends back as JSON, and streams CPU and GPU zone readings to
 * the framework while the test runs. The constructor builds the manager and three zone monitors
 * with empty subscription slots. InitializeTest fills those slots by subscribing this object as
 * observer, then names and publishes every profile. GuiEventReceived switches modes and records
 * them in profilesTested, which ResultMetaData later summarizes. CleanupTest must come after
 * InitializeTest, because it sets the balanced mode again and disposes the subscriptions
 * InitializeTest stored.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using WelroLia;
using Newtonsoft.Json;
using ToolFrameworkPackage;


namespace WelroLia
{
	/// <summary>
	/// Acts both as the framework test and as the observer that receives batches of zone readings
	/// from every registered monitor, so its observer callbacks run whenever a monitor pushes data,
	/// independently of GUI events.
	/// </summary>
	public  class ThermalProfileCheckOCC : InteractiveTestBase, IObserver<IEnumerable<ThermalZone>>
	{
		#region Localized Content Block
		/// <summary>
		/// Maps a culture code to a pair of (code, native language name); the native name is the
		/// form used as the outer key of LocalizedContent's table. Two codes can share one entry:
		/// "sv-SE" yields the same ("sv", "svenska") pair as "sv".
		/// </summary>
		public static readonly Dictionary<string, KeyValuePair<string, string>> SupportedLanguages = new Dictionary<string, KeyValuePair<string, string>> {
			{ "ar", new KeyValuePair<string, string>("ar", "العربية") },
			{ "cs", new KeyValuePair<string, string>("cs", "čeština") },
			{ "da", new KeyValuePair<string, string>("da", "dansk") },
			{ "de", new KeyValuePair<string, string>("de", "Deutsch") },
			{ "el", new KeyValuePair<string, string>("el", "ελληνικά") },
			{ "en", new KeyValuePair<string, string>("en", "English") },
			{ "es", new KeyValuePair<string, string>("es", "español") },
			{ "fi", new KeyValuePair<string, string>("fi", "suomi") },
			{ "fr", new KeyValuePair<string, string>("fr", "français") },
			{ "ga", new KeyValuePair<string, string>("ga", "Gaeilge") },
			{ "he", new KeyValuePair<string, string>("he", "עברית") },
			{ "hi", new KeyValuePair<string, string>("hi", "हिन्दी") },
			{ "hr", new KeyValuePair<string, string>("hr", "hrvatski") },
			{ "hu", new KeyValuePair<string, string>("hu", "magyar") },
			{ "it", new KeyValuePair<string, string>("it", "italiano") },
			{ "ja", new KeyValuePair<string, string>("ja", "日本語") },
			{ "ko", new KeyValuePair<string, string>("ko", "한국어") },
			{ "ms", new KeyValuePair<string, string>("ms", "Bahasa Melayu") },
			{ "nb", new KeyValuePair<string, string>("nb", "norsk bokmål") },
			{ "nl", new KeyValuePair<string, string>("nl", "Nederlands") },
			{ "pl", new KeyValuePair<string, string>("pl", "polski") },
			{ "pt", new KeyValuePair<string, string>("pt", "português") },
			{ "pt-BR", new KeyValuePair<string, string>("pt-BR", "português (Brasil)") },
			{ "ro", new KeyValuePair<string, string>("ro", "română") },
			{ "ru", new KeyValuePair<string, string>("ru", "русский") },
			{ "sk", new KeyValuePair<string, string>("sk", "slovenský") },
			{ "sl", new KeyValuePair<string, string>("sl", "slovenščina") },
			{ "sv", new KeyValuePair<string, string>("sv", "svenska") },
			{ "sv-SE", new KeyValuePair<string, string>("sv", "svenska") },
			{ "th", new KeyValuePair<string, string>("th", "ไทย") },
			{ "tr", new KeyValuePair<string, string>("tr", "Türkçe") },
			{ "uk", new KeyValuePair<string, string>("uk", "українська") },
			{ "vi", new KeyValuePair<string, string>("vi", "Tiếng Việt") },
			{ "zh", new KeyValuePair<string, string>("zh", "中文") },
			{ "zh-Hans", new KeyValuePair<string, string>("zh-Hans", "中文（简体）") },
			{ "zh-Hant", new KeyValuePair<string, string>("zh-Hant", "中文（繁體）") },
		};

		/// <summary>
		/// Holds the per-language UI strings and picks the current language on every property read
		/// by asking its ILocalizeContext for Language, so a language switch made through the same
		/// context shows up on the next read without rebuilding this object.
		/// </summary>
		public class LocalizedContent
		{
		    /// <summary>
		    /// Keeps the given context as is; every later string lookup goes through its Language
		    /// value, which must equal one of the outer keys of the content table.
		    /// </summary>
		    public LocalizedContent(ILocalizeContext localize)
		    {
		        Localize = localize;
		    }

		    /// <summary>
		    /// Uses the fixed English context, so strings from this instance never follow the
		    /// user's language choice.
		    /// </summary>
		    public LocalizedContent()
		    {
		        Localize = new InvariantLocalizeContext();
		    }

		    /// <summary>
		    /// Minimal context that pins every lookup to the English table and reports
		    /// left-to-right layout.
		    /// </summary>
		    private class InvariantLocalizeContext : ILocalizeContext
		    {
		        /// <summary>
		        /// Always false, so consumers of this context lay text out left to right.
		        /// </summary>
		        public bool IsRTL
		        {
		            get
		            {
		                return false;
		            }
		        }

		        /// <summary>
		        /// Returns the exact outer key of the English table in content, which is what makes
		        /// every property of an invariant LocalizedContent resolve.
		        /// </summary>
		        public string Language
		        {
		            get
		            {
		                return "English";
		            }

		            // Assignments are ignored, so the language of this context can never change.
		            set
		            {
		            }
		        }

		        /// <summary>
		        /// Explicit interface event whose add and remove keep nothing, so subscribers are
		        /// never stored and never notified; that is consistent with a language that cannot
		        /// change.
		        /// </summary>
		        event PropertyChangedEventHandler ILocalizeContext.LanguageChanged
		        {
		            add
		            {
		            }

		            remove
		            {
		            }
		        }
		    }

			/// <summary>
			/// Non-public, so the reflection lookups in GetLocalizedString and GetInvariantString,
			/// which only see public properties, never match it.
			/// </summary>
			ILocalizeContext Localize { get; set; }

			/// <summary>
			/// Outer key is the native language name reported by ILocalizeContext.Language; inner
			/// key is the string id, and every inner table carries the same 15 ids that the
			/// properties below read. A language name missing from the outer keys, or an id missing
			/// from an inner table, makes the Dictionary indexer throw KeyNotFoundException on the
			/// property read.
			/// </summary>
			private readonly Dictionary<string, Dictionary<string, string>> content = new Dictionary<string, Dictionary<string, string>> {
{ "العربية", new Dictionary<string, string> { { "balanced", "طبيعي"},{ "Cancel", "إلغاء"},{ "Continue", "استمر"},{ "cooler", "بارد"},{ "Description", "يتيح لك هذا الأداة اختبار تأثير وضع الحرارة الحراري على الحراريات النظام."},{ "Instructions", "تناوب عبر جميع وضعًا وتحقيق من الحراريات التي اختارتها تقع ضمن النطاقات النموذجية"},{ "Normal", "عادي"},{ "Performance", "الأداء"},{ "quiet", "هاديء"},{ "ThermalMode", "وضع"},{ "ThermalProfile", "حرارة الملف"},{ "ToolName", "فحص حراريات"},{ "TroubleshootingDesktop", "بالنسبة إلى أجهزة الكمبيوتر المكتبية التي لا تدعم صوت المروحة أو درجة الحرارة الافتراضية، سيقوم هذا الاختبار بإرجاد قيمة القراءة على أنها \"N/A\"."},{ "TroubleshootingNotebook", "بالنسبة إلى أجهزة الكمبيوتر التي لا تدعم صوت المروحة أو درجة الحرارة الافتراضية، سيقوم هذا الاختبار بإرجاد قيمة القراءة على أنها \"N/A\"."},{ "turbo", "توربو"} } }, 
		{ "čeština", new Dictionary<string, string> { { "balanced", "běžný"},{ "Cancel", "zrušit"},{ "Continue", "pokračovat"},{ "cooler", "chladnější"},{ "Description", "Tato aplikace vám umožňuje testovat dopad režimu tepelného profilu na tepelné zóny systému."},{ "Instructions", "Cyklicky procházet všechny režimy a kontrolovat, zda jsou vybrané teplotní zóny v typických rozsazích"},{ "Normal", "Běžný"},{ "Performance", "Performance"},{ "quiet", "tichý"},{ "ThermalMode", "Režim"},{ "ThermalProfile", "Tepelný profil"},{ "ToolName", "Kontrola tepelných profilů"},{ "TroubleshootingDesktop", "U stolních počítačů, které nemají hodnotu šumu nebo hodnotu teploty, jsou výsledné hodnoty test nastaaveny na 'N/A'."},{ "TroubleshootingNotebook", "V případě počítačů, které nemají hodnoty šumu nebo hodnotu teploty, jsou výsledné hodnoty test nastaveny na 'N/A'."},{ "turbo", "Turbo"} } }, 
		{ "dansk", new Dictionary<string, string> { { "balanced", "normal"},{ "Cancel", "Annuller"},{ "Continue", "Fortsæt"},{ "cooler", "køler"},{ "Description", "Lader dig prøve termisk profiltilstand eller implementeringer efter en termisk afhjælpningsproces."},{ "Instructions", "Gentage alle tilstande og kontrollere om de valgte termiske zoner ligger inden for de typiske områder"},{ "Normal", "Normal"},{ "Performance", "ydeevne"},{ "quiet", "stille"},{ "ThermalMode", "Mode"},{ "ThermalProfile", "Termisk Profil"},{ "ToolName", "Termisk Profil Tjek"},{ "TroubleshootingDesktop", "For desktop-computere, der ikke understøtter lydstyrke eller temperaturstyrke som standard, sætter dette værktøj testresultatet til 'N/A'."},{ "TroubleshootingNotebook", "For bærbare computere, der ikke understøtter lydstyrke eller temperaturstyrke som standard, bliver værktøjets testresultat sat til 'N/A'."},{ "turbo", "turbo"} } }, 
		{ "Deutsch", new Dictionary<string, string> { { "balanced", "normal"},{ "Cancel", "Absagen"},{ "Continue", "Mach weiter"},{ "cooler", "kühler"},{ "Description", "Mit diesem Tool können Sie die Auswirkungen des thermischen Profilmodus auf die thermischen Zonen des Systems testen."},{ "Instructions", "Zyklus durch alle Modi und Überprüfung, ob die ausgewählten thermischen Zonen fallen innerhalb des typischen Bereichs"},{ "Normal", "normal"},{ "Performance", "Leistung"},{ "quiet", "leise"},{ "ThermalMode", "Modus"},{ "ThermalProfile", "Wärmeprofil"},{ "ToolName", "Wärmeprofil prüfen"},{ "TroubleshootingDesktop", "Für Desktop-Computer, die die Lüfter- oder Temperaturmesswerte nicht unterstützen, setzt dieses Tool das Testergebnis auf „N/A“."},{ "TroubleshootingNotebook", "Für Desktop-Computer, die die Lüfter- oder Temperaturmesswerte nicht unterstützen, setzt dieses Tool das Testergebnis auf „N/A“."},{ "turbo", "Turbo"} } }, 
		{ "ελληνικά", new Dictionary<string, string> { { "balanced", "κανονικός"},{ "Cancel", "Ακύρωση"},{ "Continue", "Συνέχεια"},{ "cooler", "δροσερά"},{ "Description", "Αυτό το εργαλείο σάς επιτρέπει να δοκιμάσετε την επίδραση της Κατάστασης της Θερμικής λειτουργίας στις Θερμικές ζώνες του συστήματος."},{ "Instructions", "Κυκλώστε όλες τις λειτουργίες και ελέγξτε εάν οι επιλεγμένες θερμικές ζώνες εμπίπτουν στα τυπικά όρια"},{ "Normal", "κανονικός"},{ "Performance", "Επίδοση"},{ "quiet", "ήσυχα"},{ "ThermalMode", "Τρόπος Λειτουργίας"},{ "ThermalProfile", "Θερμικό προφίλ"},{ "ToolName", "Thermal Profile Check"},{ "TroubleshootingDesktop", "Για επιτραπέζιους υπολογιστές που δεν υποστηρίζουν τούρμπο ή Θερμοκρασία Mettering από προεπιλογή, αυτό το εργαλείο θα ορίσει το αποτέλεσμα δοκιμής σε \"Δ/Υ\"."},{ "TroubleshootingNotebook", "Για επιτραπέζιους υπολογιστές που δεν υποστηρίζουν τούρμπο ή Θερμοκρασία Μέτρημα από προεπιλογή, αυτό το εργαλείο θα ορίσει το αποτέλεσμα δοκιμής να είναι \"Δ/Υ\"."},{ "turbo", "τούρμπο"} } }, 
		{ "English", new Dictionary<string, string> { { "balanced", "Normal"},{ "Cancel", "Cancel"},{ "Continue", "Continue"},{ "cooler", "cooler"},{ "Description", "This tool allows you to test the impact of Thermal Profile mode on the system’s thermal zones."},{ "Instructions", "Cycle through all modes and check if selected thermal zones fall within typical ranges"},{ "Normal", "Normal"},{ "Performance", "Performance"},{ "quiet", "quiet"},{ "ThermalMode", "Mode"},{ "ThermalProfile", "Thermal Profile"},{ "ToolName", "Thermal Profile Check"},{ "TroubleshootingDesktop", "For desktop computers that don’t support fan noise or temperature readings by default, this tool will set the test result to “N/A”."},{ "TroubleshootingNotebook", "For Notebook computers that don’t support fan noise or temperature readings by default, this tool will set the test result to “N/A”."},{ "turbo", "turbo"} } }, 
		{ "español", new Dictionary<string, string> { { "balanced", "normal"},{ "Cancel", "Cancelar"},{ "Continue", "Continuar"},{ "cooler", "silenciosa"},{ "Description", "Esta herramienta permite probar el impacto del modo Perfil térmico en las zonas térmicas del sistema."},{ "Instructions", "Recorra todos los modos y compruebe que las zonas térmicas seleccionadas se encuentren dentro de los rangos típicos."},{ "Normal", "Normal­"},{ "Performance", "Performance"},{ "quiet", "silenciosa"},{ "ThermalMode", "Modo"},{ "ThermalProfile", "Perfil térmico"},{ "ToolName", "Perfil térmico Comprobar"},{ "TroubleshootingDesktop", "Para las computadoras de escritorio que no admiten ruido de ventilador o hay lecturas de temperatura de forma predeterminada, esta herramienta establecerá el resultado de la prueba como “N/A”."},{ "TroubleshootingNotebook", "Para computadoras personales que no admiten ruido de ventilador o hay lecturas de temperatura de manera predeterminada, esta herramienta establecerá el resultado de la prueba como “N/A”."},{ "turbo", "turbo"} } }, 
		{ "suomi", new Dictionary<string, string> { { "balanced", "Normaali"},{ "Cancel", "Peruuttaa"},{ "Continue", "Jatkaa"},{ "cooler", "viileämpi"},{ "Description", "Tämän työkalun avulla voit testata lämpöprofiilitilan vaikutusta järjestelmän lämpövyöhykkeisiin."},{ "Instructions", "Kierrä kaikkien tilojen kautta ja tarkista, kuuluvatko valitut lämpövyöhykkeet tyypillisille alueille"},{ "Normal", "Normaali"},{ "Performance", "Performance"},{ "quiet", "hiljainen"},{ "ThermalMode", "Tila"},{ "ThermalProfile", "Termisen profiili"},{ "ToolName", "Thermal Profile Check"},{ "TroubleshootingDesktop", "Työpöytätietokoneille, jotka eivät tue laitteen melun tai lämpötilan lukemia oletuksena, tämä työkalu asettaa testituloksen arvoon \"N / A\"."},{ "TroubleshootingNotebook", "Tietokoneille, jotka eivät tue laitteen melun tai lämpötilan lukemia oletusarvoisesti, tämä työkalu asettaa testituloksen arvoon \"N / A\"."},{ "turbo", "turbo"} } }, 
		{ "français", new Dictionary<string, string> { { "balanced", "Normal­"},{ "Cancel", "Annuler"},{ "Continue", "Continuer"},{ "cooler", "plus froid"},{ "Description", "Cet outil vous permet de tester l’impact du mode de Profil thermique sur les zones thermiques du système."},{ "Instructions", "Parcourir tous les modes et vérifier si les zones thermiques sélectionnées sont dans les plages typiques"},{ "Normal", "Normal­"},{ "Performance", "Performance"},{ "quiet", "silencieux"},{ "ThermalMode", "Mode de Profil thermique"},{ "ThermalProfile", "Profil thermique"},{ "ToolName", "Vérification du profil thermique"},{ "TroubleshootingDesktop", "Pour les ordinateurs de bureau qui ne prennent pas en charge le bruit de ventilateur ou les mesures de température par défaut, cet outil fait passer le résultat du test à « non disponible »."},{ "TroubleshootingNotebook", "Pour les ordinateurs portables qui ne prennent pas en charge le bruit de ventilateur ou les mesures de température par défaut, cet outil fait passer le résultat du test à « non disponible »."},{ "turbo", "turbo"} } }, 
		{ "Gaeilge", new Dictionary<string, string> { { "balanced", "Gnáth"},{ "Cancel", "Cealaigh"},{ "Continue", "Lean ar aghaidh"},{ "cooler", "níos fuaire"},{ "Description", "Ligeann an uirlis seo duit an tionchar atá ag mód próifíl teirmeach ar chriosanna teirmeacha an chórais a thástáil."},{ "Instructions", "Tar trí gach modh agus seiceáil má thiteann na criosanna teirmeacha roghnaithe laistigh de raon tipiciúil"},{ "Normal", "Gnáth"},{ "Performance", "Feidhmíocht"},{ "quiet", "ciúin"},{ "ThermalMode", "Mód"},{ "ThermalProfile", "Próifíl teirmeach"},{ "ToolName", "Seiceáil Próifíl Theirmigh"},{ "TroubleshootingDesktop", "I gcás ríomhairí deisce nach dtacaíonn le torann fán ná léamhanna teochta de réir réamhshocraithe, socróidh an uirlis seo an toradh tástála go \"N/A\"."},{ "TroubleshootingNotebook", "I gcás ríomhairí nach dtacaíonn le léamhanna torainn fán nó teochta de réir réamhshocraithe, socróidh an uirlis seo an toradh tástála go \"N/A\"."},{ "turbo", "turbo"} } }, 
		{ "עברית", new Dictionary<string, string> { { "balanced", "רגיל"},{ "Cancel", "לבטל"},{ "Continue", "רום הלאה"},{ "cooler", "קריר יותר"},{ "Description", "כלי זה מאפשר לך לבדוק את ההשפעה של מצב פרופיל תרמי על אזורי התרמי של המערכת."},{ "Instructions", "מחזור דרך כל מצבים לבדוק אם תרמולית אזורים נבחר לרדת בטווחים טיפוסי"},{ "Normal", "תקן"},{ "Performance", "ביצועים"},{ "quiet", "שקט"},{ "ThermalMode", "מצב"},{ "ThermalProfile", "פרופיל תרמי"},{ "ToolName", "בדיקת פרופיל תרמי"},{ "TroubleshootingDesktop", "עבור מחשבים שולחניים שאין להם רעש איך או קריאות טמפרטורות כברירת מחדל, הכלי יגדיר את תוצאת הבדיקה ל-\"N/A\"."},{ "TroubleshootingNotebook", "עבור מחשבים ניידים שאין להם רעש איך או קריאות טמפרטורות כברירת מחדל, הכלי יגדיר את תוצאת הבדיקה ל-\"N/A\"."},{ "turbo", "טורבו"} } }, 
		{ "हिन्दी", new Dictionary<string, string> { { "balanced", "सामान्य"},{ "Cancel", "रद्द करना"},{ "Continue", "जारी है"},{ "cooler", "ठंडा"},{ "Description", "यह उपकरण आपको सिस्टम के थर्मल जोन पर थर्मल प्रोफाइल मोड के प्रभाव का परीक्षण करने देता है।"},{ "Instructions", "सभी मोड के माध्यम से चक्र और जांचें कि क्या चयनित थर्मल जोन विशिष्ट रेंज के भीतर आते हैं"},{ "Normal", "सामान्य"},{ "Performance", "प्रदर्शन"},{ "quiet", "चुप"},{ "ThermalMode", "मोड"},{ "ThermalProfile", "थर्मल प्रोफ़ाइल"},{ "ToolName", "थर्मल प्रोफ़ाइल की जाँच करें"},{ "TroubleshootingDesktop", "डिफ़ॉल्ट रूप से फ़ॉन शोर या तापमान रीडिंग का समर्थन नहीं करने वाले डेस्कटॉप कंप्यूटरों के लिए, यह उपकरण परीक्षण परिणाम को \"एन/ए\" पर सेट करेगा।"},{ "TroubleshootingNotebook", "डिफ़ॉल्ट रूप से फंसन शोर या तापमान रीडिंग का समर्थन नहीं करने वाले कंप्यूटरों के लिए, यह उपकरण परीक्षण परिणाम को \"एन/ए\" पर सेट करेगा।"},{ "turbo", "टरबाइन"} } }, 
		{ "hrvatski", new Dictionary<string, string> { { "balanced", "normalan"},{ "Cancel", "Poništavati"},{ "Continue", "Nastaviti"},{ "cooler", "hladnije"},{ "Description", "Ovaj vam alat omogućuje da testirate utjecaj načina rada termičkog profila na termalnim zonama sustava."},{ "Instructions", "Ciklus kroz sve načine rada i provjeriti sazonske termičke zone padnu u tipičnim rasponima"},{ "Normal", "normalan"},{ "Performance", "Učinak"},{ "quiet", "tiho"},{ "ThermalMode", "Način"},{ "ThermalProfile", "Termalni profil"},{ "ToolName", "Provjera termalnog profila"},{ "TroubleshootingDesktop", "Za stolna računala koja ne podržavaju šum ventilatora ili očitavanja temperature prema zadanim postavkama, ovaj će alat postaviti rezultat testa na \"N / A\"."},{ "TroubleshootingNotebook", "Za prijenosna računala koja ne podržavaju šum ventilatora ili očitavanja temperature prema zadanim postavkama, ovaj će alat postaviti rezultat testa na \"N/A\"."},{ "turbo", "turbo"} } }, 
		{ "magyar", new Dictionary<string, string> { { "balanced", "normál"},{ "Cancel", "Törölni"},{ "Continue", "Folytatni"},{ "cooler", "hűvösebb"},{ "Description", "Ez az eszköz lehetővé teszi a termikus profil mód hatásának tesztelését a rendszer termikus zónáira."},{ "Instructions", "Lépjen végig az összes módon, és ellenőrizze, hogy a kiválasztott termikus zónák a tipikus tartományon belül esnek-e"},{ "Normal", "normál"},{ "Performance", "teljesítmény"},{ "quiet", "csendes"},{ "ThermalMode", "Mód"},{ "ThermalProfile", "Termikus profil"},{ "ToolName", "Termikus profil ellenőrzése"},{ "TroubleshootingDesktop", "Azon asztali számítógépekhez, amelyeknél alapértelmezés szerint nem támogatottak a zajszint vagy a hőmérséklet-leolvasások, ez az eszköz \"N/A\" értékre állítja a teszteredményt."},{ "TroubleshootingNotebook", "Azon asztali számítógépekhez, amelyekhez alapértelmezés szerint nem támogatottak a zajszint vagy hőmérséklet-leolvasások, ez az eszköz \"N/A\" értékre állítja a teszteredményt."},{ "turbo", "turbófeltöltő"} } }, 
		{ "italiano", new Dictionary<string, string> { { "balanced", "normale"},{ "Cancel", "Annulla"},{ "Continue", "Continua"},{ "cooler", "più fresca"},{ "Description", "Questo strumento consente di verificare l’impatto della modalità Profilo termico sulle zone termiche del sistema."},{ "Instructions", "Scorrere tutte le modalità e controllare se le zone termiche selezionate rientrano negli intervalli tipici"},{ "Normal", "Normale"},{ "Performance", "prestazioni"},{ "quiet", "tranquilla"},{ "ThermalMode", "Mode"},{ "ThermalProfile", "Termico Profilo"},{ "ToolName", "Controllo profilo termico"},{ "TroubleshootingDesktop", "Per i computer desktop che non supportano il rumore della ventola o la lettura delle temperature per impostazione predefinita, questo strumento imposterà il risultato del test su \"N/D\"."},{ "TroubleshootingNotebook", "Per i computer portatili che non supportano il rumore della ventola o la lettura delle temperature per impostazione predefinita, questo strumento imposterà il risultato del test su \"N/D\"."},{ "turbo", "turbo"} } }, 
		{ "日本語", new Dictionary<string, string> { { "balanced", "ノーマル"},{ "Cancel", "キャンセル"},{ "Continue", "継続"},{ "cooler", "より涼しい"},{ "Description", "このツールでは、サーマルプロファイルモードがシステムのサーマルゾーンに与える影響をテストできます。"},{ "Instructions", "すべてのモードを循環して、選択した熱ゾーンが典型的な範囲内にあるかを確認する"},{ "Normal", "標準"},{ "Performance", "性能"},{ "quiet", "静か"},{ "ThermalMode", "モード"},{ "ThermalProfile", "サーマルプロファイル"},{ "ToolName", "サーマルプロファイルをチェック"},{ "TroubleshootingDesktop", "デフォルトではファンノイズや温度読み取り値をサポートしていないデスクトップコンピューターの場合、このツールはテスト結果を「N/A」に設定します。"},{ "TroubleshootingNotebook", "デフォルトではファンノイズや温度読み取り値をサポートしていないノートパソコンの場合、このツールはテスト結果を「N/A」に設定します。"},{ "turbo", "ターボ"} } }, 
		{ "한국어", new Dictionary<string, string> { { "balanced", "보통의"},{ "Cancel", "취소"},{ "Continue", "계속하다"},{ "cooler", "더 시원한"},{ "Description", "이 도구를 사용하면 Thermal Profile 모드가 시스템의 열 구역에 미치는 영향을 테스트할 수 있습니다."},{ "Instructions", "모든 모드를 순환하고 선택된 열 영역이 일반적인 범위 내에 있는지 확인하십시오."},{ "Normal", "정상"},{ "Performance", "성능"},{ "quiet", "조용한"},{ "ThermalMode", "방법"},{ "ThermalProfile", "온도 윤곽"},{ "ToolName", "열 프로파일 확인표"},{ "TroubleshootingDesktop", "기본적으로 팬 소음 또는 온도 판독 값을 지원하지 않는 데스크톱 컴퓨터의 경우 이 도구는 테스트 결과를 \"해당 사항 없음\"으로 설정합니다."},{ "TroubleshootingNotebook", "기본적으로 팬 소음 또는 온도 판독 값을 지원하지 않는 노트북 컴퓨터의 경우 이 도구는 테스트 결과를 \"해당 없음\"으로 설정합니다."},{ "turbo", "터보"} } }, 
		{ "Bahasa Melayu", new Dictionary<string, string> { { "balanced", "biasa"},{ "Cancel", "Membatalkan"},{ "Continue", "Meneruskan"},{ "cooler", "lebih sejuk"},{ "Description", "Alat ini membolehkan anda menguji kesan Mod Profil Terma pada zon terma sistem."},{ "Instructions", "Pusing melalui semua mod dan semak sama ada zon terma terpilih berada dalam julat biasa"},{ "Normal", "biasa"},{ "Performance", "Prestasi"},{ "quiet", "senyap"},{ "ThermalMode", "Mod"},{ "ThermalProfile", "Profil Terma"},{ "ToolName", "Semak Profil Terma"},{ "TroubleshootingDesktop", "Untuk komputer desktop yang tidak menyokong hingar kipas atau bacaan suhu mengikut lalai, alat ini akan menetapkan keputusan ujian kepada \"T/Y\"."},{ "TroubleshootingNotebook", "Untuk komputer Notebook yang tidak menyokong hingar kipas atau bacaan suhu mengikut lalai, alat ini akan menetapkan keputusan ujian kepada \"T/Y\"."},{ "turbo", "turbo"} } }, 
		{ "norsk bokmål", new Dictionary<string, string> { { "balanced", "normal"},{ "Cancel", "Avbryt"},{ "Continue", "Fortsette"},{ "cooler", "kjøligere"},{ "Description", "Med dette verktøyet kan du teste virkningen av den termiske profilmodusen på systemets termiske soner."},{ "Instructions", "Syklus gjennom alle moduser og sjekk om de valgte termiske sonene faller innenfor typiske områder"},{ "Normal", "normal"},{ "Performance", "ytelse"},{ "quiet", "stille"},{ "ThermalMode", "Modus"},{ "ThermalProfile", "Termisk profil"},{ "ToolName", "Termisk profil sjekk"},{ "TroubleshootingDesktop", "For stasjonære datamaskiner som ikke støtter viftelyd eller temperaturer som standard, vil dette verktøyet bruke testresultatet til \"I/A\"."},{ "TroubleshootingNotebook", "For bærbare datamaskiner som ikke støtter viftelyd eller temperaturavlesninger som standard, setter dette verktøyet testresultatet til «N/A»."},{ "turbo", "turbolader"} } }, 
		{ "Nederlands", new Dictionary<string, string> { { "balanced", "Normaal"},{ "Cancel", "Annuleren"},{ "Continue", "Doorgaan"},{ "cooler", "koeler"},{ "Description", "Met deze tool kunt u de impact van de thermische profielmodus op de thermische zones van het systeem testen."},{ "Instructions", "Cyclus door alle modi en controleer of de geselecteerde thermische zones binnen typische bereiken vallen"},{ "Normal", "Normaal"},{ "Performance", "Prestatie"},{ "quiet", "rustig"},{ "ThermalMode", "Modus"},{ "ThermalProfile", "Thermisch profiel"},{ "ToolName", "Thermal Profile Check"},{ "TroubleshootingDesktop", "Voor desktopcomputers die standaard geen ventilatorgeluid of temperatuurmetingen ondersteunen, stelt deze tool het testresultaat in op “N/A”."},{ "TroubleshootingNotebook", "Voor notebookcomputers die standaard geen ventilatorgeluid of temperatuurmetingen ondersteunen, stelt deze tool het testresultaat in op \"N.v.t.\"."},{ "turbo", "turbo"} } }, 
		{ "polski", new Dictionary<string, string> { { "balanced", "normalny"},{ "Cancel", "Anulować"},{ "Continue", "Kontyntynuj"},{ "cooler", "chłodniejszy"},{ "Description", "To narzędzie umożliwia przetestowanie wpływu trybu profilu termicznego na strefy termiczne systemu."},{ "Instructions", "Przejrzyj wszystkie tryby i sprawdź, czy wybrane strefy termiczne mieszczą się w typowych zakresach"},{ "Normal", "normalny"},{ "Performance", "Występ"},{ "quiet", "cichy"},{ "ThermalMode", "Tryb"},{ "ThermalProfile", "Profil cieplny"},{ "ToolName", "Sprawdzanie profilu termicznego"},{ "TroubleshootingDesktop", "W przypadku komputerów stacjonarnych, które nie obsługują domyślnie szumu wentylatora ani odczytu temperatury, to narzędzie ustawi wynik testu na „nie dotyczy”."},{ "TroubleshootingNotebook", "W przypadku notebooków, które nie obsługują domyślnie szumu wentylatora ani odczytu temperatury, to narzędzie ustawi wynik testu na „nie dotyczy”."},{ "turbo", "turbo"} } }, 
		{ "português", new Dictionary<string, string> { { "balanced", "normal"},{ "Cancel", "Cancelar"},{ "Continue", "Continuar"},{ "cooler", "mais frio"},{ "Description", "Esta ferramenta permite testar o impacto do modo de Perfil Térmico nas zonas térmicas do sistema."},{ "Instructions", "Percorrer em ciclo todos os modos e verificar se as zonas térmicas selecionadas estão nos intervalos típicos"},{ "Normal", "Normal"},{ "Performance", "Desempenho"},{ "quiet", "silencioso"},{ "ThermalMode", "Modo"},{ "ThermalProfile", "Perfil Térmico"},{ "ToolName", "Verificação do Perfil Térmico"},{ "TroubleshootingDesktop", "Para computadores de secretária que não suportem ruído da ventoinha ou leituras de temperatura por predefinição, esta ferramenta definirá o resultado do teste para \"N/A\"."},{ "TroubleshootingNotebook", "Para computadores de secretária que não suportem ruído da ventoinha ou leituras de temperatura por predefinição, esta ferramenta definirá o resultado do teste para \"N/A\"."},{ "turbo", "turboalimentador"} } }, 
		{ "português (Brasil)", new Dictionary<string, string> { { "balanced", "Normal"},{ "Cancel", "Cancelar"},{ "Continue", "Continuar"},{ "cooler", "maneiro"},{ "Description", "Esta ferramenta permite que você teste o impacto do modo Perfil Térmico nas zonas térmicas do sistema."},{ "Instructions", "Percorrer em ciclo todos os modos e verificar se as zonas térmicas selecionadas estão nos intervalos típicos"},{ "Normal", "Normal"},{ "Performance", "Desempenho"},{ "quiet", "quieto"},{ "ThermalMode", "Modo"},{ "ThermalProfile", "Perfil térmico"},{ "ToolName", "Verificação do Perfil Térmico"},{ "TroubleshootingDesktop", "Para computadores de mesa que não suportam leituras de ruído ou temperatura do ventilador por padrão, esta ferramenta definirá o resultado do teste como “N/A”."},{ "TroubleshootingNotebook", "Para computadores de mesa que não suportam ruído de ventilador ou leituras de temperatura por padrão, esta ferramenta definirá o resultado do teste para \"N/A\"."},{ "turbo", "turbo"} } }, 
		{ "română", new Dictionary<string, string> { { "balanced", "normal"},{ "Cancel", "Anula"},{ "Continue", "Continua"},{ "cooler", "mai rece"},{ "Description", "Acest instrument vă permite să testați impactul modului Profil termic asupra zonelor termice ale sistemului."},{ "Instructions", "Parcurgeți toate modurile și verificați dacă zonele termice selectate se încadrează în intervalele tipice"},{ "Normal", "Normal"},{ "Performance", "Impact"},{ "quiet", "liniştit"},{ "ThermalMode", "Mod"},{ "ThermalProfile", "Profilul termic"},{ "ToolName", "Verificarea profilului termic"},{ "TroubleshootingDesktop", "Pentru computerele desktop care nu acceptă implicit zgomotul ventilatorului sau citirea temperaturii, acest instrument va seta rezultatul testului la „N/A”."},{ "TroubleshootingNotebook", "Pentru computerele notebook care nu acceptă implicit zgomotul ventilatorului sau citirile de temperatură, acest instrument va seta rezultatul testului la „N/A”."},{ "turbo", "turbocompresor"} } }, 
		{ "русский", new Dictionary<string, string> { { "balanced", "обычный"},{ "Cancel", "Отмена"},{ "Continue", "Продолжать"},{ "cooler", "охладитель"},{ "Description", "Этот инструмент позволяет вам проверить влияние режима термального профиля на тепловые зоны системы."},{ "Instructions", "Пройдитесь по всем режимам и проверьте, попадают ли выбранные тепловые зоны в типичные диапазоны"},{ "Normal", "Нормальные"},{ "Performance", "Представление"},{ "quiet", "тихий"},{ "ThermalMode", "Режим"},{ "ThermalProfile", "Температурный профиль"},{ "ToolName", "Проверить профиль температуры"},{ "TroubleshootingDesktop", "Для настольных компьютеров, которые не поддерживают шум вентилятора или чтение температуры по умолчанию, этот инструмент установит результат теста как \"N/A\"."},{ "TroubleshootingNotebook", "Для ноутбуков, которые не поддерживают шум вентилятора или показания температуры по умолчанию, этот инструмент установит результат теста как \"N/A\"."},{ "turbo", "турбонагнетатель"} } }, 
		{ "slovenský", new Dictionary<string, string> { { "balanced", "normálna"},{ "Cancel", "zrušiť"},{ "Continue", "pokračovať"},{ "cooler", "chladnejšia"},{ "Description", "Tento nástroj umožňuje otestovať vplyv Režimu tepelného profilu na tepelné zóny systému."},{ "Instructions", "Prejsť všetkými režimami a skontrolovať, či vybrané tepelné zóny spadajú do typických rozsahov"},{ "Normal", "normálna"},{ "Performance", "výkon"},{ "quiet", "ticho"},{ "ThermalMode", "Režim"},{ "ThermalProfile", "Tepelný profil"},{ "ToolName", "Kontrola tepelného profilu"},{ "TroubleshootingDesktop", "Pre stolné počítače, ktoré nepodporujú hluk ventilátora alebo teplotu, tento nástroj nastaví výsledok testu na hodnotu „N/A“."},{ "TroubleshootingNotebook", "Pre notebooky, ktoré nepodporujú hluk ventilátora alebo teplotné hodnoty, nastaví tento nástroj výsledok testu na „N/A“."},{ "turbo", "turbo"} } }, 
		{ "slovenščina", new Dictionary<string, string> { { "balanced", "normalno"},{ "Cancel", "Preklic"},{ "Continue", "Nadaljuj"},{ "cooler", "bolj hladno"},{ "Description", "To orodje vam omogoča preizkus vpliva načina toplotnega profila na toplotne cone sistema."},{ "Instructions", "Pregled vseh načinov in preverjanje, ali se izbrana toplotna območja nahajajo v običajnih razponih"},{ "Normal", "normalno"},{ "Performance", "učinkovitost"},{ "quiet", "mirno"},{ "ThermalMode", "Način"},{ "ThermalProfile", "Termalni profil"},{ "ToolName", "Termalni profil Check"},{ "TroubleshootingDesktop", "Za namizne računalnike, ki privzeto ne podpirajo hrupa ventilatorja ali odčitkov temperature, bo to orodje nastavilo rezultat testa na vrednost \"N/A\"."},{ "TroubleshootingNotebook", "Za prenosne računalnike, ki privzeto ne podpirajo hrupa ventilatorja ali odčitkov temperature, bo to orodje nastavilo rezultat testa na »N/A«."},{ "turbo", "turbo"} } }, 
		{ "svenska", new Dictionary<string, string> { { "balanced", "normal"},{ "Cancel", "Avbryt"},{ "Continue", "Fortsätta"},{ "cooler", "svalare"},{ "Description", "Med det här verktyget kan du testa effekten av Thermal Profile-läget på systemets termiska zoner."},{ "Instructions", "Cykla igenom alla lägen och kontrollera om de valda termiska zonerna faller inom typiska områden"},{ "Normal", "normal"},{ "Performance", "Prestanda"},{ "quiet", "Lugn"},{ "ThermalMode", "Mode"},{ "ThermalProfile", "Termisk profil"},{ "ToolName", "Kolla termisk profil"},{ "TroubleshootingDesktop", "För stationära datorer som inte stöder fläktljud eller temperaturavläsningar som standard ställer detta verktyg in testresultatet till ”N/A”."},{ "TroubleshootingNotebook", "För bärbara datorer som inte stöder fläktljud eller temperaturavläsningar som standard ställer detta verktyg in testresultatet till \"N/A\"."},{ "turbo", "turbo"} } }, 
		{ "ไทย", new Dictionary<string, string> { { "balanced", "ปกติ "},{ "Cancel", "ยกเลิก"},{ "Continue", "ดำเนินการต่อ"},{ "cooler", "เย็น "},{ "Description", "เครื่องมือนี้ช่วยให้คุณสามารถทดสอบผลกระทบของโปรไฟล์ความร้อนที่มีต่อความกดอากาศ "},{ "Instructions", "วน รอบ สี กระตุ้น อารมณ์ และ ตรวจสอบ ว่า ความ ร้อน ของ โซน เหล่า นั้น อยู่ ใน ระดับ ปกติ "},{ "Normal", "ปกติ "},{ "Performance", "การแสดง "},{ "quiet", "เงียบ"},{ "ThermalMode", "ตัว ปรับ ความ ร้อน "},{ "ThermalProfile", "ลักษณะ ทาง ความ ร้อน "},{ "ToolName", "การ ตรวจ สอบ ความ ร้อน"},{ "TroubleshootingDesktop", "สำหรับคอมพิวเตอร์ เดสก์ท็อป ที่ ไม่ สนับสนุน เสียง ดัง หรือ การ อ่าน อุณหภูมิ โดย ค่าเริ่มต้น เครื่องมือ นี้ จะ ตั้งค่า ผลทดสอบ เป็น \"N/A\"."},{ "TroubleshootingNotebook", "สำหรับ Notebook computers ที่ ไม่ รองรับ เสียง ดัง หรือ อ่าน อุณหภูมิ โดย ค่าเริ่มต้น เครื่องมือ นี้ จะ ตั้งค่า ผลทดสอบ เป็น \"N/A\"."},{ "turbo", "เทอร์โบ "} } }, 
		{ "Türkçe", new Dictionary<string, string> { { "balanced", "normal"},{ "Cancel", "İptal etmek"},{ "Continue", "Devam et"},{ "cooler", "daha serin"},{ "Description", "Bu araç, Termal Profil modunun sistem ısı bölgeleri üzerindeki etkisini test etmenizi sağlar."},{ "Instructions", "Tüm modlarda döngüye alın ve seçili ısı bölgelerinin tipik aralıklar içinde olup olmadığını kontrol edin"},{ "Normal", "normal"},{ "Performance", "Performans"},{ "quiet", "sakin"},{ "ThermalMode", "Mod"},{ "ThermalProfile", "Termal Profil"},{ "ToolName", "Termal Profil Kontrolü"},{ "TroubleshootingDesktop", "Fan gürültüsü veya sıcaklık okumalarını varsayılan olarak desteklemeyen masaüstü bilgisayarlar için bu araç, test sonucunu \"Yok\" olarak ayarlayacaktır."},{ "TroubleshootingNotebook", "Fan gürültüsü veya sıcaklık okumalarını varsayılan olarak desteklemeyen Dizüstü Bilgisayarlar için bu araç, test sonucunu \"Yok\" olarak ayarlayacaktır."},{ "turbo", "turbo"} } }, 
		{ "українська", new Dictionary<string, string> { { "balanced", "звичайний"},{ "Cancel", "скасувати"},{ "Continue", "Продовжуйте"},{ "cooler", "прохолоди"},{ "Description", "Цей інструмент дозволяє перевірити вплив режиму «Профіль температури» на температурні зони системи."},{ "Instructions", "Пройдіть усі режими та перевірте, чи вибрані теплові зони потрапляють у типові діапазони"},{ "Normal", "нормальний"},{ "Performance", "Продуктивність"},{ "quiet", "тихий"},{ "ThermalMode", "Режим"},{ "ThermalProfile", "Температурний профіль"},{ "ToolName", "Перевірка температурного профілю"},{ "TroubleshootingDesktop", "Для настільних комп’ютерів, які не підтримують шум вентилятора або показання температури за замовчуванням, цей інструмент встановить результат тесту «Н/Д»."},{ "TroubleshootingNotebook", "Для ноутбуків, які не підтримують шум вентилятора або показання температури за замовчуванням, цей інструмент встановить результат тесту на «Н/Д»."},{ "turbo", "турбо"} } }, 
		{ "Tiếng Việt", new Dictionary<string, string> { { "balanced", "bình thường"},{ "Cancel", "Huỷ bỏ"},{ "Continue", "Tiếp tục"},{ "cooler", "nhiệt huyết"},{ "Description", "Công cụ này cho phép bạn kiểm tra tác động của Chế độ Cấu hình Nhiệt đến các vùng nhiệt của hệ thống."},{ "Instructions", "Đi qua các chế độ và kiểm tra xem các vùng nhiệt đã chọn có nằm trong phạm vi điển hình hay không."},{ "Normal", "Bình thường"},{ "Performance", "Hiệu suất"},{ "quiet", "yên lặng"},{ "ThermalMode", "Chế độ"},{ "ThermalProfile", "Cấu hình nhiệt"},{ "ToolName", "Kiểm tra cấu hình nhiệt"},{ "TroubleshootingDesktop", "Đối với máy tính để bàn không hỗ trợ tiếng ồn quạt hoặc số đo nhiệt độ theo mặc định, công cụ này sẽ đặt kết quả kiểm tra thành \"N / A\"."},{ "TroubleshootingNotebook", "Đối với máy tính xách tay không hỗ trợ tiếng ồn hoặc số đo nhiệt độ theo mặc định, công cụ này sẽ đặt kết quả kiểm tra thành \"N / A\"."},{ "turbo", "tăng áp"} } }, 
		{ "中文", new Dictionary<string, string> { { "balanced", "正常"},{ "Cancel", "取消"},{ "Continue", "继续"},{ "cooler", "更酷的"},{ "Description", "此工具可让您测试热配置文件模式对系统热区域的影响。"},{ "Instructions", "循环所有模式并检查所选的热区域是否在典型范围内"},{ "Normal", "普通的"},{ "Performance", "業績"},{ "quiet", "安靜的"},{ "ThermalMode", "方式"},{ "ThermalProfile", "热轮廓"},{ "ToolName", "Thermal Profile 检查"},{ "TroubleshootingDesktop", "对于默认情况下不支持风扇噪音或温度读数的台式计算机，此工具将测试结果设置为“N/A”。"},{ "TroubleshootingNotebook", "对于默认情况下不支持风扇噪音或温度读数的笔记本电脑，此工具会将测试结果设置为“N/A”。"},{ "turbo", "涡轮机"} } }, 
		{ "中文（简体）", new Dictionary<string, string> { { "balanced", "正常"},{ "Cancel", "取消"},{ "Continue", "继续"},{ "cooler", "凉快的"},{ "Description", "此工具可让您测试热配置文件模式对系统热区域的影响。"},{ "Instructions", "遍历所有模式，检查所选热区域是否在典型范围内"},{ "Normal", "正常"},{ "Performance", "使用率"},{ "quiet", "安静"},{ "ThermalMode", "功耗和噪声"},{ "ThermalProfile", "典型的热区域"},{ "ToolName", "系统热区域"},{ "TroubleshootingDesktop", "对于默认情况下不支持风扇噪声或温度读数的台式计算机，该工具会将测试结果设置为“N/A”。"},{ "TroubleshootingNotebook", "对于默认情况下不支持风扇噪音或温度读数的笔记本电脑，该工具会将测试结果设置为“N/A”。"},{ "turbo", "涡轮"} } }, 
		{ "中文（繁體）", new Dictionary<string, string> { { "balanced", "普通"},{ "Cancel", "取消"},{ "Continue", "繼續"},{ "cooler", "一般的"},{ "Description", "本工具可讓用戶測試溫度設定檔模式對系統熱區的影響。"},{ "Instructions", "循環所有模式，檢查所選熱區是否屬於典型範圍"},{ "Normal", "正常"},{ "Performance", "演出"},{ "quiet", "安靜的"},{ "ThermalMode", "方法"},{ "ThermalProfile", "熱曲線"},{ "ToolName", "溫度狀態檢查表"},{ "TroubleshootingDesktop", "對於預設不支援風扇噪音或溫度讀數的桌上型電腦，該工具會將測試結果設定為「N/A」。"},{ "TroubleshootingNotebook", "對於預設不支援風扇噪音或溫度讀數的筆記型電腦，該工具會將測試結果設定為「N/A」。"},{ "turbo", "渦輪"} } }
		};

			/// <summary>
			/// Each property below reads the current language first and then the id of the same
			/// name, for example Language "Deutsch" with this property gives "normal". There is no
			/// fallback to English inside these getters.
			/// </summary>
			public string balanced { get { return content[Localize.Language]["balanced"];	} }
			public string Cancel { get { return content[Localize.Language]["Cancel"];	} }
			public string Continue { get { return content[Localize.Language]["Continue"];	} }
			public string cooler { get { return content[Localize.Language]["cooler"];	} }
			public string Description { get { return content[Localize.Language]["Description"];	} }
			public string Instructions { get { return content[Localize.Language]["Instructions"];	} }
			/// <summary>
			/// Separate id from balanced; InitializeTest labels the balanced thermal mode with this
			/// Normal string rather than with the balanced string above.
			/// </summary>
			public string Normal { get { return content[Localize.Language]["Normal"];	} }
			public string Performance { get { return content[Localize.Language]["Performance"];	} }
			public string quiet { get { return content[Localize.Language]["quiet"];	} }
			public string ThermalMode { get { return content[Localize.Language]["ThermalMode"];	} }
			public string ThermalProfile { get { return content[Localize.Language]["ThermalProfile"];	} }
			public string ToolName { get { return content[Localize.Language]["ToolName"];	} }
			public string TroubleshootingDesktop { get { return content[Localize.Language]["TroubleshootingDesktop"];	} }
			public string TroubleshootingNotebook { get { return content[Localize.Language]["TroubleshootingNotebook"];	} }
			/// <summary>
			/// Last of the 15 public string properties; together they form the full set of keys
			/// that GetLocalizedString and GetInvariantString can match.
			/// </summary>
			public string turbo { get { return content[Localize.Language]["turbo"];	} }
		}
		/// <summary>
		/// Lazily built English-only strings, used by GetInvariantString for output that must not
		/// depend on the user's language.
		/// </summary>
		public LocalizedContent Invariant
		{
			get
			{
				// Built on first read and then reused; the null check is not locked, so two
				// threads reading it at once could each build an instance, which are equivalent.
				if (invariant == null) invariant = new LocalizedContent(); // invariant content is always the same
				return invariant;
			}
		}

		/// <summary>
		/// Lazily built strings bound to the base class's Localize context at the time of the first
		/// read; later reads reuse that instance and follow its Language value.
		/// </summary>
		public LocalizedContent Localized
		{
			get
			{
				// Later reads keep returning this instance even if the Localize property itself is
				// replaced afterwards, because the null check only runs the constructor once.
				if (localized == null) localized = new LocalizedContent(Localize);
				return localized;
			}
		}
		#endregion

		/// <summary>
		/// Backing field for Invariant; stays null until first read.
		/// </summary>
		private LocalizedContent invariant = null;
		/// <summary>
		/// Backing field for Localized; stays null until first read.
		/// </summary>
		private LocalizedContent localized = null;

		/// <summary>
		/// Set once in the constructor from the tool guid service using this type's name; returned
		/// unchanged by Id.
		/// </summary>
		private readonly Guid id;
		/// <summary>
		/// Source of the available thermal modes and the means of switching between them; used by
		/// ExPreInstall, InitializeTest, SetProfile and CleanupTest.
		/// </summary>
		IThermalProfileManager thermalProfileManager;

		/// <summary>
		/// Every profile the manager returned after a switch during the current run, duplicates
		/// included; InitializeTest replaces it with an empty list and ResultMetaData reduces it to
		/// one entry per mode.
		/// </summary>
		List<ThermalProfile> profilesTested = new List<ThermalProfile>();

		/// <summary>
		/// Key is a zone monitor, value is the subscription returned when this test started
		/// observing it; values are null from construction until InitializeTest replaces them, and
		/// CleanupTest disposes them.
		/// </summary>
		Dictionary<IThermalZoneMonitor, IDisposable> thermalZones = new Dictionary<IThermalZoneMonitor, IDisposable>();

		/// <summary>
		/// Matches the key case-insensitively against the public property names of LocalizedContent
		/// and returns that property's text in the current language. Example: key "THERMALMODE"
		/// with language "Deutsch" matches ThermalMode and returns "Modus"; key "Missing" matches
		/// nothing and comes back unchanged. A null key throws on ToLowerInvariant.
		/// </summary>
		public override string GetLocalizedString(string key)
		{
			// Only public instance properties are listed here, so the private Localize member is
			// never a candidate.
			foreach(var p in Localized.GetType().GetProperties())
			{
				// Both sides are lowered with the invariant culture, so the match does not depend
				// on the thread culture; no two of the 15 names differ only by case, so at most
				// one property can match.
				if(p.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
				{
					// Falls back to the key itself if the property yields null; a language missing
					// from the content table instead throws from inside the getter.
					return p?.GetValue(Localized)?.ToString() ?? key;
				}
			}

			// Reached when no property name matches, so callers get the key back rather than an
			// error.
			return key;
		}

		/// <summary>
		/// Same matching as GetLocalizedString but against the English-only instance, so key
		/// "toolname" always returns "Thermal Profile Check" whatever language the user picked.
		/// </summary>
		public override string GetInvariantString(string key)
		{
			foreach (var p in Invariant.GetType().GetProperties())
			{
				if (p.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
				{
					return p?.GetValue(Invariant)?.ToString() ?? key;
				}
			}

			return key;
		}

		/// <summary>
		/// Only builds collaborators; no monitor is observed and no mode is changed until
		/// InitializeTest runs.
		/// </summary>
		public ThermalProfileCheckOCC(IToolGuids guids, IAlneTo alneTo)
		{
			// The id depends on the runtime type name, so a subclass would ask the guid service
			// for its own name rather than this one.
			this.id = guids.GetGuid(GetType().Name);
			// The profile manager and the CPU monitor share the same alneTo instance.
			this.thermalProfileManager = new HpWmiThermalProfileManager(alneTo);
			// Registered with a null subscription; the slot is filled in InitializeTest. The same
			// pattern holds for the two GPU monitors below, giving three monitors in total.
			this.thermalZones.Add(new CpuThermalCommand20009Monitor(alneTo), null);
			this.thermalZones.Add(new NvGpuThermalMonitor(), null);
			this.thermalZones.Add(new AdlGpuThermalMonitor(), null);
		}

		/// <summary>
		/// Called by a monitor with one batch of readings; each zone in the batch is forwarded as
		/// its own test-data event in the order the batch enumerates them.
		/// </summary>
		public void OnNext(IEnumerable<ThermalZone> zones)
		{
			// While the framework is cancelling, whole batches are dropped so no readings arrive
			// after cancellation has begun.
			if (this.FrameworkContext.Cancelling)
			{
				return;
			}

			// An empty batch forwards nothing; a null batch would throw when enumerated.
			foreach (var zone in zones)
			{
				this.FrameworkContext.FireTestDataReceived(zone);
			}
		}

		/// <summary>
		/// Any single monitor that finishes its sequence cancels the whole test, even while the
		/// other monitors are still producing readings.
		/// </summary>
		public void OnCompleted()
		{
			this.FrameworkContext.Cancel();
		}

		/// <summary>
		/// Any single monitor error aborts the test; the exception itself is not logged or passed
		/// on here.
		/// </summary>
		public void OnError(Exception error)
		{
			this.FrameworkContext.Abort();
		}

		/// <summary>
		/// Stable per type because it comes from the guid service keyed by type name.
		/// </summary>
		public override Guid Id
		{
			get { return id; }
		}

		/// <summary>
		/// Reports each thermal mode once, using the first profile recorded for it. Example:
		/// switches to turbo, quiet, then turbo again give a list of [first turbo, quiet], because
		/// GroupBy keeps groups in order of first appearance.
		/// </summary>
		protected override IResultMetaData ResultMetaData
		{
			get
			{
				// Computed on each read from the current profilesTested, so it reflects only the
				// run since the last InitializeTest; with no switches it yields an empty list.
				List<ThermalProfile> tp = profilesTested.GroupBy(t => t.ThermalMode).Select(tpi => tpi.First()).ToList();
                // Wraps the reduced list in the metadata type the framework consumes.
                var metaProfiles = new ThermalProfileCheckMetaData
				{
					Profiles = tp
				};
				return metaProfiles;
			}
		}

		/// <summary>
		/// Applies one mode, records the profile the manager hands back rather than the requested
		/// one, and sends it to the GUI.
		/// </summary>
		private void SetProfile(ThermalProfile profile)
		{
			// The manager's returned profile is what gets stored and shown, so any state the
			// manager adds, such as a validity flag, travels with it.
			var changedProfile = thermalProfileManager.SetThermalMode(profile);
			// Appended before firing, so ResultMetaData already includes this switch when the GUI
			// receives it.
			profilesTested.Add(changedProfile);
			// Sent as test data so the GUI can show the mode actually set.
			FrameworkContext.FireTestDataReceived(changedProfile);
		}

		/// <summary>
		/// Treats every GUI message as a JSON ThermalProfile to apply; anything that is not such a
		/// profile ends the tool instead of being ignored.
		/// </summary>
		public override Task GuiEventReceived(string data)
		{
			try
            {
                // The JSON literal null deserializes to a null profile, which takes the cancel
                // branch below rather than throwing.
                ThermalProfile profile = JsonConvert.DeserializeObject<ThermalProfile>(data);
                // Only a non-null profile reaches the manager; the recorded list grows by one per
                // successful switch.
                if(profile != null)
                {
                    SetProfile(profile);				
                }else
                {
                    // A null profile is the signal to stop the tool.
                    FrameworkContext.CancelTool();
                }
			}
			catch(Exception)
			{
				// Malformed JSON and any exception raised while switching the mode both end here
				// and cancel the tool; the exception is not rethrown.
				FrameworkContext.CancelTool();
			}

			// All work is done synchronously above, so an already completed task is returned.
			return Task.CompletedTask;
		}


		/// <summary>
		/// Decides whether the test can run on this machine: false on ARM operating systems or when
		/// the profile manager is absent or reports itself invalid, true otherwise.
		/// </summary>
		public override bool ExPreInstall()
		{
			// Uses the operating system's architecture, not the process's, so an x64 process on an
			// ARM OS is still rejected.
			var arch = System.Runtime.InteropServices.RuntimeInformation.OSArchitecture;
			if (arch == Architecture.Arm64 || arch == Architecture.Arm)
            {
				return false;
            }

            // The null check runs before IsValid, so a missing manager returns false instead of
            // throwing.
            if (this.thermalProfileManager == null || !this.thermalProfileManager.IsValid)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Must run before CleanupTest: it fills the subscription slots CleanupTest disposes,
		/// starts a fresh record of switched profiles and publishes each available profile with a
		/// display name.
		/// </summary>
		public override void InitializeTest(string instance)
		{
			// Fixes the log language to English regardless of the UI language.
			this.FrameworkContext.LogData = "en";

			// A new list, so profiles switched in an earlier run do not appear in this run's
			// metadata.
			this.profilesTested = new List<ThermalProfile>();

			// Setting up the thermal zone monitors
			foreach (var zone in this.thermalZones.Keys)
			{
				// Subscribing passes this object as observer, so readings may start arriving
				// through OnNext from here on, possibly before the profile list has been
				// published.
				this.thermalZones[zone] = zone.Monitor(this);
			}

			// Retrieving the available profiles
			foreach (var profile in this.thermalProfileManager.GetProfiles())
			{

        // The mode decides the display name; the name is written onto the profile object before it
        // is sent.
        var profileEnumerator = profile.ThermalMode;
        switch (profileEnumerator)
        {
          // The balanced mode takes the Normal string, not the string stored under the balanced
          // id.
          case ThermalProfileEnumerator.balanced:
            profile.Name = this.Localized.Normal;
            break;
          case ThermalProfileEnumerator.turbo:
            profile.Name = this.Localized.turbo;
            break;
          case ThermalProfileEnumerator.quiet:
            profile.Name = this.Localized.quiet;
            break;
          case ThermalProfileEnumerator.cooler:
            profile.Name = this.Localized.cooler;
            break;
          // Modes without a translated label fall back to the enum member's name, so every profile
          // gets a non-empty name.
          default:
            profile.Name = profile.ThermalMode.ToString();
            break;
        }

        // Each profile is published separately in the order the manager returns them; the GUI
        // chooses from these and replies through GuiEventReceived.
        this.FrameworkContext.FireTestDataReceived(profile);
			}
		}

		/// <summary>
		/// Returns the system to the balanced mode and stops every monitor; this relies on
		/// InitializeTest having filled each subscription slot, since a slot still holding null
		/// would throw on Dispose.
		/// </summary>
		public override void CleanupTest()
		{
			// Restoring the balanced thermal profile
			ThermalProfile balanced = this.thermalProfileManager.GetProfile(ThermalProfileEnumerator.balanced);
			// The validity of the profile returned by the switch is read and discarded, so cleanup
			// carries on to stop the monitors whether or not the switch succeeded.
			_ = this.thermalProfileManager.SetThermalMode(balanced).IsValid;

			// Stopping the monitors
			foreach (var zone in this.thermalZones.Keys)
			{
				// Disposing each subscription stops that monitor's callbacks into OnNext; the
				// disposed objects stay in the dictionary until InitializeTest replaces them.
				this.thermalZones[zone].Dispose();
			}
		}

	}
}
