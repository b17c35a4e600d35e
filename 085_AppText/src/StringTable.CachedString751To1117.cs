/*
 * Gives each table slot from 751 through 1117 its own static accessor, which returns the string
 * held at that index of CachedStrings and falls back to DecodeAndCache when the entry is null.
 * Every accessor takes the same path: read CachedStrings[n], return it when it is non-null, and
 * otherwise pass n with two fixed integers to DecodeAndCache and return that result unchanged. The
 * index read and the first argument passed are always the same n, so both must change together
 * when an accessor is copied or renumbered. Across all 367 accessors, the second argument of each
 * call equals the previous call's second plus third arguments, chaining from 24250 to 37248 with
 * nothing skipped or reused. Because of that chain, resizing one entry shifts every later second
 * argument. No lock is taken, so concurrent first calls for one slot can each reach
 * DecodeAndCache.
 */
namespace App.Text
{

    internal partial class StringTable
    {
        /// <summary>
        /// Returns slot 751; every later accessor in this class repeats this shape, changing only
        /// the index and the two integers.
        /// </summary>
        public static string CachedString751()
        {
            // Only null counts as a miss, so any non-null entry, an empty string included, is
            // returned as is without decoding.
            string? value = CachedStrings[751];
            if (value != null)
                return value;
            // Nothing here writes CachedStrings, so later calls skip this step only if
            // DecodeAndCache stores its result at index 751; 24250 plus 22 gives 24272, the second
            // argument used by CachedString752.
            value = DecodeAndCache(751, 24250, 22);

            // On the miss path, the result of DecodeAndCache is returned unchanged, with no null
            // check of its own.
            return value;
        }

        public static string CachedString752()
        {
            string? value = CachedStrings[752];
            if (value != null)
                return value;
            // Slot 752: 24272 plus 28 is 24300, the second argument passed by CachedString753.
            value = DecodeAndCache(752, 24272, 28);

            return value;
        }

        public static string CachedString753()
        {
            string? value = CachedStrings[753];
            if (value != null)
                return value;
            // 24300 + 59 = 24359, which CachedString754 takes as its second argument.
            value = DecodeAndCache(753, 24300, 59);

            return value;
        }

        public static string CachedString754()
        {
            string? value = CachedStrings[754];
            if (value != null)
                return value;
            // Chains from 24359 by 25 to 24384, where CachedString755 continues.
            value = DecodeAndCache(754, 24359, 25);

            return value;
        }

        public static string CachedString755()
        {
            string? value = CachedStrings[755];
            if (value != null)
                return value;
            // A short entry: 24384 plus 4 reaches 24388 for CachedString756.
            value = DecodeAndCache(755, 24384, 4);

            return value;
        }

        public static string CachedString756()
        {
            string? value = CachedStrings[756];
            if (value != null)
                return value;
            // Slot 756: 24388 plus 12 is 24400, the start passed by CachedString757.
            value = DecodeAndCache(756, 24388, 12);

            return value;
        }

        public static string CachedString757()
        {
            string? value = CachedStrings[757];
            if (value != null)
                return value;
            // 24400 + 11 = 24411, which CachedString758 takes as its second argument.
            value = DecodeAndCache(757, 24400, 11);

            return value;
        }

        public static string CachedString758()
        {
            string? value = CachedStrings[758];
            if (value != null)
                return value;
            // Chains from 24411 by 17 to 24428, where CachedString759 continues.
            value = DecodeAndCache(758, 24411, 17);

            return value;
        }

        public static string CachedString759()
        {
            string? value = CachedStrings[759];
            if (value != null)
                return value;
            // Slot 759: 24428 plus 7 is 24435, the second argument of CachedString760.
            value = DecodeAndCache(759, 24428, 7);

            return value;
        }

        public static string CachedString760()
        {
            string? value = CachedStrings[760];
            if (value != null)
                return value;
            // 24435 + 11 = 24446, which CachedString761 passes next.
            value = DecodeAndCache(760, 24435, 11);

            return value;
        }

        public static string CachedString761()
        {
            string? value = CachedStrings[761];
            if (value != null)
                return value;
            // Chains from 24446 by 11 to 24457, where CachedString762 continues.
            value = DecodeAndCache(761, 24446, 11);

            return value;
        }

        public static string CachedString762()
        {
            string? value = CachedStrings[762];
            if (value != null)
                return value;
            // Slot 762: 24457 plus 9 is 24466, the second argument of CachedString763.
            value = DecodeAndCache(762, 24457, 9);

            return value;
        }

        public static string CachedString763()
        {
            string? value = CachedStrings[763];
            if (value != null)
                return value;
            // 24466 + 9 = 24475, which CachedString764 takes as its second argument.
            value = DecodeAndCache(763, 24466, 9);

            return value;
        }

        public static string CachedString764()
        {
            string? value = CachedStrings[764];
            if (value != null)
                return value;
            // Chains from 24475 by 5 to 24480, where CachedString765 continues.
            value = DecodeAndCache(764, 24475, 5);

            return value;
        }

        public static string CachedString765()
        {
            string? value = CachedStrings[765];
            if (value != null)
                return value;
            // Slot 765: 24480 plus 16 is 24496, the second argument of CachedString766.
            value = DecodeAndCache(765, 24480, 16);

            return value;
        }

        public static string CachedString766()
        {
            string? value = CachedStrings[766];
            if (value != null)
                return value;
            // 24496 + 14 = 24510, which CachedString767 passes next.
            value = DecodeAndCache(766, 24496, 14);

            return value;
        }

        public static string CachedString767()
        {
            string? value = CachedStrings[767];
            if (value != null)
                return value;
            // Chains from 24510 by 15 to 24525, where CachedString768 continues.
            value = DecodeAndCache(767, 24510, 15);

            return value;
        }

        public static string CachedString768()
        {
            string? value = CachedStrings[768];
            if (value != null)
                return value;
            // Slot 768: 24525 plus 15 is 24540, the second argument of CachedString769.
            value = DecodeAndCache(768, 24525, 15);

            return value;
        }

        public static string CachedString769()
        {
            string? value = CachedStrings[769];
            if (value != null)
                return value;
            // Same third argument as the two before it, still advancing 24540 by 15 to 24555 for
            // CachedString770.
            value = DecodeAndCache(769, 24540, 15);

            return value;
        }

        public static string CachedString770()
        {
            string? value = CachedStrings[770];
            if (value != null)
                return value;
            // Slot 770: 24555 plus 22 is 24577, the second argument of CachedString771.
            value = DecodeAndCache(770, 24555, 22);

            return value;
        }

        public static string CachedString771()
        {
            string? value = CachedStrings[771];
            if (value != null)
                return value;
            // 24577 + 27 = 24604, which CachedString772 takes as its second argument.
            value = DecodeAndCache(771, 24577, 27);

            return value;
        }

        public static string CachedString772()
        {
            string? value = CachedStrings[772];
            if (value != null)
                return value;
            // Chains from 24604 by 28 to 24632, where CachedString773 continues.
            value = DecodeAndCache(772, 24604, 28);

            return value;
        }

        public static string CachedString773()
        {
            string? value = CachedStrings[773];
            if (value != null)
                return value;
            // Slot 773: 24632 plus 9 is 24641, the second argument of CachedString774.
            value = DecodeAndCache(773, 24632, 9);

            return value;
        }

        public static string CachedString774()
        {
            string? value = CachedStrings[774];
            if (value != null)
                return value;
            // 24641 + 9 = 24650, which CachedString775 passes next.
            value = DecodeAndCache(774, 24641, 9);

            return value;
        }

        public static string CachedString775()
        {
            string? value = CachedStrings[775];
            if (value != null)
                return value;
            // Chains from 24650 by 9 to 24659, where CachedString776 continues.
            value = DecodeAndCache(775, 24650, 9);

            return value;
        }

        public static string CachedString776()
        {
            string? value = CachedStrings[776];
            if (value != null)
                return value;
            // Slot 776: 24659 plus 15 is 24674, the second argument of CachedString777.
            value = DecodeAndCache(776, 24659, 15);

            return value;
        }

        public static string CachedString777()
        {
            string? value = CachedStrings[777];
            if (value != null)
                return value;
            // 24674 + 8 = 24682, which CachedString778 takes as its second argument.
            value = DecodeAndCache(777, 24674, 8);

            return value;
        }

        public static string CachedString778()
        {
            string? value = CachedStrings[778];
            if (value != null)
                return value;
            // Chains from 24682 by 14 to 24696, where CachedString779 continues.
            value = DecodeAndCache(778, 24682, 14);

            return value;
        }

        public static string CachedString779()
        {
            string? value = CachedStrings[779];
            if (value != null)
                return value;
            // Slot 779: 24696 plus 14 is 24710, the second argument of CachedString780.
            value = DecodeAndCache(779, 24696, 14);

            return value;
        }

        public static string CachedString780()
        {
            string? value = CachedStrings[780];
            if (value != null)
                return value;
            // 24710 + 14 = 24724, which CachedString781 passes next.
            value = DecodeAndCache(780, 24710, 14);

            return value;
        }

        public static string CachedString781()
        {
            string? value = CachedStrings[781];
            if (value != null)
                return value;
            // Chains from 24724 by 30 to 24754, where CachedString782 continues.
            value = DecodeAndCache(781, 24724, 30);

            return value;
        }

        public static string CachedString782()
        {
            string? value = CachedStrings[782];
            if (value != null)
                return value;
            // Slot 782: 24754 plus 19 is 24773, the second argument of CachedString783.
            value = DecodeAndCache(782, 24754, 19);

            return value;
        }

        public static string CachedString783()
        {
            string? value = CachedStrings[783];
            if (value != null)
                return value;
            // 24773 + 19 = 24792, which CachedString784 takes as its second argument.
            value = DecodeAndCache(783, 24773, 19);

            return value;
        }

        public static string CachedString784()
        {
            string? value = CachedStrings[784];
            if (value != null)
                return value;
            // Chains from 24792 by 35 to 24827, where CachedString785 continues.
            value = DecodeAndCache(784, 24792, 35);

            return value;
        }

        public static string CachedString785()
        {
            string? value = CachedStrings[785];
            if (value != null)
                return value;
            // Slot 785: 24827 plus 27 is 24854, the second argument of CachedString786.
            value = DecodeAndCache(785, 24827, 27);

            return value;
        }

        public static string CachedString786()
        {
            string? value = CachedStrings[786];
            if (value != null)
                return value;
            // 24854 + 5 = 24859, which CachedString787 passes next.
            value = DecodeAndCache(786, 24854, 5);

            return value;
        }

        public static string CachedString787()
        {
            string? value = CachedStrings[787];
            if (value != null)
                return value;
            // Chains from 24859 by 11 to 24870, where CachedString788 continues.
            value = DecodeAndCache(787, 24859, 11);

            return value;
        }

        public static string CachedString788()
        {
            string? value = CachedStrings[788];
            if (value != null)
                return value;
            // Slot 788: 24870 plus 11 is 24881, the second argument of CachedString789.
            value = DecodeAndCache(788, 24870, 11);

            return value;
        }

        public static string CachedString789()
        {
            string? value = CachedStrings[789];
            if (value != null)
                return value;
            // 24881 + 11 = 24892, which CachedString790 takes as its second argument.
            value = DecodeAndCache(789, 24881, 11);

            return value;
        }

        public static string CachedString790()
        {
            string? value = CachedStrings[790];
            if (value != null)
                return value;
            // Chains from 24892 by 22 to 24914, where CachedString791 continues.
            value = DecodeAndCache(790, 24892, 22);

            return value;
        }

        public static string CachedString791()
        {
            string? value = CachedStrings[791];
            if (value != null)
                return value;
            // Slot 791: 24914 plus 19 is 24933, the second argument of CachedString792.
            value = DecodeAndCache(791, 24914, 19);

            return value;
        }

        public static string CachedString792()
        {
            string? value = CachedStrings[792];
            if (value != null)
                return value;
            // 24933 + 13 = 24946, which CachedString793 passes next.
            value = DecodeAndCache(792, 24933, 13);

            return value;
        }

