// The piece of App.Text.StringTable that 015's three pieces (GetString1118-1471, GetText2181-2533,
// GetString2885-3235) read through: the cache and the decoder of the encoded data, which did not
// come with the program. Nothing is decoded; every entry reads as an empty string (hidden texts).
// GetString102 is the number format WebcamResultMetadata reads from this table.
namespace App.Text
{
    internal partial class StringTable
    {
        private static readonly string[] CachedStrings = new string[3236];

        private static string DecodeString(int index, int start, int length) => CachedStrings[index] = string.Empty;

        public static string GetString102() => string.Empty;
    }
}
