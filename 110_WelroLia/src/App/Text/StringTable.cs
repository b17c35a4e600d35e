/*
 * Turns numbered slices of one shared UTF-8 byte buffer into strings on demand and remembers each
 * result. Each public accessor hard-codes a slot index, a byte offset and a byte length. It
 * returns its Cache slot when that slot is filled; on a null slot it passes the three numbers to
 * DecodeAndCache, which decodes the slice, stores it in that slot and returns it. The slices sit
 * back to back in EncodedData: each offset equals the previous offset plus the previous length,
 * running from offset 0 to the end of the last slice at byte 16622. EncodedData and Cache must
 * both be assigned before the first accessor call, and Cache needs a slot for every index up to
 * 373.
 */
#pragma warning disable

namespace App.Text
{
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
    internal partial class StringTable
    {
        /// <summary>
        /// Holds the UTF-8 bytes of every string end to end, with no separators or length prefixes,
        /// so the offsets and lengths hard-coded in the accessors are the only record of where one
        /// string stops and the next starts. It must hold at least 16622 bytes, the end of the last
        /// slice (16440 + 182), or decoding the later slices throws ArgumentOutOfRangeException.
        /// Replacing the array after strings are cached does not refresh them, because a filled
        /// slot is returned without reading these bytes.
        /// </summary>
        internal static byte[] EncodedData;
        /// <summary>
        /// One slot per accessor, indexed by the number in the accessor's name; a null slot means
        /// the string has not been decoded yet. Indices run from 0 to 373, so it needs at least 374
        /// elements, or an accessor past the end throws IndexOutOfRangeException before any
        /// decoding. Any code in the assembly can write here: a string stored in a slot is what the
        /// matching accessor returns, and a slot set back to null makes the next call decode again.
        /// </summary>
        internal static string[] Cache;

        /// <summary>
        /// Shared slow path for every accessor: it decodes one slice, fills the slot and returns
        /// the same string, so the caller's ?? expression yields the decoded text on the first call
        /// and the cached text afterwards. There is no lock, so two threads that reach an empty
        /// slot together can both decode; each writes an equal string and the later write is the
        /// one kept. The index must match the slot the caller checked, or the result lands in
        /// another slot and the caller decodes on every call.
        /// </summary>
        private static string DecodeAndCache(int index, int offset, int length)
        {
            // Offset and length count bytes, not characters: a slice holding multi-byte UTF-8
            // sequences yields fewer chars than its length, and a slice that cuts a sequence in
            // half decodes with replacement characters instead of throwing. Length 0 gives an
            // empty string, which is non-null and so is cached like any other result.
            string text = System.Text.Encoding.UTF8.GetString(EncodedData, offset, length);
            // Writing the slot before returning is what sends later calls down the fast path; the
            // stored string is the same instance that is returned, so repeated calls hand back one
            // object.
            Cache[index] = text;
            return text;
        }

        /// <summary>
        /// Reads bytes 0 through 3; the first slice starts at offset 0, and its length of 4 fixes
        /// where GetString1 begins.
        /// </summary>
        public static string GetString0()
        {
            return Cache[0] ?? DecodeAndCache(0, 0, 4);
        }

        /// <summary>
        /// Offset 4 is 0 + 4, the end of GetString0's slice; these 11 bytes run through offset 14.
        /// </summary>
        public static string GetString1()
        {
            return Cache[1] ?? DecodeAndCache(1, 4, 11);
        }

        /// <summary>
        /// 15 = 4 + 11; this 12-byte slice ends just before offset 27, where GetString3 starts.
        /// </summary>
        public static string GetString2()
        {
            return Cache[2] ?? DecodeAndCache(2, 15, 12);
        }

        public static string GetString3()
        {
            return Cache[3] ?? DecodeAndCache(3, 27, 6);
        }

        public static string GetString4()
        {
            return Cache[4] ?? DecodeAndCache(4, 33, 14);
        }

        /// <summary>
        /// 47 = 33 + 14 from GetString4; 12 bytes bring the next start to 59.
        /// </summary>
        public static string GetString5()
        {
            return Cache[5] ?? DecodeAndCache(5, 47, 12);
        }

        public static string GetString6()
        {
            return Cache[6] ?? DecodeAndCache(6, 59, 14);
        }

        /// <summary>
        /// Offset 73 = 59 + 14 from GetString6; 19 bytes reach offset 92, which GetString8 uses.
        /// </summary>
        public static string GetString7()
        {
            return Cache[7] ?? DecodeAndCache(7, 73, 19);
        }

        public static string GetString8()
        {
            return Cache[8] ?? DecodeAndCache(8, 92, 21);
        }

        /// <summary>
        /// 113 = 92 + 21. The chain must stay unbroken: if any length here changes, every later
        /// offset has to shift by the same difference, or the following slices start mid-string.
        /// </summary>
        public static string GetString9()
        {
            return Cache[9] ?? DecodeAndCache(9, 113, 9);
        }

        public static string GetString10()
        {
            return Cache[10] ?? DecodeAndCache(10, 122, 10);
        }

        public static string GetString11()
        {
            return Cache[11] ?? DecodeAndCache(11, 132, 9);
        }

        /// <summary>
        /// 132 = 122 + 10; 9 bytes end at 141, where GetString12 begins.
        /// </summary>
        public static string GetString12()
        {
            return Cache[12] ?? DecodeAndCache(12, 141, 14);
        }

        public static string GetString13()
        {
            return Cache[13] ?? DecodeAndCache(13, 155, 14);
        }

        /// <summary>
        /// Starts a run of 60-byte slices: 169 = 155 + 14, and each accessor from here through
        /// GetString77 adds 60, so GetString n in that run starts at 169 + 60 × (n − 14).
        /// </summary>
        public static string GetString14()
        {
            return Cache[14] ?? DecodeAndCache(14, 169, 60);
        }

        public static string GetString15()
        {
            return Cache[15] ?? DecodeAndCache(15, 229, 60);
        }

        public static string GetString16()
        {
            return Cache[16] ?? DecodeAndCache(16, 289, 60);
        }

        public static string GetString17()
        {
            return Cache[17] ?? DecodeAndCache(17, 349, 60);
        }

        public static string GetString18()
        {
            return Cache[18] ?? DecodeAndCache(18, 409, 60);
        }

        public static string GetString19()
        {
            return Cache[19] ?? DecodeAndCache(19, 469, 60);
        }

        public static string GetString20()
        {
            return Cache[20] ?? DecodeAndCache(20, 529, 60);
        }

        public static string GetString21()
        {
            return Cache[21] ?? DecodeAndCache(21, 589, 60);
        }

        public static string GetString22()
        {
            return Cache[22] ?? DecodeAndCache(22, 649, 60);
        }

        public static string GetString23()
        {
            return Cache[23] ?? DecodeAndCache(23, 709, 60);
        }

