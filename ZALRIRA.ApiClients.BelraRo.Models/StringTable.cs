namespace Strings
{
    /// <summary>
    /// String table of this assembly (client id, redirect URL and protocol). Its encoded data is
    /// not in the repository, so the accessors return an empty string.
    /// </summary>
    internal static class StringTable
    {
        public static string GetStringResource0() => string.Empty;
        public static string GetStringResource1() => string.Empty;
        public static string GetStringResource2() => string.Empty;
    }
}
