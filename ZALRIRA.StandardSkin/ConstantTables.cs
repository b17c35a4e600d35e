// Constant tables of the Standard skin: routes, element ids, tracker names and the property names the
// components listen for. They did not come with the code; members are the ones the skin reads. Names
// read through nameof only need the member; tracker names whose values are unknown are empty.
using ZALRIRA.SharedLib.Models.UserPreferencesModels;

namespace ZALRIRA.StandardSkin
{
    internal static class Routes
    {
        /// <summary>The tab host (Pages/Main).</summary>
        public static readonly string DiagnosticsPage = "/main";
    }

    internal static class Tracking
    {
        public static readonly string DRAWER_CLOSE = string.Empty;
        public static readonly string WARRANTY_DETAILS = string.Empty;
    }

    internal static class Banner
    {
        internal static class BannerNames
        {
            public static readonly string ToggleInstructions = string.Empty;
        }
    }

    internal static class ToolbarButton
    {
        public static readonly string StartTesting = string.Empty;
        public static readonly string StartTest = string.Empty;
    }

    /// <summary>Element ids of the site header (read through nameof).</summary>
    internal enum SiteHeader
    {
        navbarComputerTestsAnchor,
    }

    /// <summary>Property names raised on language changes (read through nameof).</summary>
    internal static class LanguageController
    {
        public static System.Globalization.CultureInfo SelectedCultureInfo => System.Globalization.CultureInfo.CurrentUICulture;
    }

    internal static class PropertyName
    {
        public const string QuickActionsPanelVisible = nameof(QuickActionsPanelVisible);
    }

    /// <summary>Settings property names the layout listens for (read through nameof).</summary>
    internal static class Settings
    {
        public static bool RepairMode => false;
        public static string ApplicationFontClass => string.Empty;
        public static string ApplicationThemeClass => string.Empty;
        public static DisplayOptions DisplayOptions => null;
    }

    internal static class Constants
    {
        internal static class Keys
        {
            /// <summary>KeyboardEventArgs.Key of the Enter key, lower case.</summary>
            public const string Enter = "enter";
        }
    }
}
