/*
 * Serves 400 fixed text values from one shared UTF-8 byte buffer, decoding each value on its first
 * request and keeping the result for later calls. Each TextN accessor checks its own slot in
 * Cache. When that slot is null, it passes its slot index, a byte offset and a byte length to
 * DecodeAndCache, which decodes that byte range, stores the string in the same slot and returns
 * it. Neither static array is assigned in this class, so Utf8Bytes and Cache must be set before
 * the first accessor runs. Entries are packed back to back, from byte 0 for Text0 through byte
 * 18728 at the end of Text399. With nullable checks disabled, a null slot can mean "not decoded
 * yet" without annotations.
 */
#nullable disable
using System.Runtime.InteropServices;

namespace Resources
{
  [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
  internal partial class LazyStringTable
  {
    /// <summary>
    /// The whole encoded text buffer. Accessors address it by byte position, not character
    /// position. It must hold at least 18729 bytes, the end of Text399 (offset 18725 plus length
    /// 4). If it is shorter, accessors whose range passes its end throw ArgumentOutOfRangeException
    /// from GetString, while those with earlier ranges still work. Changing its contents after some
    /// slots are filled does not refresh them, because a non-null slot is returned without reading
    /// the buffer.
    /// </summary>
    internal static byte[] Utf8Bytes;
    /// <summary>
    /// One slot per accessor, indexed by the number in the method name, so it needs at least 400
    /// elements (indices 0 through 399). With a shorter array, Text399 throws
    /// IndexOutOfRangeException before any decoding. If the array itself is null, every accessor
    /// throws NullReferenceException. A null slot triggers a decode on the next call. A string
    /// written into a slot is returned as is, and the buffer is never read for that entry.
    /// </summary>
    internal static string[] Cache;

    /// <summary>
    /// Decodes length bytes starting at offset, stores the result in Cache[id] and returns it, so
    /// the first caller and every later caller share one string instance. It performs no range
    /// checks of its own. GetString validates offset and length against Utf8Bytes, and the array
    /// store validates id against Cache. The store runs only after decoding succeeds, so a failed
    /// decode leaves the slot null and the next call tries again.
    /// </summary>
    private static string DecodeAndCache(int id, int offset, int length)
    {
      // Encoding.UTF8 uses replacement fallback, so a malformed or cut-off byte sequence becomes
      // U+FFFD instead of raising an exception. An offset that lands inside a multi-byte character
      // therefore yields replacement characters, not an error. The string can have fewer
      // characters than length bytes, since one character can take two to four bytes. A length of
      // zero gives an empty string.
      string text = System.Text.Encoding.UTF8.GetString(LazyStringTable.Utf8Bytes, offset, length);
      // This store is what makes later calls cheap: the accessor's ?? test then sees a non-null
      // slot and skips decoding. The slot is written without locking. If two threads reach a null
      // slot at once, both decode the same bytes and both write. Each thread gets its own string
      // with equal content, and later callers see whichever write landed last.
      LazyStringTable.Cache[id] = text;
      // Returns the local result rather than reading Cache[id] again, so the caller gets the
      // string it decoded even if another thread wrote the slot in the meantime.
      return text;
    }

    /// <summary>
    /// Every accessor has the same shape: read its own Cache slot and, only when that slot is null,
    /// call DecodeAndCache with the same index, a byte offset and a length. Text0 reads offset 0,
    /// length 4, which is bytes 0 to 3. Text1 then starts at 4 = 0 + 4. In every entry below, the
    /// next offset equals this offset plus this length, so any line can be checked against its
    /// neighbour.
    /// </summary>
    public static string Text0() => LazyStringTable.Cache[0] ?? LazyStringTable.DecodeAndCache(0, 0, 4);

    /// <summary>
    /// Covers bytes 4 to 14 (offset 4, length 11), and Text2 starts at 15. The id argument and the
    /// Cache index must be the same number. If they differed, the decoded string would go into
    /// another accessor's slot, that accessor would return this text, and this one would find its
    /// own slot still null and decode on every call.
    /// </summary>
    public static string Text1() => LazyStringTable.Cache[1] ?? LazyStringTable.DecodeAndCache(1, 4, 11);

    /// <summary>
    /// Spans bytes 15 to 26. On a hit, the cost is one array read and a null test. The ?? operator
    /// evaluates its right side only when the left side is null, so DecodeAndCache and the UTF-8
    /// decoder are not entered again once the slot holds a string.
    /// </summary>
    public static string Text2() => LazyStringTable.Cache[2] ?? LazyStringTable.DecodeAndCache(2, 15, 12);

    public static string Text3() => LazyStringTable.Cache[3] ?? LazyStringTable.DecodeAndCache(3, 27, 6);

    /// <summary>
    /// Takes 14 bytes from offset 33, ending at byte 46. Because length counts bytes, the returned
    /// string has 14 characters only if every byte is below 0x80. Each multi-byte UTF-8 sequence in
    /// the range shortens it, so a string's Length cannot be used to check an entry's byte count.
    /// </summary>
    public static string Text4() => LazyStringTable.Cache[4] ?? LazyStringTable.DecodeAndCache(4, 33, 14);

    public static string Text5() => LazyStringTable.Cache[5] ?? LazyStringTable.DecodeAndCache(5, 47, 12);

    public static string Text6() => LazyStringTable.Cache[6] ?? LazyStringTable.DecodeAndCache(6, 59, 14);

    public static string Text7() => LazyStringTable.Cache[7] ?? LazyStringTable.DecodeAndCache(7, 73, 19);

    /// <summary>
    /// Reads 21 bytes from offset 92 through 112, and Text9 follows at 113. After the first call,
    /// every caller receives the same instance that the slot holds, so reference comparisons
    /// between results of later calls succeed.
    /// </summary>
    public static string Text8() => LazyStringTable.Cache[8] ?? LazyStringTable.DecodeAndCache(8, 92, 21);

    public static string Text9() => LazyStringTable.Cache[9] ?? LazyStringTable.DecodeAndCache(9, 113, 9);

    public static string Text10() => LazyStringTable.Cache[10] ?? LazyStringTable.DecodeAndCache(10, 122, 10);

    public static string Text11() => LazyStringTable.Cache[11] ?? LazyStringTable.DecodeAndCache(11, 132, 9);

    public static string Text12() => LazyStringTable.Cache[12] ?? LazyStringTable.DecodeAndCache(12, 141, 14);

    /// <summary>
    /// Reads two bytes, 155 and 156. Several two-byte entries follow at alternating positions, such
    /// as Text16, Text18 and Text20. They are stored, looked up and cached exactly like the longer
    /// entries, each in its own slot.
    /// </summary>
    public static string Text13() => LazyStringTable.Cache[13] ?? LazyStringTable.DecodeAndCache(13, 155, 2);

    /// <summary>
    /// A single byte at offset 157. One byte decodes to one character when it is below 0x80. Any
    /// other lone byte is an incomplete UTF-8 sequence and comes back as U+FFFD under
    /// Encoding.UTF8's replacement fallback.
    /// </summary>
    public static string Text14() => LazyStringTable.Cache[14] ?? LazyStringTable.DecodeAndCache(14, 157, 1);

    /// <summary>
    /// Length 0, so GetString reads no bytes and returns an empty string. That result is not null,
    /// so it is cached and later calls return it from the slot. Its offset, 158, is shared with
    /// Text16 because a zero-length entry moves the running position by nothing.
    /// </summary>
    public static string Text15() => LazyStringTable.Cache[15] ?? LazyStringTable.DecodeAndCache(15, 158, 0);

    /// <summary>
    /// Starts at 158, the same offset as Text15, and covers bytes 158 and 159. A shared offset
    /// after a zero-length entry is expected and does not mean two ranges overlap. Text17 follows
    /// at 160.
    /// </summary>
    public static string Text16() => LazyStringTable.Cache[16] ?? LazyStringTable.DecodeAndCache(16, 158, 2);

    public static string Text17() => LazyStringTable.Cache[17] ?? LazyStringTable.DecodeAndCache(17, 160, 14);

    public static string Text18() => LazyStringTable.Cache[18] ?? LazyStringTable.DecodeAndCache(18, 174, 2);

    public static string Text19() => LazyStringTable.Cache[19] ?? LazyStringTable.DecodeAndCache(19, 176, 18);

    public static string Text20() => LazyStringTable.Cache[20] ?? LazyStringTable.DecodeAndCache(20, 194, 2);

    public static string Text21() => LazyStringTable.Cache[21] ?? LazyStringTable.DecodeAndCache(21, 196, 9);

    public static string Text22() => LazyStringTable.Cache[22] ?? LazyStringTable.DecodeAndCache(22, 205, 2);

    public static string Text23() => LazyStringTable.Cache[23] ?? LazyStringTable.DecodeAndCache(23, 207, 5);

    public static string Text24() => LazyStringTable.Cache[24] ?? LazyStringTable.DecodeAndCache(24, 212, 2);

    public static string Text25() => LazyStringTable.Cache[25] ?? LazyStringTable.DecodeAndCache(25, 214, 7);

    public static string Text26() => LazyStringTable.Cache[26] ?? LazyStringTable.DecodeAndCache(26, 221, 2);

    public static string Text27() => LazyStringTable.Cache[27] ?? LazyStringTable.DecodeAndCache(27, 223, 16);

    public static string Text28() => LazyStringTable.Cache[28] ?? LazyStringTable.DecodeAndCache(28, 239, 7);

    public static string Text29() => LazyStringTable.Cache[29] ?? LazyStringTable.DecodeAndCache(29, 246, 2);

    public static string Text30() => LazyStringTable.Cache[30] ?? LazyStringTable.DecodeAndCache(30, 248, 8);

    public static string Text31() => LazyStringTable.Cache[31] ?? LazyStringTable.DecodeAndCache(31, 256, 5);

    public static string Text32() => LazyStringTable.Cache[32] ?? LazyStringTable.DecodeAndCache(32, 261, 16);

    public static string Text33() => LazyStringTable.Cache[33] ?? LazyStringTable.DecodeAndCache(33, 277, 5);

    public static string Text34() => LazyStringTable.Cache[34] ?? LazyStringTable.DecodeAndCache(34, 282, 18);

    public static string Text35() => LazyStringTable.Cache[35] ?? LazyStringTable.DecodeAndCache(35, 300, 5);

    public static string Text36() => LazyStringTable.Cache[36] ?? LazyStringTable.DecodeAndCache(36, 305, 17);

    public static string Text37() => LazyStringTable.Cache[37] ?? LazyStringTable.DecodeAndCache(37, 322, 2);

    public static string Text38() => LazyStringTable.Cache[38] ?? LazyStringTable.DecodeAndCache(38, 324, 9);

    public static string Text39() => LazyStringTable.Cache[39] ?? LazyStringTable.DecodeAndCache(39, 333, 2);

    /// <summary>
    /// To change one entry's text, its bytes in Utf8Bytes and its length here must change together,
    /// and every later offset must move by the same difference. For example, growing this 5-byte
    /// entry to 7 bytes moves Text41 from 340 to 342 and every later offset up by 2. Editing only
    /// this line would make each later accessor decode a range two bytes off.
    /// </summary>
    public static string Text40() => LazyStringTable.Cache[40] ?? LazyStringTable.DecodeAndCache(40, 335, 5);

    public static string Text41() => LazyStringTable.Cache[41] ?? LazyStringTable.DecodeAndCache(41, 340, 2);

    public static string Text42() => LazyStringTable.Cache[42] ?? LazyStringTable.DecodeAndCache(42, 342, 9);

    public static string Text43() => LazyStringTable.Cache[43] ?? LazyStringTable.DecodeAndCache(43, 351, 2);

    public static string Text44() => LazyStringTable.Cache[44] ?? LazyStringTable.DecodeAndCache(44, 353, 10);

    public static string Text45() => LazyStringTable.Cache[45] ?? LazyStringTable.DecodeAndCache(45, 363, 2);

    public static string Text46() => LazyStringTable.Cache[46] ?? LazyStringTable.DecodeAndCache(46, 365, 8);

    public static string Text47() => LazyStringTable.Cache[47] ?? LazyStringTable.DecodeAndCache(47, 373, 2);

    public static string Text48() => LazyStringTable.Cache[48] ?? LazyStringTable.DecodeAndCache(48, 375, 6);

    public static string Text49() => LazyStringTable.Cache[49] ?? LazyStringTable.DecodeAndCache(49, 381, 2);

    /// <summary>
    /// Reads 11 bytes from 383 through 393. Cache is a plain array field, so code that reads
    /// Cache[50] directly sees null until Text50 has run once. Going through the accessor is what
    /// guarantees a decoded value.
    /// </summary>
    public static string Text50() => LazyStringTable.Cache[50] ?? LazyStringTable.DecodeAndCache(50, 383, 11);

    public static string Text51() => LazyStringTable.Cache[51] ?? LazyStringTable.DecodeAndCache(51, 394, 2);

    public static string Text52() => LazyStringTable.Cache[52] ?? LazyStringTable.DecodeAndCache(52, 396, 8);

    public static string Text53() => LazyStringTable.Cache[53] ?? LazyStringTable.DecodeAndCache(53, 404, 2);

    public static string Text54() => LazyStringTable.Cache[54] ?? LazyStringTable.DecodeAndCache(54, 406, 9);

    public static string Text55() => LazyStringTable.Cache[55] ?? LazyStringTable.DecodeAndCache(55, 415, 2);

    public static string Text56() => LazyStringTable.Cache[56] ?? LazyStringTable.DecodeAndCache(56, 417, 9);

    public static string Text57() => LazyStringTable.Cache[57] ?? LazyStringTable.DecodeAndCache(57, 426, 2);

    public static string Text58() => LazyStringTable.Cache[58] ?? LazyStringTable.DecodeAndCache(58, 428, 15);

    public static string Text59() => LazyStringTable.Cache[59] ?? LazyStringTable.DecodeAndCache(59, 443, 2);

    public static string Text60() => LazyStringTable.Cache[60] ?? LazyStringTable.DecodeAndCache(60, 445, 16);

    public static string Text61() => LazyStringTable.Cache[61] ?? LazyStringTable.DecodeAndCache(61, 461, 2);

    public static string Text62() => LazyStringTable.Cache[62] ?? LazyStringTable.DecodeAndCache(62, 463, 10);

    public static string Text63() => LazyStringTable.Cache[63] ?? LazyStringTable.DecodeAndCache(63, 473, 2);

    /// <summary>
    /// Text64, Text65 and Text66 are three consecutive five-byte entries at 475, 480 and 485. Equal
    /// lengths say nothing about equal text. Each accessor reads only its own range and caches the
    /// result in its own slot, so two entries with identical bytes still produce two separate
    /// string instances.
    /// </summary>
    public static string Text64() => LazyStringTable.Cache[64] ?? LazyStringTable.DecodeAndCache(64, 475, 5);

    public static string Text65() => LazyStringTable.Cache[65] ?? LazyStringTable.DecodeAndCache(65, 480, 5);

    public static string Text66() => LazyStringTable.Cache[66] ?? LazyStringTable.DecodeAndCache(66, 485, 5);

    public static string Text67() => LazyStringTable.Cache[67] ?? LazyStringTable.DecodeAndCache(67, 490, 2);

    public static string Text68() => LazyStringTable.Cache[68] ?? LazyStringTable.DecodeAndCache(68, 492, 6);

    public static string Text69() => LazyStringTable.Cache[69] ?? LazyStringTable.DecodeAndCache(69, 498, 5);

    /// <summary>
    /// Reads 19 bytes, 503 through 521, and Text71 begins at 522 = 503 + 19.
    /// </summary>
    public static string Text70() => LazyStringTable.Cache[70] ?? LazyStringTable.DecodeAndCache(70, 503, 19);

    public static string Text71() => LazyStringTable.Cache[71] ?? LazyStringTable.DecodeAndCache(71, 522, 5);

    public static string Text72() => LazyStringTable.Cache[72] ?? LazyStringTable.DecodeAndCache(72, 527, 21);

    public static string Text73() => LazyStringTable.Cache[73] ?? LazyStringTable.DecodeAndCache(73, 548, 2);

    public static string Text74() => LazyStringTable.Cache[74] ?? LazyStringTable.DecodeAndCache(74, 550, 8);

    public static string Text75() => LazyStringTable.Cache[75] ?? LazyStringTable.DecodeAndCache(75, 558, 2);

    public static string Text76() => LazyStringTable.Cache[76] ?? LazyStringTable.DecodeAndCache(76, 560, 14);

    public static string Text77() => LazyStringTable.Cache[77] ?? LazyStringTable.DecodeAndCache(77, 574, 2);

    public static string Text78() => LazyStringTable.Cache[78] ?? LazyStringTable.DecodeAndCache(78, 576, 11);

    public static string Text79() => LazyStringTable.Cache[79] ?? LazyStringTable.DecodeAndCache(79, 587, 2);

    public static string Text80() => LazyStringTable.Cache[80] ?? LazyStringTable.DecodeAndCache(80, 589, 13);

    public static string Text81() => LazyStringTable.Cache[81] ?? LazyStringTable.DecodeAndCache(81, 602, 2);

    public static string Text82() => LazyStringTable.Cache[82] ?? LazyStringTable.DecodeAndCache(82, 604, 6);

    public static string Text83() => LazyStringTable.Cache[83] ?? LazyStringTable.DecodeAndCache(83, 610, 2);

    public static string Text84() => LazyStringTable.Cache[84] ?? LazyStringTable.DecodeAndCache(84, 612, 7);

    public static string Text85() => LazyStringTable.Cache[85] ?? LazyStringTable.DecodeAndCache(85, 619, 2);

    public static string Text86() => LazyStringTable.Cache[86] ?? LazyStringTable.DecodeAndCache(86, 621, 21);

    public static string Text87() => LazyStringTable.Cache[87] ?? LazyStringTable.DecodeAndCache(87, 642, 2);

    public static string Text88() => LazyStringTable.Cache[88] ?? LazyStringTable.DecodeAndCache(88, 644, 8);

    public static string Text89() => LazyStringTable.Cache[89] ?? LazyStringTable.DecodeAndCache(89, 652, 2);

    /// <summary>
    /// Reads 20 bytes from offset 654 to 673. Text91 then starts at 674.
    /// </summary>
    public static string Text90() => LazyStringTable.Cache[90] ?? LazyStringTable.DecodeAndCache(90, 654, 20);

    public static string Text91() => LazyStringTable.Cache[91] ?? LazyStringTable.DecodeAndCache(91, 674, 5);

    public static string Text92() => LazyStringTable.Cache[92] ?? LazyStringTable.DecodeAndCache(92, 679, 12);

    public static string Text93() => LazyStringTable.Cache[93] ?? LazyStringTable.DecodeAndCache(93, 691, 5);

    public static string Text94() => LazyStringTable.Cache[94] ?? LazyStringTable.DecodeAndCache(94, 696, 10);

    public static string Text95() => LazyStringTable.Cache[95] ?? LazyStringTable.DecodeAndCache(95, 706, 5);

    public static string Text96() => LazyStringTable.Cache[96] ?? LazyStringTable.DecodeAndCache(96, 711, 6);

    public static string Text97() => LazyStringTable.Cache[97] ?? LazyStringTable.DecodeAndCache(97, 717, 5);

    public static string Text98() => LazyStringTable.Cache[98] ?? LazyStringTable.DecodeAndCache(98, 722, 12);

    /// <summary>
    /// Covers bytes 734 to 751 (18 bytes). Setting Cache[99] back to null makes the next call
    /// decode those bytes again and store a new string. That is the way to pick up changed contents
    /// in Utf8Bytes; without the reset, the old string keeps being returned.
    /// </summary>
    public static string Text99() => LazyStringTable.Cache[99] ?? LazyStringTable.DecodeAndCache(99, 734, 18);

    public static string Text100() => LazyStringTable.Cache[100] ?? LazyStringTable.DecodeAndCache(100, 752, 5);

    public static string Text101() => LazyStringTable.Cache[101] ?? LazyStringTable.DecodeAndCache(101, 757, 6);

    public static string Text102() => LazyStringTable.Cache[102] ?? LazyStringTable.DecodeAndCache(102, 763, 2);

    public static string Text103() => LazyStringTable.Cache[103] ?? LazyStringTable.DecodeAndCache(103, 765, 14);

    public static string Text104() => LazyStringTable.Cache[104] ?? LazyStringTable.DecodeAndCache(104, 779, 5);

    public static string Text105() => LazyStringTable.Cache[105] ?? LazyStringTable.DecodeAndCache(105, 784, 4);

    public static string Text106() => LazyStringTable.Cache[106] ?? LazyStringTable.DecodeAndCache(106, 788, 5);

    /// <summary>
    /// First entry of a run of long ones: 405 bytes from offset 793 through 1197, with Text108 at
    /// 1198. Decoding cost grows with length, while a cache hit stays a single array read, so the
    /// first call is costlier here than for the short entries above.
    /// </summary>
    public static string Text107() => LazyStringTable.Cache[107] ?? LazyStringTable.DecodeAndCache(107, 793, 405);

    public static string Text108() => LazyStringTable.Cache[108] ?? LazyStringTable.DecodeAndCache(108, 1198, 169);

    /// <summary>
    /// Reads 779 bytes starting at 1367 and ending at 2145. Text110 begins at 2146 = 1367 + 779. An
    /// offset that lands inside a multi-byte sequence gives U+FFFD at the start of the result, not
    /// an exception, so a misplaced offset in a long entry can go unnoticed.
    /// </summary>
    public static string Text109() => LazyStringTable.Cache[109] ?? LazyStringTable.DecodeAndCache(109, 1367, 779);

    public static string Text110() => LazyStringTable.Cache[110] ?? LazyStringTable.DecodeAndCache(110, 2146, 412);

    public static string Text111() => LazyStringTable.Cache[111] ?? LazyStringTable.DecodeAndCache(111, 2558, 256);

    public static string Text112() => LazyStringTable.Cache[112] ?? LazyStringTable.DecodeAndCache(112, 2814, 218);

    /// <summary>
    /// The longest entry in the table: 1233 bytes from offset 3032 to 4264. Text114 starts at 4265
    /// = 3032 + 1233.
    /// </summary>
    public static string Text113() => LazyStringTable.Cache[113] ?? LazyStringTable.DecodeAndCache(113, 3032, 1233);

    public static string Text114() => LazyStringTable.Cache[114] ?? LazyStringTable.DecodeAndCache(114, 4265, 158);

    public static string Text115() => LazyStringTable.Cache[115] ?? LazyStringTable.DecodeAndCache(115, 4423, 195);

    /// <summary>
    /// Takes 910 bytes, 4618 through 5527, the second longest entry. Text117 follows at 5528.
    /// </summary>
    public static string Text116() => LazyStringTable.Cache[116] ?? LazyStringTable.DecodeAndCache(116, 4618, 910);

    public static string Text117() => LazyStringTable.Cache[117] ?? LazyStringTable.DecodeAndCache(117, 5528, 390);

    public static string Text118() => LazyStringTable.Cache[118] ?? LazyStringTable.DecodeAndCache(118, 5918, 454);

    public static string Text119() => LazyStringTable.Cache[119] ?? LazyStringTable.DecodeAndCache(119, 6372, 384);

    public static string Text120() => LazyStringTable.Cache[120] ?? LazyStringTable.DecodeAndCache(120, 6756, 420);

    /// <summary>
    /// The long run ends with Text120 (6756 + 420 = 7176). Here the table returns to short entries,
    /// with three bytes from 7176 to 7178.
    /// </summary>
    public static string Text121() => LazyStringTable.Cache[121] ?? LazyStringTable.DecodeAndCache(121, 7176, 3);

    public static string Text122() => LazyStringTable.Cache[122] ?? LazyStringTable.DecodeAndCache(122, 7179, 18);

    public static string Text123() => LazyStringTable.Cache[123] ?? LazyStringTable.DecodeAndCache(123, 7197, 12);

    public static string Text124() => LazyStringTable.Cache[124] ?? LazyStringTable.DecodeAndCache(124, 7209, 184);

    /// <summary>
    /// Five bytes, 7393 through 7397. Text126 starts at 7398 and takes three bytes.
    /// </summary>
    public static string Text125() => LazyStringTable.Cache[125] ?? LazyStringTable.DecodeAndCache(125, 7393, 5);

    public static string Text126() => LazyStringTable.Cache[126] ?? LazyStringTable.DecodeAndCache(126, 7398, 3);

    public static string Text127() => LazyStringTable.Cache[127] ?? LazyStringTable.DecodeAndCache(127, 7401, 25);

    public static string Text128() => LazyStringTable.Cache[128] ?? LazyStringTable.DecodeAndCache(128, 7426, 5);

    public static string Text129() => LazyStringTable.Cache[129] ?? LazyStringTable.DecodeAndCache(129, 7431, 8);

    public static string Text130() => LazyStringTable.Cache[130] ?? LazyStringTable.DecodeAndCache(130, 7439, 4);

    public static string Text131() => LazyStringTable.Cache[131] ?? LazyStringTable.DecodeAndCache(131, 7443, 4);

    public static string Text132() => LazyStringTable.Cache[132] ?? LazyStringTable.DecodeAndCache(132, 7447, 9);

    public static string Text133() => LazyStringTable.Cache[133] ?? LazyStringTable.DecodeAndCache(133, 7456, 6);

    public static string Text134() => LazyStringTable.Cache[134] ?? LazyStringTable.DecodeAndCache(134, 7462, 6);

    public static string Text135() => LazyStringTable.Cache[135] ?? LazyStringTable.DecodeAndCache(135, 7468, 7);

    public static string Text136() => LazyStringTable.Cache[136] ?? LazyStringTable.DecodeAndCache(136, 7475, 9);

    /// <summary>
    /// Reads 73 bytes from 7484 to 7556. Text138 starts at 7557 = 7484 + 73.
    /// </summary>
    public static string Text137() => LazyStringTable.Cache[137] ?? LazyStringTable.DecodeAndCache(137, 7484, 73);

    public static string Text138() => LazyStringTable.Cache[138] ?? LazyStringTable.DecodeAndCache(138, 7557, 11);

    public static string Text139() => LazyStringTable.Cache[139] ?? LazyStringTable.DecodeAndCache(139, 7568, 70);

    public static string Text140() => LazyStringTable.Cache[140] ?? LazyStringTable.DecodeAndCache(140, 7638, 11);

    public static string Text141() => LazyStringTable.Cache[141] ?? LazyStringTable.DecodeAndCache(141, 7649, 8);

    /// <summary>
    /// Another one-byte entry like Text14, at offset 7657. Text143 follows at 7658.
    /// </summary>
    public static string Text142() => LazyStringTable.Cache[142] ?? LazyStringTable.DecodeAndCache(142, 7657, 1);

    public static string Text143() => LazyStringTable.Cache[143] ?? LazyStringTable.DecodeAndCache(143, 7658, 9);

    public static string Text144() => LazyStringTable.Cache[144] ?? LazyStringTable.DecodeAndCache(144, 7667, 4);

    public static string Text145() => LazyStringTable.Cache[145] ?? LazyStringTable.DecodeAndCache(145, 7671, 6);

    public static string Text146() => LazyStringTable.Cache[146] ?? LazyStringTable.DecodeAndCache(146, 7677, 10);

    public static string Text147() => LazyStringTable.Cache[147] ?? LazyStringTable.DecodeAndCache(147, 7687, 28);

    public static string Text148() => LazyStringTable.Cache[148] ?? LazyStringTable.DecodeAndCache(148, 7715, 14);

    public static string Text149() => LazyStringTable.Cache[149] ?? LazyStringTable.DecodeAndCache(149, 7729, 17);

    public static string Text150() => LazyStringTable.Cache[150] ?? LazyStringTable.DecodeAndCache(150, 7746, 7);

    public static string Text151() => LazyStringTable.Cache[151] ?? LazyStringTable.DecodeAndCache(151, 7753, 21);

    public static string Text152() => LazyStringTable.Cache[152] ?? LazyStringTable.DecodeAndCache(152, 7774, 4);

    public static string Text153() => LazyStringTable.Cache[153] ?? LazyStringTable.DecodeAndCache(153, 7778, 26);

    public static string Text154() => LazyStringTable.Cache[154] ?? LazyStringTable.DecodeAndCache(154, 7804, 21);

    /// <summary>
    /// Text155 and Text156 are both 24 bytes long, at 7825 and 7849. The difference between the two
    /// offsets equals that length, as the packing requires.
    /// </summary>
    public static string Text155() => LazyStringTable.Cache[155] ?? LazyStringTable.DecodeAndCache(155, 7825, 24);

    public static string Text156() => LazyStringTable.Cache[156] ?? LazyStringTable.DecodeAndCache(156, 7849, 24);

    public static string Text157() => LazyStringTable.Cache[157] ?? LazyStringTable.DecodeAndCache(157, 7873, 18);

    public static string Text158() => LazyStringTable.Cache[158] ?? LazyStringTable.DecodeAndCache(158, 7891, 2);

    public static string Text159() => LazyStringTable.Cache[159] ?? LazyStringTable.DecodeAndCache(159, 7893, 2);

    public static string Text160() => LazyStringTable.Cache[160] ?? LazyStringTable.DecodeAndCache(160, 7895, 11);

    public static string Text161() => LazyStringTable.Cache[161] ?? LazyStringTable.DecodeAndCache(161, 7906, 11);

    public static string Text162() => LazyStringTable.Cache[162] ?? LazyStringTable.DecodeAndCache(162, 7917, 15);

    public static string Text163() => LazyStringTable.Cache[163] ?? LazyStringTable.DecodeAndCache(163, 7932, 18);

    public static string Text164() => LazyStringTable.Cache[164] ?? LazyStringTable.DecodeAndCache(164, 7950, 5);

    public static string Text165() => LazyStringTable.Cache[165] ?? LazyStringTable.DecodeAndCache(165, 7955, 6);

    public static string Text166() => LazyStringTable.Cache[166] ?? LazyStringTable.DecodeAndCache(166, 7961, 12);

    public static string Text167() => LazyStringTable.Cache[167] ?? LazyStringTable.DecodeAndCache(167, 7973, 10);

    public static string Text168() => LazyStringTable.Cache[168] ?? LazyStringTable.DecodeAndCache(168, 7983, 6);

    public static string Text169() => LazyStringTable.Cache[169] ?? LazyStringTable.DecodeAndCache(169, 7989, 11);

    public static string Text170() => LazyStringTable.Cache[170] ?? LazyStringTable.DecodeAndCache(170, 8000, 14);

    public static string Text171() => LazyStringTable.Cache[171] ?? LazyStringTable.DecodeAndCache(171, 8014, 10);

    public static string Text172() => LazyStringTable.Cache[172] ?? LazyStringTable.DecodeAndCache(172, 8024, 11);

    public static string Text173() => LazyStringTable.Cache[173] ?? LazyStringTable.DecodeAndCache(173, 8035, 5);

    public static string Text174() => LazyStringTable.Cache[174] ?? LazyStringTable.DecodeAndCache(174, 8040, 2);

    public static string Text175() => LazyStringTable.Cache[175] ?? LazyStringTable.DecodeAndCache(175, 8042, 6);

    public static string Text176() => LazyStringTable.Cache[176] ?? LazyStringTable.DecodeAndCache(176, 8048, 6);

    public static string Text177() => LazyStringTable.Cache[177] ?? LazyStringTable.DecodeAndCache(177, 8054, 18);

    /// <summary>
    /// Reads 53 bytes from 8072 to 8124. If Utf8Bytes is shorter than 8125 bytes, GetString throws
    /// before the store in DecodeAndCache. Cache[178] then stays null, and each later call retries
    /// and throws again until the buffer is long enough.
    /// </summary>
    public static string Text178() => LazyStringTable.Cache[178] ?? LazyStringTable.DecodeAndCache(178, 8072, 53);

    public static string Text179() => LazyStringTable.Cache[179] ?? LazyStringTable.DecodeAndCache(179, 8125, 19);

    public static string Text180() => LazyStringTable.Cache[180] ?? LazyStringTable.DecodeAndCache(180, 8144, 25);

    public static string Text181() => LazyStringTable.Cache[181] ?? LazyStringTable.DecodeAndCache(181, 8169, 17);

    public static string Text182() => LazyStringTable.Cache[182] ?? LazyStringTable.DecodeAndCache(182, 8186, 63);

    public static string Text183() => LazyStringTable.Cache[183] ?? LazyStringTable.DecodeAndCache(183, 8249, 11);

    /// <summary>
    /// 120 bytes from offset 8260 through 8379. Text185 starts at 8380.
    /// </summary>
    public static string Text184() => LazyStringTable.Cache[184] ?? LazyStringTable.DecodeAndCache(184, 8260, 120);

    public static string Text185() => LazyStringTable.Cache[185] ?? LazyStringTable.DecodeAndCache(185, 8380, 23);

    public static string Text186() => LazyStringTable.Cache[186] ?? LazyStringTable.DecodeAndCache(186, 8403, 26);

    public static string Text187() => LazyStringTable.Cache[187] ?? LazyStringTable.DecodeAndCache(187, 8429, 21);

    public static string Text188() => LazyStringTable.Cache[188] ?? LazyStringTable.DecodeAndCache(188, 8450, 24);

    public static string Text189() => LazyStringTable.Cache[189] ?? LazyStringTable.DecodeAndCache(189, 8474, 22);

    public static string Text190() => LazyStringTable.Cache[190] ?? LazyStringTable.DecodeAndCache(190, 8496, 25);

    public static string Text191() => LazyStringTable.Cache[191] ?? LazyStringTable.DecodeAndCache(191, 8521, 6);

    public static string Text192() => LazyStringTable.Cache[192] ?? LazyStringTable.DecodeAndCache(192, 8527, 6);

    /// <summary>
    /// Spans 159 bytes, 8533 to 8691. Text194 begins at 8692.
    /// </summary>
    public static string Text193() => LazyStringTable.Cache[193] ?? LazyStringTable.DecodeAndCache(193, 8533, 159);

    public static string Text194() => LazyStringTable.Cache[194] ?? LazyStringTable.DecodeAndCache(194, 8692, 4);

    public static string Text195() => LazyStringTable.Cache[195] ?? LazyStringTable.DecodeAndCache(195, 8696, 2);

    public static string Text196() => LazyStringTable.Cache[196] ?? LazyStringTable.DecodeAndCache(196, 8698, 22);

    public static string Text197() => LazyStringTable.Cache[197] ?? LazyStringTable.DecodeAndCache(197, 8720, 5);

    public static string Text198() => LazyStringTable.Cache[198] ?? LazyStringTable.DecodeAndCache(198, 8725, 19);

    public static string Text199() => LazyStringTable.Cache[199] ?? LazyStringTable.DecodeAndCache(199, 8744, 67);

    /// <summary>
    /// Nine bytes at 8811 through 8819. Text201 starts at 8820.
    /// </summary>
    public static string Text200() => LazyStringTable.Cache[200] ?? LazyStringTable.DecodeAndCache(200, 8811, 9);

    public static string Text201() => LazyStringTable.Cache[201] ?? LazyStringTable.DecodeAndCache(201, 8820, 29);

    public static string Text202() => LazyStringTable.Cache[202] ?? LazyStringTable.DecodeAndCache(202, 8849, 8);

    public static string Text203() => LazyStringTable.Cache[203] ?? LazyStringTable.DecodeAndCache(203, 8857, 27);

    public static string Text204() => LazyStringTable.Cache[204] ?? LazyStringTable.DecodeAndCache(204, 8884, 3);

    public static string Text205() => LazyStringTable.Cache[205] ?? LazyStringTable.DecodeAndCache(205, 8887, 10);

    public static string Text206() => LazyStringTable.Cache[206] ?? LazyStringTable.DecodeAndCache(206, 8897, 12);

    public static string Text207() => LazyStringTable.Cache[207] ?? LazyStringTable.DecodeAndCache(207, 8909, 94);

    public static string Text208() => LazyStringTable.Cache[208] ?? LazyStringTable.DecodeAndCache(208, 9003, 41);

    public static string Text209() => LazyStringTable.Cache[209] ?? LazyStringTable.DecodeAndCache(209, 9044, 105);

    public static string Text210() => LazyStringTable.Cache[210] ?? LazyStringTable.DecodeAndCache(210, 9149, 192);

    /// <summary>
    /// Text211, Text212 and Text213 each have length 63, at offsets 9341, 9404 and 9467. Since 9341
    /// + 63 = 9404 and 9404 + 63 = 9467, they follow the same packing rule.
    /// </summary>
    public static string Text211() => LazyStringTable.Cache[211] ?? LazyStringTable.DecodeAndCache(211, 9341, 63);

    public static string Text212() => LazyStringTable.Cache[212] ?? LazyStringTable.DecodeAndCache(212, 9404, 63);

    public static string Text213() => LazyStringTable.Cache[213] ?? LazyStringTable.DecodeAndCache(213, 9467, 63);

    public static string Text214() => LazyStringTable.Cache[214] ?? LazyStringTable.DecodeAndCache(214, 9530, 10);

    public static string Text215() => LazyStringTable.Cache[215] ?? LazyStringTable.DecodeAndCache(215, 9540, 244);

    public static string Text216() => LazyStringTable.Cache[216] ?? LazyStringTable.DecodeAndCache(216, 9784, 8);

    public static string Text217() => LazyStringTable.Cache[217] ?? LazyStringTable.DecodeAndCache(217, 9792, 4);

    public static string Text218() => LazyStringTable.Cache[218] ?? LazyStringTable.DecodeAndCache(218, 9796, 8);

    public static string Text219() => LazyStringTable.Cache[219] ?? LazyStringTable.DecodeAndCache(219, 9804, 78);

    public static string Text220() => LazyStringTable.Cache[220] ?? LazyStringTable.DecodeAndCache(220, 9882, 56);

    public static string Text221() => LazyStringTable.Cache[221] ?? LazyStringTable.DecodeAndCache(221, 9938, 54);

    public static string Text222() => LazyStringTable.Cache[222] ?? LazyStringTable.DecodeAndCache(222, 9992, 6);

    public static string Text223() => LazyStringTable.Cache[223] ?? LazyStringTable.DecodeAndCache(223, 9998, 10);

    public static string Text224() => LazyStringTable.Cache[224] ?? LazyStringTable.DecodeAndCache(224, 10008, 12);

    /// <summary>
    /// Reads 101 bytes, 10020 to 10120. Text226 follows at 10121.
    /// </summary>
    public static string Text225() => LazyStringTable.Cache[225] ?? LazyStringTable.DecodeAndCache(225, 10020, 101);

    public static string Text226() => LazyStringTable.Cache[226] ?? LazyStringTable.DecodeAndCache(226, 10121, 57);

    public static string Text227() => LazyStringTable.Cache[227] ?? LazyStringTable.DecodeAndCache(227, 10178, 130);

    public static string Text228() => LazyStringTable.Cache[228] ?? LazyStringTable.DecodeAndCache(228, 10308, 245);

    public static string Text229() => LazyStringTable.Cache[229] ?? LazyStringTable.DecodeAndCache(229, 10553, 78);

    public static string Text230() => LazyStringTable.Cache[230] ?? LazyStringTable.DecodeAndCache(230, 10631, 68);

    public static string Text231() => LazyStringTable.Cache[231] ?? LazyStringTable.DecodeAndCache(231, 10699, 70);

    public static string Text232() => LazyStringTable.Cache[232] ?? LazyStringTable.DecodeAndCache(232, 10769, 12);

    /// <summary>
    /// Holds 320 bytes, 10781 through 11100. Like every accessor, it takes no arguments and fixes
    /// its offset and length in code. DecodeAndCache is private, so reading any other byte range
    /// requires a new accessor or an edit here.
    /// </summary>
    public static string Text233() => LazyStringTable.Cache[233] ?? LazyStringTable.DecodeAndCache(233, 10781, 320);

    public static string Text234() => LazyStringTable.Cache[234] ?? LazyStringTable.DecodeAndCache(234, 11101, 6);

    public static string Text235() => LazyStringTable.Cache[235] ?? LazyStringTable.DecodeAndCache(235, 11107, 4);

    public static string Text236() => LazyStringTable.Cache[236] ?? LazyStringTable.DecodeAndCache(236, 11111, 10);

    public static string Text237() => LazyStringTable.Cache[237] ?? LazyStringTable.DecodeAndCache(237, 11121, 118);

    public static string Text238() => LazyStringTable.Cache[238] ?? LazyStringTable.DecodeAndCache(238, 11239, 62);

    public static string Text239() => LazyStringTable.Cache[239] ?? LazyStringTable.DecodeAndCache(239, 11301, 69);

    public static string Text240() => LazyStringTable.Cache[240] ?? LazyStringTable.DecodeAndCache(240, 11370, 4);

    public static string Text241() => LazyStringTable.Cache[241] ?? LazyStringTable.DecodeAndCache(241, 11374, 7);

    public static string Text242() => LazyStringTable.Cache[242] ?? LazyStringTable.DecodeAndCache(242, 11381, 6);

    public static string Text243() => LazyStringTable.Cache[243] ?? LazyStringTable.DecodeAndCache(243, 11387, 77);

    public static string Text244() => LazyStringTable.Cache[244] ?? LazyStringTable.DecodeAndCache(244, 11464, 33);

    public static string Text245() => LazyStringTable.Cache[245] ?? LazyStringTable.DecodeAndCache(245, 11497, 66);

    public static string Text246() => LazyStringTable.Cache[246] ?? LazyStringTable.DecodeAndCache(246, 11563, 137);

    public static string Text247() => LazyStringTable.Cache[247] ?? LazyStringTable.DecodeAndCache(247, 11700, 46);

    public static string Text248() => LazyStringTable.Cache[248] ?? LazyStringTable.DecodeAndCache(248, 11746, 41);

    public static string Text249() => LazyStringTable.Cache[249] ?? LazyStringTable.DecodeAndCache(249, 11787, 42);

    public static string Text250() => LazyStringTable.Cache[250] ?? LazyStringTable.DecodeAndCache(250, 11829, 9);

    /// <summary>
    /// Reads 182 bytes at 11838, ending at 12019. Text252 starts at 12020.
    /// </summary>
    public static string Text251() => LazyStringTable.Cache[251] ?? LazyStringTable.DecodeAndCache(251, 11838, 182);

    public static string Text252() => LazyStringTable.Cache[252] ?? LazyStringTable.DecodeAndCache(252, 12020, 5);

    public static string Text253() => LazyStringTable.Cache[253] ?? LazyStringTable.DecodeAndCache(253, 12025, 2);

    public static string Text254() => LazyStringTable.Cache[254] ?? LazyStringTable.DecodeAndCache(254, 12027, 6);

    public static string Text255() => LazyStringTable.Cache[255] ?? LazyStringTable.DecodeAndCache(255, 12033, 50);

    public static string Text256() => LazyStringTable.Cache[256] ?? LazyStringTable.DecodeAndCache(256, 12083, 30);

    public static string Text257() => LazyStringTable.Cache[257] ?? LazyStringTable.DecodeAndCache(257, 12113, 46);

    public static string Text258() => LazyStringTable.Cache[258] ?? LazyStringTable.DecodeAndCache(258, 12159, 3);

    public static string Text259() => LazyStringTable.Cache[259] ?? LazyStringTable.DecodeAndCache(259, 12162, 8);

    /// <summary>
    /// Ten bytes at 12170 through 12179. Text261 follows at 12180.
    /// </summary>
    public static string Text260() => LazyStringTable.Cache[260] ?? LazyStringTable.DecodeAndCache(260, 12170, 10);

    public static string Text261() => LazyStringTable.Cache[261] ?? LazyStringTable.DecodeAndCache(261, 12180, 39);

    public static string Text262() => LazyStringTable.Cache[262] ?? LazyStringTable.DecodeAndCache(262, 12219, 28);

    public static string Text263() => LazyStringTable.Cache[263] ?? LazyStringTable.DecodeAndCache(263, 12247, 59);

    public static string Text264() => LazyStringTable.Cache[264] ?? LazyStringTable.DecodeAndCache(264, 12306, 110);

    public static string Text265() => LazyStringTable.Cache[265] ?? LazyStringTable.DecodeAndCache(265, 12416, 34);

    public static string Text266() => LazyStringTable.Cache[266] ?? LazyStringTable.DecodeAndCache(266, 12450, 24);

    public static string Text267() => LazyStringTable.Cache[267] ?? LazyStringTable.DecodeAndCache(267, 12474, 23);

    public static string Text268() => LazyStringTable.Cache[268] ?? LazyStringTable.DecodeAndCache(268, 12497, 6);

    /// <summary>
    /// 147 bytes, 12503 to 12649. Text270 starts at 12650 = 12503 + 147.
    /// </summary>
    public static string Text269() => LazyStringTable.Cache[269] ?? LazyStringTable.DecodeAndCache(269, 12503, 147);

    public static string Text270() => LazyStringTable.Cache[270] ?? LazyStringTable.DecodeAndCache(270, 12650, 7);

    public static string Text271() => LazyStringTable.Cache[271] ?? LazyStringTable.DecodeAndCache(271, 12657, 3);

    public static string Text272() => LazyStringTable.Cache[272] ?? LazyStringTable.DecodeAndCache(272, 12660, 6);

    public static string Text273() => LazyStringTable.Cache[273] ?? LazyStringTable.DecodeAndCache(273, 12666, 58);

    public static string Text274() => LazyStringTable.Cache[274] ?? LazyStringTable.DecodeAndCache(274, 12724, 32);

    public static string Text275() => LazyStringTable.Cache[275] ?? LazyStringTable.DecodeAndCache(275, 12756, 27);

    public static string Text276() => LazyStringTable.Cache[276] ?? LazyStringTable.DecodeAndCache(276, 12783, 2);

    public static string Text277() => LazyStringTable.Cache[277] ?? LazyStringTable.DecodeAndCache(277, 12785, 9);

    public static string Text278() => LazyStringTable.Cache[278] ?? LazyStringTable.DecodeAndCache(278, 12794, 14);

    public static string Text279() => LazyStringTable.Cache[279] ?? LazyStringTable.DecodeAndCache(279, 12808, 69);

    /// <summary>
    /// Reads 34 bytes from 12877 to 12910. Text281 begins at 12911.
    /// </summary>
    public static string Text280() => LazyStringTable.Cache[280] ?? LazyStringTable.DecodeAndCache(280, 12877, 34);

    public static string Text281() => LazyStringTable.Cache[281] ?? LazyStringTable.DecodeAndCache(281, 12911, 61);

    public static string Text282() => LazyStringTable.Cache[282] ?? LazyStringTable.DecodeAndCache(282, 12972, 135);

    public static string Text283() => LazyStringTable.Cache[283] ?? LazyStringTable.DecodeAndCache(283, 13107, 33);

    public static string Text284() => LazyStringTable.Cache[284] ?? LazyStringTable.DecodeAndCache(284, 13140, 37);

    public static string Text285() => LazyStringTable.Cache[285] ?? LazyStringTable.DecodeAndCache(285, 13177, 38);

    public static string Text286() => LazyStringTable.Cache[286] ?? LazyStringTable.DecodeAndCache(286, 13215, 7);

    /// <summary>
    /// 181 bytes from 13222 through 13402. Text288 follows at 13403.
    /// </summary>
    public static string Text287() => LazyStringTable.Cache[287] ?? LazyStringTable.DecodeAndCache(287, 13222, 181);

    public static string Text288() => LazyStringTable.Cache[288] ?? LazyStringTable.DecodeAndCache(288, 13403, 5);

    public static string Text289() => LazyStringTable.Cache[289] ?? LazyStringTable.DecodeAndCache(289, 13408, 4);

    public static string Text290() => LazyStringTable.Cache[290] ?? LazyStringTable.DecodeAndCache(290, 13412, 6);

    public static string Text291() => LazyStringTable.Cache[291] ?? LazyStringTable.DecodeAndCache(291, 13418, 64);

    public static string Text292() => LazyStringTable.Cache[292] ?? LazyStringTable.DecodeAndCache(292, 13482, 33);

    public static string Text293() => LazyStringTable.Cache[293] ?? LazyStringTable.DecodeAndCache(293, 13515, 25);

    public static string Text294() => LazyStringTable.Cache[294] ?? LazyStringTable.DecodeAndCache(294, 13540, 14);

    public static string Text295() => LazyStringTable.Cache[295] ?? LazyStringTable.DecodeAndCache(295, 13554, 29);

    public static string Text296() => LazyStringTable.Cache[296] ?? LazyStringTable.DecodeAndCache(296, 13583, 93);

    public static string Text297() => LazyStringTable.Cache[297] ?? LazyStringTable.DecodeAndCache(297, 13676, 60);

    public static string Text298() => LazyStringTable.Cache[298] ?? LazyStringTable.DecodeAndCache(298, 13736, 134);

    public static string Text299() => LazyStringTable.Cache[299] ?? LazyStringTable.DecodeAndCache(299, 13870, 216);

    public static string Text300() => LazyStringTable.Cache[300] ?? LazyStringTable.DecodeAndCache(300, 14086, 56);

    public static string Text301() => LazyStringTable.Cache[301] ?? LazyStringTable.DecodeAndCache(301, 14142, 58);

    public static string Text302() => LazyStringTable.Cache[302] ?? LazyStringTable.DecodeAndCache(302, 14200, 52);

    public static string Text303() => LazyStringTable.Cache[303] ?? LazyStringTable.DecodeAndCache(303, 14252, 10);

    /// <summary>
    /// 309 bytes from 14262 to 14570. Text305 starts at 14571 = 14262 + 309.
    /// </summary>
    public static string Text304() => LazyStringTable.Cache[304] ?? LazyStringTable.DecodeAndCache(304, 14262, 309);

    public static string Text305() => LazyStringTable.Cache[305] ?? LazyStringTable.DecodeAndCache(305, 14571, 16);

    public static string Text306() => LazyStringTable.Cache[306] ?? LazyStringTable.DecodeAndCache(306, 14587, 6);

    public static string Text307() => LazyStringTable.Cache[307] ?? LazyStringTable.DecodeAndCache(307, 14593, 10);

    public static string Text308() => LazyStringTable.Cache[308] ?? LazyStringTable.DecodeAndCache(308, 14603, 110);

    public static string Text309() => LazyStringTable.Cache[309] ?? LazyStringTable.DecodeAndCache(309, 14713, 79);

    /// <summary>
    /// Reads 55 bytes, 14792 through 14846. Text311 follows at 14847.
    /// </summary>
    public static string Text310() => LazyStringTable.Cache[310] ?? LazyStringTable.DecodeAndCache(310, 14792, 55);

    public static string Text311() => LazyStringTable.Cache[311] ?? LazyStringTable.DecodeAndCache(311, 14847, 6);

    public static string Text312() => LazyStringTable.Cache[312] ?? LazyStringTable.DecodeAndCache(312, 14853, 8);

    public static string Text313() => LazyStringTable.Cache[313] ?? LazyStringTable.DecodeAndCache(313, 14861, 6);

    public static string Text314() => LazyStringTable.Cache[314] ?? LazyStringTable.DecodeAndCache(314, 14867, 59);

    public static string Text315() => LazyStringTable.Cache[315] ?? LazyStringTable.DecodeAndCache(315, 14926, 35);

    public static string Text316() => LazyStringTable.Cache[316] ?? LazyStringTable.DecodeAndCache(316, 14961, 70);

    public static string Text317() => LazyStringTable.Cache[317] ?? LazyStringTable.DecodeAndCache(317, 15031, 146);

    public static string Text318() => LazyStringTable.Cache[318] ?? LazyStringTable.DecodeAndCache(318, 15177, 36);

    public static string Text319() => LazyStringTable.Cache[319] ?? LazyStringTable.DecodeAndCache(319, 15213, 42);

    public static string Text320() => LazyStringTable.Cache[320] ?? LazyStringTable.DecodeAndCache(320, 15255, 40);

    public static string Text321() => LazyStringTable.Cache[321] ?? LazyStringTable.DecodeAndCache(321, 15295, 8);

    /// <summary>
    /// 191 bytes, 15303 to 15493. Text323 starts at 15494.
    /// </summary>
    public static string Text322() => LazyStringTable.Cache[322] ?? LazyStringTable.DecodeAndCache(322, 15303, 191);

    public static string Text323() => LazyStringTable.Cache[323] ?? LazyStringTable.DecodeAndCache(323, 15494, 9);

    public static string Text324() => LazyStringTable.Cache[324] ?? LazyStringTable.DecodeAndCache(324, 15503, 7);

    public static string Text325() => LazyStringTable.Cache[325] ?? LazyStringTable.DecodeAndCache(325, 15510, 55);

    public static string Text326() => LazyStringTable.Cache[326] ?? LazyStringTable.DecodeAndCache(326, 15565, 37);

    public static string Text327() => LazyStringTable.Cache[327] ?? LazyStringTable.DecodeAndCache(327, 15602, 37);

    public static string Text328() => LazyStringTable.Cache[328] ?? LazyStringTable.DecodeAndCache(328, 15639, 3);

    public static string Text329() => LazyStringTable.Cache[329] ?? LazyStringTable.DecodeAndCache(329, 15642, 8);

    public static string Text330() => LazyStringTable.Cache[330] ?? LazyStringTable.DecodeAndCache(330, 15650, 6);

    public static string Text331() => LazyStringTable.Cache[331] ?? LazyStringTable.DecodeAndCache(331, 15656, 47);

    public static string Text332() => LazyStringTable.Cache[332] ?? LazyStringTable.DecodeAndCache(332, 15703, 30);

    public static string Text333() => LazyStringTable.Cache[333] ?? LazyStringTable.DecodeAndCache(333, 15733, 62);

    public static string Text334() => LazyStringTable.Cache[334] ?? LazyStringTable.DecodeAndCache(334, 15795, 109);

    public static string Text335() => LazyStringTable.Cache[335] ?? LazyStringTable.DecodeAndCache(335, 15904, 30);

    public static string Text336() => LazyStringTable.Cache[336] ?? LazyStringTable.DecodeAndCache(336, 15934, 37);

    public static string Text337() => LazyStringTable.Cache[337] ?? LazyStringTable.DecodeAndCache(337, 15971, 37);

    public static string Text338() => LazyStringTable.Cache[338] ?? LazyStringTable.DecodeAndCache(338, 16008, 7);

    public static string Text339() => LazyStringTable.Cache[339] ?? LazyStringTable.DecodeAndCache(339, 16015, 148);

    /// <summary>
    /// Five bytes at 16163 through 16167. Text341 follows with two bytes at 16168.
    /// </summary>
    public static string Text340() => LazyStringTable.Cache[340] ?? LazyStringTable.DecodeAndCache(340, 16163, 5);

    public static string Text341() => LazyStringTable.Cache[341] ?? LazyStringTable.DecodeAndCache(341, 16168, 2);

    public static string Text342() => LazyStringTable.Cache[342] ?? LazyStringTable.DecodeAndCache(342, 16170, 5);

    public static string Text343() => LazyStringTable.Cache[343] ?? LazyStringTable.DecodeAndCache(343, 16175, 50);

    public static string Text344() => LazyStringTable.Cache[344] ?? LazyStringTable.DecodeAndCache(344, 16225, 31);

    public static string Text345() => LazyStringTable.Cache[345] ?? LazyStringTable.DecodeAndCache(345, 16256, 29);

    public static string Text346() => LazyStringTable.Cache[346] ?? LazyStringTable.DecodeAndCache(346, 16285, 3);

    public static string Text347() => LazyStringTable.Cache[347] ?? LazyStringTable.DecodeAndCache(347, 16288, 7);

    public static string Text348() => LazyStringTable.Cache[348] ?? LazyStringTable.DecodeAndCache(348, 16295, 5);

    public static string Text349() => LazyStringTable.Cache[349] ?? LazyStringTable.DecodeAndCache(349, 16300, 50);

    public static string Text350() => LazyStringTable.Cache[350] ?? LazyStringTable.DecodeAndCache(350, 16350, 36);

    public static string Text351() => LazyStringTable.Cache[351] ?? LazyStringTable.DecodeAndCache(351, 16386, 54);

    public static string Text352() => LazyStringTable.Cache[352] ?? LazyStringTable.DecodeAndCache(352, 16440, 118);

    public static string Text353() => LazyStringTable.Cache[353] ?? LazyStringTable.DecodeAndCache(353, 16558, 41);

    public static string Text354() => LazyStringTable.Cache[354] ?? LazyStringTable.DecodeAndCache(354, 16599, 37);

    public static string Text355() => LazyStringTable.Cache[355] ?? LazyStringTable.DecodeAndCache(355, 16636, 36);

    public static string Text356() => LazyStringTable.Cache[356] ?? LazyStringTable.DecodeAndCache(356, 16672, 6);

    /// <summary>
    /// 164 bytes from 16678 through 16841. Text358 starts at 16842.
    /// </summary>
    public static string Text357() => LazyStringTable.Cache[357] ?? LazyStringTable.DecodeAndCache(357, 16678, 164);

    public static string Text358() => LazyStringTable.Cache[358] ?? LazyStringTable.DecodeAndCache(358, 16842, 5);

    public static string Text359() => LazyStringTable.Cache[359] ?? LazyStringTable.DecodeAndCache(359, 16847, 5);

    /// <summary>
    /// Text360 and Text361 are both 37 bytes, at 16852 and 16889, and 16852 + 37 = 16889. Each
    /// still decodes and caches separately in its own slot.
    /// </summary>
    public static string Text360() => LazyStringTable.Cache[360] ?? LazyStringTable.DecodeAndCache(360, 16852, 37);

    public static string Text361() => LazyStringTable.Cache[361] ?? LazyStringTable.DecodeAndCache(361, 16889, 37);

    public static string Text362() => LazyStringTable.Cache[362] ?? LazyStringTable.DecodeAndCache(362, 16926, 39);

    public static string Text363() => LazyStringTable.Cache[363] ?? LazyStringTable.DecodeAndCache(363, 16965, 6);

    public static string Text364() => LazyStringTable.Cache[364] ?? LazyStringTable.DecodeAndCache(364, 16971, 7);

    public static string Text365() => LazyStringTable.Cache[365] ?? LazyStringTable.DecodeAndCache(365, 16978, 7);

    public static string Text366() => LazyStringTable.Cache[366] ?? LazyStringTable.DecodeAndCache(366, 16985, 79);

    public static string Text367() => LazyStringTable.Cache[367] ?? LazyStringTable.DecodeAndCache(367, 17064, 35);

    public static string Text368() => LazyStringTable.Cache[368] ?? LazyStringTable.DecodeAndCache(368, 17099, 106);

    public static string Text369() => LazyStringTable.Cache[369] ?? LazyStringTable.DecodeAndCache(369, 17205, 133);

    public static string Text370() => LazyStringTable.Cache[370] ?? LazyStringTable.DecodeAndCache(370, 17338, 39);

    public static string Text371() => LazyStringTable.Cache[371] ?? LazyStringTable.DecodeAndCache(371, 17377, 31);

    public static string Text372() => LazyStringTable.Cache[372] ?? LazyStringTable.DecodeAndCache(372, 17408, 30);

    public static string Text373() => LazyStringTable.Cache[373] ?? LazyStringTable.DecodeAndCache(373, 17438, 8);

    /// <summary>
    /// Reads 176 bytes, 17446 to 17621. Text375 starts at 17622.
    /// </summary>
    public static string Text374() => LazyStringTable.Cache[374] ?? LazyStringTable.DecodeAndCache(374, 17446, 176);

    public static string Text375() => LazyStringTable.Cache[375] ?? LazyStringTable.DecodeAndCache(375, 17622, 6);

    public static string Text376() => LazyStringTable.Cache[376] ?? LazyStringTable.DecodeAndCache(376, 17628, 3);

    public static string Text377() => LazyStringTable.Cache[377] ?? LazyStringTable.DecodeAndCache(377, 17631, 5);

    public static string Text378() => LazyStringTable.Cache[378] ?? LazyStringTable.DecodeAndCache(378, 17636, 72);

    public static string Text379() => LazyStringTable.Cache[379] ?? LazyStringTable.DecodeAndCache(379, 17708, 34);

    public static string Text380() => LazyStringTable.Cache[380] ?? LazyStringTable.DecodeAndCache(380, 17742, 34);

    public static string Text381() => LazyStringTable.Cache[381] ?? LazyStringTable.DecodeAndCache(381, 17776, 3);

    public static string Text382() => LazyStringTable.Cache[382] ?? LazyStringTable.DecodeAndCache(382, 17779, 10);

    public static string Text383() => LazyStringTable.Cache[383] ?? LazyStringTable.DecodeAndCache(383, 17789, 10);

    public static string Text384() => LazyStringTable.Cache[384] ?? LazyStringTable.DecodeAndCache(384, 17799, 77);

    /// <summary>
    /// 38 bytes from 17876 to 17913. Text386 follows at 17914.
    /// </summary>
    public static string Text385() => LazyStringTable.Cache[385] ?? LazyStringTable.DecodeAndCache(385, 17876, 38);

    public static string Text386() => LazyStringTable.Cache[386] ?? LazyStringTable.DecodeAndCache(386, 17914, 83);

    public static string Text387() => LazyStringTable.Cache[387] ?? LazyStringTable.DecodeAndCache(387, 17997, 179);

    public static string Text388() => LazyStringTable.Cache[388] ?? LazyStringTable.DecodeAndCache(388, 18176, 48);

    public static string Text389() => LazyStringTable.Cache[389] ?? LazyStringTable.DecodeAndCache(389, 18224, 42);

    public static string Text390() => LazyStringTable.Cache[390] ?? LazyStringTable.DecodeAndCache(390, 18266, 42);

    public static string Text391() => LazyStringTable.Cache[391] ?? LazyStringTable.DecodeAndCache(391, 18308, 10);

    /// <summary>
    /// 234 bytes from 18318 through 18551. Text393 starts at 18552.
    /// </summary>
    public static string Text392() => LazyStringTable.Cache[392] ?? LazyStringTable.DecodeAndCache(392, 18318, 234);

    public static string Text393() => LazyStringTable.Cache[393] ?? LazyStringTable.DecodeAndCache(393, 18552, 8);

    public static string Text394() => LazyStringTable.Cache[394] ?? LazyStringTable.DecodeAndCache(394, 18560, 4);

    /// <summary>
    /// Eight bytes, 18564 through 18571. Text396 begins at 18572 = 18564 + 8.
    /// </summary>
    public static string Text395() => LazyStringTable.Cache[395] ?? LazyStringTable.DecodeAndCache(395, 18564, 8);

    public static string Text396() => LazyStringTable.Cache[396] ?? LazyStringTable.DecodeAndCache(396, 18572, 59);

    public static string Text397() => LazyStringTable.Cache[397] ?? LazyStringTable.DecodeAndCache(397, 18631, 47);

    /// <summary>
    /// Text397 and Text398 are both 47 bytes, at 18631 and 18678. This entry ends at 18724, so
    /// Text399 starts at 18725.
    /// </summary>
    public static string Text398() => LazyStringTable.Cache[398] ?? LazyStringTable.DecodeAndCache(398, 18678, 47);

    /// <summary>
    /// The last accessor uses index 399, so Cache needs at least 400 slots. Its range, 18725
    /// through 18728, ends the byte table, so Utf8Bytes must hold at least 18729 bytes. A further
    /// entry would take index 400 and offset 18729, and Cache would then need at least 401 slots.
    /// </summary>
    public static string Text399() => LazyStringTable.Cache[399] ?? LazyStringTable.DecodeAndCache(399, 18725, 4);
  }
}