        public static string CachedString793()
        {
            string? value = CachedStrings[793];
            if (value != null)
                return value;
            // Chains from 24946 by 13 to 24959, where CachedString794 continues.
            value = DecodeAndCache(793, 24946, 13);

            return value;
        }

        public static string CachedString794()
        {
            string? value = CachedStrings[794];
            if (value != null)
                return value;
            // Slot 794: 24959 plus 13 is 24972, the second argument of CachedString795.
            value = DecodeAndCache(794, 24959, 13);

            return value;
        }

        public static string CachedString795()
        {
            string? value = CachedStrings[795];
            if (value != null)
                return value;
            // 24972 + 10 = 24982, which CachedString796 takes as its second argument.
            value = DecodeAndCache(795, 24972, 10);

            return value;
        }

        public static string CachedString796()
        {
            string? value = CachedStrings[796];
            if (value != null)
                return value;
            // Chains from 24982 by 15 to 24997, where CachedString797 continues.
            value = DecodeAndCache(796, 24982, 15);

            return value;
        }

        public static string CachedString797()
        {
            string? value = CachedStrings[797];
            if (value != null)
                return value;
            // Slot 797: 24997 plus 27 is 25024, the second argument of CachedString798.
            value = DecodeAndCache(797, 24997, 27);

            return value;
        }

        public static string CachedString798()
        {
            string? value = CachedStrings[798];
            if (value != null)
                return value;
            // 25024 + 4 = 25028, which CachedString799 passes next.
            value = DecodeAndCache(798, 25024, 4);

            return value;
        }

        public static string CachedString799()
        {
            string? value = CachedStrings[799];
            if (value != null)
                return value;
            // Chains from 25028 by 11 to 25039, where CachedString800 continues.
            value = DecodeAndCache(799, 25028, 11);

            return value;
        }

        public static string CachedString800()
        {
            string? value = CachedStrings[800];
            if (value != null)
                return value;
            // Slot 800: 25039 plus 10 is 25049, the second argument of CachedString801.
            value = DecodeAndCache(800, 25039, 10);

            return value;
        }

        public static string CachedString801()
        {
            string? value = CachedStrings[801];
            if (value != null)
                return value;
            // 25049 + 10 = 25059, which CachedString802 takes as its second argument.
            value = DecodeAndCache(801, 25049, 10);

            return value;
        }

        public static string CachedString802()
        {
            string? value = CachedStrings[802];
            if (value != null)
                return value;
            // Chains from 25059 by 8 to 25067, where CachedString803 continues.
            value = DecodeAndCache(802, 25059, 8);

            return value;
        }

        public static string CachedString803()
        {
            string? value = CachedStrings[803];
            if (value != null)
                return value;
            // Slot 803: 25067 plus 5 is 25072, the second argument of CachedString804.
            value = DecodeAndCache(803, 25067, 5);

            return value;
        }

        public static string CachedString804()
        {
            string? value = CachedStrings[804];
            if (value != null)
                return value;
            // 25072 + 19 = 25091, which CachedString805 passes next.
            value = DecodeAndCache(804, 25072, 19);

            return value;
        }

        public static string CachedString805()
        {
            string? value = CachedStrings[805];
            if (value != null)
                return value;
            // Chains from 25091 by 23 to 25114, where CachedString806 continues.
            value = DecodeAndCache(805, 25091, 23);

            return value;
        }

        public static string CachedString806()
        {
            string? value = CachedStrings[806];
            if (value != null)
                return value;
            // Slot 806: 25114 plus 20 is 25134, the second argument of CachedString807.
            value = DecodeAndCache(806, 25114, 20);

            return value;
        }

        public static string CachedString807()
        {
            string? value = CachedStrings[807];
            if (value != null)
                return value;
            // 25134 + 9 = 25143, which CachedString808 takes as its second argument.
            value = DecodeAndCache(807, 25134, 9);

            return value;
        }

        public static string CachedString808()
        {
            string? value = CachedStrings[808];
            if (value != null)
                return value;
            // Chains from 25143 by 16 to 25159, where CachedString809 continues.
            value = DecodeAndCache(808, 25143, 16);

            return value;
        }

        public static string CachedString809()
        {
            string? value = CachedStrings[809];
            if (value != null)
                return value;
            // Slot 809: 25159 plus 45 is 25204, the second argument of CachedString810.
            value = DecodeAndCache(809, 25159, 45);

            return value;
        }

        public static string CachedString810()
        {
            string? value = CachedStrings[810];
            if (value != null)
                return value;
            // 25204 + 10 = 25214, which CachedString811 passes next.
            value = DecodeAndCache(810, 25204, 10);

            return value;
        }

        public static string CachedString811()
        {
            string? value = CachedStrings[811];
            if (value != null)
                return value;
            // Chains from 25214 by 9 to 25223, where CachedString812 continues.
            value = DecodeAndCache(811, 25214, 9);

            return value;
        }

        public static string CachedString812()
        {
            string? value = CachedStrings[812];
            if (value != null)
                return value;
            // Slot 812: 25223 plus 19 is 25242, the second argument of CachedString813.
            value = DecodeAndCache(812, 25223, 19);

            return value;
        }

        public static string CachedString813()
        {
            string? value = CachedStrings[813];
            if (value != null)
                return value;
            // 25242 + 4 = 25246, which CachedString814 takes as its second argument.
            value = DecodeAndCache(813, 25242, 4);

            return value;
        }

        public static string CachedString814()
        {
            string? value = CachedStrings[814];
            if (value != null)
                return value;
            // Chains from 25246 by 7 to 25253, where CachedString815 continues.
            value = DecodeAndCache(814, 25246, 7);

            return value;
        }

        public static string CachedString815()
        {
            string? value = CachedStrings[815];
            if (value != null)
                return value;
            // Slot 815: 25253 plus 8 is 25261, the second argument of CachedString816.
            value = DecodeAndCache(815, 25253, 8);

            return value;
        }

        public static string CachedString816()
        {
            string? value = CachedStrings[816];
            if (value != null)
                return value;
            // 25261 + 6 = 25267, which CachedString817 passes next.
            value = DecodeAndCache(816, 25261, 6);

            return value;
        }

        public static string CachedString817()
        {
            string? value = CachedStrings[817];
            if (value != null)
                return value;
            // Chains from 25267 by 8 to 25275, where CachedString818 continues.
            value = DecodeAndCache(817, 25267, 8);

            return value;
        }

        public static string CachedString818()
        {
            string? value = CachedStrings[818];
            if (value != null)
                return value;
            // Slot 818: 25275 plus 31 is 25306, the second argument of CachedString819.
            value = DecodeAndCache(818, 25275, 31);

            return value;
        }

        public static string CachedString819()
        {
            string? value = CachedStrings[819];
            if (value != null)
                return value;
            // 25306 + 15 = 25321, which CachedString820 takes as its second argument.
            value = DecodeAndCache(819, 25306, 15);

            return value;
        }

        public static string CachedString820()
        {
            string? value = CachedStrings[820];
            if (value != null)
                return value;
            // Chains from 25321 by 34 to 25355, where CachedString821 continues.
            value = DecodeAndCache(820, 25321, 34);

            return value;
        }

        public static string CachedString821()
        {
            string? value = CachedStrings[821];
            if (value != null)
                return value;
            // Slot 821: 25355 plus 54 is 25409, the second argument of CachedString822.
            value = DecodeAndCache(821, 25355, 54);

            return value;
        }

        public static string CachedString822()
        {
            string? value = CachedStrings[822];
            if (value != null)
                return value;
            // 25409 + 17 = 25426, which CachedString823 passes next.
            value = DecodeAndCache(822, 25409, 17);

            return value;
        }

        public static string CachedString823()
        {
            string? value = CachedStrings[823];
            if (value != null)
                return value;
            // Chains from 25426 by 11 to 25437, where CachedString824 continues.
            value = DecodeAndCache(823, 25426, 11);

            return value;
        }

        public static string CachedString824()
        {
            string? value = CachedStrings[824];
            if (value != null)
                return value;
            // Slot 824: 25437 plus 21 is 25458, the second argument of CachedString825.
            value = DecodeAndCache(824, 25437, 21);

            return value;
        }

        public static string CachedString825()
        {
            string? value = CachedStrings[825];
            if (value != null)
                return value;
            // 25458 + 45 = 25503, which CachedString826 takes as its second argument.
            value = DecodeAndCache(825, 25458, 45);

            return value;
        }

        public static string CachedString826()
        {
            string? value = CachedStrings[826];
            if (value != null)
                return value;
            // Chains from 25503 by 17 to 25520, where CachedString827 continues.
            value = DecodeAndCache(826, 25503, 17);

            return value;
        }

        public static string CachedString827()
        {
            string? value = CachedStrings[827];
            if (value != null)
                return value;
            // Slot 827: 25520 plus 33 is 25553, the second argument of CachedString828.
            value = DecodeAndCache(827, 25520, 33);

            return value;
        }

        public static string CachedString828()
        {
            string? value = CachedStrings[828];
            if (value != null)
                return value;
            // 25553 + 38 = 25591, which CachedString829 passes next.
            value = DecodeAndCache(828, 25553, 38);

            return value;
        }

        public static string CachedString829()
        {
            string? value = CachedStrings[829];
            if (value != null)
                return value;
            // Chains from 25591 by 14 to 25605, where CachedString830 continues.
            value = DecodeAndCache(829, 25591, 14);

            return value;
        }

        public static string CachedString830()
        {
            string? value = CachedStrings[830];
            if (value != null)
                return value;
            // Slot 830: 25605 plus 96 is 25701, the second argument of CachedString831.
            value = DecodeAndCache(830, 25605, 96);

            return value;
        }

        public static string CachedString831()
        {
            string? value = CachedStrings[831];
            if (value != null)
                return value;
            // 25701 + 56 = 25757, which CachedString832 takes as its second argument.
            value = DecodeAndCache(831, 25701, 56);

            return value;
        }

        public static string CachedString832()
        {
            string? value = CachedStrings[832];
            if (value != null)
                return value;
            // Chains from 25757 by 6 to 25763, where CachedString833 continues.
            value = DecodeAndCache(832, 25757, 6);

            return value;
        }

        public static string CachedString833()
        {
            string? value = CachedStrings[833];
            if (value != null)
                return value;
            // Slot 833: 25763 plus 11 is 25774, the second argument of CachedString834.
            value = DecodeAndCache(833, 25763, 11);

            return value;
        }

        public static string CachedString834()
        {
            string? value = CachedStrings[834];
            if (value != null)
                return value;
            // 25774 + 8 = 25782, which CachedString835 passes next.
            value = DecodeAndCache(834, 25774, 8);

            return value;
        }

        public static string CachedString835()
        {
            string? value = CachedStrings[835];
            if (value != null)
                return value;
            // Chains from 25782 by 3 to 25785, where CachedString836 continues.
            value = DecodeAndCache(835, 25782, 3);

            return value;
        }

        public static string CachedString836()
        {
            string? value = CachedStrings[836];
            if (value != null)
                return value;
            // Slot 836: 25785 plus 11 is 25796, the second argument of CachedString837.
            value = DecodeAndCache(836, 25785, 11);

            return value;
        }

        public static string CachedString837()
        {
            string? value = CachedStrings[837];
            if (value != null)
                return value;
            // 25796 + 6 = 25802, which CachedString838 takes as its second argument.
            value = DecodeAndCache(837, 25796, 6);

            return value;
        }

        public static string CachedString838()
        {
            string? value = CachedStrings[838];
            if (value != null)
                return value;
            // The smallest third argument in this class: 25802 plus 2 reaches 25804 for
            // CachedString839.
            value = DecodeAndCache(838, 25802, 2);

            return value;
        }

        public static string CachedString839()
        {
            string? value = CachedStrings[839];
            if (value != null)
                return value;
            // Slot 839: 25804 plus 10 is 25814, the second argument of CachedString840.
            value = DecodeAndCache(839, 25804, 10);

            return value;
        }

