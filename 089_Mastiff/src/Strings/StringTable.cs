/*
 * Supplies one cached string: the static constructor rewrites a four-byte table in place, and
 * GetCachedValue decodes it as UTF-8 once and keeps the result in slot 0.
 */
using System.Runtime.InteropServices;
using System.Text;

namespace Strings
{
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    internal class StringTable
    {
        internal static byte[] EncodedBytes = [0xC4, 0xDE, 0xC4, 0xC5];
        internal static string[] CachedStrings = new string[1];

        static StringTable()
        {
            for (int index = 0; index < EncodedBytes.Length; index++)
            {
                // The static constructor runs before any member is used, so Decode reads only
                // rewritten bytes.
                EncodedBytes[index] = (byte)(EncodedBytes[index] ^ index ^ 0xAA);
            }
        }

        public static string GetCachedValue() => CachedStrings[0] ?? Decode(0, 0, 4);

        private static string Decode(int slot, int offset, int count)
        {
            string value = Encoding.UTF8.GetString(EncodedBytes, offset, count);
            CachedStrings[slot] = value;
            return value;
        }
    }
}
