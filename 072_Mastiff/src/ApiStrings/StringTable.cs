/*
 * Holds a set of UTF-8 strings as one masked byte array, unmasks the whole array once when the
 * type is first used, and hands out each string through a numbered accessor that decodes its byte
 * range on first request and caches the result. Each accessor passes its own slot index plus a
 * fixed offset and byte count to Decode, and the ranges follow one another end to end, so the
 * three numbers in the accessors define the table's whole layout. Shown callers use the accessors
 * for the offers endpoint base and suffix, a request header name and value, the request body's
 * media type, and the keys and format strings of the currency table.
 */
using System.Text;

namespace ApiStrings
{
    /// <summary>
    /// All members are static. The static constructor must finish unmasking EncodedData before any
    /// Decode call reads it, and the runtime ensures this by running that constructor before the
    /// first member access.
    /// </summary>
    internal class StringTable
    {
        /// <summary>
        /// Turns bytes offset through offset + count - 1 of the already unmasked EncodedData into a
        /// string, stores it in DecodedCache[index] and returns it. The count is in bytes, so a
        /// range holding multi-byte UTF-8 characters yields fewer characters than count. If a range
        /// reaches past the array end, GetString throws ArgumentOutOfRangeException and nothing is
        /// cached.
        /// </summary>
        static string Decode(int index, int offset, int count)
        {
            string text = global::System.Text.Encoding.UTF8.GetString(EncodedData, offset, count);
            // Storing before returning is what lets the accessors' ?? skip the decode on every
            // later call for the same index.
            DecodedCache[index] = text;
            return text;
        }

        /// <summary>
        /// Starts as the masked table and is overwritten in place by the static constructor, so
        /// from then on it holds plain UTF-8 bytes. Because it is internal and mutable, any write
        /// to it from elsewhere in the assembly changes what not-yet-cached accessors return.
        /// </summary>
        internal static byte[] EncodedData;
        /// <summary>
        /// Has one slot per accessor, indexed by the number in the accessor's name; a null slot
        /// means that string has not been decoded yet.
        /// </summary>
        internal static string[] DecodedCache;

        /// <summary>
        /// Allocates the cache, loads the masked bytes and unmasks them in a single pass, once per
        /// application domain, before any accessor runs.
        /// </summary>
        static StringTable()
        {
            // The size must cover the highest index passed to Decode, which is 79; an accessor
            // using index 80 would throw IndexOutOfRangeException when storing its result.
            DecodedCache = new string[80];
            // These values only become usable text after the loop below, and their order matters
            // because the mask for each byte depends on its position.
            EncodedData = new byte[]
            {
              194,
              223,
              220,
              217,
              221,
              149,
              131,
              130,
              207,
              194,
              211,
              213,
              207,
              193,
              194,
              139,
              223,
              195,
              204,
              151,
              214,
              207,
              146,
              222,
              221,
              222,
              159,
              214,
              193,
              152,
              220,
              197,
              227,
              255,
              167,
              234,
              253,
              160,
              225,
              236,
              241,
              247,
              233,
              231,
              224,
              168,
              181,
              171,
              170,
              180,
              213,
              248,
              237,
              235,
              245,
              251,
              244,
              192,
              245,
              227,
              224,
              254,
              247,
              240,
              199,
              218,
              199,
              142,
              139,
              155,
              163,
              139,
              132,
              134,
              146,
              150,
              143,
              137,
              128,
              138,
              141,
              136,
              156,
              144,
              159,
              152,
              169,
              174,
              214,
              136,
              192,
              140,
              178,
              178,
              22,
              119,
              102,
              176,
              248,
              180,
              141,
              135,
              170,
              191,
              236,
              227,
              187,
              241,
              187,
              148,
              129,
              190,
              234,
              166,
              248,
              178,
              172,
              152,
              158,
              31,
              113,
              168,
              224,
              172,
              151,
              130,
              151,
              148,
              105,
              103,
              97,
              103,
              204,
              173,
              149,
              13,
              89,
              19,
              93,
              96,
              116,
              3,
              4,
              94,
              10,
              70,
              117,
              96,
              108,
              114,
              28,
              70,
              2,
              78,
              125,
              105,
              101,
              112,
              100,
              112,
              89,
              36,
              38,
              114,
              62,
              114,
              68,
              70,
              74,
              72,
              36,
              33,
              125,
              55,
              121,
              78,
              72,
              249,
              154,
              176,
              62,
              100,
              44,
              96,
              72,
              82,
              66,
              49,
              109,
              39,
              105,
              67,
              36,
              16,
              88,
              20,
              78,
              141,
              238,
              198,
              54,
              52,
              133,
              228,
              229,
              71,
              31,
              85,
              7,
              47,
              42,
              2,
              78,
              2,
              92,
              159,
              240,
              201,
              36,
              57,
              13,
              71,
              9,
              85,
              170,
              243,
              247,
              26,
              15,
              52,
              124,
              48,
              98,
              172,
              247,
              253,
              20,
              18,
              63,
              117,
              39,
              123,
              186,
              219,
              227,
              13,
              19,
              38,
              98,
              46,
              112,
              3,
              25,
              25,
              4,
              25,
              209,
              155,
              213,
              137,
              212,
              106,
              46,
              253,
              234,
              65,
              34,
              16,
              134,
              220,
              148,
              216,
              244,
              225,
              195,
              137,
              195,
              241,
              243,
              214,
              192,
              147,
              203,
              129,
              203,
              250,
              245,
              206,
              186,
              246,
              168,
              167,
              86,
              32,
              162,
              84,
              7,
              173,
              203,
              209,
              204,
              215,
              70,
              32,
              186,
              224,
              168,
              228,
              215,
              211,
              126,
              31,
              56,
              179,
              235,
              161,
              235,
              222,
              208,
              199,
              154,
              203,
              147,
              217,
              147,
              167,
              185,
              150,
              210,
              158,
              192,
              167,
              146,
              175,
              182,
              173,
              168,
              176,
              216,
              130,
              206,
              130,
              184,
              182,
              153,
              129,
              222,
              209,
              141,
              199,
              137,
              182,
              144,
              176,
              248,
              180,
              238,
              132,
              8,
              64,
              129,
              141,
              130,
              147,
              148,
              227,
              228,
              190,
              234,
              166,
              154,
              158,
              165,
              239,
              161,
              253,
              2,
              104,
              0,
              99,
              151,
              153,
              54,
              87,
              134,
              11,
              83,
              25,
              83,
              76,
              68,
              76,
              76,
              77,
              69,
              77,
              71,
              87,
              84,
              73,
              83,
              88,
              89,
              77,
              87,
              80,
              82,
              18,
              88,
              64,
              95,
              95
            };
            // Each byte is XORed with the low 8 bits of its own position and with 170, and because
            // XOR is its own inverse the same operation both masks and unmasks. Since (byte)i
            // wraps, position 1 uses 1 ^ 170 = 171, while position 256 uses 0 ^ 170 = 170 again,
            // the same as position 0. Inserting or removing a byte shifts the mask for every later
            // byte, so the stored values and all later accessor offsets would have to be
            // recomputed together.
            for (int i = 0; i < EncodedData.Length; i++)
                EncodedData[i] = (byte)(EncodedData[i] ^ (byte)i ^ 170);
        }

