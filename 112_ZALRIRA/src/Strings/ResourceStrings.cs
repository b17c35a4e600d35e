/*
 * Holds a table of 30 strings as one byte array that is unscrambled once in the static constructor
 * and then read as UTF-8. Each numbered getter hands its fixed index, offset and length to Decode.
 * Decode stores the resulting string in Cache, so later calls for that index return the stored
 * string without decoding again. The static constructor must finish before any getter runs, and
 * the runtime guarantees this on first access to the class.
 */
using System.Runtime.InteropServices;
using System.Text;

namespace Strings {
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    internal class ResourceStrings {
        /// <summary>
        /// Unscrambled in place by the static constructor; afterwards it holds the UTF-8 bytes that
        /// every getter slices.
        /// </summary>
        internal static byte[] EncodedBytes;
        /// <summary>
        /// One slot per getter index, 0 through 29; a null slot means that string has not been
        /// decoded yet.
        /// </summary>
        internal static string[] Cache;

        /// <summary>
        /// Reads length bytes starting at offset as UTF-8 and stores the result at index, so the
        /// caller's null check on that slot fails on every later call.
        /// </summary>
        private static string Decode(int index, int offset, int length) {
            // Offset and length are fixed in each getter, so this call reads only the slice that
            // belongs to that index.
            string value = Encoding.UTF8.GetString(EncodedBytes, offset, length);
            // If two threads make the first call for the same index at once, both decode the same
            // slice and store equal strings, and the second write replaces the first.
            Cache[index] = value;
            return value;
        }
        /// <summary>
        /// Getters take the cached string when present and otherwise decode it; the offsets run
        /// contiguously by index, so string n begins where string n-1 ends.
        /// </summary>
        public static string GetString0() {
            // index: 0, offset: 0, length: 40
            return Cache[0] ?? Decode(0, 0, 40);
        }
        public static string GetString2() {
            // index: 2, offset: 75, length: 9
            return Cache[2] ?? Decode(2, 75, 9);
        }
        public static string GetString4() {
            // index: 4, offset: 89, length: 18
            return Cache[4] ?? Decode(4, 89, 18);
        }
        public static string GetString6() {
            // index: 6, offset: 114, length: 1
            return Cache[6] ?? Decode(6, 114, 1);
        }
        public static string GetString8() {
            // index: 8, offset: 118, length: 1
            return Cache[8] ?? Decode(8, 118, 1);
        }
        public static string GetString10() {
            // index: 10, offset: 140, length: 19
            return Cache[10] ?? Decode(10, 140, 19);
        }
        public static string GetString12() {
            // index: 12, offset: 180, length: 8
            return Cache[12] ?? Decode(12, 180, 8);
        }
        public static string GetString14() {
            // index: 14, offset: 284, length: 10
            return Cache[14] ?? Decode(14, 284, 10);
        }
        public static string GetString16() {
            // index: 16, offset: 311, length: 12
            return Cache[16] ?? Decode(16, 311, 12);
        }
        public static string GetString18() {
            // index: 18, offset: 335, length: 3
            return Cache[18] ?? Decode(18, 335, 3);
        }
        /// <summary>
        /// A length of 0 makes GetString return an empty, non-null string, so after the first call
        /// this slot is served from Cache like any other.
        /// </summary>
        public static string GetString20() {
            // index: 20, offset: 360, length: 0
            return Cache[20] ?? Decode(20, 360, 0);
        }
        public static string GetString22() {
            // index: 22, offset: 361, length: 1
            return Cache[22] ?? Decode(22, 361, 1);
        }
        public static string GetString24() {
            // index: 24, offset: 363, length: 1
            return Cache[24] ?? Decode(24, 363, 1);
        }
        public static string GetString26() {
            // index: 26, offset: 374, length: 16
            return Cache[26] ?? Decode(26, 374, 16);
        }
        public static string GetString28() {
            // index: 28, offset: 392, length: 19
            return Cache[28] ?? Decode(28, 392, 19);
        }
        public static string GetString1() {
            // index: 1, offset: 40, length: 35
            return Cache[1] ?? Decode(1, 40, 35);
        }
        public static string GetString3() {
            // index: 3, offset: 84, length: 5
            return Cache[3] ?? Decode(3, 84, 5);
        }
        public static string GetString5() {
            // index: 5, offset: 107, length: 7
            return Cache[5] ?? Decode(5, 107, 7);
        }
        public static string GetString7() {
            // index: 7, offset: 115, length: 3
            return Cache[7] ?? Decode(7, 115, 3);
        }
        public static string GetString9() {
            // index: 9, offset: 119, length: 21
            return Cache[9] ?? Decode(9, 119, 21);
        }
        public static string GetString11() {
            // index: 11, offset: 159, length: 21
            return Cache[11] ?? Decode(11, 159, 21);
        }
        /// <summary>
        /// This is the longest slice, 96 bytes from offset 188, which ends exactly at offset 284
        /// where index 14 begins.
        /// </summary>
        public static string GetString13() {
            // index: 13, offset: 188, length: 96
            return Cache[13] ?? Decode(13, 188, 96);
        }
        public static string GetString15() {
            // index: 15, offset: 294, length: 17
            return Cache[15] ?? Decode(15, 294, 17);
        }
        public static string GetString17() {
            // index: 17, offset: 323, length: 12
            return Cache[17] ?? Decode(17, 323, 12);
        }
        public static string GetString19() {
            // index: 19, offset: 338, length: 22
            return Cache[19] ?? Decode(19, 338, 22);
        }
        /// <summary>
        /// This shares offset 360 with index 20, which is harmless because index 20 reads zero
        /// bytes.
        /// </summary>
        public static string GetString21() {
            // index: 21, offset: 360, length: 1
            return Cache[21] ?? Decode(21, 360, 1);
        }
        public static string GetString23() {
            // index: 23, offset: 362, length: 1
            return Cache[23] ?? Decode(23, 362, 1);
        }
        public static string GetString25() {
            // index: 25, offset: 364, length: 10
            return Cache[25] ?? Decode(25, 364, 10);
        }
        public static string GetString27() {
            // index: 27, offset: 390, length: 2
            return Cache[27] ?? Decode(27, 390, 2);
        }
        /// <summary>
        /// This is the last slice; 411 + 57 = 468, so the array must hold at least 468 bytes once
        /// unscrambled.
        /// </summary>
        public static string GetString29() {
            // index: 29, offset: 411, length: 57
            return Cache[29] ?? Decode(29, 411, 57);
        }
        /// <summary>
        /// Runs once before the first getter call, so Cache and EncodedBytes are ready before
        /// Decode touches them.
        /// </summary>
        static ResourceStrings() {
            // The size matches the highest getter index, 29, plus one.
            Cache = new string[30];

            // These are the stored bytes before unscrambling; the loop below changes each one in
            // place, so the literal values are not the text bytes.
            EncodedBytes = new byte[] { 216, 157, 157, 218, 222, 200, 197, 230,
                225, 230, 149, 246, 234, 230, 201, 210, 233, 142, 236,
                222, 201, 138, 229, 215, 202, 135, 220, 134, 245, 252,
                193, 251, 184, 230, 237, 192, 254, 219, 249, 245, 234,
                247, 244, 241, 245, 189, 171, 170, 251, 235, 241, 171,
                179, 242, 249, 233, 250, 252, 254, 244, 184, 255, 228,
                246, 134, 132, 157, 141, 192, 135, 156, 195, 129, 140,
                141, 153, 203, 134, 148, 140, 215, 144, 157, 128, 156,
                158, 143, 148, 145, 133, 196, 222, 146, 146, 130, 156,
                169, 174, 187, 230, 167, 161, 170, 162, 237, 181, 242,
                141, 169, 164, 165, 169, 191, 230, 254, 137, 144, 226,
                227, 147, 189, 243, 163, 164, 181, 191, 244, 189, 69, 88,
                92, 9, 71, 92, 12, 70, 76, 76, 87, 79, 78, 83, 80, 85, 73,
                1, 23, 22, 82, 93, 17, 92, 66, 90, 29, 66, 66, 80, 25, 98,
                111, 105, 91, 108, 124, 121, 101, 110, 103, 86, 110, 96,
                112, 102, 109, 105, 123, 121, 116, 124, 93, 126, 114, 126,
                119, 127, 117, 117, 66, 127, 113, 53, 9, 30, 26, 27, 11, 1,
                24, 77, 17, 6, 19, 18, 15, 8, 10, 69, 30, 20, 29, 10, 94, 17,
                19, 9, 82, 22, 8, 24, 5, 3, 90, 85, 14, 34, 58, 44, 45, 59,
                108, 57, 42, 38, 96, 52, 53, 34, 54, 101, 46, 52, 120, 45,
                54, 58, 124, 49, 61, 52, 57, 63, 118, 39, 53, 50, 207, 139,
                220, 198, 142, 202, 223, 217, 192, 207, 201, 210, 206, 135,
                197, 133, 212, 222, 207, 153, 205, 218, 207, 206, 219, 220,
                222, 159, 192, 131, 155, 209, 239, 253, 225, 234, 235, 252,
                232, 232, 244, 234, 227, 228, 245, 168, 243, 228, 232, 233,
                249, 247, 234, 230, 179, 222, 253, 230, 254, 229, 228, 238,
                215, 250, 142, 142, 213, 187, 139, 137, 158, 136, 145, 139,
                221, 149, 148, 146, 129, 147, 206, 212, 142, 205, 209, 155,
                153, 139, 155, 144, 149, 130, 217, 128, 149, 135, 184, 170,
                166, 189, 183, 224, 186, 255, 239, 142, 235, 145, 147, 147,
                135, 138, 188, 189, 171, 188, 170, 226, 139, 188, 160, 161,
                177, 191, 162, 174, 244, 160, 68, 64, 70, 70, 89, 65, 121,
                99, 84, 23, 15, 69, 67, 81, 77, 70, 95, 72, 23, 75, 91, 88,
                85, 78, 70, 86, 66, 99, 83, 80, 93, 70, 126, 110, 122, 96,
                96, 104, 44, 108, 34, 115, 114, 110, 98, 114, 103, 113, 58,
                115, 121, 106, 62, 113, 115, 105, 50, 113, 117, 116, 120,
                55, 114, 96, 6, 7, 17, 73, 7, 2, 28, 1, 7, 14, 5, 15, 18, 2,
                0, 69, 3, 30, 12, 87 };

            // Every getter's offset and length refer to positions in this array after the loop has
            // run, so the loop has to complete before any slice is read.
            for (int i = 0; i < EncodedBytes.Length; i++) {
                // Each byte is XORed with its own position and with 170. The cast to byte keeps
                // only the low 8 bits, so for position 300 the result is the same as XORing with
                // 44 and 170. The step has to use the position from the loop, so reordering the
                // array would change every result.
                EncodedBytes[i] = (byte)(EncodedBytes[i] ^ i ^ 170);
            }
        }
    }
}
