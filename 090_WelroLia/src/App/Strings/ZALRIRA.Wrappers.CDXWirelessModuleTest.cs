/*
 * Turns fixed byte ranges of one shared UTF-8 buffer into strings on first request and reuses the
 * stored result on later requests. Each public accessor looks in its own slot of the shared string
 * array. On a miss it passes its slot index, byte offset and byte length to the private decoder.
 * The decoder decodes that range and writes the string into the slot before returning it, so the
 * next call skips decoding. Both static arrays must be assigned before any accessor runs. The
 * ranges sit end to end: each offset is the previous offset plus the previous length, running from
 * byte 0 to byte 15083.
 */
using System.Runtime.InteropServices;
using System.Text;

namespace App.Strings
{
  // ----------------------------------------------------------
  [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
  internal partial class StringCache
  {
    // ----------------------------------------------------------
    internal static byte[] Blob;

    // ----------------------------------------------------------
    internal static string[] Cache;

    // ----------------------------------------------------------
    private static string DecodeAndCache(
      int id,
      int offset,
      int length)
    {
      // GetString reads exactly length bytes starting at offset. Length counts bytes, not
      // characters, so a range holding multi-byte characters gives a shorter string: a 3-byte
      // character in a 3-byte range yields a string of Length 1. The range must lie inside Blob.
      // If offset plus length is greater than Blob.Length, ArgumentOutOfRangeException is thrown,
      // and a null Blob throws ArgumentNullException. Byte sequences that are not valid UTF-8
      // become U+FFFD under the default fallback of Encoding.UTF8 rather than raising an error.
      string text = Encoding.UTF8.GetString(Blob, offset, length);
      // Writing the slot before returning is what makes caching work: on the next call the
      // accessor's null-coalescing check finds a non-null value and never comes here. Cache must
      // be non-null and hold more than id elements. Otherwise this line throws
      // NullReferenceException or IndexOutOfRangeException after the decode has already run, and
      // nothing is kept. If two threads miss the same slot together, each decodes and writes; both
      // strings hold the same text, and the later write stays.
      Cache[id] = text;
      // In single-threaded use, the first caller gets the same instance that later calls read
      // straight from Cache. Repeated calls for one slot therefore return reference-equal strings
      // and allocate nothing after the first.
      return text;
    }

    // ----------------------------------------------------------
    public static string Text0() => Cache[0] ?? DecodeAndCache(0, 0, 14);
    /// <summary>
    /// Example of the offset chain: Text1 starts at 14, which is Text0's offset 0 plus its length
    /// 14, and it ends at 14 + 9 = 23, where Text2 begins. If one range's length changes, every
    /// later offset must shift by the same number of bytes, and Blob must be rebuilt to match.
    /// </summary>
    public static string Text1() => Cache[1] ?? DecodeAndCache(1, 14, 9);
    /// <summary>
    /// The slot read before ?? and the id passed to DecodeAndCache must be the same number. If they
    /// differed, this accessor would never find its own slot filled and would decode on every call,
    /// and it would also overwrite the text cached for another accessor.
    /// </summary>
    public static string Text2() => Cache[2] ?? DecodeAndCache(2, 23, 12);
    public static string Text3() => Cache[3] ?? DecodeAndCache(3, 35, 17);
    public static string Text4() => Cache[4] ?? DecodeAndCache(4, 52, 15);
    public static string Text5() => Cache[5] ?? DecodeAndCache(5, 67, 19);
    public static string Text6() => Cache[6] ?? DecodeAndCache(6, 86, 8);
    public static string Text7() => Cache[7] ?? DecodeAndCache(7, 94, 19);
    /// <summary>
    /// A zero-length range: GetString returns an empty string, not null. That value is stored, so
    /// later calls find a non-null slot and do not decode again. Offset 113 is shared with Text9
    /// because an empty range takes up no bytes.
    /// </summary>
    public static string Text8() => Cache[8] ?? DecodeAndCache(8, 113, 0);
    /// <summary>
    /// Starts at 113 because the range before it used zero bytes (113 + 0 = 113). It covers bytes
    /// 113 and 114 and ends where Text10 begins at 115.
    /// </summary>
    public static string Text9() => Cache[9] ?? DecodeAndCache(9, 113, 2);
    public static string Text10() => Cache[10] ?? DecodeAndCache(10, 115, 1);
    public static string Text11() => Cache[11] ?? DecodeAndCache(11, 116, 2);
    public static string Text12() => Cache[12] ?? DecodeAndCache(12, 118, 14);
    public static string Text13() => Cache[13] ?? DecodeAndCache(13, 132, 2);
    public static string Text14() => Cache[14] ?? DecodeAndCache(14, 134, 18);
    public static string Text15() => Cache[15] ?? DecodeAndCache(15, 152, 2);
    public static string Text16() => Cache[16] ?? DecodeAndCache(16, 154, 9);
    public static string Text17() => Cache[17] ?? DecodeAndCache(17, 163, 2);
    public static string Text18() => Cache[18] ?? DecodeAndCache(18, 165, 5);
    public static string Text19() => Cache[19] ?? DecodeAndCache(19, 170, 2);
    public static string Text20() => Cache[20] ?? DecodeAndCache(20, 172, 7);
    public static string Text21() => Cache[21] ?? DecodeAndCache(21, 179, 2);
    public static string Text22() => Cache[22] ?? DecodeAndCache(22, 181, 16);
    public static string Text23() => Cache[23] ?? DecodeAndCache(23, 197, 7);
    public static string Text24() => Cache[24] ?? DecodeAndCache(24, 204, 2);
    public static string Text25() => Cache[25] ?? DecodeAndCache(25, 206, 8);
    public static string Text26() => Cache[26] ?? DecodeAndCache(26, 214, 5);
    public static string Text27() => Cache[27] ?? DecodeAndCache(27, 219, 16);
    public static string Text28() => Cache[28] ?? DecodeAndCache(28, 235, 5);
    public static string Text29() => Cache[29] ?? DecodeAndCache(29, 240, 18);
    public static string Text30() => Cache[30] ?? DecodeAndCache(30, 258, 5);
    /// <summary>
    /// Accessors do not depend on each other. Any accessor may be called first and in any order,
    /// because each one reads only its own slot and its own byte range.
    /// </summary>
    public static string Text31() => Cache[31] ?? DecodeAndCache(31, 263, 17);
    public static string Text32() => Cache[32] ?? DecodeAndCache(32, 280, 2);
    public static string Text33() => Cache[33] ?? DecodeAndCache(33, 282, 9);
    public static string Text34() => Cache[34] ?? DecodeAndCache(34, 291, 2);
    public static string Text35() => Cache[35] ?? DecodeAndCache(35, 293, 5);
    public static string Text36() => Cache[36] ?? DecodeAndCache(36, 298, 2);
    public static string Text37() => Cache[37] ?? DecodeAndCache(37, 300, 9);
    public static string Text38() => Cache[38] ?? DecodeAndCache(38, 309, 2);
    public static string Text39() => Cache[39] ?? DecodeAndCache(39, 311, 10);
    public static string Text40() => Cache[40] ?? DecodeAndCache(40, 321, 2);
    public static string Text41() => Cache[41] ?? DecodeAndCache(41, 323, 8);
    public static string Text42() => Cache[42] ?? DecodeAndCache(42, 331, 2);
    public static string Text43() => Cache[43] ?? DecodeAndCache(43, 333, 6);
    public static string Text44() => Cache[44] ?? DecodeAndCache(44, 339, 2);
    public static string Text45() => Cache[45] ?? DecodeAndCache(45, 341, 11);
    public static string Text46() => Cache[46] ?? DecodeAndCache(46, 352, 2);
    public static string Text47() => Cache[47] ?? DecodeAndCache(47, 354, 8);
    public static string Text48() => Cache[48] ?? DecodeAndCache(48, 362, 2);
    public static string Text49() => Cache[49] ?? DecodeAndCache(49, 364, 9);
    public static string Text50() => Cache[50] ?? DecodeAndCache(50, 373, 2);
    public static string Text51() => Cache[51] ?? DecodeAndCache(51, 375, 9);
    public static string Text52() => Cache[52] ?? DecodeAndCache(52, 384, 2);
    public static string Text53() => Cache[53] ?? DecodeAndCache(53, 386, 15);
    public static string Text54() => Cache[54] ?? DecodeAndCache(54, 401, 2);
    public static string Text55() => Cache[55] ?? DecodeAndCache(55, 403, 16);
    public static string Text56() => Cache[56] ?? DecodeAndCache(56, 419, 2);
    public static string Text57() => Cache[57] ?? DecodeAndCache(57, 421, 10);
    public static string Text58() => Cache[58] ?? DecodeAndCache(58, 431, 2);
    public static string Text59() => Cache[59] ?? DecodeAndCache(59, 433, 5);
    public static string Text60() => Cache[60] ?? DecodeAndCache(60, 438, 5);
    /// <summary>
    /// Any exception from the decoder, such as a too-short Blob or a missing Cache, passes straight
    /// out of the accessor. The slot stays null, so the next call tries to decode again.
    /// </summary>
    public static string Text61() => Cache[61] ?? DecodeAndCache(61, 443, 5);
    public static string Text62() => Cache[62] ?? DecodeAndCache(62, 448, 2);
    public static string Text63() => Cache[63] ?? DecodeAndCache(63, 450, 6);
    public static string Text64() => Cache[64] ?? DecodeAndCache(64, 456, 5);
    public static string Text65() => Cache[65] ?? DecodeAndCache(65, 461, 19);
    public static string Text66() => Cache[66] ?? DecodeAndCache(66, 480, 5);
    public static string Text67() => Cache[67] ?? DecodeAndCache(67, 485, 21);
    public static string Text68() => Cache[68] ?? DecodeAndCache(68, 506, 2);
    public static string Text69() => Cache[69] ?? DecodeAndCache(69, 508, 8);
    public static string Text70() => Cache[70] ?? DecodeAndCache(70, 516, 2);
    public static string Text71() => Cache[71] ?? DecodeAndCache(71, 518, 14);
    public static string Text72() => Cache[72] ?? DecodeAndCache(72, 532, 2);
    public static string Text73() => Cache[73] ?? DecodeAndCache(73, 534, 11);
    public static string Text74() => Cache[74] ?? DecodeAndCache(74, 545, 2);
    public static string Text75() => Cache[75] ?? DecodeAndCache(75, 547, 13);
    public static string Text76() => Cache[76] ?? DecodeAndCache(76, 560, 2);
    public static string Text77() => Cache[77] ?? DecodeAndCache(77, 562, 6);
    public static string Text78() => Cache[78] ?? DecodeAndCache(78, 568, 2);
    public static string Text79() => Cache[79] ?? DecodeAndCache(79, 570, 7);
    public static string Text80() => Cache[80] ?? DecodeAndCache(80, 577, 2);
    public static string Text81() => Cache[81] ?? DecodeAndCache(81, 579, 21);
    public static string Text82() => Cache[82] ?? DecodeAndCache(82, 600, 2);
    public static string Text83() => Cache[83] ?? DecodeAndCache(83, 602, 8);
    public static string Text84() => Cache[84] ?? DecodeAndCache(84, 610, 2);
    public static string Text85() => Cache[85] ?? DecodeAndCache(85, 612, 20);
    public static string Text86() => Cache[86] ?? DecodeAndCache(86, 632, 5);
    public static string Text87() => Cache[87] ?? DecodeAndCache(87, 637, 12);
    public static string Text88() => Cache[88] ?? DecodeAndCache(88, 649, 5);
    public static string Text89() => Cache[89] ?? DecodeAndCache(89, 654, 10);
    public static string Text90() => Cache[90] ?? DecodeAndCache(90, 664, 5);
    public static string Text91() => Cache[91] ?? DecodeAndCache(91, 669, 6);
    public static string Text92() => Cache[92] ?? DecodeAndCache(92, 675, 5);
    public static string Text93() => Cache[93] ?? DecodeAndCache(93, 680, 12);
    public static string Text94() => Cache[94] ?? DecodeAndCache(94, 692, 18);
    public static string Text95() => Cache[95] ?? DecodeAndCache(95, 710, 5);
    public static string Text96() => Cache[96] ?? DecodeAndCache(96, 715, 6);
    public static string Text97() => Cache[97] ?? DecodeAndCache(97, 721, 2);
    public static string Text98() => Cache[98] ?? DecodeAndCache(98, 723, 14);
    /// <summary>
    /// A one-byte range gives a one-character string only when that byte is below 0x80. A lone byte
    /// of a multi-byte sequence decodes to U+FFFD instead.
    /// </summary>
    public static string Text99() => Cache[99] ?? DecodeAndCache(99, 737, 1);
    public static string Text100() => Cache[100] ?? DecodeAndCache(100, 738, 15);
    /// <summary>
    /// Worked offset: 753 is Text100's 738 plus its 15 bytes. This range runs 54 bytes to 807,
    /// which is exactly where Text102 starts.
    /// </summary>
    public static string Text101() => Cache[101] ?? DecodeAndCache(101, 753, 54);
    public static string Text102() => Cache[102] ?? DecodeAndCache(102, 807, 57);
    public static string Text103() => Cache[103] ?? DecodeAndCache(103, 864, 50);
    public static string Text104() => Cache[104] ?? DecodeAndCache(104, 914, 10);
    public static string Text105() => Cache[105] ?? DecodeAndCache(105, 924, 54);
    public static string Text106() => Cache[106] ?? DecodeAndCache(106, 978, 53);
    public static string Text107() => Cache[107] ?? DecodeAndCache(107, 1031, 3);
    public static string Text108() => Cache[108] ?? DecodeAndCache(108, 1034, 4);
    public static string Text109() => Cache[109] ?? DecodeAndCache(109, 1038, 3);
    public static string Text110() => Cache[110] ?? DecodeAndCache(110, 1041, 4);
    public static string Text111() => Cache[111] ?? DecodeAndCache(111, 1045, 4);
    public static string Text112() => Cache[112] ?? DecodeAndCache(112, 1049, 6);
    public static string Text113() => Cache[113] ?? DecodeAndCache(113, 1055, 7);
    public static string Text114() => Cache[114] ?? DecodeAndCache(114, 1062, 7);
    public static string Text115() => Cache[115] ?? DecodeAndCache(115, 1069, 44);
    public static string Text116() => Cache[116] ?? DecodeAndCache(116, 1113, 19);
    public static string Text117() => Cache[117] ?? DecodeAndCache(117, 1132, 19);
    public static string Text118() => Cache[118] ?? DecodeAndCache(118, 1151, 19);
    public static string Text119() => Cache[119] ?? DecodeAndCache(119, 1170, 20);
    public static string Text120() => Cache[120] ?? DecodeAndCache(120, 1190, 18);
    /// <summary>
    /// Three bytes can decode to one to three characters, depending on whether they form a single
    /// multi-byte sequence or three single-byte ones. Callers must not assume string Length equals
    /// the byte count given here.
    /// </summary>
    public static string Text121() => Cache[121] ?? DecodeAndCache(121, 1208, 3);
    public static string Text122() => Cache[122] ?? DecodeAndCache(122, 1211, 5);
    public static string Text123() => Cache[123] ?? DecodeAndCache(123, 1216, 21);
    public static string Text124() => Cache[124] ?? DecodeAndCache(124, 1237, 12);
    public static string Text125() => Cache[125] ?? DecodeAndCache(125, 1249, 23);
    public static string Text126() => Cache[126] ?? DecodeAndCache(126, 1272, 5);
    public static string Text127() => Cache[127] ?? DecodeAndCache(127, 1277, 38);
    public static string Text128() => Cache[128] ?? DecodeAndCache(128, 1315, 14);
    public static string Text129() => Cache[129] ?? DecodeAndCache(129, 1329, 3);
    public static string Text130() => Cache[130] ?? DecodeAndCache(130, 1332, 21);
    public static string Text131() => Cache[131] ?? DecodeAndCache(131, 1353, 11);
    public static string Text132() => Cache[132] ?? DecodeAndCache(132, 1364, 3);
    public static string Text133() => Cache[133] ?? DecodeAndCache(133, 1367, 5);
    public static string Text134() => Cache[134] ?? DecodeAndCache(134, 1372, 25);
    public static string Text135() => Cache[135] ?? DecodeAndCache(135, 1397, 11);
    public static string Text136() => Cache[136] ?? DecodeAndCache(136, 1408, 1);
    public static string Text137() => Cache[137] ?? DecodeAndCache(137, 1409, 11);
    public static string Text138() => Cache[138] ?? DecodeAndCache(138, 1420, 6);
    public static string Text139() => Cache[139] ?? DecodeAndCache(139, 1426, 10);
    public static string Text140() => Cache[140] ?? DecodeAndCache(140, 1436, 5);
    /// <summary>
    /// At 2847 bytes this is the largest range, covering bytes 1441 through 4287. After the first
    /// call the whole decoded string stays referenced by the static Cache array for as long as that
    /// array and slot are not replaced.
    /// </summary>
    public static string Text141() => Cache[141] ?? DecodeAndCache(141, 1441, 2847);
    public static string Text142() => Cache[142] ?? DecodeAndCache(142, 4288, 9);
    public static string Text143() => Cache[143] ?? DecodeAndCache(143, 4297, 2);
    public static string Text144() => Cache[144] ?? DecodeAndCache(144, 4299, 25);
    public static string Text145() => Cache[145] ?? DecodeAndCache(145, 4324, 2);
    public static string Text146() => Cache[146] ?? DecodeAndCache(146, 4326, 9);
    public static string Text147() => Cache[147] ?? DecodeAndCache(147, 4335, 7);
    public static string Text148() => Cache[148] ?? DecodeAndCache(148, 4342, 26);
    public static string Text149() => Cache[149] ?? DecodeAndCache(149, 4368, 11);
    public static string Text150() => Cache[150] ?? DecodeAndCache(150, 4379, 1);
    public static string Text151() => Cache[151] ?? DecodeAndCache(151, 4380, 24);
    public static string Text152() => Cache[152] ?? DecodeAndCache(152, 4404, 18);
    public static string Text153() => Cache[153] ?? DecodeAndCache(153, 4422, 4);
    public static string Text154() => Cache[154] ?? DecodeAndCache(154, 4426, 28);
    public static string Text155() => Cache[155] ?? DecodeAndCache(155, 4454, 6);
    public static string Text156() => Cache[156] ?? DecodeAndCache(156, 4460, 6);
    public static string Text157() => Cache[157] ?? DecodeAndCache(157, 4466, 5);
    public static string Text158() => Cache[158] ?? DecodeAndCache(158, 4471, 21);
    public static string Text159() => Cache[159] ?? DecodeAndCache(159, 4492, 9);
    public static string Text160() => Cache[160] ?? DecodeAndCache(160, 4501, 5);
    public static string Text161() => Cache[161] ?? DecodeAndCache(161, 4506, 66);
    public static string Text162() => Cache[162] ?? DecodeAndCache(162, 4572, 11);
    public static string Text163() => Cache[163] ?? DecodeAndCache(163, 4583, 11);
    public static string Text164() => Cache[164] ?? DecodeAndCache(164, 4594, 1);
    public static string Text165() => Cache[165] ?? DecodeAndCache(165, 4595, 51);
    public static string Text166() => Cache[166] ?? DecodeAndCache(166, 4646, 7);
    public static string Text167() => Cache[167] ?? DecodeAndCache(167, 4653, 9);
    public static string Text168() => Cache[168] ?? DecodeAndCache(168, 4662, 11);
    public static string Text169() => Cache[169] ?? DecodeAndCache(169, 4673, 34);
    public static string Text170() => Cache[170] ?? DecodeAndCache(170, 4707, 8);
    /// <summary>
    /// Decoding is lazy per slot. Calling one accessor fills only its own slot and leaves the other
    /// 376 slots untouched.
    /// </summary>
    public static string Text171() => Cache[171] ?? DecodeAndCache(171, 4715, 4);
    public static string Text172() => Cache[172] ?? DecodeAndCache(172, 4719, 17);
    public static string Text173() => Cache[173] ?? DecodeAndCache(173, 4736, 6);
    public static string Text174() => Cache[174] ?? DecodeAndCache(174, 4742, 3);
    public static string Text175() => Cache[175] ?? DecodeAndCache(175, 4745, 52);
    public static string Text176() => Cache[176] ?? DecodeAndCache(176, 4797, 30);
    public static string Text177() => Cache[177] ?? DecodeAndCache(177, 4827, 54);
    public static string Text178() => Cache[178] ?? DecodeAndCache(178, 4881, 9);
    public static string Text179() => Cache[179] ?? DecodeAndCache(179, 4890, 28);
    public static string Text180() => Cache[180] ?? DecodeAndCache(180, 4918, 21);
    public static string Text181() => Cache[181] ?? DecodeAndCache(181, 4939, 5);
    public static string Text182() => Cache[182] ?? DecodeAndCache(182, 4944, 24);
    public static string Text183() => Cache[183] ?? DecodeAndCache(183, 4968, 20);
    public static string Text184() => Cache[184] ?? DecodeAndCache(184, 4988, 6);
    public static string Text185() => Cache[185] ?? DecodeAndCache(185, 4994, 17);
    public static string Text186() => Cache[186] ?? DecodeAndCache(186, 5011, 27);
    public static string Text187() => Cache[187] ?? DecodeAndCache(187, 5038, 19);
    public static string Text188() => Cache[188] ?? DecodeAndCache(188, 5057, 4);
    public static string Text189() => Cache[189] ?? DecodeAndCache(189, 5061, 11);
    public static string Text190() => Cache[190] ?? DecodeAndCache(190, 5072, 13);
    public static string Text191() => Cache[191] ?? DecodeAndCache(191, 5085, 11);
    public static string Text192() => Cache[192] ?? DecodeAndCache(192, 5096, 13);
    public static string Text193() => Cache[193] ?? DecodeAndCache(193, 5109, 23);
    public static string Text194() => Cache[194] ?? DecodeAndCache(194, 5132, 18);
    public static string Text195() => Cache[195] ?? DecodeAndCache(195, 5150, 1);
    public static string Text196() => Cache[196] ?? DecodeAndCache(196, 5151, 15);
    public static string Text197() => Cache[197] ?? DecodeAndCache(197, 5166, 3);
    public static string Text198() => Cache[198] ?? DecodeAndCache(198, 5169, 22);
    public static string Text199() => Cache[199] ?? DecodeAndCache(199, 5191, 5);
    public static string Text200() => Cache[200] ?? DecodeAndCache(200, 5196, 4);
    public static string Text201() => Cache[201] ?? DecodeAndCache(201, 5200, 8);
    public static string Text202() => Cache[202] ?? DecodeAndCache(202, 5208, 13);
    public static string Text203() => Cache[203] ?? DecodeAndCache(203, 5221, 14);
    public static string Text204() => Cache[204] ?? DecodeAndCache(204, 5235, 11);
    public static string Text205() => Cache[205] ?? DecodeAndCache(205, 5246, 5);
    public static string Text206() => Cache[206] ?? DecodeAndCache(206, 5251, 8);
    public static string Text207() => Cache[207] ?? DecodeAndCache(207, 5259, 12);
    public static string Text208() => Cache[208] ?? DecodeAndCache(208, 5271, 11);
    public static string Text209() => Cache[209] ?? DecodeAndCache(209, 5282, 12);
    public static string Text210() => Cache[210] ?? DecodeAndCache(210, 5294, 8);
    public static string Text211() => Cache[211] ?? DecodeAndCache(211, 5302, 6);
    public static string Text212() => Cache[212] ?? DecodeAndCache(212, 5308, 4);
    public static string Text213() => Cache[213] ?? DecodeAndCache(213, 5312, 15);
    public static string Text214() => Cache[214] ?? DecodeAndCache(214, 5327, 12);
    public static string Text215() => Cache[215] ?? DecodeAndCache(215, 5339, 18);
    public static string Text216() => Cache[216] ?? DecodeAndCache(216, 5357, 11);
    public static string Text217() => Cache[217] ?? DecodeAndCache(217, 5368, 22);
    public static string Text218() => Cache[218] ?? DecodeAndCache(218, 5390, 6);
    public static string Text219() => Cache[219] ?? DecodeAndCache(219, 5396, 7);
    public static string Text220() => Cache[220] ?? DecodeAndCache(220, 5403, 34);
    /// <summary>
    /// Assigning null to any slot of Cache makes the matching accessor decode its range again on
    /// the next call. This is also how changes to Blob become visible, because a filled slot is
    /// never re-read from Blob.
    /// </summary>
    public static string Text221() => Cache[221] ?? DecodeAndCache(221, 5437, 11);
    public static string Text222() => Cache[222] ?? DecodeAndCache(222, 5448, 52);
    public static string Text223() => Cache[223] ?? DecodeAndCache(223, 5500, 9);
    public static string Text224() => Cache[224] ?? DecodeAndCache(224, 5509, 14);
    public static string Text225() => Cache[225] ?? DecodeAndCache(225, 5523, 12);
    /// <summary>
    /// Worked offset: 5535 + 287 = 5822, the offset of Text227. The 287-byte range is decoded in a
    /// single GetString call like every other range.
    /// </summary>
    public static string Text226() => Cache[226] ?? DecodeAndCache(226, 5535, 287);
    public static string Text227() => Cache[227] ?? DecodeAndCache(227, 5822, 32);
    public static string Text228() => Cache[228] ?? DecodeAndCache(228, 5854, 111);
    public static string Text229() => Cache[229] ?? DecodeAndCache(229, 5965, 28);
    public static string Text230() => Cache[230] ?? DecodeAndCache(230, 5993, 30);
    public static string Text231() => Cache[231] ?? DecodeAndCache(231, 6023, 11);
    public static string Text232() => Cache[232] ?? DecodeAndCache(232, 6034, 7);
    public static string Text233() => Cache[233] ?? DecodeAndCache(233, 6041, 4);
    public static string Text234() => Cache[234] ?? DecodeAndCache(234, 6045, 7);
    public static string Text235() => Cache[235] ?? DecodeAndCache(235, 6052, 8);
    public static string Text236() => Cache[236] ?? DecodeAndCache(236, 6060, 20);
    public static string Text237() => Cache[237] ?? DecodeAndCache(237, 6080, 10);
    public static string Text238() => Cache[238] ?? DecodeAndCache(238, 6090, 10);
    public static string Text239() => Cache[239] ?? DecodeAndCache(239, 6100, 74);
    public static string Text240() => Cache[240] ?? DecodeAndCache(240, 6174, 79);
    public static string Text241() => Cache[241] ?? DecodeAndCache(241, 6253, 32);
    public static string Text242() => Cache[242] ?? DecodeAndCache(242, 6285, 403);
    public static string Text243() => Cache[243] ?? DecodeAndCache(243, 6688, 145);
    public static string Text244() => Cache[244] ?? DecodeAndCache(244, 6833, 45);
    public static string Text245() => Cache[245] ?? DecodeAndCache(245, 6878, 12);
    public static string Text246() => Cache[246] ?? DecodeAndCache(246, 6890, 12);
    public static string Text247() => Cache[247] ?? DecodeAndCache(247, 6902, 6);
    public static string Text248() => Cache[248] ?? DecodeAndCache(248, 6908, 8);
    public static string Text249() => Cache[249] ?? DecodeAndCache(249, 6916, 44);
    public static string Text250() => Cache[250] ?? DecodeAndCache(250, 6960, 10);
    public static string Text251() => Cache[251] ?? DecodeAndCache(251, 6970, 18);
    public static string Text252() => Cache[252] ?? DecodeAndCache(252, 6988, 83);
    public static string Text253() => Cache[253] ?? DecodeAndCache(253, 7071, 96);
    public static string Text254() => Cache[254] ?? DecodeAndCache(254, 7167, 29);
    /// <summary>
    /// Covers bytes 7196 through 7729 (7196 + 534 = 7730), and Text256 starts at 7730.
    /// </summary>
    public static string Text255() => Cache[255] ?? DecodeAndCache(255, 7196, 534);
    public static string Text256() => Cache[256] ?? DecodeAndCache(256, 7730, 256);
    public static string Text257() => Cache[257] ?? DecodeAndCache(257, 7986, 95);
    public static string Text258() => Cache[258] ?? DecodeAndCache(258, 8081, 10);
    public static string Text259() => Cache[259] ?? DecodeAndCache(259, 8091, 12);
    public static string Text260() => Cache[260] ?? DecodeAndCache(260, 8103, 16);
    public static string Text261() => Cache[261] ?? DecodeAndCache(261, 8119, 16);
    public static string Text262() => Cache[262] ?? DecodeAndCache(262, 8135, 43);
    public static string Text263() => Cache[263] ?? DecodeAndCache(263, 8178, 7);
    public static string Text264() => Cache[264] ?? DecodeAndCache(264, 8185, 9);
    public static string Text265() => Cache[265] ?? DecodeAndCache(265, 8194, 43);
    public static string Text266() => Cache[266] ?? DecodeAndCache(266, 8237, 50);
    public static string Text267() => Cache[267] ?? DecodeAndCache(267, 8287, 11);
    public static string Text268() => Cache[268] ?? DecodeAndCache(268, 8298, 287);
    public static string Text269() => Cache[269] ?? DecodeAndCache(269, 8585, 121);
    public static string Text270() => Cache[270] ?? DecodeAndCache(270, 8706, 47);
    public static string Text271() => Cache[271] ?? DecodeAndCache(271, 8753, 5);
    public static string Text272() => Cache[272] ?? DecodeAndCache(272, 8758, 7);
    public static string Text273() => Cache[273] ?? DecodeAndCache(273, 8765, 10);
    public static string Text274() => Cache[274] ?? DecodeAndCache(274, 8775, 11);
    public static string Text275() => Cache[275] ?? DecodeAndCache(275, 8786, 26);
    public static string Text276() => Cache[276] ?? DecodeAndCache(276, 8812, 8);
    public static string Text277() => Cache[277] ?? DecodeAndCache(277, 8820, 17);
    public static string Text278() => Cache[278] ?? DecodeAndCache(278, 8837, 56);
    public static string Text279() => Cache[279] ?? DecodeAndCache(279, 8893, 62);
    public static string Text280() => Cache[280] ?? DecodeAndCache(280, 8955, 19);
    public static string Text281() => Cache[281] ?? DecodeAndCache(281, 8974, 321);
    public static string Text282() => Cache[282] ?? DecodeAndCache(282, 9295, 113);
    public static string Text283() => Cache[283] ?? DecodeAndCache(283, 9408, 42);
    public static string Text284() => Cache[284] ?? DecodeAndCache(284, 9450, 8);
    public static string Text285() => Cache[285] ?? DecodeAndCache(285, 9458, 6);
    public static string Text286() => Cache[286] ?? DecodeAndCache(286, 9464, 4);
    public static string Text287() => Cache[287] ?? DecodeAndCache(287, 9468, 6);
    public static string Text288() => Cache[288] ?? DecodeAndCache(288, 9474, 24);
    public static string Text289() => Cache[289] ?? DecodeAndCache(289, 9498, 9);
    public static string Text290() => Cache[290] ?? DecodeAndCache(290, 9507, 9);
    public static string Text291() => Cache[291] ?? DecodeAndCache(291, 9516, 81);
    public static string Text292() => Cache[292] ?? DecodeAndCache(292, 9597, 58);
    public static string Text293() => Cache[293] ?? DecodeAndCache(293, 9655, 17);
    public static string Text294() => Cache[294] ?? DecodeAndCache(294, 9672, 357);
    public static string Text295() => Cache[295] ?? DecodeAndCache(295, 10029, 140);
    public static string Text296() => Cache[296] ?? DecodeAndCache(296, 10169, 42);
    public static string Text297() => Cache[297] ?? DecodeAndCache(297, 10211, 8);
    public static string Text298() => Cache[298] ?? DecodeAndCache(298, 10219, 6);
    public static string Text299() => Cache[299] ?? DecodeAndCache(299, 10225, 5);
    public static string Text300() => Cache[300] ?? DecodeAndCache(300, 10230, 9);
    public static string Text301() => Cache[301] ?? DecodeAndCache(301, 10239, 19);
    public static string Text302() => Cache[302] ?? DecodeAndCache(302, 10258, 14);
    public static string Text303() => Cache[303] ?? DecodeAndCache(303, 10272, 14);
    public static string Text304() => Cache[304] ?? DecodeAndCache(304, 10286, 102);
    public static string Text305() => Cache[305] ?? DecodeAndCache(305, 10388, 126);
    public static string Text306() => Cache[306] ?? DecodeAndCache(306, 10514, 52);
    /// <summary>
    /// 10566 + 689 = 11255, the next offset. Apart from Text141, this is the longest range in the
    /// table.
    /// </summary>
    public static string Text307() => Cache[307] ?? DecodeAndCache(307, 10566, 689);
    public static string Text308() => Cache[308] ?? DecodeAndCache(308, 11255, 260);
    public static string Text309() => Cache[309] ?? DecodeAndCache(309, 11515, 87);
    public static string Text310() => Cache[310] ?? DecodeAndCache(310, 11602, 12);
    public static string Text311() => Cache[311] ?? DecodeAndCache(311, 11614, 14);
    public static string Text312() => Cache[312] ?? DecodeAndCache(312, 11628, 14);
    public static string Text313() => Cache[313] ?? DecodeAndCache(313, 11642, 14);
    public static string Text314() => Cache[314] ?? DecodeAndCache(314, 11656, 69);
    public static string Text315() => Cache[315] ?? DecodeAndCache(315, 11725, 8);
    public static string Text316() => Cache[316] ?? DecodeAndCache(316, 11733, 8);
    public static string Text317() => Cache[317] ?? DecodeAndCache(317, 11741, 51);
    public static string Text318() => Cache[318] ?? DecodeAndCache(318, 11792, 57);
    public static string Text319() => Cache[319] ?? DecodeAndCache(319, 11849, 22);
    public static string Text320() => Cache[320] ?? DecodeAndCache(320, 11871, 315);
    public static string Text321() => Cache[321] ?? DecodeAndCache(321, 12186, 139);
    public static string Text322() => Cache[322] ?? DecodeAndCache(322, 12325, 56);
    public static string Text323() => Cache[323] ?? DecodeAndCache(323, 12381, 3);
    public static string Text324() => Cache[324] ?? DecodeAndCache(324, 12384, 9);
    public static string Text325() => Cache[325] ?? DecodeAndCache(325, 12393, 7);
    public static string Text326() => Cache[326] ?? DecodeAndCache(326, 12400, 9);
    public static string Text327() => Cache[327] ?? DecodeAndCache(327, 12409, 31);
    public static string Text328() => Cache[328] ?? DecodeAndCache(328, 12440, 8);
    public static string Text329() => Cache[329] ?? DecodeAndCache(329, 12448, 7);
    public static string Text330() => Cache[330] ?? DecodeAndCache(330, 12455, 49);
    public static string Text331() => Cache[331] ?? DecodeAndCache(331, 12504, 46);
    public static string Text332() => Cache[332] ?? DecodeAndCache(332, 12550, 16);
    public static string Text333() => Cache[333] ?? DecodeAndCache(333, 12566, 254);
    public static string Text334() => Cache[334] ?? DecodeAndCache(334, 12820, 102);
    public static string Text335() => Cache[335] ?? DecodeAndCache(335, 12922, 27);
    public static string Text336() => Cache[336] ?? DecodeAndCache(336, 12949, 5);
    public static string Text337() => Cache[337] ?? DecodeAndCache(337, 12954, 5);
    public static string Text338() => Cache[338] ?? DecodeAndCache(338, 12959, 3);
    public static string Text339() => Cache[339] ?? DecodeAndCache(339, 12962, 9);
    public static string Text340() => Cache[340] ?? DecodeAndCache(340, 12971, 21);
    public static string Text341() => Cache[341] ?? DecodeAndCache(341, 12992, 7);
    public static string Text342() => Cache[342] ?? DecodeAndCache(342, 12999, 15);
    public static string Text343() => Cache[343] ?? DecodeAndCache(343, 13014, 52);
    public static string Text344() => Cache[344] ?? DecodeAndCache(344, 13066, 57);
    public static string Text345() => Cache[345] ?? DecodeAndCache(345, 13123, 13);
    public static string Text346() => Cache[346] ?? DecodeAndCache(346, 13136, 294);
    public static string Text347() => Cache[347] ?? DecodeAndCache(347, 13430, 125);
    public static string Text348() => Cache[348] ?? DecodeAndCache(348, 13555, 31);
    public static string Text349() => Cache[349] ?? DecodeAndCache(349, 13586, 6);
    public static string Text350() => Cache[350] ?? DecodeAndCache(350, 13592, 8);
    /// <summary>
    /// Offsets keep increasing with the index, so a higher slot number always maps to a later part
    /// of Blob; a range never overlaps another, and no bytes are skipped between ranges.
    /// </summary>
    public static string Text351() => Cache[351] ?? DecodeAndCache(351, 13600, 5);
    public static string Text352() => Cache[352] ?? DecodeAndCache(352, 13605, 8);
    public static string Text353() => Cache[353] ?? DecodeAndCache(353, 13613, 26);
    public static string Text354() => Cache[354] ?? DecodeAndCache(354, 13639, 7);
    public static string Text355() => Cache[355] ?? DecodeAndCache(355, 13646, 9);
    public static string Text356() => Cache[356] ?? DecodeAndCache(356, 13655, 59);
    public static string Text357() => Cache[357] ?? DecodeAndCache(357, 13714, 63);
    public static string Text358() => Cache[358] ?? DecodeAndCache(358, 13777, 25);
    public static string Text359() => Cache[359] ?? DecodeAndCache(359, 13802, 346);
    public static string Text360() => Cache[360] ?? DecodeAndCache(360, 14148, 133);
    public static string Text361() => Cache[361] ?? DecodeAndCache(361, 14281, 51);
    public static string Text362() => Cache[362] ?? DecodeAndCache(362, 14332, 7);
    public static string Text363() => Cache[363] ?? DecodeAndCache(363, 14339, 7);
    public static string Text364() => Cache[364] ?? DecodeAndCache(364, 14346, 6);
    public static string Text365() => Cache[365] ?? DecodeAndCache(365, 14352, 10);
    public static string Text366() => Cache[366] ?? DecodeAndCache(366, 14362, 23);
    public static string Text367() => Cache[367] ?? DecodeAndCache(367, 14385, 10);
    public static string Text368() => Cache[368] ?? DecodeAndCache(368, 14395, 10);
    public static string Text369() => Cache[369] ?? DecodeAndCache(369, 14405, 51);
    public static string Text370() => Cache[370] ?? DecodeAndCache(370, 14456, 68);
    public static string Text371() => Cache[371] ?? DecodeAndCache(371, 14524, 17);
    public static string Text372() => Cache[372] ?? DecodeAndCache(372, 14541, 321);
    public static string Text373() => Cache[373] ?? DecodeAndCache(373, 14862, 161);
    public static string Text374() => Cache[374] ?? DecodeAndCache(374, 15023, 48);
    public static string Text375() => Cache[375] ?? DecodeAndCache(375, 15071, 6);
    /// <summary>
    /// The last accessor sets the size limits. The highest slot index is 376, so Cache needs at
    /// least 377 elements. This range ends at 15077 + 6 = 15083, so Blob needs at least 15083
    /// bytes. Bytes past 15083 are never read by these accessors, and a shorter Blob makes this and
    /// earlier tail ranges throw when they are first requested.
    /// </summary>
    public static string Text376() => Cache[376] ?? DecodeAndCache(376, 15077, 6);
  }
}
