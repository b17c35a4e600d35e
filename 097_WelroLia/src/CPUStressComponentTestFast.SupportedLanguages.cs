/*
 * Picks the UI language for this test from the operating system's current culture, and converts
 * between culture codes and the native language names that key the translated text table.
 * SupportedLanguages maps each accepted code to a pair of resource code and native name. The
 * parameterless GetDefaultLanguage reads CurrentCulture once, passes three forms of it to the
 * three-argument overload, and caches the native name that comes back.
 * GetSupportedLanguageCultureName runs the mapping the other way, from a context's Language name
 * back to a resource code.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using ToolFrameworkPackage;


namespace WelroLia
{
    public partial class CPUStressComponentTestFast
    {
        /// <summary>
        /// Value.Key is the resource code that several aliases can share: nb-NO and nn-NO both give
        /// "no", and zh-HK, zh-MO and zh-CHT all give "zh-TW". Value.Value is compared with
        /// ILocalizeContext.Language, which is also the outer key of LocalizedContent's table. A
        /// name added here therefore needs an identical entry there, or the property getters throw
        /// KeyNotFoundException. Keys use the default ordinal, case-sensitive comparer, and a
        /// duplicate key in this initializer throws when the type is initialized.
        /// </summary>
        public static readonly Dictionary<string, KeyValuePair<string, string>> SupportedLanguages = new Dictionary<string, KeyValuePair<string, string>>
        {
            //Language code                      // Language code in resource, Language (Native Name, ISO 639-1)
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
            { "zh-CHS", new KeyValuePair<string, string>("zh-CN", "简体中文") },
        };

        /// <summary>
        /// Tries three matches in order and returns the native name of the first hit, falling back
        /// to English. Worked example: culture "de-AT" with two-letter code "de" gets no prefix hit
        /// and has no exact key, so "de" gives "Deutsch". "pt-AO" with "pt" matches nothing,
        /// because only "pt-BR" and "pt-PT" are keys, and it returns "English".
        /// </summary>
        private static string GetDefaultLanguage(string twoLetterCulture, string englishName, string culture)
        {
            //0 If nothing found return english
            var returnLanagueKey = new KeyValuePair<string, string>("en", SupportedLanguages["en"].Value);

            //1 check if 3 or more chars are equal also chinease problem
            foreach (var ln in SupportedLanguages)
            {
                // Only keys of three or more characters take part, so a two-letter code such as
                // "de" is never tested as a prefix of the English name. With the caller's input,
                // "Chinese (Simplified, PRC)" becomes "chinese(simplified,prc)" and starts with
                // the key "chinese(simplified", which returns "简体中文" whatever the culture code is.
                // The comparison is case-sensitive, so keys with capitals such as "zh-TW" can't
                // match this lowercased input and are left to the exact-code checks below.
                if (ln.Key.Length >= 3 && englishName.StartsWith(ln.Key))
                {
                    return ln.Value.Value;
                }
            }
            //2 check if country supported
            if (SupportedLanguages.ContainsKey(culture))
            {
                // The full culture name is checked before the two-letter code, so "pt-PT" yields
                // "Português (Portugal)" and "zh-SG" yields "简体中文".
                returnLanagueKey = SupportedLanguages[culture];
            }
            else if (SupportedLanguages.ContainsKey(twoLetterCulture))
            {
                // Fallback for regional variants that have no entry of their own: "fr-CA" is not a
                // key, so its two-letter code "fr" gives "Français".
                returnLanagueKey = SupportedLanguages[twoLetterCulture];
            }
            return returnLanagueKey.Value;
        }

        /// <summary>
        /// The empty string means the language has not been detected yet.
        /// </summary>
        private static string defaultLanguage = "";
        private static string GetDefaultLanguage()
        {
            // The detection runs only on the first call. Later changes to CurrentCulture within
            // the process don't alter the cached name.
            if (string.IsNullOrEmpty(defaultLanguage))
            {
                //Example: de
                var twoLetterCulture = CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
                //Example: chinese(simplified 
                var englishName = CultureInfo.CurrentCulture.EnglishName.ToLowerInvariant().Replace(" ", "");
                //Example: de-DE
                var culture = CultureInfo.CurrentCulture.Name;

                defaultLanguage = GetDefaultLanguage(twoLetterCulture, englishName, culture);
            }

            return defaultLanguage;
        }

        /// <summary>
        /// Scans the values and stops at the first pair whose native name equals language.Language
        /// exactly, using an ordinal, case-sensitive comparison. Aliases that share a name also
        /// share a code, so it doesn't matter which alias is reached first: "繁體中文" gives "zh-TW"
        /// and "Norsk" gives "no". A name that is not found, including one with different casing,
        /// leaves the "en" default.
        /// </summary>
        private static string GetSupportedLanguageCultureName(ILocalizeContext language)
        {
            var code = "en";
            foreach (var ln in SupportedLanguages.Values)
            {
                if (ln.Value == language.Language)
                {
                    code = ln.Key;
                    break;
                }
            }
            return code;
        }
    }
}
