/*
 * Provides GetText2534 through GetText2602, sixty-nine static accessors that each return one
 * string: the value held in StringCache at the method's slot when that value is non-null, and
 * otherwise the result of DecodeString. Every method passes the same index twice, once to read the
 * cache and once to DecodeString, along with a start offset and a length. The hex index always
 * equals the number in the method name, and the offsets are laid end to end, so each range begins
 * exactly where the previous one stops. Nothing in these methods writes to StringCache, so whether
 * a later call skips decoding depends on DecodeString or other members of the partial class.
 */
namespace App.Resources
{
    internal partial class ResourceStrings
    {
        /// <summary>
        /// Slot 0x9e6 is 2534 in decimal, matching the method name; the range starts at 129887 with
        /// length 6, so it stops just before 129893, where GetText2535 begins.
        /// </summary>
        public static string GetText2534()
        {
            // The ?? operator short-circuits: DecodeString runs only when StringCache[0x9e6] is
            // null, and any non-null cached value is returned without being decoded again.
            return 
               StringCache[0x9e6] ?? 
               DecodeString(0x9e6, 129887, 6);
        }

        /// <summary>
        /// Offset 129893 is 129887 + 6, the previous offset plus the previous length; if any length
        /// in this file changed, every later offset would have to move by the same amount to keep
        /// the ranges touching.
        /// </summary>
        public static string GetText2535()
        {
            return 
               StringCache[0x9e7] ?? 
               DecodeString(0x9e7, 129893, 13);
        }

        public static string GetText2536()
        {
            // The cache index and the first DecodeString argument must be the same value; if they
            // differed, the null check would look at one slot while the decoded result belonged to
            // another.
            return 
               StringCache[0x9e8] ?? 
               DecodeString(0x9e8, 129906, 5);
        }

        public static string GetText2537()
        {
            return 
               StringCache[0x9e9] ?? 
               DecodeString(0x9e9, 129911, 10);
        }

        public static string GetText2538()
        {
            return 
               StringCache[0x9ea] ?? 
               DecodeString(0x9ea, 129921, 41);
        }

        public static string GetText2539()
        {
            return 
               StringCache[0x9eb] ?? 
               DecodeString(0x9eb, 129962, 29);
        }

        /// <summary>
        /// Offset 129991 follows from 129962 + 29, the range used by GetText2539.
        /// </summary>
        public static string GetText2540()
        {
            return 
               StringCache[0x9ec] ?? 
               DecodeString(0x9ec, 129991, 8);
        }

        public static string GetText2541()
        {
            return 
               StringCache[0x9ed] ?? 
               DecodeString(0x9ed, 129999, 34);
        }

        public static string GetText2542()
        {
            return 
               StringCache[0x9ee] ?? 
               DecodeString(0x9ee, 130033, 19);
        }

        public static string GetText2543()
        {
            return 
               StringCache[0x9ef] ?? 
               DecodeString(0x9ef, 130052, 11);
        }

        /// <summary>
        /// Offset 130063 is 130052 + 11; at length 73 this range ends at 130136, the start passed
        /// by GetText2545.
        /// </summary>
        public static string GetText2544()
        {
            return 
               StringCache[0x9f0] ?? 
               DecodeString(0x9f0, 130063, 73);
        }

        public static string GetText2545()
        {
            return 
               StringCache[0x9f1] ?? 
               DecodeString(0x9f1, 130136, 59);
        }

        public static string GetText2546()
        {
            return 
               StringCache[0x9f2] ?? 
               DecodeString(0x9f2, 130195, 65);
        }

        public static string GetText2547()
        {
            return 
               StringCache[0x9f3] ?? 
               DecodeString(0x9f3, 130260, 64);
        }

        public static string GetText2548()
        {
            return 
               StringCache[0x9f4] ?? 
               DecodeString(0x9f4, 130324, 67);
        }

        public static string GetText2549()
        {
            return 
               StringCache[0x9f5] ?? 
               DecodeString(0x9f5, 130391, 11);
        }

        /// <summary>
        /// Slot 0x9f6 is 2550 in decimal; offset 130402 is 130391 + 11 from GetText2549.
        /// </summary>
        public static string GetText2550()
        {
            return 
               StringCache[0x9f6] ?? 
               DecodeString(0x9f6, 130402, 29);
        }

        public static string GetText2551()
        {
            return 
               StringCache[0x9f7] ?? 
               DecodeString(0x9f7, 130431, 21);
        }