        public static string CachedString840()
        {
            string? value = CachedStrings[840];
            if (value != null)
                return value;
            // 25814 + 9 = 25823, which CachedString841 passes next.
            value = DecodeAndCache(840, 25814, 9);

            return value;
        }

        public static string CachedString841()
        {
            string? value = CachedStrings[841];
            if (value != null)
                return value;
            // Chains from 25823 by 29 to 25852, where CachedString842 continues.
            value = DecodeAndCache(841, 25823, 29);

            return value;
        }

        public static string CachedString842()
        {
            string? value = CachedStrings[842];
            if (value != null)
                return value;
            // Slot 842: 25852 plus 41 is 25893, the second argument of CachedString843.
            value = DecodeAndCache(842, 25852, 41);

            return value;
        }

        public static string CachedString843()
        {
            string? value = CachedStrings[843];
            if (value != null)
                return value;
            // 25893 + 51 = 25944, which CachedString844 takes as its second argument.
            value = DecodeAndCache(843, 25893, 51);

            return value;
        }

        public static string CachedString844()
        {
            string? value = CachedStrings[844];
            if (value != null)
                return value;
            // Chains from 25944 by 130 to 26074, where CachedString845 continues.
            value = DecodeAndCache(844, 25944, 130);

            return value;
        }

        public static string CachedString845()
        {
            string? value = CachedStrings[845];
            if (value != null)
                return value;
            // Slot 845: 26074 plus 92 is 26166, the second argument of CachedString846.
            value = DecodeAndCache(845, 26074, 92);

            return value;
        }

        public static string CachedString846()
        {
            string? value = CachedStrings[846];
            if (value != null)
                return value;
            // 26166 + 78 = 26244, which CachedString847 passes next.
            value = DecodeAndCache(846, 26166, 78);

            return value;
        }

        public static string CachedString847()
        {
            string? value = CachedStrings[847];
            if (value != null)
                return value;
            // Chains from 26244 by 69 to 26313, where CachedString848 continues.
            value = DecodeAndCache(847, 26244, 69);

            return value;
        }

        public static string CachedString848()
        {
            string? value = CachedStrings[848];
            if (value != null)
                return value;
            // Slot 848: 26313 plus 19 is 26332, the second argument of CachedString849.
            value = DecodeAndCache(848, 26313, 19);

            return value;
        }

        public static string CachedString849()
        {
            string? value = CachedStrings[849];
            if (value != null)
                return value;
            // 26332 + 41 = 26373, which CachedString850 takes as its second argument.
            value = DecodeAndCache(849, 26332, 41);

            return value;
        }

        public static string CachedString850()
        {
            string? value = CachedStrings[850];
            if (value != null)
                return value;
            // Chains from 26373 by 108 to 26481, where CachedString851 continues.
            value = DecodeAndCache(850, 26373, 108);

            return value;
        }

        public static string CachedString851()
        {
            string? value = CachedStrings[851];
            if (value != null)
                return value;
            // Slot 851: 26481 plus 28 is 26509, the second argument of CachedString852.
            value = DecodeAndCache(851, 26481, 28);

            return value;
        }

        public static string CachedString852()
        {
            string? value = CachedStrings[852];
            if (value != null)
                return value;
            // 26509 + 24 = 26533, which CachedString853 passes next.
            value = DecodeAndCache(852, 26509, 24);

            return value;
        }

        public static string CachedString853()
        {
            string? value = CachedStrings[853];
            if (value != null)
                return value;
            // Chains from 26533 by 79 to 26612, where CachedString854 continues.
            value = DecodeAndCache(853, 26533, 79);

            return value;
        }

        public static string CachedString854()
        {
            string? value = CachedStrings[854];
            if (value != null)
                return value;
            // Slot 854: 26612 plus 52 is 26664, the second argument of CachedString855.
            value = DecodeAndCache(854, 26612, 52);

            return value;
        }

        public static string CachedString855()
        {
            string? value = CachedStrings[855];
            if (value != null)
                return value;
            // 26664 + 69 = 26733, which CachedString856 takes as its second argument.
            value = DecodeAndCache(855, 26664, 69);

            return value;
        }

        public static string CachedString856()
        {
            string? value = CachedStrings[856];
            if (value != null)
                return value;
            // Chains from 26733 by 86 to 26819, where CachedString857 continues.
            value = DecodeAndCache(856, 26733, 86);

            return value;
        }

        public static string CachedString857()
        {
            string? value = CachedStrings[857];
            if (value != null)
                return value;
            // Slot 857: 26819 plus 72 is 26891, the second argument of CachedString858.
            value = DecodeAndCache(857, 26819, 72);

            return value;
        }

        public static string CachedString858()
        {
            string? value = CachedStrings[858];
            if (value != null)
                return value;
            // 26891 + 45 = 26936, which CachedString859 passes next.
            value = DecodeAndCache(858, 26891, 45);

            return value;
        }

        public static string CachedString859()
        {
            string? value = CachedStrings[859];
            if (value != null)
                return value;
            // Chains from 26936 by 38 to 26974, where CachedString860 continues.
            value = DecodeAndCache(859, 26936, 38);

            return value;
        }

        public static string CachedString860()
        {
            string? value = CachedStrings[860];
            if (value != null)
                return value;
            // Slot 860: 26974 plus 32 is 27006, the second argument of CachedString861.
            value = DecodeAndCache(860, 26974, 32);

            return value;
        }

        public static string CachedString861()
        {
            string? value = CachedStrings[861];
            if (value != null)
                return value;
            // 27006 + 46 = 27052, which CachedString862 takes as its second argument.
            value = DecodeAndCache(861, 27006, 46);

            return value;
        }

        public static string CachedString862()
        {
            string? value = CachedStrings[862];
            if (value != null)
                return value;
            // Chains from 27052 by 144 to 27196, where CachedString863 continues.
            value = DecodeAndCache(862, 27052, 144);

            return value;
        }

        public static string CachedString863()
        {
            string? value = CachedStrings[863];
            if (value != null)
                return value;
            // Slot 863: 27196 plus 27 is 27223, the second argument of CachedString864.
            value = DecodeAndCache(863, 27196, 27);

            return value;
        }

        public static string CachedString864()
        {
            string? value = CachedStrings[864];
            if (value != null)
                return value;
            // 27223 + 115 = 27338, which CachedString865 passes next.
            value = DecodeAndCache(864, 27223, 115);

            return value;
        }

        public static string CachedString865()
        {
            string? value = CachedStrings[865];
            if (value != null)
                return value;
            // Chains from 27338 by 93 to 27431, where CachedString866 continues.
            value = DecodeAndCache(865, 27338, 93);

            return value;
        }

        public static string CachedString866()
        {
            string? value = CachedStrings[866];
            if (value != null)
                return value;
            // Slot 866: 27431 plus 40 is 27471, the second argument of CachedString867.
            value = DecodeAndCache(866, 27431, 40);

            return value;
        }

        public static string CachedString867()
        {
            string? value = CachedStrings[867];
            if (value != null)
                return value;
            // 27471 + 48 = 27519, which CachedString868 takes as its second argument.
            value = DecodeAndCache(867, 27471, 48);

            return value;
        }

        public static string CachedString868()
        {
            string? value = CachedStrings[868];
            if (value != null)
                return value;
            // Chains from 27519 by 45 to 27564, where CachedString869 continues.
            value = DecodeAndCache(868, 27519, 45);

            return value;
        }

        public static string CachedString869()
        {
            string? value = CachedStrings[869];
            if (value != null)
                return value;
            // Slot 869: 27564 plus 93 is 27657, the second argument of CachedString870.
            value = DecodeAndCache(869, 27564, 93);

            return value;
        }

        public static string CachedString870()
        {
            string? value = CachedStrings[870];
            if (value != null)
                return value;
            // 27657 + 65 = 27722, which CachedString871 passes next.
            value = DecodeAndCache(870, 27657, 65);

            return value;
        }

        public static string CachedString871()
        {
            string? value = CachedStrings[871];
            if (value != null)
                return value;
            // Chains from 27722 by 105 to 27827, where CachedString872 continues.
            value = DecodeAndCache(871, 27722, 105);

            return value;
        }

        public static string CachedString872()
        {
            string? value = CachedStrings[872];
            if (value != null)
                return value;
            // Slot 872: 27827 plus 11 is 27838, the second argument of CachedString873.
            value = DecodeAndCache(872, 27827, 11);

            return value;
        }

        public static string CachedString873()
        {
            string? value = CachedStrings[873];
            if (value != null)
                return value;
            // 27838 + 13 = 27851, which CachedString874 takes as its second argument.
            value = DecodeAndCache(873, 27838, 13);

            return value;
        }

        public static string CachedString874()
        {
            string? value = CachedStrings[874];
            if (value != null)
                return value;
            // Chains from 27851 by 8 to 27859, where CachedString875 continues.
            value = DecodeAndCache(874, 27851, 8);

            return value;
        }

        public static string CachedString875()
        {
            string? value = CachedStrings[875];
            if (value != null)
                return value;
            // Slot 875: 27859 plus 8 is 27867, the second argument of CachedString876.
            value = DecodeAndCache(875, 27859, 8);

            return value;
        }

        public static string CachedString876()
        {
            string? value = CachedStrings[876];
            if (value != null)
                return value;
            // 27867 + 8 = 27875, which CachedString877 passes next.
            value = DecodeAndCache(876, 27867, 8);

            return value;
        }

        public static string CachedString877()
        {
            string? value = CachedStrings[877];
            if (value != null)
                return value;
            // Chains from 27875 by 11 to 27886, where CachedString878 continues.
            value = DecodeAndCache(877, 27875, 11);

            return value;
        }

        public static string CachedString878()
        {
            string? value = CachedStrings[878];
            if (value != null)
                return value;
            // Slot 878: 27886 plus 57 is 27943, the second argument of CachedString879.
            value = DecodeAndCache(878, 27886, 57);

            return value;
        }

        public static string CachedString879()
        {
            string? value = CachedStrings[879];
            if (value != null)
                return value;
            // 27943 + 19 = 27962, which CachedString880 takes as its second argument.
            value = DecodeAndCache(879, 27943, 19);

            return value;
        }

        public static string CachedString880()
        {
            string? value = CachedStrings[880];
            if (value != null)
                return value;
            // Chains from 27962 by 16 to 27978, where CachedString881 continues.
            value = DecodeAndCache(880, 27962, 16);

            return value;
        }

        public static string CachedString881()
        {
            string? value = CachedStrings[881];
            if (value != null)
                return value;
            // Slot 881: 27978 plus 29 is 28007, the second argument of CachedString882.
            value = DecodeAndCache(881, 27978, 29);

            return value;
        }

        public static string CachedString882()
        {
            string? value = CachedStrings[882];
            if (value != null)
                return value;
            // 28007 + 25 = 28032, which CachedString883 passes next.
            value = DecodeAndCache(882, 28007, 25);

            return value;
        }

        public static string CachedString883()
        {
            string? value = CachedStrings[883];
            if (value != null)
                return value;
            // Chains from 28032 by 22 to 28054, where CachedString884 continues.
            value = DecodeAndCache(883, 28032, 22);

            return value;
        }

        public static string CachedString884()
        {
            string? value = CachedStrings[884];
            if (value != null)
                return value;
            // Slot 884: 28054 plus 47 is 28101, the second argument of CachedString885.
            value = DecodeAndCache(884, 28054, 47);

            return value;
        }

        public static string CachedString885()
        {
            string? value = CachedStrings[885];
            if (value != null)
                return value;
            // 28101 + 19 = 28120, which CachedString886 takes as its second argument.
            value = DecodeAndCache(885, 28101, 19);

            return value;
        }

        public static string CachedString886()
        {
            string? value = CachedStrings[886];
            if (value != null)
                return value;
            // Chains from 28120 by 4 to 28124, where CachedString887 continues.
            value = DecodeAndCache(886, 28120, 4);

            return value;
        }

