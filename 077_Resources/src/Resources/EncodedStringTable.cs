/*
 * Serves 290 text values out of one shared UTF-8 byte buffer and decodes each value only the first
 * time it is requested. Each GetStringN accessor looks at slot N of CachedStrings. If that slot is
 * still null, it calls DecodeAndCache with N and a fixed byte offset and byte length into
 * EncodedData. DecodeAndCache turns that byte range into a string, stores it back in slot N and
 * returns it, so later calls return the stored string without reading the bytes again. Both static
 * arrays must be assigned before the first accessor runs: EncodedData must hold at least 26401
 * bytes and CachedStrings at least 290 slots.
 */
using System.Runtime.InteropServices;
using System.Text;

namespace Resources
{
	[StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
	internal partial class EncodedStringTable
	{
		/// <summary>
		/// Packed UTF-8 bytes for every entry, laid end to end with no separators or length
		/// prefixes. The boundaries exist only as the offset and length constants in the accessors.
		/// The slices are contiguous: each offset equals the previous offset plus the previous
		/// length, running from 0 up to 26371 + 30 = 26401. The array therefore needs at least
		/// 26401 bytes, and anything past that point is never read.
		/// </summary>
		internal static byte[] EncodedData;

		/// <summary>
		/// Per-index cache in which null means the entry has not been decoded yet. Slot N is used
		/// only by GetStringN, so the array needs at least 290 elements (indices 0 to 289); a
		/// shorter array makes the higher accessors throw IndexOutOfRangeException. Setting a slot
		/// back to null makes its next accessor call decode again, and assigning a fresh array
		/// clears every entry at once.
		/// </summary>
		internal static string[] CachedStrings;

		/// <summary>
		/// Decodes length bytes starting at offset and memoizes the result in slot index. Offset
		/// and length count bytes, not characters, so a slice that holds multi-byte UTF-8 sequences
		/// yields a string shorter than its byte length. Invalid sequences come out as U+FFFD under
		/// the default replacement behavior of Encoding.UTF8. The method does not check whether the
		/// slot is already filled; the ?? in each accessor is what limits it to the first call.
		/// </summary>
		private static string DecodeAndCache(int index, int offset, int length)
		{
			// Throws ArgumentNullException when EncodedData is null and
			// ArgumentOutOfRangeException when offset + length runs past its end. Either exception
			// happens before the store below, so the slot stays null and the next call attempts
			// the decode again.
			string text = Encoding.UTF8.GetString(EncodedStringTable.EncodedData, offset, length);
			// Storing before returning is what lets the accessor's null check succeed next time.
			// Without this write, every call would decode afresh and hand back a new string
			// instance each time. No lock is taken here, so two threads reaching this point
			// together both decode the same bytes and the last write remains.
			EncodedStringTable.CachedStrings[index] = text;
			// Returning the instance just stored means the first caller and every later caller of
			// this index share one string object.
			return text;
		}

		/// <summary>
		/// First slice: bytes 0 through 40 (offset 0, length 41). The ?? operator returns the slot
		/// when it is non-null and otherwise evaluates DecodeAndCache. A decoded string is never
		/// null, so in single-threaded use the decode runs once per slot unless the slot is cleared
		/// or an exception aborts it.
		/// </summary>
		public static string GetString0()
		{
			return EncodedStringTable.CachedStrings[0] ?? EncodedStringTable.DecodeAndCache(0, 0, 41);
		}

		/// <summary>
		/// Offset 41 is where slice 0 ends (0 + 41), and length 61 carries this slice to byte 101.
		/// Every accessor chains this way, so inserting, removing or resizing one entry means
		/// shifting the offset of every later accessor by the same number of bytes.
		/// </summary>
		public static string GetString1()
		{
			return EncodedStringTable.CachedStrings[1] ?? EncodedStringTable.DecodeAndCache(1, 41, 61);
		}

		/// <summary>
		/// 102 = 41 + 61, the end of slice 1; the 10 bytes run through byte 111.
		/// </summary>
		public static string GetString2()
		{
			return EncodedStringTable.CachedStrings[2] ?? EncodedStringTable.DecodeAndCache(2, 102, 10);
		}

		/// <summary>
		/// 112 = 102 + 10; these 12 bytes run through 123, so GetString4 starts at 124.
		/// </summary>
		public static string GetString3()
		{
			return EncodedStringTable.CachedStrings[3] ?? EncodedStringTable.DecodeAndCache(3, 112, 12);
		}

		public static string GetString4()
		{
			return EncodedStringTable.CachedStrings[4] ?? EncodedStringTable.DecodeAndCache(4, 124, 41);
		}

		public static string GetString5()
		{
			// A 2-byte slice at bytes 165 and 166. Two UTF-8 bytes decode to one character if they
			// form a single two-byte sequence, and to two characters if both are below 0x80.
			return EncodedStringTable.CachedStrings[5] ?? EncodedStringTable.DecodeAndCache(5, 165, 2);
		}

		public static string GetString6()
		{
			// 167 = 165 + 2; a 28-byte run that ends at byte 194.
			return EncodedStringTable.CachedStrings[6] ?? EncodedStringTable.DecodeAndCache(6, 167, 28);
		}

		public static string GetString7()
		{
			// 195 = 167 + 28; 60 bytes through 254, one byte short of slice 1's 61.
			return EncodedStringTable.CachedStrings[7] ?? EncodedStringTable.DecodeAndCache(7, 195, 60);
		}

		public static string GetString8()
		{
			return EncodedStringTable.CachedStrings[8] ?? EncodedStringTable.DecodeAndCache(8, 255, 2);
		}

		public static string GetString9()
		{
			// A one-byte slice at 257 decodes to exactly one character: the ASCII character when
			// the byte is below 0x80, otherwise the replacement character.
			return EncodedStringTable.CachedStrings[9] ?? EncodedStringTable.DecodeAndCache(9, 257, 1);
		}

		public static string GetString10()
		{
			// Length 0 at offset 258 reads no bytes and returns an empty string. That string is
			// non-null, so the slot is filled and later calls skip DecodeAndCache. Because 258 + 0
			// = 258, GetString11 starts at the same offset.
			return EncodedStringTable.CachedStrings[10] ?? EncodedStringTable.DecodeAndCache(10, 258, 0);
		}

		public static string GetString11()
		{
			// Shares start offset 258 with GetString10 because the preceding slice is empty; these
			// two bytes are 258 and 259.
			return EncodedStringTable.CachedStrings[11] ?? EncodedStringTable.DecodeAndCache(11, 258, 2);
		}

		public static string GetString12()
		{
			// 260 = 258 + 2; 14 bytes through 273.
			return EncodedStringTable.CachedStrings[12] ?? EncodedStringTable.DecodeAndCache(12, 260, 14);
		}

		public static string GetString13()
		{
			return EncodedStringTable.CachedStrings[13] ?? EncodedStringTable.DecodeAndCache(13, 274, 2);
		}

		public static string GetString14()
		{
			// 276 = 274 + 2; 18 bytes through 293.
			return EncodedStringTable.CachedStrings[14] ?? EncodedStringTable.DecodeAndCache(14, 276, 18);
		}

		public static string GetString15()
		{
			return EncodedStringTable.CachedStrings[15] ?? EncodedStringTable.DecodeAndCache(15, 294, 2);
		}

		public static string GetString16()
		{
			return EncodedStringTable.CachedStrings[16] ?? EncodedStringTable.DecodeAndCache(16, 296, 9);
		}

		public static string GetString17()
		{
			return EncodedStringTable.CachedStrings[17] ?? EncodedStringTable.DecodeAndCache(17, 305, 2);
		}

		public static string GetString18()
		{
			return EncodedStringTable.CachedStrings[18] ?? EncodedStringTable.DecodeAndCache(18, 307, 5);
		}

		public static string GetString19()
		{
			return EncodedStringTable.CachedStrings[19] ?? EncodedStringTable.DecodeAndCache(19, 312, 2);
		}

		public static string GetString20()
		{
			// 314 = 312 + 2; seven bytes through 320.
			return EncodedStringTable.CachedStrings[20] ?? EncodedStringTable.DecodeAndCache(20, 314, 7);
		}

		public static string GetString21()
		{
			return EncodedStringTable.CachedStrings[21] ?? EncodedStringTable.DecodeAndCache(21, 321, 2);
		}

		public static string GetString22()
		{
			return EncodedStringTable.CachedStrings[22] ?? EncodedStringTable.DecodeAndCache(22, 323, 16);
		}

		public static string GetString23()
		{
			return EncodedStringTable.CachedStrings[23] ?? EncodedStringTable.DecodeAndCache(23, 339, 7);
		}

		public static string GetString24()
		{
			return EncodedStringTable.CachedStrings[24] ?? EncodedStringTable.DecodeAndCache(24, 346, 2);
		}

		public static string GetString25()
		{
			// 348 = 346 + 2; eight bytes through 355.
			return EncodedStringTable.CachedStrings[25] ?? EncodedStringTable.DecodeAndCache(25, 348, 8);
		}

		public static string GetString26()
		{
			return EncodedStringTable.CachedStrings[26] ?? EncodedStringTable.DecodeAndCache(26, 356, 5);
		}

		public static string GetString27()
		{
			return EncodedStringTable.CachedStrings[27] ?? EncodedStringTable.DecodeAndCache(27, 361, 16);
		}

		public static string GetString28()
		{
			return EncodedStringTable.CachedStrings[28] ?? EncodedStringTable.DecodeAndCache(28, 377, 5);
		}

		public static string GetString29()
		{
			return EncodedStringTable.CachedStrings[29] ?? EncodedStringTable.DecodeAndCache(29, 382, 18);
		}

		public static string GetString30()
		{
			return EncodedStringTable.CachedStrings[30] ?? EncodedStringTable.DecodeAndCache(30, 400, 5);
		}

		public static string GetString31()
		{
			// 405 = 400 + 5; 17 bytes through 421.
			return EncodedStringTable.CachedStrings[31] ?? EncodedStringTable.DecodeAndCache(31, 405, 17);
		}

		public static string GetString32()
		{
			return EncodedStringTable.CachedStrings[32] ?? EncodedStringTable.DecodeAndCache(32, 422, 2);
		}

		public static string GetString33()
		{
			return EncodedStringTable.CachedStrings[33] ?? EncodedStringTable.DecodeAndCache(33, 424, 9);
		}

		public static string GetString34()
		{
			return EncodedStringTable.CachedStrings[34] ?? EncodedStringTable.DecodeAndCache(34, 433, 2);
		}

		public static string GetString35()
		{
			return EncodedStringTable.CachedStrings[35] ?? EncodedStringTable.DecodeAndCache(35, 435, 5);
		}

		public static string GetString36()
		{
			return EncodedStringTable.CachedStrings[36] ?? EncodedStringTable.DecodeAndCache(36, 440, 2);
		}

		public static string GetString37()
		{
			return EncodedStringTable.CachedStrings[37] ?? EncodedStringTable.DecodeAndCache(37, 442, 9);
		}

		public static string GetString38()
		{
			return EncodedStringTable.CachedStrings[38] ?? EncodedStringTable.DecodeAndCache(38, 451, 2);
		}

		public static string GetString39()
		{
			// 453 = 451 + 2; ten bytes through 462.
			return EncodedStringTable.CachedStrings[39] ?? EncodedStringTable.DecodeAndCache(39, 453, 10);
		}

		public static string GetString40()
		{
			return EncodedStringTable.CachedStrings[40] ?? EncodedStringTable.DecodeAndCache(40, 463, 2);
		}

		public static string GetString41()
		{
			return EncodedStringTable.CachedStrings[41] ?? EncodedStringTable.DecodeAndCache(41, 465, 8);
		}

		public static string GetString42()
		{
			return EncodedStringTable.CachedStrings[42] ?? EncodedStringTable.DecodeAndCache(42, 473, 2);
		}

		public static string GetString43()
		{
			return EncodedStringTable.CachedStrings[43] ?? EncodedStringTable.DecodeAndCache(43, 475, 6);
		}

		public static string GetString44()
		{
			return EncodedStringTable.CachedStrings[44] ?? EncodedStringTable.DecodeAndCache(44, 481, 2);
		}

		public static string GetString45()
		{
			// 483 = 481 + 2; 11 bytes through 493.
			return EncodedStringTable.CachedStrings[45] ?? EncodedStringTable.DecodeAndCache(45, 483, 11);
		}

		public static string GetString46()
		{
			return EncodedStringTable.CachedStrings[46] ?? EncodedStringTable.DecodeAndCache(46, 494, 2);
		}

		public static string GetString47()
		{
			return EncodedStringTable.CachedStrings[47] ?? EncodedStringTable.DecodeAndCache(47, 496, 8);
		}

		public static string GetString48()
		{
			return EncodedStringTable.CachedStrings[48] ?? EncodedStringTable.DecodeAndCache(48, 504, 2);
		}

		public static string GetString49()
		{
			return EncodedStringTable.CachedStrings[49] ?? EncodedStringTable.DecodeAndCache(49, 506, 9);
		}

		public static string GetString50()
		{
			return EncodedStringTable.CachedStrings[50] ?? EncodedStringTable.DecodeAndCache(50, 515, 2);
		}

		public static string GetString51()
		{
			return EncodedStringTable.CachedStrings[51] ?? EncodedStringTable.DecodeAndCache(51, 517, 9);
		}

		public static string GetString52()
		{
			return EncodedStringTable.CachedStrings[52] ?? EncodedStringTable.DecodeAndCache(52, 526, 2);
		}

		public static string GetString53()
		{
			// 528 = 526 + 2; 15 bytes through 542.
			return EncodedStringTable.CachedStrings[53] ?? EncodedStringTable.DecodeAndCache(53, 528, 15);
		}

		public static string GetString54()
		{
			return EncodedStringTable.CachedStrings[54] ?? EncodedStringTable.DecodeAndCache(54, 543, 2);
		}

		public static string GetString55()
		{
			return EncodedStringTable.CachedStrings[55] ?? EncodedStringTable.DecodeAndCache(55, 545, 16);
		}

		public static string GetString56()
		{
			return EncodedStringTable.CachedStrings[56] ?? EncodedStringTable.DecodeAndCache(56, 561, 2);
		}

		public static string GetString57()
		{
			return EncodedStringTable.CachedStrings[57] ?? EncodedStringTable.DecodeAndCache(57, 563, 10);
		}

		public static string GetString58()
		{
			return EncodedStringTable.CachedStrings[58] ?? EncodedStringTable.DecodeAndCache(58, 573, 2);
		}

		public static string GetString59()
		{
			return EncodedStringTable.CachedStrings[59] ?? EncodedStringTable.DecodeAndCache(59, 575, 5);
		}

		public static string GetString60()
		{
			// GetString59, this accessor and GetString61 are three back-to-back 5-byte slices at
			// 575, 580 and 585. Each offset is exactly 5 past the one before.
			return EncodedStringTable.CachedStrings[60] ?? EncodedStringTable.DecodeAndCache(60, 580, 5);
		}

		public static string GetString61()
		{
			return EncodedStringTable.CachedStrings[61] ?? EncodedStringTable.DecodeAndCache(61, 585, 5);
		}

		public static string GetString62()
		{
			return EncodedStringTable.CachedStrings[62] ?? EncodedStringTable.DecodeAndCache(62, 590, 2);
		}

		public static string GetString63()
		{
			return EncodedStringTable.CachedStrings[63] ?? EncodedStringTable.DecodeAndCache(63, 592, 6);
		}

		public static string GetString64()
		{
			return EncodedStringTable.CachedStrings[64] ?? EncodedStringTable.DecodeAndCache(64, 598, 5);
		}

		public static string GetString65()
		{
			// 603 = 598 + 5; 19 bytes through 621.
			return EncodedStringTable.CachedStrings[65] ?? EncodedStringTable.DecodeAndCache(65, 603, 19);
		}

		public static string GetString66()
		{
			return EncodedStringTable.CachedStrings[66] ?? EncodedStringTable.DecodeAndCache(66, 622, 5);
		}

		public static string GetString67()
		{
			// 627 = 622 + 5; 21 bytes through 647.
			return EncodedStringTable.CachedStrings[67] ?? EncodedStringTable.DecodeAndCache(67, 627, 21);
		}

		public static string GetString68()
		{
			return EncodedStringTable.CachedStrings[68] ?? EncodedStringTable.DecodeAndCache(68, 648, 2);
		}

		public static string GetString69()
		{
			return EncodedStringTable.CachedStrings[69] ?? EncodedStringTable.DecodeAndCache(69, 650, 8);
		}

		public static string GetString70()
		{
			return EncodedStringTable.CachedStrings[70] ?? EncodedStringTable.DecodeAndCache(70, 658, 2);
		}

		public static string GetString71()
		{
			return EncodedStringTable.CachedStrings[71] ?? EncodedStringTable.DecodeAndCache(71, 660, 14);
		}

		public static string GetString72()
		{
			return EncodedStringTable.CachedStrings[72] ?? EncodedStringTable.DecodeAndCache(72, 674, 2);
		}

		public static string GetString73()
		{
			return EncodedStringTable.CachedStrings[73] ?? EncodedStringTable.DecodeAndCache(73, 676, 11);
		}

		public static string GetString74()
		{
			return EncodedStringTable.CachedStrings[74] ?? EncodedStringTable.DecodeAndCache(74, 687, 2);
		}

		public static string GetString75()
		{
			return EncodedStringTable.CachedStrings[75] ?? EncodedStringTable.DecodeAndCache(75, 689, 13);
		}

		public static string GetString76()
		{
			return EncodedStringTable.CachedStrings[76] ?? EncodedStringTable.DecodeAndCache(76, 702, 2);
		}

		public static string GetString77()
		{
			return EncodedStringTable.CachedStrings[77] ?? EncodedStringTable.DecodeAndCache(77, 704, 6);
		}

		public static string GetString78()
		{
			return EncodedStringTable.CachedStrings[78] ?? EncodedStringTable.DecodeAndCache(78, 710, 2);
		}

		public static string GetString79()
		{
			return EncodedStringTable.CachedStrings[79] ?? EncodedStringTable.DecodeAndCache(79, 712, 7);
		}

		public static string GetString80()
		{
			return EncodedStringTable.CachedStrings[80] ?? EncodedStringTable.DecodeAndCache(80, 719, 2);
		}

		public static string GetString81()
		{
			// 721 = 719 + 2; 21 bytes through 741.
			return EncodedStringTable.CachedStrings[81] ?? EncodedStringTable.DecodeAndCache(81, 721, 21);
		}

		public static string GetString82()
		{
			return EncodedStringTable.CachedStrings[82] ?? EncodedStringTable.DecodeAndCache(82, 742, 2);
		}

		public static string GetString83()
		{
			return EncodedStringTable.CachedStrings[83] ?? EncodedStringTable.DecodeAndCache(83, 744, 8);
		}

		public static string GetString84()
		{
			return EncodedStringTable.CachedStrings[84] ?? EncodedStringTable.DecodeAndCache(84, 752, 2);
		}

		public static string GetString85()
		{
			// 754 = 752 + 2; 20 bytes through 773.
			return EncodedStringTable.CachedStrings[85] ?? EncodedStringTable.DecodeAndCache(85, 754, 20);
		}

		public static string GetString86()
		{
			return EncodedStringTable.CachedStrings[86] ?? EncodedStringTable.DecodeAndCache(86, 774, 5);
		}

		public static string GetString87()
		{
			return EncodedStringTable.CachedStrings[87] ?? EncodedStringTable.DecodeAndCache(87, 779, 12);
		}

		public static string GetString88()
		{
			return EncodedStringTable.CachedStrings[88] ?? EncodedStringTable.DecodeAndCache(88, 791, 5);
		}

		public static string GetString89()
		{
			return EncodedStringTable.CachedStrings[89] ?? EncodedStringTable.DecodeAndCache(89, 796, 10);
		}

		public static string GetString90()
		{
			return EncodedStringTable.CachedStrings[90] ?? EncodedStringTable.DecodeAndCache(90, 806, 5);
		}

		public static string GetString91()
		{
			return EncodedStringTable.CachedStrings[91] ?? EncodedStringTable.DecodeAndCache(91, 811, 6);
		}

		public static string GetString92()
		{
			return EncodedStringTable.CachedStrings[92] ?? EncodedStringTable.DecodeAndCache(92, 817, 5);
		}

		public static string GetString93()
		{
			return EncodedStringTable.CachedStrings[93] ?? EncodedStringTable.DecodeAndCache(93, 822, 12);
		}

		public static string GetString94()
		{
			// 834 = 822 + 12; 18 bytes through 851.
			return EncodedStringTable.CachedStrings[94] ?? EncodedStringTable.DecodeAndCache(94, 834, 18);
		}

		public static string GetString95()
		{
			return EncodedStringTable.CachedStrings[95] ?? EncodedStringTable.DecodeAndCache(95, 852, 5);
		}

		public static string GetString96()
		{
			return EncodedStringTable.CachedStrings[96] ?? EncodedStringTable.DecodeAndCache(96, 857, 6);
		}

		public static string GetString97()
		{
			return EncodedStringTable.CachedStrings[97] ?? EncodedStringTable.DecodeAndCache(97, 863, 2);
		}

		public static string GetString98()
		{
			return EncodedStringTable.CachedStrings[98] ?? EncodedStringTable.DecodeAndCache(98, 865, 14);
		}

		public static string GetString99()
		{
			return EncodedStringTable.CachedStrings[99] ?? EncodedStringTable.DecodeAndCache(99, 879, 8);
		}

		public static string GetString100()
		{
			// 887 = 879 + 8; 17 bytes through 903. GetString101 is another 17-byte slice starting
			// right after, at 904.
			return EncodedStringTable.CachedStrings[100] ?? EncodedStringTable.DecodeAndCache(100, 887, 17);
		}

		public static string GetString101()
		{
			return EncodedStringTable.CachedStrings[101] ?? EncodedStringTable.DecodeAndCache(101, 904, 17);
		}

		public static string GetString102()
		{
			// 921 = 904 + 17. At 126 bytes this is the first slice longer than 100, since every
			// earlier one is 61 bytes or less; it ends at byte 1046.
			return EncodedStringTable.CachedStrings[102] ?? EncodedStringTable.DecodeAndCache(102, 921, 126);
		}

		public static string GetString103()
		{
			return EncodedStringTable.CachedStrings[103] ?? EncodedStringTable.DecodeAndCache(103, 1047, 11);
		}

		public static string GetString104()
		{
			// 1058 = 1047 + 11; 237 bytes through 1294.
			return EncodedStringTable.CachedStrings[104] ?? EncodedStringTable.DecodeAndCache(104, 1058, 237);
		}

		public static string GetString105()
		{
			return EncodedStringTable.CachedStrings[105] ?? EncodedStringTable.DecodeAndCache(105, 1295, 15);
		}

		public static string GetString106()
		{
			return EncodedStringTable.CachedStrings[106] ?? EncodedStringTable.DecodeAndCache(106, 1310, 7);
		}

		public static string GetString107()
		{
			return EncodedStringTable.CachedStrings[107] ?? EncodedStringTable.DecodeAndCache(107, 1317, 12);
		}

		public static string GetString108()
		{
			return EncodedStringTable.CachedStrings[108] ?? EncodedStringTable.DecodeAndCache(108, 1329, 24);
		}

		public static string GetString109()
		{
			// 1353 = 1329 + 24; 108 bytes through 1460.
			return EncodedStringTable.CachedStrings[109] ?? EncodedStringTable.DecodeAndCache(109, 1353, 108);
		}

		public static string GetString110()
		{
			return EncodedStringTable.CachedStrings[110] ?? EncodedStringTable.DecodeAndCache(110, 1461, 8);
		}

		public static string GetString111()
		{
			return EncodedStringTable.CachedStrings[111] ?? EncodedStringTable.DecodeAndCache(111, 1469, 20);
		}

		public static string GetString112()
		{
			return EncodedStringTable.CachedStrings[112] ?? EncodedStringTable.DecodeAndCache(112, 1489, 227);
		}

		public static string GetString113()
		{
			// 1716 = 1489 + 227; 429 bytes through 2144. A slice this long may decode to
			// noticeably fewer than 429 characters if it holds multi-byte sequences.
			return EncodedStringTable.CachedStrings[113] ?? EncodedStringTable.DecodeAndCache(113, 1716, 429);
		}

		public static string GetString114()
		{
			return EncodedStringTable.CachedStrings[114] ?? EncodedStringTable.DecodeAndCache(114, 2145, 14);
		}

		public static string GetString115()
		{
			return EncodedStringTable.CachedStrings[115] ?? EncodedStringTable.DecodeAndCache(115, 2159, 196);
		}

		public static string GetString116()
		{
			return EncodedStringTable.CachedStrings[116] ?? EncodedStringTable.DecodeAndCache(116, 2355, 68);
		}

		public static string GetString117()
		{
			return EncodedStringTable.CachedStrings[117] ?? EncodedStringTable.DecodeAndCache(117, 2423, 268);
		}

		public static string GetString118()
		{
			// 2691 = 2423 + 268; 514 bytes through 3204, the first slice above 500 bytes.
			return EncodedStringTable.CachedStrings[118] ?? EncodedStringTable.DecodeAndCache(118, 2691, 514);
		}

		public static string GetString119()
		{
			return EncodedStringTable.CachedStrings[119] ?? EncodedStringTable.DecodeAndCache(119, 3205, 20);
		}

		public static string GetString120()
		{
			return EncodedStringTable.CachedStrings[120] ?? EncodedStringTable.DecodeAndCache(120, 3225, 212);
		}

		public static string GetString121()
		{
			return EncodedStringTable.CachedStrings[121] ?? EncodedStringTable.DecodeAndCache(121, 3437, 72);
		}

		public static string GetString122()
		{
			return EncodedStringTable.CachedStrings[122] ?? EncodedStringTable.DecodeAndCache(122, 3509, 166);
		}

		public static string GetString123()
		{
			return EncodedStringTable.CachedStrings[123] ?? EncodedStringTable.DecodeAndCache(123, 3675, 243);
		}

		public static string GetString124()
		{
			return EncodedStringTable.CachedStrings[124] ?? EncodedStringTable.DecodeAndCache(124, 3918, 12);
		}

		public static string GetString125()
		{
			return EncodedStringTable.CachedStrings[125] ?? EncodedStringTable.DecodeAndCache(125, 3930, 117);
		}

		public static string GetString126()
		{
			return EncodedStringTable.CachedStrings[126] ?? EncodedStringTable.DecodeAndCache(126, 4047, 37);
		}

		public static string GetString127()
		{
			return EncodedStringTable.CachedStrings[127] ?? EncodedStringTable.DecodeAndCache(127, 4084, 134);
		}

		public static string GetString128()
		{
			// 4218 = 4084 + 134; 229 bytes through 4446.
			return EncodedStringTable.CachedStrings[128] ?? EncodedStringTable.DecodeAndCache(128, 4218, 229);
		}

		public static string GetString129()
		{
			return EncodedStringTable.CachedStrings[129] ?? EncodedStringTable.DecodeAndCache(129, 4447, 7);
		}

		public static string GetString130()
		{
			return EncodedStringTable.CachedStrings[130] ?? EncodedStringTable.DecodeAndCache(130, 4454, 102);
		}

		public static string GetString131()
		{
			return EncodedStringTable.CachedStrings[131] ?? EncodedStringTable.DecodeAndCache(131, 4556, 21);
		}

		public static string GetString132()
		{
			return EncodedStringTable.CachedStrings[132] ?? EncodedStringTable.DecodeAndCache(132, 4577, 192);
		}

		public static string GetString133()
		{
			return EncodedStringTable.CachedStrings[133] ?? EncodedStringTable.DecodeAndCache(133, 4769, 309);
		}

		public static string GetString134()
		{
			return EncodedStringTable.CachedStrings[134] ?? EncodedStringTable.DecodeAndCache(134, 5078, 11);
		}

		public static string GetString135()
		{
			return EncodedStringTable.CachedStrings[135] ?? EncodedStringTable.DecodeAndCache(135, 5089, 134);
		}

		public static string GetString136()
		{
			return EncodedStringTable.CachedStrings[136] ?? EncodedStringTable.DecodeAndCache(136, 5223, 31);
		}

		public static string GetString137()
		{
			return EncodedStringTable.CachedStrings[137] ?? EncodedStringTable.DecodeAndCache(137, 5254, 310);
		}

		public static string GetString138()
		{
			// 5564 = 5254 + 310; 603 bytes through 6166, longer than any slice before it.
			return EncodedStringTable.CachedStrings[138] ?? EncodedStringTable.DecodeAndCache(138, 5564, 603);
		}

		public static string GetString139()
		{
			return EncodedStringTable.CachedStrings[139] ?? EncodedStringTable.DecodeAndCache(139, 6167, 20);
		}

		public static string GetString140()
		{
			return EncodedStringTable.CachedStrings[140] ?? EncodedStringTable.DecodeAndCache(140, 6187, 259);
		}

		public static string GetString141()
		{
			return EncodedStringTable.CachedStrings[141] ?? EncodedStringTable.DecodeAndCache(141, 6446, 84);
		}

		public static string GetString142()
		{
			return EncodedStringTable.CachedStrings[142] ?? EncodedStringTable.DecodeAndCache(142, 6530, 165);
		}

		public static string GetString143()
		{
			return EncodedStringTable.CachedStrings[143] ?? EncodedStringTable.DecodeAndCache(143, 6695, 311);
		}

		public static string GetString144()
		{
			return EncodedStringTable.CachedStrings[144] ?? EncodedStringTable.DecodeAndCache(144, 7006, 14);
		}

		public static string GetString145()
		{
			return EncodedStringTable.CachedStrings[145] ?? EncodedStringTable.DecodeAndCache(145, 7020, 134);
		}

		public static string GetString146()
		{
			return EncodedStringTable.CachedStrings[146] ?? EncodedStringTable.DecodeAndCache(146, 7154, 36);
		}

		public static string GetString147()
		{
			return EncodedStringTable.CachedStrings[147] ?? EncodedStringTable.DecodeAndCache(147, 7190, 121);
		}

		public static string GetString148()
		{
			// 7311 = 7190 + 121; 218 bytes through 7528.
			return EncodedStringTable.CachedStrings[148] ?? EncodedStringTable.DecodeAndCache(148, 7311, 218);
		}

		public static string GetString149()
		{
			return EncodedStringTable.CachedStrings[149] ?? EncodedStringTable.DecodeAndCache(149, 7529, 8);
		}

		public static string GetString150()
		{
			return EncodedStringTable.CachedStrings[150] ?? EncodedStringTable.DecodeAndCache(150, 7537, 115);
		}

		public static string GetString151()
		{
			return EncodedStringTable.CachedStrings[151] ?? EncodedStringTable.DecodeAndCache(151, 7652, 21);
		}

		public static string GetString152()
		{
			return EncodedStringTable.CachedStrings[152] ?? EncodedStringTable.DecodeAndCache(152, 7673, 158);
		}

		public static string GetString153()
		{
			return EncodedStringTable.CachedStrings[153] ?? EncodedStringTable.DecodeAndCache(153, 7831, 243);
		}

		public static string GetString154()
		{
			return EncodedStringTable.CachedStrings[154] ?? EncodedStringTable.DecodeAndCache(154, 8074, 9);
		}

		public static string GetString155()
		{
			return EncodedStringTable.CachedStrings[155] ?? EncodedStringTable.DecodeAndCache(155, 8083, 125);
		}

		public static string GetString156()
		{
			return EncodedStringTable.CachedStrings[156] ?? EncodedStringTable.DecodeAndCache(156, 8208, 20);
		}

		public static string GetString157()
		{
			return EncodedStringTable.CachedStrings[157] ?? EncodedStringTable.DecodeAndCache(157, 8228, 175);
		}

		public static string GetString158()
		{
			// 8403 = 8228 + 175; 302 bytes through 8704.
			return EncodedStringTable.CachedStrings[158] ?? EncodedStringTable.DecodeAndCache(158, 8403, 302);
		}

		public static string GetString159()
		{
			return EncodedStringTable.CachedStrings[159] ?? EncodedStringTable.DecodeAndCache(159, 8705, 8);
		}

		public static string GetString160()
		{
			return EncodedStringTable.CachedStrings[160] ?? EncodedStringTable.DecodeAndCache(160, 8713, 138);
		}

		public static string GetString161()
		{
			return EncodedStringTable.CachedStrings[161] ?? EncodedStringTable.DecodeAndCache(161, 8851, 30);
		}

		public static string GetString162()
		{
			return EncodedStringTable.CachedStrings[162] ?? EncodedStringTable.DecodeAndCache(162, 8881, 187);
		}

		public static string GetString163()
		{
			return EncodedStringTable.CachedStrings[163] ?? EncodedStringTable.DecodeAndCache(163, 9068, 321);
		}

		public static string GetString164()
		{
			return EncodedStringTable.CachedStrings[164] ?? EncodedStringTable.DecodeAndCache(164, 9389, 10);
		}

		public static string GetString165()
		{
			return EncodedStringTable.CachedStrings[165] ?? EncodedStringTable.DecodeAndCache(165, 9399, 147);
		}

		public static string GetString166()
		{
			return EncodedStringTable.CachedStrings[166] ?? EncodedStringTable.DecodeAndCache(166, 9546, 58);
		}

		public static string GetString167()
		{
			return EncodedStringTable.CachedStrings[167] ?? EncodedStringTable.DecodeAndCache(167, 9604, 145);
		}

		public static string GetString168()
		{
			// 9749 = 9604 + 145; 256 bytes through 10004. Offsets keep rising past 10000, still
			// well inside int range.
			return EncodedStringTable.CachedStrings[168] ?? EncodedStringTable.DecodeAndCache(168, 9749, 256);
		}

		public static string GetString169()
		{
			return EncodedStringTable.CachedStrings[169] ?? EncodedStringTable.DecodeAndCache(169, 10005, 19);
		}

		public static string GetString170()
		{
			return EncodedStringTable.CachedStrings[170] ?? EncodedStringTable.DecodeAndCache(170, 10024, 112);
		}

		public static string GetString171()
		{
			return EncodedStringTable.CachedStrings[171] ?? EncodedStringTable.DecodeAndCache(171, 10136, 31);
		}

		public static string GetString172()
		{
			return EncodedStringTable.CachedStrings[172] ?? EncodedStringTable.DecodeAndCache(172, 10167, 157);
		}

		public static string GetString173()
		{
			return EncodedStringTable.CachedStrings[173] ?? EncodedStringTable.DecodeAndCache(173, 10324, 306);
		}

		public static string GetString174()
		{
			return EncodedStringTable.CachedStrings[174] ?? EncodedStringTable.DecodeAndCache(174, 10630, 12);
		}

		public static string GetString175()
		{
			return EncodedStringTable.CachedStrings[175] ?? EncodedStringTable.DecodeAndCache(175, 10642, 140);
		}

		public static string GetString176()
		{
			return EncodedStringTable.CachedStrings[176] ?? EncodedStringTable.DecodeAndCache(176, 10782, 30);
		}

		public static string GetString177()
		{
			return EncodedStringTable.CachedStrings[177] ?? EncodedStringTable.DecodeAndCache(177, 10812, 173);
		}

		public static string GetString178()
		{
			// 10985 = 10812 + 173; 265 bytes through 11249.
			return EncodedStringTable.CachedStrings[178] ?? EncodedStringTable.DecodeAndCache(178, 10985, 265);
		}

		public static string GetString179()
		{
			return EncodedStringTable.CachedStrings[179] ?? EncodedStringTable.DecodeAndCache(179, 11250, 11);
		}

		public static string GetString180()
		{
			return EncodedStringTable.CachedStrings[180] ?? EncodedStringTable.DecodeAndCache(180, 11261, 132);
		}

		public static string GetString181()
		{
			return EncodedStringTable.CachedStrings[181] ?? EncodedStringTable.DecodeAndCache(181, 11393, 31);
		}

		public static string GetString182()
		{
			return EncodedStringTable.CachedStrings[182] ?? EncodedStringTable.DecodeAndCache(182, 11424, 148);
		}

		public static string GetString183()
		{
			return EncodedStringTable.CachedStrings[183] ?? EncodedStringTable.DecodeAndCache(183, 11572, 282);
		}

		public static string GetString184()
		{
			return EncodedStringTable.CachedStrings[184] ?? EncodedStringTable.DecodeAndCache(184, 11854, 13);
		}

		public static string GetString185()
		{
			return EncodedStringTable.CachedStrings[185] ?? EncodedStringTable.DecodeAndCache(185, 11867, 112);
		}

		public static string GetString186()
		{
			return EncodedStringTable.CachedStrings[186] ?? EncodedStringTable.DecodeAndCache(186, 11979, 28);
		}

		public static string GetString187()
		{
			return EncodedStringTable.CachedStrings[187] ?? EncodedStringTable.DecodeAndCache(187, 12007, 204);
		}

		public static string GetString188()
		{
			// 12211 = 12007 + 204; 423 bytes through 12633.
			return EncodedStringTable.CachedStrings[188] ?? EncodedStringTable.DecodeAndCache(188, 12211, 423);
		}

		public static string GetString189()
		{
			return EncodedStringTable.CachedStrings[189] ?? EncodedStringTable.DecodeAndCache(189, 12634, 15);
		}

		public static string GetString190()
		{
			return EncodedStringTable.CachedStrings[190] ?? EncodedStringTable.DecodeAndCache(190, 12649, 148);
		}

		public static string GetString191()
		{
			return EncodedStringTable.CachedStrings[191] ?? EncodedStringTable.DecodeAndCache(191, 12797, 41);
		}

		public static string GetString192()
		{
			return EncodedStringTable.CachedStrings[192] ?? EncodedStringTable.DecodeAndCache(192, 12838, 171);
		}

		public static string GetString193()
		{
			return EncodedStringTable.CachedStrings[193] ?? EncodedStringTable.DecodeAndCache(193, 13009, 339);
		}

		public static string GetString194()
		{
			return EncodedStringTable.CachedStrings[194] ?? EncodedStringTable.DecodeAndCache(194, 13348, 9);
		}

		public static string GetString195()
		{
			return EncodedStringTable.CachedStrings[195] ?? EncodedStringTable.DecodeAndCache(195, 13357, 147);
		}

		public static string GetString196()
		{
			return EncodedStringTable.CachedStrings[196] ?? EncodedStringTable.DecodeAndCache(196, 13504, 29);
		}

		public static string GetString197()
		{
			return EncodedStringTable.CachedStrings[197] ?? EncodedStringTable.DecodeAndCache(197, 13533, 155);
		}

		public static string GetString198()
		{
			// 13688 = 13533 + 155; 268 bytes through 13955.
			return EncodedStringTable.CachedStrings[198] ?? EncodedStringTable.DecodeAndCache(198, 13688, 268);
		}

		public static string GetString199()
		{
			return EncodedStringTable.CachedStrings[199] ?? EncodedStringTable.DecodeAndCache(199, 13956, 18);
		}

		public static string GetString200()
		{
			return EncodedStringTable.CachedStrings[200] ?? EncodedStringTable.DecodeAndCache(200, 13974, 128);
		}

		public static string GetString201()
		{
			return EncodedStringTable.CachedStrings[201] ?? EncodedStringTable.DecodeAndCache(201, 14102, 30);
		}

		public static string GetString202()
		{
			return EncodedStringTable.CachedStrings[202] ?? EncodedStringTable.DecodeAndCache(202, 14132, 147);
		}

		public static string GetString203()
		{
			return EncodedStringTable.CachedStrings[203] ?? EncodedStringTable.DecodeAndCache(203, 14279, 286);
		}

		public static string GetString204()
		{
			return EncodedStringTable.CachedStrings[204] ?? EncodedStringTable.DecodeAndCache(204, 14565, 8);
		}

		public static string GetString205()
		{
			return EncodedStringTable.CachedStrings[205] ?? EncodedStringTable.DecodeAndCache(205, 14573, 132);
		}

		public static string GetString206()
		{
			return EncodedStringTable.CachedStrings[206] ?? EncodedStringTable.DecodeAndCache(206, 14705, 47);
		}

		public static string GetString207()
		{
			return EncodedStringTable.CachedStrings[207] ?? EncodedStringTable.DecodeAndCache(207, 14752, 153);
		}

		public static string GetString208()
		{
			// 14905 = 14752 + 153; 253 bytes through 15157.
			return EncodedStringTable.CachedStrings[208] ?? EncodedStringTable.DecodeAndCache(208, 14905, 253);
		}

		public static string GetString209()
		{
			return EncodedStringTable.CachedStrings[209] ?? EncodedStringTable.DecodeAndCache(209, 15158, 12);
		}

		public static string GetString210()
		{
			return EncodedStringTable.CachedStrings[210] ?? EncodedStringTable.DecodeAndCache(210, 15170, 124);
		}

		public static string GetString211()
		{
			return EncodedStringTable.CachedStrings[211] ?? EncodedStringTable.DecodeAndCache(211, 15294, 20);
		}

		public static string GetString212()
		{
			return EncodedStringTable.CachedStrings[212] ?? EncodedStringTable.DecodeAndCache(212, 15314, 129);
		}

		public static string GetString213()
		{
			return EncodedStringTable.CachedStrings[213] ?? EncodedStringTable.DecodeAndCache(213, 15443, 278);
		}

		public static string GetString214()
		{
			return EncodedStringTable.CachedStrings[214] ?? EncodedStringTable.DecodeAndCache(214, 15721, 13);
		}

		public static string GetString215()
		{
			return EncodedStringTable.CachedStrings[215] ?? EncodedStringTable.DecodeAndCache(215, 15734, 116);
		}

		public static string GetString216()
		{
			return EncodedStringTable.CachedStrings[216] ?? EncodedStringTable.DecodeAndCache(216, 15850, 24);
		}

		public static string GetString217()
		{
			return EncodedStringTable.CachedStrings[217] ?? EncodedStringTable.DecodeAndCache(217, 15874, 154);
		}

		public static string GetString218()
		{
			// 16028 = 15874 + 154; 249 bytes through 16276.
			return EncodedStringTable.CachedStrings[218] ?? EncodedStringTable.DecodeAndCache(218, 16028, 249);
		}

		public static string GetString219()
		{
			return EncodedStringTable.CachedStrings[219] ?? EncodedStringTable.DecodeAndCache(219, 16277, 15);
		}

		public static string GetString220()
		{
			return EncodedStringTable.CachedStrings[220] ?? EncodedStringTable.DecodeAndCache(220, 16292, 129);
		}

		public static string GetString221()
		{
			return EncodedStringTable.CachedStrings[221] ?? EncodedStringTable.DecodeAndCache(221, 16421, 23);
		}

		public static string GetString222()
		{
			return EncodedStringTable.CachedStrings[222] ?? EncodedStringTable.DecodeAndCache(222, 16444, 151);
		}

		public static string GetString223()
		{
			return EncodedStringTable.CachedStrings[223] ?? EncodedStringTable.DecodeAndCache(223, 16595, 311);
		}

		public static string GetString224()
		{
			return EncodedStringTable.CachedStrings[224] ?? EncodedStringTable.DecodeAndCache(224, 16906, 13);
		}

		public static string GetString225()
		{
			return EncodedStringTable.CachedStrings[225] ?? EncodedStringTable.DecodeAndCache(225, 16919, 122);
		}

		public static string GetString226()
		{
			return EncodedStringTable.CachedStrings[226] ?? EncodedStringTable.DecodeAndCache(226, 17041, 23);
		}

		public static string GetString227()
		{
			return EncodedStringTable.CachedStrings[227] ?? EncodedStringTable.DecodeAndCache(227, 17064, 146);
		}

		public static string GetString228()
		{
			// 17210 = 17064 + 146; 299 bytes through 17508.
			return EncodedStringTable.CachedStrings[228] ?? EncodedStringTable.DecodeAndCache(228, 17210, 299);
		}

		public static string GetString229()
		{
			return EncodedStringTable.CachedStrings[229] ?? EncodedStringTable.DecodeAndCache(229, 17509, 126);
		}

		public static string GetString230()
		{
			return EncodedStringTable.CachedStrings[230] ?? EncodedStringTable.DecodeAndCache(230, 17635, 40);
		}

		public static string GetString231()
		{
			return EncodedStringTable.CachedStrings[231] ?? EncodedStringTable.DecodeAndCache(231, 17675, 154);
		}

		public static string GetString232()
		{
			return EncodedStringTable.CachedStrings[232] ?? EncodedStringTable.DecodeAndCache(232, 17829, 304);
		}

		public static string GetString233()
		{
			return EncodedStringTable.CachedStrings[233] ?? EncodedStringTable.DecodeAndCache(233, 18133, 7);
		}

		public static string GetString234()
		{
			return EncodedStringTable.CachedStrings[234] ?? EncodedStringTable.DecodeAndCache(234, 18140, 145);
		}

		public static string GetString235()
		{
			return EncodedStringTable.CachedStrings[235] ?? EncodedStringTable.DecodeAndCache(235, 18285, 32);
		}

		public static string GetString236()
		{
			return EncodedStringTable.CachedStrings[236] ?? EncodedStringTable.DecodeAndCache(236, 18317, 288);
		}

		public static string GetString237()
		{
			// 18605 = 18317 + 288; 467 bytes through 19071.
			return EncodedStringTable.CachedStrings[237] ?? EncodedStringTable.DecodeAndCache(237, 18605, 467);
		}

		public static string GetString238()
		{
			return EncodedStringTable.CachedStrings[238] ?? EncodedStringTable.DecodeAndCache(238, 19072, 18);
		}

		public static string GetString239()
		{
			return EncodedStringTable.CachedStrings[239] ?? EncodedStringTable.DecodeAndCache(239, 19090, 199);
		}

		public static string GetString240()
		{
			return EncodedStringTable.CachedStrings[240] ?? EncodedStringTable.DecodeAndCache(240, 19289, 48);
		}

		public static string GetString241()
		{
			return EncodedStringTable.CachedStrings[241] ?? EncodedStringTable.DecodeAndCache(241, 19337, 152);
		}

		public static string GetString242()
		{
			return EncodedStringTable.CachedStrings[242] ?? EncodedStringTable.DecodeAndCache(242, 19489, 258);
		}

		public static string GetString243()
		{
			return EncodedStringTable.CachedStrings[243] ?? EncodedStringTable.DecodeAndCache(243, 19747, 20);
		}

		public static string GetString244()
		{
			return EncodedStringTable.CachedStrings[244] ?? EncodedStringTable.DecodeAndCache(244, 19767, 139);
		}

		public static string GetString245()
		{
			return EncodedStringTable.CachedStrings[245] ?? EncodedStringTable.DecodeAndCache(245, 19906, 34);
		}

		public static string GetString246()
		{
			return EncodedStringTable.CachedStrings[246] ?? EncodedStringTable.DecodeAndCache(246, 19940, 148);
		}

		public static string GetString247()
		{
			// 20088 = 19940 + 148; 247 bytes through 20334.
			return EncodedStringTable.CachedStrings[247] ?? EncodedStringTable.DecodeAndCache(247, 20088, 247);
		}

		public static string GetString248()
		{
			return EncodedStringTable.CachedStrings[248] ?? EncodedStringTable.DecodeAndCache(248, 20335, 20);
		}

		public static string GetString249()
		{
			return EncodedStringTable.CachedStrings[249] ?? EncodedStringTable.DecodeAndCache(249, 20355, 115);
		}

		public static string GetString250()
		{
			return EncodedStringTable.CachedStrings[250] ?? EncodedStringTable.DecodeAndCache(250, 20470, 25);
		}

		public static string GetString251()
		{
			return EncodedStringTable.CachedStrings[251] ?? EncodedStringTable.DecodeAndCache(251, 20495, 140);
		}

		public static string GetString252()
		{
			return EncodedStringTable.CachedStrings[252] ?? EncodedStringTable.DecodeAndCache(252, 20635, 292);
		}

		public static string GetString253()
		{
			return EncodedStringTable.CachedStrings[253] ?? EncodedStringTable.DecodeAndCache(253, 20927, 13);
		}

		public static string GetString254()
		{
			return EncodedStringTable.CachedStrings[254] ?? EncodedStringTable.DecodeAndCache(254, 20940, 117);
		}

		public static string GetString255()
		{
			return EncodedStringTable.CachedStrings[255] ?? EncodedStringTable.DecodeAndCache(255, 21057, 36);
		}

		public static string GetString256()
		{
			// 21093 = 21057 + 36; 174 bytes through 21266.
			return EncodedStringTable.CachedStrings[256] ?? EncodedStringTable.DecodeAndCache(256, 21093, 174);
		}

		public static string GetString257()
		{
			return EncodedStringTable.CachedStrings[257] ?? EncodedStringTable.DecodeAndCache(257, 21267, 248);
		}

		public static string GetString258()
		{
			return EncodedStringTable.CachedStrings[258] ?? EncodedStringTable.DecodeAndCache(258, 21515, 106);
		}

		public static string GetString259()
		{
			return EncodedStringTable.CachedStrings[259] ?? EncodedStringTable.DecodeAndCache(259, 21621, 26);
		}

		public static string GetString260()
		{
			return EncodedStringTable.CachedStrings[260] ?? EncodedStringTable.DecodeAndCache(260, 21647, 394);
		}

		public static string GetString261()
		{
			// 22041 = 21647 + 394. At 678 bytes, through 22718, this is the longest slice in the
			// table, so the first call here does the most decoding work of any accessor.
			return EncodedStringTable.CachedStrings[261] ?? EncodedStringTable.DecodeAndCache(261, 22041, 678);
		}

		public static string GetString262()
		{
			return EncodedStringTable.CachedStrings[262] ?? EncodedStringTable.DecodeAndCache(262, 22719, 60);
		}

		public static string GetString263()
		{
			return EncodedStringTable.CachedStrings[263] ?? EncodedStringTable.DecodeAndCache(263, 22779, 266);
		}

		public static string GetString264()
		{
			return EncodedStringTable.CachedStrings[264] ?? EncodedStringTable.DecodeAndCache(264, 23045, 102);
		}

		public static string GetString265()
		{
			return EncodedStringTable.CachedStrings[265] ?? EncodedStringTable.DecodeAndCache(265, 23147, 161);
		}

		public static string GetString266()
		{
			return EncodedStringTable.CachedStrings[266] ?? EncodedStringTable.DecodeAndCache(266, 23308, 321);
		}

		public static string GetString267()
		{
			// 23629 = 23308 + 321; only four bytes, through 23632, amid much longer neighbours.
			return EncodedStringTable.CachedStrings[267] ?? EncodedStringTable.DecodeAndCache(267, 23629, 4);
		}

		public static string GetString268()
		{
			return EncodedStringTable.CachedStrings[268] ?? EncodedStringTable.DecodeAndCache(268, 23633, 128);
		}

		public static string GetString269()
		{
			return EncodedStringTable.CachedStrings[269] ?? EncodedStringTable.DecodeAndCache(269, 23761, 38);
		}

		public static string GetString270()
		{
			return EncodedStringTable.CachedStrings[270] ?? EncodedStringTable.DecodeAndCache(270, 23799, 263);
		}

		public static string GetString271()
		{
			// 24062 = 23799 + 263; 436 bytes through 24497.
			return EncodedStringTable.CachedStrings[271] ?? EncodedStringTable.DecodeAndCache(271, 24062, 436);
		}

		public static string GetString272()
		{
			return EncodedStringTable.CachedStrings[272] ?? EncodedStringTable.DecodeAndCache(272, 24498, 14);
		}

		public static string GetString273()
		{
			return EncodedStringTable.CachedStrings[273] ?? EncodedStringTable.DecodeAndCache(273, 24512, 204);
		}

		public static string GetString274()
		{
			return EncodedStringTable.CachedStrings[274] ?? EncodedStringTable.DecodeAndCache(274, 24716, 48);
		}

		public static string GetString275()
		{
			return EncodedStringTable.CachedStrings[275] ?? EncodedStringTable.DecodeAndCache(275, 24764, 117);
		}

		public static string GetString276()
		{
			return EncodedStringTable.CachedStrings[276] ?? EncodedStringTable.DecodeAndCache(276, 24881, 207);
		}

		public static string GetString277()
		{
			// 25088 = 24881 + 207; nine bytes through 25096.
			return EncodedStringTable.CachedStrings[277] ?? EncodedStringTable.DecodeAndCache(277, 25088, 9);
		}

		public static string GetString278()
		{
			return EncodedStringTable.CachedStrings[278] ?? EncodedStringTable.DecodeAndCache(278, 25097, 96);
		}

		public static string GetString279()
		{
			return EncodedStringTable.CachedStrings[279] ?? EncodedStringTable.DecodeAndCache(279, 25193, 24);
		}

		public static string GetString280()
		{
			return EncodedStringTable.CachedStrings[280] ?? EncodedStringTable.DecodeAndCache(280, 25217, 111);
		}

		public static string GetString281()
		{
			return EncodedStringTable.CachedStrings[281] ?? EncodedStringTable.DecodeAndCache(281, 25328, 210);
		}

		public static string GetString282()
		{
			return EncodedStringTable.CachedStrings[282] ?? EncodedStringTable.DecodeAndCache(282, 25538, 9);
		}

		public static string GetString283()
		{
			return EncodedStringTable.CachedStrings[283] ?? EncodedStringTable.DecodeAndCache(283, 25547, 90);
		}

		public static string GetString284()
		{
			return EncodedStringTable.CachedStrings[284] ?? EncodedStringTable.DecodeAndCache(284, 25637, 18);
		}

		public static string GetString285()
		{
			return EncodedStringTable.CachedStrings[285] ?? EncodedStringTable.DecodeAndCache(285, 25655, 211);
		}

		public static string GetString286()
		{
			// 25866 = 25655 + 211; 354 bytes through 26219.
			return EncodedStringTable.CachedStrings[286] ?? EncodedStringTable.DecodeAndCache(286, 25866, 354);
		}

		public static string GetString287()
		{
			return EncodedStringTable.CachedStrings[287] ?? EncodedStringTable.DecodeAndCache(287, 26220, 15);
		}

		public static string GetString288()
		{
			// 26235 = 26220 + 15; 136 bytes through 26370.
			return EncodedStringTable.CachedStrings[288] ?? EncodedStringTable.DecodeAndCache(288, 26235, 136);
		}

		/// <summary>
		/// Last entry: 26371 = 26235 + 136, and its 30 bytes run through 26400, which sets the
		/// 26401-byte minimum for EncodedData. Index 289 sets the 290-slot minimum for
		/// CachedStrings. Another entry after this one would start at offset 26401 and use index
		/// 290, so both arrays would have to grow with it.
		/// </summary>
		public static string GetString289()
		{
			return EncodedStringTable.CachedStrings[289] ?? EncodedStringTable.DecodeAndCache(289, 26371, 30);
		}
	}
}