        public static string GetText2552()
        {
            return 
               StringCache[0x9f8] ?? 
               DecodeString(0x9f8, 130452, 25);
        }

        public static string GetText2553()
        {
            return 
               StringCache[0x9f9] ?? 
               DecodeString(0x9f9, 130477, 12);
        }

        public static string GetText2554()
        {
            return 
               StringCache[0x9fa] ?? 
               DecodeString(0x9fa, 130489, 26);
        }

        public static string GetText2555()
        {
            return 
               StringCache[0x9fb] ?? 
               DecodeString(0x9fb, 130515, 29);
        }

        public static string GetText2556()
        {
            // Offset 130544 is 130515 + 29; with length 50 the next range starts at 130594, which
            // GetText2557 uses.
            return 
               StringCache[0x9fc] ?? 
               DecodeString(0x9fc, 130544, 50);
        }

        public static string GetText2557()
        {
            return 
               StringCache[0x9fd] ?? 
               DecodeString(0x9fd, 130594, 21);
        }

        public static string GetText2558()
        {
            return 
               StringCache[0x9fe] ?? 
               DecodeString(0x9fe, 130615, 33);
        }

        public static string GetText2559()
        {
            return 
               StringCache[0x9ff] ?? 
               DecodeString(0x9ff, 130648, 61);
        }

        public static string GetText2560()
        {
            // Slot 0xa00 is 2560 in decimal (10 × 256), so the hex index crosses into the 0xa00
            // block here while still matching the name; the offset 130709 is 130648 + 61.
            return 
               StringCache[0xa00] ?? 
               DecodeString(0xa00, 130709, 96);
        }

        public static string GetText2561()
        {
            return 
               StringCache[0xa01] ?? 
               DecodeString(0xa01, 130805, 51);
        }

        public static string GetText2562()
        {
            return 
               StringCache[0xa02] ?? 
               DecodeString(0xa02, 130856, 43);
        }

        public static string GetText2563()
        {
            return 
               StringCache[0xa03] ?? 
               DecodeString(0xa03, 130899, 46);
        }

        public static string GetText2564()
        {
            return 
               StringCache[0xa04] ?? 
               DecodeString(0xa04, 130945, 57);
        }

        public static string GetText2565()
        {
            return 
               StringCache[0xa05] ?? 
               DecodeString(0xa05, 131002, 79);
        }

        public static string GetText2566()
        {
            // Offset 131081 is 131002 + 79, the end of the GetText2565 range.
            return 
               StringCache[0xa06] ?? 
               DecodeString(0xa06, 131081, 78);
        }

        public static string GetText2567()
        {
            return 
               StringCache[0xa07] ?? 
               DecodeString(0xa07, 131159, 31);
        }

        public static string GetText2568()
        {
            return 
               StringCache[0xa08] ?? 
               DecodeString(0xa08, 131190, 65);
        }

        public static string GetText2569()
        {
            return 
               StringCache[0xa09] ?? 
               DecodeString(0xa09, 131255, 38);
        }

        public static string GetText2570()
        {
            // Length 108 is one of the longest here; offset 131293 is 131255 + 38, and the range
            // ends at 131401, where GetText2571 starts.
            return 
               StringCache[0xa0a] ?? 
               DecodeString(0xa0a, 131293, 108);
        }

        public static string GetText2571()
        {
            return 
               StringCache[0xa0b] ?? 
               DecodeString(0xa0b, 131401, 32);
        }

        public static string GetText2572()
        {
            return 
               StringCache[0xa0c] ?? 
               DecodeString(0xa0c, 131433, 74);
        }

        public static string GetText2573()
        {
            return 
               StringCache[0xa0d] ?? 
               DecodeString(0xa0d, 131507, 92);
        }

        public static string GetText2574()
        {
            return 
               StringCache[0xa0e] ?? 
               DecodeString(0xa0e, 131599, 77);
        }

        public static string GetText2575()
        {
            return 
               StringCache[0xa0f] ?? 
               DecodeString(0xa0f, 131676, 30);
        }

        public static string GetText2576()
        {
            // Offset 131706 is 131676 + 30; length 64 brings the end to 131770, the start used by
            // GetText2577.
            return 
               StringCache[0xa10] ?? 
               DecodeString(0xa10, 131706, 64);
        }

        public static string GetText2577()
        {
            return 
               StringCache[0xa11] ?? 
               DecodeString(0xa11, 131770, 37);
        }

        public static string GetText2578()
        {
            return 
               StringCache[0xa12] ?? 
               DecodeString(0xa12, 131807, 16);
        }

