/*
 * Serves a fixed table of strings. Each string is stored as a run of UTF-8 bytes inside one shared
 * byte array and is decoded only when it is first asked for. Each public TextN accessor checks
 * slot N of a shared string cache. When that slot is null, the accessor calls the private decoder
 * with its own slot number, start offset and byte count, and the decoder turns that byte run into
 * a string, stores it in the slot and returns it. The runs lie end to end: each offset is the
 * previous offset plus the previous byte count, so the 398 runs cover bytes 0 through 9869 with no
 * gaps or overlaps. Both static arrays must hold data before the first accessor runs.
 */
using System.Runtime.InteropServices;
using System.Text;

namespace App.Strings
{
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    internal partial class EncodedStrings
    {
        /// <summary>
        /// Holds every byte run back to back. It has no initializer, so it stays null until
        /// something assigns it, and any decode before then throws ArgumentNullException from
        /// GetString. It needs at least 9870 bytes, because the last run (slot 397) starts at 9849
        /// and spans 21 bytes. A shorter array makes the affected accessors throw
        /// ArgumentOutOfRangeException. Replacing the array after some slots are filled leaves
        /// those slots holding text decoded from the old bytes.
        /// </summary>
        internal static byte[] EncodedData;

        /// <summary>
        /// Has one slot per accessor, indexed 0 through 397, so it needs a length of at least 398.
        /// A shorter array throws IndexOutOfRangeException inside the accessor before any decoding
        /// starts. A null slot means the string has not been decoded yet. Nothing here clears a
        /// slot once it is written. If the array itself is null, every accessor throws
        /// NullReferenceException on its first read.
        /// </summary>
        internal static string[] Cache;

        /// <summary>
        /// Decodes length bytes starting at offset and writes the result into Cache[index] before
        /// returning it; that write is what lets later calls to the same accessor skip decoding.
        /// The arguments are byte positions, not character positions. A run that holds multi-byte
        /// UTF-8 sequences yields fewer characters than its length. A run cut off inside a sequence
        /// gets replacement characters from the default UTF-8 decoder rather than an exception.
        /// Offset plus length must not pass the end of EncodedData.
        /// </summary>
        private static string DecodeText(int index, int offset, int length)
        {
            // GetString reads exactly length bytes from offset and does not stop at any
            // terminator, so the byte counts passed in by the accessors alone mark where each
            // string ends. For example, offset 41 with length 24 reads bytes 41 through 64
            // inclusive.
            string text = Encoding.UTF8.GetString(EncodedData, offset, length);
            // The store happens before the return and takes no lock. Two threads that both find
            // the same slot null can each decode and write; the later write replaces the earlier
            // one with a string of the same characters.
            Cache[index] = text;
            // Returns the reference just stored, so callers after the first get that same cached
            // instance back through the ?? in the accessor.
            return text;
        }

        /// <summary>
        /// Slot 0 has a byte count of zero, so GetString reads no bytes and returns a zero-length
        /// string. That string is not null, so from the second call on the ?? returns it straight
        /// from the cache.
        /// </summary>
        public static string Text0()
        {
            return Cache[0] ?? DecodeText(0, 0, 0);
        }

        /// <summary>
        /// Begins the byte layout at offset 0 and covers bytes 0 through 40. Its end, 0 + 41 = 41,
        /// is exactly the offset Text2 starts from.
        /// </summary>
        public static string Text1()
        {
            return Cache[1] ?? DecodeText(1, 0, 41);
        }

        /// <summary>
        /// Offset 41 is Text1's offset 0 plus its 41 bytes. This run ends at 41 + 24 = 65, the
        /// offset Text3 uses. Changing any byte count means shifting every later offset by the same
        /// amount, or the runs will overlap or leave gaps.
        /// </summary>
        public static string Text2()
        {
            return Cache[2] ?? DecodeText(2, 41, 24);
        }

        public static string Text3()
        {
            return Cache[3] ?? DecodeText(3, 65, 18);
        }

        /// <summary>
        /// Like every accessor, reads slot 4 through the ?? operator. A filled slot short-circuits,
        /// so DecodeText is never entered and EncodedData is read only on the call that finds the
        /// slot null.
        /// </summary>
        public static string Text4()
        {
            return Cache[4] ?? DecodeText(4, 83, 20);
        }

        /// <summary>
        /// On the first call Cache[5] is null, so DecodeText(5, 103, 34) reads bytes 103 through
        /// 136, stores the string in slot 5 and returns it. A second call finds slot 5 filled and
        /// returns that same string without touching EncodedData.
        /// </summary>
        public static string Text5()
        {
            return Cache[5] ?? DecodeText(5, 103, 34);
        }

        public static string Text6()
        {
            return Cache[6] ?? DecodeText(6, 137, 24);
        }

        /// <summary>
        /// Covers bytes 161 through 177, and 161 + 17 = 178 is where Text8 begins. The slot number
        /// passed to DecodeText matches the Cache index read on the same line; if those two
        /// differed, the decoded string would land in a slot this accessor never checks, and it
        /// would decode again on every call.
        /// </summary>
        public static string Text7()
        {
            return Cache[7] ?? DecodeText(7, 161, 17);
        }

        public static string Text8()
        {
            return Cache[8] ?? DecodeText(8, 178, 23);
        }

        public static string Text9()
        {
            return Cache[9] ?? DecodeText(9, 201, 19);
        }

        /// <summary>
        /// Reads 43 bytes, 220 through 262. The next run, Text11, starts at 263. Because 43 is a
        /// byte count, the returned string has fewer than 43 characters if the run contains
        /// multi-byte sequences.
        /// </summary>
        public static string Text10()
        {
            return Cache[10] ?? DecodeText(10, 220, 43);
        }

        public static string Text11()
        {
            return Cache[11] ?? DecodeText(11, 263, 24);
        }

        public static string Text12()
        {
            return Cache[12] ?? DecodeText(12, 287, 32);
        }

        public static string Text13()
        {
            return Cache[13] ?? DecodeText(13, 319, 27);
        }

        public static string Text14()
        {
            return Cache[14] ?? DecodeText(14, 346, 36);
        }

        /// <summary>
        /// Spans bytes 382 through 403; 382 + 22 = 404 is the start of Text16's five-byte run.
        /// </summary>
        public static string Text15()
        {
            return Cache[15] ?? DecodeText(15, 382, 22);
        }

        /// <summary>
        /// Five bytes, 404 through 408. Text17 then starts at 409.
        /// </summary>
        public static string Text16()
        {
            return Cache[16] ?? DecodeText(16, 404, 5);
        }

        public static string Text17()
        {
            return Cache[17] ?? DecodeText(17, 409, 9);
        }

        /// <summary>
        /// A three-byte run at 418 through 420. Text19 follows at 421.
        /// </summary>
        public static string Text18()
        {
            return Cache[18] ?? DecodeText(18, 418, 3);
        }

        public static string Text19()
        {
            return Cache[19] ?? DecodeText(19, 421, 26);
        }

        public static string Text20()
        {
            return Cache[20] ?? DecodeText(20, 447, 8);
        }

        public static string Text21()
        {
            return Cache[21] ?? DecodeText(21, 455, 37);
        }

        public static string Text22()
        {
            return Cache[22] ?? DecodeText(22, 492, 17);
        }

        public static string Text23()
        {
            return Cache[23] ?? DecodeText(23, 509, 11);
        }

        public static string Text24()
        {
            return Cache[24] ?? DecodeText(24, 520, 10);
        }

        public static string Text25()
        {
            return Cache[25] ?? DecodeText(25, 530, 5);
        }

        public static string Text26()
        {
            return Cache[26] ?? DecodeText(26, 535, 29);
        }

        /// <summary>
        /// A single byte at 564. One byte decodes to one ordinary character only if its value is
        /// below 0x80; any other lone byte is an incomplete UTF-8 sequence and comes back as a
        /// replacement character. Text28 starts at 565.
        /// </summary>
        public static string Text27()
        {
            return Cache[27] ?? DecodeText(27, 564, 1);
        }

        public static string Text28()
        {
            return Cache[28] ?? DecodeText(28, 565, 19);
        }

        public static string Text29()
        {
            return Cache[29] ?? DecodeText(29, 584, 9);
        }

        public static string Text30()
        {
            return Cache[30] ?? DecodeText(30, 593, 4);
        }

        public static string Text31()
        {
            return Cache[31] ?? DecodeText(31, 597, 4);
        }

        public static string Text32()
        {
            return Cache[32] ?? DecodeText(32, 601, 5);
        }

        public static string Text33()
        {
            return Cache[33] ?? DecodeText(33, 606, 31);
        }

        public static string Text34()
        {
            return Cache[34] ?? DecodeText(34, 637, 15);
        }

        public static string Text35()
        {
            return Cache[35] ?? DecodeText(35, 652, 39);
        }

        public static string Text36()
        {
            return Cache[36] ?? DecodeText(36, 691, 22);
        }

        public static string Text37()
        {
            return Cache[37] ?? DecodeText(37, 713, 20);
        }

        /// <summary>
        /// Another one-byte run, at offset 733, so the same single-byte rule as Text27 applies.
        /// Text39 picks up at 734.
        /// </summary>
        public static string Text38()
        {
            return Cache[38] ?? DecodeText(38, 733, 1);
        }

        public static string Text39()
        {
            return Cache[39] ?? DecodeText(39, 734, 29);
        }

        public static string Text40()
        {
            return Cache[40] ?? DecodeText(40, 763, 28);
        }

        /// <summary>
        /// Reads 48 bytes, 791 through 838, and Text42 starts at 839.
        /// </summary>
        public static string Text41()
        {
            return Cache[41] ?? DecodeText(41, 791, 48);
        }

        public static string Text42()
        {
            return Cache[42] ?? DecodeText(42, 839, 17);
        }

        public static string Text43()
        {
            return Cache[43] ?? DecodeText(43, 856, 27);
        }

        public static string Text44()
        {
            return Cache[44] ?? DecodeText(44, 883, 29);
        }

        public static string Text45()
        {
            return Cache[45] ?? DecodeText(45, 912, 24);
        }

        public static string Text46()
        {
            return Cache[46] ?? DecodeText(46, 936, 42);
        }

        public static string Text47()
        {
            return Cache[47] ?? DecodeText(47, 978, 40);
        }

        public static string Text48()
        {
            return Cache[48] ?? DecodeText(48, 1018, 30);
        }

        public static string Text49()
        {
            return Cache[49] ?? DecodeText(49, 1048, 20);
        }

        /// <summary>
        /// Covers bytes 1068 through 1113, since 1068 + 46 = 1114 is Text51's offset.
        /// </summary>
        public static string Text50()
        {
            return Cache[50] ?? DecodeText(50, 1068, 46);
        }

        public static string Text51()
        {
            return Cache[51] ?? DecodeText(51, 1114, 29);
        }

        public static string Text52()
        {
            return Cache[52] ?? DecodeText(52, 1143, 33);
        }

        public static string Text53()
        {
            return Cache[53] ?? DecodeText(53, 1176, 18);
        }

        public static string Text54()
        {
            return Cache[54] ?? DecodeText(54, 1194, 14);
        }

        /// <summary>
        /// Text55 and Text56 both span 29 bytes but read different ranges: 1208 through 1236 here,
        /// 1237 through 1265 for Text56. Equal byte counts say nothing about whether the two
        /// strings match.
        /// </summary>
        public static string Text55()
        {
            return Cache[55] ?? DecodeText(55, 1208, 29);
        }

        public static string Text56()
        {
            return Cache[56] ?? DecodeText(56, 1237, 29);
        }

        public static string Text57()
        {
            return Cache[57] ?? DecodeText(57, 1266, 26);
        }

        public static string Text58()
        {
            return Cache[58] ?? DecodeText(58, 1292, 27);
        }

        public static string Text59()
        {
            return Cache[59] ?? DecodeText(59, 1319, 28);
        }

        public static string Text60()
        {
            return Cache[60] ?? DecodeText(60, 1347, 24);
        }

        public static string Text61()
        {
            return Cache[61] ?? DecodeText(61, 1371, 16);
        }

        public static string Text62()
        {
            return Cache[62] ?? DecodeText(62, 1387, 39);
        }

        public static string Text63()
        {
            return Cache[63] ?? DecodeText(63, 1426, 23);
        }

        public static string Text64()
        {
            return Cache[64] ?? DecodeText(64, 1449, 46);
        }

        public static string Text65()
        {
            return Cache[65] ?? DecodeText(65, 1495, 34);
        }

        public static string Text66()
        {
            return Cache[66] ?? DecodeText(66, 1529, 19);
        }

        public static string Text67()
        {
            return Cache[67] ?? DecodeText(67, 1548, 28);
        }

        public static string Text68()
        {
            return Cache[68] ?? DecodeText(68, 1576, 17);
        }

        public static string Text69()
        {
            return Cache[69] ?? DecodeText(69, 1593, 35);
        }

        /// <summary>
        /// Forty bytes, 1628 through 1667. It ends where the run of alternating short slots begins.
        /// </summary>
        public static string Text70()
        {
            return Cache[70] ?? DecodeText(70, 1628, 40);
        }

        /// <summary>
        /// A two-byte run at 1668 and 1669. Every odd slot from 71 through 113 spans exactly two
        /// bytes, while the even slots between them carry longer runs. Inserting or resizing any of
        /// them shifts the offsets of all the slots after it.
        /// </summary>
        public static string Text71()
        {
            return Cache[71] ?? DecodeText(71, 1668, 2);
        }

        public static string Text72()
        {
            return Cache[72] ?? DecodeText(72, 1670, 14);
        }

        public static string Text73()
        {
            return Cache[73] ?? DecodeText(73, 1684, 2);
        }

        public static string Text74()
        {
            return Cache[74] ?? DecodeText(74, 1686, 18);
        }

        public static string Text75()
        {
            return Cache[75] ?? DecodeText(75, 1704, 2);
        }

        /// <summary>
        /// Sits between two-byte runs: Text75 covers 1704 and 1705, this run covers 1706 through
        /// 1714, and Text77 starts at 1715.
        /// </summary>
        public static string Text76()
        {
            return Cache[76] ?? DecodeText(76, 1706, 9);
        }

        public static string Text77()
        {
            return Cache[77] ?? DecodeText(77, 1715, 2);
        }

        public static string Text78()
        {
            return Cache[78] ?? DecodeText(78, 1717, 5);
        }

        public static string Text79()
        {
            return Cache[79] ?? DecodeText(79, 1722, 2);
        }

        /// <summary>
        /// Seven bytes, 1724 through 1730. Text81's two-byte run follows at 1731.
        /// </summary>
        public static string Text80()
        {
            return Cache[80] ?? DecodeText(80, 1724, 7);
        }

        public static string Text81()
        {
            return Cache[81] ?? DecodeText(81, 1731, 2);
        }

        public static string Text82()
        {
            return Cache[82] ?? DecodeText(82, 1733, 16);
        }

        public static string Text83()
        {
            return Cache[83] ?? DecodeText(83, 1749, 2);
        }

        public static string Text84()
        {
            return Cache[84] ?? DecodeText(84, 1751, 7);
        }

        public static string Text85()
        {
            return Cache[85] ?? DecodeText(85, 1758, 2);
        }

        /// <summary>
        /// Eight bytes, 1760 through 1767, bounded by Text85 (1758 and 1759) and Text87 (1768).
        /// </summary>
        public static string Text86()
        {
            return Cache[86] ?? DecodeText(86, 1760, 8);
        }

        public static string Text87()
        {
            return Cache[87] ?? DecodeText(87, 1768, 2);
        }

        public static string Text88()
        {
            return Cache[88] ?? DecodeText(88, 1770, 9);
        }

        public static string Text89()
        {
            return Cache[89] ?? DecodeText(89, 1779, 2);
        }

        public static string Text90()
        {
            return Cache[90] ?? DecodeText(90, 1781, 5);
        }

        public static string Text91()
        {
            return Cache[91] ?? DecodeText(91, 1786, 2);
        }

        public static string Text92()
        {
            return Cache[92] ?? DecodeText(92, 1788, 9);
        }

        public static string Text93()
        {
            return Cache[93] ?? DecodeText(93, 1797, 2);
        }

        public static string Text94()
        {
            return Cache[94] ?? DecodeText(94, 1799, 10);
        }

        public static string Text95()
        {
            return Cache[95] ?? DecodeText(95, 1809, 2);
        }

        public static string Text96()
        {
            return Cache[96] ?? DecodeText(96, 1811, 8);
        }

        public static string Text97()
        {
            return Cache[97] ?? DecodeText(97, 1819, 2);
        }

        public static string Text98()
        {
            return Cache[98] ?? DecodeText(98, 1821, 6);
        }

        public static string Text99()
        {
            return Cache[99] ?? DecodeText(99, 1827, 2);
        }

        /// <summary>
        /// Reads bytes 1829 through 1836. The slot index 100 is the same number that appears in the
        /// method name, the Cache read and the first DecodeText argument.
        /// </summary>
        public static string Text100()
        {
            return Cache[100] ?? DecodeText(100, 1829, 8);
        }

        public static string Text101()
        {
            return Cache[101] ?? DecodeText(101, 1837, 2);
        }

        public static string Text102()
        {
            return Cache[102] ?? DecodeText(102, 1839, 9);
        }

        public static string Text103()
        {
            return Cache[103] ?? DecodeText(103, 1848, 2);
        }

        public static string Text104()
        {
            return Cache[104] ?? DecodeText(104, 1850, 9);
        }

        public static string Text105()
        {
            return Cache[105] ?? DecodeText(105, 1859, 2);
        }

        public static string Text106()
        {
            return Cache[106] ?? DecodeText(106, 1861, 15);
        }

        public static string Text107()
        {
            return Cache[107] ?? DecodeText(107, 1876, 2);
        }

        public static string Text108()
        {
            return Cache[108] ?? DecodeText(108, 1878, 16);
        }

        /// <summary>
        /// Two bytes at 1894 and 1895; 1894 + 2 = 1896 is Text110's offset.
        /// </summary>
        public static string Text109()
        {
            return Cache[109] ?? DecodeText(109, 1894, 2);
        }

        public static string Text110()
        {
            return Cache[110] ?? DecodeText(110, 1896, 10);
        }

        public static string Text111()
        {
            return Cache[111] ?? DecodeText(111, 1906, 2);
        }

        public static string Text112()
        {
            return Cache[112] ?? DecodeText(112, 1908, 5);
        }

        public static string Text113()
        {
            return Cache[113] ?? DecodeText(113, 1913, 2);
        }

        public static string Text114()
        {
            return Cache[114] ?? DecodeText(114, 1915, 6);
        }

        /// <summary>
        /// Five bytes, 1921 through 1925, which breaks the two-byte pattern of the odd slots before
        /// it. Text117 is also five bytes, at 1945, after Text116's 19-byte run from 1926.
        /// </summary>
        public static string Text115()
        {
            return Cache[115] ?? DecodeText(115, 1921, 5);
        }

        public static string Text116()
        {
            return Cache[116] ?? DecodeText(116, 1926, 19);
        }

        public static string Text117()
        {
            return Cache[117] ?? DecodeText(117, 1945, 5);
        }

        public static string Text118()
        {
            return Cache[118] ?? DecodeText(118, 1950, 21);
        }

        /// <summary>
        /// Back to a two-byte run, at 1971 and 1972. Text120 starts at 1973.
        /// </summary>
        public static string Text119()
        {
            return Cache[119] ?? DecodeText(119, 1971, 2);
        }

        public static string Text120()
        {
            return Cache[120] ?? DecodeText(120, 1973, 8);
        }

        public static string Text121()
        {
            return Cache[121] ?? DecodeText(121, 1981, 2);
        }

        public static string Text122()
        {
            return Cache[122] ?? DecodeText(122, 1983, 23);
        }

        public static string Text123()
        {
            return Cache[123] ?? DecodeText(123, 2006, 2);
        }

        public static string Text124()
        {
            return Cache[124] ?? DecodeText(124, 2008, 11);
        }

        public static string Text125()
        {
            return Cache[125] ?? DecodeText(125, 2019, 2);
        }

        public static string Text126()
        {
            return Cache[126] ?? DecodeText(126, 2021, 13);
        }

        public static string Text127()
        {
            return Cache[127] ?? DecodeText(127, 2034, 2);
        }

        public static string Text128()
        {
            return Cache[128] ?? DecodeText(128, 2036, 12);
        }

        public static string Text129()
        {
            return Cache[129] ?? DecodeText(129, 2048, 2);
        }

        public static string Text130()
        {
            return Cache[130] ?? DecodeText(130, 2050, 7);
        }

        public static string Text131()
        {
            return Cache[131] ?? DecodeText(131, 2057, 2);
        }

        public static string Text132()
        {
            return Cache[132] ?? DecodeText(132, 2059, 21);
        }

        public static string Text133()
        {
            return Cache[133] ?? DecodeText(133, 2080, 2);
        }

        public static string Text134()
        {
            return Cache[134] ?? DecodeText(134, 2082, 8);
        }

        public static string Text135()
        {
            return Cache[135] ?? DecodeText(135, 2090, 2);
        }

        public static string Text136()
        {
            return Cache[136] ?? DecodeText(136, 2092, 20);
        }

        public static string Text137()
        {
            return Cache[137] ?? DecodeText(137, 2112, 5);
        }

        public static string Text138()
        {
            return Cache[138] ?? DecodeText(138, 2117, 29);
        }

        public static string Text139()
        {
            return Cache[139] ?? DecodeText(139, 2146, 5);
        }

        public static string Text140()
        {
            return Cache[140] ?? DecodeText(140, 2151, 14);
        }

        public static string Text141()
        {
            return Cache[141] ?? DecodeText(141, 2165, 5);
        }

        /// <summary>
        /// A two-byte run at 2170 and 2171, placed between five-byte runs at 2165 (Text141) and
        /// 2172 (Text143).
        /// </summary>
        public static string Text142()
        {
            return Cache[142] ?? DecodeText(142, 2170, 2);
        }

        public static string Text143()
        {
            return Cache[143] ?? DecodeText(143, 2172, 5);
        }

        public static string Text144()
        {
            return Cache[144] ?? DecodeText(144, 2177, 5);
        }

        public static string Text145()
        {
            return Cache[145] ?? DecodeText(145, 2182, 18);
        }

        public static string Text146()
        {
            return Cache[146] ?? DecodeText(146, 2200, 10);
        }

        public static string Text147()
        {
            return Cache[147] ?? DecodeText(147, 2210, 5);
        }

        public static string Text148()
        {
            return Cache[148] ?? DecodeText(148, 2215, 5);
        }

        public static string Text149()
        {
            return Cache[149] ?? DecodeText(149, 2220, 6);
        }

        public static string Text150()
        {
            return Cache[150] ?? DecodeText(150, 2226, 6);
        }

        /// <summary>
        /// The first of four adjacent 19-byte runs, starting at 2232, 2251, 2270 and 2289 (Text151
        /// through Text154). Together they cover 2232 through 2307, and Text155 starts at 2308.
        /// </summary>
        public static string Text151()
        {
            return Cache[151] ?? DecodeText(151, 2232, 19);
        }

        public static string Text152()
        {
            return Cache[152] ?? DecodeText(152, 2251, 19);
        }

        public static string Text153()
        {
            return Cache[153] ?? DecodeText(153, 2270, 19);
        }

        public static string Text154()
        {
            return Cache[154] ?? DecodeText(154, 2289, 19);
        }

        public static string Text155()
        {
            return Cache[155] ?? DecodeText(155, 2308, 24);
        }

        public static string Text156()
        {
            return Cache[156] ?? DecodeText(156, 2332, 20);
        }

        public static string Text157()
        {
            return Cache[157] ?? DecodeText(157, 2352, 15);
        }

        public static string Text158()
        {
            return Cache[158] ?? DecodeText(158, 2367, 19);
        }

        public static string Text159()
        {
            return Cache[159] ?? DecodeText(159, 2386, 16);
        }

        public static string Text160()
        {
            return Cache[160] ?? DecodeText(160, 2402, 28);
        }

        public static string Text161()
        {
            return Cache[161] ?? DecodeText(161, 2430, 19);
        }

        public static string Text162()
        {
            return Cache[162] ?? DecodeText(162, 2449, 23);
        }

        public static string Text163()
        {
            return Cache[163] ?? DecodeText(163, 2472, 23);
        }

        public static string Text164()
        {
            return Cache[164] ?? DecodeText(164, 2495, 28);
        }

        public static string Text165()
        {
            return Cache[165] ?? DecodeText(165, 2523, 28);
        }

        public static string Text166()
        {
            return Cache[166] ?? DecodeText(166, 2551, 27);
        }

        public static string Text167()
        {
            return Cache[167] ?? DecodeText(167, 2578, 21);
        }

        public static string Text168()
        {
            return Cache[168] ?? DecodeText(168, 2599, 21);
        }

        public static string Text169()
        {
            return Cache[169] ?? DecodeText(169, 2620, 21);
        }

        public static string Text170()
        {
            return Cache[170] ?? DecodeText(170, 2641, 29);
        }

        /// <summary>
        /// Text170 and Text171 are both 29 bytes, covering 2641 through 2669 and 2670 through 2698
        /// respectively.
        /// </summary>
        public static string Text171()
        {
            return Cache[171] ?? DecodeText(171, 2670, 29);
        }

        public static string Text172()
        {
            return Cache[172] ?? DecodeText(172, 2699, 14);
        }

        public static string Text173()
        {
            return Cache[173] ?? DecodeText(173, 2713, 26);
        }

        public static string Text174()
        {
            return Cache[174] ?? DecodeText(174, 2739, 26);
        }

        public static string Text175()
        {
            return Cache[175] ?? DecodeText(175, 2765, 30);
        }

        public static string Text176()
        {
            return Cache[176] ?? DecodeText(176, 2795, 30);
        }

        public static string Text177()
        {
            return Cache[177] ?? DecodeText(177, 2825, 30);
        }

        /// <summary>
        /// Reads 46 bytes, 2855 through 2900. Text179 starts at 2901.
        /// </summary>
        public static string Text178()
        {
            return Cache[178] ?? DecodeText(178, 2855, 46);
        }

        public static string Text179()
        {
            return Cache[179] ?? DecodeText(179, 2901, 44);
        }

        public static string Text180()
        {
            return Cache[180] ?? DecodeText(180, 2945, 44);
        }

        public static string Text181()
        {
            return Cache[181] ?? DecodeText(181, 2989, 43);
        }

        public static string Text182()
        {
            return Cache[182] ?? DecodeText(182, 3032, 45);
        }

        public static string Text183()
        {
            return Cache[183] ?? DecodeText(183, 3077, 42);
        }

        public static string Text184()
        {
            return Cache[184] ?? DecodeText(184, 3119, 46);
        }

        public static string Text185()
        {
            return Cache[185] ?? DecodeText(185, 3165, 22);
        }

        public static string Text186()
        {
            return Cache[186] ?? DecodeText(186, 3187, 22);
        }

        public static string Text187()
        {
            return Cache[187] ?? DecodeText(187, 3209, 40);
        }

        public static string Text188()
        {
            return Cache[188] ?? DecodeText(188, 3249, 17);
        }

        public static string Text189()
        {
            return Cache[189] ?? DecodeText(189, 3266, 17);
        }

        /// <summary>
        /// The first of four 16-byte runs (slots 190 through 193), starting at 3283, 3299, 3315 and
        /// 3331. Together they span 64 bytes and end just before Text194 at 3347.
        /// </summary>
        public static string Text190()
        {
            return Cache[190] ?? DecodeText(190, 3283, 16);
        }

        public static string Text191()
        {
            return Cache[191] ?? DecodeText(191, 3299, 16);
        }

        public static string Text192()
        {
            return Cache[192] ?? DecodeText(192, 3315, 16);
        }

        public static string Text193()
        {
            return Cache[193] ?? DecodeText(193, 3331, 16);
        }

        public static string Text194()
        {
            return Cache[194] ?? DecodeText(194, 3347, 28);
        }

        public static string Text195()
        {
            return Cache[195] ?? DecodeText(195, 3375, 28);
        }

        public static string Text196()
        {
            return Cache[196] ?? DecodeText(196, 3403, 20);
        }

        public static string Text197()
        {
            return Cache[197] ?? DecodeText(197, 3423, 20);
        }

        public static string Text198()
        {
            return Cache[198] ?? DecodeText(198, 3443, 20);
        }

        public static string Text199()
        {
            return Cache[199] ?? DecodeText(199, 3463, 20);
        }

        /// <summary>
        /// Nineteen bytes, 3483 through 3501. Text201 is also 19 bytes and continues at 3502.
        /// </summary>
        public static string Text200()
        {
            return Cache[200] ?? DecodeText(200, 3483, 19);
        }

        public static string Text201()
        {
            return Cache[201] ?? DecodeText(201, 3502, 19);
        }

        public static string Text202()
        {
            return Cache[202] ?? DecodeText(202, 3521, 18);
        }

        public static string Text203()
        {
            return Cache[203] ?? DecodeText(203, 3539, 18);
        }

        public static string Text204()
        {
            return Cache[204] ?? DecodeText(204, 3557, 30);
        }

        public static string Text205()
        {
            return Cache[205] ?? DecodeText(205, 3587, 21);
        }

        public static string Text206()
        {
            return Cache[206] ?? DecodeText(206, 3608, 22);
        }

        public static string Text207()
        {
            return Cache[207] ?? DecodeText(207, 3630, 21);
        }

        public static string Text208()
        {
            return Cache[208] ?? DecodeText(208, 3651, 20);
        }

        public static string Text209()
        {
            return Cache[209] ?? DecodeText(209, 3671, 18);
        }

        public static string Text210()
        {
            return Cache[210] ?? DecodeText(210, 3689, 31);
        }

        public static string Text211()
        {
            return Cache[211] ?? DecodeText(211, 3720, 22);
        }

        public static string Text212()
        {
            return Cache[212] ?? DecodeText(212, 3742, 21);
        }

        public static string Text213()
        {
            return Cache[213] ?? DecodeText(213, 3763, 25);
        }

        public static string Text214()
        {
            return Cache[214] ?? DecodeText(214, 3788, 23);
        }

        public static string Text215()
        {
            return Cache[215] ?? DecodeText(215, 3811, 24);
        }

        public static string Text216()
        {
            return Cache[216] ?? DecodeText(216, 3835, 23);
        }

        public static string Text217()
        {
            return Cache[217] ?? DecodeText(217, 3858, 37);
        }

        /// <summary>
        /// Covers bytes 3895 through 3924; 3895 + 30 = 3925 is Text219's offset.
        /// </summary>
        public static string Text218()
        {
            return Cache[218] ?? DecodeText(218, 3895, 30);
        }

        public static string Text219()
        {
            return Cache[219] ?? DecodeText(219, 3925, 34);
        }

        public static string Text220()
        {
            return Cache[220] ?? DecodeText(220, 3959, 31);
        }

        public static string Text221()
        {
            return Cache[221] ?? DecodeText(221, 3990, 39);
        }

        public static string Text222()
        {
            return Cache[222] ?? DecodeText(222, 4029, 34);
        }

        public static string Text223()
        {
            return Cache[223] ?? DecodeText(223, 4063, 45);
        }

        public static string Text224()
        {
            return Cache[224] ?? DecodeText(224, 4108, 39);
        }

        public static string Text225()
        {
            return Cache[225] ?? DecodeText(225, 4147, 32);
        }

        public static string Text226()
        {
            return Cache[226] ?? DecodeText(226, 4179, 34);
        }

        public static string Text227()
        {
            return Cache[227] ?? DecodeText(227, 4213, 36);
        }

        public static string Text228()
        {
            return Cache[228] ?? DecodeText(228, 4249, 28);
        }

        public static string Text229()
        {
            return Cache[229] ?? DecodeText(229, 4277, 27);
        }

        public static string Text230()
        {
            return Cache[230] ?? DecodeText(230, 4304, 32);
        }

        public static string Text231()
        {
            return Cache[231] ?? DecodeText(231, 4336, 30);
        }

        public static string Text232()
        {
            return Cache[232] ?? DecodeText(232, 4366, 36);
        }

        public static string Text233()
        {
            return Cache[233] ?? DecodeText(233, 4402, 29);
        }

        public static string Text234()
        {
            return Cache[234] ?? DecodeText(234, 4431, 45);
        }

        /// <summary>
        /// Opens a block of eight 25-byte runs, slots 235 through 242. Slot k starts at 4476 + 25 ×
        /// (k − 235). The block covers 4476 through 4675, and Text243 starts at 4676.
        /// </summary>
        public static string Text235()
        {
            return Cache[235] ?? DecodeText(235, 4476, 25);
        }

        public static string Text236()
        {
            return Cache[236] ?? DecodeText(236, 4501, 25);
        }

        public static string Text237()
        {
            return Cache[237] ?? DecodeText(237, 4526, 25);
        }

        public static string Text238()
        {
            return Cache[238] ?? DecodeText(238, 4551, 25);
        }

        public static string Text239()
        {
            return Cache[239] ?? DecodeText(239, 4576, 25);
        }

        /// <summary>
        /// Follows the formula for the 25-byte block: 4476 + 25 × 5 = 4601, so this run reads 4601
        /// through 4625.
        /// </summary>
        public static string Text240()
        {
            return Cache[240] ?? DecodeText(240, 4601, 25);
        }

        public static string Text241()
        {
            return Cache[241] ?? DecodeText(241, 4626, 25);
        }

        public static string Text242()
        {
            return Cache[242] ?? DecodeText(242, 4651, 25);
        }

        public static string Text243()
        {
            return Cache[243] ?? DecodeText(243, 4676, 31);
        }

        public static string Text244()
        {
            return Cache[244] ?? DecodeText(244, 4707, 20);
        }

        public static string Text245()
        {
            return Cache[245] ?? DecodeText(245, 4727, 31);
        }

        public static string Text246()
        {
            return Cache[246] ?? DecodeText(246, 4758, 23);
        }

        public static string Text247()
        {
            return Cache[247] ?? DecodeText(247, 4781, 24);
        }

        public static string Text248()
        {
            return Cache[248] ?? DecodeText(248, 4805, 28);
        }

        public static string Text249()
        {
            return Cache[249] ?? DecodeText(249, 4833, 33);
        }

        public static string Text250()
        {
            return Cache[250] ?? DecodeText(250, 4866, 32);
        }

        public static string Text251()
        {
            return Cache[251] ?? DecodeText(251, 4898, 26);
        }

        public static string Text252()
        {
            return Cache[252] ?? DecodeText(252, 4924, 34);
        }

        public static string Text253()
        {
            return Cache[253] ?? DecodeText(253, 4958, 19);
        }

        public static string Text254()
        {
            return Cache[254] ?? DecodeText(254, 4977, 31);
        }

        public static string Text255()
        {
            return Cache[255] ?? DecodeText(255, 5008, 35);
        }

        /// <summary>
        /// Reads 52 bytes, 5043 through 5094. Text257 continues at 5095.
        /// </summary>
        public static string Text256()
        {
            return Cache[256] ?? DecodeText(256, 5043, 52);
        }

        public static string Text257()
        {
            return Cache[257] ?? DecodeText(257, 5095, 50);
        }

        public static string Text258()
        {
            return Cache[258] ?? DecodeText(258, 5145, 49);
        }

        public static string Text259()
        {
            return Cache[259] ?? DecodeText(259, 5194, 51);
        }

        public static string Text260()
        {
            return Cache[260] ?? DecodeText(260, 5245, 48);
        }

        public static string Text261()
        {
            return Cache[261] ?? DecodeText(261, 5293, 51);
        }

        public static string Text262()
        {
            return Cache[262] ?? DecodeText(262, 5344, 28);
        }

        public static string Text263()
        {
            return Cache[263] ?? DecodeText(263, 5372, 46);
        }

        public static string Text264()
        {
            return Cache[264] ?? DecodeText(264, 5418, 23);
        }

        public static string Text265()
        {
            return Cache[265] ?? DecodeText(265, 5441, 22);
        }

        public static string Text266()
        {
            return Cache[266] ?? DecodeText(266, 5463, 34);
        }

        public static string Text267()
        {
            return Cache[267] ?? DecodeText(267, 5497, 26);
        }

        public static string Text268()
        {
            return Cache[268] ?? DecodeText(268, 5523, 25);
        }

        public static string Text269()
        {
            return Cache[269] ?? DecodeText(269, 5548, 24);
        }

        public static string Text270()
        {
            return Cache[270] ?? DecodeText(270, 5572, 11);
        }

        public static string Text271()
        {
            return Cache[271] ?? DecodeText(271, 5583, 16);
        }

        public static string Text272()
        {
            return Cache[272] ?? DecodeText(272, 5599, 20);
        }

        public static string Text273()
        {
            return Cache[273] ?? DecodeText(273, 5619, 19);
        }

        /// <summary>
        /// Seventeen bytes, 5638 through 5654. Text275's twelve-byte run follows at 5655.
        /// </summary>
        public static string Text274()
        {
            return Cache[274] ?? DecodeText(274, 5638, 17);
        }

        public static string Text275()
        {
            return Cache[275] ?? DecodeText(275, 5655, 12);
        }

        public static string Text276()
        {
            return Cache[276] ?? DecodeText(276, 5667, 23);
        }

        public static string Text277()
        {
            return Cache[277] ?? DecodeText(277, 5690, 27);
        }

        public static string Text278()
        {
            return Cache[278] ?? DecodeText(278, 5717, 10);
        }

        public static string Text279()
        {
            return Cache[279] ?? DecodeText(279, 5727, 26);
        }

        public static string Text280()
        {
            return Cache[280] ?? DecodeText(280, 5753, 19);
        }

        public static string Text281()
        {
            return Cache[281] ?? DecodeText(281, 5772, 11);
        }

        public static string Text282()
        {
            return Cache[282] ?? DecodeText(282, 5783, 21);
        }

        public static string Text283()
        {
            return Cache[283] ?? DecodeText(283, 5804, 20);
        }

        public static string Text284()
        {
            return Cache[284] ?? DecodeText(284, 5824, 24);
        }

        public static string Text285()
        {
            return Cache[285] ?? DecodeText(285, 5848, 15);
        }

        public static string Text286()
        {
            return Cache[286] ?? DecodeText(286, 5863, 13);
        }

        public static string Text287()
        {
            return Cache[287] ?? DecodeText(287, 5876, 33);
        }

        public static string Text288()
        {
            return Cache[288] ?? DecodeText(288, 5909, 25);
        }

        public static string Text289()
        {
            return Cache[289] ?? DecodeText(289, 5934, 39);
        }

        public static string Text290()
        {
            return Cache[290] ?? DecodeText(290, 5973, 26);
        }

        public static string Text291()
        {
            return Cache[291] ?? DecodeText(291, 5999, 34);
        }

        public static string Text292()
        {
            return Cache[292] ?? DecodeText(292, 6033, 37);
        }

        public static string Text293()
        {
            return Cache[293] ?? DecodeText(293, 6070, 27);
        }

        public static string Text294()
        {
            return Cache[294] ?? DecodeText(294, 6097, 37);
        }

        public static string Text295()
        {
            return Cache[295] ?? DecodeText(295, 6134, 42);
        }

        /// <summary>
        /// The first of four 50-byte runs (slots 296 through 299), starting at 6176, 6226, 6276 and
        /// 6326. Together they cover 200 bytes and end where Text300 starts, at 6376.
        /// </summary>
        public static string Text296()
        {
            return Cache[296] ?? DecodeText(296, 6176, 50);
        }

        public static string Text297()
        {
            return Cache[297] ?? DecodeText(297, 6226, 50);
        }

        public static string Text298()
        {
            return Cache[298] ?? DecodeText(298, 6276, 50);
        }

        public static string Text299()
        {
            return Cache[299] ?? DecodeText(299, 6326, 50);
        }

        /// <summary>
        /// Text300 and Text301 are 55 bytes each, reading 6376 through 6430 and 6431 through 6485.
        /// </summary>
        public static string Text300()
        {
            return Cache[300] ?? DecodeText(300, 6376, 55);
        }

        public static string Text301()
        {
            return Cache[301] ?? DecodeText(301, 6431, 55);
        }

        public static string Text302()
        {
            return Cache[302] ?? DecodeText(302, 6486, 34);
        }

        public static string Text303()
        {
            return Cache[303] ?? DecodeText(303, 6520, 56);
        }

        /// <summary>
        /// The largest byte count in the table: 111 bytes, from 6576 through 6686. GetString
        /// allocates the whole result on the first call, and the cached string then stays in slot
        /// 304.
        /// </summary>
        public static string Text304()
        {
            return Cache[304] ?? DecodeText(304, 6576, 111);
        }

        public static string Text305()
        {
            return Cache[305] ?? DecodeText(305, 6687, 47);
        }

        public static string Text306()
        {
            return Cache[306] ?? DecodeText(306, 6734, 29);
        }

        public static string Text307()
        {
            return Cache[307] ?? DecodeText(307, 6763, 38);
        }

        public static string Text308()
        {
            return Cache[308] ?? DecodeText(308, 6801, 25);
        }

        public static string Text309()
        {
            return Cache[309] ?? DecodeText(309, 6826, 24);
        }

        public static string Text310()
        {
            return Cache[310] ?? DecodeText(310, 6850, 26);
        }

        public static string Text311()
        {
            return Cache[311] ?? DecodeText(311, 6876, 35);
        }

        public static string Text312()
        {
            return Cache[312] ?? DecodeText(312, 6911, 28);
        }

        public static string Text313()
        {
            return Cache[313] ?? DecodeText(313, 6939, 29);
        }

        public static string Text314()
        {
            return Cache[314] ?? DecodeText(314, 6968, 34);
        }

        public static string Text315()
        {
            return Cache[315] ?? DecodeText(315, 7002, 29);
        }

        /// <summary>
        /// Thirty-nine bytes, 7031 through 7069. Text317 starts at 7070.
        /// </summary>
        public static string Text316()
        {
            return Cache[316] ?? DecodeText(316, 7031, 39);
        }

        public static string Text317()
        {
            return Cache[317] ?? DecodeText(317, 7070, 18);
        }

        public static string Text318()
        {
            return Cache[318] ?? DecodeText(318, 7088, 22);
        }

        public static string Text319()
        {
            return Cache[319] ?? DecodeText(319, 7110, 21);
        }

        public static string Text320()
        {
            return Cache[320] ?? DecodeText(320, 7131, 32);
        }

        public static string Text321()
        {
            return Cache[321] ?? DecodeText(321, 7163, 18);
        }

        public static string Text322()
        {
            return Cache[322] ?? DecodeText(322, 7181, 10);
        }

        public static string Text323()
        {
            return Cache[323] ?? DecodeText(323, 7191, 13);
        }

        public static string Text324()
        {
            return Cache[324] ?? DecodeText(324, 7204, 19);
        }

        public static string Text325()
        {
            return Cache[325] ?? DecodeText(325, 7223, 15);
        }

        public static string Text326()
        {
            return Cache[326] ?? DecodeText(326, 7238, 26);
        }

        public static string Text327()
        {
            return Cache[327] ?? DecodeText(327, 7264, 12);
        }

        public static string Text328()
        {
            return Cache[328] ?? DecodeText(328, 7276, 17);
        }

        public static string Text329()
        {
            return Cache[329] ?? DecodeText(329, 7293, 12);
        }

        /// <summary>
        /// Reads 44 bytes, 7305 through 7348. Text331 follows at 7349.
        /// </summary>
        public static string Text330()
        {
            return Cache[330] ?? DecodeText(330, 7305, 44);
        }

        public static string Text331()
        {
            return Cache[331] ?? DecodeText(331, 7349, 38);
        }

        /// <summary>
        /// Begins a block of 45 runs of 40 bytes each, slots 332 through 376. Slot k starts at 7387
        /// + 40 × (k − 332), so the block spans 1800 bytes, from 7387 through 9186.
        /// </summary>
        public static string Text332()
        {
            return Cache[332] ?? DecodeText(332, 7387, 40);
        }

        public static string Text333()
        {
            return Cache[333] ?? DecodeText(333, 7427, 40);
        }

        public static string Text334()
        {
            return Cache[334] ?? DecodeText(334, 7467, 40);
        }

        public static string Text335()
        {
            return Cache[335] ?? DecodeText(335, 7507, 40);
        }

        public static string Text336()
        {
            return Cache[336] ?? DecodeText(336, 7547, 40);
        }

        public static string Text337()
        {
            return Cache[337] ?? DecodeText(337, 7587, 40);
        }

        public static string Text338()
        {
            return Cache[338] ?? DecodeText(338, 7627, 40);
        }

        public static string Text339()
        {
            return Cache[339] ?? DecodeText(339, 7667, 40);
        }

        public static string Text340()
        {
            return Cache[340] ?? DecodeText(340, 7707, 40);
        }

        public static string Text341()
        {
            return Cache[341] ?? DecodeText(341, 7747, 40);
        }

        public static string Text342()
        {
            return Cache[342] ?? DecodeText(342, 7787, 40);
        }

        public static string Text343()
        {
            return Cache[343] ?? DecodeText(343, 7827, 40);
        }

        public static string Text344()
        {
            return Cache[344] ?? DecodeText(344, 7867, 40);
        }

        public static string Text345()
        {
            return Cache[345] ?? DecodeText(345, 7907, 40);
        }

        public static string Text346()
        {
            return Cache[346] ?? DecodeText(346, 7947, 40);
        }

        public static string Text347()
        {
            return Cache[347] ?? DecodeText(347, 7987, 40);
        }

        public static string Text348()
        {
            return Cache[348] ?? DecodeText(348, 8027, 40);
        }

        public static string Text349()
        {
            return Cache[349] ?? DecodeText(349, 8067, 40);
        }

        /// <summary>
        /// Fits the forty-byte block formula: 7387 + 40 × 18 = 8107, so this run reads 8107 through
        /// 8146.
        /// </summary>
        public static string Text350()
        {
            return Cache[350] ?? DecodeText(350, 8107, 40);
        }

        public static string Text351()
        {
            return Cache[351] ?? DecodeText(351, 8147, 40);
        }

        public static string Text352()
        {
            return Cache[352] ?? DecodeText(352, 8187, 40);
        }

        public static string Text353()
        {
            return Cache[353] ?? DecodeText(353, 8227, 40);
        }

        public static string Text354()
        {
            return Cache[354] ?? DecodeText(354, 8267, 40);
        }

        public static string Text355()
        {
            return Cache[355] ?? DecodeText(355, 8307, 40);
        }

        public static string Text356()
        {
            return Cache[356] ?? DecodeText(356, 8347, 40);
        }

        public static string Text357()
        {
            return Cache[357] ?? DecodeText(357, 8387, 40);
        }

        public static string Text358()
        {
            return Cache[358] ?? DecodeText(358, 8427, 40);
        }

        public static string Text359()
        {
            return Cache[359] ?? DecodeText(359, 8467, 40);
        }

        public static string Text360()
        {
            return Cache[360] ?? DecodeText(360, 8507, 40);
        }

        public static string Text361()
        {
            return Cache[361] ?? DecodeText(361, 8547, 40);
        }

        public static string Text362()
        {
            return Cache[362] ?? DecodeText(362, 8587, 40);
        }

        public static string Text363()
        {
            return Cache[363] ?? DecodeText(363, 8627, 40);
        }

        public static string Text364()
        {
            return Cache[364] ?? DecodeText(364, 8667, 40);
        }

        public static string Text365()
        {
            return Cache[365] ?? DecodeText(365, 8707, 40);
        }

        public static string Text366()
        {
            return Cache[366] ?? DecodeText(366, 8747, 40);
        }

        public static string Text367()
        {
            return Cache[367] ?? DecodeText(367, 8787, 40);
        }

        public static string Text368()
        {
            return Cache[368] ?? DecodeText(368, 8827, 40);
        }

        public static string Text369()
        {
            return Cache[369] ?? DecodeText(369, 8867, 40);
        }

        public static string Text370()
        {
            return Cache[370] ?? DecodeText(370, 8907, 40);
        }

        public static string Text371()
        {
            return Cache[371] ?? DecodeText(371, 8947, 40);
        }

        public static string Text372()
        {
            return Cache[372] ?? DecodeText(372, 8987, 40);
        }

        public static string Text373()
        {
            return Cache[373] ?? DecodeText(373, 9027, 40);
        }

        public static string Text374()
        {
            return Cache[374] ?? DecodeText(374, 9067, 40);
        }

        public static string Text375()
        {
            return Cache[375] ?? DecodeText(375, 9107, 40);
        }

        /// <summary>
        /// The last run of the forty-byte block, 9147 through 9186. The block ends at 9147 + 40 =
        /// 9187, which is Text377's offset.
        /// </summary>
        public static string Text376()
        {
            return Cache[376] ?? DecodeText(376, 9147, 40);
        }

        /// <summary>
        /// Fifty-three bytes, 9187 through 9239, immediately after the forty-byte block.
        /// </summary>
        public static string Text377()
        {
            return Cache[377] ?? DecodeText(377, 9187, 53);
        }

        public static string Text378()
        {
            return Cache[378] ?? DecodeText(378, 9240, 31);
        }

        public static string Text379()
        {
            return Cache[379] ?? DecodeText(379, 9271, 31);
        }

        public static string Text380()
        {
            return Cache[380] ?? DecodeText(380, 9302, 29);
        }

        public static string Text381()
        {
            return Cache[381] ?? DecodeText(381, 9331, 36);
        }

        public static string Text382()
        {
            return Cache[382] ?? DecodeText(382, 9367, 33);
        }

        public static string Text383()
        {
            return Cache[383] ?? DecodeText(383, 9400, 35);
        }

        public static string Text384()
        {
            return Cache[384] ?? DecodeText(384, 9435, 38);
        }

        public static string Text385()
        {
            return Cache[385] ?? DecodeText(385, 9473, 36);
        }

        /// <summary>
        /// Reads 36 bytes, 9509 through 9544. Text387 starts at 9545.
        /// </summary>
        public static string Text386()
        {
            return Cache[386] ?? DecodeText(386, 9509, 36);
        }

        public static string Text387()
        {
            return Cache[387] ?? DecodeText(387, 9545, 27);
        }

        public static string Text388()
        {
            return Cache[388] ?? DecodeText(388, 9572, 29);
        }

        public static string Text389()
        {
            return Cache[389] ?? DecodeText(389, 9601, 36);
        }

        public static string Text390()
        {
            return Cache[390] ?? DecodeText(390, 9637, 23);
        }

        public static string Text391()
        {
            return Cache[391] ?? DecodeText(391, 9660, 34);
        }

        public static string Text392()
        {
            return Cache[392] ?? DecodeText(392, 9694, 27);
        }

        public static string Text393()
        {
            return Cache[393] ?? DecodeText(393, 9721, 35);
        }

        public static string Text394()
        {
            return Cache[394] ?? DecodeText(394, 9756, 26);
        }

        public static string Text395()
        {
            return Cache[395] ?? DecodeText(395, 9782, 29);
        }

        /// <summary>
        /// Covers 9811 through 9848. The final run starts at 9811 + 38 = 9849.
        /// </summary>
        public static string Text396()
        {
            return Cache[396] ?? DecodeText(396, 9811, 38);
        }

        /// <summary>
        /// The final run, 21 bytes from 9849 through 9869, which is why EncodedData must hold at
        /// least 9870 bytes. Adding a slot 398 would need Cache to hold 399 slots and the new bytes
        /// to start at offset 9870.
        /// </summary>
        public static string Text397()
        {
            return Cache[397] ?? DecodeText(397, 9849, 21);
        }
    }
}
