/*
 * Serves a fixed set of text values that are stored back to back as UTF-8 bytes in one shared byte
 * array and are turned into strings only when first requested. Each numbered getter passes three
 * values to DecodeString: its own slot number, a byte offset and a byte length. DecodeString
 * decodes that span, stores the result in the matching slot of a shared cache array, and returns
 * it. Later calls find the slot filled and return the stored string without decoding again. Both
 * static arrays must be assigned before any getter runs, and the spans only line up if each
 * getter's offset equals the previous getter's offset plus that getter's length.
 */
using System.Runtime.InteropServices;
namespace Resources;
[StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
internal partial class StringTable
{
    /// <summary>
    /// Holds the UTF-8 bytes of every value in one continuous run; the code here only reads it. The
    /// getters' spans tile it without gaps from offset 0 up to offset 13633, where the last span
    /// (offset 13631, length 2) ends. The array therefore needs at least 13633 bytes. With a
    /// shorter array, the later getters throw ArgumentOutOfRangeException from Encoding.GetString.
    /// With a null array, every first call throws ArgumentNullException.
    /// </summary>
    internal static byte[] EncodedBytes;
    /// <summary>
    /// One slot per getter, indexed by the number in the getter's name; a null slot means that
    /// value has not been decoded yet. The highest index used is 376, so the array needs at least
    /// 377 elements, or GetString376 throws IndexOutOfRangeException. If the field itself is null,
    /// every getter throws NullReferenceException on its first read, before any decoding is
    /// attempted.
    /// </summary>
    internal static string[] CachedStrings;
    /// <summary>
    /// Decodes length bytes of EncodedBytes starting at offset and caches the result in
    /// CachedStrings[index]. The length counts bytes, not characters: a character outside ASCII
    /// takes two to four UTF-8 bytes, so the returned string can be shorter than length.
    /// Encoding.UTF8 replaces malformed byte sequences with U+FFFD instead of throwing, so a
    /// misaligned offset gives altered text rather than an exception.
    /// </summary>
    private static string DecodeString(int index, int offset, int length)
    {
        // Encoding.GetString checks the bounds: offset and length must be non-negative, and offset
        // + length must not exceed EncodedBytes.Length. A zero length is accepted and decodes no
        // bytes at all.
        string value = System.Text.Encoding.UTF8.GetString(EncodedBytes, offset, length);
        // The value is stored before it is returned, and GetString never returns null, so the ??
        // in each getter skips decoding on every later call. There is no lock here. Two threads
        // making the first call for the same slot can both decode and both store. Each thread gets
        // an equal string, and the later store replaces the earlier reference.
        CachedStrings[index] = value;
        // Returns the same instance that was just stored, so the first caller and later callers
        // share one object unless a concurrent first call replaced it.
        return value;
    }
    public static string GetString0()
    {
        // Every getter has this shape: read its own slot, and only when the slot is null fall
        // through to DecodeString with the same index. This span is bytes 0 and 1, the start of
        // the table, so the next span begins at 0 + 2 = 2.
        return CachedStrings[0] ?? DecodeString(0, 0, 2);
    }
    public static string GetString1()
    {
        // Offset 2 is where GetString0's span ends (0 + 2). This span is a single byte, so the
        // decoded text is at most one character long.
        return CachedStrings[1] ?? DecodeString(1, 2, 1);
    }
    public static string GetString2()
    {
        // A zero-length span: it decodes no bytes and does not advance the running offset, so
        // GetString3 also starts at 3 (2 + 1 from GetString1). The result is not null, so this
        // slot is filled after the first call like every other slot.
        return CachedStrings[2] ?? DecodeString(2, 3, 0);
    }
    public static string GetString3()
    {
        // Starts at 3, unchanged by the zero-length entry before it, and covers bytes 3 through
        // 16, so the following span begins at 3 + 14 = 17.
        return CachedStrings[3] ?? DecodeString(3, 3, 14);
    }
    public static string GetString4()
    {
        // A two-byte span at 17. For a stretch after this, two-byte spans alternate with longer
        // ones, and each offset is still the running sum, for example 19 + 14 = 33 for GetString6.
        return CachedStrings[4] ?? DecodeString(4, 17, 2);
    }
    public static string GetString5()
    {
        return CachedStrings[5] ?? DecodeString(5, 19, 14);
    }
    public static string GetString6()
    {
        return CachedStrings[6] ?? DecodeString(6, 33, 2);
    }
    public static string GetString7()
    {
        // The next span starts at 35 + 18 = 53. If this length changed without every later offset
        // moving by the same amount, each following getter would read a shifted slice and produce
        // different text.
        return CachedStrings[7] ?? DecodeString(7, 35, 18);
    }
    public static string GetString8()
    {
        return CachedStrings[8] ?? DecodeString(8, 53, 2);
    }
    public static string GetString9()
    {
        return CachedStrings[9] ?? DecodeString(9, 55, 9);
    }
    public static string GetString10()
    {
        return CachedStrings[10] ?? DecodeString(10, 64, 2);
    }
    public static string GetString11()
    {
        return CachedStrings[11] ?? DecodeString(11, 66, 5);
    }
    public static string GetString12()
    {
        return CachedStrings[12] ?? DecodeString(12, 71, 2);
    }
    public static string GetString13()
    {
        return CachedStrings[13] ?? DecodeString(13, 73, 7);
    }
    public static string GetString14()
    {
        return CachedStrings[14] ?? DecodeString(14, 80, 2);
    }
    public static string GetString15()
    {
        // Covers bytes 82 through 97, so GetString16 starts at 82 + 16 = 98. GetString16 follows
        // directly, with no two-byte span in between, which ends the alternation seen so far.
        return CachedStrings[15] ?? DecodeString(15, 82, 16);
    }
    public static string GetString16()
    {
        // Starts right at 98, where GetString15 ends, and runs 7 bytes to 105. That is where the
        // two-byte span of GetString17 begins.
        return CachedStrings[16] ?? DecodeString(16, 98, 7);
    }
    public static string GetString17()
    {
        return CachedStrings[17] ?? DecodeString(17, 105, 2);
    }
    public static string GetString18()
    {
        return CachedStrings[18] ?? DecodeString(18, 107, 8);
    }
    public static string GetString19()
    {
        return CachedStrings[19] ?? DecodeString(19, 115, 5);
    }
    public static string GetString20()
    {
        // Sixteen bytes from 120, so GetString21 starts at 136. As with every span, the character
        // count of the result depends on how many of these bytes belong to multibyte sequences.
        return CachedStrings[20] ?? DecodeString(20, 120, 16);
    }
    public static string GetString21()
    {
        return CachedStrings[21] ?? DecodeString(21, 136, 5);
    }
    public static string GetString22()
    {
        return CachedStrings[22] ?? DecodeString(22, 141, 18);
    }
    public static string GetString23()
    {
        return CachedStrings[23] ?? DecodeString(23, 159, 5);
    }
    public static string GetString24()
    {
        return CachedStrings[24] ?? DecodeString(24, 164, 17);
    }
    public static string GetString25()
    {
        return CachedStrings[25] ?? DecodeString(25, 181, 2);
    }
    public static string GetString26()
    {
        return CachedStrings[26] ?? DecodeString(26, 183, 9);
    }
    public static string GetString27()
    {
        return CachedStrings[27] ?? DecodeString(27, 192, 2);
    }
    public static string GetString28()
    {
        return CachedStrings[28] ?? DecodeString(28, 194, 5);
    }
    public static string GetString29()
    {
        return CachedStrings[29] ?? DecodeString(29, 199, 2);
    }
    public static string GetString30()
    {
        return CachedStrings[30] ?? DecodeString(30, 201, 9);
    }
    public static string GetString31()
    {
        return CachedStrings[31] ?? DecodeString(31, 210, 2);
    }
    public static string GetString32()
    {
        // Ten bytes from 212, ending at 222, where the two-byte span of GetString33 begins.
        return CachedStrings[32] ?? DecodeString(32, 212, 10);
    }
    public static string GetString33()
    {
        return CachedStrings[33] ?? DecodeString(33, 222, 2);
    }
    public static string GetString34()
    {
        return CachedStrings[34] ?? DecodeString(34, 224, 8);
    }
    public static string GetString35()
    {
        return CachedStrings[35] ?? DecodeString(35, 232, 2);
    }
    public static string GetString36()
    {
        return CachedStrings[36] ?? DecodeString(36, 234, 6);
    }
    public static string GetString37()
    {
        return CachedStrings[37] ?? DecodeString(37, 240, 2);
    }
    public static string GetString38()
    {
        return CachedStrings[38] ?? DecodeString(38, 242, 11);
    }
    public static string GetString39()
    {
        return CachedStrings[39] ?? DecodeString(39, 253, 2);
    }
    public static string GetString40()
    {
        return CachedStrings[40] ?? DecodeString(40, 255, 8);
    }
    public static string GetString41()
    {
        return CachedStrings[41] ?? DecodeString(41, 263, 2);
    }
    public static string GetString42()
    {
        return CachedStrings[42] ?? DecodeString(42, 265, 9);
    }
    public static string GetString43()
    {
        return CachedStrings[43] ?? DecodeString(43, 274, 2);
    }
    public static string GetString44()
    {
        return CachedStrings[44] ?? DecodeString(44, 276, 9);
    }
    public static string GetString45()
    {
        return CachedStrings[45] ?? DecodeString(45, 285, 2);
    }
    public static string GetString46()
    {
        return CachedStrings[46] ?? DecodeString(46, 287, 15);
    }
    public static string GetString47()
    {
        return CachedStrings[47] ?? DecodeString(47, 302, 2);
    }
    public static string GetString48()
    {
        return CachedStrings[48] ?? DecodeString(48, 304, 16);
    }
    public static string GetString49()
    {
        return CachedStrings[49] ?? DecodeString(49, 320, 2);
    }
    public static string GetString50()
    {
        return CachedStrings[50] ?? DecodeString(50, 322, 10);
    }
    public static string GetString51()
    {
        return CachedStrings[51] ?? DecodeString(51, 332, 2);
    }
    public static string GetString52()
    {
        // The first of three consecutive five-byte spans, at 334, 339 and 344 (GetString52 to
        // GetString54). Together they end at 344 + 5 = 349. Equal lengths say nothing about equal
        // content, because each slot is decoded and cached on its own.
        return CachedStrings[52] ?? DecodeString(52, 334, 5);
    }
    public static string GetString53()
    {
        // Second five-byte span, starting at 334 + 5 = 339.
        return CachedStrings[53] ?? DecodeString(53, 339, 5);
    }
    public static string GetString54()
    {
        // Third five-byte span, at 339 + 5 = 344. GetString55 therefore starts at 349.
        return CachedStrings[54] ?? DecodeString(54, 344, 5);
    }
    public static string GetString55()
    {
        return CachedStrings[55] ?? DecodeString(55, 349, 2);
    }
    public static string GetString56()
    {
        return CachedStrings[56] ?? DecodeString(56, 351, 6);
    }
    public static string GetString57()
    {
        return CachedStrings[57] ?? DecodeString(57, 357, 5);
    }
    public static string GetString58()
    {
        // Nineteen bytes from 362, so the five-byte span of GetString59 starts at 381.
        return CachedStrings[58] ?? DecodeString(58, 362, 19);
    }
    public static string GetString59()
    {
        return CachedStrings[59] ?? DecodeString(59, 381, 5);
    }
    public static string GetString60()
    {
        // Twenty-one bytes from 386, ending at 407, the start of GetString61.
        return CachedStrings[60] ?? DecodeString(60, 386, 21);
    }
    public static string GetString61()
    {
        return CachedStrings[61] ?? DecodeString(61, 407, 2);
    }
    public static string GetString62()
    {
        return CachedStrings[62] ?? DecodeString(62, 409, 8);
    }
    public static string GetString63()
    {
        return CachedStrings[63] ?? DecodeString(63, 417, 2);
    }
    public static string GetString64()
    {
        return CachedStrings[64] ?? DecodeString(64, 419, 14);
    }
    public static string GetString65()
    {
        return CachedStrings[65] ?? DecodeString(65, 433, 2);
    }
    public static string GetString66()
    {
        return CachedStrings[66] ?? DecodeString(66, 435, 11);
    }
    public static string GetString67()
    {
        return CachedStrings[67] ?? DecodeString(67, 446, 2);
    }
    public static string GetString68()
    {
        return CachedStrings[68] ?? DecodeString(68, 448, 13);
    }
    public static string GetString69()
    {
        return CachedStrings[69] ?? DecodeString(69, 461, 2);
    }
    public static string GetString70()
    {
        return CachedStrings[70] ?? DecodeString(70, 463, 6);
    }
    public static string GetString71()
    {
        return CachedStrings[71] ?? DecodeString(71, 469, 2);
    }
    public static string GetString72()
    {
        return CachedStrings[72] ?? DecodeString(72, 471, 7);
    }
    public static string GetString73()
    {
        return CachedStrings[73] ?? DecodeString(73, 478, 2);
    }
    public static string GetString74()
    {
        // Twenty-one bytes from 480. GetString75 picks up at 480 + 21 = 501.
        return CachedStrings[74] ?? DecodeString(74, 480, 21);
    }
    public static string GetString75()
    {
        return CachedStrings[75] ?? DecodeString(75, 501, 2);
    }
    public static string GetString76()
    {
        return CachedStrings[76] ?? DecodeString(76, 503, 8);
    }
    public static string GetString77()
    {
        return CachedStrings[77] ?? DecodeString(77, 511, 2);
    }
    public static string GetString78()
    {
        // Twenty bytes from 513, so GetString79 starts at 533.
        return CachedStrings[78] ?? DecodeString(78, 513, 20);
    }
    public static string GetString79()
    {
        return CachedStrings[79] ?? DecodeString(79, 533, 5);
    }
    public static string GetString80()
    {
        return CachedStrings[80] ?? DecodeString(80, 538, 12);
    }
    public static string GetString81()
    {
        return CachedStrings[81] ?? DecodeString(81, 550, 5);
    }
    public static string GetString82()
    {
        return CachedStrings[82] ?? DecodeString(82, 555, 10);
    }
    public static string GetString83()
    {
        return CachedStrings[83] ?? DecodeString(83, 565, 5);
    }
    public static string GetString84()
    {
        return CachedStrings[84] ?? DecodeString(84, 570, 6);
    }
    public static string GetString85()
    {
        return CachedStrings[85] ?? DecodeString(85, 576, 5);
    }
    public static string GetString86()
    {
        return CachedStrings[86] ?? DecodeString(86, 581, 12);
    }
    public static string GetString87()
    {
        // Follows GetString86 directly at 581 + 12 = 593 and runs 18 bytes, so GetString88 starts
        // at 611.
        return CachedStrings[87] ?? DecodeString(87, 593, 18);
    }
    public static string GetString88()
    {
        return CachedStrings[88] ?? DecodeString(88, 611, 5);
    }
    public static string GetString89()
    {
        return CachedStrings[89] ?? DecodeString(89, 616, 6);
    }
    public static string GetString90()
    {
        return CachedStrings[90] ?? DecodeString(90, 622, 2);
    }
    public static string GetString91()
    {
        return CachedStrings[91] ?? DecodeString(91, 624, 14);
    }
    public static string GetString92()
    {
        return CachedStrings[92] ?? DecodeString(92, 638, 6);
    }
    public static string GetString93()
    {
        return CachedStrings[93] ?? DecodeString(93, 644, 6);
    }
    public static string GetString94()
    {
        return CachedStrings[94] ?? DecodeString(94, 650, 8);
    }
    public static string GetString95()
    {
        // Thirty-seven bytes from 658, ending at 695.
        return CachedStrings[95] ?? DecodeString(95, 658, 37);
    }
    public static string GetString96()
    {
        // A single byte at 695, so GetString97 starts at 696.
        return CachedStrings[96] ?? DecodeString(96, 695, 1);
    }
    public static string GetString97()
    {
        return CachedStrings[97] ?? DecodeString(97, 696, 12);
    }
    public static string GetString98()
    {
        return CachedStrings[98] ?? DecodeString(98, 708, 6);
    }
    public static string GetString99()
    {
        return CachedStrings[99] ?? DecodeString(99, 714, 6);
    }
    public static string GetString100()
    {
        return CachedStrings[100] ?? DecodeString(100, 720, 18);
    }
    public static string GetString101()
    {
        // Fifty-three bytes from 738, so GetString102 begins at 738 + 53 = 791.
        return CachedStrings[101] ?? DecodeString(101, 738, 53);
    }
    public static string GetString102()
    {
        return CachedStrings[102] ?? DecodeString(102, 791, 19);
    }
    public static string GetString103()
    {
        return CachedStrings[103] ?? DecodeString(103, 810, 25);
    }
    public static string GetString104()
    {
        return CachedStrings[104] ?? DecodeString(104, 835, 17);
    }
    public static string GetString105()
    {
        // Sixty-three bytes from 852, ending at 915, where the 11-byte span of GetString106
        // starts.
        return CachedStrings[105] ?? DecodeString(105, 852, 63);
    }
    public static string GetString106()
    {
        return CachedStrings[106] ?? DecodeString(106, 915, 11);
    }
    public static string GetString107()
    {
        // One hundred twenty bytes from 926, so GetString108 starts at 1046. The whole span is
        // decoded at once on the first call and kept afterwards, so only that first call pays the
        // cost.
        return CachedStrings[107] ?? DecodeString(107, 926, 120);
    }
    public static string GetString108()
    {
        return CachedStrings[108] ?? DecodeString(108, 1046, 23);
    }
    public static string GetString109()
    {
        return CachedStrings[109] ?? DecodeString(109, 1069, 26);
    }
    public static string GetString110()
    {
        return CachedStrings[110] ?? DecodeString(110, 1095, 21);
    }
    public static string GetString111()
    {
        return CachedStrings[111] ?? DecodeString(111, 1116, 24);
    }
    public static string GetString112()
    {
        return CachedStrings[112] ?? DecodeString(112, 1140, 22);
    }
    public static string GetString113()
    {
        return CachedStrings[113] ?? DecodeString(113, 1162, 25);
    }
    public static string GetString114()
    {
        return CachedStrings[114] ?? DecodeString(114, 1187, 6);
    }
    public static string GetString115()
    {
        return CachedStrings[115] ?? DecodeString(115, 1193, 6);
    }
    public static string GetString116()
    {
        return CachedStrings[116] ?? DecodeString(116, 1199, 12);
    }
    public static string GetString117()
    {
        // One hundred fifty-nine bytes from 1211, so the four-byte span of GetString118 starts at
        // 1370.
        return CachedStrings[117] ?? DecodeString(117, 1211, 159);
    }
    public static string GetString118()
    {
        // Four bytes at 1370, then GetString119's two bytes at 1374 and GetString120 at 1376.
        return CachedStrings[118] ?? DecodeString(118, 1370, 4);
    }
    public static string GetString119()
    {
        return CachedStrings[119] ?? DecodeString(119, 1374, 2);
    }
    public static string GetString120()
    {
        return CachedStrings[120] ?? DecodeString(120, 1376, 22);
    }
    public static string GetString121()
    {
        return CachedStrings[121] ?? DecodeString(121, 1398, 5);
    }
    public static string GetString122()
    {
        return CachedStrings[122] ?? DecodeString(122, 1403, 19);
    }
    public static string GetString123()
    {
        return CachedStrings[123] ?? DecodeString(123, 1422, 67);
    }
    public static string GetString124()
    {
        return CachedStrings[124] ?? DecodeString(124, 1489, 9);
    }
    public static string GetString125()
    {
        return CachedStrings[125] ?? DecodeString(125, 1498, 29);
    }
    public static string GetString126()
    {
        return CachedStrings[126] ?? DecodeString(126, 1527, 8);
    }
    public static string GetString127()
    {
        return CachedStrings[127] ?? DecodeString(127, 1535, 27);
    }
    public static string GetString128()
    {
        return CachedStrings[128] ?? DecodeString(128, 1562, 3);
    }
    public static string GetString129()
    {
        return CachedStrings[129] ?? DecodeString(129, 1565, 10);
    }
    public static string GetString130()
    {
        return CachedStrings[130] ?? DecodeString(130, 1575, 12);
    }
    public static string GetString131()
    {
        return CachedStrings[131] ?? DecodeString(131, 1587, 94);
    }
    public static string GetString132()
    {
        return CachedStrings[132] ?? DecodeString(132, 1681, 41);
    }
    public static string GetString133()
    {
        return CachedStrings[133] ?? DecodeString(133, 1722, 105);
    }
    public static string GetString134()
    {
        // One hundred ninety-two bytes from 1827, ending at 2019, where three 63-byte spans begin.
        return CachedStrings[134] ?? DecodeString(134, 1827, 192);
    }
    public static string GetString135()
    {
        // The first of three 63-byte spans, at 2019, 2082 and 2145 (GetString135 to GetString137).
        // Each offset is the previous one plus 63, and the three spans end together at 2208.
        return CachedStrings[135] ?? DecodeString(135, 2019, 63);
    }
    public static string GetString136()
    {
        // Second 63-byte span: 2019 + 63 = 2082.
        return CachedStrings[136] ?? DecodeString(136, 2082, 63);
    }
    public static string GetString137()
    {
        // Third 63-byte span: 2082 + 63 = 2145. GetString138 starts at 2145 + 63 = 2208.
        return CachedStrings[137] ?? DecodeString(137, 2145, 63);
    }
    public static string GetString138()
    {
        return CachedStrings[138] ?? DecodeString(138, 2208, 10);
    }
    public static string GetString139()
    {
        // Two hundred forty-four bytes from 2218, so GetString140 starts at 2462.
        return CachedStrings[139] ?? DecodeString(139, 2218, 244);
    }
    public static string GetString140()
    {
        return CachedStrings[140] ?? DecodeString(140, 2462, 8);
    }
    public static string GetString141()
    {
        return CachedStrings[141] ?? DecodeString(141, 2470, 4);
    }
    public static string GetString142()
    {
        return CachedStrings[142] ?? DecodeString(142, 2474, 8);
    }
    public static string GetString143()
    {
        return CachedStrings[143] ?? DecodeString(143, 2482, 78);
    }
    public static string GetString144()
    {
        return CachedStrings[144] ?? DecodeString(144, 2560, 56);
    }
    public static string GetString145()
    {
        return CachedStrings[145] ?? DecodeString(145, 2616, 54);
    }
    public static string GetString146()
    {
        return CachedStrings[146] ?? DecodeString(146, 2670, 6);
    }
    public static string GetString147()
    {
        return CachedStrings[147] ?? DecodeString(147, 2676, 10);
    }
    public static string GetString148()
    {
        return CachedStrings[148] ?? DecodeString(148, 2686, 12);
    }
    public static string GetString149()
    {
        return CachedStrings[149] ?? DecodeString(149, 2698, 101);
    }
    public static string GetString150()
    {
        return CachedStrings[150] ?? DecodeString(150, 2799, 57);
    }
    public static string GetString151()
    {
        return CachedStrings[151] ?? DecodeString(151, 2856, 130);
    }
    public static string GetString152()
    {
        // Two hundred forty-five bytes from 2986, so GetString153 starts at 3231.
        return CachedStrings[152] ?? DecodeString(152, 2986, 245);
    }
    public static string GetString153()
    {
        return CachedStrings[153] ?? DecodeString(153, 3231, 78);
    }
    public static string GetString154()
    {
        return CachedStrings[154] ?? DecodeString(154, 3309, 68);
    }
    public static string GetString155()
    {
        return CachedStrings[155] ?? DecodeString(155, 3377, 70);
    }
    public static string GetString156()
    {
        return CachedStrings[156] ?? DecodeString(156, 3447, 12);
    }
    public static string GetString157()
    {
        // Three hundred twenty bytes from 3459, ending at 3779. Its first call decodes the whole
        // span, like every other getter, and later calls read only the cache slot.
        return CachedStrings[157] ?? DecodeString(157, 3459, 320);
    }
    public static string GetString158()
    {
        return CachedStrings[158] ?? DecodeString(158, 3779, 6);
    }
    public static string GetString159()
    {
        return CachedStrings[159] ?? DecodeString(159, 3785, 4);
    }
    public static string GetString160()
    {
        return CachedStrings[160] ?? DecodeString(160, 3789, 10);
    }
    public static string GetString161()
    {
        return CachedStrings[161] ?? DecodeString(161, 3799, 118);
    }
    public static string GetString162()
    {
        return CachedStrings[162] ?? DecodeString(162, 3917, 62);
    }
    public static string GetString163()
    {
        return CachedStrings[163] ?? DecodeString(163, 3979, 69);
    }
    public static string GetString164()
    {
        return CachedStrings[164] ?? DecodeString(164, 4048, 4);
    }
    public static string GetString165()
    {
        return CachedStrings[165] ?? DecodeString(165, 4052, 7);
    }
    public static string GetString166()
    {
        return CachedStrings[166] ?? DecodeString(166, 4059, 6);
    }
    public static string GetString167()
    {
        return CachedStrings[167] ?? DecodeString(167, 4065, 77);
    }
    public static string GetString168()
    {
        return CachedStrings[168] ?? DecodeString(168, 4142, 33);
    }
    public static string GetString169()
    {
        return CachedStrings[169] ?? DecodeString(169, 4175, 66);
    }
    public static string GetString170()
    {
        // One hundred thirty-seven bytes from 4241, so GetString171 starts at 4378.
        return CachedStrings[170] ?? DecodeString(170, 4241, 137);
    }
    public static string GetString171()
    {
        return CachedStrings[171] ?? DecodeString(171, 4378, 46);
    }
    public static string GetString172()
    {
        return CachedStrings[172] ?? DecodeString(172, 4424, 41);
    }
    public static string GetString173()
    {
        return CachedStrings[173] ?? DecodeString(173, 4465, 42);
    }
    public static string GetString174()
    {
        return CachedStrings[174] ?? DecodeString(174, 4507, 9);
    }
    public static string GetString175()
    {
        // One hundred eighty-two bytes from 4516, ending at 4698.
        return CachedStrings[175] ?? DecodeString(175, 4516, 182);
    }
    public static string GetString176()
    {
        return CachedStrings[176] ?? DecodeString(176, 4698, 5);
    }
    public static string GetString177()
    {
        return CachedStrings[177] ?? DecodeString(177, 4703, 2);
    }
    public static string GetString178()
    {
        return CachedStrings[178] ?? DecodeString(178, 4705, 6);
    }
    public static string GetString179()
    {
        return CachedStrings[179] ?? DecodeString(179, 4711, 50);
    }
    public static string GetString180()
    {
        return CachedStrings[180] ?? DecodeString(180, 4761, 30);
    }
    public static string GetString181()
    {
        return CachedStrings[181] ?? DecodeString(181, 4791, 46);
    }
    public static string GetString182()
    {
        return CachedStrings[182] ?? DecodeString(182, 4837, 3);
    }
    public static string GetString183()
    {
        return CachedStrings[183] ?? DecodeString(183, 4840, 8);
    }
    public static string GetString184()
    {
        return CachedStrings[184] ?? DecodeString(184, 4848, 10);
    }
    public static string GetString185()
    {
        return CachedStrings[185] ?? DecodeString(185, 4858, 39);
    }
    public static string GetString186()
    {
        return CachedStrings[186] ?? DecodeString(186, 4897, 28);
    }
    public static string GetString187()
    {
        return CachedStrings[187] ?? DecodeString(187, 4925, 59);
    }
    public static string GetString188()
    {
        return CachedStrings[188] ?? DecodeString(188, 4984, 110);
    }
    public static string GetString189()
    {
        return CachedStrings[189] ?? DecodeString(189, 5094, 34);
    }
    public static string GetString190()
    {
        return CachedStrings[190] ?? DecodeString(190, 5128, 24);
    }
    public static string GetString191()
    {
        return CachedStrings[191] ?? DecodeString(191, 5152, 23);
    }
    public static string GetString192()
    {
        return CachedStrings[192] ?? DecodeString(192, 5175, 6);
    }
    public static string GetString193()
    {
        // One hundred forty-seven bytes from 5181, so GetString194 starts at 5328.
        return CachedStrings[193] ?? DecodeString(193, 5181, 147);
    }
    public static string GetString194()
    {
        return CachedStrings[194] ?? DecodeString(194, 5328, 7);
    }
    public static string GetString195()
    {
        return CachedStrings[195] ?? DecodeString(195, 5335, 3);
    }
    public static string GetString196()
    {
        return CachedStrings[196] ?? DecodeString(196, 5338, 6);
    }
    public static string GetString197()
    {
        return CachedStrings[197] ?? DecodeString(197, 5344, 58);
    }
    public static string GetString198()
    {
        return CachedStrings[198] ?? DecodeString(198, 5402, 32);
    }
    public static string GetString199()
    {
        return CachedStrings[199] ?? DecodeString(199, 5434, 27);
    }
    public static string GetString200()
    {
        return CachedStrings[200] ?? DecodeString(200, 5461, 2);
    }
    public static string GetString201()
    {
        return CachedStrings[201] ?? DecodeString(201, 5463, 9);
    }
    public static string GetString202()
    {
        return CachedStrings[202] ?? DecodeString(202, 5472, 14);
    }
    public static string GetString203()
    {
        return CachedStrings[203] ?? DecodeString(203, 5486, 69);
    }
    public static string GetString204()
    {
        return CachedStrings[204] ?? DecodeString(204, 5555, 34);
    }
    public static string GetString205()
    {
        return CachedStrings[205] ?? DecodeString(205, 5589, 61);
    }
    public static string GetString206()
    {
        return CachedStrings[206] ?? DecodeString(206, 5650, 135);
    }
    public static string GetString207()
    {
        return CachedStrings[207] ?? DecodeString(207, 5785, 33);
    }
    public static string GetString208()
    {
        return CachedStrings[208] ?? DecodeString(208, 5818, 37);
    }
    public static string GetString209()
    {
        return CachedStrings[209] ?? DecodeString(209, 5855, 38);
    }
    public static string GetString210()
    {
        return CachedStrings[210] ?? DecodeString(210, 5893, 7);
    }
    public static string GetString211()
    {
        // One hundred eighty-one bytes from 5900, ending at 6081.
        return CachedStrings[211] ?? DecodeString(211, 5900, 181);
    }
    public static string GetString212()
    {
        return CachedStrings[212] ?? DecodeString(212, 6081, 5);
    }
    public static string GetString213()
    {
        return CachedStrings[213] ?? DecodeString(213, 6086, 4);
    }
    public static string GetString214()
    {
        return CachedStrings[214] ?? DecodeString(214, 6090, 6);
    }
    public static string GetString215()
    {
        return CachedStrings[215] ?? DecodeString(215, 6096, 64);
    }
    public static string GetString216()
    {
        return CachedStrings[216] ?? DecodeString(216, 6160, 33);
    }
    public static string GetString217()
    {
        return CachedStrings[217] ?? DecodeString(217, 6193, 25);
    }
    public static string GetString218()
    {
        return CachedStrings[218] ?? DecodeString(218, 6218, 14);
    }
    public static string GetString219()
    {
        return CachedStrings[219] ?? DecodeString(219, 6232, 29);
    }
    public static string GetString220()
    {
        return CachedStrings[220] ?? DecodeString(220, 6261, 93);
    }
    public static string GetString221()
    {
        return CachedStrings[221] ?? DecodeString(221, 6354, 60);
    }
    public static string GetString222()
    {
        return CachedStrings[222] ?? DecodeString(222, 6414, 134);
    }
    public static string GetString223()
    {
        // Two hundred sixteen bytes from 6548, so GetString224 starts at 6764.
        return CachedStrings[223] ?? DecodeString(223, 6548, 216);
    }
    public static string GetString224()
    {
        return CachedStrings[224] ?? DecodeString(224, 6764, 56);
    }
    public static string GetString225()
    {
        return CachedStrings[225] ?? DecodeString(225, 6820, 58);
    }
    public static string GetString226()
    {
        return CachedStrings[226] ?? DecodeString(226, 6878, 52);
    }
    public static string GetString227()
    {
        return CachedStrings[227] ?? DecodeString(227, 6930, 10);
    }
    public static string GetString228()
    {
        // Three hundred nine bytes from 6940, ending at 7249, where GetString229's 16-byte span
        // begins.
        return CachedStrings[228] ?? DecodeString(228, 6940, 309);
    }
    public static string GetString229()
    {
        return CachedStrings[229] ?? DecodeString(229, 7249, 16);
    }
    public static string GetString230()
    {
        return CachedStrings[230] ?? DecodeString(230, 7265, 6);
    }
    public static string GetString231()
    {
        return CachedStrings[231] ?? DecodeString(231, 7271, 10);
    }
    public static string GetString232()
    {
        return CachedStrings[232] ?? DecodeString(232, 7281, 110);
    }
    public static string GetString233()
    {
        return CachedStrings[233] ?? DecodeString(233, 7391, 79);
    }
    public static string GetString234()
    {
        return CachedStrings[234] ?? DecodeString(234, 7470, 55);
    }
    public static string GetString235()
    {
        return CachedStrings[235] ?? DecodeString(235, 7525, 6);
    }
    public static string GetString236()
    {
        return CachedStrings[236] ?? DecodeString(236, 7531, 8);
    }
    public static string GetString237()
    {
        return CachedStrings[237] ?? DecodeString(237, 7539, 6);
    }
    public static string GetString238()
    {
        return CachedStrings[238] ?? DecodeString(238, 7545, 59);
    }
    public static string GetString239()
    {
        return CachedStrings[239] ?? DecodeString(239, 7604, 35);
    }
    public static string GetString240()
    {
        return CachedStrings[240] ?? DecodeString(240, 7639, 70);
    }
    public static string GetString241()
    {
        return CachedStrings[241] ?? DecodeString(241, 7709, 146);
    }
    public static string GetString242()
    {
        return CachedStrings[242] ?? DecodeString(242, 7855, 36);
    }
    public static string GetString243()
    {
        return CachedStrings[243] ?? DecodeString(243, 7891, 42);
    }
    public static string GetString244()
    {
        return CachedStrings[244] ?? DecodeString(244, 7933, 40);
    }
    public static string GetString245()
    {
        return CachedStrings[245] ?? DecodeString(245, 7973, 8);
    }
    public static string GetString246()
    {
        // One hundred ninety-one bytes from 7981, so GetString247 starts at 8172.
        return CachedStrings[246] ?? DecodeString(246, 7981, 191);
    }
    public static string GetString247()
    {
        return CachedStrings[247] ?? DecodeString(247, 8172, 9);
    }
    public static string GetString248()
    {
        return CachedStrings[248] ?? DecodeString(248, 8181, 7);
    }
    public static string GetString249()
    {
        return CachedStrings[249] ?? DecodeString(249, 8188, 55);
    }
    public static string GetString250()
    {
        // Thirty-seven bytes from 8243. GetString251 has the same length and follows at 8280, so
        // the pair ends at 8317.
        return CachedStrings[250] ?? DecodeString(250, 8243, 37);
    }
    public static string GetString251()
    {
        // Starts at 8243 + 37 = 8280. After its 37 bytes, GetString252 starts at 8317.
        return CachedStrings[251] ?? DecodeString(251, 8280, 37);
    }
    public static string GetString252()
    {
        return CachedStrings[252] ?? DecodeString(252, 8317, 3);
    }
    public static string GetString253()
    {
        return CachedStrings[253] ?? DecodeString(253, 8320, 8);
    }
    public static string GetString254()
    {
        return CachedStrings[254] ?? DecodeString(254, 8328, 6);
    }
    public static string GetString255()
    {
        return CachedStrings[255] ?? DecodeString(255, 8334, 47);
    }
    public static string GetString256()
    {
        return CachedStrings[256] ?? DecodeString(256, 8381, 30);
    }
    public static string GetString257()
    {
        return CachedStrings[257] ?? DecodeString(257, 8411, 62);
    }
    public static string GetString258()
    {
        return CachedStrings[258] ?? DecodeString(258, 8473, 109);
    }
    public static string GetString259()
    {
        return CachedStrings[259] ?? DecodeString(259, 8582, 30);
    }
    public static string GetString260()
    {
        return CachedStrings[260] ?? DecodeString(260, 8612, 37);
    }
    public static string GetString261()
    {
        return CachedStrings[261] ?? DecodeString(261, 8649, 37);
    }
    public static string GetString262()
    {
        return CachedStrings[262] ?? DecodeString(262, 8686, 7);
    }
    public static string GetString263()
    {
        // One hundred forty-eight bytes from 8693, so GetString264 starts at 8841.
        return CachedStrings[263] ?? DecodeString(263, 8693, 148);
    }
    public static string GetString264()
    {
        return CachedStrings[264] ?? DecodeString(264, 8841, 5);
    }
    public static string GetString265()
    {
        return CachedStrings[265] ?? DecodeString(265, 8846, 2);
    }
    public static string GetString266()
    {
        return CachedStrings[266] ?? DecodeString(266, 8848, 5);
    }
    public static string GetString267()
    {
        return CachedStrings[267] ?? DecodeString(267, 8853, 50);
    }
    public static string GetString268()
    {
        return CachedStrings[268] ?? DecodeString(268, 8903, 31);
    }
    public static string GetString269()
    {
        return CachedStrings[269] ?? DecodeString(269, 8934, 29);
    }
    public static string GetString270()
    {
        return CachedStrings[270] ?? DecodeString(270, 8963, 3);
    }
    public static string GetString271()
    {
        return CachedStrings[271] ?? DecodeString(271, 8966, 7);
    }
    public static string GetString272()
    {
        return CachedStrings[272] ?? DecodeString(272, 8973, 5);
    }
    public static string GetString273()
    {
        return CachedStrings[273] ?? DecodeString(273, 8978, 50);
    }
    public static string GetString274()
    {
        return CachedStrings[274] ?? DecodeString(274, 9028, 36);
    }
    public static string GetString275()
    {
        return CachedStrings[275] ?? DecodeString(275, 9064, 54);
    }
    public static string GetString276()
    {
        // One hundred eighteen bytes from 9118, ending at 9236.
        return CachedStrings[276] ?? DecodeString(276, 9118, 118);
    }
    public static string GetString277()
    {
        return CachedStrings[277] ?? DecodeString(277, 9236, 41);
    }
    public static string GetString278()
    {
        return CachedStrings[278] ?? DecodeString(278, 9277, 37);
    }
    public static string GetString279()
    {
        return CachedStrings[279] ?? DecodeString(279, 9314, 36);
    }
    public static string GetString280()
    {
        return CachedStrings[280] ?? DecodeString(280, 9350, 6);
    }
    public static string GetString281()
    {
        // One hundred sixty-four bytes from 9356, so GetString282 starts at 9520.
        return CachedStrings[281] ?? DecodeString(281, 9356, 164);
    }
    public static string GetString282()
    {
        return CachedStrings[282] ?? DecodeString(282, 9520, 5);
    }
    public static string GetString283()
    {
        return CachedStrings[283] ?? DecodeString(283, 9525, 5);
    }
    public static string GetString284()
    {
        return CachedStrings[284] ?? DecodeString(284, 9530, 37);
    }
    public static string GetString285()
    {
        return CachedStrings[285] ?? DecodeString(285, 9567, 37);
    }
    public static string GetString286()
    {
        return CachedStrings[286] ?? DecodeString(286, 9604, 39);
    }
    public static string GetString287()
    {
        return CachedStrings[287] ?? DecodeString(287, 9643, 6);
    }
    public static string GetString288()
    {
        return CachedStrings[288] ?? DecodeString(288, 9649, 7);
    }
    public static string GetString289()
    {
        return CachedStrings[289] ?? DecodeString(289, 9656, 7);
    }
    public static string GetString290()
    {
        return CachedStrings[290] ?? DecodeString(290, 9663, 79);
    }
    public static string GetString291()
    {
        return CachedStrings[291] ?? DecodeString(291, 9742, 35);
    }
    public static string GetString292()
    {
        return CachedStrings[292] ?? DecodeString(292, 9777, 106);
    }
    public static string GetString293()
    {
        // One hundred thirty-three bytes from 9883. The span ends at 10016, and the offsets from
        // GetString294 onward run past 10000.
        return CachedStrings[293] ?? DecodeString(293, 9883, 133);
    }
    public static string GetString294()
    {
        return CachedStrings[294] ?? DecodeString(294, 10016, 39);
    }
    public static string GetString295()
    {
        return CachedStrings[295] ?? DecodeString(295, 10055, 31);
    }
    public static string GetString296()
    {
        return CachedStrings[296] ?? DecodeString(296, 10086, 30);
    }
    public static string GetString297()
    {
        return CachedStrings[297] ?? DecodeString(297, 10116, 8);
    }
    public static string GetString298()
    {
        // One hundred seventy-six bytes from 10124, so GetString299 starts at 10300.
        return CachedStrings[298] ?? DecodeString(298, 10124, 176);
    }
    public static string GetString299()
    {
        return CachedStrings[299] ?? DecodeString(299, 10300, 6);
    }
    public static string GetString300()
    {
        return CachedStrings[300] ?? DecodeString(300, 10306, 3);
    }
    public static string GetString301()
    {
        return CachedStrings[301] ?? DecodeString(301, 10309, 5);
    }
    public static string GetString302()
    {
        return CachedStrings[302] ?? DecodeString(302, 10314, 72);
    }
    public static string GetString303()
    {
        return CachedStrings[303] ?? DecodeString(303, 10386, 34);
    }
    public static string GetString304()
    {
        return CachedStrings[304] ?? DecodeString(304, 10420, 34);
    }
    public static string GetString305()
    {
        return CachedStrings[305] ?? DecodeString(305, 10454, 3);
    }
    public static string GetString306()
    {
        return CachedStrings[306] ?? DecodeString(306, 10457, 10);
    }
    public static string GetString307()
    {
        return CachedStrings[307] ?? DecodeString(307, 10467, 10);
    }
    public static string GetString308()
    {
        return CachedStrings[308] ?? DecodeString(308, 10477, 77);
    }
    public static string GetString309()
    {
        return CachedStrings[309] ?? DecodeString(309, 10554, 38);
    }
    public static string GetString310()
    {
        return CachedStrings[310] ?? DecodeString(310, 10592, 83);
    }
    public static string GetString311()
    {
        // One hundred seventy-nine bytes from 10675, ending at 10854.
        return CachedStrings[311] ?? DecodeString(311, 10675, 179);
    }
    public static string GetString312()
    {
        return CachedStrings[312] ?? DecodeString(312, 10854, 48);
    }
    public static string GetString313()
    {
        return CachedStrings[313] ?? DecodeString(313, 10902, 42);
    }
    public static string GetString314()
    {
        return CachedStrings[314] ?? DecodeString(314, 10944, 42);
    }
    public static string GetString315()
    {
        return CachedStrings[315] ?? DecodeString(315, 10986, 10);
    }
    public static string GetString316()
    {
        // Two hundred thirty-four bytes from 10996, so GetString317 starts at 11230.
        return CachedStrings[316] ?? DecodeString(316, 10996, 234);
    }
    public static string GetString317()
    {
        return CachedStrings[317] ?? DecodeString(317, 11230, 8);
    }
    public static string GetString318()
    {
        return CachedStrings[318] ?? DecodeString(318, 11238, 4);
    }
    public static string GetString319()
    {
        return CachedStrings[319] ?? DecodeString(319, 11242, 8);
    }
    public static string GetString320()
    {
        return CachedStrings[320] ?? DecodeString(320, 11250, 59);
    }
    public static string GetString321()
    {
        return CachedStrings[321] ?? DecodeString(321, 11309, 47);
    }
    public static string GetString322()
    {
        return CachedStrings[322] ?? DecodeString(322, 11356, 47);
    }
    public static string GetString323()
    {
        return CachedStrings[323] ?? DecodeString(323, 11403, 4);
    }
    public static string GetString324()
    {
        return CachedStrings[324] ?? DecodeString(324, 11407, 8);
    }
    public static string GetString325()
    {
        return CachedStrings[325] ?? DecodeString(325, 11415, 7);
    }
    public static string GetString326()
    {
        return CachedStrings[326] ?? DecodeString(326, 11422, 72);
    }
    public static string GetString327()
    {
        return CachedStrings[327] ?? DecodeString(327, 11494, 24);
    }
    public static string GetString328()
    {
        return CachedStrings[328] ?? DecodeString(328, 11518, 74);
    }
    public static string GetString329()
    {
        // One hundred seventy bytes from 11592, ending at 11762.
        return CachedStrings[329] ?? DecodeString(329, 11592, 170);
    }
    public static string GetString330()
    {
        return CachedStrings[330] ?? DecodeString(330, 11762, 30);
    }
    public static string GetString331()
    {
        return CachedStrings[331] ?? DecodeString(331, 11792, 29);
    }
    public static string GetString332()
    {
        return CachedStrings[332] ?? DecodeString(332, 11821, 28);
    }
    public static string GetString333()
    {
        return CachedStrings[333] ?? DecodeString(333, 11849, 7);
    }
    public static string GetString334()
    {
        // Two hundred six bytes from 11856, so GetString335 starts at 12062.
        return CachedStrings[334] ?? DecodeString(334, 11856, 206);
    }
    public static string GetString335()
    {
        return CachedStrings[335] ?? DecodeString(335, 12062, 6);
    }
    public static string GetString336()
    {
        return CachedStrings[336] ?? DecodeString(336, 12068, 5);
    }
    public static string GetString337()
    {
        return CachedStrings[337] ?? DecodeString(337, 12073, 52);
    }
    public static string GetString338()
    {
        return CachedStrings[338] ?? DecodeString(338, 12125, 30);
    }
    public static string GetString339()
    {
        return CachedStrings[339] ?? DecodeString(339, 12155, 51);
    }
    public static string GetString340()
    {
        return CachedStrings[340] ?? DecodeString(340, 12206, 2);
    }
    public static string GetString341()
    {
        return CachedStrings[341] ?? DecodeString(341, 12208, 6);
    }
    public static string GetString342()
    {
        return CachedStrings[342] ?? DecodeString(342, 12214, 10);
    }
    public static string GetString343()
    {
        return CachedStrings[343] ?? DecodeString(343, 12224, 65);
    }
    public static string GetString344()
    {
        return CachedStrings[344] ?? DecodeString(344, 12289, 35);
    }
    public static string GetString345()
    {
        return CachedStrings[345] ?? DecodeString(345, 12324, 74);
    }
    public static string GetString346()
    {
        // One hundred thirty-five bytes from 12398, ending at 12533.
        return CachedStrings[346] ?? DecodeString(346, 12398, 135);
    }
    public static string GetString347()
    {
        return CachedStrings[347] ?? DecodeString(347, 12533, 39);
    }
    public static string GetString348()
    {
        return CachedStrings[348] ?? DecodeString(348, 12572, 35);
    }
    public static string GetString349()
    {
        return CachedStrings[349] ?? DecodeString(349, 12607, 36);
    }
    public static string GetString350()
    {
        return CachedStrings[350] ?? DecodeString(350, 12643, 10);
    }
    public static string GetString351()
    {
        // One hundred seventy-six bytes from 12653, so GetString352 starts at 12829.
        return CachedStrings[351] ?? DecodeString(351, 12653, 176);
    }
    public static string GetString352()
    {
        return CachedStrings[352] ?? DecodeString(352, 12829, 8);
    }
    public static string GetString353()
    {
        return CachedStrings[353] ?? DecodeString(353, 12837, 3);
    }
    public static string GetString354()
    {
        return CachedStrings[354] ?? DecodeString(354, 12840, 9);
    }
    public static string GetString355()
    {
        return CachedStrings[355] ?? DecodeString(355, 12849, 55);
    }
    public static string GetString356()
    {
        return CachedStrings[356] ?? DecodeString(356, 12904, 38);
    }
    public static string GetString357()
    {
        return CachedStrings[357] ?? DecodeString(357, 12942, 42);
    }
    public static string GetString358()
    {
        return CachedStrings[358] ?? DecodeString(358, 12984, 4);
    }
    public static string GetString359()
    {
        return CachedStrings[359] ?? DecodeString(359, 12988, 8);
    }
    public static string GetString360()
    {
        return CachedStrings[360] ?? DecodeString(360, 12996, 6);
    }
    public static string GetString361()
    {
        return CachedStrings[361] ?? DecodeString(361, 13002, 56);
    }
    public static string GetString362()
    {
        return CachedStrings[362] ?? DecodeString(362, 13058, 23);
    }
    public static string GetString363()
    {
        return CachedStrings[363] ?? DecodeString(363, 13081, 58);
    }
    public static string GetString364()
    {
        // One hundred twenty-eight bytes from 13139, ending at 13267.
        return CachedStrings[364] ?? DecodeString(364, 13139, 128);
    }
    public static string GetString365()
    {
        return CachedStrings[365] ?? DecodeString(365, 13267, 24);
    }
    public static string GetString366()
    {
        return CachedStrings[366] ?? DecodeString(366, 13291, 22);
    }
    public static string GetString367()
    {
        return CachedStrings[367] ?? DecodeString(367, 13313, 23);
    }
    public static string GetString368()
    {
        return CachedStrings[368] ?? DecodeString(368, 13336, 7);
    }
    public static string GetString369()
    {
        // One hundred sixty-four bytes from 13343, so GetString370 starts at 13507.
        return CachedStrings[369] ?? DecodeString(369, 13343, 164);
    }
    public static string GetString370()
    {
        return CachedStrings[370] ?? DecodeString(370, 13507, 4);
    }
    public static string GetString371()
    {
        return CachedStrings[371] ?? DecodeString(371, 13511, 5);
    }
    public static string GetString372()
    {
        return CachedStrings[372] ?? DecodeString(372, 13516, 5);
    }
    public static string GetString373()
    {
        return CachedStrings[373] ?? DecodeString(373, 13521, 40);
    }
    public static string GetString374()
    {
        return CachedStrings[374] ?? DecodeString(374, 13561, 37);
    }
    public static string GetString375()
    {
        return CachedStrings[375] ?? DecodeString(375, 13598, 33);
    }
    public static string GetString376()
    {
        // The final span: two bytes at 13631, ending at 13633. The getters shown here read no
        // bytes beyond that point. Adding another value would mean using slot 377 at offset 13633,
        // making CachedStrings at least 378 long, and extending EncodedBytes to match.
        return CachedStrings[376] ?? DecodeString(376, 13631, 2);
    }
}
