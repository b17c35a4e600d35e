using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Resources;
using ToolFrameworkPackage;

namespace WelroLia
{
    public class CrashToolWrapper : ProcessToolWrapperBase
    {
        static string defaultLanguage = null;

        protected override IResultMetaData ResultMetaData { get => null; set { } }

        public override string GetDefaultCommandLineArgs(TimeSpan duration, string logFile = null, string instance = null)
        {
            return "";
        }

        public override bool ExPostInstall()
        {
            return true;
        }
        public override bool ExPreInstall()
        {
            return true;
        }

        protected override bool ReadsStdOutput => false;

        public override bool HandlesDuration => false;

        public override string Description
            => "ToolWrapper example";

        public LocalizedContent localized { get; private set; }
        public LocalizedContent Localized {
            get {
                if(localized == null) {
                    localized = new LocalizedContent(Localize);
                }
                return localized;
            }
        }

        public override string GetLocalizedString(string key)
        {
            // case-insensitive match against the localized property names
            foreach(var prop in Localized.GetType().GetProperties()) {
                if(prop.Name.ToLowerInvariant().Equals(key.ToLowerInvariant())) {
                    return prop.GetValue(Localized).ToString();
                }
            }
            return key;
        }

        public class LocalizedContent {
            private ILocalizeContext Localize { get; set; }

