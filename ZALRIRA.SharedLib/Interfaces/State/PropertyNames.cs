namespace ZALRIRA.SharedLib.Interfaces.State
{
    /// <summary>
    /// Names the preference state raises PropertyChanged with for display settings.
    /// </summary>
    public static class PropertyNames
    {
        public const string DarkModeEnabled = nameof(DarkModeEnabled);
        public const string BaseFontSize = nameof(BaseFontSize);
        public const string ActiveFontFamily = nameof(ActiveFontFamily);
    }
}
