namespace Resources
{
    internal partial class StringTable
    {
        /// <summary>
        /// Slot 748 of CachedStrings is read first, and the null-coalescing operator runs
        /// DecodeAndCache only while that slot is null. DecodeAndCache's result is returned
        /// directly, so later calls skip it only once the slot holds a non-null value.
        /// </summary>
        public static string GetString748()
        {
            // The first argument repeats the slot index, and every method here keeps a chain: each
            // second argument equals the previous second plus the previous third, so 15825 + 4
            // gives 15829 for entry 749. If CachedStrings itself were null, indexing it would
            // throw before DecodeAndCache is reached.
            return StringTable.CachedStrings[748] ?? DecodeAndCache(748, 15825, 4);
        }

        /// <summary>
        /// Entries 748 through 766 all pass 4 as the third argument, so their second arguments rise
        /// in steps of four: 15829, 15833, 15837 and so on up to 15897.
        /// </summary>
        public static string GetString749()
        {
            // A non-null value in slot 749 is returned as it is, because the slot is read before
            // DecodeAndCache runs. The second and third arguments are then never used.
            return StringTable.CachedStrings[749] ?? DecodeAndCache(749, 15829, 4);
        }

        public static string GetString750()
        {
            return StringTable.CachedStrings[750] ?? DecodeAndCache(750, 15833, 4);
        }

        public static string GetString751()
        {
            return StringTable.CachedStrings[751] ?? DecodeAndCache(751, 15837, 4);
        }

        public static string GetString752()
        {
            // A change to one entry's third argument shifts every later second argument by the
            // same amount. Raising this 4 to 5 would move 753's start from 15845 to 15846, and so
            // on through 902.
            return StringTable.CachedStrings[752] ?? DecodeAndCache(752, 15841, 4);
        }

        public static string GetString753()
        {
            return StringTable.CachedStrings[753] ?? DecodeAndCache(753, 15845, 4);
        }

        public static string GetString754()
        {
            // 754 starts at 15849, which is 15825 plus six entries of 4 (748 to 753).
            return StringTable.CachedStrings[754] ?? DecodeAndCache(754, 15849, 4);
        }

        public static string GetString755()
        {
            return StringTable.CachedStrings[755] ?? DecodeAndCache(755, 15853, 4);
        }

        public static string GetString756()
        {
            return StringTable.CachedStrings[756] ?? DecodeAndCache(756, 15857, 4);
        }

        public static string GetString757()
        {
            return StringTable.CachedStrings[757] ?? DecodeAndCache(757, 15861, 4);
        }

        public static string GetString758()
        {
            return StringTable.CachedStrings[758] ?? DecodeAndCache(758, 15865, 4);
        }

        public static string GetString759()
        {
            return StringTable.CachedStrings[759] ?? DecodeAndCache(759, 15869, 4);
        }

        /// <summary>
        /// The slot index and the first argument must agree in each method; if they differed, the
        /// slot tested for null and the index handed to DecodeAndCache would no longer match.
        /// </summary>
        public static string GetString760()
        {
            return StringTable.CachedStrings[760] ?? DecodeAndCache(760, 15873, 4);
        }

        public static string GetString761()
        {
            return StringTable.CachedStrings[761] ?? DecodeAndCache(761, 15877, 4);
        }

        public static string GetString762()
        {
            // 762 starts at 15881 = 15825 + 14 × 4, since entries 748 through 761 all pass 4.
            return StringTable.CachedStrings[762] ?? DecodeAndCache(762, 15881, 4);
        }

        public static string GetString763()
        {
            return StringTable.CachedStrings[763] ?? DecodeAndCache(763, 15885, 4);
        }

        public static string GetString764()
        {
            return StringTable.CachedStrings[764] ?? DecodeAndCache(764, 15889, 4);
        }

        public static string GetString765()
        {
            // 765's start of 15893 plus its 4 gives 15897 for 766, the last entry before the first
            // third argument that is not 4.
            return StringTable.CachedStrings[765] ?? DecodeAndCache(765, 15893, 4);
        }