            private Dictionary<string, Dictionary<string, string>> content = new Dictionary<string, Dictionary<string, string>> { 
                { "العربية", new Dictionary<string, string>() {
                    { "Description", "اختبار برنامج التضمين" },
                    { "Instructions", "اختبار برنامج التضمين" },
                    { "ToolName", "أداة التحطم" },
                    } },
                { "български", new Dictionary<string, string>() {
                    { "Description", "Модул за трансформация на тест" },
                    { "Instructions", "Модул за трансформация на тест" },
                    { "ToolName", "Инструмент за сривове" },
                    } },
                { "Čeština", new Dictionary<string, string>() {
                    { "Description", "Obálka testu" },
                    { "Instructions", "Obálka testu" },
                    { "ToolName", "Nástroj proti havárii" },
                    } },
                { "Dansk", new Dictionary<string, string>() {
                    { "Description", "Test-wrapper" },
                    { "Instructions", "Test-wrapper" },
                    { "ToolName", "Nedbrudsværktøj" },
                    } },
                { "Deutsch", new Dictionary<string, string>() {
                    { "Description", "Test-Wrapper" },
                    { "Instructions", "Test-Wrapper" },
                    { "ToolName", "Crash Tool" },
                    } },
                { "ελληνικά", new Dictionary<string, string>() {
                    { "Description", "Πρόγραμμα εξομοίωσης δοκιμών" },
                    { "Instructions", "Πρόγραμμα εξομοίωσης δοκιμών" },
                    { "ToolName", "Εργαλείο σφαλμάτων" },
                    } },
                { "English", new Dictionary<string, string>() {
                    { "Description", "Test wrapper" },
                    { "Instructions", "Test wrapper" },
                    { "ToolName", "Crash Tool" },
                    } },
                { "Español", new Dictionary<string, string>() {
                    { "Description", "Resumen de la prueba" },
                    { "Instructions", "Resumen de la prueba" },
                    { "ToolName", "Herramienta para fallos" },
                    } },
                { "esti keel", new Dictionary<string, string>() {
                    { "Description", "Testi ümbris" },
                    { "Instructions", "Testi ümbris" },
                    { "ToolName", "Crash Tool" },
                    } },
                { "Suomi", new Dictionary<string, string>() {
                    { "Description", "Testipaketointi" },
                    { "Instructions", "Testipaketointi" },
                    { "ToolName", "Kaatumistyökalu" },
                    } },
                { "Français", new Dictionary<string, string>() {
                    { "Description", "Wrapper de test" },
                    { "Instructions", "Wrapper de test" },
                    { "ToolName", "Outil de plantage" },
                    } },
                { "עברית", new Dictionary<string, string>() {
                    { "Description", "מעטפת בדיקה" },
                    { "Instructions", "מעטפת בדיקה" },
                    { "ToolName", "כלי קריסה" },
                    } },
                { "Hrvatski", new Dictionary<string, string>() {
                    { "Description", "Provjera omotača" },
                    { "Instructions", "Provjera omotača" },
                    { "ToolName", "Alata za pad sustava" },
                    } },
                { "Magyar", new Dictionary<string, string>() {
                    { "Description", "Összefoglaló a tesztekről" },
                    { "Instructions", "Összefoglaló a tesztekről" },
                    { "ToolName", "Összeomlási eszköz" },
                    } },
                { "Italiano", new Dictionary<string, string>() {
                    { "Description", "Wrapper test" },
                    { "Instructions", "Wrapper test" },
                    { "ToolName", "Strumento di gestione degli arresti anomali" },
                    } },
                { "日本語", new Dictionary<string, string>() {
                    { "Description", "テスト ラッパー" },
                    { "Instructions", "テスト ラッパー" },
                    { "ToolName", "クラッシュ ツール" },
                    } },
                { "한국어", new Dictionary<string, string>() {
                    { "Description", "테스트 래퍼" },
                    { "Instructions", "테스트 래퍼" },
                    { "ToolName", "크래시 도구" },
                    } },
                { "Lietuvių kalba", new Dictionary<string, string>() {
                    { "Description", "Testo užbaigimas" },
                    { "Instructions", "Testo užbaigimas" },
                    { "ToolName", "Gedimo įrankis" },
                    } },
                { "Latviešu valoda", new Dictionary<string, string>() {
                    { "Description", "Testa apvalks" },
                    { "Instructions", "Testa apvalks" },
                    { "ToolName", "Avārijs rīks" },
                    } },
                { "Nederlands", new Dictionary<string, string>() {
                    { "Description", "Testwrapper" },
                    { "Instructions", "Testwrapper" },
                    { "ToolName", "Crash-tool" },
                    } },
                { "Norsk", new Dictionary<string, string>() {
                    { "Description", "Test-wrapper" },
                    { "Instructions", "Test-wrapper" },
                    { "ToolName", "Krasjverktøy" },
                    } },
                { "Polski", new Dictionary<string, string>() {
                    { "Description", "Koniec testu" },
                    { "Instructions", "Koniec testu" },
                    { "ToolName", "Narzędzie do\u00A0sprawdzania awarii" },
                    } },
                { "Português (Brasil)", new Dictionary<string, string>() {
                    { "Description", "Wrapper de teste" },
                    { "Instructions", "Wrapper de teste" },
                    { "ToolName", "Ferramenta de falha" },
                    } },
                { "Português (Portugal)", new Dictionary<string, string>() {
                    { "Description", "Módulo wrapper de testes" },
                    { "Instructions", "Módulo wrapper de testes" },
                    { "ToolName", "Ferramenta de avaria" },
                    } },
                { "Română", new Dictionary<string, string>() {
                    { "Description", "Dosar de teste" },
                    { "Instructions", "Dosar de teste" },
                    { "ToolName", "Instrument pentru blocare" },
                    } },
                { "Русский язык", new Dictionary<string, string>() {
                    { "Description", "Оболочка проверки" },
                    { "Instructions", "Оболочка проверки" },
                    { "ToolName", "Сбой инструмента" },
                    } },
                { "Slovenčina", new Dictionary<string, string>() {
                    { "Description", "Súhrn testu" },
                    { "Instructions", "Súhrn testu" },
                    { "ToolName", "Nástroj pri zlyhaní" },
                    } },
                { "Slovenščina", new Dictionary<string, string>() {
                    { "Description", "Zavijalnik preizkusa" },
                    { "Instructions", "Zavijalnik preizkusa" },
                    { "ToolName", "Orodje za zrušitev" },
                    } },
                { "српски", new Dictionary<string, string>() {
                    { "Description", "Test omotača" },
                    { "Instructions", "Test omotača" },
                    { "ToolName", "Alatka za otkazivanje" },
                    } },
                { "Svenska", new Dictionary<string, string>() {
                    { "Description", "Testadapter" },
                    { "Instructions", "Testadapter" },
                    { "ToolName", "Kraschverktyg" },
                    } },
                { "ภาษาไทย", new Dictionary<string, string>() {
                    { "Description", "สรุปผลการทดสอบ" },
                    { "Instructions", "สรุปผลการทดสอบ" },
                    { "ToolName", "เครื่องมือแครช" },
                    } },
                { "Türkçe", new Dictionary<string, string>() {
                    { "Description", "Test sarıcı" },
                    { "Instructions", "Test sarıcı" },
                    { "ToolName", "Kilitlenme Aracı" },
                    } },
                { "Українська", new Dictionary<string, string>() {
                    { "Description", "Оболонка перевірки" },
                    { "Instructions", "Оболонка перевірки" },
                    { "ToolName", "Перебій у роботі інструмента" },
                    } },
                { "繁體中文", new Dictionary<string, string>() {
                    { "Description", "測試包裝函式" },
                    { "Instructions", "測試包裝函式" },
                    { "ToolName", "當機工具" },
                    } },
                { "简体中文", new Dictionary<string, string>() {
                    { "Description", "测试包" },
                    { "Instructions", "测试包" },
                    { "ToolName", "崩溃工具" },
                    } },
            };

