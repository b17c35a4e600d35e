// Missing language names of the AC adapter test (091): the culture keys its language map is looked
// up with (culture names and two-letter codes, as CultureInfo gives them, or the start of a
// culture's English name) and the language names of the framework's localize context
// (ToolFrameworkPackage SystemLocalizer), which key its text table.
namespace WelroLia
{
    public static class LanguageDefaults
    {
        public const string ZH_CN = "zh-CN";
        public const string ZH_TW = "zh-TW";
        public const string FR = "fr";
        public const string DE = "de";
        public const string IT = "it";
        public const string JA = "ja";
        public const string EN = "en";
        public const string KO = "ko";
        public const string PT_BR = "pt-BR";
        public const string RU = "ru";
        public const string ES = "es";
        public const string ES_LatinAmerica = "es-419";
        public const string ES_Mexico = "es-MX";
        public const string ES_Spain = "es-ES";
        public const string ES_AmericanSpanish = "es-US";
        public const string PT_Brazilian = "portuguese (brazil)";
        public const string PT_BR_ISO2 = "pt";
        public const string TA = "ta";
        public const string CS = "cs";
        public const string ND = "nl";
        public const string FI = "fi";
        public const string EL = "el";
        public const string HU = "hu";
        public const string IS = "is";
        public const string KK = "kk";
        public const string NO = "no";
        public const string PL = "pl";
        public const string RO = "ro";
        public const string SI = "sl";
        public const string VI = "vi";
        public const string FA = "fa";
        public const string IW = "iw";
        public const string HE = "he";
        public const string TH = "th";
        public const string TR = "tr";
        public const string AR = "ar";
        public const string AR_SA = "ar-SA";
        public const string AR_AE = "ar-AE";
        public const string AR_EG = "ar-EG";
        public const string AR_IQ = "ar-IQ";
        public const string SA = "arabic";
        public const string UK_UA = "uk-UA";

        public const string CHINESE_SIMPLIFIED = "简体中文";
        public const string CHINESE_TRADITIONAL = "繁體中文";
        public const string FRENCH = "Français";
        public const string GERMAN = "Deutsch";
        public const string ITALIAN = "Italiano";
        public const string JAPANESE = "日本語";
        public const string ENGLISH = "English";
        public const string KOREAN = "한국어";
        public const string PORTUGUESE_BRAZIL = "Português (Brasil)";
        public const string RUSSIAN = "Русский";
        public const string SPAIN_SPANISH = "Español";
        public const string TAMIL = "தமிழ்";
        public const string CZECH = "Čeština";
        public const string DUTCH = "Nederlands";
        public const string FINNISH = "Suomi";
        public const string GREEK = "ελληνικά";
        public const string HUNGARIAN = "Magyar";
        public const string ICELANDICH = "Íslenska";
        public const string KAZAKH = "Қазақ тілі";
        public const string NORWEGIAN = "Norsk";
        public const string POLISH = "Polski";
        public const string ROMANIAN = "Română";
        public const string SLOVENIAN = "Slovenščina";
        public const string VIETNAMESE = "Tiếng Việt";
        public const string FARSI = "فارسی";
        public const string HEBREW = "עברית";
        public const string THAI = "ภาษาไทย";
        public const string TURKISH = "Türkçe";
        public const string ARABIC = "العربية";
        public const string UKRAINIAN = "Українська";
    }
}
