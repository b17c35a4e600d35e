/*
 * Describes a network IRQ diagnostic to the tool framework: which network devices it can run on,
 * the command line that starts it, its fixed identifier, and its name, description and
 * instructions in 39 display languages. Instances filters the inherited NetworkDevices map,
 * ExPreInstall reports whether any device qualifies, and GetDefaultCommandLineArgs builds the
 * arguments for one instance, including a -locale code. Language handling rests on two tables.
 * SupportedLanguages maps culture names to a (locale code, display name) pair, and
 * LocalizedContent.content maps that display name to three strings. GetLocalizedString and
 * GetInvariantString pick one of those strings by property name, for the context language or for
 * English.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using ToolFrameworkPackage;

using static WelroLia.CdmNetDiagMetadata;

namespace WelroLia
{
    public class IRQTest : CdmNetDiagsBase
	{
		/// <summary>
		/// Created on the first read of Invariant; it always reports English.
		/// </summary>
		private LocalizedContent invariant;

		/// <summary>
		/// Created on the first read of Localized and bound to the base.Localize object current at
		/// that moment.
		/// </summary>
		private LocalizedContent localized;

		/// <summary>
		/// Cached display name derived from the current culture. It is filled by the first
		/// GetDefaultLanguage() call and never reset, so later culture changes do not affect it.
		/// </summary>
		private static string defaultLanguage;

		/// <summary>
		/// Recomputed on every read. It keeps the keys of NetworkDevices whose device is an
		/// Ethernet adapter and whose PnP device id passes IsPCIAcceptable, in the map's
		/// enumeration order. It gives an empty list when no device qualifies.
		/// </summary>
		public override List<string> Instances => (from x in this.NetworkDevices
												   where x.Value.IsEthernetAdapter && IsPCIAcceptable(x.Value.PnpDeviceId)
												   select x.Key).ToList();

		/// <summary>
		/// NetworkTest is the only member of ToolName, and it is the one value for which
		/// CdmNetDiagMetadata produces a non-empty d31 code.
		/// </summary>
		protected override CdmNetDiagMetadata.ToolName	Subtest => CdmNetDiagMetadata.ToolName.NetworkTest;

        public IRQTest(IInstanceDictionary<NetworkDevice> networkDevices) : base(networkDevices)
		{
		}

		/// <summary>
		/// Returns true when at least one device qualifies. Instances still builds its full list
		/// first, because it ends in ToList.
		/// </summary>
		public override bool ExPreInstall()
		{
			return Instances.Any();
		}

		/// <summary>
		/// Example: a tuple ("Adapter X", 2) with a context language of "Deutsch" yields
		/// -devicedescription="Adapter X" -index=2 -locale=de, alongside the fixed retry and debug
		/// switches.
		/// </summary>
		public override string GetDefaultCommandLineArgs(TimeSpan duration, string logFile = null, string instance = null)
		{
			// Item1 becomes the quoted device description and Item2 becomes the numeric index.
			Tuple<string, int> netInstanceInfo = GetNetInstanceInfo(instance);
			// The -locale value is the code paired with the context's display name in
			// SupportedLanguages, or "en" when that name is not listed.
			return $"-subtest=IRQTest -devicedescription=\"{netInstanceInfo.Item1}\" -index={netInstanceInfo.Item2} -locale={GetSupportedLanguageCultureName(base.Localize)} -retries=2 -debug=true";
		}

		/// <summary>
		/// Parsed from the same constant on every read, so each call returns an equal Guid.
		/// </summary>
		public override Guid Id => Guid.Parse("4e9e1ce2-4e01-4cf0-bb65-5ccd4b82edc3");

		/// <summary>
		/// Lazily creates a LocalizedContent backed by InvariantContext, so the strings read
		/// through it are always the English entries.
		/// </summary>
		public LocalizedContent Invariant
		{
			get
			{
				// A single check with no locking. It keeps one instance once the field is set.
				if (this.invariant == null)
				{
					this.invariant = new LocalizedContent();
				}
				return this.invariant;
			}
		}

		/// <summary>
		/// Lazily creates a LocalizedContent over base.Localize. That instance reads the context's
		/// Language on each property access, so a language change on the same context object is
		/// picked up. If base.Localize later returns a different object, the cached instance keeps
		/// using the first one.
		/// </summary>
		public LocalizedContent Localized
		{
			get
			{
				if (this.localized == null)
				{
					this.localized = new LocalizedContent(base.Localize);
				}
				return this.localized;
			}
		}

		/// <summary>
		/// Maps a culture name to a pair of locale code (sent on the command line) and display name
		/// (matched against ILocalizeContext.Language). A culture name can be full like "pt-BR",
		/// two-letter like "de", or the lowercased English-name prefix "chinese(simplified".
		/// Aliases share one pair: "nb-NO" and "nn-NO" both give ("no", "Norsk"), and "zh-HK" gives
		/// ("zh-TW", "繁體中文"). Every display name here is a key of LocalizedContent.content. Adding
		/// a display name without a matching content entry makes the LocalizedContent properties
		/// throw KeyNotFoundException for that language.
		/// </summary>
		public static readonly Dictionary<string, KeyValuePair<string, string>> SupportedLanguages = new Dictionary<string, KeyValuePair<string, string>>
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
		/// Serves Description, Instructions and ToolName for one ILocalizeContext by looking up the
		/// context's current Language in content. Each property is a fresh two-level lookup, and a
		/// language with no entry throws KeyNotFoundException.
		/// </summary>
		public class LocalizedContent
        {
            /// <summary>
            /// Private, so the public-property reflection in GetLocalizedString and
            /// GetInvariantString does not see it. Only the three text properties can match a key.
            /// </summary>
            private ILocalizeContext Localize { get; set; }

            /// <summary>
            /// Keeps a reference to the given context. Its Language is read on each property
            /// access, not copied here.
            /// </summary>
            public LocalizedContent(ILocalizeContext localize)
            {
                Localize = localize;
            }

            /// <summary>
            /// Uses InvariantContext, so every lookup goes to the "English" entry.
            /// </summary>
            public LocalizedContent()
            {
                Localize = new InvariantContext();
            }

            /// <summary>
            /// In every language entry, Description and Instructions hold identical text.
            /// </summary>
            public string Description => content[Localize.Language]["Description"];

            public string Instructions => content[Localize.Language]["Instructions"];

            public string ToolName => content[Localize.Language]["ToolName"];

            /// <summary>
            /// Minimal context that pins the language to English. The Language setter discards any
            /// value, and LanguageChanged add and remove do nothing, so subscribers are never
            /// notified.
            /// </summary>
            private class InvariantContext : ILocalizeContext
			{

				public bool IsRTL
				{
					get
					{
						return false;
					}
				}

				public string Language
				{
					get
					{
						return "English";
					}
					set
					{
					}
				}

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
			/// The outer key is a display name from SupportedLanguages, as returned by
			/// ILocalizeContext.Language. Each inner map needs the keys Description, Instructions
			/// and ToolName, or the matching property throws. The field is not static, so each
			/// LocalizedContent builds its own copy.
			/// </summary>
			private readonly Dictionary<string, Dictionary<string, string>> content = new Dictionary<string, Dictionary<string, string>>
			{
				{
					"English",
					new Dictionary<string, string>
					{
						{
							"Description",
							"IRQ test verifies the network controller's IRQ configuration. This test will fail if the IRQ configuration is incorrect."
						},
						{
							"Instructions",
							"IRQ test verifies the network controller's IRQ configuration. This test will fail if the IRQ configuration is incorrect."
						},
						{
							"ToolName",
							"IRQ Test"
						}
					}
				},
				{
					"العربية",
					new Dictionary<string, string>
					{
						{
							"Description",
							"يتحقق اختبار IRQ\u200F من تكوين IRQ\u200F لوحدة التحكم في الشبكة. سيفشل هذا الاختبار إذا كان تكوين IRQ\u200F خاطئًا."
						},
						{
							"Instructions",
							"يتحقق اختبار IRQ\u200F من تكوين IRQ\u200F لوحدة التحكم في الشبكة. سيفشل هذا الاختبار إذا كان تكوين IRQ\u200F خاطئًا."
						},
						{
							"ToolName",
							"اختبار IRQ\u200F"
						}
					}
				},
				{
					"български",
					new Dictionary<string, string>
					{
						{
							"Description",
							"Тестът на IRQ проверява IRQ конфигурацията на мрежовия контролер. Този тест ще е неуспешен, ако IRQ конфигурацията е неправилна."
						},
						{
							"Instructions",
							"Тестът на IRQ проверява IRQ конфигурацията на мрежовия контролер. Този тест ще е неуспешен, ако IRQ конфигурацията е неправилна."
						},
						{
							"ToolName",
							"Тест на IRQ"
						}
					}
				},
				{
					"Čeština",
					new Dictionary<string, string>
					{
						{
							"Description",
							"Test IRQ ověřuje konfiguraci přerušení IRQ síťového řadiče. Pokud je konfigurace přerušení IRQ nesprávná, tento test selže."
						},
						{
							"Instructions",
							"Test IRQ ověřuje konfiguraci přerušení IRQ síťového řadiče. Pokud je konfigurace přerušení IRQ nesprávná, tento test selže."
						},
						{
							"ToolName",
							"Test IRQ"
						}
					}
				},
				{
					"Dansk",
					new Dictionary<string, string>
					{
						{
							"Description",
							"IRQ-test kontrollerer netværkscontrollerens IRQ-konfiguration. Denne test slår fejl, hvis IRQ-konfigurationen er forkert."
						},
						{
							"Instructions",
							"IRQ-test kontrollerer netværkscontrollerens IRQ-konfiguration. Denne test slår fejl, hvis IRQ-konfigurationen er forkert."
						},
						{
							"ToolName",
							"IRQ-test"
						}
					}
				},
				{
					"Deutsch",
					new Dictionary<string, string>
					{
						{
							"Description",
							"Der IRQ-Test überprüft die IRQ-Konfiguration des Netzwerkcontrollers. Der Text schlägt fehlt, wenn die IRQ-Konfiguration nicht korrekt ist."
						},
						{
							"Instructions",
							"Der IRQ-Test überprüft die IRQ-Konfiguration des Netzwerkcontrollers. Der Text schlägt fehlt, wenn die IRQ-Konfiguration nicht korrekt ist."
						},
						{
							"ToolName",
							"IRQ-Test"
						}
					}
				},
				{
					"ελληνικά",
					new Dictionary<string, string>
					{
						{
							"Description",
							"Ο έλεγχος IRQ επαληθεύει τη διαμόρφωση IRQ του ελεγκτή δικτύου. Ο έλεγχος αυτός αποτυγχάνει, αν η διαμόρφωση IRQ δεν είναι σωστή."
						},
						{
							"Instructions",
							"Ο έλεγχος IRQ επαληθεύει τη διαμόρφωση IRQ του ελεγκτή δικτύου. Ο έλεγχος αυτός αποτυγχάνει, αν η διαμόρφωση IRQ δεν είναι σωστή."
						},
						{
							"ToolName",
							"Έλεγχος IRQ"
						}
					}
				},
				{
					"Español",
					new Dictionary<string, string>
					{
						{
							"Description",
							"La prueba de IRQ verifica la configuración de IRQ de la controladora de red. Esta prueba fallará si la configuración de IRQ es incorrecta."
						},
						{
							"Instructions",
							"La prueba de IRQ verifica la configuración de IRQ de la controladora de red. Esta prueba fallará si la configuración de IRQ es incorrecta."
						},
						{
							"ToolName",
							"Prueba de IRQ"
						}
					}
				},
				{
					"Castelán galego",
					new Dictionary<string, string>
					{
						{
							"Description",
							"La prueba de IRQ verifica la configuración de IRQ de la controladora de red. Esta prueba fallará si la configuración de IRQ es incorrecta."
						},
						{
							"Instructions",
							"La prueba de IRQ verifica la configuración de IRQ de la controladora de red. Esta prueba fallará si la configuración de IRQ es incorrecta."
						},
						{
							"ToolName",
							"Prueba de IRQ"
						}
					}
				},
				{
					"Euskara gaztelania",
					new Dictionary<string, string>
					{
						{
							"Description",
							"La prueba de IRQ verifica la configuración de IRQ de la controladora de red. Esta prueba fallará si la configuración de IRQ es incorrecta."
						},
						{
							"Instructions",
							"La prueba de IRQ verifica la configuración de IRQ de la controladora de red. Esta prueba fallará si la configuración de IRQ es incorrecta."
						},
						{
							"ToolName",
							"Prueba de IRQ"
						}
					}
				},
				{
					"Català castellà",
					new Dictionary<string, string>
					{
						{
							"Description",
							"La prueba de IRQ verifica la configuración de IRQ de la controladora de red. Esta prueba fallará si la configuración de IRQ es incorrecta."
						},
						{
							"Instructions",
							"La prueba de IRQ verifica la configuración de IRQ de la controladora de red. Esta prueba fallará si la configuración de IRQ es incorrecta."
						},
						{
							"ToolName",
							"Prueba de IRQ"
						}
					}
				},
				{
					"esti keel",
					new Dictionary<string, string>
					{
						{
							"Description",
							"IRQ test kontrollib võrgukontrolleri IRQ konfiguratsiooni. Kui IRQ konfiguratsioon on vale, siis test nurjub."
						},
						{
							"Instructions",
							"IRQ test kontrollib võrgukontrolleri IRQ konfiguratsiooni. Kui IRQ konfiguratsioon on vale, siis test nurjub."
						},
						{
							"ToolName",
							"IRQ test"
						}
					}
				},
				{
					"Suomi",
					new Dictionary<string, string>
					{
						{
							"Description",
							"IRQ-testi tarkistaa verkkosovittimen IRQ-määrityksen. Testi epäonnistuu, jos IRQ-määritys on virheellinen."
						},
						{
							"Instructions",
							"IRQ-testi tarkistaa verkkosovittimen IRQ-määrityksen. Testi epäonnistuu, jos IRQ-määritys on virheellinen."
						},
						{
							"ToolName",
							"IRQ-testi"
						}
					}
				},
				{
					"Français",
					new Dictionary<string, string>
					{
						{
							"Description",
							"Le test IRQ vérifie la configuration IRQ du contrôleur réseau. Ce test est un échec si la configuration IRQ n’est pas correcte."
						},
						{
							"Instructions",
							"Le test IRQ vérifie la configuration IRQ du contrôleur réseau. Ce test est un échec si la configuration IRQ n’est pas correcte."
						},
						{
							"ToolName",
							"Test IRQ"
						}
					}
				},
				{
					"עברית",
					new Dictionary<string, string>
					{
						{
							"Description",
							"בדיקת IRQ מאמתת את תצורת ה-IRQ של בקר הרשת. בדיקה זו תיכשל אם תצורת ה-IRQ שגויה."
						},
						{
							"Instructions",
							"בדיקת IRQ מאמתת את תצורת ה-IRQ של בקר הרשת. בדיקה זו תיכשל אם תצורת ה-IRQ שגויה."
						},
						{
							"ToolName",
							"בדיקת IRQ"
						}
					}
				},
				{
					"Hrvatski",
					new Dictionary<string, string>
					{
						{
							"Description",
							"IRQ testom provjerava se IRQ konfiguracija mrežnog kontrolera. Taj test neće uspjeti ako IRQ konfiguracija nije točna."
						},
						{
							"Instructions",
							"IRQ testom provjerava se IRQ konfiguracija mrežnog kontrolera. Taj test neće uspjeti ako IRQ konfiguracija nije točna."
						},
						{
							"ToolName",
							"Provjera IRQ-a"
						}
					}
				},
				{
					"Magyar",
					new Dictionary<string, string>
					{
						{
							"Description",
							"Az IRQ-teszt a hálózati vezérlő IRQ-konfigurációját ellenőrzi. A teszt sikertelen lesz, ha az IRQ-konfiguráció helytelen."
						},
						{
							"Instructions",
							"Az IRQ-teszt a hálózati vezérlő IRQ-konfigurációját ellenőrzi. A teszt sikertelen lesz, ha az IRQ-konfiguráció helytelen."
						},
						{
							"ToolName",
							"IRQ-teszt"
						}
					}
				},
				{
					"Bahasa Indo",
					new Dictionary<string, string>
					{
						{
							"Description",
							"Pengujian IRQ memastikan konfigurasi IRQ pengontrol jaringan. Pengujian ini akan gagal jika konfigurasi IRQ tidak benar."
						},
						{
							"Instructions",
							"Pengujian IRQ memastikan konfigurasi IRQ pengontrol jaringan. Pengujian ini akan gagal jika konfigurasi IRQ tidak benar."
						},
						{
							"ToolName",
							"Pengujian IRQ"
						}
					}
				},
				{
					"Italiano",
					new Dictionary<string, string>
					{
						{
							"Description",
							"Il test IRQ verifica la configurazione IRQ del controller di rete. Se la configurazione IRQ non è corretta, il test non riesce."
						},
						{
							"Instructions",
							"Il test IRQ verifica la configurazione IRQ del controller di rete. Se la configurazione IRQ non è corretta, il test non riesce."
						},
						{
							"ToolName",
							"Test IRQ"
						}
					}
				},
				{
					"日本語",
					new Dictionary<string, string>
					{
						{
							"Description",
							"IRQテストでは、ネットワーク コントローラーのIRQ設定を確認します。IRQ設定が正しくない場合、このテストは失敗します。"
						},
						{
							"Instructions",
							"IRQテストでは、ネットワーク コントローラーのIRQ設定を確認します。IRQ設定が正しくない場合、このテストは失敗します。"
						},
						{
							"ToolName",
							"IRQテスト"
						}
					}
				},
				{
					"한국어",
					new Dictionary<string, string>
					{
						{
							"Description",
							"IRQ 테스트에서는 네트워크 컨트롤러의 IRQ 구성을 확인합니다. IRQ 구성이 올바르지 않으면 이 테스트가 실패합니다."
						},
						{
							"Instructions",
							"IRQ 테스트에서는 네트워크 컨트롤러의 IRQ 구성을 확인합니다. IRQ 구성이 올바르지 않으면 이 테스트가 실패합니다."
						},
						{
							"ToolName",
							"IRQ 테스트"
						}
					}
				},
				{
					"Lietuvių kalba",
					new Dictionary<string, string>
					{
						{
							"Description",
							"IRQ patikros metu tikrinama tinklo valdiklio IRQ konfigūracija. Ši patikra nepavyks, jei IRQ konfigūracija bus neteisinga."
						},
						{
							"Instructions",
							"IRQ patikros metu tikrinama tinklo valdiklio IRQ konfigūracija. Ši patikra nepavyks, jei IRQ konfigūracija bus neteisinga."
						},
						{
							"ToolName",
							"IRQ patikra"
						}
					}
				},
				{
					"Latviešu valoda",
					new Dictionary<string, string>
					{
						{
							"Description",
							"IRQ tests pārbauda tīkla kontroliera IRQ konfigurāciju. Šis tests netiek izturēts, ja IRQ konfigurācija ir nepareiza."
						},
						{
							"Instructions",
							"IRQ tests pārbauda tīkla kontroliera IRQ konfigurāciju. Šis tests netiek izturēts, ja IRQ konfigurācija ir nepareiza."
						},
						{
							"ToolName",
							"IRQ tests"
						}
					}
				},
				{
					"Nederlands",
					new Dictionary<string, string>
					{
						{
							"Description",
							"Met de IRQ-test wordt de IRQ-configuratie van de netwerkcontroller gecontroleerd. Deze test mislukt als de IRQ-configuratie onjuist is."
						},
						{
							"Instructions",
							"Met de IRQ-test wordt de IRQ-configuratie van de netwerkcontroller gecontroleerd. Deze test mislukt als de IRQ-configuratie onjuist is."
						},
						{
							"ToolName",
							"IRQ-test"
						}
					}
				},
				{
					"Norsk",
					new Dictionary<string, string>
					{
						{
							"Description",
							"IRQ-testen sjekker nettverkkontrollerens IRQ-innstillinger. Hvis IRQ-innstillingene er feil, vil testen ikke bli godkjent."
						},
						{
							"Instructions",
							"IRQ-testen sjekker nettverkkontrollerens IRQ-innstillinger. Hvis IRQ-innstillingene er feil, vil testen ikke bli godkjent."
						},
						{
							"ToolName",
							"IRQ-test"
						}
					}
				},
				{
					"Polski",
					new Dictionary<string, string>
					{
						{
							"Description",
							"Test IRQ sprawdza konfigurację przerwań kontrolera sieciowego. Ten test zakończy się niepowodzeniem w razie nieprawidłowej konfiguracji przerwań IRQ."
						},
						{
							"Instructions",
							"Test IRQ sprawdza konfigurację przerwań kontrolera sieciowego. Ten test zakończy się niepowodzeniem w razie nieprawidłowej konfiguracji przerwań IRQ."
						},
						{
							"ToolName",
							"Test IRQ"
						}
					}
				},
				{
					"Português (Brasil)",
					new Dictionary<string, string>
					{
						{
							"Description",
							"O teste de IRQ verifica a configuração de IRQ da controladora de rede. Esse teste apresentará falha se a configuração de IRQ estiver incorreta."
						},
						{
							"Instructions",
							"O teste de IRQ verifica a configuração de IRQ da controladora de rede. Esse teste apresentará falha se a configuração de IRQ estiver incorreta."
						},
						{
							"ToolName",
							"Teste de IRQ"
						}
					}
				},
				{
					"Português (Portugal)",
					new Dictionary<string, string>
					{
						{
							"Description",
							"O teste IRQ verifica a configuração IRQ do controlador de rede. Este teste irá falhar se a configuração IRQ estiver incorreta."
						},
						{
							"Instructions",
							"O teste IRQ verifica a configuração IRQ do controlador de rede. Este teste irá falhar se a configuração IRQ estiver incorreta."
						},
						{
							"ToolName",
							"Teste IRQ"
						}
					}
				},
				{
					"Română",
					new Dictionary<string, string>
					{
						{
							"Description",
							"Testul IRQ verifică configuraţia IRQ a controlerului de reţea. Acest test nu va reuşi dacă configuraţia IRQ este incorectă."
						},
						{
							"Instructions",
							"Testul IRQ verifică configuraţia IRQ a controlerului de reţea. Acest test nu va reuşi dacă configuraţia IRQ este incorectă."
						},
						{
							"ToolName",
							"Test IRQ"
						}
					}
				},
				{
					"Русский",
					new Dictionary<string, string>
					{
						{
							"Description",
							"Тестирование прерываний (IRQ) позволяет проверить правильность конфигурации прерываний (IRQ). Если конфигурация прерываний (IRQ) неправильная, тестирование завершится неудачно."
						},
						{
							"Instructions",
							"Тестирование прерываний (IRQ) позволяет проверить правильность конфигурации прерываний (IRQ). Если конфигурация прерываний (IRQ) неправильная, тестирование завершится неудачно."
						},
						{
							"ToolName",
							"Тестирование прерываний (IRQ)"
						}
					}
				},
				{
					"Slovenčina",
					new Dictionary<string, string>
					{
						{
							"Description",
							"Test IRQ overuje konfiguráciu IRQ sieťového radiča. Ak je konfigurácia IRQ nesprávna, test zlyhá."
						},
						{
							"Instructions",
							"Test IRQ overuje konfiguráciu IRQ sieťového radiča. Ak je konfigurácia IRQ nesprávna, test zlyhá."
						},
						{
							"ToolName",
							"Test IRQ"
						}
					}
				},
				{
					"Slovenščina",
					new Dictionary<string, string>
					{
						{
							"Description",
							"Preizkus IRQ preveri konfiguracijo IRQ omrežnega kontrolnika. Preizkus ne uspe, če konfiguracija IRQ ni pravilna."
						},
						{
							"Instructions",
							"Preizkus IRQ preveri konfiguracijo IRQ omrežnega kontrolnika. Preizkus ne uspe, če konfiguracija IRQ ni pravilna."
						},
						{
							"ToolName",
							"Preizkus IRQ"
						}
					}
				},
				{
					"Srpski",
					new Dictionary<string, string>
					{
						{
							"Description",
							"IRQ test proverava IRQ konfiguraciju mrežnog kontrolera. Ovaj test neće uspeti ako je IRQ konfiguracija netačna."
						},
						{
							"Instructions",
							"IRQ test proverava IRQ konfiguraciju mrežnog kontrolera. Ovaj test neće uspeti ako je IRQ konfiguracija netačna."
						},
						{
							"ToolName",
							"IRQ test"
						}
					}
				},
				{
					"Svenska",
					new Dictionary<string, string>
					{
						{
							"Description",
							"IRQ-testet kontrollerar nätverksstyrenhetens IRQ-konfiguration. Testet misslyckas om IRQ-konfigurationen är felaktig."
						},
						{
							"Instructions",
							"IRQ-testet kontrollerar nätverksstyrenhetens IRQ-konfiguration. Testet misslyckas om IRQ-konfigurationen är felaktig."
						},
						{
							"ToolName",
							"IRQ-test"
						}
					}
				},
				{
					"ภาษาไทย",
					new Dictionary<string, string>
					{
						{
							"Description",
							"การทดสอบ IRQ จะยืนยันความถูกต้องในการกำหนดค่า IRQ ของตัวควบคุมเครือข่าย การทดสอบนี้จะล้มเหลวหากการกำหนดค่า IRQ ไม่ถูกต้อง"
						},
						{
							"Instructions",
							"การทดสอบ IRQ จะยืนยันความถูกต้องในการกำหนดค่า IRQ ของตัวควบคุมเครือข่าย การทดสอบนี้จะล้มเหลวหากการกำหนดค่า IRQ ไม่ถูกต้อง"
						},
						{
							"ToolName",
							"การทดสอบ IRQ"
						}
					}
				},
				{
					"Türkçe",
					new Dictionary<string, string>
					{
						{
							"Description",
							"IRQ testiyle ağ denetleyicisinin IRQ yapılandırması doğrulanır. IRQ yapılandırması doğru değilse test başarısız olacaktır."
						},
						{
							"Instructions",
							"IRQ testiyle ağ denetleyicisinin IRQ yapılandırması doğrulanır. IRQ yapılandırması doğru değilse test başarısız olacaktır."
						},
						{
							"ToolName",
							"IRQ Testi"
						}
					}
				},
				{
					"Українська",
					new Dictionary<string, string>
					{
						{
							"Description",
							"Тестування запитів на переривання (IRQ) дає можливість перевірити правильність конфігурації запитів на переривання (IRQ). Якщо конфігурація IRQ неправильна, тестування завершиться невдало."
						},
						{
							"Instructions",
							"Тестування запитів на переривання (IRQ) дає можливість перевірити правильність конфігурації запитів на переривання (IRQ). Якщо конфігурація IRQ неправильна, тестування завершиться невдало."
						},
						{
							"ToolName",
							"Тестування запитів на переривання IRQ"
						}
					}
				},
				{
					"繁體中文",
					new Dictionary<string, string>
					{
						{
							"Description",
							"「IRQ 測試」會驗證網路控制器的 IRQ 設定。 如果 IRQ 設定不正確，此測試將會失敗。"
						},
						{
							"Instructions",
							"「IRQ 測試」會驗證網路控制器的 IRQ 設定。 如果 IRQ 設定不正確，此測試將會失敗。"
						},
						{
							"ToolName",
							"IRQ 測試"
						}
					}
				},
				{
					"简体中文",
					new Dictionary<string, string>
					{
						{
							"Description",
							"“IRQ 测试”验证网络控制器的 IRQ 配置。 如果 IRQ 配置不正确，此测试将失败。"
						},
						{
							"Instructions",
							"“IRQ 测试”验证网络控制器的 IRQ 配置。 如果 IRQ 配置不正确，此测试将失败。"
						},
						{
							"ToolName",
							"IRQ 测试"
						}
					}
				}
			};
        }

		/// <summary>
		/// Picks a display name for a culture in three passes: first an English-name prefix match
		/// against keys of three or more characters, then the full culture name, then the
		/// two-letter code, and finally English. With the lowercased, space-free name from the
		/// parameterless overload, only "chinese(simplified" can match the first pass, because
		/// every other long key contains capitals. For example, "Chinese (Simplified, PRC)" becomes
		/// "chinese(simplified,prc)" and returns "简体中文".
		/// </summary>
		private static string GetDefaultLanguage(string twoLetterCulture, string englishName, string culture)
		{
			// Used when no later pass matches. It is built from the "en" entry, so its display
			// name is "English".
			KeyValuePair<string, string> result = new KeyValuePair<string, string>("en", SupportedLanguages["en"].Value);
			foreach (KeyValuePair<string, KeyValuePair<string, string>> supportedLanguage in SupportedLanguages)
			{
				// StartsWith(string) uses the current culture's comparison rules. The first
				// matching key in enumeration order returns at once, skipping the exact and
				// two-letter lookups.
				if (supportedLanguage.Key.Length >= 3 && englishName.StartsWith(supportedLanguage.Key))
				{
					return supportedLanguage.Value.Value;
				}
			}
			// The exact culture name is tried before the two-letter code, so "pt-BR" and "pt-PT"
			// resolve separately. There is no bare "pt" key, so an unlisted Portuguese culture
			// such as "pt-AO" falls through to English, while "de-AT" misses here and resolves
			// through "de" to "Deutsch".
			if (SupportedLanguages.ContainsKey(culture))
			{
				result = SupportedLanguages[culture];
			}
			else if (SupportedLanguages.ContainsKey(twoLetterCulture))
			{
				result = SupportedLanguages[twoLetterCulture];
			}
			// Only the display name is returned; the locale-code half of the pair is dropped.
			return result.Value;
		}

		/// <summary>
		/// Computes once from CultureInfo.CurrentCulture and caches the result in defaultLanguage.
		/// Every result is a non-empty display name from the table, so the IsNullOrEmpty check
		/// passes only on the first call.
		/// </summary>
		private static string GetDefaultLanguage()
		{
			if (string.IsNullOrEmpty(defaultLanguage))
			{
				string twoLetterISOLanguageName = CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
				// Lowercased and stripped of spaces so it can be compared with the
				// "chinese(simplified" key, e.g. "Chinese (Simplified, PRC)" becomes
				// "chinese(simplified,prc)".
				string englishName = CultureInfo.CurrentCulture.EnglishName.ToLowerInvariant().Replace(" ", "");
				string name = CultureInfo.CurrentCulture.Name;
				// Stored in a static field, so all IRQTest instances in the process share this
				// value.
				defaultLanguage = GetDefaultLanguage(twoLetterISOLanguageName, englishName, name);
			}
			return defaultLanguage;
		}

		/// <summary>
		/// Reverse lookup from display name to locale code. Values are scanned in enumeration order
		/// and the first equal display name wins. Aliases that share a display name also share the
		/// code, so "Norsk" always gives "no" and "繁體中文" always gives "zh-TW", whichever entry is
		/// hit first. A name not in the table gives "en".
		/// </summary>
		private static string GetSupportedLanguageCultureName(ILocalizeContext language)
		{
			string result = "en";
			foreach (KeyValuePair<string, string> value in SupportedLanguages.Values)
			{
				// Ordinal, case-sensitive string equality, so the context must report the display
				// name exactly as spelled in the table.
				if (value.Value == language.Language)
				{
					result = value.Key;
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// Matches the key case-insensitively against the public properties of LocalizedContent
		/// (Description, Instructions, ToolName), so "toolname" returns Localized.ToolName. Any
		/// other key, such as "Title", is returned unchanged. A KeyNotFoundException from an
		/// unlisted context language reaches the caller wrapped in TargetInvocationException by
		/// PropertyInfo.GetValue. A null key throws at ToLowerInvariant.
		/// </summary>
		public override string GetLocalizedString(string key)
		{
			foreach (PropertyInfo property in Localized.GetType().GetProperties())
			{
				// Lowercasing both sides with invariant rules keeps the match independent of the
				// current culture; under a Turkish culture, "INSTRUCTIONS" still matches
				// Instructions.
				if (property.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
				{
					// A null property value comes back as the key itself rather than as null.
					return property?.GetValue(Localized)?.ToString() ?? key;
				}
			}
			return key;
		}

		/// <summary>
		/// Same lookup as GetLocalizedString but against Invariant, so a matched key always gives
		/// the English text and never depends on the context language.
		/// </summary>
		public override string GetInvariantString(string key)
		{
			foreach (PropertyInfo property in Invariant.GetType().GetProperties())
			{
				if (property.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
				{
					// As in the localized lookup, a null value falls back to the key, so a string
					// is always returned.
					return property?.GetValue(Invariant)?.ToString() ?? key;
				}
			}
			return key;
		}
	}
}