        public static string GetString766()
        {
            return StringTable.CachedStrings[766] ?? DecodeAndCache(766, 15897, 4);
        }

        /// <summary>
        /// This is the first break from the run of fours: 767 passes 7, so 15901 + 7 gives 15908 as
        /// the next start, and 768 returns to steps of four.
        /// </summary>
        public static string GetString767()
        {
            return StringTable.CachedStrings[767] ?? DecodeAndCache(767, 15901, 7);
        }

        public static string GetString768()
        {
            return StringTable.CachedStrings[768] ?? DecodeAndCache(768, 15908, 4);
        }

        public static string GetString769()
        {
            return StringTable.CachedStrings[769] ?? DecodeAndCache(769, 15912, 4);
        }

        public static string GetString770()
        {
            return StringTable.CachedStrings[770] ?? DecodeAndCache(770, 15916, 4);
        }

        public static string GetString771()
        {
            return StringTable.CachedStrings[771] ?? DecodeAndCache(771, 15920, 4);
        }

        public static string GetString772()
        {
            return StringTable.CachedStrings[772] ?? DecodeAndCache(772, 15924, 4);
        }

        public static string GetString773()
        {
            return StringTable.CachedStrings[773] ?? DecodeAndCache(773, 15928, 4);
        }

        /// <summary>
        /// 774 passes 9, so 15932 + 9 = 15941 for 775. Then 775 and 776 each pass 8, giving 15949
        /// and then 15957.
        /// </summary>
        public static string GetString774()
        {
            return StringTable.CachedStrings[774] ?? DecodeAndCache(774, 15932, 9);
        }

        public static string GetString775()
        {
            // The chain adds each entry's own third argument rather than a fixed step, so 775's 8
            // follows 774's 9 without any adjustment: 15941 + 8 = 15949.
            return StringTable.CachedStrings[775] ?? DecodeAndCache(775, 15941, 8);
        }

        public static string GetString776()
        {
            return StringTable.CachedStrings[776] ?? DecodeAndCache(776, 15949, 8);
        }

        public static string GetString777()
        {
            return StringTable.CachedStrings[777] ?? DecodeAndCache(777, 15957, 4);
        }

        /// <summary>
        /// 777's four units bring the chain to 15961. 778, 779 and 780 each pass 8, so they start
        /// at 15961, 15969 and 15977, and 781 starts at 15985.
        /// </summary>
        public static string GetString778()
        {
            return StringTable.CachedStrings[778] ?? DecodeAndCache(778, 15961, 8);
        }

        public static string GetString779()
        {
            return StringTable.CachedStrings[779] ?? DecodeAndCache(779, 15969, 8);
        }

        public static string GetString780()
        {
            return StringTable.CachedStrings[780] ?? DecodeAndCache(780, 15977, 8);
        }

        public static string GetString781()
        {
            return StringTable.CachedStrings[781] ?? DecodeAndCache(781, 15985, 4);
        }

        public static string GetString782()
        {
            return StringTable.CachedStrings[782] ?? DecodeAndCache(782, 15989, 4);
        }

        public static string GetString783()
        {
            return StringTable.CachedStrings[783] ?? DecodeAndCache(783, 15993, 4);
        }

        /// <summary>
        /// 784 through 791 pass 9, 8, 11, 8, 8, 8, 9 and 8. These sum to 69, and 15997 + 69 =
        /// 16066, exactly where 792 begins.
        /// </summary>
        public static string GetString784()
        {
            return StringTable.CachedStrings[784] ?? DecodeAndCache(784, 15997, 9);
        }

        public static string GetString785()
        {
            return StringTable.CachedStrings[785] ?? DecodeAndCache(785, 16006, 8);
        }

        public static string GetString786()
        {
            // 786 passes 11, so 16014 + 11 = 16025 for 787.
            return StringTable.CachedStrings[786] ?? DecodeAndCache(786, 16014, 11);
        }

        public static string GetString787()
        {
            return StringTable.CachedStrings[787] ?? DecodeAndCache(787, 16025, 8);
        }