        public static string CachedString887()
        {
            string? value = CachedStrings[887];
            if (value != null)
                return value;
            // Slot 887: 28124 plus 10 is 28134, the second argument of CachedString888.
            value = DecodeAndCache(887, 28124, 10);

            return value;
        }

        public static string CachedString888()
        {
            string? value = CachedStrings[888];
            if (value != null)
                return value;
            // 28134 + 9 = 28143, which CachedString889 passes next.
            value = DecodeAndCache(888, 28134, 9);

            return value;
        }

        public static string CachedString889()
        {
            string? value = CachedStrings[889];
            if (value != null)
                return value;
            // Chains from 28143 by 6 to 28149, where CachedString890 continues.
            value = DecodeAndCache(889, 28143, 6);

            return value;
        }

        public static string CachedString890()
        {
            string? value = CachedStrings[890];
            if (value != null)
                return value;
            // Slot 890: 28149 plus 8 is 28157, the second argument of CachedString891.
            value = DecodeAndCache(890, 28149, 8);

            return value;
        }

        public static string CachedString891()
        {
            string? value = CachedStrings[891];
            if (value != null)
                return value;
            // 28157 + 4 = 28161, which CachedString892 takes as its second argument.
            value = DecodeAndCache(891, 28157, 4);

            return value;
        }

        public static string CachedString892()
        {
            string? value = CachedStrings[892];
            if (value != null)
                return value;
            // Chains from 28161 by 7 to 28168, where CachedString893 continues.
            value = DecodeAndCache(892, 28161, 7);

            return value;
        }

        public static string CachedString893()
        {
            string? value = CachedStrings[893];
            if (value != null)
                return value;
            // Slot 893: 28168 plus 10 is 28178, the second argument of CachedString894.
            value = DecodeAndCache(893, 28168, 10);

            return value;
        }

        public static string CachedString894()
        {
            string? value = CachedStrings[894];
            if (value != null)
                return value;
            // 28178 + 7 = 28185, which CachedString895 passes next.
            value = DecodeAndCache(894, 28178, 7);

            return value;
        }

        public static string CachedString895()
        {
            string? value = CachedStrings[895];
            if (value != null)
                return value;
            // Chains from 28185 by 5 to 28190, where CachedString896 continues.
            value = DecodeAndCache(895, 28185, 5);

            return value;
        }

        public static string CachedString896()
        {
            string? value = CachedStrings[896];
            if (value != null)
                return value;
            // Slot 896: 28190 plus 19 is 28209, the second argument of CachedString897.
            value = DecodeAndCache(896, 28190, 19);

            return value;
        }

        public static string CachedString897()
        {
            string? value = CachedStrings[897];
            if (value != null)
                return value;
            // 28209 + 18 = 28227, which CachedString898 takes as its second argument.
            value = DecodeAndCache(897, 28209, 18);

            return value;
        }

        public static string CachedString898()
        {
            string? value = CachedStrings[898];
            if (value != null)
                return value;
            // Chains from 28227 by 13 to 28240, where CachedString899 continues.
            value = DecodeAndCache(898, 28227, 13);

            return value;
        }

        public static string CachedString899()
        {
            string? value = CachedStrings[899];
            if (value != null)
                return value;
            // Slot 899: 28240 plus 16 is 28256, the second argument of CachedString900.
            value = DecodeAndCache(899, 28240, 16);

            return value;
        }

        public static string CachedString900()
        {
            string? value = CachedStrings[900];
            if (value != null)
                return value;
            // 28256 + 20 = 28276, which CachedString901 passes next.
            value = DecodeAndCache(900, 28256, 20);

            return value;
        }

        public static string CachedString901()
        {
            string? value = CachedStrings[901];
            if (value != null)
                return value;
            // Chains from 28276 by 9 to 28285, where CachedString902 continues.
            value = DecodeAndCache(901, 28276, 9);

            return value;
        }

        public static string CachedString902()
        {
            string? value = CachedStrings[902];
            if (value != null)
                return value;
            // Slot 902: 28285 plus 9 is 28294, the second argument of CachedString903.
            value = DecodeAndCache(902, 28285, 9);

            return value;
        }

        public static string CachedString903()
        {
            string? value = CachedStrings[903];
            if (value != null)
                return value;
            // 28294 + 9 = 28303, which CachedString904 takes as its second argument.
            value = DecodeAndCache(903, 28294, 9);

            return value;
        }

        public static string CachedString904()
        {
            string? value = CachedStrings[904];
            if (value != null)
                return value;
            // Chains from 28303 by 6 to 28309, where CachedString905 continues.
            value = DecodeAndCache(904, 28303, 6);

            return value;
        }

        public static string CachedString905()
        {
            string? value = CachedStrings[905];
            if (value != null)
                return value;
            // Slot 905: 28309 plus 9 is 28318, the second argument of CachedString906.
            value = DecodeAndCache(905, 28309, 9);

            return value;
        }

        public static string CachedString906()
        {
            string? value = CachedStrings[906];
            if (value != null)
                return value;
            // 28318 + 10 = 28328, which CachedString907 passes next.
            value = DecodeAndCache(906, 28318, 10);

            return value;
        }

        public static string CachedString907()
        {
            string? value = CachedStrings[907];
            if (value != null)
                return value;
            // Chains from 28328 by 10 to 28338, where CachedString908 continues.
            value = DecodeAndCache(907, 28328, 10);

            return value;
        }

        public static string CachedString908()
        {
            string? value = CachedStrings[908];
            if (value != null)
                return value;
            // Slot 908: 28338 plus 10 is 28348, the second argument of CachedString909.
            value = DecodeAndCache(908, 28338, 10);

            return value;
        }

        public static string CachedString909()
        {
            string? value = CachedStrings[909];
            if (value != null)
                return value;
            // 28348 + 24 = 28372, which CachedString910 takes as its second argument.
            value = DecodeAndCache(909, 28348, 24);

            return value;
        }

        public static string CachedString910()
        {
            string? value = CachedStrings[910];
            if (value != null)
                return value;
            // Chains from 28372 by 20 to 28392, where CachedString911 continues.
            value = DecodeAndCache(910, 28372, 20);

            return value;
        }

        public static string CachedString911()
        {
            string? value = CachedStrings[911];
            if (value != null)
                return value;
            // Slot 911: 28392 plus 17 is 28409, the second argument of CachedString912.
            value = DecodeAndCache(911, 28392, 17);

            return value;
        }

        public static string CachedString912()
        {
            string? value = CachedStrings[912];
            if (value != null)
                return value;
            // 28409 + 18 = 28427, which CachedString913 passes next.
            value = DecodeAndCache(912, 28409, 18);

            return value;
        }

        public static string CachedString913()
        {
            string? value = CachedStrings[913];
            if (value != null)
                return value;
            // Chains from 28427 by 20 to 28447, where CachedString914 continues.
            value = DecodeAndCache(913, 28427, 20);

            return value;
        }

        public static string CachedString914()
        {
            string? value = CachedStrings[914];
            if (value != null)
                return value;
            // Slot 914: 28447 plus 5 is 28452, the second argument of CachedString915.
            value = DecodeAndCache(914, 28447, 5);

            return value;
        }

        public static string CachedString915()
        {
            string? value = CachedStrings[915];
            if (value != null)
                return value;
            // 28452 + 12 = 28464, which CachedString916 takes as its second argument.
            value = DecodeAndCache(915, 28452, 12);

            return value;
        }

        public static string CachedString916()
        {
            string? value = CachedStrings[916];
            if (value != null)
                return value;
            // Chains from 28464 by 12 to 28476, where CachedString917 continues.
            value = DecodeAndCache(916, 28464, 12);

            return value;
        }

        public static string CachedString917()
        {
            string? value = CachedStrings[917];
            if (value != null)
                return value;
            // Slot 917: 28476 plus 12 is 28488, the second argument of CachedString918.
            value = DecodeAndCache(917, 28476, 12);

            return value;
        }

        public static string CachedString918()
        {
            string? value = CachedStrings[918];
            if (value != null)
                return value;
            // 28488 + 27 = 28515, which CachedString919 passes next.
            value = DecodeAndCache(918, 28488, 27);

            return value;
        }

        public static string CachedString919()
        {
            string? value = CachedStrings[919];
            if (value != null)
                return value;
            // Chains from 28515 by 24 to 28539, where CachedString920 continues.
            value = DecodeAndCache(919, 28515, 24);

            return value;
        }

        public static string CachedString920()
        {
            string? value = CachedStrings[920];
            if (value != null)
                return value;
            // Slot 920: 28539 plus 15 is 28554, the second argument of CachedString921.
            value = DecodeAndCache(920, 28539, 15);

            return value;
        }

        public static string CachedString921()
        {
            string? value = CachedStrings[921];
            if (value != null)
                return value;
            // 28554 + 15 = 28569, which CachedString922 takes as its second argument.
            value = DecodeAndCache(921, 28554, 15);

            return value;
        }

        public static string CachedString922()
        {
            string? value = CachedStrings[922];
            if (value != null)
                return value;
            // Chains from 28569 by 15 to 28584, where CachedString923 continues.
            value = DecodeAndCache(922, 28569, 15);

            return value;
        }

        public static string CachedString923()
        {
            string? value = CachedStrings[923];
            if (value != null)
                return value;
            // Slot 923: 28584 plus 13 is 28597, the second argument of CachedString924.
            value = DecodeAndCache(923, 28584, 13);

            return value;
        }

        public static string CachedString924()
        {
            string? value = CachedStrings[924];
            if (value != null)
                return value;
            // 28597 + 17 = 28614, which CachedString925 passes next.
            value = DecodeAndCache(924, 28597, 17);

            return value;
        }

        public static string CachedString925()
        {
            string? value = CachedStrings[925];
            if (value != null)
                return value;
            // Chains from 28614 by 25 to 28639, where CachedString926 continues.
            value = DecodeAndCache(925, 28614, 25);

            return value;
        }

        public static string CachedString926()
        {
            string? value = CachedStrings[926];
            if (value != null)
                return value;
            // Slot 926: 28639 plus 4 is 28643, the second argument of CachedString927.
            value = DecodeAndCache(926, 28639, 4);

            return value;
        }

        public static string CachedString927()
        {
            string? value = CachedStrings[927];
            if (value != null)
                return value;
            // 28643 + 12 = 28655, which CachedString928 takes as its second argument.
            value = DecodeAndCache(927, 28643, 12);

            return value;
        }

        public static string CachedString928()
        {
            string? value = CachedStrings[928];
            if (value != null)
                return value;
            // Chains from 28655 by 5 to 28660, where CachedString929 continues.
            value = DecodeAndCache(928, 28655, 5);

            return value;
        }

        public static string CachedString929()
        {
            string? value = CachedStrings[929];
            if (value != null)
                return value;
            // Slot 929: 28660 plus 5 is 28665, the second argument of CachedString930.
            value = DecodeAndCache(929, 28660, 5);

            return value;
        }

        public static string CachedString930()
        {
            string? value = CachedStrings[930];
            if (value != null)
                return value;
            // 28665 + 4 = 28669, which CachedString931 passes next.
            value = DecodeAndCache(930, 28665, 4);

            return value;
        }

        public static string CachedString931()
        {
            string? value = CachedStrings[931];
            if (value != null)
                return value;
            // Chains from 28669 by 9 to 28678, where CachedString932 continues.
            value = DecodeAndCache(931, 28669, 9);

            return value;
        }

        public static string CachedString932()
        {
            string? value = CachedStrings[932];
            if (value != null)
                return value;
            // Slot 932: 28678 plus 12 is 28690, the second argument of CachedString933.
            value = DecodeAndCache(932, 28678, 12);

            return value;
        }

        public static string CachedString933()
        {
            string? value = CachedStrings[933];
            if (value != null)
                return value;
            // 28690 + 22 = 28712, which CachedString934 takes as its second argument.
            value = DecodeAndCache(933, 28690, 22);

            return value;
        }

        public static string CachedString934()
        {
            string? value = CachedStrings[934];
            if (value != null)
                return value;
            // Chains from 28712 by 15 to 28727, where CachedString935 continues.
            value = DecodeAndCache(934, 28712, 15);

            return value;
        }

