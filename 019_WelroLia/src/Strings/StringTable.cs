/*
 * Holds the tool's fixed text as one byte array, which the static constructor transforms in place
 * once. Each string is handed out by a getter that decodes a fixed UTF-8 slice on first use and
 * then caches it. Every getter owns one slot of CachedStrings and one byte range, so any change to
 * an index, offset or length must keep both arrays in step.
 */
using System.Runtime.InteropServices;
using System.Text;

namespace WelroLia.Strings
{
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    internal class StringTable
    {
        internal static byte[] EncodedBytes;

        /// <summary>
        /// One slot per getter, eight in all; a null slot means that string has not been decoded
        /// yet.
        /// </summary>
        internal static string[] CachedStrings;

        /// <summary>
        /// Reads length bytes starting at offset as UTF-8 and stores the result at index, so later
        /// calls to the same getter return the cached string without decoding again.
        /// </summary>
        private static string Decode(int index, int offset, int length)
        {
            string value = Encoding.UTF8.GetString(EncodedBytes, offset, length);
            CachedStrings[index] = value;
            return value;
        }

        public static string GetInitialLog()
        {
            return CachedStrings[0] ?? Decode(0, 0, 0);
        }

        public static string GetToolArguments()
        {
            return CachedStrings[1] ?? Decode(1, 0, 2);
        }

        public static string GetExecutablePath()
        {
            // The byte ranges run back to back: 0+0 ends at 0, then 0+2 ends at 2, and this one,
            // 2+7, ends at 9. The chain continues until 157+13 reaches 170, the array's length.
            return CachedStrings[2] ?? Decode(2, 2, 7);
        }

        public static string GetProcessArguments()
        {
            return CachedStrings[3] ?? Decode(3, 9, 73);
        }

        public static string GetCancelMessage()
        {
            return CachedStrings[4] ?? Decode(4, 82, 42);
        }

        public static string GetVersionPrefix()
        {
            return CachedStrings[5] ?? Decode(5, 124, 32);
        }

        public static string GetVersionSuffix()
        {
            return CachedStrings[6] ?? Decode(6, 156, 1);
        }

        public static string GetPassMessage()
        {
            return CachedStrings[7] ?? Decode(7, 157, 13);
        }

        /// <summary>
        /// Runs once before any static member is used, so every getter sees the transformed bytes
        /// rather than the stored ones.
        /// </summary>
        static StringTable()
        {
            CachedStrings = new string[8];
            EncodedBytes = new byte[170]
            {
                133, 216, 203, 196, 202, 129, 201, 213, 199, 140,
                195, 129, 213, 211, 197, 215, 206, 155, 154, 155,
                158, 204, 212, 216, 222, 223, 138, 240, 198, 199,
                199, 243, 229, 231, 236, 236, 252, 211, 205, 201,
                176, 197, 177, 185, 181, 176, 170, 205, 202, 203,
                234, 240, 232, 254, 255, 228, 193, 246, 228, 229,
                255, 249, 243, 230, 181, 157, 217, 217, 148, 215,
                154, 135, 131, 132, 214, 138, 131, 209, 197, 164,
                138, 139, 176, 169, 222, 175, 142, 148, 132, 146,
                147, 136, 214, 164, 145, 129, 190, 162, 166, 174,
                189, 239, 141, 189, 178, 227, 183, 160, 181, 231,
                170, 170, 174, 251, 177, 183, 173, 171, 189, 177,
                190, 182, 180, 255, 132, 162, 186, 187, 67, 69,
                79, 9, 102, 127, 12, 125, 80, 74, 86, 64,
                69, 94, 4, 118, 95, 79, 76, 80, 80, 88,
                79, 29, 115, 67, 64, 17, 24, 103, 103, 116,
                42, 103, 105, 124, 96, 108, 100, 104, 102, 45
            };
            // Each byte is XORed with its own position and with 0xAA, so the same stored value
            // decodes differently at different positions, and any edit to the table must allow for
            // the index.
            for (int i = 0; i < EncodedBytes.Length; i++)
            {
                EncodedBytes[i] = (byte)(EncodedBytes[i] ^ i ^ 0xAA);
            }
        }
    }

}