        public static string GetString788()
        {
            return StringTable.CachedStrings[788] ?? DecodeAndCache(788, 16033, 8);
        }

        public static string GetString789()
        {
            return StringTable.CachedStrings[789] ?? DecodeAndCache(789, 16041, 8);
        }

        public static string GetString790()
        {
            return StringTable.CachedStrings[790] ?? DecodeAndCache(790, 16049, 9);
        }

        public static string GetString791()
        {
            return StringTable.CachedStrings[791] ?? DecodeAndCache(791, 16058, 8);
        }

        /// <summary>
        /// Six entries of 4 (792 to 797) move the chain from 16066 to 16090, the start used by 798.
        /// </summary>
        public static string GetString792()
        {
            return StringTable.CachedStrings[792] ?? DecodeAndCache(792, 16066, 4);
        }

        public static string GetString793()
        {
            return StringTable.CachedStrings[793] ?? DecodeAndCache(793, 16070, 4);
        }

        public static string GetString794()
        {
            return StringTable.CachedStrings[794] ?? DecodeAndCache(794, 16074, 4);
        }

        public static string GetString795()
        {
            // 795 starts at 16078, four units after 794 at 16074.
            return StringTable.CachedStrings[795] ?? DecodeAndCache(795, 16078, 4);
        }

        public static string GetString796()
        {
            return StringTable.CachedStrings[796] ?? DecodeAndCache(796, 16082, 4);
        }

        public static string GetString797()
        {
            return StringTable.CachedStrings[797] ?? DecodeAndCache(797, 16086, 4);
        }

        public static string GetString798()
        {
            return StringTable.CachedStrings[798] ?? DecodeAndCache(798, 16090, 8);
        }

        /// <summary>
        /// 799 through 806 each pass 9, so these eight entries cover 72 units: 16098 + 72 = 16170,
        /// the start of 807.
        /// </summary>
        public static string GetString799()
        {
            return StringTable.CachedStrings[799] ?? DecodeAndCache(799, 16098, 9);
        }

        public static string GetString800()
        {
            return StringTable.CachedStrings[800] ?? DecodeAndCache(800, 16107, 9);
        }

        public static string GetString801()
        {
            return StringTable.CachedStrings[801] ?? DecodeAndCache(801, 16116, 9);
        }

        public static string GetString802()
        {
            return StringTable.CachedStrings[802] ?? DecodeAndCache(802, 16125, 9);
        }

        public static string GetString803()
        {
            // 803 starts at 16134, which is 16098 plus four entries of 9 (799 to 802).
            return StringTable.CachedStrings[803] ?? DecodeAndCache(803, 16134, 9);
        }

        public static string GetString804()
        {
            return StringTable.CachedStrings[804] ?? DecodeAndCache(804, 16143, 9);
        }

        public static string GetString805()
        {
            return StringTable.CachedStrings[805] ?? DecodeAndCache(805, 16152, 9);
        }

        public static string GetString806()
        {
            return StringTable.CachedStrings[806] ?? DecodeAndCache(806, 16161, 9);
        }

        public static string GetString807()
        {
            // 807 passes 8 after a run of nines, so 16170 + 8 = 16178 for 808.
            return StringTable.CachedStrings[807] ?? DecodeAndCache(807, 16170, 8);
        }

        public static string GetString808()
        {
            return StringTable.CachedStrings[808] ?? DecodeAndCache(808, 16178, 11);
        }

        /// <summary>
        /// 809 passes 23, the largest third argument up to this point, so 16189 + 23 = 16212 for
        /// 810.
        /// </summary>
        public static string GetString809()
        {
            return StringTable.CachedStrings[809] ?? DecodeAndCache(809, 16189, 23);
        }

        public static string GetString810()
        {
            return StringTable.CachedStrings[810] ?? DecodeAndCache(810, 16212, 14);
        }

