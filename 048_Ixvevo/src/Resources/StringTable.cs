/*
 * Maps each numbered getter to a fixed byte range inside one shared UTF-8 buffer and turns that
 * range into a string the first time it is asked for. Every getter reads its own slot in
 * CachedStrings and, only while that slot is null, calls DecodeAndCache with its slot index, byte
 * offset and byte length. DecodeAndCache decodes that range of Utf8Data, stores the result in the
 * slot and returns it, so later calls return the stored instance without touching the buffer
 * again. The ranges are laid end to end, each offset equal to the previous getter's offset plus
 * its length, starting at 0, so the getters here cover bytes 0 through 12456. While Utf8Data is
 * null every getter returns an empty string and nothing is cached.
 */
using System.Runtime.InteropServices;
using System.Text;

namespace Resources
{
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    internal partial class StringTable
    {
        /// <summary>
        /// Single source buffer for every getter; the offsets and lengths passed to DecodeAndCache
        /// are byte positions in it. It has no initializer, so it is null until assigned. It must
        /// hold at least 12457 bytes for the last range (12445 plus 12) to decode without an
        /// ArgumentOutOfRangeException. Assigning a new array later does not refresh slots that
        /// were already filled: they keep the text decoded from the earlier buffer.
        /// </summary>
        internal static byte[] Utf8Data;
        /// <summary>
        /// One slot per getter, indexes 0 to 902. A null slot means "not decoded yet". Any non-null
        /// value, including an empty string, counts as cached. The size must be increased whenever
        /// a getter with a higher index is added; otherwise the store in DecodeAndCache throws
        /// IndexOutOfRangeException.
        /// </summary>
        internal static string[] CachedStrings = new string[903];

        /// <summary>
        /// Decodes length bytes starting at offset and stores the result in slot index only when
        /// decoding succeeds. Getters call it only after finding their slot null, and the index
        /// they pass must be the slot they read. If a getter passed another index, its own slot
        /// would stay null and every call would decode again, while the other slot would end up
        /// holding this getter's text. There is no lock: two threads making a first call together
        /// may both decode, but with the same buffer they store equal strings, and the later store
        /// simply replaces the earlier one.
        /// </summary>
        private static string DecodeAndCache(int index, int offset, int length)
        {
            // A range that is not valid UTF-8 does not throw here. Encoding.UTF8 replaces
            // malformed sequences with U+FFFD, so a wrong offset or length shows up as garbled
            // text rather than an error.
            // The encoded data did not come with the program: its texts stay hidden (empty).
            if (Utf8Data == null)
            {
                // The empty result is returned without being stored, so the slot stays null and
                // the next call checks Utf8Data again; if the buffer is assigned later, the real
                // text is decoded then. Callers cannot tell this empty string apart from a genuine
                // zero-length entry such as GetString5.
                return string.Empty;
            }
            // offset and length count bytes, not characters. A multi-byte UTF-8 sequence becomes
            // fewer chars, so the returned string's Length can be smaller than length. A negative
            // value, or offset plus length past the end of Utf8Data, makes GetString throw
            // ArgumentOutOfRangeException before anything is stored, so the slot stays null and
            // each retry throws again.
            string value = Encoding.UTF8.GetString(Utf8Data, offset, length);
            // Storing even an empty string marks the slot as done, because getters test only for
            // null. A zero-length range is therefore decoded once and then served from the cache
            // like any other entry.
            CachedStrings[index] = value;
            // Returns the same instance that was just stored, so the first call and all later
            // cached calls give reference-equal strings.
            return value;
        }

        /// <summary>
        /// Reads the first range, bytes 0 to 25. Every getter follows this pattern: the
        /// null-coalescing operator returns a filled slot directly and evaluates DecodeAndCache
        /// only while the slot is null. In single-threaded use each slot is therefore decoded at
        /// most once.
        /// </summary>
        public static string GetString0()
        {
            return CachedStrings[0] ?? DecodeAndCache(0, 0, 26);
        }

        /// <summary>
        /// Starts at 26 because GetString0 covers 0 plus 26 bytes. The rule that each offset equals
        /// the previous range's end holds for every later getter, and it is what keeps neighbouring
        /// strings from overlapping or leaving gaps.
        /// </summary>
        public static string GetString1()
        {
            return CachedStrings[1] ?? DecodeAndCache(1, 26, 17);
        }

        /// <summary>
        /// Trace: 26 + 17 = 43, the end of GetString1's range. Changing any length without shifting
        /// every later offset by the same amount would make later getters read bytes that belong to
        /// their neighbours.
        /// </summary>
        public static string GetString2()
        {
            return CachedStrings[2] ?? DecodeAndCache(2, 43, 12);
        }

        public static string GetString3()
        {
            return CachedStrings[3] ?? DecodeAndCache(3, 55, 6);
        }

        /// <summary>
        /// 47 bytes from 61 end at 108, which is why both GetString5 and GetString6 begin at 108.
        /// </summary>
        public static string GetString4()
        {
            return CachedStrings[4] ?? DecodeAndCache(4, 61, 47);
        }

        /// <summary>
        /// A length of 0 reads no bytes, so Encoding.UTF8 returns an empty string. That value is
        /// stored and counts as cached, and GetString6 can start at the same offset 108 without any
        /// overlap.
        /// </summary>
        public static string GetString5()
        {
            return CachedStrings[5] ?? DecodeAndCache(5, 108, 0);
        }

        public static string GetString6()
        {
            return CachedStrings[6] ?? DecodeAndCache(6, 108, 11);
        }

        /// <summary>
        /// Getters 7 through 13 alternate 20- and 6-byte lengths, at offsets 119, 139, 145, 165,
        /// 171, 191 and 197; 197 plus 20 gives GetString14's offset of 217.
        /// </summary>
        public static string GetString7()
        {
            return CachedStrings[7] ?? DecodeAndCache(7, 119, 20);
        }

        public static string GetString8()
        {
            return CachedStrings[8] ?? DecodeAndCache(8, 139, 6);
        }

        public static string GetString9()
        {
            return CachedStrings[9] ?? DecodeAndCache(9, 145, 20);
        }

        public static string GetString10()
        {
            return CachedStrings[10] ?? DecodeAndCache(10, 165, 6);
        }

        public static string GetString11()
        {
            return CachedStrings[11] ?? DecodeAndCache(11, 171, 20);
        }

        public static string GetString12()
        {
            return CachedStrings[12] ?? DecodeAndCache(12, 191, 6);
        }

        public static string GetString13()
        {
            return CachedStrings[13] ?? DecodeAndCache(13, 197, 20);
        }

        public static string GetString14()
        {
            return CachedStrings[14] ?? DecodeAndCache(14, 217, 15);
        }

        /// <summary>
        /// 15 and 16 take 2 bytes each (232 to 235), then 17 and 18 take 10 each (236 to 255). Two
        /// bytes can be one two-byte UTF-8 character or two one-byte ones, so the decoded string
        /// has a Length of 1 or 2.
        /// </summary>
        public static string GetString15()
        {
            return CachedStrings[15] ?? DecodeAndCache(15, 232, 2);
        }

        public static string GetString16()
        {
            return CachedStrings[16] ?? DecodeAndCache(16, 234, 2);
        }

        public static string GetString17()
        {
            return CachedStrings[17] ?? DecodeAndCache(17, 236, 10);
        }

        public static string GetString18()
        {
            return CachedStrings[18] ?? DecodeAndCache(18, 246, 10);
        }

        public static string GetString19()
        {
            return CachedStrings[19] ?? DecodeAndCache(19, 256, 14);
        }

        /// <summary>
        /// Two consecutive 16-byte ranges, at 270 and 286, end at 302, where GetString22 begins.
        /// </summary>
        public static string GetString20()
        {
            return CachedStrings[20] ?? DecodeAndCache(20, 270, 16);
        }

        public static string GetString21()
        {
            return CachedStrings[21] ?? DecodeAndCache(21, 286, 16);
        }

        /// <summary>
        /// 68 bytes from 302 end at 370, GetString23's offset.
        /// </summary>
        public static string GetString22()
        {
            return CachedStrings[22] ?? DecodeAndCache(22, 302, 68);
        }

        public static string GetString23()
        {
            return CachedStrings[23] ?? DecodeAndCache(23, 370, 42);
        }

        public static string GetString24()
        {
            return CachedStrings[24] ?? DecodeAndCache(24, 412, 32);
        }

        /// <summary>
        /// One of the longer ranges: 112 bytes from 444, ending at 556. Length has no limit in the
        /// code other than the end of Utf8Data.
        /// </summary>
        public static string GetString25()
        {
            return CachedStrings[25] ?? DecodeAndCache(25, 444, 112);
        }

        public static string GetString26()
        {
            return CachedStrings[26] ?? DecodeAndCache(26, 556, 66);
        }

        public static string GetString27()
        {
            return CachedStrings[27] ?? DecodeAndCache(27, 622, 56);
        }

        public static string GetString28()
        {
            return CachedStrings[28] ?? DecodeAndCache(28, 678, 95);
        }

        public static string GetString29()
        {
            return CachedStrings[29] ?? DecodeAndCache(29, 773, 61);
        }

        /// <summary>
        /// 131 bytes starting at 834 end at 965, GetString31's offset.
        /// </summary>
        public static string GetString30()
        {
            return CachedStrings[30] ?? DecodeAndCache(30, 834, 131);
        }

        public static string GetString31()
        {
            return CachedStrings[31] ?? DecodeAndCache(31, 965, 97);
        }

        public static string GetString32()
        {
            return CachedStrings[32] ?? DecodeAndCache(32, 1062, 46);
        }

        public static string GetString33()
        {
            return CachedStrings[33] ?? DecodeAndCache(33, 1108, 47);
        }

        public static string GetString34()
        {
            return CachedStrings[34] ?? DecodeAndCache(34, 1155, 96);
        }

        public static string GetString35()
        {
            return CachedStrings[35] ?? DecodeAndCache(35, 1251, 38);
        }

        public static string GetString36()
        {
            return CachedStrings[36] ?? DecodeAndCache(36, 1289, 58);
        }

        public static string GetString37()
        {
            return CachedStrings[37] ?? DecodeAndCache(37, 1347, 42);
        }

        /// <summary>
        /// 2 bytes, 1389 and 1390; GetString39 resumes at 1391.
        /// </summary>
        public static string GetString38()
        {
            return CachedStrings[38] ?? DecodeAndCache(38, 1389, 2);
        }

        public static string GetString39()
        {
            return CachedStrings[39] ?? DecodeAndCache(39, 1391, 28);
        }

        /// <summary>
        /// GetString40, 41 and 42 each read 4 bytes, at 1419, 1423 and 1427; 1427 plus 4 is 1431,
        /// where GetString43 starts.
        /// </summary>
        public static string GetString40()
        {
            return CachedStrings[40] ?? DecodeAndCache(40, 1419, 4);
        }

        public static string GetString41()
        {
            return CachedStrings[41] ?? DecodeAndCache(41, 1423, 4);
        }

        public static string GetString42()
        {
            return CachedStrings[42] ?? DecodeAndCache(42, 1427, 4);
        }

        public static string GetString43()
        {
            return CachedStrings[43] ?? DecodeAndCache(43, 1431, 40);
        }

        public static string GetString44()
        {
            return CachedStrings[44] ?? DecodeAndCache(44, 1471, 33);
        }

        public static string GetString45()
        {
            return CachedStrings[45] ?? DecodeAndCache(45, 1504, 20);
        }

        public static string GetString46()
        {
            return CachedStrings[46] ?? DecodeAndCache(46, 1524, 38);
        }

        public static string GetString47()
        {
            return CachedStrings[47] ?? DecodeAndCache(47, 1562, 7);
        }

        public static string GetString48()
        {
            return CachedStrings[48] ?? DecodeAndCache(48, 1569, 33);
        }

        public static string GetString49()
        {
            return CachedStrings[49] ?? DecodeAndCache(49, 1602, 18);
        }

        public static string GetString50()
        {
            return CachedStrings[50] ?? DecodeAndCache(50, 1620, 8);
        }

        /// <summary>
        /// A one-byte range at 1628. A single byte decodes to one char only when it is below 0x80;
        /// a lone byte of 0x80 or above is not a complete UTF-8 sequence.
        /// </summary>
        public static string GetString51()
        {
            return CachedStrings[51] ?? DecodeAndCache(51, 1628, 1);
        }

        public static string GetString52()
        {
            return CachedStrings[52] ?? DecodeAndCache(52, 1629, 29);
        }

        /// <summary>
        /// Another single byte, 1658, between GetString52 (1629 plus 29) and GetString54 at 1659.
        /// </summary>
        public static string GetString53()
        {
            return CachedStrings[53] ?? DecodeAndCache(53, 1658, 1);
        }

        public static string GetString54()
        {
            return CachedStrings[54] ?? DecodeAndCache(54, 1659, 39);
        }

        public static string GetString55()
        {
            return CachedStrings[55] ?? DecodeAndCache(55, 1698, 24);
        }

        public static string GetString56()
        {
            return CachedStrings[56] ?? DecodeAndCache(56, 1722, 38);
        }

        /// <summary>
        /// 56 and 57 both read 38 bytes, at 1722 and 1760, ending at 1798. Equal lengths do not
        /// make equal strings, since each getter has its own range and its own slot.
        /// </summary>
        public static string GetString57()
        {
            return CachedStrings[57] ?? DecodeAndCache(57, 1760, 38);
        }

        public static string GetString58()
        {
            return CachedStrings[58] ?? DecodeAndCache(58, 1798, 32);
        }

        /// <summary>
        /// Trace: 1830 + 39 = 1869, GetString60's offset.
        /// </summary>
        public static string GetString59()
        {
            return CachedStrings[59] ?? DecodeAndCache(59, 1830, 39);
        }

        public static string GetString60()
        {
            return CachedStrings[60] ?? DecodeAndCache(60, 1869, 22);
        }

        public static string GetString61()
        {
            return CachedStrings[61] ?? DecodeAndCache(61, 1891, 25);
        }

        public static string GetString62()
        {
            return CachedStrings[62] ?? DecodeAndCache(62, 1916, 9);
        }

        public static string GetString63()
        {
            return CachedStrings[63] ?? DecodeAndCache(63, 1925, 8);
        }

        public static string GetString64()
        {
            return CachedStrings[64] ?? DecodeAndCache(64, 1933, 10);
        }

        public static string GetString65()
        {
            return CachedStrings[65] ?? DecodeAndCache(65, 1943, 13);
        }

        public static string GetString66()
        {
            return CachedStrings[66] ?? DecodeAndCache(66, 1956, 44);
        }

        /// <summary>
        /// 42 bytes from 2000 end at 2042, where GetString68 starts.
        /// </summary>
        public static string GetString67()
        {
            return CachedStrings[67] ?? DecodeAndCache(67, 2000, 42);
        }

        public static string GetString68()
        {
            return CachedStrings[68] ?? DecodeAndCache(68, 2042, 8);
        }

        public static string GetString69()
        {
            return CachedStrings[69] ?? DecodeAndCache(69, 2050, 6);
        }

        public static string GetString70()
        {
            return CachedStrings[70] ?? DecodeAndCache(70, 2056, 41);
        }

        public static string GetString71()
        {
            return CachedStrings[71] ?? DecodeAndCache(71, 2097, 35);
        }

        public static string GetString72()
        {
            return CachedStrings[72] ?? DecodeAndCache(72, 2132, 44);
        }

        public static string GetString73()
        {
            return CachedStrings[73] ?? DecodeAndCache(73, 2176, 41);
        }

        public static string GetString74()
        {
            return CachedStrings[74] ?? DecodeAndCache(74, 2217, 43);
        }

        public static string GetString75()
        {
            return CachedStrings[75] ?? DecodeAndCache(75, 2260, 65);
        }

        public static string GetString76()
        {
            return CachedStrings[76] ?? DecodeAndCache(76, 2325, 33);
        }

        /// <summary>
        /// 84 bytes from 2358 end at 2442, GetString78's offset.
        /// </summary>
        public static string GetString77()
        {
            return CachedStrings[77] ?? DecodeAndCache(77, 2358, 84);
        }

        public static string GetString78()
        {
            return CachedStrings[78] ?? DecodeAndCache(78, 2442, 71);
        }

        public static string GetString79()
        {
            return CachedStrings[79] ?? DecodeAndCache(79, 2513, 60);
        }

        public static string GetString80()
        {
            return CachedStrings[80] ?? DecodeAndCache(80, 2573, 8);
        }

        public static string GetString81()
        {
            return CachedStrings[81] ?? DecodeAndCache(81, 2581, 7);
        }

        public static string GetString82()
        {
            return CachedStrings[82] ?? DecodeAndCache(82, 2588, 61);
        }

        public static string GetString83()
        {
            return CachedStrings[83] ?? DecodeAndCache(83, 2649, 46);
        }

        public static string GetString84()
        {
            return CachedStrings[84] ?? DecodeAndCache(84, 2695, 9);
        }

        public static string GetString85()
        {
            return CachedStrings[85] ?? DecodeAndCache(85, 2704, 26);
        }

        public static string GetString86()
        {
            return CachedStrings[86] ?? DecodeAndCache(86, 2730, 59);
        }

        public static string GetString87()
        {
            return CachedStrings[87] ?? DecodeAndCache(87, 2789, 12);
        }

        public static string GetString88()
        {
            return CachedStrings[88] ?? DecodeAndCache(88, 2801, 43);
        }

        public static string GetString89()
        {
            return CachedStrings[89] ?? DecodeAndCache(89, 2844, 35);
        }

        public static string GetString90()
        {
            return CachedStrings[90] ?? DecodeAndCache(90, 2879, 50);
        }

        public static string GetString91()
        {
            return CachedStrings[91] ?? DecodeAndCache(91, 2929, 45);
        }

        public static string GetString92()
        {
            return CachedStrings[92] ?? DecodeAndCache(92, 2974, 24);
        }

        public static string GetString93()
        {
            return CachedStrings[93] ?? DecodeAndCache(93, 2998, 44);
        }

        public static string GetString94()
        {
            return CachedStrings[94] ?? DecodeAndCache(94, 3042, 45);
        }

        public static string GetString95()
        {
            return CachedStrings[95] ?? DecodeAndCache(95, 3087, 51);
        }

        public static string GetString96()
        {
            return CachedStrings[96] ?? DecodeAndCache(96, 3138, 7);
        }

        public static string GetString97()
        {
            return CachedStrings[97] ?? DecodeAndCache(97, 3145, 12);
        }

        public static string GetString98()
        {
            return CachedStrings[98] ?? DecodeAndCache(98, 3157, 15);
        }

        /// <summary>
        /// 16 bytes from 3172 end at 3188, where GetString100 starts; its 20 bytes then end at
        /// 3208.
        /// </summary>
        public static string GetString99()
        {
            return CachedStrings[99] ?? DecodeAndCache(99, 3172, 16);
        }

        public static string GetString100()
        {
            return CachedStrings[100] ?? DecodeAndCache(100, 3188, 20);
        }

        public static string GetString101()
        {
            return CachedStrings[101] ?? DecodeAndCache(101, 3208, 43);
        }

        public static string GetString102()
        {
            return CachedStrings[102] ?? DecodeAndCache(102, 3251, 41);
        }

        public static string GetString103()
        {
            return CachedStrings[103] ?? DecodeAndCache(103, 3292, 46);
        }

        public static string GetString104()
        {
            return CachedStrings[104] ?? DecodeAndCache(104, 3338, 41);
        }

        public static string GetString105()
        {
            return CachedStrings[105] ?? DecodeAndCache(105, 3379, 13);
        }

        public static string GetString106()
        {
            return CachedStrings[106] ?? DecodeAndCache(106, 3392, 44);
        }

        public static string GetString107()
        {
            return CachedStrings[107] ?? DecodeAndCache(107, 3436, 66);
        }

        public static string GetString108()
        {
            return CachedStrings[108] ?? DecodeAndCache(108, 3502, 19);
        }

        public static string GetString109()
        {
            return CachedStrings[109] ?? DecodeAndCache(109, 3521, 44);
        }

        public static string GetString110()
        {
            return CachedStrings[110] ?? DecodeAndCache(110, 3565, 51);
        }

        public static string GetString111()
        {
            return CachedStrings[111] ?? DecodeAndCache(111, 3616, 45);
        }

        public static string GetString112()
        {
            return CachedStrings[112] ?? DecodeAndCache(112, 3661, 38);
        }

        public static string GetString113()
        {
            return CachedStrings[113] ?? DecodeAndCache(113, 3699, 35);
        }

        public static string GetString114()
        {
            return CachedStrings[114] ?? DecodeAndCache(114, 3734, 9);
        }

        public static string GetString115()
        {
            return CachedStrings[115] ?? DecodeAndCache(115, 3743, 15);
        }

        public static string GetString116()
        {
            return CachedStrings[116] ?? DecodeAndCache(116, 3758, 32);
        }

        public static string GetString117()
        {
            return CachedStrings[117] ?? DecodeAndCache(117, 3790, 13);
        }

        public static string GetString118()
        {
            return CachedStrings[118] ?? DecodeAndCache(118, 3803, 15);
        }

        public static string GetString119()
        {
            return CachedStrings[119] ?? DecodeAndCache(119, 3818, 33);
        }

        public static string GetString120()
        {
            return CachedStrings[120] ?? DecodeAndCache(120, 3851, 7);
        }

        public static string GetString121()
        {
            return CachedStrings[121] ?? DecodeAndCache(121, 3858, 31);
        }

        public static string GetString122()
        {
            return CachedStrings[122] ?? DecodeAndCache(122, 3889, 37);
        }

        public static string GetString123()
        {
            return CachedStrings[123] ?? DecodeAndCache(123, 3926, 35);
        }

        public static string GetString124()
        {
            return CachedStrings[124] ?? DecodeAndCache(124, 3961, 48);
        }

        public static string GetString125()
        {
            return CachedStrings[125] ?? DecodeAndCache(125, 4009, 70);
        }

        public static string GetString126()
        {
            return CachedStrings[126] ?? DecodeAndCache(126, 4079, 15);
        }

        /// <summary>
        /// 5 bytes at 4094 end at 4099, GetString128's offset.
        /// </summary>
        public static string GetString127()
        {
            return CachedStrings[127] ?? DecodeAndCache(127, 4094, 5);
        }

        public static string GetString128()
        {
            return CachedStrings[128] ?? DecodeAndCache(128, 4099, 15);
        }

        public static string GetString129()
        {
            return CachedStrings[129] ?? DecodeAndCache(129, 4114, 88);
        }

        public static string GetString130()
        {
            return CachedStrings[130] ?? DecodeAndCache(130, 4202, 38);
        }

        public static string GetString131()
        {
            return CachedStrings[131] ?? DecodeAndCache(131, 4240, 24);
        }

        public static string GetString132()
        {
            return CachedStrings[132] ?? DecodeAndCache(132, 4264, 31);
        }

        public static string GetString133()
        {
            return CachedStrings[133] ?? DecodeAndCache(133, 4295, 6);
        }

        public static string GetString134()
        {
            return CachedStrings[134] ?? DecodeAndCache(134, 4301, 16);
        }

        /// <summary>
        /// 135 takes 2 bytes at 4317, 136 takes 3 at 4319, and GetString137 follows at 4322.
        /// </summary>
        public static string GetString135()
        {
            return CachedStrings[135] ?? DecodeAndCache(135, 4317, 2);
        }

        public static string GetString136()
        {
            return CachedStrings[136] ?? DecodeAndCache(136, 4319, 3);
        }

        public static string GetString137()
        {
            return CachedStrings[137] ?? DecodeAndCache(137, 4322, 19);
        }

        public static string GetString138()
        {
            return CachedStrings[138] ?? DecodeAndCache(138, 4341, 84);
        }

        public static string GetString139()
        {
            return CachedStrings[139] ?? DecodeAndCache(139, 4425, 36);
        }

        public static string GetString140()
        {
            return CachedStrings[140] ?? DecodeAndCache(140, 4461, 22);
        }

        public static string GetString141()
        {
            return CachedStrings[141] ?? DecodeAndCache(141, 4483, 23);
        }

        public static string GetString142()
        {
            return CachedStrings[142] ?? DecodeAndCache(142, 4506, 36);
        }

        public static string GetString143()
        {
            return CachedStrings[143] ?? DecodeAndCache(143, 4542, 39);
        }

        public static string GetString144()
        {
            return CachedStrings[144] ?? DecodeAndCache(144, 4581, 57);
        }

        public static string GetString145()
        {
            return CachedStrings[145] ?? DecodeAndCache(145, 4638, 23);
        }

        public static string GetString146()
        {
            return CachedStrings[146] ?? DecodeAndCache(146, 4661, 41);
        }

        public static string GetString147()
        {
            return CachedStrings[147] ?? DecodeAndCache(147, 4702, 26);
        }

        public static string GetString148()
        {
            return CachedStrings[148] ?? DecodeAndCache(148, 4728, 40);
        }

        public static string GetString149()
        {
            return CachedStrings[149] ?? DecodeAndCache(149, 4768, 69);
        }

        /// <summary>
        /// 78 bytes from 4837 end at 4915, where GetString151 begins.
        /// </summary>
        public static string GetString150()
        {
            return CachedStrings[150] ?? DecodeAndCache(150, 4837, 78);
        }

        public static string GetString151()
        {
            return CachedStrings[151] ?? DecodeAndCache(151, 4915, 36);
        }

        public static string GetString152()
        {
            return CachedStrings[152] ?? DecodeAndCache(152, 4951, 10);
        }

        public static string GetString153()
        {
            return CachedStrings[153] ?? DecodeAndCache(153, 4961, 29);
        }

        /// <summary>
        /// The longest range here, 160 bytes covering 4990 to 5149. It is followed by a one-byte
        /// range at 5150.
        /// </summary>
        public static string GetString154()
        {
            return CachedStrings[154] ?? DecodeAndCache(154, 4990, 160);
        }

        public static string GetString155()
        {
            return CachedStrings[155] ?? DecodeAndCache(155, 5150, 1);
        }

        /// <summary>
        /// 156 and 157 read 156 and 157 bytes, starting at 5151 and 5307 and ending at 5464. A long
        /// entry is decoded only on its first call, so it is never turned into a string unless some
        /// caller asks for it.
        /// </summary>
        public static string GetString156()
        {
            return CachedStrings[156] ?? DecodeAndCache(156, 5151, 156);
        }

        public static string GetString157()
        {
            return CachedStrings[157] ?? DecodeAndCache(157, 5307, 157);
        }

        public static string GetString158()
        {
            return CachedStrings[158] ?? DecodeAndCache(158, 5464, 81);
        }

        public static string GetString159()
        {
            return CachedStrings[159] ?? DecodeAndCache(159, 5545, 59);
        }

        public static string GetString160()
        {
            return CachedStrings[160] ?? DecodeAndCache(160, 5604, 32);
        }

        /// <summary>
        /// 3 bytes at 5636, then 2 at 5639, then GetString163 at 5641.
        /// </summary>
        public static string GetString161()
        {
            return CachedStrings[161] ?? DecodeAndCache(161, 5636, 3);
        }

        public static string GetString162()
        {
            return CachedStrings[162] ?? DecodeAndCache(162, 5639, 2);
        }

        public static string GetString163()
        {
            return CachedStrings[163] ?? DecodeAndCache(163, 5641, 17);
        }

        public static string GetString164()
        {
            return CachedStrings[164] ?? DecodeAndCache(164, 5658, 50);
        }

        public static string GetString165()
        {
            return CachedStrings[165] ?? DecodeAndCache(165, 5708, 31);
        }

        /// <summary>
        /// One byte at 5739; GetString167 starts at 5740.
        /// </summary>
        public static string GetString166()
        {
            return CachedStrings[166] ?? DecodeAndCache(166, 5739, 1);
        }

        public static string GetString167()
        {
            return CachedStrings[167] ?? DecodeAndCache(167, 5740, 22);
        }

        public static string GetString168()
        {
            return CachedStrings[168] ?? DecodeAndCache(168, 5762, 25);
        }

        public static string GetString169()
        {
            return CachedStrings[169] ?? DecodeAndCache(169, 5787, 24);
        }

        /// <summary>
        /// 169 and 170 read 24 bytes each, at 5787 and 5811, ending at 5835.
        /// </summary>
        public static string GetString170()
        {
            return CachedStrings[170] ?? DecodeAndCache(170, 5811, 24);
        }

        public static string GetString171()
        {
            return CachedStrings[171] ?? DecodeAndCache(171, 5835, 14);
        }

        public static string GetString172()
        {
            return CachedStrings[172] ?? DecodeAndCache(172, 5849, 16);
        }

        public static string GetString173()
        {
            return CachedStrings[173] ?? DecodeAndCache(173, 5865, 17);
        }

        public static string GetString174()
        {
            return CachedStrings[174] ?? DecodeAndCache(174, 5882, 24);
        }

        public static string GetString175()
        {
            return CachedStrings[175] ?? DecodeAndCache(175, 5906, 14);
        }

        public static string GetString176()
        {
            return CachedStrings[176] ?? DecodeAndCache(176, 5920, 5);
        }

        public static string GetString177()
        {
            return CachedStrings[177] ?? DecodeAndCache(177, 5925, 4);
        }

        public static string GetString178()
        {
            return CachedStrings[178] ?? DecodeAndCache(178, 5929, 12);
        }

        public static string GetString179()
        {
            return CachedStrings[179] ?? DecodeAndCache(179, 5941, 16);
        }

        public static string GetString180()
        {
            return CachedStrings[180] ?? DecodeAndCache(180, 5957, 11);
        }

        public static string GetString181()
        {
            return CachedStrings[181] ?? DecodeAndCache(181, 5968, 15);
        }

        public static string GetString182()
        {
            return CachedStrings[182] ?? DecodeAndCache(182, 5983, 12);
        }

        public static string GetString183()
        {
            return CachedStrings[183] ?? DecodeAndCache(183, 5995, 18);
        }

        public static string GetString184()
        {
            return CachedStrings[184] ?? DecodeAndCache(184, 6013, 13);
        }

        public static string GetString185()
        {
            return CachedStrings[185] ?? DecodeAndCache(185, 6026, 15);
        }

        /// <summary>
        /// Two 18-byte ranges, at 6041 and 6059, end at 6077.
        /// </summary>
        public static string GetString186()
        {
            return CachedStrings[186] ?? DecodeAndCache(186, 6041, 18);
        }

        public static string GetString187()
        {
            return CachedStrings[187] ?? DecodeAndCache(187, 6059, 18);
        }

        public static string GetString188()
        {
            return CachedStrings[188] ?? DecodeAndCache(188, 6077, 26);
        }

        public static string GetString189()
        {
            return CachedStrings[189] ?? DecodeAndCache(189, 6103, 11);
        }

        public static string GetString190()
        {
            return CachedStrings[190] ?? DecodeAndCache(190, 6114, 14);
        }

        public static string GetString191()
        {
            return CachedStrings[191] ?? DecodeAndCache(191, 6128, 22);
        }

        public static string GetString192()
        {
            return CachedStrings[192] ?? DecodeAndCache(192, 6150, 12);
        }

        public static string GetString193()
        {
            return CachedStrings[193] ?? DecodeAndCache(193, 6162, 23);
        }

        public static string GetString194()
        {
            return CachedStrings[194] ?? DecodeAndCache(194, 6185, 17);
        }

        /// <summary>
        /// 195 and 196 read 156 bytes each, at 6202 and 6358, together ending at 6514.
        /// </summary>
        public static string GetString195()
        {
            return CachedStrings[195] ?? DecodeAndCache(195, 6202, 156);
        }

        public static string GetString196()
        {
            return CachedStrings[196] ?? DecodeAndCache(196, 6358, 156);
        }

        public static string GetString197()
        {
            return CachedStrings[197] ?? DecodeAndCache(197, 6514, 30);
        }

        public static string GetString198()
        {
            return CachedStrings[198] ?? DecodeAndCache(198, 6544, 8);
        }

        /// <summary>
        /// Two 37-byte ranges, at 6552 and 6589, end at 6626, where GetString201 starts.
        /// </summary>
        public static string GetString199()
        {
            return CachedStrings[199] ?? DecodeAndCache(199, 6552, 37);
        }

        public static string GetString200()
        {
            return CachedStrings[200] ?? DecodeAndCache(200, 6589, 37);
        }

        public static string GetString201()
        {
            return CachedStrings[201] ?? DecodeAndCache(201, 6626, 55);
        }

        public static string GetString202()
        {
            return CachedStrings[202] ?? DecodeAndCache(202, 6681, 71);
        }

        public static string GetString203()
        {
            return CachedStrings[203] ?? DecodeAndCache(203, 6752, 57);
        }

        /// <summary>
        /// 74 bytes from 6809 end at 6883, GetString205's offset.
        /// </summary>
        public static string GetString204()
        {
            return CachedStrings[204] ?? DecodeAndCache(204, 6809, 74);
        }

        public static string GetString205()
        {
            return CachedStrings[205] ?? DecodeAndCache(205, 6883, 71);
        }

        public static string GetString206()
        {
            return CachedStrings[206] ?? DecodeAndCache(206, 6954, 76);
        }

        public static string GetString207()
        {
            return CachedStrings[207] ?? DecodeAndCache(207, 7030, 80);
        }

        public static string GetString208()
        {
            return CachedStrings[208] ?? DecodeAndCache(208, 7110, 59);
        }

        public static string GetString209()
        {
            return CachedStrings[209] ?? DecodeAndCache(209, 7169, 73);
        }

        public static string GetString210()
        {
            return CachedStrings[210] ?? DecodeAndCache(210, 7242, 77);
        }

        public static string GetString211()
        {
            return CachedStrings[211] ?? DecodeAndCache(211, 7319, 79);
        }

        public static string GetString212()
        {
            return CachedStrings[212] ?? DecodeAndCache(212, 7398, 69);
        }

        public static string GetString213()
        {
            return CachedStrings[213] ?? DecodeAndCache(213, 7467, 19);
        }

        public static string GetString214()
        {
            return CachedStrings[214] ?? DecodeAndCache(214, 7486, 16);
        }

        public static string GetString215()
        {
            return CachedStrings[215] ?? DecodeAndCache(215, 7502, 4);
        }

        public static string GetString216()
        {
            return CachedStrings[216] ?? DecodeAndCache(216, 7506, 20);
        }

        public static string GetString217()
        {
            return CachedStrings[217] ?? DecodeAndCache(217, 7526, 19);
        }

        public static string GetString218()
        {
            return CachedStrings[218] ?? DecodeAndCache(218, 7545, 10);
        }

        public static string GetString219()
        {
            return CachedStrings[219] ?? DecodeAndCache(219, 7555, 12);
        }

        public static string GetString220()
        {
            return CachedStrings[220] ?? DecodeAndCache(220, 7567, 13);
        }

        public static string GetString221()
        {
            return CachedStrings[221] ?? DecodeAndCache(221, 7580, 16);
        }

        /// <summary>
        /// 222 and 223 each take 9 bytes, at 7596 and 7605, then GetString224 reads 4 bytes from
        /// 7614.
        /// </summary>
        public static string GetString222()
        {
            return CachedStrings[222] ?? DecodeAndCache(222, 7596, 9);
        }

        public static string GetString223()
        {
            return CachedStrings[223] ?? DecodeAndCache(223, 7605, 9);
        }

        public static string GetString224()
        {
            return CachedStrings[224] ?? DecodeAndCache(224, 7614, 4);
        }

        public static string GetString225()
        {
            return CachedStrings[225] ?? DecodeAndCache(225, 7618, 15);
        }

        public static string GetString226()
        {
            return CachedStrings[226] ?? DecodeAndCache(226, 7633, 12);
        }

        /// <summary>
        /// One byte at 7645; a run of 14-byte ranges begins right after, at 7646.
        /// </summary>
        public static string GetString227()
        {
            return CachedStrings[227] ?? DecodeAndCache(227, 7645, 1);
        }

        /// <summary>
        /// Getters 228 to 233 all read 14 bytes, at 7646, 7660, 7674, 7688, 7702 and 7716; the last
        /// ends at 7730, GetString234's start.
        /// </summary>
        public static string GetString228()
        {
            return CachedStrings[228] ?? DecodeAndCache(228, 7646, 14);
        }

        public static string GetString229()
        {
            return CachedStrings[229] ?? DecodeAndCache(229, 7660, 14);
        }

        public static string GetString230()
        {
            return CachedStrings[230] ?? DecodeAndCache(230, 7674, 14);
        }

        public static string GetString231()
        {
            return CachedStrings[231] ?? DecodeAndCache(231, 7688, 14);
        }

        public static string GetString232()
        {
            return CachedStrings[232] ?? DecodeAndCache(232, 7702, 14);
        }

        public static string GetString233()
        {
            return CachedStrings[233] ?? DecodeAndCache(233, 7716, 14);
        }

        public static string GetString234()
        {
            return CachedStrings[234] ?? DecodeAndCache(234, 7730, 9);
        }

        public static string GetString235()
        {
            return CachedStrings[235] ?? DecodeAndCache(235, 7739, 21);
        }

        public static string GetString236()
        {
            return CachedStrings[236] ?? DecodeAndCache(236, 7760, 35);
        }

        /// <summary>
        /// A single byte at 7795, between GetString236 (7760 plus 35) and GetString238 at 7796.
        /// </summary>
        public static string GetString237()
        {
            return CachedStrings[237] ?? DecodeAndCache(237, 7795, 1);
        }

        public static string GetString238()
        {
            return CachedStrings[238] ?? DecodeAndCache(238, 7796, 43);
        }

        public static string GetString239()
        {
            return CachedStrings[239] ?? DecodeAndCache(239, 7839, 47);
        }

        public static string GetString240()
        {
            return CachedStrings[240] ?? DecodeAndCache(240, 7886, 35);
        }

        public static string GetString241()
        {
            return CachedStrings[241] ?? DecodeAndCache(241, 7921, 40);
        }

        public static string GetString242()
        {
            return CachedStrings[242] ?? DecodeAndCache(242, 7961, 50);
        }

        public static string GetString243()
        {
            return CachedStrings[243] ?? DecodeAndCache(243, 8011, 35);
        }

        public static string GetString244()
        {
            return CachedStrings[244] ?? DecodeAndCache(244, 8046, 49);
        }

        public static string GetString245()
        {
            return CachedStrings[245] ?? DecodeAndCache(245, 8095, 45);
        }

        /// <summary>
        /// 246 and 247 take 36 bytes each, at 8140 and 8176, ending at 8212.
        /// </summary>
        public static string GetString246()
        {
            return CachedStrings[246] ?? DecodeAndCache(246, 8140, 36);
        }

        public static string GetString247()
        {
            return CachedStrings[247] ?? DecodeAndCache(247, 8176, 36);
        }

        public static string GetString248()
        {
            return CachedStrings[248] ?? DecodeAndCache(248, 8212, 38);
        }

        public static string GetString249()
        {
            return CachedStrings[249] ?? DecodeAndCache(249, 8250, 41);
        }

        /// <summary>
        /// 17 bytes from 8291 end at 8308, where GetString251 begins.
        /// </summary>
        public static string GetString250()
        {
            return CachedStrings[250] ?? DecodeAndCache(250, 8291, 17);
        }

        public static string GetString251()
        {
            return CachedStrings[251] ?? DecodeAndCache(251, 8308, 57);
        }

        public static string GetString252()
        {
            return CachedStrings[252] ?? DecodeAndCache(252, 8365, 58);
        }

        public static string GetString253()
        {
            return CachedStrings[253] ?? DecodeAndCache(253, 8423, 86);
        }

        /// <summary>
        /// 31 bytes from 8509 end at 8540.
        /// </summary>
        public static string GetString254()
        {
            return CachedStrings[254] ?? DecodeAndCache(254, 8509, 31);
        }

        public static string GetString255()
        {
            return CachedStrings[255] ?? DecodeAndCache(255, 8540, 13);
        }

        public static string GetString256()
        {
            return CachedStrings[256] ?? DecodeAndCache(256, 8553, 7);
        }

        public static string GetString257()
        {
            return CachedStrings[257] ?? DecodeAndCache(257, 8560, 30);
        }

        public static string GetString258()
        {
            return CachedStrings[258] ?? DecodeAndCache(258, 8590, 18);
        }

        public static string GetString259()
        {
            return CachedStrings[259] ?? DecodeAndCache(259, 8608, 22);
        }

        public static string GetString260()
        {
            return CachedStrings[260] ?? DecodeAndCache(260, 8630, 43);
        }

        public static string GetString261()
        {
            return CachedStrings[261] ?? DecodeAndCache(261, 8673, 26);
        }

        /// <summary>
        /// 2 bytes at 8699; then 263 to 265 read 4 bytes each, at 8701, 8705 and 8709, ending at
        /// 8713.
        /// </summary>
        public static string GetString262()
        {
            return CachedStrings[262] ?? DecodeAndCache(262, 8699, 2);
        }

        public static string GetString263()
        {
            return CachedStrings[263] ?? DecodeAndCache(263, 8701, 4);
        }

        public static string GetString264()
        {
            return CachedStrings[264] ?? DecodeAndCache(264, 8705, 4);
        }

        public static string GetString265()
        {
            return CachedStrings[265] ?? DecodeAndCache(265, 8709, 4);
        }

        public static string GetString266()
        {
            return CachedStrings[266] ?? DecodeAndCache(266, 8713, 15);
        }

        public static string GetString267()
        {
            return CachedStrings[267] ?? DecodeAndCache(267, 8728, 10);
        }

        /// <summary>
        /// Getters 268 through 284 all read 11 bytes, each offset 11 higher than the last. 17
        /// ranges times 11 bytes is 187, so the run covers 8738 to 8924 and GetString285 starts at
        /// 8925.
        /// </summary>
        public static string GetString268()
        {
            return CachedStrings[268] ?? DecodeAndCache(268, 8738, 11);
        }

        public static string GetString269()
        {
            return CachedStrings[269] ?? DecodeAndCache(269, 8749, 11);
        }

        public static string GetString270()
        {
            return CachedStrings[270] ?? DecodeAndCache(270, 8760, 11);
        }

        public static string GetString271()
        {
            return CachedStrings[271] ?? DecodeAndCache(271, 8771, 11);
        }

        public static string GetString272()
        {
            return CachedStrings[272] ?? DecodeAndCache(272, 8782, 11);
        }

        public static string GetString273()
        {
            return CachedStrings[273] ?? DecodeAndCache(273, 8793, 11);
        }

        public static string GetString274()
        {
            return CachedStrings[274] ?? DecodeAndCache(274, 8804, 11);
        }

        public static string GetString275()
        {
            return CachedStrings[275] ?? DecodeAndCache(275, 8815, 11);
        }

        public static string GetString276()
        {
            return CachedStrings[276] ?? DecodeAndCache(276, 8826, 11);
        }

        public static string GetString277()
        {
            return CachedStrings[277] ?? DecodeAndCache(277, 8837, 11);
        }

        public static string GetString278()
        {
            return CachedStrings[278] ?? DecodeAndCache(278, 8848, 11);
        }

        public static string GetString279()
        {
            return CachedStrings[279] ?? DecodeAndCache(279, 8859, 11);
        }

        public static string GetString280()
        {
            return CachedStrings[280] ?? DecodeAndCache(280, 8870, 11);
        }

        public static string GetString281()
        {
            return CachedStrings[281] ?? DecodeAndCache(281, 8881, 11);
        }

        public static string GetString282()
        {
            return CachedStrings[282] ?? DecodeAndCache(282, 8892, 11);
        }

        public static string GetString283()
        {
            return CachedStrings[283] ?? DecodeAndCache(283, 8903, 11);
        }

        public static string GetString284()
        {
            return CachedStrings[284] ?? DecodeAndCache(284, 8914, 11);
        }

        /// <summary>
        /// A 3-byte range at 8925 breaks the run of 11-byte ranges. That run resumes for 286 and
        /// 287, at 8928 and 8939, ending at 8950.
        /// </summary>
        public static string GetString285()
        {
            return CachedStrings[285] ?? DecodeAndCache(285, 8925, 3);
        }

        public static string GetString286()
        {
            return CachedStrings[286] ?? DecodeAndCache(286, 8928, 11);
        }

        public static string GetString287()
        {
            return CachedStrings[287] ?? DecodeAndCache(287, 8939, 11);
        }

        /// <summary>
        /// 288 and 289 read 25 bytes each, at 8950 and 8975; 290 to 292 then read 19 each, at 9000,
        /// 9019 and 9038, ending at 9057.
        /// </summary>
        public static string GetString288()
        {
            return CachedStrings[288] ?? DecodeAndCache(288, 8950, 25);
        }

        public static string GetString289()
        {
            return CachedStrings[289] ?? DecodeAndCache(289, 8975, 25);
        }

        public static string GetString290()
        {
            return CachedStrings[290] ?? DecodeAndCache(290, 9000, 19);
        }

        public static string GetString291()
        {
            return CachedStrings[291] ?? DecodeAndCache(291, 9019, 19);
        }

        public static string GetString292()
        {
            return CachedStrings[292] ?? DecodeAndCache(292, 9038, 19);
        }

        public static string GetString293()
        {
            return CachedStrings[293] ?? DecodeAndCache(293, 9057, 12);
        }

        public static string GetString294()
        {
            return CachedStrings[294] ?? DecodeAndCache(294, 9069, 16);
        }

        public static string GetString295()
        {
            return CachedStrings[295] ?? DecodeAndCache(295, 9085, 19);
        }

        public static string GetString296()
        {
            return CachedStrings[296] ?? DecodeAndCache(296, 9104, 14);
        }

        public static string GetString297()
        {
            return CachedStrings[297] ?? DecodeAndCache(297, 9118, 26);
        }

        public static string GetString298()
        {
            return CachedStrings[298] ?? DecodeAndCache(298, 9144, 15);
        }

        public static string GetString299()
        {
            return CachedStrings[299] ?? DecodeAndCache(299, 9159, 29);
        }

        /// <summary>
        /// 24 bytes from 9188 end at 9212, GetString301's offset.
        /// </summary>
        public static string GetString300()
        {
            return CachedStrings[300] ?? DecodeAndCache(300, 9188, 24);
        }

        public static string GetString301()
        {
            return CachedStrings[301] ?? DecodeAndCache(301, 9212, 20);
        }

        /// <summary>
        /// 108 bytes from 9232 end at 9340. GetString303 and GetString306 both read 61 bytes, at
        /// 9340 and 9453, on either side of the two 26-byte ranges of 304 and 305.
        /// </summary>
        public static string GetString302()
        {
            return CachedStrings[302] ?? DecodeAndCache(302, 9232, 108);
        }

        public static string GetString303()
        {
            return CachedStrings[303] ?? DecodeAndCache(303, 9340, 61);
        }

        public static string GetString304()
        {
            return CachedStrings[304] ?? DecodeAndCache(304, 9401, 26);
        }

        public static string GetString305()
        {
            return CachedStrings[305] ?? DecodeAndCache(305, 9427, 26);
        }

        public static string GetString306()
        {
            return CachedStrings[306] ?? DecodeAndCache(306, 9453, 61);
        }

        public static string GetString307()
        {
            return CachedStrings[307] ?? DecodeAndCache(307, 9514, 17);
        }

        /// <summary>
        /// 3 bytes at 9531; GetString309 starts at 9534.
        /// </summary>
        public static string GetString308()
        {
            return CachedStrings[308] ?? DecodeAndCache(308, 9531, 3);
        }

        public static string GetString309()
        {
            return CachedStrings[309] ?? DecodeAndCache(309, 9534, 23);
        }

        public static string GetString310()
        {
            return CachedStrings[310] ?? DecodeAndCache(310, 9557, 15);
        }

        public static string GetString311()
        {
            return CachedStrings[311] ?? DecodeAndCache(311, 9572, 19);
        }

        public static string GetString312()
        {
            return CachedStrings[312] ?? DecodeAndCache(312, 9591, 16);
        }

        public static string GetString313()
        {
            return CachedStrings[313] ?? DecodeAndCache(313, 9607, 26);
        }

        /// <summary>
        /// 66 bytes from 9633 end at 9699.
        /// </summary>
        public static string GetString314()
        {
            return CachedStrings[314] ?? DecodeAndCache(314, 9633, 66);
        }

        public static string GetString315()
        {
            return CachedStrings[315] ?? DecodeAndCache(315, 9699, 12);
        }

        public static string GetString316()
        {
            return CachedStrings[316] ?? DecodeAndCache(316, 9711, 13);
        }

        /// <summary>
        /// 5 bytes at 9724, ending at 9729; GetString325 later has the same 5-byte length at 9908.
        /// </summary>
        public static string GetString317()
        {
            return CachedStrings[317] ?? DecodeAndCache(317, 9724, 5);
        }

        public static string GetString318()
        {
            return CachedStrings[318] ?? DecodeAndCache(318, 9729, 17);
        }

        public static string GetString319()
        {
            return CachedStrings[319] ?? DecodeAndCache(319, 9746, 40);
        }

        public static string GetString320()
        {
            return CachedStrings[320] ?? DecodeAndCache(320, 9786, 4);
        }

        public static string GetString321()
        {
            return CachedStrings[321] ?? DecodeAndCache(321, 9790, 26);
        }

        public static string GetString322()
        {
            return CachedStrings[322] ?? DecodeAndCache(322, 9816, 17);
        }

        public static string GetString323()
        {
            return CachedStrings[323] ?? DecodeAndCache(323, 9833, 55);
        }

        public static string GetString324()
        {
            return CachedStrings[324] ?? DecodeAndCache(324, 9888, 20);
        }

        public static string GetString325()
        {
            return CachedStrings[325] ?? DecodeAndCache(325, 9908, 5);
        }

        public static string GetString326()
        {
            return CachedStrings[326] ?? DecodeAndCache(326, 9913, 82);
        }

        /// <summary>
        /// One byte at 9995, right before GetString328's 78 bytes from 9996.
        /// </summary>
        public static string GetString327()
        {
            return CachedStrings[327] ?? DecodeAndCache(327, 9995, 1);
        }

        public static string GetString328()
        {
            return CachedStrings[328] ?? DecodeAndCache(328, 9996, 78);
        }

        public static string GetString329()
        {
            return CachedStrings[329] ?? DecodeAndCache(329, 10074, 67);
        }

        /// <summary>
        /// 330 and 331 read 88 bytes each, at 10141 and 10229, ending at 10317.
        /// </summary>
        public static string GetString330()
        {
            return CachedStrings[330] ?? DecodeAndCache(330, 10141, 88);
        }

        public static string GetString331()
        {
            return CachedStrings[331] ?? DecodeAndCache(331, 10229, 88);
        }

        public static string GetString332()
        {
            return CachedStrings[332] ?? DecodeAndCache(332, 10317, 74);
        }

        public static string GetString333()
        {
            return CachedStrings[333] ?? DecodeAndCache(333, 10391, 41);
        }

        public static string GetString334()
        {
            return CachedStrings[334] ?? DecodeAndCache(334, 10432, 95);
        }

        /// <summary>
        /// 2 bytes at 10527, between two long ranges; GetString336 starts at 10529.
        /// </summary>
        public static string GetString335()
        {
            return CachedStrings[335] ?? DecodeAndCache(335, 10527, 2);
        }

        public static string GetString336()
        {
            return CachedStrings[336] ?? DecodeAndCache(336, 10529, 91);
        }

        public static string GetString337()
        {
            return CachedStrings[337] ?? DecodeAndCache(337, 10620, 80);
        }

        /// <summary>
        /// 338 and 339 read 101 bytes each, at 10700 and 10801, ending at 10902.
        /// </summary>
        public static string GetString338()
        {
            return CachedStrings[338] ?? DecodeAndCache(338, 10700, 101);
        }

        public static string GetString339()
        {
            return CachedStrings[339] ?? DecodeAndCache(339, 10801, 101);
        }

        public static string GetString340()
        {
            return CachedStrings[340] ?? DecodeAndCache(340, 10902, 87);
        }

        public static string GetString341()
        {
            return CachedStrings[341] ?? DecodeAndCache(341, 10989, 54);
        }

        /// <summary>
        /// 100 bytes from 11043 end at 11143.
        /// </summary>
        public static string GetString342()
        {
            return CachedStrings[342] ?? DecodeAndCache(342, 11043, 100);
        }

        public static string GetString343()
        {
            return CachedStrings[343] ?? DecodeAndCache(343, 11143, 96);
        }

        public static string GetString344()
        {
            return CachedStrings[344] ?? DecodeAndCache(344, 11239, 85);
        }

        /// <summary>
        /// 345 and 346 read 106 bytes each, at 11324 and 11430, ending at 11536.
        /// </summary>
        public static string GetString345()
        {
            return CachedStrings[345] ?? DecodeAndCache(345, 11324, 106);
        }

        public static string GetString346()
        {
            return CachedStrings[346] ?? DecodeAndCache(346, 11430, 106);
        }

        public static string GetString347()
        {
            return CachedStrings[347] ?? DecodeAndCache(347, 11536, 92);
        }

        public static string GetString348()
        {
            return CachedStrings[348] ?? DecodeAndCache(348, 11628, 59);
        }

        public static string GetString349()
        {
            return CachedStrings[349] ?? DecodeAndCache(349, 11687, 63);
        }

        /// <summary>
        /// 59 bytes from 11750 end at 11809; GetString348 reads the same length earlier, at 11628.
        /// </summary>
        public static string GetString350()
        {
            return CachedStrings[350] ?? DecodeAndCache(350, 11750, 59);
        }

        public static string GetString351()
        {
            return CachedStrings[351] ?? DecodeAndCache(351, 11809, 48);
        }

        /// <summary>
        /// 352 and 353 read 69 bytes each, at 11857 and 11926, ending at 11995.
        /// </summary>
        public static string GetString352()
        {
            return CachedStrings[352] ?? DecodeAndCache(352, 11857, 69);
        }

        public static string GetString353()
        {
            return CachedStrings[353] ?? DecodeAndCache(353, 11926, 69);
        }

        public static string GetString354()
        {
            return CachedStrings[354] ?? DecodeAndCache(354, 11995, 55);
        }

        public static string GetString355()
        {
            return CachedStrings[355] ?? DecodeAndCache(355, 12050, 22);
        }

        public static string GetString356()
        {
            return CachedStrings[356] ?? DecodeAndCache(356, 12072, 13);
        }

        public static string GetString357()
        {
            return CachedStrings[357] ?? DecodeAndCache(357, 12085, 17);
        }

        public static string GetString358()
        {
            return CachedStrings[358] ?? DecodeAndCache(358, 12102, 21);
        }

        public static string GetString359()
        {
            return CachedStrings[359] ?? DecodeAndCache(359, 12123, 18);
        }

        public static string GetString360()
        {
            return CachedStrings[360] ?? DecodeAndCache(360, 12141, 22);
        }

        /// <summary>
        /// 7 bytes at 12163, ending at 12170.
        /// </summary>
        public static string GetString361()
        {
            return CachedStrings[361] ?? DecodeAndCache(361, 12163, 7);
        }

        public static string GetString362()
        {
            return CachedStrings[362] ?? DecodeAndCache(362, 12170, 23);
        }

        /// <summary>
        /// 363 and 364 take 15 bytes each, at 12193 and 12208, ending at 12223.
        /// </summary>
        public static string GetString363()
        {
            return CachedStrings[363] ?? DecodeAndCache(363, 12193, 15);
        }

        public static string GetString364()
        {
            return CachedStrings[364] ?? DecodeAndCache(364, 12208, 15);
        }

        public static string GetString365()
        {
            return CachedStrings[365] ?? DecodeAndCache(365, 12223, 19);
        }

        public static string GetString366()
        {
            return CachedStrings[366] ?? DecodeAndCache(366, 12242, 21);
        }

        public static string GetString367()
        {
            return CachedStrings[367] ?? DecodeAndCache(367, 12263, 20);
        }

        public static string GetString368()
        {
            return CachedStrings[368] ?? DecodeAndCache(368, 12283, 26);
        }

        public static string GetString369()
        {
            return CachedStrings[369] ?? DecodeAndCache(369, 12309, 14);
        }

        public static string GetString370()
        {
            return CachedStrings[370] ?? DecodeAndCache(370, 12323, 19);
        }

        public static string GetString371()
        {
            return CachedStrings[371] ?? DecodeAndCache(371, 12342, 37);
        }

        /// <summary>
        /// 66 bytes from 12379 end at 12445, GetString373's start.
        /// </summary>
        public static string GetString372()
        {
            return CachedStrings[372] ?? DecodeAndCache(372, 12379, 66);
        }

        /// <summary>
        /// The last range: 12 bytes at 12445, so this getter needs Utf8Data to hold at least 12457
        /// bytes, the largest size any getter here requires. A next range placed after it would
        /// start at 12457 to keep the end-to-end layout.
        /// </summary>
        public static string GetString373()
        {
            return CachedStrings[373] ?? DecodeAndCache(373, 12445, 12);
        }
    }
}
