namespace ZALRIRA.SharedComponents
{
    /// <summary>
    /// The shared texts for code that has no injected localizer (static helpers): the texts of the
    /// fallback language.
    /// </summary>
    internal static class SharedLocalizer
    {
        public static ZALRIRA.SharedLocalizer.SharedLocalizerContext.LocalizedContent Localized { get; } = new();
    }
}
