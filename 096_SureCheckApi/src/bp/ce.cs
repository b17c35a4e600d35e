using System.Runtime.InteropServices;
using System.Text;

namespace bp {
	/// <summary>
	/// Every accessor follows one pattern. It returns the cached string, or on first use it decodes
	/// a run of bytes at a fixed offset and length and caches the result. The index, offset and
	/// length in each call must agree with the cache size and the byte array.
	/// </summary>
	[StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
	internal class ce
	{
		/// <summary>
		/// On the first call the ?? operator falls through to DecodeString. After that, the cached
		/// string is returned without touching the bytes again.
		/// </summary>
		public static string A()
		{
			return ce.cachedStrings[0] ?? ce.DecodeString(0, 0, 5);
		}

		public static string a()
		{
			return ce.cachedStrings[1] ?? ce.DecodeString(1, 5, 11);
		}

		public static string B()
		{
			return ce.cachedStrings[2] ?? ce.DecodeString(2, 16, 11);
		}

		public static string b()
		{
			return ce.cachedStrings[3] ?? ce.DecodeString(3, 27, 11);
		}

		public static string C()
		{
			return ce.cachedStrings[4] ?? ce.DecodeString(4, 38, 18);
		}

		public static string c()
		{
			return ce.cachedStrings[5] ?? ce.DecodeString(5, 56, 4);
		}

		public static string D()
		{
			return ce.cachedStrings[6] ?? ce.DecodeString(6, 60, 19);
		}

		public static string d()
		{
			return ce.cachedStrings[7] ?? ce.DecodeString(7, 79, 10);
		}

		public static string E()
		{
			return ce.cachedStrings[8] ?? ce.DecodeString(8, 89, 9);
		}

		public static string e()
		{
			return ce.cachedStrings[9] ?? ce.DecodeString(9, 98, 12);
		}

		public static string F()
		{
			return ce.cachedStrings[10] ?? ce.DecodeString(10, 110, 11);
		}

		public static string f()
		{
			return ce.cachedStrings[11] ?? ce.DecodeString(11, 121, 14);
		}

		public static string G()
		{
			return ce.cachedStrings[12] ?? ce.DecodeString(12, 135, 8);
		}

		public static string g()
		{
			return ce.cachedStrings[13] ?? ce.DecodeString(13, 143, 14);
		}

		public static string H()
		{
			return ce.cachedStrings[14] ?? ce.DecodeString(14, 157, 14);
		}

		public static string h()
		{
			return ce.cachedStrings[15] ?? ce.DecodeString(15, 171, 14);
		}

		public static string I()
		{
			return ce.cachedStrings[16] ?? ce.DecodeString(16, 185, 21);
		}

		public static string i()
		{
			return ce.cachedStrings[17] ?? ce.DecodeString(17, 206, 7);
		}

		public static string J()
		{
			return ce.cachedStrings[18] ?? ce.DecodeString(18, 213, 22);
		}

		public static string j()
		{
			return ce.cachedStrings[19] ?? ce.DecodeString(19, 235, 13);
		}

		public static string K()
		{
			return ce.cachedStrings[20] ?? ce.DecodeString(20, 248, 12);
		}

		public static string k()
		{
			return ce.cachedStrings[21] ?? ce.DecodeString(21, 260, 15);
		}

		public static string L()
		{
			return ce.cachedStrings[22] ?? ce.DecodeString(22, 275, 14);
		}

		public static string l()
		{
			return ce.cachedStrings[23] ?? ce.DecodeString(23, 289, 17);
		}

		public static string M()
		{
			return ce.cachedStrings[24] ?? ce.DecodeString(24, 306, 42);
		}

		public static string m()
		{
			return ce.cachedStrings[25] ?? ce.DecodeString(25, 348, 15);
		}

		public static string N()
		{
			return ce.cachedStrings[26] ?? ce.DecodeString(26, 363, 17);
		}

		public static string n()
		{
			return ce.cachedStrings[27] ?? ce.DecodeString(27, 380, 13);
		}

		public static string O()
		{
			return ce.cachedStrings[28] ?? ce.DecodeString(28, 393, 21);
		}

		public static string o()
		{
			return ce.cachedStrings[29] ?? ce.DecodeString(29, 414, 17);
		}

		public static string P()
		{
			return ce.cachedStrings[30] ?? ce.DecodeString(30, 431, 11);
		}

		public static string p()
		{
			return ce.cachedStrings[31] ?? ce.DecodeString(31, 442, 15);
		}

		public static string Q()
		{
			return ce.cachedStrings[32] ?? ce.DecodeString(32, 457, 8);
		}

		public static string q()
		{
			return ce.cachedStrings[33] ?? ce.DecodeString(33, 465, 12);
		}

		public static string R()
		{
			return ce.cachedStrings[34] ?? ce.DecodeString(34, 477, 7);
		}

		public static string r()
		{
			return ce.cachedStrings[35] ?? ce.DecodeString(35, 484, 15);
		}

		public static string S()
		{
			return ce.cachedStrings[36] ?? ce.DecodeString(36, 499, 14);
		}

		public static string s()
		{
			return ce.cachedStrings[37] ?? ce.DecodeString(37, 513, 11);
		}

		public static string T()
		{
			return ce.cachedStrings[38] ?? ce.DecodeString(38, 524, 14);
		}

		public static string t()
		{
			return ce.cachedStrings[39] ?? ce.DecodeString(39, 538, 3);
		}

		public static string U()
		{
			return ce.cachedStrings[40] ?? ce.DecodeString(40, 541, 14);
		}

		public static string u()
		{
			return ce.cachedStrings[41] ?? ce.DecodeString(41, 555, 17);
		}

		public static string V()
		{
			return ce.cachedStrings[42] ?? ce.DecodeString(42, 572, 16);
		}

		public static string v()
		{
			return ce.cachedStrings[43] ?? ce.DecodeString(43, 588, 20);
		}

		public static string W()
		{
			return ce.cachedStrings[44] ?? ce.DecodeString(44, 608, 2);
		}

		public static string w()
		{
			return ce.cachedStrings[45] ?? ce.DecodeString(45, 610, 20);
		}

		public static string X()
		{
			return ce.cachedStrings[46] ?? ce.DecodeString(46, 630, 10);
		}

		public static string x()
		{
			return ce.cachedStrings[47] ?? ce.DecodeString(47, 640, 9);
		}

		public static string Y()
		{
			return ce.cachedStrings[48] ?? ce.DecodeString(48, 649, 1);
		}

		public static string y()
		{
			return ce.cachedStrings[49] ?? ce.DecodeString(49, 650, 8);
		}

		public static string Z()
		{
			return ce.cachedStrings[50] ?? ce.DecodeString(50, 658, 2);
		}

		public static string z()
		{
			// With a length of 0 this yields an empty string. It is still non-null, so it is
			// cached, and the ?? operator returns it from then on without decoding again. Its
			// offset of 660 is shared with aA, because a zero-length run takes up no bytes.
			return ce.cachedStrings[51] ?? ce.DecodeString(51, 660, 0);
		}

		public static string aA()
		{
			return ce.cachedStrings[52] ?? ce.DecodeString(52, 660, 1);
		}

		public static string aa()
		{
			return ce.cachedStrings[53] ?? ce.DecodeString(53, 661, 22);
		}

		public static string aB()
		{
			return ce.cachedStrings[54] ?? ce.DecodeString(54, 683, 22);
		}

		public static string ab()
		{
			return ce.cachedStrings[55] ?? ce.DecodeString(55, 705, 5);
		}

		public static string aC()
		{
			return ce.cachedStrings[56] ?? ce.DecodeString(56, 710, 41);
		}

		public static string ac()
		{
			return ce.cachedStrings[57] ?? ce.DecodeString(57, 751, 12);
		}

		public static string aD()
		{
			return ce.cachedStrings[58] ?? ce.DecodeString(58, 763, 9);
		}

		public static string ad()
		{
			return ce.cachedStrings[59] ?? ce.DecodeString(59, 772, 4);
		}

		public static string aE()
		{
			return ce.cachedStrings[60] ?? ce.DecodeString(60, 776, 4);
		}

		public static string ae()
		{
			return ce.cachedStrings[61] ?? ce.DecodeString(61, 780, 2);
		}

		public static string aF()
		{
			return ce.cachedStrings[62] ?? ce.DecodeString(62, 782, 2);
		}

		public static string af()
		{
			return ce.cachedStrings[63] ?? ce.DecodeString(63, 784, 2);
		}

		public static string aG()
		{
			return ce.cachedStrings[64] ?? ce.DecodeString(64, 786, 2);
		}

		public static string ag()
		{
			return ce.cachedStrings[65] ?? ce.DecodeString(65, 788, 5);
		}

		public static string aH()
		{
			return ce.cachedStrings[66] ?? ce.DecodeString(66, 793, 3);
		}

		public static string ah()
		{
			return ce.cachedStrings[67] ?? ce.DecodeString(67, 796, 2);
		}

		public static string aI()
		{
			return ce.cachedStrings[68] ?? ce.DecodeString(68, 798, 2);
		}

		public static string ai()
		{
			return ce.cachedStrings[69] ?? ce.DecodeString(69, 800, 5);
		}

		public static string aJ()
		{
			return ce.cachedStrings[70] ?? ce.DecodeString(70, 805, 4);
		}

		public static string aj()
		{
			return ce.cachedStrings[71] ?? ce.DecodeString(71, 809, 6);
		}

		public static string aK()
		{
			return ce.cachedStrings[72] ?? ce.DecodeString(72, 815, 7);
		}

		public static string ak()
		{
			return ce.cachedStrings[73] ?? ce.DecodeString(73, 822, 8);
		}

		public static string aL()
		{
			return ce.cachedStrings[74] ?? ce.DecodeString(74, 830, 6);
		}

		public static string al()
		{
			return ce.cachedStrings[75] ?? ce.DecodeString(75, 836, 6);
		}

		public static string aM()
		{
			return ce.cachedStrings[76] ?? ce.DecodeString(76, 842, 10);
		}

		public static string am()
		{
			return ce.cachedStrings[77] ?? ce.DecodeString(77, 852, 1);
		}

		public static string aN()
		{
			return ce.cachedStrings[78] ?? ce.DecodeString(78, 853, 1);
		}

		public static string an()
		{
			return ce.cachedStrings[79] ?? ce.DecodeString(79, 854, 85);
		}

		public static string aO()
		{
			return ce.cachedStrings[80] ?? ce.DecodeString(80, 939, 27);
		}

		public static string ao()
		{
			return ce.cachedStrings[81] ?? ce.DecodeString(81, 966, 9);
		}

		public static string aP()
		{
			return ce.cachedStrings[82] ?? ce.DecodeString(82, 975, 31);
		}

		public static string ap()
		{
			return ce.cachedStrings[83] ?? ce.DecodeString(83, 1006, 7);
		}

		public static string aQ()
		{
			return ce.cachedStrings[84] ?? ce.DecodeString(84, 1013, 18);
		}

		public static string aq()
		{
			return ce.cachedStrings[85] ?? ce.DecodeString(85, 1031, 45);
		}

		public static string aR()
		{
			return ce.cachedStrings[86] ?? ce.DecodeString(86, 1076, 12);
		}

		public static string ar()
		{
			return ce.cachedStrings[87] ?? ce.DecodeString(87, 1088, 35);
		}

		public static string aS()
		{
			return ce.cachedStrings[88] ?? ce.DecodeString(88, 1123, 18);
		}

		public static string @as()
		{
			return ce.cachedStrings[89] ?? ce.DecodeString(89, 1141, 1);
		}

		public static string aT()
		{
			return ce.cachedStrings[90] ?? ce.DecodeString(90, 1142, 14);
		}

		public static string at()
		{
			return ce.cachedStrings[91] ?? ce.DecodeString(91, 1156, 23);
		}

		public static string aU()
		{
			return ce.cachedStrings[92] ?? ce.DecodeString(92, 1179, 2);
		}

		public static string au()
		{
			return ce.cachedStrings[93] ?? ce.DecodeString(93, 1181, 2);
		}

		public static string aV()
		{
			return ce.cachedStrings[94] ?? ce.DecodeString(94, 1183, 2);
		}

		public static string av()
		{
			return ce.cachedStrings[95] ?? ce.DecodeString(95, 1185, 2);
		}

		public static string aW()
		{
			return ce.cachedStrings[96] ?? ce.DecodeString(96, 1187, 2);
		}

		public static string aw()
		{
			return ce.cachedStrings[97] ?? ce.DecodeString(97, 1189, 2);
		}

		public static string aX()
		{
			return ce.cachedStrings[98] ?? ce.DecodeString(98, 1191, 1);
		}

		public static string ax()
		{
			return ce.cachedStrings[99] ?? ce.DecodeString(99, 1192, 35);
		}

		public static string aY()
		{
			return ce.cachedStrings[100] ?? ce.DecodeString(100, 1227, 9);
		}

		public static string ay()
		{
			return ce.cachedStrings[101] ?? ce.DecodeString(101, 1236, 3);
		}

		public static string aZ()
		{
			return ce.cachedStrings[102] ?? ce.DecodeString(102, 1239, 12);
		}

		public static string az()
		{
			return ce.cachedStrings[103] ?? ce.DecodeString(103, 1251, 22);
		}

		public static string BA()
		{
			return ce.cachedStrings[104] ?? ce.DecodeString(104, 1273, 34);
		}

		public static string Ba()
		{
			return ce.cachedStrings[105] ?? ce.DecodeString(105, 1307, 29);
		}

		public static string BB()
		{
			return ce.cachedStrings[106] ?? ce.DecodeString(106, 1336, 12);
		}

		public static string Bb()
		{
			return ce.cachedStrings[107] ?? ce.DecodeString(107, 1348, 33);
		}

		public static string BC()
		{
			return ce.cachedStrings[108] ?? ce.DecodeString(108, 1381, 26);
		}

		public static string Bc()
		{
			return ce.cachedStrings[109] ?? ce.DecodeString(109, 1407, 60);
		}

		public static string BD()
		{
			return ce.cachedStrings[110] ?? ce.DecodeString(110, 1467, 30);
		}

		public static string Bd()
		{
			return ce.cachedStrings[111] ?? ce.DecodeString(111, 1497, 14);
		}

		public static string BE()
		{
			return ce.cachedStrings[112] ?? ce.DecodeString(112, 1511, 17);
		}

		public static string Be()
		{
			return ce.cachedStrings[113] ?? ce.DecodeString(113, 1528, 18);
		}

		public static string BF()
		{
			return ce.cachedStrings[114] ?? ce.DecodeString(114, 1546, 14);
		}

		public static string Bf()
		{
			return ce.cachedStrings[115] ?? ce.DecodeString(115, 1560, 15);
		}

		public static string BG()
		{
			return ce.cachedStrings[116] ?? ce.DecodeString(116, 1575, 36);
		}

		public static string Bg()
		{
			return ce.cachedStrings[117] ?? ce.DecodeString(117, 1611, 36);
		}

		public static string BH()
		{
			return ce.cachedStrings[118] ?? ce.DecodeString(118, 1647, 27);
		}

		public static string Bh()
		{
			return ce.cachedStrings[119] ?? ce.DecodeString(119, 1674, 20);
		}

		public static string BI()
		{
			return ce.cachedStrings[120] ?? ce.DecodeString(120, 1694, 21);
		}

		public static string Bi()
		{
			return ce.cachedStrings[121] ?? ce.DecodeString(121, 1715, 7);
		}

		public static string BJ()
		{
			return ce.cachedStrings[122] ?? ce.DecodeString(122, 1722, 14);
		}

		public static string Bj()
		{
			return ce.cachedStrings[123] ?? ce.DecodeString(123, 1736, 11);
		}

		public static string BK()
		{
			return ce.cachedStrings[124] ?? ce.DecodeString(124, 1747, 22);
		}

		public static string Bk()
		{
			return ce.cachedStrings[125] ?? ce.DecodeString(125, 1769, 13);
		}

		public static string BL()
		{
			return ce.cachedStrings[126] ?? ce.DecodeString(126, 1782, 15);
		}

		public static string Bl()
		{
			return ce.cachedStrings[127] ?? ce.DecodeString(127, 1797, 32);
		}

		public static string BM()
		{
			return ce.cachedStrings[128] ?? ce.DecodeString(128, 1829, 8);
		}

		public static string Bm()
		{
			return ce.cachedStrings[129] ?? ce.DecodeString(129, 1837, 9);
		}

		public static string BN()
		{
			return ce.cachedStrings[130] ?? ce.DecodeString(130, 1846, 9);
		}

		public static string Bn()
		{
			return ce.cachedStrings[131] ?? ce.DecodeString(131, 1855, 6);
		}

		public static string BO()
		{
			return ce.cachedStrings[132] ?? ce.DecodeString(132, 1861, 9);
		}

		public static string Bo()
		{
			return ce.cachedStrings[133] ?? ce.DecodeString(133, 1870, 7);
		}

		public static string BP()
		{
			return ce.cachedStrings[134] ?? ce.DecodeString(134, 1877, 11);
		}

		public static string Bp()
		{
			return ce.cachedStrings[135] ?? ce.DecodeString(135, 1888, 4);
		}

		public static string BQ()
		{
			return ce.cachedStrings[136] ?? ce.DecodeString(136, 1892, 2);
		}

		public static string Bq()
		{
			return ce.cachedStrings[137] ?? ce.DecodeString(137, 1894, 7);
		}

		public static string BR()
		{
			return ce.cachedStrings[138] ?? ce.DecodeString(138, 1901, 1);
		}

		public static string Br()
		{
			return ce.cachedStrings[139] ?? ce.DecodeString(139, 1902, 1);
		}

		public static string BS()
		{
			return ce.cachedStrings[140] ?? ce.DecodeString(140, 1903, 1);
		}

		public static string Bs()
		{
			return ce.cachedStrings[141] ?? ce.DecodeString(141, 1904, 2);
		}

		public static string BT()
		{
			return ce.cachedStrings[142] ?? ce.DecodeString(142, 1906, 7);
		}

		public static string Bt()
		{
			return ce.cachedStrings[143] ?? ce.DecodeString(143, 1913, 10);
		}

		public static string BU()
		{
			return ce.cachedStrings[144] ?? ce.DecodeString(144, 1923, 15);
		}

		public static string Bu()
		{
			return ce.cachedStrings[145] ?? ce.DecodeString(145, 1938, 1);
		}

		public static string BV()
		{
			return ce.cachedStrings[146] ?? ce.DecodeString(146, 1939, 19);
		}

		public static string Bv()
		{
			return ce.cachedStrings[147] ?? ce.DecodeString(147, 1958, 4);
		}

		public static string BW()
		{
			return ce.cachedStrings[148] ?? ce.DecodeString(148, 1962, 4);
		}

		public static string Bw()
		{
			return ce.cachedStrings[149] ?? ce.DecodeString(149, 1966, 3);
		}

		public static string BX()
		{
			return ce.cachedStrings[150] ?? ce.DecodeString(150, 1969, 3);
		}

		public static string Bx()
		{
			return ce.cachedStrings[151] ?? ce.DecodeString(151, 1972, 8);
		}

		public static string BY()
		{
			return ce.cachedStrings[152] ?? ce.DecodeString(152, 1980, 3);
		}

		public static string By()
		{
			return ce.cachedStrings[153] ?? ce.DecodeString(153, 1983, 19);
		}

		public static string BZ()
		{
			return ce.cachedStrings[154] ?? ce.DecodeString(154, 2002, 1);
		}

		public static string Bz()
		{
			return ce.cachedStrings[155] ?? ce.DecodeString(155, 2003, 6);
		}

		public static string bA()
		{
			return ce.cachedStrings[156] ?? ce.DecodeString(156, 2009, 10);
		}

		public static string ba()
		{
			// At 248 bytes, this is the longest run. It ends at 2019 + 248 = 2267, which is where
			// bB starts.
			return ce.cachedStrings[157] ?? ce.DecodeString(157, 2019, 248);
		}

		public static string bB()
		{
			return ce.cachedStrings[158] ?? ce.DecodeString(158, 2267, 38);
		}

		public static string bb()
		{
			return ce.cachedStrings[159] ?? ce.DecodeString(159, 2305, 32);
		}

		public static string bC()
		{
			return ce.cachedStrings[160] ?? ce.DecodeString(160, 2337, 22);
		}

		public static string bc()
		{
			return ce.cachedStrings[161] ?? ce.DecodeString(161, 2359, 1);
		}

		public static string bD()
		{
			return ce.cachedStrings[162] ?? ce.DecodeString(162, 2360, 13);
		}

		public static string bd()
		{
			return ce.cachedStrings[163] ?? ce.DecodeString(163, 2373, 21);
		}

		public static string bE()
		{
			return ce.cachedStrings[164] ?? ce.DecodeString(164, 2394, 53);
		}

		public static string be()
		{
			return ce.cachedStrings[165] ?? ce.DecodeString(165, 2447, 63);
		}

		public static string bF()
		{
			return ce.cachedStrings[166] ?? ce.DecodeString(166, 2510, 15);
		}

		public static string bf()
		{
			return ce.cachedStrings[167] ?? ce.DecodeString(167, 2525, 13);
		}

		public static string bG()
		{
			return ce.cachedStrings[168] ?? ce.DecodeString(168, 2538, 25);
		}

		public static string bg()
		{
			return ce.cachedStrings[169] ?? ce.DecodeString(169, 2563, 17);
		}

		public static string bH()
		{
			return ce.cachedStrings[170] ?? ce.DecodeString(170, 2580, 27);
		}

		public static string bh()
		{
			return ce.cachedStrings[171] ?? ce.DecodeString(171, 2607, 24);
		}

		public static string bI()
		{
			return ce.cachedStrings[172] ?? ce.DecodeString(172, 2631, 25);
		}

		public static string bi()
		{
			return ce.cachedStrings[173] ?? ce.DecodeString(173, 2656, 4);
		}

		public static string bJ()
		{
			return ce.cachedStrings[174] ?? ce.DecodeString(174, 2660, 2);
		}

		public static string bj()
		{
			return ce.cachedStrings[175] ?? ce.DecodeString(175, 2662, 31);
		}

		public static string bK()
		{
			return ce.cachedStrings[176] ?? ce.DecodeString(176, 2693, 1);
		}

		public static string bk()
		{
			return ce.cachedStrings[177] ?? ce.DecodeString(177, 2694, 1);
		}

		public static string bL()
		{
			return ce.cachedStrings[178] ?? ce.DecodeString(178, 2695, 31);
		}

		public static string bl()
		{
			return ce.cachedStrings[179] ?? ce.DecodeString(179, 2726, 7);
		}

		public static string bM()
		{
			return ce.cachedStrings[180] ?? ce.DecodeString(180, 2733, 8);
		}

		public static string bm()
		{
			return ce.cachedStrings[181] ?? ce.DecodeString(181, 2741, 3);
		}

		public static string bN()
		{
			return ce.cachedStrings[182] ?? ce.DecodeString(182, 2744, 6);
		}

		public static string bn()
		{
			return ce.cachedStrings[183] ?? ce.DecodeString(183, 2750, 14);
		}

		public static string bO()
		{
			return ce.cachedStrings[184] ?? ce.DecodeString(184, 2764, 5);
		}

		public static string bo()
		{
			// This is the last run, covering bytes 2769 to 2778. If the array length changes,
			// these bytes must still be present at these positions.
			return ce.cachedStrings[185] ?? ce.DecodeString(185, 2769, 10);
		}

		static ce()
		{
			// The cache has one slot per accessor, indexed 0 through 185, so its size must stay at
			// 186. Adding an accessor means growing this array, or its index throws
			// IndexOutOfRangeException on first call.
			ce.cachedStrings = new string[186];
			// The bytes of every text sit end to end in this array. Each accessor reads the run
			// from its offset for its length, and each run starts where the one before it ends.
			// For example, A covers 0 to 4 and a starts at 5, since 0 + 5 = 5. Inserting or
			// removing bytes shifts every later offset.
			ce.encodedBytes = new byte[]
			{
				254, 194, 220, 197, 203, 235, 201, 222, 193, 209, 201, 209, 210, 206, 203, 203,
				254, 201, 209, 207, 219, 205, 241, 210, 214, 214, 220, 245, 196, 222, 194, 208,
				248, 200, 228, 232, 253, 252, 200, 255, 235, 245, 229, 243, 203, 230, 234, 240,
				252, 250, 251, 237, 235, 237, 249, 239, 198, 234, 224, 244, 195, 249, 253, 251,
				153, 159, 137, 133, 130, 142, 152, 132, 141, 141, 174, 142, 146, 130, 151, 182,
				143, 139, 136, 150, 140, 139, 169, 143, 158, 186, 131, 161, 132, 146, 135, 144,
				164, 191, 129, 186, 138, 160, 187, 163, 174, 172, 161, 165, 163, 163, 141, 182,
				147, 181, 171, 173, 191, 179, 176, 184, 182, 129, 181, 179, 185, 184, 160, 135,
				79, 90, 93, 64, 92, 74, 72, 121, 75, 87, 76, 68, 6, 26, 4, 97,
				95, 72, 91, 75, 87, 79, 72, 84, 93, 93, 16, 12, 22, 115, 70, 92,
				124, 110, 122, 68, 97, 107, 105, 97, 34, 62, 32, 69, 116, 110, 114, 96,
				104, 88, 116, 120, 109, 108, 60, 32, 50, 87, 98, 120, 96, 114, 102, 88,
				11, 5, 29, 15, 15, 12, 24, 24, 16, 6, 18, 65, 91, 71, 48, 28,
				10, 30, 88, 68, 94, 42, 18, 20, 28, 0, 4, 16, 26, 27, 21, 1,
				35, 36, 38, 7, 33, 59, 41, 62, 98, 126, 96, 18, 51, 55, 52, 42,
				40, 47, 13, 43, 50, 127, 97, 125, 27, 32, 0, 35, 51, 36, 49, 59,
				222, 139, 149, 137, 231, 220, 232, 194, 213, 205, 204, 206, 199, 195, 193, 193,
				154, 134, 152, 240, 205, 246, 210, 206, 198, 210, 220, 221, 211, 211, 148, 136,
				170, 217, 237, 235, 225, 224, 248, 223, 231, 242, 245, 232, 244, 226, 224, 165,
				167, 187, 183, 218, 190, 236, 232, 252, 224, 231, 176, 252, 229, 186, 231, 240,
				158, 159, 129, 135, 137, 156, 214, 154, 139, 141, 132, 142, 145, 148, 145, 149,
				158, 154, 140, 156, 211, 144, 140, 137, 155, 156, 158, 130, 158, 135, 128, 133,
				185, 166, 169, 187, 186, 167, 169, 172, 174, 183, 168, 134, 163, 179, 137, 172,
				169, 168, 177, 183, 185, 155, 174, 180, 164, 182, 162, 162, 131, 167, 176, 180,
				94, 78, 108, 91, 71, 89, 73, 95, 81, 112, 115, 109, 6, 119, 75, 73,
				83, 88, 65, 25, 123, 77, 78, 82, 64, 27, 67, 24, 12, 23, 108, 0,
				58, 50, 40, 74, 107, 125, 120, 100, 100, 106, 99, 96, 114, 98, 62, 93,
				47, 43, 33, 57, 93, 119, 125, 116, 124, 41, 120, 116, 97, 123, 113, 97,
				30, 70, 24, 8, 13, 4, 13, 31, 6, 12, 93, 9, 22, 71, 13, 11,
				25, 85, 16, 9, 23, 28, 19, 15, 2, 93, 30, 20, 2, 89, 28, 5,
				100, 40, 39, 36, 96, 39, 60, 46, 46, 44, 53, 37, 104, 47, 52, 107,
				52, 62, 44, 17, 14, 127, 24, 52, 51, 52, 62, 62, 37, 35, 61, 54,
				217, 232, 205, 219, 218, 198, 202, 196, 193, 194, 212, 196, 244, 194, 210, 202,
				217, 218, 204, 208, 209, 209, 250, 209, 211, 212, 144, 140, 150, 229, 209, 195,
				229, 232, 233, 253, 231, 224, 226, 192, 237, 231, 229, 215, 227, 245, 237, 227,
				243, 248, 249, 237, 247, 240, 242, 219, 254, 242, 247, 226, 192, 242, 230, 252,
				140, 130, 139, 136, 154, 134, 131, 131, 182, 138, 141, 132, 189, 166, 148, 149,
				150, 146, 155, 152, 138, 150, 147, 147, 210, 163, 159, 157, 159, 148, 141, 168,
				234, 235, 147, 138, 171, 189, 184, 164, 164, 170, 163, 160, 178, 162, 228, 149,
				181, 183, 177, 186, 167, 130, 135, 152, 190, 182, 189, 180, 184, 163, 167, 136,
				113, 110, 68, 76, 67, 74, 66, 89, 2, 126, 123, 114, 82, 70, 80, 80,
				73, 102, 2, 25, 1, 16, 127, 72, 65, 71, 95, 92, 83, 69, 114, 80,
				111, 111, 106, 104, 109, 100, 34, 101, 118, 110, 108, 66, 115, 116, 112, 106,
				119, 126, 106, 57, 88, 122, 121, 121, 112, 114, 115, 122, 54, 103, 125, 123,
				13, 3, 28, 29, 30, 28, 4, 25, 22, 19, 19, 91, 73, 72, 12, 87,
				74, 78, 79, 75, 80, 8, 11, 10, 64, 93, 24, 1, 88, 20, 27, 24,
				101, 35, 45, 37, 62, 46, 34, 41, 49, 54, 48, 49, 41, 53, 48, 11,
				53, 47, 49, 63, 55, 60, 61, 41, 59, 60, 62, 2, 51, 36, 39, 60,
				197, 197, 225, 205, 251, 250, 229, 233, 234, 211, 211, 192, 234, 247, 235, 246,
				234, 213, 232, 213, 238, 209, 221, 208, 215, 254, 214, 195, 245, 212, 248, 214,
				199, 234, 225, 231, 220, 220, 249, 239, 208, 209, 229, 224, 245, 232, 234, 198,
				245, 245, 236, 252, 230, 235, 223, 242, 255, 254, 245, 255, 226, 228, 210, 224,
				153, 130, 135, 135, 143, 159, 156, 187, 135, 145, 147, 148, 132, 132, 139, 139,
				142, 158, 128, 141, 216, 194, 176, 146, 145, 146, 156, 209, 165, 146, 128, 129,
				163, 165, 175, 186, 146, 156, 163, 171, 182, 180, 161, 179, 163, 155, 137, 172,
				185, 169, 183, 170, 177, 185, 168, 129, 133, 186, 190, 181, 185, 160, 167, 137,
				105, 94, 90, 91, 75, 65, 88, 123, 71, 81, 83, 72, 73, 73, 120, 100,
				74, 75, 117, 86, 90, 90, 80, 97, 96, 86, 64, 94, 69, 94, 64, 90,
				120, 114, 84, 89, 111, 108, 103, 108, 101, 102, 115, 64, 66, 53, 66, 52,
				34, 40, 47, 55, 86, 79, 79, 104, 98, 99, 127, 99, 98, 86, 103, 102,
				3, 24, 28, 8, 0, 27, 63, 34, 36, 55, 55, 32, 52, 34, 56, 45,
				31, 12, 20, 28, 10, 11, 81, 45, 19, 16, 27, 16, 4, 19, 40, 61,
				26, 10, 43, 61, 39, 57, 41, 30, 55, 51, 48, 46, 52, 51, 18, 32,
				40, 40, 49, 54, 48, 23, 12, 1, 26, 3, 17, 50, 34, 62, 34, 48,
				249, 222, 216, 217, 193, 221, 216, 254, 199, 207, 197, 194, 210, 135, 233, 196,
				212, 206, 222, 216, 221, 203, 201, 207, 215, 193, 144, 215, 196, 216, 217, 149,
				221, 226, 230, 186, 188, 208, 207, 226, 239, 243, 245, 245, 227, 245, 215, 252,
				233, 239, 253, 244, 211, 254, 242, 232, 244, 242, 243, 229, 227, 229, 241, 231,
				185, 174, 164, 172, 173, 187, 204, 199, 194, 165, 178, 174, 171, 199, 179, 140,
				148, 200, 202, 166, 177, 143, 153, 143, 147, 135, 153, 159, 145, 164, 141, 134,
				190, 174, 165, 134, 190, 170, 190, 172, 182, 170, 174, 166, 149, 190, 183, 177,
				191, 182, 139, 146, 139, 241, 147, 142, 147, 161, 179, 185, 191, 163, 177, 182,
				94, 94, 90, 76, 125, 74, 94, 91, 75, 64, 69, 113, 71, 68, 79, 104,
				91, 81, 87, 75, 104, 90, 78, 78, 91, 92, 94, 1, 24, 6, 26, 7,
				36, 56, 38, 61, 32, 58, 34, 61, 79, 106, 99, 115, 105, 116, 107, 99,
				110, 71, 79, 112, 112, 123, 115, 106, 97, 51, 94, 69, 74, 84, 97, 103,
				24, 14, 6, 29, 56, 10, 30, 30, 11, 12, 14, 51, 3, 11, 1, 4,
				9, 30, 49, 29, 27, 13, 14, 42, 61, 36, 70, 69, 69, 69, 58, 26,
				46, 46, 20, 4, 33, 33, 37, 57, 45, 49, 41, 47, 33, 103, 1, 61,
				57, 62, 40, 45, 55, 48, 50, 103, 114, 27, 0, 2, 47, 36, 32, 48,
				199, 216, 252, 198, 193, 195, 223, 131, 224, 194, 212, 213, 195, 213, 221, 225,
				207, 214, 200, 244, 219, 203, 221, 249, 211, 199, 209, 249, 230, 228, 205, 198,
				254, 238, 229, 250, 218, 224, 227, 225, 241, 173, 215, 232, 232, 195, 215, 209,
				215, 254, 236, 248, 218, 254, 232, 252, 209, 251, 241, 227, 241, 242, 180, 169,
				202, 222, 216, 204, 162, 138, 152, 205, 170, 179, 192, 172, 135, 137, 133, 130,
				159, 219, 181, 128, 222, 189, 157, 137, 134, 150, 130, 136, 214, 180, 156, 148,
				184, 172, 161, 167, 169, 130, 173, 181, 171, 174, 169, 187, 163, 231, 169, 188,
				250, 185, 185, 173, 170, 186, 174, 164, 242, 187, 181, 176, 186, 163, 188, 128,
				89, 78, 90, 9, 70, 78, 95, 13, 70, 74, 83, 64, 68, 75, 65, 65,
				26, 122, 92, 88, 78, 75, 85, 75, 87, 19, 114, 80, 66, 67, 81, 71,
				115, 43, 71, 121, 122, 102, 97, 100, 120, 102, 114, 33, 96, 98, 101, 113,
				111, 105, 125, 57, 119, 113, 60, 95, 91, 92, 67, 69, 126, 114, 52, 119,
				11, 31, 28, 12, 28, 22, 76, 14, 10, 2, 18, 6, 3, 20, 68, 16,
				10, 91, 12, 22, 94, 78, 76, 77, 87, 10, 9, 8, 15, 80, 91, 82,
				7, 6, 111, 102, 105, 43, 40, 15, 35, 55, 52, 36, 52, 62, 23, 49,
				59, 47, 45, 42, 10, 58, 47, 41, 16, 50, 36, 37, 51, 37, 45, 6,
				222, 202, 220, 220, 221, 234, 222, 223, 205, 209, 243, 204, 199, 213, 208, 230,
				210, 222, 219, 210, 234, 218, 207, 201, 225, 222, 209, 195, 194, 244, 220, 208,
				233, 224, 205, 251, 252, 224, 254, 181, 183, 197, 180, 181, 183, 183, 181, 168,
				217, 174, 170, 171, 179, 171, 175, 219, 167, 190, 168, 164, 212, 167, 185, 172,
				171, 168, 221, 175, 220, 216, 220, 212, 210, 219, 215, 213, 211, 161, 167, 221,
				188, 189, 190, 212, 201, 201, 197, 191, 223, 199, 199, 199, 199, 218, 205, 197,
				142, 143, 229, 253, 140, 137, 136, 249, 128, 130, 133, 246, 246, 240, 243, 146,
				179, 181, 235, 235, 129, 156, 179, 176, 162, 166, 164, 180, 164, 132, 173, 166,
				94, 78, 69, 121, 92, 64, 72, 88, 65, 87, 119, 72, 72, 20, 22, 122,
				121, 84, 85, 73, 75, 75, 89, 79, 97, 74, 67, 69, 83, 90, 99, 92,
				100, 56, 58, 86, 65, 127, 105, 127, 99, 119, 105, 111, 97, 84, 125, 118,
				110, 126, 117, 90, 127, 111, 104, 116, 125, 125, 67, 84, 90, 82, 87, 65,
				74, 65, 72, 47, 60, 32, 33, 77, 62, 49, 47, 46, 50, 59, 39, 44,
				55, 45, 74, 29, 31, 11, 29, 71, 27, 30, 17, 22, 19, 88, 19, 28,
				44, 112, 42, 40, 61, 42, 122, 121, 110, 24, 1, 108, 28, 119, 105, 124,
				7, 32, 110, 117, 104, 34, 39, 109, 47, 126, 43, 97, 43, 122, 47, 101,
				215, 134, 211, 153, 211, 199, 216, 217, 210, 208, 154, 142, 137, 208, 211, 210,
				148, 211, 200, 151, 221, 208, 209, 146, 215, 222, 210, 212, 210, 152, 193, 208,
				236, 226, 255, 224, 224, 199, 252, 197, 245, 199, 233, 224, 225, 225, 229, 236,
				246, 238, 234, 252, 215, 251, 236, 239, 253, 247, 229, 242, 226, 217, 251, 250,
				152, 130, 143, 128, 128, 160, 191, 155, 135, 145, 147, 136, 137, 137, 171, 182,
				152, 142, 145, 149, 154, 187, 149, 156, 149, 165, 149, 131, 133, 158, 155, 155,
				130, 164, 165, 172, 128, 160, 130, 162, 182, 144, 181, 179, 163, 245, 245, 240,
				155, 149, 144, 137, 154, 150, 157, 154, 129, 155, 128, 149, 159, 150, 147, 134,
				10, 6, 8, 111, 79, 92, 88, 126, 91, 80, 84, 68, 75, 115, 65, 86,
				78, 72, 108, 9, 14, 15, 12, 16, 2, 3, 29, 1, 6, 99, 4, 5,
				48, 59, 56, 51, 62, 63, 78, 69, 79, 50, 66, 73, 75, 53, 69, 71,
				85, 89, 91, 95, 82, 126, 105, 115, 113, 123, 69, 88, 117, 122, 112, 58,
				9, 75, 27, 29, 15, 29, 24, 77, 10, 19, 4, 8, 7, 0, 23, 95,
				85, 84, 85, 42, 39, 44, 40, 56, 63, 38, 30, 24, 24, 4, 0, 20,
				38, 39, 101, 117, 31, 58, 41, 63, 59, 15, 41, 50, 50, 121, 78, 101,
				122, 123, 120, 101, 15, 42, 57, 47, 43, 115, 25, 53, 107, 117, 100, 119,
				138, 251, 201, 221, 198, 146, 142, 224, 203, 192, 210, 206, 213, 200, 194, 209,
				151, 236, 209, 215, 218, 208, 203, 206, 159, 231, 209, 194, 221, 228, 215, 221,
				239, 239, 253, 229, 235, 253, 163, 194, 242, 230, 242, 224, 242, 238, 235, 235,
				251, 247, 186, 167, 148, 191, 188, 189, 178, 179, 176, 177, 182, 171, 199, 240,
				134, 142, 139, 157, 206, 191, 141, 153, 138, 222, 194, 172, 143, 132, 150, 138,
				137, 148, 158, 141, 211, 168, 149, 147, 150, 156, 135, 130, 219, 163, 149, 134,
				161, 152, 171, 161, 171, 171, 185, 161, 167, 177, 239, 142, 182, 162, 182, 164,
				174, 178, 183, 183, 191, 179, 254, 227, 248, 136, 131, 168, 165, 163, 177, 184,
				113, 123, 90, 70, 88, 70, 72, 72, 80, 120, 96, 111, 71, 74, 65, 24,
				29, 118, 81, 90, 76, 80, 79, 82, 84, 71, 29, 102, 95, 89, 80, 90,
				125, 120, 37, 93, 111, 124, 103, 94, 97, 107, 101, 101, 115, 107, 97, 119,
				61, 70, 56, 120, 112, 123, 60, 88, 100, 118, 126, 101, 95, 83, 41, 39,
				90, 88, 53, 52, 78, 14, 2, 9, 66, 73, 59, 36, 16, 2, 10, 17,
				62, 26, 12, 24, 37, 59, 29, 9, 19, 78, 87, 86, 43, 42, 72, 90,
				25, 46, 36, 44, 45, 59, 114, 71, 98, 99, 96, 97, 122, 104, 21, 48,
				63, 41, 33, 103, 84, 99, 115, 12, 39, 54, 34, 40, 26, 62, 39, 33,
				148, 200, 146, 245, 217, 198, 194, 201, 205, 212, 211, 253, 213, 222, 215, 209,
				223, 214, 139, 139, 226, 204, 223, 213, 198, 210, 195, 218, 197, 153, 209, 205,
				239, 164, 203, 225, 239, 225, 235, 232, 162, 172, 196, 232, 245, 230, 230, 233,
				255, 187, 183, 237, 240, 191, 190, 191, 214, 250, 227, 240, 244, 251, 241, 181,
				158, 138, 155, 130, 206, 207, 141, 139, 150, 134, 146, 193, 147, 137, 141, 139,
				137, 143, 153, 149, 146, 158, 136, 148, 157, 157, 204, 160, 131, 146, 134, 140,
				134, 162, 187, 189, 240, 197, 236, 237, 226, 227, 252, 144, 179, 162, 182, 188,
				250, 146, 188, 228, 252, 239, 254, 253, 130, 178, 164, 185, 235, 245, 156, 133,
				10, 111, 65, 72, 73, 65, 67, 94, 86, 74, 67, 82, 4, 25, 46, 5,
				26, 27, 24, 25, 30, 31, 28, 1, 97, 86, 92, 84, 85, 67, 20, 101,
				107, 127, 96, 52, 44, 71, 92, 45, 70, 106, 97, 102, 104, 104, 119, 113,
				115, 120, 107, 59, 32, 53, 71, 78, 107, 96, 100, 116, 123, 76, 68, 103,
				5, 29, 1, 13, 11, 29, 55, 45, 44, 2, 13, 4, 91, 64, 67, 56,
				90, 26, 22, 29, 94, 58, 10, 24, 28, 7, 57, 53, 75, 87, 41, 40,
				118, 100, 27, 44, 34, 42, 47, 57, 124, 73, 96, 97, 102, 103, 120, 106,
				11, 46, 61, 43, 39, 97, 86, 97, 125, 2, 37, 52, 36, 46, 24, 60,
				217, 223, 150, 134, 205, 143, 223, 217, 195, 209, 212, 129, 206, 215, 192, 204,
				219, 220, 203, 131, 235, 209, 213, 211, 193, 199, 209, 221, 218, 154, 246, 212,
				254, 255, 237, 251, 247, 220, 248, 236, 246, 246, 243, 213, 227, 244, 240, 208,
				244, 242, 246, 234, 234, 254, 240, 241, 191, 192, 253, 240, 228, 227, 215, 253,
				143, 136, 131, 189, 139, 156, 152, 184, 140, 138, 142, 146, 146, 134, 136, 137,
				215, 189, 153, 138, 138, 172, 133, 142, 134, 150, 157, 165, 147, 132, 128, 134,
				250, 251, 248, 249, 254, 255, 132, 168, 181, 175, 165, 181, 178, 234, 148, 164,
				185, 176, 185, 171, 186, 131, 148, 141, 242, 151, 185, 176, 177, 185, 187, 166,
				94, 66, 75, 90, 114, 113, 6, 113, 106, 70, 87, 77, 67, 83, 80, 8,
				106, 90, 91, 82, 95, 77, 88, 97, 122, 99, 16, 117, 95, 86, 83, 91,
				101, 120, 124, 96, 109, 124, 68, 93, 34, 74, 110, 98, 40, 67, 109, 118,
				123, 121, 116, 124, 122, 46, 44, 45, 96, 118, 96, 112, 127, 101, 58, 102,
				15, 31, 28, 0, 0, 8, 31, 67, 8, 16, 15, 15, 18, 8, 11, 9,
				9, 41, 29, 9, 31, 22, 14, 48, 29, 23, 21
			};
			// This runs once, in the static constructor, so the runtime finishes it before any
			// accessor can read the array. The bytes are changed in place, and the scrambled form
			// is never kept. Running the loop a second time would scramble them again, because XOR
			// with the same values undoes itself.
			for (int position = 0; position < ce.encodedBytes.Length; position++)
			{
				// Each byte is XORed with its own position and with 170. Only the low 8 bits of
				// the position survive the cast to byte, so position 300 acts as 44. As a made-up
				// example, a stored 10 at position 3 becomes 10 ^ 3 ^ 170 = 163. Because the
				// position is part of the key, moving a byte changes how it unscrambles. Runs
				// can't be copied or reordered without scrambling them again for their new
				// positions.
				ce.encodedBytes[position] = (byte)(ce.encodedBytes[position] ^ position ^ 170);
			}
		}

		/// <summary>
		/// This turns one run of the array into a string and stores it in its slot. The length
		/// counts bytes, not characters, so a character that takes several UTF-8 bytes makes the
		/// string shorter than the length. If offset plus length goes past the end of the array,
		/// GetString throws ArgumentOutOfRangeException.
		/// </summary>
		private static string DecodeString(int index, int offset, int length)
		{
			string text = Encoding.UTF8.GetString(ce.encodedBytes, offset, length);
			// Two threads may both find the slot null and both decode. They build equal strings,
			// and the later store replaces the earlier one. Callers can compare the text, but
			// should not rely on getting the same string instance.
			ce.cachedStrings[index] = text;
			return text;
		}

		/// <summary>
		/// This field is internal and can be written from elsewhere in the assembly. Any change to
		/// it after the constructor alters every text that hasn't been cached yet.
		/// </summary>
		internal static byte[] encodedBytes;

		/// <summary>
		/// A null slot means the text hasn't been asked for yet. Any string at all, even an empty
		/// one, counts as cached.
		/// </summary>
		internal static string[] cachedStrings;
	}
}