        /// <summary>
        /// A third argument of 1 follows the same sum rule as any other: 811 starts at 16226 and
        /// 812 at 16227, one unit later.
        /// </summary>
        public static string GetString811()
        {
            return StringTable.CachedStrings[811] ?? DecodeAndCache(811, 16226, 1);
        }

        public static string GetString812()
        {
            // 812 passes 11 from 16227, so 813 begins at 16238.
            return StringTable.CachedStrings[812] ?? DecodeAndCache(812, 16227, 11);
        }

        public static string GetString813()
        {
            return StringTable.CachedStrings[813] ?? DecodeAndCache(813, 16238, 7);
        }

        public static string GetString814()
        {
            return StringTable.CachedStrings[814] ?? DecodeAndCache(814, 16245, 6);
        }

        public static string GetString815()
        {
            // 815 passes 7, so 16251 + 7 = 16258 for 816.
            return StringTable.CachedStrings[815] ?? DecodeAndCache(815, 16251, 7);
        }

        public static string GetString816()
        {
            return StringTable.CachedStrings[816] ?? DecodeAndCache(816, 16258, 3);
        }

        /// <summary>
        /// 816 passes 3 and 817 passes 1, so 16258 + 3 = 16261, and 16261 + 1 = 16262 for 818.
        /// </summary>
        public static string GetString817()
        {
            return StringTable.CachedStrings[817] ?? DecodeAndCache(817, 16261, 1);
        }

        public static string GetString818()
        {
            return StringTable.CachedStrings[818] ?? DecodeAndCache(818, 16262, 5);
        }

        public static string GetString819()
        {
            return StringTable.CachedStrings[819] ?? DecodeAndCache(819, 16267, 15);
        }

        public static string GetString820()
        {
            return StringTable.CachedStrings[820] ?? DecodeAndCache(820, 16282, 18);
        }

        /// <summary>
        /// From 821 to 839 the third arguments vary between 6 and 45, yet the same sum rule holds:
        /// 821 passes 28, so 16300 + 28 = 16328.
        /// </summary>
        public static string GetString821()
        {
            return StringTable.CachedStrings[821] ?? DecodeAndCache(821, 16300, 28);
        }

        public static string GetString822()
        {
            return StringTable.CachedStrings[822] ?? DecodeAndCache(822, 16328, 6);
        }

        public static string GetString823()
        {
            // 823 passes 26, so 16334 + 26 = 16360 for 824.
            return StringTable.CachedStrings[823] ?? DecodeAndCache(823, 16334, 26);
        }

        public static string GetString824()
        {
            return StringTable.CachedStrings[824] ?? DecodeAndCache(824, 16360, 23);
        }

        public static string GetString825()
        {
            return StringTable.CachedStrings[825] ?? DecodeAndCache(825, 16383, 19);
        }

        public static string GetString826()
        {
            return StringTable.CachedStrings[826] ?? DecodeAndCache(826, 16402, 20);
        }

        public static string GetString827()
        {
            // 827 passes 29, so 16422 + 29 = 16451 for 828.
            return StringTable.CachedStrings[827] ?? DecodeAndCache(827, 16422, 29);
        }

        public static string GetString828()
        {
            return StringTable.CachedStrings[828] ?? DecodeAndCache(828, 16451, 18);
        }

        public static string GetString829()
        {
            return StringTable.CachedStrings[829] ?? DecodeAndCache(829, 16469, 25);
        }

        public static string GetString830()
        {
            return StringTable.CachedStrings[830] ?? DecodeAndCache(830, 16494, 27);
        }

        public static string GetString831()
        {
            return StringTable.CachedStrings[831] ?? DecodeAndCache(831, 16521, 34);
        }

        public static string GetString832()
        {
            return StringTable.CachedStrings[832] ?? DecodeAndCache(832, 16555, 23);
        }

        /// <summary>
        /// 833 passes 45, the largest third argument up to this point, so 16578 + 45 = 16623 for
        /// 834.
        /// </summary>
        public static string GetString833()
        {
            return StringTable.CachedStrings[833] ?? DecodeAndCache(833, 16578, 45);
        }