        /// <summary>
        /// Decodes bytes 0 to 65 (66 bytes); MastiffEndpoints keeps the result as the base of the
        /// offers endpoint.
        /// </summary>
        public static string GetText00()
        {
            return DecodedCache[0] ?? Decode(0, 0, 66);
        }

        /// <summary>
        /// Starts at 66, exactly where GetText00's range ends (0 + 66); MastiffEndpoints appends
        /// this string to the base.
        /// </summary>
        public static string GetText01()
        {
            return DecodedCache[1] ?? Decode(1, 66, 9);
        }

        /// <summary>
        /// Covers bytes 75 to 85 (66 + 9 = 75); MastiffEndpoints exposes it as the channel header
        /// value.
        /// </summary>
        public static string GetText02()
        {
            return DecodedCache[2] ?? Decode(2, 75, 11);
        }

        /// <summary>
        /// From here through GetText77 every range feeds CurrencyHelper; this 2-byte range is a
        /// dictionary key there, as is every 2-byte range up to GetText76.
        /// </summary>
        public static string GetText03()
        {
            return DecodedCache[3] ?? Decode(3, 86, 2);
        }

        /// <summary>
        /// Takes 4 bytes at 88. CurrencyHelper uses it as the format for several keys and also as
        /// the fallback when no country code is given, so changing it affects both paths.
        /// </summary>
        public static string GetText04()
        {
            return DecodedCache[4] ?? Decode(4, 88, 4);
        }

        public static string GetText05()
        {
            return DecodedCache[5] ?? Decode(5, 92, 2);
        }

        public static string GetText06()
        {
            return DecodedCache[6] ?? Decode(6, 94, 6);
        }

        public static string GetText07()
        {
            return DecodedCache[7] ?? Decode(7, 100, 2);
        }

        public static string GetText08()
        {
            return DecodedCache[8] ?? Decode(8, 102, 7);
        }

        public static string GetText09()
        {
            return DecodedCache[9] ?? Decode(9, 109, 2);
        }

        public static string GetText10()
        {
            return DecodedCache[10] ?? Decode(10, 111, 6);
        }

