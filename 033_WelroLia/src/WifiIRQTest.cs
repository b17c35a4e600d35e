/*
 * Describes a wireless-adapter IRQ diagnostic for the surrounding network test framework. It lists
 * Wi-Fi adapters as test instances and builds the command line that runs the IRQ subtest against
 * one of them. It also supplies the test's description, instructions and tool name in many
 * languages. Two tables are joined through display names: SupportedLanguages maps culture codes to
 * a culture name and a display name, and the nested content table is keyed by those same display
 * names. The Localized view follows the base class's localization context, the Invariant view is
 * pinned to English, and the detected process culture is cached in a static field after its first
 * computation.
 */
using System.Collections.Generic;
using System.Linq;
using ToolFrameworkPackage;

namespace WelroLia;

/// <summary>
/// Plugs into the base network-diagnostics type by overriding its instance list, subtest kind,
/// identity, command-line and string-lookup members; the constructor only forwards the device
/// dictionary to the base constructor.
/// </summary>
public class WifiIRQTest : CdmNetDiagsBase
{
	/// <summary>
	/// Maps a culture key to a pair of (culture name passed on the command line, display name used
	/// to index the content table). Several keys share one pair: nb-NO and nn-NO resolve to
	/// no/Norsk, and the Hong Kong, Macau and traditional keys resolve to zh-TW. Keys of three or
	/// more characters also take part in the prefix match of GetDefaultLanguage. Every display name
	/// here has an entry in LocalizedContent's table, so a new language needs an entry in both. The
	/// new modifier hides any inherited member of this name, so code typed as the base does not
	/// reach this table.
	/// </summary>
	public new static readonly Dictionary<string, KeyValuePair<string, string>> SupportedLanguages = new Dictionary<string, KeyValuePair<string, string>>
	{
		
		{
			"ar",
			new KeyValuePair<string, string>("ar", "العربية")
		},
		{
			"bg",
			new KeyValuePair<string, string>("bg", "български")
		},
		{
			"cs",
			new KeyValuePair<string, string>("cs", "Čeština")
		},
		{
			"da",
			new KeyValuePair<string, string>("da", "Dansk")
		},
		{
			"de",
			new KeyValuePair<string, string>("de", "Deutsch")
		},
		{
			"el",
			new KeyValuePair<string, string>("el", "ελληνικά")
		},
		{
			"en",
			new KeyValuePair<string, string>("en", "English")
		},
		{
			"es",
			new KeyValuePair<string, string>("es", "Español")
		},
		{
			"gl-ES",
			new KeyValuePair<string, string>("gl-ES", "Castelán galego")
		},
		{
			"eu-ES",
			new KeyValuePair<string, string>("eu-ES", "Euskara gaztelania")
		},
		{
			"ca-ES",
			new KeyValuePair<string, string>("ca-ES", "Català castellà")
		},
		{
			"et",
			new KeyValuePair<string, string>("et", "esti keel")
		},
		{
			"fi",
			new KeyValuePair<string, string>("fi", "Suomi")
		},
		{
			"fr",
			new KeyValuePair<string, string>("fr", "Français")
		},
		{
			"he",
			new KeyValuePair<string, string>("he", "עברית")
		},
		{
			"hr",
			new KeyValuePair<string, string>("hr", "Hrvatski")
		},
		{
			"hu",
			new KeyValuePair<string, string>("hu", "Magyar")
		},
		{
			"id",
			new KeyValuePair<string, string>("id", "Bahasa Indo")
		},
		{
			"it",
			new KeyValuePair<string, string>("it", "Italiano")
		},
		{
			"ja",
			new KeyValuePair<string, string>("ja", "日本語")
		},
		{
			"ko",
			new KeyValuePair<string, string>("ko", "한국어")
		},
		{
			"lt",
			new KeyValuePair<string, string>("lt", "Lietuvių kalba")
		},
		{
			"lv",
			new KeyValuePair<string, string>("lv", "Latviešu valoda")
		},
		{
			"nl",
			new KeyValuePair<string, string>("nl", "Nederlands")
		},
		{
			"no",
			new KeyValuePair<string, string>("no", "Norsk")
		},
		{
			"nb-NO",
			new KeyValuePair<string, string>("no", "Norsk")
		},
		{
			"nn-NO",
			new KeyValuePair<string, string>("no", "Norsk")
		},
		{
			"pl",
			new KeyValuePair<string, string>("pl", "Polski")
		},
		{
			"pt-BR",
			new KeyValuePair<string, string>("pt-BR", "Português (Brasil)")
		},
		{
			"pt-PT",
			new KeyValuePair<string, string>("pt-PT", "Português (Portugal)")
		},
		{
			"ro",
			new KeyValuePair<string, string>("ro", "Română")
		},
		{
			"ru",
			new KeyValuePair<string, string>("ru", "Русский")
		},
		{
			"sk",
			new KeyValuePair<string, string>("sk", "Slovenčina")
		},
		{
			"sl",
			new KeyValuePair<string, string>("sl", "Slovenščina")
		},
		{
			"sr",
			new KeyValuePair<string, string>("sr", "Srpski")
		},
		{
			"sv",
			new KeyValuePair<string, string>("sv", "Svenska")
		},
		{
			"th",
			new KeyValuePair<string, string>("th", "ภาษาไทย")
		},
		{
			"tr",
			new KeyValuePair<string, string>("tr", "Türkçe")
		},
		{
			"uk",
			new KeyValuePair<string, string>("uk", "Українська")
		},
		{
			"zh-TW",
			new KeyValuePair<string, string>("zh-TW", "繁體中文")
		},
		{
			"zh-HK",
			new KeyValuePair<string, string>("zh-TW", "繁體中文")
		},
		{
			"zh-Hans-HK",
			new KeyValuePair<string, string>("zh-TW", "繁體中文")
		},
		{
			"zh-MO",
			new KeyValuePair<string, string>("zh-TW", "繁體中文")
		},
		{
			"zh-CHT",
			new KeyValuePair<string, string>("zh-TW", "繁體中文")
		},
		{
			"zh-CN",
			new KeyValuePair<string, string>("zh-CN", "简体中文")
		},
		{
			"chinese(simplified",
			new KeyValuePair<string, string>("zh-CN", "简体中文")
		},
		{
			"zh-SG",
			new KeyValuePair<string, string>("zh-CN", "简体中文")
		},
		{
			"zh-CHS",
			new KeyValuePair<string, string>("zh-CN", "简体中文")
		}
	};

