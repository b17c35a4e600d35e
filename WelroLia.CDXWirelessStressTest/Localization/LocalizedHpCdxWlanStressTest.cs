// The text table of the wireless stress test view model (105), which did not come with the
// program: the entries it reads, each an empty string (the texts stay hidden).
namespace WelroLia.Localization
{
    internal static class LocalizedHpCdxWlanStressTest
    {
        internal static class LocStressTest
        {
            internal static string NoNetworksFound => string.Empty;

            internal static string Empty => string.Empty;
        }
    }
}
