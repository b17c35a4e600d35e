/*
 * Maps each index from 749 to 1116 to a string, using an already-stored entry when one exists and
 * otherwise computing it from a packed region. Each of the 368 accessors reads slot i of
 * CachedStrings and returns it when it is not null. When the slot is null, it calls DecodeString
 * with the same index and a start and length. Each start equals the previous entry's start plus
 * its length, so the entries lie back to back from 28105 to 47973. Every accessor has the same
 * shape and differs only in these numbers, which must stay consistent with one another.
 */
namespace App.Resources
{
    internal partial class StringTable
    {
        /// <summary>
        /// The first entry starts at 28105 and is 123 long, so it ends at 28105 + 123 = 28228,
        /// which is where 750 starts. Index 749 appears twice, as the CachedStrings subscript and
        /// as DecodeString's first argument, and the two must match. Otherwise the slot that is
        /// checked and the index that is decoded would belong to different strings.
        /// </summary>
        public static string CachedString749() => CachedStrings[749] ?? DecodeString(749, 28105, 123);
        /// <summary>
        /// Chains from 749: 28228 is 28105 + 123. This entry covers 28228 up to, but not including,
        /// 28234. The next accessor's start is always this start plus this length, and a change to
        /// one length shifts every later start.
        /// </summary>
        public static string CachedString750() => CachedStrings[750] ?? DecodeString(750, 28228, 6);
        public static string CachedString751() => CachedStrings[751] ?? DecodeString(751, 28234, 8);
        public static string CachedString752() => CachedStrings[752] ?? DecodeString(752, 28242, 4);
        public static string CachedString753() => CachedStrings[753] ?? DecodeString(753, 28246, 9);
        public static string CachedString754() => CachedStrings[754] ?? DecodeString(754, 28255, 8);
        public static string CachedString755() => CachedStrings[755] ?? DecodeString(755, 28263, 8);
        public static string CachedString756() => CachedStrings[756] ?? DecodeString(756, 28271, 12);
        public static string CachedString757() => CachedStrings[757] ?? DecodeString(757, 28283, 6);
        public static string CachedString758() => CachedStrings[758] ?? DecodeString(758, 28289, 8);
        /// <summary>
        /// A longer entry: 28297 + 62 = 28359, which is the start passed for 760. The ?? operator
        /// only checks for null, so any non-null value already in slot 759 is returned and
        /// DecodeString is not called.
        /// </summary>
        public static string CachedString759() => CachedStrings[759] ?? DecodeString(759, 28297, 62);
        public static string CachedString760() => CachedStrings[760] ?? DecodeString(760, 28359, 45);
        public static string CachedString761() => CachedStrings[761] ?? DecodeString(761, 28404, 64);
        public static string CachedString762() => CachedStrings[762] ?? DecodeString(762, 28468, 117);
        public static string CachedString763() => CachedStrings[763] ?? DecodeString(763, 28585, 112);
        /// <summary>
        /// At 128 this is one of the longer entries in the early run. 28697 + 128 = 28825 matches
        /// 765's start, which confirms again that the entries have no gap or overlap between them.
        /// </summary>
        public static string CachedString764() => CachedStrings[764] ?? DecodeString(764, 28697, 128);
        public static string CachedString765() => CachedStrings[765] ?? DecodeString(765, 28825, 66);
        public static string CachedString766() => CachedStrings[766] ?? DecodeString(766, 28891, 10);
        public static string CachedString767() => CachedStrings[767] ?? DecodeString(767, 28901, 66);
        public static string CachedString768() => CachedStrings[768] ?? DecodeString(768, 28967, 73);
        public static string CachedString769() => CachedStrings[769] ?? DecodeString(769, 29040, 58);
        public static string CachedString770() => CachedStrings[770] ?? DecodeString(770, 29098, 52);
        public static string CachedString771() => CachedStrings[771] ?? DecodeString(771, 29150, 9);
        public static string CachedString772() => CachedStrings[772] ?? DecodeString(772, 29159, 75);
        public static string CachedString773() => CachedStrings[773] ?? DecodeString(773, 29234, 24);
        public static string CachedString774() => CachedStrings[774] ?? DecodeString(774, 29258, 9);
        public static string CachedString775() => CachedStrings[775] ?? DecodeString(775, 29267, 24);
        public static string CachedString776() => CachedStrings[776] ?? DecodeString(776, 29291, 38);
        public static string CachedString777() => CachedStrings[777] ?? DecodeString(777, 29329, 108);
        public static string CachedString778() => CachedStrings[778] ?? DecodeString(778, 29437, 7);
        public static string CachedString779() => CachedStrings[779] ?? DecodeString(779, 29444, 8);
        /// <summary>
        /// Three-long entries appear here: 780 spans 29452 to 29455, and 781 takes the next three
        /// up to 29458. Short and long lengths alternate freely; the only rule the numbers keep is
        /// that each start follows the previous end.
        /// </summary>
        public static string CachedString780() => CachedStrings[780] ?? DecodeString(780, 29452, 3);
        /// <summary>
        /// Picks up exactly where 780 ends: 29452 + 3 = 29455. If this start were 29454 instead,
        /// the two entries would share a position and 781 would no longer begin at 780's end.
        /// </summary>
        public static string CachedString781() => CachedStrings[781] ?? DecodeString(781, 29455, 3);
        public static string CachedString782() => CachedStrings[782] ?? DecodeString(782, 29458, 10);
        public static string CachedString783() => CachedStrings[783] ?? DecodeString(783, 29468, 10);
        public static string CachedString784() => CachedStrings[784] ?? DecodeString(784, 29478, 9);
        public static string CachedString785() => CachedStrings[785] ?? DecodeString(785, 29487, 12);
        public static string CachedString786() => CachedStrings[786] ?? DecodeString(786, 29499, 7);
        public static string CachedString787() => CachedStrings[787] ?? DecodeString(787, 29506, 9);
        public static string CachedString788() => CachedStrings[788] ?? DecodeString(788, 29515, 56);
        public static string CachedString789() => CachedStrings[789] ?? DecodeString(789, 29571, 52);
        public static string CachedString790() => CachedStrings[790] ?? DecodeString(790, 29623, 57);
        /// <summary>
        /// A run of three long entries starts here. 29680 + 102 = 29782 for 792, then 29782 + 106 =
        /// 29888 for 793, then 29888 + 119 = 30007 for 794. Each start still equals the previous
        /// start plus its length.
        /// </summary>
        public static string CachedString791() => CachedStrings[791] ?? DecodeString(791, 29680, 102);
        public static string CachedString792() => CachedStrings[792] ?? DecodeString(792, 29782, 106);
        public static string CachedString793() => CachedStrings[793] ?? DecodeString(793, 29888, 119);
        public static string CachedString794() => CachedStrings[794] ?? DecodeString(794, 30007, 40);
        public static string CachedString795() => CachedStrings[795] ?? DecodeString(795, 30047, 8);
        public static string CachedString796() => CachedStrings[796] ?? DecodeString(796, 30055, 70);
        public static string CachedString797() => CachedStrings[797] ?? DecodeString(797, 30125, 86);
        public static string CachedString798() => CachedStrings[798] ?? DecodeString(798, 30211, 56);
        public static string CachedString799() => CachedStrings[799] ?? DecodeString(799, 30267, 47);
        /// <summary>
        /// Index 800 starts at 30314 and is 6 long, ending at 30320, which is 801's start. The
        /// three-digit index pattern continues without change up to 999 and moves to four digits at
        /// 1000.
        /// </summary>
        public static string CachedString800() => CachedStrings[800] ?? DecodeString(800, 30314, 6);
        public static string CachedString801() => CachedStrings[801] ?? DecodeString(801, 30320, 64);
        public static string CachedString802() => CachedStrings[802] ?? DecodeString(802, 30384, 13);
        public static string CachedString803() => CachedStrings[803] ?? DecodeString(803, 30397, 4);
        public static string CachedString804() => CachedStrings[804] ?? DecodeString(804, 30401, 11);
        public static string CachedString805() => CachedStrings[805] ?? DecodeString(805, 30412, 29);
        public static string CachedString806() => CachedStrings[806] ?? DecodeString(806, 30441, 94);
        public static string CachedString807() => CachedStrings[807] ?? DecodeString(807, 30535, 8);
        public static string CachedString808() => CachedStrings[808] ?? DecodeString(808, 30543, 12);
        /// <summary>
        /// One of the shortest entries so far: 30555 + 3 = 30558, the start for 810. Short lengths
        /// and long lengths go through the same null check and the same call.
        /// </summary>
        public static string CachedString809() => CachedStrings[809] ?? DecodeString(809, 30555, 3);
        public static string CachedString810() => CachedStrings[810] ?? DecodeString(810, 30558, 13);
        public static string CachedString811() => CachedStrings[811] ?? DecodeString(811, 30571, 12);
        public static string CachedString812() => CachedStrings[812] ?? DecodeString(812, 30583, 11);
        public static string CachedString813() => CachedStrings[813] ?? DecodeString(813, 30594, 11);
        public static string CachedString814() => CachedStrings[814] ?? DecodeString(814, 30605, 6);
        public static string CachedString815() => CachedStrings[815] ?? DecodeString(815, 30611, 8);
        public static string CachedString816() => CachedStrings[816] ?? DecodeString(816, 30619, 63);
        public static string CachedString817() => CachedStrings[817] ?? DecodeString(817, 30682, 44);
        public static string CachedString818() => CachedStrings[818] ?? DecodeString(818, 30726, 48);
        public static string CachedString819() => CachedStrings[819] ?? DecodeString(819, 30774, 111);
        public static string CachedString820() => CachedStrings[820] ?? DecodeString(820, 30885, 123);
        /// <summary>
        /// The longest entry before 872: 31008 + 135 = 31143, which is 822's start. A long entry
        /// changes nothing in the accessor's flow; it returns the slot when non-null and calls
        /// DecodeString otherwise.
        /// </summary>
        public static string CachedString821() => CachedStrings[821] ?? DecodeString(821, 31008, 135);
        public static string CachedString822() => CachedStrings[822] ?? DecodeString(822, 31143, 44);
        public static string CachedString823() => CachedStrings[823] ?? DecodeString(823, 31187, 10);
        public static string CachedString824() => CachedStrings[824] ?? DecodeString(824, 31197, 61);
        public static string CachedString825() => CachedStrings[825] ?? DecodeString(825, 31258, 80);
        public static string CachedString826() => CachedStrings[826] ?? DecodeString(826, 31338, 61);
        public static string CachedString827() => CachedStrings[827] ?? DecodeString(827, 31399, 45);
        public static string CachedString828() => CachedStrings[828] ?? DecodeString(828, 31444, 9);
        public static string CachedString829() => CachedStrings[829] ?? DecodeString(829, 31453, 61);
        public static string CachedString830() => CachedStrings[830] ?? DecodeString(830, 31514, 12);
        public static string CachedString831() => CachedStrings[831] ?? DecodeString(831, 31526, 37);
        public static string CachedString832() => CachedStrings[832] ?? DecodeString(832, 31563, 98);
        public static string CachedString833() => CachedStrings[833] ?? DecodeString(833, 31661, 5);
        /// <summary>
        /// Three long: 31666 to 31669, with 835 starting at 31669. An accessor's index tells
        /// nothing about its length; the length is only the third argument, and it decides where
        /// the following entry starts.
        /// </summary>
        public static string CachedString834() => CachedStrings[834] ?? DecodeString(834, 31666, 3);
        public static string CachedString835() => CachedStrings[835] ?? DecodeString(835, 31669, 10);
        public static string CachedString836() => CachedStrings[836] ?? DecodeString(836, 31679, 8);
        public static string CachedString837() => CachedStrings[837] ?? DecodeString(837, 31687, 7);
        public static string CachedString838() => CachedStrings[838] ?? DecodeString(838, 31694, 13);
        public static string CachedString839() => CachedStrings[839] ?? DecodeString(839, 31707, 51);
        public static string CachedString840() => CachedStrings[840] ?? DecodeString(840, 31758, 42);
        public static string CachedString841() => CachedStrings[841] ?? DecodeString(841, 31800, 48);
        public static string CachedString842() => CachedStrings[842] ?? DecodeString(842, 31848, 94);
        public static string CachedString843() => CachedStrings[843] ?? DecodeString(843, 31942, 110);
        public static string CachedString844() => CachedStrings[844] ?? DecodeString(844, 32052, 103);
        public static string CachedString845() => CachedStrings[845] ?? DecodeString(845, 32155, 35);
        public static string CachedString846() => CachedStrings[846] ?? DecodeString(846, 32190, 9);
        public static string CachedString847() => CachedStrings[847] ?? DecodeString(847, 32199, 62);
        public static string CachedString848() => CachedStrings[848] ?? DecodeString(848, 32261, 67);
        public static string CachedString849() => CachedStrings[849] ?? DecodeString(849, 32328, 56);
        public static string CachedString850() => CachedStrings[850] ?? DecodeString(850, 32384, 41);
        public static string CachedString851() => CachedStrings[851] ?? DecodeString(851, 32425, 6);
        public static string CachedString852() => CachedStrings[852] ?? DecodeString(852, 32431, 70);
        public static string CachedString853() => CachedStrings[853] ?? DecodeString(853, 32501, 16);
        public static string CachedString854() => CachedStrings[854] ?? DecodeString(854, 32517, 5);
        public static string CachedString855() => CachedStrings[855] ?? DecodeString(855, 32522, 25);
        public static string CachedString856() => CachedStrings[856] ?? DecodeString(856, 32547, 25);
        public static string CachedString857() => CachedStrings[857] ?? DecodeString(857, 32572, 111);
        public static string CachedString858() => CachedStrings[858] ?? DecodeString(858, 32683, 5);
        /// <summary>
        /// Two three-long entries in a row: 859 covers 32688 to 32691 and 860 covers 32691 to
        /// 32694. Neighbouring entries are independent apart from the shared boundary, so the cache
        /// state of one slot has no effect on the other.
        /// </summary>
        public static string CachedString859() => CachedStrings[859] ?? DecodeString(859, 32688, 3);
        /// <summary>
        /// Starts at 32691, the end of 859, and its own end of 32694 is the start of 861. Moving
        /// any of these starts by even one position would break the back-to-back layout.
        /// </summary>
        public static string CachedString860() => CachedStrings[860] ?? DecodeString(860, 32691, 3);
        public static string CachedString861() => CachedStrings[861] ?? DecodeString(861, 32694, 11);
        public static string CachedString862() => CachedStrings[862] ?? DecodeString(862, 32705, 10);
        public static string CachedString863() => CachedStrings[863] ?? DecodeString(863, 32715, 7);
        public static string CachedString864() => CachedStrings[864] ?? DecodeString(864, 32722, 10);
        public static string CachedString865() => CachedStrings[865] ?? DecodeString(865, 32732, 7);
        public static string CachedString866() => CachedStrings[866] ?? DecodeString(866, 32739, 10);
        public static string CachedString867() => CachedStrings[867] ?? DecodeString(867, 32749, 65);
        public static string CachedString868() => CachedStrings[868] ?? DecodeString(868, 32814, 57);
        public static string CachedString869() => CachedStrings[869] ?? DecodeString(869, 32871, 60);
        public static string CachedString870() => CachedStrings[870] ?? DecodeString(870, 32931, 128);
        public static string CachedString871() => CachedStrings[871] ?? DecodeString(871, 33059, 117);
        /// <summary>
        /// The longest entry up to this point: 33176 + 155 = 33331, which is 873's start. As with
        /// every accessor, the subscript 872 and DecodeString's first argument 872 must agree.
        /// </summary>
        public static string CachedString872() => CachedStrings[872] ?? DecodeString(872, 33176, 155);
        public static string CachedString873() => CachedStrings[873] ?? DecodeString(873, 33331, 43);
        public static string CachedString874() => CachedStrings[874] ?? DecodeString(874, 33374, 12);
        public static string CachedString875() => CachedStrings[875] ?? DecodeString(875, 33386, 86);
        public static string CachedString876() => CachedStrings[876] ?? DecodeString(876, 33472, 89);
        public static string CachedString877() => CachedStrings[877] ?? DecodeString(877, 33561, 73);
        public static string CachedString878() => CachedStrings[878] ?? DecodeString(878, 33634, 65);
        public static string CachedString879() => CachedStrings[879] ?? DecodeString(879, 33699, 6);
        public static string CachedString880() => CachedStrings[880] ?? DecodeString(880, 33705, 88);
        public static string CachedString881() => CachedStrings[881] ?? DecodeString(881, 33793, 21);
        public static string CachedString882() => CachedStrings[882] ?? DecodeString(882, 33814, 17);
        public static string CachedString883() => CachedStrings[883] ?? DecodeString(883, 33831, 39);
        public static string CachedString884() => CachedStrings[884] ?? DecodeString(884, 33870, 110);
        public static string CachedString885() => CachedStrings[885] ?? DecodeString(885, 33980, 8);
        public static string CachedString886() => CachedStrings[886] ?? DecodeString(886, 33988, 11);
        public static string CachedString887() => CachedStrings[887] ?? DecodeString(887, 33999, 4);
        public static string CachedString888() => CachedStrings[888] ?? DecodeString(888, 34003, 3);
        public static string CachedString889() => CachedStrings[889] ?? DecodeString(889, 34006, 10);
        public static string CachedString890() => CachedStrings[890] ?? DecodeString(890, 34016, 7);
        public static string CachedString891() => CachedStrings[891] ?? DecodeString(891, 34023, 6);
        public static string CachedString892() => CachedStrings[892] ?? DecodeString(892, 34029, 12);
        public static string CachedString893() => CachedStrings[893] ?? DecodeString(893, 34041, 5);
        public static string CachedString894() => CachedStrings[894] ?? DecodeString(894, 34046, 7);
        public static string CachedString895() => CachedStrings[895] ?? DecodeString(895, 34053, 43);
        public static string CachedString896() => CachedStrings[896] ?? DecodeString(896, 34096, 48);
        public static string CachedString897() => CachedStrings[897] ?? DecodeString(897, 34144, 68);
        public static string CachedString898() => CachedStrings[898] ?? DecodeString(898, 34212, 127);
        public static string CachedString899() => CachedStrings[899] ?? DecodeString(899, 34339, 131);
        /// <summary>
        /// Index 900 is the 152nd of these accessors (900 − 749 + 1). Its entry spans 34470 + 156 =
        /// 34626, the start given for 901.
        /// </summary>
        public static string CachedString900() => CachedStrings[900] ?? DecodeString(900, 34470, 156);
        public static string CachedString901() => CachedStrings[901] ?? DecodeString(901, 34626, 56);
        public static string CachedString902() => CachedStrings[902] ?? DecodeString(902, 34682, 9);
        public static string CachedString903() => CachedStrings[903] ?? DecodeString(903, 34691, 93);
        public static string CachedString904() => CachedStrings[904] ?? DecodeString(904, 34784, 87);
        public static string CachedString905() => CachedStrings[905] ?? DecodeString(905, 34871, 46);
        public static string CachedString906() => CachedStrings[906] ?? DecodeString(906, 34917, 56);
        public static string CachedString907() => CachedStrings[907] ?? DecodeString(907, 34973, 71);
        public static string CachedString908() => CachedStrings[908] ?? DecodeString(908, 35044, 21);
        public static string CachedString909() => CachedStrings[909] ?? DecodeString(909, 35065, 37);
        public static string CachedString910() => CachedStrings[910] ?? DecodeString(910, 35102, 107);
        public static string CachedString911() => CachedStrings[911] ?? DecodeString(911, 35209, 8);
        public static string CachedString912() => CachedStrings[912] ?? DecodeString(912, 35217, 59);
        public static string CachedString913() => CachedStrings[913] ?? DecodeString(913, 35276, 47);
        public static string CachedString914() => CachedStrings[914] ?? DecodeString(914, 35323, 59);
        public static string CachedString915() => CachedStrings[915] ?? DecodeString(915, 35382, 110);
        public static string CachedString916() => CachedStrings[916] ?? DecodeString(916, 35492, 124);
        /// <summary>
        /// 35616 + 151 = 35767 for 918. The accessor has no lock around the read of slot 917, so
        /// with concurrent callers the result depends on what each caller sees in the slot and on
        /// what DecodeString does.
        /// </summary>
        public static string CachedString917() => CachedStrings[917] ?? DecodeString(917, 35616, 151);
        public static string CachedString918() => CachedStrings[918] ?? DecodeString(918, 35767, 50);
        public static string CachedString919() => CachedStrings[919] ?? DecodeString(919, 35817, 84);
        public static string CachedString920() => CachedStrings[920] ?? DecodeString(920, 35901, 88);
        public static string CachedString921() => CachedStrings[921] ?? DecodeString(921, 35989, 69);
        public static string CachedString922() => CachedStrings[922] ?? DecodeString(922, 36058, 59);
        public static string CachedString923() => CachedStrings[923] ?? DecodeString(923, 36117, 68);
        public static string CachedString924() => CachedStrings[924] ?? DecodeString(924, 36185, 13);
        public static string CachedString925() => CachedStrings[925] ?? DecodeString(925, 36198, 8);
        public static string CachedString926() => CachedStrings[926] ?? DecodeString(926, 36206, 21);
        public static string CachedString927() => CachedStrings[927] ?? DecodeString(927, 36227, 39);
        public static string CachedString928() => CachedStrings[928] ?? DecodeString(928, 36266, 95);
        public static string CachedString929() => CachedStrings[929] ?? DecodeString(929, 36361, 10);
        public static string CachedString930() => CachedStrings[930] ?? DecodeString(930, 36371, 9);
        /// <summary>
        /// The shortest length in this file, 2, also used by 1099. The entry covers 36380 to 36382,
        /// and 932 starts at 36382.
        /// </summary>
        public static string CachedString931() => CachedStrings[931] ?? DecodeString(931, 36380, 2);
        public static string CachedString932() => CachedStrings[932] ?? DecodeString(932, 36382, 10);
        public static string CachedString933() => CachedStrings[933] ?? DecodeString(933, 36392, 7);
        public static string CachedString934() => CachedStrings[934] ?? DecodeString(934, 36399, 8);
        public static string CachedString935() => CachedStrings[935] ?? DecodeString(935, 36407, 13);
        public static string CachedString936() => CachedStrings[936] ?? DecodeString(936, 36420, 5);
        public static string CachedString937() => CachedStrings[937] ?? DecodeString(937, 36425, 7);
        public static string CachedString938() => CachedStrings[938] ?? DecodeString(938, 36432, 51);
        public static string CachedString939() => CachedStrings[939] ?? DecodeString(939, 36483, 50);
        public static string CachedString940() => CachedStrings[940] ?? DecodeString(940, 36533, 57);
        public static string CachedString941() => CachedStrings[941] ?? DecodeString(941, 36590, 134);
        public static string CachedString942() => CachedStrings[942] ?? DecodeString(942, 36724, 141);
        /// <summary>
        /// 36865 + 167 = 37032, the start for 944. Entries 941 to 943 run 134, 141 and 167 long, so
        /// together they span 36590 to 37032, which is 442 positions.
        /// </summary>
        public static string CachedString943() => CachedStrings[943] ?? DecodeString(943, 36865, 167);
        public static string CachedString944() => CachedStrings[944] ?? DecodeString(944, 37032, 50);
        public static string CachedString945() => CachedStrings[945] ?? DecodeString(945, 37082, 14);
        public static string CachedString946() => CachedStrings[946] ?? DecodeString(946, 37096, 82);
        public static string CachedString947() => CachedStrings[947] ?? DecodeString(947, 37178, 93);
        public static string CachedString948() => CachedStrings[948] ?? DecodeString(948, 37271, 65);
        public static string CachedString949() => CachedStrings[949] ?? DecodeString(949, 37336, 58);
        public static string CachedString950() => CachedStrings[950] ?? DecodeString(950, 37394, 7);
        public static string CachedString951() => CachedStrings[951] ?? DecodeString(951, 37401, 120);
        public static string CachedString952() => CachedStrings[952] ?? DecodeString(952, 37521, 45);
        public static string CachedString953() => CachedStrings[953] ?? DecodeString(953, 37566, 6);
        public static string CachedString954() => CachedStrings[954] ?? DecodeString(954, 37572, 28);
        public static string CachedString955() => CachedStrings[955] ?? DecodeString(955, 37600, 84);
        /// <summary>
        /// 37684 + 185 = 37869 for 957. Long entries only move the following starts further; the
        /// pattern of slot check and fallback call is the same as in every other accessor.
        /// </summary>
        public static string CachedString956() => CachedStrings[956] ?? DecodeString(956, 37684, 185);
        public static string CachedString957() => CachedStrings[957] ?? DecodeString(957, 37869, 10);
        public static string CachedString958() => CachedStrings[958] ?? DecodeString(958, 37879, 6);
        public static string CachedString959() => CachedStrings[959] ?? DecodeString(959, 37885, 18);
        public static string CachedString960() => CachedStrings[960] ?? DecodeString(960, 37903, 16);
        public static string CachedString961() => CachedStrings[961] ?? DecodeString(961, 37919, 16);
        public static string CachedString962() => CachedStrings[962] ?? DecodeString(962, 37935, 112);
        public static string CachedString963() => CachedStrings[963] ?? DecodeString(963, 38047, 84);
        public static string CachedString964() => CachedStrings[964] ?? DecodeString(964, 38131, 93);
        /// <summary>
        /// The longest run before 1069: 965 spans 38224 to 38433 (209), 966 spans 38433 to 38634
        /// (201), and 967 spans 38634 to 38875 (241). Together the three cover 651 positions.
        /// </summary>
        public static string CachedString965() => CachedStrings[965] ?? DecodeString(965, 38224, 209);
        public static string CachedString966() => CachedStrings[966] ?? DecodeString(966, 38433, 201);
        /// <summary>
        /// At 241 this is the longest entry between 749 and 1073. 38634 + 241 = 38875, which is
        /// passed as 968's start.
        /// </summary>
        public static string CachedString967() => CachedStrings[967] ?? DecodeString(967, 38634, 241);
        public static string CachedString968() => CachedStrings[968] ?? DecodeString(968, 38875, 81);
        public static string CachedString969() => CachedStrings[969] ?? DecodeString(969, 38956, 16);
        public static string CachedString970() => CachedStrings[970] ?? DecodeString(970, 38972, 143);
        public static string CachedString971() => CachedStrings[971] ?? DecodeString(971, 39115, 167);
        public static string CachedString972() => CachedStrings[972] ?? DecodeString(972, 39282, 106);
        public static string CachedString973() => CachedStrings[973] ?? DecodeString(973, 39388, 125);
        public static string CachedString974() => CachedStrings[974] ?? DecodeString(974, 39513, 12);
        public static string CachedString975() => CachedStrings[975] ?? DecodeString(975, 39525, 85);
        public static string CachedString976() => CachedStrings[976] ?? DecodeString(976, 39610, 36);
        public static string CachedString977() => CachedStrings[977] ?? DecodeString(977, 39646, 6);
        public static string CachedString978() => CachedStrings[978] ?? DecodeString(978, 39652, 22);
        public static string CachedString979() => CachedStrings[979] ?? DecodeString(979, 39674, 45);
        public static string CachedString980() => CachedStrings[980] ?? DecodeString(980, 39719, 129);
        public static string CachedString981() => CachedStrings[981] ?? DecodeString(981, 39848, 6);
        public static string CachedString982() => CachedStrings[982] ?? DecodeString(982, 39854, 4);
        public static string CachedString983() => CachedStrings[983] ?? DecodeString(983, 39858, 10);
        public static string CachedString984() => CachedStrings[984] ?? DecodeString(984, 39868, 9);
        public static string CachedString985() => CachedStrings[985] ?? DecodeString(985, 39877, 8);
        public static string CachedString986() => CachedStrings[986] ?? DecodeString(986, 39885, 8);
        public static string CachedString987() => CachedStrings[987] ?? DecodeString(987, 39893, 10);
        public static string CachedString988() => CachedStrings[988] ?? DecodeString(988, 39903, 52);
        public static string CachedString989() => CachedStrings[989] ?? DecodeString(989, 39955, 52);
        public static string CachedString990() => CachedStrings[990] ?? DecodeString(990, 40007, 60);
        public static string CachedString991() => CachedStrings[991] ?? DecodeString(991, 40067, 127);
        public static string CachedString992() => CachedStrings[992] ?? DecodeString(992, 40194, 125);
        public static string CachedString993() => CachedStrings[993] ?? DecodeString(993, 40319, 150);
        public static string CachedString994() => CachedStrings[994] ?? DecodeString(994, 40469, 50);
        public static string CachedString995() => CachedStrings[995] ?? DecodeString(995, 40519, 8);
        public static string CachedString996() => CachedStrings[996] ?? DecodeString(996, 40527, 73);
        public static string CachedString997() => CachedStrings[997] ?? DecodeString(997, 40600, 99);
        public static string CachedString998() => CachedStrings[998] ?? DecodeString(998, 40699, 58);
        public static string CachedString999() => CachedStrings[999] ?? DecodeString(999, 40757, 52);
        /// <summary>
        /// The first four-digit index. Because the method names are built from the index,
        /// CachedString1000 follows CachedString999 with the same shape: 40809 + 8 = 40817, the
        /// start for 1001.
        /// </summary>
        public static string CachedString1000() => CachedStrings[1000] ?? DecodeString(1000, 40809, 8);
        public static string CachedString1001() => CachedStrings[1001] ?? DecodeString(1001, 40817, 72);
        public static string CachedString1002() => CachedStrings[1002] ?? DecodeString(1002, 40889, 26);
        /// <summary>
        /// Three long: 40915 to 40918, with 1004 starting at 40918. A short length like this still
        /// gets its own slot and its own method, so each index has its own cache slot.
        /// </summary>
        public static string CachedString1003() => CachedStrings[1003] ?? DecodeString(1003, 40915, 3);
        public static string CachedString1004() => CachedStrings[1004] ?? DecodeString(1004, 40918, 18);
        public static string CachedString1005() => CachedStrings[1005] ?? DecodeString(1005, 40936, 27);
        public static string CachedString1006() => CachedStrings[1006] ?? DecodeString(1006, 40963, 105);
        public static string CachedString1007() => CachedStrings[1007] ?? DecodeString(1007, 41068, 6);
        public static string CachedString1008() => CachedStrings[1008] ?? DecodeString(1008, 41074, 12);
        public static string CachedString1009() => CachedStrings[1009] ?? DecodeString(1009, 41086, 10);
        public static string CachedString1010() => CachedStrings[1010] ?? DecodeString(1010, 41096, 8);
        public static string CachedString1011() => CachedStrings[1011] ?? DecodeString(1011, 41104, 8);
        public static string CachedString1012() => CachedStrings[1012] ?? DecodeString(1012, 41112, 51);
        public static string CachedString1013() => CachedStrings[1013] ?? DecodeString(1013, 41163, 41);
        public static string CachedString1014() => CachedStrings[1014] ?? DecodeString(1014, 41204, 56);
        public static string CachedString1015() => CachedStrings[1015] ?? DecodeString(1015, 41260, 105);
        public static string CachedString1016() => CachedStrings[1016] ?? DecodeString(1016, 41365, 111);
        public static string CachedString1017() => CachedStrings[1017] ?? DecodeString(1017, 41476, 116);
        public static string CachedString1018() => CachedStrings[1018] ?? DecodeString(1018, 41592, 41);
        public static string CachedString1019() => CachedStrings[1019] ?? DecodeString(1019, 41633, 7);
        public static string CachedString1020() => CachedStrings[1020] ?? DecodeString(1020, 41640, 71);
        public static string CachedString1021() => CachedStrings[1021] ?? DecodeString(1021, 41711, 83);
        public static string CachedString1022() => CachedStrings[1022] ?? DecodeString(1022, 41794, 52);
        public static string CachedString1023() => CachedStrings[1023] ?? DecodeString(1023, 41846, 53);
        /// <summary>
        /// Index 1024 spans 41899 + 9 = 41908, which is 1025's start. Nothing in the accessor
        /// treats round-numbered indices any differently from the rest.
        /// </summary>
        public static string CachedString1024() => CachedStrings[1024] ?? DecodeString(1024, 41899, 9);
        public static string CachedString1025() => CachedStrings[1025] ?? DecodeString(1025, 41908, 59);
        public static string CachedString1026() => CachedStrings[1026] ?? DecodeString(1026, 41967, 25);
        public static string CachedString1027() => CachedStrings[1027] ?? DecodeString(1027, 41992, 15);
        public static string CachedString1028() => CachedStrings[1028] ?? DecodeString(1028, 42007, 44);
        public static string CachedString1029() => CachedStrings[1029] ?? DecodeString(1029, 42051, 101);
        public static string CachedString1030() => CachedStrings[1030] ?? DecodeString(1030, 42152, 8);
        public static string CachedString1031() => CachedStrings[1031] ?? DecodeString(1031, 42160, 7);
        public static string CachedString1032() => CachedStrings[1032] ?? DecodeString(1032, 42167, 9);
        public static string CachedString1033() => CachedStrings[1033] ?? DecodeString(1033, 42176, 51);
        public static string CachedString1034() => CachedStrings[1034] ?? DecodeString(1034, 42227, 50);
        public static string CachedString1035() => CachedStrings[1035] ?? DecodeString(1035, 42277, 60);
        public static string CachedString1036() => CachedStrings[1036] ?? DecodeString(1036, 42337, 122);
        public static string CachedString1037() => CachedStrings[1037] ?? DecodeString(1037, 42459, 139);
        public static string CachedString1038() => CachedStrings[1038] ?? DecodeString(1038, 42598, 134);
        public static string CachedString1039() => CachedStrings[1039] ?? DecodeString(1039, 42732, 47);
        public static string CachedString1040() => CachedStrings[1040] ?? DecodeString(1040, 42779, 14);
        public static string CachedString1041() => CachedStrings[1041] ?? DecodeString(1041, 42793, 67);
        public static string CachedString1042() => CachedStrings[1042] ?? DecodeString(1042, 42860, 77);
        public static string CachedString1043() => CachedStrings[1043] ?? DecodeString(1043, 42937, 56);
        public static string CachedString1044() => CachedStrings[1044] ?? DecodeString(1044, 42993, 53);
        public static string CachedString1045() => CachedStrings[1045] ?? DecodeString(1045, 43046, 7);
        public static string CachedString1046() => CachedStrings[1046] ?? DecodeString(1046, 43053, 58);
        public static string CachedString1047() => CachedStrings[1047] ?? DecodeString(1047, 43111, 4);
        public static string CachedString1048() => CachedStrings[1048] ?? DecodeString(1048, 43115, 18);
        public static string CachedString1049() => CachedStrings[1049] ?? DecodeString(1049, 43133, 36);
        public static string CachedString1050() => CachedStrings[1050] ?? DecodeString(1050, 43169, 92);
        public static string CachedString1051() => CachedStrings[1051] ?? DecodeString(1051, 43261, 6);
        public static string CachedString1052() => CachedStrings[1052] ?? DecodeString(1052, 43267, 11);
        public static string CachedString1053() => CachedStrings[1053] ?? DecodeString(1053, 43278, 11);
        public static string CachedString1054() => CachedStrings[1054] ?? DecodeString(1054, 43289, 9);
        public static string CachedString1055() => CachedStrings[1055] ?? DecodeString(1055, 43298, 8);
        public static string CachedString1056() => CachedStrings[1056] ?? DecodeString(1056, 43306, 13);
        public static string CachedString1057() => CachedStrings[1057] ?? DecodeString(1057, 43319, 66);
        public static string CachedString1058() => CachedStrings[1058] ?? DecodeString(1058, 43385, 44);
        public static string CachedString1059() => CachedStrings[1059] ?? DecodeString(1059, 43429, 44);
        public static string CachedString1060() => CachedStrings[1060] ?? DecodeString(1060, 43473, 103);
        public static string CachedString1061() => CachedStrings[1061] ?? DecodeString(1061, 43576, 120);
        public static string CachedString1062() => CachedStrings[1062] ?? DecodeString(1062, 43696, 104);
        public static string CachedString1063() => CachedStrings[1063] ?? DecodeString(1063, 43800, 38);
        public static string CachedString1064() => CachedStrings[1064] ?? DecodeString(1064, 43838, 9);
        public static string CachedString1065() => CachedStrings[1065] ?? DecodeString(1065, 43847, 59);
        public static string CachedString1066() => CachedStrings[1066] ?? DecodeString(1066, 43906, 66);
        public static string CachedString1067() => CachedStrings[1067] ?? DecodeString(1067, 43972, 50);
        public static string CachedString1068() => CachedStrings[1068] ?? DecodeString(1068, 44022, 44);
        /// <summary>
        /// 44066 + 211 = 44277 for 1070. Long lengths tend to come in clusters, as here and in 1084
        /// to 1095, while the index advances by exactly one per accessor throughout.
        /// </summary>
        public static string CachedString1069() => CachedStrings[1069] ?? DecodeString(1069, 44066, 211);
        public static string CachedString1070() => CachedStrings[1070] ?? DecodeString(1070, 44277, 46);
        public static string CachedString1071() => CachedStrings[1071] ?? DecodeString(1071, 44323, 12);
        public static string CachedString1072() => CachedStrings[1072] ?? DecodeString(1072, 44335, 63);
        public static string CachedString1073() => CachedStrings[1073] ?? DecodeString(1073, 44398, 93);
        /// <summary>
        /// 44491 + 288 = 44779, the start for 1075. Adding an entry in the middle of this sequence
        /// would mean shifting every later start by the new length, because the starts are fixed
        /// numbers.
        /// </summary>
        public static string CachedString1074() => CachedStrings[1074] ?? DecodeString(1074, 44491, 288);
        public static string CachedString1075() => CachedStrings[1075] ?? DecodeString(1075, 44779, 15);
        public static string CachedString1076() => CachedStrings[1076] ?? DecodeString(1076, 44794, 24);
        public static string CachedString1077() => CachedStrings[1077] ?? DecodeString(1077, 44818, 18);
        public static string CachedString1078() => CachedStrings[1078] ?? DecodeString(1078, 44836, 9);
        public static string CachedString1079() => CachedStrings[1079] ?? DecodeString(1079, 44845, 39);
        public static string CachedString1080() => CachedStrings[1080] ?? DecodeString(1080, 44884, 30);
        public static string CachedString1081() => CachedStrings[1081] ?? DecodeString(1081, 44914, 21);
        public static string CachedString1082() => CachedStrings[1082] ?? DecodeString(1082, 44935, 30);
        public static string CachedString1083() => CachedStrings[1083] ?? DecodeString(1083, 44965, 36);
        /// <summary>
        /// The longest run in the file starts here. Lengths 138, 144, 178, 232, 298 and 295 add up
        /// to 1285, so 1084 to 1089 together cover 45001 to 46286. 46286 is 1090's start.
        /// </summary>
        public static string CachedString1084() => CachedStrings[1084] ?? DecodeString(1084, 45001, 138);
        public static string CachedString1085() => CachedStrings[1085] ?? DecodeString(1085, 45139, 144);
        public static string CachedString1086() => CachedStrings[1086] ?? DecodeString(1086, 45283, 178);
        public static string CachedString1087() => CachedStrings[1087] ?? DecodeString(1087, 45461, 232);
        /// <summary>
        /// The longest single entry, 298: 45693 + 298 = 45991, which is exactly where 1089 starts.
        /// </summary>
        public static string CachedString1088() => CachedStrings[1088] ?? DecodeString(1088, 45693, 298);
        /// <summary>
        /// 45991 + 295 = 46286, the start given for 1090. This shows the chain still holds after
        /// the largest lengths in the file.
        /// </summary>
        public static string CachedString1089() => CachedStrings[1089] ?? DecodeString(1089, 45991, 295);
        public static string CachedString1090() => CachedStrings[1090] ?? DecodeString(1090, 46286, 83);
        public static string CachedString1091() => CachedStrings[1091] ?? DecodeString(1091, 46369, 18);
        public static string CachedString1092() => CachedStrings[1092] ?? DecodeString(1092, 46387, 210);
        public static string CachedString1093() => CachedStrings[1093] ?? DecodeString(1093, 46597, 207);
        public static string CachedString1094() => CachedStrings[1094] ?? DecodeString(1094, 46804, 147);
        public static string CachedString1095() => CachedStrings[1095] ?? DecodeString(1095, 46951, 168);
        public static string CachedString1096() => CachedStrings[1096] ?? DecodeString(1096, 47119, 18);
        public static string CachedString1097() => CachedStrings[1097] ?? DecodeString(1097, 47137, 88);
        public static string CachedString1098() => CachedStrings[1098] ?? DecodeString(1098, 47225, 16);
        /// <summary>
        /// The second length-2 entry: 47241 to 47243, with 1100 starting at 47243. Short entries
        /// use the same slot check and the same DecodeString call as long ones.
        /// </summary>
        public static string CachedString1099() => CachedStrings[1099] ?? DecodeString(1099, 47241, 2);
        public static string CachedString1100() => CachedStrings[1100] ?? DecodeString(1100, 47243, 17);
        public static string CachedString1101() => CachedStrings[1101] ?? DecodeString(1101, 47260, 36);
        public static string CachedString1102() => CachedStrings[1102] ?? DecodeString(1102, 47296, 120);
        public static string CachedString1103() => CachedStrings[1103] ?? DecodeString(1103, 47416, 6);
        public static string CachedString1104() => CachedStrings[1104] ?? DecodeString(1104, 47422, 10);
        public static string CachedString1105() => CachedStrings[1105] ?? DecodeString(1105, 47432, 6);
        public static string CachedString1106() => CachedStrings[1106] ?? DecodeString(1106, 47438, 4);
        public static string CachedString1107() => CachedStrings[1107] ?? DecodeString(1107, 47442, 13);
        public static string CachedString1108() => CachedStrings[1108] ?? DecodeString(1108, 47455, 5);
        public static string CachedString1109() => CachedStrings[1109] ?? DecodeString(1109, 47460, 12);
        public static string CachedString1110() => CachedStrings[1110] ?? DecodeString(1110, 47472, 10);
        public static string CachedString1111() => CachedStrings[1111] ?? DecodeString(1111, 47482, 12);
        public static string CachedString1112() => CachedStrings[1112] ?? DecodeString(1112, 47494, 68);
        public static string CachedString1113() => CachedStrings[1113] ?? DecodeString(1113, 47562, 52);
        public static string CachedString1114() => CachedStrings[1114] ?? DecodeString(1114, 47614, 71);
        public static string CachedString1115() => CachedStrings[1115] ?? DecodeString(1115, 47685, 120);
        /// <summary>
        /// The last accessor ends at 47805 + 168 = 47973. All 368 entries from 749 to 1116 together
        /// span 47973 − 28105 = 19868 positions. For this accessor, CachedStrings must accept 1116
        /// as a valid subscript.
        /// </summary>
        public static string CachedString1116() => CachedStrings[1116] ?? DecodeString(1116, 47805, 168);
    }
}