        public static string CachedString935()
        {
            string? value = CachedStrings[935];
            if (value != null)
                return value;
            // Slot 935: 28727 plus 22 is 28749, the second argument of CachedString936.
            value = DecodeAndCache(935, 28727, 22);

            return value;
        }

        public static string CachedString936()
        {
            string? value = CachedStrings[936];
            if (value != null)
                return value;
            // 28749 + 77 = 28826, which CachedString937 passes next.
            value = DecodeAndCache(936, 28749, 77);

            return value;
        }

        public static string CachedString937()
        {
            string? value = CachedStrings[937];
            if (value != null)
                return value;
            // Chains from 28826 by 8 to 28834, where CachedString938 continues.
            value = DecodeAndCache(937, 28826, 8);

            return value;
        }

        public static string CachedString938()
        {
            string? value = CachedStrings[938];
            if (value != null)
                return value;
            // Slot 938: 28834 plus 14 is 28848, the second argument of CachedString939.
            value = DecodeAndCache(938, 28834, 14);

            return value;
        }

        public static string CachedString939()
        {
            string? value = CachedStrings[939];
            if (value != null)
                return value;
            // 28848 + 8 = 28856, which CachedString940 takes as its second argument.
            value = DecodeAndCache(939, 28848, 8);

            return value;
        }

        public static string CachedString940()
        {
            string? value = CachedStrings[940];
            if (value != null)
                return value;
            // Chains from 28856 by 11 to 28867, where CachedString941 continues.
            value = DecodeAndCache(940, 28856, 11);

            return value;
        }

        public static string CachedString941()
        {
            string? value = CachedStrings[941];
            if (value != null)
                return value;
            // Slot 941: 28867 plus 6 is 28873, the second argument of CachedString942.
            value = DecodeAndCache(941, 28867, 6);

            return value;
        }

        public static string CachedString942()
        {
            string? value = CachedStrings[942];
            if (value != null)
                return value;
            // 28873 + 40 = 28913, which CachedString943 passes next.
            value = DecodeAndCache(942, 28873, 40);

            return value;
        }

        public static string CachedString943()
        {
            string? value = CachedStrings[943];
            if (value != null)
                return value;
            // Chains from 28913 by 13 to 28926, where CachedString944 continues.
            value = DecodeAndCache(943, 28913, 13);

            return value;
        }

        public static string CachedString944()
        {
            string? value = CachedStrings[944];
            if (value != null)
                return value;
            // Slot 944: 28926 plus 28 is 28954, the second argument of CachedString945.
            value = DecodeAndCache(944, 28926, 28);

            return value;
        }

        public static string CachedString945()
        {
            string? value = CachedStrings[945];
            if (value != null)
                return value;
            // 28954 + 54 = 29008, which CachedString946 takes as its second argument.
            value = DecodeAndCache(945, 28954, 54);

            return value;
        }

        public static string CachedString946()
        {
            string? value = CachedStrings[946];
            if (value != null)
                return value;
            // Chains from 29008 by 13 to 29021, where CachedString947 continues.
            value = DecodeAndCache(946, 29008, 13);

            return value;
        }

        public static string CachedString947()
        {
            string? value = CachedStrings[947];
            if (value != null)
                return value;
            // Slot 947: 29021 plus 12 is 29033, the second argument of CachedString948.
            value = DecodeAndCache(947, 29021, 12);

            return value;
        }

        public static string CachedString948()
        {
            string? value = CachedStrings[948];
            if (value != null)
                return value;
            // 29033 + 26 = 29059, which CachedString949 passes next.
            value = DecodeAndCache(948, 29033, 26);

            return value;
        }

        public static string CachedString949()
        {
            string? value = CachedStrings[949];
            if (value != null)
                return value;
            // Chains from 29059 by 60 to 29119, where CachedString950 continues.
            value = DecodeAndCache(949, 29059, 60);

            return value;
        }

        public static string CachedString950()
        {
            string? value = CachedStrings[950];
            if (value != null)
                return value;
            // Slot 950: 29119 plus 15 is 29134, the second argument of CachedString951.
            value = DecodeAndCache(950, 29119, 15);

            return value;
        }

        public static string CachedString951()
        {
            string? value = CachedStrings[951];
            if (value != null)
                return value;
            // 29134 + 45 = 29179, which CachedString952 takes as its second argument.
            value = DecodeAndCache(951, 29134, 45);

            return value;
        }

        public static string CachedString952()
        {
            string? value = CachedStrings[952];
            if (value != null)
                return value;
            // Chains from 29179 by 54 to 29233, where CachedString953 continues.
            value = DecodeAndCache(952, 29179, 54);

            return value;
        }

        public static string CachedString953()
        {
            string? value = CachedStrings[953];
            if (value != null)
                return value;
            // Slot 953: 29233 plus 15 is 29248, the second argument of CachedString954.
            value = DecodeAndCache(953, 29233, 15);

            return value;
        }

        public static string CachedString954()
        {
            string? value = CachedStrings[954];
            if (value != null)
                return value;
            // 29248 + 17 = 29265, which CachedString955 passes next.
            value = DecodeAndCache(954, 29248, 17);

            return value;
        }

        public static string CachedString955()
        {
            string? value = CachedStrings[955];
            if (value != null)
                return value;
            // Chains from 29265 by 94 to 29359, where CachedString956 continues.
            value = DecodeAndCache(955, 29265, 94);

            return value;
        }

        public static string CachedString956()
        {
            string? value = CachedStrings[956];
            if (value != null)
                return value;
            // Slot 956: 29359 plus 52 is 29411, the second argument of CachedString957.
            value = DecodeAndCache(956, 29359, 52);

            return value;
        }

        public static string CachedString957()
        {
            string? value = CachedStrings[957];
            if (value != null)
                return value;
            // 29411 + 12 = 29423, which CachedString958 takes as its second argument.
            value = DecodeAndCache(957, 29411, 12);

            return value;
        }

        public static string CachedString958()
        {
            string? value = CachedStrings[958];
            if (value != null)
                return value;
            // Chains from 29423 by 9 to 29432, where CachedString959 continues.
            value = DecodeAndCache(958, 29423, 9);

            return value;
        }

        public static string CachedString959()
        {
            string? value = CachedStrings[959];
            if (value != null)
                return value;
            // Slot 959: 29432 plus 4 is 29436, the second argument of CachedString960.
            value = DecodeAndCache(959, 29432, 4);

            return value;
        }

        public static string CachedString960()
        {
            string? value = CachedStrings[960];
            if (value != null)
                return value;
            // 29436 + 14 = 29450, which CachedString961 passes next.
            value = DecodeAndCache(960, 29436, 14);

            return value;
        }

        public static string CachedString961()
        {
            string? value = CachedStrings[961];
            if (value != null)
                return value;
            // Chains from 29450 by 9 to 29459, where CachedString962 continues.
            value = DecodeAndCache(961, 29450, 9);

            return value;
        }

        public static string CachedString962()
        {
            string? value = CachedStrings[962];
            if (value != null)
                return value;
            // Slot 962: 29459 plus 11 is 29470, the second argument of CachedString963.
            value = DecodeAndCache(962, 29459, 11);

            return value;
        }

        public static string CachedString963()
        {
            string? value = CachedStrings[963];
            if (value != null)
                return value;
            // 29470 + 9 = 29479, which CachedString964 takes as its second argument.
            value = DecodeAndCache(963, 29470, 9);

            return value;
        }

        public static string CachedString964()
        {
            string? value = CachedStrings[964];
            if (value != null)
                return value;
            // Chains from 29479 by 43 to 29522, where CachedString965 continues.
            value = DecodeAndCache(964, 29479, 43);

            return value;
        }

        public static string CachedString965()
        {
            string? value = CachedStrings[965];
            if (value != null)
                return value;
            // Slot 965: 29522 plus 45 is 29567, the second argument of CachedString966.
            value = DecodeAndCache(965, 29522, 45);

            return value;
        }

        public static string CachedString966()
        {
            string? value = CachedStrings[966];
            if (value != null)
                return value;
            // 29567 + 56 = 29623, which CachedString967 passes next.
            value = DecodeAndCache(966, 29567, 56);

            return value;
        }

        public static string CachedString967()
        {
            string? value = CachedStrings[967];
            if (value != null)
                return value;
            // Chains from 29623 by 138 to 29761, where CachedString968 continues.
            value = DecodeAndCache(967, 29623, 138);

            return value;
        }

        public static string CachedString968()
        {
            string? value = CachedStrings[968];
            if (value != null)
                return value;
            // Slot 968: 29761 plus 124 is 29885, the second argument of CachedString969.
            value = DecodeAndCache(968, 29761, 124);

            return value;
        }

        public static string CachedString969()
        {
            string? value = CachedStrings[969];
            if (value != null)
                return value;
            // 29885 + 90 = 29975, which CachedString970 takes as its second argument.
            value = DecodeAndCache(969, 29885, 90);

            return value;
        }

        public static string CachedString970()
        {
            string? value = CachedStrings[970];
            if (value != null)
                return value;
            // Chains from 29975 by 81 to 30056, where CachedString971 continues.
            value = DecodeAndCache(970, 29975, 81);

            return value;
        }

        public static string CachedString971()
        {
            string? value = CachedStrings[971];
            if (value != null)
                return value;
            // Slot 971: 30056 plus 23 is 30079, the second argument of CachedString972.
            value = DecodeAndCache(971, 30056, 23);

            return value;
        }

        public static string CachedString972()
        {
            string? value = CachedStrings[972];
            if (value != null)
                return value;
            // 30079 + 46 = 30125, which CachedString973 passes next.
            value = DecodeAndCache(972, 30079, 46);

            return value;
        }

        public static string CachedString973()
        {
            string? value = CachedStrings[973];
            if (value != null)
                return value;
            // Chains from 30125 by 134 to 30259, where CachedString974 continues.
            value = DecodeAndCache(973, 30125, 134);

            return value;
        }

        public static string CachedString974()
        {
            string? value = CachedStrings[974];
            if (value != null)
                return value;
            // Slot 974: 30259 plus 42 is 30301, the second argument of CachedString975.
            value = DecodeAndCache(974, 30259, 42);

            return value;
        }

        public static string CachedString975()
        {
            string? value = CachedStrings[975];
            if (value != null)
                return value;
            // 30301 + 25 = 30326, which CachedString976 takes as its second argument.
            value = DecodeAndCache(975, 30301, 25);

            return value;
        }

        public static string CachedString976()
        {
            string? value = CachedStrings[976];
            if (value != null)
                return value;
            // Chains from 30326 by 87 to 30413, where CachedString977 continues.
            value = DecodeAndCache(976, 30326, 87);

            return value;
        }

        public static string CachedString977()
        {
            string? value = CachedStrings[977];
            if (value != null)
                return value;
            // Slot 977: 30413 plus 62 is 30475, the second argument of CachedString978.
            value = DecodeAndCache(977, 30413, 62);

            return value;
        }

        public static string CachedString978()
        {
            string? value = CachedStrings[978];
            if (value != null)
                return value;
            // 30475 + 67 = 30542, which CachedString979 passes next.
            value = DecodeAndCache(978, 30475, 67);

            return value;
        }

        public static string CachedString979()
        {
            string? value = CachedStrings[979];
            if (value != null)
                return value;
            // Chains from 30542 by 104 to 30646, where CachedString980 continues.
            value = DecodeAndCache(979, 30542, 104);

            return value;
        }

        public static string CachedString980()
        {
            string? value = CachedStrings[980];
            if (value != null)
                return value;
            // Slot 980: 30646 plus 79 is 30725, the second argument of CachedString981.
            value = DecodeAndCache(980, 30646, 79);

            return value;
        }

        public static string CachedString981()
        {
            string? value = CachedStrings[981];
            if (value != null)
                return value;
            // 30725 + 57 = 30782, which CachedString982 takes as its second argument.
            value = DecodeAndCache(981, 30725, 57);

            return value;
        }