        /// <summary>
        /// Inside the 60-byte run: 169 + 60 × 10 = 769, which matches the offset here.
        /// </summary>
        public static string GetString24()
        {
            return Cache[24] ?? DecodeAndCache(24, 769, 60);
        }

        public static string GetString25()
        {
            return Cache[25] ?? DecodeAndCache(25, 829, 60);
        }

        public static string GetString26()
        {
            return Cache[26] ?? DecodeAndCache(26, 889, 60);
        }

        public static string GetString27()
        {
            return Cache[27] ?? DecodeAndCache(27, 949, 60);
        }

        public static string GetString28()
        {
            return Cache[28] ?? DecodeAndCache(28, 1009, 60);
        }

        public static string GetString29()
        {
            return Cache[29] ?? DecodeAndCache(29, 1069, 60);
        }

        public static string GetString30()
        {
            return Cache[30] ?? DecodeAndCache(30, 1129, 60);
        }

        public static string GetString31()
        {
            return Cache[31] ?? DecodeAndCache(31, 1189, 60);
        }

        public static string GetString32()
        {
            return Cache[32] ?? DecodeAndCache(32, 1249, 60);
        }

        public static string GetString33()
        {
            return Cache[33] ?? DecodeAndCache(33, 1309, 60);
        }

        public static string GetString34()
        {
            return Cache[34] ?? DecodeAndCache(34, 1369, 60);
        }

        /// <summary>
        /// 169 + 60 × 21 = 1429; the length is in bytes, so any multi-byte characters in this slice
        /// make the decoded string shorter than 60 chars.
        /// </summary>
        public static string GetString35()
        {
            return Cache[35] ?? DecodeAndCache(35, 1429, 60);
        }

        public static string GetString36()
        {
            return Cache[36] ?? DecodeAndCache(36, 1489, 60);
        }

        public static string GetString37()
        {
            return Cache[37] ?? DecodeAndCache(37, 1549, 60);
        }

        public static string GetString38()
        {
            return Cache[38] ?? DecodeAndCache(38, 1609, 60);
        }

        public static string GetString39()
        {
            return Cache[39] ?? DecodeAndCache(39, 1669, 60);
        }

        public static string GetString40()
        {
            return Cache[40] ?? DecodeAndCache(40, 1729, 60);
        }

        public static string GetString41()
        {
            return Cache[41] ?? DecodeAndCache(41, 1789, 60);
        }

        public static string GetString42()
        {
            return Cache[42] ?? DecodeAndCache(42, 1849, 60);
        }

        public static string GetString43()
        {
            return Cache[43] ?? DecodeAndCache(43, 1909, 60);
        }

        public static string GetString44()
        {
            return Cache[44] ?? DecodeAndCache(44, 1969, 60);
        }

        public static string GetString45()
        {
            return Cache[45] ?? DecodeAndCache(45, 2029, 60);
        }

        public static string GetString46()
        {
            return Cache[46] ?? DecodeAndCache(46, 2089, 60);
        }

        /// <summary>
        /// 169 + 60 × 33 = 2149, still following the fixed 60-byte step.
        /// </summary>
        public static string GetString47()
        {
            return Cache[47] ?? DecodeAndCache(47, 2149, 60);
        }

        public static string GetString48()
        {
            return Cache[48] ?? DecodeAndCache(48, 2209, 60);
        }

        public static string GetString49()
        {
            return Cache[49] ?? DecodeAndCache(49, 2269, 60);
        }

        public static string GetString50()
        {
            return Cache[50] ?? DecodeAndCache(50, 2329, 60);
        }

        public static string GetString51()
        {
            return Cache[51] ?? DecodeAndCache(51, 2389, 60);
        }

        public static string GetString52()
        {
            return Cache[52] ?? DecodeAndCache(52, 2449, 60);
        }

        public static string GetString53()
        {
            return Cache[53] ?? DecodeAndCache(53, 2509, 60);
        }

        public static string GetString54()
        {
            return Cache[54] ?? DecodeAndCache(54, 2569, 60);
        }

        public static string GetString55()
        {
            return Cache[55] ?? DecodeAndCache(55, 2629, 60);
        }

        public static string GetString56()
        {
            return Cache[56] ?? DecodeAndCache(56, 2689, 60);
        }

        public static string GetString57()
        {
            return Cache[57] ?? DecodeAndCache(57, 2749, 60);
        }

        public static string GetString58()
        {
            return Cache[58] ?? DecodeAndCache(58, 2809, 60);
        }

        /// <summary>
        /// 169 + 60 × 45 = 2869; the slot index 59 and the offset both follow from the same
        /// position in the run.
        /// </summary>
        public static string GetString59()
        {
            return Cache[59] ?? DecodeAndCache(59, 2869, 60);
        }

        public static string GetString60()
        {
            return Cache[60] ?? DecodeAndCache(60, 2929, 60);
        }

        public static string GetString61()
        {
            return Cache[61] ?? DecodeAndCache(61, 2989, 60);
        }

        public static string GetString62()
        {
            return Cache[62] ?? DecodeAndCache(62, 3049, 60);
        }

        public static string GetString63()
        {
            return Cache[63] ?? DecodeAndCache(63, 3109, 60);
        }

        public static string GetString64()
        {
            return Cache[64] ?? DecodeAndCache(64, 3169, 60);
        }

        public static string GetString65()
        {
            return Cache[65] ?? DecodeAndCache(65, 3229, 60);
        }

        public static string GetString66()
        {
            return Cache[66] ?? DecodeAndCache(66, 3289, 60);
        }

        public static string GetString67()
        {
            return Cache[67] ?? DecodeAndCache(67, 3349, 60);
        }

        public static string GetString68()
        {
            return Cache[68] ?? DecodeAndCache(68, 3409, 60);
        }

        public static string GetString69()
        {
            return Cache[69] ?? DecodeAndCache(69, 3469, 60);
        }

        public static string GetString70()
        {
            return Cache[70] ?? DecodeAndCache(70, 3529, 60);
        }

        public static string GetString71()
        {
            return Cache[71] ?? DecodeAndCache(71, 3589, 60);
        }

        public static string GetString72()
        {
            return Cache[72] ?? DecodeAndCache(72, 3649, 60);
        }

        public static string GetString73()
        {
            return Cache[73] ?? DecodeAndCache(73, 3709, 60);
        }

        public static string GetString74()
        {
            return Cache[74] ?? DecodeAndCache(74, 3769, 60);
        }

        public static string GetString75()
        {
            return Cache[75] ?? DecodeAndCache(75, 3829, 60);
        }

        public static string GetString76()
        {
            return Cache[76] ?? DecodeAndCache(76, 3889, 60);
        }

