/*
 * Maps an application theme to what the UI needs to present it: a CSS theme class, a branding logo
 * icon, and whether the theme counts as gaming. Each mapping is a stateless lookup. Themes not
 * listed fall back to the standard theme class and the default logo.
 */
using ZALRIRA.SharedLib.Enums;
using ZALRIRA.StandardComponents.IconComponents;

namespace ZALRIRA.SharedLib.Extensions
{
    public static class ApplicationThemeExtensions
    {
        /// <summary>
        /// Only IsGaming reads this list. Adding a theme here changes that answer but not the logo
        /// or CSS mappings, which list themes separately.
        /// </summary>
        private static readonly ApplicationTheme[] _gamingThemes = [ApplicationTheme.Omen, ApplicationTheme.Victus];
        public static string CssClass(this ApplicationTheme appTheme) => appTheme switch
        {
            ApplicationTheme.HpCommercial => /*lang=text*/ "diag-theme-hp-commercial",
            ApplicationTheme.Omen => /*lang=text*/ "diag-theme-omen",
            ApplicationTheme.Victus => /*lang=text*/ "diag-theme-victus",
            _ => /*lang=text*/ "diag-theme-hp-standard"
        };

        public static IconName AppBrandingLogo(this ApplicationTheme appTheme) => appTheme switch
        {
            ApplicationTheme.Omen => IconName.omen_logo,
            ApplicationTheme.Victus => IconName.omen_logo,
            _ => IconName.hp_logo
        };

        public static string SkinUrlHomeUrl(this ApplicationTheme appTheme) => string.Empty;

        public static bool IsGaming(this ApplicationTheme appTheme) => _gamingThemes.Contains(appTheme);
    }
}