	/// <summary>
	/// Backing field for Invariant; stays null until the property is first read.
	/// </summary>
	private LocalizedContent invariant;

	/// <summary>
	/// Backing field for Localized; created on first read and bound to the base Localize context
	/// object current at that moment.
	/// </summary>
	private LocalizedContent localized;

	/// <summary>
	/// Cached display name of the process culture, shared by all instances; null until
	/// GetDefaultLanguage() first runs.
	/// </summary>
	private static string defaultLanguage;

	/// <summary>
	/// Built on first read with the parameterless constructor, so its context always reports
	/// English and its strings do not follow the user's language.
	/// </summary>
	public LocalizedContent Invariant => invariant ?? (invariant = new LocalizedContent());

	/// <summary>
	/// Built on first read around the base context; because LocalizedContent reads Language on
	/// every property access, a later language change on that same context object is still picked
	/// up.
	/// </summary>
	public LocalizedContent Localized => localized ?? (localized = new LocalizedContent(Localize));

	/// <summary>
	/// Recomputed on every read: keeps the device entries whose IsWifiAdapter is true and returns
	/// their keys as a new list, so an empty list means there is no adapter to test.
	/// </summary>
	public override List<string> Instances => NetworkDevices.Where((KeyValuePair<string, NetworkDevice> x) => x.Value.IsWifiAdapter).Select((KeyValuePair<string, NetworkDevice> x) => x.Key).ToList();

	/// <summary>
	/// Reports this test to the base as the network test tool kind; the IRQ subtest itself is
	/// chosen by the -subtest argument built in GetDefaultCommandLineArgs.
	/// </summary>
	protected override CdmNetDiagMetadata.ToolName Subtest => CdmNetDiagMetadata.ToolName.NetworkTest;

	/// <summary>
	/// Resolves a string by matching key against the public property names of LocalizedContent,
	/// ignoring case, then reading that property through reflection. Example: "toolname" matches
	/// ToolName and returns content[current language]["ToolName"]. A key that names no property,
	/// such as "Title", comes back unchanged. If the context language has no entry in the content
	/// table, the getter throws KeyNotFoundException, which reflection surfaces wrapped in
	/// TargetInvocationException.
	/// </summary>
	public override string GetLocalizedString(string key)
	{
		// The loop returns on its first match, so it acts as a find-first; the property names
		// differ even ignoring case, so at most one can match.
		foreach (System.Reflection.PropertyInfo item in from p in Localized.GetType().GetProperties()
			where p.Name.ToLowerInvariant().Equals(key.ToLowerInvariant())
			select p)
		{
			// A property whose value is null yields the key itself rather than null.
			return item?.GetValue(Localized)?.ToString() ?? key;
		}
		// Reached only when no property name matches the key.
		return key;
	}

