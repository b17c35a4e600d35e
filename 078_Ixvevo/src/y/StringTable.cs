/*
 * Holds 48 strings as one XOR-masked UTF-8 byte array, unmasks the whole array once in the static
 * constructor, then hands out each string through its own GetStringN accessor. Each accessor
 * passes a fixed index, byte offset and byte length to LoadString, which turns that slice into a
 * string and stores it in DecodedCache so later calls return the stored instance. The slices are
 * laid end to end: each offset equals the previous offset plus the previous length, running from
 * byte 0 up to byte 695.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace y
{
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    internal class StringTable
    {
        /// <summary>
        /// Runs once, before the first access to any member of the class, so every getter sees the
        /// array already unmasked; the unmasking happens in place and is not repeated.
        /// </summary>
        static StringTable()
        {
            // 48 slots, one per accessor index 0 to 47; a null slot means that string has not been
            // loaded yet.
            DecodedCache = new string[48];
            // Masked bytes; a slice only reads as UTF-8 text after the loop below has run over it.
            EncodedData = new byte[] { 226, 251, 236, 192, 207, 200, 194, 194, 209, 215, 201, 194, 213, 245, 212, 198, 255, 213, 220, 201, 209, 214, 210, 201, 253, 195, 213, 223, 228, 231, 247, 246, 229, 229, 230, 236, 237, 251, 229, 226, 236, 192, 239, 243, 227, 195, 229, 241, 251, 207, 253, 234, 234, 214, 216, 201, 247, 224, 228, 223, 247, 250, 241, 243, 159, 133, 139, 157, 135, 128, 130, 205, 139, 144, 192, 143, 137, 147, 196, 150, 143, 139, 136, 150, 140, 139, 153, 153, 155, 157, 132, 148, 132, 153, 149, 153, 234, 184, 173, 187, 184, 166, 175, 168, 226, 166, 178, 179, 169, 181, 177, 171, 187, 185, 180, 188, 254, 171, 179, 253, 160, 182, 177, 181, 246, 165, 181, 162, 10, 79, 73, 93, 79, 93, 73, 92, 87, 70, 83, 85, 6, 83, 93, 85, 95, 27, 67, 9, 67, 31, 85, 78, 18, 70, 94, 90, 88, 88, 67, 91, 120, 110, 121, 124, 107, 124, 120, 45, 118, 122, 112, 100, 38, 124, 52, 120, 58, 114, 107, 57, 112, 112, 104, 61, 97, 102, 96, 97, 121, 101, 96, 112, 14, 75, 7, 7, 78, 28, 21, 30, 22, 6, 13, 19, 3, 22, 17, 0, 9, 15, 88, 48, 16, 27, 25, 5, 82, 8, 64, 12, 86, 30, 7, 85, 36, 36, 60, 105, 61, 58, 60, 61, 45, 49, 52, 36, 34, 103, 43, 43, 122, 40, 33, 42, 42, 58, 49, 59, 51, 58, 60, 52, 50, 119, 32, 58, 138, 206, 198, 202, 193, 203, 201, 141, 196, 209, 207, 204, 134, 197, 205, 203, 219, 201, 193, 153, 202, 208, 156, 206, 198, 193, 217, 223, 209, 254, 218, 195, 235, 231, 225, 237, 174, 206, 232, 233, 235, 247, 233, 238, 232, 230, 232, 204, 244, 253, 247, 185, 238, 254, 238, 252, 255, 246, 228, 244, 228, 222, 250, 227, 139, 135, 129, 141, 206, 166, 130, 142, 139, 135, 133, 143, 146, 179, 157, 149, 159, 219, 136, 152, 140, 158, 145, 152, 134, 150, 130, 191, 178, 177, 167, 144, 184, 189, 161, 170, 171, 138, 190, 191, 173, 177, 147, 180, 165, 164, 161, 182, 169, 169, 189, 170, 171, 179, 168, 136, 188, 178, 178, 189, 179, 247, 160, 186, 10, 68, 88, 76, 64, 15, 126, 125, 97, 3, 67, 78, 72, 73, 65, 70, 78, 82, 87, 87, 119, 81, 74, 92, 94, 90, 84, 17, 100, 88, 91, 65, 73, 106, 125, 122, 107, 70, 104, 45, 114, 98, 114, 96, 107, 98, 112, 96, 104, 107, 111, 106, 100, 92, 112, 124, 97, 96, 94, 112, 123, 114, 102, 112, 26, 10, 1, 27, 45, 0, 25, 3, 22, 42, 14, 23, 7, 11, 13, 1, 90, 41, 29, 9, 31, 22, 14, 52, 22, 83, 0, 16, 4, 22, 25, 16, 62, 46, 58, 59, 43, 63, 45, 36, 48, 54, 41, 8, 40, 33, 43, 48, 51, 18, 54, 63, 49, 10, 50, 52, 61, 61, 3, 57, 51, 59, 56, 28, 196, 205, 199, 217, 217, 220, 214, 226, 210, 198, 210, 192, 210, 206, 203, 203, 202, 204, 203, 195, 248, 214, 208, 216, 194, 196, 195, 203, 230, 214, 198, 212, 231, 238, 252, 236, 252, 252, 252, 250, 241, 249, 196, 232, 244, 226, 231, 241, 245, 233, 225, 247, 205, 247, 243, 234, 209, 254, 244, 225, 225, 237, 218, 224, 134, 135, 152, 158, 148, 167, 137, 129, 146, 182, 146, 141, 150, 144, 158, 161, 143, 146, 140, 128, 142, 154, 155, 136, 155, 151, 128, 134, 133, 141, 176, 144, 185, 168, 186, 160, 190, 187, 165, 162, 172, 176, 169, 165, 178, 190, 180, 160, 185, 180, 171, 173, 184, 179, 189, 186, 161, 160, 179, 190, 166, 178, 166, 188, 89, 64, 90, 70, 65, 91, 111, 76, 87, 80, 69, 104, 72, 67, 65, 93, 72, 94, 72, 88, 87, 77, 110, 92, 92, 88, 121, 95, 64, 86, 88, 92, 110, 43, 93, 122, 107, 125, 69, 99, 114, 118, 116, 33, 118, 102, 118, 100, 119, 126, 108, 124, 108, 100, 97 };
            // The mask for byte i is the low eight bits of i XORed with 0xAA, since the cast to
            // byte drops higher bits: index 1 uses 0xAB, index 300 (low byte 44, 0x2C) uses 0x86.
            // Applying the same XOR again would restore the masked bytes, so the loop must run
            // exactly once.
            for (int i = 0; i < EncodedData.Length; i++)
            {
                EncodedData[i] = (byte)(EncodedData[i] ^ i ^ 0xAA);
            }
        }
        /// <summary>
        /// After the static constructor this holds the unmasked UTF-8 bytes, despite the name;
        /// being internal, other code in the assembly can read or overwrite it, and a change shows
        /// up only in strings not yet cached.
        /// </summary>
        internal static byte[] EncodedData;
        /// <summary>
        /// Indexed by accessor number; entries fill in lazily and are never cleared.
        /// </summary>
        internal static String[] DecodedCache;

        /// <summary>
        /// Decodes length bytes starting at pos and records the result at index; pos and length
        /// count bytes, so a slice holding multi-byte UTF-8 characters yields fewer chars than its
        /// length.
        /// </summary>
        private static String LoadString(Int32 index, Int32 pos, Int32 length)
        {
            // Throws ArgumentOutOfRangeException if pos plus length runs past the array; malformed
            // byte sequences become replacement characters rather than an error.
            String result = Encoding.UTF8.GetString(EncodedData, pos, length);
            // Two threads that both find the slot null will each decode the slice and write an
            // equal string, the later write replacing the earlier.
            DecodedCache[index] = result;
            return result;
        }
        /// <summary>
        /// Null-coalescing means the slice is decoded on the first call only; later calls return
        /// the cached instance. Every other accessor follows the same pattern with its own index,
        /// offset and length.
        /// </summary>
        public static String GetString0()
        {
            return DecodedCache[0] ?? LoadString(0, 0, 24);
        }
        /// <summary>
        /// Starts at 24, directly after GetString0's 24 bytes.
        /// </summary>
        public static String GetString1()
        {
            return DecodedCache[1] ?? LoadString(1, 24, 17);
        }
        public static String GetString2()
        {
            // A zero length yields an empty string; because it is non-null it is cached like any
            // other, and offset 41 is shared with GetString3 without overlap.
            return DecodedCache[2] ?? LoadString(2, 41, 0);
        }
        public static String GetString3()
        {
            // Reads bytes 41 through 48.
            return DecodedCache[3] ?? LoadString(3, 41, 8);
        }
        public static String GetString4()
        {
            return DecodedCache[4] ?? LoadString(4, 49, 6);
        }
        public static String GetString5()
        {
            return DecodedCache[5] ?? LoadString(5, 55, 8);
        }
        public static String GetString6()
        {
            return DecodedCache[6] ?? LoadString(6, 63, 25);
        }
        public static String GetString7()
        {
            return DecodedCache[7] ?? LoadString(7, 88, 22);
        }
        public static String GetString8()
        {
            return DecodedCache[8] ?? LoadString(8, 110, 23);
        }
        public static String GetString9()
        {
            return DecodedCache[9] ?? LoadString(9, 133, 27);
        }
        public static String GetString10()
        {
            // The two longest slices are 43 bytes here and 44 at GetString11, together covering
            // bytes 160 to 246.
            return DecodedCache[10] ?? LoadString(10, 160, 43);
        }
        public static String GetString11()
        {
            return DecodedCache[11] ?? LoadString(11, 203, 44);
        }
        public static String GetString12()
        {
            return DecodedCache[12] ?? LoadString(12, 247, 38);
        }
        public static String GetString13()
        {
            return DecodedCache[13] ?? LoadString(13, 285, 32);
        }
        public static String GetString14()
        {
            return DecodedCache[14] ?? LoadString(14, 317, 30);
        }
        public static String GetString15()
        {
            return DecodedCache[15] ?? LoadString(15, 347, 10);
        }
        public static String GetString16()
        {
            return DecodedCache[16] ?? LoadString(16, 357, 5);
        }
        public static String GetString17()
        {
            return DecodedCache[17] ?? LoadString(17, 362, 7);
        }
        public static String GetString18()
        {
            return DecodedCache[18] ?? LoadString(18, 369, 6);
        }
        public static String GetString19()
        {
            return DecodedCache[19] ?? LoadString(19, 375, 29);
        }
        public static String GetString20()
        {
            return DecodedCache[20] ?? LoadString(20, 404, 29);
        }
        public static String GetString21()
        {
            return DecodedCache[21] ?? LoadString(21, 433, 13);
        }
        public static String GetString22()
        {
            return DecodedCache[22] ?? LoadString(22, 446, 11);
        }
        public static String GetString23()
        {
            return DecodedCache[23] ?? LoadString(23, 457, 26);
        }
        public static String GetString24()
        {
            return DecodedCache[24] ?? LoadString(24, 483, 6);
        }
        public static String GetString25()
        {
            return DecodedCache[25] ?? LoadString(25, 489, 6);
        }
        public static String GetString26()
        {
            return DecodedCache[26] ?? LoadString(26, 495, 11);
        }
        public static String GetString27()
        {
            return DecodedCache[27] ?? LoadString(27, 506, 9);
        }
        public static String GetString28()
        {
            return DecodedCache[28] ?? LoadString(28, 515, 13);
        }
        public static String GetString29()
        {
            return DecodedCache[29] ?? LoadString(29, 528, 8);
        }
        public static String GetString30()
        {
            return DecodedCache[30] ?? LoadString(30, 536, 14);
        }
        public static String GetString31()
        {
            return DecodedCache[31] ?? LoadString(31, 550, 13);
        }
        public static String GetString32()
        {
            return DecodedCache[32] ?? LoadString(32, 563, 8);
        }
        public static String GetString33()
        {
            return DecodedCache[33] ?? LoadString(33, 571, 7);
        }
        public static String GetString34()
        {
            return DecodedCache[34] ?? LoadString(34, 578, 10);
        }
        public static String GetString35()
        {
            return DecodedCache[35] ?? LoadString(35, 588, 6);
        }
        public static String GetString36()
        {
            return DecodedCache[36] ?? LoadString(36, 594, 4);
        }
        public static String GetString37()
        {
            return DecodedCache[37] ?? LoadString(37, 598, 4);
        }
        public static String GetString38()
        {
            return DecodedCache[38] ?? LoadString(38, 602, 15);
        }
        public static String GetString39()
        {
            return DecodedCache[39] ?? LoadString(39, 617, 7);
        }
        public static String GetString40()
        {
            return DecodedCache[40] ?? LoadString(40, 624, 4);
        }
        public static String GetString41()
        {
            return DecodedCache[41] ?? LoadString(41, 628, 5);
        }
        public static String GetString42()
        {
            return DecodedCache[42] ?? LoadString(42, 633, 5);
        }
        public static String GetString43()
        {
            return DecodedCache[43] ?? LoadString(43, 638, 4);
        }
        public static String GetString44()
        {
            return DecodedCache[44] ?? LoadString(44, 642, 14);
        }
        public static String GetString45()
        {
            return DecodedCache[45] ?? LoadString(45, 656, 10);
        }
        public static String GetString46()
        {
            return DecodedCache[46] ?? LoadString(46, 666, 27);
        }
        public static String GetString47()
        {
            // Last slice: bytes 693 and 694, so the highest byte any accessor reads is 694; its
            // cache slot, 47, is the last in the 48-element array.
            return DecodedCache[47] ?? LoadString(47, 693, 2);
        }
    }
}
