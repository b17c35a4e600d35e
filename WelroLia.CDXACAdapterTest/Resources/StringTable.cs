// Missing string table of the AC adapter test's view (091): the two entries of the loading
// picture. Their encoded data is not in the repo, so they are empty.
namespace Resources
{
    internal static class StringTable
    {
        internal static string GetString93() => string.Empty;

        internal static string GetString94() => string.Empty;
    }
}