	/// <summary>
	/// Same lookup as GetLocalizedString but against the English-only Invariant view, so
	/// "description" returns the English description whatever the user's language.
	/// </summary>
	public override string GetInvariantString(string key)
	{
		foreach (System.Reflection.PropertyInfo item in from p in Invariant.GetType().GetProperties()
			where p.Name.ToLowerInvariant().Equals(key.ToLowerInvariant())
			select p)
		{
			return item?.GetValue(Invariant)?.ToString() ?? key;
		}
		return key;
	}

	/// <summary>
	/// Chooses a display name for a culture in three steps: a prefix match of the normalized
	/// English culture name against keys of three or more characters, then an exact match of the
	/// full culture name, then the two-letter code, else English. Examples: culture "nb-NO" hits
	/// its exact key and gives "Norsk"; "de-AT" is not a key, so the two-letter "de" gives
	/// "Deutsch"; an unlisted culture gives "English".
	/// </summary>
	private static string GetDefaultLanguage(string twoLetterCulture, string englishName, string culture)
	{
		// Starting result if no later step matches; only its display name is returned.
		KeyValuePair<string, string> keyValuePair = new KeyValuePair<string, string>("en", SupportedLanguages["en"].Value);
		// The first key found that prefix-matches returns at once, so dictionary enumeration order
		// decides the winner if more than one key could match.
		foreach (KeyValuePair<string, KeyValuePair<string, string>> supportedLanguage in SupportedLanguages)
		{
			// englishName arrives lowercased and without spaces, so only keys that are all
			// lowercase with no spaces can match; of the current keys only "chinese(simplified"
			// qualifies. Example: "Chinese (Simplified, China)" becomes
			// "chinese(simplified,china)", which starts with that key and yields 简体中文. The length
			// test keeps two-letter codes out, since a name like "estonian..." starts with "es"
			// and would otherwise pick Español.
			if (supportedLanguage.Key.Length >= 3 && englishName.StartsWith(supportedLanguage.Key))
			{
				// Returns the display name, not the culture name, matching what the other two
				// steps return.
				return supportedLanguage.Value.Value;
			}
		}
		// The full culture name is checked before the two-letter code, so regional keys such as
		// pt-PT or zh-TW are found here. A culture like pt-AO matches neither step, as there is no
		// bare "pt" key, and ends as English.
		if (SupportedLanguages.ContainsKey(culture))
		{
			keyValuePair = SupportedLanguages[culture];
		}
		else if (SupportedLanguages.ContainsKey(twoLetterCulture))
		{
			keyValuePair = SupportedLanguages[twoLetterCulture];
		}
		return keyValuePair.Value;
	}

	/// <summary>
	/// Computes the process culture's display name once and stores it in the static field, so later
	/// changes to CurrentCulture are not seen. The three-argument overload always returns a
	/// non-empty table value, so the cache is filled after the first call.
	/// </summary>
	private static string GetDefaultLanguage()
	{
		if (string.IsNullOrEmpty(defaultLanguage))
		{
			string twoLetterCulture = System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
			// Lowercased and stripped of spaces so it can be compared with prefix keys such as
			// "chinese(simplified".
			string englishName = System.Globalization.CultureInfo.CurrentCulture.EnglishName.ToLowerInvariant().Replace(" ", "");
			// Full culture name such as "nb-NO", used for the exact-key check.
			string culture = System.Globalization.CultureInfo.CurrentCulture.Name;
			defaultLanguage = GetDefaultLanguage(twoLetterCulture, englishName, culture);
		}
		return defaultLanguage;
	}

	/// <summary>
	/// Reverse lookup from a display name to the culture name passed on the command line; returns
	/// "en" when no entry matches. Entries that share a display name also share a culture name, so
	/// "Norsk" gives "no" and "繁體中文" gives "zh-TW" whichever entry is found first.
	/// </summary>
	private static string GetSupportedLanguageCultureName(ILocalizeContext language)
	{
		string result = "en";
		foreach (KeyValuePair<string, string> item in SupportedLanguages.Values)
		{
			// Plain string equality, so the context's Language must equal a display name exactly,
			// including case and accents.
			if (item.Value == language.Language)
			{
				result = item.Key;
				break;
			}
		}
		return result;
	}

	/// <summary>
	/// Returns true only when Instances is non-empty, that is, when at least one device has
	/// IsWifiAdapter set.
	/// </summary>
	public override bool ExPreInstall() => Instances.Any();

	/// <summary>
	/// Builds the argument string for one adapter: GetNetInstanceInfo supplies the device
	/// description, written inside double quotes, and the device index, while the locale is the
	/// culture name of the current localization language. Example: description "Adapter A", index 1
	/// and language "Deutsch" give -subtest=IRQTest -devicedescription="Adapter A" -index=1
	/// -locale=de -retries=2 -debug=true.
	/// </summary>
	public override string GetDefaultCommandLineArgs(System.TimeSpan duration, string logFile = null, string instance = null)
	{
		var (empty, index) = GetNetInstanceInfo(instance);
		return $"-subtest=IRQTest -devicedescription=\"{empty}\" -index={index} -locale={GetSupportedLanguageCultureName(Localize)} -retries=2 -debug=true";
	}

