// The string table Resources2.ResourceStrings of CDXWirelessStressTest (105) (profile-XML resource
// name and paths, result code, interface field names), whose encoded data did not come with the
// program: the accessors the tool calls, each returning an empty string (the texts stay hidden).
namespace Resources2
{
    internal static class ResourceStrings
    {
        internal static string BD() => string.Empty;
        internal static string BE() => string.Empty;
        internal static string BF() => string.Empty;
        internal static string BG() => string.Empty;
        internal static string BH() => string.Empty;
        internal static string BI() => string.Empty;
        internal static string BJ() => string.Empty;
        internal static string BK() => string.Empty;
        internal static string BL() => string.Empty;
        internal static string BM() => string.Empty;
        internal static string BN() => string.Empty;
        internal static string BO() => string.Empty;
        internal static string BP() => string.Empty;
        internal static string BQ() => string.Empty;
        internal static string Bd() => string.Empty;
        internal static string Be() => string.Empty;
        internal static string Bf() => string.Empty;
        internal static string Bg() => string.Empty;
        internal static string Bh() => string.Empty;
        internal static string Bi() => string.Empty;
        internal static string Bj() => string.Empty;
        internal static string Bk() => string.Empty;
        internal static string Bl() => string.Empty;
        internal static string Bm() => string.Empty;
        internal static string Bn() => string.Empty;
        internal static string Bo() => string.Empty;
        internal static string Bp() => string.Empty;
        internal static string Bq() => string.Empty;
    }
}
