/*
 * Serves 375 fixed strings from one shared UTF-8 byte buffer, decoding each only on its first
 * request. Each TextN accessor pairs slot N of CachedStrings with a literal byte offset and length
 * in EncodedData. While slot N is null, it passes all three to DecodeString, which decodes the
 * slice, stores it in slot N and returns it. Both static arrays must be assigned before any
 * accessor runs; after that, accessors can be called in any order, since no entry depends on
 * another. The slices sit back to back, each offset being the previous offset plus the previous
 * length, covering bytes 0 to 9544.
 */
using System.Runtime.InteropServices;
using System.Text;

namespace App.Resources {
    [global::System.Runtime.InteropServices.StructLayoutAttribute(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet=global::System.Runtime.InteropServices.CharSet.Auto)]
    internal partial class StringTable {
        /// <summary>
        /// Bytes of every entry, joined with no separators or length prefixes, so an entry's bounds
        /// exist only as the literals in its accessor. The final accessor reads bytes 9538 to 9544,
        /// so the array needs at least 9545 bytes, and bytes past that are never read. Each offset
        /// is the running sum of the lengths before it, so changing one entry's byte count means
        /// shifting the offset of every later accessor by the same difference.
        /// </summary>
        internal static byte[] EncodedData;
        /// <summary>
        /// Decoded strings, one slot per accessor, indexed 0 to 374, so at least 375 elements are
        /// needed. A shorter array makes the higher accessors throw IndexOutOfRangeException; for
        /// example, a 300-element array fails from Text300 on. A null slot means not yet decoded. A
        /// non-null slot is returned as is without reading EncodedData, so a value written here by
        /// other code wins over the bytes, and nulling a slot makes the next call decode again.
        /// Until the array is assigned, every accessor throws NullReferenceException.
        /// </summary>
        internal static string[] CachedStrings;
        /// <summary>
        /// Decodes one slice and fills its cache slot in one step, so the ?? test in the calling
        /// accessor finds a value from then on. The index has to be the same slot the caller
        /// tested. If it differed, the text would be cached under another entry while the tested
        /// slot stayed null, and that accessor would decode on every call.
        /// </summary>
        private static string DecodeString( int index, int offset, int length ) {
            // Offset and length count bytes, not characters, and the resulting Length counts
            // UTF-16 units. An ASCII byte gives one unit, a 2- or 3-byte sequence gives one, and a
            // 4-byte sequence gives two. Encoding.UTF8 replaces malformed bytes, including a
            // sequence cut off at either edge of the slice, with U+FFFD instead of throwing. A
            // null EncodedData throws ArgumentNullException, and a slice running past its end
            // throws ArgumentOutOfRangeException. In both cases the slot is left null, so the next
            // call tries again and fails the same way.
            string value = Encoding.UTF8.GetString( EncodedData, offset, length );
            // Storing before returning is what makes later calls cheap: the next call for this
            // index finds the reference and skips decoding. Nothing here locks, so two threads
            // that both see null will each decode and store. As long as EncodedData is unchanged,
            // the two values have equal content, the later store remains, and the two callers may
            // hold different string instances. Stored strings stay reachable through this static
            // array for as long as the slot keeps them.
            CachedStrings[ index ] = value;
            // Returns the reference just stored, so on one thread the first and every later call
            // for an index give reference-equal strings.
            return value;
        }
        /// <summary>
        /// Bytes 0 to 29. The 30-byte length makes this slice end exactly at offset 30, where Text1
        /// starts, the same end-to-start chaining that every later pair of accessors keeps.
        /// </summary>
        public static string Text0()
        { return CachedStrings[0] ?? DecodeString(0, 0, 30); }
        /// <summary>
        /// Offset 30 = 0 + 30 from Text0; its 6 bytes end at 36, the start of Text2.
        /// </summary>
        public static string Text1()
        { return CachedStrings[1] ?? DecodeString(1, 30, 6); }
        public static string Text2()
        { return CachedStrings[2] ?? DecodeString(2, 36, 12); }
        public static string Text3()
        { return CachedStrings[3] ?? DecodeString(3, 48, 21); }
        /// <summary>
        /// 3 bytes at 69, ending at 72. Until this accessor is first called, slot 4 stays null no
        /// matter how many other entries have already been decoded.
        /// </summary>
        public static string Text4()
        { return CachedStrings[4] ?? DecodeString(4, 69, 3); }
        public static string Text5()
        { return CachedStrings[5] ?? DecodeString(5, 72, 40); }
        public static string Text6()
        { return CachedStrings[6] ?? DecodeString(6, 112, 20); }
        public static string Text7()
        { return CachedStrings[7] ?? DecodeString(7, 132, 2); }
        /// <summary>
        /// A 1-byte slice at 134. It decodes to one character when that byte is below 0x80, and to
        /// U+FFFD otherwise, since a single byte of 0x80 or above is never a complete UTF-8
        /// sequence.
        /// </summary>
        public static string Text8()
        { return CachedStrings[8] ?? DecodeString(8, 134, 1); }
        public static string Text9()
        { return CachedStrings[9] ?? DecodeString(9, 135, 28); }
        public static string Text10()
        { return CachedStrings[10] ?? DecodeString(10, 163, 7); }
        public static string Text11()
        { return CachedStrings[11] ?? DecodeString(11, 170, 9); }
        public static string Text12()
        { return CachedStrings[12] ?? DecodeString(12, 179, 12); }
        /// <summary>
        /// Offset 191 is the sum of the thirteen lengths before it:
        /// 30+6+12+21+3+40+20+2+1+28+7+9+12. These 41 bytes end at 232, the start of Text14.
        /// </summary>
        public static string Text13()
        { return CachedStrings[13] ?? DecodeString(13, 191, 41); }
        public static string Text14()
        { return CachedStrings[14] ?? DecodeString(14, 232, 15); }
        public static string Text15()
        { return CachedStrings[15] ?? DecodeString(15, 247, 21); }
        public static string Text16()
        { return CachedStrings[16] ?? DecodeString(16, 268, 15); }
        public static string Text17()
        { return CachedStrings[17] ?? DecodeString(17, 283, 35); }
        public static string Text18()
        { return CachedStrings[18] ?? DecodeString(18, 318, 20); }
        public static string Text19()
        { return CachedStrings[19] ?? DecodeString(19, 338, 22); }
        public static string Text20()
        { return CachedStrings[20] ?? DecodeString(20, 360, 22); }
        public static string Text21()
        { return CachedStrings[21] ?? DecodeString(21, 382, 15); }
        public static string Text22()
        { return CachedStrings[22] ?? DecodeString(22, 397, 23); }
        /// <summary>
        /// 27 bytes at 420, ending at 447, where the 4-byte Text24 starts.
        /// </summary>
        public static string Text23()
        { return CachedStrings[23] ?? DecodeString(23, 420, 27); }
        public static string Text24()
        { return CachedStrings[24] ?? DecodeString(24, 447, 4); }
        public static string Text25()
        { return CachedStrings[25] ?? DecodeString(25, 451, 5); }
        public static string Text26()
        { return CachedStrings[26] ?? DecodeString(26, 456, 4); }
        public static string Text27()
        { return CachedStrings[27] ?? DecodeString(27, 460, 6); }
        public static string Text28()
        { return CachedStrings[28] ?? DecodeString(28, 466, 6); }
        public static string Text29()
        { return CachedStrings[29] ?? DecodeString(29, 472, 5); }
        public static string Text30()
        { return CachedStrings[30] ?? DecodeString(30, 477, 5); }
        public static string Text31()
        { return CachedStrings[31] ?? DecodeString(31, 482, 6); }
        public static string Text32()
        { return CachedStrings[32] ?? DecodeString(32, 488, 6); }
        public static string Text33()
        { return CachedStrings[33] ?? DecodeString(33, 494, 25); }
        public static string Text34()
        { return CachedStrings[34] ?? DecodeString(34, 519, 26); }
        /// <summary>
        /// 63 bytes from 545 through 607. If the buffer were rebuilt with a different byte count
        /// for this entry, this length and every offset from 608 onward would have to move by that
        /// difference, or later entries would decode with bytes from their neighbours.
        /// </summary>
        public static string Text35()
        { return CachedStrings[35] ?? DecodeString(35, 545, 63); }
        public static string Text36()
        { return CachedStrings[36] ?? DecodeString(36, 608, 32); }
        public static string Text37()
        { return CachedStrings[37] ?? DecodeString(37, 640, 9); }
        public static string Text38()
        { return CachedStrings[38] ?? DecodeString(38, 649, 11); }
        public static string Text39()
        { return CachedStrings[39] ?? DecodeString(39, 660, 18); }
        public static string Text40()
        { return CachedStrings[40] ?? DecodeString(40, 678, 19); }
        public static string Text41()
        { return CachedStrings[41] ?? DecodeString(41, 697, 17); }
        public static string Text42()
        { return CachedStrings[42] ?? DecodeString(42, 714, 22); }
        public static string Text43()
        { return CachedStrings[43] ?? DecodeString(43, 736, 24); }
        public static string Text44()
        { return CachedStrings[44] ?? DecodeString(44, 760, 23); }
        public static string Text45()
        { return CachedStrings[45] ?? DecodeString(45, 783, 22); }
        /// <summary>
        /// 26 bytes at 805, ending at 831. An exception from DecodeString passes straight out of
        /// this accessor, which has no handler, so the caller sees it directly and slot 46 stays
        /// null.
        /// </summary>
        public static string Text46()
        { return CachedStrings[46] ?? DecodeString(46, 805, 26); }
        public static string Text47()
        { return CachedStrings[47] ?? DecodeString(47, 831, 15); }
        public static string Text48()
        { return CachedStrings[48] ?? DecodeString(48, 846, 14); }
        public static string Text49()
        { return CachedStrings[49] ?? DecodeString(49, 860, 13); }
        public static string Text50()
        { return CachedStrings[50] ?? DecodeString(50, 873, 17); }
        public static string Text51()
        { return CachedStrings[51] ?? DecodeString(51, 890, 21); }
        public static string Text52()
        { return CachedStrings[52] ?? DecodeString(52, 911, 12); }
        /// <summary>
        /// 20 bytes at 923, ending at 943. Calls for different indexes write different slots, so
        /// concurrent first calls to this accessor and, say, Text54 do not interfere with each
        /// other.
        /// </summary>
        public static string Text53()
        { return CachedStrings[53] ?? DecodeString(53, 923, 20); }
        public static string Text54()
        { return CachedStrings[54] ?? DecodeString(54, 943, 30); }
        public static string Text55()
        { return CachedStrings[55] ?? DecodeString(55, 973, 46); }
        public static string Text56()
        { return CachedStrings[56] ?? DecodeString(56, 1019, 24); }
        public static string Text57()
        { return CachedStrings[57] ?? DecodeString(57, 1043, 18); }
        public static string Text58()
        { return CachedStrings[58] ?? DecodeString(58, 1061, 18); }
        /// <summary>
        /// Another 1-byte slice, at 1079; Text60 then starts at 1080. Each accessor decodes only
        /// its own slice, so calling this one leaves the slots of its neighbours null until they
        /// are requested.
        /// </summary>
        public static string Text59()
        { return CachedStrings[59] ?? DecodeString(59, 1079, 1); }
        public static string Text60()
        { return CachedStrings[60] ?? DecodeString(60, 1080, 37); }
        public static string Text61()
        { return CachedStrings[61] ?? DecodeString(61, 1117, 21); }
        public static string Text62()
        { return CachedStrings[62] ?? DecodeString(62, 1138, 15); }
        public static string Text63()
        { return CachedStrings[63] ?? DecodeString(63, 1153, 11); }
        public static string Text64()
        { return CachedStrings[64] ?? DecodeString(64, 1164, 14); }
        public static string Text65()
        { return CachedStrings[65] ?? DecodeString(65, 1178, 16); }
        public static string Text66()
        { return CachedStrings[66] ?? DecodeString(66, 1194, 11); }
        public static string Text67()
        { return CachedStrings[67] ?? DecodeString(67, 1205, 11); }
        public static string Text68()
        { return CachedStrings[68] ?? DecodeString(68, 1216, 12); }
        public static string Text69()
        { return CachedStrings[69] ?? DecodeString(69, 1228, 18); }
        public static string Text70()
        { return CachedStrings[70] ?? DecodeString(70, 1246, 7); }
        /// <summary>
        /// 41 bytes from 1253 through 1293. The decoded string is immutable, so a caller holding
        /// the cached reference cannot change what the next caller of this accessor receives; only
        /// a write to slot 71 itself can.
        /// </summary>
        public static string Text71()
        { return CachedStrings[71] ?? DecodeString(71, 1253, 41); }
        public static string Text72()
        { return CachedStrings[72] ?? DecodeString(72, 1294, 26); }
        public static string Text73()
        { return CachedStrings[73] ?? DecodeString(73, 1320, 4); }
        public static string Text74()
        { return CachedStrings[74] ?? DecodeString(74, 1324, 7); }
        public static string Text75()
        { return CachedStrings[75] ?? DecodeString(75, 1331, 14); }
        public static string Text76()
        { return CachedStrings[76] ?? DecodeString(76, 1345, 17); }
        public static string Text77()
        { return CachedStrings[77] ?? DecodeString(77, 1362, 20); }
        public static string Text78()
        { return CachedStrings[78] ?? DecodeString(78, 1382, 2); }
        public static string Text79()
        { return CachedStrings[79] ?? DecodeString(79, 1384, 1); }
        /// <summary>
        /// Length 0 at offset 1385. GetString returns an empty string, which is not null, so the
        /// slot is filled on the first call and the ?? test skips decoding afterwards. The call
        /// stays in range because 1385 lies within the 9545 bytes the last entry already requires.
        /// </summary>
        public static string Text80()
        { return CachedStrings[80] ?? DecodeString(80, 1385, 0); }
        /// <summary>
        /// Shares offset 1385 with Text80 without overlap, since that entry spans no bytes. This
        /// one covers 1385 to 1396, and Text82 starts at 1397.
        /// </summary>
        public static string Text81()
        { return CachedStrings[81] ?? DecodeString(81, 1385, 12); }
        public static string Text82()
        { return CachedStrings[82] ?? DecodeString(82, 1397, 1); }
        public static string Text83()
        { return CachedStrings[83] ?? DecodeString(83, 1398, 2); }
        public static string Text84()
        { return CachedStrings[84] ?? DecodeString(84, 1400, 1); }
        public static string Text85()
        { return CachedStrings[85] ?? DecodeString(85, 1401, 2); }
        public static string Text86()
        { return CachedStrings[86] ?? DecodeString(86, 1403, 14); }
        public static string Text87()
        { return CachedStrings[87] ?? DecodeString(87, 1417, 2); }
        /// <summary>
        /// 18 bytes at 1419, ending at 1437. Decoding work grows with the slice length and happens
        /// at most once per slot on a single thread, so repeated calls cost only an array read and
        /// a null test.
        /// </summary>
        public static string Text88()
        { return CachedStrings[88] ?? DecodeString(88, 1419, 18); }
        public static string Text89()
        { return CachedStrings[89] ?? DecodeString(89, 1437, 2); }
        public static string Text90()
        { return CachedStrings[90] ?? DecodeString(90, 1439, 9); }
        public static string Text91()
        { return CachedStrings[91] ?? DecodeString(91, 1448, 2); }
        public static string Text92()
        { return CachedStrings[92] ?? DecodeString(92, 1450, 5); }
        public static string Text93()
        { return CachedStrings[93] ?? DecodeString(93, 1455, 2); }
        public static string Text94()
        { return CachedStrings[94] ?? DecodeString(94, 1457, 7); }
        public static string Text95()
        { return CachedStrings[95] ?? DecodeString(95, 1464, 2); }
        public static string Text96()
        { return CachedStrings[96] ?? DecodeString(96, 1466, 16); }
        public static string Text97()
        { return CachedStrings[97] ?? DecodeString(97, 1482, 7); }
        public static string Text98()
        { return CachedStrings[98] ?? DecodeString(98, 1489, 2); }
        public static string Text99()
        { return CachedStrings[99] ?? DecodeString(99, 1491, 8); }
        public static string Text100()
        { return CachedStrings[100] ?? DecodeString(100, 1499, 5); }
        public static string Text101()
        { return CachedStrings[101] ?? DecodeString(101, 1504, 16); }
        public static string Text102()
        { return CachedStrings[102] ?? DecodeString(102, 1520, 5); }
        public static string Text103()
        { return CachedStrings[103] ?? DecodeString(103, 1525, 18); }
        public static string Text104()
        { return CachedStrings[104] ?? DecodeString(104, 1543, 5); }
        public static string Text105()
        { return CachedStrings[105] ?? DecodeString(105, 1548, 17); }
        public static string Text106()
        { return CachedStrings[106] ?? DecodeString(106, 1565, 2); }
        /// <summary>
        /// 9 bytes at 1567, ending at 1576. The number in the method name, the slot read before ??
        /// and the first argument to DecodeString are all 107, the same triple that every accessor
        /// repeats for its own entry.
        /// </summary>
        public static string Text107()
        { return CachedStrings[107] ?? DecodeString(107, 1567, 9); }
        public static string Text108()
        { return CachedStrings[108] ?? DecodeString(108, 1576, 2); }
        public static string Text109()
        { return CachedStrings[109] ?? DecodeString(109, 1578, 5); }
        public static string Text110()
        { return CachedStrings[110] ?? DecodeString(110, 1583, 2); }
        public static string Text111()
        { return CachedStrings[111] ?? DecodeString(111, 1585, 9); }
        public static string Text112()
        { return CachedStrings[112] ?? DecodeString(112, 1594, 2); }
        public static string Text113()
        { return CachedStrings[113] ?? DecodeString(113, 1596, 10); }
        public static string Text114()
        { return CachedStrings[114] ?? DecodeString(114, 1606, 2); }
        public static string Text115()
        { return CachedStrings[115] ?? DecodeString(115, 1608, 8); }
        public static string Text116()
        { return CachedStrings[116] ?? DecodeString(116, 1616, 2); }
        public static string Text117()
        { return CachedStrings[117] ?? DecodeString(117, 1618, 6); }
        public static string Text118()
        { return CachedStrings[118] ?? DecodeString(118, 1624, 2); }
        /// <summary>
        /// 11 bytes at 1626, ending at 1637, where the 2-byte Text120 starts, so the pair spans
        /// 1626 to 1638.
        /// </summary>
        public static string Text119()
        { return CachedStrings[119] ?? DecodeString(119, 1626, 11); }
        public static string Text120()
        { return CachedStrings[120] ?? DecodeString(120, 1637, 2); }
        public static string Text121()
        { return CachedStrings[121] ?? DecodeString(121, 1639, 8); }
        public static string Text122()
        { return CachedStrings[122] ?? DecodeString(122, 1647, 2); }
        public static string Text123()
        { return CachedStrings[123] ?? DecodeString(123, 1649, 9); }
        public static string Text124()
        { return CachedStrings[124] ?? DecodeString(124, 1658, 2); }
        public static string Text125()
        { return CachedStrings[125] ?? DecodeString(125, 1660, 9); }
        public static string Text126()
        { return CachedStrings[126] ?? DecodeString(126, 1669, 2); }
        public static string Text127()
        { return CachedStrings[127] ?? DecodeString(127, 1671, 15); }
        public static string Text128()
        { return CachedStrings[128] ?? DecodeString(128, 1686, 2); }
        public static string Text129()
        { return CachedStrings[129] ?? DecodeString(129, 1688, 16); }
        public static string Text130()
        { return CachedStrings[130] ?? DecodeString(130, 1704, 2); }
        public static string Text131()
        { return CachedStrings[131] ?? DecodeString(131, 1706, 10); }
        public static string Text132()
        { return CachedStrings[132] ?? DecodeString(132, 1716, 2); }
        /// <summary>
        /// Text133, Text134 and Text135 take 5 bytes each, at 1718, 1723 and 1728. The three cover
        /// 15 bytes and end at 1733, where Text136 starts.
        /// </summary>
        public static string Text133()
        { return CachedStrings[133] ?? DecodeString(133, 1718, 5); }
        public static string Text134()
        { return CachedStrings[134] ?? DecodeString(134, 1723, 5); }
        public static string Text135()
        { return CachedStrings[135] ?? DecodeString(135, 1728, 5); }
        public static string Text136()
        { return CachedStrings[136] ?? DecodeString(136, 1733, 2); }
        public static string Text137()
        { return CachedStrings[137] ?? DecodeString(137, 1735, 6); }
        public static string Text138()
        { return CachedStrings[138] ?? DecodeString(138, 1741, 5); }
        public static string Text139()
        { return CachedStrings[139] ?? DecodeString(139, 1746, 19); }
        public static string Text140()
        { return CachedStrings[140] ?? DecodeString(140, 1765, 5); }
        public static string Text141()
        { return CachedStrings[141] ?? DecodeString(141, 1770, 21); }
        /// <summary>
        /// 21 bytes at 1770, ending at 1791. The decoded text depends only on these bytes; no
        /// culture, locale or earlier call affects what comes back.
        /// </summary>
        public static string Text142()
        { return CachedStrings[142] ?? DecodeString(142, 1791, 2); }
        public static string Text143()
        { return CachedStrings[143] ?? DecodeString(143, 1793, 8); }
        public static string Text144()
        { return CachedStrings[144] ?? DecodeString(144, 1801, 2); }
        public static string Text145()
        { return CachedStrings[145] ?? DecodeString(145, 1803, 14); }
        public static string Text146()
        { return CachedStrings[146] ?? DecodeString(146, 1817, 2); }
        public static string Text147()
        { return CachedStrings[147] ?? DecodeString(147, 1819, 11); }
        public static string Text148()
        { return CachedStrings[148] ?? DecodeString(148, 1830, 2); }
        public static string Text149()
        { return CachedStrings[149] ?? DecodeString(149, 1832, 13); }
        public static string Text150()
        { return CachedStrings[150] ?? DecodeString(150, 1845, 2); }
        public static string Text151()
        { return CachedStrings[151] ?? DecodeString(151, 1847, 6); }
        public static string Text152()
        { return CachedStrings[152] ?? DecodeString(152, 1853, 2); }
        /// <summary>
        /// 7 bytes at 1855, ending at 1862. If a multi-byte UTF-8 sequence straddled this boundary
        /// with a neighbour, each side would decode its partial bytes to U+FFFD, because every
        /// slice is decoded on its own with no carry-over between entries.
        /// </summary>
        public static string Text153()
        { return CachedStrings[153] ?? DecodeString(153, 1855, 7); }
        public static string Text154()
        { return CachedStrings[154] ?? DecodeString(154, 1862, 2); }
        public static string Text155()
        { return CachedStrings[155] ?? DecodeString(155, 1864, 21); }
        public static string Text156()
        { return CachedStrings[156] ?? DecodeString(156, 1885, 2); }
        public static string Text157()
        { return CachedStrings[157] ?? DecodeString(157, 1887, 8); }
        public static string Text158()
        { return CachedStrings[158] ?? DecodeString(158, 1895, 2); }
        public static string Text159()
        { return CachedStrings[159] ?? DecodeString(159, 1897, 20); }
        public static string Text160()
        { return CachedStrings[160] ?? DecodeString(160, 1917, 5); }
        public static string Text161()
        { return CachedStrings[161] ?? DecodeString(161, 1922, 12); }
        public static string Text162()
        { return CachedStrings[162] ?? DecodeString(162, 1934, 5); }
        public static string Text163()
        { return CachedStrings[163] ?? DecodeString(163, 1939, 10); }
        public static string Text164()
        { return CachedStrings[164] ?? DecodeString(164, 1949, 5); }
        public static string Text165()
        { return CachedStrings[165] ?? DecodeString(165, 1954, 6); }
        public static string Text166()
        { return CachedStrings[166] ?? DecodeString(166, 1960, 5); }
        public static string Text167()
        { return CachedStrings[167] ?? DecodeString(167, 1965, 12); }
        /// <summary>
        /// 18 bytes at 1977, ending at 1995, where the 5-byte Text169 begins. This accessor's slot
        /// is 168, so CachedStrings needs at least 169 elements before it can be called at all.
        /// </summary>
        public static string Text168()
        { return CachedStrings[168] ?? DecodeString(168, 1977, 18); }
        public static string Text169()
        { return CachedStrings[169] ?? DecodeString(169, 1995, 5); }
        public static string Text170()
        { return CachedStrings[170] ?? DecodeString(170, 2000, 6); }
        public static string Text171()
        { return CachedStrings[171] ?? DecodeString(171, 2006, 2); }
        public static string Text172()
        { return CachedStrings[172] ?? DecodeString(172, 2008, 14); }
        public static string Text173()
        { return CachedStrings[173] ?? DecodeString(173, 2022, 13); }
        public static string Text174()
        { return CachedStrings[174] ?? DecodeString(174, 2035, 1); }
        public static string Text175()
        { return CachedStrings[175] ?? DecodeString(175, 2036, 7); }
        /// <summary>
        /// 70 bytes from 2043 through 2112; Text177 starts at 2113 = 2043 + 70.
        /// </summary>
        public static string Text176()
        { return CachedStrings[176] ?? DecodeString(176, 2043, 70); }
        public static string Text177()
        { return CachedStrings[177] ?? DecodeString(177, 2113, 5); }
        public static string Text178()
        { return CachedStrings[178] ?? DecodeString(178, 2118, 7); }
        public static string Text179()
        { return CachedStrings[179] ?? DecodeString(179, 2125, 1); }
        public static string Text180()
        { return CachedStrings[180] ?? DecodeString(180, 2126, 3); }
        public static string Text181()
        { return CachedStrings[181] ?? DecodeString(181, 2129, 2); }
        public static string Text182()
        { return CachedStrings[182] ?? DecodeString(182, 2131, 2); }
        public static string Text183()
        { return CachedStrings[183] ?? DecodeString(183, 2133, 7); }
        public static string Text184()
        { return CachedStrings[184] ?? DecodeString(184, 2140, 5); }
        public static string Text185()
        { return CachedStrings[185] ?? DecodeString(185, 2145, 30); }
        public static string Text186()
        { return CachedStrings[186] ?? DecodeString(186, 2175, 7); }
        public static string Text187()
        { return CachedStrings[187] ?? DecodeString(187, 2182, 7); }
        public static string Text188()
        { return CachedStrings[188] ?? DecodeString(188, 2189, 2); }
        public static string Text189()
        { return CachedStrings[189] ?? DecodeString(189, 2191, 2); }
        public static string Text190()
        { return CachedStrings[190] ?? DecodeString(190, 2193, 4); }
        public static string Text191()
        { return CachedStrings[191] ?? DecodeString(191, 2197, 64); }
        public static string Text192()
        { return CachedStrings[192] ?? DecodeString(192, 2261, 2); }
        public static string Text193()
        { return CachedStrings[193] ?? DecodeString(193, 2263, 2); }
        /// <summary>
        /// 65 bytes at 2265, ending at 2330. The 2-byte Text192 and Text193 fill 2261 to 2264
        /// between it and the 64-byte Text191, which ends at 2261.
        /// </summary>
        public static string Text194()
        { return CachedStrings[194] ?? DecodeString(194, 2265, 65); }
        public static string Text195()
        { return CachedStrings[195] ?? DecodeString(195, 2330, 12); }
        public static string Text196()
        { return CachedStrings[196] ?? DecodeString(196, 2342, 5); }
        public static string Text197()
        { return CachedStrings[197] ?? DecodeString(197, 2347, 6); }
        public static string Text198()
        { return CachedStrings[198] ?? DecodeString(198, 2353, 9); }
        public static string Text199()
        { return CachedStrings[199] ?? DecodeString(199, 2362, 5); }
        public static string Text200()
        { return CachedStrings[200] ?? DecodeString(200, 2367, 23); }
        public static string Text201()
        { return CachedStrings[201] ?? DecodeString(201, 2390, 32); }
        public static string Text202()
        { return CachedStrings[202] ?? DecodeString(202, 2422, 2); }
        public static string Text203()
        { return CachedStrings[203] ?? DecodeString(203, 2424, 17); }
        public static string Text204()
        { return CachedStrings[204] ?? DecodeString(204, 2441, 2); }
        /// <summary>
        /// 53 bytes at 2443. With Text206 (50) and Text207 (33), the run covers 136 bytes, ending
        /// at 2579, where the 3-byte Text208 starts.
        /// </summary>
        public static string Text205()
        { return CachedStrings[205] ?? DecodeString(205, 2443, 53); }
        public static string Text206()
        { return CachedStrings[206] ?? DecodeString(206, 2496, 50); }
        public static string Text207()
        { return CachedStrings[207] ?? DecodeString(207, 2546, 33); }
        public static string Text208()
        { return CachedStrings[208] ?? DecodeString(208, 2579, 3); }
        public static string Text209()
        { return CachedStrings[209] ?? DecodeString(209, 2582, 2); }
        public static string Text210()
        { return CachedStrings[210] ?? DecodeString(210, 2584, 2); }
        public static string Text211()
        { return CachedStrings[211] ?? DecodeString(211, 2586, 2); }
        public static string Text212()
        { return CachedStrings[212] ?? DecodeString(212, 2588, 25); }
        public static string Text213()
        { return CachedStrings[213] ?? DecodeString(213, 2613, 23); }
        public static string Text214()
        { return CachedStrings[214] ?? DecodeString(214, 2636, 31); }
        public static string Text215()
        { return CachedStrings[215] ?? DecodeString(215, 2667, 30); }
        public static string Text216()
        { return CachedStrings[216] ?? DecodeString(216, 2697, 1); }
        public static string Text217()
        { return CachedStrings[217] ?? DecodeString(217, 2698, 4); }
        public static string Text218()
        { return CachedStrings[218] ?? DecodeString(218, 2702, 17); }
        public static string Text219()
        { return CachedStrings[219] ?? DecodeString(219, 2719, 2); }
        public static string Text220()
        { return CachedStrings[220] ?? DecodeString(220, 2721, 12); }
        public static string Text221()
        { return CachedStrings[221] ?? DecodeString(221, 2733, 55); }
        public static string Text222()
        { return CachedStrings[222] ?? DecodeString(222, 2788, 8); }
        public static string Text223()
        { return CachedStrings[223] ?? DecodeString(223, 2796, 13); }
        public static string Text224()
        { return CachedStrings[224] ?? DecodeString(224, 2809, 4); }
        public static string Text225()
        { return CachedStrings[225] ?? DecodeString(225, 2813, 14); }
        public static string Text226()
        { return CachedStrings[226] ?? DecodeString(226, 2827, 15); }
        public static string Text227()
        { return CachedStrings[227] ?? DecodeString(227, 2842, 18); }
        public static string Text228()
        { return CachedStrings[228] ?? DecodeString(228, 2860, 30); }
        public static string Text229()
        { return CachedStrings[229] ?? DecodeString(229, 2890, 11); }
        /// <summary>
        /// 79 bytes at 2901, ending at 2980. The buffer holds no length of its own, so this 79 is
        /// the only record of where the entry stops; reading one byte fewer or more would drop or
        /// borrow a byte at the edge.
        /// </summary>
        public static string Text230()
        { return CachedStrings[230] ?? DecodeString(230, 2901, 79); }
        public static string Text231()
        { return CachedStrings[231] ?? DecodeString(231, 2980, 4); }
        public static string Text232()
        { return CachedStrings[232] ?? DecodeString(232, 2984, 12); }
        public static string Text233()
        { return CachedStrings[233] ?? DecodeString(233, 2996, 2); }
        public static string Text234()
        { return CachedStrings[234] ?? DecodeString(234, 2998, 3); }
        public static string Text235()
        { return CachedStrings[235] ?? DecodeString(235, 3001, 8); }
        public static string Text236()
        { return CachedStrings[236] ?? DecodeString(236, 3009, 7); }
        public static string Text237()
        { return CachedStrings[237] ?? DecodeString(237, 3016, 6); }
        public static string Text238()
        { return CachedStrings[238] ?? DecodeString(238, 3022, 18); }
        public static string Text239()
        { return CachedStrings[239] ?? DecodeString(239, 3040, 8); }
        public static string Text240()
        { return CachedStrings[240] ?? DecodeString(240, 3048, 12); }
        public static string Text241()
        { return CachedStrings[241] ?? DecodeString(241, 3060, 50); }
        public static string Text242()
        { return CachedStrings[242] ?? DecodeString(242, 3110, 9); }
        public static string Text243()
        { return CachedStrings[243] ?? DecodeString(243, 3119, 50); }
        public static string Text244()
        { return CachedStrings[244] ?? DecodeString(244, 3169, 9); }
        public static string Text245()
        { return CachedStrings[245] ?? DecodeString(245, 3178, 46); }
        public static string Text246()
        { return CachedStrings[246] ?? DecodeString(246, 3224, 9); }
        public static string Text247()
        { return CachedStrings[247] ?? DecodeString(247, 3233, 93); }
        public static string Text248()
        { return CachedStrings[248] ?? DecodeString(248, 3326, 9); }
        public static string Text249()
        { return CachedStrings[249] ?? DecodeString(249, 3335, 97); }
        public static string Text250()
        { return CachedStrings[250] ?? DecodeString(250, 3432, 12); }
        /// <summary>
        /// 106 bytes at 3444, ending at 3550. From 3060 to 3562, the odd entries Text241, 243, 245,
        /// 247, 249 and 251 take 50, 50, 46, 93, 97 and 106 bytes. The even entries after each of
        /// them take 9 bytes up to Text248, then 12 for Text250 and Text252.
        /// </summary>
        public static string Text251()
        { return CachedStrings[251] ?? DecodeString(251, 3444, 106); }
        public static string Text252()
        { return CachedStrings[252] ?? DecodeString(252, 3550, 12); }
        public static string Text253()
        { return CachedStrings[253] ?? DecodeString(253, 3562, 42); }
        public static string Text254()
        { return CachedStrings[254] ?? DecodeString(254, 3604, 7); }
        public static string Text255()
        { return CachedStrings[255] ?? DecodeString(255, 3611, 12); }
        public static string Text256()
        { return CachedStrings[256] ?? DecodeString(256, 3623, 60); }
        public static string Text257()
        { return CachedStrings[257] ?? DecodeString(257, 3683, 12); }
        /// <summary>
        /// 75 bytes at 3695, ending at 3770, between the 12-byte Text257 at 3683 and the 12-byte
        /// Text259 at 3770.
        /// </summary>
        public static string Text258()
        { return CachedStrings[258] ?? DecodeString(258, 3695, 75); }
        public static string Text259()
        { return CachedStrings[259] ?? DecodeString(259, 3770, 12); }
        public static string Text260()
        { return CachedStrings[260] ?? DecodeString(260, 3782, 47); }
        public static string Text261()
        { return CachedStrings[261] ?? DecodeString(261, 3829, 12); }
        public static string Text262()
        { return CachedStrings[262] ?? DecodeString(262, 3841, 47); }
        public static string Text263()
        { return CachedStrings[263] ?? DecodeString(263, 3888, 6); }
        public static string Text264()
        { return CachedStrings[264] ?? DecodeString(264, 3894, 79); }
        public static string Text265()
        { return CachedStrings[265] ?? DecodeString(265, 3973, 21); }
        public static string Text266()
        { return CachedStrings[266] ?? DecodeString(266, 3994, 10); }
        public static string Text267()
        { return CachedStrings[267] ?? DecodeString(267, 4004, 23); }
        public static string Text268()
        { return CachedStrings[268] ?? DecodeString(268, 4027, 44); }
        /// <summary>
        /// 125 bytes from 4071 through 4195, ending where Text270 begins at 4196 = 4071 + 125.
        /// </summary>
        public static string Text269()
        { return CachedStrings[269] ?? DecodeString(269, 4071, 125); }
        public static string Text270()
        { return CachedStrings[270] ?? DecodeString(270, 4196, 12); }
        public static string Text271()
        { return CachedStrings[271] ?? DecodeString(271, 4208, 10); }
        public static string Text272()
        { return CachedStrings[272] ?? DecodeString(272, 4218, 4); }
        public static string Text273()
        { return CachedStrings[273] ?? DecodeString(273, 4222, 6); }
        public static string Text274()
        { return CachedStrings[274] ?? DecodeString(274, 4228, 12); }
        public static string Text275()
        { return CachedStrings[275] ?? DecodeString(275, 4240, 10); }
        public static string Text276()
        { return CachedStrings[276] ?? DecodeString(276, 4250, 10); }
        public static string Text277()
        { return CachedStrings[277] ?? DecodeString(277, 4260, 18); }
        public static string Text278()
        { return CachedStrings[278] ?? DecodeString(278, 4278, 6); }
        public static string Text279()
        { return CachedStrings[279] ?? DecodeString(279, 4284, 13); }
        public static string Text280()
        { return CachedStrings[280] ?? DecodeString(280, 4297, 74); }
        public static string Text281()
        { return CachedStrings[281] ?? DecodeString(281, 4371, 74); }
        public static string Text282()
        { return CachedStrings[282] ?? DecodeString(282, 4445, 66); }
        /// <summary>
        /// Text283, Text284 and Text285 take 143 + 150 + 155 = 448 bytes, from 4511 up to 4959,
        /// where Text286 starts.
        /// </summary>
        public static string Text283()
        { return CachedStrings[283] ?? DecodeString(283, 4511, 143); }
        public static string Text284()
        { return CachedStrings[284] ?? DecodeString(284, 4654, 150); }
        public static string Text285()
        { return CachedStrings[285] ?? DecodeString(285, 4804, 155); }
        public static string Text286()
        { return CachedStrings[286] ?? DecodeString(286, 4959, 58); }
        public static string Text287()
        { return CachedStrings[287] ?? DecodeString(287, 5017, 10); }
        public static string Text288()
        { return CachedStrings[288] ?? DecodeString(288, 5027, 92); }
        public static string Text289()
        { return CachedStrings[289] ?? DecodeString(289, 5119, 104); }
        public static string Text290()
        { return CachedStrings[290] ?? DecodeString(290, 5223, 66); }
        public static string Text291()
        { return CachedStrings[291] ?? DecodeString(291, 5289, 62); }
        /// <summary>
        /// 10 bytes at 5351, between the 62-byte Text291 and the 92-byte Text293, which ends at
        /// 5453.
        /// </summary>
        public static string Text292()
        { return CachedStrings[292] ?? DecodeString(292, 5351, 10); }
        public static string Text293()
        { return CachedStrings[293] ?? DecodeString(293, 5361, 92); }
        public static string Text294()
        { return CachedStrings[294] ?? DecodeString(294, 5453, 31); }
        public static string Text295()
        { return CachedStrings[295] ?? DecodeString(295, 5484, 6); }
        public static string Text296()
        { return CachedStrings[296] ?? DecodeString(296, 5490, 56); }
        public static string Text297()
        { return CachedStrings[297] ?? DecodeString(297, 5546, 57); }
        /// <summary>
        /// 173 bytes at 5603, ending at 5776. A long slice is decoded just like a short one: once,
        /// on first request, with the result held in slot 298 from then on.
        /// </summary>
        public static string Text298()
        { return CachedStrings[298] ?? DecodeString(298, 5603, 173); }
        public static string Text299()
        { return CachedStrings[299] ?? DecodeString(299, 5776, 12); }
        public static string Text300()
        { return CachedStrings[300] ?? DecodeString(300, 5788, 16); }
        public static string Text301()
        { return CachedStrings[301] ?? DecodeString(301, 5804, 4); }
        public static string Text302()
        { return CachedStrings[302] ?? DecodeString(302, 5808, 4); }
        public static string Text303()
        { return CachedStrings[303] ?? DecodeString(303, 5812, 16); }
        public static string Text304()
        { return CachedStrings[304] ?? DecodeString(304, 5828, 16); }
        public static string Text305()
        { return CachedStrings[305] ?? DecodeString(305, 5844, 20); }
        /// <summary>
        /// Text305 and Text306 take 20 bytes each, at 5844 and 5864, ending at 5884, where Text307
        /// starts.
        /// </summary>
        public static string Text306()
        { return CachedStrings[306] ?? DecodeString(306, 5864, 20); }
        public static string Text307()
        { return CachedStrings[307] ?? DecodeString(307, 5884, 14); }
        public static string Text308()
        { return CachedStrings[308] ?? DecodeString(308, 5898, 18); }
        public static string Text309()
        { return CachedStrings[309] ?? DecodeString(309, 5916, 96); }
        public static string Text310()
        { return CachedStrings[310] ?? DecodeString(310, 6012, 102); }
        public static string Text311()
        { return CachedStrings[311] ?? DecodeString(311, 6114, 80); }
        public static string Text312()
        { return CachedStrings[312] ?? DecodeString(312, 6194, 209); }
        public static string Text313()
        { return CachedStrings[313] ?? DecodeString(313, 6403, 200); }
        /// <summary>
        /// 245 bytes from 6603 through 6847, the longest slice in the table. Together with Text312
        /// (209) and Text313 (200), these three span 654 bytes from 6194 to 6848.
        /// </summary>
        public static string Text314()
        { return CachedStrings[314] ?? DecodeString(314, 6603, 245); }
        public static string Text315()
        { return CachedStrings[315] ?? DecodeString(315, 6848, 88); }
        public static string Text316()
        { return CachedStrings[316] ?? DecodeString(316, 6936, 12); }
        public static string Text317()
        { return CachedStrings[317] ?? DecodeString(317, 6948, 126); }
        public static string Text318()
        { return CachedStrings[318] ?? DecodeString(318, 7074, 147); }
        public static string Text319()
        { return CachedStrings[319] ?? DecodeString(319, 7221, 96); }
        public static string Text320()
        { return CachedStrings[320] ?? DecodeString(320, 7317, 105); }
        public static string Text321()
        { return CachedStrings[321] ?? DecodeString(321, 7422, 10); }
        public static string Text322()
        { return CachedStrings[322] ?? DecodeString(322, 7432, 80); }
        public static string Text323()
        { return CachedStrings[323] ?? DecodeString(323, 7512, 26); }
        public static string Text324()
        { return CachedStrings[324] ?? DecodeString(324, 7538, 6); }
        public static string Text325()
        { return CachedStrings[325] ?? DecodeString(325, 7544, 21); }
        public static string Text326()
        { return CachedStrings[326] ?? DecodeString(326, 7565, 21); }
        /// <summary>
        /// 118 bytes at 7586, ending at 7704, where the 7-byte Text328 begins.
        /// </summary>
        public static string Text327()
        { return CachedStrings[327] ?? DecodeString(327, 7586, 118); }
        public static string Text328()
        { return CachedStrings[328] ?? DecodeString(328, 7704, 7); }
        public static string Text329()
        { return CachedStrings[329] ?? DecodeString(329, 7711, 5); }
        public static string Text330()
        { return CachedStrings[330] ?? DecodeString(330, 7716, 2); }
        public static string Text331()
        { return CachedStrings[331] ?? DecodeString(331, 7718, 3); }
        public static string Text332()
        { return CachedStrings[332] ?? DecodeString(332, 7721, 10); }
        public static string Text333()
        { return CachedStrings[333] ?? DecodeString(333, 7731, 8); }
        public static string Text334()
        { return CachedStrings[334] ?? DecodeString(334, 7739, 7); }
        public static string Text335()
        { return CachedStrings[335] ?? DecodeString(335, 7746, 6); }
        public static string Text336()
        { return CachedStrings[336] ?? DecodeString(336, 7752, 8); }
        public static string Text337()
        { return CachedStrings[337] ?? DecodeString(337, 7760, 10); }
        public static string Text338()
        { return CachedStrings[338] ?? DecodeString(338, 7770, 59); }
        public static string Text339()
        { return CachedStrings[339] ?? DecodeString(339, 7829, 53); }
        public static string Text340()
        { return CachedStrings[340] ?? DecodeString(340, 7882, 62); }
        public static string Text341()
        { return CachedStrings[341] ?? DecodeString(341, 7944, 123); }
        public static string Text342()
        { return CachedStrings[342] ?? DecodeString(342, 8067, 126); }
        /// <summary>
        /// 142 bytes at 8193, ending at 8335. Text341 (123) and Text342 (126) before it start at
        /// 7944, so the three cover 391 bytes.
        /// </summary>
        public static string Text343()
        { return CachedStrings[343] ?? DecodeString(343, 8193, 142); }
        public static string Text344()
        { return CachedStrings[344] ?? DecodeString(344, 8335, 50); }
        public static string Text345()
        { return CachedStrings[345] ?? DecodeString(345, 8385, 7); }
        public static string Text346()
        { return CachedStrings[346] ?? DecodeString(346, 8392, 83); }
        public static string Text347()
        { return CachedStrings[347] ?? DecodeString(347, 8475, 104); }
        public static string Text348()
        { return CachedStrings[348] ?? DecodeString(348, 8579, 65); }
        public static string Text349()
        { return CachedStrings[349] ?? DecodeString(349, 8644, 58); }
        public static string Text350()
        { return CachedStrings[350] ?? DecodeString(350, 8702, 7); }
        public static string Text351()
        { return CachedStrings[351] ?? DecodeString(351, 8709, 59); }
        public static string Text352()
        { return CachedStrings[352] ?? DecodeString(352, 8768, 13); }
        public static string Text353()
        { return CachedStrings[353] ?? DecodeString(353, 8781, 4); }
        public static string Text354()
        { return CachedStrings[354] ?? DecodeString(354, 8785, 15); }
        public static string Text355()
        { return CachedStrings[355] ?? DecodeString(355, 8800, 34); }
        /// <summary>
        /// 97 bytes at 8834, ending at 8931. If other code stores a string into slot 356 before the
        /// first call, this accessor returns that string and these 97 bytes are never read.
        /// </summary>
        public static string Text356()
        { return CachedStrings[356] ?? DecodeString(356, 8834, 97); }
        public static string Text357()
        { return CachedStrings[357] ?? DecodeString(357, 8931, 6); }
        public static string Text358()
        { return CachedStrings[358] ?? DecodeString(358, 8937, 11); }
        public static string Text359()
        { return CachedStrings[359] ?? DecodeString(359, 8948, 3); }
        /// <summary>
        /// 2 bytes at 8951, ending at 8953. A 2-byte slice gives one character when it holds one
        /// 2-byte sequence, two when it holds two ASCII bytes, and U+FFFD output when the bytes are
        /// malformed.
        /// </summary>
        public static string Text360()
        { return CachedStrings[360] ?? DecodeString(360, 8951, 2); }
        public static string Text361()
        { return CachedStrings[361] ?? DecodeString(361, 8953, 10); }
        public static string Text362()
        { return CachedStrings[362] ?? DecodeString(362, 8963, 9); }
        public static string Text363()
        { return CachedStrings[363] ?? DecodeString(363, 8972, 8); }
        public static string Text364()
        { return CachedStrings[364] ?? DecodeString(364, 8980, 11); }
        public static string Text365()
        { return CachedStrings[365] ?? DecodeString(365, 8991, 5); }
        /// <summary>
        /// 7 bytes at 8996, ending at 9003, where the 74-byte Text367 begins; Text368 and Text369
        /// then take 44 bytes each, reaching 9165.
        /// </summary>
        public static string Text366()
        { return CachedStrings[366] ?? DecodeString(366, 8996, 7); }
        public static string Text367()
        { return CachedStrings[367] ?? DecodeString(367, 9003, 74); }
        public static string Text368()
        { return CachedStrings[368] ?? DecodeString(368, 9077, 44); }
        public static string Text369()
        { return CachedStrings[369] ?? DecodeString(369, 9121, 44); }
        public static string Text370()
        { return CachedStrings[370] ?? DecodeString(370, 9165, 105); }
        public static string Text371()
        { return CachedStrings[371] ?? DecodeString(371, 9270, 114); }
        /// <summary>
        /// Text370, Text371 and Text372 take 105 + 114 + 115 = 334 bytes, from 9165 to 9499, where
        /// the 39-byte Text373 begins.
        /// </summary>
        public static string Text372()
        { return CachedStrings[372] ?? DecodeString(372, 9384, 115); }
        public static string Text373()
        { return CachedStrings[373] ?? DecodeString(373, 9499, 39); }
        /// <summary>
        /// Last entry: 7 bytes at 9538, ending at 9545. This sets the minimum length of
        /// EncodedData, just as index 374 requires CachedStrings to hold 375 elements. An entry
        /// added after it would start at offset 9545 and need slot 375, so both arrays would have
        /// to grow together.
        /// </summary>
        public static string Text374()
        { return CachedStrings[374] ?? DecodeString(374, 9538, 7); }
    }
}