        public static string CachedString982()
        {
            string? value = CachedStrings[982];
            if (value != null)
                return value;
            // Chains from 30782 by 52 to 30834, where CachedString983 continues.
            value = DecodeAndCache(982, 30782, 52);

            return value;
        }

        public static string CachedString983()
        {
            string? value = CachedStrings[983];
            if (value != null)
                return value;
            // Slot 983: 30834 plus 46 is 30880, the second argument of CachedString984.
            value = DecodeAndCache(983, 30834, 46);

            return value;
        }

        public static string CachedString984()
        {
            string? value = CachedStrings[984];
            if (value != null)
                return value;
            // 30880 + 42 = 30922, which CachedString985 passes next.
            value = DecodeAndCache(984, 30880, 42);

            return value;
        }

        public static string CachedString985()
        {
            string? value = CachedStrings[985];
            if (value != null)
                return value;
            // Chains from 30922 by 188 to 31110, where CachedString986 continues.
            value = DecodeAndCache(985, 30922, 188);

            return value;
        }

        public static string CachedString986()
        {
            string? value = CachedStrings[986];
            if (value != null)
                return value;
            // Slot 986: 31110 plus 30 is 31140, the second argument of CachedString987.
            value = DecodeAndCache(986, 31110, 30);

            return value;
        }

        public static string CachedString987()
        {
            string? value = CachedStrings[987];
            if (value != null)
                return value;
            // 31140 + 147 = 31287, which CachedString988 takes as its second argument.
            value = DecodeAndCache(987, 31140, 147);

            return value;
        }

        public static string CachedString988()
        {
            string? value = CachedStrings[988];
            if (value != null)
                return value;
            // Chains from 31287 by 114 to 31401, where CachedString989 continues.
            value = DecodeAndCache(988, 31287, 114);

            return value;
        }

        public static string CachedString989()
        {
            string? value = CachedStrings[989];
            if (value != null)
                return value;
            // Slot 989: 31401 plus 51 is 31452, the second argument of CachedString990.
            value = DecodeAndCache(989, 31401, 51);

            return value;
        }

        public static string CachedString990()
        {
            string? value = CachedStrings[990];
            if (value != null)
                return value;
            // 31452 + 56 = 31508, which CachedString991 passes next.
            value = DecodeAndCache(990, 31452, 56);

            return value;
        }

        public static string CachedString991()
        {
            string? value = CachedStrings[991];
            if (value != null)
                return value;
            // Chains from 31508 by 54 to 31562, where CachedString992 continues.
            value = DecodeAndCache(991, 31508, 54);

            return value;
        }

        public static string CachedString992()
        {
            string? value = CachedStrings[992];
            if (value != null)
                return value;
            // Slot 992: 31562 plus 116 is 31678, the second argument of CachedString993.
            value = DecodeAndCache(992, 31562, 116);

            return value;
        }

        public static string CachedString993()
        {
            string? value = CachedStrings[993];
            if (value != null)
                return value;
            // 31678 + 108 = 31786, which CachedString994 takes as its second argument.
            value = DecodeAndCache(993, 31678, 108);

            return value;
        }

        public static string CachedString994()
        {
            string? value = CachedStrings[994];
            if (value != null)
                return value;
            // Chains from 31786 by 126 to 31912, where CachedString995 continues.
            value = DecodeAndCache(994, 31786, 126);

            return value;
        }

        public static string CachedString995()
        {
            string? value = CachedStrings[995];
            if (value != null)
                return value;
            // Slot 995: 31912 plus 17 is 31929, the second argument of CachedString996.
            value = DecodeAndCache(995, 31912, 17);

            return value;
        }

        public static string CachedString996()
        {
            string? value = CachedStrings[996];
            if (value != null)
                return value;
            // 31929 + 15 = 31944, which CachedString997 passes next.
            value = DecodeAndCache(996, 31929, 15);

            return value;
        }

        public static string CachedString997()
        {
            string? value = CachedStrings[997];
            if (value != null)
                return value;
            // Chains from 31944 by 6 to 31950, where CachedString998 continues.
            value = DecodeAndCache(997, 31944, 6);

            return value;
        }

        public static string CachedString998()
        {
            string? value = CachedStrings[998];
            if (value != null)
                return value;
            // Slot 998: 31950 plus 10 is 31960, the second argument of CachedString999.
            value = DecodeAndCache(998, 31950, 10);

            return value;
        }

        public static string CachedString999()
        {
            string? value = CachedStrings[999];
            if (value != null)
                return value;
            // 31960 + 9 = 31969, which CachedString1000 takes as its second argument.
            value = DecodeAndCache(999, 31960, 9);

            return value;
        }

        public static string CachedString1000()
        {
            string? value = CachedStrings[1000];
            if (value != null)
                return value;
            // Chains from 31969 by 11 to 31980, where CachedString1001 continues.
            value = DecodeAndCache(1000, 31969, 11);

            return value;
        }

        public static string CachedString1001()
        {
            string? value = CachedStrings[1001];
            if (value != null)
                return value;
            // Slot 1001: 31980 plus 36 is 32016, the second argument of CachedString1002.
            value = DecodeAndCache(1001, 31980, 36);

            return value;
        }

        public static string CachedString1002()
        {
            string? value = CachedStrings[1002];
            if (value != null)
                return value;
            // 32016 + 26 = 32042, which CachedString1003 passes next.
            value = DecodeAndCache(1002, 32016, 26);

            return value;
        }

        public static string CachedString1003()
        {
            string? value = CachedStrings[1003];
            if (value != null)
                return value;
            // Chains from 32042 by 22 to 32064, where CachedString1004 continues.
            value = DecodeAndCache(1003, 32042, 22);

            return value;
        }

        public static string CachedString1004()
        {
            string? value = CachedStrings[1004];
            if (value != null)
                return value;
            // Slot 1004: 32064 plus 32 is 32096, the second argument of CachedString1005.
            value = DecodeAndCache(1004, 32064, 32);

            return value;
        }

        public static string CachedString1005()
        {
            string? value = CachedStrings[1005];
            if (value != null)
                return value;
            // 32096 + 23 = 32119, which CachedString1006 takes as its second argument.
            value = DecodeAndCache(1005, 32096, 23);

            return value;
        }

        public static string CachedString1006()
        {
            string? value = CachedStrings[1006];
            if (value != null)
                return value;
            // Chains from 32119 by 30 to 32149, where CachedString1007 continues.
            value = DecodeAndCache(1006, 32119, 30);

            return value;
        }

        public static string CachedString1007()
        {
            string? value = CachedStrings[1007];
            if (value != null)
                return value;
            // Slot 1007: 32149 plus 65 is 32214, the second argument of CachedString1008.
            value = DecodeAndCache(1007, 32149, 65);

            return value;
        }

        public static string CachedString1008()
        {
            string? value = CachedStrings[1008];
            if (value != null)
                return value;
            // 32214 + 25 = 32239, which CachedString1009 passes next.
            value = DecodeAndCache(1008, 32214, 25);

            return value;
        }

        public static string CachedString1009()
        {
            string? value = CachedStrings[1009];
            if (value != null)
                return value;
            // Chains from 32239 by 11 to 32250, where CachedString1010 continues.
            value = DecodeAndCache(1009, 32239, 11);

            return value;
        }

        public static string CachedString1010()
        {
            string? value = CachedStrings[1010];
            if (value != null)
                return value;
            // Slot 1010: 32250 plus 11 is 32261, the second argument of CachedString1011.
            value = DecodeAndCache(1010, 32250, 11);

            return value;
        }

        public static string CachedString1011()
        {
            string? value = CachedStrings[1011];
            if (value != null)
                return value;
            // 32261 + 22 = 32283, which CachedString1012 takes as its second argument.
            value = DecodeAndCache(1011, 32261, 22);

            return value;
        }

        public static string CachedString1012()
        {
            string? value = CachedStrings[1012];
            if (value != null)
                return value;
            // Chains from 32283 by 5 to 32288, where CachedString1013 continues.
            value = DecodeAndCache(1012, 32283, 5);

            return value;
        }

        public static string CachedString1013()
        {
            string? value = CachedStrings[1013];
            if (value != null)
                return value;
            // Slot 1013: 32288 plus 3 is 32291, the second argument of CachedString1014.
            value = DecodeAndCache(1013, 32288, 3);

            return value;
        }

        public static string CachedString1014()
        {
            string? value = CachedStrings[1014];
            if (value != null)
                return value;
            // 32291 + 10 = 32301, which CachedString1015 passes next.
            value = DecodeAndCache(1014, 32291, 10);

            return value;
        }

        public static string CachedString1015()
        {
            string? value = CachedStrings[1015];
            if (value != null)
                return value;
            // Chains from 32301 by 11 to 32312, where CachedString1016 continues.
            value = DecodeAndCache(1015, 32301, 11);

            return value;
        }

        public static string CachedString1016()
        {
            string? value = CachedStrings[1016];
            if (value != null)
                return value;
            // Slot 1016: 32312 plus 11 is 32323, the second argument of CachedString1017.
            value = DecodeAndCache(1016, 32312, 11);

            return value;
        }

        public static string CachedString1017()
        {
            string? value = CachedStrings[1017];
            if (value != null)
                return value;
            // 32323 + 9 = 32332, which CachedString1018 takes as its second argument.
            value = DecodeAndCache(1017, 32323, 9);

            return value;
        }

        public static string CachedString1018()
        {
            string? value = CachedStrings[1018];
            if (value != null)
                return value;
            // Chains from 32332 by 23 to 32355, where CachedString1019 continues.
            value = DecodeAndCache(1018, 32332, 23);

            return value;
        }

        public static string CachedString1019()
        {
            string? value = CachedStrings[1019];
            if (value != null)
                return value;
            // Slot 1019: 32355 plus 18 is 32373, the second argument of CachedString1020.
            value = DecodeAndCache(1019, 32355, 18);

            return value;
        }

        public static string CachedString1020()
        {
            string? value = CachedStrings[1020];
            if (value != null)
                return value;
            // 32373 + 24 = 32397, which CachedString1021 passes next.
            value = DecodeAndCache(1020, 32373, 24);

            return value;
        }

        public static string CachedString1021()
        {
            string? value = CachedStrings[1021];
            if (value != null)
                return value;
            // Chains from 32397 by 24 to 32421, where CachedString1022 continues.
            value = DecodeAndCache(1021, 32397, 24);

            return value;
        }

        public static string CachedString1022()
        {
            string? value = CachedStrings[1022];
            if (value != null)
                return value;
            // Slot 1022: 32421 plus 24 is 32445, the second argument of CachedString1023.
            value = DecodeAndCache(1022, 32421, 24);

            return value;
        }

        public static string CachedString1023()
        {
            string? value = CachedStrings[1023];
            if (value != null)
                return value;
            // 32445 + 14 = 32459, which CachedString1024 takes as its second argument.
            value = DecodeAndCache(1023, 32445, 14);

            return value;
        }

        public static string CachedString1024()
        {
            string? value = CachedStrings[1024];
            if (value != null)
                return value;
            // Chains from 32459 by 15 to 32474, where CachedString1025 continues.
            value = DecodeAndCache(1024, 32459, 15);

            return value;
        }

        public static string CachedString1025()
        {
            string? value = CachedStrings[1025];
            if (value != null)
                return value;
            // Slot 1025: 32474 plus 24 is 32498, the second argument of CachedString1026.
            value = DecodeAndCache(1025, 32474, 24);

            return value;
        }

        public static string CachedString1026()
        {
            string? value = CachedStrings[1026];
            if (value != null)
                return value;
            // 32498 + 10 = 32508, which CachedString1027 passes next.
            value = DecodeAndCache(1026, 32498, 10);

            return value;
        }

        public static string CachedString1027()
        {
            string? value = CachedStrings[1027];
            if (value != null)
                return value;
            // Chains from 32508 by 10 to 32518, where CachedString1028 continues.
            value = DecodeAndCache(1027, 32508, 10);

            return value;
        }

