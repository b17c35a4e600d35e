/*
 * Lazily turns slices of one shared UTF-8 byte array into strings and keeps them for reuse. A
 * GetStringN getter checks slot N of CachedStrings and, only when that slot is null, calls
 * DecodeString with its own fixed byte offset and length; DecodeString decodes the slice, stores
 * the result in slot N and returns it. The two static arrays are the only shared state. The
 * methods here only read EncodedBytes and only write slots of CachedStrings, so both arrays must
 * already exist, with enough bytes and slots, before the first getter runs. After a getter's first
 * call it returns the stored string instance without decoding again.
 */
using Localization;
using System.Text;

namespace Localization
{
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
    internal partial class StringTable
    {
        /// <summary>
        /// Decodes length bytes of EncodedBytes starting at offset as UTF-8, stores the result in
        /// CachedStrings[index] and returns it. The caller's null check plus this store form the
        /// cache, so index must be the slot the caller tested. A mismatch would leave the tested
        /// slot null, so that getter decodes again on every call and overwrites another getter's
        /// entry. offset and length count bytes, not characters. When offset + length exceeds
        /// EncodedBytes.Length, GetString throws ArgumentOutOfRangeException and nothing is stored.
        /// </summary>
        private static string DecodeString(int index, int offset, int length)
        {
            // Encoding.UTF8 uses replacement fallback, so bytes that are not valid UTF-8 become
            // U+FFFD characters instead of raising an exception. This includes a multi-byte
            // sequence cut by the slice boundary. The character count can be lower than length:
            // two bytes may be two ASCII characters or one two-byte character.
            string value = Encoding.UTF8.GetString(EncodedBytes, offset, length);
            // GetString does not return null, so once this store runs the slot stays non-null and
            // the getter's ?? skips decoding from then on. There is no lock. Two threads that miss
            // at the same time both decode the same bytes, and the later store replaces the
            // earlier one with an equal string, so those callers may hold different instances.
            CachedStrings[index] = value;
            return value;
        }
        /// <summary>
        /// Entry 0 covers bytes 0 through 37. The entries here are laid end to end, so 0 + 38 = 38
        /// is where entry 1 begins. Changing the byte count of one entry therefore means shifting
        /// the offsets of the entries after it.
        /// </summary>
        public static string GetString0()
        {
            return CachedStrings[0] ?? DecodeString(0, 0, 38);
        }
        /// <summary>
        /// 38 + 12 = 50, the start of entry 2. The index passed to DecodeString, 1, is the same
        /// slot that ?? tests, which keeps the cache hit working on later calls.
        /// </summary>
        public static string GetString1()
        {
            return CachedStrings[1] ?? DecodeString(1, 38, 12);
        }
        /// <summary>
        /// 50 + 13 = 63, so this slice ends just before entry 3's first byte and the two decodes
        /// share no bytes.
        /// </summary>
        public static string GetString2()
        {
            return CachedStrings[2] ?? DecodeString(2, 50, 13);
        }
        /// <summary>
        /// Fifteen bytes decode to at most fifteen characters. Fewer appear when the slice holds
        /// multi-byte UTF-8 sequences.
        /// </summary>
        public static string GetString3()
        {
            return CachedStrings[3] ?? DecodeString(3, 63, 15);
        }
        /// <summary>
        /// Starts at 78, where entry 3 ends (63 + 15), and runs through byte 90.
        /// </summary>
        public static string GetString4()
        {
            return CachedStrings[4] ?? DecodeString(4, 78, 13);
        }
        /// <summary>
        /// Five bytes, 91 through 95. The first call stores the decoded text in slot 5; later calls
        /// read it back without touching EncodedBytes.
        /// </summary>
        public static string GetString5()
        {
            return CachedStrings[5] ?? DecodeString(5, 91, 5);
        }
        /// <summary>
        /// Entries 6 through 9 are each 12 bytes long, so their offsets step by 12: 96, 108, 120,
        /// 132, with the run ending at 144.
        /// </summary>
        public static string GetString6()
        {
            return CachedStrings[6] ?? DecodeString(6, 96, 12);
        }
        public static string GetString7()
        {
            return CachedStrings[7] ?? DecodeString(7, 108, 12);
        }
        public static string GetString8()
        {
            return CachedStrings[8] ?? DecodeString(8, 120, 12);
        }
        public static string GetString9()
        {
            return CachedStrings[9] ?? DecodeString(9, 132, 12);
        }
        /// <summary>
        /// A 2-byte slice yields either two one-byte characters or one two-byte character,
        /// depending on the stored bytes.
        /// </summary>
        public static string GetString10()
        {
            return CachedStrings[10] ?? DecodeString(10, 144, 2);
        }
        /// <summary>
        /// A 1-byte slice decodes to one character: an ASCII byte as itself, and any byte of 0x80
        /// or above to U+FFFD.
        /// </summary>
        public static string GetString11()
        {
            return CachedStrings[11] ?? DecodeString(11, 146, 1);
        }
        /// <summary>
        /// Length 0 decodes to an empty string, not null, so slot 12 counts as filled after the
        /// first call and is not decoded again. With zero bytes read, offset 147 is only
        /// bounds-checked and must not exceed EncodedBytes.Length.
        /// </summary>
        public static string GetString12()
        {
            return CachedStrings[12] ?? DecodeString(12, 147, 0);
        }
        /// <summary>
        /// Shares offset 147 with entry 12 because that entry is zero bytes long. 147 + 2 = 149
        /// starts entry 14.
        /// </summary>
        public static string GetString13()
        {
            return CachedStrings[13] ?? DecodeString(13, 147, 2);
        }
        public static string GetString14()
        {
            return CachedStrings[14] ?? DecodeString(14, 149, 14);
        }
        public static string GetString15()
        {
            return CachedStrings[15] ?? DecodeString(15, 163, 2);
        }
        /// <summary>
        /// Eighteen bytes from 165 through 182, directly after the 2-byte entry 15 at 163.
        /// </summary>
        public static string GetString16()
        {
            return CachedStrings[16] ?? DecodeString(16, 165, 18);
        }
        public static string GetString17()
        {
            return CachedStrings[17] ?? DecodeString(17, 183, 2);
        }
        /// <summary>
        /// Nine bytes at 185 follow entry 17 (183 + 2), and 185 + 9 = 194 is where entry 19 starts.
        /// </summary>
        public static string GetString18()
        {
            return CachedStrings[18] ?? DecodeString(18, 185, 9);
        }
        public static string GetString19()
        {
            return CachedStrings[19] ?? DecodeString(19, 194, 2);
        }
        /// <summary>
        /// 194 + 2 = 196, so this 5-byte slice covers 196 through 200.
        /// </summary>
        public static string GetString20()
        {
            return CachedStrings[20] ?? DecodeString(20, 196, 5);
        }
        public static string GetString21()
        {
            return CachedStrings[21] ?? DecodeString(21, 201, 2);
        }
        public static string GetString22()
        {
            return CachedStrings[22] ?? DecodeString(22, 203, 7);
        }
        public static string GetString23()
        {
            return CachedStrings[23] ?? DecodeString(23, 210, 2);
        }
        /// <summary>
        /// Sixteen bytes from 212 follow entry 23 (210 + 2) and end at 227.
        /// </summary>
        public static string GetString24()
        {
            return CachedStrings[24] ?? DecodeString(24, 212, 16);
        }
        public static string GetString25()
        {
            return CachedStrings[25] ?? DecodeString(25, 228, 7);
        }
        /// <summary>
        /// 228 + 7 = 235 is this entry's offset; the 2-byte slice ends where entry 27 starts, at
        /// 237.
        /// </summary>
        public static string GetString26()
        {
            return CachedStrings[26] ?? DecodeString(26, 235, 2);
        }
        public static string GetString27()
        {
            return CachedStrings[27] ?? DecodeString(27, 237, 8);
        }
        public static string GetString28()
        {
            return CachedStrings[28] ?? DecodeString(28, 245, 5);
        }
        /// <summary>
        /// 245 + 5 = 250, so this 16-byte slice runs through 265.
        /// </summary>
        public static string GetString29()
        {
            return CachedStrings[29] ?? DecodeString(29, 250, 16);
        }
        public static string GetString30()
        {
            return CachedStrings[30] ?? DecodeString(30, 266, 5);
        }
        /// <summary>
        /// 266 + 5 = 271. The 18 bytes end at 288, and entry 32 starts at 289.
        /// </summary>
        public static string GetString31()
        {
            return CachedStrings[31] ?? DecodeString(31, 271, 18);
        }
        public static string GetString32()
        {
            return CachedStrings[32] ?? DecodeString(32, 289, 5);
        }
        /// <summary>
        /// 289 + 5 = 294. Seventeen bytes run to 310, and entry 34 starts at 311.
        /// </summary>
        public static string GetString33()
        {
            return CachedStrings[33] ?? DecodeString(33, 294, 17);
        }
        /// <summary>
        /// 294 + 17 = 311. This slot is filled on first call like the others and then returned as
        /// the same instance.
        /// </summary>
        public static string GetString34()
        {
            return CachedStrings[34] ?? DecodeString(34, 311, 2);
        }
        public static string GetString35()
        {
            return CachedStrings[35] ?? DecodeString(35, 313, 9);
        }
        public static string GetString36()
        {
            return CachedStrings[36] ?? DecodeString(36, 322, 2);
        }
        public static string GetString37()
        {
            return CachedStrings[37] ?? DecodeString(37, 324, 5);
        }
        public static string GetString38()
        {
            return CachedStrings[38] ?? DecodeString(38, 329, 2);
        }
        public static string GetString39()
        {
            return CachedStrings[39] ?? DecodeString(39, 331, 9);
        }
        public static string GetString40()
        {
            return CachedStrings[40] ?? DecodeString(40, 340, 2);
        }
        /// <summary>
        /// Ten bytes from 342, after 340 + 2, so entry 42 starts at 352.
        /// </summary>
        public static string GetString41()
        {
            return CachedStrings[41] ?? DecodeString(41, 342, 10);
        }
        public static string GetString42()
        {
            return CachedStrings[42] ?? DecodeString(42, 352, 2);
        }
        public static string GetString43()
        {
            return CachedStrings[43] ?? DecodeString(43, 354, 8);
        }
        public static string GetString44()
        {
            return CachedStrings[44] ?? DecodeString(44, 362, 2);
        }
        public static string GetString45()
        {
            return CachedStrings[45] ?? DecodeString(45, 364, 6);
        }
        public static string GetString46()
        {
            return CachedStrings[46] ?? DecodeString(46, 370, 2);
        }
        /// <summary>
        /// 370 + 2 = 372. Eleven bytes run to 382, and entry 48 begins at 383.
        /// </summary>
        public static string GetString47()
        {
            return CachedStrings[47] ?? DecodeString(47, 372, 11);
        }
        public static string GetString48()
        {
            return CachedStrings[48] ?? DecodeString(48, 383, 2);
        }
        public static string GetString49()
        {
            return CachedStrings[49] ?? DecodeString(49, 385, 8);
        }
        public static string GetString50()
        {
            return CachedStrings[50] ?? DecodeString(50, 393, 2);
        }
        public static string GetString51()
        {
            return CachedStrings[51] ?? DecodeString(51, 395, 9);
        }
        public static string GetString52()
        {
            return CachedStrings[52] ?? DecodeString(52, 404, 2);
        }
        public static string GetString53()
        {
            return CachedStrings[53] ?? DecodeString(53, 406, 9);
        }
        public static string GetString54()
        {
            return CachedStrings[54] ?? DecodeString(54, 415, 2);
        }
        /// <summary>
        /// 415 + 2 = 417. Fifteen bytes cover 417 through 431.
        /// </summary>
        public static string GetString55()
        {
            return CachedStrings[55] ?? DecodeString(55, 417, 15);
        }
        public static string GetString56()
        {
            return CachedStrings[56] ?? DecodeString(56, 432, 2);
        }
        /// <summary>
        /// 432 + 2 = 434, and 434 + 16 = 450 is the offset of entry 58.
        /// </summary>
        public static string GetString57()
        {
            return CachedStrings[57] ?? DecodeString(57, 434, 16);
        }
        public static string GetString58()
        {
            return CachedStrings[58] ?? DecodeString(58, 450, 2);
        }
        public static string GetString59()
        {
            return CachedStrings[59] ?? DecodeString(59, 452, 10);
        }
        public static string GetString60()
        {
            return CachedStrings[60] ?? DecodeString(60, 462, 2);
        }
        /// <summary>
        /// Entries 61 through 63 are each 5 bytes, at 464, 469 and 474, so entry 64 starts at 479.
        /// </summary>
        public static string GetString61()
        {
            return CachedStrings[61] ?? DecodeString(61, 464, 5);
        }
        public static string GetString62()
        {
            return CachedStrings[62] ?? DecodeString(62, 469, 5);
        }
        public static string GetString63()
        {
            return CachedStrings[63] ?? DecodeString(63, 474, 5);
        }
        public static string GetString64()
        {
            return CachedStrings[64] ?? DecodeString(64, 479, 2);
        }
        public static string GetString65()
        {
            return CachedStrings[65] ?? DecodeString(65, 481, 6);
        }
        public static string GetString66()
        {
            return CachedStrings[66] ?? DecodeString(66, 487, 5);
        }
        /// <summary>
        /// 487 + 5 = 492. Nineteen bytes run to 510, and entry 68 starts at 511.
        /// </summary>
        public static string GetString67()
        {
            return CachedStrings[67] ?? DecodeString(67, 492, 19);
        }
        public static string GetString68()
        {
            return CachedStrings[68] ?? DecodeString(68, 511, 5);
        }
        /// <summary>
        /// 511 + 5 = 516. Twenty-one bytes end at 536, and entry 70 starts at 537.
        /// </summary>
        public static string GetString69()
        {
            return CachedStrings[69] ?? DecodeString(69, 516, 21);
        }
        public static string GetString70()
        {
            return CachedStrings[70] ?? DecodeString(70, 537, 2);
        }
        public static string GetString71()
        {
            return CachedStrings[71] ?? DecodeString(71, 539, 8);
        }
        public static string GetString72()
        {
            return CachedStrings[72] ?? DecodeString(72, 547, 2);
        }
        /// <summary>
        /// 547 + 2 = 549, and 549 + 14 = 563 is entry 74's offset.
        /// </summary>
        public static string GetString73()
        {
            return CachedStrings[73] ?? DecodeString(73, 549, 14);
        }
        public static string GetString74()
        {
            return CachedStrings[74] ?? DecodeString(74, 563, 2);
        }
        public static string GetString75()
        {
            return CachedStrings[75] ?? DecodeString(75, 565, 11);
        }
        public static string GetString76()
        {
            return CachedStrings[76] ?? DecodeString(76, 576, 2);
        }
        public static string GetString77()
        {
            return CachedStrings[77] ?? DecodeString(77, 578, 13);
        }
        public static string GetString78()
        {
            return CachedStrings[78] ?? DecodeString(78, 591, 2);
        }
        public static string GetString79()
        {
            return CachedStrings[79] ?? DecodeString(79, 593, 6);
        }
        public static string GetString80()
        {
            return CachedStrings[80] ?? DecodeString(80, 599, 2);
        }
        public static string GetString81()
        {
            return CachedStrings[81] ?? DecodeString(81, 601, 7);
        }
        public static string GetString82()
        {
            return CachedStrings[82] ?? DecodeString(82, 608, 2);
        }
        /// <summary>
        /// Twenty-one bytes from 610 (608 + 2) end at 630, and entry 84 starts at 631.
        /// </summary>
        public static string GetString83()
        {
            return CachedStrings[83] ?? DecodeString(83, 610, 21);
        }
        public static string GetString84()
        {
            return CachedStrings[84] ?? DecodeString(84, 631, 2);
        }
        public static string GetString85()
        {
            return CachedStrings[85] ?? DecodeString(85, 633, 8);
        }
        public static string GetString86()
        {
            return CachedStrings[86] ?? DecodeString(86, 641, 2);
        }
        /// <summary>
        /// 641 + 2 = 643. Twenty bytes run to 662, and entry 88 starts at 663.
        /// </summary>
        public static string GetString87()
        {
            return CachedStrings[87] ?? DecodeString(87, 643, 20);
        }
        public static string GetString88()
        {
            return CachedStrings[88] ?? DecodeString(88, 663, 5);
        }
        public static string GetString89()
        {
            return CachedStrings[89] ?? DecodeString(89, 668, 12);
        }
        public static string GetString90()
        {
            return CachedStrings[90] ?? DecodeString(90, 680, 5);
        }
        public static string GetString91()
        {
            return CachedStrings[91] ?? DecodeString(91, 685, 10);
        }
        public static string GetString92()
        {
            return CachedStrings[92] ?? DecodeString(92, 695, 5);
        }
        public static string GetString93()
        {
            return CachedStrings[93] ?? DecodeString(93, 700, 6);
        }
        public static string GetString94()
        {
            return CachedStrings[94] ?? DecodeString(94, 706, 5);
        }
        public static string GetString95()
        {
            return CachedStrings[95] ?? DecodeString(95, 711, 12);
        }
        /// <summary>
        /// 711 + 12 = 723. Eighteen bytes end at 740, and entry 97 starts at 741.
        /// </summary>
        public static string GetString96()
        {
            return CachedStrings[96] ?? DecodeString(96, 723, 18);
        }
        public static string GetString97()
        {
            return CachedStrings[97] ?? DecodeString(97, 741, 5);
        }
        public static string GetString98()
        {
            return CachedStrings[98] ?? DecodeString(98, 746, 6);
        }
        public static string GetString99()
        {
            return CachedStrings[99] ?? DecodeString(99, 752, 2);
        }
        /// <summary>
        /// 752 + 2 = 754, and 754 + 14 = 768 starts entry 101.
        /// </summary>
        public static string GetString100()
        {
            return CachedStrings[100] ?? DecodeString(100, 754, 14);
        }
        /// <summary>
        /// Forty bytes from 768 through 807. Decoding happens once, so the cost of a longer slice
        /// is paid only on the first call.
        /// </summary>
        public static string GetString101()
        {
            return CachedStrings[101] ?? DecodeString(101, 768, 40);
        }
        /// <summary>
        /// Entries 102 through 106 are each 26 bytes, at 808, 834, 860, 886 and 912, so the run
        /// ends at 938.
        /// </summary>
        public static string GetString102()
        {
            return CachedStrings[102] ?? DecodeString(102, 808, 26);
        }
        public static string GetString103()
        {
            return CachedStrings[103] ?? DecodeString(103, 834, 26);
        }
        public static string GetString104()
        {
            return CachedStrings[104] ?? DecodeString(104, 860, 26);
        }
        public static string GetString105()
        {
            return CachedStrings[105] ?? DecodeString(105, 886, 26);
        }
        public static string GetString106()
        {
            return CachedStrings[106] ?? DecodeString(106, 912, 26);
        }
        /// <summary>
        /// Entries 107 through 111 are each 24 bytes, at 938, 962, 986, 1010 and 1034, ending at
        /// 1058.
        /// </summary>
        public static string GetString107()
        {
            return CachedStrings[107] ?? DecodeString(107, 938, 24);
        }
        public static string GetString108()
        {
            return CachedStrings[108] ?? DecodeString(108, 962, 24);
        }
        public static string GetString109()
        {
            return CachedStrings[109] ?? DecodeString(109, 986, 24);
        }
        public static string GetString110()
        {
            return CachedStrings[110] ?? DecodeString(110, 1010, 24);
        }
        public static string GetString111()
        {
            return CachedStrings[111] ?? DecodeString(111, 1034, 24);
        }
        /// <summary>
        /// 1034 + 24 = 1058. Ten bytes end at 1067, and entry 113 starts at 1068.
        /// </summary>
        public static string GetString112()
        {
            return CachedStrings[112] ?? DecodeString(112, 1058, 10);
        }
        /// <summary>
        /// 1068 + 28 = 1096 is where the 3-byte entry 114 starts.
        /// </summary>
        public static string GetString113()
        {
            return CachedStrings[113] ?? DecodeString(113, 1068, 28);
        }
        /// <summary>
        /// Three bytes can hold one three-byte UTF-8 character or up to three ASCII characters.
        /// </summary>
        public static string GetString114()
        {
            return CachedStrings[114] ?? DecodeString(114, 1096, 3);
        }
        public static string GetString115()
        {
            return CachedStrings[115] ?? DecodeString(115, 1099, 16);
        }
        public static string GetString116()
        {
            return CachedStrings[116] ?? DecodeString(116, 1115, 8);
        }
        public static string GetString117()
        {
            return CachedStrings[117] ?? DecodeString(117, 1123, 7);
        }
        public static string GetString118()
        {
            return CachedStrings[118] ?? DecodeString(118, 1130, 12);
        }
        public static string GetString119()
        {
            return CachedStrings[119] ?? DecodeString(119, 1142, 5);
        }
        /// <summary>
        /// 1142 + 5 = 1147, and this 3-byte entry ends at 1149.
        /// </summary>
        public static string GetString120()
        {
            return CachedStrings[120] ?? DecodeString(120, 1147, 3);
        }
        public static string GetString121()
        {
            return CachedStrings[121] ?? DecodeString(121, 1150, 8);
        }
        public static string GetString122()
        {
            return CachedStrings[122] ?? DecodeString(122, 1158, 7);
        }
        public static string GetString123()
        {
            return CachedStrings[123] ?? DecodeString(123, 1165, 9);
        }
        public static string GetString124()
        {
            return CachedStrings[124] ?? DecodeString(124, 1174, 11);
        }
        public static string GetString125()
        {
            return CachedStrings[125] ?? DecodeString(125, 1185, 11);
        }
        public static string GetString126()
        {
            return CachedStrings[126] ?? DecodeString(126, 1196, 13);
        }
        public static string GetString127()
        {
            return CachedStrings[127] ?? DecodeString(127, 1209, 6);
        }
        public static string GetString128()
        {
            return CachedStrings[128] ?? DecodeString(128, 1215, 7);
        }
        public static string GetString129()
        {
            return CachedStrings[129] ?? DecodeString(129, 1222, 3);
        }
        public static string GetString130()
        {
            return CachedStrings[130] ?? DecodeString(130, 1225, 10);
        }
        public static string GetString131()
        {
            return CachedStrings[131] ?? DecodeString(131, 1235, 3);
        }
        /// <summary>
        /// 1235 + 3 = 1238. Twenty-eight bytes run to 1265, and entry 133 starts at 1266.
        /// </summary>
        public static string GetString132()
        {
            return CachedStrings[132] ?? DecodeString(132, 1238, 28);
        }
        public static string GetString133()
        {
            return CachedStrings[133] ?? DecodeString(133, 1266, 12);
        }
        public static string GetString134()
        {
            return CachedStrings[134] ?? DecodeString(134, 1278, 14);
        }
        public static string GetString135()
        {
            return CachedStrings[135] ?? DecodeString(135, 1292, 2);
        }
        public static string GetString136()
        {
            return CachedStrings[136] ?? DecodeString(136, 1294, 6);
        }
        public static string GetString137()
        {
            return CachedStrings[137] ?? DecodeString(137, 1300, 16);
        }
        public static string GetString138()
        {
            return CachedStrings[138] ?? DecodeString(138, 1316, 6);
        }
        public static string GetString139()
        {
            return CachedStrings[139] ?? DecodeString(139, 1322, 6);
        }
        public static string GetString140()
        {
            return CachedStrings[140] ?? DecodeString(140, 1328, 18);
        }
        /// <summary>
        /// 1328 + 18 = 1346. Fifty-one bytes end at 1396, and entry 142 starts at 1397.
        /// </summary>
        public static string GetString141()
        {
            return CachedStrings[141] ?? DecodeString(141, 1346, 51);
        }
        public static string GetString142()
        {
            return CachedStrings[142] ?? DecodeString(142, 1397, 19);
        }
        public static string GetString143()
        {
            return CachedStrings[143] ?? DecodeString(143, 1416, 25);
        }
        public static string GetString144()
        {
            return CachedStrings[144] ?? DecodeString(144, 1441, 17);
        }
        /// <summary>
        /// 1441 + 17 = 1458. Sixty-three bytes run to 1520, and entry 146 starts at 1521.
        /// </summary>
        public static string GetString145()
        {
            return CachedStrings[145] ?? DecodeString(145, 1458, 63);
        }
        public static string GetString146()
        {
            return CachedStrings[146] ?? DecodeString(146, 1521, 11);
        }
        /// <summary>
        /// 1521 + 11 = 1532. The 114-byte slice ends at 1645, and entry 148 starts at 1646.
        /// </summary>
        public static string GetString147()
        {
            return CachedStrings[147] ?? DecodeString(147, 1532, 114);
        }
        public static string GetString148()
        {
            return CachedStrings[148] ?? DecodeString(148, 1646, 23);
        }
        public static string GetString149()
        {
            return CachedStrings[149] ?? DecodeString(149, 1669, 26);
        }
        public static string GetString150()
        {
            return CachedStrings[150] ?? DecodeString(150, 1695, 21);
        }
        public static string GetString151()
        {
            return CachedStrings[151] ?? DecodeString(151, 1716, 24);
        }
        public static string GetString152()
        {
            return CachedStrings[152] ?? DecodeString(152, 1740, 27);
        }
        /// <summary>
        /// 1740 + 27 = 1767. Fifty-two bytes end at 1818, and entry 154 starts at 1819.
        /// </summary>
        public static string GetString153()
        {
            return CachedStrings[153] ?? DecodeString(153, 1767, 52);
        }
        public static string GetString154()
        {
            return CachedStrings[154] ?? DecodeString(154, 1819, 25);
        }
        /// <summary>
        /// 1819 + 25 = 1844, and 1844 + 84 = 1928 is entry 156's offset.
        /// </summary>
        public static string GetString155()
        {
            return CachedStrings[155] ?? DecodeString(155, 1844, 84);
        }
        public static string GetString156()
        {
            return CachedStrings[156] ?? DecodeString(156, 1928, 22);
        }
        public static string GetString157()
        {
            return CachedStrings[157] ?? DecodeString(157, 1950, 25);
        }
        public static string GetString158()
        {
            return CachedStrings[158] ?? DecodeString(158, 1975, 6);
        }
        public static string GetString159()
        {
            return CachedStrings[159] ?? DecodeString(159, 1981, 6);
        }
        public static string GetString160()
        {
            return CachedStrings[160] ?? DecodeString(160, 1987, 12);
        }
        /// <summary>
        /// 1987 + 12 = 1999. The 4-byte slice may hold a single four-byte UTF-8 character, which
        /// becomes a surrogate pair of two chars.
        /// </summary>
        public static string GetString161()
        {
            return CachedStrings[161] ?? DecodeString(161, 1999, 4);
        }
        public static string GetString162()
        {
            return CachedStrings[162] ?? DecodeString(162, 2003, 25);
        }
        public static string GetString163()
        {
            return CachedStrings[163] ?? DecodeString(163, 2028, 2);
        }
        public static string GetString164()
        {
            return CachedStrings[164] ?? DecodeString(164, 2030, 22);
        }
        public static string GetString165()
        {
            return CachedStrings[165] ?? DecodeString(165, 2052, 5);
        }
        public static string GetString166()
        {
            return CachedStrings[166] ?? DecodeString(166, 2057, 19);
        }
        /// <summary>
        /// 2057 + 19 = 2076. Sixty-seven bytes end at 2142, and entry 168 starts at 2143.
        /// </summary>
        public static string GetString167()
        {
            return CachedStrings[167] ?? DecodeString(167, 2076, 67);
        }
        public static string GetString168()
        {
            return CachedStrings[168] ?? DecodeString(168, 2143, 9);
        }
        public static string GetString169()
        {
            return CachedStrings[169] ?? DecodeString(169, 2152, 29);
        }
        public static string GetString170()
        {
            return CachedStrings[170] ?? DecodeString(170, 2181, 8);
        }
        public static string GetString171()
        {
            return CachedStrings[171] ?? DecodeString(171, 2189, 26);
        }
        public static string GetString172()
        {
            return CachedStrings[172] ?? DecodeString(172, 2215, 3);
        }
        public static string GetString173()
        {
            return CachedStrings[173] ?? DecodeString(173, 2218, 19);
        }
        /// <summary>
        /// 2218 + 19 = 2237. Forty-three bytes run to 2279, and entry 175 starts at 2280.
        /// </summary>
        public static string GetString174()
        {
            return CachedStrings[174] ?? DecodeString(174, 2237, 43);
        }
        public static string GetString175()
        {
            return CachedStrings[175] ?? DecodeString(175, 2280, 13);
        }
        /// <summary>
        /// 2280 + 13 = 2293, and 2293 + 38 = 2331 is entry 177's offset.
        /// </summary>
        public static string GetString176()
        {
            return CachedStrings[176] ?? DecodeString(176, 2293, 38);
        }
        public static string GetString177()
        {
            return CachedStrings[177] ?? DecodeString(177, 2331, 13);
        }
        public static string GetString178()
        {
            return CachedStrings[178] ?? DecodeString(178, 2344, 30);
        }
        public static string GetString179()
        {
            return CachedStrings[179] ?? DecodeString(179, 2374, 21);
        }
        public static string GetString180()
        {
            return CachedStrings[180] ?? DecodeString(180, 2395, 24);
        }
        public static string GetString181()
        {
            return CachedStrings[181] ?? DecodeString(181, 2419, 10);
        }
        public static string GetString182()
        {
            return CachedStrings[182] ?? DecodeString(182, 2429, 12);
        }
        /// <summary>
        /// 2429 + 12 = 2441. Ninety-six bytes end at 2536, and entry 184 starts at 2537.
        /// </summary>
        public static string GetString183()
        {
            return CachedStrings[183] ?? DecodeString(183, 2441, 96);
        }
        public static string GetString184()
        {
            return CachedStrings[184] ?? DecodeString(184, 2537, 41);
        }
        /// <summary>
        /// 2537 + 41 = 2578. This 105-byte slice ends at 2682, and entry 186 starts at 2683.
        /// </summary>
        public static string GetString185()
        {
            return CachedStrings[185] ?? DecodeString(185, 2578, 105);
        }
        /// <summary>
        /// At 185 bytes this slice runs from 2683 to 2867. If the string is read repeatedly, only
        /// the first read pays for the decode.
        /// </summary>
        public static string GetString186()
        {
            return CachedStrings[186] ?? DecodeString(186, 2683, 185);
        }
        /// <summary>
        /// Entries 187 and 188 are both 63 bytes, at 2868 and 2931, so entry 189 starts at 2994.
        /// </summary>
        public static string GetString187()
        {
            return CachedStrings[187] ?? DecodeString(187, 2868, 63);
        }
        public static string GetString188()
        {
            return CachedStrings[188] ?? DecodeString(188, 2931, 63);
        }
        public static string GetString189()
        {
            return CachedStrings[189] ?? DecodeString(189, 2994, 88);
        }
        /// <summary>
        /// 2994 + 88 = 3082. The 119-byte slice ends at 3200, and entry 191 starts at 3201.
        /// </summary>
        public static string GetString190()
        {
            return CachedStrings[190] ?? DecodeString(190, 3082, 119);
        }
        public static string GetString191()
        {
            return CachedStrings[191] ?? DecodeString(191, 3201, 63);
        }
        public static string GetString192()
        {
            return CachedStrings[192] ?? DecodeString(192, 3264, 10);
        }
        public static string GetString193()
        {
            return CachedStrings[193] ?? DecodeString(193, 3274, 8);
        }
        public static string GetString194()
        {
            return CachedStrings[194] ?? DecodeString(194, 3282, 4);
        }
        public static string GetString195()
        {
            return CachedStrings[195] ?? DecodeString(195, 3286, 8);
        }
        /// <summary>
        /// 3286 + 8 = 3294, and 3294 + 78 = 3372 starts entry 197.
        /// </summary>
        public static string GetString196()
        {
            return CachedStrings[196] ?? DecodeString(196, 3294, 78);
        }
        /// <summary>
        /// Entries 197 and 198 are 56 bytes each, at 3372 and 3428, ending at 3484.
        /// </summary>
        public static string GetString197()
        {
            return CachedStrings[197] ?? DecodeString(197, 3372, 56);
        }
        public static string GetString198()
        {
            return CachedStrings[198] ?? DecodeString(198, 3428, 56);
        }
        public static string GetString199()
        {
            return CachedStrings[199] ?? DecodeString(199, 3484, 6);
        }
        /// <summary>
        /// 3484 + 6 = 3490. Ninety-seven bytes run to 3586, and entry 201 starts at 3587.
        /// </summary>
        public static string GetString200()
        {
            return CachedStrings[200] ?? DecodeString(200, 3490, 97);
        }
        public static string GetString201()
        {
            return CachedStrings[201] ?? DecodeString(201, 3587, 63);
        }
        public static string GetString202()
        {
            return CachedStrings[202] ?? DecodeString(202, 3650, 59);
        }
        public static string GetString203()
        {
            return CachedStrings[203] ?? DecodeString(203, 3709, 44);
        }
        public static string GetString204()
        {
            return CachedStrings[204] ?? DecodeString(204, 3753, 10);
        }
        public static string GetString205()
        {
            return CachedStrings[205] ?? DecodeString(205, 3763, 12);
        }
        /// <summary>
        /// 3763 + 12 = 3775. Ninety-nine bytes end at 3873, and entry 207 starts at 3874.
        /// </summary>
        public static string GetString206()
        {
            return CachedStrings[206] ?? DecodeString(206, 3775, 99);
        }
        public static string GetString207()
        {
            return CachedStrings[207] ?? DecodeString(207, 3874, 57);
        }
        /// <summary>
        /// 3874 + 57 = 3931, and 3931 + 130 = 4061 is entry 209's offset.
        /// </summary>
        public static string GetString208()
        {
            return CachedStrings[208] ?? DecodeString(208, 3931, 130);
        }
        /// <summary>
        /// The 300-byte slice from 4061 to 4360 is the longest of the entries near it. Entry 210
        /// starts at 4361 = 4061 + 300.
        /// </summary>
        public static string GetString209()
        {
            return CachedStrings[209] ?? DecodeString(209, 4061, 300);
        }
        public static string GetString210()
        {
            return CachedStrings[210] ?? DecodeString(210, 4361, 78);
        }
        public static string GetString211()
        {
            return CachedStrings[211] ?? DecodeString(211, 4439, 68);
        }
        public static string GetString212()
        {
            return CachedStrings[212] ?? DecodeString(212, 4507, 109);
        }
        /// <summary>
        /// 4507 + 109 = 4616. The 155-byte slice ends at 4770, and entry 214 starts at 4771.
        /// </summary>
        public static string GetString213()
        {
            return CachedStrings[213] ?? DecodeString(213, 4616, 155);
        }
        public static string GetString214()
        {
            return CachedStrings[214] ?? DecodeString(214, 4771, 70);
        }
        public static string GetString215()
        {
            return CachedStrings[215] ?? DecodeString(215, 4841, 12);
        }
        public static string GetString216()
        {
            return CachedStrings[216] ?? DecodeString(216, 4853, 6);
        }
        public static string GetString217()
        {
            return CachedStrings[217] ?? DecodeString(217, 4859, 4);
        }
        public static string GetString218()
        {
            return CachedStrings[218] ?? DecodeString(218, 4863, 10);
        }
        /// <summary>
        /// 4863 + 10 = 4873, and 4873 + 118 = 4991 starts entry 220.
        /// </summary>
        public static string GetString219()
        {
            return CachedStrings[219] ?? DecodeString(219, 4873, 118);
        }
        public static string GetString220()
        {
            return CachedStrings[220] ?? DecodeString(220, 4991, 62);
        }
        public static string GetString221()
        {
            return CachedStrings[221] ?? DecodeString(221, 5053, 71);
        }
        /// <summary>
        /// 5053 + 71 = 5124. These 4 bytes end at 5127, and entry 223 starts at 5128.
        /// </summary>
        public static string GetString222()
        {
            return CachedStrings[222] ?? DecodeString(222, 5124, 4);
        }
        public static string GetString223()
        {
            return CachedStrings[223] ?? DecodeString(223, 5128, 74);
        }
        public static string GetString224()
        {
            return CachedStrings[224] ?? DecodeString(224, 5202, 77);
        }
        public static string GetString225()
        {
            return CachedStrings[225] ?? DecodeString(225, 5279, 80);
        }
        public static string GetString226()
        {
            return CachedStrings[226] ?? DecodeString(226, 5359, 59);
        }
        public static string GetString227()
        {
            return CachedStrings[227] ?? DecodeString(227, 5418, 7);
        }
        public static string GetString228()
        {
            return CachedStrings[228] ?? DecodeString(228, 5425, 6);
        }
        public static string GetString229()
        {
            return CachedStrings[229] ?? DecodeString(229, 5431, 66);
        }
        public static string GetString230()
        {
            return CachedStrings[230] ?? DecodeString(230, 5497, 33);
        }
        public static string GetString231()
        {
            return CachedStrings[231] ?? DecodeString(231, 5530, 66);
        }
        /// <summary>
        /// 5530 + 66 = 5596. The 114-byte slice ends at 5709, and entry 233 starts at 5710.
        /// </summary>
        public static string GetString232()
        {
            return CachedStrings[232] ?? DecodeString(232, 5596, 114);
        }
        public static string GetString233()
        {
            return CachedStrings[233] ?? DecodeString(233, 5710, 46);
        }
        public static string GetString234()
        {
            return CachedStrings[234] ?? DecodeString(234, 5756, 41);
        }
        public static string GetString235()
        {
            return CachedStrings[235] ?? DecodeString(235, 5797, 56);
        }
        /// <summary>
        /// 5797 + 56 = 5853, and 5853 + 99 = 5952 is entry 237's offset.
        /// </summary>
        public static string GetString236()
        {
            return CachedStrings[236] ?? DecodeString(236, 5853, 99);
        }
        public static string GetString237()
        {
            return CachedStrings[237] ?? DecodeString(237, 5952, 42);
        }
        public static string GetString238()
        {
            return CachedStrings[238] ?? DecodeString(238, 5994, 9);
        }
        public static string GetString239()
        {
            return CachedStrings[239] ?? DecodeString(239, 6003, 5);
        }
        /// <summary>
        /// 6003 + 5 = 6008. The 2-byte slice ends at 6009.
        /// </summary>
        public static string GetString240()
        {
            return CachedStrings[240] ?? DecodeString(240, 6008, 2);
        }
        public static string GetString241()
        {
            return CachedStrings[241] ?? DecodeString(241, 6010, 6);
        }
        /// <summary>
        /// 6010 + 6 = 6016. Fifty bytes end at 6065, and entry 243 starts at 6066.
        /// </summary>
        public static string GetString242()
        {
            return CachedStrings[242] ?? DecodeString(242, 6016, 50);
        }
        public static string GetString243()
        {
            return CachedStrings[243] ?? DecodeString(243, 6066, 30);
        }
        public static string GetString244()
        {
            return CachedStrings[244] ?? DecodeString(244, 6096, 32);
        }
        public static string GetString245()
        {
            return CachedStrings[245] ?? DecodeString(245, 6128, 3);
        }
        /// <summary>
        /// 6128 + 3 = 6131. Entries 246 and 247 are 46 bytes each, so entry 248 starts at 6223.
        /// </summary>
        public static string GetString246()
        {
            return CachedStrings[246] ?? DecodeString(246, 6131, 46);
        }
        public static string GetString247()
        {
            return CachedStrings[247] ?? DecodeString(247, 6177, 46);
        }
        public static string GetString248()
        {
            return CachedStrings[248] ?? DecodeString(248, 6223, 29);
        }
        public static string GetString249()
        {
            return CachedStrings[249] ?? DecodeString(249, 6252, 26);
        }
        public static string GetString250()
        {
            return CachedStrings[250] ?? DecodeString(250, 6278, 8);
        }
        public static string GetString251()
        {
            return CachedStrings[251] ?? DecodeString(251, 6286, 10);
        }
        public static string GetString252()
        {
            return CachedStrings[252] ?? DecodeString(252, 6296, 55);
        }
        public static string GetString253()
        {
            return CachedStrings[253] ?? DecodeString(253, 6351, 28);
        }
        public static string GetString254()
        {
            return CachedStrings[254] ?? DecodeString(254, 6379, 59);
        }
        /// <summary>
        /// 6379 + 59 = 6438. Ninety-eight bytes run to 6535, and entry 256 starts at 6536.
        /// </summary>
        public static string GetString255()
        {
            return CachedStrings[255] ?? DecodeString(255, 6438, 98);
        }
        public static string GetString256()
        {
            return CachedStrings[256] ?? DecodeString(256, 6536, 34);
        }
        public static string GetString257()
        {
            return CachedStrings[257] ?? DecodeString(257, 6570, 24);
        }
        public static string GetString258()
        {
            return CachedStrings[258] ?? DecodeString(258, 6594, 49);
        }
        /// <summary>
        /// 6594 + 49 = 6643, and 6643 + 69 = 6712 starts entry 260.
        /// </summary>
        public static string GetString259()
        {
            return CachedStrings[259] ?? DecodeString(259, 6643, 69);
        }
        public static string GetString260()
        {
            return CachedStrings[260] ?? DecodeString(260, 6712, 23);
        }
        public static string GetString261()
        {
            return CachedStrings[261] ?? DecodeString(261, 6735, 6);
        }
        public static string GetString262()
        {
            return CachedStrings[262] ?? DecodeString(262, 6741, 7);
        }
        /// <summary>
        /// 6741 + 7 = 6748. Three bytes end at 6750, and entry 264 starts at 6751.
        /// </summary>
        public static string GetString263()
        {
            return CachedStrings[263] ?? DecodeString(263, 6748, 3);
        }
        public static string GetString264()
        {
            return CachedStrings[264] ?? DecodeString(264, 6751, 6);
        }
        public static string GetString265()
        {
            return CachedStrings[265] ?? DecodeString(265, 6757, 58);
        }
        public static string GetString266()
        {
            return CachedStrings[266] ?? DecodeString(266, 6815, 32);
        }
        public static string GetString267()
        {
            return CachedStrings[267] ?? DecodeString(267, 6847, 26);
        }
        /// <summary>
        /// 6847 + 26 = 6873. This 2-byte slice ends where entry 269 starts, at 6875.
        /// </summary>
        public static string GetString268()
        {
            return CachedStrings[268] ?? DecodeString(268, 6873, 2);
        }
        public static string GetString269()
        {
            return CachedStrings[269] ?? DecodeString(269, 6875, 41);
        }
        public static string GetString270()
        {
            return CachedStrings[270] ?? DecodeString(270, 6916, 40);
        }
        public static string GetString271()
        {
            return CachedStrings[271] ?? DecodeString(271, 6956, 32);
        }
        public static string GetString272()
        {
            return CachedStrings[272] ?? DecodeString(272, 6988, 41);
        }
        public static string GetString273()
        {
            return CachedStrings[273] ?? DecodeString(273, 7029, 9);
        }
        public static string GetString274()
        {
            return CachedStrings[274] ?? DecodeString(274, 7038, 14);
        }
        public static string GetString275()
        {
            return CachedStrings[275] ?? DecodeString(275, 7052, 61);
        }
        public static string GetString276()
        {
            return CachedStrings[276] ?? DecodeString(276, 7113, 34);
        }
        public static string GetString277()
        {
            return CachedStrings[277] ?? DecodeString(277, 7147, 61);
        }
        /// <summary>
        /// 7147 + 61 = 7208. The 137-byte slice ends at 7344, and entry 279 starts at 7345.
        /// </summary>
        public static string GetString278()
        {
            return CachedStrings[278] ?? DecodeString(278, 7208, 137);
        }
        public static string GetString279()
        {
            return CachedStrings[279] ?? DecodeString(279, 7345, 33);
        }
        public static string GetString280()
        {
            return CachedStrings[280] ?? DecodeString(280, 7378, 37);
        }
        public static string GetString281()
        {
            return CachedStrings[281] ?? DecodeString(281, 7415, 49);
        }
        /// <summary>
        /// 7415 + 49 = 7464, and 7464 + 89 = 7553 is entry 283's offset.
        /// </summary>
        public static string GetString282()
        {
            return CachedStrings[282] ?? DecodeString(282, 7464, 89);
        }
        public static string GetString283()
        {
            return CachedStrings[283] ?? DecodeString(283, 7553, 38);
        }
        public static string GetString284()
        {
            return CachedStrings[284] ?? DecodeString(284, 7591, 7);
        }
        public static string GetString285()
        {
            return CachedStrings[285] ?? DecodeString(285, 7598, 5);
        }
        public static string GetString286()
        {
            return CachedStrings[286] ?? DecodeString(286, 7603, 4);
        }
        public static string GetString287()
        {
            return CachedStrings[287] ?? DecodeString(287, 7607, 6);
        }
        /// <summary>
        /// 7607 + 6 = 7613. Sixty-four bytes end at 7676, and entry 289 starts at 7677.
        /// </summary>
        public static string GetString288()
        {
            return CachedStrings[288] ?? DecodeString(288, 7613, 64);
        }
        public static string GetString289()
        {
            return CachedStrings[289] ?? DecodeString(289, 7677, 33);
        }
        public static string GetString290()
        {
            return CachedStrings[290] ?? DecodeString(290, 7710, 25);
        }
        /// <summary>
        /// Entries 291 and 292 are each 55 bytes, at 7735 and 7790, so entry 293 starts at 7845.
        /// </summary>
        public static string GetString291()
        {
            return CachedStrings[291] ?? DecodeString(291, 7735, 55);
        }
        public static string GetString292()
        {
            return CachedStrings[292] ?? DecodeString(292, 7790, 55);
        }
        public static string GetString293()
        {
            return CachedStrings[293] ?? DecodeString(293, 7845, 36);
        }
        public static string GetString294()
        {
            return CachedStrings[294] ?? DecodeString(294, 7881, 29);
        }
        public static string GetString295()
        {
            return CachedStrings[295] ?? DecodeString(295, 7910, 14);
        }
        public static string GetString296()
        {
            return CachedStrings[296] ?? DecodeString(296, 7924, 29);
        }
        public static string GetString297()
        {
            return CachedStrings[297] ?? DecodeString(297, 7953, 79);
        }
        public static string GetString298()
        {
            return CachedStrings[298] ?? DecodeString(298, 8032, 60);
        }
        /// <summary>
        /// 8032 + 60 = 8092, and 8092 + 134 = 8226 is entry 300's offset.
        /// </summary>
        public static string GetString299()
        {
            return CachedStrings[299] ?? DecodeString(299, 8092, 134);
        }
        /// <summary>
        /// The 229-byte slice runs from 8226 to 8454. Slot 300 holds it after the first call, and
        /// entry 301 starts at 8455.
        /// </summary>
        public static string GetString300()
        {
            return CachedStrings[300] ?? DecodeString(300, 8226, 229);
        }
        public static string GetString301()
        {
            return CachedStrings[301] ?? DecodeString(301, 8455, 56);
        }
        public static string GetString302()
        {
            return CachedStrings[302] ?? DecodeString(302, 8511, 58);
        }
        public static string GetString303()
        {
            return CachedStrings[303] ?? DecodeString(303, 8569, 111);
        }
        /// <summary>
        /// 8569 + 111 = 8680. The 144-byte slice ends at 8823, and entry 305 starts at 8824.
        /// </summary>
        public static string GetString304()
        {
            return CachedStrings[304] ?? DecodeString(304, 8680, 144);
        }
        public static string GetString305()
        {
            return CachedStrings[305] ?? DecodeString(305, 8824, 52);
        }
        public static string GetString306()
        {
            return CachedStrings[306] ?? DecodeString(306, 8876, 10);
        }
        public static string GetString307()
        {
            return CachedStrings[307] ?? DecodeString(307, 8886, 16);
        }
        public static string GetString308()
        {
            return CachedStrings[308] ?? DecodeString(308, 8902, 6);
        }
        public static string GetString309()
        {
            return CachedStrings[309] ?? DecodeString(309, 8908, 10);
        }
        /// <summary>
        /// 8908 + 10 = 8918, and 8918 + 110 = 9028 starts entry 311.
        /// </summary>
        public static string GetString310()
        {
            return CachedStrings[310] ?? DecodeString(310, 8918, 110);
        }
        public static string GetString311()
        {
            return CachedStrings[311] ?? DecodeString(311, 9028, 79);
        }
        public static string GetString312()
        {
            return CachedStrings[312] ?? DecodeString(312, 9107, 55);
        }
        public static string GetString313()
        {
            return CachedStrings[313] ?? DecodeString(313, 9162, 6);
        }
        public static string GetString314()
        {
            return CachedStrings[314] ?? DecodeString(314, 9168, 74);
        }
        /// <summary>
        /// 9168 + 74 = 9242. The 111-byte slice ends at 9352, and entry 316 starts at 9353.
        /// </summary>
        public static string GetString315()
        {
            return CachedStrings[315] ?? DecodeString(315, 9242, 111);
        }
        public static string GetString316()
        {
            return CachedStrings[316] ?? DecodeString(316, 9353, 57);
        }
        public static string GetString317()
        {
            return CachedStrings[317] ?? DecodeString(317, 9410, 43);
        }
        public static string GetString318()
        {
            return CachedStrings[318] ?? DecodeString(318, 9453, 8);
        }
        public static string GetString319()
        {
            return CachedStrings[319] ?? DecodeString(319, 9461, 6);
        }
        public static string GetString320()
        {
            return CachedStrings[320] ?? DecodeString(320, 9467, 53);
        }
        public static string GetString321()
        {
            return CachedStrings[321] ?? DecodeString(321, 9520, 35);
        }
        public static string GetString322()
        {
            return CachedStrings[322] ?? DecodeString(322, 9555, 70);
        }
        /// <summary>
        /// 9555 + 70 = 9625, and 9625 + 128 = 9753 is entry 324's offset.
        /// </summary>
        public static string GetString323()
        {
            return CachedStrings[323] ?? DecodeString(323, 9625, 128);
        }
        public static string GetString324()
        {
            return CachedStrings[324] ?? DecodeString(324, 9753, 36);
        }
        public static string GetString325()
        {
            return CachedStrings[325] ?? DecodeString(325, 9789, 42);
        }
        public static string GetString326()
        {
            return CachedStrings[326] ?? DecodeString(326, 9831, 68);
        }
        /// <summary>
        /// 9831 + 68 = 9899. The 106-byte slice ends at 10004, and entry 328 starts at 10005.
        /// </summary>
        public static string GetString327()
        {
            return CachedStrings[327] ?? DecodeString(327, 9899, 106);
        }
        public static string GetString328()
        {
            return CachedStrings[328] ?? DecodeString(328, 10005, 40);
        }
        public static string GetString329()
        {
            return CachedStrings[329] ?? DecodeString(329, 10045, 8);
        }
        public static string GetString330()
        {
            return CachedStrings[330] ?? DecodeString(330, 10053, 9);
        }
        public static string GetString331()
        {
            return CachedStrings[331] ?? DecodeString(331, 10062, 7);
        }
        public static string GetString332()
        {
            return CachedStrings[332] ?? DecodeString(332, 10069, 55);
        }
        public static string GetString333()
        {
            return CachedStrings[333] ?? DecodeString(333, 10124, 37);
        }
        public static string GetString334()
        {
            return CachedStrings[334] ?? DecodeString(334, 10161, 48);
        }
        /// <summary>
        /// 10161 + 48 = 10209. Three bytes end at 10211, and entry 336 starts at 10212.
        /// </summary>
        public static string GetString335()
        {
            return CachedStrings[335] ?? DecodeString(335, 10209, 3);
        }
        public static string GetString336()
        {
            return CachedStrings[336] ?? DecodeString(336, 10212, 35);
        }
        public static string GetString337()
        {
            return CachedStrings[337] ?? DecodeString(337, 10247, 41);
        }
        public static string GetString338()
        {
            return CachedStrings[338] ?? DecodeString(338, 10288, 55);
        }
        public static string GetString339()
        {
            return CachedStrings[339] ?? DecodeString(339, 10343, 32);
        }
        public static string GetString340()
        {
            return CachedStrings[340] ?? DecodeString(340, 10375, 8);
        }
        public static string GetString341()
        {
            return CachedStrings[341] ?? DecodeString(341, 10383, 6);
        }
        public static string GetString342()
        {
            return CachedStrings[342] ?? DecodeString(342, 10389, 50);
        }
        public static string GetString343()
        {
            return CachedStrings[343] ?? DecodeString(343, 10439, 30);
        }
        public static string GetString344()
        {
            return CachedStrings[344] ?? DecodeString(344, 10469, 62);
        }
        /// <summary>
        /// 10469 + 62 = 10531, and 10531 + 115 = 10646 starts entry 346.
        /// </summary>
        public static string GetString345()
        {
            return CachedStrings[345] ?? DecodeString(345, 10531, 115);
        }
        public static string GetString346()
        {
            return CachedStrings[346] ?? DecodeString(346, 10646, 30);
        }
        public static string GetString347()
        {
            return CachedStrings[347] ?? DecodeString(347, 10676, 37);
        }
        public static string GetString348()
        {
            return CachedStrings[348] ?? DecodeString(348, 10713, 46);
        }
        /// <summary>
        /// 10713 + 46 = 10759. Eighty-six bytes end at 10844, and entry 350 starts at 10845.
        /// </summary>
        public static string GetString349()
        {
            return CachedStrings[349] ?? DecodeString(349, 10759, 86);
        }
        public static string GetString350()
        {
            return CachedStrings[350] ?? DecodeString(350, 10845, 37);
        }
        public static string GetString351()
        {
            return CachedStrings[351] ?? DecodeString(351, 10882, 7);
        }
        public static string GetString352()
        {
            return CachedStrings[352] ?? DecodeString(352, 10889, 5);
        }
        /// <summary>
        /// 10889 + 5 = 10894. The 2-byte slice ends at 10895, and entry 354 starts at 10896.
        /// </summary>
        public static string GetString353()
        {
            return CachedStrings[353] ?? DecodeString(353, 10894, 2);
        }
        public static string GetString354()
        {
            return CachedStrings[354] ?? DecodeString(354, 10896, 5);
        }
        public static string GetString355()
        {
            return CachedStrings[355] ?? DecodeString(355, 10901, 50);
        }
        public static string GetString356()
        {
            return CachedStrings[356] ?? DecodeString(356, 10951, 31);
        }
        public static string GetString357()
        {
            return CachedStrings[357] ?? DecodeString(357, 10982, 29);
        }
        /// <summary>
        /// 10982 + 29 = 11011, and 11011 + 3 = 11014 is entry 359's offset.
        /// </summary>
        public static string GetString358()
        {
            return CachedStrings[358] ?? DecodeString(358, 11011, 3);
        }
        public static string GetString359()
        {
            return CachedStrings[359] ?? DecodeString(359, 11014, 42);
        }
        public static string GetString360()
        {
            return CachedStrings[360] ?? DecodeString(360, 11056, 40);
        }
        public static string GetString361()
        {
            return CachedStrings[361] ?? DecodeString(361, 11096, 34);
        }
        public static string GetString362()
        {
            return CachedStrings[362] ?? DecodeString(362, 11130, 27);
        }
        public static string GetString363()
        {
            return CachedStrings[363] ?? DecodeString(363, 11157, 7);
        }
        public static string GetString364()
        {
            return CachedStrings[364] ?? DecodeString(364, 11164, 5);
        }
        public static string GetString365()
        {
            return CachedStrings[365] ?? DecodeString(365, 11169, 51);
        }
        public static string GetString366()
        {
            return CachedStrings[366] ?? DecodeString(366, 11220, 36);
        }
        public static string GetString367()
        {
            return CachedStrings[367] ?? DecodeString(367, 11256, 54);
        }
        /// <summary>
        /// 11256 + 54 = 11310. The 115-byte slice ends at 11424, and entry 369 starts at 11425.
        /// </summary>
        public static string GetString368()
        {
            return CachedStrings[368] ?? DecodeString(368, 11310, 115);
        }
        public static string GetString369()
        {
            return CachedStrings[369] ?? DecodeString(369, 11425, 41);
        }
        public static string GetString370()
        {
            return CachedStrings[370] ?? DecodeString(370, 11466, 37);
        }
        public static string GetString371()
        {
            return CachedStrings[371] ?? DecodeString(371, 11503, 53);
        }
        /// <summary>
        /// 11503 + 53 = 11556, and 11556 + 108 = 11664 starts entry 373.
        /// </summary>
        public static string GetString372()
        {
            return CachedStrings[372] ?? DecodeString(372, 11556, 108);
        }
        public static string GetString373()
        {
            return CachedStrings[373] ?? DecodeString(373, 11664, 36);
        }
        /// <summary>
        /// 11664 + 36 = 11700. The last three entries, 6, 5 and 5 bytes, sit at 11700, 11706 and
        /// 11711.
        /// </summary>
        public static string GetString374()
        {
            return CachedStrings[374] ?? DecodeString(374, 11700, 6);
        }
        public static string GetString375()
        {
            return CachedStrings[375] ?? DecodeString(375, 11706, 5);
        }
        /// <summary>
        /// The highest index and offset: 11711 + 5 = 11716. EncodedBytes must therefore hold at
        /// least 11716 bytes and CachedStrings at least 377 slots (0 to 376), or the calls near the
        /// end throw.
        /// </summary>
        public static string GetString376()
        {
            return CachedStrings[376] ?? DecodeString(376, 11711, 5);
        }

        /// <summary>
        /// UTF-8 source bytes for the table. DecodeString reads slices of it by offset and length
        /// and never writes to it. If it is null when a getter first misses its cache slot,
        /// GetString throws ArgumentNullException.
        /// </summary>
        internal static byte[] EncodedBytes;

        /// <summary>
        /// Holds one slot per getter index. A null slot means not yet decoded, and a non-null slot
        /// is returned as is. Replacing or clearing the array makes later calls decode again from
        /// EncodedBytes. If the field is null, the first getter call throws NullReferenceException
        /// at the slot read.
        /// </summary>
        internal static string[] CachedStrings;
    }
}
