/*
 * Supplies the display text of a CPU stress test component in many languages and picks a default
 * language from the current culture. Text lookups go by key name: GetLocalizedString and
 * GetInvariantString match the key against the public properties of a lazily built
 * LocalizedContent. Those properties index a nested table first by the context's language display
 * name and then by entry name. The invariant instance always reads English, while the localized
 * one reads whatever language the context held in Localize reports at each read. A static table
 * maps culture names and two-letter codes to a canonical code and a display name. It is used one
 * way to choose a default display name and the other way to turn a display name back into a code.
 */
#nullable enable
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using ToolFrameworkPackage;

namespace WelroLia
{
	/// <summary>
	/// Stress test component that adds a fixed identifier and key-based text lookups on top of
	/// CpuStressTestBase; both lookups return the key itself whenever no text can be found for it.
	/// </summary>
	public class CPUStressComponentTest : CpuStressTestBase
	{
		/// <summary>
		/// Returns the same identifier on every read and for every instance; the literal is parsed
		/// anew on each access rather than stored in a field.
		/// </summary>
		public override Guid Id => Guid.Parse("855CAF66-B69F-46E8-B9D1-4C1582494D19");

		/// <summary>
		/// Backing field for Invariant, null until that property is first read.
		/// </summary>
		LocalizedContent? invariant;

		/// <summary>
		/// English-only text, built on first read with the parameterless constructor so its
		/// language never follows the component's context; every later read returns that same
		/// instance.
		/// </summary>
		public LocalizedContent Invariant
		{
			get
			{
				// Creation is not locked, so two threads reading at once may each build an
				// instance; both report English, so either one gives the same text.
				if (invariant == null) invariant = new LocalizedContent();
				return invariant;
			}
		}

		/// <summary>
		/// Backing field for Localized; holds the first LocalizedContent built from Localize and is
		/// never reset in this class.
		/// </summary>
		LocalizedContent? localized;

		/// <summary>
		/// Text in the language of the component's context, built on first read and reused
		/// afterwards.
		/// </summary>
		public LocalizedContent Localized
		{
			get
			{
				// The context reference is captured once here. Because the content reads Language
				// on every property access, a language switch made on this same context object
				// shows up in later lookups. A different context object assigned to Localize
				// afterwards is not seen by this cached instance.
				if (localized == null) localized = new LocalizedContent(Localize); //pass in the current localize
				return localized;
			}
		}

