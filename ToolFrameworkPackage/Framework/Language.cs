// Missing language-name constants of the ToolFrameworkPackage (used by 039 VideoPaletteTest as the
// keys of its text tables): each language's own name, as the tools' SupportedLanguages tables
// give it and their localize context reports it.
namespace ToolFrameworkPackage
{
    public static class Language
    {
        public const string BULGARIAN = "български";
        public const string CROATIAN = "Hrvatski";
        public const string CZECH = "Čeština";
        public const string DANISH = "Dansk";
        public const string DUTCH = "Nederlands";
        public const string ENGLISH = "English";
        public const string ENGLISH_SIMPLIFIED_CHINESE = "中文(简体)";
        public const string ENGLISH_TRADITIONAL_CHINESE = "中文（繁體）";
        public const string ESTONIAN = "Eesti";
        public const string FINNISH = "Suomi";
        public const string FRENCH = "Français";
        public const string GERMAN = "Deutsch";
        public const string GREEK = "Ελληνικά";
        public const string HEBREW = "עברית";
        public const string HUNGARIAN = "Magyar";
        public const string ICELANDIC = "Íslenska";
        public const string ITALIAN = "Italiano";
        public const string JAPANESE = "日本語";
        public const string KOREAN = "한국어";
        public const string LATVIAN = "Latviešu";
        public const string LITHUANIAN = "Lietuvių";
        public const string NORWEGIAN = "Norsk";
        public const string NORWEGIAN_NYNORSK = "Norsk nynorsk";
        public const string POLISH = "Polski";
        public const string PORTUGUESE = "Português";
        public const string ROMANIAN = "Română";
        public const string RUSSIAN = "Русский";
        public const string SLOVAK = "Slovenčina";
        public const string SLOVENIAN = "Slovenščina";
        public const string SPANISH = "Español";
        public const string SWEDISH = "Svenska";
        public const string THAI = "ไทย";
        public const string TURKISH = "Türkçe";
    }
}
