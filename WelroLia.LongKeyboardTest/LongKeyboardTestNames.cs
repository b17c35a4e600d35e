// Missing names LongKeyboardTest (061) uses: the GUI's plain skip/cancel messages, the device
// types it sends to the GUI and the language keys of its text tables. The language keys are the
// language names the framework's localize context carries (ToolFrameworkPackage SystemLocalizer);
// where the framework has no separate name for a language, its culture name.
namespace WelroLia
{
    internal static class KeyboardEventIds
    {
        public const string Skip = "Skip";

        public const string Cancelled = "Cancelled";
    }

    internal static class Strings
    {
        public const string Desktop = "Desktop";

        public const string Notebook = "Notebook";
    }

    internal static class Language
    {
        public const string EnUS = "English";
        public const string ZhCN = "简体中文";
        public const string ZhTW = "繁體中文";
        public const string JaJP = "日本語";
        public const string NlNL = "Nederlands";
        public const string FrFR = "Français";
        public const string ThTH = "ภาษาไทย";
        public const string DeDE = "Deutsch";
        public const string ElGR = "ελληνικά";
        public const string RuRU = "Русский";
        public const string FrCH = "fr-CH";
        public const string DaDK = "Dansk";
        public const string NbNO = "Norsk";
        public const string SvSE = "Svenska";
        public const string NoNO = "no-NO";
        public const string FiFI = "Suomi";
        public const string HuHU = "Magyar";
        public const string ItIT = "Italiano";
    }
}
