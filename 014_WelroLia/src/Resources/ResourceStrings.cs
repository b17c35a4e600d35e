/*
 * Supplies fourteen text values, each decoded lazily from one slice of a shared byte table and
 * then cached. The static constructor allocates the cache and transforms every byte of the table
 * in place before any accessor can run. Each TextEntryN method therefore only reads UTF-8 text
 * from bytes that are already transformed, and stores the result in its own slot for later calls.
 */
using System.Runtime.InteropServices;
using System.Text;

namespace Resources
{
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    internal class ResourceStrings
    {
        /// <summary>
        /// The static constructor transforms this table in place. The accessors' offset and count
        /// pairs run back to back from 0 to 185, which is the full length of the table.
        /// </summary>
        internal static byte[] EncodedBytes;
        /// <summary>
        /// Holds one slot per accessor. A null slot means that entry has not been read yet.
        /// </summary>
        internal static string[] Strings;

        /// <summary>
        /// Decodes count bytes starting at offset as UTF-8, stores the text in the given cache slot
        /// and returns it. The accessors call it only when their slot is still null.
        /// </summary>
        private static string Load(int index, int offset, int count)
        {
            string text = Encoding.UTF8.GetString(EncodedBytes, offset, count);
            Strings[index] = text;
            return text;
        }

        public static string TextEntry0()
        {
            return Strings[0] ?? Load(0, 0, 7);
        }

        public static string TextEntry1()
        {
            return Strings[1] ?? Load(1, 7, 33);
        }

        public static string TextEntry2()
        {
            return Strings[2] ?? Load(2, 40, 18);
        }

        public static string TextEntry3()
        {
            // A count of zero yields an empty string, which is not null, so this slot is filled on
            // the first call like the others. It shares offset 58 with the next entry.
            return Strings[3] ?? Load(3, 58, 0);
        }

        public static string TextEntry4()
        {
            return Strings[4] ?? Load(4, 58, 20);
        }

        public static string TextEntry5()
        {
            return Strings[5] ?? Load(5, 78, 1);
        }

        public static string TextEntry6()
        {
            return Strings[6] ?? Load(6, 79, 28);
        }

        public static string TextEntry7()
        {
            return Strings[7] ?? Load(7, 107, 7);
        }

        public static string TextEntry8()
        {
            return Strings[8] ?? Load(8, 114, 9);
        }

        public static string TextEntry9()
        {
            return Strings[9] ?? Load(9, 123, 18);
        }

        public static string TextEntry10()
        {
            return Strings[10] ?? Load(10, 141, 9);
        }

        public static string TextEntry11()
        {
            return Strings[11] ?? Load(11, 150, 7);
        }

        public static string TextEntry12()
        {
            return Strings[12] ?? Load(12, 157, 22);
        }

        public static string TextEntry13()
        {
            return Strings[13] ?? Load(13, 179, 6);
        }

        static ResourceStrings()
        {
            // Fourteen slots, one for each accessor from TextEntry0 through TextEntry13.
            Strings = new string[14];
            EncodedBytes = new byte[]
            {
                155, 133, 152, 135, 158, 129, 156, 249, 202, 202, 211, 129, 210, 200, 203, 201,
                154, 204, 202, 216, 206, 204, 156, 201, 218, 214, 144, 229, 217, 216, 216, 149,
                198, 234, 253, 231, 237, 231, 233, 255, 210, 241, 239, 226, 227, 244, 247, 209,
                255, 233, 245, 240, 240, 254, 232, 248, 246, 169, 248, 225, 254, 224, 240, 252,
                139, 140, 210, 198, 193, 157, 153, 131, 150, 134, 147, 149, 149, 218, 152, 195,
                137, 147, 151, 142, 195, 139, 142, 136, 151, 213, 128, 152, 134, 146, 201, 185,
                171, 190, 166, 170, 166, 170, 190, 157, 171, 179, 165, 162, 171, 163, 234, 160,
                162, 190, 247, 186, 254, 172, 168, 188, 160, 167, 240, 129, 164, 184, 183, 176,
                89, 88, 8, 125, 75, 93, 65, 68, 76, 66, 84, 68, 66, 119, 86, 74,
                93, 73, 93, 74, 77, 5, 110, 88, 65, 70, 92, 69, 12, 98, 90, 84,
                104, 103, 109, 41, 122, 96, 44, 105, 103, 112, 101, 115, 111, 102, 104, 108,
                96, 126, 56, 75, 123, 108, 105, 113, 102
            };
            // Each byte is XORed with its own position and then with 170, so the same stored value
            // decodes differently at different offsets; a byte b at index 1 becomes b ^ 1 ^ 170.
            // Because this runs in the static constructor, it finishes before any accessor reads
            // the table.
            for (int index = 0; index < EncodedBytes.Length; index++)
            {
                EncodedBytes[index] = (byte)(EncodedBytes[index] ^ index ^ 170);
            }
        }
    }
}
