/*
 * Holds a byte table that the static constructor unmasks in place once, and hands out UTF-8 text
 * slices of it on demand. Each GetStringN accessor returns the cached entry at index N. On its
 * first call it decodes a fixed offset and length range of the unmasked bytes and stores the
 * result in decodedStrings. The runtime runs the static constructor before any static member is
 * accessed, so the bytes are unmasked before Decode first reads them.
 */
namespace EncodedResources
{
    internal class StringDecoder
    {
        /// <summary>
        /// Holds the masked table until the static constructor rewrites it in place. After that it
        /// holds the plain UTF-8 bytes that every accessor slices.
        /// </summary>
        internal static byte[] encodedBytes;
        /// <summary>
        /// Cache indexed by accessor number. A null slot means that string has not been decoded
        /// yet.
        /// </summary>
        internal static string[] decodedStrings;

        /// <summary>
        /// Reads length bytes starting at offset as UTF-8, stores the string at index for later
        /// calls, and returns it. The range must lie inside encodedBytes, or GetString throws
        /// ArgumentOutOfRangeException. If two threads make the first call at the same time, both
        /// decode and store an equal string.
        /// </summary>
        private static string Decode(int index, int offset, int length)
        {
            string value = System.Text.Encoding.UTF8.GetString(encodedBytes, offset, length);
            decodedStrings[index] = value;
            return value;
        }

        /// <summary>
        /// The slices are laid end to end. For example, this one covers bytes 41 through 53, and
        /// GetString3 starts at 54, which is 41 + 13.
        /// </summary>
        public static string GetString2()
        {
            return decodedStrings[2] ?? Decode(2, 41, 13);
        }

        public static string GetString3()
        {
            return decodedStrings[3] ?? Decode(3, 54, 12);
        }

        public static string GetString4()
        {
            // Two-byte slice at 66–67. FormatResult places it after each field value.
            return decodedStrings[4] ?? Decode(4, 66, 2);
        }

        public static string GetString5()
        {
            return decodedStrings[5] ?? Decode(5, 68, 10);
        }

        public static string GetString6()
        {
            return decodedStrings[6] ?? Decode(6, 78, 15);
        }

        public static string GetString7()
        {
            return decodedStrings[7] ?? Decode(7, 93, 14);
        }

        public static string GetString8()
        {
            return decodedStrings[8] ?? Decode(8, 107, 17);
        }

        public static string GetString9()
        {
            return decodedStrings[9] ?? Decode(9, 124, 21);
        }

        public static string GetString10()
        {
            return decodedStrings[10] ?? Decode(10, 145, 10);
        }

        /// <summary>
        /// One-byte slice at 155. GetString12 starts right after it, at 156.
        /// </summary>
        public static string GetString11()
        {
            return decodedStrings[11] ?? Decode(11, 155, 1);
        }

        public static string GetString12()
        {
            return decodedStrings[12] ?? Decode(12, 156, 2);
        }

        public static string GetString20()
        {
            return decodedStrings[20] ?? Decode(20, 380, 13);
        }

        public static string GetString21()
        {
            return decodedStrings[21] ?? Decode(21, 393, 38);
        }

        public static string GetString22()
        {
            return decodedStrings[22] ?? Decode(22, 431, 7);
        }

        public static string GetString26()
        {
            return decodedStrings[26] ?? Decode(26, 531, 5);
        }

        public static string GetString28()
        {
            return decodedStrings[28] ?? Decode(28, 584, 60);
        }

        public static string GetString29()
        {
            return decodedStrings[29] ?? Decode(29, 644, 14);
        }

        /// <summary>
        /// The longest slice, 90 bytes covering 658 through 747.
        /// </summary>
        public static string GetString30()
        {
            return decodedStrings[30] ?? Decode(30, 658, 90);
        }

