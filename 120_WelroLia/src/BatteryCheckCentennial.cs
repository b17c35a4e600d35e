/*
 * Runs a battery-check tool and serves its localized texts. The wrapper reports a test name and a
 * fixed id. It builds a command line that selects a battery and points the log at Battery.xml in
 * the working directory. Before install, it installs the shared software framework once, but only
 * when at least one battery exists. GetLocalizedString matches a key against LocalizedContent's
 * public properties by reflection, and each property looks up the context's display name in a
 * per-language table. SupportedLanguages maps culture codes and one English-name prefix to (code,
 * display name) pairs: GetDefaultLanguage caches the display name picked for the current culture,
 * and GetSupportedLanguageCultureName maps a display name back to its code.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;
using ToolFrameworkPackage;

namespace WelroLia
{
	/// <summary>
	/// Concrete battery-check wrapper that adds a log-path argument, a framework install step and
	/// localized texts on top of BatteryCheckWrapperBase.
	/// </summary>
	public class BatteryCheckCentennial : BatteryCheckWrapperBase
	{
		/// <summary>
		/// Copied into every BatteryMetaData the base builds, both in ResultMetaData and in the
		/// "Did not run" result of ExExecute, so results from this wrapper are tagged as the
		/// BatteryCheck tool.
		/// </summary>
		protected override BatteryMetaData.ToolName TestName { get; } = BatteryMetaData.ToolName.BatteryCheck;



		/// <summary>
		/// The base stores the list as BatteryList; it supplies one instance per battery and
		/// decides in ExPreInstall whether anything is installed at all.
		/// </summary>
		public BatteryCheckCentennial(List<IBattery> batteries)
			: base(batteries) { }

		/// <summary>
		/// Builds the arguments from the instance; the duration and logFile parameters are not
		/// read. Each argument begins with a space so it can follow other text. For the battery
		/// with InstanceId 2 the result is " -batteryindex=1 -log="&lt;working
		/// directory&gt;\Battery.xml"". With no instance the index is left out and only the log
		/// path is passed.
		/// </summary>
		public override string GetDefaultCommandLineArgs(TimeSpan duration, string logFile = null, string instance = null)
		{
			// Starts empty so that with no instance the result is just the log argument.
			var commandLineArgs = "";

			// Null and empty are treated alike: both skip the index argument, and the tool then
			// gets no battery selection.
			if (!string.IsNullOrEmpty(instance))
			{
				// When present, the index argument comes before the log argument.
				commandLineArgs += " -batteryindex=" + ZeroBasedInstance(instance);
			}
			// The quotes keep a working directory that contains spaces together as one argument.
			commandLineArgs += $" -log=\"{GetBatteryCheckFilePath()}\"";
			return commandLineArgs;
		}

		/// <summary>
		/// Path.Combine inserts a separator only when the working directory does not already end in
		/// one, so &lt;dir&gt; and &lt;dir&gt;\ both yield &lt;dir&gt;\Battery.xml.
		/// </summary>
		protected string GetBatteryCheckFilePath() { return Path.Combine(FrameworkContext.WorkingDirectory, "Battery.xml"); }

		/// <summary>
		/// Decides whether this tool applies and, when it does, installs the shared software
		/// framework at most once for the whole process.
		/// </summary>
		public override bool ExPreInstall()
		{
			// No batteries means the tool is skipped: false is returned and no install is
			// attempted.
			var batteryPresent = BatteryList.Count > 0;
			// The handle is static in BatteryCheckWrapperBase, so it is shared by every wrapper
			// instance and subclass; once any of them has set it, later calls skip the install
			// entirely.
			if (batteryPresent && hpFrameworkInstallerHandle == null)
			{
				try
				{
					// The handle is assigned before Install runs: if Install throws, the handle
					// stays set and no later call retries, while a failure in getting Instance
					// leaves it null so the next call tries again.
					hpFrameworkInstallerHandle = HPSoftwareFramework.Instance;
					hpFrameworkInstallerHandle.Install();
				}
				catch (Exception)
				{
					// Any install failure is reduced to a warning; ExExecute later reads the
					// installation status itself and returns a "Did not run" result if the
					// framework is not installed.
					Trace.Warn("Failed to load Casl", null);
				}
			}
			// The result depends only on battery presence, not on whether the install succeeded.
			return batteryPresent;
		}

		/// <summary>
		/// Fixed identity of this tool; the same value is parsed on every read, so ids compare
		/// equal across instances.
		/// </summary>
		public override Guid Id
		{
			get
			{
				return Guid.Parse("91B10592-521E-4F81-B130-5E4E5F751146");
			}
		}

		/// <summary>
		/// Backing field for Localized; it stays null until the first localized lookup.
		/// </summary>
		private LocalizedContent localized;

		/// <summary>
		/// Lazy accessor: the table is built on first use, so a wrapper that never localizes does
		/// not create it.
		/// </summary>
		private LocalizedContent Localized
		{
			get
			{
				if (localized == null)
				{
					// Built with the inherited Localize context; LocalizedContent reads that
					// context's Language on each property access, so this one instance serves
					// every later lookup.
					localized = new LocalizedContent(Localize);
				}
				return localized;
			}
		}

		/// <summary>
		/// Resolves a key case-insensitively against LocalizedContent's property names: "toolname"
		/// and "TOOLNAME" both select ToolName, which for the English context gives "Battery
		/// Check". A key that matches no property, such as "Title", is returned unchanged. A null
		/// key throws NullReferenceException at the ToLowerInvariant call.
		/// </summary>
		public override string GetLocalizedString(string key)
		{
			// GetProperties returns only public properties, so the private Localize property is
			// never matched; the candidates are Description, Instructions and ToolName.
			foreach (PropertyInfo p in Localized.GetType().GetProperties())
			{
				// Lowercasing both sides with the invariant culture keeps the match independent of
				// the current culture; for example, a Turkish culture cannot change how "I" is
				// lowered.
				if (p.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
				{
					// The getter indexes the table by the context's current language; a language
					// missing from the table makes it throw, and reflection delivers that as
					// TargetInvocationException.
					return p.GetValue(Localized).ToString();
				}
			}
			// Returning the key itself gives callers something to display even for an unknown key.
			return key;
		}


		/// <summary>
		/// Cache for the display name chosen for the current culture; it is static, so all
		/// instances share the first result.
		/// </summary>
		private static string defaultLanguage;

		// a little bit of extra smarts added here for better culture matching
		private static string GetDefaultLanguage(string twoLetterCulture, string englishName, string culture)
		{
			// Fallback used when no prefix, culture name or two-letter code matches: the pair
			// whose display name is "English".
			var key = new KeyValuePair<string, string>("en", SupportedLanguages["en"].Value);


			// Prefix pass over the normalized English culture name, done before any exact match.
			foreach (var pair in SupportedLanguages)
			{
				// Keys shorter than three characters are the two-letter codes and are skipped.
				// Because englishName is lowercased with spaces removed, "Chinese (Simplified,
				// PRC)" becomes "chinese(simplified,prc)" and matches the key
				// "chinese(simplified". Keys that contain capitals cannot match a lowercased name.
				if (pair.Key.Length >= 3 && englishName.StartsWith(pair.Key))
				{
					// A prefix hit returns at once, so it wins over the culture-name and
					// two-letter checks below.
					return pair.Value.Value;
				}
			}

			// we have a specific variant for the language
			if (SupportedLanguages.ContainsKey(culture))
			{
				// Exact culture name: "zh-HK" gives the pair ("zh-TW", "繁體中文"), and "nb-NO" gives
				// ("no", "Norsk").
				key = (KeyValuePair<string, string>)SupportedLanguages[culture];
			}

			// we have a specific match on the language, not just the country
			else if (SupportedLanguages.ContainsKey(twoLetterCulture))
			{
				// Two-letter code: the culture "de-AT" is not a key, so "de" is tried and yields
				// "Deutsch". A culture whose code is absent, such as "is-IS", keeps the English
				// fallback.
				key = (KeyValuePair<string, string>)SupportedLanguages[twoLetterCulture];
			}

			// Only the display name is returned, because it is the key LocalizedContent's table
			// uses; the code half of the pair is dropped.
			return key.Value;
		}

		/// <summary>
		/// Reads the current culture once and caches the result, so later changes to
		/// CultureInfo.CurrentCulture are not seen by this method.
		/// </summary>
		private static string GetDefaultLanguage()
		{
			// Every display name in SupportedLanguages is non-empty, so after the first call the
			// cached value is always reused.
			if (string.IsNullOrEmpty(defaultLanguage))
			{
				// For "de-AT" this is "de".
				var twoLetterCulture = CultureInfo.CurrentCulture.TwoLetterISOLanguageName;

				// Normalized to the lowercase, space-free form that the prefix keys use.
				var englishName = CultureInfo.CurrentCulture.EnglishName.ToLowerInvariant().Replace(" ", "");

				// Full name such as "pt-BR", tried as an exact key; the default dictionary
				// comparer matches keys case-sensitively.
				var culture = CultureInfo.CurrentCulture.Name;

				// Delegates the matching to the overload above and stores the chosen display name
				// for later calls.
				defaultLanguage = GetDefaultLanguage(twoLetterCulture, englishName, culture);
			}

			return defaultLanguage;
		}

		/// <summary>
		/// Inverse lookup from a context's display name back to the code half of its pair, for
		/// example "Deutsch" to "de" and "繁體中文" to "zh-TW"; an unknown name gives "en".
		/// </summary>
		private static string GetSupportedLanguageCultureName(ILocalizeContext language)
		{
			// Default used when no pair has the context's language as its display name.
			var target = "en";
			// Iterates the pairs rather than the keys, so aliases such as "zh-HK" and "zh-MO" are
			// visited as duplicate pairs.
			foreach (var pair in SupportedLanguages.Values)
			{
				// String == is an ordinal, case-sensitive comparison, so the context's name must
				// match the table's spelling exactly.
				if (pair.Value == language.Language)
				{
					target = pair.Key;
					// Stops at the first hit; every alias of a display name carries the same code
					// (all three Norsk entries carry "no"), so the result does not depend on
					// enumeration order.
					break;
				}
			}

			return target;
		}

		/// <summary>
		/// Keys are culture names, two-letter codes or one lowercased English-name prefix; each
		/// value pairs the language's code with its native display name. Several keys alias one
		/// pair, so "zh-SG" and "zh-CHS" both map to ("zh-CN", "简体中文"). Each display name must also
		/// be an outer key of LocalizedContent's table, or localized lookups throw.
		/// </summary>
		private static Dictionary<string, KeyValuePair<string, string>> SupportedLanguages = new Dictionary<string, KeyValuePair<string, string>>
														{
                                                            {"ar", new KeyValuePair<string, string>("ar", "العربية")},
                                                            {"bg", new KeyValuePair<string, string>("bg", "български")},
                                                            {"cs", new KeyValuePair<string, string>("cs", "Čeština")},
                                                            {"da", new KeyValuePair<string, string>("da", "Dansk")},
                                                            {"de", new KeyValuePair<string, string>("de", "Deutsch")},
                                                            {"el", new KeyValuePair<string, string>("el", "ελληνικά")},
                                                            {"en", new KeyValuePair<string, string>("en", "English")},
                                                            {"es", new KeyValuePair<string, string>("es", "Español")},
                                                            {"et", new KeyValuePair<string, string>("et", "esti keel")},
                                                            {"fi", new KeyValuePair<string, string>("fi", "Suomi")},
                                                            {"fr", new KeyValuePair<string, string>("fr", "Français")},
                                                            {"he", new KeyValuePair<string, string>("he", "עברית")},
                                                            {"hr", new KeyValuePair<string, string>("hr", "Hrvatski")},
                                                            {"hu", new KeyValuePair<string, string>("hu", "Magyar")},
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
                                                            {"ru", new KeyValuePair<string, string>("ru", "Русский язык")},
                                                            {"sk", new KeyValuePair<string, string>("sk", "Slovenčina")},
                                                            {"sl", new KeyValuePair<string, string>("sl", "Slovenščina")},
                                                            {"sr", new KeyValuePair<string, string>("sr", "српски")},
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
		/// Per-language text table with one property per localizable key; GetLocalizedString finds
		/// these properties by name, so a public property added here becomes a valid key.
		/// </summary>
		private class LocalizedContent
		{
			/// <summary>
			/// The outer key is a display name from SupportedLanguages; the inner keys are
			/// Description, Instructions and ToolName. Every display name used in
			/// SupportedLanguages has an entry, and in each entry Instructions carries the same
			/// text as Description. A new inner key is reachable through GetLocalizedString only if
			/// a matching public property is added.
			/// </summary>
			private Dictionary<string, Dictionary<string, string>> content = new Dictionary<string, Dictionary<string, string>>
																			   {
                                                                                   {"العربية", new Dictionary<string, string>{
                                                                                       {"Description", "سيقوم اختبار البطارية بفحص النظام الخاص بك للتأكد من عمل البطارية بشكل ملائم."},
                                                                                       {"Instructions", "سيقوم اختبار البطارية بفحص النظام الخاص بك للتأكد من عمل البطارية بشكل ملائم."},
                                                                                       {"ToolName", "فحص البطارية"
                                                                                   }}},
                                                                                   {"български", new Dictionary<string, string>{
                                                                                       {"Description", "Тестът на батерията ще провери дали батерията на системата работи нормално."},
                                                                                       {"Instructions", "Тестът на батерията ще провери дали батерията на системата работи нормално."},
                                                                                       {"ToolName", "Проверка на батерията"
                                                                                   }}},
                                                                                   {"Čeština", new Dictionary<string, string>{
                                                                                       {"Description", "Test baterie ověří, zda baterie počítače funguje správně."},
                                                                                       {"Instructions", "Test baterie ověří, zda baterie počítače funguje správně."},
                                                                                       {"ToolName", "Kontrola baterie"
                                                                                   }}},
                                                                                   {"Dansk", new Dictionary<string, string>{
                                                                                       {"Description", "Batteritesten kontrollerer systemet for at sikre, at batteriet fungerer korrekt."},
                                                                                       {"Instructions", "Batteritesten kontrollerer systemet for at sikre, at batteriet fungerer korrekt."},
                                                                                       {"ToolName", "Batterikontrol"
                                                                                   }}},
                                                                                   {"Deutsch", new Dictionary<string, string>{
                                                                                       {"Description", "Der Akku-Test überprüft Ihr System, um sicherzustellen, dass der Akku ordnungsgemäß funktioniert."},
                                                                                       {"Instructions", "Der Akku-Test überprüft Ihr System, um sicherzustellen, dass der Akku ordnungsgemäß funktioniert."},
                                                                                       {"ToolName", "Akku-Test"
                                                                                   }}},
                                                                                   {"ελληνικά", new Dictionary<string, string>{
                                                                                       {"Description", "Ο έλεγχος μπαταρίας ελέγχει το σύστημα για να διασφαλίσει ότι η μπαταρία λειτουργεί σωστά."},
                                                                                       {"Instructions", "Ο έλεγχος μπαταρίας ελέγχει το σύστημα για να διασφαλίσει ότι η μπαταρία λειτουργεί σωστά."},
                                                                                       {"ToolName", "Έλεγχος μπαταρίας"
                                                                                   }}},
                                                                                   {"English", new Dictionary<string, string>{
                                                                                       {"Description", "The Battery Test will check your system to make sure that the battery is functioning properly."},
                                                                                       {"Instructions", "The Battery Test will check your system to make sure that the battery is functioning properly."},
                                                                                       {"ToolName", "Battery Check"
                                                                                   }}},
                                                                                   {"Español", new Dictionary<string, string>{
                                                                                       {"Description", "La prueba de batería verificará su sistema para asegurarse de que la batería del sistema funcione correctamente."},
                                                                                       {"Instructions", "La prueba de batería verificará su sistema para asegurarse de que la batería del sistema funcione correctamente."},
                                                                                       {"ToolName", "Verificación de la batería"
                                                                                   }}},
                                                                                   {"esti keel", new Dictionary<string, string>{
                                                                                       {"Description", "Akutest kontrollib teie süsteemi veendumaks, et aku töötab korralikult."},
                                                                                       {"Instructions", "Akutest kontrollib teie süsteemi veendumaks, et aku töötab korralikult."},
                                                                                       {"ToolName", "Akukontroll"
                                                                                   }}},
                                                                                   {"Suomi", new Dictionary<string, string>{
                                                                                       {"Description", "Akkutesti tarkistaa järjestelmän ja varmistaa, että akku toimii oikein."},
                                                                                       {"Instructions", "Akkutesti tarkistaa järjestelmän ja varmistaa, että akku toimii oikein."},
                                                                                       {"ToolName", "Akun tarkistus"
                                                                                   }}},
                                                                                   {"Français", new Dictionary<string, string>{
                                                                                       {"Description", "Le test batterie vérifie votre système pour s'assurer que la batterie fonctionne correctement."},
                                                                                       {"Instructions", "Le test batterie vérifie votre système pour s'assurer que la batterie fonctionne correctement."},
                                                                                       {"ToolName", "Contrôle de la batterie"
                                                                                   }}},
                                                                                   {"עברית", new Dictionary<string, string>{
                                                                                       {"Description", "בדיקת הסוללה תבדוק את המערכת כדי לוודא שהסוללה פועלת כראוי."},
                                                                                       {"Instructions", "בדיקת הסוללה תבדוק את המערכת כדי לוודא שהסוללה פועלת כראוי."},
                                                                                       {"ToolName", "Battery Check (בדיקת הסוללה)"

                                                                                   }}},
                                                                                   {"Hrvatski", new Dictionary<string, string>{
                                                                                       {"Description", "Testiranje baterije provjerava sustav kako bi se osiguralo da ispravno funkcionira."},
                                                                                       {"Instructions", "Testiranje baterije provjerava sustav kako bi se osiguralo da ispravno funkcionira."},
                                                                                       {"ToolName", "Provjera baterije"
                                                                                   }}},
                                                                                   {"Magyar", new Dictionary<string, string>{
                                                                                       {"Description", "Az akkumulátorteszt ellenőrzi, hogy a számítógép akkumulátora megfelelően működik-e."},
                                                                                       {"Instructions", "Az akkumulátorteszt ellenőrzi, hogy a számítógép akkumulátora megfelelően működik-e."},
                                                                                       {"ToolName", "Akkumulátor-ellenőrzés"
                                                                                   }}},
                                                                                   {"Italiano", new Dictionary<string, string>{
                                                                                       {"Description", "Durante il test della batteria verrà verificato il corretto funzionamento della batteria."},
                                                                                       {"Instructions", "Durante il test della batteria verrà verificato il corretto funzionamento della batteria."},
                                                                                       {"ToolName", "Controllo batteria"
                                                                                   }}},
                                                                                   {"日本語", new Dictionary<string, string>{
                                                                                       {"Description", "バッテリ テストではシステムをチェックし、バッテリが正しく機能しているか確認します。"},
                                                                                       {"Instructions", "バッテリ テストではシステムをチェックし、バッテリが正しく機能しているか確認します。"},
                                                                                       {"ToolName", "バッテリ チェック"
                                                                                   }}},
                                                                                   {"한국어", new Dictionary<string, string>{
                                                                                       {"Description", "배터리 테스트에서는 사용자 시스템의 배터리가 제대로 작동하는지 확인합니다."},
                                                                                       {"Instructions", "배터리 테스트에서는 사용자 시스템의 배터리가 제대로 작동하는지 확인합니다."},
                                                                                       {"ToolName", "배터리 확인"
                                                                                   }}},
                                                                                   {"Lietuvių kalba", new Dictionary<string, string>{
                                                                                       {"Description", "Vykdant akumuliatoriaus tikrinimą bus patikrinta, ar sistemos akumuliatorius veikia tinkamai."},
                                                                                       {"Instructions", "Vykdant akumuliatoriaus tikrinimą bus patikrinta, ar sistemos akumuliatorius veikia tinkamai."},
                                                                                       {"ToolName", "Akumuliatoriaus patikrinimas"
                                                                                   }}},
                                                                                   {"Latviešu valoda", new Dictionary<string, string>{
                                                                                       {"Description", "Palaižot lietojumprogrammu Battery Test (Akumulatora tests), sistēmā tiks pārbaudīts, vai akumulators darbojas pareizi."},
                                                                                       {"Instructions", "Palaižot lietojumprogrammu Battery Test (Akumulatora tests), sistēmā tiks pārbaudīts, vai akumulators darbojas pareizi."},
                                                                                       {"ToolName", "Battery Check (Akumulatora pārbaude)"
                                                                                   }}},
                                                                                   {"Nederlands", new Dictionary<string, string>{
                                                                                       {"Description", "Met de Accutest wordt het systeem gecontroleerd om na te gaan of de accu correct werkt."},
                                                                                       {"Instructions", "Met de Accutest wordt het systeem gecontroleerd om na te gaan of de accu correct werkt."},
                                                                                       {"ToolName", "Accucontrole"
                                                                                   }}},
                                                                                   {"Norsk", new Dictionary<string, string>{
                                                                                       {"Description", "Batteritesten vil kontrollere systemet for å være sikker på at batteriet fungerer som det skal."},
                                                                                       {"Instructions", "Batteritesten vil kontrollere systemet for å være sikker på at batteriet fungerer som det skal."},
                                                                                       {"ToolName", "Batterisjekk"
                                                                                   }}},
                                                                                   {"Polski", new Dictionary<string, string>{
                                                                                       {"Description", "Test baterii umożliwia sprawdzenie działania baterii komputera."},
                                                                                       {"Instructions", "Test baterii umożliwia sprawdzenie działania baterii komputera."},
                                                                                       {"ToolName", "Sprawdzanie baterii"
                                                                                   }}},
                                                                                   {"Português (Brasil)", new Dictionary<string, string>{
                                                                                       {"Description", "O teste de bateria verificará seu sistema para garantir que a bateria esteja funcionando corretamente."},
                                                                                       {"Instructions", "O teste de bateria verificará seu sistema para garantir que a bateria esteja funcionando corretamente."},
                                                                                       {"ToolName", "Verificação da bateria"
                                                                                   }}},
                                                                                   {"Português (Portugal)", new Dictionary<string, string>{
                                                                                       {"Description", "O Teste de Bateria irá inspecionar o seu sistema a fim de certificar de que a bateria está a funcionar corretamente."},
                                                                                       {"Instructions", "O Teste de Bateria irá inspecionar o seu sistema a fim de certificar de que a bateria está a funcionar corretamente."},
                                                                                       {"ToolName", "Verificação de Bateria"
                                                                                   }}},
                                                                                   {"Română", new Dictionary<string, string>{
                                                                                       {"Description", "Testul de acumulator va face verificarea sistemului pentru a avea siguranţa că acumulatorul funcţionează corect."},
                                                                                       {"Instructions", "Testul de acumulator va face verificarea sistemului pentru a avea siguranţa că acumulatorul funcţionează corect."},
                                                                                       {"ToolName", "Verificare acumulator"
                                                                                   }}},
                                                                                   {"Русский язык", new Dictionary<string, string>{
                                                                                       {"Description", "Проверка батареи проверит систему на надлежащую работу батареи системы."},
                                                                                       {"Instructions", "Проверка батареи проверит систему на надлежащую работу батареи системы."},
                                                                                       {"ToolName", "Проверка батареи"
                                                                                   }}},
                                                                                   {"Slovenčina", new Dictionary<string, string>{
                                                                                       {"Description", "Test batérie skontroluje systém a overí, či batéria pracuje správne."},
                                                                                       {"Instructions", "Test batérie skontroluje systém a overí, či batéria pracuje správne."},
                                                                                       {"ToolName", "Kontrola batérie"
                                                                                   }}},
                                                                                   {"Slovenščina", new Dictionary<string, string>{
                                                                                       {"Description", "S preverjanjem akumulatorja bosta preverjena vaš sistem in pravilno delovanje akumulatorja."},
                                                                                       {"Instructions", "S preverjanjem akumulatorja bosta preverjena vaš sistem in pravilno delovanje akumulatorja."},
                                                                                       {"ToolName", "Preverjanje akumulatorja"
                                                                                   }}},
                                                                                   {"српски", new Dictionary<string, string>{
                                                                                       {"Description", "Test baterije će proveriti sistem kako biste bili sigurni da baterija pravilno funkcioniše."},
                                                                                       {"Instructions", "Test baterije će proveriti sistem kako biste bili sigurni da baterija pravilno funkcioniše."},
                                                                                       {"ToolName", "Provera baterije"
                                                                                   }}},
                                                                                   {"Svenska", new Dictionary<string, string>{
                                                                                       {"Description", "Under Battery Test (batteritest) kontrolleras datorn för att säkerställa att batteriet fungerar som det ska."},
                                                                                       {"Instructions", "Under Battery Test (batteritest) kontrolleras datorn för att säkerställa att batteriet fungerar som det ska."},
                                                                                       {"ToolName", "Batterikontroll"
                                                                                   }}},
                                                                                   {"ภาษาไทย", new Dictionary<string, string>{
                                                                                       {"Description", "การทดสอบแบตเตอรี่จะตรวจสอบระบบของคุณเพื่อตรวจสอบว่าแบตเตอรี่ทำงานอย่างถูกต้อง"},
                                                                                       {"Instructions", "การทดสอบแบตเตอรี่จะตรวจสอบระบบของคุณเพื่อตรวจสอบว่าแบตเตอรี่ทำงานอย่างถูกต้อง"},
                                                                                       {"ToolName", "การตรวจสอบแบตเตอรี่"
                                                                                   }}},
                                                                                   {"Türkçe", new Dictionary<string, string>{
                                                                                       {"Description", "Pil Testi, pilin düzgün çalışıp çalışmadığını belirlemek için sisteminizi denetler."},
                                                                                       {"Instructions", "Pil Testi, pilin düzgün çalışıp çalışmadığını belirlemek için sisteminizi denetler."},
                                                                                       {"ToolName", "Pil Denetimi"
                                                                                   }}},
                                                                                   {"Українська", new Dictionary<string, string>{
                                                                                       {"Description", "Під час перевірки батареї систему буде перевірено на належну роботу батареї."},
                                                                                       {"Instructions", "Під час перевірки батареї систему буде перевірено на належну роботу батареї."},
                                                                                       {"ToolName", "Перевірка батареї"
                                                                                   }}},
                                                                                   {"繁體中文", new Dictionary<string, string>{
                                                                                       {"Description", "「電池測試」將檢查您的系統，以確定電池運作正常。"},
                                                                                       {"Instructions", "「電池測試」將檢查您的系統，以確定電池運作正常。"},
                                                                                       {"ToolName", "電池檢查"
                                                                                   }}},
                                                                                   {"简体中文", new Dictionary<string, string>{
                                                                                       {"Description", "电池测试将检查您的系统，以确保电池正常工作。"},
                                                                                       {"Instructions", "电池测试将检查您的系统，以确保电池正常工作。"},
                                                                                       {"ToolName", "电池检查"
                                                                                   }}}											
																			   };

			/// <summary>
			/// Looked up on every read, so the text follows the context's Language at call time; a
			/// Language given as a code such as "en" rather than a display name such as "English"
			/// throws KeyNotFoundException.
			/// </summary>
			public string Description => content[Localize.Language]["Description"];

			/// <summary>
			/// Same lookup as Description, using the Instructions key.
			/// </summary>
			public string Instructions => content[Localize.Language]["Instructions"];

			/// <summary>
			/// Same lookup, using the ToolName key; the English value is "Battery Check".
			/// </summary>
			public string ToolName => content[Localize.Language]["ToolName"];

			/// <summary>
			/// Stores the context without a null check, so a null context fails at the first
			/// property read.
			/// </summary>
			public LocalizedContent(ILocalizeContext localize) { Localize = localize; }

			/// <summary>
			/// Private by default, which keeps it out of the public properties that
			/// GetLocalizedString scans.
			/// </summary>
			ILocalizeContext Localize { get; set; }
		}
	}
}
