// The shared terminology table CDXWirelessModuleTest (090) reads its network-name filter from,
// which did not come with the program; its entry reads as an empty string (hidden text), which
// lists every network.
namespace WelroLia
{
    internal static class CommonTerminology
    {
        internal static string String_8099 => string.Empty;
    }
}
