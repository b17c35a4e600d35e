namespace Resources
{
    /// <summary>
    /// The encoded string table of this assembly did not come with the program (no lookup, no data): its texts stay hidden, so every accessor returns an empty string.
    /// </summary>
    internal static partial class StringTable
    {
        public static string GetText81() => string.Empty;
    }
}