        public static string GetString834()
        {
            return StringTable.CachedStrings[834] ?? DecodeAndCache(834, 16623, 18);
        }

        public static string GetString835()
        {
            return StringTable.CachedStrings[835] ?? DecodeAndCache(835, 16641, 29);
        }

        public static string GetString836()
        {
            return StringTable.CachedStrings[836] ?? DecodeAndCache(836, 16670, 27);
        }

        public static string GetString837()
        {
            // 837 passes 22, so 16697 + 22 = 16719 for 838.
            return StringTable.CachedStrings[837] ?? DecodeAndCache(837, 16697, 22);
        }

        public static string GetString838()
        {
            return StringTable.CachedStrings[838] ?? DecodeAndCache(838, 16719, 12);
        }

        public static string GetString839()
        {
            return StringTable.CachedStrings[839] ?? DecodeAndCache(839, 16731, 25);
        }

        public static string GetString840()
        {
            return StringTable.CachedStrings[840] ?? DecodeAndCache(840, 16756, 6);
        }

        public static string GetString841()
        {
            // 841 passes 13, so 16762 + 13 = 16775 for 842.
            return StringTable.CachedStrings[841] ?? DecodeAndCache(841, 16762, 13);
        }

        public static string GetString842()
        {
            return StringTable.CachedStrings[842] ?? DecodeAndCache(842, 16775, 7);
        }

        public static string GetString843()
        {
            return StringTable.CachedStrings[843] ?? DecodeAndCache(843, 16782, 8);
        }

        public static string GetString844()
        {
            return StringTable.CachedStrings[844] ?? DecodeAndCache(844, 16790, 10);
        }

        public static string GetString845()
        {
            return StringTable.CachedStrings[845] ?? DecodeAndCache(845, 16800, 14);
        }

        /// <summary>
        /// 846 and 847 both pass 31, so 16814 + 31 = 16845, and 16845 + 31 = 16876.
        /// </summary>
        public static string GetString846()
        {
            return StringTable.CachedStrings[846] ?? DecodeAndCache(846, 16814, 31);
        }

        public static string GetString847()
        {
            return StringTable.CachedStrings[847] ?? DecodeAndCache(847, 16845, 31);
        }

        public static string GetString848()
        {
            return StringTable.CachedStrings[848] ?? DecodeAndCache(848, 16876, 15);
        }

        public static string GetString849()
        {
            return StringTable.CachedStrings[849] ?? DecodeAndCache(849, 16891, 4);
        }

        /// <summary>
        /// 850 and 851 pass 3 each, stepping the chain 16895 to 16898 to 16901.
        /// </summary>
        public static string GetString850()
        {
            return StringTable.CachedStrings[850] ?? DecodeAndCache(850, 16895, 3);
        }

        public static string GetString851()
        {
            return StringTable.CachedStrings[851] ?? DecodeAndCache(851, 16898, 3);
        }

        public static string GetString852()
        {
            return StringTable.CachedStrings[852] ?? DecodeAndCache(852, 16901, 5);
        }

        public static string GetString853()
        {
            return StringTable.CachedStrings[853] ?? DecodeAndCache(853, 16906, 11);
        }

        /// <summary>
        /// 854 passes 42, so 16917 + 42 = 16959 for 855.
        /// </summary>
        public static string GetString854()
        {
            return StringTable.CachedStrings[854] ?? DecodeAndCache(854, 16917, 42);
        }

        public static string GetString855()
        {
            return StringTable.CachedStrings[855] ?? DecodeAndCache(855, 16959, 27);
        }

        public static string GetString856()
        {
            return StringTable.CachedStrings[856] ?? DecodeAndCache(856, 16986, 24);
        }

        public static string GetString857()
        {
            // 856's 24 took the chain from 16986 to 17010, and 857's 35 then gives 17045 for 858.
            return StringTable.CachedStrings[857] ?? DecodeAndCache(857, 17010, 35);
        }

        public static string GetString858()
        {
            return StringTable.CachedStrings[858] ?? DecodeAndCache(858, 17045, 30);
        }