	public WifiIRQTest(IInstanceDictionary<NetworkDevice> networkDevices)
		: base(networkDevices)
	{
	}

	/// <summary>
	/// Fixed identity for this test, parsed from the same literal on every read, so all reads
	/// return equal Guid values.
	/// </summary>
	public override System.Guid Id => System.Guid.Parse("4e9e1ce2-4e01-4cf0-bb65-5ccd4b82edc4");

    /// <summary>
    /// Exposes the three texts for one language context. Each property reads the context's current
    /// Language, indexes the content table by it and then by the text name. The language must be
    /// one of the table's display names, or the read throws KeyNotFoundException.
    /// </summary>
    public class LocalizedContent
    {
        /// <summary>
        /// Source of the language name; read on each property access, not only at construction.
        /// </summary>
        private ILocalizeContext Localize { get; set; }

        public LocalizedContent(ILocalizeContext localize) => Localize = localize;

        /// <summary>
        /// Parameterless form used by Invariant: fixes the language to English through
        /// InvariantContext.
        /// </summary>
        public LocalizedContent() => Localize = new InvariantContext();

        public string Description => content[Localize.Language]["Description"];

        public string Instructions => content[Localize.Language]["Instructions"];

        public string ToolName => content[Localize.Language]["ToolName"];

        /// <summary>
        /// The outer key is a display name from SupportedLanguages; the inner keys are the fixed
        /// names Description, Instructions and ToolName that the three properties read. Each
        /// LocalizedContent instance builds its own copy of this table.
        /// </summary>
        private readonly Dictionary<string, Dictionary<string, string>> content = new Dictionary<string, Dictionary<string, string>>
        {
	        {
		        "English",
		        new Dictionary<string, string>
		        {
			        { "Description", "IRQ test verifies the network controller's IRQ configuration. This test will fail if the IRQ configuration is incorrect." },
			        { "Instructions", "IRQ test verifies the network controller's IRQ configuration. This test will fail if the IRQ configuration is incorrect." },
			        { "ToolName", "Wireless IRQ Test" }
		        }
	        },
	        {
		        "العربية",
		        new Dictionary<string, string>
		        {
			        { "Description", "يتحقق اختبار IRQ\u200F من تكوين IRQ\u200F لوحدة التحكم في الشبكة. سيفشل هذا الاختبار إذا كان تكوين IRQ\u200F خاطئًا." },
			        { "Instructions", "يتحقق اختبار IRQ\u200F من تكوين IRQ\u200F لوحدة التحكم في الشبكة. سيفشل هذا الاختبار إذا كان تكوين IRQ\u200F خاطئًا." },
			        { "ToolName", "اختبار طلب إشارة المقاطعة اللاسلكي" }
		        }
	        },
	        {
		        "български",
		        new Dictionary<string, string>
		        {
			        { "Description", "Тестът на IRQ проверява IRQ конфигурацията на мрежовия контролер. Този тест ще е неуспешен, ако IRQ конфигурацията е неправилна." },
			        { "Instructions", "Тестът на IRQ проверява IRQ конфигурацията на мрежовия контролер. Този тест ще е неуспешен, ако IRQ конфигурацията е неправилна." },
			        { "ToolName", "Безжичен IRQ тест" }
		        }
	        },
	        {
		        "Čeština",
		        new Dictionary<string, string>
		        {
			        { "Description", "Test IRQ ověřuje konfiguraci přerušení IRQ síťového řadiče. Pokud je konfigurace přerušení IRQ nesprávná, tento test selže." },
			        { "Instructions", "Test IRQ ověřuje konfiguraci přerušení IRQ síťového řadiče. Pokud je konfigurace přerušení IRQ nesprávná, tento test selže." },
			        { "ToolName", "Test bezdrátového IRQ" }
		        }
	        },
	        {
		        "Dansk",
		        new Dictionary<string, string>
		        {
			        { "Description", "IRQ-test kontrollerer netværkscontrollerens IRQ-konfiguration. Denne test slår fejl, hvis IRQ-konfigurationen er forkert." },
			        { "Instructions", "IRQ-test kontrollerer netværkscontrollerens IRQ-konfiguration. Denne test slår fejl, hvis IRQ-konfigurationen er forkert." },
			        { "ToolName", "Trådløs IRQ-test" }
		        }
	        },
	        {
		        "Deutsch",
		        new Dictionary<string, string>
		        {
			        { "Description", "Der IRQ-Test überprüft die IRQ-Konfiguration des Netzwerkcontrollers. Der Text schlägt fehlt, wenn die IRQ-Konfiguration nicht korrekt ist." },
			        { "Instructions", "Der IRQ-Test überprüft die IRQ-Konfiguration des Netzwerkcontrollers. Der Text schlägt fehlt, wenn die IRQ-Konfiguration nicht korrekt ist." },
			        { "ToolName", "Wireless-IRQ-Test" }
		        }
	        },
	        {
		        "ελληνικά",
		        new Dictionary<string, string>
		        {
			        { "Description", "Ο έλεγχος IRQ επαληθεύει τη διαμόρφωση IRQ του ελεγκτή δικτύου. Ο έλεγχος αυτός αποτυγχάνει, αν η διαμόρφωση IRQ δεν είναι σωστή." },
			        { "Instructions", "Ο έλεγχος IRQ επαληθεύει τη διαμόρφωση IRQ του ελεγκτή δικτύου. Ο έλεγχος αυτός αποτυγχάνει, αν η διαμόρφωση IRQ δεν είναι σωστή." },
			        { "ToolName", "Ασύρματος έλεγχος IRQ" }
		        }
	        },
	        {
		        "Español",
		        new Dictionary<string, string>
		        {
			        { "Description", "La prueba de IRQ verifica la configuración de IRQ de la controladora de red. Esta prueba fallará si la configuración de IRQ es incorrecta." },
			        { "Instructions", "La prueba de IRQ verifica la configuración de IRQ de la controladora de red. Esta prueba fallará si la configuración de IRQ es incorrecta." },
			        { "ToolName", "Prueba de IRQ inalámbrica" }
		        }
	        },
	        {
		        "Castelán galego",
		        new Dictionary<string, string>
		        {
			        { "Description", "La prueba de IRQ verifica la configuración de IRQ de la controladora de red. Esta prueba fallará si la configuración de IRQ es incorrecta." },
			        { "Instructions", "La prueba de IRQ verifica la configuración de IRQ de la controladora de red. Esta prueba fallará si la configuración de IRQ es incorrecta." },
			        { "ToolName", "Prueba de IRQ inalámbrica" }
		        }
	        },
	        {
		        "Euskara gaztelania",
		        new Dictionary<string, string>
		        {
			        { "Description", "La prueba de IRQ verifica la configuración de IRQ de la controladora de red. Esta prueba fallará si la configuración de IRQ es incorrecta." },
			        { "Instructions", "La prueba de IRQ verifica la configuración de IRQ de la controladora de red. Esta prueba fallará si la configuración de IRQ es incorrecta." },
			        { "ToolName", "Prueba de IRQ inalámbrica" }
		        }
	        },
	        {
		        "Català castellà",
		        new Dictionary<string, string>
		        {
			        { "Description", "La prueba de IRQ verifica la configuración de IRQ de la controladora de red. Esta prueba fallará si la configuración de IRQ es incorrecta." },
			        { "Instructions", "La prueba de IRQ verifica la configuración de IRQ de la controladora de red. Esta prueba fallará si la configuración de IRQ es incorrecta." },
			        { "ToolName", "Prueba de IRQ inalámbrica" }
		        }
	        },
	        {
		        "esti keel",
		        new Dictionary<string, string>
		        {
			        { "Description", "IRQ test kontrollib võrgukontrolleri IRQ konfiguratsiooni. Kui IRQ konfiguratsioon on vale, siis test nurjub." },
			        { "Instructions", "IRQ test kontrollib võrgukontrolleri IRQ konfiguratsiooni. Kui IRQ konfiguratsioon on vale, siis test nurjub." },
			        { "ToolName", "Juhtmeta IRQ test" }
		        }
	        },
	        {
		        "Suomi",
		        new Dictionary<string, string>
		        {
			        { "Description", "IRQ-testi tarkistaa verkkosovittimen IRQ-määrityksen. Testi epäonnistuu, jos IRQ-määritys on virheellinen." },
			        { "Instructions", "IRQ-testi tarkistaa verkkosovittimen IRQ-määrityksen. Testi epäonnistuu, jos IRQ-määritys on virheellinen." },
			        { "ToolName", "Langaton IRQ-testi" }
		        }
	        },
	        {
		        "Français",
		        new Dictionary<string, string>
		        {
			        { "Description", "Le test IRQ vérifie la configuration IRQ du contrôleur réseau. Ce test est un échec si la configuration IRQ n’est pas correcte." },
			        { "Instructions", "Le test IRQ vérifie la configuration IRQ du contrôleur réseau. Ce test est un échec si la configuration IRQ n’est pas correcte." },
			        { "ToolName", "Test IRQ sans fil" }
		        }
	        },
	        {
		        "עברית",
		        new Dictionary<string, string>
		        {
			        { "Description", "בדיקת IRQ מאמתת את תצורת ה-IRQ של בקר הרשת. בדיקה זו תיכשל אם תצורת ה-IRQ שגויה." },
			        { "Instructions", "בדיקת IRQ מאמתת את תצורת ה-IRQ של בקר הרשת. בדיקה זו תיכשל אם תצורת ה-IRQ שגויה." },
			        { "ToolName", "בדיקת IRQ אלחוטית" }
		        }
	        },
	        {
		        "Hrvatski",
		        new Dictionary<string, string>
		        {
			        { "Description", "IRQ testom provjerava se IRQ konfiguracija mrežnog kontrolera. Taj test neće uspjeti ako IRQ konfiguracija nije točna." },
			        { "Instructions", "IRQ testom provjerava se IRQ konfiguracija mrežnog kontrolera. Taj test neće uspjeti ako IRQ konfiguracija nije točna." },
			        { "ToolName", "Bežična provjera IRQ-a" }
		        }
	        },
	        {
		        "Magyar",
		        new Dictionary<string, string>
		        {
			        { "Description", "Az IRQ-teszt a hálózati vezérlő IRQ-konfigurációját ellenőrzi. A teszt sikertelen lesz, ha az IRQ-konfiguráció helytelen." },
			        { "Instructions", "Az IRQ-teszt a hálózati vezérlő IRQ-konfigurációját ellenőrzi. A teszt sikertelen lesz, ha az IRQ-konfiguráció helytelen." },
			        { "ToolName", "Vezeték nélküli IRQ-teszt" }
		        }
	        },
	        {
		        "Bahasa Indo",
		        new Dictionary<string, string>
		        {
			        { "Description", "Pengujian IRQ memastikan konfigurasi IRQ pengontrol jaringan. Pengujian ini akan gagal jika konfigurasi IRQ tidak benar." },
			        { "Instructions", "Pengujian IRQ memastikan konfigurasi IRQ pengontrol jaringan. Pengujian ini akan gagal jika konfigurasi IRQ tidak benar." },
			        { "ToolName", "Pengujian IRQ Nirkabel" }
		        }
	        },
	        {
		        "Italiano",
		        new Dictionary<string, string>
		        {
			        { "Description", "Il test IRQ verifica la configurazione IRQ del controller di rete. Se la configurazione IRQ non è corretta, il test non riesce." },
			        { "Instructions", "Il test IRQ verifica la configurazione IRQ del controller di rete. Se la configurazione IRQ non è corretta, il test non riesce." },
			        { "ToolName", "Test IRQ wireless" }
		        }
	        },
	        {
		        "日本語",
		        new Dictionary<string, string>
		        {
			        { "Description", "IRQテストでは、ネットワーク コントローラーのIRQ設定を確認します。IRQ設定が正しくない場合、このテストは失敗します。" },
			        { "Instructions", "IRQテストでは、ネットワーク コントローラーのIRQ設定を確認します。IRQ設定が正しくない場合、このテストは失敗します。" },
			        { "ToolName", "無線IRQテスト" }
		        }
	        },
	        {
		        "한국어",
		        new Dictionary<string, string>
		        {
			        { "Description", "IRQ 테스트에서는 네트워크 컨트롤러의 IRQ 구성을 확인합니다. IRQ 구성이 올바르지 않으면 이 테스트가 실패합니다." },
			        { "Instructions", "IRQ 테스트에서는 네트워크 컨트롤러의 IRQ 구성을 확인합니다. IRQ 구성이 올바르지 않으면 이 테스트가 실패합니다." },
			        { "ToolName", "무선 IRQ 테스트" }
		        }
	        },
	        {
		        "Lietuvių kalba",
		        new Dictionary<string, string>
		        {
			        { "Description", "IRQ patikros metu tikrinama tinklo valdiklio IRQ konfigūracija. Ši patikra nepavyks, jei IRQ konfigūracija bus neteisinga." },
			        { "Instructions", "IRQ patikros metu tikrinama tinklo valdiklio IRQ konfigūracija. Ši patikra nepavyks, jei IRQ konfigūracija bus neteisinga." },
			        { "ToolName", "Belaidžio IRQ bandymas" }
		        }
	        },
	        {
		        "Latviešu valoda",
		        new Dictionary<string, string>
		        {
			        { "Description", "IRQ tests pārbauda tīkla kontroliera IRQ konfigurāciju. Šis tests netiek izturēts, ja IRQ konfigurācija ir nepareiza." },
			        { "Instructions", "IRQ tests pārbauda tīkla kontroliera IRQ konfigurāciju. Šis tests netiek izturēts, ja IRQ konfigurācija ir nepareiza." },
			        { "ToolName", "Bezvadu IRQ tests" }
		        }
	        },
	        {
		        "Nederlands",
		        new Dictionary<string, string>
		        {
			        { "Description", "Met de IRQ-test wordt de IRQ-configuratie van de netwerkcontroller gecontroleerd. Deze test mislukt als de IRQ-configuratie onjuist is." },
			        { "Instructions", "Met de IRQ-test wordt de IRQ-configuratie van de netwerkcontroller gecontroleerd. Deze test mislukt als de IRQ-configuratie onjuist is." },
			        { "ToolName", "Draadloze IRQ-test" }
		        }
	        },
	        {
		        "Norsk",
		        new Dictionary<string, string>
		        {
			        { "Description", "IRQ-testen sjekker nettverkkontrollerens IRQ-innstillinger. Hvis IRQ-innstillingene er feil, vil testen ikke bli godkjent." },
			        { "Instructions", "IRQ-testen sjekker nettverkkontrollerens IRQ-innstillinger. Hvis IRQ-innstillingene er feil, vil testen ikke bli godkjent." },
			        { "ToolName", "Trådløs IRQ-test" }
		        }
	        },
	        {
		        "Polski",
		        new Dictionary<string, string>
		        {
			        { "Description", "Test IRQ sprawdza konfigurację przerwań kontrolera sieciowego. Ten test zakończy się niepowodzeniem w razie nieprawidłowej konfiguracji przerwań IRQ." },
			        { "Instructions", "Test IRQ sprawdza konfigurację przerwań kontrolera sieciowego. Ten test zakończy się niepowodzeniem w razie nieprawidłowej konfiguracji przerwań IRQ." },
			        { "ToolName", "Bezprzewodowy test żądania przerwania" }
		        }
	        },
	        {
		        "Português (Brasil)",
		        new Dictionary<string, string>
		        {
			        { "Description", "O teste de IRQ verifica a configuração de IRQ da controladora de rede. Esse teste apresentará falha se a configuração de IRQ estiver incorreta." },
			        { "Instructions", "O teste de IRQ verifica a configuração de IRQ da controladora de rede. Esse teste apresentará falha se a configuração de IRQ estiver incorreta." },
			        { "ToolName", "Teste IRQ sem fio" }
		        }
	        },
	        {
		        "Português (Portugal)",
		        new Dictionary<string, string>
		        {
			        { "Description", "O teste IRQ verifica a configuração IRQ do controlador de rede. Este teste irá falhar se a configuração IRQ estiver incorreta." },
			        { "Instructions", "O teste IRQ verifica a configuração IRQ do controlador de rede. Este teste irá falhar se a configuração IRQ estiver incorreta." },
			        { "ToolName", "Teste IRQ sem fios" }
		        }
	        },
	        {
		        "Română",
		        new Dictionary<string, string>
		        {
			        { "Description", "Testul IRQ verifică configuraţia IRQ a controlerului de reţea. Acest test nu va reuşi dacă configuraţia IRQ este incorectă." },
			        { "Instructions", "Testul IRQ verifică configuraţia IRQ a controlerului de reţea. Acest test nu va reuşi dacă configuraţia IRQ este incorectă." },
			        { "ToolName", "Test IRQ wireless" }
		        }
	        },
	        {
		        "Русский",
		        new Dictionary<string, string>
		        {
			        { "Description", "Тестирование прерываний (IRQ) позволяет проверить правильность конфигурации прерываний (IRQ). Если конфигурация прерываний (IRQ) неправильная, тестирование завершится неудачно." },
			        { "Instructions", "Тестирование прерываний (IRQ) позволяет проверить правильность конфигурации прерываний (IRQ). Если конфигурация прерываний (IRQ) неправильная, тестирование завершится неудачно." },
			        { "ToolName", "Беспроводной тест IRQ" }
		        }
	        },
	        {
		        "Slovenčina",
		        new Dictionary<string, string>
		        {
			        { "Description", "Test IRQ overuje konfiguráciu IRQ sieťového radiča. Ak je konfigurácia IRQ nesprávna, test zlyhá." },
			        { "Instructions", "Test IRQ overuje konfiguráciu IRQ sieťového radiča. Ak je konfigurácia IRQ nesprávna, test zlyhá." },
			        { "ToolName", "Bezdrôtový test IRQ" }
		        }
	        },
	        {
		        "Slovenščina",
		        new Dictionary<string, string>
		        {
			        { "Description", "Preizkus IRQ preveri konfiguracijo IRQ omrežnega kontrolnika. Preizkus ne uspe, če konfiguracija IRQ ni pravilna." },
			        { "Instructions", "Preizkus IRQ preveri konfiguracijo IRQ omrežnega kontrolnika. Preizkus ne uspe, če konfiguracija IRQ ni pravilna." },
			        { "ToolName", "Preizkus brezžičnega IRQ omrežja" }
		        }
	        },
	        {
		        "Srpski",
		        new Dictionary<string, string>
		        {
			        { "Description", "IRQ test proverava IRQ konfiguraciju mrežnog kontrolera. Ovaj test neće uspeti ako je IRQ konfiguracija netačna." },
			        { "Instructions", "IRQ test proverava IRQ konfiguraciju mrežnog kontrolera. Ovaj test neće uspeti ako je IRQ konfiguracija netačna." },
			        { "ToolName", "Test za bežični IRQ" }
		        }
	        },
	        {
		        "Svenska",
		        new Dictionary<string, string>
		        {
			        { "Description", "IRQ-testet kontrollerar nätverksstyrenhetens IRQ-konfiguration. Testet misslyckas om IRQ-konfigurationen är felaktig." },
			        { "Instructions", "IRQ-testet kontrollerar nätverksstyrenhetens IRQ-konfiguration. Testet misslyckas om IRQ-konfigurationen är felaktig." },
			        { "ToolName", "Trådlöst IRQ-test" }
		        }
	        },
	        {
		        "ภาษาไทย",
		        new Dictionary<string, string>
		        {
			        { "Description", "การทดสอบ IRQ จะยืนยันความถูกต้องในการกำหนดค่า IRQ ของตัวควบคุมเครือข่าย การทดสอบนี้จะล้มเหลวหากการกำหนดค่า IRQ ไม่ถูกต้อง" },
			        { "Instructions", "การทดสอบ IRQ จะยืนยันความถูกต้องในการกำหนดค่า IRQ ของตัวควบคุมเครือข่าย การทดสอบนี้จะล้มเหลวหากการกำหนดค่า IRQ ไม่ถูกต้อง" },
			        { "ToolName", "ทดสอบ IRQ ไร้สาย" }
		        }
	        },
	        {
		        "Türkçe",
		        new Dictionary<string, string>
		        {
			        { "Description", "IRQ testiyle ağ denetleyicisinin IRQ yapılandırması doğrulanır. IRQ yapılandırması doğru değilse test başarısız olacaktır." },
			        { "Instructions", "IRQ testiyle ağ denetleyicisinin IRQ yapılandırması doğrulanır. IRQ yapılandırması doğru değilse test başarısız olacaktır." },
			        { "ToolName", "Kablosuz IRQ Testi" }
		        }
	        },
	        {
		        "Українська",
		        new Dictionary<string, string>
		        {
			        { "Description", "Тестування запитів на переривання (IRQ) дає можливість перевірити правильність конфігурації запитів на переривання (IRQ). Якщо конфігурація IRQ неправильна, тестування завершиться невдало." },
			        { "Instructions", "Тестування запитів на переривання (IRQ) дає можливість перевірити правильність конфігурації запитів на переривання (IRQ). Якщо конфігурація IRQ неправильна, тестування завершиться невдало." },
			        { "ToolName", "Бездротовий тест IRQ" }
		        }
	        },
	        {
		        "繁體中文",
		        new Dictionary<string, string>
		        {
			        { "Description", "「IRQ 測試」會驗證網路控制器的 IRQ 設定。 如果 IRQ 設定不正確，此測試將會失敗。" },
			        { "Instructions", "「IRQ 測試」會驗證網路控制器的 IRQ 設定。 如果 IRQ 設定不正確，此測試將會失敗。" },
			        { "ToolName", "無線 IRQ 測試" }
		        }
	        },
	        {
		        "简体中文",
		        new Dictionary<string, string>
		        {
			        { "Description", "“IRQ 测试”验证网络控制器的 IRQ 配置。 如果 IRQ 配置不正确，此测试将失败。" },
			        { "Instructions", "“IRQ 测试”验证网络控制器的 IRQ 配置。 如果 IRQ 配置不正确，此测试将失败。" },
			        { "ToolName", "无线 IRQ 测试" }
		        }
	        }
        };

        /// <summary>
        /// Minimal context that always reports English and left-to-right layout; assigning Language
        /// has no effect.
        /// </summary>
        private class InvariantContext : ILocalizeContext
        {
            public bool IsRTL => false;

            public string Language { get => "English"; set { } }

            /// <summary>
            /// Explicit interface implementation with empty accessors: handlers are not stored, so
            /// subscribers are never notified, and the event is reachable only through an
            /// ILocalizeContext reference.
            /// </summary>
            event System.ComponentModel.PropertyChangedEventHandler ILocalizeContext.LanguageChanged
            {
                add { }
                remove { }
            }
        }
    }
}
