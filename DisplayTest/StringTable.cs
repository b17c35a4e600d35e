// The string table of DisplayTest (046), whose data is not in the repository: the accessors
// the tool calls, each returning an empty string (the texts stay hidden).
namespace Localization.Strings
{
    internal static class StringTable
    {
        internal static string GetText0() => string.Empty;

        internal static string GetText1() => string.Empty;

        internal static string GetText2() => string.Empty;

        internal static string GetText3() => string.Empty;

        internal static string GetText4() => string.Empty;
    }
}