        public static string GetText11()
        {
            return DecodedCache[11] ?? Decode(11, 117, 2);
        }

        public static string GetText12()
        {
            return DecodedCache[12] ?? Decode(12, 119, 5);
        }

        /// <summary>
        /// GetText13, GetText14 and GetText15 are consecutive 2-byte keys at 124, 126 and 128, and
        /// CurrencyHelper maps all three to GetText04.
        /// </summary>
        public static string GetText13()
        {
            return DecodedCache[13] ?? Decode(13, 124, 2);
        }

        public static string GetText14()
        {
            return DecodedCache[14] ?? Decode(14, 126, 2);
        }

        public static string GetText15()
        {
            return DecodedCache[15] ?? Decode(15, 128, 2);
        }

        public static string GetText16()
        {
            return DecodedCache[16] ?? Decode(16, 130, 2);
        }

        /// <summary>
        /// Starts at 132 = 130 + 2, directly after GetText16, the key CurrencyHelper pairs it with.
        /// </summary>
        public static string GetText17()
        {
            return DecodedCache[17] ?? Decode(17, 132, 7);
        }

        public static string GetText18()
        {
            return DecodedCache[18] ?? Decode(18, 139, 2);
        }

        public static string GetText19()
        {
            return DecodedCache[19] ?? Decode(19, 141, 5);
        }

        public static string GetText20()
        {
            return DecodedCache[20] ?? Decode(20, 146, 2);
        }

        public static string GetText21()
        {
            return DecodedCache[21] ?? Decode(21, 148, 6);
        }

        public static string GetText22()
        {
            return DecodedCache[22] ?? Decode(22, 154, 2);
        }

        /// <summary>
        /// GetText22 and GetText23 are keys at 154 and 156 that CurrencyHelper also maps to
        /// GetText04.
        /// </summary>
        public static string GetText23()
        {
            return DecodedCache[23] ?? Decode(23, 156, 2);
        }

        public static string GetText24()
        {
            return DecodedCache[24] ?? Decode(24, 158, 2);
        }

        public static string GetText25()
        {
            return DecodedCache[25] ?? Decode(25, 160, 6);
        }

        public static string GetText26()
        {
            return DecodedCache[26] ?? Decode(26, 166, 2);
        }

        public static string GetText27()
        {
            return DecodedCache[27] ?? Decode(27, 168, 7);
        }

        public static string GetText28()
        {
            return DecodedCache[28] ?? Decode(28, 175, 2);
        }

        /// <summary>
        /// Takes 7 bytes at 177. CurrencyHelper maps two keys, GetText28 and GetText56, to this
        /// same string.
        /// </summary>
        public static string GetText29()
        {
            return DecodedCache[29] ?? Decode(29, 177, 7);
        }

        public static string GetText30()
        {
            return DecodedCache[30] ?? Decode(30, 184, 2);
        }

        public static string GetText31()
        {
            return DecodedCache[31] ?? Decode(31, 186, 5);
        }

        public static string GetText32()
        {
            return DecodedCache[32] ?? Decode(32, 191, 2);
        }

        public static string GetText33()
        {
            return DecodedCache[33] ?? Decode(33, 193, 7);
        }

        public static string GetText34()
        {
            return DecodedCache[34] ?? Decode(34, 200, 2);
        }

        public static string GetText35()
        {
            return DecodedCache[35] ?? Decode(35, 202, 7);
        }

        public static string GetText36()
        {
            return DecodedCache[36] ?? Decode(36, 209, 2);
        }

        public static string GetText37()
        {
            return DecodedCache[37] ?? Decode(37, 211, 7);
        }

        public static string GetText38()
        {
            return DecodedCache[38] ?? Decode(38, 218, 2);
        }

        public static string GetText39()
        {
            return DecodedCache[39] ?? Decode(39, 220, 7);
        }

        public static string GetText40()
        {
            return DecodedCache[40] ?? Decode(40, 227, 2);
        }

        public static string GetText41()
        {
            return DecodedCache[41] ?? Decode(41, 229, 7);
        }

        public static string GetText42()
        {
            return DecodedCache[42] ?? Decode(42, 236, 2);
        }

        public static string GetText43()
        {
            return DecodedCache[43] ?? Decode(43, 238, 7);
        }

        public static string GetText44()
        {
            return DecodedCache[44] ?? Decode(44, 245, 2);
        }

        public static string GetText45()
        {
            return DecodedCache[45] ?? Decode(45, 247, 7);
        }

        public static string GetText46()
        {
            return DecodedCache[46] ?? Decode(46, 254, 2);
        }

        /// <summary>
        /// Begins at byte 256, where the position cast to byte wraps to 0, so its first byte is
        /// unmasked with 170, exactly like byte 0.
        /// </summary>
        public static string GetText47()
        {
            return DecodedCache[47] ?? Decode(47, 256, 7);
        }