        /// <summary>
        /// Last of the 60-byte run: 169 + 60 × 63 = 3949, ending at 4009.
        /// </summary>
        public static string GetString77()
        {
            return Cache[77] ?? DecodeAndCache(77, 3949, 60);
        }

        /// <summary>
        /// Breaks the 60-byte run with 40 bytes: it starts at 3949 + 60 = 4009 and ends at 4049,
        /// which is where GetString79 begins.
        /// </summary>
        public static string GetString78()
        {
            return Cache[78] ?? DecodeAndCache(78, 4009, 40);
        }

        public static string GetString79()
        {
            return Cache[79] ?? DecodeAndCache(79, 4049, 12);
        }

        public static string GetString80()
        {
            return Cache[80] ?? DecodeAndCache(80, 4061, 8);
        }

        public static string GetString81()
        {
            return Cache[81] ?? DecodeAndCache(81, 4069, 6);
        }

        public static string GetString82()
        {
            return Cache[82] ?? DecodeAndCache(82, 4075, 6);
        }

        public static string GetString83()
        {
            return Cache[83] ?? DecodeAndCache(83, 4081, 8);
        }

        public static string GetString84()
        {
            return Cache[84] ?? DecodeAndCache(84, 4089, 8);
        }

        public static string GetString85()
        {
            return Cache[85] ?? DecodeAndCache(85, 4097, 6);
        }

        /// <summary>
        /// Zero-length slice at 4103 = 4097 + 6: GetString decodes no bytes and returns an empty
        /// string, which is non-null and therefore cached, so this accessor also decodes only while
        /// its slot is null.
        /// </summary>
        public static string GetString86()
        {
            return Cache[86] ?? DecodeAndCache(86, 4103, 0);
        }

        /// <summary>
        /// Shares offset 4103 with GetString86 because the slice before it took no bytes; 5 bytes
        /// move the next offset to 4108.
        /// </summary>
        public static string GetString87()
        {
            return Cache[87] ?? DecodeAndCache(87, 4103, 5);
        }

        /// <summary>
        /// 49 bytes from 4108 end at 4157, the start of GetString89.
        /// </summary>
        public static string GetString88()
        {
            return Cache[88] ?? DecodeAndCache(88, 4108, 49);
        }

        public static string GetString89()
        {
            return Cache[89] ?? DecodeAndCache(89, 4157, 8);
        }

        public static string GetString90()
        {
            return Cache[90] ?? DecodeAndCache(90, 4165, 19);
        }

        public static string GetString91()
        {
            return Cache[91] ?? DecodeAndCache(91, 4184, 26);
        }

        public static string GetString92()
        {
            return Cache[92] ?? DecodeAndCache(92, 4210, 10);
        }

        /// <summary>
        /// 4220 = 4210 + 10; 12 bytes end at 4232 for GetString94.
        /// </summary>
        public static string GetString93()
        {
            return Cache[93] ?? DecodeAndCache(93, 4220, 12);
        }

        public static string GetString94()
        {
            return Cache[94] ?? DecodeAndCache(94, 4232, 11);
        }

        public static string GetString95()
        {
            return Cache[95] ?? DecodeAndCache(95, 4243, 14);
        }

        public static string GetString96()
        {
            return Cache[96] ?? DecodeAndCache(96, 4257, 18);
        }

        public static string GetString97()
        {
            return Cache[97] ?? DecodeAndCache(97, 4275, 28);
        }

        public static string GetString98()
        {
            return Cache[98] ?? DecodeAndCache(98, 4303, 11);
        }

        public static string GetString99()
        {
            return Cache[99] ?? DecodeAndCache(99, 4314, 10);
        }

        public static string GetString100()
        {
            return Cache[100] ?? DecodeAndCache(100, 4324, 10);
        }

        public static string GetString101()
        {
            return Cache[101] ?? DecodeAndCache(101, 4334, 4);
        }

        /// <summary>
        /// 4338 = 4334 + 4; 8 bytes reach 4346.
        /// </summary>
        public static string GetString102()
        {
            return Cache[102] ?? DecodeAndCache(102, 4338, 8);
        }

        public static string GetString103()
        {
            return Cache[103] ?? DecodeAndCache(103, 4346, 5);
        }

        public static string GetString104()
        {
            return Cache[104] ?? DecodeAndCache(104, 4351, 12);
        }

        public static string GetString105()
        {
            return Cache[105] ?? DecodeAndCache(105, 4363, 17);
        }

        public static string GetString106()
        {
            return Cache[106] ?? DecodeAndCache(106, 4380, 6);
        }

        public static string GetString107()
        {
            return Cache[107] ?? DecodeAndCache(107, 4386, 6);
        }

        public static string GetString108()
        {
            return Cache[108] ?? DecodeAndCache(108, 4392, 8);
        }

        public static string GetString109()
        {
            return Cache[109] ?? DecodeAndCache(109, 4400, 11);
        }

        /// <summary>
        /// A 1-byte slice at 4411 = 4400 + 11; one byte decodes to a single char only if it is
        /// below 0x80, otherwise the decoder emits a replacement character.
        /// </summary>
        public static string GetString110()
        {
            return Cache[110] ?? DecodeAndCache(110, 4411, 1);
        }

        public static string GetString111()
        {
            return Cache[111] ?? DecodeAndCache(111, 4412, 6);
        }

        public static string GetString112()
        {
            return Cache[112] ?? DecodeAndCache(112, 4418, 4);
        }

        public static string GetString113()
        {
            return Cache[113] ?? DecodeAndCache(113, 4422, 5);
        }

        public static string GetString114()
        {
            return Cache[114] ?? DecodeAndCache(114, 4427, 6);
        }

        public static string GetString115()
        {
            return Cache[115] ?? DecodeAndCache(115, 4433, 5);
        }

        public static string GetString116()
        {
            return Cache[116] ?? DecodeAndCache(116, 4438, 4);
        }

        /// <summary>
        /// 4442 = 4438 + 4; the 2 bytes end at 4444, where GetString118 starts.
        /// </summary>
        public static string GetString117()
        {
            return Cache[117] ?? DecodeAndCache(117, 4442, 2);
        }

        public static string GetString118()
        {
            return Cache[118] ?? DecodeAndCache(118, 4444, 25);
        }

        public static string GetString119()
        {
            return Cache[119] ?? DecodeAndCache(119, 4469, 11);
        }

        /// <summary>
        /// 56 bytes from 4480 reach 4536.
        /// </summary>
        public static string GetString120()
        {
            return Cache[120] ?? DecodeAndCache(120, 4480, 56);
        }

        public static string GetString121()
        {
            return Cache[121] ?? DecodeAndCache(121, 4536, 24);
        }

        public static string GetString122()
        {
            return Cache[122] ?? DecodeAndCache(122, 4560, 5);
        }

        public static string GetString123()
        {
            return Cache[123] ?? DecodeAndCache(123, 4565, 4);
        }

