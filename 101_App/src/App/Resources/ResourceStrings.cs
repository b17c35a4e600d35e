/*
 * Lazily turns slices of one shared UTF-8 byte buffer into strings and remembers each result in a
 * slot of a shared string array. Each public accessor has a fixed slot number, byte offset and
 * byte length. It returns the slot's string if the slot is filled; otherwise DecodeString decodes
 * that slice, stores it in the slot and returns it. Both static arrays must be assigned before the
 * first accessor runs. EncodedData needs at least 15844 bytes, because the last range starts at
 * 15835 and spans 9. StringCache needs at least 377 slots, for indices 0 through 376. The ranges
 * sit end to end, each starting where the previous one ends.
 */
namespace App.Resources
{
	[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
	internal partial class ResourceStrings
	{
		/// <summary>
		/// Holds the concatenated UTF-8 bytes behind every slot. Accessors address it by byte
		/// offset and byte length, never by character position. If it is still null when a slot is
		/// first read, GetString throws ArgumentNullException and the slot stays empty.
		/// </summary>
		internal static byte[] EncodedData;

		/// <summary>
		/// One slot per accessor, indices 0 to 376, where null means the slot has not been decoded
		/// yet. A filled slot is returned as is on every later call, so bytes written to
		/// EncodedData afterwards do not change strings already handed out. If this array is null,
		/// an accessor throws NullReferenceException on its index read, before any bytes are
		/// touched.
		/// </summary>
		internal static string[] StringCache;

		/// <summary>
		/// Decodes bytes start through start + length - 1 and writes the string into slot index
		/// before returning it. Because of that write, the caller's ?? fallback runs only until the
		/// first successful call for that slot. All three arguments are constants supplied by the
		/// accessors, and the method does not check them itself.
		/// </summary>
		private static string DecodeString(int index, int start, int length)
		{
			// length counts bytes, not characters, so a slice containing multibyte sequences
			// yields fewer chars than its length. GetString throws ArgumentOutOfRangeException if
			// start or length is negative or start + length runs past the buffer end. A slice that
			// cuts a multibyte sequence decodes with replacement characters under Encoding.UTF8's
			// default fallback.
			string value = global::System.Text.Encoding.UTF8.GetString(EncodedData, start, length);
			// The slot is written only after a successful decode, so an exception leaves it null
			// and the next call tries again. Two threads that find the same slot empty may both
			// decode it. Each writes a string with the same characters, and whichever write lands
			// last is the one kept.
			StringCache[index] = value;
			// Returning the local instead of rereading StringCache[index] gives the caller the
			// string this call decoded, even if another thread overwrites the slot in between.
			return value;
		}

		public static string CachedString0()
		{
			// Slot 0 reads offset 0, length 22, covering bytes 0 to 21. Its end, 22, is the offset
			// CachedString1 uses. Every later accessor follows this pattern, with start equal to
			// the previous start plus the previous length.
			return StringCache[0] ?? DecodeString(0, 0, 22);
		}

		public static string CachedString1()
		{
			// 22 + 2 = 24, the offset where CachedString2 begins.
			return StringCache[1] ?? DecodeString(1, 22, 2);
		}

		public static string CachedString2()
		{
			// A single byte at offset 24 decodes to at most one character: the ASCII character if
			// the byte is below 0x80, otherwise a replacement character.
			return StringCache[2] ?? DecodeString(2, 24, 1);
		}

		public static string CachedString3()
		{
			// Length 0 makes GetString return an empty string. That result is non-null, so the
			// slot counts as filled and later calls skip decoding. Offset 25 is shared with
			// CachedString4 because this range holds no bytes.
			return StringCache[3] ?? DecodeString(3, 25, 0);
		}

		public static string CachedString4()
		{
			// Starts at 25, the same offset as CachedString3, because that range is empty. It
			// covers bytes 25 and 26 and ends at 27.
			return StringCache[4] ?? DecodeString(4, 25, 2);
		}

		public static string CachedString5()
		{
			// 27 + 14 = 41, the offset CachedString6 starts from. The first call finds slot 5
			// null, decodes bytes 27 to 40 and stores the result. The second call returns the
			// stored string without touching EncodedData.
			return StringCache[5] ?? DecodeString(5, 27, 14);
		}

		public static string CachedString6()
		{
			return StringCache[6] ?? DecodeString(6, 41, 2);
		}

		public static string CachedString7()
		{
			// Covers bytes 43 to 60, 18 bytes, which yields up to 18 characters and fewer if any
			// are multibyte.
			return StringCache[7] ?? DecodeString(7, 43, 18);
		}

		public static string CachedString8()
		{
			return StringCache[8] ?? DecodeString(8, 61, 2);
		}

		public static string CachedString9()
		{
			// 63 + 9 = 72, where CachedString10 begins.
			return StringCache[9] ?? DecodeString(9, 63, 9);
		}

		public static string CachedString10()
		{
			// A 2-byte slice at 72 yields at most two characters, ending at 74.
			return StringCache[10] ?? DecodeString(10, 72, 2);
		}

		public static string CachedString11()
		{
			return StringCache[11] ?? DecodeString(11, 74, 5);
		}

		public static string CachedString12()
		{
			return StringCache[12] ?? DecodeString(12, 79, 2);
		}

		public static string CachedString13()
		{
			return StringCache[13] ?? DecodeString(13, 81, 7);
		}

		public static string CachedString14()
		{
			return StringCache[14] ?? DecodeString(14, 88, 2);
		}

		public static string CachedString15()
		{
			// 90 + 16 = 106, the start of CachedString16.
			return StringCache[15] ?? DecodeString(15, 90, 16);
		}

		public static string CachedString16()
		{
			// 106 + 7 = 113.
			return StringCache[16] ?? DecodeString(16, 106, 7);
		}

		public static string CachedString17()
		{
			return StringCache[17] ?? DecodeString(17, 113, 2);
		}

		public static string CachedString18()
		{
			return StringCache[18] ?? DecodeString(18, 115, 8);
		}

		public static string CachedString19()
		{
			return StringCache[19] ?? DecodeString(19, 123, 5);
		}

		public static string CachedString20()
		{
			// Bytes 128 to 143 (length 16) are read only on the call that finds slot 20 null;
			// after that the ?? short-circuits.
			return StringCache[20] ?? DecodeString(20, 128, 16);
		}

		public static string CachedString21()
		{
			return StringCache[21] ?? DecodeString(21, 144, 5);
		}

		public static string CachedString22()
		{
			return StringCache[22] ?? DecodeString(22, 149, 18);
		}

		public static string CachedString23()
		{
			return StringCache[23] ?? DecodeString(23, 167, 5);
		}

		public static string CachedString24()
		{
			return StringCache[24] ?? DecodeString(24, 172, 17);
		}

		public static string CachedString25()
		{
			return StringCache[25] ?? DecodeString(25, 189, 2);
		}

		public static string CachedString26()
		{
			// 191 + 9 = 200, the start of CachedString27.
			return StringCache[26] ?? DecodeString(26, 191, 9);
		}

		public static string CachedString27()
		{
			return StringCache[27] ?? DecodeString(27, 200, 2);
		}

		public static string CachedString28()
		{
			return StringCache[28] ?? DecodeString(28, 202, 5);
		}

		public static string CachedString29()
		{
			return StringCache[29] ?? DecodeString(29, 207, 2);
		}

		public static string CachedString30()
		{
			return StringCache[30] ?? DecodeString(30, 209, 9);
		}

		public static string CachedString31()
		{
			return StringCache[31] ?? DecodeString(31, 218, 2);
		}

		public static string CachedString32()
		{
			// 220 + 10 = 230.
			return StringCache[32] ?? DecodeString(32, 220, 10);
		}

		public static string CachedString33()
		{
			return StringCache[33] ?? DecodeString(33, 230, 2);
		}

		public static string CachedString34()
		{
			return StringCache[34] ?? DecodeString(34, 232, 8);
		}

		public static string CachedString35()
		{
			return StringCache[35] ?? DecodeString(35, 240, 2);
		}

		public static string CachedString36()
		{
			// 242 + 6 = 248.
			return StringCache[36] ?? DecodeString(36, 242, 6);
		}

		public static string CachedString37()
		{
			return StringCache[37] ?? DecodeString(37, 248, 2);
		}

		public static string CachedString38()
		{
			return StringCache[38] ?? DecodeString(38, 250, 11);
		}

		public static string CachedString39()
		{
			return StringCache[39] ?? DecodeString(39, 261, 2);
		}

		public static string CachedString40()
		{
			return StringCache[40] ?? DecodeString(40, 263, 8);
		}

		public static string CachedString41()
		{
			return StringCache[41] ?? DecodeString(41, 271, 2);
		}

		public static string CachedString42()
		{
			// 273 + 9 = 282.
			return StringCache[42] ?? DecodeString(42, 273, 9);
		}

		public static string CachedString43()
		{
			return StringCache[43] ?? DecodeString(43, 282, 2);
		}

		public static string CachedString44()
		{
			return StringCache[44] ?? DecodeString(44, 284, 9);
		}

		public static string CachedString45()
		{
			return StringCache[45] ?? DecodeString(45, 293, 2);
		}

		public static string CachedString46()
		{
			// 295 + 15 = 310, the start of CachedString47.
			return StringCache[46] ?? DecodeString(46, 295, 15);
		}

		public static string CachedString47()
		{
			return StringCache[47] ?? DecodeString(47, 310, 2);
		}

		public static string CachedString48()
		{
			return StringCache[48] ?? DecodeString(48, 312, 16);
		}

		public static string CachedString49()
		{
			return StringCache[49] ?? DecodeString(49, 328, 2);
		}

		public static string CachedString50()
		{
			return StringCache[50] ?? DecodeString(50, 330, 10);
		}

		public static string CachedString51()
		{
			return StringCache[51] ?? DecodeString(51, 340, 2);
		}

		public static string CachedString52()
		{
			// This slot and the next two each take 5 bytes, at offsets 342, 347 and 352, and the
			// run ends at 357. Equal lengths say nothing about equal content.
			return StringCache[52] ?? DecodeString(52, 342, 5);
		}

		public static string CachedString53()
		{
			return StringCache[53] ?? DecodeString(53, 347, 5);
		}

		public static string CachedString54()
		{
			return StringCache[54] ?? DecodeString(54, 352, 5);
		}

		public static string CachedString55()
		{
			return StringCache[55] ?? DecodeString(55, 357, 2);
		}

		public static string CachedString56()
		{
			return StringCache[56] ?? DecodeString(56, 359, 6);
		}

		public static string CachedString57()
		{
			return StringCache[57] ?? DecodeString(57, 365, 5);
		}

		public static string CachedString58()
		{
			// 370 + 19 = 389.
			return StringCache[58] ?? DecodeString(58, 370, 19);
		}

		public static string CachedString59()
		{
			return StringCache[59] ?? DecodeString(59, 389, 5);
		}

		public static string CachedString60()
		{
			// 394 + 21 = 415.
			return StringCache[60] ?? DecodeString(60, 394, 21);
		}

		public static string CachedString61()
		{
			return StringCache[61] ?? DecodeString(61, 415, 2);
		}

		public static string CachedString62()
		{
			return StringCache[62] ?? DecodeString(62, 417, 8);
		}

		public static string CachedString63()
		{
			return StringCache[63] ?? DecodeString(63, 425, 2);
		}

		public static string CachedString64()
		{
			return StringCache[64] ?? DecodeString(64, 427, 14);
		}

		public static string CachedString65()
		{
			return StringCache[65] ?? DecodeString(65, 441, 2);
		}

		public static string CachedString66()
		{
			// 443 + 11 = 454.
			return StringCache[66] ?? DecodeString(66, 443, 11);
		}

		public static string CachedString67()
		{
			return StringCache[67] ?? DecodeString(67, 454, 2);
		}

		public static string CachedString68()
		{
			return StringCache[68] ?? DecodeString(68, 456, 13);
		}

		public static string CachedString69()
		{
			return StringCache[69] ?? DecodeString(69, 469, 2);
		}

		public static string CachedString70()
		{
			return StringCache[70] ?? DecodeString(70, 471, 6);
		}

		public static string CachedString71()
		{
			return StringCache[71] ?? DecodeString(71, 477, 2);
		}

		public static string CachedString72()
		{
			return StringCache[72] ?? DecodeString(72, 479, 7);
		}

		public static string CachedString73()
		{
			return StringCache[73] ?? DecodeString(73, 486, 2);
		}

		public static string CachedString74()
		{
			// 488 + 21 = 509, where CachedString75 begins.
			return StringCache[74] ?? DecodeString(74, 488, 21);
		}

		public static string CachedString75()
		{
			return StringCache[75] ?? DecodeString(75, 509, 2);
		}

		public static string CachedString76()
		{
			return StringCache[76] ?? DecodeString(76, 511, 8);
		}

		public static string CachedString77()
		{
			return StringCache[77] ?? DecodeString(77, 519, 2);
		}

		public static string CachedString78()
		{
			// 521 + 20 = 541.
			return StringCache[78] ?? DecodeString(78, 521, 20);
		}

		public static string CachedString79()
		{
			return StringCache[79] ?? DecodeString(79, 541, 5);
		}

		public static string CachedString80()
		{
			return StringCache[80] ?? DecodeString(80, 546, 12);
		}

		public static string CachedString81()
		{
			return StringCache[81] ?? DecodeString(81, 558, 5);
		}

		public static string CachedString82()
		{
			// 563 + 10 = 573.
			return StringCache[82] ?? DecodeString(82, 563, 10);
		}

		public static string CachedString83()
		{
			return StringCache[83] ?? DecodeString(83, 573, 5);
		}

		public static string CachedString84()
		{
			return StringCache[84] ?? DecodeString(84, 578, 6);
		}

		public static string CachedString85()
		{
			return StringCache[85] ?? DecodeString(85, 584, 5);
		}

		public static string CachedString86()
		{
			return StringCache[86] ?? DecodeString(86, 589, 12);
		}

		public static string CachedString87()
		{
			// 601 + 18 = 619.
			return StringCache[87] ?? DecodeString(87, 601, 18);
		}

		public static string CachedString88()
		{
			return StringCache[88] ?? DecodeString(88, 619, 5);
		}

		public static string CachedString89()
		{
			return StringCache[89] ?? DecodeString(89, 624, 6);
		}

		public static string CachedString90()
		{
			return StringCache[90] ?? DecodeString(90, 630, 2);
		}

		public static string CachedString91()
		{
			return StringCache[91] ?? DecodeString(91, 632, 14);
		}

		public static string CachedString92()
		{
			// 646 + 17 = 663.
			return StringCache[92] ?? DecodeString(92, 646, 17);
		}

		public static string CachedString93()
		{
			return StringCache[93] ?? DecodeString(93, 663, 7);
		}

		public static string CachedString94()
		{
			return StringCache[94] ?? DecodeString(94, 670, 11);
		}

		public static string CachedString95()
		{
			return StringCache[95] ?? DecodeString(95, 681, 12);
		}

		public static string CachedString96()
		{
			return StringCache[96] ?? DecodeString(96, 693, 14);
		}

		public static string CachedString97()
		{
			return StringCache[97] ?? DecodeString(97, 707, 15);
		}

		public static string CachedString98()
		{
			return StringCache[98] ?? DecodeString(98, 722, 11);
		}

		public static string CachedString99()
		{
			// At 94 bytes, this range is the longest among slots 0 to 99, and it ends at 827. If
			// EncodedData holds fewer than 827 bytes, this call throws ArgumentOutOfRangeException
			// and slot 99 stays null.
			return StringCache[99] ?? DecodeString(99, 733, 94);
		}

		public static string CachedString100()
		{
			return StringCache[100] ?? DecodeString(100, 827, 7);
		}

		public static string CachedString101()
		{
			return StringCache[101] ?? DecodeString(101, 834, 10);
		}

		public static string CachedString102()
		{
			return StringCache[102] ?? DecodeString(102, 844, 12);
		}

		public static string CachedString103()
		{
			return StringCache[103] ?? DecodeString(103, 856, 10);
		}

		public static string CachedString104()
		{
			return StringCache[104] ?? DecodeString(104, 866, 11);
		}

		public static string CachedString105()
		{
			// Slots 105 and 106 are both 13 bytes, at 877 and 890, and together they end at 903.
			return StringCache[105] ?? DecodeString(105, 877, 13);
		}

		public static string CachedString106()
		{
			return StringCache[106] ?? DecodeString(106, 890, 13);
		}

		public static string CachedString107()
		{
			return StringCache[107] ?? DecodeString(107, 903, 2);
		}

		public static string CachedString108()
		{
			return StringCache[108] ?? DecodeString(108, 905, 8);
		}

		public static string CachedString109()
		{
			return StringCache[109] ?? DecodeString(109, 913, 11);
		}

		public static string CachedString110()
		{
			return StringCache[110] ?? DecodeString(110, 924, 7);
		}

		public static string CachedString111()
		{
			return StringCache[111] ?? DecodeString(111, 931, 8);
		}

		public static string CachedString112()
		{
			return StringCache[112] ?? DecodeString(112, 939, 9);
		}

		public static string CachedString113()
		{
			return StringCache[113] ?? DecodeString(113, 948, 17);
		}

		public static string CachedString114()
		{
			return StringCache[114] ?? DecodeString(114, 965, 6);
		}

		public static string CachedString115()
		{
			return StringCache[115] ?? DecodeString(115, 971, 13);
		}

		public static string CachedString116()
		{
			// 984 + 29 = 1013.
			return StringCache[116] ?? DecodeString(116, 984, 29);
		}

		public static string CachedString117()
		{
			return StringCache[117] ?? DecodeString(117, 1013, 14);
		}

		public static string CachedString118()
		{
			return StringCache[118] ?? DecodeString(118, 1027, 16);
		}

		public static string CachedString119()
		{
			return StringCache[119] ?? DecodeString(119, 1043, 5);
		}

		public static string CachedString120()
		{
			return StringCache[120] ?? DecodeString(120, 1048, 8);
		}

		public static string CachedString121()
		{
			return StringCache[121] ?? DecodeString(121, 1056, 7);
		}

		public static string CachedString122()
		{
			return StringCache[122] ?? DecodeString(122, 1063, 4);
		}

		public static string CachedString123()
		{
			return StringCache[123] ?? DecodeString(123, 1067, 18);
		}

		public static string CachedString124()
		{
			// 1085 + 52 = 1137, where CachedString125 starts.
			return StringCache[124] ?? DecodeString(124, 1085, 52);
		}

		public static string CachedString125()
		{
			return StringCache[125] ?? DecodeString(125, 1137, 6);
		}

		public static string CachedString126()
		{
			return StringCache[126] ?? DecodeString(126, 1143, 40);
		}

		public static string CachedString127()
		{
			return StringCache[127] ?? DecodeString(127, 1183, 14);
		}

		public static string CachedString128()
		{
			// 1197 + 70 = 1267.
			return StringCache[128] ?? DecodeString(128, 1197, 70);
		}

		public static string CachedString129()
		{
			return StringCache[129] ?? DecodeString(129, 1267, 16);
		}

		public static string CachedString130()
		{
			return StringCache[130] ?? DecodeString(130, 1283, 72);
		}

		public static string CachedString131()
		{
			return StringCache[131] ?? DecodeString(131, 1355, 12);
		}

		public static string CachedString132()
		{
			// 1367 + 68 = 1435.
			return StringCache[132] ?? DecodeString(132, 1367, 68);
		}

		public static string CachedString133()
		{
			return StringCache[133] ?? DecodeString(133, 1435, 8);
		}

		public static string CachedString134()
		{
			return StringCache[134] ?? DecodeString(134, 1443, 8);
		}

		public static string CachedString135()
		{
			return StringCache[135] ?? DecodeString(135, 1451, 18);
		}

		public static string CachedString136()
		{
			return StringCache[136] ?? DecodeString(136, 1469, 18);
		}

		public static string CachedString137()
		{
			return StringCache[137] ?? DecodeString(137, 1487, 10);
		}

		public static string CachedString138()
		{
			return StringCache[138] ?? DecodeString(138, 1497, 10);
		}

		public static string CachedString139()
		{
			return StringCache[139] ?? DecodeString(139, 1507, 16);
		}

		public static string CachedString140()
		{
			// Slots 139 and 140 are both 16 bytes and back to back: 1507 to 1522, then 1523 to
			// 1538. Each keeps its own cache entry.
			return StringCache[140] ?? DecodeString(140, 1523, 16);
		}

		public static string CachedString141()
		{
			return StringCache[141] ?? DecodeString(141, 1539, 12);
		}

		public static string CachedString142()
		{
			return StringCache[142] ?? DecodeString(142, 1551, 12);
		}

		public static string CachedString143()
		{
			return StringCache[143] ?? DecodeString(143, 1563, 17);
		}

		public static string CachedString144()
		{
			return StringCache[144] ?? DecodeString(144, 1580, 17);
		}

		public static string CachedString145()
		{
			return StringCache[145] ?? DecodeString(145, 1597, 18);
		}

		public static string CachedString146()
		{
			return StringCache[146] ?? DecodeString(146, 1615, 18);
		}

		public static string CachedString147()
		{
			return StringCache[147] ?? DecodeString(147, 1633, 19);
		}

		public static string CachedString148()
		{
			// 1652 + 28 = 1680.
			return StringCache[148] ?? DecodeString(148, 1652, 28);
		}

		public static string CachedString149()
		{
			return StringCache[149] ?? DecodeString(149, 1680, 19);
		}

		public static string CachedString150()
		{
			return StringCache[150] ?? DecodeString(150, 1699, 19);
		}

		public static string CachedString151()
		{
			return StringCache[151] ?? DecodeString(151, 1718, 29);
		}

		public static string CachedString152()
		{
			return StringCache[152] ?? DecodeString(152, 1747, 25);
		}

		public static string CachedString153()
		{
			return StringCache[153] ?? DecodeString(153, 1772, 30);
		}

		public static string CachedString154()
		{
			return StringCache[154] ?? DecodeString(154, 1802, 39);
		}

		public static string CachedString155()
		{
			return StringCache[155] ?? DecodeString(155, 1841, 32);
		}

		public static string CachedString156()
		{
			// 1873 + 86 = 1959.
			return StringCache[156] ?? DecodeString(156, 1873, 86);
		}

		public static string CachedString157()
		{
			return StringCache[157] ?? DecodeString(157, 1959, 25);
		}

		public static string CachedString158()
		{
			return StringCache[158] ?? DecodeString(158, 1984, 31);
		}

		public static string CachedString159()
		{
			return StringCache[159] ?? DecodeString(159, 2015, 44);
		}

		public static string CachedString160()
		{
			// 2059 + 63 = 2122.
			return StringCache[160] ?? DecodeString(160, 2059, 63);
		}

		public static string CachedString161()
		{
			return StringCache[161] ?? DecodeString(161, 2122, 40);
		}

		public static string CachedString162()
		{
			return StringCache[162] ?? DecodeString(162, 2162, 59);
		}

		public static string CachedString163()
		{
			return StringCache[163] ?? DecodeString(163, 2221, 36);
		}

		public static string CachedString164()
		{
			return StringCache[164] ?? DecodeString(164, 2257, 31);
		}

		public static string CachedString165()
		{
			return StringCache[165] ?? DecodeString(165, 2288, 42);
		}

		public static string CachedString166()
		{
			return StringCache[166] ?? DecodeString(166, 2330, 62);
		}

		public static string CachedString167()
		{
			return StringCache[167] ?? DecodeString(167, 2392, 42);
		}

		public static string CachedString168()
		{
			// 2434 + 74 = 2508.
			return StringCache[168] ?? DecodeString(168, 2434, 74);
		}

		public static string CachedString169()
		{
			return StringCache[169] ?? DecodeString(169, 2508, 35);
		}

		public static string CachedString170()
		{
			return StringCache[170] ?? DecodeString(170, 2543, 41);
		}

		public static string CachedString171()
		{
			return StringCache[171] ?? DecodeString(171, 2584, 29);
		}

		public static string CachedString172()
		{
			return StringCache[172] ?? DecodeString(172, 2613, 33);
		}

		public static string CachedString173()
		{
			return StringCache[173] ?? DecodeString(173, 2646, 70);
		}

		public static string CachedString174()
		{
			return StringCache[174] ?? DecodeString(174, 2716, 33);
		}

		public static string CachedString175()
		{
			return StringCache[175] ?? DecodeString(175, 2749, 37);
		}

		public static string CachedString176()
		{
			return StringCache[176] ?? DecodeString(176, 2786, 27);
		}

		public static string CachedString177()
		{
			// 2813 + 83 = 2896.
			return StringCache[177] ?? DecodeString(177, 2813, 83);
		}

		public static string CachedString178()
		{
			return StringCache[178] ?? DecodeString(178, 2896, 34);
		}

		public static string CachedString179()
		{
			return StringCache[179] ?? DecodeString(179, 2930, 42);
		}

		public static string CachedString180()
		{
			return StringCache[180] ?? DecodeString(180, 2972, 33);
		}

		public static string CachedString181()
		{
			return StringCache[181] ?? DecodeString(181, 3005, 75);
		}

		public static string CachedString182()
		{
			return StringCache[182] ?? DecodeString(182, 3080, 42);
		}

		public static string CachedString183()
		{
			// 3122 + 88 = 3210.
			return StringCache[183] ?? DecodeString(183, 3122, 88);
		}

		public static string CachedString184()
		{
			return StringCache[184] ?? DecodeString(184, 3210, 44);
		}

		public static string CachedString185()
		{
			return StringCache[185] ?? DecodeString(185, 3254, 76);
		}

		public static string CachedString186()
		{
			return StringCache[186] ?? DecodeString(186, 3330, 37);
		}

		public static string CachedString187()
		{
			return StringCache[187] ?? DecodeString(187, 3367, 43);
		}

		public static string CachedString188()
		{
			return StringCache[188] ?? DecodeString(188, 3410, 31);
		}

		public static string CachedString189()
		{
			return StringCache[189] ?? DecodeString(189, 3441, 35);
		}

		public static string CachedString190()
		{
			return StringCache[190] ?? DecodeString(190, 3476, 72);
		}

		public static string CachedString191()
		{
			return StringCache[191] ?? DecodeString(191, 3548, 35);
		}

		public static string CachedString192()
		{
			return StringCache[192] ?? DecodeString(192, 3583, 39);
		}

		public static string CachedString193()
		{
			return StringCache[193] ?? DecodeString(193, 3622, 28);
		}

		public static string CachedString194()
		{
			return StringCache[194] ?? DecodeString(194, 3650, 29);
		}

		public static string CachedString195()
		{
			return StringCache[195] ?? DecodeString(195, 3679, 29);
		}

		public static string CachedString196()
		{
			// 3708 + 85 = 3793.
			return StringCache[196] ?? DecodeString(196, 3708, 85);
		}

		public static string CachedString197()
		{
			return StringCache[197] ?? DecodeString(197, 3793, 36);
		}

		public static string CachedString198()
		{
			return StringCache[198] ?? DecodeString(198, 3829, 44);
		}

		public static string CachedString199()
		{
			return StringCache[199] ?? DecodeString(199, 3873, 35);
		}

		public static string CachedString200()
		{
			return StringCache[200] ?? DecodeString(200, 3908, 77);
		}

		public static string CachedString201()
		{
			return StringCache[201] ?? DecodeString(201, 3985, 44);
		}

		public static string CachedString202()
		{
			// 4029 + 90 = 4119.
			return StringCache[202] ?? DecodeString(202, 4029, 90);
		}

		public static string CachedString203()
		{
			return StringCache[203] ?? DecodeString(203, 4119, 40);
		}

		public static string CachedString204()
		{
			return StringCache[204] ?? DecodeString(204, 4159, 72);
		}

		public static string CachedString205()
		{
			return StringCache[205] ?? DecodeString(205, 4231, 33);
		}

		public static string CachedString206()
		{
			return StringCache[206] ?? DecodeString(206, 4264, 39);
		}

		public static string CachedString207()
		{
			return StringCache[207] ?? DecodeString(207, 4303, 27);
		}

		public static string CachedString208()
		{
			return StringCache[208] ?? DecodeString(208, 4330, 31);
		}

		public static string CachedString209()
		{
			return StringCache[209] ?? DecodeString(209, 4361, 68);
		}

		public static string CachedString210()
		{
			return StringCache[210] ?? DecodeString(210, 4429, 31);
		}

		public static string CachedString211()
		{
			return StringCache[211] ?? DecodeString(211, 4460, 35);
		}

		public static string CachedString212()
		{
			return StringCache[212] ?? DecodeString(212, 4495, 24);
		}

		public static string CachedString213()
		{
			return StringCache[213] ?? DecodeString(213, 4519, 25);
		}

		public static string CachedString214()
		{
			return StringCache[214] ?? DecodeString(214, 4544, 25);
		}

		public static string CachedString215()
		{
			// 4569 + 81 = 4650.
			return StringCache[215] ?? DecodeString(215, 4569, 81);
		}

		public static string CachedString216()
		{
			return StringCache[216] ?? DecodeString(216, 4650, 32);
		}

		public static string CachedString217()
		{
			return StringCache[217] ?? DecodeString(217, 4682, 40);
		}

		public static string CachedString218()
		{
			return StringCache[218] ?? DecodeString(218, 4722, 31);
		}

		public static string CachedString219()
		{
			return StringCache[219] ?? DecodeString(219, 4753, 73);
		}

		public static string CachedString220()
		{
			return StringCache[220] ?? DecodeString(220, 4826, 40);
		}

		public static string CachedString221()
		{
			// 4866 + 86 = 4952.
			return StringCache[221] ?? DecodeString(221, 4866, 86);
		}

		public static string CachedString222()
		{
			return StringCache[222] ?? DecodeString(222, 4952, 27);
		}

		public static string CachedString223()
		{
			return StringCache[223] ?? DecodeString(223, 4979, 28);
		}

		public static string CachedString224()
		{
			return StringCache[224] ?? DecodeString(224, 5007, 17);
		}

		public static string CachedString225()
		{
			return StringCache[225] ?? DecodeString(225, 5024, 16);
		}

		public static string CachedString226()
		{
			return StringCache[226] ?? DecodeString(226, 5040, 19);
		}

		public static string CachedString227()
		{
			return StringCache[227] ?? DecodeString(227, 5059, 33);
		}

		public static string CachedString228()
		{
			// At 141 bytes, this is the first range longer than 100 bytes, and it ends at 5233.
			// Its first call decodes the whole slice in one GetString call.
			return StringCache[228] ?? DecodeString(228, 5092, 141);
		}

		public static string CachedString229()
		{
			return StringCache[229] ?? DecodeString(229, 5233, 24);
		}

		public static string CachedString230()
		{
			return StringCache[230] ?? DecodeString(230, 5257, 29);
		}

		public static string CachedString231()
		{
			return StringCache[231] ?? DecodeString(231, 5286, 17);
		}

		public static string CachedString232()
		{
			return StringCache[232] ?? DecodeString(232, 5303, 10);
		}

		public static string CachedString233()
		{
			return StringCache[233] ?? DecodeString(233, 5313, 60);
		}

		public static string CachedString234()
		{
			return StringCache[234] ?? DecodeString(234, 5373, 16);
		}

		public static string CachedString235()
		{
			return StringCache[235] ?? DecodeString(235, 5389, 12);
		}

		public static string CachedString236()
		{
			// Slots 236 and 237 are 10 bytes each, at 5401 and 5411, ending at 5421.
			return StringCache[236] ?? DecodeString(236, 5401, 10);
		}

		public static string CachedString237()
		{
			return StringCache[237] ?? DecodeString(237, 5411, 10);
		}

		public static string CachedString238()
		{
			return StringCache[238] ?? DecodeString(238, 5421, 56);
		}

		public static string CachedString239()
		{
			return StringCache[239] ?? DecodeString(239, 5477, 34);
		}

		public static string CachedString240()
		{
			return StringCache[240] ?? DecodeString(240, 5511, 10);
		}

		public static string CachedString241()
		{
			return StringCache[241] ?? DecodeString(241, 5521, 36);
		}

		public static string CachedString242()
		{
			return StringCache[242] ?? DecodeString(242, 5557, 17);
		}

		public static string CachedString243()
		{
			return StringCache[243] ?? DecodeString(243, 5574, 12);
		}

		public static string CachedString244()
		{
			return StringCache[244] ?? DecodeString(244, 5586, 92);
		}

		public static string CachedString245()
		{
			return StringCache[245] ?? DecodeString(245, 5678, 80);
		}

		public static string CachedString246()
		{
			// 5758 + 126 = 5884. CachedString247 also spans 126 bytes, from 5884 to 6010.
			return StringCache[246] ?? DecodeString(246, 5758, 126);
		}

		public static string CachedString247()
		{
			return StringCache[247] ?? DecodeString(247, 5884, 126);
		}

		public static string CachedString248()
		{
			return StringCache[248] ?? DecodeString(248, 6010, 123);
		}

		public static string CachedString249()
		{
			return StringCache[249] ?? DecodeString(249, 6133, 19);
		}

		public static string CachedString250()
		{
			return StringCache[250] ?? DecodeString(250, 6152, 28);
		}

		public static string CachedString251()
		{
			return StringCache[251] ?? DecodeString(251, 6180, 19);
		}

		public static string CachedString252()
		{
			return StringCache[252] ?? DecodeString(252, 6199, 17);
		}

		public static string CachedString253()
		{
			return StringCache[253] ?? DecodeString(253, 6216, 23);
		}

		public static string CachedString254()
		{
			return StringCache[254] ?? DecodeString(254, 6239, 34);
		}

		public static string CachedString255()
		{
			return StringCache[255] ?? DecodeString(255, 6273, 50);
		}

		public static string CachedString256()
		{
			return StringCache[256] ?? DecodeString(256, 6323, 50);
		}

		public static string CachedString257()
		{
			return StringCache[257] ?? DecodeString(257, 6373, 36);
		}

		public static string CachedString258()
		{
			return StringCache[258] ?? DecodeString(258, 6409, 74);
		}

		public static string CachedString259()
		{
			return StringCache[259] ?? DecodeString(259, 6483, 72);
		}

		public static string CachedString260()
		{
			// 6555 + 109 = 6664.
			return StringCache[260] ?? DecodeString(260, 6555, 109);
		}

		public static string CachedString261()
		{
			return StringCache[261] ?? DecodeString(261, 6664, 61);
		}

		public static string CachedString262()
		{
			return StringCache[262] ?? DecodeString(262, 6725, 95);
		}

		public static string CachedString263()
		{
			return StringCache[263] ?? DecodeString(263, 6820, 93);
		}

		public static string CachedString264()
		{
			return StringCache[264] ?? DecodeString(264, 6913, 76);
		}

		public static string CachedString265()
		{
			return StringCache[265] ?? DecodeString(265, 6989, 107);
		}

		public static string CachedString266()
		{
			return StringCache[266] ?? DecodeString(266, 7096, 118);
		}

		public static string CachedString267()
		{
			return StringCache[267] ?? DecodeString(267, 7214, 71);
		}

		public static string CachedString268()
		{
			return StringCache[268] ?? DecodeString(268, 7285, 126);
		}

		public static string CachedString269()
		{
			return StringCache[269] ?? DecodeString(269, 7411, 62);
		}

		public static string CachedString270()
		{
			// 7473 + 155 = 7628.
			return StringCache[270] ?? DecodeString(270, 7473, 155);
		}

		public static string CachedString271()
		{
			return StringCache[271] ?? DecodeString(271, 7628, 66);
		}

		public static string CachedString272()
		{
			return StringCache[272] ?? DecodeString(272, 7694, 111);
		}

		public static string CachedString273()
		{
			// 7805 + 152 = 7957.
			return StringCache[273] ?? DecodeString(273, 7805, 152);
		}

		public static string CachedString274()
		{
			return StringCache[274] ?? DecodeString(274, 7957, 118);
		}

		public static string CachedString275()
		{
			return StringCache[275] ?? DecodeString(275, 8075, 71);
		}

		public static string CachedString276()
		{
			return StringCache[276] ?? DecodeString(276, 8146, 126);
		}

		public static string CachedString277()
		{
			return StringCache[277] ?? DecodeString(277, 8272, 62);
		}

		public static string CachedString278()
		{
			return StringCache[278] ?? DecodeString(278, 8334, 41);
		}

		public static string CachedString279()
		{
			// 8375 + 155 = 8530. Its length matches slot 270, but its offset and cache slot
			// differ.
			return StringCache[279] ?? DecodeString(279, 8375, 155);
		}

		public static string CachedString280()
		{
			return StringCache[280] ?? DecodeString(280, 8530, 66);
		}

		public static string CachedString281()
		{
			return StringCache[281] ?? DecodeString(281, 8596, 111);
		}

		public static string CachedString282()
		{
			return StringCache[282] ?? DecodeString(282, 8707, 152);
		}

		public static string CachedString283()
		{
			return StringCache[283] ?? DecodeString(283, 8859, 114);
		}

		public static string CachedString284()
		{
			return StringCache[284] ?? DecodeString(284, 8973, 69);
		}

		public static string CachedString285()
		{
			return StringCache[285] ?? DecodeString(285, 9042, 123);
		}

		public static string CachedString286()
		{
			return StringCache[286] ?? DecodeString(286, 9165, 60);
		}

		public static string CachedString287()
		{
			return StringCache[287] ?? DecodeString(287, 9225, 39);
		}

		public static string CachedString288()
		{
			// 9264 + 153 = 9417.
			return StringCache[288] ?? DecodeString(288, 9264, 153);
		}

		public static string CachedString289()
		{
			return StringCache[289] ?? DecodeString(289, 9417, 64);
		}

		public static string CachedString290()
		{
			return StringCache[290] ?? DecodeString(290, 9481, 109);
		}

		public static string CachedString291()
		{
			return StringCache[291] ?? DecodeString(291, 9590, 150);
		}

		public static string CachedString292()
		{
			return StringCache[292] ?? DecodeString(292, 9740, 29);
		}

		public static string CachedString293()
		{
			return StringCache[293] ?? DecodeString(293, 9769, 14);
		}

		public static string CachedString294()
		{
			return StringCache[294] ?? DecodeString(294, 9783, 36);
		}

		public static string CachedString295()
		{
			return StringCache[295] ?? DecodeString(295, 9819, 40);
		}

		public static string CachedString296()
		{
			// 9859 + 139 = 9998.
			return StringCache[296] ?? DecodeString(296, 9859, 139);
		}

		public static string CachedString297()
		{
			return StringCache[297] ?? DecodeString(297, 9998, 13);
		}

		public static string CachedString298()
		{
			return StringCache[298] ?? DecodeString(298, 10011, 37);
		}

		public static string CachedString299()
		{
			return StringCache[299] ?? DecodeString(299, 10048, 24);
		}

		public static string CachedString300()
		{
			return StringCache[300] ?? DecodeString(300, 10072, 62);
		}

		public static string CachedString301()
		{
			return StringCache[301] ?? DecodeString(301, 10134, 14);
		}

		public static string CachedString302()
		{
			return StringCache[302] ?? DecodeString(302, 10148, 32);
		}

		public static string CachedString303()
		{
			return StringCache[303] ?? DecodeString(303, 10180, 24);
		}

		public static string CachedString304()
		{
			// 10204 + 10 = 10214.
			return StringCache[304] ?? DecodeString(304, 10204, 10);
		}

		public static string CachedString305()
		{
			return StringCache[305] ?? DecodeString(305, 10214, 62);
		}

		public static string CachedString306()
		{
			return StringCache[306] ?? DecodeString(306, 10276, 30);
		}

		public static string CachedString307()
		{
			return StringCache[307] ?? DecodeString(307, 10306, 10);
		}

		public static string CachedString308()
		{
			return StringCache[308] ?? DecodeString(308, 10316, 64);
		}

		public static string CachedString309()
		{
			return StringCache[309] ?? DecodeString(309, 10380, 20);
		}

		public static string CachedString310()
		{
			return StringCache[310] ?? DecodeString(310, 10400, 12);
		}

		public static string CachedString311()
		{
			// 10412 + 114 = 10526.
			return StringCache[311] ?? DecodeString(311, 10412, 114);
		}

		public static string CachedString312()
		{
			return StringCache[312] ?? DecodeString(312, 10526, 86);
		}

		public static string CachedString313()
		{
			return StringCache[313] ?? DecodeString(313, 10612, 154);
		}

		public static string CachedString314()
		{
			// 10766 + 164 = 10930.
			return StringCache[314] ?? DecodeString(314, 10766, 164);
		}

		public static string CachedString315()
		{
			return StringCache[315] ?? DecodeString(315, 10930, 150);
		}

		public static string CachedString316()
		{
			return StringCache[316] ?? DecodeString(316, 11080, 21);
		}

		public static string CachedString317()
		{
			return StringCache[317] ?? DecodeString(317, 11101, 46);
		}

		public static string CachedString318()
		{
			return StringCache[318] ?? DecodeString(318, 11147, 37);
		}

		public static string CachedString319()
		{
			return StringCache[319] ?? DecodeString(319, 11184, 35);
		}

		public static string CachedString320()
		{
			return StringCache[320] ?? DecodeString(320, 11219, 27);
		}

		public static string CachedString321()
		{
			return StringCache[321] ?? DecodeString(321, 11246, 40);
		}

		public static string CachedString322()
		{
			return StringCache[322] ?? DecodeString(322, 11286, 64);
		}

		public static string CachedString323()
		{
			return StringCache[323] ?? DecodeString(323, 11350, 67);
		}

		public static string CachedString324()
		{
			return StringCache[324] ?? DecodeString(324, 11417, 54);
		}

		public static string CachedString325()
		{
			return StringCache[325] ?? DecodeString(325, 11471, 63);
		}

		public static string CachedString326()
		{
			return StringCache[326] ?? DecodeString(326, 11534, 87);
		}

		public static string CachedString327()
		{
			// 11621 + 181 = 11802.
			return StringCache[327] ?? DecodeString(327, 11621, 181);
		}

		public static string CachedString328()
		{
			return StringCache[328] ?? DecodeString(328, 11802, 50);
		}

		public static string CachedString329()
		{
			return StringCache[329] ?? DecodeString(329, 11852, 130);
		}

		public static string CachedString330()
		{
			return StringCache[330] ?? DecodeString(330, 11982, 116);
		}

		public static string CachedString331()
		{
			return StringCache[331] ?? DecodeString(331, 12098, 100);
		}

		public static string CachedString332()
		{
			return StringCache[332] ?? DecodeString(332, 12198, 131);
		}

		public static string CachedString333()
		{
			return StringCache[333] ?? DecodeString(333, 12329, 123);
		}

		public static string CachedString334()
		{
			return StringCache[334] ?? DecodeString(334, 12452, 67);
		}

		public static string CachedString335()
		{
			return StringCache[335] ?? DecodeString(335, 12519, 154);
		}

		public static string CachedString336()
		{
			return StringCache[336] ?? DecodeString(336, 12673, 69);
		}

		public static string CachedString337()
		{
			return StringCache[337] ?? DecodeString(337, 12742, 178);
		}

		public static string CachedString338()
		{
			return StringCache[338] ?? DecodeString(338, 12920, 72);
		}

		public static string CachedString339()
		{
			return StringCache[339] ?? DecodeString(339, 12992, 135);
		}

		public static string CachedString340()
		{
			// 13127 + 206 = 13333.
			return StringCache[340] ?? DecodeString(340, 13127, 206);
		}

		public static string CachedString341()
		{
			return StringCache[341] ?? DecodeString(341, 13333, 133);
		}

		public static string CachedString342()
		{
			return StringCache[342] ?? DecodeString(342, 13466, 77);
		}

		public static string CachedString343()
		{
			return StringCache[343] ?? DecodeString(343, 13543, 164);
		}

		public static string CachedString344()
		{
			return StringCache[344] ?? DecodeString(344, 13707, 79);
		}

		public static string CachedString345()
		{
			return StringCache[345] ?? DecodeString(345, 13786, 61);
		}

		public static string CachedString346()
		{
			return StringCache[346] ?? DecodeString(346, 13847, 188);
		}

		public static string CachedString347()
		{
			return StringCache[347] ?? DecodeString(347, 14035, 82);
		}

		public static string CachedString348()
		{
			return StringCache[348] ?? DecodeString(348, 14117, 145);
		}

		public static string CachedString349()
		{
			// At 216 bytes, this is the longest range in the table, covering 14262 to 14477 and
			// ending at 14478.
			return StringCache[349] ?? DecodeString(349, 14262, 216);
		}

		public static string CachedString350()
		{
			return StringCache[350] ?? DecodeString(350, 14478, 119);
		}

		public static string CachedString351()
		{
			return StringCache[351] ?? DecodeString(351, 14597, 63);
		}

		public static string CachedString352()
		{
			return StringCache[352] ?? DecodeString(352, 14660, 150);
		}

		public static string CachedString353()
		{
			return StringCache[353] ?? DecodeString(353, 14810, 65);
		}

		public static string CachedString354()
		{
			return StringCache[354] ?? DecodeString(354, 14875, 47);
		}

		public static string CachedString355()
		{
			return StringCache[355] ?? DecodeString(355, 14922, 174);
		}

		public static string CachedString356()
		{
			return StringCache[356] ?? DecodeString(356, 15096, 68);
		}

		public static string CachedString357()
		{
			return StringCache[357] ?? DecodeString(357, 15164, 131);
		}

		public static string CachedString358()
		{
			// 15295 + 202 = 15497.
			return StringCache[358] ?? DecodeString(358, 15295, 202);
		}

		public static string CachedString359()
		{
			return StringCache[359] ?? DecodeString(359, 15497, 46);
		}

		public static string CachedString360()
		{
			// 15543 + 7 = 15550. After the long ranges in the 300s, the lengths from here on are
			// mostly short.
			return StringCache[360] ?? DecodeString(360, 15543, 7);
		}

		public static string CachedString361()
		{
			return StringCache[361] ?? DecodeString(361, 15550, 12);
		}

		public static string CachedString362()
		{
			return StringCache[362] ?? DecodeString(362, 15562, 16);
		}

		public static string CachedString363()
		{
			return StringCache[363] ?? DecodeString(363, 15578, 65);
		}

		public static string CachedString364()
		{
			return StringCache[364] ?? DecodeString(364, 15643, 16);
		}

		public static string CachedString365()
		{
			return StringCache[365] ?? DecodeString(365, 15659, 13);
		}

		public static string CachedString366()
		{
			return StringCache[366] ?? DecodeString(366, 15672, 17);
		}

		public static string CachedString367()
		{
			return StringCache[367] ?? DecodeString(367, 15689, 37);
		}

		public static string CachedString368()
		{
			// 15726 + 10 = 15736.
			return StringCache[368] ?? DecodeString(368, 15726, 10);
		}

		public static string CachedString369()
		{
			return StringCache[369] ?? DecodeString(369, 15736, 8);
		}

		public static string CachedString370()
		{
			return StringCache[370] ?? DecodeString(370, 15744, 12);
		}

		public static string CachedString371()
		{
			return StringCache[371] ?? DecodeString(371, 15756, 7);
		}

		public static string CachedString372()
		{
			return StringCache[372] ?? DecodeString(372, 15763, 30);
		}

		public static string CachedString373()
		{
			return StringCache[373] ?? DecodeString(373, 15793, 14);
		}

		public static string CachedString374()
		{
			return StringCache[374] ?? DecodeString(374, 15807, 7);
		}

		public static string CachedString375()
		{
			return StringCache[375] ?? DecodeString(375, 15814, 21);
		}

		public static string CachedString376()
		{
			// The last slot, 376, reads 9 bytes from 15835 and ends at 15844. That sets the
			// minimum size of EncodedData. Its index sets StringCache's minimum length at 377, and
			// a shorter cache array throws IndexOutOfRangeException here.
			return StringCache[376] ?? DecodeString(376, 15835, 9);
		}
	}
}