		/// <summary>
		/// Looks up a text entry by name, ignoring case, in the context's current language. For
		/// example, key "toolname" matches the ToolName property and returns that language's tool
		/// name, while a key such as "Title" that names no property comes back unchanged.
		/// </summary>
		public override string GetLocalizedString(string key)
		{
			// GetProperties returns only public properties, which here are Description,
			// DescriptionDynamic, Instructions and ToolName; the private Localize property is not
			// among them, so no key can match it.
			foreach (var p in Localized.GetType().GetProperties())
			{
				// Both sides are lowered with the invariant culture, so matching does not depend
				// on the current culture; key must not be null, since ToLowerInvariant is called
				// on it for each property compared.
				if (p.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
				{
					// Invoking the getter indexes the language table; if the context's Language
					// names no entry there, the getter's KeyNotFoundException reaches the caller
					// wrapped in a TargetInvocationException.
					var result = p?.GetValue(Localized);
					// A null value falls back to the key, so the caller always receives a non-null
					// string.
					return result?.ToString() ?? key;
				}
			}

			// Reached only when no property name matches; the key itself then serves as the
			// displayed text.
			return key;
		}

		/// <summary>
		/// Same lookup as GetLocalizedString but against the English-only instance, so the result
		/// never changes with the component's language; for example, "Description" always yields
		/// the English description.
		/// </summary>
		public override string GetInvariantString(string key)
		{
			foreach (var p in Invariant.GetType().GetProperties())
			{
				if (p.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
				{
					// The invariant context always reports English, which is a key of the table,
					// so this getter cannot hit the missing-language case.
					var result = p?.GetValue(Invariant);
					return result?.ToString() ?? key;
				}
			}

			// Unmatched keys are returned as given, the same way as in the localized lookup.
			return key;
		}

		/// <summary>
		/// Holds the translated text and exposes one property per entry. Each property reads the
		/// language from the stored context at call time and indexes the table by that language and
		/// then by entry name, so nothing is cached per language.
		/// </summary>
		public class LocalizedContent
		{
			/// <summary>
			/// Source of the language display name used as the outer table key; each constructor
			/// sets it once.
			/// </summary>
			private ILocalizeContext Localize { get; set; }

			/// <summary>
			/// The outer key is a language display name and must equal ILocalizeContext.Language
			/// exactly, since the dictionary uses the default case-sensitive comparer. Every
			/// display name listed in SupportedLanguages has an entry here, and each entry carries
			/// the same four inner keys. DescriptionDynamic holds a %d placeholder for a minute
			/// count that this class leaves unfilled; Description and Instructions state a fixed
			/// two-minute run in their text.
			/// </summary>
			private readonly Dictionary<string, Dictionary<string, string>> content = new()
			{
				{ "English", new Dictionary<string, string>()
					{{ "Description", "The CPU Stress Test performs intensive computations on all available processor cores in your system for a period of time. The test will run for two minutes in a customer environment."}, 
					{ "DescriptionDynamic", "The CPU Stress Test performs intensive computations on all available processor cores in your system for a period of time. The test will run for %d minute(s) in a customer environment."}, 
	  				{ "Instructions", "The CPU Stress Test performs intensive computations on all available processor cores in your system for a period of time. The test will run for two minutes in a customer environment."}, 
	  				{ "ToolName", "CPU Stress Test"}}
				},
				{ "العربية", new Dictionary<string, string>()
					{{ "Description", "يجري ’اختبار إجهاد المعالج المركزي‘ عمليات حسابية طلوبة والتي توظف جميع محاور المعالج الموجود في النظام لفترة محددة من الوقت. سيتم تنفيذ هذا الاختبار لمدة دقيقتين في بيئة العميل."}, 
					{ "DescriptionDynamic", "يجري \"اختبار إجهاد وحدة المعالجة المركزية\" عمليات حسابية مكثفة تستخدم جميع محاور المعالج الموجود في النظام لفترة محددة من الوقت. سيتم تنفيذ هذا الاختبار لمدة %d من الدقائق في بيئة عميل."}, 
					{ "Instructions", "يجري ’اختبار إجهاد المعالج المركزي‘ عمليات حسابية طلوبة والتي توظف جميع محاور المعالج الموجود في النظام لفترة محددة من الوقت. سيتم تنفيذ هذا الاختبار لمدة دقيقتين في بيئة العميل."}, 
					{ "ToolName", "اختبار إجهاد المعالج"}}
				},
				{ "български", new Dictionary<string, string>()
					{{ "Description", "Стрес тестът на процесора извършва интензивни изчисления за всички налични процесорни ядра в системата за определен период от време. Тестът ще се изпълнява две минути в клиентска среда."}, 
					{ "DescriptionDynamic", "Стрес тестът на процесора извършва интензивни изчисления за всички налични процесорни ядра в системата за определен период от време. Тестът ще се изпълнява %d минути в клиентска среда."}, 
	  				{ "Instructions", "Стрес тестът на процесора извършва интензивни изчисления за всички налични процесорни ядра в системата за определен период от време. Тестът ще се изпълнява две минути в клиентска среда."}, 
	  				{ "ToolName", "Стрес тест на процесора"}}
				},
				{ "Čeština", new Dictionary<string, string>()
					{{ "Description", "Zátěžový test procesoru bude po určitou dobu provádět intenzivní výpočetní operace na všech dostupných jádrech procesoru systému. Test poběží dvě minuty v\u00A0uživatelském prostředí."}, 
					{ "DescriptionDynamic", "Zátěžový test procesoru bude po určitou dobu provádět intenzivní výpočetní operace na všech dostupných jádrech procesoru systému. Test poběží %d minut v\u00A0uživatelském prostředí."}, 
	  				{ "Instructions", "Zátěžový test procesoru bude po určitou dobu provádět intenzivní výpočetní operace na všech dostupných jádrech procesoru systému. Test poběží dvě minuty v\u00A0uživatelském prostředí."}, 
	  				{ "ToolName", "Zátěžový test procesoru"}}
				},
				{ "Dansk", new Dictionary<string, string>()
					{{ "Description", "CPU-stresstesten udfører intensive beregninger på alle tilgængelige processorkerner i dit system i et stykke tid. Testen kører i to minutter i et kundemiljø."}, 
					{ "DescriptionDynamic", "CPU-stresstesten udfører intensive beregninger på alle tilgængelige processorkerner i dit system i et stykke tid. Testen kører i %d\u00A0minut(ter) i et kundemiljø."}, 
	  				{ "Instructions", "CPU-stresstesten udfører intensive beregninger på alle tilgængelige processorkerner i dit system i et stykke tid. Testen kører i to minutter i et kundemiljø."}, 
	  				{ "ToolName", "Test af CPU-stress"}}
				},
				{ "Deutsch", new Dictionary<string, string>()
					{{ "Description", "Der CPU-Stresstest führt für einen bestimmten Zeitraum umfangreiche Berechnungen mit allen verfügbaren Prozessorkernen in Ihrem System aus. Der Test läuft zwei Minuten in einer Kundenumgebung."}, 
					{ "DescriptionDynamic", "Der CPU-Stresstest führt für einen bestimmten Zeitraum umfangreiche Berechnungen mit allen verfügbaren Prozessorkernen in Ihrem System aus. Der Test läuft %d Minute(n) in einer Kundenumgebung."}, 
	  				{ "Instructions", "Der CPU-Stresstest führt für einen bestimmten Zeitraum umfangreiche Berechnungen mit allen verfügbaren Prozessorkernen in Ihrem System aus. Der Test läuft zwei Minuten in einer Kundenumgebung."}, 
	  				{ "ToolName", "CPU-Stresstest"}}
				},
				{ "ελληνικά", new Dictionary<string, string>()
					{{ "Description", "Ο έλεγχος καταπόνησης επεξεργαστή εκτελεί εντατικούς υπολογισμούς σε όλους τους διαθέσιμους πυρήνες του επεξεργαστή στο σύστημά σας για ένα συγκεκριμένο χρονικό διάστημα. Ο έλεγχος αυτός εκτελείται για δύο λεπτά στο περιβάλλον του πελάτη."}, 
					{ "DescriptionDynamic", "Ο έλεγχος καταπόνησης επεξεργαστή εκτελεί εντατικούς υπολογισμούς σε όλους τους διαθέσιμους πυρήνες του επεξεργαστή στο σύστημά σας για ένα συγκεκριμένο χρονικό διάστημα. Ο έλεγχος αυτός εκτελείται για %d λεπτό/λεπτά στο περιβάλλον του πελάτη."}, 
	  				{ "Instructions", "Ο έλεγχος καταπόνησης επεξεργαστή εκτελεί εντατικούς υπολογισμούς σε όλους τους διαθέσιμους πυρήνες του επεξεργαστή στο σύστημά σας για ένα συγκεκριμένο χρονικό διάστημα. Ο έλεγχος αυτός εκτελείται για δύο λεπτά στο περιβάλλον του πελάτη."}, 
	  				{ "ToolName", "Έλεγχος καταπόνησης επεξεργαστή"}}
				},
				{ "Español", new Dictionary<string, string>()
					{{ "Description", "La Prueba de esfuerzo de la CPU realiza cálculos intensivos en todos los núcleos disponibles del procesador de su sistema durante un periodo determinado. La prueba se ejecutará durante dos minutos en un entorno de cliente."}, 
					{ "DescriptionDynamic", "La Prueba de esfuerzo de la CPU realiza cálculos intensivos en todos los núcleos disponibles del procesador de su sistema durante un periodo determinado. La prueba se ejecutará durante %d minuto(s) en un entorno de cliente."}, 
	  				{ "Instructions", "La Prueba de esfuerzo de la CPU realiza cálculos intensivos en todos los núcleos disponibles del procesador de su sistema durante un periodo determinado. La prueba se ejecutará durante dos minutos en un entorno de cliente."}, 
	  				{ "ToolName", "Prueba de esfuerzo de la CPU"}}
				},
				{ "Castelán galego", new Dictionary<string, string>()
					{{ "Description", "La Prueba de esfuerzo de la CPU realiza cálculos intensivos en todos los núcleos disponibles del procesador de su sistema durante un periodo determinado. La prueba se ejecutará durante dos minutos en un entorno de cliente."}, 
					{ "DescriptionDynamic", "La Prueba de esfuerzo de la CPU realiza cálculos intensivos en todos los núcleos disponibles del procesador de su sistema durante un periodo determinado. La prueba se ejecutará durante %d minuto(s) en un entorno de cliente."}, 
	  				{ "Instructions", "La Prueba de esfuerzo de la CPU realiza cálculos intensivos en todos los núcleos disponibles del procesador de su sistema durante un periodo determinado. La prueba se ejecutará durante dos minutos en un entorno de cliente."}, 
	  				{ "ToolName", "Prueba de esfuerzo de la CPU"}}
				},
				{ "Euskara gaztelania", new Dictionary<string, string>()
					{{ "Description", "La Prueba de esfuerzo de la CPU realiza cálculos intensivos en todos los núcleos disponibles del procesador de su sistema durante un periodo determinado. La prueba se ejecutará durante dos minutos en un entorno de cliente."}, 
					{ "DescriptionDynamic", "La Prueba de esfuerzo de la CPU realiza cálculos intensivos en todos los núcleos disponibles del procesador de su sistema durante un periodo determinado. La prueba se ejecutará durante %d minuto(s) en un entorno de cliente."}, 
	  				{ "Instructions", "La Prueba de esfuerzo de la CPU realiza cálculos intensivos en todos los núcleos disponibles del procesador de su sistema durante un periodo determinado. La prueba se ejecutará durante dos minutos en un entorno de cliente."}, 
	  				{ "ToolName", "Prueba de esfuerzo de la CPU"}}
				},
				{ "Català castellà", new Dictionary<string, string>()
					{{ "Description", "La Prueba de esfuerzo de la CPU realiza cálculos intensivos en todos los núcleos disponibles del procesador de su sistema durante un periodo determinado. La prueba se ejecutará durante dos minutos en un entorno de cliente."}, 
					{ "DescriptionDynamic", "La Prueba de esfuerzo de la CPU realiza cálculos intensivos en todos los núcleos disponibles del procesador de su sistema durante un periodo determinado. La prueba se ejecutará durante %d minuto(s) en un entorno de cliente."}, 
	  				{ "Instructions", "La Prueba de esfuerzo de la CPU realiza cálculos intensivos en todos los núcleos disponibles del procesador de su sistema durante un periodo determinado. La prueba se ejecutará durante dos minutos en un entorno de cliente."}, 
	  				{ "ToolName", "Prueba de esfuerzo de la CPU"}}
				},
				{ "esti keel", new Dictionary<string, string>()
					{{ "Description", "Protsessori koormustest sooritab kõigil protsessori tuumadel teatud aja jooksul keerulisi arvutusi. Kliendikeskkonnas kestab test kaks minutit."}, 
					{ "DescriptionDynamic", "Protsessori koormustest sooritab kõigil protsessori tuumadel teatud aja jooksul keerulisi arvutusi. Kliendikeskkonnas kestab test %d minuti(t)."}, 
					{ "Instructions", "Protsessori koormustest sooritab kõigil protsessori tuumadel teatud aja jooksul keerulisi arvutusi. Kliendikeskkonnas kestab test kaks minutit."}, 
					{ "ToolName", "Protsessori koormustest"}}
				},
				{ "Suomi", new Dictionary<string, string>()
					{{ "Description", "Keskusyksikön stressitesti suorittaa intensiivisiä laskutoimituksia kaikilla järjestelmän käytettävissä olevilla suoritinytimillä tietyn aikaa. Testiä ajetaan kahden minuutin ajan asiakasympäristössä."}, 
					{ "DescriptionDynamic", "Suorittimen kuormitustesti toteuttaa vaativia laskutoimituksia kaikilla järjestelmän käytettävissä olevilla suoritinytimillä tietyn ajan. Testiä suoritetaan %d minuutin ajan asiakasympäristössä."}, 
					{ "Instructions", "Keskusyksikön stressitesti suorittaa intensiivisiä laskutoimituksia kaikilla järjestelmän käytettävissä olevilla suoritinytimillä tietyn aikaa. Testiä ajetaan kahden minuutin ajan asiakasympäristössä."}, 
					{ "ToolName", "Keskusyksikön stressitesti"}}
				},
				{ "Français", new Dictionary<string, string>()
					{{ "Description", "Le test de résistance de la CPU effectue des calculs intensifs sur les cœurs de processeur disponibles dans votre système pendant un intervalle de temps. Le test est exécuté pendant deux minutes dans un environnement client."}, 
					{ "DescriptionDynamic", "Le test de résistance de la CPU effectue des calculs intensifs sur les cœurs de processeur disponibles dans votre système pendant un intervalle de temps. Le test est exécuté pendant %d  minute(s) dans un environnement client."}, 
	  				{ "Instructions", "Le test de résistance de la CPU effectue des calculs intensifs sur les cœurs de processeur disponibles dans votre système pendant un intervalle de temps. Le test est exécuté pendant deux minutes dans un environnement client."}, 
	  				{ "ToolName", "Test de résistance de la CPU"}}
				},
				{ "עברית", new Dictionary<string, string>()
					{{ "Description", "בדיקת מאמץ ה-CPU מבצעת חישובים נרחבים בכל ליבות המעבד הזמינות במערכת למשך פרק זמן. הבדיקה תפעל למשך שתי דקות בסביבת לקוח."}, 
					{ "DescriptionDynamic", "בדיקת מאמץ ה-CPU מבצעת חישובים נרחבים בכל ליבות המעבד הזמינות במערכת למשך פרק זמן. הבדיקה תפעל למשך %d דקות בסביבת לקוח."}, 
	  				{ "Instructions", "בדיקת מאמץ ה-CPU מבצעת חישובים נרחבים בכל ליבות המעבד הזמינות במערכת למשך פרק זמן. הבדיקה תפעל למשך שתי דקות בסביבת לקוח."}, 
	  				{ "ToolName", "בדיקת מאמץ CPU"}}
				},
				{ "Hrvatski", new Dictionary<string, string>()
					{{ "Description", "Testiranjem opterećenosti procesora izvode se zahtjevni izračuni na svim dostupnim procesorskim jezgrama sustava tijekom određenog vremena. Testiranje će se izvoditi dvije minute u korisničkom okruženju."}, 
					{ "DescriptionDynamic", "Testiranjem opterećenosti procesora izvode se zahtjevni izračuni na svim dostupnim procesorskim jezgrama sustava tijekom određenog vremena. Testiranje će se u korisničkom okruženju izvoditi %d min."}, 
	  				{ "Instructions", "Testiranjem opterećenosti procesora izvode se zahtjevni izračuni na svim dostupnim procesorskim jezgrama sustava tijekom određenog vremena. Testiranje će se izvoditi dvije minute u korisničkom okruženju."}, 
	  				{ "ToolName", "Testiranje opterećenosti procesora"}}
				},
				{ "Magyar", new Dictionary<string, string>()
					{{ "Description", "A CPU-stresszteszt egy ideig intenzív számításokat végez a rendszer összes elérhető processzormagján A teszt ügyfélkörnyezetben két percig fut."}, 
					{ "DescriptionDynamic", "A CPU-stresszteszt egy ideig intenzív számításokat végez a rendszer összes elérhető processzormagján. A teszt ügyfélkörnyezetben %d percig fut."}, 
					{ "Instructions", "A CPU-stresszteszt egy ideig intenzív számításokat végez a rendszer összes elérhető processzormagján A teszt ügyfélkörnyezetben két percig fut."}, 
					{ "ToolName", "CPU-stresszteszt"}}
				},
				{ "Bahasa Indo", new Dictionary<string, string>()
					{{ "Description", "Pengujian Tekanan CPU menjalankan perhitungan intensif di semua inti prosesor yang tersedia di sistem Anda untuk jangka waktu tertentu. Pengujian akan berjalan selama dua menit di lingkungan pelanggan."}, 
					{ "DescriptionDynamic", "Pengujian Tekanan CPU menjalankan perhitungan intensif di semua inti prosesor yang tersedia di sistem Anda untuk jangka waktu tertentu. Pengujian akan berjalan selama %d menit di lingkungan pelanggan."}, 
	  				{ "Instructions", "Pengujian Tekanan CPU menjalankan perhitungan intensif di semua inti prosesor yang tersedia di sistem Anda untuk jangka waktu tertentu. Pengujian akan berjalan selama dua menit di lingkungan pelanggan."}, 
	  				{ "ToolName", "Pengujian Tekanan CPU"}}
				},
				{ "Italiano", new Dictionary<string, string>()
					{{ "Description", "Lo Stress test della CPU esegue calcoli intensivi su tutti i core di processore disponibili nel sistema per un determinato periodo di tempo. Il test viene eseguito per due minuti nell'ambiente del cliente."}, 
					{ "DescriptionDynamic", "Lo stress test della CPU esegue calcoli intensivi su tutti i core del processore disponibili nel sistema per un determinato periodo di tempo. Il test viene eseguito per %d minuto/i nell'ambiente del cliente."}, 
	  				{ "Instructions", "Lo Stress test della CPU esegue calcoli intensivi su tutti i core di processore disponibili nel sistema per un determinato periodo di tempo. Il test viene eseguito per due minuti nell'ambiente del cliente."}, 
	  				{ "ToolName", "Stress test della CPU"}}
				},
				{ "日本語", new Dictionary<string, string>()
					{{ "Description", "CPUストレス テストでは、システム上の使用可能なすべてのプロセッサ コアで集中的に計算を実行します。このテストは、お客様の環境で2分間実行されます。"}, 
					{ "DescriptionDynamic", "CPUストレス テストでは、システム上の使用可能なすべてのプロセッサ コアで集中的に計算を実行します。このテストは、お客様の環境で%d分間実行されます。"}, 
	  				{ "Instructions", "CPUストレス テストでは、システム上の使用可能なすべてのプロセッサ コアで集中的に計算を実行します。このテストは、お客様の環境で2分間実行されます。"}, 
	  				{ "ToolName", "CPUストレス テスト"}}
				},
				{ "한국어", new Dictionary<string, string>()
					{{ "Description", "CPU 스트레스 테스트에서는 일정 기간 동안 시스템에서 사용 가능한 모든 프로세서 코어에 대한 집중적인 계산을 수행합니다. 고객 환경에서 2분 동안 테스트가 실행됩니다."}, 
					{ "DescriptionDynamic", "CPU 스트레스 테스트에서는 일정 기간 시스템에서 사용 가능한 모든 프로세서 코어에 대한 집중적인 계산을 수행합니다. 고객 환경에서 %d분 동안 테스트가 실행됩니다."}, 
	  				{ "Instructions", "CPU 스트레스 테스트에서는 일정 기간 동안 시스템에서 사용 가능한 모든 프로세서 코어에 대한 집중적인 계산을 수행합니다. 고객 환경에서 2분 동안 테스트가 실행됩니다."}, 
	  				{ "ToolName", "CPU 스트레스 테스트"}}
				},
				{ "Lietuvių kalba", new Dictionary<string, string>()
					{{ "Description", "CPU apkrovimo patikros metu tam tikrą laiką atliekami didelės apimties visų galimų procesoriaus branduolių skaičiavimai. Tikrinimas vykdomas dvi minutes kliento aplinkoje."}, 
					{ "DescriptionDynamic", "CPU apkrovimo patikros metu tam tikrą laiką atliekami didelės apimties visų galimų procesoriaus branduolių skaičiavimai. Tikrinimas vykdomas %d minutes (-ių) kliento aplinkoje."}, 
					{ "Instructions", "CPU apkrovimo patikros metu tam tikrą laiką atliekami didelės apimties visų galimų procesoriaus branduolių skaičiavimai. Tikrinimas vykdomas dvi minutes kliento aplinkoje."}, 
					{ "ToolName", "CPU apkrovimo patikra"}}
				},
				{ "Latviešu valoda", new Dictionary<string, string>()
					{{ "Description", "CPU stresa testā noteiktu laika periodu tiek veikti intensīvi aprēķini saistībā ar visiem sistēmā pieejamajiem procesoru kodoliem. Šis tests notiks divu minūšu laikā klienta vidē."}, 
					{ "DescriptionDynamic", "CPU stresa testā noteiktu laika periodu tiek veikti intensīvi aprēķini saistībā ar visiem sistēmā pieejamajiem procesoru kodoliem. Šis tests notiks %d minūtes (-šu) laikā klienta vidē."}, 
					{ "Instructions", "CPU stresa testā noteiktu laika periodu tiek veikti intensīvi aprēķini saistībā ar visiem sistēmā pieejamajiem procesoru kodoliem. Šis tests notiks divu minūšu laikā klienta vidē."}, 
					{ "ToolName", "CPU stresa tests"}}
				},
				{ "Nederlands", new Dictionary<string, string>()
					{{ "Description", "De CPU-stresstest voert een bepaalde periode uitgebreide berekeningen op alle beschikbare processorkernen in uw systeem uit. De test wordt twee minuten lang in een klantenomgeving uitgevoerd."}, 
					{ "DescriptionDynamic", "De CPU-stresstest voert een bepaalde periode uitgebreide berekeningen op alle beschikbare processorkernen in uw systeem uit. De test wordt %d minu(u)t(en) lang in een klantenomgeving uitgevoerd."}, 
					{ "Instructions", "De CPU-stresstest voert een bepaalde periode uitgebreide berekeningen op alle beschikbare processorkernen in uw systeem uit. De test wordt twee minuten lang in een klantenomgeving uitgevoerd."}, 
					{ "ToolName", "CPU-stresstest"}}
				},
				{ "Norsk", new Dictionary<string, string>()
					{{ "Description", "Stresstesten for prosessoren bruker alle tilgjengelige prosessorkjerner i datamaskinen din og utfører intense utregninger i et gitt tidsrom. Testen vil kjøre i to minutter i et kundemiljø."}, 
					{ "DescriptionDynamic", "Stresstesten for prosessoren bruker alle tilgjengelige prosessorkjerner i datamaskinen din og utfører intense utregninger i et gitt tidsrom. Testen vil kjøre i %d minutt(er) i et kundemiljø."}, 
					{ "Instructions", "Stresstesten for prosessoren bruker alle tilgjengelige prosessorkjerner i datamaskinen din og utfører intense utregninger i et gitt tidsrom. Testen vil kjøre i to minutter i et kundemiljø."}, 
					{ "ToolName", "Stresstest for prosessor"}}
				},
				{ "Polski", new Dictionary<string, string>()
					{{ "Description", "Test obciążeniowy procesora CPU przeprowadza intensywne obliczenia na wszystkich dostępnych w systemie rdzeniach procesora przez pewien okres. Test będzie działać przez dwie minuty w środowisku klienta."}, 
					{ "DescriptionDynamic", "Test obciążeniowy procesora CPU przeprowadza intensywne obliczenia na wszystkich dostępnych w systemie rdzeniach procesora przez pewien okres. Test będzie działać przez %d minut(y) w środowisku klienta."}, 
					{ "Instructions", "Test obciążeniowy procesora CPU przeprowadza intensywne obliczenia na wszystkich dostępnych w systemie rdzeniach procesora przez pewien okres. Test będzie działać przez dwie minuty w środowisku klienta."}, 
					{ "ToolName", "Test obciążeniowy procesora CPU"}}
				},
				{ "Português (Brasil)", new Dictionary<string, string>()
					{{ "Description", "O teste de estresse da CPU realiza verificações intensas em todos os núcleos do processador disponíveis em seu sistema durante um período de tempo. O teste é realizado por dois minutos no ambiente do cliente."}, 
					{ "DescriptionDynamic", "O teste de estresse da CPU realiza verificações intensas em todos os núcleos do processador disponíveis em seu sistema durante um período de tempo. O teste é realizado por %d minuto(s) no ambiente do cliente."}, 
					{ "Instructions", "O teste de estresse da CPU realiza verificações intensas em todos os núcleos do processador disponíveis em seu sistema durante um período de tempo. O teste é realizado por dois minutos no ambiente do cliente."}, 
					{ "ToolName", "Teste de estresse da CPU"}}
				},
				{ "Português (Portugal)", new Dictionary<string, string>()
					{{ "Description", "O Teste de Esforço do CPU efetua computações intensivas em todos os núcleos de processador disponíveis no seu sistema durante um período de tempo. O teste executará durante dois minutos num ambiente de cliente."}, 
					{ "DescriptionDynamic", "O Teste de Esforço do CPU efetua computações intensivas em todos os núcleos de processador disponíveis no seu sistema durante um período de tempo. O teste executará durante %d minuto(s) num ambiente de cliente."}, 
					{ "Instructions", "O Teste de Esforço do CPU efetua computações intensivas em todos os núcleos de processador disponíveis no seu sistema durante um período de tempo. O teste executará durante dois minutos num ambiente de cliente."}, 
					{ "ToolName", "Teste de Esforço do CPU"}}
				},
				{ "Română", new Dictionary<string, string>()
					{{ "Description", "Testul de stres CPU efectuează evaluări intense asupra tuturor nucleelor procesoarelor din sistem, pentru o perioadă de timp. Testul se va executa timp de două minute în mediul unui client."}, 
					{ "DescriptionDynamic", "Testul de stres CPU efectuează evaluări intense asupra tuturor nucleelor de procesoare disponibile în sistem, pentru o perioadă de timp. Testul se va executa timp de %d minut(e) în mediul unui client."}, 
	  				{ "Instructions", "Testul de stres CPU efectuează evaluări intense asupra tuturor nucleelor procesoarelor din sistem, pentru o perioadă de timp. Testul se va executa timp de două minute în mediul unui client."}, 
	  				{ "ToolName", "Test de stres CPU"}}
				},
				{ "Русский", new Dictionary<string, string>()
					{{ "Description", "Во время стресс-теста ЦПУ все доступные в системе ядра процессора в течении определенного периода времени выполняют операции с большим объемом вычислений. Тестирование проводится в течение двух минут в среде заказчика."}, 
					{ "DescriptionDynamic", "При нагрузочном тестировании ЦП все доступные на компьютере ядра процессора в течение определенного времени выполняют операции с большим объемом вычислений. Тестирование будет выполняться %d\u00A0мин. в среде заказчика."}, 
	  				{ "Instructions", "Во время стресс-теста ЦПУ все доступные в системе ядра процессора в течении определенного периода времени выполняют операции с большим объемом вычислений. Тестирование проводится в течение двух минут в среде заказчика."}, 
	  				{ "ToolName", "Стресс-тест ЦПУ"}}
				},
				{ "Slovenčina", new Dictionary<string, string>()
					{{ "Description", "Záťažový test procesora vykonáva určitý čas náročné výpočty pomocou všetkých dostupných jadier procesora v systéme. Test bude v prostredí zákazníka spustený dve minúty."}, 
					{ "DescriptionDynamic", "Záťažový test procesora vykonáva určitý čas náročné výpočty pomocou všetkých dostupných jadier procesora v systéme. Test bude v prostredí zákazníka spustený %d min."}, 
	  				{ "Instructions", "Záťažový test procesora vykonáva určitý čas náročné výpočty pomocou všetkých dostupných jadier procesora v systéme. Test bude v prostredí zákazníka spustený dve minúty."}, 
	  				{ "ToolName", "Záťažový test procesora"}}
				},
				{ "Slovenščina", new Dictionary<string, string>()
					{{ "Description", "Obremenitveni preizkus CPE-ja določeno obdobje izvaja intenzivne računalniške operacije na vseh razpoložljivih procesorskih jedrih v sistemu. Preizkus se bo v okolju stranke izvajal dve minuti."}, 
					{ "DescriptionDynamic", "Obremenitveni preizkus CPE-ja določeno obdobje izvaja intenzivne računalniške operacije v vseh razpoložljivih procesorskih jedrih v sistemu. Preizkus se bo v okolju stranke izvajal %d min."}, 
	  				{ "Instructions", "Obremenitveni preizkus CPE-ja določeno obdobje izvaja intenzivne računalniške operacije na vseh razpoložljivih procesorskih jedrih v sistemu. Preizkus se bo v okolju stranke izvajal dve minuti."}, 
	  				{ "ToolName", "Obremenitveni preizkus CPE-ja"}}
				},
				{ "Srpski", new Dictionary<string, string>()
					{{ "Description", "Test opterećenja procesora vrši intenzivna proračunavanja na svim dostupnim procesorskim jezgrima na sistemu tokom određenog perioda. Test će trajati dva minuta u okruženju klijenta."}, 
					{ "DescriptionDynamic", "Test opterećenja procesora vrši intenzivna proračunavanja na svim dostupnim procesorskim jezgrima na sistemu tokom određenog perioda. Test će trajati %d minuta u okruženju klijenta."}, 
	  				{ "Instructions", "Test opterećenja procesora vrši intenzivna proračunavanja na svim dostupnim procesorskim jezgrima na sistemu tokom određenog perioda. Test će trajati dva minuta u okruženju klijenta."}, 
	  				{ "ToolName", "Testiranje opterećenja procesora"}}
				},
				{ "Svenska", new Dictionary<string, string>()
					{{ "Description", "Vid CPU-belastningstestet körs omfattande beräkningar på alla tillgängliga processorkärnor i systemet under en angiven tidsperiod. Testet körs i två minuter i en kundmiljö."}, 
					{ "DescriptionDynamic", "Vid CPU-belastningstestet körs omfattande beräkningar på alla tillgängliga processorkärnor i systemet under en angiven tidsperiod. Testet körs i %d minut(er) i en kundmiljö."}, 
	  				{ "Instructions", "Vid CPU-belastningstestet körs omfattande beräkningar på alla tillgängliga processorkärnor i systemet under en angiven tidsperiod. Testet körs i två minuter i en kundmiljö."}, 
	  				{ "ToolName", "CPU-belastningstest"}}
				},
				{ "ภาษาไทย", new Dictionary<string, string>()
					{{ "Description", "การทดสอบประสิทธิภาพหน่วยประมวลผล จะทำการประมวลผลอย่างละเอียดบนทุกโปรเซสเซอร์คอร์ที่สามารถใช้งานได้ในระบบของคุณในช่วงเวลาหนึ่ง การทดสอบจะดำเนินการเป็นเวลาสองนาทีในสภาพแวดล้อมของลูกค้า"}, 
					{ "DescriptionDynamic", "การทดสอบประสิทธิภาพหน่วยประมวลผลจะดำเนินการประมวลผลอย่างละเอียดบนทุกโปรเซสเซอร์คอร์ที่สามารถใช้งานได้ในระบบของคุณในช่วงเวลาหนึ่ง การทดสอบจะดำเนินการเป็นเวลา %d นาทีในสภาพแวดล้อมของลูกค้า"}, 
	  				{ "Instructions", "การทดสอบประสิทธิภาพหน่วยประมวลผล จะทำการประมวลผลอย่างละเอียดบนทุกโปรเซสเซอร์คอร์ที่สามารถใช้งานได้ในระบบของคุณในช่วงเวลาหนึ่ง การทดสอบจะดำเนินการเป็นเวลาสองนาทีในสภาพแวดล้อมของลูกค้า"}, 
	  				{ "ToolName", "การทดสอบประสิทธิภาพหน่วยประมวลผล"}}
				},
				{ "Türkçe", new Dictionary<string, string>()
					{{ "Description", "CPU Stres Testinde sisteminizdeki kullanılabilir işlemci çekirdeklerinde bir süreliğine yoğun hesaplamalar gerçekleştirir. Test, bir müşteri ortamında iki dakika sürecektir."}, 
					{ "DescriptionDynamic", "CPU Stres Testi, sisteminizdeki kullanılabilir tüm işlemci çekirdeklerinde bir süreliğine yoğun hesaplamalar gerçekleştirir. Test, bir müşteri ortamında %d dakika süreyle çalıştırılır."}, 
	  				{ "Instructions", "CPU Stres Testinde sisteminizdeki kullanılabilir işlemci çekirdeklerinde bir süreliğine yoğun hesaplamalar gerçekleştirir. Test, bir müşteri ortamında iki dakika sürecektir."}, 
	  				{ "ToolName", "CPU Stres Testi"}}
				},
				{ "Українська", new Dictionary<string, string>()
					{{ "Description", "Під час стрес-тесту ЦП усі доступні в системі ядра процесора протягом певного періоду часу виконують операції значної обчислювальної складності. Тестування проводиться протягом двох хвилин у середовищі замовника."}, 
					{ "DescriptionDynamic", "Під час стрес-тесту ЦП усі доступні в системі ядра процесора протягом певного часу виконують операції значної обчислювальної складності. Тестування проводиться протягом %d\u00A0хв. у середовищі замовника."}, 
	  				{ "Instructions", "Під час стрес-тесту ЦП усі доступні в системі ядра процесора протягом певного періоду часу виконують операції значної обчислювальної складності. Тестування проводиться протягом двох хвилин у середовищі замовника."}, 
	  				{ "ToolName", "Стрес-тест ЦП"}}
				},
				{ "繁體中文", new Dictionary<string, string>()
					{{ "Description", "「CPU 壓力測試」會在一段時間內，針對系統中的所有可用處理器核心執行密集型運算。 此測試在客戶環境中將執行兩分鐘。"}, 
					{ "DescriptionDynamic", "「CPU 壓力測試」會在一段時間內，針對系統中的所有可用處理器核心執行密集型運算。此測試在客戶環境中將執行 %d 分鐘。"}, 
					{ "Instructions", "「CPU 壓力測試」會在一段時間內，針對系統中的所有可用處理器核心執行密集型運算。 此測試在客戶環境中將執行兩分鐘。"}, 
					{ "ToolName", "CPU 壓力測試"}}
				},
				{ "简体中文", new Dictionary<string, string>()
					{{ "Description", "“CPU 压力测试”针对系统中所有可用的处理器核心执行一段时间的密集型计算。 在客户环境中，该测试将运行两分钟。"}, 
					{ "DescriptionDynamic", "“CPU 压力测试”针对系统中所有可用的处理器核心执行一段时间的密集型计算。在客户环境中，此测试将运行 %d 分钟。"}, 
					{ "Instructions", "“CPU 压力测试”针对系统中所有可用的处理器核心执行一段时间的密集型计算。 在客户环境中，该测试将运行两分钟。"}, 
					{ "ToolName", "CPU 压力测试"}}
				}
			};

			/// <summary>
			/// Follows the given context, so the text read through this instance changes whenever
			/// that context's Language changes.
			/// </summary>
			public LocalizedContent(ILocalizeContext localize)
			{
				// The context is stored as given; a null context makes a text property throw when
				// it is read, not here.
				Localize = localize;
			}

			/// <summary>
			/// Builds content fixed to English through a private context that ignores any attempt
			/// to change its language.
			/// </summary>
			public LocalizedContent()
			{
				Localize = new InvariantContext();
			}

			
			/// <summary>
			/// Throws KeyNotFoundException if the context's language has no table entry; with
			/// "Deutsch" it returns the German description.
			/// </summary>
			public string Description => content[Localize.Language]["Description"];

			
			/// <summary>
			/// Returns the template with %d still in place; replacing %d with 5 in the English text
			/// gives "...will run for 5 minute(s) in a customer environment."
			/// </summary>
			public string DescriptionDynamic => content[Localize.Language]["DescriptionDynamic"];

			
			/// <summary>
			/// In the English entry, Instructions holds the same text as Description.
			/// </summary>
			public string Instructions => content[Localize.Language]["Instructions"];

			
			/// <summary>
			/// Short tool title in the current language, for example "CPU Stress Test" for English.
			/// </summary>
			public string ToolName => content[Localize.Language]["ToolName"];

			/// <summary>
			/// Fixed context behind the parameterless constructor: the language is always English,
			/// it never changes, and no change notification is ever raised.
			/// </summary>
			private class InvariantContext : ILocalizeContext
			{
			    /// <summary>
			    /// Never right-to-left, in line with its fixed English language.
			    /// </summary>
			    public bool IsRTL => false;
			    /// <summary>
			    /// Always reports "English", the outer table key for the English text.
			    /// </summary>
			    public string Language
			    {
				    get => "English";
				    // Assignments are discarded, so setting a language on this context has no
				    // effect.
				    set { }
			    }

			    /// <summary>
			    /// Implemented explicitly, so reachable only through ILocalizeContext; handlers are
			    /// neither stored nor invoked, since the language they would report on can never
			    /// change.
			    /// </summary>
			    event PropertyChangedEventHandler? ILocalizeContext.LanguageChanged
			    {
				    add { }
				    remove { }
			    }
			}
		}

		# region Language Selection

		/// <summary>
		/// Maps a culture name or two-letter ISO code to a pair of canonical culture code and
		/// display name, where the display name is the outer key of the text table. Several keys
		/// share one pair: "nb-NO" and "nn-NO" both map to ("no", "Norsk"), and "zh-HK" maps to
		/// ("zh-TW", "繁體中文"). Keys are compared case-sensitively, and keys of three or more
		/// characters also serve as prefixes for culture English names in GetDefaultLanguage.
		/// </summary>
		public static readonly Dictionary<string, KeyValuePair<string, string>> SupportedLanguages = new()
		{
			{"ar", new KeyValuePair<string, string>("ar", "العربية")},
			{"bg", new KeyValuePair<string, string>("bg", "български")},
			{"cs", new KeyValuePair<string, string>("cs", "Čeština")},
			{"da", new KeyValuePair<string, string>("da", "Dansk")},
			{"de", new KeyValuePair<string, string>("de", "Deutsch")},
			{"el", new KeyValuePair<string, string>("el", "ελληνικά")},
			{"en", new KeyValuePair<string, string>("en", "English")},
			{"es", new KeyValuePair<string, string>("es", "Español")},
			{"gl-ES", new KeyValuePair<string, string>("gl-ES", "Castelán galego")},
			{"eu-ES", new KeyValuePair<string, string>("eu-ES", "Euskara gaztelania")},
			{"ca-ES", new KeyValuePair<string, string>("ca-ES", "Català castellà")},
			{"et", new KeyValuePair<string, string>("et", "esti keel")},
			{"fi", new KeyValuePair<string, string>("fi", "Suomi")},
			{"fr", new KeyValuePair<string, string>("fr", "Français")},
			{"he", new KeyValuePair<string, string>("he", "עברית")},
			{"hr", new KeyValuePair<string, string>("hr", "Hrvatski")},
			{"hu", new KeyValuePair<string, string>("hu", "Magyar")},
			{"id", new KeyValuePair<string, string>("id", "Bahasa Indo")},
			{"it", new KeyValuePair<string, string>("it", "Italiano")},
			{"ja", new KeyValuePair<string, string>("ja", "日本語")},
			{"ko", new KeyValuePair<string, string>("ko", "한국어")},
			{"lt", new KeyValuePair<string, string>("lt", "Lietuvių kalba")},
			{"lv", new KeyValuePair<string, string>("lv", "Latviešu valoda")},
			{"nl", new KeyValuePair<string, string>("nl", "Nederlands")},
			{"no", new KeyValuePair<string, string>("no", "Norsk")},
			{"nb-NO", new KeyValuePair<string, string>("no", "Norsk")},
		    {"nn-NO", new KeyValuePair<string, string>("no", "Norsk")},
			{"pl", new KeyValuePair<string, string>("pl", "Polski")},
			{"pt-BR", new KeyValuePair<string, string>("pt-BR", "Português (Brasil)")},
			{"pt-PT", new KeyValuePair<string, string>("pt-PT", "Português (Portugal)")},
			{"ro", new KeyValuePair<string, string>("ro", "Română")},
			{"ru", new KeyValuePair<string, string>("ru", "Русский")},
			{"sk", new KeyValuePair<string, string>("sk", "Slovenčina")},
			{"sl", new KeyValuePair<string, string>("sl", "Slovenščina")},
			{"sr", new KeyValuePair<string, string>("sr", "Srpski")},
			{"sv", new KeyValuePair<string, string>("sv", "Svenska")},
			{"th", new KeyValuePair<string, string>("th", "ภาษาไทย")},
			{"tr", new KeyValuePair<string, string>("tr", "Türkçe")},
			{"uk", new KeyValuePair<string, string>("uk", "Українська")},
			{"zh-TW", new KeyValuePair<string, string>("zh-TW", "繁體中文")},
			{"zh-HK", new KeyValuePair<string, string>("zh-TW", "繁體中文")},
			{"zh-Hans-HK", new KeyValuePair<string, string>("zh-TW", "繁體中文")},
			{"zh-MO", new KeyValuePair<string, string>("zh-TW", "繁體中文")},
			{"zh-CHT", new KeyValuePair<string, string>("zh-TW", "繁體中文")},
			{"zh-CN", new KeyValuePair<string, string>("zh-CN", "简体中文")},
			{"chinese(simplified", new KeyValuePair<string, string>("zh-CN", "简体中文")},
			{"zh-SG", new KeyValuePair<string, string>("zh-CN", "简体中文")},
			{"zh-CHS", new KeyValuePair<string, string>("zh-CN", "简体中文")}
		};

		/// <summary>
		/// Process-wide cache of the chosen default display name; null until GetDefaultLanguage()
		/// first runs.
		/// </summary>
		private static string? defaultLanguage;

		/// <summary>
		/// Picks a display name in three stages: a prefix match of the normalized English culture
		/// name against the longer keys, then an exact match of the full culture name, then the
		/// two-letter code, with English as the fallback. Returns the display name, not the culture
		/// code.
		/// </summary>
		private static string GetDefaultLanguage(string twoLetterCulture, string englishName, string culture)
		{
			// English is the result when no stage matches, for example a culture such as "sw-KE"
			// whose full name and two-letter code "sw" are both absent from the table.
			KeyValuePair<string, string> languageName = new KeyValuePair<string, string>("en", SupportedLanguages["en"].Value);

			// Runs before the exact-name checks, so a prefix hit wins over a matching culture
			// name.
			foreach (var item in SupportedLanguages)
			{
				// Keys shorter than three characters are skipped so two-letter codes are never
				// tried as prefixes. englishName arrives lowercased with spaces removed, so a
				// prefix key must be written in that form: "chinese(simplified,china)" starts with
				// "chinese(simplified" and yields "简体中文".
				if (item.Key.Length >= 3 && englishName.StartsWith(item.Key))
				{
					// Returns at once with the first prefix match found in enumeration order.
					return item.Value.Value;
				}
			}

			// The full culture name is tried before the two-letter code, so "pt-PT" yields
			// "Português (Portugal)" even though "pt" has no key; "de-AT" has no key of its own
			// and falls through to "de", giving "Deutsch".
			if (SupportedLanguages.ContainsKey(culture))
				languageName = SupportedLanguages[culture];
			else if (SupportedLanguages.ContainsKey(twoLetterCulture))
				languageName = SupportedLanguages[twoLetterCulture];

			// Always a non-empty display name, which lets GetDefaultLanguage() treat a filled
			// cache as final.
			return languageName.Value;
		}

		/// <summary>
		/// Returns the default display name derived from the current culture, computing it on the
		/// first call and returning the cached value on later calls.
		/// </summary>
		private static string GetDefaultLanguage()
		{
			// Culture changes after the first call are not seen, since nothing in this class
			// clears the cache.
			if (string.IsNullOrEmpty(defaultLanguage))
			{
				// The culture used is that of the calling thread at the time of the first call.
				string twoLetterCulture = CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
				// Lowercased and stripped of spaces to fit the prefix keys, for example "Chinese
				// (Simplified, China)" becomes "chinese(simplified,china)".
				string englishName =
					CultureInfo.CurrentCulture.EnglishName.ToLowerInvariant().Replace(" ", string.Empty);
				// Full culture name such as "pt-BR", tried for an exact key match before the
				// two-letter code.
				string culture = CultureInfo.CurrentCulture.Name;
				// No lock guards this assignment, so concurrent first calls may each compute and
				// store a value.
				defaultLanguage = GetDefaultLanguage(twoLetterCulture, englishName, culture);
			}

			// Non-null here, because the helper never returns an empty string.
			return defaultLanguage;
		}

		/// <summary>
		/// Reverse lookup: finds the canonical culture code whose display name equals the context's
		/// Language; "Português (Brasil)" gives "pt-BR" and "Norsk" gives "no".
		/// </summary>
		private static string GetSupportedLanguageCultureName(ILocalizeContext language)
		{
			// Fallback when the display name appears nowhere in the table, including a name that
			// differs only in letter case.
			var result = "en";
			// Scans the pairs, not the keys, so alias keys such as "nb-NO" are never returned.
			// Keys that share a display name also share a canonical code, so the result does not
			// depend on enumeration order.
			foreach (var item in SupportedLanguages.Values)
			{
				// Ordinal string equality; language must not be null, since its Language is read
				// on every pass.
				if (item.Value == language.Language)
				{
					result = item.Key;
					// The first match is enough, because any later match would carry the same
					// code.
					break;
				}
			}

			return result;
		}

		# endregion
	}
}