        public static string GetString124()
        {
            return Cache[124] ?? DecodeAndCache(124, 4569, 5);
        }

        /// <summary>
        /// A much longer slice: 405 bytes from 4574 (4569 + 5), ending at 4979. The decoding cost
        /// grows with length, and the cache pays it only while the slot is empty.
        /// </summary>
        public static string GetString125()
        {
            return Cache[125] ?? DecodeAndCache(125, 4574, 405);
        }

        public static string GetString126()
        {
            return Cache[126] ?? DecodeAndCache(126, 4979, 169);
        }

        /// <summary>
        /// 779 bytes from 5148 (4979 + 169) end at 5927.
        /// </summary>
        public static string GetString127()
        {
            return Cache[127] ?? DecodeAndCache(127, 5148, 779);
        }

        public static string GetString128()
        {
            return Cache[128] ?? DecodeAndCache(128, 5927, 412);
        }

        public static string GetString129()
        {
            return Cache[129] ?? DecodeAndCache(129, 6339, 256);
        }

        public static string GetString130()
        {
            return Cache[130] ?? DecodeAndCache(130, 6595, 218);
        }

        /// <summary>
        /// The longest slice in the table, 1233 bytes from 6813 (6595 + 218) to 8046.
        /// </summary>
        public static string GetString131()
        {
            return Cache[131] ?? DecodeAndCache(131, 6813, 1233);
        }

        public static string GetString132()
        {
            return Cache[132] ?? DecodeAndCache(132, 8046, 158);
        }

        public static string GetString133()
        {
            return Cache[133] ?? DecodeAndCache(133, 8204, 195);
        }

        /// <summary>
        /// 8399 = 8204 + 195; 910 bytes end at 9309, where GetString135 begins.
        /// </summary>
        public static string GetString134()
        {
            return Cache[134] ?? DecodeAndCache(134, 8399, 910);
        }

        public static string GetString135()
        {
            return Cache[135] ?? DecodeAndCache(135, 9309, 390);
        }

        public static string GetString136()
        {
            return Cache[136] ?? DecodeAndCache(136, 9699, 454);
        }

        public static string GetString137()
        {
            return Cache[137] ?? DecodeAndCache(137, 10153, 384);
        }

        /// <summary>
        /// 420 bytes from 10537 end at 10957, closing the run of long slices; GetString139 then
        /// takes only 3 bytes.
        /// </summary>
        public static string GetString138()
        {
            return Cache[138] ?? DecodeAndCache(138, 10537, 420);
        }

        public static string GetString139()
        {
            return Cache[139] ?? DecodeAndCache(139, 10957, 3);
        }

        public static string GetString140()
        {
            return Cache[140] ?? DecodeAndCache(140, 10960, 2);
        }

        public static string GetString141()
        {
            return Cache[141] ?? DecodeAndCache(141, 10962, 18);
        }

        public static string GetString142()
        {
            return Cache[142] ?? DecodeAndCache(142, 10980, 12);
        }

        /// <summary>
        /// 10992 = 10980 + 12; 184 bytes end at 11176.
        /// </summary>
        public static string GetString143()
        {
            return Cache[143] ?? DecodeAndCache(143, 10992, 184);
        }

        /// <summary>
        /// 5 bytes at 11176, right after GetString143's 184-byte slice.
        /// </summary>
        public static string GetString144()
        {
            return Cache[144] ?? DecodeAndCache(144, 11176, 5);
        }

        public static string GetString145()
        {
            return Cache[145] ?? DecodeAndCache(145, 11181, 3);
        }

        public static string GetString146()
        {
            return Cache[146] ?? DecodeAndCache(146, 11184, 25);
        }

        public static string GetString147()
        {
            return Cache[147] ?? DecodeAndCache(147, 11209, 5);
        }

        /// <summary>
        /// 11214 = 11209 + 5; 8 bytes reach 11222.
        /// </summary>
        public static string GetString148()
        {
            return Cache[148] ?? DecodeAndCache(148, 11214, 8);
        }

        public static string GetString149()
        {
            return Cache[149] ?? DecodeAndCache(149, 11222, 4);
        }

        public static string GetString150()
        {
            return Cache[150] ?? DecodeAndCache(150, 11226, 4);
        }

        public static string GetString151()
        {
            return Cache[151] ?? DecodeAndCache(151, 11230, 9);
        }

        public static string GetString152()
        {
            return Cache[152] ?? DecodeAndCache(152, 11239, 6);
        }

        public static string GetString153()
        {
            return Cache[153] ?? DecodeAndCache(153, 11245, 6);
        }

        public static string GetString154()
        {
            return Cache[154] ?? DecodeAndCache(154, 11251, 7);
        }

        public static string GetString155()
        {
            return Cache[155] ?? DecodeAndCache(155, 11258, 9);
        }

        /// <summary>
        /// 11267 = 11258 + 9; 73 bytes end at 11340.
        /// </summary>
        public static string GetString156()
        {
            return Cache[156] ?? DecodeAndCache(156, 11267, 73);
        }

        public static string GetString157()
        {
            return Cache[157] ?? DecodeAndCache(157, 11340, 11);
        }

        public static string GetString158()
        {
            return Cache[158] ?? DecodeAndCache(158, 11351, 70);
        }

        public static string GetString159()
        {
            return Cache[159] ?? DecodeAndCache(159, 11421, 11);
        }

        public static string GetString160()
        {
            return Cache[160] ?? DecodeAndCache(160, 11432, 8);
        }

        /// <summary>
        /// A 1-byte slice at 11440 = 11432 + 8; GetString162 follows at 11441.
        /// </summary>
        public static string GetString161()
        {
            return Cache[161] ?? DecodeAndCache(161, 11440, 1);
        }

        public static string GetString162()
        {
            return Cache[162] ?? DecodeAndCache(162, 11441, 9);
        }

        public static string GetString163()
        {
            return Cache[163] ?? DecodeAndCache(163, 11450, 4);
        }

        public static string GetString164()
        {
            return Cache[164] ?? DecodeAndCache(164, 11454, 6);
        }

        public static string GetString165()
        {
            return Cache[165] ?? DecodeAndCache(165, 11460, 10);
        }

        public static string GetString166()
        {
            return Cache[166] ?? DecodeAndCache(166, 11470, 28);
        }

        public static string GetString167()
        {
            return Cache[167] ?? DecodeAndCache(167, 11498, 14);
        }

        public static string GetString168()
        {
            return Cache[168] ?? DecodeAndCache(168, 11512, 17);
        }

        /// <summary>
        /// 11529 = 11512 + 17; 7 bytes reach 11536.
        /// </summary>
        public static string GetString169()
        {
            return Cache[169] ?? DecodeAndCache(169, 11529, 7);
        }

        public static string GetString170()
        {
            return Cache[170] ?? DecodeAndCache(170, 11536, 21);
        }

