/*
 * Serves a fixed set of 292 strings, stored back to back as UTF-8 bytes in one shared byte array
 * and decoded only when first requested. Each numbered getter checks its own slot in the shared
 * cache array. While the slot is still null, the getter passes its slot number, byte offset and
 * byte length to DecodeAndCache, which decodes that slice, stores the result in the slot and
 * returns it. Both static arrays must be set up before any getter runs: the byte array must hold
 * at least 24722 bytes and the cache must have at least 292 slots. Later calls return the stored
 * string without reading the byte array again.
 */
using System.Text;
using System.Runtime.InteropServices;

#nullable disable

namespace Localization
{
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    internal partial class StringTable
    {
        /// <summary>
        /// Holds the packed UTF-8 bytes of every string; nothing here assigns it, so it must be
        /// filled before the first getter call. Entries follow one another with no gaps or
        /// separators: each getter's offset equals the previous getter's offset plus that getter's
        /// length. The last entry (offset 24716, length 6) ends at byte 24722, which is the minimum
        /// array length. If the array is null when a slot is first decoded, Encoding.GetString
        /// throws ArgumentNullException; if it is too short for a slice, it throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        internal static byte[] EncodedData;

        /// <summary>
        /// Has one slot per getter, indexed by the number in the getter's name; a null slot means
        /// that string has not been decoded yet. The array must exist with at least 292 elements
        /// before any getter runs. Each getter indexes it first, so a missing array throws
        /// NullReferenceException and a short one throws IndexOutOfRangeException. A getter returns
        /// whatever non-null value its slot holds, so writing a string into a slot from outside
        /// changes what that getter returns. Replacing EncodedData later has no effect on slots
        /// that are already filled.
        /// </summary>
        internal static string[] CachedStrings;
        
        /// <summary>
        /// Decodes length bytes of EncodedData starting at offset as UTF-8, stores the string at
        /// CachedStrings[index] and returns it. Offset and length count bytes, not characters, so a
        /// slice holding multi-byte characters yields a string with fewer chars than its length;
        /// for example, the two bytes of one two-byte character decode to a single char. The index
        /// argument must equal the slot the caller tests with ??. If it does not, the tested slot
        /// stays null, the string is decoded again on every call, and another getter's cached value
        /// is overwritten.
        /// </summary>
        private static string DecodeAndCache
            (int index, int offset, int length)
        {
            // Encoding.UTF8 replaces malformed byte sequences with U+FFFD instead of throwing. A
            // slice whose offset or length splits a multi-byte character therefore still decodes,
            // but to a different string, so offsets and lengths must stay on character boundaries
            // whenever the packed bytes change.
            string value =
                Encoding.UTF8.GetString(
                    EncodedData,
                    offset,
                    length);
            // The slot is written before returning, so the next call to the same getter finds a
            // non-null value and skips decoding. Nothing locks the slot: threads that call the
            // same getter for the first time at once may each decode and write, and each stores a
            // string decoded from the same bytes.
            CachedStrings[index] = value;
            return value;
        }
        
        /// <summary>
        /// The ?? operator returns the cached slot when it is non-null and calls DecodeAndCache
        /// only otherwise. Entry 0 opens the packed data at offset 0 and covers bytes 0 to 7, so
        /// the next entry must start at 0 + 8 = 8.
        /// </summary>
        public static string GetString0()
            => CachedStrings[0] ?? DecodeAndCache(0, 0, 8);
        
        /// <summary>
        /// Offset 8 comes from GetString0's offset plus its length (0 + 8). This entry covers bytes
        /// 8 through 16, so the following one starts at 8 + 9 = 17.
        /// </summary>
        public static string GetString1()
            => CachedStrings[1] ?? DecodeAndCache(1, 8, 9);
        
        public static string GetString2()
            => CachedStrings[2] ?? DecodeAndCache(2, 17, 10);
        
        /// <summary>
        /// Offsets are running totals: 17 + 10 = 27 here, and 27 + 31 = 58 for GetString4. Changing
        /// any entry's length means shifting the offset of every later getter by the same amount
        /// and rewriting the bytes in EncodedData to match.
        /// </summary>
        public static string GetString3()
            => CachedStrings[3] ?? DecodeAndCache(3, 27, 31);
        
        /// <summary>
        /// A 96-byte slice covering bytes 58 through 153; the next entry begins at 58 + 96 = 154.
        /// </summary>
        public static string GetString4()
            => CachedStrings[4] ?? DecodeAndCache(4, 58, 96);
        
        public static string GetString5()
            => CachedStrings[5] ?? DecodeAndCache(5, 154, 47);
        
        /// <summary>
        /// A one-byte slice always decodes to exactly one char: the single-byte character it
        /// encodes, or U+FFFD if the byte alone is not a valid UTF-8 sequence. It sits at 201,
        /// directly after GetString5's 154 + 47.
        /// </summary>
        public static string GetString6()
            => CachedStrings[6] ?? DecodeAndCache(6, 201, 1);
        
        public static string GetString7()
            => CachedStrings[7] ?? DecodeAndCache(7, 202, 12);
        
        public static string GetString8()
            => CachedStrings[8] ?? DecodeAndCache(8, 214, 11);
        
        /// <summary>
        /// A two-byte slice at 225 and 226 decodes to either two one-byte characters or one
        /// two-byte character, depending on its bytes.
        /// </summary>
        public static string GetString9()
            => CachedStrings[9] ?? DecodeAndCache(9, 225, 2);
        
        public static string GetString10()
            => CachedStrings[10] ?? DecodeAndCache(10, 227, 16);
        
        public static string GetString11()
            => CachedStrings[11] ?? DecodeAndCache(11, 243, 1);
        
        /// <summary>
        /// 64 bytes from offset 244 end at byte 307, so GetString13 begins at 308.
        /// </summary>
        public static string GetString12()
            => CachedStrings[12] ?? DecodeAndCache(12, 244, 64);
        
        public static string GetString13()
            => CachedStrings[13] ?? DecodeAndCache(13, 308, 47);
        
        public static string GetString14()
            => CachedStrings[14] ?? DecodeAndCache(14, 355, 2);
        
        public static string GetString15()
            => CachedStrings[15] ?? DecodeAndCache(15, 357, 49);
        
        public static string GetString16()
            => CachedStrings[16] ?? DecodeAndCache(16, 406, 11);
        
        public static string GetString17()
            => CachedStrings[17] ?? DecodeAndCache(17, 417, 45);
        
        public static string GetString18()
            => CachedStrings[18] ?? DecodeAndCache(18, 462, 27);
        
        /// <summary>
        /// At 99 bytes this entry runs from 489 to 587, and GetString20 picks up at 489 + 99 = 588.
        /// </summary>
        public static string GetString19()
            => CachedStrings[19] ?? DecodeAndCache(19, 489, 99);
        
        public static string GetString20()
            => CachedStrings[20] ?? DecodeAndCache(20, 588, 79);
        
        public static string GetString21()
            => CachedStrings[21] ?? DecodeAndCache(21, 667, 51);
        
        public static string GetString22()
            => CachedStrings[22] ?? DecodeAndCache(22, 718, 2);
        
        public static string GetString23()
            => CachedStrings[23] ?? DecodeAndCache(23, 720, 45);
        
        public static string GetString24()
            => CachedStrings[24] ?? DecodeAndCache(24, 765, 3);
        
        public static string GetString25()
            => CachedStrings[25] ?? DecodeAndCache(25, 768, 9);
        
        public static string GetString26()
            => CachedStrings[26] ?? DecodeAndCache(26, 777, 2);
        
        /// <summary>
        /// Starts at 779 because GetString26 ended there (777 + 2); 779 + 76 = 855 is GetString28's
        /// offset.
        /// </summary>
        public static string GetString27()
            => CachedStrings[27] ?? DecodeAndCache(27, 779, 76);
        
        public static string GetString28()
            => CachedStrings[28] ?? DecodeAndCache(28, 855, 48);
        
        public static string GetString29()
            => CachedStrings[29] ?? DecodeAndCache(29, 903, 59);
        
        public static string GetString30()
            => CachedStrings[30] ?? DecodeAndCache(30, 962, 44);
        
        public static string GetString31()
            => CachedStrings[31] ?? DecodeAndCache(31, 1006, 22);
        
        public static string GetString32()
            => CachedStrings[32] ?? DecodeAndCache(32, 1028, 24);
        
        public static string GetString33()
            => CachedStrings[33] ?? DecodeAndCache(33, 1052, 47);
        
        public static string GetString34()
            => CachedStrings[34] ?? DecodeAndCache(34, 1099, 4);
        
        public static string GetString35()
            => CachedStrings[35] ?? DecodeAndCache(35, 1103, 2);
        
        public static string GetString36()
            => CachedStrings[36] ?? DecodeAndCache(36, 1105, 77);
        
        /// <summary>
        /// One of the longer early entries at 121 bytes: it spans 1182 to 1302, so GetString38
        /// starts at 1303.
        /// </summary>
        public static string GetString37()
            => CachedStrings[37] ?? DecodeAndCache(37, 1182, 121);
        
        public static string GetString38()
            => CachedStrings[38] ?? DecodeAndCache(38, 1303, 30);
        
        public static string GetString39()
            => CachedStrings[39] ?? DecodeAndCache(39, 1333, 8);
        
        public static string GetString40()
            => CachedStrings[40] ?? DecodeAndCache(40, 1341, 14);
        
        public static string GetString41()
            => CachedStrings[41] ?? DecodeAndCache(41, 1355, 1);
        
        public static string GetString42()
            => CachedStrings[42] ?? DecodeAndCache(42, 1356, 58);
        
        public static string GetString43()
            => CachedStrings[43] ?? DecodeAndCache(43, 1414, 20);
        
        public static string GetString44()
            => CachedStrings[44] ?? DecodeAndCache(44, 1434, 11);
        
        public static string GetString45()
            => CachedStrings[45] ?? DecodeAndCache(45, 1445, 4);
        
        public static string GetString46()
            => CachedStrings[46] ?? DecodeAndCache(46, 1449, 10);
        
        public static string GetString47()
            => CachedStrings[47] ?? DecodeAndCache(47, 1459, 8);
        
        /// <summary>
        /// A zero-length entry: count 0 reads no bytes, so the decoded string is empty but not
        /// null. The ?? check therefore caches it after the first call like any other entry. It
        /// shares offset 1467 with GetString49 without overlapping it because it consumes no bytes.
        /// The range check still needs 1467 to lie within EncodedData.
        /// </summary>
        public static string GetString48()
            => CachedStrings[48] ?? DecodeAndCache(48, 1467, 0);
        
        /// <summary>
        /// Starts at the same offset as GetString48 because that entry has length 0; 1467 + 60 =
        /// 1527 gives GetString50's offset.
        /// </summary>
        public static string GetString49()
            => CachedStrings[49] ?? DecodeAndCache(49, 1467, 60);
        
        public static string GetString50()
            => CachedStrings[50] ?? DecodeAndCache(50, 1527, 9);
        
        public static string GetString51()
            => CachedStrings[51] ?? DecodeAndCache(51, 1536, 55);
        
        public static string GetString52()
            => CachedStrings[52] ?? DecodeAndCache(52, 1591, 35);
        
        public static string GetString53()
            => CachedStrings[53] ?? DecodeAndCache(53, 1626, 28);
        
        public static string GetString54()
            => CachedStrings[54] ?? DecodeAndCache(54, 1654, 34);
        
        public static string GetString55()
            => CachedStrings[55] ?? DecodeAndCache(55, 1688, 26);
        
        public static string GetString56()
            => CachedStrings[56] ?? DecodeAndCache(56, 1714, 15);
        
        public static string GetString57()
            => CachedStrings[57] ?? DecodeAndCache(57, 1729, 54);
        
        public static string GetString58()
            => CachedStrings[58] ?? DecodeAndCache(58, 1783, 1);
        
        public static string GetString59()
            => CachedStrings[59] ?? DecodeAndCache(59, 1784, 48);
        
        public static string GetString60()
            => CachedStrings[60] ?? DecodeAndCache(60, 1832, 47);
        
        /// <summary>
        /// Two two-byte entries in a row: 1879 + 2 = 1881 here, and 1881 + 2 = 1883 for
        /// GetString63. Many of the following entries up to GetString135 are also two bytes long.
        /// </summary>
        public static string GetString61()
            => CachedStrings[61] ?? DecodeAndCache(61, 1879, 2);
        
        public static string GetString62()
            => CachedStrings[62] ?? DecodeAndCache(62, 1881, 2);
        
        public static string GetString63()
            => CachedStrings[63] ?? DecodeAndCache(63, 1883, 14);
        
        public static string GetString64()
            => CachedStrings[64] ?? DecodeAndCache(64, 1897, 2);
        
        public static string GetString65()
            => CachedStrings[65] ?? DecodeAndCache(65, 1899, 18);
        
        public static string GetString66()
            => CachedStrings[66] ?? DecodeAndCache(66, 1917, 2);
        
        public static string GetString67()
            => CachedStrings[67] ?? DecodeAndCache(67, 1919, 9);
        
        public static string GetString68()
            => CachedStrings[68] ?? DecodeAndCache(68, 1928, 2);
        
        public static string GetString69()
            => CachedStrings[69] ?? DecodeAndCache(69, 1930, 5);
        
        public static string GetString70()
            => CachedStrings[70] ?? DecodeAndCache(70, 1935, 2);
        
        public static string GetString71()
            => CachedStrings[71] ?? DecodeAndCache(71, 1937, 7);
        
        public static string GetString72()
            => CachedStrings[72] ?? DecodeAndCache(72, 1944, 2);
        
        /// <summary>
        /// The 16-byte slice at 1946 ends at 1961, so GetString74 starts at 1962.
        /// </summary>
        public static string GetString73()
            => CachedStrings[73] ?? DecodeAndCache(73, 1946, 16);
        
        public static string GetString74()
            => CachedStrings[74] ?? DecodeAndCache(74, 1962, 7);
        
        public static string GetString75()
            => CachedStrings[75] ?? DecodeAndCache(75, 1969, 2);
        
        public static string GetString76()
            => CachedStrings[76] ?? DecodeAndCache(76, 1971, 8);
        
        public static string GetString77()
            => CachedStrings[77] ?? DecodeAndCache(77, 1979, 5);
        
        public static string GetString78()
            => CachedStrings[78] ?? DecodeAndCache(78, 1984, 16);
        
        public static string GetString79()
            => CachedStrings[79] ?? DecodeAndCache(79, 2000, 5);
        
        public static string GetString80()
            => CachedStrings[80] ?? DecodeAndCache(80, 2005, 18);
        
        public static string GetString81()
            => CachedStrings[81] ?? DecodeAndCache(81, 2023, 5);
        
        public static string GetString82()
            => CachedStrings[82] ?? DecodeAndCache(82, 2028, 17);
        
        /// <summary>
        /// A two-byte entry at 2045; it is followed by GetString84 at 2045 + 2 = 2047.
        /// </summary>
        public static string GetString83()
            => CachedStrings[83] ?? DecodeAndCache(83, 2045, 2);
        
        public static string GetString84()
            => CachedStrings[84] ?? DecodeAndCache(84, 2047, 9);
        
        public static string GetString85()
            => CachedStrings[85] ?? DecodeAndCache(85, 2056, 2);
        
        public static string GetString86()
            => CachedStrings[86] ?? DecodeAndCache(86, 2058, 5);
        
        public static string GetString87()
            => CachedStrings[87] ?? DecodeAndCache(87, 2063, 2);
        
        public static string GetString88()
            => CachedStrings[88] ?? DecodeAndCache(88, 2065, 9);
        
        public static string GetString89()
            => CachedStrings[89] ?? DecodeAndCache(89, 2074, 2);
        
        public static string GetString90()
            => CachedStrings[90] ?? DecodeAndCache(90, 2076, 10);
        
        public static string GetString91()
            => CachedStrings[91] ?? DecodeAndCache(91, 2086, 2);
        
        public static string GetString92()
            => CachedStrings[92] ?? DecodeAndCache(92, 2088, 8);
        
        public static string GetString93()
            => CachedStrings[93] ?? DecodeAndCache(93, 2096, 2);
        
        public static string GetString94()
            => CachedStrings[94] ?? DecodeAndCache(94, 2098, 6);
        
        public static string GetString95()
            => CachedStrings[95] ?? DecodeAndCache(95, 2104, 2);
        
        public static string GetString96()
            => CachedStrings[96] ?? DecodeAndCache(96, 2106, 11);
        
        public static string GetString97()
            => CachedStrings[97] ?? DecodeAndCache(97, 2117, 2);
        
        public static string GetString98()
            => CachedStrings[98] ?? DecodeAndCache(98, 2119, 8);
        
        public static string GetString99()
            => CachedStrings[99] ?? DecodeAndCache(99, 2127, 2);
        
        /// <summary>
        /// Nine bytes at 2129 reach 2137, and the two-byte GetString101 then starts at 2138.
        /// </summary>
        public static string GetString100()
            => CachedStrings[100] ?? DecodeAndCache(100, 2129, 9);
        
        public static string GetString101()
            => CachedStrings[101] ?? DecodeAndCache(101, 2138, 2);
        
        public static string GetString102()
            => CachedStrings[102] ?? DecodeAndCache(102, 2140, 9);
        
        public static string GetString103()
            => CachedStrings[103] ?? DecodeAndCache(103, 2149, 2);
        
        public static string GetString104()
            => CachedStrings[104] ?? DecodeAndCache(104, 2151, 15);
        
        public static string GetString105()
            => CachedStrings[105] ?? DecodeAndCache(105, 2166, 2);
        
        public static string GetString106()
            => CachedStrings[106] ?? DecodeAndCache(106, 2168, 16);
        
        public static string GetString107()
            => CachedStrings[107] ?? DecodeAndCache(107, 2184, 2);
        
        public static string GetString108()
            => CachedStrings[108] ?? DecodeAndCache(108, 2186, 10);
        
        public static string GetString109()
            => CachedStrings[109] ?? DecodeAndCache(109, 2196, 2);
        
        /// <summary>
        /// From here three five-byte entries run in a row: 2198, 2203 and 2208, each offset five
        /// past the one before, before GetString113 at 2213.
        /// </summary>
        public static string GetString110()
            => CachedStrings[110] ?? DecodeAndCache(110, 2198, 5);
        
        public static string GetString111()
            => CachedStrings[111] ?? DecodeAndCache(111, 2203, 5);
        
        public static string GetString112()
            => CachedStrings[112] ?? DecodeAndCache(112, 2208, 5);
        
        public static string GetString113()
            => CachedStrings[113] ?? DecodeAndCache(113, 2213, 2);
        
        public static string GetString114()
            => CachedStrings[114] ?? DecodeAndCache(114, 2215, 6);
        
        public static string GetString115()
            => CachedStrings[115] ?? DecodeAndCache(115, 2221, 5);
        
        public static string GetString116()
            => CachedStrings[116] ?? DecodeAndCache(116, 2226, 19);
        
        public static string GetString117()
            => CachedStrings[117] ?? DecodeAndCache(117, 2245, 5);
        
        /// <summary>
        /// A 21-byte slice, 2250 through 2270; GetString119 begins at 2271.
        /// </summary>
        public static string GetString118()
            => CachedStrings[118] ?? DecodeAndCache(118, 2250, 21);
        
        public static string GetString119()
            => CachedStrings[119] ?? DecodeAndCache(119, 2271, 2);
        
        public static string GetString120()
            => CachedStrings[120] ?? DecodeAndCache(120, 2273, 8);
        
        public static string GetString121()
            => CachedStrings[121] ?? DecodeAndCache(121, 2281, 2);
        
        public static string GetString122()
            => CachedStrings[122] ?? DecodeAndCache(122, 2283, 14);
        
        public static string GetString123()
            => CachedStrings[123] ?? DecodeAndCache(123, 2297, 2);
        
        public static string GetString124()
            => CachedStrings[124] ?? DecodeAndCache(124, 2299, 11);
        
        public static string GetString125()
            => CachedStrings[125] ?? DecodeAndCache(125, 2310, 2);
        
        public static string GetString126()
            => CachedStrings[126] ?? DecodeAndCache(126, 2312, 13);
        
        public static string GetString127()
            => CachedStrings[127] ?? DecodeAndCache(127, 2325, 2);
        
        public static string GetString128()
            => CachedStrings[128] ?? DecodeAndCache(128, 2327, 6);
        
        public static string GetString129()
            => CachedStrings[129] ?? DecodeAndCache(129, 2333, 2);
        
        public static string GetString130()
            => CachedStrings[130] ?? DecodeAndCache(130, 2335, 7);
        
        public static string GetString131()
            => CachedStrings[131] ?? DecodeAndCache(131, 2342, 2);
        
        /// <summary>
        /// Another 21-byte entry at 2344, ending at 2364, so the two-byte GetString133 sits at
        /// 2365.
        /// </summary>
        public static string GetString132()
            => CachedStrings[132] ?? DecodeAndCache(132, 2344, 21);
        
        public static string GetString133()
            => CachedStrings[133] ?? DecodeAndCache(133, 2365, 2);
        
        public static string GetString134()
            => CachedStrings[134] ?? DecodeAndCache(134, 2367, 8);
        
        public static string GetString135()
            => CachedStrings[135] ?? DecodeAndCache(135, 2375, 2);
        
        public static string GetString136()
            => CachedStrings[136] ?? DecodeAndCache(136, 2377, 20);
        
        public static string GetString137()
            => CachedStrings[137] ?? DecodeAndCache(137, 2397, 5);
        
        public static string GetString138()
            => CachedStrings[138] ?? DecodeAndCache(138, 2402, 12);
        
        public static string GetString139()
            => CachedStrings[139] ?? DecodeAndCache(139, 2414, 5);
        
        public static string GetString140()
            => CachedStrings[140] ?? DecodeAndCache(140, 2419, 10);
        
        public static string GetString141()
            => CachedStrings[141] ?? DecodeAndCache(141, 2429, 5);
        
        public static string GetString142()
            => CachedStrings[142] ?? DecodeAndCache(142, 2434, 6);
        
        public static string GetString143()
            => CachedStrings[143] ?? DecodeAndCache(143, 2440, 5);
        
        public static string GetString144()
            => CachedStrings[144] ?? DecodeAndCache(144, 2445, 12);
        
        /// <summary>
        /// An 18-byte entry at 2457; 2457 + 18 = 2475 is GetString146's offset.
        /// </summary>
        public static string GetString145()
            => CachedStrings[145] ?? DecodeAndCache(145, 2457, 18);
        
        public static string GetString146()
            => CachedStrings[146] ?? DecodeAndCache(146, 2475, 5);
        
        public static string GetString147()
            => CachedStrings[147] ?? DecodeAndCache(147, 2480, 6);
        
        public static string GetString148()
            => CachedStrings[148] ?? DecodeAndCache(148, 2486, 2);
        
        public static string GetString149()
            => CachedStrings[149] ?? DecodeAndCache(149, 2488, 14);
        
        public static string GetString150()
            => CachedStrings[150] ?? DecodeAndCache(150, 2502, 17);
        
        public static string GetString151()
            => CachedStrings[151] ?? DecodeAndCache(151, 2519, 11);
        
        /// <summary>
        /// The first of many entries that run to a few hundred bytes: 208 bytes covering 2530
        /// through 2737. Because each getter passes its length in bytes, the resulting string may
        /// have fewer than 208 chars if the slice holds multi-byte characters.
        /// </summary>
        public static string GetString152()
            => CachedStrings[152] ?? DecodeAndCache(152, 2530, 208);
        
        public static string GetString153()
            => CachedStrings[153] ?? DecodeAndCache(153, 2738, 15);
        
        public static string GetString154()
            => CachedStrings[154] ?? DecodeAndCache(154, 2753, 5);
        
        public static string GetString155()
            => CachedStrings[155] ?? DecodeAndCache(155, 2758, 12);
        
        public static string GetString156()
            => CachedStrings[156] ?? DecodeAndCache(156, 2770, 221);
        
        public static string GetString157()
            => CachedStrings[157] ?? DecodeAndCache(157, 2991, 8);
        
        public static string GetString158()
            => CachedStrings[158] ?? DecodeAndCache(158, 2999, 332);
        
        public static string GetString159()
            => CachedStrings[159] ?? DecodeAndCache(159, 3331, 14);
        
        public static string GetString160()
            => CachedStrings[160] ?? DecodeAndCache(160, 3345, 369);
        
        public static string GetString161()
            => CachedStrings[161] ?? DecodeAndCache(161, 3714, 62);
        
        /// <summary>
        /// A 531-byte slice from 3776 to 4306, so the 10-byte GetString163 starts at 4307.
        /// </summary>
        public static string GetString162()
            => CachedStrings[162] ?? DecodeAndCache(162, 3776, 531);
        
        public static string GetString163()
            => CachedStrings[163] ?? DecodeAndCache(163, 4307, 10);
        
        public static string GetString164()
            => CachedStrings[164] ?? DecodeAndCache(164, 4317, 398);
        
        public static string GetString165()
            => CachedStrings[165] ?? DecodeAndCache(165, 4715, 28);
        
        public static string GetString166()
            => CachedStrings[166] ?? DecodeAndCache(166, 4743, 277);
        
        public static string GetString167()
            => CachedStrings[167] ?? DecodeAndCache(167, 5020, 241);
        
        public static string GetString168()
            => CachedStrings[168] ?? DecodeAndCache(168, 5261, 39);
        
        public static string GetString169()
            => CachedStrings[169] ?? DecodeAndCache(169, 5300, 245);
        
        public static string GetString170()
            => CachedStrings[170] ?? DecodeAndCache(170, 5545, 226);
        
        public static string GetString171()
            => CachedStrings[171] ?? DecodeAndCache(171, 5771, 14);
        
        public static string GetString172()
            => CachedStrings[172] ?? DecodeAndCache(172, 5785, 265);
        
        public static string GetString173()
            => CachedStrings[173] ?? DecodeAndCache(173, 6050, 235);
        
        public static string GetString174()
            => CachedStrings[174] ?? DecodeAndCache(174, 6285, 14);
        
        /// <summary>
        /// Covers 439 bytes, 6299 through 6737; 6299 + 439 = 6738 is where GetString176 begins.
        /// </summary>
        public static string GetString175()
            => CachedStrings[175] ?? DecodeAndCache(175, 6299, 439);
        
        public static string GetString176()
            => CachedStrings[176] ?? DecodeAndCache(176, 6738, 12);
        
        /// <summary>
        /// At 468 bytes this entry spans 6750 to 7217, and GetString178 follows at 7218.
        /// </summary>
        public static string GetString177()
            => CachedStrings[177] ?? DecodeAndCache(177, 6750, 468);
        
        public static string GetString178()
            => CachedStrings[178] ?? DecodeAndCache(178, 7218, 77);
        
        public static string GetString179()
            => CachedStrings[179] ?? DecodeAndCache(179, 7295, 275);
        
        public static string GetString180()
            => CachedStrings[180] ?? DecodeAndCache(180, 7570, 268);
        
        public static string GetString181()
            => CachedStrings[181] ?? DecodeAndCache(181, 7838, 28);
        
        public static string GetString182()
            => CachedStrings[182] ?? DecodeAndCache(182, 7866, 230);
        
        public static string GetString183()
            => CachedStrings[183] ?? DecodeAndCache(183, 8096, 191);
        
        public static string GetString184()
            => CachedStrings[184] ?? DecodeAndCache(184, 8287, 23);
        
        public static string GetString185()
            => CachedStrings[185] ?? DecodeAndCache(185, 8310, 254);
        
        public static string GetString186()
            => CachedStrings[186] ?? DecodeAndCache(186, 8564, 207);
        
        public static string GetString187()
            => CachedStrings[187] ?? DecodeAndCache(187, 8771, 29);
        
        public static string GetString188()
            => CachedStrings[188] ?? DecodeAndCache(188, 8800, 274);
        
        public static string GetString189()
            => CachedStrings[189] ?? DecodeAndCache(189, 9074, 6);
        
        public static string GetString190()
            => CachedStrings[190] ?? DecodeAndCache(190, 9080, 261);
        
        public static string GetString191()
            => CachedStrings[191] ?? DecodeAndCache(191, 9341, 29);
        
        /// <summary>
        /// 297 bytes starting at 9370 end at 9666, so the 12-byte GetString193 starts at 9667.
        /// </summary>
        public static string GetString192()
            => CachedStrings[192] ?? DecodeAndCache(192, 9370, 297);
        
        public static string GetString193()
            => CachedStrings[193] ?? DecodeAndCache(193, 9667, 12);
        
        public static string GetString194()
            => CachedStrings[194] ?? DecodeAndCache(194, 9679, 315);
        
        public static string GetString195()
            => CachedStrings[195] ?? DecodeAndCache(195, 9994, 23);
        
        public static string GetString196()
            => CachedStrings[196] ?? DecodeAndCache(196, 10017, 227);
        
        public static string GetString197()
            => CachedStrings[197] ?? DecodeAndCache(197, 10244, 10);
        
        public static string GetString198()
            => CachedStrings[198] ?? DecodeAndCache(198, 10254, 255);
        
        public static string GetString199()
            => CachedStrings[199] ?? DecodeAndCache(199, 10509, 31);
        
        public static string GetString200()
            => CachedStrings[200] ?? DecodeAndCache(200, 10540, 247);
        
        public static string GetString201()
            => CachedStrings[201] ?? DecodeAndCache(201, 10787, 6);
        
        /// <summary>
        /// A 292-byte entry at 10793; 10793 + 292 = 11085 is GetString203's offset.
        /// </summary>
        public static string GetString202()
            => CachedStrings[202] ?? DecodeAndCache(202, 10793, 292);
        
        public static string GetString203()
            => CachedStrings[203] ?? DecodeAndCache(203, 11085, 16);
        
        public static string GetString204()
            => CachedStrings[204] ?? DecodeAndCache(204, 11101, 261);
        
        public static string GetString205()
            => CachedStrings[205] ?? DecodeAndCache(205, 11362, 237);
        
        public static string GetString206()
            => CachedStrings[206] ?? DecodeAndCache(206, 11599, 21);
        
        public static string GetString207()
            => CachedStrings[207] ?? DecodeAndCache(207, 11620, 275);
        
        public static string GetString208()
            => CachedStrings[208] ?? DecodeAndCache(208, 11895, 263);
        
        public static string GetString209()
            => CachedStrings[209] ?? DecodeAndCache(209, 12158, 21);
        
        public static string GetString210()
            => CachedStrings[210] ?? DecodeAndCache(210, 12179, 294);
        
        public static string GetString211()
            => CachedStrings[211] ?? DecodeAndCache(211, 12473, 9);
        
        public static string GetString212()
            => CachedStrings[212] ?? DecodeAndCache(212, 12482, 284);
        
        public static string GetString213()
            => CachedStrings[213] ?? DecodeAndCache(213, 12766, 25);
        
        public static string GetString214()
            => CachedStrings[214] ?? DecodeAndCache(214, 12791, 272);
        
        public static string GetString215()
            => CachedStrings[215] ?? DecodeAndCache(215, 13063, 9);
        
        public static string GetString216()
            => CachedStrings[216] ?? DecodeAndCache(216, 13072, 268);
        
        public static string GetString217()
            => CachedStrings[217] ?? DecodeAndCache(217, 13340, 26);
        
        public static string GetString218()
            => CachedStrings[218] ?? DecodeAndCache(218, 13366, 241);
        
        public static string GetString219()
            => CachedStrings[219] ?? DecodeAndCache(219, 13607, 15);
        
        public static string GetString220()
            => CachedStrings[220] ?? DecodeAndCache(220, 13622, 232);
        
        public static string GetString221()
            => CachedStrings[221] ?? DecodeAndCache(221, 13854, 21);
        
        public static string GetString222()
            => CachedStrings[222] ?? DecodeAndCache(222, 13875, 244);
        
        /// <summary>
        /// Follows GetString222's 244 bytes (13875 + 244 = 14119) and itself spans 223 bytes,
        /// ending at 14341.
        /// </summary>
        public static string GetString223()
            => CachedStrings[223] ?? DecodeAndCache(223, 14119, 223);
        
        public static string GetString224()
            => CachedStrings[224] ?? DecodeAndCache(224, 14342, 15);
        
        public static string GetString225()
            => CachedStrings[225] ?? DecodeAndCache(225, 14357, 253);
        
        public static string GetString226()
            => CachedStrings[226] ?? DecodeAndCache(226, 14610, 236);
        
        public static string GetString227()
            => CachedStrings[227] ?? DecodeAndCache(227, 14846, 240);
        
        public static string GetString228()
            => CachedStrings[228] ?? DecodeAndCache(228, 15086, 241);
        
        public static string GetString229()
            => CachedStrings[229] ?? DecodeAndCache(229, 15327, 18);
        
        public static string GetString230()
            => CachedStrings[230] ?? DecodeAndCache(230, 15345, 281);
        
        /// <summary>
        /// A four-byte slice at 15626 that directly follows GetString230's 15345 + 281; it decodes
        /// to between one and four chars depending on how many UTF-8 characters its bytes form.
        /// </summary>
        public static string GetString231()
            => CachedStrings[231] ?? DecodeAndCache(231, 15626, 4);
        
        public static string GetString232()
            => CachedStrings[232] ?? DecodeAndCache(232, 15630, 213);
        
        public static string GetString233()
            => CachedStrings[233] ?? DecodeAndCache(233, 15843, 36);
        
        public static string GetString234()
            => CachedStrings[234] ?? DecodeAndCache(234, 15879, 274);
        
        public static string GetString235()
            => CachedStrings[235] ?? DecodeAndCache(235, 16153, 6);
        
        public static string GetString236()
            => CachedStrings[236] ?? DecodeAndCache(236, 16159, 224);
        
        public static string GetString237()
            => CachedStrings[237] ?? DecodeAndCache(237, 16383, 24);
        
        public static string GetString238()
            => CachedStrings[238] ?? DecodeAndCache(238, 16407, 278);
        
        public static string GetString239()
            => CachedStrings[239] ?? DecodeAndCache(239, 16685, 245);
        
        public static string GetString240()
            => CachedStrings[240] ?? DecodeAndCache(240, 16930, 24);
        
        public static string GetString241()
            => CachedStrings[241] ?? DecodeAndCache(241, 16954, 270);
        
        public static string GetString242()
            => CachedStrings[242] ?? DecodeAndCache(242, 17224, 235);
        
        public static string GetString243()
            => CachedStrings[243] ?? DecodeAndCache(243, 17459, 24);
        
        /// <summary>
        /// 523 bytes from 17483 through 18005; the next entry, GetString245, begins at 18006.
        /// </summary>
        public static string GetString244()
            => CachedStrings[244] ?? DecodeAndCache(244, 17483, 523);
        
        public static string GetString245()
            => CachedStrings[245] ?? DecodeAndCache(245, 18006, 372);
        
        public static string GetString246()
            => CachedStrings[246] ?? DecodeAndCache(246, 18378, 67);
        
        public static string GetString247()
            => CachedStrings[247] ?? DecodeAndCache(247, 18445, 260);
        
        public static string GetString248()
            => CachedStrings[248] ?? DecodeAndCache(248, 18705, 245);
        
        public static string GetString249()
            => CachedStrings[249] ?? DecodeAndCache(249, 18950, 39);
        
        public static string GetString250()
            => CachedStrings[250] ?? DecodeAndCache(250, 18989, 236);
        
        public static string GetString251()
            => CachedStrings[251] ?? DecodeAndCache(251, 19225, 13);
        
        public static string GetString252()
            => CachedStrings[252] ?? DecodeAndCache(252, 19238, 231);
        
        public static string GetString253()
            => CachedStrings[253] ?? DecodeAndCache(253, 19469, 29);
        
        public static string GetString254()
            => CachedStrings[254] ?? DecodeAndCache(254, 19498, 229);
        
        public static string GetString255()
            => CachedStrings[255] ?? DecodeAndCache(255, 19727, 242);
        
        public static string GetString256()
            => CachedStrings[256] ?? DecodeAndCache(256, 19969, 36);
        
        public static string GetString257()
            => CachedStrings[257] ?? DecodeAndCache(257, 20005, 220);
        
        public static string GetString258()
            => CachedStrings[258] ?? DecodeAndCache(258, 20225, 234);
        
        public static string GetString259()
            => CachedStrings[259] ?? DecodeAndCache(259, 20459, 19);
        
        /// <summary>
        /// The longest slice in the table at 563 bytes, covering 20478 through 21040; GetString261
        /// starts at 21041.
        /// </summary>
        public static string GetString260()
            => CachedStrings[260] ?? DecodeAndCache(260, 20478, 563);
        
        public static string GetString261()
            => CachedStrings[261] ?? DecodeAndCache(261, 21041, 18);
        
        /// <summary>
        /// 461 bytes at 21059, ending at 21519, so GetString263 starts at 21520.
        /// </summary>
        public static string GetString262()
            => CachedStrings[262] ?? DecodeAndCache(262, 21059, 461);
        
        public static string GetString263()
            => CachedStrings[263] ?? DecodeAndCache(263, 21520, 67);
        
        public static string GetString264()
            => CachedStrings[264] ?? DecodeAndCache(264, 21587, 223);
        
        public static string GetString265()
            => CachedStrings[265] ?? DecodeAndCache(265, 21810, 247);
        
        public static string GetString266()
            => CachedStrings[266] ?? DecodeAndCache(266, 22057, 15);
        
        /// <summary>
        /// 437 bytes from 22072 end at 22508, and the 10-byte GetString268 follows at 22509.
        /// </summary>
        public static string GetString267()
            => CachedStrings[267] ?? DecodeAndCache(267, 22072, 437);
        
        public static string GetString268()
            => CachedStrings[268] ?? DecodeAndCache(268, 22509, 10);
        
        public static string GetString269()
            => CachedStrings[269] ?? DecodeAndCache(269, 22519, 360);
        
        public static string GetString270()
            => CachedStrings[270] ?? DecodeAndCache(270, 22879, 59);
        
        public static string GetString271()
            => CachedStrings[271] ?? DecodeAndCache(271, 22938, 229);
        
        public static string GetString272()
            => CachedStrings[272] ?? DecodeAndCache(272, 23167, 6);
        
        public static string GetString273()
            => CachedStrings[273] ?? DecodeAndCache(273, 23173, 176);
        
        public static string GetString274()
            => CachedStrings[274] ?? DecodeAndCache(274, 23349, 16);
        
        public static string GetString275()
            => CachedStrings[275] ?? DecodeAndCache(275, 23365, 226);
        
        public static string GetString276()
            => CachedStrings[276] ?? DecodeAndCache(276, 23591, 6);
        
        public static string GetString277()
            => CachedStrings[277] ?? DecodeAndCache(277, 23597, 191);
        
        public static string GetString278()
            => CachedStrings[278] ?? DecodeAndCache(278, 23788, 16);
        
        /// <summary>
        /// A 342-byte entry at 23804; 23804 + 342 = 24146 gives GetString280's offset.
        /// </summary>
        public static string GetString279()
            => CachedStrings[279] ?? DecodeAndCache(279, 23804, 342);
        
        public static string GetString280()
            => CachedStrings[280] ?? DecodeAndCache(280, 24146, 301);
        
        public static string GetString281()
            => CachedStrings[281] ?? DecodeAndCache(281, 24447, 27);
        
        public static string GetString282()
            => CachedStrings[282] ?? DecodeAndCache(282, 24474, 61);
        
        public static string GetString283()
            => CachedStrings[283] ?? DecodeAndCache(283, 24535, 26);
        
        public static string GetString284()
            => CachedStrings[284] ?? DecodeAndCache(284, 24561, 22);
        
        public static string GetString285()
            => CachedStrings[285] ?? DecodeAndCache(285, 24583, 12);
        
        /// <summary>
        /// From here the entries are short again: 10 bytes at 24595 and 10 more at 24605 for
        /// GetString287.
        /// </summary>
        public static string GetString286()
            => CachedStrings[286] ?? DecodeAndCache(286, 24595, 10);
        
        public static string GetString287()
            => CachedStrings[287] ?? DecodeAndCache(287, 24605, 10);
        
        public static string GetString288()
            => CachedStrings[288] ?? DecodeAndCache(288, 24615, 25);
        
        public static string GetString289()
            => CachedStrings[289] ?? DecodeAndCache(289, 24640, 37);
        
        /// <summary>
        /// 39 bytes from 24677 end at 24715, so the final entry starts at 24716.
        /// </summary>
        public static string GetString290()
            => CachedStrings[290] ?? DecodeAndCache(290, 24677, 39);
        
        /// <summary>
        /// The last entry ends at 24716 + 6 = 24722, the total number of bytes the getters here
        /// read from EncodedData. A new entry added after it would take offset 24722, and its slot
        /// index 292 would need a larger CachedStrings array.
        /// </summary>
        public static string GetString291()
            => CachedStrings[291] ?? DecodeAndCache(291, 24716, 6);

    }
}
