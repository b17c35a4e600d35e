// The text table of ThermalProfileCheckOCC (073), whose data is not in the repository: the accessors
// ThermalProfileCheckMetaData calls, each returning an empty string (the texts stay hidden).
namespace Text
{
    internal static class StringTable
    {
        internal static string TextEntry628() => string.Empty;

        internal static string TextEntry629() => string.Empty;
    }
}