        public static string GetString171()
        {
            return Cache[171] ?? DecodeAndCache(171, 11557, 4);
        }

        /// <summary>
        /// 11561 = 11557 + 4; 26 bytes end at 11587.
        /// </summary>
        public static string GetString172()
        {
            return Cache[172] ?? DecodeAndCache(172, 11561, 26);
        }

        public static string GetString173()
        {
            return Cache[173] ?? DecodeAndCache(173, 11587, 21);
        }

        public static string GetString174()
        {
            return Cache[174] ?? DecodeAndCache(174, 11608, 24);
        }

        public static string GetString175()
        {
            return Cache[175] ?? DecodeAndCache(175, 11632, 24);
        }

        public static string GetString176()
        {
            return Cache[176] ?? DecodeAndCache(176, 11656, 18);
        }

        public static string GetString177()
        {
            return Cache[177] ?? DecodeAndCache(177, 11674, 2);
        }

        public static string GetString178()
        {
            return Cache[178] ?? DecodeAndCache(178, 11676, 2);
        }

        public static string GetString179()
        {
            return Cache[179] ?? DecodeAndCache(179, 11678, 11);
        }

        public static string GetString180()
        {
            return Cache[180] ?? DecodeAndCache(180, 11689, 11);
        }

        public static string GetString181()
        {
            return Cache[181] ?? DecodeAndCache(181, 11700, 15);
        }

        public static string GetString182()
        {
            return Cache[182] ?? DecodeAndCache(182, 11715, 8);
        }

        /// <summary>
        /// 11723 = 11715 + 8; 18 bytes bring the next start to 11741.
        /// </summary>
        public static string GetString183()
        {
            return Cache[183] ?? DecodeAndCache(183, 11723, 18);
        }

        public static string GetString184()
        {
            return Cache[184] ?? DecodeAndCache(184, 11741, 5);
        }

        public static string GetString185()
        {
            return Cache[185] ?? DecodeAndCache(185, 11746, 6);
        }

        public static string GetString186()
        {
            return Cache[186] ?? DecodeAndCache(186, 11752, 12);
        }

        public static string GetString187()
        {
            return Cache[187] ?? DecodeAndCache(187, 11764, 10);
        }

        public static string GetString188()
        {
            return Cache[188] ?? DecodeAndCache(188, 11774, 6);
        }

        public static string GetString189()
        {
            return Cache[189] ?? DecodeAndCache(189, 11780, 11);
        }

        public static string GetString190()
        {
            return Cache[190] ?? DecodeAndCache(190, 11791, 14);
        }

        public static string GetString191()
        {
            return Cache[191] ?? DecodeAndCache(191, 11805, 10);
        }

        public static string GetString192()
        {
            return Cache[192] ?? DecodeAndCache(192, 11815, 11);
        }

        public static string GetString193()
        {
            return Cache[193] ?? DecodeAndCache(193, 11826, 5);
        }

        public static string GetString194()
        {
            return Cache[194] ?? DecodeAndCache(194, 11831, 16);
        }

        public static string GetString195()
        {
            return Cache[195] ?? DecodeAndCache(195, 11847, 7);
        }

        /// <summary>
        /// 11854 = 11847 + 7; 10 bytes end at 11864.
        /// </summary>
        public static string GetString196()
        {
            return Cache[196] ?? DecodeAndCache(196, 11854, 10);
        }

        public static string GetString197()
        {
            return Cache[197] ?? DecodeAndCache(197, 11864, 27);
        }

        public static string GetString198()
        {
            return Cache[198] ?? DecodeAndCache(198, 11891, 18);
        }

        public static string GetString199()
        {
            return Cache[199] ?? DecodeAndCache(199, 11909, 15);
        }

        public static string GetString200()
        {
            return Cache[200] ?? DecodeAndCache(200, 11924, 14);
        }

        /// <summary>
        /// Begins a stretch, running into the 270s, where many accessors take 2-byte slices between
        /// longer ones. Each 2-byte slice starts where the one before it ends: 11938 here, then
        /// 11941 for GetString203 after the 1-byte GetString202.
        /// </summary>
        public static string GetString201()
        {
            return Cache[201] ?? DecodeAndCache(201, 11938, 2);
        }

        /// <summary>
        /// 1 byte at 11940 = 11938 + 2.
        /// </summary>
        public static string GetString202()
        {
            return Cache[202] ?? DecodeAndCache(202, 11940, 1);
        }

        public static string GetString203()
        {
            return Cache[203] ?? DecodeAndCache(203, 11941, 2);
        }

        public static string GetString204()
        {
            return Cache[204] ?? DecodeAndCache(204, 11943, 14);
        }

        public static string GetString205()
        {
            return Cache[205] ?? DecodeAndCache(205, 11957, 2);
        }

        public static string GetString206()
        {
            return Cache[206] ?? DecodeAndCache(206, 11959, 18);
        }

        public static string GetString207()
        {
            return Cache[207] ?? DecodeAndCache(207, 11977, 2);
        }

        public static string GetString208()
        {
            return Cache[208] ?? DecodeAndCache(208, 11979, 9);
        }

        public static string GetString209()
        {
            return Cache[209] ?? DecodeAndCache(209, 11988, 2);
        }

        public static string GetString210()
        {
            return Cache[210] ?? DecodeAndCache(210, 11990, 5);
        }

        public static string GetString211()
        {
            return Cache[211] ?? DecodeAndCache(211, 11995, 2);
        }

        public static string GetString212()
        {
            return Cache[212] ?? DecodeAndCache(212, 11997, 7);
        }

        public static string GetString213()
        {
            return Cache[213] ?? DecodeAndCache(213, 12004, 2);
        }

        /// <summary>
        /// 12006 = 12004 + 2; 16 bytes reach 12022.
        /// </summary>
        public static string GetString214()
        {
            return Cache[214] ?? DecodeAndCache(214, 12006, 16);
        }

        public static string GetString215()
        {
            return Cache[215] ?? DecodeAndCache(215, 12022, 7);
        }

        public static string GetString216()
        {
            return Cache[216] ?? DecodeAndCache(216, 12029, 2);
        }

        public static string GetString217()
        {
            return Cache[217] ?? DecodeAndCache(217, 12031, 8);
        }

        public static string GetString218()
        {
            return Cache[218] ?? DecodeAndCache(218, 12039, 5);
        }

        public static string GetString219()
        {
            return Cache[219] ?? DecodeAndCache(219, 12044, 16);
        }

        public static string GetString220()
        {
            return Cache[220] ?? DecodeAndCache(220, 12060, 5);
        }

        public static string GetString221()
        {
            return Cache[221] ?? DecodeAndCache(221, 12065, 18);
        }

        public static string GetString222()
        {
            return Cache[222] ?? DecodeAndCache(222, 12083, 5);
        }

