// The string table of AudioTools (083), whose data is not in the repository: the accessors
// the tool calls, each returning an empty string (the texts stay hidden).
namespace Text
{
    internal static class StringTable
    {
        internal static string A() => string.Empty;

        internal static string BY() => string.Empty;

        internal static string Bw() => string.Empty;

        internal static string By() => string.Empty;

        internal static string M() => string.Empty;

        internal static string N() => string.Empty;

        internal static string O() => string.Empty;

        internal static string P() => string.Empty;

        internal static string Q() => string.Empty;

        internal static string R() => string.Empty;

        internal static string S() => string.Empty;

        internal static string T() => string.Empty;

        internal static string m() => string.Empty;

        internal static string n() => string.Empty;

        internal static string o() => string.Empty;

        internal static string p() => string.Empty;

        internal static string q() => string.Empty;

        internal static string r() => string.Empty;

        internal static string s() => string.Empty;

        internal static string t() => string.Empty;
    }
}