        static StringDecoder()
        {
            // Array slots default to null, so the ?? in each accessor triggers Decode on first
            // use. Thirty-two slots allow indices 0 through 31.
            decodedStrings = new string[32];
            encodedBytes = new byte[] { 226, 251, 236, 192, 207, 200, 194, 194, 209, 215, 201, 194, 213, 245, 212, 198, 255, 213, 220, 201, 209, 214, 210, 201, 253, 195, 213, 223, 228, 231, 247, 246, 229, 229, 230, 236, 237, 251, 229, 226, 236, 248, 162, 194, 233, 245, 225, 193, 251, 239, 249, 187, 164, 228, 190, 201, 243, 224, 251, 223, 247, 250, 241, 183, 208, 201, 202, 197, 204, 187, 141, 158, 137, 170, 164, 195, 220, 197, 198, 177, 155, 136, 147, 175, 155, 141, 143, 148, 157, 157, 210, 203, 212, 213, 166, 144, 190, 190, 186, 167, 141, 160, 168, 168, 224, 249, 226, 227, 148, 162, 176, 176, 168, 181, 149, 188, 173, 172, 189, 186, 183, 241, 234, 243, 244, 132, 160, 180, 94, 94, 91, 11, 20, 13, 111, 76, 76, 64, 69, 77, 74, 66, 64, 7, 22, 25, 106, 92, 77, 74, 80, 73, 16, 9, 18, 19, 75, 74, 82, 64, 100, 104, 124, 96, 97, 97, 44, 100, 113, 35, 110, 110, 114, 39, 119, 112, 106, 107, 119, 107, 106, 122, 120, 116, 124, 103, 117, 99, 120, 118, 120, 53, 25, 14, 26, 31, 7, 12, 9, 77, 7, 17, 18, 14, 20, 18, 10, 4, 24, 23, 29, 89, 10, 16, 92, 15, 23, 18, 20, 81, 4, 22, 3, 85, 46, 42, 60, 40, 60, 42, 61, 56, 39, 48, 52, 97, 50, 62, 52, 32, 122, 32, 104, 36, 126, 54, 47, 125, 39, 61, 59, 63, 57, 32, 58, 39, 207, 218, 221, 204, 221, 219, 140, 217, 219, 211, 197, 129, 221, 151, 217, 133, 211, 200, 152, 215, 209, 203, 156, 206, 199, 195, 192, 222, 196, 195, 209, 209, 170, 228, 230, 169, 253, 246, 255, 249, 231, 238, 242, 228, 247, 242, 225, 246, 238, 187, 209, 247, 250, 250, 228, 189, 233, 163, 237, 177, 255, 228, 180, 251, 133, 159, 200, 154, 155, 159, 156, 130, 144, 151, 133, 133, 198, 136, 138, 197, 137, 130, 139, 141, 155, 146, 154, 156, 155, 159, 149, 149, 214, 131, 155, 213, 175, 165, 171, 166, 170, 170, 236, 171, 176, 172, 173, 225, 164, 174, 170, 164, 168, 162, 248, 173, 177, 255, 175, 169, 160, 186, 190, 182, 149, 147, 140, 150, 69, 69, 70, 76, 77, 91, 69, 66, 76, 88, 25, 20, 99, 102, 16, 20, 10, 127, 21, 122, 13, 9, 12, 16, 6, 5, 2, 6, 27, 117, 118, 6, 58, 38, 62, 75, 58, 62, 57, 72, 54, 59, 66, 68, 53, 51, 121, 55, 52, 41, 54, 41, 48, 47, 95, 89, 74, 64, 117, 99, 96, 126, 119, 112, 47, 19, 13, 10, 27, 27, 9, 46, 13, 14, 13, 0, 8, 3, 37, 22, 3, 21, 27, 89, 12, 26, 8, 8, 0, 29, 21, 21, 86, 22, 84, 59, 31, 7, 4, 105, 56, 46, 32, 56, 39, 99, 38, 51, 41, 42, 100, 49, 50, 62, 120, 42, 59, 45, 42, 52, 49, 54, 113, 113, 4, 50, 39, 33, 203, 217, 220, 137, 218, 199, 201, 141, 240, 243, 227, 129, 197, 203, 205, 192, 212, 207, 150, 252, 204, 205, 211, 207, 241, 247, 232, 145, 245, 216, 218, 219, 239, 232, 252, 230, 252, 175, 223, 201, 201, 163, 197, 211, 212, 200, 214, 191, 186, 216, 249, 247, 185, 235, 188, 254, 253, 253, 254, 244, 245, 227, 180, 225, 133, 203, 155, 140, 156, 153, 137, 159, 167, 177, 178, 174, 180, 221, 167, 161, 162, 219, 187, 150, 144, 145, 153, 158, 134, 156, 130, 209, 165, 179, 191, 213, 143, 179, 171, 172, 190, 187, 165, 162, 172, 227, 180, 169, 180, 168, 179, 171, 251, 251, 157, 171, 172, 176, 174, 253, 150, 182, 163, 178, 164, 190, 164, 161, 67, 68, 70, 19, 2, 15, 91, 68, 86, 75, 0, 115, 67, 84, 81, 73, 78, 1, 125, 107, 108, 112, 110, 7, 113, 119, 104, 17, 117, 88, 90, 91, 111, 104, 124, 102, 124, 47, 95, 73, 73, 35, 69, 121, 101, 98, 116, 113, 115, 116, 118, 57, 106, 119, 110, 114, 101, 125, 49, 49, 83, 101, 102, 122, 24, 75, 44, 12, 29, 12, 30, 4, 18, 23, 9, 14, 8, 93, 68, 38, 21, 14, 20, 29, 94, 17, 19, 9, 82, 60, 0, 20, 24, 37, 36, 54, 9, 36, 38, 39, 43, 44, 56, 36, 45, 45, 104, 104, 5, 40, 49, 41, 62, 123, 54, 54, 42, 127, 47, 41, 51, 33, 36, 113, 55, 57, 45, 117, 218, 217, 199, 202, 203, 220, 223, 200, 209, 131, 201, 207, 134, 211, 204, 204, 201, 155, 213, 220, 202, 215, 211, 217, 147, 147, 248, 193, 152, 245, 198, 220, 238, 236, 237, 167, 205, 227, 229, 232, 236, 247, 174, 210, 194, 204, 247, 171, 217, 223, 192, 218, 241, 241, 242, 248, 241, 231, 255, 227, 197, 211, 223 };
            // Unmasks each byte by XORing it with its own position and with 170. For example,
            // position 1 uses the mask 1 ^ 170 = 171. The byte cast keeps only the low eight bits,
            // so from position 256 onward the mask repeats as if the position were i mod 256.
            for (int i = 0; i < encodedBytes.Length; i++)
            {
                // XOR on a byte and an int yields an int, hence the cast back to byte.
                encodedBytes[i] = (byte)(encodedBytes[i] ^ i ^ 170);
            }
        }
    }
}