        public static string CachedString1028()
        {
            string? value = CachedStrings[1028];
            if (value != null)
                return value;
            // Slot 1028: 32518 plus 10 is 32528, the second argument of CachedString1029.
            value = DecodeAndCache(1028, 32518, 10);

            return value;
        }

        public static string CachedString1029()
        {
            string? value = CachedStrings[1029];
            if (value != null)
                return value;
            // 32528 + 5 = 32533, which CachedString1030 takes as its second argument.
            value = DecodeAndCache(1029, 32528, 5);

            return value;
        }

        public static string CachedString1030()
        {
            string? value = CachedStrings[1030];
            if (value != null)
                return value;
            // Chains from 32533 by 17 to 32550, where CachedString1031 continues.
            value = DecodeAndCache(1030, 32533, 17);

            return value;
        }

        public static string CachedString1031()
        {
            string? value = CachedStrings[1031];
            if (value != null)
                return value;
            // Slot 1031: 32550 plus 10 is 32560, the second argument of CachedString1032.
            value = DecodeAndCache(1031, 32550, 10);

            return value;
        }

        public static string CachedString1032()
        {
            string? value = CachedStrings[1032];
            if (value != null)
                return value;
            // 32560 + 10 = 32570, which CachedString1033 passes next.
            value = DecodeAndCache(1032, 32560, 10);

            return value;
        }

        public static string CachedString1033()
        {
            string? value = CachedStrings[1033];
            if (value != null)
                return value;
            // Chains from 32570 by 10 to 32580, where CachedString1034 continues.
            value = DecodeAndCache(1033, 32570, 10);

            return value;
        }

        public static string CachedString1034()
        {
            string? value = CachedStrings[1034];
            if (value != null)
                return value;
            // Slot 1034: 32580 plus 31 is 32611, the second argument of CachedString1035.
            value = DecodeAndCache(1034, 32580, 31);

            return value;
        }

        public static string CachedString1035()
        {
            string? value = CachedStrings[1035];
            if (value != null)
                return value;
            // 32611 + 32 = 32643, which CachedString1036 takes as its second argument.
            value = DecodeAndCache(1035, 32611, 32);

            return value;
        }

        public static string CachedString1036()
        {
            string? value = CachedStrings[1036];
            if (value != null)
                return value;
            // Chains from 32643 by 19 to 32662, where CachedString1037 continues.
            value = DecodeAndCache(1036, 32643, 19);

            return value;
        }

        public static string CachedString1037()
        {
            string? value = CachedStrings[1037];
            if (value != null)
                return value;
            // Slot 1037: 32662 plus 21 is 32683, the second argument of CachedString1038.
            value = DecodeAndCache(1037, 32662, 21);

            return value;
        }

        public static string CachedString1038()
        {
            string? value = CachedStrings[1038];
            if (value != null)
                return value;
            // 32683 + 35 = 32718, which CachedString1039 passes next.
            value = DecodeAndCache(1038, 32683, 35);

            return value;
        }

        public static string CachedString1039()
        {
            string? value = CachedStrings[1039];
            if (value != null)
                return value;
            // Chains from 32718 by 12 to 32730, where CachedString1040 continues.
            value = DecodeAndCache(1039, 32718, 12);

            return value;
        }

        public static string CachedString1040()
        {
            string? value = CachedStrings[1040];
            if (value != null)
                return value;
            // Slot 1040: 32730 plus 12 is 32742, the second argument of CachedString1041.
            value = DecodeAndCache(1040, 32730, 12);

            return value;
        }

        public static string CachedString1041()
        {
            string? value = CachedStrings[1041];
            if (value != null)
                return value;
            // 32742 + 12 = 32754, which CachedString1042 takes as its second argument.
            value = DecodeAndCache(1041, 32742, 12);

            return value;
        }

        public static string CachedString1042()
        {
            string? value = CachedStrings[1042];
            if (value != null)
                return value;
            // Chains from 32754 by 17 to 32771, where CachedString1043 continues.
            value = DecodeAndCache(1042, 32754, 17);

            return value;
        }

        public static string CachedString1043()
        {
            string? value = CachedStrings[1043];
            if (value != null)
                return value;
            // Slot 1043: 32771 plus 21 is 32792, the second argument of CachedString1044.
            value = DecodeAndCache(1043, 32771, 21);

            return value;
        }

        public static string CachedString1044()
        {
            string? value = CachedStrings[1044];
            if (value != null)
                return value;
            // 32792 + 17 = 32809, which CachedString1045 passes next.
            value = DecodeAndCache(1044, 32792, 17);

            return value;
        }

        public static string CachedString1045()
        {
            string? value = CachedStrings[1045];
            if (value != null)
                return value;
            // Chains from 32809 by 17 to 32826, where CachedString1046 continues.
            value = DecodeAndCache(1045, 32809, 17);

            return value;
        }

        public static string CachedString1046()
        {
            string? value = CachedStrings[1046];
            if (value != null)
                return value;
            // Slot 1046: 32826 plus 17 is 32843, the second argument of CachedString1047.
            value = DecodeAndCache(1046, 32826, 17);

            return value;
        }

        public static string CachedString1047()
        {
            string? value = CachedStrings[1047];
            if (value != null)
                return value;
            // 32843 + 7 = 32850, which CachedString1048 takes as its second argument.
            value = DecodeAndCache(1047, 32843, 7);

            return value;
        }

        public static string CachedString1048()
        {
            string? value = CachedStrings[1048];
            if (value != null)
                return value;
            // Chains from 32850 by 8 to 32858, where CachedString1049 continues.
            value = DecodeAndCache(1048, 32850, 8);

            return value;
        }

        public static string CachedString1049()
        {
            string? value = CachedStrings[1049];
            if (value != null)
                return value;
            // Slot 1049: 32858 plus 21 is 32879, the second argument of CachedString1050.
            value = DecodeAndCache(1049, 32858, 21);

            return value;
        }

        public static string CachedString1050()
        {
            string? value = CachedStrings[1050];
            if (value != null)
                return value;
            // 32879 + 5 = 32884, which CachedString1051 passes next.
            value = DecodeAndCache(1050, 32879, 5);

            return value;
        }

        public static string CachedString1051()
        {
            string? value = CachedStrings[1051];
            if (value != null)
                return value;
            // Chains from 32884 by 12 to 32896, where CachedString1052 continues.
            value = DecodeAndCache(1051, 32884, 12);

            return value;
        }

        public static string CachedString1052()
        {
            string? value = CachedStrings[1052];
            if (value != null)
                return value;
            // Slot 1052: 32896 plus 9 is 32905, the second argument of CachedString1053.
            value = DecodeAndCache(1052, 32896, 9);

            return value;
        }

        public static string CachedString1053()
        {
            string? value = CachedStrings[1053];
            if (value != null)
                return value;
            // 32905 + 22 = 32927, which CachedString1054 takes as its second argument.
            value = DecodeAndCache(1053, 32905, 22);

            return value;
        }

        public static string CachedString1054()
        {
            string? value = CachedStrings[1054];
            if (value != null)
                return value;
            // Chains from 32927 by 9 to 32936, where CachedString1055 continues.
            value = DecodeAndCache(1054, 32927, 9);

            return value;
        }

        public static string CachedString1055()
        {
            string? value = CachedStrings[1055];
            if (value != null)
                return value;
            // Slot 1055: 32936 plus 12 is 32948, the second argument of CachedString1056.
            value = DecodeAndCache(1055, 32936, 12);

            return value;
        }

        public static string CachedString1056()
        {
            string? value = CachedStrings[1056];
            if (value != null)
                return value;
            // 32948 + 8 = 32956, which CachedString1057 passes next.
            value = DecodeAndCache(1056, 32948, 8);

            return value;
        }

        public static string CachedString1057()
        {
            string? value = CachedStrings[1057];
            if (value != null)
                return value;
            // Chains from 32956 by 18 to 32974, where CachedString1058 continues.
            value = DecodeAndCache(1057, 32956, 18);

            return value;
        }

        public static string CachedString1058()
        {
            string? value = CachedStrings[1058];
            if (value != null)
                return value;
            // Slot 1058: 32974 plus 30 is 33004, the second argument of CachedString1059.
            value = DecodeAndCache(1058, 32974, 30);

            return value;
        }

        public static string CachedString1059()
        {
            string? value = CachedStrings[1059];
            if (value != null)
                return value;
            // 33004 + 20 = 33024, which CachedString1060 takes as its second argument.
            value = DecodeAndCache(1059, 33004, 20);

            return value;
        }

        public static string CachedString1060()
        {
            string? value = CachedStrings[1060];
            if (value != null)
                return value;
            // Chains from 33024 by 14 to 33038, where CachedString1061 continues.
            value = DecodeAndCache(1060, 33024, 14);

            return value;
        }

        public static string CachedString1061()
        {
            string? value = CachedStrings[1061];
            if (value != null)
                return value;
            // Slot 1061: 33038 plus 9 is 33047, the second argument of CachedString1062.
            value = DecodeAndCache(1061, 33038, 9);

            return value;
        }

        public static string CachedString1062()
        {
            string? value = CachedStrings[1062];
            if (value != null)
                return value;
            // 33047 + 116 = 33163, which CachedString1063 passes next.
            value = DecodeAndCache(1062, 33047, 116);

            return value;
        }

        public static string CachedString1063()
        {
            string? value = CachedStrings[1063];
            if (value != null)
                return value;
            // Chains from 33163 by 31 to 33194, where CachedString1064 continues.
            value = DecodeAndCache(1063, 33163, 31);

            return value;
        }

        public static string CachedString1064()
        {
            string? value = CachedStrings[1064];
            if (value != null)
                return value;
            // Slot 1064: 33194 plus 18 is 33212, the second argument of CachedString1065.
            value = DecodeAndCache(1064, 33194, 18);

            return value;
        }

        public static string CachedString1065()
        {
            string? value = CachedStrings[1065];
            if (value != null)
                return value;
            // 33212 + 43 = 33255, which CachedString1066 takes as its second argument.
            value = DecodeAndCache(1065, 33212, 43);

            return value;
        }

        public static string CachedString1066()
        {
            string? value = CachedStrings[1066];
            if (value != null)
                return value;
            // Chains from 33255 by 10 to 33265, where CachedString1067 continues.
            value = DecodeAndCache(1066, 33255, 10);

            return value;
        }

        public static string CachedString1067()
        {
            string? value = CachedStrings[1067];
            if (value != null)
                return value;
            // Slot 1067: 33265 plus 20 is 33285, the second argument of CachedString1068.
            value = DecodeAndCache(1067, 33265, 20);

            return value;
        }

        public static string CachedString1068()
        {
            string? value = CachedStrings[1068];
            if (value != null)
                return value;
            // 33285 + 14 = 33299, which CachedString1069 passes next.
            value = DecodeAndCache(1068, 33285, 14);

            return value;
        }

        public static string CachedString1069()
        {
            string? value = CachedStrings[1069];
            if (value != null)
                return value;
            // Chains from 33299 by 16 to 33315, where CachedString1070 continues.
            value = DecodeAndCache(1069, 33299, 16);

            return value;
        }

        public static string CachedString1070()
        {
            string? value = CachedStrings[1070];
            if (value != null)
                return value;
            // Slot 1070: 33315 plus 20 is 33335, the second argument of CachedString1071.
            value = DecodeAndCache(1070, 33315, 20);

            return value;
        }

        public static string CachedString1071()
        {
            string? value = CachedStrings[1071];
            if (value != null)
                return value;
            // 33335 + 15 = 33350, which CachedString1072 takes as its second argument.
            value = DecodeAndCache(1071, 33335, 15);

            return value;
        }

        public static string CachedString1072()
        {
            string? value = CachedStrings[1072];
            if (value != null)
                return value;
            // Chains from 33350 by 16 to 33366, where CachedString1073 continues.
            value = DecodeAndCache(1072, 33350, 16);

            return value;
        }

