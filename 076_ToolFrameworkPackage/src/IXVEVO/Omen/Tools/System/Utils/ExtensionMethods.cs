/*
 * Provides a case-insensitive ordinal substring check on strings; an empty search string matches.
 */
namespace IXVEVO.Omen.Tools.System.Utils;

internal static class ExtensionMethods
{
    public static bool ContainsIgnoreCase(this string toSearch, string toFind)
    {
        return toSearch.IndexOf(toFind, StringComparison.OrdinalIgnoreCase) >=
               0;
    }
}
