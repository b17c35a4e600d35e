/*
 * Turns slices of one shared UTF-8 byte array into strings on first use and keeps each result in a
 * parallel cache array, so a slot is decoded at most once after it succeeds. Every GetStringN
 * getter passes its own number as the slot index, plus a fixed byte offset and byte length, to
 * DecodeAndCache, which decodes that range, stores the text in the slot and returns it. Both
 * static fields are shared by all getters and must be assigned before the first call. The byte
 * ranges run end to end with no gaps or overlaps, from offset 0 up to byte 192301. Changing one
 * entry's length therefore means shifting the offset of every later entry by the same amount.
 */
using System.Runtime.InteropServices;
using System.Security;
using System.Text;

namespace Resources
{
    /// <summary>
    /// The class holds only static fields and methods, so the automatic layout setting has no
    /// instance fields to arrange. CharSet.Auto only affects string marshaling in platform calls,
    /// and the class declares none.
    /// </summary>
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    internal class StringResources
    {
        /// <summary>
        /// Holds the packed UTF-8 bytes of all entries. The last range ends at byte 192301 (offset
        /// 192274 plus 28 bytes, minus one), so the array needs at least 192302 bytes. With a
        /// shorter array the later getters throw ArgumentOutOfRangeException from
        /// Encoding.GetString. The getters only read this field and never assign it, so it must be
        /// set before any of them runs.
        /// </summary>
        internal static byte[] EncodedStrings;
        /// <summary>
        /// Slot N holds the decoded text for GetStringN, or null until that getter first succeeds.
        /// Indices reach 367, so the array needs at least 368 elements. A shorter array throws
        /// IndexOutOfRangeException at the null check, before any decoding starts.
        /// </summary>
        internal static string[] StringCache;

        /// <summary>
        /// Decodes length bytes starting at offset, then stores the string at index before
        /// returning it, so the next call to the same getter finds a non-null slot. Offset and
        /// length count bytes, not characters, so multi-byte UTF-8 sequences give a string shorter
        /// than length. Malformed sequences come back as U+FFFD rather than raising an error. The
        /// index must match the calling getter's slot; a wrong index would put this text into
        /// another getter's cache entry.
        /// </summary>
        private static string DecodeAndCache(int index, int offset, int length)
        {
            // Throws ArgumentNullException when EncodedStrings is unset and
            // ArgumentOutOfRangeException when offset + length passes the array end. In both cases
            // the cache is left untouched, so a later call tries again.
            string value = Encoding.UTF8.GetString(StringResources.EncodedStrings, offset, length);
            // The slot write takes no lock. If two threads find the same slot empty, both decode
            // the same bytes, both store equal strings, the last write stays, and each caller
            // still gets the same text.
            StringResources.StringCache[index] = value;
            return value;
        }

        /// <summary>
        /// Entry 0 covers bytes 0 to 4 (offset 0, length 5). The next entry starts at 0 + 5 = 5,
        /// which is how the whole table is packed.
        /// </summary>
        public static string GetString0()
        {
            // The null-coalescing operator calls DecodeAndCache only while the slot is null.
            // Encoding.GetString never returns null, so after the first successful call the slot
            // stays filled and later calls return the stored string without touching
            // EncodedStrings.
            return StringResources.StringCache[0] ?? DecodeAndCache(0, 0, 5);
        }

        public static string GetString1()
        {
            // Reads bytes 5 to 8. Offset 5 is where entry 0 ended, and 5 + 4 = 9 is where
            // GetString2 starts.
            return StringResources.StringCache[1] ?? DecodeAndCache(1, 5, 4);
        }

        public static string GetString2()
        {
            // Twelve bytes from offset 9 cover bytes 9 to 20, so entry 3 starts at 9 + 12 = 21.
            return StringResources.StringCache[2] ?? DecodeAndCache(2, 9, 12);
        }

        public static string GetString3()
        {
            // Three bytes from offset 21 cover bytes 21 to 23, and GetString4 starts right after,
            // at 24.
            return StringResources.StringCache[3] ?? DecodeAndCache(3, 21, 3);
        }

        public static string GetString4()
        {
            // A two-byte range (bytes 24 and 25) can decode to one or two characters, depending on
            // whether the bytes form a single multi-byte UTF-8 sequence.
            return StringResources.StringCache[4] ?? DecodeAndCache(4, 24, 2);
        }

        public static string GetString5()
        {
            // Bytes 26 to 30. The next offset, 31, is 26 + 5, so an edit to this length would move
            // every later offset.
            return StringResources.StringCache[5] ?? DecodeAndCache(5, 26, 5);
        }

        public static string GetString6()
        {
            // Bytes 31 to 42. Entry 7 starts at 31 + 12 = 43.
            return StringResources.StringCache[6] ?? DecodeAndCache(6, 31, 12);
        }

        public static string GetString7()
        {
            // Bytes 43 to 47. Entry 8 begins at 48.
            return StringResources.StringCache[7] ?? DecodeAndCache(7, 43, 5);
        }

        public static string GetString8()
        {
            // Bytes 48 to 57. The next entry begins at 48 + 10 = 58.
            return StringResources.StringCache[8] ?? DecodeAndCache(8, 48, 10);
        }

        public static string GetString9()
        {
            // Same length as entry 8 but a different offset. Equal lengths do not mean equal text,
            // because each slot decodes its own slice.
            return StringResources.StringCache[9] ?? DecodeAndCache(9, 58, 10);
        }

        public static string GetString10()
        {
            // Bytes 68 to 76. Entry 11 starts at 77.
            return StringResources.StringCache[10] ?? DecodeAndCache(10, 68, 9);
        }

        public static string GetString11()
        {
            // Seventeen bytes, from 77 to 93. Entry 12 starts at 94.
            return StringResources.StringCache[11] ?? DecodeAndCache(11, 77, 17);
        }

        public static string GetString12()
        {
            // Bytes 94 to 101. Entry 13 starts at 102.
            return StringResources.StringCache[12] ?? DecodeAndCache(12, 94, 8);
        }

        public static string GetString13()
        {
            // A one-byte range gives a single character only if that byte is below 0x80. Any other
            // lone byte is an incomplete UTF-8 sequence and decodes to U+FFFD.
            return StringResources.StringCache[13] ?? DecodeAndCache(13, 102, 1);
        }

        public static string GetString14()
        {
            // Another one-byte range, the byte right after entry 13 (offset 103). The next entry
            // begins at 104.
            return StringResources.StringCache[14] ?? DecodeAndCache(14, 103, 1);
        }

        public static string GetString15()
        {
            // Bytes 104 to 112. Entry 16 starts at 113.
            return StringResources.StringCache[15] ?? DecodeAndCache(15, 104, 9);
        }

        public static string GetString16()
        {
            return StringResources.StringCache[16] ?? DecodeAndCache(16, 113, 5);
        }

        public static string GetString17()
        {
            return StringResources.StringCache[17] ?? DecodeAndCache(17, 118, 4);
        }

        public static string GetString18()
        {
            return StringResources.StringCache[18] ?? DecodeAndCache(18, 122, 8);
        }

        public static string GetString19()
        {
            return StringResources.StringCache[19] ?? DecodeAndCache(19, 130, 7);
        }

        public static string GetString20()
        {
            // Eighteen bytes, from 137 to 154. Entry 21 starts at 155.
            return StringResources.StringCache[20] ?? DecodeAndCache(20, 137, 18);
        }

        public static string GetString21()
        {
            return StringResources.StringCache[21] ?? DecodeAndCache(21, 155, 12);
        }

        public static string GetString22()
        {
            // Bytes 167 to 185. Entry 23 starts at 186 = 167 + 19.
            return StringResources.StringCache[22] ?? DecodeAndCache(22, 167, 19);
        }

        public static string GetString23()
        {
            return StringResources.StringCache[23] ?? DecodeAndCache(23, 186, 18);
        }

        public static string GetString24()
        {
            return StringResources.StringCache[24] ?? DecodeAndCache(24, 204, 17);
        }

        public static string GetString25()
        {
            return StringResources.StringCache[25] ?? DecodeAndCache(25, 221, 5);
        }

        public static string GetString26()
        {
            return StringResources.StringCache[26] ?? DecodeAndCache(26, 226, 9);
        }

        public static string GetString27()
        {
            return StringResources.StringCache[27] ?? DecodeAndCache(27, 235, 9);
        }

        public static string GetString28()
        {
            return StringResources.StringCache[28] ?? DecodeAndCache(28, 244, 11);
        }

        public static string GetString29()
        {
            return StringResources.StringCache[29] ?? DecodeAndCache(29, 255, 4);
        }

        public static string GetString30()
        {
            return StringResources.StringCache[30] ?? DecodeAndCache(30, 259, 16);
        }

        public static string GetString31()
        {
            return StringResources.StringCache[31] ?? DecodeAndCache(31, 275, 4);
        }

        public static string GetString32()
        {
            return StringResources.StringCache[32] ?? DecodeAndCache(32, 279, 14);
        }

        public static string GetString33()
        {
            // Ranges grow sharply here: this one spans 178 bytes, from 293 to 470. Entry 34 starts
            // at 471.
            return StringResources.StringCache[33] ?? DecodeAndCache(33, 293, 178);
        }

        public static string GetString34()
        {
            // Bytes 471 to 736, 266 bytes. Entry 35 starts at 737.
            return StringResources.StringCache[34] ?? DecodeAndCache(34, 471, 266);
        }

        public static string GetString35()
        {
            // Bytes 737 to 1156, 420 bytes. Once decoded, the string stays referenced from
            // StringCache for as long as that array is alive.
            return StringResources.StringCache[35] ?? DecodeAndCache(35, 737, 420);
        }

        public static string GetString36()
        {
            // Bytes 1157 to 1515. Entry 37 starts at 1516.
            return StringResources.StringCache[36] ?? DecodeAndCache(36, 1157, 359);
        }

        public static string GetString37()
        {
            return StringResources.StringCache[37] ?? DecodeAndCache(37, 1516, 18);
        }

        public static string GetString38()
        {
            return StringResources.StringCache[38] ?? DecodeAndCache(38, 1534, 6);
        }

        public static string GetString39()
        {
            return StringResources.StringCache[39] ?? DecodeAndCache(39, 1540, 15);
        }

        public static string GetString40()
        {
            return StringResources.StringCache[40] ?? DecodeAndCache(40, 1555, 6);
        }

        public static string GetString41()
        {
            return StringResources.StringCache[41] ?? DecodeAndCache(41, 1561, 4);
        }

        public static string GetString42()
        {
            return StringResources.StringCache[42] ?? DecodeAndCache(42, 1565, 15);
        }

        public static string GetString43()
        {
            return StringResources.StringCache[43] ?? DecodeAndCache(43, 1580, 10);
        }

        public static string GetString44()
        {
            return StringResources.StringCache[44] ?? DecodeAndCache(44, 1590, 5);
        }

        public static string GetString45()
        {
            // Bytes 1595 to 1852, 258 bytes. Entry 46 starts at 1853.
            return StringResources.StringCache[45] ?? DecodeAndCache(45, 1595, 258);
        }

        public static string GetString46()
        {
            return StringResources.StringCache[46] ?? DecodeAndCache(46, 1853, 14);
        }

        public static string GetString47()
        {
            return StringResources.StringCache[47] ?? DecodeAndCache(47, 1867, 18);
        }

        public static string GetString48()
        {
            // Bytes 1885 to 1931. Entry 49 starts at 1932 = 1885 + 47.
            return StringResources.StringCache[48] ?? DecodeAndCache(48, 1885, 47);
        }

        public static string GetString49()
        {
            return StringResources.StringCache[49] ?? DecodeAndCache(49, 1932, 5);
        }

        public static string GetString50()
        {
            return StringResources.StringCache[50] ?? DecodeAndCache(50, 1937, 20);
        }

        public static string GetString51()
        {
            return StringResources.StringCache[51] ?? DecodeAndCache(51, 1957, 3);
        }

        public static string GetString52()
        {
            return StringResources.StringCache[52] ?? DecodeAndCache(52, 1960, 11);
        }

        public static string GetString53()
        {
            return StringResources.StringCache[53] ?? DecodeAndCache(53, 1971, 5);
        }

        public static string GetString54()
        {
            return StringResources.StringCache[54] ?? DecodeAndCache(54, 1976, 4);
        }

        public static string GetString55()
        {
            return StringResources.StringCache[55] ?? DecodeAndCache(55, 1980, 5);
        }

        public static string GetString56()
        {
            return StringResources.StringCache[56] ?? DecodeAndCache(56, 1985, 5);
        }

        public static string GetString57()
        {
            return StringResources.StringCache[57] ?? DecodeAndCache(57, 1990, 8);
        }

        public static string GetString58()
        {
            return StringResources.StringCache[58] ?? DecodeAndCache(58, 1998, 10);
        }

        public static string GetString59()
        {
            return StringResources.StringCache[59] ?? DecodeAndCache(59, 2008, 4);
        }

        public static string GetString60()
        {
            // Bytes 2012 to 2030. Entry 61 starts at 2031.
            return StringResources.StringCache[60] ?? DecodeAndCache(60, 2012, 19);
        }

        public static string GetString61()
        {
            return StringResources.StringCache[61] ?? DecodeAndCache(61, 2031, 14);
        }

        public static string GetString62()
        {
            return StringResources.StringCache[62] ?? DecodeAndCache(62, 2045, 10);
        }

        public static string GetString63()
        {
            return StringResources.StringCache[63] ?? DecodeAndCache(63, 2055, 7);
        }

        public static string GetString64()
        {
            return StringResources.StringCache[64] ?? DecodeAndCache(64, 2062, 6);
        }

        public static string GetString65()
        {
            return StringResources.StringCache[65] ?? DecodeAndCache(65, 2068, 13);
        }

        public static string GetString66()
        {
            return StringResources.StringCache[66] ?? DecodeAndCache(66, 2081, 10);
        }

        public static string GetString67()
        {
            return StringResources.StringCache[67] ?? DecodeAndCache(67, 2091, 11);
        }

        public static string GetString68()
        {
            return StringResources.StringCache[68] ?? DecodeAndCache(68, 2102, 12);
        }

        public static string GetString69()
        {
            return StringResources.StringCache[69] ?? DecodeAndCache(69, 2114, 22);
        }

        public static string GetString70()
        {
            return StringResources.StringCache[70] ?? DecodeAndCache(70, 2136, 15);
        }

        public static string GetString71()
        {
            return StringResources.StringCache[71] ?? DecodeAndCache(71, 2151, 24);
        }

        public static string GetString72()
        {
            return StringResources.StringCache[72] ?? DecodeAndCache(72, 2175, 18);
        }

        public static string GetString73()
        {
            return StringResources.StringCache[73] ?? DecodeAndCache(73, 2193, 24);
        }

        public static string GetString74()
        {
            // Bytes 2217 to 2241. Entry 75 starts at 2242.
            return StringResources.StringCache[74] ?? DecodeAndCache(74, 2217, 25);
        }

        public static string GetString75()
        {
            return StringResources.StringCache[75] ?? DecodeAndCache(75, 2242, 20);
        }

        public static string GetString76()
        {
            return StringResources.StringCache[76] ?? DecodeAndCache(76, 2262, 8);
        }

        public static string GetString77()
        {
            return StringResources.StringCache[77] ?? DecodeAndCache(77, 2270, 17);
        }

        public static string GetString78()
        {
            return StringResources.StringCache[78] ?? DecodeAndCache(78, 2287, 5);
        }

        public static string GetString79()
        {
            return StringResources.StringCache[79] ?? DecodeAndCache(79, 2292, 8);
        }

        public static string GetString80()
        {
            return StringResources.StringCache[80] ?? DecodeAndCache(80, 2300, 8);
        }

        public static string GetString81()
        {
            return StringResources.StringCache[81] ?? DecodeAndCache(81, 2308, 11);
        }

        public static string GetString82()
        {
            return StringResources.StringCache[82] ?? DecodeAndCache(82, 2319, 18);
        }

        public static string GetString83()
        {
            return StringResources.StringCache[83] ?? DecodeAndCache(83, 2337, 7);
        }

        public static string GetString84()
        {
            return StringResources.StringCache[84] ?? DecodeAndCache(84, 2344, 4);
        }

        public static string GetString85()
        {
            return StringResources.StringCache[85] ?? DecodeAndCache(85, 2348, 4);
        }

        public static string GetString86()
        {
            return StringResources.StringCache[86] ?? DecodeAndCache(86, 2352, 8);
        }

        public static string GetString87()
        {
            return StringResources.StringCache[87] ?? DecodeAndCache(87, 2360, 12);
        }

        public static string GetString88()
        {
            return StringResources.StringCache[88] ?? DecodeAndCache(88, 2372, 13);
        }

        public static string GetString89()
        {
            return StringResources.StringCache[89] ?? DecodeAndCache(89, 2385, 15);
        }

        public static string GetString90()
        {
            return StringResources.StringCache[90] ?? DecodeAndCache(90, 2400, 16);
        }

        public static string GetString91()
        {
            return StringResources.StringCache[91] ?? DecodeAndCache(91, 2416, 10);
        }

        public static string GetString92()
        {
            return StringResources.StringCache[92] ?? DecodeAndCache(92, 2426, 10);
        }

        public static string GetString93()
        {
            return StringResources.StringCache[93] ?? DecodeAndCache(93, 2436, 11);
        }

        public static string GetString94()
        {
            // Bytes 2447 to 2475, 29 bytes. Entry 95 starts at 2476.
            return StringResources.StringCache[94] ?? DecodeAndCache(94, 2447, 29);
        }

        public static string GetString95()
        {
            return StringResources.StringCache[95] ?? DecodeAndCache(95, 2476, 14);
        }

        public static string GetString96()
        {
            return StringResources.StringCache[96] ?? DecodeAndCache(96, 2490, 10);
        }

        public static string GetString97()
        {
            return StringResources.StringCache[97] ?? DecodeAndCache(97, 2500, 4);
        }

        public static string GetString98()
        {
            return StringResources.StringCache[98] ?? DecodeAndCache(98, 2504, 6);
        }

        public static string GetString99()
        {
            // Bytes 2510 to 2571, 62 bytes. Entry 100 starts at 2572.
            return StringResources.StringCache[99] ?? DecodeAndCache(99, 2510, 62);
        }

        public static string GetString100()
        {
            return StringResources.StringCache[100] ?? DecodeAndCache(100, 2572, 17);
        }

        public static string GetString101()
        {
            // Bytes 2589 to 2621. Entry 102 starts at 2622 = 2589 + 33.
            return StringResources.StringCache[101] ?? DecodeAndCache(101, 2589, 33);
        }

        public static string GetString102()
        {
            return StringResources.StringCache[102] ?? DecodeAndCache(102, 2622, 10);
        }

        public static string GetString103()
        {
            return StringResources.StringCache[103] ?? DecodeAndCache(103, 2632, 14);
        }

        public static string GetString104()
        {
            return StringResources.StringCache[104] ?? DecodeAndCache(104, 2646, 8);
        }

        public static string GetString105()
        {
            return StringResources.StringCache[105] ?? DecodeAndCache(105, 2654, 9);
        }

        public static string GetString106()
        {
            return StringResources.StringCache[106] ?? DecodeAndCache(106, 2663, 10);
        }

        public static string GetString107()
        {
            return StringResources.StringCache[107] ?? DecodeAndCache(107, 2673, 5);
        }

        public static string GetString108()
        {
            return StringResources.StringCache[108] ?? DecodeAndCache(108, 2678, 6);
        }

        public static string GetString109()
        {
            return StringResources.StringCache[109] ?? DecodeAndCache(109, 2684, 3);
        }

        public static string GetString110()
        {
            return StringResources.StringCache[110] ?? DecodeAndCache(110, 2687, 8);
        }

        public static string GetString111()
        {
            return StringResources.StringCache[111] ?? DecodeAndCache(111, 2695, 16);
        }

        public static string GetString112()
        {
            // Two bytes, 2711 and 2712. Entry 113 starts at 2713.
            return StringResources.StringCache[112] ?? DecodeAndCache(112, 2711, 2);
        }

        public static string GetString113()
        {
            return StringResources.StringCache[113] ?? DecodeAndCache(113, 2713, 9);
        }

        public static string GetString114()
        {
            // A single byte at offset 2722, right after entry 113's range of 2713 to 2721.
            return StringResources.StringCache[114] ?? DecodeAndCache(114, 2722, 1);
        }

        public static string GetString115()
        {
            return StringResources.StringCache[115] ?? DecodeAndCache(115, 2723, 10);
        }

        public static string GetString116()
        {
            return StringResources.StringCache[116] ?? DecodeAndCache(116, 2733, 13);
        }

        public static string GetString117()
        {
            return StringResources.StringCache[117] ?? DecodeAndCache(117, 2746, 15);
        }

        public static string GetString118()
        {
            return StringResources.StringCache[118] ?? DecodeAndCache(118, 2761, 12);
        }

        public static string GetString119()
        {
            return StringResources.StringCache[119] ?? DecodeAndCache(119, 2773, 11);
        }

        public static string GetString120()
        {
            return StringResources.StringCache[120] ?? DecodeAndCache(120, 2784, 13);
        }

        public static string GetString121()
        {
            return StringResources.StringCache[121] ?? DecodeAndCache(121, 2797, 13);
        }

        public static string GetString122()
        {
            // A single byte at 2810. Entry 123 starts at 2811.
            return StringResources.StringCache[122] ?? DecodeAndCache(122, 2810, 1);
        }

        public static string GetString123()
        {
            return StringResources.StringCache[123] ?? DecodeAndCache(123, 2811, 13);
        }

        public static string GetString124()
        {
            return StringResources.StringCache[124] ?? DecodeAndCache(124, 2824, 3);
        }

        public static string GetString125()
        {
            return StringResources.StringCache[125] ?? DecodeAndCache(125, 2827, 8);
        }

        public static string GetString126()
        {
            return StringResources.StringCache[126] ?? DecodeAndCache(126, 2835, 18);
        }

        public static string GetString127()
        {
            return StringResources.StringCache[127] ?? DecodeAndCache(127, 2853, 3);
        }

        public static string GetString128()
        {
            return StringResources.StringCache[128] ?? DecodeAndCache(128, 2856, 4);
        }

        public static string GetString129()
        {
            return StringResources.StringCache[129] ?? DecodeAndCache(129, 2860, 13);
        }

        public static string GetString130()
        {
            return StringResources.StringCache[130] ?? DecodeAndCache(130, 2873, 4);
        }

        public static string GetString131()
        {
            return StringResources.StringCache[131] ?? DecodeAndCache(131, 2877, 8);
        }

        public static string GetString132()
        {
            return StringResources.StringCache[132] ?? DecodeAndCache(132, 2885, 9);
        }

        public static string GetString133()
        {
            return StringResources.StringCache[133] ?? DecodeAndCache(133, 2894, 12);
        }

        public static string GetString134()
        {
            return StringResources.StringCache[134] ?? DecodeAndCache(134, 2906, 16);
        }

        public static string GetString135()
        {
            return StringResources.StringCache[135] ?? DecodeAndCache(135, 2922, 12);
        }

        public static string GetString136()
        {
            return StringResources.StringCache[136] ?? DecodeAndCache(136, 2934, 15);
        }

        public static string GetString137()
        {
            // Bytes 2949 to 2972. Entry 138 starts at 2973.
            return StringResources.StringCache[137] ?? DecodeAndCache(137, 2949, 24);
        }

        public static string GetString138()
        {
            return StringResources.StringCache[138] ?? DecodeAndCache(138, 2973, 12);
        }

        public static string GetString139()
        {
            // Bytes 2985 to 3006. Entry 140 starts at 3007 = 2985 + 22.
            return StringResources.StringCache[139] ?? DecodeAndCache(139, 2985, 22);
        }

        public static string GetString140()
        {
            // One of the largest ranges, 8687 bytes, from 3007 to 11693. The first call decodes
            // the whole range, and later calls reuse the cached string.
            return StringResources.StringCache[140] ?? DecodeAndCache(140, 3007, 8687);
        }

        public static string GetString141()
        {
            // Starts at 11694, the byte after entry 140's range, and covers 11694 to 11735.
            return StringResources.StringCache[141] ?? DecodeAndCache(141, 11694, 42);
        }

        public static string GetString142()
        {
            return StringResources.StringCache[142] ?? DecodeAndCache(142, 11736, 22);
        }

        public static string GetString143()
        {
            return StringResources.StringCache[143] ?? DecodeAndCache(143, 11758, 12);
        }

        public static string GetString144()
        {
            return StringResources.StringCache[144] ?? DecodeAndCache(144, 11770, 14);
        }

        public static string GetString145()
        {
            return StringResources.StringCache[145] ?? DecodeAndCache(145, 11784, 11);
        }

        public static string GetString146()
        {
            return StringResources.StringCache[146] ?? DecodeAndCache(146, 11795, 4);
        }

        public static string GetString147()
        {
            return StringResources.StringCache[147] ?? DecodeAndCache(147, 11799, 11);
        }

        public static string GetString148()
        {
            return StringResources.StringCache[148] ?? DecodeAndCache(148, 11810, 13);
        }

        public static string GetString149()
        {
            return StringResources.StringCache[149] ?? DecodeAndCache(149, 11823, 11);
        }

        public static string GetString150()
        {
            return StringResources.StringCache[150] ?? DecodeAndCache(150, 11834, 13);
        }

        public static string GetString151()
        {
            // Two bytes, 11847 and 11848. GetString152 starts at 11849.
            return StringResources.StringCache[151] ?? DecodeAndCache(151, 11847, 2);
        }

        public static string GetString152()
        {
            // Two bytes, 11849 and 11850. Entry 153 starts at 11851.
            return StringResources.StringCache[152] ?? DecodeAndCache(152, 11849, 2);
        }

        public static string GetString153()
        {
            return StringResources.StringCache[153] ?? DecodeAndCache(153, 11851, 13);
        }

        public static string GetString154()
        {
            return StringResources.StringCache[154] ?? DecodeAndCache(154, 11864, 13);
        }

        public static string GetString155()
        {
            return StringResources.StringCache[155] ?? DecodeAndCache(155, 11877, 16);
        }

        public static string GetString156()
        {
            return StringResources.StringCache[156] ?? DecodeAndCache(156, 11893, 12);
        }

        public static string GetString157()
        {
            return StringResources.StringCache[157] ?? DecodeAndCache(157, 11905, 5);
        }

        public static string GetString158()
        {
            return StringResources.StringCache[158] ?? DecodeAndCache(158, 11910, 12);
        }

        public static string GetString159()
        {
            return StringResources.StringCache[159] ?? DecodeAndCache(159, 11922, 15);
        }

        public static string GetString160()
        {
            // Two bytes at 11937 and 11938. Entry 161 starts at 11939.
            return StringResources.StringCache[160] ?? DecodeAndCache(160, 11937, 2);
        }

        public static string GetString161()
        {
            return StringResources.StringCache[161] ?? DecodeAndCache(161, 11939, 12);
        }

        public static string GetString162()
        {
            return StringResources.StringCache[162] ?? DecodeAndCache(162, 11951, 10);
        }

        public static string GetString163()
        {
            return StringResources.StringCache[163] ?? DecodeAndCache(163, 11961, 12);
        }

        public static string GetString164()
        {
            return StringResources.StringCache[164] ?? DecodeAndCache(164, 11973, 23);
        }

        public static string GetString165()
        {
            return StringResources.StringCache[165] ?? DecodeAndCache(165, 11996, 12);
        }

        public static string GetString166()
        {
            return StringResources.StringCache[166] ?? DecodeAndCache(166, 12008, 15);
        }

        public static string GetString167()
        {
            return StringResources.StringCache[167] ?? DecodeAndCache(167, 12023, 16);
        }

        public static string GetString168()
        {
            // Two bytes at 12039 and 12040. Entry 169 starts at 12041.
            return StringResources.StringCache[168] ?? DecodeAndCache(168, 12039, 2);
        }

        public static string GetString169()
        {
            return StringResources.StringCache[169] ?? DecodeAndCache(169, 12041, 3);
        }

        public static string GetString170()
        {
            return StringResources.StringCache[170] ?? DecodeAndCache(170, 12044, 14);
        }

        public static string GetString171()
        {
            return StringResources.StringCache[171] ?? DecodeAndCache(171, 12058, 12);
        }

        public static string GetString172()
        {
            return StringResources.StringCache[172] ?? DecodeAndCache(172, 12070, 7);
        }

        public static string GetString173()
        {
            return StringResources.StringCache[173] ?? DecodeAndCache(173, 12077, 10);
        }

        public static string GetString174()
        {
            return StringResources.StringCache[174] ?? DecodeAndCache(174, 12087, 6);
        }

        public static string GetString175()
        {
            return StringResources.StringCache[175] ?? DecodeAndCache(175, 12093, 14);
        }

        public static string GetString176()
        {
            return StringResources.StringCache[176] ?? DecodeAndCache(176, 12107, 12);
        }

        public static string GetString177()
        {
            return StringResources.StringCache[177] ?? DecodeAndCache(177, 12119, 3);
        }

        public static string GetString178()
        {
            return StringResources.StringCache[178] ?? DecodeAndCache(178, 12122, 3);
        }

        public static string GetString179()
        {
            // Bytes 12125 to 12652, 528 bytes. Entry 180 starts at 12653.
            return StringResources.StringCache[179] ?? DecodeAndCache(179, 12125, 528);
        }

        public static string GetString180()
        {
            // Bytes 12653 to 12696. Entry 181 starts at 12697 = 12653 + 44.
            return StringResources.StringCache[180] ?? DecodeAndCache(180, 12653, 44);
        }

        public static string GetString181()
        {
            return StringResources.StringCache[181] ?? DecodeAndCache(181, 12697, 15);
        }

        public static string GetString182()
        {
            return StringResources.StringCache[182] ?? DecodeAndCache(182, 12712, 22);
        }

        public static string GetString183()
        {
            return StringResources.StringCache[183] ?? DecodeAndCache(183, 12734, 9);
        }

        public static string GetString184()
        {
            // Entries 184 to 187 are each 22 bytes long, so their offsets rise in steps of 22:
            // 12743, 12765, 12787 and 12809.
            return StringResources.StringCache[184] ?? DecodeAndCache(184, 12743, 22);
        }

        public static string GetString185()
        {
            // Bytes 12765 to 12786, directly after entry 184's range.
            return StringResources.StringCache[185] ?? DecodeAndCache(185, 12765, 22);
        }

        public static string GetString186()
        {
            // Bytes 12787 to 12808.
            return StringResources.StringCache[186] ?? DecodeAndCache(186, 12787, 22);
        }

        public static string GetString187()
        {
            // Bytes 12809 to 12830. Entry 188 starts at 12831.
            return StringResources.StringCache[187] ?? DecodeAndCache(187, 12809, 22);
        }

        public static string GetString188()
        {
            return StringResources.StringCache[188] ?? DecodeAndCache(188, 12831, 17);
        }

        public static string GetString189()
        {
            return StringResources.StringCache[189] ?? DecodeAndCache(189, 12848, 7);
        }

        public static string GetString190()
        {
            return StringResources.StringCache[190] ?? DecodeAndCache(190, 12855, 22);
        }

        public static string GetString191()
        {
            // Bytes 12877 to 14168, 1292 bytes. Entry 192 starts at 14169.
            return StringResources.StringCache[191] ?? DecodeAndCache(191, 12877, 1292);
        }

        public static string GetString192()
        {
            // A single byte at 14169. Entry 193 starts at 14170.
            return StringResources.StringCache[192] ?? DecodeAndCache(192, 14169, 1);
        }

        public static string GetString193()
        {
            return StringResources.StringCache[193] ?? DecodeAndCache(193, 14170, 12);
        }

        public static string GetString194()
        {
            return StringResources.StringCache[194] ?? DecodeAndCache(194, 14182, 10);
        }

        public static string GetString195()
        {
            return StringResources.StringCache[195] ?? DecodeAndCache(195, 14192, 12);
        }

        public static string GetString196()
        {
            return StringResources.StringCache[196] ?? DecodeAndCache(196, 14204, 7);
        }

        public static string GetString197()
        {
            return StringResources.StringCache[197] ?? DecodeAndCache(197, 14211, 7);
        }

        public static string GetString198()
        {
            return StringResources.StringCache[198] ?? DecodeAndCache(198, 14218, 9);
        }

        public static string GetString199()
        {
            return StringResources.StringCache[199] ?? DecodeAndCache(199, 14227, 9);
        }

        public static string GetString200()
        {
            // Bytes 14236 to 15828, 1593 bytes. Entry 201 starts at 15829.
            return StringResources.StringCache[200] ?? DecodeAndCache(200, 14236, 1593);
        }

        public static string GetString201()
        {
            // Bytes 15829 to 28120, 12292 bytes. Entry 202 starts at 28121 = 15829 + 12292.
            return StringResources.StringCache[201] ?? DecodeAndCache(201, 15829, 12292);
        }

        public static string GetString202()
        {
            // Bytes 28121 to 29743. Entry 203 starts at 29744.
            return StringResources.StringCache[202] ?? DecodeAndCache(202, 28121, 1623);
        }

        public static string GetString203()
        {
            return StringResources.StringCache[203] ?? DecodeAndCache(203, 29744, 848);
        }

        public static string GetString204()
        {
            return StringResources.StringCache[204] ?? DecodeAndCache(204, 30592, 3116);
        }

        public static string GetString205()
        {
            return StringResources.StringCache[205] ?? DecodeAndCache(205, 33708, 414);
        }

        public static string GetString206()
        {
            return StringResources.StringCache[206] ?? DecodeAndCache(206, 34122, 2732);
        }

        public static string GetString207()
        {
            return StringResources.StringCache[207] ?? DecodeAndCache(207, 36854, 1253);
        }

        public static string GetString208()
        {
            return StringResources.StringCache[208] ?? DecodeAndCache(208, 38107, 1211);
        }

        public static string GetString209()
        {
            return StringResources.StringCache[209] ?? DecodeAndCache(209, 39318, 765);
        }

        public static string GetString210()
        {
            return StringResources.StringCache[210] ?? DecodeAndCache(210, 40083, 647);
        }

        public static string GetString211()
        {
            // Entries 211 to 214 have lengths 285, 282, 282 and 285. This one covers bytes 40730
            // to 41014.
            return StringResources.StringCache[211] ?? DecodeAndCache(211, 40730, 285);
        }

        public static string GetString212()
        {
            // Bytes 41015 to 41296.
            return StringResources.StringCache[212] ?? DecodeAndCache(212, 41015, 282);
        }

        public static string GetString213()
        {
            // Bytes 41297 to 41578. It has the same length as entry 212, but it is a separate
            // slice with its own cache slot.
            return StringResources.StringCache[213] ?? DecodeAndCache(213, 41297, 282);
        }

        public static string GetString214()
        {
            // Bytes 41579 to 41863. Entry 215 starts at 41864.
            return StringResources.StringCache[214] ?? DecodeAndCache(214, 41579, 285);
        }

        public static string GetString215()
        {
            // Bytes 41864 to 47572, 5709 bytes. Entry 216 starts at 47573.
            return StringResources.StringCache[215] ?? DecodeAndCache(215, 41864, 5709);
        }

        public static string GetString216()
        {
            return StringResources.StringCache[216] ?? DecodeAndCache(216, 47573, 2403);
        }

        public static string GetString217()
        {
            return StringResources.StringCache[217] ?? DecodeAndCache(217, 49976, 1731);
        }

        public static string GetString218()
        {
            return StringResources.StringCache[218] ?? DecodeAndCache(218, 51707, 2100);
        }

        public static string GetString219()
        {
            return StringResources.StringCache[219] ?? DecodeAndCache(219, 53807, 1319);
        }

        public static string GetString220()
        {
            return StringResources.StringCache[220] ?? DecodeAndCache(220, 55126, 805);
        }

        public static string GetString221()
        {
            return StringResources.StringCache[221] ?? DecodeAndCache(221, 55931, 1847);
        }

        public static string GetString222()
        {
            return StringResources.StringCache[222] ?? DecodeAndCache(222, 57778, 4708);
        }

        public static string GetString223()
        {
            return StringResources.StringCache[223] ?? DecodeAndCache(223, 62486, 2588);
        }

        public static string GetString224()
        {
            return StringResources.StringCache[224] ?? DecodeAndCache(224, 65074, 1621);
        }

        public static string GetString225()
        {
            return StringResources.StringCache[225] ?? DecodeAndCache(225, 66695, 842);
        }

        public static string GetString226()
        {
            return StringResources.StringCache[226] ?? DecodeAndCache(226, 67537, 1681);
        }

        public static string GetString227()
        {
            return StringResources.StringCache[227] ?? DecodeAndCache(227, 69218, 525);
        }

        public static string GetString228()
        {
            // Bytes 69743 to 76833, 7091 bytes. Entry 229 starts at 76834.
            return StringResources.StringCache[228] ?? DecodeAndCache(228, 69743, 7091);
        }

        public static string GetString229()
        {
            return StringResources.StringCache[229] ?? DecodeAndCache(229, 76834, 2130);
        }

        public static string GetString230()
        {
            return StringResources.StringCache[230] ?? DecodeAndCache(230, 78964, 1524);
        }

        public static string GetString231()
        {
            return StringResources.StringCache[231] ?? DecodeAndCache(231, 80488, 1469);
        }

        public static string GetString232()
        {
            return StringResources.StringCache[232] ?? DecodeAndCache(232, 81957, 555);
        }

        public static string GetString233()
        {
            return StringResources.StringCache[233] ?? DecodeAndCache(233, 82512, 859);
        }

        public static string GetString234()
        {
            return StringResources.StringCache[234] ?? DecodeAndCache(234, 83371, 1603);
        }

        public static string GetString235()
        {
            return StringResources.StringCache[235] ?? DecodeAndCache(235, 84974, 2169);
        }

        public static string GetString236()
        {
            return StringResources.StringCache[236] ?? DecodeAndCache(236, 87143, 2837);
        }

        public static string GetString237()
        {
            return StringResources.StringCache[237] ?? DecodeAndCache(237, 89980, 1793);
        }

        public static string GetString238()
        {
            return StringResources.StringCache[238] ?? DecodeAndCache(238, 91773, 658);
        }

        public static string GetString239()
        {
            return StringResources.StringCache[239] ?? DecodeAndCache(239, 92431, 1234);
        }

        public static string GetString240()
        {
            return StringResources.StringCache[240] ?? DecodeAndCache(240, 93665, 993);
        }

        public static string GetString241()
        {
            return StringResources.StringCache[241] ?? DecodeAndCache(241, 94658, 435);
        }

        public static string GetString242()
        {
            return StringResources.StringCache[242] ?? DecodeAndCache(242, 95093, 299);
        }

        public static string GetString243()
        {
            return StringResources.StringCache[243] ?? DecodeAndCache(243, 95392, 541);
        }

        public static string GetString244()
        {
            return StringResources.StringCache[244] ?? DecodeAndCache(244, 95933, 2433);
        }

        public static string GetString245()
        {
            return StringResources.StringCache[245] ?? DecodeAndCache(245, 98366, 890);
        }

        public static string GetString246()
        {
            return StringResources.StringCache[246] ?? DecodeAndCache(246, 99256, 606);
        }

        public static string GetString247()
        {
            return StringResources.StringCache[247] ?? DecodeAndCache(247, 99862, 1281);
        }

        public static string GetString248()
        {
            return StringResources.StringCache[248] ?? DecodeAndCache(248, 101143, 688);
        }

        public static string GetString249()
        {
            return StringResources.StringCache[249] ?? DecodeAndCache(249, 101831, 1819);
        }

        public static string GetString250()
        {
            return StringResources.StringCache[250] ?? DecodeAndCache(250, 103650, 3125);
        }

        public static string GetString251()
        {
            // Bytes 106775 to 116524, 9750 bytes. Entry 252 starts at 116525.
            return StringResources.StringCache[251] ?? DecodeAndCache(251, 106775, 9750);
        }

        public static string GetString252()
        {
            // Bytes 116525 to 124084. Entry 253 starts at 124085.
            return StringResources.StringCache[252] ?? DecodeAndCache(252, 116525, 7560);
        }

        public static string GetString253()
        {
            return StringResources.StringCache[253] ?? DecodeAndCache(253, 124085, 6373);
        }

        public static string GetString254()
        {
            return StringResources.StringCache[254] ?? DecodeAndCache(254, 130458, 5251);
        }

        public static string GetString255()
        {
            return StringResources.StringCache[255] ?? DecodeAndCache(255, 135709, 5112);
        }

        public static string GetString256()
        {
            return StringResources.StringCache[256] ?? DecodeAndCache(256, 140821, 4432);
        }

        public static string GetString257()
        {
            return StringResources.StringCache[257] ?? DecodeAndCache(257, 145253, 808);
        }

        public static string GetString258()
        {
            return StringResources.StringCache[258] ?? DecodeAndCache(258, 146061, 4135);
        }

        public static string GetString259()
        {
            return StringResources.StringCache[259] ?? DecodeAndCache(259, 150196, 1567);
        }

        public static string GetString260()
        {
            return StringResources.StringCache[260] ?? DecodeAndCache(260, 151763, 813);
        }

        public static string GetString261()
        {
            return StringResources.StringCache[261] ?? DecodeAndCache(261, 152576, 2793);
        }

        public static string GetString262()
        {
            return StringResources.StringCache[262] ?? DecodeAndCache(262, 155369, 1437);
        }

        public static string GetString263()
        {
            return StringResources.StringCache[263] ?? DecodeAndCache(263, 156806, 747);
        }

        public static string GetString264()
        {
            return StringResources.StringCache[264] ?? DecodeAndCache(264, 157553, 974);
        }

        public static string GetString265()
        {
            // The largest range in the table, 19233 bytes, from 158527 to 177759. Entry 266 starts
            // at 177760.
            return StringResources.StringCache[265] ?? DecodeAndCache(265, 158527, 19233);
        }

        public static string GetString266()
        {
            return StringResources.StringCache[266] ?? DecodeAndCache(266, 177760, 3870);
        }

        public static string GetString267()
        {
            return StringResources.StringCache[267] ?? DecodeAndCache(267, 181630, 1503);
        }

        public static string GetString268()
        {
            return StringResources.StringCache[268] ?? DecodeAndCache(268, 183133, 2761);
        }

        public static string GetString269()
        {
            return StringResources.StringCache[269] ?? DecodeAndCache(269, 185894, 2759);
        }

        public static string GetString270()
        {
            // Bytes 188653 to 191147. This is the last long range; the entries after it are short
            // again.
            return StringResources.StringCache[270] ?? DecodeAndCache(270, 188653, 2495);
        }

        public static string GetString271()
        {
            // Bytes 191148 to 191153, six bytes. Entry 272 starts at 191154.
            return StringResources.StringCache[271] ?? DecodeAndCache(271, 191148, 6);
        }

        public static string GetString272()
        {
            return StringResources.StringCache[272] ?? DecodeAndCache(272, 191154, 15);
        }

        public static string GetString273()
        {
            return StringResources.StringCache[273] ?? DecodeAndCache(273, 191169, 11);
        }

        public static string GetString274()
        {
            return StringResources.StringCache[274] ?? DecodeAndCache(274, 191180, 8);
        }

        public static string GetString275()
        {
            return StringResources.StringCache[275] ?? DecodeAndCache(275, 191188, 11);
        }

        public static string GetString276()
        {
            return StringResources.StringCache[276] ?? DecodeAndCache(276, 191199, 8);
        }

        public static string GetString277()
        {
            return StringResources.StringCache[277] ?? DecodeAndCache(277, 191207, 12);
        }

        public static string GetString278()
        {
            return StringResources.StringCache[278] ?? DecodeAndCache(278, 191219, 18);
        }

        public static string GetString279()
        {
            return StringResources.StringCache[279] ?? DecodeAndCache(279, 191237, 8);
        }

        public static string GetString280()
        {
            return StringResources.StringCache[280] ?? DecodeAndCache(280, 191245, 8);
        }

        public static string GetString281()
        {
            return StringResources.StringCache[281] ?? DecodeAndCache(281, 191253, 23);
        }

        public static string GetString282()
        {
            return StringResources.StringCache[282] ?? DecodeAndCache(282, 191276, 16);
        }

        public static string GetString283()
        {
            return StringResources.StringCache[283] ?? DecodeAndCache(283, 191292, 17);
        }

        public static string GetString284()
        {
            return StringResources.StringCache[284] ?? DecodeAndCache(284, 191309, 9);
        }

        public static string GetString285()
        {
            // Bytes 191318 to 191382, 65 bytes. Entry 286 starts at 191383.
            return StringResources.StringCache[285] ?? DecodeAndCache(285, 191318, 65);
        }

        public static string GetString286()
        {
            // Bytes 191383 to 191448, 66 bytes. Entry 287 starts at 191449.
            return StringResources.StringCache[286] ?? DecodeAndCache(286, 191383, 66);
        }

        public static string GetString287()
        {
            return StringResources.StringCache[287] ?? DecodeAndCache(287, 191449, 21);
        }

        public static string GetString288()
        {
            return StringResources.StringCache[288] ?? DecodeAndCache(288, 191470, 7);
        }

        public static string GetString289()
        {
            // A single byte at 191477. Entry 290 starts at 191478.
            return StringResources.StringCache[289] ?? DecodeAndCache(289, 191477, 1);
        }

        public static string GetString290()
        {
            return StringResources.StringCache[290] ?? DecodeAndCache(290, 191478, 11);
        }

        public static string GetString291()
        {
            return StringResources.StringCache[291] ?? DecodeAndCache(291, 191489, 7);
        }

        public static string GetString292()
        {
            return StringResources.StringCache[292] ?? DecodeAndCache(292, 191496, 3);
        }

        public static string GetString293()
        {
            return StringResources.StringCache[293] ?? DecodeAndCache(293, 191499, 2);
        }

        public static string GetString294()
        {
            return StringResources.StringCache[294] ?? DecodeAndCache(294, 191501, 16);
        }

        public static string GetString295()
        {
            return StringResources.StringCache[295] ?? DecodeAndCache(295, 191517, 13);
        }

        public static string GetString296()
        {
            return StringResources.StringCache[296] ?? DecodeAndCache(296, 191530, 5);
        }

        public static string GetString297()
        {
            return StringResources.StringCache[297] ?? DecodeAndCache(297, 191535, 7);
        }

        public static string GetString298()
        {
            return StringResources.StringCache[298] ?? DecodeAndCache(298, 191542, 14);
        }

        public static string GetString299()
        {
            return StringResources.StringCache[299] ?? DecodeAndCache(299, 191556, 16);
        }

        public static string GetString300()
        {
            return StringResources.StringCache[300] ?? DecodeAndCache(300, 191572, 6);
        }

        public static string GetString301()
        {
            return StringResources.StringCache[301] ?? DecodeAndCache(301, 191578, 12);
        }

        public static string GetString302()
        {
            return StringResources.StringCache[302] ?? DecodeAndCache(302, 191590, 10);
        }

        public static string GetString303()
        {
            return StringResources.StringCache[303] ?? DecodeAndCache(303, 191600, 9);
        }

        public static string GetString304()
        {
            // Bytes 191609 to 191620. Both entry 305 and entry 306 start at 191621.
            return StringResources.StringCache[304] ?? DecodeAndCache(304, 191609, 12);
        }

        public static string GetString305()
        {
            // A zero-length range decodes to an empty string. That result is non-null, so it is
            // cached and decoded only once, and GetString306 starts at the same offset because
            // 191621 + 0 = 191621.
            return StringResources.StringCache[305] ?? DecodeAndCache(305, 191621, 0);
        }

        public static string GetString306()
        {
            // Bytes 191621 to 191634, the first bytes after entry 304's range, since entry 305
            // took none.
            return StringResources.StringCache[306] ?? DecodeAndCache(306, 191621, 14);
        }

        public static string GetString307()
        {
            return StringResources.StringCache[307] ?? DecodeAndCache(307, 191635, 26);
        }

        public static string GetString308()
        {
            return StringResources.StringCache[308] ?? DecodeAndCache(308, 191661, 12);
        }

        public static string GetString309()
        {
            return StringResources.StringCache[309] ?? DecodeAndCache(309, 191673, 12);
        }

        public static string GetString310()
        {
            return StringResources.StringCache[310] ?? DecodeAndCache(310, 191685, 2);
        }

        public static string GetString311()
        {
            return StringResources.StringCache[311] ?? DecodeAndCache(311, 191687, 11);
        }

        public static string GetString312()
        {
            return StringResources.StringCache[312] ?? DecodeAndCache(312, 191698, 14);
        }

        public static string GetString313()
        {
            return StringResources.StringCache[313] ?? DecodeAndCache(313, 191712, 5);
        }

        public static string GetString314()
        {
            return StringResources.StringCache[314] ?? DecodeAndCache(314, 191717, 11);
        }

        public static string GetString315()
        {
            return StringResources.StringCache[315] ?? DecodeAndCache(315, 191728, 5);
        }

        public static string GetString316()
        {
            return StringResources.StringCache[316] ?? DecodeAndCache(316, 191733, 14);
        }

        public static string GetString317()
        {
            return StringResources.StringCache[317] ?? DecodeAndCache(317, 191747, 3);
        }

        public static string GetString318()
        {
            return StringResources.StringCache[318] ?? DecodeAndCache(318, 191750, 9);
        }

        public static string GetString319()
        {
            return StringResources.StringCache[319] ?? DecodeAndCache(319, 191759, 7);
        }

        public static string GetString320()
        {
            return StringResources.StringCache[320] ?? DecodeAndCache(320, 191766, 11);
        }

        public static string GetString321()
        {
            return StringResources.StringCache[321] ?? DecodeAndCache(321, 191777, 13);
        }

        public static string GetString322()
        {
            return StringResources.StringCache[322] ?? DecodeAndCache(322, 191790, 12);
        }

        public static string GetString323()
        {
            return StringResources.StringCache[323] ?? DecodeAndCache(323, 191802, 14);
        }

        public static string GetString324()
        {
            return StringResources.StringCache[324] ?? DecodeAndCache(324, 191816, 14);
        }

        public static string GetString325()
        {
            return StringResources.StringCache[325] ?? DecodeAndCache(325, 191830, 9);
        }

        public static string GetString326()
        {
            return StringResources.StringCache[326] ?? DecodeAndCache(326, 191839, 12);
        }

        public static string GetString327()
        {
            return StringResources.StringCache[327] ?? DecodeAndCache(327, 191851, 15);
        }

        public static string GetString328()
        {
            return StringResources.StringCache[328] ?? DecodeAndCache(328, 191866, 4);
        }

        public static string GetString329()
        {
            // A single byte at 191870. Entry 330 starts at 191871.
            return StringResources.StringCache[329] ?? DecodeAndCache(329, 191870, 1);
        }

        public static string GetString330()
        {
            return StringResources.StringCache[330] ?? DecodeAndCache(330, 191871, 6);
        }

        public static string GetString331()
        {
            return StringResources.StringCache[331] ?? DecodeAndCache(331, 191877, 5);
        }

        public static string GetString332()
        {
            return StringResources.StringCache[332] ?? DecodeAndCache(332, 191882, 6);
        }

        public static string GetString333()
        {
            return StringResources.StringCache[333] ?? DecodeAndCache(333, 191888, 9);
        }

        public static string GetString334()
        {
            return StringResources.StringCache[334] ?? DecodeAndCache(334, 191897, 12);
        }

        public static string GetString335()
        {
            return StringResources.StringCache[335] ?? DecodeAndCache(335, 191909, 5);
        }

        public static string GetString336()
        {
            return StringResources.StringCache[336] ?? DecodeAndCache(336, 191914, 5);
        }

        public static string GetString337()
        {
            return StringResources.StringCache[337] ?? DecodeAndCache(337, 191919, 12);
        }

        public static string GetString338()
        {
            return StringResources.StringCache[338] ?? DecodeAndCache(338, 191931, 8);
        }

        public static string GetString339()
        {
            return StringResources.StringCache[339] ?? DecodeAndCache(339, 191939, 10);
        }

        public static string GetString340()
        {
            return StringResources.StringCache[340] ?? DecodeAndCache(340, 191949, 11);
        }

        public static string GetString341()
        {
            return StringResources.StringCache[341] ?? DecodeAndCache(341, 191960, 10);
        }

        public static string GetString342()
        {
            return StringResources.StringCache[342] ?? DecodeAndCache(342, 191970, 11);
        }

        public static string GetString343()
        {
            return StringResources.StringCache[343] ?? DecodeAndCache(343, 191981, 7);
        }

        public static string GetString344()
        {
            return StringResources.StringCache[344] ?? DecodeAndCache(344, 191988, 12);
        }

        public static string GetString345()
        {
            return StringResources.StringCache[345] ?? DecodeAndCache(345, 192000, 11);
        }

        public static string GetString346()
        {
            return StringResources.StringCache[346] ?? DecodeAndCache(346, 192011, 4);
        }

        public static string GetString347()
        {
            return StringResources.StringCache[347] ?? DecodeAndCache(347, 192015, 12);
        }

        public static string GetString348()
        {
            return StringResources.StringCache[348] ?? DecodeAndCache(348, 192027, 3);
        }

        public static string GetString349()
        {
            return StringResources.StringCache[349] ?? DecodeAndCache(349, 192030, 2);
        }

        public static string GetString350()
        {
            return StringResources.StringCache[350] ?? DecodeAndCache(350, 192032, 7);
        }

        public static string GetString351()
        {
            return StringResources.StringCache[351] ?? DecodeAndCache(351, 192039, 5);
        }

        public static string GetString352()
        {
            return StringResources.StringCache[352] ?? DecodeAndCache(352, 192044, 21);
        }

        public static string GetString353()
        {
            return StringResources.StringCache[353] ?? DecodeAndCache(353, 192065, 3);
        }

        public static string GetString354()
        {
            return StringResources.StringCache[354] ?? DecodeAndCache(354, 192068, 10);
        }

        public static string GetString355()
        {
            return StringResources.StringCache[355] ?? DecodeAndCache(355, 192078, 6);
        }

        public static string GetString356()
        {
            return StringResources.StringCache[356] ?? DecodeAndCache(356, 192084, 12);
        }

        public static string GetString357()
        {
            // Bytes 192096 to 192181, 86 bytes. Entry 358 starts at 192182.
            return StringResources.StringCache[357] ?? DecodeAndCache(357, 192096, 86);
        }

        public static string GetString358()
        {
            return StringResources.StringCache[358] ?? DecodeAndCache(358, 192182, 3);
        }

        public static string GetString359()
        {
            return StringResources.StringCache[359] ?? DecodeAndCache(359, 192185, 2);
        }

        public static string GetString360()
        {
            return StringResources.StringCache[360] ?? DecodeAndCache(360, 192187, 6);
        }

        public static string GetString361()
        {
            return StringResources.StringCache[361] ?? DecodeAndCache(361, 192193, 20);
        }

        public static string GetString362()
        {
            return StringResources.StringCache[362] ?? DecodeAndCache(362, 192213, 8);
        }

        public static string GetString363()
        {
            return StringResources.StringCache[363] ?? DecodeAndCache(363, 192221, 15);
        }

        public static string GetString364()
        {
            return StringResources.StringCache[364] ?? DecodeAndCache(364, 192236, 19);
        }

        public static string GetString365()
        {
            return StringResources.StringCache[365] ?? DecodeAndCache(365, 192255, 14);
        }

        public static string GetString366()
        {
            // Bytes 192269 to 192273. Entry 367 starts at 192274 = 192269 + 5.
            return StringResources.StringCache[366] ?? DecodeAndCache(366, 192269, 5);
        }

        /// <summary>
        /// The highest slot is 367, so StringCache needs 368 elements. A new entry would take slot
        /// 368 and start at offset 192302, and both arrays would need to grow to fit it.
        /// </summary>
        public static string GetString367()
        {
            // Bytes 192274 to 192301, the end of the packed data, which is why EncodedStrings must
            // hold at least 192302 bytes.
            return StringResources.StringCache[367] ?? DecodeAndCache(367, 192274, 28);
        }
    }
}
