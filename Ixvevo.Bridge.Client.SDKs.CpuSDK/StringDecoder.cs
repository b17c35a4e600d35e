namespace Bios.Support
{
    /// <summary>
    /// Encoded string table of this assembly. Its encoded data is not in the repository, so the
    /// accessors the code calls return an empty string (the texts stay hidden).
    /// </summary>
    internal static class StringDecoder
    {
        public static string GetString39() => "";

        public static string GetString41() => "";
    }
}