        /// <summary>
        /// 12088 = 12083 + 5; 17 bytes end at 12105.
        /// </summary>
        public static string GetString223()
        {
            return Cache[223] ?? DecodeAndCache(223, 12088, 17);
        }

        public static string GetString224()
        {
            return Cache[224] ?? DecodeAndCache(224, 12105, 2);
        }

        public static string GetString225()
        {
            return Cache[225] ?? DecodeAndCache(225, 12107, 9);
        }

        public static string GetString226()
        {
            return Cache[226] ?? DecodeAndCache(226, 12116, 2);
        }

        public static string GetString227()
        {
            return Cache[227] ?? DecodeAndCache(227, 12118, 5);
        }

        public static string GetString228()
        {
            return Cache[228] ?? DecodeAndCache(228, 12123, 2);
        }

        public static string GetString229()
        {
            return Cache[229] ?? DecodeAndCache(229, 12125, 9);
        }

        public static string GetString230()
        {
            return Cache[230] ?? DecodeAndCache(230, 12134, 2);
        }

        public static string GetString231()
        {
            return Cache[231] ?? DecodeAndCache(231, 12136, 10);
        }

        public static string GetString232()
        {
            return Cache[232] ?? DecodeAndCache(232, 12146, 2);
        }

        public static string GetString233()
        {
            return Cache[233] ?? DecodeAndCache(233, 12148, 8);
        }

        public static string GetString234()
        {
            return Cache[234] ?? DecodeAndCache(234, 12156, 2);
        }

        /// <summary>
        /// 12158 = 12156 + 2; 6 bytes reach 12164.
        /// </summary>
        public static string GetString235()
        {
            return Cache[235] ?? DecodeAndCache(235, 12158, 6);
        }

        public static string GetString236()
        {
            return Cache[236] ?? DecodeAndCache(236, 12164, 11);
        }

        public static string GetString237()
        {
            return Cache[237] ?? DecodeAndCache(237, 12175, 2);
        }

        public static string GetString238()
        {
            return Cache[238] ?? DecodeAndCache(238, 12177, 8);
        }

        public static string GetString239()
        {
            return Cache[239] ?? DecodeAndCache(239, 12185, 2);
        }

        public static string GetString240()
        {
            return Cache[240] ?? DecodeAndCache(240, 12187, 9);
        }

        public static string GetString241()
        {
            return Cache[241] ?? DecodeAndCache(241, 12196, 2);
        }

        public static string GetString242()
        {
            return Cache[242] ?? DecodeAndCache(242, 12198, 9);
        }

        public static string GetString243()
        {
            return Cache[243] ?? DecodeAndCache(243, 12207, 2);
        }

        public static string GetString244()
        {
            return Cache[244] ?? DecodeAndCache(244, 12209, 15);
        }

        public static string GetString245()
        {
            return Cache[245] ?? DecodeAndCache(245, 12224, 2);
        }

        public static string GetString246()
        {
            return Cache[246] ?? DecodeAndCache(246, 12226, 16);
        }

        public static string GetString247()
        {
            return Cache[247] ?? DecodeAndCache(247, 12242, 2);
        }

        public static string GetString248()
        {
            return Cache[248] ?? DecodeAndCache(248, 12244, 10);
        }

        public static string GetString249()
        {
            return Cache[249] ?? DecodeAndCache(249, 12254, 2);
        }

        /// <summary>
        /// First of three 5-byte slices in a row: 12256, 12261 and 12266, each 5 past the last,
        /// with GetString253 starting at 12271.
        /// </summary>
        public static string GetString250()
        {
            return Cache[250] ?? DecodeAndCache(250, 12256, 5);
        }

        public static string GetString251()
        {
            return Cache[251] ?? DecodeAndCache(251, 12261, 5);
        }

        public static string GetString252()
        {
            return Cache[252] ?? DecodeAndCache(252, 12266, 5);
        }

        public static string GetString253()
        {
            return Cache[253] ?? DecodeAndCache(253, 12271, 2);
        }

        public static string GetString254()
        {
            return Cache[254] ?? DecodeAndCache(254, 12273, 6);
        }

        public static string GetString255()
        {
            return Cache[255] ?? DecodeAndCache(255, 12279, 5);
        }

        public static string GetString256()
        {
            return Cache[256] ?? DecodeAndCache(256, 12284, 19);
        }

        public static string GetString257()
        {
            return Cache[257] ?? DecodeAndCache(257, 12303, 5);
        }

        public static string GetString258()
        {
            return Cache[258] ?? DecodeAndCache(258, 12308, 21);
        }

        public static string GetString259()
        {
            return Cache[259] ?? DecodeAndCache(259, 12329, 2);
        }

        public static string GetString260()
        {
            return Cache[260] ?? DecodeAndCache(260, 12331, 8);
        }

        public static string GetString261()
        {
            return Cache[261] ?? DecodeAndCache(261, 12339, 2);
        }

        /// <summary>
        /// 12341 = 12339 + 2; 14 bytes end at 12355.
        /// </summary>
        public static string GetString262()
        {
            return Cache[262] ?? DecodeAndCache(262, 12341, 14);
        }

        public static string GetString263()
        {
            return Cache[263] ?? DecodeAndCache(263, 12355, 2);
        }

        public static string GetString264()
        {
            return Cache[264] ?? DecodeAndCache(264, 12357, 11);
        }

        public static string GetString265()
        {
            return Cache[265] ?? DecodeAndCache(265, 12368, 2);
        }

        public static string GetString266()
        {
            return Cache[266] ?? DecodeAndCache(266, 12370, 13);
        }

        public static string GetString267()
        {
            return Cache[267] ?? DecodeAndCache(267, 12383, 2);
        }

        public static string GetString268()
        {
            return Cache[268] ?? DecodeAndCache(268, 12385, 6);
        }

        public static string GetString269()
        {
            return Cache[269] ?? DecodeAndCache(269, 12391, 2);
        }

        public static string GetString270()
        {
            return Cache[270] ?? DecodeAndCache(270, 12393, 7);
        }

        public static string GetString271()
        {
            return Cache[271] ?? DecodeAndCache(271, 12400, 2);
        }

        public static string GetString272()
        {
            return Cache[272] ?? DecodeAndCache(272, 12402, 21);
        }

        /// <summary>
        /// 12423 = 12402 + 21; the 2 bytes end at 12425.
        /// </summary>
        public static string GetString273()
        {
            return Cache[273] ?? DecodeAndCache(273, 12423, 2);
        }

        public static string GetString274()
        {
            return Cache[274] ?? DecodeAndCache(274, 12425, 8);
        }

        public static string GetString275()
        {
            return Cache[275] ?? DecodeAndCache(275, 12433, 2);
        }

        /// <summary>
        /// 20 bytes from 12435 end at 12455.
        /// </summary>
        public static string GetString276()
        {
            return Cache[276] ?? DecodeAndCache(276, 12435, 20);
        }