        public static string GetString859()
        {
            return StringTable.CachedStrings[859] ?? DecodeAndCache(859, 17075, 34);
        }

        public static string GetString860()
        {
            return StringTable.CachedStrings[860] ?? DecodeAndCache(860, 17109, 32);
        }

        public static string GetString861()
        {
            return StringTable.CachedStrings[861] ?? DecodeAndCache(861, 17141, 31);
        }

        public static string GetString862()
        {
            return StringTable.CachedStrings[862] ?? DecodeAndCache(862, 17172, 29);
        }

        public static string GetString863()
        {
            return StringTable.CachedStrings[863] ?? DecodeAndCache(863, 17201, 35);
        }

        /// <summary>
        /// 864, 865 and 866 each pass 5, giving starts of 17236, 17241 and 17246, and 867 begins at
        /// 17251.
        /// </summary>
        public static string GetString864()
        {
            return StringTable.CachedStrings[864] ?? DecodeAndCache(864, 17236, 5);
        }

        public static string GetString865()
        {
            return StringTable.CachedStrings[865] ?? DecodeAndCache(865, 17241, 5);
        }

        public static string GetString866()
        {
            return StringTable.CachedStrings[866] ?? DecodeAndCache(866, 17246, 5);
        }

        public static string GetString867()
        {
            return StringTable.CachedStrings[867] ?? DecodeAndCache(867, 17251, 11);
        }

        public static string GetString868()
        {
            // 868 passes 26, so 17262 + 26 = 17288, the start of the single-unit entry 869.
            return StringTable.CachedStrings[868] ?? DecodeAndCache(868, 17262, 26);
        }

        /// <summary>
        /// 869 passes 1, so 870 begins at 17289, one past 17288.
        /// </summary>
        public static string GetString869()
        {
            return StringTable.CachedStrings[869] ?? DecodeAndCache(869, 17288, 1);
        }

        public static string GetString870()
        {
            return StringTable.CachedStrings[870] ?? DecodeAndCache(870, 17289, 12);
        }

        /// <summary>
        /// 871 passes 68, the largest third argument up to this point, so 17301 + 68 = 17369 for
        /// 872.
        /// </summary>
        public static string GetString871()
        {
            return StringTable.CachedStrings[871] ?? DecodeAndCache(871, 17301, 68);
        }

        public static string GetString872()
        {
            return StringTable.CachedStrings[872] ?? DecodeAndCache(872, 17369, 22);
        }

        public static string GetString873()
        {
            return StringTable.CachedStrings[873] ?? DecodeAndCache(873, 17391, 32);
        }

        public static string GetString874()
        {
            return StringTable.CachedStrings[874] ?? DecodeAndCache(874, 17423, 24);
        }

        public static string GetString875()
        {
            // 875 passes 39, so 17447 + 39 = 17486 for 876.
            return StringTable.CachedStrings[875] ?? DecodeAndCache(875, 17447, 39);
        }

        public static string GetString876()
        {
            return StringTable.CachedStrings[876] ?? DecodeAndCache(876, 17486, 33);
        }

        public static string GetString877()
        {
            return StringTable.CachedStrings[877] ?? DecodeAndCache(877, 17519, 40);
        }

        public static string GetString878()
        {
            return StringTable.CachedStrings[878] ?? DecodeAndCache(878, 17559, 28);
        }

        public static string GetString879()
        {
            return StringTable.CachedStrings[879] ?? DecodeAndCache(879, 17587, 29);
        }

        /// <summary>
        /// 880 and 883 both pass 52: 17616 + 52 = 17668 for 881, and 17729 + 52 = 17781 for 884.
        /// </summary>
        public static string GetString880()
        {
            return StringTable.CachedStrings[880] ?? DecodeAndCache(880, 17616, 52);
        }

        public static string GetString881()
        {
            return StringTable.CachedStrings[881] ?? DecodeAndCache(881, 17668, 17);
        }

        public static string GetString882()
        {
            return StringTable.CachedStrings[882] ?? DecodeAndCache(882, 17685, 44);
        }

