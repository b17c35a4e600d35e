 /*
  * Turns slices of one shared UTF-8 byte buffer into strings on demand and keeps each result, so
  * later calls for the same slot reuse the stored string instead of decoding again. Each public
  * accessor hard-codes a slot number, a byte offset and a byte length. It checks its slot in
  * cache, and only on a miss passes the three numbers to Load, which decodes the bytes, stores the
  * string and returns it. Both static arrays must be assigned before the first accessor runs,
  * because nothing here creates them. Each offset is the previous offset plus the previous length,
  * so the slices sit end to end in data.
  */
 using System.Runtime.InteropServices;

namespace ja;

 /// <summary>
 /// LayoutKind.Auto lets the runtime order instance fields freely, and CharSet.Auto selects the
 /// platform default for string marshalling. This class declares only static fields, so the
 /// attribute has no instance fields to arrange.
 /// </summary>
 [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
 internal class jc
 {
    /// <summary>
    /// Holds every encoded slice back to back and has no initializer here, so it stays null until
    /// code elsewhere in the assembly assigns it. The furthest slice read ends at byte 74262,
    /// because JU reads 4 bytes from 74258. With a shorter array, every accessor whose slice passes
    /// the end throws from GetString instead of returning a string.
    /// </summary>
    internal static byte[] data;
    /// <summary>
    /// Holds one slot per accessor, indexed 0 through 976, so the array needs at least 977 elements
    /// or the lookups near the end throw IndexOutOfRangeException. A null slot means not yet
    /// decoded. Because the field is internal and writable, assigning a fresh array drops every
    /// stored result, and each string is decoded again on its next request.
    /// </summary>
    internal static string[] cache;

    /// <summary>
    /// Decodes length bytes starting at offset and keeps the string in cache[index]. Load does not
    /// check the three numbers against each other, so an accessor passing the wrong index would put
    /// its string in another accessor's slot. If GetString throws, for example because data is null
    /// or offset plus length passes its end, nothing is stored. The slot stays null and the next
    /// call retries the same decode.
    /// </summary>
    private static string Load(int index, int offset, int length)
    {
        // Length counts bytes, not characters: three bytes that form one three-byte UTF-8 sequence
        // yield a one-character string, while three ASCII bytes yield three characters.
        // Encoding.UTF8 replaces malformed sequences with U+FFFD instead of throwing, so a bad
        // slice still produces a string rather than an exception.
        string value = System.Text.Encoding.UTF8.GetString(data, offset, length);
        // The store comes before the return, and GetString never returns null, so once Load
        // finishes the slot is non-null and the accessor's ?? operator skips Load on every later
        // call. No lock guards this write. Two threads that miss at the same moment both decode
        // and both store, the later write replaces the earlier one, and each caller gets a string
        // with the same characters.
        cache[index] = value;
        // Returns the same instance that now sits in the slot, so the first caller and later
        // callers share one object unless a concurrent miss has replaced it in the meantime.
        return value;
    }

    /// <summary>
    /// Slot 0 is a single byte at offset 0. The next accessor starts at offset 1, which is 0 + 1,
    /// and this shows how the table chains: each offset equals the previous offset plus the
    /// previous length.
    /// </summary>
    public static string A()
    {
        // The ?? operator reads the slot first, and only a null slot reaches Load. The first call
        // pays for one decode, and the second returns cache[0] without reading data again.
        return cache[0] ?? Load(0, 0, 1);
    }
    public static string a()
    {
        // Slot 1 takes 5 bytes from offset 1, which covers bytes 1 through 5. B then starts at 6,
        // which is 1 + 5, so these two slices neither leave a gap nor overlap.
        return cache[1] ?? Load(1, 1, 5);
    }
    public static string B()
    {
        // Slot 2 reads bytes 6, 7 and 8. The next slice begins at 9, which is 6 + 3, keeping the
        // chain unbroken.
        return cache[2] ?? Load(2, 6, 3);
    }
    public static string b()
    {
        // Slot 3 spans bytes 9 through 13. Its end, 9 + 5 = 14, is the offset used by both of the
        // next two accessors.
        return cache[3] ?? Load(3, 9, 5);
    }
    public static string C()
    {
        // A length of 0 makes GetString return an empty string rather than null, so slot 4 is
        // filled after the first call and later calls skip Load like any other slot. Offset 14 is
        // shared with the next accessor, which is possible only because this slice consumes no
        // bytes.
        return cache[4] ?? Load(4, 14, 0);
    }
    public static string c()
    {
        // Starts at the same offset 14 as the previous slice because that slice has length 0.
        // These 2 bytes run through 15, so the next slice starts at 16.
        return cache[5] ?? Load(5, 14, 2);
    }
    public static string D()
    {
        // A one-byte slice can decode to one character only if that byte is ASCII. A lone lead or
        // continuation byte is malformed UTF-8 and becomes U+FFFD.
        return cache[6] ?? Load(6, 16, 1);
    }
    public static string d()
    {
        return cache[7] ?? Load(7, 17, 2);
    }
    public static string E()
    {
        // Slot 8 spans 14 bytes, from 19 through 32. The next accessor begins at 33, which is 19 +
        // 14.
        return cache[8] ?? Load(8, 19, 14);
    }
    public static string e()
    {
        // Slot 9 holds bytes 33 and 34. These give a two-character string if both are ASCII, or a
        // single character if together they form one two-byte UTF-8 sequence, so the returned
        // Length can be 1 or 2.
        return cache[9] ?? Load(9, 33, 2);
    }
    public static string F()
    {
        // Slot 10 covers 18 bytes from 35, ending at 52. The next offset is 53, which is 35 + 18.
        return cache[10] ?? Load(10, 35, 18);
    }
    public static string f()
    {
        return cache[11] ?? Load(11, 53, 2);
    }
    public static string G()
    {
        // Slot 12 reads 9 bytes from 55. Adding them gives 64, the offset of the following slot
        // 13.
        return cache[12] ?? Load(12, 55, 9);
    }
    public static string g()
    {
        return cache[13] ?? Load(13, 64, 2);
    }
    public static string H()
    {
        return cache[14] ?? Load(14, 66, 5);
    }
    public static string h()
    {
        return cache[15] ?? Load(15, 71, 2);
    }
    public static string I()
    {
        return cache[16] ?? Load(16, 73, 7);
    }
    public static string i()
    {
        return cache[17] ?? Load(17, 80, 2);
    }
    public static string J()
    {
        // Slot 18 covers bytes 82 through 97. The next slice picks up at 98, which is 82 + 16.
        return cache[18] ?? Load(18, 82, 16);
    }
    public static string j()
    {
        return cache[19] ?? Load(19, 98, 7);
    }
    public static string K()
    {
        return cache[20] ?? Load(20, 105, 2);
    }
    public static string k()
    {
        // Slot 21 takes 8 bytes from 107. The following accessor starts at 115, which is 107 + 8.
        return cache[21] ?? Load(21, 107, 8);
    }
    public static string L()
    {
        return cache[22] ?? Load(22, 115, 5);
    }
    public static string l()
    {
        // Slot 23 reads 16 bytes from 120. The slot after it, 24, begins at 136, which is 120 +
        // 16.
        return cache[23] ?? Load(23, 120, 16);
    }
    public static string M()
    {
        return cache[24] ?? Load(24, 136, 5);
    }
    public static string m()
    {
        // Slot 25 takes 18 bytes from 141. The next slice starts at 159, which is 141 + 18.
        return cache[25] ?? Load(25, 141, 18);
    }
    public static string N()
    {
        return cache[26] ?? Load(26, 159, 5);
    }
    public static string n()
    {
        return cache[27] ?? Load(27, 164, 17);
    }
    public static string O()
    {
        return cache[28] ?? Load(28, 181, 2);
    }
    public static string o()
    {
        return cache[29] ?? Load(29, 183, 9);
    }
    public static string P()
    {
        return cache[30] ?? Load(30, 192, 2);
    }
    public static string p()
    {
        return cache[31] ?? Load(31, 194, 5);
    }
    public static string Q()
    {
        return cache[32] ?? Load(32, 199, 2);
    }
    public static string q()
    {
        return cache[33] ?? Load(33, 201, 9);
    }
    public static string R()
    {
        return cache[34] ?? Load(34, 210, 2);
    }
    public static string r()
    {
        // Slot 35 reads 10 bytes, 212 through 221. The following offset, 222, is the sum of those
        // two numbers.
        return cache[35] ?? Load(35, 212, 10);
    }
    public static string S()
    {
        return cache[36] ?? Load(36, 222, 2);
    }
    public static string s()
    {
        return cache[37] ?? Load(37, 224, 8);
    }
    public static string T()
    {
        return cache[38] ?? Load(38, 232, 2);
    }
    public static string t()
    {
        return cache[39] ?? Load(39, 234, 6);
    }
    public static string U()
    {
        return cache[40] ?? Load(40, 240, 2);
    }
    public static string u()
    {
        // Slot 41 spans 11 bytes from 242. The next accessor begins at 253, which is 242 + 11.
        return cache[41] ?? Load(41, 242, 11);
    }
    public static string V()
    {
        return cache[42] ?? Load(42, 253, 2);
    }
    public static string v()
    {
        return cache[43] ?? Load(43, 255, 8);
    }
    public static string W()
    {
        return cache[44] ?? Load(44, 263, 2);
    }
    public static string w()
    {
        return cache[45] ?? Load(45, 265, 9);
    }
    public static string X()
    {
        return cache[46] ?? Load(46, 274, 2);
    }
    public static string x()
    {
        return cache[47] ?? Load(47, 276, 9);
    }
    public static string Y()
    {
        return cache[48] ?? Load(48, 285, 2);
    }
    public static string y()
    {
        // Slot 49 covers 15 bytes from 287. The next slice starts at 302, which is 287 + 15.
        return cache[49] ?? Load(49, 287, 15);
    }
    public static string Z()
    {
        return cache[50] ?? Load(50, 302, 2);
    }
    public static string z()
    {
        // Slot 51 reads 16 bytes starting at 304. Slot 52 picks up at 320, which is 304 + 16.
        return cache[51] ?? Load(51, 304, 16);
    }
    public static string aA()
    {
        return cache[52] ?? Load(52, 320, 2);
    }
    public static string aa()
    {
        // Slot 53 spans bytes 322 through 331. The following offset is 332, which is 322 + 10.
        return cache[53] ?? Load(53, 322, 10);
    }
    public static string aB()
    {
        return cache[54] ?? Load(54, 332, 2);
    }
    public static string ab()
    {
        return cache[55] ?? Load(55, 334, 5);
    }
    public static string aC()
    {
        return cache[56] ?? Load(56, 339, 5);
    }
    public static string ac()
    {
        return cache[57] ?? Load(57, 344, 5);
    }
    public static string aD()
    {
        return cache[58] ?? Load(58, 349, 2);
    }
    public static string ad()
    {
        return cache[59] ?? Load(59, 351, 6);
    }
    public static string aE()
    {
        return cache[60] ?? Load(60, 357, 5);
    }
    public static string ae()
    {
        // Slot 61 decodes 19 bytes from 362. The next slice begins at 381, which is 362 + 19.
        return cache[61] ?? Load(61, 362, 19);
    }
    public static string aF()
    {
        return cache[62] ?? Load(62, 381, 5);
    }
    public static string af()
    {
        // Slot 63 reads 21 bytes from 386. The next offset is 407, which is 386 + 21.
        return cache[63] ?? Load(63, 386, 21);
    }
    public static string aG()
    {
        return cache[64] ?? Load(64, 407, 2);
    }
    public static string ag()
    {
        return cache[65] ?? Load(65, 409, 8);
    }
    public static string aH()
    {
        return cache[66] ?? Load(66, 417, 2);
    }
    public static string ah()
    {
        return cache[67] ?? Load(67, 419, 14);
    }
    public static string aI()
    {
        return cache[68] ?? Load(68, 433, 2);
    }
    public static string ai()
    {
        return cache[69] ?? Load(69, 435, 11);
    }
    public static string aJ()
    {
        return cache[70] ?? Load(70, 446, 2);
    }
    public static string aj()
    {
        return cache[71] ?? Load(71, 448, 13);
    }
    public static string aK()
    {
        return cache[72] ?? Load(72, 461, 2);
    }
    public static string ak()
    {
        return cache[73] ?? Load(73, 463, 6);
    }
    public static string aL()
    {
        return cache[74] ?? Load(74, 469, 2);
    }
    public static string al()
    {
        return cache[75] ?? Load(75, 471, 7);
    }
    public static string aM()
    {
        return cache[76] ?? Load(76, 478, 2);
    }
    public static string am()
    {
        // Slot 77 takes 21 bytes from 480. The following accessor starts at 501, which is 480 +
        // 21.
        return cache[77] ?? Load(77, 480, 21);
    }
    public static string aN()
    {
        return cache[78] ?? Load(78, 501, 2);
    }
    public static string an()
    {
        return cache[79] ?? Load(79, 503, 8);
    }
    public static string aO()
    {
        return cache[80] ?? Load(80, 511, 2);
    }
    public static string ao()
    {
        // Slot 81 decodes 20 bytes from 513. Slot 82 begins at 533, which is 513 + 20.
        return cache[81] ?? Load(81, 513, 20);
    }
    public static string aP()
    {
        return cache[82] ?? Load(82, 533, 5);
    }
    public static string ap()
    {
        return cache[83] ?? Load(83, 538, 12);
    }
    public static string aQ()
    {
        return cache[84] ?? Load(84, 550, 5);
    }
    public static string aq()
    {
        return cache[85] ?? Load(85, 555, 10);
    }
    public static string aR()
    {
        return cache[86] ?? Load(86, 565, 5);
    }
    public static string ar()
    {
        return cache[87] ?? Load(87, 570, 6);
    }
    public static string aS()
    {
        return cache[88] ?? Load(88, 576, 5);
    }
    public static string @as()
    {
        // Slot 89 reads 12 bytes from 581. The next slice starts at 593, which is 581 + 12.
        return cache[89] ?? Load(89, 581, 12);
    }
    public static string aT()
    {
        return cache[90] ?? Load(90, 593, 18);
    }
    public static string at()
    {
        return cache[91] ?? Load(91, 611, 5);
    }
    public static string aU()
    {
        return cache[92] ?? Load(92, 616, 6);
    }
    public static string au()
    {
        return cache[93] ?? Load(93, 622, 2);
    }
    public static string aV()
    {
        return cache[94] ?? Load(94, 624, 14);
    }
    public static string av()
    {
        return cache[95] ?? Load(95, 638, 10);
    }
    public static string aW()
    {
        // Slot 96 decodes 43 bytes from 648 on its first call. Later calls return the stored
        // string without reading data, and the next slice starts at 691, which is 648 + 43.
        return cache[96] ?? Load(96, 648, 43);
    }
    public static string aw()
    {
        return cache[97] ?? Load(97, 691, 11);
    }
    public static string aX()
    {
        // Slot 98 spans 57 bytes from 702. The following offset is 759, which is 702 + 57.
        return cache[98] ?? Load(98, 702, 57);
    }
    public static string ax()
    {
        return cache[99] ?? Load(99, 759, 8);
    }
    public static string aY()
    {
        return cache[100] ?? Load(100, 767, 7);
    }
    public static string ay()
    {
        return cache[101] ?? Load(101, 774, 15);
    }
    public static string aZ()
    {
        return cache[102] ?? Load(102, 789, 16);
    }
    public static string az()
    {
        // Slot 103 takes 4 bytes from 805. The next accessor begins at 809, which is 805 + 4.
        return cache[103] ?? Load(103, 805, 4);
    }
    public static string BA()
    {
        // Slot 104 decodes 95 bytes from 809. The next slice starts at 904, which is 809 + 95.
        return cache[104] ?? Load(104, 809, 95);
    }
    public static string Ba()
    {
        return cache[105] ?? Load(105, 904, 12);
    }
    public static string BB()
    {
        // Slot 106 is much wider than its neighbours: 404 bytes from 916, ending at 1319. The
        // following offset is 1320, which is 916 + 404. A miss here costs one 404-byte decode, and
        // each later call is only an array read.
        return cache[106] ?? Load(106, 916, 404);
    }
    public static string Bb()
    {
        return cache[107] ?? Load(107, 1320, 15);
    }
    public static string BC()
    {
        return cache[108] ?? Load(108, 1335, 16);
    }
    public static string Bc()
    {
        return cache[109] ?? Load(109, 1351, 12);
    }
    public static string BD()
    {
        return cache[110] ?? Load(110, 1363, 13);
    }
    public static string Bd()
    {
        return cache[111] ?? Load(111, 1376, 4);
    }
    public static string BE()
    {
        return cache[112] ?? Load(112, 1380, 13);
    }
    public static string Be()
    {
        return cache[113] ?? Load(113, 1393, 54);
    }
    public static string BF()
    {
        return cache[114] ?? Load(114, 1447, 13);
    }
    public static string Bf()
    {
        return cache[115] ?? Load(115, 1460, 14);
    }
    public static string BG()
    {
        return cache[116] ?? Load(116, 1474, 13);
    }
    public static string Bg()
    {
        return cache[117] ?? Load(117, 1487, 4);
    }
    public static string BH()
    {
        return cache[118] ?? Load(118, 1491, 8);
    }
    public static string Bh()
    {
        return cache[119] ?? Load(119, 1499, 19);
    }
    public static string BI()
    {
        return cache[120] ?? Load(120, 1518, 6);
    }
    public static string Bi()
    {
        return cache[121] ?? Load(121, 1524, 17);
    }
    public static string BJ()
    {
        return cache[122] ?? Load(122, 1541, 6);
    }
    public static string Bj()
    {
        return cache[123] ?? Load(123, 1547, 7);
    }
    public static string BK()
    {
        return cache[124] ?? Load(124, 1554, 8);
    }
    public static string Bk()
    {
        return cache[125] ?? Load(125, 1562, 14);
    }
    public static string BL()
    {
        return cache[126] ?? Load(126, 1576, 16);
    }
    public static string Bl()
    {
        return cache[127] ?? Load(127, 1592, 10);
    }
    public static string BM()
    {
        // Slot 128 reads 198 bytes from 1602. The next offset is 1800, which is 1602 + 198.
        return cache[128] ?? Load(128, 1602, 198);
    }
    public static string Bm()
    {
        return cache[129] ?? Load(129, 1800, 10);
    }
    public static string BN()
    {
        // Slot 130 decodes 295 bytes from 1810. The following slice begins at 2105, which is 1810
        // + 295.
        return cache[130] ?? Load(130, 1810, 295);
    }
    public static string Bn()
    {
        return cache[131] ?? Load(131, 2105, 23);
    }
    public static string BO()
    {
        return cache[132] ?? Load(132, 2128, 32);
    }
    public static string Bo()
    {
        return cache[133] ?? Load(133, 2160, 36);
    }
    public static string BP()
    {
        return cache[134] ?? Load(134, 2196, 48);
    }
    public static string Bp()
    {
        return cache[135] ?? Load(135, 2244, 24);
    }
    public static string BQ()
    {
        return cache[136] ?? Load(136, 2268, 42);
    }
    public static string Bq()
    {
        return cache[137] ?? Load(137, 2310, 23);
    }
    public static string BR()
    {
        return cache[138] ?? Load(138, 2333, 53);
    }
    public static string Br()
    {
        return cache[139] ?? Load(139, 2386, 33);
    }
    public static string BS()
    {
        return cache[140] ?? Load(140, 2419, 52);
    }
    public static string Bs()
    {
        return cache[141] ?? Load(141, 2471, 67);
    }
    public static string BT()
    {
        return cache[142] ?? Load(142, 2538, 104);
    }
    public static string Bt()
    {
        return cache[143] ?? Load(143, 2642, 17);
    }
    public static string BU()
    {
        return cache[144] ?? Load(144, 2659, 26);
    }
    public static string Bu()
    {
        return cache[145] ?? Load(145, 2685, 125);
    }
    public static string BV()
    {
        // Slot 146 spans 607 bytes, 2810 through 3416. The next accessor starts at 3417, which is
        // 2810 + 607.
        return cache[146] ?? Load(146, 2810, 607);
    }
    public static string Bv()
    {
        return cache[147] ?? Load(147, 3417, 26);
    }
    public static string BW()
    {
        return cache[148] ?? Load(148, 3443, 28);
    }
    public static string Bw()
    {
        return cache[149] ?? Load(149, 3471, 17);
    }
    public static string BX()
    {
        return cache[150] ?? Load(150, 3488, 94);
    }
    public static string Bx()
    {
        return cache[151] ?? Load(151, 3582, 30);
    }
    public static string BY()
    {
        return cache[152] ?? Load(152, 3612, 12);
    }
    public static string By()
    {
        return cache[153] ?? Load(153, 3624, 34);
    }
    public static string BZ()
    {
        return cache[154] ?? Load(154, 3658, 17);
    }
    public static string Bz()
    {
        return cache[155] ?? Load(155, 3675, 10);
    }
    public static string bA()
    {
        return cache[156] ?? Load(156, 3685, 17);
    }
    public static string ba()
    {
        return cache[157] ?? Load(157, 3702, 44);
    }
    public static string bB()
    {
        // Slot 158 reads 277 bytes from 3746, ending where slot 159 begins, at 4023.
        return cache[158] ?? Load(158, 3746, 277);
    }
    public static string bb()
    {
        // Slot 159 decodes 427 bytes from 4023. The next slice starts at 4450, which is 4023 +
        // 427.
        return cache[159] ?? Load(159, 4023, 427);
    }
    public static string bC()
    {
        return cache[160] ?? Load(160, 4450, 39);
    }
    public static string bc()
    {
        return cache[161] ?? Load(161, 4489, 131);
    }
    public static string bD()
    {
        return cache[162] ?? Load(162, 4620, 73);
    }
    public static string bd()
    {
        return cache[163] ?? Load(163, 4693, 82);
    }
    public static string bE()
    {
        return cache[164] ?? Load(164, 4775, 52);
    }
    public static string be()
    {
        return cache[165] ?? Load(165, 4827, 99);
    }
    public static string bF()
    {
        return cache[166] ?? Load(166, 4926, 131);
    }
    public static string bf()
    {
        return cache[167] ?? Load(167, 5057, 36);
    }
    public static string bG()
    {
        return cache[168] ?? Load(168, 5093, 43);
    }
    public static string bg()
    {
        return cache[169] ?? Load(169, 5136, 181);
    }
    public static string bH()
    {
        // Slot 170 is 828 bytes from 5317. The following offset is 6145, which is 5317 + 828.
        // Because length counts bytes, the decoded string can hold fewer than 828 characters if
        // the slice contains multibyte sequences.
        return cache[170] ?? Load(170, 5317, 828);
    }
    public static string bh()
    {
        return cache[171] ?? Load(171, 6145, 47);
    }
    public static string bI()
    {
        return cache[172] ?? Load(172, 6192, 33);
    }
    public static string bi()
    {
        return cache[173] ?? Load(173, 6225, 14);
    }
    public static string bJ()
    {
        return cache[174] ?? Load(174, 6239, 81);
    }
    public static string bj()
    {
        return cache[175] ?? Load(175, 6320, 42);
    }
    public static string bK()
    {
        return cache[176] ?? Load(176, 6362, 12);
    }
    public static string bk()
    {
        return cache[177] ?? Load(177, 6374, 58);
    }
    public static string bL()
    {
        return cache[178] ?? Load(178, 6432, 24);
    }
    public static string bl()
    {
        return cache[179] ?? Load(179, 6456, 10);
    }
    public static string bM()
    {
        return cache[180] ?? Load(180, 6466, 10);
    }
    public static string bm()
    {
        return cache[181] ?? Load(181, 6476, 49);
    }
    public static string bN()
    {
        // Slot 182 spans 456 bytes from 6525, and its end, 6981, is where the next accessor
        // starts.
        return cache[182] ?? Load(182, 6525, 456);
    }
    public static string bn()
    {
        // Slot 183 reads 593 bytes from 6981. The following slice begins at 7574, which is 6981 +
        // 593.
        return cache[183] ?? Load(183, 6981, 593);
    }
    public static string bO()
    {
        return cache[184] ?? Load(184, 7574, 76);
    }
    public static string bo()
    {
        return cache[185] ?? Load(185, 7650, 117);
    }
    public static string bP()
    {
        return cache[186] ?? Load(186, 7767, 83);
    }
    public static string bp()
    {
        return cache[187] ?? Load(187, 7850, 97);
    }
    public static string bQ()
    {
        return cache[188] ?? Load(188, 7947, 76);
    }
    public static string bq()
    {
        return cache[189] ?? Load(189, 8023, 49);
    }
    public static string bR()
    {
        return cache[190] ?? Load(190, 8072, 61);
    }
    public static string br()
    {
        return cache[191] ?? Load(191, 8133, 19);
    }
    public static string bS()
    {
        return cache[192] ?? Load(192, 8152, 20);
    }
    public static string bs()
    {
        return cache[193] ?? Load(193, 8172, 133);
    }
    public static string bT()
    {
        // Slot 194 decodes 519 bytes from 8305. The next offset is 8824, which is 8305 + 519.
        return cache[194] ?? Load(194, 8305, 519);
    }
    public static string bt()
    {
        return cache[195] ?? Load(195, 8824, 23);
    }
    public static string bU()
    {
        return cache[196] ?? Load(196, 8847, 17);
    }
    public static string bu()
    {
        return cache[197] ?? Load(197, 8864, 7);
    }
    public static string bV()
    {
        return cache[198] ?? Load(198, 8871, 64);
    }
    public static string bv()
    {
        return cache[199] ?? Load(199, 8935, 16);
    }
    public static string bW()
    {
        return cache[200] ?? Load(200, 8951, 7);
    }
    public static string bw()
    {
        return cache[201] ?? Load(201, 8958, 25);
    }
    public static string bX()
    {
        return cache[202] ?? Load(202, 8983, 9);
    }
    public static string bx()
    {
        return cache[203] ?? Load(203, 8992, 7);
    }
    public static string bY()
    {
        return cache[204] ?? Load(204, 8999, 24);
    }
    public static string by()
    {
        return cache[205] ?? Load(205, 9023, 27);
    }
    public static string bZ()
    {
        return cache[206] ?? Load(206, 9050, 243);
    }
    public static string bz()
    {
        // Slot 207 takes 365 bytes from 9293. Slot 208 then begins at 9658, which is 9293 + 365.
        return cache[207] ?? Load(207, 9293, 365);
    }
    public static string CA()
    {
        return cache[208] ?? Load(208, 9658, 31);
    }
    public static string Ca()
    {
        return cache[209] ?? Load(209, 9689, 70);
    }
    public static string CB()
    {
        return cache[210] ?? Load(210, 9759, 42);
    }
    public static string Cb()
    {
        return cache[211] ?? Load(211, 9801, 50);
    }
    public static string CC()
    {
        return cache[212] ?? Load(212, 9851, 55);
    }
    public static string Cc()
    {
        return cache[213] ?? Load(213, 9906, 40);
    }
    public static string CD()
    {
        return cache[214] ?? Load(214, 9946, 56);
    }
    public static string Cd()
    {
        return cache[215] ?? Load(215, 10002, 18);
    }
    public static string CE()
    {
        return cache[216] ?? Load(216, 10020, 109);
    }
    public static string Ce()
    {
        // Slot 217 spans 433 bytes from 10129. The following offset is 10562, which is 10129 +
        // 433.
        return cache[217] ?? Load(217, 10129, 433);
    }
    public static string CF()
    {
        return cache[218] ?? Load(218, 10562, 17);
    }
    public static string Cf()
    {
        return cache[219] ?? Load(219, 10579, 14);
    }
    public static string CG()
    {
        return cache[220] ?? Load(220, 10593, 14);
    }
    public static string Cg()
    {
        return cache[221] ?? Load(221, 10607, 47);
    }
    public static string CH()
    {
        return cache[222] ?? Load(222, 10654, 15);
    }
    public static string Ch()
    {
        return cache[223] ?? Load(223, 10669, 6);
    }
    public static string CI()
    {
        return cache[224] ?? Load(224, 10675, 18);
    }
    public static string Ci()
    {
        return cache[225] ?? Load(225, 10693, 7);
    }
    public static string CJ()
    {
        return cache[226] ?? Load(226, 10700, 8);
    }
    public static string Cj()
    {
        return cache[227] ?? Load(227, 10708, 11);
    }
    public static string CK()
    {
        return cache[228] ?? Load(228, 10719, 17);
    }
    public static string Ck()
    {
        return cache[229] ?? Load(229, 10736, 224);
    }
    public static string CL()
    {
        // Slot 230 reads 307 bytes from 10960. The next slice starts at 11267, which is 10960 +
        // 307.
        return cache[230] ?? Load(230, 10960, 307);
    }
    public static string Cl()
    {
        return cache[231] ?? Load(231, 11267, 32);
    }
    public static string CM()
    {
        return cache[232] ?? Load(232, 11299, 65);
    }
    public static string Cm()
    {
        return cache[233] ?? Load(233, 11364, 52);
    }
    public static string CN()
    {
        return cache[234] ?? Load(234, 11416, 59);
    }
    public static string Cn()
    {
        return cache[235] ?? Load(235, 11475, 48);
    }
    public static string CO()
    {
        return cache[236] ?? Load(236, 11523, 42);
    }
    public static string Co()
    {
        return cache[237] ?? Load(237, 11565, 81);
    }
    public static string CP()
    {
        return cache[238] ?? Load(238, 11646, 21);
    }
    public static string Cp()
    {
        return cache[239] ?? Load(239, 11667, 118);
    }
    public static string CQ()
    {
        // Slot 240 decodes 516 bytes from 11785. The following accessor begins at 12301, which is
        // 11785 + 516.
        return cache[240] ?? Load(240, 11785, 516);
    }
    public static string Cq()
    {
        return cache[241] ?? Load(241, 12301, 21);
    }
    public static string CR()
    {
        return cache[242] ?? Load(242, 12322, 16);
    }
    public static string Cr()
    {
        return cache[243] ?? Load(243, 12338, 13);
    }
    public static string CS()
    {
        return cache[244] ?? Load(244, 12351, 45);
    }
    public static string Cs()
    {
        return cache[245] ?? Load(245, 12396, 19);
    }
    public static string CT()
    {
        return cache[246] ?? Load(246, 12415, 6);
    }
    public static string Ct()
    {
        return cache[247] ?? Load(247, 12421, 19);
    }
    public static string CU()
    {
        return cache[248] ?? Load(248, 12440, 11);
    }
    public static string Cu()
    {
        return cache[249] ?? Load(249, 12451, 9);
    }
    public static string CV()
    {
        return cache[250] ?? Load(250, 12460, 18);
    }
    public static string Cv()
    {
        return cache[251] ?? Load(251, 12478, 27);
    }
    public static string CW()
    {
        return cache[252] ?? Load(252, 12505, 232);
    }
    public static string Cw()
    {
        // Slot 253 spans 326 bytes from 12737. The next offset is 13063, which is 12737 + 326.
        return cache[253] ?? Load(253, 12737, 326);
    }
    public static string CX()
    {
        return cache[254] ?? Load(254, 13063, 35);
    }
    public static string Cx()
    {
        return cache[255] ?? Load(255, 13098, 54);
    }
    public static string CY()
    {
        return cache[256] ?? Load(256, 13152, 73);
    }
    public static string Cy()
    {
        return cache[257] ?? Load(257, 13225, 74);
    }
    public static string CZ()
    {
        return cache[258] ?? Load(258, 13299, 59);
    }
    public static string Cz()
    {
        return cache[259] ?? Load(259, 13358, 119);
    }
    public static string cA()
    {
        return cache[260] ?? Load(260, 13477, 156);
    }
    public static string ca()
    {
        return cache[261] ?? Load(261, 13633, 48);
    }
    public static string cB()
    {
        return cache[262] ?? Load(262, 13681, 29);
    }
    public static string cb()
    {
        return cache[263] ?? Load(263, 13710, 165);
    }
    public static string cC()
    {
        // Slot 264 is one of the longest slices, 1003 bytes from 13875. The next slice starts at
        // 14878, which is 13875 + 1003. If data ends before byte 14878, this call throws and the
        // slot stays null, so each retry attempts the same decode again.
        return cache[264] ?? Load(264, 13875, 1003);
    }
    public static string cc()
    {
        return cache[265] ?? Load(265, 14878, 29);
    }
    public static string cD()
    {
        return cache[266] ?? Load(266, 14907, 38);
    }
    public static string cd()
    {
        return cache[267] ?? Load(267, 14945, 12);
    }
    public static string cE()
    {
        return cache[268] ?? Load(268, 14957, 118);
    }
    public static string ce()
    {
        return cache[269] ?? Load(269, 15075, 52);
    }
    public static string cF()
    {
        return cache[270] ?? Load(270, 15127, 14);
    }
    public static string cf()
    {
        return cache[271] ?? Load(271, 15141, 46);
    }
    public static string cG()
    {
        return cache[272] ?? Load(272, 15187, 12);
    }
    public static string cg()
    {
        return cache[273] ?? Load(273, 15199, 14);
    }
    public static string cH()
    {
        return cache[274] ?? Load(274, 15213, 25);
    }
    public static string ch()
    {
        return cache[275] ?? Load(275, 15238, 39);
    }
    public static string cI()
    {
        return cache[276] ?? Load(276, 15277, 410);
    }
    public static string ci()
    {
        // Slot 277 reads 656 bytes from 15687. The following offset is 16343, which is 15687 +
        // 656.
        return cache[277] ?? Load(277, 15687, 656);
    }
    public static string cJ()
    {
        return cache[278] ?? Load(278, 16343, 59);
    }
    public static string cj()
    {
        return cache[279] ?? Load(279, 16402, 86);
    }
    public static string cK()
    {
        return cache[280] ?? Load(280, 16488, 103);
    }
    public static string ck()
    {
        return cache[281] ?? Load(281, 16591, 110);
    }
    public static string cL()
    {
        return cache[282] ?? Load(282, 16701, 97);
    }
    public static string cl()
    {
        return cache[283] ?? Load(283, 16798, 65);
    }
    public static string cM()
    {
        return cache[284] ?? Load(284, 16863, 60);
    }
    public static string cm()
    {
        return cache[285] ?? Load(285, 16923, 11);
    }
    public static string cN()
    {
        return cache[286] ?? Load(286, 16934, 15);
    }
    public static string cn()
    {
        return cache[287] ?? Load(287, 16949, 116);
    }
    public static string cO()
    {
        // Slot 288 decodes 514 bytes from 17065. The next accessor starts at 17579, which is 17065
        // + 514.
        return cache[288] ?? Load(288, 17065, 514);
    }
    public static string co()
    {
        return cache[289] ?? Load(289, 17579, 15);
    }
    public static string cP()
    {
        return cache[290] ?? Load(290, 17594, 15);
    }
    public static string cp()
    {
        return cache[291] ?? Load(291, 17609, 9);
    }
    public static string cQ()
    {
        return cache[292] ?? Load(292, 17618, 61);
    }
    public static string cq()
    {
        return cache[293] ?? Load(293, 17679, 18);
    }
    public static string cR()
    {
        return cache[294] ?? Load(294, 17697, 9);
    }
    public static string cr()
    {
        return cache[295] ?? Load(295, 17706, 32);
    }
    public static string cS()
    {
        return cache[296] ?? Load(296, 17738, 8);
    }
    public static string cs()
    {
        return cache[297] ?? Load(297, 17746, 16);
    }
    public static string cT()
    {
        return cache[298] ?? Load(298, 17762, 25);
    }
    public static string ct()
    {
        return cache[299] ?? Load(299, 17787, 236);
    }
    public static string cU()
    {
        // Slot 300 spans 361 bytes from 18023. The next slice begins at 18384, which is 18023 +
        // 361.
        return cache[300] ?? Load(300, 18023, 361);
    }
    public static string cu()
    {
        return cache[301] ?? Load(301, 18384, 35);
    }
    public static string cV()
    {
        return cache[302] ?? Load(302, 18419, 63);
    }
    public static string cv()
    {
        return cache[303] ?? Load(303, 18482, 50);
    }
    public static string cW()
    {
        return cache[304] ?? Load(304, 18532, 57);
    }
    public static string cw()
    {
        return cache[305] ?? Load(305, 18589, 61);
    }
    public static string cX()
    {
        return cache[306] ?? Load(306, 18650, 43);
    }
    public static string cx()
    {
        return cache[307] ?? Load(307, 18693, 42);
    }
    public static string cY()
    {
        return cache[308] ?? Load(308, 18735, 19);
    }
    public static string cy()
    {
        return cache[309] ?? Load(309, 18754, 14);
    }
    public static string cZ()
    {
        return cache[310] ?? Load(310, 18768, 85);
    }
    public static string cz()
    {
        // Slot 311 reads 350 bytes from 18853. The following offset is 19203, which is 18853 +
        // 350.
        return cache[311] ?? Load(311, 18853, 350);
    }
    public static string DA()
    {
        return cache[312] ?? Load(312, 19203, 15);
    }
    public static string Da()
    {
        return cache[313] ?? Load(313, 19218, 15);
    }
    public static string DB()
    {
        return cache[314] ?? Load(314, 19233, 8);
    }
    public static string Db()
    {
        return cache[315] ?? Load(315, 19241, 47);
    }
    public static string DC()
    {
        return cache[316] ?? Load(316, 19288, 18);
    }
    public static string Dc()
    {
        return cache[317] ?? Load(317, 19306, 5);
    }
    public static string DD()
    {
        return cache[318] ?? Load(318, 19311, 21);
    }
    public static string Dd()
    {
        return cache[319] ?? Load(319, 19332, 11);
    }
    public static string DE()
    {
        return cache[320] ?? Load(320, 19343, 8);
    }
    public static string De()
    {
        return cache[321] ?? Load(321, 19351, 13);
    }
    public static string DF()
    {
        return cache[322] ?? Load(322, 19364, 16);
    }
    public static string Df()
    {
        return cache[323] ?? Load(323, 19380, 191);
    }
    public static string DG()
    {
        // Slot 324 decodes 266 bytes from 19571. Slot 325 starts at 19837, which is 19571 + 266.
        return cache[324] ?? Load(324, 19571, 266);
    }
    public static string Dg()
    {
        return cache[325] ?? Load(325, 19837, 37);
    }
    public static string DH()
    {
        return cache[326] ?? Load(326, 19874, 45);
    }
    public static string Dh()
    {
        return cache[327] ?? Load(327, 19919, 54);
    }
    public static string DI()
    {
        return cache[328] ?? Load(328, 19973, 59);
    }
    public static string Di()
    {
        return cache[329] ?? Load(329, 20032, 42);
    }
    public static string DJ()
    {
        return cache[330] ?? Load(330, 20074, 48);
    }
    public static string Dj()
    {
        return cache[331] ?? Load(331, 20122, 59);
    }
    public static string DK()
    {
        return cache[332] ?? Load(332, 20181, 16);
    }
    public static string Dk()
    {
        return cache[333] ?? Load(333, 20197, 16);
    }
    public static string DL()
    {
        return cache[334] ?? Load(334, 20213, 104);
    }
    public static string Dl()
    {
        // Slot 335 spans 422 bytes from 20317. The next slice begins at 20739, which is 20317 +
        // 422.
        return cache[335] ?? Load(335, 20317, 422);
    }
    public static string DM()
    {
        return cache[336] ?? Load(336, 20739, 17);
    }
    public static string Dm()
    {
        return cache[337] ?? Load(337, 20756, 23);
    }
    public static string DN()
    {
        return cache[338] ?? Load(338, 20779, 8);
    }
    public static string Dn()
    {
        return cache[339] ?? Load(339, 20787, 50);
    }
    public static string DO()
    {
        return cache[340] ?? Load(340, 20837, 26);
    }
    public static string Do()
    {
        return cache[341] ?? Load(341, 20863, 8);
    }
    public static string DP()
    {
        return cache[342] ?? Load(342, 20871, 20);
    }
    public static string Dp()
    {
        return cache[343] ?? Load(343, 20891, 17);
    }
    public static string DQ()
    {
        return cache[344] ?? Load(344, 20908, 7);
    }
    public static string Dq()
    {
        return cache[345] ?? Load(345, 20915, 10);
    }
    public static string DR()
    {
        return cache[346] ?? Load(346, 20925, 21);
    }
    public static string Dr()
    {
        return cache[347] ?? Load(347, 20946, 211);
    }
    public static string DS()
    {
        // Slot 348 reads 269 bytes from 21157. The next offset is 21426, which is 21157 + 269.
        return cache[348] ?? Load(348, 21157, 269);
    }
    public static string Ds()
    {
        return cache[349] ?? Load(349, 21426, 26);
    }
    public static string DT()
    {
        return cache[350] ?? Load(350, 21452, 57);
    }
    public static string Dt()
    {
        return cache[351] ?? Load(351, 21509, 46);
    }
    public static string DU()
    {
        return cache[352] ?? Load(352, 21555, 63);
    }
    public static string Du()
    {
        return cache[353] ?? Load(353, 21618, 52);
    }
    public static string DV()
    {
        return cache[354] ?? Load(354, 21670, 57);
    }
    public static string Dv()
    {
        return cache[355] ?? Load(355, 21727, 64);
    }
    public static string DW()
    {
        return cache[356] ?? Load(356, 21791, 6);
    }
    public static string Dw()
    {
        return cache[357] ?? Load(357, 21797, 20);
    }
    public static string DX()
    {
        return cache[358] ?? Load(358, 21817, 123);
    }
    public static string Dx()
    {
        // Slot 359 decodes 540 bytes from 21940. The following accessor starts at 22480, which is
        // 21940 + 540.
        return cache[359] ?? Load(359, 21940, 540);
    }
    public static string DY()
    {
        return cache[360] ?? Load(360, 22480, 20);
    }
    public static string Dy()
    {
        return cache[361] ?? Load(361, 22500, 16);
    }
    public static string DZ()
    {
        return cache[362] ?? Load(362, 22516, 16);
    }
    public static string Dz()
    {
        return cache[363] ?? Load(363, 22532, 83);
    }
    public static string dA()
    {
        return cache[364] ?? Load(364, 22615, 20);
    }
    public static string da()
    {
        return cache[365] ?? Load(365, 22635, 7);
    }
    public static string dB()
    {
        return cache[366] ?? Load(366, 22642, 21);
    }
    public static string db()
    {
        return cache[367] ?? Load(367, 22663, 7);
    }
    public static string dC()
    {
        return cache[368] ?? Load(368, 22670, 6);
    }
    public static string dc()
    {
        return cache[369] ?? Load(369, 22676, 26);
    }
    public static string dD()
    {
        return cache[370] ?? Load(370, 22702, 210);
    }
    public static string dd()
    {
        // Slot 371 spans 371 bytes from 22912. The next slice begins at 23283, which is 22912 +
        // 371.
        return cache[371] ?? Load(371, 22912, 371);
    }
    public static string dE()
    {
        return cache[372] ?? Load(372, 23283, 42);
    }
    public static string de()
    {
        return cache[373] ?? Load(373, 23325, 54);
    }
    public static string dF()
    {
        return cache[374] ?? Load(374, 23379, 66);
    }
    public static string df()
    {
        return cache[375] ?? Load(375, 23445, 70);
    }
    public static string dG()
    {
        return cache[376] ?? Load(376, 23515, 59);
    }
    public static string dg()
    {
        return cache[377] ?? Load(377, 23574, 56);
    }
    public static string dH()
    {
        return cache[378] ?? Load(378, 23630, 97);
    }
    public static string dh()
    {
        return cache[379] ?? Load(379, 23727, 17);
    }
    public static string dI()
    {
        return cache[380] ?? Load(380, 23744, 23);
    }
    public static string di()
    {
        return cache[381] ?? Load(381, 23767, 112);
    }
    public static string dJ()
    {
        // Slot 382 reads 513 bytes from 23879. The following offset is 24392, which is 23879 +
        // 513.
        return cache[382] ?? Load(382, 23879, 513);
    }
    public static string dj()
    {
        return cache[383] ?? Load(383, 24392, 21);
    }
    public static string dK()
    {
        return cache[384] ?? Load(384, 24413, 33);
    }
    public static string dk()
    {
        return cache[385] ?? Load(385, 24446, 8);
    }
    public static string dL()
    {
        return cache[386] ?? Load(386, 24454, 73);
    }
    public static string dl()
    {
        return cache[387] ?? Load(387, 24527, 28);
    }
    public static string dM()
    {
        return cache[388] ?? Load(388, 24555, 6);
    }
    public static string dm()
    {
        return cache[389] ?? Load(389, 24561, 33);
    }
    public static string dN()
    {
        return cache[390] ?? Load(390, 24594, 17);
    }
    public static string dn()
    {
        return cache[391] ?? Load(391, 24611, 10);
    }
    public static string dO()
    {
        return cache[392] ?? Load(392, 24621, 17);
    }
    public static string @do()
    {
        // Slot 393 takes 22 bytes from 24638. The next slice starts at 24660, which is 24638 + 22.
        return cache[393] ?? Load(393, 24638, 22);
    }
    public static string dP()
    {
        return cache[394] ?? Load(394, 24660, 236);
    }
    public static string dp()
    {
        // Slot 395 decodes 339 bytes from 24896. The following offset is 25235, which is 24896 +
        // 339.
        return cache[395] ?? Load(395, 24896, 339);
    }
    public static string dQ()
    {
        return cache[396] ?? Load(396, 25235, 35);
    }
    public static string dq()
    {
        return cache[397] ?? Load(397, 25270, 69);
    }
    public static string dR()
    {
        return cache[398] ?? Load(398, 25339, 59);
    }
    public static string dr()
    {
        return cache[399] ?? Load(399, 25398, 82);
    }
    public static string dS()
    {
        return cache[400] ?? Load(400, 25480, 50);
    }
    public static string ds()
    {
        return cache[401] ?? Load(401, 25530, 53);
    }
    public static string dT()
    {
        return cache[402] ?? Load(402, 25583, 58);
    }
    public static string dt()
    {
        return cache[403] ?? Load(403, 25641, 23);
    }
    public static string dU()
    {
        return cache[404] ?? Load(404, 25664, 16);
    }
    public static string du()
    {
        return cache[405] ?? Load(405, 25680, 105);
    }
    public static string dV()
    {
        // Slot 406 spans 408 bytes from 25785. The next accessor begins at 26193, which is 25785 +
        // 408.
        return cache[406] ?? Load(406, 25785, 408);
    }
    public static string dv()
    {
        return cache[407] ?? Load(407, 26193, 18);
    }
    public static string dW()
    {
        return cache[408] ?? Load(408, 26211, 16);
    }
    public static string dw()
    {
        return cache[409] ?? Load(409, 26227, 14);
    }
    public static string dX()
    {
        return cache[410] ?? Load(410, 26241, 48);
    }
    public static string dx()
    {
        return cache[411] ?? Load(411, 26289, 16);
    }
    public static string dY()
    {
        return cache[412] ?? Load(412, 26305, 5);
    }
    public static string dy()
    {
        return cache[413] ?? Load(413, 26310, 27);
    }
    public static string dZ()
    {
        return cache[414] ?? Load(414, 26337, 9);
    }
    public static string dz()
    {
        return cache[415] ?? Load(415, 26346, 8);
    }
    public static string EA()
    {
        return cache[416] ?? Load(416, 26354, 14);
    }
    public static string Ea()
    {
        return cache[417] ?? Load(417, 26368, 22);
    }
    public static string EB()
    {
        return cache[418] ?? Load(418, 26390, 226);
    }
    public static string Eb()
    {
        // Slot 419 reads 329 bytes from 26616. The next slice starts at 26945, which is 26616 +
        // 329.
        return cache[419] ?? Load(419, 26616, 329);
    }
    public static string EC()
    {
        return cache[420] ?? Load(420, 26945, 30);
    }
    public static string Ec()
    {
        return cache[421] ?? Load(421, 26975, 66);
    }
    public static string ED()
    {
        return cache[422] ?? Load(422, 27041, 44);
    }
    public static string Ed()
    {
        return cache[423] ?? Load(423, 27085, 62);
    }
    public static string EE()
    {
        return cache[424] ?? Load(424, 27147, 46);
    }
    public static string Ee()
    {
        return cache[425] ?? Load(425, 27193, 47);
    }
    public static string EF()
    {
        return cache[426] ?? Load(426, 27240, 69);
    }
    public static string Ef()
    {
        return cache[427] ?? Load(427, 27309, 23);
    }
    public static string EG()
    {
        return cache[428] ?? Load(428, 27332, 19);
    }
    public static string Eg()
    {
        return cache[429] ?? Load(429, 27351, 123);
    }
    public static string EH()
    {
        // Slot 430 decodes 468 bytes from 27474. The following offset is 27942, which is 27474 +
        // 468.
        return cache[430] ?? Load(430, 27474, 468);
    }
    public static string Eh()
    {
        return cache[431] ?? Load(431, 27942, 18);
    }
    public static string EI()
    {
        return cache[432] ?? Load(432, 27960, 12);
    }
    public static string Ei()
    {
        return cache[433] ?? Load(433, 27972, 12);
    }
    public static string EJ()
    {
        return cache[434] ?? Load(434, 27984, 43);
    }
    public static string Ej()
    {
        return cache[435] ?? Load(435, 28027, 20);
    }
    public static string EK()
    {
        return cache[436] ?? Load(436, 28047, 7);
    }
    public static string Ek()
    {
        return cache[437] ?? Load(437, 28054, 22);
    }
    public static string EL()
    {
        return cache[438] ?? Load(438, 28076, 8);
    }
    public static string El()
    {
        return cache[439] ?? Load(439, 28084, 6);
    }
    public static string EM()
    {
        return cache[440] ?? Load(440, 28090, 12);
    }
    public static string Em()
    {
        return cache[441] ?? Load(441, 28102, 26);
    }
    public static string EN()
    {
        return cache[442] ?? Load(442, 28128, 270);
    }
    public static string En()
    {
        // Slot 443 spans 317 bytes from 28398. The next accessor starts at 28715, which is 28398 +
        // 317.
        return cache[443] ?? Load(443, 28398, 317);
    }
    public static string EO()
    {
        return cache[444] ?? Load(444, 28715, 30);
    }
    public static string Eo()
    {
        return cache[445] ?? Load(445, 28745, 65);
    }
    public static string EP()
    {
        return cache[446] ?? Load(446, 28810, 68);
    }
    public static string Ep()
    {
        return cache[447] ?? Load(447, 28878, 76);
    }
    public static string EQ()
    {
        return cache[448] ?? Load(448, 28954, 56);
    }
    public static string Eq()
    {
        return cache[449] ?? Load(449, 29010, 50);
    }
    public static string ER()
    {
        return cache[450] ?? Load(450, 29060, 65);
    }
    public static string Er()
    {
        return cache[451] ?? Load(451, 29125, 17);
    }
    public static string ES()
    {
        return cache[452] ?? Load(452, 29142, 116);
    }
    public static string Es()
    {
        // Slot 453 reads 452 bytes from 29258. The next slice begins at 29710, which is 29258 +
        // 452.
        return cache[453] ?? Load(453, 29258, 452);
    }
    public static string ET()
    {
        return cache[454] ?? Load(454, 29710, 16);
    }
    public static string Et()
    {
        return cache[455] ?? Load(455, 29726, 13);
    }
    public static string EU()
    {
        return cache[456] ?? Load(456, 29739, 11);
    }
    public static string Eu()
    {
        return cache[457] ?? Load(457, 29750, 59);
    }
    public static string EV()
    {
        return cache[458] ?? Load(458, 29809, 11);
    }
    public static string Ev()
    {
        return cache[459] ?? Load(459, 29820, 10);
    }
    public static string EW()
    {
        return cache[460] ?? Load(460, 29830, 25);
    }
    public static string Ew()
    {
        return cache[461] ?? Load(461, 29855, 8);
    }
    public static string EX()
    {
        return cache[462] ?? Load(462, 29863, 14);
    }
    public static string Ex()
    {
        return cache[463] ?? Load(463, 29877, 25);
    }
    public static string EY()
    {
        return cache[464] ?? Load(464, 29902, 204);
    }
    public static string Ey()
    {
        // Slot 465 decodes 310 bytes from 30106. The following offset is 30416, which is 30106 +
        // 310.
        return cache[465] ?? Load(465, 30106, 310);
    }
    public static string EZ()
    {
        return cache[466] ?? Load(466, 30416, 28);
    }
    public static string Ez()
    {
        return cache[467] ?? Load(467, 30444, 47);
    }
    public static string eA()
    {
        return cache[468] ?? Load(468, 30491, 48);
    }
    public static string ea()
    {
        return cache[469] ?? Load(469, 30539, 49);
    }
    public static string eB()
    {
        return cache[470] ?? Load(470, 30588, 43);
    }
    public static string eb()
    {
        return cache[471] ?? Load(471, 30631, 54);
    }
    public static string eC()
    {
        return cache[472] ?? Load(472, 30685, 84);
    }
    public static string ec()
    {
        return cache[473] ?? Load(473, 30769, 6);
    }
    public static string eD()
    {
        return cache[474] ?? Load(474, 30775, 20);
    }
    public static string ed()
    {
        return cache[475] ?? Load(475, 30795, 117);
    }
    public static string eE()
    {
        // Slot 476 spans 472 bytes from 30912. The next accessor begins at 31384, which is 30912 +
        // 472.
        return cache[476] ?? Load(476, 30912, 472);
    }
    public static string ee()
    {
        return cache[477] ?? Load(477, 31384, 20);
    }
    public static string eF()
    {
        return cache[478] ?? Load(478, 31404, 13);
    }
    public static string ef()
    {
        return cache[479] ?? Load(479, 31417, 15);
    }
    public static string eG()
    {
        return cache[480] ?? Load(480, 31432, 59);
    }
    public static string eg()
    {
        return cache[481] ?? Load(481, 31491, 15);
    }
    public static string eH()
    {
        return cache[482] ?? Load(482, 31506, 6);
    }
    public static string eh()
    {
        return cache[483] ?? Load(483, 31512, 26);
    }
    public static string eI()
    {
        return cache[484] ?? Load(484, 31538, 7);
    }
    public static string ei()
    {
        return cache[485] ?? Load(485, 31545, 15);
    }
    public static string eJ()
    {
        return cache[486] ?? Load(486, 31560, 23);
    }
    public static string ej()
    {
        return cache[487] ?? Load(487, 31583, 254);
    }
    public static string eK()
    {
        // Slot 488 reads 344 bytes from 31837. The next slice starts at 32181, which is 31837 +
        // 344.
        return cache[488] ?? Load(488, 31837, 344);
    }
    public static string ek()
    {
        return cache[489] ?? Load(489, 32181, 48);
    }
    public static string eL()
    {
        return cache[490] ?? Load(490, 32229, 59);
    }
    public static string el()
    {
        return cache[491] ?? Load(491, 32288, 87);
    }
    public static string eM()
    {
        return cache[492] ?? Load(492, 32375, 49);
    }
    public static string em()
    {
        return cache[493] ?? Load(493, 32424, 62);
    }
    public static string eN()
    {
        return cache[494] ?? Load(494, 32486, 70);
    }
    public static string en()
    {
        return cache[495] ?? Load(495, 32556, 115);
    }
    public static string eO()
    {
        return cache[496] ?? Load(496, 32671, 18);
    }
    public static string eo()
    {
        return cache[497] ?? Load(497, 32689, 24);
    }
    public static string eP()
    {
        return cache[498] ?? Load(498, 32713, 135);
    }
    public static string ep()
    {
        // Slot 499 decodes 720 bytes from 32848. The following offset is 33568, which is 32848 +
        // 720.
        return cache[499] ?? Load(499, 32848, 720);
    }
    public static string eQ()
    {
        return cache[500] ?? Load(500, 33568, 21);
    }
    public static string eq()
    {
        return cache[501] ?? Load(501, 33589, 28);
    }
    public static string eR()
    {
        return cache[502] ?? Load(502, 33617, 12);
    }
    public static string er()
    {
        return cache[503] ?? Load(503, 33629, 85);
    }
    public static string eS()
    {
        return cache[504] ?? Load(504, 33714, 31);
    }
    public static string es()
    {
        return cache[505] ?? Load(505, 33745, 6);
    }
    public static string eT()
    {
        return cache[506] ?? Load(506, 33751, 30);
    }
    public static string et()
    {
        return cache[507] ?? Load(507, 33781, 15);
    }
    public static string eU()
    {
        return cache[508] ?? Load(508, 33796, 15);
    }
    public static string eu()
    {
        return cache[509] ?? Load(509, 33811, 15);
    }
    public static string eV()
    {
        return cache[510] ?? Load(510, 33826, 45);
    }
    public static string ev()
    {
        // Slot 511 spans 347 bytes from 33871 and ends exactly at 34218, where the next slot
        // begins.
        return cache[511] ?? Load(511, 33871, 347);
    }
    public static string eW()
    {
        // Slot 512 reads 459 bytes from 34218. The next slice starts at 34677, which is 34218 +
        // 459.
        return cache[512] ?? Load(512, 34218, 459);
    }
    public static string ew()
    {
        return cache[513] ?? Load(513, 34677, 48);
    }
    public static string eX()
    {
        return cache[514] ?? Load(514, 34725, 90);
    }
    public static string ex()
    {
        return cache[515] ?? Load(515, 34815, 63);
    }
    public static string eY()
    {
        return cache[516] ?? Load(516, 34878, 93);
    }
    public static string ey()
    {
        return cache[517] ?? Load(517, 34971, 57);
    }
    public static string eZ()
    {
        return cache[518] ?? Load(518, 35028, 64);
    }
    public static string ez()
    {
        return cache[519] ?? Load(519, 35092, 90);
    }
    public static string FA()
    {
        return cache[520] ?? Load(520, 35182, 9);
    }
    public static string Fa()
    {
        return cache[521] ?? Load(521, 35191, 16);
    }
    public static string FB()
    {
        return cache[522] ?? Load(522, 35207, 111);
    }
    public static string Fb()
    {
        // Slot 523 decodes 523 bytes from 35318. The following offset is 35841, which is 35318 +
        // 523.
        return cache[523] ?? Load(523, 35318, 523);
    }
    public static string FC()
    {
        return cache[524] ?? Load(524, 35841, 16);
    }
    public static string Fc()
    {
        return cache[525] ?? Load(525, 35857, 16);
    }
    public static string FD()
    {
        return cache[526] ?? Load(526, 35873, 9);
    }
    public static string Fd()
    {
        return cache[527] ?? Load(527, 35882, 70);
    }
    public static string FE()
    {
        return cache[528] ?? Load(528, 35952, 13);
    }
    public static string Fe()
    {
        return cache[529] ?? Load(529, 35965, 6);
    }
    public static string FF()
    {
        return cache[530] ?? Load(530, 35971, 26);
    }
    public static string Ff()
    {
        return cache[531] ?? Load(531, 35997, 6);
    }
    public static string FG()
    {
        return cache[532] ?? Load(532, 36003, 6);
    }
    public static string Fg()
    {
        return cache[533] ?? Load(533, 36009, 23);
    }
    public static string FH()
    {
        return cache[534] ?? Load(534, 36032, 27);
    }
    public static string Fh()
    {
        return cache[535] ?? Load(535, 36059, 240);
    }
    public static string FI()
    {
        // Slot 536 spans 360 bytes from 36299. The next accessor begins at 36659, which is 36299 +
        // 360.
        return cache[536] ?? Load(536, 36299, 360);
    }
    public static string Fi()
    {
        return cache[537] ?? Load(537, 36659, 33);
    }
    public static string FJ()
    {
        return cache[538] ?? Load(538, 36692, 43);
    }
    public static string Fj()
    {
        return cache[539] ?? Load(539, 36735, 75);
    }
    public static string FK()
    {
        return cache[540] ?? Load(540, 36810, 69);
    }
    public static string Fk()
    {
        return cache[541] ?? Load(541, 36879, 44);
    }
    public static string FL()
    {
        return cache[542] ?? Load(542, 36923, 47);
    }
    public static string Fl()
    {
        return cache[543] ?? Load(543, 36970, 60);
    }
    public static string FM()
    {
        return cache[544] ?? Load(544, 37030, 21);
    }
    public static string Fm()
    {
        return cache[545] ?? Load(545, 37051, 22);
    }
    public static string FN()
    {
        return cache[546] ?? Load(546, 37073, 109);
    }
    public static string Fn()
    {
        // Slot 547 reads 456 bytes from 37182. The next slice starts at 37638, which is 37182 +
        // 456.
        return cache[547] ?? Load(547, 37182, 456);
    }
    public static string FO()
    {
        return cache[548] ?? Load(548, 37638, 20);
    }
    public static string Fo()
    {
        return cache[549] ?? Load(549, 37658, 20);
    }
    public static string FP()
    {
        return cache[550] ?? Load(550, 37678, 16);
    }
    public static string Fp()
    {
        return cache[551] ?? Load(551, 37694, 55);
    }
    public static string FQ()
    {
        return cache[552] ?? Load(552, 37749, 15);
    }
    public static string Fq()
    {
        return cache[553] ?? Load(553, 37764, 6);
    }
    public static string FR()
    {
        return cache[554] ?? Load(554, 37770, 28);
    }
    public static string Fr()
    {
        return cache[555] ?? Load(555, 37798, 8);
    }
    public static string FS()
    {
        return cache[556] ?? Load(556, 37806, 9);
    }
    public static string Fs()
    {
        return cache[557] ?? Load(557, 37815, 16);
    }
    public static string FT()
    {
        return cache[558] ?? Load(558, 37831, 19);
    }
    public static string Ft()
    {
        return cache[559] ?? Load(559, 37850, 211);
    }
    public static string FU()
    {
        // Slot 560 decodes 328 bytes from 38061. The following offset is 38389, which is 38061 +
        // 328.
        return cache[560] ?? Load(560, 38061, 328);
    }
    public static string Fu()
    {
        return cache[561] ?? Load(561, 38389, 37);
    }
    public static string FV()
    {
        return cache[562] ?? Load(562, 38426, 81);
    }
    public static string Fv()
    {
        return cache[563] ?? Load(563, 38507, 46);
    }
    public static string FW()
    {
        return cache[564] ?? Load(564, 38553, 52);
    }
    public static string Fw()
    {
        return cache[565] ?? Load(565, 38605, 49);
    }
    public static string FX()
    {
        return cache[566] ?? Load(566, 38654, 48);
    }
    public static string Fx()
    {
        return cache[567] ?? Load(567, 38702, 74);
    }
    public static string FY()
    {
        return cache[568] ?? Load(568, 38776, 17);
    }
    public static string Fy()
    {
        return cache[569] ?? Load(569, 38793, 20);
    }
    public static string FZ()
    {
        return cache[570] ?? Load(570, 38813, 97);
    }
    public static string Fz()
    {
        // Slot 571 spans 521 bytes from 38910. The next accessor starts at 39431, which is 38910 +
        // 521.
        return cache[571] ?? Load(571, 38910, 521);
    }
    public static string fA()
    {
        return cache[572] ?? Load(572, 39431, 22);
    }
    public static string fa()
    {
        return cache[573] ?? Load(573, 39453, 18);
    }
    public static string fB()
    {
        return cache[574] ?? Load(574, 39471, 15);
    }
    public static string fb()
    {
        return cache[575] ?? Load(575, 39486, 60);
    }
    public static string fC()
    {
        return cache[576] ?? Load(576, 39546, 16);
    }
    public static string fc()
    {
        return cache[577] ?? Load(577, 39562, 7);
    }
    public static string fD()
    {
        return cache[578] ?? Load(578, 39569, 26);
    }
    public static string fd()
    {
        return cache[579] ?? Load(579, 39595, 8);
    }
    public static string fE()
    {
        return cache[580] ?? Load(580, 39603, 6);
    }
    public static string fe()
    {
        return cache[581] ?? Load(581, 39609, 15);
    }
    public static string fF()
    {
        return cache[582] ?? Load(582, 39624, 19);
    }
    public static string ff()
    {
        return cache[583] ?? Load(583, 39643, 262);
    }
    public static string fG()
    {
        // Slot 584 reads 361 bytes from 39905. The next slice begins at 40266, which is 39905 +
        // 361.
        return cache[584] ?? Load(584, 39905, 361);
    }
    public static string fg()
    {
        return cache[585] ?? Load(585, 40266, 39);
    }
    public static string fH()
    {
        return cache[586] ?? Load(586, 40305, 62);
    }
    public static string fh()
    {
        return cache[587] ?? Load(587, 40367, 58);
    }
    public static string fI()
    {
        return cache[588] ?? Load(588, 40425, 58);
    }
    public static string fi()
    {
        return cache[589] ?? Load(589, 40483, 48);
    }
    public static string fJ()
    {
        return cache[590] ?? Load(590, 40531, 49);
    }
    public static string fj()
    {
        return cache[591] ?? Load(591, 40580, 61);
    }
    public static string fK()
    {
        return cache[592] ?? Load(592, 40641, 19);
    }
    public static string fk()
    {
        return cache[593] ?? Load(593, 40660, 92);
    }
    public static string fL()
    {
        // Slot 594 decodes 436 bytes from 40752. The following offset is 41188, which is 40752 +
        // 436.
        return cache[594] ?? Load(594, 40752, 436);
    }
    public static string fl()
    {
        return cache[595] ?? Load(595, 41188, 19);
    }
    public static string fM()
    {
        return cache[596] ?? Load(596, 41207, 11);
    }
    public static string fm()
    {
        return cache[597] ?? Load(597, 41218, 6);
    }
    public static string fN()
    {
        return cache[598] ?? Load(598, 41224, 46);
    }
    public static string fn()
    {
        return cache[599] ?? Load(599, 41270, 12);
    }
    public static string fO()
    {
        return cache[600] ?? Load(600, 41282, 8);
    }
    public static string fo()
    {
        return cache[601] ?? Load(601, 41290, 17);
    }
    public static string fP()
    {
        return cache[602] ?? Load(602, 41307, 9);
    }
    public static string fp()
    {
        return cache[603] ?? Load(603, 41316, 13);
    }
    public static string fQ()
    {
        return cache[604] ?? Load(604, 41329, 22);
    }
    public static string fq()
    {
        return cache[605] ?? Load(605, 41351, 221);
    }
    public static string fR()
    {
        // Slot 606 spans 301 bytes from 41572. The next accessor begins at 41873, which is 41572 +
        // 301.
        return cache[606] ?? Load(606, 41572, 301);
    }
    public static string fr()
    {
        return cache[607] ?? Load(607, 41873, 37);
    }
    public static string fS()
    {
        return cache[608] ?? Load(608, 41910, 50);
    }
    public static string fs()
    {
        return cache[609] ?? Load(609, 41960, 65);
    }
    public static string fT()
    {
        return cache[610] ?? Load(610, 42025, 63);
    }
    public static string ft()
    {
        return cache[611] ?? Load(611, 42088, 55);
    }
    public static string fU()
    {
        return cache[612] ?? Load(612, 42143, 42);
    }
    public static string fu()
    {
        return cache[613] ?? Load(613, 42185, 60);
    }
    public static string fV()
    {
        return cache[614] ?? Load(614, 42245, 8);
    }
    public static string fv()
    {
        return cache[615] ?? Load(615, 42253, 18);
    }
    public static string fW()
    {
        return cache[616] ?? Load(616, 42271, 92);
    }
    public static string fw()
    {
        // Slot 617 reads 365 bytes from 42363. The next slice starts at 42728, which is 42363 +
        // 365.
        return cache[617] ?? Load(617, 42363, 365);
    }
    public static string fX()
    {
        return cache[618] ?? Load(618, 42728, 17);
    }
    public static string fx()
    {
        return cache[619] ?? Load(619, 42745, 11);
    }
    public static string fY()
    {
        return cache[620] ?? Load(620, 42756, 4);
    }
    public static string fy()
    {
        return cache[621] ?? Load(621, 42760, 36);
    }
    public static string fZ()
    {
        return cache[622] ?? Load(622, 42796, 9);
    }
    public static string fz()
    {
        // Slot 623 takes 5 bytes from 42805, so the accessor right after it begins at 42810.
        return cache[623] ?? Load(623, 42805, 5);
    }
    public static string GA()
    {
        return cache[624] ?? Load(624, 42810, 7);
    }
    public static string Ga()
    {
        return cache[625] ?? Load(625, 42817, 5);
    }
    public static string GB()
    {
        return cache[626] ?? Load(626, 42822, 6);
    }
    public static string Gb()
    {
        return cache[627] ?? Load(627, 42828, 8);
    }
    public static string GC()
    {
        return cache[628] ?? Load(628, 42836, 17);
    }
    public static string Gc()
    {
        return cache[629] ?? Load(629, 42853, 199);
    }
    public static string GD()
    {
        // Slot 630 decodes 295 bytes from 43052. The following offset is 43347, which is 43052 +
        // 295.
        return cache[630] ?? Load(630, 43052, 295);
    }
    public static string Gd()
    {
        return cache[631] ?? Load(631, 43347, 33);
    }
    public static string GE()
    {
        return cache[632] ?? Load(632, 43380, 63);
    }
    public static string Ge()
    {
        return cache[633] ?? Load(633, 43443, 41);
    }
    public static string GF()
    {
        return cache[634] ?? Load(634, 43484, 48);
    }
    public static string Gf()
    {
        return cache[635] ?? Load(635, 43532, 54);
    }
    public static string GG()
    {
        return cache[636] ?? Load(636, 43586, 68);
    }
    public static string Gg()
    {
        return cache[637] ?? Load(637, 43654, 65);
    }
    public static string GH()
    {
        return cache[638] ?? Load(638, 43719, 19);
    }
    public static string Gh()
    {
        return cache[639] ?? Load(639, 43738, 21);
    }
    public static string GI()
    {
        return cache[640] ?? Load(640, 43759, 117);
    }
    public static string Gi()
    {
        // Slot 641 spans 554 bytes from 43876. The next accessor begins at 44430, which is 43876 +
        // 554.
        return cache[641] ?? Load(641, 43876, 554);
    }
    public static string GJ()
    {
        return cache[642] ?? Load(642, 44430, 21);
    }
    public static string Gj()
    {
        return cache[643] ?? Load(643, 44451, 21);
    }
    public static string GK()
    {
        return cache[644] ?? Load(644, 44472, 6);
    }
    public static string Gk()
    {
        return cache[645] ?? Load(645, 44478, 66);
    }
    public static string GL()
    {
        return cache[646] ?? Load(646, 44544, 18);
    }
    public static string Gl()
    {
        return cache[647] ?? Load(647, 44562, 5);
    }
    public static string GM()
    {
        return cache[648] ?? Load(648, 44567, 26);
    }
    public static string Gm()
    {
        return cache[649] ?? Load(649, 44593, 12);
    }
    public static string GN()
    {
        return cache[650] ?? Load(650, 44605, 6);
    }
    public static string Gn()
    {
        return cache[651] ?? Load(651, 44611, 16);
    }
    public static string GO()
    {
        return cache[652] ?? Load(652, 44627, 26);
    }
    public static string Go()
    {
        return cache[653] ?? Load(653, 44653, 240);
    }
    public static string GP()
    {
        // Slot 654 reads 326 bytes from 44893. The next slice starts at 45219, which is 44893 +
        // 326.
        return cache[654] ?? Load(654, 44893, 326);
    }
    public static string Gp()
    {
        return cache[655] ?? Load(655, 45219, 43);
    }
    public static string GQ()
    {
        return cache[656] ?? Load(656, 45262, 68);
    }
    public static string Gq()
    {
        return cache[657] ?? Load(657, 45330, 48);
    }
    public static string GR()
    {
        return cache[658] ?? Load(658, 45378, 53);
    }
    public static string Gr()
    {
        return cache[659] ?? Load(659, 45431, 52);
    }
    public static string GS()
    {
        return cache[660] ?? Load(660, 45483, 59);
    }
    public static string Gs()
    {
        return cache[661] ?? Load(661, 45542, 57);
    }
    public static string GT()
    {
        return cache[662] ?? Load(662, 45599, 14);
    }
    public static string Gt()
    {
        return cache[663] ?? Load(663, 45613, 20);
    }
    public static string GU()
    {
        return cache[664] ?? Load(664, 45633, 102);
    }
    public static string Gu()
    {
        // Slot 665 decodes 500 bytes from 45735. The following offset is 46235, which is 45735 +
        // 500.
        return cache[665] ?? Load(665, 45735, 500);
    }
    public static string GV()
    {
        return cache[666] ?? Load(666, 46235, 20);
    }
    public static string Gv()
    {
        return cache[667] ?? Load(667, 46255, 52);
    }
    public static string GW()
    {
        return cache[668] ?? Load(668, 46307, 14);
    }
    public static string Gw()
    {
        return cache[669] ?? Load(669, 46321, 8);
    }
    public static string GX()
    {
        return cache[670] ?? Load(670, 46329, 31);
    }
    public static string Gx()
    {
        return cache[671] ?? Load(671, 46360, 15);
    }
    public static string GY()
    {
        return cache[672] ?? Load(672, 46375, 27);
    }
    public static string Gy()
    {
        return cache[673] ?? Load(673, 46402, 249);
    }
    public static string GZ()
    {
        // Slot 674 spans 335 bytes from 46651. The next accessor starts at 46986, which is 46651 +
        // 335.
        return cache[674] ?? Load(674, 46651, 335);
    }
    public static string Gz()
    {
        return cache[675] ?? Load(675, 46986, 35);
    }
    public static string gA()
    {
        return cache[676] ?? Load(676, 47021, 67);
    }
    public static string ga()
    {
        return cache[677] ?? Load(677, 47088, 55);
    }
    public static string gB()
    {
        return cache[678] ?? Load(678, 47143, 51);
    }
    public static string gb()
    {
        return cache[679] ?? Load(679, 47194, 61);
    }
    public static string gC()
    {
        return cache[680] ?? Load(680, 47255, 69);
    }
    public static string gc()
    {
        return cache[681] ?? Load(681, 47324, 68);
    }
    public static string gD()
    {
        return cache[682] ?? Load(682, 47392, 13);
    }
    public static string gd()
    {
        return cache[683] ?? Load(683, 47405, 19);
    }
    public static string gE()
    {
        return cache[684] ?? Load(684, 47424, 110);
    }
    public static string ge()
    {
        // Slot 685 reads 501 bytes from 47534. The next slice begins at 48035, which is 47534 +
        // 501.
        return cache[685] ?? Load(685, 47534, 501);
    }
    public static string gF()
    {
        return cache[686] ?? Load(686, 48035, 19);
    }
    public static string gf()
    {
        return cache[687] ?? Load(687, 48054, 44);
    }
    public static string gG()
    {
        return cache[688] ?? Load(688, 48098, 17);
    }
    public static string gg()
    {
        return cache[689] ?? Load(689, 48115, 8);
    }
    public static string gH()
    {
        return cache[690] ?? Load(690, 48123, 31);
    }
    public static string gh()
    {
        return cache[691] ?? Load(691, 48154, 15);
    }
    public static string gI()
    {
        return cache[692] ?? Load(692, 48169, 234);
    }
    public static string gi()
    {
        // Slot 693 decodes 326 bytes from 48403. The following offset is 48729, which is 48403 +
        // 326.
        return cache[693] ?? Load(693, 48403, 326);
    }
    public static string gJ()
    {
        return cache[694] ?? Load(694, 48729, 35);
    }
    public static string gj()
    {
        return cache[695] ?? Load(695, 48764, 72);
    }
    public static string gK()
    {
        return cache[696] ?? Load(696, 48836, 50);
    }
    public static string gk()
    {
        return cache[697] ?? Load(697, 48886, 53);
    }
    public static string gL()
    {
        return cache[698] ?? Load(698, 48939, 39);
    }
    public static string gl()
    {
        return cache[699] ?? Load(699, 48978, 64);
    }
    public static string gM()
    {
        return cache[700] ?? Load(700, 49042, 62);
    }
    public static string gm()
    {
        return cache[701] ?? Load(701, 49104, 14);
    }
    public static string gN()
    {
        return cache[702] ?? Load(702, 49118, 14);
    }
    public static string gn()
    {
        return cache[703] ?? Load(703, 49132, 121);
    }
    public static string gO()
    {
        // Slot 704 spans 455 bytes from 49253. The next accessor begins at 49708, which is 49253 +
        // 455.
        return cache[704] ?? Load(704, 49253, 455);
    }
    public static string go()
    {
        return cache[705] ?? Load(705, 49708, 14);
    }
    public static string gP()
    {
        return cache[706] ?? Load(706, 49722, 12);
    }
    public static string gp()
    {
        return cache[707] ?? Load(707, 49734, 17);
    }
    public static string gQ()
    {
        return cache[708] ?? Load(708, 49751, 52);
    }
    public static string gq()
    {
        return cache[709] ?? Load(709, 49803, 13);
    }
    public static string gR()
    {
        return cache[710] ?? Load(710, 49816, 10);
    }
    public static string gr()
    {
        return cache[711] ?? Load(711, 49826, 17);
    }
    public static string gS()
    {
        return cache[712] ?? Load(712, 49843, 7);
    }
    public static string gs()
    {
        return cache[713] ?? Load(713, 49850, 13);
    }
    public static string gT()
    {
        return cache[714] ?? Load(714, 49863, 19);
    }
    public static string gt()
    {
        return cache[715] ?? Load(715, 49882, 248);
    }
    public static string gU()
    {
        // Slot 716 reads 369 bytes from 50130. The next slice starts at 50499, which is 50130 +
        // 369.
        return cache[716] ?? Load(716, 50130, 369);
    }
    public static string gu()
    {
        return cache[717] ?? Load(717, 50499, 41);
    }
    public static string gV()
    {
        return cache[718] ?? Load(718, 50540, 47);
    }
    public static string gv()
    {
        return cache[719] ?? Load(719, 50587, 71);
    }
    public static string gW()
    {
        return cache[720] ?? Load(720, 50658, 55);
    }
    public static string gw()
    {
        return cache[721] ?? Load(721, 50713, 59);
    }
    public static string gX()
    {
        return cache[722] ?? Load(722, 50772, 99);
    }
    public static string gx()
    {
        return cache[723] ?? Load(723, 50871, 100);
    }
    public static string gY()
    {
        return cache[724] ?? Load(724, 50971, 18);
    }
    public static string gy()
    {
        return cache[725] ?? Load(725, 50989, 29);
    }
    public static string gZ()
    {
        return cache[726] ?? Load(726, 51018, 200);
    }
    public static string gz()
    {
        // Slot 727 decodes 852 bytes from 51218, one of the widest slices. The following offset is
        // 52070, which is 51218 + 852.
        return cache[727] ?? Load(727, 51218, 852);
    }
    public static string HA()
    {
        return cache[728] ?? Load(728, 52070, 35);
    }
    public static string Ha()
    {
        return cache[729] ?? Load(729, 52105, 44);
    }
    public static string HB()
    {
        return cache[730] ?? Load(730, 52149, 27);
    }
    public static string Hb()
    {
        return cache[731] ?? Load(731, 52176, 66);
    }
    public static string HC()
    {
        return cache[732] ?? Load(732, 52242, 31);
    }
    public static string Hc()
    {
        return cache[733] ?? Load(733, 52273, 10);
    }
    public static string HD()
    {
        return cache[734] ?? Load(734, 52283, 58);
    }
    public static string Hd()
    {
        return cache[735] ?? Load(735, 52341, 18);
    }
    public static string HE()
    {
        return cache[736] ?? Load(736, 52359, 12);
    }
    public static string He()
    {
        return cache[737] ?? Load(737, 52371, 27);
    }
    public static string HF()
    {
        return cache[738] ?? Load(738, 52398, 40);
    }
    public static string Hf()
    {
        return cache[739] ?? Load(739, 52438, 445);
    }
    public static string HG()
    {
        // Slot 740 spans 606 bytes from 52883. The next accessor begins at 53489, which is 52883 +
        // 606.
        return cache[740] ?? Load(740, 52883, 606);
    }
    public static string Hg()
    {
        return cache[741] ?? Load(741, 53489, 67);
    }
    public static string HH()
    {
        return cache[742] ?? Load(742, 53556, 83);
    }
    public static string Hh()
    {
        return cache[743] ?? Load(743, 53639, 74);
    }
    public static string HI()
    {
        return cache[744] ?? Load(744, 53713, 115);
    }
    public static string Hi()
    {
        return cache[745] ?? Load(745, 53828, 75);
    }
    public static string HJ()
    {
        return cache[746] ?? Load(746, 53903, 56);
    }
    public static string Hj()
    {
        return cache[747] ?? Load(747, 53959, 60);
    }
    public static string HK()
    {
        return cache[748] ?? Load(748, 54019, 25);
    }
    public static string Hk()
    {
        return cache[749] ?? Load(749, 54044, 20);
    }
    public static string HL()
    {
        return cache[750] ?? Load(750, 54064, 111);
    }
    public static string Hl()
    {
        // Slot 751 reads 465 bytes from 54175. The next slice starts at 54640, which is 54175 +
        // 465.
        return cache[751] ?? Load(751, 54175, 465);
    }
    public static string HM()
    {
        return cache[752] ?? Load(752, 54640, 20);
    }
    public static string Hm()
    {
        return cache[753] ?? Load(753, 54660, 18);
    }
    public static string HN()
    {
        return cache[754] ?? Load(754, 54678, 7);
    }
    public static string Hn()
    {
        return cache[755] ?? Load(755, 54685, 55);
    }
    public static string HO()
    {
        return cache[756] ?? Load(756, 54740, 19);
    }
    public static string Ho()
    {
        return cache[757] ?? Load(757, 54759, 6);
    }
    public static string HP()
    {
        return cache[758] ?? Load(758, 54765, 23);
    }
    public static string Hp()
    {
        return cache[759] ?? Load(759, 54788, 10);
    }
    public static string HQ()
    {
        return cache[760] ?? Load(760, 54798, 8);
    }
    public static string Hq()
    {
        return cache[761] ?? Load(761, 54806, 7);
    }
    public static string HR()
    {
        return cache[762] ?? Load(762, 54813, 22);
    }
    public static string Hr()
    {
        return cache[763] ?? Load(763, 54835, 251);
    }
    public static string HS()
    {
        // Slot 764 decodes 343 bytes from 55086. The following offset is 55429, which is 55086 +
        // 343.
        return cache[764] ?? Load(764, 55086, 343);
    }
    public static string Hs()
    {
        return cache[765] ?? Load(765, 55429, 29);
    }
    public static string HT()
    {
        return cache[766] ?? Load(766, 55458, 66);
    }
    public static string Ht()
    {
        return cache[767] ?? Load(767, 55524, 49);
    }
    public static string HU()
    {
        return cache[768] ?? Load(768, 55573, 54);
    }
    public static string Hu()
    {
        return cache[769] ?? Load(769, 55627, 63);
    }
    public static string HV()
    {
        return cache[770] ?? Load(770, 55690, 50);
    }
    public static string Hv()
    {
        return cache[771] ?? Load(771, 55740, 54);
    }
    public static string HW()
    {
        return cache[772] ?? Load(772, 55794, 18);
    }
    public static string Hw()
    {
        return cache[773] ?? Load(773, 55812, 16);
    }
    public static string HX()
    {
        return cache[774] ?? Load(774, 55828, 87);
    }
    public static string Hx()
    {
        // Slot 775 spans 461 bytes from 55915. The next accessor starts at 56376, which is 55915 +
        // 461.
        return cache[775] ?? Load(775, 55915, 461);
    }
    public static string HY()
    {
        return cache[776] ?? Load(776, 56376, 17);
    }
    public static string Hy()
    {
        return cache[777] ?? Load(777, 56393, 27);
    }
    public static string HZ()
    {
        return cache[778] ?? Load(778, 56420, 12);
    }
    public static string Hz()
    {
        return cache[779] ?? Load(779, 56432, 52);
    }
    public static string hA()
    {
        return cache[780] ?? Load(780, 56484, 13);
    }
    public static string ha()
    {
        return cache[781] ?? Load(781, 56497, 6);
    }
    public static string hB()
    {
        return cache[782] ?? Load(782, 56503, 26);
    }
    public static string hb()
    {
        return cache[783] ?? Load(783, 56529, 8);
    }
    public static string hC()
    {
        return cache[784] ?? Load(784, 56537, 9);
    }
    public static string hc()
    {
        return cache[785] ?? Load(785, 56546, 11);
    }
    public static string hD()
    {
        return cache[786] ?? Load(786, 56557, 24);
    }
    public static string hd()
    {
        return cache[787] ?? Load(787, 56581, 233);
    }
    public static string hE()
    {
        // Slot 788 reads 345 bytes from 56814. The next slice begins at 57159, which is 56814 +
        // 345.
        return cache[788] ?? Load(788, 56814, 345);
    }
    public static string he()
    {
        return cache[789] ?? Load(789, 57159, 44);
    }
    public static string hF()
    {
        return cache[790] ?? Load(790, 57203, 72);
    }
    public static string hf()
    {
        return cache[791] ?? Load(791, 57275, 46);
    }
    public static string hG()
    {
        return cache[792] ?? Load(792, 57321, 62);
    }
    public static string hg()
    {
        return cache[793] ?? Load(793, 57383, 49);
    }
    public static string hH()
    {
        return cache[794] ?? Load(794, 57432, 50);
    }
    public static string hh()
    {
        return cache[795] ?? Load(795, 57482, 59);
    }
    public static string hI()
    {
        return cache[796] ?? Load(796, 57541, 24);
    }
    public static string hi()
    {
        return cache[797] ?? Load(797, 57565, 16);
    }
    public static string hJ()
    {
        return cache[798] ?? Load(798, 57581, 104);
    }
    public static string hj()
    {
        // Slot 799 decodes 428 bytes from 57685. The following offset is 58113, which is 57685 +
        // 428.
        return cache[799] ?? Load(799, 57685, 428);
    }
    public static string hK()
    {
        return cache[800] ?? Load(800, 58113, 16);
    }
    public static string hk()
    {
        return cache[801] ?? Load(801, 58129, 20);
    }
    public static string hL()
    {
        return cache[802] ?? Load(802, 58149, 49);
    }
    public static string hl()
    {
        return cache[803] ?? Load(803, 58198, 23);
    }
    public static string hM()
    {
        return cache[804] ?? Load(804, 58221, 23);
    }
    public static string hm()
    {
        return cache[805] ?? Load(805, 58244, 13);
    }
    public static string hN()
    {
        return cache[806] ?? Load(806, 58257, 7);
    }
    public static string hn()
    {
        return cache[807] ?? Load(807, 58264, 216);
    }
    public static string hO()
    {
        // Slot 808 spans 332 bytes from 58480. The next accessor begins at 58812, which is 58480 +
        // 332.
        return cache[808] ?? Load(808, 58480, 332);
    }
    public static string ho()
    {
        return cache[809] ?? Load(809, 58812, 33);
    }
    public static string hP()
    {
        return cache[810] ?? Load(810, 58845, 63);
    }
    public static string hp()
    {
        return cache[811] ?? Load(811, 58908, 62);
    }
    public static string hQ()
    {
        return cache[812] ?? Load(812, 58970, 45);
    }
    public static string hq()
    {
        return cache[813] ?? Load(813, 59015, 51);
    }
    public static string hR()
    {
        return cache[814] ?? Load(814, 59066, 57);
    }
    public static string hr()
    {
        return cache[815] ?? Load(815, 59123, 17);
    }
    public static string hS()
    {
        return cache[816] ?? Load(816, 59140, 101);
    }
    public static string hs()
    {
        // Slot 817 reads 410 bytes from 59241. The next slice starts at 59651, which is 59241 +
        // 410.
        return cache[817] ?? Load(817, 59241, 410);
    }
    public static string hT()
    {
        return cache[818] ?? Load(818, 59651, 17);
    }
    public static string ht()
    {
        return cache[819] ?? Load(819, 59668, 10);
    }
    public static string hU()
    {
        return cache[820] ?? Load(820, 59678, 16);
    }
    public static string hu()
    {
        return cache[821] ?? Load(821, 59694, 52);
    }
    public static string hV()
    {
        return cache[822] ?? Load(822, 59746, 13);
    }
    public static string hv()
    {
        return cache[823] ?? Load(823, 59759, 6);
    }
    public static string hW()
    {
        return cache[824] ?? Load(824, 59765, 23);
    }
    public static string hw()
    {
        return cache[825] ?? Load(825, 59788, 5);
    }
    public static string hX()
    {
        return cache[826] ?? Load(826, 59793, 7);
    }
    public static string hx()
    {
        return cache[827] ?? Load(827, 59800, 27);
    }
    public static string hY()
    {
        return cache[828] ?? Load(828, 59827, 218);
    }
    public static string hy()
    {
        // Slot 829 decodes 324 bytes from 60045. The following offset is 60369, which is 60045 +
        // 324.
        return cache[829] ?? Load(829, 60045, 324);
    }
    public static string hZ()
    {
        return cache[830] ?? Load(830, 60369, 33);
    }
    public static string hz()
    {
        return cache[831] ?? Load(831, 60402, 51);
    }
    public static string IA()
    {
        return cache[832] ?? Load(832, 60453, 48);
    }
    public static string Ia()
    {
        return cache[833] ?? Load(833, 60501, 53);
    }
    public static string IB()
    {
        return cache[834] ?? Load(834, 60554, 53);
    }
    public static string Ib()
    {
        return cache[835] ?? Load(835, 60607, 111);
    }
    public static string IC()
    {
        return cache[836] ?? Load(836, 60718, 159);
    }
    public static string Ic()
    {
        return cache[837] ?? Load(837, 60877, 63);
    }
    public static string ID()
    {
        return cache[838] ?? Load(838, 60940, 33);
    }
    public static string Id()
    {
        return cache[839] ?? Load(839, 60973, 240);
    }
    public static string IE()
    {
        // Slot 840 is the widest slice in the table, 1138 bytes from 61213. The next slice starts
        // at 62351, which is 61213 + 1138. A miss here performs the single largest decode, and
        // later calls just read the slot.
        return cache[840] ?? Load(840, 61213, 1138);
    }
    public static string Ie()
    {
        return cache[841] ?? Load(841, 62351, 30);
    }
    public static string IF()
    {
        return cache[842] ?? Load(842, 62381, 42);
    }
    public static string If()
    {
        return cache[843] ?? Load(843, 62423, 24);
    }
    public static string IG()
    {
        return cache[844] ?? Load(844, 62447, 138);
    }
    public static string Ig()
    {
        return cache[845] ?? Load(845, 62585, 57);
    }
    public static string IH()
    {
        return cache[846] ?? Load(846, 62642, 15);
    }
    public static string Ih()
    {
        return cache[847] ?? Load(847, 62657, 72);
    }
    public static string II()
    {
        return cache[848] ?? Load(848, 62729, 33);
    }
    public static string Ii()
    {
        return cache[849] ?? Load(849, 62762, 18);
    }
    public static string IJ()
    {
        return cache[850] ?? Load(850, 62780, 30);
    }
    public static string Ij()
    {
        return cache[851] ?? Load(851, 62810, 36);
    }
    public static string IK()
    {
        return cache[852] ?? Load(852, 62846, 548);
    }
    public static string Ik()
    {
        // Slot 853 spans 810 bytes from 63394. The next accessor begins at 64204, which is 63394 +
        // 810.
        return cache[853] ?? Load(853, 63394, 810);
    }
    public static string IL()
    {
        return cache[854] ?? Load(854, 64204, 63);
    }
    public static string Il()
    {
        return cache[855] ?? Load(855, 64267, 103);
    }
    public static string IM()
    {
        return cache[856] ?? Load(856, 64370, 93);
    }
    public static string Im()
    {
        return cache[857] ?? Load(857, 64463, 144);
    }
    public static string IN()
    {
        return cache[858] ?? Load(858, 64607, 139);
    }
    public static string In()
    {
        return cache[859] ?? Load(859, 64746, 36);
    }
    public static string IO()
    {
        return cache[860] ?? Load(860, 64782, 59);
    }
    public static string Io()
    {
        return cache[861] ?? Load(861, 64841, 20);
    }
    public static string IP()
    {
        return cache[862] ?? Load(862, 64861, 16);
    }
    public static string Ip()
    {
        return cache[863] ?? Load(863, 64877, 98);
    }
    public static string IQ()
    {
        // Slot 864 reads 520 bytes from 64975. The next slice starts at 65495, which is 64975 +
        // 520.
        return cache[864] ?? Load(864, 64975, 520);
    }
    public static string Iq()
    {
        return cache[865] ?? Load(865, 65495, 16);
    }
    public static string IR()
    {
        return cache[866] ?? Load(866, 65511, 15);
    }
    public static string Ir()
    {
        return cache[867] ?? Load(867, 65526, 6);
    }
    public static string IS()
    {
        // Slot 868 takes 50 bytes from 65532. Offsets and lengths are plain int values, so
        // positions past 65535 need no special handling, and the next slice starts at 65582.
        return cache[868] ?? Load(868, 65532, 50);
    }
    public static string Is()
    {
        return cache[869] ?? Load(869, 65582, 18);
    }
    public static string IT()
    {
        return cache[870] ?? Load(870, 65600, 6);
    }
    public static string It()
    {
        return cache[871] ?? Load(871, 65606, 16);
    }
    public static string IU()
    {
        return cache[872] ?? Load(872, 65622, 11);
    }
    public static string Iu()
    {
        return cache[873] ?? Load(873, 65633, 6);
    }
    public static string IV()
    {
        return cache[874] ?? Load(874, 65639, 15);
    }
    public static string Iv()
    {
        return cache[875] ?? Load(875, 65654, 18);
    }
    public static string IW()
    {
        return cache[876] ?? Load(876, 65672, 238);
    }
    public static string Iw()
    {
        // Slot 877 decodes 292 bytes from 65910. The following offset is 66202, which is 65910 +
        // 292.
        return cache[877] ?? Load(877, 65910, 292);
    }
    public static string IX()
    {
        return cache[878] ?? Load(878, 66202, 23);
    }
    public static string Ix()
    {
        return cache[879] ?? Load(879, 66225, 62);
    }
    public static string IY()
    {
        return cache[880] ?? Load(880, 66287, 51);
    }
    public static string Iy()
    {
        return cache[881] ?? Load(881, 66338, 58);
    }
    public static string IZ()
    {
        return cache[882] ?? Load(882, 66396, 51);
    }
    public static string Iz()
    {
        return cache[883] ?? Load(883, 66447, 100);
    }
    public static string iA()
    {
        return cache[884] ?? Load(884, 66547, 65);
    }
    public static string ia()
    {
        return cache[885] ?? Load(885, 66612, 18);
    }
    public static string iB()
    {
        return cache[886] ?? Load(886, 66630, 33);
    }
    public static string ib()
    {
        return cache[887] ?? Load(887, 66663, 213);
    }
    public static string iC()
    {
        // Slot 888 spans 858 bytes from 66876. The next accessor begins at 67734, which is 66876 +
        // 858.
        return cache[888] ?? Load(888, 66876, 858);
    }
    public static string ic()
    {
        return cache[889] ?? Load(889, 67734, 35);
    }
    public static string iD()
    {
        return cache[890] ?? Load(890, 67769, 33);
    }
    public static string id()
    {
        return cache[891] ?? Load(891, 67802, 25);
    }
    public static string iE()
    {
        return cache[892] ?? Load(892, 67827, 62);
    }
    public static string ie()
    {
        return cache[893] ?? Load(893, 67889, 29);
    }
    public static string iF()
    {
        return cache[894] ?? Load(894, 67918, 8);
    }
    public static string @if()
    {
        // Slot 895 reads 52 bytes from 67926. The next slice starts at 67978, which is 67926 + 52.
        return cache[895] ?? Load(895, 67926, 52);
    }
    public static string iG()
    {
        return cache[896] ?? Load(896, 67978, 16);
    }
    public static string ig()
    {
        return cache[897] ?? Load(897, 67994, 18);
    }
    public static string iH()
    {
        return cache[898] ?? Load(898, 68012, 10);
    }
    public static string ih()
    {
        return cache[899] ?? Load(899, 68022, 38);
    }
    public static string iI()
    {
        return cache[900] ?? Load(900, 68060, 342);
    }
    public static string ii()
    {
        // Slot 901 decodes 482 bytes from 68402. The following offset is 68884, which is 68402 +
        // 482.
        return cache[901] ?? Load(901, 68402, 482);
    }
    public static string iJ()
    {
        return cache[902] ?? Load(902, 68884, 55);
    }
    public static string ij()
    {
        return cache[903] ?? Load(903, 68939, 91);
    }
    public static string iK()
    {
        return cache[904] ?? Load(904, 69030, 110);
    }
    public static string ik()
    {
        return cache[905] ?? Load(905, 69140, 117);
    }
    public static string iL()
    {
        return cache[906] ?? Load(906, 69257, 79);
    }
    public static string il()
    {
        return cache[907] ?? Load(907, 69336, 39);
    }
    public static string iM()
    {
        return cache[908] ?? Load(908, 69375, 57);
    }
    public static string im()
    {
        return cache[909] ?? Load(909, 69432, 6);
    }
    public static string iN()
    {
        return cache[910] ?? Load(910, 69438, 15);
    }
    public static string @in()
    {
        // Slot 911 reads 97 bytes from 69453, ending where the next slot begins, at 69550.
        return cache[911] ?? Load(911, 69453, 97);
    }
    public static string iO()
    {
        // Slot 912 spans 378 bytes from 69550. The next accessor starts at 69928, which is 69550 +
        // 378.
        return cache[912] ?? Load(912, 69550, 378);
    }
    public static string io()
    {
        return cache[913] ?? Load(913, 69928, 12);
    }
    public static string iP()
    {
        return cache[914] ?? Load(914, 69940, 9);
    }
    public static string ip()
    {
        return cache[915] ?? Load(915, 69949, 6);
    }
    public static string iQ()
    {
        return cache[916] ?? Load(916, 69955, 49);
    }
    public static string iq()
    {
        return cache[917] ?? Load(917, 70004, 18);
    }
    public static string iR()
    {
        return cache[918] ?? Load(918, 70022, 9);
    }
    public static string ir()
    {
        return cache[919] ?? Load(919, 70031, 18);
    }
    public static string iS()
    {
        return cache[920] ?? Load(920, 70049, 6);
    }
    public static string @is()
    {
        // Slot 921 takes 6 bytes from 70055. The next slice begins at 70061, which is 70055 + 6.
        return cache[921] ?? Load(921, 70055, 6);
    }
    public static string iT()
    {
        return cache[922] ?? Load(922, 70061, 6);
    }
    public static string it()
    {
        return cache[923] ?? Load(923, 70067, 15);
    }
    public static string iU()
    {
        return cache[924] ?? Load(924, 70082, 177);
    }
    public static string iu()
    {
        // Slot 925 decodes 264 bytes from 70259. The following offset is 70523, which is 70259 +
        // 264.
        return cache[925] ?? Load(925, 70259, 264);
    }
    public static string iV()
    {
        return cache[926] ?? Load(926, 70523, 24);
    }
    public static string iv()
    {
        return cache[927] ?? Load(927, 70547, 46);
    }
    public static string iW()
    {
        return cache[928] ?? Load(928, 70593, 27);
    }
    public static string iw()
    {
        return cache[929] ?? Load(929, 70620, 51);
    }
    public static string iX()
    {
        return cache[930] ?? Load(930, 70671, 25);
    }
    public static string ix()
    {
        return cache[931] ?? Load(931, 70696, 39);
    }
    public static string iY()
    {
        return cache[932] ?? Load(932, 70735, 45);
    }
    public static string iy()
    {
        return cache[933] ?? Load(933, 70780, 21);
    }
    public static string iZ()
    {
        return cache[934] ?? Load(934, 70801, 15);
    }
    public static string iz()
    {
        return cache[935] ?? Load(935, 70816, 91);
    }
    public static string JA()
    {
        // Slot 936 spans 393 bytes from 70907. The next accessor begins at 71300, which is 70907 +
        // 393.
        return cache[936] ?? Load(936, 70907, 393);
    }
    public static string Ja()
    {
        return cache[937] ?? Load(937, 71300, 15);
    }
    public static string JB()
    {
        return cache[938] ?? Load(938, 71315, 6);
    }
    public static string Jb()
    {
        return cache[939] ?? Load(939, 71321, 49);
    }
    public static string JC()
    {
        return cache[940] ?? Load(940, 71370, 12);
    }
    public static string Jc()
    {
        return cache[941] ?? Load(941, 71382, 18);
    }
    public static string JD()
    {
        return cache[942] ?? Load(942, 71400, 12);
    }
    public static string Jd()
    {
        return cache[943] ?? Load(943, 71412, 15);
    }
    public static string JE()
    {
        return cache[944] ?? Load(944, 71427, 182);
    }
    public static string Je()
    {
        // Slot 945 reads 273 bytes from 71609. The next slice starts at 71882, which is 71609 +
        // 273.
        return cache[945] ?? Load(945, 71609, 273);
    }
    public static string JF()
    {
        return cache[946] ?? Load(946, 71882, 24);
    }
    public static string Jf()
    {
        return cache[947] ?? Load(947, 71906, 45);
    }
    public static string JG()
    {
        return cache[948] ?? Load(948, 71951, 51);
    }
    public static string Jg()
    {
        return cache[949] ?? Load(949, 72002, 57);
    }
    public static string JH()
    {
        return cache[950] ?? Load(950, 72059, 25);
    }
    public static string Jh()
    {
        return cache[951] ?? Load(951, 72084, 56);
    }
    public static string JI()
    {
        return cache[952] ?? Load(952, 72140, 78);
    }
    public static string Ji()
    {
        return cache[953] ?? Load(953, 72218, 8);
    }
    public static string JJ()
    {
        return cache[954] ?? Load(954, 72226, 10);
    }
    public static string Jj()
    {
        return cache[955] ?? Load(955, 72236, 110);
    }
    public static string JK()
    {
        // Slot 956 decodes 663 bytes from 72346. The following offset is 73009, which is 72346 +
        // 663.
        return cache[956] ?? Load(956, 72346, 663);
    }
    public static string Jk()
    {
        return cache[957] ?? Load(957, 73009, 9);
    }
    public static string JL()
    {
        return cache[958] ?? Load(958, 73018, 19);
    }
    public static string Jl()
    {
        return cache[959] ?? Load(959, 73037, 13);
    }
    public static string JM()
    {
        return cache[960] ?? Load(960, 73050, 93);
    }
    public static string Jm()
    {
        return cache[961] ?? Load(961, 73143, 19);
    }
    public static string JN()
    {
        return cache[962] ?? Load(962, 73162, 11);
    }
    public static string Jn()
    {
        return cache[963] ?? Load(963, 73173, 32);
    }
    public static string JO()
    {
        return cache[964] ?? Load(964, 73205, 12);
    }
    public static string Jo()
    {
        return cache[965] ?? Load(965, 73217, 10);
    }
    public static string JP()
    {
        return cache[966] ?? Load(966, 73227, 8);
    }
    public static string Jp()
    {
        return cache[967] ?? Load(967, 73235, 31);
    }
    public static string JQ()
    {
        return cache[968] ?? Load(968, 73266, 301);
    }
    public static string Jq()
    {
        // Slot 969 spans 399 bytes from 73567. The next accessor starts at 73966, which is 73567 +
        // 399.
        return cache[969] ?? Load(969, 73567, 399);
    }
    public static string JR()
    {
        return cache[970] ?? Load(970, 73966, 49);
    }
    public static string Jr()
    {
        return cache[971] ?? Load(971, 74015, 58);
    }
    public static string JS()
    {
        return cache[972] ?? Load(972, 74073, 52);
    }
    public static string Js()
    {
        return cache[973] ?? Load(973, 74125, 63);
    }
    public static string JT()
    {
        return cache[974] ?? Load(974, 74188, 55);
    }
    public static string Jt()
    {
        return cache[975] ?? Load(975, 74243, 15);
    }
    /// <summary>
    /// This is the last accessor, and its slot 976 is the highest index used. That is why cache
    /// must hold at least 977 elements, and why a shorter array makes this lookup throw before Load
    /// can run.
    /// </summary>
    public static string JU()
    {
        // Reads 4 bytes from 74258, so data must be at least 74262 bytes long. If it is shorter,
        // GetString throws ArgumentOutOfRangeException, slot 976 stays null, and each later call
        // throws again until a longer array is assigned.
        return cache[976] ?? Load(976, 74258, 4);
    }
 }
