/*
 * Serves a fixed set of 388 strings out of one shared UTF-8 byte buffer, decoding each one the
 * first time it is asked for and keeping the result. Each numbered accessor pairs one slot in
 * CachedStrings with one byte range in EncodedData. When the slot is empty, the accessor hands the
 * slot number, offset and byte length to DecodeString, which decodes that range, stores the string
 * in the slot and returns it, so later calls get the stored string straight away. The ranges
 * follow index order: Text0 starts at byte 0, each traced range below begins where the one before
 * it ends, and Text387 ends at byte 13242. Both static arrays must be assigned before the first
 * accessor runs.
 */
namespace Localization { 
	[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
	internal partial class StringTable 
	{
		/// <summary>
		/// Holds the UTF-8 bytes that every accessor reads from, as one buffer split into ranges by
		/// the offset and length pairs below. It must be assigned before any accessor finds its
		/// slot empty, or GetString throws ArgumentNullException. To serve all 388 ranges it needs
		/// at least 13242 bytes, which is the end of the last range (13195 + 47). With a shorter
		/// buffer, GetString throws ArgumentOutOfRangeException for any range that runs past its
		/// end.
		/// </summary>
		internal static byte[] EncodedData;
		/// <summary>
		/// Holds one slot per accessor, indexed by the accessor's number. A null slot means that
		/// string has not been decoded yet, and any non-null value is returned as is without
		/// reading EncodedData. The array must be assigned, with at least 388 slots, before the
		/// first accessor runs. A null array throws NullReferenceException, and a shorter one
		/// throws IndexOutOfRangeException at the first read of a slot past its end.
		/// </summary>
		internal static string[] CachedStrings;
		/// <summary>
		/// Decodes the byte range from offset up to offset + length of EncodedData as UTF-8, stores
		/// the result in CachedStrings[index] and returns it. The length counts bytes, not
		/// characters, so a range that holds multi-byte sequences gives a string with fewer
		/// characters than its length. Callers pass their own slot number as index so that the
		/// result lands in the slot they read. Passing a different number would fill another slot
		/// and leave the caller's slot null, so that accessor would decode again on every call.
		/// </summary>
		static string DecodeString(int index, int offset, int length) {
			// Encoding.UTF8 replaces malformed byte sequences with U+FFFD instead of throwing. A
			// range that cuts through the middle of a multi-byte character therefore still
			// decodes, with replacement characters at the cut. A length of 0 gives an empty
			// string.
			string value = System.Text.Encoding.UTF8.GetString(EncodedData, offset, length);
			// Writing the slot before returning is what makes later calls cheap: the accessor's ??
			// test finds a non-null value and skips this method. No lock guards the write. Two
			// threads that miss the same slot at the same time each decode the same bytes and each
			// store an equal string, and the later write replaces the earlier one.
			CachedStrings[index] = value;
			// Returns the same instance that was just stored, so later callers get this same
			// object unless a concurrent first call stored its own copy.
			return value;
		}
		/// <summary>
		/// Every accessor has this shape: read the slot, and only when it is null call DecodeString
		/// with the same slot number and this entry's byte range. Here the range starts at byte 0
		/// and spans 2 bytes, so it covers bytes 0 and 1, and the next entry starts at 0 + 2 = 2.
		/// </summary>
		public static string Text0() { return CachedStrings[0] ?? DecodeString(0, 0, 2); }
		/// <summary>
		/// The ?? operator evaluates DecodeString only when the slot on its left is null, so a call
		/// on a cached entry costs a single array read. Offset 2 with length 1 is byte 2 alone, the
		/// byte right after Text0's range.
		/// </summary>
		public static string Text1() { return CachedStrings[1] ?? DecodeString(1, 2, 1); }
		/// <summary>
		/// A zero length reads no bytes and gives an empty string. An empty string is not null, so
		/// the ?? test treats it as cached after the first call. Its offset of 3 is also the next
		/// entry's offset, since 3 + 0 = 3.
		/// </summary>
		public static string Text2() { return CachedStrings[2] ?? DecodeString(2, 3, 0); }
		public static string Text3() { return CachedStrings[3] ?? DecodeString(3, 3, 2); }
		/// <summary>
		/// Worked range: offset 5 with 14 bytes covers bytes 5 through 18, so Text5 begins at 5 +
		/// 14 = 19. If those 14 bytes contain multi-byte UTF-8 characters, the returned string has
		/// fewer than 14 characters.
		/// </summary>
		public static string Text4() { return CachedStrings[4] ?? DecodeString(4, 5, 14); }
		public static string Text5() { return CachedStrings[5] ?? DecodeString(5, 19, 2); }
		/// <summary>
		/// 18 bytes starting at 21 reach byte 38, and Text7 takes over at 21 + 18 = 39.
		/// </summary>
		public static string Text6() { return CachedStrings[6] ?? DecodeString(6, 21, 18); }
		public static string Text7() { return CachedStrings[7] ?? DecodeString(7, 39, 2); }
		public static string Text8() { return CachedStrings[8] ?? DecodeString(8, 41, 9); }
		public static string Text9() { return CachedStrings[9] ?? DecodeString(9, 50, 2); }
		public static string Text10() { return CachedStrings[10] ?? DecodeString(10, 52, 5); }
		public static string Text11() { return CachedStrings[11] ?? DecodeString(11, 57, 2); }
		public static string Text12() { return CachedStrings[12] ?? DecodeString(12, 59, 7); }
		public static string Text13() { return CachedStrings[13] ?? DecodeString(13, 66, 2); }
		public static string Text14() { return CachedStrings[14] ?? DecodeString(14, 68, 16); }
		public static string Text15() { return CachedStrings[15] ?? DecodeString(15, 84, 7); }
		public static string Text16() { return CachedStrings[16] ?? DecodeString(16, 91, 2); }
		public static string Text17() { return CachedStrings[17] ?? DecodeString(17, 93, 8); }
		public static string Text18() { return CachedStrings[18] ?? DecodeString(18, 101, 5); }
		public static string Text19() { return CachedStrings[19] ?? DecodeString(19, 106, 16); }
		public static string Text20() { return CachedStrings[20] ?? DecodeString(20, 122, 5); }
		public static string Text21() { return CachedStrings[21] ?? DecodeString(21, 127, 18); }
		public static string Text22() { return CachedStrings[22] ?? DecodeString(22, 145, 5); }
		public static string Text23() { return CachedStrings[23] ?? DecodeString(23, 150, 17); }
		public static string Text24() { return CachedStrings[24] ?? DecodeString(24, 167, 2); }
		public static string Text25() { return CachedStrings[25] ?? DecodeString(25, 169, 9); }
		public static string Text26() { return CachedStrings[26] ?? DecodeString(26, 178, 2); }
		public static string Text27() { return CachedStrings[27] ?? DecodeString(27, 180, 5); }
		public static string Text28() { return CachedStrings[28] ?? DecodeString(28, 185, 2); }
		public static string Text29() { return CachedStrings[29] ?? DecodeString(29, 187, 9); }
		public static string Text30() { return CachedStrings[30] ?? DecodeString(30, 196, 2); }
		public static string Text31() { return CachedStrings[31] ?? DecodeString(31, 198, 10); }
		public static string Text32() { return CachedStrings[32] ?? DecodeString(32, 208, 2); }
		public static string Text33() { return CachedStrings[33] ?? DecodeString(33, 210, 8); }
		public static string Text34() { return CachedStrings[34] ?? DecodeString(34, 218, 2); }
		public static string Text35() { return CachedStrings[35] ?? DecodeString(35, 220, 6); }
		public static string Text36() { return CachedStrings[36] ?? DecodeString(36, 226, 2); }
		public static string Text37() { return CachedStrings[37] ?? DecodeString(37, 228, 11); }
		public static string Text38() { return CachedStrings[38] ?? DecodeString(38, 239, 2); }
		public static string Text39() { return CachedStrings[39] ?? DecodeString(39, 241, 8); }
		public static string Text40() { return CachedStrings[40] ?? DecodeString(40, 249, 2); }
		public static string Text41() { return CachedStrings[41] ?? DecodeString(41, 251, 9); }
		public static string Text42() { return CachedStrings[42] ?? DecodeString(42, 260, 2); }
		public static string Text43() { return CachedStrings[43] ?? DecodeString(43, 262, 9); }
		public static string Text44() { return CachedStrings[44] ?? DecodeString(44, 271, 2); }
		public static string Text45() { return CachedStrings[45] ?? DecodeString(45, 273, 15); }
		public static string Text46() { return CachedStrings[46] ?? DecodeString(46, 288, 2); }
		public static string Text47() { return CachedStrings[47] ?? DecodeString(47, 290, 16); }
		public static string Text48() { return CachedStrings[48] ?? DecodeString(48, 306, 2); }
		public static string Text49() { return CachedStrings[49] ?? DecodeString(49, 308, 10); }
		public static string Text50() { return CachedStrings[50] ?? DecodeString(50, 318, 2); }
		/// <summary>
		/// Three 5-byte entries in a row: bytes 320 to 324, 325 to 329 and 330 to 334, each offset
		/// 5 above the last, after which Text54 starts at 335.
		/// </summary>
		public static string Text51() { return CachedStrings[51] ?? DecodeString(51, 320, 5); }
		public static string Text52() { return CachedStrings[52] ?? DecodeString(52, 325, 5); }
		public static string Text53() { return CachedStrings[53] ?? DecodeString(53, 330, 5); }
		public static string Text54() { return CachedStrings[54] ?? DecodeString(54, 335, 2); }
		public static string Text55() { return CachedStrings[55] ?? DecodeString(55, 337, 6); }
		public static string Text56() { return CachedStrings[56] ?? DecodeString(56, 343, 5); }
		public static string Text57() { return CachedStrings[57] ?? DecodeString(57, 348, 19); }
		public static string Text58() { return CachedStrings[58] ?? DecodeString(58, 367, 5); }
		/// <summary>
		/// Offset 372 plus 21 bytes gives 393, the offset Text60 reads from. A wrong value in
		/// either number here would not fail. It would shift this range or overlap its neighbour,
		/// because GetString accepts any range that lies inside the buffer.
		/// </summary>
		public static string Text59() { return CachedStrings[59] ?? DecodeString(59, 372, 21); }
		public static string Text60() { return CachedStrings[60] ?? DecodeString(60, 393, 2); }
		public static string Text61() { return CachedStrings[61] ?? DecodeString(61, 395, 8); }
		public static string Text62() { return CachedStrings[62] ?? DecodeString(62, 403, 2); }
		public static string Text63() { return CachedStrings[63] ?? DecodeString(63, 405, 14); }
		public static string Text64() { return CachedStrings[64] ?? DecodeString(64, 419, 2); }
		public static string Text65() { return CachedStrings[65] ?? DecodeString(65, 421, 11); }
		public static string Text66() { return CachedStrings[66] ?? DecodeString(66, 432, 2); }
		public static string Text67() { return CachedStrings[67] ?? DecodeString(67, 434, 13); }
		public static string Text68() { return CachedStrings[68] ?? DecodeString(68, 447, 2); }
		public static string Text69() { return CachedStrings[69] ?? DecodeString(69, 449, 6); }
		public static string Text70() { return CachedStrings[70] ?? DecodeString(70, 455, 2); }
		public static string Text71() { return CachedStrings[71] ?? DecodeString(71, 457, 7); }
		public static string Text72() { return CachedStrings[72] ?? DecodeString(72, 464, 2); }
		public static string Text73() { return CachedStrings[73] ?? DecodeString(73, 466, 21); }
		public static string Text74() { return CachedStrings[74] ?? DecodeString(74, 487, 2); }
		public static string Text75() { return CachedStrings[75] ?? DecodeString(75, 489, 8); }
		public static string Text76() { return CachedStrings[76] ?? DecodeString(76, 497, 2); }
		public static string Text77() { return CachedStrings[77] ?? DecodeString(77, 499, 20); }
		public static string Text78() { return CachedStrings[78] ?? DecodeString(78, 519, 5); }
		public static string Text79() { return CachedStrings[79] ?? DecodeString(79, 524, 12); }
		public static string Text80() { return CachedStrings[80] ?? DecodeString(80, 536, 5); }
		public static string Text81() { return CachedStrings[81] ?? DecodeString(81, 541, 10); }
		public static string Text82() { return CachedStrings[82] ?? DecodeString(82, 551, 5); }
		public static string Text83() { return CachedStrings[83] ?? DecodeString(83, 556, 6); }
		public static string Text84() { return CachedStrings[84] ?? DecodeString(84, 562, 5); }
		public static string Text85() { return CachedStrings[85] ?? DecodeString(85, 567, 12); }
		public static string Text86() { return CachedStrings[86] ?? DecodeString(86, 579, 18); }
		public static string Text87() { return CachedStrings[87] ?? DecodeString(87, 597, 5); }
		public static string Text88() { return CachedStrings[88] ?? DecodeString(88, 602, 6); }
		public static string Text89() { return CachedStrings[89] ?? DecodeString(89, 608, 2); }
		public static string Text90() { return CachedStrings[90] ?? DecodeString(90, 610, 14); }
		public static string Text91() { return CachedStrings[91] ?? DecodeString(91, 624, 6); }
		public static string Text92() { return CachedStrings[92] ?? DecodeString(92, 630, 6); }
		public static string Text93() { return CachedStrings[93] ?? DecodeString(93, 636, 8); }
		public static string Text94() { return CachedStrings[94] ?? DecodeString(94, 644, 8); }
		/// <summary>
		/// Single-byte entries: Text95 reads byte 652 and Text96 reads byte 653. One byte decodes
		/// to one character only when it is below 0x80. A lone byte of 0x80 or above is not valid
		/// UTF-8 on its own and becomes U+FFFD.
		/// </summary>
		public static string Text95() { return CachedStrings[95] ?? DecodeString(95, 652, 1); }
		public static string Text96() { return CachedStrings[96] ?? DecodeString(96, 653, 1); }
		public static string Text97() { return CachedStrings[97] ?? DecodeString(97, 654, 12); }
		public static string Text98() { return CachedStrings[98] ?? DecodeString(98, 666, 12); }
		public static string Text99() { return CachedStrings[99] ?? DecodeString(99, 678, 2); }
		public static string Text100() { return CachedStrings[100] ?? DecodeString(100, 680, 14); }
		public static string Text101() { return CachedStrings[101] ?? DecodeString(101, 694, 6); }
		public static string Text102() { return CachedStrings[102] ?? DecodeString(102, 700, 6); }
		public static string Text103() { return CachedStrings[103] ?? DecodeString(103, 706, 18); }
		/// <summary>
		/// 51 bytes from 724 end before 775, which is Text105's offset. Long and short entries go
		/// through the same path; only the range differs.
		/// </summary>
		public static string Text104() { return CachedStrings[104] ?? DecodeString(104, 724, 51); }
		public static string Text105() { return CachedStrings[105] ?? DecodeString(105, 775, 19); }
		public static string Text106() { return CachedStrings[106] ?? DecodeString(106, 794, 25); }
		public static string Text107() { return CachedStrings[107] ?? DecodeString(107, 819, 17); }
		public static string Text108() { return CachedStrings[108] ?? DecodeString(108, 836, 63); }
		public static string Text109() { return CachedStrings[109] ?? DecodeString(109, 899, 11); }
		/// <summary>
		/// This 114-byte range ends exactly at byte 1024 (910 + 114), where Text111 begins. The
		/// buffer has no fixed-size blocks, so reaching a round number like this has no effect on
		/// decoding.
		/// </summary>
		public static string Text110() { return CachedStrings[110] ?? DecodeString(110, 910, 114); }
		public static string Text111() { return CachedStrings[111] ?? DecodeString(111, 1024, 23); }
		public static string Text112() { return CachedStrings[112] ?? DecodeString(112, 1047, 26); }
		public static string Text113() { return CachedStrings[113] ?? DecodeString(113, 1073, 21); }
		public static string Text114() { return CachedStrings[114] ?? DecodeString(114, 1094, 24); }
		public static string Text115() { return CachedStrings[115] ?? DecodeString(115, 1118, 27); }
		public static string Text116() { return CachedStrings[116] ?? DecodeString(116, 1145, 52); }
		public static string Text117() { return CachedStrings[117] ?? DecodeString(117, 1197, 25); }
		public static string Text118() { return CachedStrings[118] ?? DecodeString(118, 1222, 84); }
		public static string Text119() { return CachedStrings[119] ?? DecodeString(119, 1306, 22); }
		public static string Text120() { return CachedStrings[120] ?? DecodeString(120, 1328, 25); }
		public static string Text121() { return CachedStrings[121] ?? DecodeString(121, 1353, 6); }
		public static string Text122() { return CachedStrings[122] ?? DecodeString(122, 1359, 6); }
		public static string Text123() { return CachedStrings[123] ?? DecodeString(123, 1365, 12); }
		/// <summary>
		/// 4 bytes, 1377 to 1380. Four bytes can form a single 4-byte UTF-8 sequence, which decodes
		/// to a surrogate pair, giving a .NET string of Length 2.
		/// </summary>
		public static string Text124() { return CachedStrings[124] ?? DecodeString(124, 1377, 4); }
		public static string Text125() { return CachedStrings[125] ?? DecodeString(125, 1381, 25); }
		public static string Text126() { return CachedStrings[126] ?? DecodeString(126, 1406, 2); }
		public static string Text127() { return CachedStrings[127] ?? DecodeString(127, 1408, 22); }
		public static string Text128() { return CachedStrings[128] ?? DecodeString(128, 1430, 5); }
		public static string Text129() { return CachedStrings[129] ?? DecodeString(129, 1435, 19); }
		public static string Text130() { return CachedStrings[130] ?? DecodeString(130, 1454, 67); }
		public static string Text131() { return CachedStrings[131] ?? DecodeString(131, 1521, 9); }
		public static string Text132() { return CachedStrings[132] ?? DecodeString(132, 1530, 29); }
		public static string Text133() { return CachedStrings[133] ?? DecodeString(133, 1559, 8); }
		public static string Text134() { return CachedStrings[134] ?? DecodeString(134, 1567, 26); }
		public static string Text135() { return CachedStrings[135] ?? DecodeString(135, 1593, 3); }
		public static string Text136() { return CachedStrings[136] ?? DecodeString(136, 1596, 19); }
		public static string Text137() { return CachedStrings[137] ?? DecodeString(137, 1615, 43); }
		public static string Text138() { return CachedStrings[138] ?? DecodeString(138, 1658, 13); }
		public static string Text139() { return CachedStrings[139] ?? DecodeString(139, 1671, 38); }
		public static string Text140() { return CachedStrings[140] ?? DecodeString(140, 1709, 13); }
		public static string Text141() { return CachedStrings[141] ?? DecodeString(141, 1722, 30); }
		public static string Text142() { return CachedStrings[142] ?? DecodeString(142, 1752, 21); }
		public static string Text143() { return CachedStrings[143] ?? DecodeString(143, 1773, 24); }
		public static string Text144() { return CachedStrings[144] ?? DecodeString(144, 1797, 10); }
		public static string Text145() { return CachedStrings[145] ?? DecodeString(145, 1807, 12); }
		/// <summary>
		/// 96 bytes from 1819 to 1914, so Text147 starts at 1819 + 96 = 1915.
		/// </summary>
		public static string Text146() { return CachedStrings[146] ?? DecodeString(146, 1819, 96); }
		public static string Text147() { return CachedStrings[147] ?? DecodeString(147, 1915, 41); }
		public static string Text148() { return CachedStrings[148] ?? DecodeString(148, 1956, 105); }
		/// <summary>
		/// 185 bytes from 2061, ending just before 2246, where Text150 starts. The whole range is
		/// decoded on the first call and kept, so the cost of decoding it is paid once per slot.
		/// </summary>
		public static string Text149() { return CachedStrings[149] ?? DecodeString(149, 2061, 185); }
		public static string Text150() { return CachedStrings[150] ?? DecodeString(150, 2246, 63); }
		public static string Text151() { return CachedStrings[151] ?? DecodeString(151, 2309, 63); }
		public static string Text152() { return CachedStrings[152] ?? DecodeString(152, 2372, 88); }
		public static string Text153() { return CachedStrings[153] ?? DecodeString(153, 2460, 119); }
		public static string Text154() { return CachedStrings[154] ?? DecodeString(154, 2579, 63); }
		public static string Text155() { return CachedStrings[155] ?? DecodeString(155, 2642, 10); }
		public static string Text156() { return CachedStrings[156] ?? DecodeString(156, 2652, 8); }
		public static string Text157() { return CachedStrings[157] ?? DecodeString(157, 2660, 4); }
		public static string Text158() { return CachedStrings[158] ?? DecodeString(158, 2664, 8); }
		public static string Text159() { return CachedStrings[159] ?? DecodeString(159, 2672, 78); }
		public static string Text160() { return CachedStrings[160] ?? DecodeString(160, 2750, 56); }
		public static string Text161() { return CachedStrings[161] ?? DecodeString(161, 2806, 56); }
		public static string Text162() { return CachedStrings[162] ?? DecodeString(162, 2862, 6); }
		public static string Text163() { return CachedStrings[163] ?? DecodeString(163, 2868, 97); }
		public static string Text164() { return CachedStrings[164] ?? DecodeString(164, 2965, 63); }
		public static string Text165() { return CachedStrings[165] ?? DecodeString(165, 3028, 59); }
		public static string Text166() { return CachedStrings[166] ?? DecodeString(166, 3087, 44); }
		public static string Text167() { return CachedStrings[167] ?? DecodeString(167, 3131, 10); }
		public static string Text168() { return CachedStrings[168] ?? DecodeString(168, 3141, 12); }
		public static string Text169() { return CachedStrings[169] ?? DecodeString(169, 3153, 99); }
		public static string Text170() { return CachedStrings[170] ?? DecodeString(170, 3252, 57); }
		public static string Text171() { return CachedStrings[171] ?? DecodeString(171, 3309, 130); }
		/// <summary>
		/// At 300 bytes this is the widest range in the table, covering bytes 3439 through 3738.
		/// Text173 starts at 3439 + 300 = 3739.
		/// </summary>
		public static string Text172() { return CachedStrings[172] ?? DecodeString(172, 3439, 300); }
		public static string Text173() { return CachedStrings[173] ?? DecodeString(173, 3739, 78); }
		public static string Text174() { return CachedStrings[174] ?? DecodeString(174, 3817, 68); }
		public static string Text175() { return CachedStrings[175] ?? DecodeString(175, 3885, 109); }
		public static string Text176() { return CachedStrings[176] ?? DecodeString(176, 3994, 155); }
		public static string Text177() { return CachedStrings[177] ?? DecodeString(177, 4149, 70); }
		public static string Text178() { return CachedStrings[178] ?? DecodeString(178, 4219, 12); }
		public static string Text179() { return CachedStrings[179] ?? DecodeString(179, 4231, 6); }
		public static string Text180() { return CachedStrings[180] ?? DecodeString(180, 4237, 4); }
		public static string Text181() { return CachedStrings[181] ?? DecodeString(181, 4241, 10); }
		public static string Text182() { return CachedStrings[182] ?? DecodeString(182, 4251, 118); }
		public static string Text183() { return CachedStrings[183] ?? DecodeString(183, 4369, 62); }
		public static string Text184() { return CachedStrings[184] ?? DecodeString(184, 4431, 71); }
		public static string Text185() { return CachedStrings[185] ?? DecodeString(185, 4502, 4); }
		public static string Text186() { return CachedStrings[186] ?? DecodeString(186, 4506, 74); }
		/// <summary>
		/// The slot number appears twice in each accessor: once in the array read and once as
		/// DecodeString's index. Here both are 187. When an accessor is copied to add an entry,
		/// both numbers must change together, along with the offset and length.
		/// </summary>
		public static string Text187() { return CachedStrings[187] ?? DecodeString(187, 4580, 77); }
		public static string Text188() { return CachedStrings[188] ?? DecodeString(188, 4657, 80); }
		public static string Text189() { return CachedStrings[189] ?? DecodeString(189, 4737, 59); }
		public static string Text190() { return CachedStrings[190] ?? DecodeString(190, 4796, 7); }
		public static string Text191() { return CachedStrings[191] ?? DecodeString(191, 4803, 6); }
		public static string Text192() { return CachedStrings[192] ?? DecodeString(192, 4809, 66); }
		public static string Text193() { return CachedStrings[193] ?? DecodeString(193, 4875, 33); }
		public static string Text194() { return CachedStrings[194] ?? DecodeString(194, 4908, 66); }
		public static string Text195() { return CachedStrings[195] ?? DecodeString(195, 4974, 114); }
		public static string Text196() { return CachedStrings[196] ?? DecodeString(196, 5088, 46); }
		public static string Text197() { return CachedStrings[197] ?? DecodeString(197, 5134, 41); }
		public static string Text198() { return CachedStrings[198] ?? DecodeString(198, 5175, 56); }
		public static string Text199() { return CachedStrings[199] ?? DecodeString(199, 5231, 99); }
		public static string Text200() { return CachedStrings[200] ?? DecodeString(200, 5330, 42); }
		public static string Text201() { return CachedStrings[201] ?? DecodeString(201, 5372, 9); }
		public static string Text202() { return CachedStrings[202] ?? DecodeString(202, 5381, 5); }
		/// <summary>
		/// A 2-byte range, bytes 5386 and 5387, between the 5-byte Text202 and the 6-byte Text204:
		/// 5381 + 5 = 5386 and 5386 + 2 = 5388.
		/// </summary>
		public static string Text203() { return CachedStrings[203] ?? DecodeString(203, 5386, 2); }
		public static string Text204() { return CachedStrings[204] ?? DecodeString(204, 5388, 6); }
		public static string Text205() { return CachedStrings[205] ?? DecodeString(205, 5394, 50); }
		public static string Text206() { return CachedStrings[206] ?? DecodeString(206, 5444, 30); }
		public static string Text207() { return CachedStrings[207] ?? DecodeString(207, 5474, 32); }
		public static string Text208() { return CachedStrings[208] ?? DecodeString(208, 5506, 3); }
		public static string Text209() { return CachedStrings[209] ?? DecodeString(209, 5509, 46); }
		public static string Text210() { return CachedStrings[210] ?? DecodeString(210, 5555, 46); }
		public static string Text211() { return CachedStrings[211] ?? DecodeString(211, 5601, 29); }
		public static string Text212() { return CachedStrings[212] ?? DecodeString(212, 5630, 26); }
		public static string Text213() { return CachedStrings[213] ?? DecodeString(213, 5656, 8); }
		public static string Text214() { return CachedStrings[214] ?? DecodeString(214, 5664, 10); }
		public static string Text215() { return CachedStrings[215] ?? DecodeString(215, 5674, 55); }
		public static string Text216() { return CachedStrings[216] ?? DecodeString(216, 5729, 28); }
		public static string Text217() { return CachedStrings[217] ?? DecodeString(217, 5757, 59); }
		public static string Text218() { return CachedStrings[218] ?? DecodeString(218, 5816, 98); }
		public static string Text219() { return CachedStrings[219] ?? DecodeString(219, 5914, 34); }
		public static string Text220() { return CachedStrings[220] ?? DecodeString(220, 5948, 24); }
		public static string Text221() { return CachedStrings[221] ?? DecodeString(221, 5972, 49); }
		public static string Text222() { return CachedStrings[222] ?? DecodeString(222, 6021, 69); }
		public static string Text223() { return CachedStrings[223] ?? DecodeString(223, 6090, 23); }
		public static string Text224() { return CachedStrings[224] ?? DecodeString(224, 6113, 6); }
		public static string Text225() { return CachedStrings[225] ?? DecodeString(225, 6119, 7); }
		public static string Text226() { return CachedStrings[226] ?? DecodeString(226, 6126, 3); }
		public static string Text227() { return CachedStrings[227] ?? DecodeString(227, 6129, 6); }
		public static string Text228() { return CachedStrings[228] ?? DecodeString(228, 6135, 58); }
		public static string Text229() { return CachedStrings[229] ?? DecodeString(229, 6193, 32); }
		public static string Text230() { return CachedStrings[230] ?? DecodeString(230, 6225, 26); }
		public static string Text231() { return CachedStrings[231] ?? DecodeString(231, 6251, 2); }
		public static string Text232() { return CachedStrings[232] ?? DecodeString(232, 6253, 41); }
		public static string Text233() { return CachedStrings[233] ?? DecodeString(233, 6294, 40); }
		public static string Text234() { return CachedStrings[234] ?? DecodeString(234, 6334, 32); }
		public static string Text235() { return CachedStrings[235] ?? DecodeString(235, 6366, 41); }
		public static string Text236() { return CachedStrings[236] ?? DecodeString(236, 6407, 9); }
		public static string Text237() { return CachedStrings[237] ?? DecodeString(237, 6416, 14); }
		public static string Text238() { return CachedStrings[238] ?? DecodeString(238, 6430, 61); }
		public static string Text239() { return CachedStrings[239] ?? DecodeString(239, 6491, 34); }
		public static string Text240() { return CachedStrings[240] ?? DecodeString(240, 6525, 61); }
		public static string Text241() { return CachedStrings[241] ?? DecodeString(241, 6586, 137); }
		public static string Text242() { return CachedStrings[242] ?? DecodeString(242, 6723, 33); }
		public static string Text243() { return CachedStrings[243] ?? DecodeString(243, 6756, 37); }
		public static string Text244() { return CachedStrings[244] ?? DecodeString(244, 6793, 49); }
		public static string Text245() { return CachedStrings[245] ?? DecodeString(245, 6842, 89); }
		public static string Text246() { return CachedStrings[246] ?? DecodeString(246, 6931, 38); }
		public static string Text247() { return CachedStrings[247] ?? DecodeString(247, 6969, 7); }
		public static string Text248() { return CachedStrings[248] ?? DecodeString(248, 6976, 5); }
		/// <summary>
		/// 4 bytes from 6981 to 6984. The neighbours confirm the chain: 6976 + 5 = 6981 and 6981 +
		/// 4 = 6985.
		/// </summary>
		public static string Text249() { return CachedStrings[249] ?? DecodeString(249, 6981, 4); }
		public static string Text250() { return CachedStrings[250] ?? DecodeString(250, 6985, 6); }
		public static string Text251() { return CachedStrings[251] ?? DecodeString(251, 6991, 64); }
		public static string Text252() { return CachedStrings[252] ?? DecodeString(252, 7055, 33); }
		public static string Text253() { return CachedStrings[253] ?? DecodeString(253, 7088, 25); }
		public static string Text254() { return CachedStrings[254] ?? DecodeString(254, 7113, 55); }
		public static string Text255() { return CachedStrings[255] ?? DecodeString(255, 7168, 55); }
		public static string Text256() { return CachedStrings[256] ?? DecodeString(256, 7223, 36); }
		public static string Text257() { return CachedStrings[257] ?? DecodeString(257, 7259, 29); }
		public static string Text258() { return CachedStrings[258] ?? DecodeString(258, 7288, 14); }
		public static string Text259() { return CachedStrings[259] ?? DecodeString(259, 7302, 29); }
		public static string Text260() { return CachedStrings[260] ?? DecodeString(260, 7331, 79); }
		public static string Text261() { return CachedStrings[261] ?? DecodeString(261, 7410, 60); }
		public static string Text262() { return CachedStrings[262] ?? DecodeString(262, 7470, 134); }
		/// <summary>
		/// 229 bytes from 7604 to 7832. Text264 opens at 7604 + 229 = 7833.
		/// </summary>
		public static string Text263() { return CachedStrings[263] ?? DecodeString(263, 7604, 229); }
		public static string Text264() { return CachedStrings[264] ?? DecodeString(264, 7833, 56); }
		public static string Text265() { return CachedStrings[265] ?? DecodeString(265, 7889, 58); }
		public static string Text266() { return CachedStrings[266] ?? DecodeString(266, 7947, 111); }
		public static string Text267() { return CachedStrings[267] ?? DecodeString(267, 8058, 144); }
		public static string Text268() { return CachedStrings[268] ?? DecodeString(268, 8202, 52); }
		public static string Text269() { return CachedStrings[269] ?? DecodeString(269, 8254, 10); }
		public static string Text270() { return CachedStrings[270] ?? DecodeString(270, 8264, 16); }
		public static string Text271() { return CachedStrings[271] ?? DecodeString(271, 8280, 6); }
		public static string Text272() { return CachedStrings[272] ?? DecodeString(272, 8286, 10); }
		public static string Text273() { return CachedStrings[273] ?? DecodeString(273, 8296, 110); }
		public static string Text274() { return CachedStrings[274] ?? DecodeString(274, 8406, 79); }
		public static string Text275() { return CachedStrings[275] ?? DecodeString(275, 8485, 55); }
		public static string Text276() { return CachedStrings[276] ?? DecodeString(276, 8540, 6); }
		public static string Text277() { return CachedStrings[277] ?? DecodeString(277, 8546, 74); }
		public static string Text278() { return CachedStrings[278] ?? DecodeString(278, 8620, 111); }
		public static string Text279() { return CachedStrings[279] ?? DecodeString(279, 8731, 57); }
		public static string Text280() { return CachedStrings[280] ?? DecodeString(280, 8788, 43); }
		public static string Text281() { return CachedStrings[281] ?? DecodeString(281, 8831, 8); }
		public static string Text282() { return CachedStrings[282] ?? DecodeString(282, 8839, 6); }
		public static string Text283() { return CachedStrings[283] ?? DecodeString(283, 8845, 53); }
		public static string Text284() { return CachedStrings[284] ?? DecodeString(284, 8898, 35); }
		public static string Text285() { return CachedStrings[285] ?? DecodeString(285, 8933, 70); }
		public static string Text286() { return CachedStrings[286] ?? DecodeString(286, 9003, 128); }
		public static string Text287() { return CachedStrings[287] ?? DecodeString(287, 9131, 36); }
		public static string Text288() { return CachedStrings[288] ?? DecodeString(288, 9167, 42); }
		public static string Text289() { return CachedStrings[289] ?? DecodeString(289, 9209, 68); }
		public static string Text290() { return CachedStrings[290] ?? DecodeString(290, 9277, 106); }
		public static string Text291() { return CachedStrings[291] ?? DecodeString(291, 9383, 40); }
		public static string Text292() { return CachedStrings[292] ?? DecodeString(292, 9423, 8); }
		public static string Text293() { return CachedStrings[293] ?? DecodeString(293, 9431, 9); }
		public static string Text294() { return CachedStrings[294] ?? DecodeString(294, 9440, 7); }
		public static string Text295() { return CachedStrings[295] ?? DecodeString(295, 9447, 55); }
		public static string Text296() { return CachedStrings[296] ?? DecodeString(296, 9502, 37); }
		public static string Text297() { return CachedStrings[297] ?? DecodeString(297, 9539, 48); }
		public static string Text298() { return CachedStrings[298] ?? DecodeString(298, 9587, 3); }
		public static string Text299() { return CachedStrings[299] ?? DecodeString(299, 9590, 35); }
		public static string Text300() { return CachedStrings[300] ?? DecodeString(300, 9625, 41); }
		public static string Text301() { return CachedStrings[301] ?? DecodeString(301, 9666, 55); }
		public static string Text302() { return CachedStrings[302] ?? DecodeString(302, 9721, 32); }
		public static string Text303() { return CachedStrings[303] ?? DecodeString(303, 9753, 8); }
		public static string Text304() { return CachedStrings[304] ?? DecodeString(304, 9761, 6); }
		public static string Text305() { return CachedStrings[305] ?? DecodeString(305, 9767, 50); }
		public static string Text306() { return CachedStrings[306] ?? DecodeString(306, 9817, 30); }
		public static string Text307() { return CachedStrings[307] ?? DecodeString(307, 9847, 62); }
		public static string Text308() { return CachedStrings[308] ?? DecodeString(308, 9909, 115); }
		public static string Text309() { return CachedStrings[309] ?? DecodeString(309, 10024, 30); }
		public static string Text310() { return CachedStrings[310] ?? DecodeString(310, 10054, 37); }
		public static string Text311() { return CachedStrings[311] ?? DecodeString(311, 10091, 46); }
		public static string Text312() { return CachedStrings[312] ?? DecodeString(312, 10137, 86); }
		public static string Text313() { return CachedStrings[313] ?? DecodeString(313, 10223, 37); }
		public static string Text314() { return CachedStrings[314] ?? DecodeString(314, 10260, 7); }
		public static string Text315() { return CachedStrings[315] ?? DecodeString(315, 10267, 5); }
		/// <summary>
		/// Bytes 10272 and 10273. Text315 ends just before them (10267 + 5 = 10272), and Text317
		/// begins at 10274.
		/// </summary>
		public static string Text316() { return CachedStrings[316] ?? DecodeString(316, 10272, 2); }
		public static string Text317() { return CachedStrings[317] ?? DecodeString(317, 10274, 5); }
		public static string Text318() { return CachedStrings[318] ?? DecodeString(318, 10279, 50); }
		public static string Text319() { return CachedStrings[319] ?? DecodeString(319, 10329, 31); }
		public static string Text320() { return CachedStrings[320] ?? DecodeString(320, 10360, 29); }
		public static string Text321() { return CachedStrings[321] ?? DecodeString(321, 10389, 3); }
		public static string Text322() { return CachedStrings[322] ?? DecodeString(322, 10392, 42); }
		public static string Text323() { return CachedStrings[323] ?? DecodeString(323, 10434, 40); }
		public static string Text324() { return CachedStrings[324] ?? DecodeString(324, 10474, 34); }
		public static string Text325() { return CachedStrings[325] ?? DecodeString(325, 10508, 27); }
		public static string Text326() { return CachedStrings[326] ?? DecodeString(326, 10535, 7); }
		public static string Text327() { return CachedStrings[327] ?? DecodeString(327, 10542, 5); }
		public static string Text328() { return CachedStrings[328] ?? DecodeString(328, 10547, 51); }
		public static string Text329() { return CachedStrings[329] ?? DecodeString(329, 10598, 36); }
		public static string Text330() { return CachedStrings[330] ?? DecodeString(330, 10634, 54); }
		public static string Text331() { return CachedStrings[331] ?? DecodeString(331, 10688, 115); }
		public static string Text332() { return CachedStrings[332] ?? DecodeString(332, 10803, 41); }
		public static string Text333() { return CachedStrings[333] ?? DecodeString(333, 10844, 37); }
		public static string Text334() { return CachedStrings[334] ?? DecodeString(334, 10881, 53); }
		/// <summary>
		/// 108 bytes from 10934, so Text336 starts at 10934 + 108 = 11042.
		/// </summary>
		public static string Text335() { return CachedStrings[335] ?? DecodeString(335, 10934, 108); }
		public static string Text336() { return CachedStrings[336] ?? DecodeString(336, 11042, 36); }
		public static string Text337() { return CachedStrings[337] ?? DecodeString(337, 11078, 6); }
		public static string Text338() { return CachedStrings[338] ?? DecodeString(338, 11084, 5); }
		public static string Text339() { return CachedStrings[339] ?? DecodeString(339, 11089, 5); }
		public static string Text340() { return CachedStrings[340] ?? DecodeString(340, 11094, 37); }
		public static string Text341() { return CachedStrings[341] ?? DecodeString(341, 11131, 37); }
		public static string Text342() { return CachedStrings[342] ?? DecodeString(342, 11168, 36); }
		public static string Text343() { return CachedStrings[343] ?? DecodeString(343, 11204, 6); }
		public static string Text344() { return CachedStrings[344] ?? DecodeString(344, 11210, 47); }
		public static string Text345() { return CachedStrings[345] ?? DecodeString(345, 11257, 48); }
		public static string Text346() { return CachedStrings[346] ?? DecodeString(346, 11305, 35); }
		public static string Text347() { return CachedStrings[347] ?? DecodeString(347, 11340, 32); }
		public static string Text348() { return CachedStrings[348] ?? DecodeString(348, 11372, 7); }
		public static string Text349() { return CachedStrings[349] ?? DecodeString(349, 11379, 7); }
		public static string Text350() { return CachedStrings[350] ?? DecodeString(350, 11386, 69); }
		public static string Text351() { return CachedStrings[351] ?? DecodeString(351, 11455, 35); }
		public static string Text352() { return CachedStrings[352] ?? DecodeString(352, 11490, 106); }
		public static string Text353() { return CachedStrings[353] ?? DecodeString(353, 11596, 140); }
		public static string Text354() { return CachedStrings[354] ?? DecodeString(354, 11736, 39); }
		public static string Text355() { return CachedStrings[355] ?? DecodeString(355, 11775, 31); }
		public static string Text356() { return CachedStrings[356] ?? DecodeString(356, 11806, 89); }
		public static string Text357() { return CachedStrings[357] ?? DecodeString(357, 11895, 118); }
		public static string Text358() { return CachedStrings[358] ?? DecodeString(358, 12013, 30); }
		public static string Text359() { return CachedStrings[359] ?? DecodeString(359, 12043, 8); }
		public static string Text360() { return CachedStrings[360] ?? DecodeString(360, 12051, 6); }
		/// <summary>
		/// 3 bytes, 12057 through 12059. Like every accessor, this one returns whatever string is
		/// in slot 361. Assigning a value to CachedStrings[361] directly would therefore replace
		/// the decoded text without touching EncodedData.
		/// </summary>
		public static string Text361() { return CachedStrings[361] ?? DecodeString(361, 12057, 3); }
		public static string Text362() { return CachedStrings[362] ?? DecodeString(362, 12060, 5); }
		public static string Text363() { return CachedStrings[363] ?? DecodeString(363, 12065, 72); }
		public static string Text364() { return CachedStrings[364] ?? DecodeString(364, 12137, 34); }
		public static string Text365() { return CachedStrings[365] ?? DecodeString(365, 12171, 49); }
		public static string Text366() { return CachedStrings[366] ?? DecodeString(366, 12220, 3); }
		public static string Text367() { return CachedStrings[367] ?? DecodeString(367, 12223, 45); }
		public static string Text368() { return CachedStrings[368] ?? DecodeString(368, 12268, 50); }
		public static string Text369() { return CachedStrings[369] ?? DecodeString(369, 12318, 64); }
		public static string Text370() { return CachedStrings[370] ?? DecodeString(370, 12382, 37); }
		public static string Text371() { return CachedStrings[371] ?? DecodeString(371, 12419, 10); }
		public static string Text372() { return CachedStrings[372] ?? DecodeString(372, 12429, 10); }
		public static string Text373() { return CachedStrings[373] ?? DecodeString(373, 12439, 66); }
		public static string Text374() { return CachedStrings[374] ?? DecodeString(374, 12505, 38); }
		public static string Text375() { return CachedStrings[375] ?? DecodeString(375, 12543, 83); }
		/// <summary>
		/// 178 bytes, ending at 12626 + 178 = 12804, which is Text377's offset.
		/// </summary>
		public static string Text376() { return CachedStrings[376] ?? DecodeString(376, 12626, 178); }
		public static string Text377() { return CachedStrings[377] ?? DecodeString(377, 12804, 48); }
		public static string Text378() { return CachedStrings[378] ?? DecodeString(378, 12852, 42); }
		public static string Text379() { return CachedStrings[379] ?? DecodeString(379, 12894, 80); }
		public static string Text380() { return CachedStrings[380] ?? DecodeString(380, 12974, 90); }
		public static string Text381() { return CachedStrings[381] ?? DecodeString(381, 13064, 42); }
		public static string Text382() { return CachedStrings[382] ?? DecodeString(382, 13106, 10); }
		public static string Text383() { return CachedStrings[383] ?? DecodeString(383, 13116, 8); }
		public static string Text384() { return CachedStrings[384] ?? DecodeString(384, 13124, 4); }
		public static string Text385() { return CachedStrings[385] ?? DecodeString(385, 13128, 8); }
		public static string Text386() { return CachedStrings[386] ?? DecodeString(386, 13136, 59); }
		/// <summary>
		/// The last entry: 13195 + 47 = 13242, the smallest EncodedData length that keeps every
		/// range readable. An entry added after this one would take slot 388, so CachedStrings
		/// would need at least 389 slots, and the new entry's offset would be 13242.
		/// </summary>
		public static string Text387() { return CachedStrings[387] ?? DecodeString(387, 13195, 47); }
	}
}