        public static string GetString277()
        {
            return Cache[277] ?? DecodeAndCache(277, 12455, 5);
        }

        public static string GetString278()
        {
            return Cache[278] ?? DecodeAndCache(278, 12460, 12);
        }

        public static string GetString279()
        {
            return Cache[279] ?? DecodeAndCache(279, 12472, 5);
        }

        public static string GetString280()
        {
            return Cache[280] ?? DecodeAndCache(280, 12477, 10);
        }

        public static string GetString281()
        {
            return Cache[281] ?? DecodeAndCache(281, 12487, 5);
        }

        public static string GetString282()
        {
            return Cache[282] ?? DecodeAndCache(282, 12492, 6);
        }

        public static string GetString283()
        {
            return Cache[283] ?? DecodeAndCache(283, 12498, 5);
        }

        public static string GetString284()
        {
            return Cache[284] ?? DecodeAndCache(284, 12503, 12);
        }

        /// <summary>
        /// 12515 = 12503 + 12; 18 bytes reach 12533.
        /// </summary>
        public static string GetString285()
        {
            return Cache[285] ?? DecodeAndCache(285, 12515, 18);
        }

        public static string GetString286()
        {
            return Cache[286] ?? DecodeAndCache(286, 12533, 5);
        }

        public static string GetString287()
        {
            return Cache[287] ?? DecodeAndCache(287, 12538, 6);
        }

        public static string GetString288()
        {
            return Cache[288] ?? DecodeAndCache(288, 12544, 2);
        }

        public static string GetString289()
        {
            return Cache[289] ?? DecodeAndCache(289, 12546, 14);
        }

        public static string GetString290()
        {
            return Cache[290] ?? DecodeAndCache(290, 12560, 13);
        }

        public static string GetString291()
        {
            return Cache[291] ?? DecodeAndCache(291, 12573, 2);
        }

        /// <summary>
        /// 1 byte at 12575 = 12573 + 2; GetString293 follows at 12576.
        /// </summary>
        public static string GetString292()
        {
            return Cache[292] ?? DecodeAndCache(292, 12575, 1);
        }

        /// <summary>
        /// 34 bytes from 12576 end at 12610.
        /// </summary>
        public static string GetString293()
        {
            return Cache[293] ?? DecodeAndCache(293, 12576, 34);
        }

        public static string GetString294()
        {
            return Cache[294] ?? DecodeAndCache(294, 12610, 13);
        }

        public static string GetString295()
        {
            return Cache[295] ?? DecodeAndCache(295, 12623, 9);
        }

        public static string GetString296()
        {
            return Cache[296] ?? DecodeAndCache(296, 12632, 12);
        }

        public static string GetString297()
        {
            return Cache[297] ?? DecodeAndCache(297, 12644, 6);
        }

        public static string GetString298()
        {
            return Cache[298] ?? DecodeAndCache(298, 12650, 6);
        }

        public static string GetString299()
        {
            return Cache[299] ?? DecodeAndCache(299, 12656, 18);
        }

        public static string GetString300()
        {
            return Cache[300] ?? DecodeAndCache(300, 12674, 53);
        }

        public static string GetString301()
        {
            return Cache[301] ?? DecodeAndCache(301, 12727, 19);
        }

        /// <summary>
        /// 12746 = 12727 + 19; 25 bytes reach 12771.
        /// </summary>
        public static string GetString302()
        {
            return Cache[302] ?? DecodeAndCache(302, 12746, 25);
        }

        public static string GetString303()
        {
            return Cache[303] ?? DecodeAndCache(303, 12771, 17);
        }

        public static string GetString304()
        {
            return Cache[304] ?? DecodeAndCache(304, 12788, 63);
        }

        public static string GetString305()
        {
            return Cache[305] ?? DecodeAndCache(305, 12851, 11);
        }

        /// <summary>
        /// 120 bytes from 12862 end at 12982.
        /// </summary>
        public static string GetString306()
        {
            return Cache[306] ?? DecodeAndCache(306, 12862, 120);
        }

        public static string GetString307()
        {
            return Cache[307] ?? DecodeAndCache(307, 12982, 23);
        }

        public static string GetString308()
        {
            return Cache[308] ?? DecodeAndCache(308, 13005, 26);
        }

        public static string GetString309()
        {
            return Cache[309] ?? DecodeAndCache(309, 13031, 21);
        }

        /// <summary>
        /// 13052 = 13031 + 21; 24 bytes end at 13076.
        /// </summary>
        public static string GetString310()
        {
            return Cache[310] ?? DecodeAndCache(310, 13052, 24);
        }

        public static string GetString311()
        {
            return Cache[311] ?? DecodeAndCache(311, 13076, 22);
        }

        public static string GetString312()
        {
            return Cache[312] ?? DecodeAndCache(312, 13098, 25);
        }

        public static string GetString313()
        {
            return Cache[313] ?? DecodeAndCache(313, 13123, 6);
        }

        public static string GetString314()
        {
            return Cache[314] ?? DecodeAndCache(314, 13129, 6);
        }

        /// <summary>
        /// 159 bytes from 13135 end at 13294.
        /// </summary>
        public static string GetString315()
        {
            return Cache[315] ?? DecodeAndCache(315, 13135, 159);
        }

        public static string GetString316()
        {
            return Cache[316] ?? DecodeAndCache(316, 13294, 4);
        }

        public static string GetString317()
        {
            return Cache[317] ?? DecodeAndCache(317, 13298, 2);
        }

        public static string GetString318()
        {
            return Cache[318] ?? DecodeAndCache(318, 13300, 22);
        }

        public static string GetString319()
        {
            return Cache[319] ?? DecodeAndCache(319, 13322, 5);
        }

        public static string GetString320()
        {
            return Cache[320] ?? DecodeAndCache(320, 13327, 19);
        }

        /// <summary>
        /// 13346 = 13327 + 19; 67 bytes reach 13413.
        /// </summary>
        public static string GetString321()
        {
            return Cache[321] ?? DecodeAndCache(321, 13346, 67);
        }

        public static string GetString322()
        {
            return Cache[322] ?? DecodeAndCache(322, 13413, 9);
        }

        public static string GetString323()
        {
            return Cache[323] ?? DecodeAndCache(323, 13422, 29);
        }

        public static string GetString324()
        {
            return Cache[324] ?? DecodeAndCache(324, 13451, 8);
        }

        /// <summary>
        /// 13459 = 13451 + 8; 27 bytes end at 13486.
        /// </summary>
        public static string GetString325()
        {
            return Cache[325] ?? DecodeAndCache(325, 13459, 27);
        }

        public static string GetString326()
        {
            return Cache[326] ?? DecodeAndCache(326, 13486, 3);
        }