        public static string GetText48()
        {
            return DecodedCache[48] ?? Decode(48, 263, 2);
        }

        public static string GetText49()
        {
            return DecodedCache[49] ?? Decode(49, 265, 7);
        }

        public static string GetText50()
        {
            return DecodedCache[50] ?? Decode(50, 272, 2);
        }

        /// <summary>
        /// This is the shortest format range, 3 bytes covering 274 to 276.
        /// </summary>
        public static string GetText51()
        {
            return DecodedCache[51] ?? Decode(51, 274, 3);
        }

        public static string GetText52()
        {
            return DecodedCache[52] ?? Decode(52, 277, 2);
        }

        public static string GetText53()
        {
            return DecodedCache[53] ?? Decode(53, 279, 6);
        }

        public static string GetText54()
        {
            return DecodedCache[54] ?? Decode(54, 285, 2);
        }

        /// <summary>
        /// Takes 11 bytes covering 287 to 297; the next range starts at 298 = 287 + 11.
        /// </summary>
        public static string GetText55()
        {
            return DecodedCache[55] ?? Decode(55, 287, 11);
        }

        public static string GetText56()
        {
            return DecodedCache[56] ?? Decode(56, 298, 2);
        }

        public static string GetText57()
        {
            return DecodedCache[57] ?? Decode(57, 300, 2);
        }

        /// <summary>
        /// Takes 6 bytes at 302. CurrencyHelper shares it between keys GetText57 and GetText71.
        /// </summary>
        public static string GetText58()
        {
            return DecodedCache[58] ?? Decode(58, 302, 6);
        }

        public static string GetText59()
        {
            return DecodedCache[59] ?? Decode(59, 308, 2);
        }

        public static string GetText60()
        {
            return DecodedCache[60] ?? Decode(60, 310, 7);
        }

        public static string GetText61()
        {
            return DecodedCache[61] ?? Decode(61, 317, 2);
        }

        public static string GetText62()
        {
            return DecodedCache[62] ?? Decode(62, 319, 6);
        }

        public static string GetText63()
        {
            return DecodedCache[63] ?? Decode(63, 325, 2);
        }

        public static string GetText64()
        {
            return DecodedCache[64] ?? Decode(64, 327, 6);
        }

        public static string GetText65()
        {
            return DecodedCache[65] ?? Decode(65, 333, 2);
        }

        public static string GetText66()
        {
            return DecodedCache[66] ?? Decode(66, 335, 7);
        }

        public static string GetText67()
        {
            return DecodedCache[67] ?? Decode(67, 342, 2);
        }

        public static string GetText68()
        {
            return DecodedCache[68] ?? Decode(68, 344, 7);
        }

        public static string GetText69()
        {
            return DecodedCache[69] ?? Decode(69, 351, 2);
        }

        public static string GetText70()
        {
            return DecodedCache[70] ?? Decode(70, 353, 7);
        }

        public static string GetText71()
        {
            return DecodedCache[71] ?? Decode(71, 360, 2);
        }

        /// <summary>
        /// This key sits at 362, right after GetText71 (360 + 2) and just before its 6-byte value,
        /// GetText73, at 364.
        /// </summary>
        public static string GetText72()
        {
            return DecodedCache[72] ?? Decode(72, 362, 2);
        }

        public static string GetText73()
        {
            return DecodedCache[73] ?? Decode(73, 364, 6);
        }

        public static string GetText74()
        {
            return DecodedCache[74] ?? Decode(74, 370, 2);
        }

        /// <summary>
        /// Takes 8 bytes at 372, the only range of that length.
        /// </summary>
        public static string GetText75()
        {
            return DecodedCache[75] ?? Decode(75, 372, 8);
        }

        public static string GetText76()
        {
            return DecodedCache[76] ?? Decode(76, 380, 2);
        }

        /// <summary>
        /// Takes 7 bytes ending at 388 and is the last range CurrencyHelper reads.
        /// </summary>
        public static string GetText77()
        {
            return DecodedCache[77] ?? Decode(77, 382, 7);
        }

        /// <summary>
        /// Covers bytes 389 to 395; MastiffClient adds a request header under this name.
        /// </summary>
        public static string GetText78()
        {
            return DecodedCache[78] ?? Decode(78, 389, 7);
        }

        /// <summary>
        /// The final range is 16 bytes covering 396 to 411, with 396 + 16 = 412 being one past its
        /// end. MastiffClient uses it as the media type of the JSON request body. Every range from
        /// GetText00 to here starts where the previous one ends, with no gaps or overlaps.
        /// </summary>
        public static string GetText79()
        {
            return DecodedCache[79] ?? Decode(79, 396, 16);
        }
    }
}
