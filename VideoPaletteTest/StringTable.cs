// The string table of VideoPaletteTest (039), whose data is not in the repository: the accessors
// the tool calls, each returning an empty string (the texts stay hidden).
namespace Localization
{
    internal static class StringTable
    {
        internal static string GetString93() => string.Empty;

        internal static string GetString94() => string.Empty;

        internal static string GetString95() => string.Empty;

        internal static string GetString96() => string.Empty;

        internal static string GetString97() => string.Empty;

        internal static string GetString98() => string.Empty;

        internal static string GetString99() => string.Empty;
    }
}
