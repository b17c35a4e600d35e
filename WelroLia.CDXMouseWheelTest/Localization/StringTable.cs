// Missing accessors of 030's Localization.StringTable: the entries MouseWheelTestView calls for its
// script module (import, module path, init) that the table piece in 030 lacks. Their place in the
// encoded data is not in the repo, so every one gives an empty string.
namespace Localization
{
    internal partial class StringTable
    {
        internal static string StringAt972() => string.Empty;
        internal static string StringAt973() => string.Empty;
        internal static string StringAt974() => string.Empty;
    }
}