        public static string CachedString1073()
        {
            string? value = CachedStrings[1073];
            if (value != null)
                return value;
            // Slot 1073: 33366 plus 83 is 33449, the second argument of CachedString1074.
            value = DecodeAndCache(1073, 33366, 83);

            return value;
        }

        public static string CachedString1074()
        {
            string? value = CachedStrings[1074];
            if (value != null)
                return value;
            // 33449 + 43 = 33492, which CachedString1075 passes next.
            value = DecodeAndCache(1074, 33449, 43);

            return value;
        }

        public static string CachedString1075()
        {
            string? value = CachedStrings[1075];
            if (value != null)
                return value;
            // Chains from 33492 by 83 to 33575, where CachedString1076 continues.
            value = DecodeAndCache(1075, 33492, 83);

            return value;
        }

        public static string CachedString1076()
        {
            string? value = CachedStrings[1076];
            if (value != null)
                return value;
            // Slot 1076: 33575 plus 138 is 33713, the second argument of CachedString1077.
            value = DecodeAndCache(1076, 33575, 138);

            return value;
        }

        public static string CachedString1077()
        {
            string? value = CachedStrings[1077];
            if (value != null)
                return value;
            // 33713 + 47 = 33760, which CachedString1078 takes as its second argument.
            value = DecodeAndCache(1077, 33713, 47);

            return value;
        }

        public static string CachedString1078()
        {
            string? value = CachedStrings[1078];
            if (value != null)
                return value;
            // Chains from 33760 by 35 to 33795, where CachedString1079 continues.
            value = DecodeAndCache(1078, 33760, 35);

            return value;
        }

        public static string CachedString1079()
        {
            string? value = CachedStrings[1079];
            if (value != null)
                return value;
            // Slot 1079: 33795 plus 48 is 33843, the second argument of CachedString1080.
            value = DecodeAndCache(1079, 33795, 48);

            return value;
        }

        public static string CachedString1080()
        {
            string? value = CachedStrings[1080];
            if (value != null)
                return value;
            // 33843 + 121 = 33964, which CachedString1081 passes next.
            value = DecodeAndCache(1080, 33843, 121);

            return value;
        }

        public static string CachedString1081()
        {
            string? value = CachedStrings[1081];
            if (value != null)
                return value;
            // Chains from 33964 by 23 to 33987, where CachedString1082 continues.
            value = DecodeAndCache(1081, 33964, 23);

            return value;
        }

        public static string CachedString1082()
        {
            string? value = CachedStrings[1082];
            if (value != null)
                return value;
            // Slot 1082: 33987 plus 73 is 34060, the second argument of CachedString1083.
            value = DecodeAndCache(1082, 33987, 73);

            return value;
        }

        public static string CachedString1083()
        {
            string? value = CachedStrings[1083];
            if (value != null)
                return value;
            // 34060 + 110 = 34170, which CachedString1084 takes as its second argument.
            value = DecodeAndCache(1083, 34060, 110);

            return value;
        }

        public static string CachedString1084()
        {
            string? value = CachedStrings[1084];
            if (value != null)
                return value;
            // Chains from 34170 by 31 to 34201, where CachedString1085 continues.
            value = DecodeAndCache(1084, 34170, 31);

            return value;
        }

        public static string CachedString1085()
        {
            string? value = CachedStrings[1085];
            if (value != null)
                return value;
            // Slot 1085: 34201 plus 25 is 34226, the second argument of CachedString1086.
            value = DecodeAndCache(1085, 34201, 25);

            return value;
        }

        public static string CachedString1086()
        {
            string? value = CachedStrings[1086];
            if (value != null)
                return value;
            // 34226 + 187 = 34413, which CachedString1087 passes next.
            value = DecodeAndCache(1086, 34226, 187);

            return value;
        }

        public static string CachedString1087()
        {
            string? value = CachedStrings[1087];
            if (value != null)
                return value;
            // Chains from 34413 by 148 to 34561, where CachedString1088 continues.
            value = DecodeAndCache(1087, 34413, 148);

            return value;
        }

        public static string CachedString1088()
        {
            string? value = CachedStrings[1088];
            if (value != null)
                return value;
            // Slot 1088: 34561 plus 14 is 34575, the second argument of CachedString1089.
            value = DecodeAndCache(1088, 34561, 14);

            return value;
        }

        public static string CachedString1089()
        {
            string? value = CachedStrings[1089];
            if (value != null)
                return value;
            // 34575 + 18 = 34593, which CachedString1090 takes as its second argument.
            value = DecodeAndCache(1089, 34575, 18);

            return value;
        }

        public static string CachedString1090()
        {
            string? value = CachedStrings[1090];
            if (value != null)
                return value;
            // Chains from 34593 by 10 to 34603, where CachedString1091 continues.
            value = DecodeAndCache(1090, 34593, 10);

            return value;
        }

        public static string CachedString1091()
        {
            string? value = CachedStrings[1091];
            if (value != null)
                return value;
            // Slot 1091: 34603 plus 18 is 34621, the second argument of CachedString1092.
            value = DecodeAndCache(1091, 34603, 18);

            return value;
        }

        public static string CachedString1092()
        {
            string? value = CachedStrings[1092];
            if (value != null)
                return value;
            // 34621 + 6 = 34627, which CachedString1093 passes next.
            value = DecodeAndCache(1092, 34621, 6);

            return value;
        }

        public static string CachedString1093()
        {
            string? value = CachedStrings[1093];
            if (value != null)
                return value;
            // Chains from 34627 by 21 to 34648, where CachedString1094 continues.
            value = DecodeAndCache(1093, 34627, 21);

            return value;
        }

        public static string CachedString1094()
        {
            string? value = CachedStrings[1094];
            if (value != null)
                return value;
            // Slot 1094: 34648 plus 14 is 34662, the second argument of CachedString1095.
            value = DecodeAndCache(1094, 34648, 14);

            return value;
        }

        public static string CachedString1095()
        {
            string? value = CachedStrings[1095];
            if (value != null)
                return value;
            // 34662 + 6 = 34668, which CachedString1096 takes as its second argument.
            value = DecodeAndCache(1095, 34662, 6);

            return value;
        }

        public static string CachedString1096()
        {
            string? value = CachedStrings[1096];
            if (value != null)
                return value;
            // Chains from 34668 by 32 to 34700, where CachedString1097 continues.
            value = DecodeAndCache(1096, 34668, 32);

            return value;
        }

        public static string CachedString1097()
        {
            string? value = CachedStrings[1097];
            if (value != null)
                return value;
            // Slot 1097: 34700 plus 30 is 34730, the second argument of CachedString1098.
            value = DecodeAndCache(1097, 34700, 30);

            return value;
        }

        public static string CachedString1098()
        {
            string? value = CachedStrings[1098];
            if (value != null)
                return value;
            // 34730 + 56 = 34786, which CachedString1099 passes next.
            value = DecodeAndCache(1098, 34730, 56);

            return value;
        }

        public static string CachedString1099()
        {
            string? value = CachedStrings[1099];
            if (value != null)
                return value;
            // Chains from 34786 by 72 to 34858, where CachedString1100 continues.
            value = DecodeAndCache(1099, 34786, 72);

            return value;
        }

        public static string CachedString1100()
        {
            string? value = CachedStrings[1100];
            if (value != null)
                return value;
            // Slot 1100: 34858 plus 138 is 34996, the second argument of CachedString1101.
            value = DecodeAndCache(1100, 34858, 138);

            return value;
        }

        public static string CachedString1101()
        {
            string? value = CachedStrings[1101];
            if (value != null)
                return value;
            // The largest third argument in this class: 34996 plus 225 reaches 35221 for
            // CachedString1102.
            value = DecodeAndCache(1101, 34996, 225);

            return value;
        }

        public static string CachedString1102()
        {
            string? value = CachedStrings[1102];
            if (value != null)
                return value;
            // Slot 1102: 35221 plus 206 is 35427, the second argument of CachedString1103.
            value = DecodeAndCache(1102, 35221, 206);

            return value;
        }

        public static string CachedString1103()
        {
            string? value = CachedStrings[1103];
            if (value != null)
                return value;
            // 35427 + 190 = 35617, which CachedString1104 takes as its second argument.
            value = DecodeAndCache(1103, 35427, 190);

            return value;
        }

        public static string CachedString1104()
        {
            string? value = CachedStrings[1104];
            if (value != null)
                return value;
            // Chains from 35617 by 149 to 35766, where CachedString1105 continues.
            value = DecodeAndCache(1104, 35617, 149);

            return value;
        }

        public static string CachedString1105()
        {
            string? value = CachedStrings[1105];
            if (value != null)
                return value;
            // Slot 1105: 35766 plus 59 is 35825, the second argument of CachedString1106.
            value = DecodeAndCache(1105, 35766, 59);

            return value;
        }

        public static string CachedString1106()
        {
            string? value = CachedStrings[1106];
            if (value != null)
                return value;
            // 35825 + 109 = 35934, which CachedString1107 passes next.
            value = DecodeAndCache(1106, 35825, 109);

            return value;
        }

        public static string CachedString1107()
        {
            string? value = CachedStrings[1107];
            if (value != null)
                return value;
            // Chains from 35934 by 214 to 36148, where CachedString1108 continues.
            value = DecodeAndCache(1107, 35934, 214);

            return value;
        }

        public static string CachedString1108()
        {
            string? value = CachedStrings[1108];
            if (value != null)
                return value;
            // Slot 1108: 36148 plus 75 is 36223, the second argument of CachedString1109.
            value = DecodeAndCache(1108, 36148, 75);

            return value;
        }

        public static string CachedString1109()
        {
            string? value = CachedStrings[1109];
            if (value != null)
                return value;
            // 36223 + 33 = 36256, which CachedString1110 takes as its second argument.
            value = DecodeAndCache(1109, 36223, 33);

            return value;
        }

        public static string CachedString1110()
        {
            string? value = CachedStrings[1110];
            if (value != null)
                return value;
            // Chains from 36256 by 124 to 36380, where CachedString1111 continues.
            value = DecodeAndCache(1110, 36256, 124);

            return value;
        }

        public static string CachedString1111()
        {
            string? value = CachedStrings[1111];
            if (value != null)
                return value;
            // Slot 1111: 36380 plus 111 is 36491, the second argument of CachedString1112.
            value = DecodeAndCache(1111, 36380, 111);

            return value;
        }

        public static string CachedString1112()
        {
            string? value = CachedStrings[1112];
            if (value != null)
                return value;
            // 36491 + 153 = 36644, which CachedString1113 passes next.
            value = DecodeAndCache(1112, 36491, 153);

            return value;
        }

        public static string CachedString1113()
        {
            string? value = CachedStrings[1113];
            if (value != null)
                return value;
            // Chains from 36644 by 163 to 36807, where CachedString1114 continues.
            value = DecodeAndCache(1113, 36644, 163);

            return value;
        }

        public static string CachedString1114()
        {
            string? value = CachedStrings[1114];
            if (value != null)
                return value;
            // Slot 1114: 36807 plus 157 is 36964, the second argument of CachedString1115.
            value = DecodeAndCache(1114, 36807, 157);

            return value;
        }

        public static string CachedString1115()
        {
            string? value = CachedStrings[1115];
            if (value != null)
                return value;
            // 36964 + 80 = 37044, which CachedString1116 takes as its second argument.
            value = DecodeAndCache(1115, 36964, 80);

            return value;
        }

        public static string CachedString1116()
        {
            string? value = CachedStrings[1116];
            if (value != null)
                return value;
            // Chains from 37044 by 117 to 37161, where CachedString1117 continues.
            value = DecodeAndCache(1116, 37044, 117);

            return value;
        }

        /// <summary>
        /// Highest slot here, so CachedStrings must accept index 1117 or the read below fails
        /// before any decoding.
        /// </summary>
        public static string CachedString1117()
        {
            string? value = CachedStrings[1117];
            if (value != null)
                return value;
            // 37161 plus 87 ends the chain at 37248, so the calls in this class together cover the
            // 12998 values from 24250 up to 37248.
            value = DecodeAndCache(1117, 37161, 87);

            return value;
        }
    }
}