        public static string GetString327()
        {
            return Cache[327] ?? DecodeAndCache(327, 13489, 10);
        }

        public static string GetString328()
        {
            return Cache[328] ?? DecodeAndCache(328, 13499, 12);
        }

        /// <summary>
        /// 94 bytes from 13511 end at 13605.
        /// </summary>
        public static string GetString329()
        {
            return Cache[329] ?? DecodeAndCache(329, 13511, 94);
        }

        public static string GetString330()
        {
            return Cache[330] ?? DecodeAndCache(330, 13605, 41);
        }

        public static string GetString331()
        {
            return Cache[331] ?? DecodeAndCache(331, 13646, 105);
        }

        public static string GetString332()
        {
            return Cache[332] ?? DecodeAndCache(332, 13751, 192);
        }

        /// <summary>
        /// Three equal 63-byte slices in a row start at 13943, 14006 and 14069; equal lengths make
        /// the offsets step by 63, the way the earlier run steps by 60.
        /// </summary>
        public static string GetString333()
        {
            return Cache[333] ?? DecodeAndCache(333, 13943, 63);
        }

        public static string GetString334()
        {
            return Cache[334] ?? DecodeAndCache(334, 14006, 63);
        }

        public static string GetString335()
        {
            return Cache[335] ?? DecodeAndCache(335, 14069, 63);
        }

        public static string GetString336()
        {
            return Cache[336] ?? DecodeAndCache(336, 14132, 10);
        }

        /// <summary>
        /// 244 bytes from 14142 end at 14386.
        /// </summary>
        public static string GetString337()
        {
            return Cache[337] ?? DecodeAndCache(337, 14142, 244);
        }

        public static string GetString338()
        {
            return Cache[338] ?? DecodeAndCache(338, 14386, 8);
        }

        public static string GetString339()
        {
            return Cache[339] ?? DecodeAndCache(339, 14394, 4);
        }

        public static string GetString340()
        {
            return Cache[340] ?? DecodeAndCache(340, 14398, 8);
        }

        /// <summary>
        /// 14406 = 14398 + 8; 78 bytes reach 14484.
        /// </summary>
        public static string GetString341()
        {
            return Cache[341] ?? DecodeAndCache(341, 14406, 78);
        }

        public static string GetString342()
        {
            return Cache[342] ?? DecodeAndCache(342, 14484, 56);
        }

        public static string GetString343()
        {
            return Cache[343] ?? DecodeAndCache(343, 14540, 54);
        }

        public static string GetString344()
        {
            return Cache[344] ?? DecodeAndCache(344, 14594, 6);
        }

        public static string GetString345()
        {
            return Cache[345] ?? DecodeAndCache(345, 14600, 10);
        }

        public static string GetString346()
        {
            return Cache[346] ?? DecodeAndCache(346, 14610, 12);
        }

        /// <summary>
        /// 14622 = 14610 + 12; 101 bytes end at 14723.
        /// </summary>
        public static string GetString347()
        {
            return Cache[347] ?? DecodeAndCache(347, 14622, 101);
        }

        public static string GetString348()
        {
            return Cache[348] ?? DecodeAndCache(348, 14723, 57);
        }

        public static string GetString349()
        {
            return Cache[349] ?? DecodeAndCache(349, 14780, 130);
        }

        /// <summary>
        /// 245 bytes from 14910 end at 15155.
        /// </summary>
        public static string GetString350()
        {
            return Cache[350] ?? DecodeAndCache(350, 14910, 245);
        }

        public static string GetString351()
        {
            return Cache[351] ?? DecodeAndCache(351, 15155, 78);
        }

        public static string GetString352()
        {
            return Cache[352] ?? DecodeAndCache(352, 15233, 68);
        }

        public static string GetString353()
        {
            return Cache[353] ?? DecodeAndCache(353, 15301, 70);
        }

        public static string GetString354()
        {
            return Cache[354] ?? DecodeAndCache(354, 15371, 12);
        }

        /// <summary>
        /// 320 bytes from 15383 end at 15703.
        /// </summary>
        public static string GetString355()
        {
            return Cache[355] ?? DecodeAndCache(355, 15383, 320);
        }

        public static string GetString356()
        {
            return Cache[356] ?? DecodeAndCache(356, 15703, 6);
        }

        public static string GetString357()
        {
            return Cache[357] ?? DecodeAndCache(357, 15709, 4);
        }

        public static string GetString358()
        {
            return Cache[358] ?? DecodeAndCache(358, 15713, 10);
        }

        public static string GetString359()
        {
            return Cache[359] ?? DecodeAndCache(359, 15723, 118);
        }

        /// <summary>
        /// 62 bytes from 15841 end at 15903.
        /// </summary>
        public static string GetString360()
        {
            return Cache[360] ?? DecodeAndCache(360, 15841, 62);
        }

        public static string GetString361()
        {
            return Cache[361] ?? DecodeAndCache(361, 15903, 69);
        }

        public static string GetString362()
        {
            return Cache[362] ?? DecodeAndCache(362, 15972, 4);
        }

        public static string GetString363()
        {
            return Cache[363] ?? DecodeAndCache(363, 15976, 7);
        }

        public static string GetString364()
        {
            return Cache[364] ?? DecodeAndCache(364, 15983, 6);
        }

        /// <summary>
        /// 15989 = 15983 + 6; 77 bytes reach 16066.
        /// </summary>
        public static string GetString365()
        {
            return Cache[365] ?? DecodeAndCache(365, 15989, 77);
        }

        public static string GetString366()
        {
            return Cache[366] ?? DecodeAndCache(366, 16066, 33);
        }

        public static string GetString367()
        {
            return Cache[367] ?? DecodeAndCache(367, 16099, 66);
        }

        /// <summary>
        /// 137 bytes from 16165 end at 16302.
        /// </summary>
        public static string GetString368()
        {
            return Cache[368] ?? DecodeAndCache(368, 16165, 137);
        }

        public static string GetString369()
        {
            return Cache[369] ?? DecodeAndCache(369, 16302, 46);
        }

        public static string GetString370()
        {
            return Cache[370] ?? DecodeAndCache(370, 16348, 41);
        }

        public static string GetString371()
        {
            return Cache[371] ?? DecodeAndCache(371, 16389, 42);
        }

        /// <summary>
        /// 16431 = 16389 + 42; 9 bytes end at 16440.
        /// </summary>
        public static string GetString372()
        {
            return Cache[372] ?? DecodeAndCache(372, 16431, 9);
        }

        /// <summary>
        /// Last slice: 16440 + 182 = 16622, which is the minimum length of EncodedData and the
        /// offset a string appended after this one would take. Its index, 373, is the highest, so
        /// Cache needs 374 slots.
        /// </summary>
        public static string GetString373()
        {
            return Cache[373] ?? DecodeAndCache(373, 16440, 182);
        }
    }
}
