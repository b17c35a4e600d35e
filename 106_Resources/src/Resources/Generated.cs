/*
 * Holds a block of bytes that the static constructor unmasks in place, plus numbered accessors
 * that each decode one fixed byte range as UTF-8 and cache the result on first use. Each range
 * starts where the one before it ends, so the ranges cover the whole array without gaps. Two enums
 * supply Windows interop constants: integer window-attribute codes and unsigned HRESULT status
 * values.
 */
using System.Runtime.InteropServices;
using System.Text;

namespace Resources
{
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    internal class StringTable
    {
        /// <summary>
        /// Holds masked bytes until the static constructor finishes, then holds plain UTF-8 bytes
        /// for the whole process lifetime. It has 701 entries, and the last range, starting at 683
        /// with 18 bytes, ends exactly at that length.
        /// </summary>
        internal static byte[] encodedData;
        /// <summary>
        /// One cache slot per accessor, so indices 0 to 34 match GetString0 through GetString34. A
        /// null slot means the string has not been decoded yet.
        /// </summary>
        internal static string[] decodedStrings;
        /// <summary>
        /// Runs once, before any accessor first reads the arrays, so the in-place unmasking happens
        /// exactly once. Running the loop a second time would apply the mask again and give back
        /// the masked bytes.
        /// </summary>
        static StringTable()
        {
            decodedStrings = new string[35];
            encodedData = new byte[]
            {
                249, 196, 206, 221, 217, 206, 222, 200, 254, 238,
                201, 194, 212, 200, 215, 202, 220, 207, 228, 238,
                215, 209, 216, 210, 197, 192, 236, 242, 195, 197,
                198, 208, 228, 255, 222, 236, 252, 252, 229, 226,
                236, 223, 212, 233, 227, 234, 225, 246, 198, 203,
                253, 235, 237, 240, 242, 252, 254, 250, 234, 244,
                215, 231, 228, 230, 191, 152, 141, 165, 135, 136,
                132, 153, 182, 139, 133, 140, 131, 170, 141, 139,
                147, 150, 145, 131, 155, 189, 137, 137, 134, 156,
                158, 162, 130, 142, 152, 144, 152, 174, 187, 189,
                161, 189, 169, 143, 183, 183, 180, 174, 168, 148,
                176, 188, 182, 190, 149, 184, 166, 182, 177, 180,
                168, 182, 146, 164, 162, 163, 187, 187, 121,  95,
                 81,  69,  75, 108,  64,  66,  81,  70,  98,  84,
                 82,  83,  75,  75, 105,  79,  65,  85,  91, 111,
                 93,  79,  87,  93,  68, 114,  89,  89,  64,  84,
                 99, 101, 109, 123,  81, 125, 105, 126, 118, 108,
                114, 100,  68, 114, 112, 113, 117, 117,  71, 116,
                127, 103, 117, 112, 123, 105, 117,  83,  99,  99,
                 96, 122,   4,  38,   1,   7,   7,   2,   5,  23,
                  7,  33,  21,  21,  18,   8,  10,  49,  31,   3,
                 12,  52,  31,   7,  21,  16,  27,   9,  21,  51,
                  3,   3,   0,  26,  36,  31,  45,  49,  58,  29,
                 41,  62,  54,  44,  50,  36,   4,  50,  48,  49,
                 53,  53,  12,  60,  38,  43,  31,  49,  61,  32,
                 53,  19,  35,  35,  32,  58, 196, 255, 205, 209,
                218, 236, 195, 195, 214, 209, 207, 205, 228, 210,
                208, 209, 213, 213, 250, 216, 221, 212, 219, 207,
                221, 198, 222, 213, 244, 197, 193, 198, 226, 200,
                231, 231, 250, 253, 227, 225, 192, 246, 244, 245,
                233, 233, 194, 234, 232, 254, 255, 235, 241, 234,
                242, 249, 208, 225, 229, 226, 254, 212, 251, 251,
                158, 153, 135, 133, 172, 154, 152, 153, 141, 141,
                162, 128, 133, 140, 131, 151, 149, 142, 150, 157,
                182, 144, 138, 152, 128, 177, 130, 132, 133, 159,
                183, 154, 164, 191, 186, 166, 162, 141, 185, 185,
                182, 172, 174, 135, 169, 181, 161, 162, 168, 180,
                173, 183, 186, 151, 179, 171, 183, 161, 146, 163,
                163, 164, 188, 150,  69,  69,  92,  91,  65,  67,
                111,  65,  77,  80,  69,  99,  83,  83,  80,  74,
                 84, 121,  89,  90,  85,  88,  78,  82,  71,  93,
                 84, 121,  89,  65,  81,  71,  72, 121, 125, 122,
                102,  76,  99,  99, 118, 113, 111, 109,  69, 107,
                107, 118, 127,  89, 109, 109, 106, 112, 114,  91,
                125,  97, 117, 118, 100, 120,  97, 123,  14,  35,
                  7,  31,  11,  29,  46,  31,  23,  16,   8,  34,
                 14,  21,  11,   8,  31,  57,  23,  11,  26,  26,
                 14,  63,   0,   6,   3,  25,  53,  24,  26,   1,
                 47,  37,  60,  10,  33,  33,  56,  44,  43,  45,
                 37,  51,   4,  38,  39,  46,  61,  41,  55,  44,
                 48,  59,  30,  47,  39,  32,  56,  18,  57,  57,
                 32,  48, 196, 223, 252, 204, 214, 219, 234, 194,
                208, 198, 199, 211, 201, 210, 202, 193, 248, 201,
                205, 202, 214, 254, 223, 222, 215, 221, 196, 243,
                195, 195, 192, 218, 228, 201, 250, 252, 253, 231,
                205, 238, 225, 230, 238, 245, 196, 242, 240, 241,
                245, 245, 208, 246, 232, 250, 238, 223, 224, 230,
                227, 249, 194, 254, 224, 249, 143, 169, 137, 155,
                172, 142, 143, 134, 133, 145, 143, 148, 136, 131,
                166, 151, 143, 136, 144, 173, 151, 139, 144, 152,
                176, 146, 130, 183, 153, 133, 145, 146, 184, 164,
                189, 167, 170, 141, 190, 184, 177, 171, 147, 169,
                169, 176, 137, 172, 180, 178, 181, 176, 164, 186,
                158, 168, 166, 167, 191, 191, 133, 191, 187, 162,
                103,  74,  80,  64,  67,  70,  86,  72,  96,  86,
                 84,  85,  73,  73,   7, 104,  83,  85,  81,  84,
                 87,  69,  89, 112,  83,  75,  89,  92,  95,  77,
                 81, 103, 111, 120, 124, 102, 124, 106,  79,  97,
                109, 112, 101,  86, 111, 105,  96, 106, 109,  88,
                112, 107, 113, 114, 121,  78, 102, 106, 124, 116,
                101
            };
            // The cast to byte drops everything above the low eight bits, so the effective mask is
            // (i & 0xFF) ^ 0xAA. For example, at i = 300 the low byte is 0x2C, and 0x2C ^ 0xAA
            // gives a mask of 0x86.
            for (int i = 0; i < encodedData.Length; i++)
                encodedData[i] = (byte)(encodedData[i] ^ i ^ 0xAA);
        }
        /// <summary>
        /// Decodes count bytes starting at offset and stores the result in slot index, so later
        /// calls to the same accessor skip decoding. The count is a byte count, not a character
        /// count, so a slice with multi-byte UTF-8 sequences produces a shorter string. Offset and
        /// count must stay inside the 701-byte array, or GetString throws.
        /// </summary>
        private static string DecodeString(int index, int offset, int count)
        {
            string str = Encoding.UTF8.GetString(encodedData, offset, count);
            decodedStrings[index] =  str;
            return str;
        }
        public static string GetString0()
        {
            // The null-coalescing operator returns the cached string when there is one. Only on a
            // null slot does it call DecodeString, which fills the slot.
            return decodedStrings[0] ?? DecodeString(0, 0, 60);
        }
        public static string GetString1()
        {
            // Starts at 60 because string 0 took bytes 0 to 59. In general, each offset equals the
            // previous offset plus the previous count.
            return decodedStrings[1] ?? DecodeString(1, 60, 17);
        }
        public static string GetString2()
        {
            return decodedStrings[2] ?? DecodeString(2, 77, 19);
        }
        public static string GetString3()
        {
            return decodedStrings[3] ?? DecodeString(3, 96, 18);
        }
        public static string GetString4()
        {
            return decodedStrings[4] ?? DecodeString(4, 114, 19);
        }
        public static string GetString5()
        {
            return decodedStrings[5] ?? DecodeString(5, 133, 16);
        }
        public static string GetString6()
        {
            return decodedStrings[6] ?? DecodeString(6, 149, 15);
        }
        public static string GetString7()
        {
            return decodedStrings[7] ?? DecodeString(7, 164, 14);
        }
        public static string GetString8()
        {
            return decodedStrings[8] ?? DecodeString(8, 178, 15);
        }
        public static string GetString9()
        {
            return decodedStrings[9] ?? DecodeString(9, 193, 18);
        }
        public static string GetString10()
        {
            return decodedStrings[10] ?? DecodeString(10, 211, 18);
        }
        public static string GetString11()
        {
            return decodedStrings[11] ?? DecodeString(11, 229, 17);
        }
        public static string GetString12()
        {
            return decodedStrings[12] ?? DecodeString(12, 246, 15);
        }
        public static string GetString13()
        {
            // This range is 28 bytes long, from 261 up to but not including 289. That is also
            // where the next accessor's range begins.
            return decodedStrings[13] ?? DecodeString(13, 261, 28);
        }
        public static string GetString14()
        {
            return decodedStrings[14] ?? DecodeString(14, 289, 28);
        }
        public static string GetString15()
        {
            return decodedStrings[15] ?? DecodeString(15, 317, 33);
        }
        public static string GetString16()
        {
            return decodedStrings[16] ?? DecodeString(16, 350, 33);
        }
        public static string GetString17()
        {
            return decodedStrings[17] ?? DecodeString(17, 383, 38);
        }
        public static string GetString18()
        {
            return decodedStrings[18] ?? DecodeString(18, 421, 38);
        }
        public static string GetString19()
        {
            return decodedStrings[19] ?? DecodeString(19, 459, 17);
        }
        public static string GetString20()
        {
            return decodedStrings[20] ?? DecodeString(20, 476, 31);
        }
        public static string GetString21()
        {
            return decodedStrings[21] ?? DecodeString(21, 507, 26);
        }
        public static string GetString22()
        {
            return decodedStrings[22] ?? DecodeString(22, 533, 17);
        }
        public static string GetString23()
        {
            return decodedStrings[23] ?? DecodeString(23, 550, 22);
        }
        public static string GetString24()
        {
            return decodedStrings[24] ?? DecodeString(24, 572, 23);
        }
        public static string GetString25()
        {
            return decodedStrings[25] ?? DecodeString(25, 595, 23);
        }
        public static string GetString26()
        {
            return decodedStrings[26] ?? DecodeString(26, 618, 18);
        }
        public static string GetString27()
        {
            return decodedStrings[27] ?? DecodeString(27, 636, 18);
        }
        public static string GetString28()
        {
            // Takes a single byte at 654, so the next range begins at 655.
            return decodedStrings[28] ?? DecodeString(28, 654, 1);
        }
        public static string GetString29()
        {
            // A zero count consumes no bytes, so this range and the next one share offset 655. The
            // decoded result is non-null, so the cache slot is still filled after the first call.
            return decodedStrings[29] ?? DecodeString(29, 655, 0);
        }
        public static string GetString30()
        {
            // Starts at 655 because the previous accessor consumed nothing. This range covers
            // bytes 655 to 662.
            return decodedStrings[30] ?? DecodeString(30, 655, 8);
        }
        public static string GetString31()
        {
            return decodedStrings[31] ?? DecodeString(31, 663, 8);
        }
        public static string GetString32()
        {
            return decodedStrings[32] ?? DecodeString(32, 671, 7);
        }
        public static string GetString33()
        {
            return decodedStrings[33] ?? DecodeString(33, 678, 5);
        }
        public static string GetString34()
        {
            // The final range, bytes 683 to 700. Changing any earlier count without moving every
            // later offset would shift these slices onto the wrong bytes.
            return decodedStrings[34] ?? DecodeString(34, 683, 18);
        }
    }
}
namespace Win32Interop
{
    /// <summary>
    /// Values are implicit and sequential until an explicit assignment restarts the count. Codes 18
    /// to 19 and 21 to 32 are not listed. A member inserted between existing ones shifts every
    /// later implicit value, and that changes which attribute the system applies.
    /// </summary>
    internal enum DwmWindowAttribute : int
    {
        /// <summary>
        /// The count starts at 1, so each following member without an explicit value is one higher.
        /// DWMWA_USE_HOSTBACKDROPBRUSH therefore comes out at 17.
        /// </summary>
        DWMWA_NCRENDERING_ENABLED = 1,
        DWMWA_NCRENDERING_POLICY,
        DWMWA_TRANSITIONS_FORCEDISABLED,
        DWMWA_ALLOW_NCPAINT,
        DWMWA_CAPTION_BUTTON_BOUNDS,
        DWMWA_NONCLIENT_RTL_LAYOUT,
        DWMWA_FORCE_ICONIC_REPRESENTATION,
        DWMWA_FLIP3D_POLICY,
        DWMWA_EXTENDED_FRAME_BOUNDS,
        DWMWA_HAS_ICONIC_BITMAP,
        DWMWA_DISALLOW_PEEK,
        DWMWA_EXCLUDED_FROM_PEEK,
        DWMWA_CLOAK,
        DWMWA_CLOAKED,
        DWMWA_FREEZE_REPRESENTATION,
        DWMWA_PASSIVE_UPDATE_MODE,
        DWMWA_USE_HOSTBACKDROPBRUSH,
        /// <summary>
        /// The explicit value keeps this member at 20 even though the member before it is 17.
        /// </summary>
        DWMWA_USE_IMMERSIVE_DARK_MODE = 20,
        /// <summary>
        /// The explicit 33 restarts the count. The members after it take 34 through 38, and
        /// DWMWA_LAST is 39.
        /// </summary>
        DWMWA_WINDOW_CORNER_PREFERENCE = 33,
        DWMWA_BORDER_COLOR,
        DWMWA_CAPTION_COLOR,
        DWMWA_TEXT_COLOR,
        DWMWA_VISIBLE_FRAME_BORDER_THICKNESS,
        DWMWA_SYSTEMBACKDROP_TYPE,
        /// <summary>
        /// Equals one more than the last real code, so it can serve as an upper bound for a range
        /// check.
        /// </summary>
        DWMWA_LAST
    }
    /// <summary>
    /// The underlying type is uint because the failure codes are above int.MaxValue. Read as int,
    /// the same bit patterns are negative numbers.
    /// </summary>
    internal enum HResult : uint
    {
        /// <summary>
        /// Zero means success. Every other member here has the top bit set, which the HRESULT
        /// format uses to mark a failure.
        /// </summary>
        S_OK = 0U,
        E_ABORT = 0x80004004U,
        /// <summary>
        /// The 0x8007 prefix wraps a Win32 error code in the low 16 bits. Here that code is 5, and
        /// E_HANDLE wraps 6 in the same way.
        /// </summary>
        E_ACCESSDENIED = 0x80070005U,
        E_FAIL = 0x80004005U,
        E_HANDLE = 0x80070006U,
        /// <summary>
        /// Built the same way, this value wraps Win32 code 0x57, which is 87 in decimal.
        /// </summary>
        E_INVALIDARG = 0x80070057U,
        E_NOINTERFACE = 0x80004002U,
        E_NOTIMPL = 0x80004001U,
        /// <summary>
        /// Also carries the 0x8007 prefix and wraps code 0x0E, which is 14.
        /// </summary>
        E_OUTOFMEMORY = 0x8007000EU,
        E_POINTER = 0x80004003U,
        /// <summary>
        /// The low 16 bits are all set, and the code belongs to the 0x8000 group rather than to the
        /// wrapped Win32 group.
        /// </summary>
        E_UNEXPECTED = 0x8000FFFFU
    }
}