        public static string GetText2579()
        {
            // Offset 131823 is 131807 + 16, and length 107 carries this range to 131930.
            return 
               StringCache[0xa13] ?? 
               DecodeString(0xa13, 131823, 107);
        }

        public static string GetText2580()
        {
            return 
               StringCache[0xa14] ?? 
               DecodeString(0xa14, 131930, 31);
        }

        public static string GetText2581()
        {
            return 
               StringCache[0xa15] ?? 
               DecodeString(0xa15, 131961, 73);
        }

        public static string GetText2582()
        {
            return 
               StringCache[0xa16] ?? 
               DecodeString(0xa16, 132034, 91);
        }

        public static string GetText2583()
        {
            return 
               StringCache[0xa17] ?? 
               DecodeString(0xa17, 132125, 80);
        }

        public static string GetText2584()
        {
            // Offset 132205 is 132125 + 80, the end of the GetText2583 range.
            return 
               StringCache[0xa18] ?? 
               DecodeString(0xa18, 132205, 33);
        }

        public static string GetText2585()
        {
            return 
               StringCache[0xa19] ?? 
               DecodeString(0xa19, 132238, 67);
        }

        public static string GetText2586()
        {
            return 
               StringCache[0xa1a] ?? 
               DecodeString(0xa1a, 132305, 40);
        }

        public static string GetText2587()
        {
            return 
               StringCache[0xa1b] ?? 
               DecodeString(0xa1b, 132345, 19);
        }

        public static string GetText2588()
        {
            // Length 110 is the largest in this file; offset 132364 is 132345 + 19, so the range
            // ends at 132474, the start for GetText2589.
            return 
               StringCache[0xa1c] ?? 
               DecodeString(0xa1c, 132364, 110);
        }

        public static string GetText2589()
        {
            return 
               StringCache[0xa1d] ?? 
               DecodeString(0xa1d, 132474, 34);
        }

        public static string GetText2590()
        {
            return 
               StringCache[0xa1e] ?? 
               DecodeString(0xa1e, 132508, 76);
        }

        public static string GetText2591()
        {
            return 
               StringCache[0xa1f] ?? 
               DecodeString(0xa1f, 132584, 94);
        }

        public static string GetText2592()
        {
            // Offset 132678 is 132584 + 94, directly after the 94-long range of GetText2591.
            return 
               StringCache[0xa20] ?? 
               DecodeString(0xa20, 132678, 18);
        }

        public static string GetText2593()
        {
            // Length 3 is the smallest here, shared only with GetText2600; offset 132696 is 132678
            // + 18.
            return 
               StringCache[0xa21] ?? 
               DecodeString(0xa21, 132696, 3);
        }

        public static string GetText2594()
        {
            return 
               StringCache[0xa22] ?? 
               DecodeString(0xa22, 132699, 8);
        }

        public static string GetText2595()
        {
            return 
               StringCache[0xa23] ?? 
               DecodeString(0xa23, 132707, 11);
        }

        public static string GetText2596()
        {
            return 
               StringCache[0xa24] ?? 
               DecodeString(0xa24, 132718, 17);
        }

        public static string GetText2597()
        {
            // Offset 132735 is 132718 + 17; length 18 ends the range at 132753, which GetText2598
            // uses.
            return 
               StringCache[0xa25] ?? 
               DecodeString(0xa25, 132735, 18);
        }

        public static string GetText2598()
        {
            return 
               StringCache[0xa26] ?? 
               DecodeString(0xa26, 132753, 12);
        }

        public static string GetText2599()
        {
            return 
               StringCache[0xa27] ?? 
               DecodeString(0xa27, 132765, 60);
        }

        public static string GetText2600()
        {
            // Offset 132825 is 132765 + 60, and with length 3 the next range starts at 132828.
            return 
               StringCache[0xa28] ?? 
               DecodeString(0xa28, 132825, 3);
        }

        public static string GetText2601()
        {
            return 
               StringCache[0xa29] ?? 
               DecodeString(0xa29, 132828, 30);
        }

        public static string GetText2602()
        {
            // Slot 0xa2a is 2602 in decimal, the highest index used here; offset 132858 is 132828
            // + 30, and length 33 ends this range at 132891, so the ranges in this file together
            // run from 129887 to 132891, a total span of 3004.
            return 
               StringCache[0xa2a] ?? 
               DecodeString(0xa2a, 132858, 33);
        }

    }

}
