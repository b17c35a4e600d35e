/*
 * Runs an interactive camera palette test that shows localized instructions, receives data back
 * from a GUI, and logs video controller details, integrated video entries and display driver
 * information. Text comes from the nested LocalizedContent string table, which GetLocalizedString
 * and GetInvariantString reach by matching a key to a property name through reflection. The
 * injected hardware data feeds both ExPreInstall, which lets the test run only when at least one
 * controller is present, and Instances, which reports the single controller picked by
 * GetWin32_VideoController. ExExecute clears GuiData, hands control to the base interactive test
 * and then appends its own logs. GuiEventReceived stores the GUI's data and cancels the tool, and
 * ResultMetaData copies that stored data into the result it builds.
 */
using WelroLia;

using System;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Collections.Generic;
using System.Linq;

using CYBEZO;

using System.Reflection;
using System.Threading.Tasks;
using ToolFrameworkPackage;

namespace WelroLia
{
    /// <summary>
    /// Interactive test built on InteractiveTestBase. It supplies the localized strings, the
    /// instance list, the extra log output and the result metadata, and it replaces the base
    /// countdown hook with an empty body.
    /// </summary>
    public class VideoPaletteTest : InteractiveTestBase
    {
        /// <summary>
        /// Backing field for Invariant. It stays null until the first read of Invariant, which
        /// creates it.
        /// </summary>
        private LocalizedContent invariant;
        /// <summary>
        /// English-only view of the string table. It is built with the parameterless
        /// LocalizedContent constructor, which pins the language to the English constant whatever
        /// the host context says, so GetInvariantString always resolves against the English
        /// entries.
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
        /// Backing field for Localized, created lazily on first read and then reused for the life
        /// of the test object.
        /// </summary>
        private LocalizedContent localized;
        public LocalizedContent Localized
        {
            get
            {
                // The content object is created once around the inherited Localize context. Each
                // LocalizedContent property reads Localize.Language at the moment it is called, so
                // a later language change on that same context shows up without rebuilding this
                // object.
                if (localized == null) { localized = new LocalizedContent(this.Localize); }
                return localized;
            }
        }
        /// <summary>
        /// Resolves a resource key to text in the current language. The key is matched
        /// case-insensitively against the public property names of LocalizedContent, and the
        /// matching property's getter supplies the text. A key with no matching property is
        /// returned unchanged, so callers always get a non-null string back for a known key.
        /// </summary>
        public override string GetLocalizedString(string key)
        {
            string retVal;

            // GetProperties returns the seven public string properties; the private Localize
            // property is not included. The ?. operators turn a missing property or a null value
            // into null. Example: key "TOOLNAME" lowercases to "toolname", matches ToolName, and
            // with the English language yields "Video Camera Palette Test". If the current
            // language is not a key of the content table, the getter throws KeyNotFoundException,
            // which reflection surfaces wrapped in TargetInvocationException. A null key throws
            // from key.ToLowerInvariant() inside the filter.
            retVal = this.
                Localized.
                GetType().
                GetProperties().
                Where(p => p.Name.ToLowerInvariant().Equals(key.ToLowerInvariant())).
                FirstOrDefault()?.
                GetValue(Localized)?.
                ToString();
            // Falls back to the key itself, so an unknown key such as "Foo" comes back as "Foo"
            // rather than null.
            retVal = retVal == null ? key : retVal;
            return retVal;
        }
        /// <summary>
        /// Same reflection lookup as GetLocalizedString, but against Invariant. Because Invariant
        /// is fixed to English, every known key resolves to its English text and every unknown key
        /// comes back as itself.
        /// </summary>
        public override string GetInvariantString(string key)
        {
            string retVal;
            retVal = this.
                Invariant.
                GetType().
                GetProperties().
                Where(p => p.Name.ToLowerInvariant().Equals(key.ToLowerInvariant())).
                FirstOrDefault()?.
                GetValue(Invariant)?.
                ToString();
            // Same fallback as in GetLocalizedString: no matching property gives back the key.
            retVal = retVal == null ? key : retVal;
            return retVal;
        }
        /// <summary>
        /// Maps a lookup code to a pair holding the canonical code and the language's display name
        /// in its own script. The outer key and the pair's key usually agree, but "ZH" and
        /// "ZH-HANT" map to the "ZH-TW" pair, and "ZH-HANS" maps to the "ZH-CN" pair. That is why
        /// GetLanguageAbbreviation, which returns the pair key, never returns "ZH", "ZH-HANT" or
        /// "ZH-HANS". The collection initializer calls Add for each entry, so a duplicate outer key
        /// would throw while the type initializes, and every later use of the class would then fail
        /// with TypeInitializationException.
        /// </summary>
        public static readonly Dictionary<string, KeyValuePair<string, string>> SupportedLanguages = new Dictionary<string, KeyValuePair<string, string>>()
        {
            {"AR",  new KeyValuePair<string, string>("AR" , "\u0627\u0644\u0639\u0631\u0628\u064a\u0629") },
            {"DA",  new KeyValuePair<string, string>("DA" , "Dansk") },
            {"DE",  new KeyValuePair<string, string>("DE" , "Deutsch") },
            {"EN",  new KeyValuePair<string, string>("EN" , "English") },
            {"ES",  new KeyValuePair<string, string>("ES" , "Espa\u00f1ol") },
            {"FI",  new KeyValuePair<string, string>("FI" , "Suomi") },
            {"FR",  new KeyValuePair<string, string>("FR" , "Fran\u00e7ais") },
            {"HE",  new KeyValuePair<string, string>("HE" , "\u05e2\u05d1\u05e8\u05d9\u05ea") },
            {"IT",  new KeyValuePair<string, string>("IT" , "Italiano") },
            {"JA",  new KeyValuePair<string, string>("JA" , "\u65e5\u672c\u8a9e") },
            {"KO",  new KeyValuePair<string, string>("KO" , "\ud55c\uad6d\uc5b4") },
            {"NB",  new KeyValuePair<string, string>("NB" , "Norsk bokm\u00e5l") },
            {"NL",  new KeyValuePair<string, string>("NL" , "Nederlands") },
            {"NO",  new KeyValuePair<string, string>("NO" , "Norsk") },
            {"PL",  new KeyValuePair<string, string>("PL" , "Polski") },
            {"PT",  new KeyValuePair<string, string>("PT" , "Portugu\u00eas") },
            {"RO",  new KeyValuePair<string, string>("RO" , "Rom\u00e2n\u0103") },
            {"RU",  new KeyValuePair<string, string>("RU" , "\u0420\u0443\u0441\u0441\u043a\u0438\u0439") },
            {"SV",  new KeyValuePair<string, string>("SV" , "Svenska") },
            {"TH",  new KeyValuePair<string, string>("TH" , "\u0e44\u0e17\u0e22") },
            {"TR",  new KeyValuePair<string, string>("TR" , "T\u00fcrk\u00e7e") },
            {"UK",  new KeyValuePair<string, string>("UK" , "\u0423\u043a\u0440\u0430\u0457\u043d\u0441\u044c\u043a\u0430") },
            {"VI",  new KeyValuePair<string, string>("VI" , "Ti\u1ebfng Vi\u1ec7t") },
            {"ZH-CN",  new KeyValuePair<string, string>("ZH-CN" , "\u4e2d\u6587(\u7b80\u4f53)") },
            {"ZH-TW",  new KeyValuePair<string, string>("ZH-TW" , "\u4e2d\u6587\uff08\u7e41\u9ad4\uff09") },
            {"ZH",  new KeyValuePair<string, string>("ZH-TW" , "\u4e2d\u6587\uff08\u7e41\u9ad4\uff09") },
            {"ZH-HANT",  new KeyValuePair<string, string>("ZH-TW" , "\u4e2d\u6587\uff08\u7e41\u9ad4\uff09") },
            {"ZH-HANS",  new KeyValuePair<string, string>("ZH-CN" , "\u4e2d\u6587(\u7b80\u4f53)") },
            {"CS",  new KeyValuePair<string, string>("CS" , "\u010ce\u0161tina") },
            {"EL",  new KeyValuePair<string, string>("EL" , "\u0395\u03bb\u03bb\u03b7\u03bd\u03b9\u03ba\u03ac") },
            {"HU",  new KeyValuePair<string, string>("HU" , "Magyar") },
            {"NN",  new KeyValuePair<string, string>("NN" , "Norsk nynorsk") },
            {"SK",  new KeyValuePair<string, string>("SK" , "Sloven$\u010dina") },
            {"SL",  new KeyValuePair<string, string>("SL" , "Sloven\u0161\u010dina") },
            {"ET",  new KeyValuePair<string, string>("ET" , "Eesti") },
            {"HR",  new KeyValuePair<string, string>("HR" , "Hrvatski") },
            {"IS",  new KeyValuePair<string, string>("IS" , "\u00cdslenska") },
            {"LT",  new KeyValuePair<string, string>("LT" , "Lietuvi\u0173") },
            {"LV",  new KeyValuePair<string, string>("LV" , "Latvie\u0161u") },
            {"BG",  new KeyValuePair<string, string>("BG" , "\u0431\u044a\u043b\u0433\u0430\u0440\u0441\u043a\u0438") },
            {"FN",  new KeyValuePair<string, string>("FN" , "suomen kieli") },
        };
        /// <summary>
        /// Picks a display name from SupportedLanguages for the given culture details. It returns
        /// the pair's Value (the display name), not a code. Matches are tried in this order:
        /// multi-character keys as prefixes of englishName, then an exact key for cultureName, then
        /// an exact key for twoLetterCode, and finally English. It never returns null, because
        /// every path ends on an existing table value.
        /// </summary>
        private static string ReadCultureIdFromClientVariable(string twoLetterCode, string englishName, string cultureName)
        {
            KeyValuePair<string, string> retVal;

            // Default result when nothing below matches. It carries the "EN" key and the English
            // display name taken from the table.
            retVal = new KeyValuePair<string, string>("EN", SupportedLanguages["EN"].Value);

            // Walks every entry and considers only keys of three or more characters. In the table
            // shown these are the four keys that begin with "ZH-". A match returns at once, so
            // this prefix test takes precedence over the exact culture and two-letter lookups
            // below.
            foreach (KeyValuePair<string, KeyValuePair<string, string>> kvp in SupportedLanguages)
            {
                if (kvp.Key.Length >= 3)
                {
                    // A culture-sensitive, case-sensitive StartsWith against the English culture
                    // name the caller passes in. The first key, in dictionary enumeration order,
                    // that prefixes englishName wins.
                    if (englishName.StartsWith(kvp.Key))
                    {
                        // Returns the display name from the inner pair, which for "ZH-HANT" is the
                        // "ZH-TW" display name rather than a separate entry.
                        return kvp.Value.Value;
                    }
                }
            }

            // The full culture name is preferred over the two-letter code. Example: for
            // cultureName "ZH-HANS" the exact key is found and the "ZH-CN" pair is used. For
            // cultureName "DE-AT" there is no such key, so the code falls through to twoLetterCode
            // "DE" and returns "Deutsch".
            if (SupportedLanguages.ContainsKey(cultureName))
            {
                retVal = SupportedLanguages[cultureName];
            }
            else if (SupportedLanguages.ContainsKey(twoLetterCode))
            {
                // The two-letter code is used only when the full culture name has no entry.
                retVal = SupportedLanguages[twoLetterCode];
            }

            // Only the display name leaves this method; the pair's code is dropped.
            return retVal.Value;
        }
        /// <summary>
        /// Process-wide cache of the display name computed from the current culture. It is shared
        /// by every instance because it is static.
        /// </summary>
        private static string defaultLanguage;
        /// <summary>
        /// Returns the cached display name, computing it from CultureInfo.CurrentCulture on the
        /// first call. A culture change after that first call is not picked up, because the cache
        /// is only refilled while it is null or empty, and the resolver never returns an empty
        /// value.
        /// </summary>
        private static string GetDefaultLanguage()
        {
            if (string.IsNullOrEmpty(defaultLanguage))
            {
                // The ISO 639-1 two-letter language code of the current culture, used as the last
                // lookup before the English default.
                string twoLetterCode = System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
                // Lowercases the English culture name and removes the " (united states)" suffix.
                // Example: "English (United States)" becomes "english (united states)" and then
                // "english". "German (Germany)" only becomes "german (germany)", because nothing
                // else is stripped.
                string englishName = System.Globalization.CultureInfo.CurrentCulture.EnglishName.ToLowerInvariant().Replace(" (united states)", "");
                // The full culture name, which the resolver tries before the two-letter code.
                string cultureName = System.Globalization.CultureInfo.CurrentCulture.Name;
                // Stores the resolved display name, so later calls skip the CultureInfo reads
                // entirely.
                defaultLanguage = ReadCultureIdFromClientVariable(twoLetterCode, englishName, cultureName);
            }
            return defaultLanguage;
        }
        /// <summary>
        /// Reverse lookup from a context's language value to a code. It scans the inner pairs for
        /// one whose display name equals localize.Language and returns that pair's code, or "EN"
        /// when none matches. Example: a language value of "Deutsch" yields "DE". A null localize
        /// throws on the first comparison, since the table is never empty.
        /// </summary>
        private static string GetLanguageAbbreviation(ILocalizeContext localize)
        {
            // Default code returned when no display name in the table equals the context's
            // language.
            string retVal = "EN";
            // Iterates the pairs, not the outer keys. Several outer keys share one pair (for
            // example "ZH-TW", "ZH" and "ZH-HANT"), so the same pair can be seen more than once.
            foreach (KeyValuePair<string, string> myKvp in SupportedLanguages.Values)
            {
                // Plain string equality, which is ordinal and case-sensitive, against the display
                // name.
                if (myKvp.Value == localize.Language)
                {
                    retVal = myKvp.Key;
                    // Stops at the first match. Outer keys that share a display name also share
                    // the same pair code, so the result does not depend on which of them is
                    // reached first.
                    break;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Per-language string table for this test. Each public property looks up one fixed
        /// resource key under the language currently reported by the stored ILocalizeContext.
        /// GetLocalizedString and GetInvariantString find these properties by name through
        /// reflection, so renaming a property changes which keys those methods accept.
        /// </summary>
        public class LocalizedContent
        {
            /// <summary>
            /// The context whose Language value selects the outer table entry on every property
            /// read. The constructors set it and nothing in the class changes it afterwards.
            /// </summary>
            private ILocalizeContext Localize { get; set; }
            /// <summary>
            /// Outer keys are language values, mostly ToolFrameworkPackage.Language constants plus
            /// two string literals, and each inner table holds the same seven resource keys that
            /// the properties read. It is an instance field, so each LocalizedContent builds its
            /// own copy of every table. Because the initializer uses Add, two outer keys with the
            /// same value would make the constructor throw ArgumentException. A language missing
            /// from this table makes every property throw KeyNotFoundException when read.
            /// </summary>
            private readonly Dictionary<string, Dictionary<string, string>> content = new Dictionary<string, Dictionary<string, string>>()
            {
                {
                     ToolFrameworkPackage.Language.ENGLISH , new Dictionary<string, string>()
                     {
                         {"Cancel" ,                "Cancel"},
                         {"Description" ,           "Low quality images may get photos with the test window greater than the wallpaper.\r\nThis can be avoided by moving the window or closing background application"},
                         {"Instructions" ,          "Low quality images may get photos with the test window greater than the wallpaper.\r\nThis can be avoided by moving the window or closing background application"},
                         {"Instructions_2" ,          "When continuing, the View Options panel will appear." + Environment.NewLine +
                                                        "Please leave this open and make sure your logo is in place to ensure a quality image." + Environment.NewLine +
                                                        "From the Camera application, use the back camera to take a photo."},
                         {"STR_NEXT_STEP" ,         "Start Camera" },
                         {"TestPageInstructions" ,  "Step 1 of 1:"},
                         {"ToolName" ,              "Video Camera Palette Test"}
                     }
                },
                { "\u0627\u0644\u0639\u0631\u0628\u064a\u0629", new Dictionary<string, string>()
                     {
                         {"Cancel" , "\u0625\u0644\u063a\u0627\u0621" },
                         {"Description" , "\u0644\u0642\u062f \u062d\u0635\u0644 \u0627\u0644\u0645\u0626\u0627\u062a \u0645\u0646 \u0627\u0644\u0635\u0648\u0631 \u0630\u0627\u062a \u0627\u0644\u062c\u0648\u062f\u0629 \u0627\u0644\u0633\u064a\u0626\u0629 \u0645\u0639 \u0641\u062a\u062d \u0646\u0627\u0641\u0630\u0629 \u0627\u0644\u0627\u062e\u062a\u0628\u0627\u0631 \u0644\u0634\u0627\u0634\u0629 \u0627\u0644\u062a\u0637\u0628\u064a\u0642 \u0623\u0643\u0628\u0631 \u0645\u0646 \u062e\u0644\u0641\u064a\u0629 \u0627\u0644\u0634\u0627\u0634\u0629. \u0648\u064a\u0645\u0643\u0646 \u062a\u062c\u0646\u0628 \u0630\u0644\u0643 \u0628\u0646\u0642\u0644 \u0627\u0644\u0646\u0627\u0641\u0630\u0629 \u0623\u0648 \u0625\u063a\u0644\u0627\u0642 \u062a\u0637\u0628\u064a\u0642\u0627\u062a \u0627\u0644\u062e\u0644\u0641\u064a\u0629" },
                         {"Instructions" , "\u0644\u0642\u062f \u062d\u0635\u0644 \u0627\u0644\u0645\u0626\u0627\u062a \u0645\u0646 \u0627\u0644\u0635\u0648\u0631 \u0630\u0627\u062a \u0627\u0644\u062c\u0648\u062f\u0629 \u0627\u0644\u0633\u064a\u0626\u0629 \u0645\u0639 \u0641\u062a\u062d \u0646\u0627\u0641\u0630\u0629 \u0627\u0644\u0627\u062e\u062a\u0628\u0627\u0631 \u0644\u0634\u0627\u0634\u0629 \u0627\u0644\u062a\u0637\u0628\u064a\u0642 \u0623\u0643\u0628\u0631 \u0645\u0646 \u062e\u0644\u0641\u064a\u0629 \u0627\u0644\u0634\u0627\u0634\u0629. \u0648\u064a\u0645\u0643\u0646 \u062a\u062c\u0646\u0628 \u0630\u0644\u0643 \u0628\u0646\u0642\u0644 \u0627\u0644\u0646\u0627\u0641\u0630\u0629 \u0623\u0648 \u0625\u063a\u0644\u0627\u0642 \u062a\u0637\u0628\u064a\u0642\u0627\u062a \u0627\u0644\u062e\u0644\u0641\u064a\u0629" },
                       {"Instructions_2" ,          "\u0639\u0646\u062f \u0627\u0644\u0627\u0633\u062a\u0645\u0631\u0627\u0631\u060c \u0633\u064a\u0638\u0647\u0631 \u0625\u0637\u0627\u0631 \"Camera Options\" (\u062e\u064a\u0627\u0631\u0627\u062a \u0627\u0644\u0639\u0631\u0636). \u064a\u0631\u062c\u0649 \u062a\u0631\u0643 \u0647\u0630\u0627 \u0627\u0644\u0625\u0637\u0627\u0631 \u0645\u0641\u062a\u0648\u062d\u0627\u064b \u0648\u062a\u0623\u0643\u062f \u0645\u0646 \u0623\u0646 \u0627\u0644\u0634\u0639\u0627\u0631 \u0645\u0648\u062c\u0648\u062f \u0644\u0644\u062d\u0635\u0648\u0644 \u0639\u0644\u0649 \u0635\u0648\u0631\u0629 \u0630\u0627\u062a \u062c\u0648\u062f\u0629 \u0639\u0627\u0644\u064a\u0629. \u0645\u0646 \u062e\u0644\u0627\u0644 \u062a\u0637\u0628\u064a\u0642 \u0627\u0644\u0643\u0627\u0645\u064a\u0631\u0627\u060c \u0627\u0633\u062a\u062e\u062f\u0645 \u0627\u0644\u0643\u0627\u0645\u064a\u0631\u0627 \u0627\u0644\u062e\u0644\u0641\u064a\u0629 \u0644\u0627\u0644\u062a\u0642\u0627\u0637 \u0635\u0648\u0631\u0629." },

                         {"STR_NEXT_STEP" , "\u0628\u062f\u0621 \u0627\u0644\u0643\u0627\u0645\u064a\u0631\u0627" },
                         {"TestPageInstructions" , "\u0627\u0644\u062e\u0637\u0648\u0629 1 \u0645\u0646 1:" },
                         {"ToolName" , "\u0627\u062e\u062a\u0628\u0627\u0631 \u0644\u0648\u062d\u0629 \u0623\u0644\u0648\u0627\u0646 \u0627\u0644\u0643\u0627\u0645\u064a\u0631\u0627" }
                     }
                 },
                {
                    Language.DANISH , new Dictionary<string, string>()
                    {
                        {"Cancel" , "Annuller" },
                        {"Description" , "Filer med dårlig kvalitet giver måske fotos med testvinduer større end baggrunden.\r\nEn løsning kunne være at flytte vinduet eller lukke baggrundsapplikationerne" },
                        {"Instructions" , "Filer med dårlig kvalitet giver måske fotos med testvinduer større end baggrunden.\r\nEn løsning kunne være at flytte vinduet eller lukke baggrundsapplikationerne" },
                        {"Instructions_2" , "Når du fortsætter, vises panelet Visningsindstillinger."+Environment.NewLine+
                        "Hold det åbent og sørg for, at logoet er i sit daglige hjørne for at sikre et fotostudiekvalitetsbillede."+Environment.NewLine+
                        "Brug derpå Kameraprogrammet til på bagsiden at tage et fotografi."},
                        {"STR_NEXT_STEP" , "Start kameraet" },
                        {"TestPageInstructions" , "Trin 1 af 1:" },
                        {"ToolName" , "Kamerapalette-test" }
                    }
                },
                {
                    Language.GERMAN , new Dictionary<string, string>()
                    {
                        {"Cancel" , "Abbrechen" },
                        {"Description" , "Aufnahmen mit niedriger Qualität erhalten möglicherweise Fotos mit Testfenstern, die größer als die Bildschirmhintergründe sind.\r\nProblemlösung: Fenster verschieben oder Hintergrundanwendungen schließen" },
                        {"Instructions" , "Aufnahmen mit niedriger Qualität erhalten möglicherweise Fotos mit Testfenstern, die größer als die Bildschirmhintergründe sind.\r\nProblemlösung: Fenster verschieben oder Hintergrundanwendungen schließen" },
                        {"Instructions_2" ,          "Das Bedienfeld mit den Anzeigeoptionen wird angezeigt, wenn Sie weitermachen." + Environment.NewLine +
                                                        "Lassen Sie dieses Bedienfeld geöffnet und stellen Sie sicher, dass sich der Digerent oben rechts in der Ecke befindet, um hochwertige Fotos zu erstellen." + Environment.NewLine +
                                                        "Verwenden Sie dazu auf der Rückseite die Kamera-App, um ein Foto aufzunehmen."},
                        {"STR_NEXT_STEP" , "Kamera starten" },
                        {"TestPageInstructions" ,  "Schritt 1 von 1:"},
                        {"ToolName" , "Kamerapalette-Test" }
                    }
                },
                {
                    Language.SPANISH , new Dictionary<string, string>()
                    {
                        {"Cancel" , "Cancelar" },
                        {"Description" , "Las imágenes de baja calidad pueden generar fotos con una ventana de prueba de tamaño superior al del fondo del escritorio.\r\nÚselo para evitar que las aplicaciones de fondo cierren la aplicación" },
                        {"Instructions" , "Las imágenes de baja calidad pueden generar fotos con una ventana de prueba de tamaño superior al del fondo del escritorio.\r\nÚselo para evitar que las aplicaciones de fondo cierren la aplicación" },
                        {"Instructions_2" ,          "Si continuamos, aparecerá el panel Opciones para ver" + Environment.NewLine +
                                                        "Déjalo abierto y asegúrate de que el logotipo aparece en la esquina superior derecha para asegurarte de que la salida es de alta calidad.." + Environment.NewLine +
                                                        "En el menú Cámara, elige Capturar para tomar una foto con la cámara trasera."},
                        {"STR_NEXT_STEP" , "Empezar con la cámara" },
                        {"TestPageInstructions" , "Paso 1 de 1:" },
                        {"ToolName" , "Prueba de paleta de la cámara" }
                    }
                },
                {
                    Language.FINNISH , new Dictionary<string, string>()
                    {
                        {"Cancel" , "Peruuta" },
                        {"Description" , "Huonolaatuiset kuvat saattavat saattaa tuloksena olevat valokuvat näyttämään suurempia kuin näyttöpöytäkuva" +Environment.NewLine+
                         "Siirrä tämä ikkuna, tai sulje taustaohjelmat korjataksesi tämän ongelman"},
                        {"Instructions" , "Huonolaatuiset kuvat saattavat saattaa tuloksena olevat valokuvat näyttämään suurempia kuin näyttöpöytäkuva" +Environment.NewLine+
                         "Siirrä tämä ikkuna, tai sulje taustaohjelmat korjataksesi tämän ongelman"},
                        {"Instructions_2" , "Jos jatkat, Näyttä Valinnat –panel tulee näkyviin." + Environment.NewLine + 
                            "Varmista että logo on paikallaan varmistaaksesi laadukkaan lopputuloksen." + Environment.NewLine+
                         "Kun olet avannut valokuvauksen sovelluksen, käytä takakameraa valokuvaamiseen."},
                        {"STR_NEXT_STEP" , "Avaa Kamera-sovellus" },
                        {"TestPageInstructions" , "Vaihe 1/1:" },
                        {"ToolName" , "Kameran paletin testi" }
                    }
                },
                {
                    Language.FRENCH , new Dictionary<string, string>()
                    {
                        {"Cancel" , "Annuler" },
                        {"Description" , "Les images de faible qualité peuvent entraîner des photos contenant une fenêtre d’essai plus grande que le papier peint.\r\nPour y remédier, déplacez la fenêtre ou fermez des applications de fond" },
                        {"Instructions" , "Les images de faible qualité peuvent entraîner des photos contenant une fenêtre d’essai plus grande que le papier peint.\r\nPour y remédier, déplacez la fenêtre ou fermez des applications de fond" },
                        {"Instructions_2" ,          "When continuing, the View Options panel will appear." + Environment.NewLine +
                                                        "Please leave this open and make sure your logo is in place to ensure a quality image." + Environment.NewLine +
                                                        "Ensuite, utilisez l’application Appareil photo pour prendre une photo avec l’appareil photo arrière."},
                        {"STR_NEXT_STEP" , "Démarrage de l’appareil photo" },
                        {"TestPageInstructions" , "1ère étape sur 1 :" },
                        {"ToolName" , "Test de la palette de l’appareil photo" }
                    }
                },
                {
                    Language.HEBREW , new Dictionary<string, string>()
                    {
                        {"Cancel" , "ביטול" },
                        {"Description" , "צילומים עם אחוז גבוה של הצגת דגימות צבע עלול לגרום לחלון הדגימות להיות גדול יותר מרקע המסך.\r\nהפתרון הוא להעביר את החלון או לסגור יישומים אחרים הפועלים ברקע." },
                        {"Instructions" , "צילומים עם אחוז גבוה של הצגת דגימות צבע עלול לגרום לחלון הדגימות להיות גדול יותר מרקע המסך.\r\nהפתרון הוא להעביר את החלון או לסגור יישומים אחרים הפועלים ברקע." },
                        {"Instructions_2" , "כשתמשך, תהיה מוצגת חלונית אפשרויות תצוגה. לפני שתמשיך, השאר חלונית זו פתוחה וודא שהלוגו שלך ממוקם בפינה העליונה הימנית באופן המבטיח צילום באיכות גבוהה. בתפריט 'מצלמה', בחר 'צלם', כדי לצלם תמונה באמצעות המצלמה האחורית." },
                        {"STR_NEXT_STEP" , "הפעלת המצלמה" },
                        {"TestPageInstructions" , "שלב 1 מתוך 1:" },
                        {"ToolName" , "בדיקת לוח הצבעים של המצלמה" }

                    }
                },
                {
                    Language.ITALIAN , new Dictionary<string, string>()
                    {
                        {"Cancel" , "Annulla" },
                        {"Description" , "Immagini di bassa qualità possono generare foto con una finestra di prova di dimensioni maggiori rispetto allo sfondo.\r\nRisolvi spostando la finestra o chiudendo applicazioni sullo sfondo" },
                        {"Instructions" , "Immagini di bassa qualità possono generare foto con una finestra di prova di dimensioni maggiori rispetto allo sfondo.\r\nRisolvi spostando la finestra o chiudendo applicazioni sullo sfondo" },
                        {"Instructions_2" ,          "Se continui, verrà visualizzato il riquadro di Opzioni di visualizzazione." + Environment.NewLine +
                                                        "Lascialo aperto e assicurati che il tuo logo appare in alto, nell’angolo destro per assicurarti di ottenere un risultato di alta qualità." + Environment.NewLine +
                                                        "In Fotocamera, scegli Acquisisci per scattare una foto utilizzando la fotocamera posteriore."},
                        {"STR_NEXT_STEP" , "Avvia Fotocamera" },
                        {"TestPageInstructions" , "1: Fase 1 di 1" },
                        {"ToolName" , "Test tavolozza Fotocamera" }

                    }
                },
                {
                    Language.JAPANESE , new Dictionary<string, string>()
                    {
                        {"Cancel" , "キャンセル" },
                        {"Description" , "品質の低い写真の場合、テスト ウィンドウが壁紙背景より大きくなることがあります。\r\nウィンドウを移動するか、バックグラウンド アプリケーションを閉じて、対処してください" },
                        {"Instructions" , "品質の低い写真の場合、テスト ウィンドウが壁紙背景より大きくなることがあります。\r\nウィンドウを移動するか、バックグラウンド アプリケーションを閉じて、対処してください" },
                        {"Instructions_2" ,          "When continuing, the View Options panel will appear." + Environment.NewLine +
                                                        "Please leave this open and make sure your logo is in place to ensure a quality image." + Environment.NewLine +
                                                        "From the Camera application, use the back camera to take a photo."},
                        {"STR_NEXT_STEP" , "カメラの起動" },
                        {"TestPageInstructions" , "手順 1 / 1:" },
                        {"ToolName" , "カメラ パレット　テスト" }


                    }
                },
                {
                    Language.KOREAN , new Dictionary<string, string>()
                    {
                        {"Cancel" , "취소" },
                        {"Description" , "화질이 낮은 사진의 경우 테스트 창이 배경화면보다 크게 나타납니다.\r\n창을 이동하거나 백그라운드 응용프로그램을 사용하지 마십시오." },
                        {"Instructions" , "화질이 낮은 사진의 경우 테스트 창이 배경화면보다 크게 나타납니다.\r\n창을 이동하거나 백그라운드 응용프로그램을 사용하지 마십시오." },
                        {"Instructions_2" ,          "When continuing, the View Options panel will appear." + Environment.NewLine +
                                                        "Please leave this open and make sure your logo is in place to ensure a quality image." + Environment.NewLine +
                                                        "From the Camera application, use the back camera to take a photo."},
                        {"STR_NEXT_STEP" , "카메라 켜기" },
                        {"TestPageInstructions" , "1단계(1단계 중):" },
                        {"ToolName" , "카메라 팔레트 테스트" }
                    }
                },
                {
                    Language.NORWEGIAN , new Dictionary<string, string>()
                    {
                        {"Cancel" , "Avbryt" },
                        {"Description" , "Bilder med lav kvalitet kan få foto med testvinduer større enn bakgrunnsbildet.\r\nKan løse dette ved å flytte vinduet, eller lukk bakgrunnsprogrammer" },
                        {"Instructions" , "Bilder med lav kvalitet kan få foto med testvinduer større enn bakgrunnsbildet.\r\nKan løse dette ved å flytte vinduet, eller lukk bakgrunnsprogrammer" },
                        {"Instructions_2" ,          "Når du fortsetter vises panelet for visningsalternativer." + Environment.NewLine +
                                                        "Hold dette åpent, og påse at logoen din er på plass, for å være sikker på at du får et godt resultatt." + Environment.NewLine +
                                                        "I Kamera-appen velger du Ta bilde for å ta et bilde med bakkameraet."},
                        {"STR_NEXT_STEP" , "Start Kamera" },
                        {"TestPageInstructions" , "Trinn 1 av 1:" },
                        {"ToolName" , "Kamera-palett-test" }
                    }
                },
                {
                    Language.DUTCH , new Dictionary<string, string>()
                    {
                        {"Cancel" , "Annuleren" },
                        {"Description" , "Afbeeldingen van lage kwaliteit geven mogelijk foto’s met testvensters die groter zijn dan de achtergrond.\r\ndeze kunnen worden voorkomen door het venster te verplaatsen of achtergrondtoepassingen af te sluiten" },
                        {"Instructions" , "Afbeeldingen van lage kwaliteit geven mogelijk foto’s met testvensters die groter zijn dan de achtergrond.\r\ndeze kunnen worden voorkomen door het venster te verplaatsen of achtergrondtoepassingen af te sluiten" },
                        {"Instructions_2" ,          "Wanneer u verdergaat, wordt het venster met weergaveopties weergegeven." + Environment.NewLine +
                                                        "Houd dit venster open en controleer of het logo aanwezig is om te zorgen voor afbeeldingen van goede kwaliteit." + Environment.NewLine +
                                                        "Gebruik de cameratoepassing om aan de achterkant een foto te nemen."},
                        {"STR_NEXT_STEP" , "Start de camera" },
                        {"TestPageInstructions" , "Stap 1 van 1:" },
                        {"ToolName" , "Kleurenpaletttest voor de camera" }
                    }
                },
                {
                    Language.POLISH , new Dictionary<string, string>()
                    {
                        {"Cancel" , "Anuluj" },
                        {"Description" , "Obrazy o niskiej jakości mogą zwrócić fragmenty zdjęć za pomocą okna testowego większego niż tapeta.\r\nmożna tego uniknąć, przesuwając okno lub zamykając aplikację w tle" },
                        {"Instructions" , "Obrazy o niskiej jakości mogą zwrócić fragmenty zdjęć za pomocą okna testowego większego niż tapeta.\r\nmożna tego uniknąć, przesuwając okno lub zamykając aplikację w tle" },
                        {"Instructions_2" ,          "Po kontynuowaniu wyświetlany będzie panel z opcjami widoku." + Environment.NewLine +
                                                        "Pozostaw go otwartym, upewnij się, że Twoje logo jest na miejscu, aby być pewnym, że otrzymasz zdjęcie najwyższej jakości." + Environment.NewLine +
                                                        "W aplikacji Aparat użyj przedniego aparatu, aby zrobić zdjęcie."},
                        {"STR_NEXT_STEP" , "Uruchom aparat" },
                        {"TestPageInstructions" , "Krok 1 z 1:" },
                        {"ToolName" , "Test kolorystyki aparatu" }
                    }
                },
                {
                    Language.PORTUGUESE , new Dictionary<string, string>()
                    {
                        {"Cancel" , "Cancelar" },
                        {"Description" , "O uso de imagens de baixa qualidade pode fazer com que as fotos apareçam com a janela de teste maior do que o plano de fundo. É possível evitar este problema, mudando a janela de tamanho ou fechando outras aplicações de fundo" },
                        {"Instructions" , "O uso de imagens de baixa qualidade pode fazer com que as fotos apareçam com a janela de teste maior do que o plano de fundo. É possível evitar este problema, mudando a janela de tamanho ou fechando outras aplicações de fundo" },
                        {"Instructions_2" ,          "Ao continuar, o painel Opções de exibição será aberto.Mantenha-o aberto e certifique-se de que a sua marca está devidamente posicionada, para garantir uma boa qualidade da imagem.A partir da aplicação de câmera, utilize a câmera traseira para tirar uma foto."},
                        {"STR_NEXT_STEP" , "Iniciar câmera" },
                        {"TestPageInstructions" , "Passo 1 de 1:" },
                        {"ToolName" , "Teste de paleta da câmera" }
                    }
                },
                {
                    Language.ROMANIAN , new Dictionary<string, string>()
                    {
                        {"Cancel" , "Revocare" },
                        {"Description" , "Imaginile cu calitate scăzută pot genera fotografii cu o fereastră de test mai mare decât imaginea de fundal.\r\nProblema se poate rezolva prin redimensionarea ferestrei sau închiderea aplicațiilor de fundal" },
                        {"Instructions" , "Imaginile cu calitate scăzută pot genera fotografii cu o fereastră de test mai mare decât imaginea de fundal.\r\nProblema se poate rezolva prin redimensionarea ferestrei sau închiderea aplicațiilor de fundal" },
                        {"Instructions_2" ,          "Dacă continuați, se va afișa panoul Opțiuni Afișare." + Environment.NewLine +
                                                        "Lăsați-l deschis și verificați dacă sigla este poziționată în partea dreaptă sus, pentru a obține o fotografie de înaltă calitate." + Environment.NewLine +
                                                        "În aplicația de cameră foto, alegeți funcția Captură pentru a face o fotografie cu camera din spate."},
                        {"STR_NEXT_STEP" , "Pornire cameră foto" },
                        {"TestPageInstructions" , "Pasul 1 din 1:" },
                        {"ToolName" , "Test paletă cameră" }
                    }
                },
                {
                    Language.RUSSIAN , new Dictionary<string, string>()
                    {
                        {"Cancel" , "Отмена" },
                        {"Description" , "При использовании низкокачественных изображений, вместо фона как заставка, вы можете увидеть на фотографии окно теста.\r\nДля решения проблемы можно закрыть окно или приложения работающие в фоновом режиме" },
                        {"Instructions" , "При использовании низкокачественных изображений, вместо фона как заставка, вы можете увидеть на фотографии окно теста.\r\nДля решения проблемы можно закрыть окно или приложения работающие в фоновом режиме" },
                        {"Instructions_2" , "При продолжении отобразится вариант Просмотр вариантов." + Environment.NewLine +
                        "Оставьте его открытым и убедитесь, что ваш логотип размещен в правую верхную нужном шаблоне, чтобы получить качественное изображение." + Environment.NewLine +
                        "Из приложения 'Камеры', используя заднюю камеру, создайте снимок."},
                        {"STR_NEXT_STEP" , "Запустить камеру" },
                        {"TestPageInstructions" , "Шаг 1 из 1:" },
                        {"ToolName" , "Тест цветовой палитры камеры" }
                    }
                },
                {
                    Language.SWEDISH , new Dictionary<string, string>()
                    {
                        {"Cancel" , "Avbryt" },
                        {"Description" , "Bilder med låg kvalitet kan ge foton med testfönstret som är större än skrivbordsbakgrunden.\r\nDetta kan åtgärdas genom att flytta fönstret eller stänga applikationer som körs i bakgrunden" },
                        {"Instructions" , "Bilder med låg kvalitet kan ge foton med testfönstret som är större än skrivbordsbakgrunden.\r\nDetta kan åtgärdas genom att flytta fönstret eller stänga applikationer som körs i bakgrunden" },
                        {"Instructions_2" ,          "När du fortsätter visas panelen Visa alternativ." + Environment.NewLine +
                                                        "Håll utanför vyn och kontrollera att din logotyp finns på plats i det övre högra hörnet för att garantera en bild av hög kvalitet." + Environment.NewLine +
                                                        "I kameraprogrammet väljer du Ta foto för att ta foto med bakkameran."},
                        {"STR_NEXT_STEP" , "Starta kameran" },
                        {"TestPageInstructions" , "Steg 1 av 1:" },
                        {"ToolName" , "Test av kamerapalett" }
                    }
                },
                {
                    Language.THAI , new Dictionary<string, string>()
                    {
                        {"Cancel" , "ย้อนกลับ" },
                        {"Description" , "ภาพที่มีความละเอียดต่ำอาจจะทำให้หน้าจอแสดงภาพใหญ่กว่าหน้าจอพื้นหลัง\r\nวิธีแก้ไขคือ ย้ายหน้าต่างหรือปิดโปรแกรมที่ทำงานอยู่ด้านหลัง" },
                        {"Instructions" , "ภาพที่มีความละเอียดต่ำอาจจะทำให้หน้าจอแสดงภาพใหญ่กว่าหน้าจอพื้นหลัง\r\nวิธีแก้ไขคือ ย้ายหน้าต่างหรือปิดโปรแกรมที่ทำงานอยู่ด้านหลัง" },
                        {"Instructions_2" , "เมื่อดำเนินการต่อ แผง 'ดูตัวเลือก' จะปรากฏขึ้น ให้คุณทิ้งแผงนี้ไว้เปิดและตรวจดูว่ามีโลโก้จริงอยู่ในมุมบนขวาเพื่อให้ได้ภาพที่มีคุณภาพ จากนั้นให้ใช้กล้องหลังเพื่อถ่ายภาพจากแอปพลิเคชันกล้อง" },
                        {"STR_NEXT_STEP" , "เริ่มใช้งานกล้อง" },
                        {"TestPageInstructions" , "ขั้นตอนที่ 1 จาก 1:" },
                        {"ToolName" , "ทดสอบชุดสีกล้อง" }
                    }
                },
                {
                    Language.TURKISH , new Dictionary<string, string>()
                    {
                        {"Cancel" , "İptal" },
                        {"Description" , "Düşük kalitedeki görüntüler, arka plandakinden daha büyük bir test penceresine sahip fotoğraflar görüntüleyebilir.\r\nBu, pencereyi taşıyarak veya arka plandaki uygulamaları kapatarak engellenebilir" },
                        {"Instructions" , "Düşük kalitedeki görüntüler, arka plandakinden daha büyük bir test penceresine sahip fotoğraflar görüntüleyebilir.\r\nBu, pencereyi taşıyarak veya arka plandaki uygulamaları kapatarak engellenebilir" },
                        {"Instructions_2" ,          "Devam ettiğinizde Görünüm Seçenekleri paneli görüntülenecek." + Environment.NewLine +
                                                        "Bu paneli açık tutun ve kaliteli bir görüntü elde etmek için logonun yerinde olduğundan emin olun." + Environment.NewLine +
                                                        "Kamera uygulamasından arka kamerayı kullanarak fotoğraf çekin."},
                        {"STR_NEXT_STEP" , "Kamerayı başlat" },
                        {"TestPageInstructions" , "Adım 1/1:" },
                        {"ToolName" , "Kamera Paleti testi" }
                    }
                },
                {
                    Language.ENGLISH_SIMPLIFIED_CHINESE , new Dictionary<string, string>()
                    {
                        {"Cancel" , "取消" },
                        {"Description" , "如果画质较差，会导致在屏幕上获取的照片，测试窗口比显示背景大。您可以移动文档窗口或关闭桌面上正在运行的应用程序来解决此问题" },
                        {"Instructions" , "如果画质较差，会导致在屏幕上获取的照片，测试窗口比显示背景大。您可以移动文档窗口或关闭桌面上正在运行的应用程序来解决此问题" },
                        {"Instructions_2" , "在继续操作时，将显示“查看选项”面板。请保持打开此面板，并确保您的徽标位于正确的位置，以便获取高质量图像。在“相机”应用程序中，使用后置摄像头拍照。" },
                        {"STR_NEXT_STEP" , "启动相机" },
                        {"TestPageInstructions" , "第 1 步，共 1 步：" },
                        {"ToolName" , "相机调色板测试" }
                    }
                },
                {
                    Language.ENGLISH_TRADITIONAL_CHINESE , new Dictionary<string, string>()
                    {
                        {"Cancel" , "取消" },
                        {"Description" , "如果畫質較差，將導致在螢幕上獲得的照片，測試視窗比顯示背景大。您可以移動文件視窗或關閉桌面上正在執行的應用程式來解決此問題" },
                        {"Instructions" , "如果畫質較差，將導致在螢幕上獲得的照片，測試視窗比顯示背景大。您可以移動文件視窗或關閉桌面上正在執行的應用程式來解決此問題" },
                        {"Instructions_2" , "在繼續操作時，將顯示「檢視選項」面板。請保持開啟此面板，並確定您的標誌位於正確位置，以便取得高品質影像。請在 [相機] 應用程式中，使用後置相機拍照。" },
                        {"STR_NEXT_STEP" , "啟動相機" },
                        {"TestPageInstructions" , "步驟 1 (共 1 個步驟)：" },
                        {"ToolName" , "相機調色盤測試" }
                    }
                },
                {
                    Language.CZECH , new Dictionary<string, string>()
                    {
                        {"Cancel" , "Zrušit" },
                        {"Description" , "Při použití obrazů s nízkým rozlišením se na fotografiích okno u testu může ukázat větším než pozadí.\r\nTo lze zabránit tím, že se okno přesune nebo zavřou některé aplikace fungující ve vedlejším režimu" },
                        {"Instructions" , "Při použití obrazů s nízkým rozlišením se na fotografiích okno u testu může ukázat větším než pozadí.\r\nTo lze zabránit tím, že se okno přesune nebo zavřou některé aplikace fungující ve vedlejším režimu" },
                        {"Instructions_2" , "Při pokračování se ukáže okno Nastavení výstupu."+Environment.NewLine+
                        "To je nutné nechat otevřené a zajistit aby logo bylo na svém místě pro získání kvalitního obrazu. Následně v aplikaci Kamera pro focení použijte zadní kameru." },
                        {"STR_NEXT_STEP" , "Zapnout kameru" },
                        {"TestPageInstructions" , "Krok 1 z 1:" },
                        {"ToolName" , "Test výstupní palety kamery" }
                    }
                },
                {
                    Language.GREEK , new Dictionary<string, string>()
                    {
                        {"Cancel" , "Ακύρωση" },
                        {"Description" , "Οι ποιοτικά κατώτερες εικόνες είναι πιθανό να δημιουργούν φωτογραφίες με το παράθυρο δοκιμής μεγαλύτερο από την επιφάνεια εργασίας.\r\nΜεταφορά του παραθύρου ή αποκλεισμός των εφαρμογών παρασκηνίου αποτρέπει το πρόβλημα" },
                        {"Instructions" , "Οι ποιοτικά κατώτερες εικόνες είναι πιθανό να δημιουργούν φωτογραφίες με το παράθυρο δοκιμής μεγαλύτερο από την επιφάνεια εργασίας.\r\nΜεταφορά του παραθύρου ή αποκλεισμός των εφαρμογών παρασκηνίου αποτρέπει το πρόβλημα" },
                        {"Instructions_2" , "Εάν συνεχίσετε, εμφανίζεται το πλαίσιο των Επιλογών Προβολής."+Environment.NewLine+
                        "Αφήστε το ανοικτό και βεβαιωθείτε ότι το λογότυπό σας είναι στη σωστή θέση, για να εξασφαλίσετε τη λήψη μιας ποιοτικής εικόνας." + Environment.NewLine+
                        "Από την εφαρμογή Φωτογραφική Μηχανή, χρησιμοποιήστε την πίσω φωτογραφική μηχανή για να τραβήξετε φωτογραφία." },
                        {"STR_NEXT_STEP" , "Εκκίνηση της Φωτογραφικής Μηχανής" },
                        {"TestPageInstructions" , "Βήμα 1 από 1:" },
                        {"ToolName" , "Δοκιμή Παλέτας Φωτογραφικής Μηχανής" }
                    }
                },
                {
                    Language.HUNGARIAN ,  new Dictionary<string, string>()
                    {
                        {"Cancel" , "Mégse" },
                        {"Description" , "Az alacsony képminőség miatt a teszt ablak nagyobb lesz, mint a háttérkép.\r\nEzt elkerülheti, ha elmozgatja az ablakot vagy bezár minden háttérben futó alkalmazást" },
                        {"Instructions" , "Az alacsony képminőség miatt a teszt ablak nagyobb lesz, mint a háttérkép.\r\nEzt elkerülheti, ha elmozgatja az ablakot vagy bezár minden háttérben futó alkalmazást" },
                        {"Instructions_2" , "Folytatáskor megjelenik a Nézet beállítások panel." + Environment.NewLine +
                        "Hagyja meg nyitva, és ellenőrizze, hogy az elhelyezése megfelelő legyen, ez garantálja a jó képminőséget." + Environment.NewLine +
                       "Indítsa el a Kamera alkalmazást, és a hátlapon lévő kamerával készítsen egy képet." },
                        {"STR_NEXT_STEP" , "Kamera indítása" },
                        {"TestPageInstructions" , "1. lépés a(z) 1-ből:" },
                        {"ToolName" , "Kamera palettateszt" }
                    }
                },
                {
                    Language.NORWEGIAN_NYNORSK , new Dictionary<string, string>()
                    {
                        {"Cancel" , "Avbryt" },
                        {"Description" , "Bilete av låg kvalitet kan veta foto med testvindauge større enn bakgrunnsbilete.\r\nDette kan unngåast ved å flytta vindauget eller lukke bakgrunnsprogram" },
                        {"Instructions" , "Bilete av låg kvalitet kan veta foto med testvindauge større enn bakgrunnsbilete.\r\nDette kan unngåast ved å flytta vindauget eller lukke bakgrunnsprogram" },
                        {"Instructions_2" , "Visingsalternativ-panelet vert synleg når du går vidare."+Environment.NewLine+
                        "Lat det vera opent, og finn ut om logoen din er på plass for å få eit godt resultat."+Environment.NewLine+
                        "I Kamera-programmet, bruk bakkameraet til å ta eit bilete." },
                        {"STR_NEXT_STEP" , "Start Kamera" },
                        {"TestPageInstructions" , "Steg 1 av 1:" },
                        {"ToolName" , "Testing av kameraet sin fargedekning" }
                    }
                },
                {
                    Language.SLOVAK , new Dictionary<string, string>()
                    {
                        {"Cancel" , "Zrušiť" },
                        {"Description" , "Pri nízkej kvalite pozadia sa fotografie o niečo zväčšia o testovacie okno. \r\nTento problém možno odstrániť zväčšením okna alebo zatvorením aplikácií na pozadí" },
                        {"Instructions" , "Pri nízkej kvalite pozadia sa fotografie o niečo zväčšia o testovacie okno. \r\nTento problém možno odstrániť zväčšením okna alebo zatvorením aplikácií na pozadí" },
                        {"Instructions_2" , "Ak budete pokračovať zobrazí sa panel Možnosti zobrazenia" + Environment.NewLine +
                        "Ponechajte panel otvorený a skontrolujte, či je logo správne umiestnené v hornom pravom rohu, aby ste dosiahli vysokú kvalitu." + Environment.NewLine+
                        "Potom v aplikácii Fotoaparát použite na fotenie zadný fotoaparát."},
                        {"STR_NEXT_STEP" , "Spustiť fotoaparát" },
                        {"TestPageInstructions" , "Krok 1 z 1:" },
                        {"ToolName" , "Test palety fotoaparátu" }
                    }
                },
                {
                    Language.SLOVENIAN , new Dictionary<string, string>()
                    {
                        {"Cancel" , "Prekliči" },
                        {"Description" , "Nizki kakovostni obrazi bi lahko povzročil, da so fotografije večje kot pozdravno okno.\r\nTo lahko popravite tako, da premaknete okno ali zaprete aplikacije, ki teče v ozadju" },
                        {"Instructions" , "Nizki kakovostni obrazi bi lahko povzročil, da so fotografije večje kot pozdravno okno.\r\nTo lahko popravite tako, da premaknete okno ali zaprete aplikacije, ki teče v ozadju" },
                        {"Instructions_2" , "Če nadaljujete, se prikaže ploščo Možnosti ogleda."+Environment.NewLine+
                        "Pustite to ploščo odprto in preverite, da je logotip na svojem mestu, tako da boste imeli visoko kakovostni posnetek." + Environment.NewLine + 
                        "Nato v aplikaciji Kamera s pomočjo zadnje kamere posnite fotografijo."},
                        {"STR_NEXT_STEP" , "Zaženi Kamero" },
                        {"TestPageInstructions" , "Korak 1 od 1:" },
                        {"ToolName" , "Test palete kamere" }
                    }
                },
                {
                    Language.ESTONIAN , new Dictionary<string, string>()
                    {
                        {"Cancel" , "Loobu" },
                        {"Description" , "Low kujutise kvaliteediga pildid võivad saada fotosid, millel tausta mittekatvad testaknad nähtaval" + Environment.NewLine +
                        "See probleem kõrvaldub, kui need aknad liigutada või taustal töötavad rakendused sulgeda" },
                        {"Instructions" , "Low kujutise kvaliteediga pildid võivad saada fotosid, millel tausta mittekatvad testaknad nähtaval" + Environment.NewLine +
                        "See probleem kõrvaldub, kui need aknad liigutada või taustal töötavad rakendused sulgeda" },
                        {"Instructions_2" , "Jätkamise puhul ilmuvad vaate-eelistuste paneelid." + Environment.NewLine +
                        "Hoidke paneel avatuna ning võimaliku parima kujutise saamiseks kontrollige logo asetust." + Environment.NewLine + 
                        "Kasutage siis kaamerafunktsiooni tagantkaamera abil pildi tegemiseks " },
                        {"STR_NEXT_STEP" , "Käivita Kaamera" },
                        {"TestPageInstructions" , "Samm 1 1-st:" },
                        {"ToolName" , "Kaameraskeemi test" }
                    }
                },
                {
                    Language.CROATIAN , new Dictionary<string, string>()
                    {
                        {"Cancel" , "Otkaži" },
                        {"Description" , "Niske kvalitete slike mogu generirati fotografije s većim testnim prozorom u odnosu na pozadinsku sliku.\r\nOvo se može riješiti premještanjem prozora ili zatvaranjem pozadinških aplikacija " },
                        {"Instructions" , "Niske kvalitete slike mogu generirati fotografije s većim testnim prozorom u odnosu na pozadinsku sliku.\r\nOvo se može riješiti premještanjem prozora ili zatvaranjem pozadinških aplikacija " },
                        {"Instructions_2" , "Kada nastavite, bit će vidljiv panel opcija prikaza. Ostavite ga otvorenim i provjerite je li vaš logotip na odgovarajućem mjestu za dobivanje kvalitetne slike. Iz aplikacije Kamera, koristite stražnju kameru za slikanje."},
                        {"STR_NEXT_STEP" , "Pokretanje Kamera" },
                        {"TestPageInstructions" , "Korak 1 od 1:" },
                        {"ToolName" , "Test palete kamera" }
                    }
                },
                {
                    Language.ICELANDIC , new Dictionary<string, string>()
                    {
                        {"Cancel" , "Hætta við" },
                        {"Description" , "Myndir í lélegum gæðum geta gert prufuglugga stærri en myndina þegar teknar eru ljósmyndir." + Environment.NewLine +
                        "Til að hindra þetta skaltu færa gluggann eða loka bakgrunnsforritum" },
                        {"Instructions" , "Myndir í lélegum gæðum geta gert prufuglugga stærri en myndina þegar teknar eru ljósmyndir." + Environment.NewLine +
                        "Til að hindra þetta skaltu færa gluggann eða loka bakgrunnsforritum" },
                        {"Instructions_2" , "Þegar farið er áfram birtist spjaldið myndskoðunarkostir." + Environment.NewLine +
                        "Skildu spjaldið eftir á skjánum og gakktu úr skugga um að merkið þitt sé á réttum stað til að fá hágæðaútgáfu myndar." + Environment.NewLine + 
                        "Í myndavélarforritinu skaltu nota bakhliðina á myndavélunni til að taka mynd." },
                        {"STR_NEXT_STEP" , "Byrjaðu myndavélina" },
                        {"TestPageInstructions" , "Skref 1 af 1:" },
                        {"ToolName" , "Myndavélar litapalletta prófun" }
                    }
                },
                {
                    Language.LITHUANIAN , new Dictionary<string, string>()
                    {
                        {"Cancel" , "Atšaukti" },
                        {"Description" , "Įrašyti maži nuotraukos kokybės vaizdai su viršijančiaisiais bandymo langais  \r\nGalima pastebėti, kad rodyklė persikelia už pagrindo vaizdo. Norint pataisyti, perkelkite šį langą, ar uždarykite programą, veikiančią fone" },
                        {"Instructions" , "Įrašyti maži nuotraukos kokybės vaizdai su viršijančiaisiais bandymo langais  \r\nGalima pastebėti, kad rodyklė persikelia už pagrindo vaizdo. Norint pataisyti, perkelkite šį langą, ar uždarykite programą, veikiančią fone" },
                        {"Instructions_2" , "Patvirtinus tęsimą, atidaromas peržiūros parinkčių skydelis. Palikite jį atidarytą ir įsitikinkite, kad logotipas yra tinkamoje vietoje, kad būtų galima nufotografuoti aukštos kokybės nuotrauką."+Environment.NewLine+
                        "Pagal Fotoaparato programėlę, norėdami nufotografuoti, naudokite galinį fotoaparatą.  "},
                        {"STR_NEXT_STEP" , "Pradėti Fotoaparato Programėlę" },
                        {"TestPageInstructions" , "1 Žingsnis iš 1:" },
                        {"ToolName" , "Kameros palėtės testas" }
                    }
                },
                {
                    Language.LATVIAN , new Dictionary<string, string>()
                    {
                        {"Cancel" , "Atcelt" },
                        {"Description" , "Iegūstot nekvalitatīvus attēlus ar ekrāna fonu noteikti fotoattēli būs ar ne pilnībā atvērtiem testēšanas logiem.  \r\nŠo trūkumu var novērst pārvietojot vai aisverot fona režīmā atvērtos logus" },
                        {"Instructions" , "Iegūstot nekvalitatīvus attēlus ar ekrāna fonu noteikti fotoattēli būs ar ne pilnībā atvērtiem testēšanas logiem.  \r\nŠo trūkumu var novērst pārvietojot vai aisverot fona režīmā atvērtos logus" },
                        {"Instructions_2" , "Turpinot tiks attēlotas papildu funkcijas. Atstājiet to atvērtu un pārliecinieties ka logotips ir novietots pareizā vietā lai iegūtu augstas kvalitātes attēlu."+Environment.NewLine+
                        "Apakšējā kreisā stūrī noklikšķinot atkal atveros kameras palete, lietojot to noklikšķiniet uz pogas saglabāt."+Environment.NewLine+
                        "Kameras programmā lietojiet aizmugurējo kameru fotoattēla uzņemšanai."},
                        {"STR_NEXT_STEP" , "Palaist kameras programmu" },
                        {"TestPageInstructions" , "1 solis no 1:" },
                        {"ToolName" , "Kameras palešu tests" }
                    }
                },
                {
                    Language.BULGARIAN , new Dictionary<string, string>()
                    {
                        {"Cancel" , "Отказ" },
                        {"Description" , "При употребата на многообразни материали е възможно на снимката ви да се покаже прозорец по-голям от снимката на екрана." + Environment.NewLine +
                        "За решаване на проблема преместете този прозорец или затворете приложенията работещи във фонов режим" },
                        {"Instructions" , "При употребата на многообразни материали е възможно на снимката ви да се покаже прозорец по-голям от снимката на екрана." + Environment.NewLine +
                        "За решаване на проблема преместете този прозорец или затворете приложенията работещи във фонов режим" },
                        {"Instructions_2" , "При продължаване, ще се отвори панел за избор на настройки за преглед." + Environment.NewLine +
                        "Оставете го да бъде активен и се уверете, че логотипа е на място, за да получите качествен образ. " + Environment.NewLine +
                        "След това, използвайте задната камера, за да вземете снимка."},
                        {"STR_NEXT_STEP" , "Старт на Камера" },
                        {"TestPageInstructions" , "1-ва стъпка от 1:" },
                        {"ToolName" , "Избор на цветова схема на камерата" }
                    }
                },
                {
                    "suomen kieli" , new Dictionary<string, string>()
                    {
                        {"Cancel" , "Peruuta" },
                        {"Description" , "Huonolaatuiset kuvat saattavat saattaa tuloksena olevat valokuvat näyttämään suurempia kuin näyttöpöytäkuva" +Environment.NewLine+
                         "Siirrä tämä ikkuna, tai sulje taustaohjelmat korjataksesi tämän ongelman"},
                        {"Instructions" , "Huonolaatuiset kuvat saattavat saattaa tuloksena olevat valokuvat näyttämään suurempia kuin näyttöpöytäkuva" +Environment.NewLine+
                         "Siirrä tämä ikkuna, tai sulje taustaohjelmat korjataksesi tämän ongelman"},
                        {"Instructions_2" , "Jos jatkat, Näyttä Valinnat –panel tulee näkyviin." + Environment.NewLine + 
                            "Varmista että logo on paikallaan varmistaaksesi laadukkaan lopputuloksen." + Environment.NewLine+
                         "Kun olet avannut valokuvauksen sovelluksen, käytä takakameraa valokuvaamiseen."},
                        {"STR_NEXT_STEP" , "Avaa Kamera-sovellus" },
                        {"TestPageInstructions" , "Vaihe 1/1:" },
                        {"ToolName" , "Kameran paletin testi" }
                    }
                },
            };
            /// <summary>
            /// Wraps the given context. Properties follow whatever language it reports at the time
            /// they are read.
            /// </summary>
            public LocalizedContent(ILocalizeContext localize)
            {
                // Stored as given; a null context only fails later, when a property dereferences
                // it.
                this.Localize = localize;
            }
            /// <summary>
            /// Builds an English-only view by supplying the private EnglishLocalizeContext.
            /// Invariant uses this constructor.
            /// </summary>
            public LocalizedContent()
            {
                // The fixed English context makes every property resolve through the table
                // registered under the English constant.
                this.Localize = new EnglishLocalizeContext();
            }
            /// <summary>
            /// Each property indexes twice: first by the current language, then by its own key. A
            /// language with no table throws KeyNotFoundException; a table that lacks the key would
            /// throw the same way.
            /// </summary>
            public string Cancel { get { return content[Localize.Language]["Cancel"]; } }
            /// <summary>
            /// Same two-step lookup, for the "Description" key.
            /// </summary>
            public string Description { get { return content[Localize.Language]["Description"]; } }
            /// <summary>
            /// Same two-step lookup, for the "Instructions" key. The outer class's Instructions
            /// property joins this text with Instructions_2.
            /// </summary>
            public string Instructions { get { return content[Localize.Language]["Instructions"]; } }
            /// <summary>
            /// Same two-step lookup, for the "Instructions_2" key, the second half of the text the
            /// outer Instructions property returns.
            /// </summary>
            public string Instructions_2 { get { return content[Localize.Language]["Instructions_2"]; } }
            /// <summary>
            /// Same two-step lookup, for the "STR_NEXT_STEP" key, under a property name that
            /// matches that key exactly.
            /// </summary>
            public string STR_NEXT_STEP { get { return content[Localize.Language]["STR_NEXT_STEP"]; } }
            /// <summary>
            /// Same two-step lookup, for the "TestPageInstructions" key.
            /// </summary>
            public string TestPageInstructions { get { return content[Localize.Language]["TestPageInstructions"]; } }
            /// <summary>
            /// Same two-step lookup, for the "ToolName" key. In the English table its value is
            /// "Video Camera Palette Test".
            /// </summary>
            public string ToolName { get { return content[Localize.Language]["ToolName"]; } }

            /// <summary>
            /// Minimal ILocalizeContext that always reports English and left-to-right layout. It
            /// lets LocalizedContent serve the English strings without depending on the host's
            /// context.
            /// </summary>
            private class EnglishLocalizeContext : ILocalizeContext
            {
                /// <summary>
                /// Always false, so anything that reads this context lays text out left to right.
                /// </summary>
                public bool IsRTL => false;

                /// <summary>
                /// The getter always returns the English language constant, which is the outer key
                /// the English table is registered under.
                /// </summary>
                public string Language { get => ToolFrameworkPackage.Language.ENGLISH; set => Language = value; }

                /// <summary>
                /// Add and remove are both empty, so handlers are never stored and nothing is ever
                /// raised. This matches a language that never changes.
                /// </summary>
                event System.ComponentModel.PropertyChangedEventHandler ILocalizeContext.LanguageChanged
                {
                    add
                    {
                    }

                    remove
                    {
                    }
                }
            }
        }
        /// <summary>
        /// Injected through the constructor. Its Data sequence is read by ExPreInstall, by
        /// GetWin32_VideoController (and through it by Instances), and by the logging loop in
        /// ExExecute.
        /// </summary>
        private HardwareData<CIMV2.Win32_VideoController> HardwareData;
        /// <summary>
        /// Returns zero or one controller: the one left last after sorting by AdapterRAM from high
        /// to low, which is the one with the smallest AdapterRAM value. OrderByDescending is
        /// stable, so when several controllers tie for the smallest value, the last of them in the
        /// original order is chosen. No controllers gives an empty sequence.
        /// </summary>
        private IEnumerable<CIMV2.Win32_VideoController> GetWin32_VideoController()
        {
            CIMV2.Win32_VideoController bestVideoController;
            // Example: controllers with AdapterRAM values 4, 2 and 8 sort to 8, 4, 2, and
            // LastOrDefault picks the one with 2.
            bestVideoController = HardwareData.Data
                    .OrderByDescending(vid => vid.AdapterRAM)
                    .LastOrDefault();

            // The empty collection literal takes its type from the List in the other branch, so
            // both outcomes are lists that callers can enumerate without a null check.
            var retVal = (bestVideoController is null) ?
                [] : new List<CIMV2.Win32_VideoController>() { bestVideoController };

            return retVal;
        }


        /// <summary>
        /// Appends one log block per entry returned by GetIntegratedVideos, using each entry's
        /// ToString, or a single "not found" line when there are none. It only writes to
        /// FrameworkContext.LogData and does not affect the test result.
        /// </summary>
        private void RunBIOSTest()
        {
            // The returned sequence is enumerated twice: once by Any and once by the foreach.
            var integrateWebcams = CYBEZO_BIOSEnumerations.GetIntegratedVideos();
            if (integrateWebcams.Any())
            {
                foreach (var item in integrateWebcams)
                {
                    // The verbatim string literals put a line break before and after each entry,
                    // so entries appear as separate blocks in the log.
                    FrameworkContext.LogData += @"
" + item.ToString() + @"
";
                }
            }
            else
            {
                // Logged only when the sequence is empty, so the log always records the outcome of
                // the check.
                FrameworkContext.LogData += @"
Integrated Web camera not found.
";
            }
        }
        /// <summary>
        /// Exposes the name of the controller chosen by GetWin32_VideoController: an empty list
        /// when there is no hardware data, otherwise exactly one name. It is recomputed on every
        /// read.
        /// </summary>
        public override List<string> Instances { get => GetWin32_VideoController().Select(c => c.Name).ToList(); }
        /// <summary>
        /// Joins the two localized instruction texts with the platform newline, using the language
        /// current at the time of the read.
        /// </summary>
        public string Instructions { get => Localized.Instructions + Environment.NewLine + Localized.Instructions_2; }
        /// <summary>
        /// Data last received from the GUI. GuiEventReceived sets it, ExExecute clears it at the
        /// start of each run, and ResultMetaData copies it into the result.
        /// </summary>
        private string GuiData = string.Empty;
        /// <summary>
        /// The id is looked up by the runtime type name, so a subclass would get the GUID
        /// registered for its own name. The hardware data is kept for later reads and is not
        /// copied.
        /// </summary>
        public VideoPaletteTest(IToolGuids guids, HardwareData<CIMV2.Win32_VideoController> hardwareData)
        {
            // Set once here; the readonly field behind Id cannot change after construction.
            id = guids.GetGuid(this.GetType().Name);
            HardwareData = hardwareData;
        }
        /// <summary>
        /// Builds a new metadata object on every read, carrying GuiData as it is at that moment. A
        /// read taken before GuiEventReceived fires carries the empty string set at the start of
        /// ExExecute.
        /// </summary>
        protected override IResultMetaData ResultMetaData
        {
            get
            {
                VideoPaletteResultMetaData retVal = new VideoPaletteResultMetaData()
                {
                    UiData = GuiData
                };
                return retVal;
            }
        }
        /// <summary>
        /// Lets the test proceed only when the hardware data has at least one controller. An empty
        /// sequence returns false.
        /// </summary>
        public override bool ExPreInstall()
        {
            return HardwareData.Data.Any();
        }
        /// <summary>
        /// Always true for this test.
        /// </summary>
        public override bool HasTroubleshootingUI => true;

        /// <summary>
        /// Backing field for Id, assigned only in the constructor.
        /// </summary>
        private readonly Guid id;
        public override Guid Id => id;

        /// <summary>
        /// Runs the interactive part through the base class, then appends diagnostic logs and
        /// returns the base result. The driver query is requested first and awaited only at the
        /// very end, so it can proceed while the user interacts. Any exception from the event fire
        /// or from the base execution is discarded, and the BoolTestResult placeholder created
        /// below is returned instead.
        /// </summary>
        public override async Task<ITestResult> ExExecute(TimeSpan duration, IFrameworkContext framework, string instance = null, string commandLineArgs = null)
        {
            // Requested before anything else and awaited only by FinalizeDriverInfoAsync near the
            // end of the method.
            Task<List<(string Type, string Name)>> driverInfoHandler = DriverInfoLogger.StartDriverQueryAsync(DriverCategory.DisplayController);

            // Cleared so that GUI data from an earlier run cannot appear in this run's metadata.
            GuiData = string.Empty;
            // Placeholder result returned if the try block throws before the base result is
            // assigned.
            ITestResult result = new BoolTestResult(null);

            try
            {
                // Fired before the base run starts. If this call throws, base.ExExecute is skipped
                // as well and the placeholder result is kept.
                FrameworkContext.FireTestDataReceived(new object());
                // The base run is where the interactive flow happens; GuiEventReceived, which
                // cancels the tool, is expected to fire during it.
                result = await base.ExExecute(duration, framework, instance, commandLineArgs);
            }
            catch { }

            // The instance string is only logged. It has no effect on which controller is
            // inspected.
            if (!string.IsNullOrEmpty(instance))
            {
                FrameworkContext.LogData += @"An instance was specified on the command line:
" + instance + @"
";
            }

            // ToList takes a snapshot of the hardware sequence before logging, and each controller
            // is written with its ToString on a new line.
            foreach (var item in HardwareData.Data.ToList())
            {
                FrameworkContext.LogData += @"
" + item.ToString();
            }

            // Integrated video entries are logged after the controller list and before the driver
            // details, which fixes the order of sections in the log.
            RunBIOSTest();

            // Waits for the driver query started at the top of the method and writes its
            // display-controller results into the framework log before the result is returned.
            await DriverInfoLogger.FinalizeDriverInfoAsync(FrameworkContext, driverInfoHandler, DriverCategory.DisplayController);

            // This is either the base run's result or the placeholder, if the try block threw.
            return result;
        }
        /// <summary>
        /// Empty override, so this test never starts the base countdown that prompts the user to
        /// exit.
        /// </summary>
        protected override void InitiateCountDownForUserPromptToExit()
        {
        }
        /// <summary>
        /// Handles a message from the GUI: stores the data for the result metadata, then cancels
        /// the tool. The data is stored before CancelTool is called, so any metadata read after the
        /// cancellation carries it. The work is synchronous, and the method returns an already
        /// completed task.
        /// </summary>
        public override Task GuiEventReceived(string data)
        {
            // A later event overwrites an earlier one; only the last data received is kept.
            GuiData = data;

            // Ends the running tool as soon as GUI data arrives.
            FrameworkContext.CancelTool();

            return Task.CompletedTask;
        }
    }
}