            public LocalizedContent(ToolFrameworkPackage.ILocalizeContext localize)
            {
                this.Localize = localize;
            }

            public string Description { get => content[Localize.Language]["Description"]; }
            public string Instructions { get => content[Localize.Language]["Instructions"]; }
            public string ToolName { get => content[Localize.Language]["ToolName"]; }
        }

        public static readonly Dictionary<string, KeyValuePair<string, string>> SupportedLanguages = new Dictionary<string, KeyValuePair<string, string>> {
            { "ar", new KeyValuePair<string, string>("ar", "العربية") },
            { "bg", new KeyValuePair<string, string>("bg", "български") },
            { "cs", new KeyValuePair<string, string>("cs", "Čeština") },
            { "da", new KeyValuePair<string, string>("da", "Dansk") },
            { "de", new KeyValuePair<string, string>("de", "Deutsch") },
            { "el", new KeyValuePair<string, string>("el", "ελληνικά") },
            { "en", new KeyValuePair<string, string>("en", "English") },
            { "es", new KeyValuePair<string, string>("es", "Español") },
            { "et", new KeyValuePair<string, string>("et", "esti keel") },
            { "fi", new KeyValuePair<string, string>("fi", "Suomi") },
            { "fr", new KeyValuePair<string, string>("fr", "Français") },
            { "he", new KeyValuePair<string, string>("he", "עברית") },
            { "hr", new KeyValuePair<string, string>("hr", "Hrvatski") },
            { "hu", new KeyValuePair<string, string>("hu", "Magyar") },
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
            { "ru", new KeyValuePair<string, string>("ru", "Русский язык") },
            { "sk", new KeyValuePair<string, string>("sk", "Slovenčina") },
            { "sl", new KeyValuePair<string, string>("sl", "Slovenščina") },
            { "sr", new KeyValuePair<string, string>("sr", "српски") },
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

        static string GetDefaultLanguage(string twoLetterCulture, string englishName, string culture)
        {
            // initially set the default
            KeyValuePair<string, string> language = new KeyValuePair<string, string>("en", SupportedLanguages["en"].Value);
            foreach (var item in SupportedLanguages)
            {
                // for specific regions
                if (item.Key.Length >= 3 && englishName.StartsWith(item.Key))
                {
                    return item.Value.Value;
                }
            }
            if (SupportedLanguages.ContainsKey(culture))
            {
                language = SupportedLanguages[culture];
            }
            else if (SupportedLanguages.ContainsKey(twoLetterCulture))
            {
                language = SupportedLanguages[twoLetterCulture];
            }
            return language.Value;
        }

        private static string GetDefaultLanguage()
        {
            if (string.IsNullOrEmpty(defaultLanguage))
            {
                var twoLetterCulture = CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
                var englishName = CultureInfo.CurrentCulture.EnglishName.ToLowerInvariant().Replace(" ", "");
                var culture = CultureInfo.CurrentCulture.Name;
                defaultLanguage = GetDefaultLanguage(twoLetterCulture, englishName, culture);
            }
            return defaultLanguage;
        }

        private static string GetSupportedLanguageCultureName(ILocalizeContext language)
        {
            var result = "en";
            foreach (var item in SupportedLanguages.Values)
            {
                if (item.Value == language.Language)
                {
                    result = item.Key;
                    break;
                }
            }
            return result;
        }
    }
}