        public static string GetString883()
        {
            // 883 starts at 17729, which is 17685 plus 44, the third argument of 882.
            return StringTable.CachedStrings[883] ?? DecodeAndCache(883, 17729, 52);
        }

        public static string GetString884()
        {
            return StringTable.CachedStrings[884] ?? DecodeAndCache(884, 17781, 23);
        }

        public static string GetString885()
        {
            return StringTable.CachedStrings[885] ?? DecodeAndCache(885, 17804, 21);
        }

        public static string GetString886()
        {
            return StringTable.CachedStrings[886] ?? DecodeAndCache(886, 17825, 33);
        }

        public static string GetString887()
        {
            return StringTable.CachedStrings[887] ?? DecodeAndCache(887, 17858, 23);
        }

        /// <summary>
        /// 888 passes 1, so 17881 + 1 = 17882 for 889.
        /// </summary>
        public static string GetString888()
        {
            return StringTable.CachedStrings[888] ?? DecodeAndCache(888, 17881, 1);
        }

        public static string GetString889()
        {
            return StringTable.CachedStrings[889] ?? DecodeAndCache(889, 17882, 32);
        }

        /// <summary>
        /// 889 and 890 pass 32 each, stepping the chain 17882 to 17914 to 17946.
        /// </summary>
        public static string GetString890()
        {
            return StringTable.CachedStrings[890] ?? DecodeAndCache(890, 17914, 32);
        }

        public static string GetString891()
        {
            return StringTable.CachedStrings[891] ?? DecodeAndCache(891, 17946, 40);
        }

        public static string GetString892()
        {
            // 892 passes 39, so 17986 + 39 = 18025 for 893.
            return StringTable.CachedStrings[892] ?? DecodeAndCache(892, 17986, 39);
        }

        public static string GetString893()
        {
            return StringTable.CachedStrings[893] ?? DecodeAndCache(893, 18025, 27);
        }

        public static string GetString894()
        {
            return StringTable.CachedStrings[894] ?? DecodeAndCache(894, 18052, 8);
        }

        public static string GetString895()
        {
            return StringTable.CachedStrings[895] ?? DecodeAndCache(895, 18060, 13);
        }

        /// <summary>
        /// 896 passes 69, the largest third argument in this file, so 18073 + 69 = 18142 for 897.
        /// </summary>
        public static string GetString896()
        {
            return StringTable.CachedStrings[896] ?? DecodeAndCache(896, 18073, 69);
        }

        public static string GetString897()
        {
            // 897 passes 61, so 18142 + 61 = 18203 for 898.
            return StringTable.CachedStrings[897] ?? DecodeAndCache(897, 18142, 61);
        }

        public static string GetString898()
        {
            return StringTable.CachedStrings[898] ?? DecodeAndCache(898, 18203, 13);
        }

        /// <summary>
        /// 899 passes 57, so 18216 + 57 = 18273 for 900.
        /// </summary>
        public static string GetString899()
        {
            return StringTable.CachedStrings[899] ?? DecodeAndCache(899, 18216, 57);
        }

        public static string GetString900()
        {
            // 900 passes 36, so 18273 + 36 = 18309 for 901. Adding 901's 13 then leads to 18322
            // for 902.
            return StringTable.CachedStrings[900] ?? DecodeAndCache(900, 18273, 36);
        }

        public static string GetString901()
        {
            return StringTable.CachedStrings[901] ?? DecodeAndCache(901, 18309, 13);
        }

        /// <summary>
        /// 902 is the highest slot read here, so CachedStrings must accept index 902, and an array
        /// would need at least 903 elements. A smaller collection makes this indexing throw before
        /// DecodeAndCache is reached.
        /// </summary>
        public static string GetString902()
        {
            // The chain ends at 18322 + 54 = 18376. The second arguments here run from 15825 to
            // 18322, and together the entries cover 18376 − 15825 = 2551 units.
            return StringTable.CachedStrings[902] ?? DecodeAndCache(902, 18322, 54);
        }
    }
}
