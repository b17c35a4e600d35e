namespace Localizations
{
    /// <summary>
    /// Word pieces the error messages are put together from. The texts are not in the repository,
    /// so they are empty.
    /// </summary>
    internal static class Localizer
    {
        public static string Missing => string.Empty;
        public static string Invalid => string.Empty;
        public static string Type => string.Empty;
        public static string Not => string.Empty;
        public static string Parameter => string.Empty;
    }

    /// <summary>
    /// Further word pieces of the error messages (texts not in the repository, so empty).
    /// </summary>
    internal static class LocalizerEx
    {
        public static string English => string.Empty;
        public static string Parameter => string.Empty;
    }
}
