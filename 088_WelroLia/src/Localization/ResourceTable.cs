namespace Localization;

internal partial class ResourceTable
{
    /// <summary>
    /// Each accessor passes three numbers: the slot index, which always equals the number in the
    /// method name; a start offset; and a length. The offsets are laid end to end, so each entry
    /// starts exactly where the one before it ends. Here 145663 + 7 = 145670, which is the start
    /// used by slot 752. If you insert, remove or resize an entry, shift the offset of every later
    /// slot by the same amount, or the later slots will read the wrong range.
    /// </summary>
    public static string GetString751() {
        // The `??` means DecodeAndCache runs only while this slot in CachedStrings is null. Once
        // the slot holds a string, even an empty one, the stored value is returned and no decoding
        // is repeated.
        return CachedStrings[751] ?? DecodeAndCache(751, 145663, 7);
    }
    public static string GetString752() {
        // The start 145670 is 145663 + 7 from slot 751. Slot 753 then starts at 145670 + 26 =
        // 145696.
        return CachedStrings[752] ?? DecodeAndCache(752, 145670, 26);
    }
    public static string GetString753() {
        // The slot index and the CachedStrings index must stay the same number. If they differed,
        // the check would look at one slot while the decode filled another, and the check would
        // keep missing.
        return CachedStrings[753] ?? DecodeAndCache(753, 145696, 9);
    }
    public static string GetString754() {
        return CachedStrings[754] ?? DecodeAndCache(754, 145705, 8);
    }
    public static string GetString755() {
        return CachedStrings[755] ?? DecodeAndCache(755, 145713, 10);
    }
    public static string GetString756() {
        return CachedStrings[756] ?? DecodeAndCache(756, 145723, 8);
    }
    public static string GetString757() {
        // The range is 145731 + 37 = 145768, which is the start of slot 758.
        return CachedStrings[757] ?? DecodeAndCache(757, 145731, 37);
    }
    public static string GetString758() {
        return CachedStrings[758] ?? DecodeAndCache(758, 145768, 18);
    }
    public static string GetString759() {
        return CachedStrings[759] ?? DecodeAndCache(759, 145786, 7);
    }
    public static string GetString760() {
        return CachedStrings[760] ?? DecodeAndCache(760, 145793, 28);
    }
    public static string GetString761() {
        return CachedStrings[761] ?? DecodeAndCache(761, 145821, 11);
    }
    public static string GetString762() {
        return CachedStrings[762] ?? DecodeAndCache(762, 145832, 9);
    }
    public static string GetString763() {
        return CachedStrings[763] ?? DecodeAndCache(763, 145841, 45);
    }
    public static string GetString764() {
        return CachedStrings[764] ?? DecodeAndCache(764, 145886, 64);
    }
    public static string GetString765() {
        // Lengths vary widely from slot to slot. 86 here against 64 in slot 764 shows that the
        // stored entries are not fixed-width, so no offset can be computed as slot × size.
        return CachedStrings[765] ?? DecodeAndCache(765, 145950, 86);
    }
    public static string GetString766() {
        return CachedStrings[766] ?? DecodeAndCache(766, 146036, 87);
    }
    public static string GetString767() {
        return CachedStrings[767] ?? DecodeAndCache(767, 146123, 84);
    }
    public static string GetString768() {
        return CachedStrings[768] ?? DecodeAndCache(768, 146207, 13);
    }
    public static string GetString769() {
        return CachedStrings[769] ?? DecodeAndCache(769, 146220, 30);
    }
    public static string GetString770() {
        return CachedStrings[770] ?? DecodeAndCache(770, 146250, 15);
    }
    public static string GetString771() {
        return CachedStrings[771] ?? DecodeAndCache(771, 146265, 17);
    }
    public static string GetString772() {
        return CachedStrings[772] ?? DecodeAndCache(772, 146282, 20);
    }
    public static string GetString773() {
        return CachedStrings[773] ?? DecodeAndCache(773, 146302, 21);
    }
    public static string GetString774() {
        return CachedStrings[774] ?? DecodeAndCache(774, 146323, 10);
    }
    public static string GetString775() {
        return CachedStrings[775] ?? DecodeAndCache(775, 146333, 47);
    }
    public static string GetString776() {
        return CachedStrings[776] ?? DecodeAndCache(776, 146380, 24);
    }
    public static string GetString777() {
        return CachedStrings[777] ?? DecodeAndCache(777, 146404, 33);
    }
    public static string GetString778() {
        return CachedStrings[778] ?? DecodeAndCache(778, 146437, 50);
    }
    public static string GetString779() {
        return CachedStrings[779] ?? DecodeAndCache(779, 146487, 98);
    }
    public static string GetString780() {
        return CachedStrings[780] ?? DecodeAndCache(780, 146585, 17);
    }
    public static string GetString781() {
        return CachedStrings[781] ?? DecodeAndCache(781, 146602, 66);
    }
    public static string GetString782() {
        return CachedStrings[782] ?? DecodeAndCache(782, 146668, 63);
    }
    public static string GetString783() {
        return CachedStrings[783] ?? DecodeAndCache(783, 146731, 69);
    }
    public static string GetString784() {
        return CachedStrings[784] ?? DecodeAndCache(784, 146800, 98);
    }
    public static string GetString785() {
        return CachedStrings[785] ?? DecodeAndCache(785, 146898, 53);
    }
    public static string GetString786() {
        return CachedStrings[786] ?? DecodeAndCache(786, 146951, 86);
    }
    public static string GetString787() {
        return CachedStrings[787] ?? DecodeAndCache(787, 147037, 50);
    }
    public static string GetString788() {
        return CachedStrings[788] ?? DecodeAndCache(788, 147087, 95);
    }
    public static string GetString789() {
        return CachedStrings[789] ?? DecodeAndCache(789, 147182, 48);
    }
    public static string GetString790() {
        return CachedStrings[790] ?? DecodeAndCache(790, 147230, 74);
    }
    public static string GetString791() {
        // The range is 147304 + 109 = 147413, which matches the start of slot 792.
        return CachedStrings[791] ?? DecodeAndCache(791, 147304, 109);
    }
    public static string GetString792() {
        return CachedStrings[792] ?? DecodeAndCache(792, 147413, 99);
    }
    public static string GetString793() {
        return CachedStrings[793] ?? DecodeAndCache(793, 147512, 54);
    }
    public static string GetString794() {
        return CachedStrings[794] ?? DecodeAndCache(794, 147566, 87);
    }
    public static string GetString795() {
        return CachedStrings[795] ?? DecodeAndCache(795, 147653, 51);
    }
    public static string GetString796() {
        return CachedStrings[796] ?? DecodeAndCache(796, 147704, 32);
    }
    public static string GetString797() {
        return CachedStrings[797] ?? DecodeAndCache(797, 147736, 96);
    }
    public static string GetString798() {
        return CachedStrings[798] ?? DecodeAndCache(798, 147832, 49);
    }
    public static string GetString799() {
        return CachedStrings[799] ?? DecodeAndCache(799, 147881, 75);
    }
    public static string GetString800() {
        return CachedStrings[800] ?? DecodeAndCache(800, 147956, 110);
    }
    public static string GetString801() {
        return CachedStrings[801] ?? DecodeAndCache(801, 148066, 105);
    }
    public static string GetString802() {
        return CachedStrings[802] ?? DecodeAndCache(802, 148171, 37);
    }
    public static string GetString803() {
        return CachedStrings[803] ?? DecodeAndCache(803, 148208, 84);
    }
    public static string GetString804() {
        return CachedStrings[804] ?? DecodeAndCache(804, 148292, 48);
    }
    public static string GetString805() {
        return CachedStrings[805] ?? DecodeAndCache(805, 148340, 29);
    }
    public static string GetString806() {
        return CachedStrings[806] ?? DecodeAndCache(806, 148369, 93);
    }
    public static string GetString807() {
        return CachedStrings[807] ?? DecodeAndCache(807, 148462, 46);
    }
    public static string GetString808() {
        return CachedStrings[808] ?? DecodeAndCache(808, 148508, 72);
    }
    public static string GetString809() {
        return CachedStrings[809] ?? DecodeAndCache(809, 148580, 107);
    }
    public static string GetString810() {
        return CachedStrings[810] ?? DecodeAndCache(810, 148687, 17);
    }
    public static string GetString811() {
        return CachedStrings[811] ?? DecodeAndCache(811, 148704, 100);
    }
    public static string GetString812() {
        // This is one of the longer entries. 148804 + 249 = 149053, the start of slot 813.
        return CachedStrings[812] ?? DecodeAndCache(812, 148804, 249);
    }
    public static string GetString813() {
        return CachedStrings[813] ?? DecodeAndCache(813, 149053, 39);
    }
    public static string GetString814() {
        // The range is 149092 + 187 = 149279, the start of slot 815.
        return CachedStrings[814] ?? DecodeAndCache(814, 149092, 187);
    }
    public static string GetString815() {
        return CachedStrings[815] ?? DecodeAndCache(815, 149279, 52);
    }
    public static string GetString816() {
        return CachedStrings[816] ?? DecodeAndCache(816, 149331, 71);
    }
    public static string GetString817() {
        // The range is 149402 + 171 = 149573, the start of slot 818.
        return CachedStrings[817] ?? DecodeAndCache(817, 149402, 171);
    }
    public static string GetString818() {
        return CachedStrings[818] ?? DecodeAndCache(818, 149573, 42);
    }
    public static string GetString819() {
        return CachedStrings[819] ?? DecodeAndCache(819, 149615, 27);
    }
    public static string GetString820() {
        // This is the shortest entry in this slice. 149642 + 3 = 149645, the start of slot 821.
        return CachedStrings[820] ?? DecodeAndCache(820, 149642, 3);
    }
    public static string GetString821() {
        return CachedStrings[821] ?? DecodeAndCache(821, 149645, 12);
    }
    public static string GetString822() {
        return CachedStrings[822] ?? DecodeAndCache(822, 149657, 19);
    }
    public static string GetString823() {
        return CachedStrings[823] ?? DecodeAndCache(823, 149676, 74);
    }
    public static string GetString824() {
        // Slots 824 and 825 have the same length, 14, but different starts (149750 and 149764).
        // Equal lengths never mean a shared range here.
        return CachedStrings[824] ?? DecodeAndCache(824, 149750, 14);
    }
    public static string GetString825() {
        return CachedStrings[825] ?? DecodeAndCache(825, 149764, 14);
    }
    public static string GetString826() {
        return CachedStrings[826] ?? DecodeAndCache(826, 149778, 13);
    }
    public static string GetString827() {
        return CachedStrings[827] ?? DecodeAndCache(827, 149791, 19);
    }
    public static string GetString828() {
        return CachedStrings[828] ?? DecodeAndCache(828, 149810, 6);
    }
    public static string GetString829() {
        return CachedStrings[829] ?? DecodeAndCache(829, 149816, 9);
    }
    public static string GetString830() {
        return CachedStrings[830] ?? DecodeAndCache(830, 149825, 11);
    }
    public static string GetString831() {
        return CachedStrings[831] ?? DecodeAndCache(831, 149836, 8);
    }
    public static string GetString832() {
        return CachedStrings[832] ?? DecodeAndCache(832, 149844, 31);
    }
    public static string GetString833() {
        return CachedStrings[833] ?? DecodeAndCache(833, 149875, 12);
    }
    public static string GetString834() {
        return CachedStrings[834] ?? DecodeAndCache(834, 149887, 6);
    }
    public static string GetString835() {
        return CachedStrings[835] ?? DecodeAndCache(835, 149893, 11);
    }
    public static string GetString836() {
        return CachedStrings[836] ?? DecodeAndCache(836, 149904, 8);
    }
    public static string GetString837() {
        // The range is 149912 + 5 = 149917, the start of slot 838.
        return CachedStrings[837] ?? DecodeAndCache(837, 149912, 5);
    }
    public static string GetString838() {
        return CachedStrings[838] ?? DecodeAndCache(838, 149917, 59);
    }
    public static string GetString839() {
        return CachedStrings[839] ?? DecodeAndCache(839, 149976, 38);
    }
    public static string GetString840() {
        return CachedStrings[840] ?? DecodeAndCache(840, 150014, 91);
    }
    public static string GetString841() {
        return CachedStrings[841] ?? DecodeAndCache(841, 150105, 96);
    }
    public static string GetString842() {
        return CachedStrings[842] ?? DecodeAndCache(842, 150201, 87);
    }
    public static string GetString843() {
        return CachedStrings[843] ?? DecodeAndCache(843, 150288, 17);
    }
    public static string GetString844() {
        return CachedStrings[844] ?? DecodeAndCache(844, 150305, 18);
    }
    public static string GetString845() {
        return CachedStrings[845] ?? DecodeAndCache(845, 150323, 24);
    }
    public static string GetString846() {
        return CachedStrings[846] ?? DecodeAndCache(846, 150347, 16);
    }
    public static string GetString847() {
        return CachedStrings[847] ?? DecodeAndCache(847, 150363, 6);
    }
    public static string GetString848() {
        return CachedStrings[848] ?? DecodeAndCache(848, 150369, 17);
    }
    public static string GetString849() {
        return CachedStrings[849] ?? DecodeAndCache(849, 150386, 13);
    }
    public static string GetString850() {
        return CachedStrings[850] ?? DecodeAndCache(850, 150399, 34);
    }
    public static string GetString851() {
        return CachedStrings[851] ?? DecodeAndCache(851, 150433, 14);
    }
    public static string GetString852() {
        return CachedStrings[852] ?? DecodeAndCache(852, 150447, 35);
    }
    public static string GetString853() {
        return CachedStrings[853] ?? DecodeAndCache(853, 150482, 39);
    }
    public static string GetString854() {
        return CachedStrings[854] ?? DecodeAndCache(854, 150521, 97);
    }
    public static string GetString855() {
        return CachedStrings[855] ?? DecodeAndCache(855, 150618, 31);
    }
    public static string GetString856() {
        return CachedStrings[856] ?? DecodeAndCache(856, 150649, 66);
    }
    public static string GetString857() {
        return CachedStrings[857] ?? DecodeAndCache(857, 150715, 53);
    }
    public static string GetString858() {
        return CachedStrings[858] ?? DecodeAndCache(858, 150768, 78);
    }
    public static string GetString859() {
        return CachedStrings[859] ?? DecodeAndCache(859, 150846, 77);
    }
    public static string GetString860() {
        return CachedStrings[860] ?? DecodeAndCache(860, 150923, 33);
    }
    public static string GetString861() {
        return CachedStrings[861] ?? DecodeAndCache(861, 150956, 91);
    }
    public static string GetString862() {
        return CachedStrings[862] ?? DecodeAndCache(862, 151047, 37);
    }
    public static string GetString863() {
        return CachedStrings[863] ?? DecodeAndCache(863, 151084, 91);
    }
    public static string GetString864() {
        return CachedStrings[864] ?? DecodeAndCache(864, 151175, 31);
    }
    public static string GetString865() {
        return CachedStrings[865] ?? DecodeAndCache(865, 151206, 53);
    }
    public static string GetString866() {
        return CachedStrings[866] ?? DecodeAndCache(866, 151259, 91);
    }
    public static string GetString867() {
        return CachedStrings[867] ?? DecodeAndCache(867, 151350, 82);
    }
    public static string GetString868() {
        return CachedStrings[868] ?? DecodeAndCache(868, 151432, 38);
    }
    public static string GetString869() {
        return CachedStrings[869] ?? DecodeAndCache(869, 151470, 96);
    }
    public static string GetString870() {
        return CachedStrings[870] ?? DecodeAndCache(870, 151566, 42);
    }
    public static string GetString871() {
        return CachedStrings[871] ?? DecodeAndCache(871, 151608, 30);
    }
    public static string GetString872() {
        return CachedStrings[872] ?? DecodeAndCache(872, 151638, 96);
    }
    public static string GetString873() {
        return CachedStrings[873] ?? DecodeAndCache(873, 151734, 33);
    }
    public static string GetString874() {
        return CachedStrings[874] ?? DecodeAndCache(874, 151767, 60);
    }
    public static string GetString875() {
        return CachedStrings[875] ?? DecodeAndCache(875, 151827, 97);
    }
    public static string GetString876() {
        return CachedStrings[876] ?? DecodeAndCache(876, 151924, 73);
    }
    public static string GetString877() {
        return CachedStrings[877] ?? DecodeAndCache(877, 151997, 29);
    }
    public static string GetString878() {
        return CachedStrings[878] ?? DecodeAndCache(878, 152026, 87);
    }
    public static string GetString879() {
        return CachedStrings[879] ?? DecodeAndCache(879, 152113, 33);
    }
    public static string GetString880() {
        return CachedStrings[880] ?? DecodeAndCache(880, 152146, 21);
    }
    public static string GetString881() {
        return CachedStrings[881] ?? DecodeAndCache(881, 152167, 87);
    }
    public static string GetString882() {
        return CachedStrings[882] ?? DecodeAndCache(882, 152254, 34);
    }
    public static string GetString883() {
        return CachedStrings[883] ?? DecodeAndCache(883, 152288, 57);
    }
    public static string GetString884() {
        return CachedStrings[884] ?? DecodeAndCache(884, 152345, 94);
    }
    public static string GetString885() {
        return CachedStrings[885] ?? DecodeAndCache(885, 152439, 18);
    }
    public static string GetString886() {
        return CachedStrings[886] ?? DecodeAndCache(886, 152457, 66);
    }
    public static string GetString887() {
        // The range is 152523 + 193 = 152716, the start of slot 888.
        return CachedStrings[887] ?? DecodeAndCache(887, 152523, 193);
    }
    public static string GetString888() {
        return CachedStrings[888] ?? DecodeAndCache(888, 152716, 27);
    }
    public static string GetString889() {
        // The range is 152743 + 167 = 152910, the start of slot 890.
        return CachedStrings[889] ?? DecodeAndCache(889, 152743, 167);
    }
    public static string GetString890() {
        return CachedStrings[890] ?? DecodeAndCache(890, 152910, 30);
    }
    public static string GetString891() {
        return CachedStrings[891] ?? DecodeAndCache(891, 152940, 64);
    }
    public static string GetString892() {
        // The range is 153004 + 138 = 153142, the start of slot 893.
        return CachedStrings[892] ?? DecodeAndCache(892, 153004, 138);
    }
    public static string GetString893() {
        return CachedStrings[893] ?? DecodeAndCache(893, 153142, 30);
    }
    public static string GetString894() {
        return CachedStrings[894] ?? DecodeAndCache(894, 153172, 10);
    }
    public static string GetString895() {
        return CachedStrings[895] ?? DecodeAndCache(895, 153182, 12);
    }
    public static string GetString896() {
        return CachedStrings[896] ?? DecodeAndCache(896, 153194, 74);
    }
    public static string GetString897() {
        return CachedStrings[897] ?? DecodeAndCache(897, 153268, 13);
    }
    public static string GetString898() {
        return CachedStrings[898] ?? DecodeAndCache(898, 153281, 12);
    }
    public static string GetString899() {
        return CachedStrings[899] ?? DecodeAndCache(899, 153293, 19);
    }
    public static string GetString900() {
        return CachedStrings[900] ?? DecodeAndCache(900, 153312, 15);
    }
    public static string GetString901() {
        return CachedStrings[901] ?? DecodeAndCache(901, 153327, 12);
    }
    public static string GetString902() {
        return CachedStrings[902] ?? DecodeAndCache(902, 153339, 11);
    }
    public static string GetString903() {
        return CachedStrings[903] ?? DecodeAndCache(903, 153350, 12);
    }
    public static string GetString904() {
        return CachedStrings[904] ?? DecodeAndCache(904, 153362, 7);
    }
    public static string GetString905() {
        return CachedStrings[905] ?? DecodeAndCache(905, 153369, 37);
    }
    public static string GetString906() {
        return CachedStrings[906] ?? DecodeAndCache(906, 153406, 17);
    }
    public static string GetString907() {
        return CachedStrings[907] ?? DecodeAndCache(907, 153423, 14);
    }
    public static string GetString908() {
        return CachedStrings[908] ?? DecodeAndCache(908, 153437, 10);
    }
    public static string GetString909() {
        return CachedStrings[909] ?? DecodeAndCache(909, 153447, 8);
    }
    public static string GetString910() {
        return CachedStrings[910] ?? DecodeAndCache(910, 153455, 51);
    }
    public static string GetString911() {
        return CachedStrings[911] ?? DecodeAndCache(911, 153506, 50);
    }
    public static string GetString912() {
        return CachedStrings[912] ?? DecodeAndCache(912, 153556, 74);
    }
    public static string GetString913() {
        // Slots 912 and 913 both have length 74. The second starts at 153556 + 74 = 153630,
        // directly after the first.
        return CachedStrings[913] ?? DecodeAndCache(913, 153630, 74);
    }
    public static string GetString914() {
        return CachedStrings[914] ?? DecodeAndCache(914, 153704, 72);
    }
    public static string GetString915() {
        return CachedStrings[915] ?? DecodeAndCache(915, 153776, 16);
    }
    public static string GetString916() {
        return CachedStrings[916] ?? DecodeAndCache(916, 153792, 35);
    }
    public static string GetString917() {
        return CachedStrings[917] ?? DecodeAndCache(917, 153827, 14);
    }
    public static string GetString918() {
        return CachedStrings[918] ?? DecodeAndCache(918, 153841, 24);
    }
    public static string GetString919() {
        return CachedStrings[919] ?? DecodeAndCache(919, 153865, 8);
    }
    public static string GetString920() {
        return CachedStrings[920] ?? DecodeAndCache(920, 153873, 19);
    }
    public static string GetString921() {
        return CachedStrings[921] ?? DecodeAndCache(921, 153892, 26);
    }
    public static string GetString922() {
        return CachedStrings[922] ?? DecodeAndCache(922, 153918, 32);
    }
    public static string GetString923() {
        return CachedStrings[923] ?? DecodeAndCache(923, 153950, 16);
    }
    public static string GetString924() {
        return CachedStrings[924] ?? DecodeAndCache(924, 153966, 28);
    }
    public static string GetString925() {
        return CachedStrings[925] ?? DecodeAndCache(925, 153994, 29);
    }
    public static string GetString926() {
        return CachedStrings[926] ?? DecodeAndCache(926, 154023, 94);
    }
    public static string GetString927() {
        return CachedStrings[927] ?? DecodeAndCache(927, 154117, 35);
    }
    public static string GetString928() {
        return CachedStrings[928] ?? DecodeAndCache(928, 154152, 70);
    }
    public static string GetString929() {
        return CachedStrings[929] ?? DecodeAndCache(929, 154222, 63);
    }
    public static string GetString930() {
        return CachedStrings[930] ?? DecodeAndCache(930, 154285, 58);
    }
    public static string GetString931() {
        return CachedStrings[931] ?? DecodeAndCache(931, 154343, 96);
    }
    public static string GetString932() {
        return CachedStrings[932] ?? DecodeAndCache(932, 154439, 36);
    }
    public static string GetString933() {
        return CachedStrings[933] ?? DecodeAndCache(933, 154475, 74);
    }
    public static string GetString934() {
        return CachedStrings[934] ?? DecodeAndCache(934, 154549, 38);
    }
    public static string GetString935() {
        return CachedStrings[935] ?? DecodeAndCache(935, 154587, 92);
    }
    public static string GetString936() {
        return CachedStrings[936] ?? DecodeAndCache(936, 154679, 42);
    }
    public static string GetString937() {
        return CachedStrings[937] ?? DecodeAndCache(937, 154721, 63);
    }
    public static string GetString938() {
        return CachedStrings[938] ?? DecodeAndCache(938, 154784, 110);
    }
    public static string GetString939() {
        return CachedStrings[939] ?? DecodeAndCache(939, 154894, 96);
    }
    public static string GetString940() {
        return CachedStrings[940] ?? DecodeAndCache(940, 154990, 36);
    }
    public static string GetString941() {
        return CachedStrings[941] ?? DecodeAndCache(941, 155026, 74);
    }
    public static string GetString942() {
        return CachedStrings[942] ?? DecodeAndCache(942, 155100, 38);
    }
    public static string GetString943() {
        return CachedStrings[943] ?? DecodeAndCache(943, 155138, 25);
    }
    public static string GetString944() {
        return CachedStrings[944] ?? DecodeAndCache(944, 155163, 92);
    }
    public static string GetString945() {
        return CachedStrings[945] ?? DecodeAndCache(945, 155255, 42);
    }
    public static string GetString946() {
        return CachedStrings[946] ?? DecodeAndCache(946, 155297, 65);
    }
    public static string GetString947() {
        return CachedStrings[947] ?? DecodeAndCache(947, 155362, 110);
    }
    public static string GetString948() {
        return CachedStrings[948] ?? DecodeAndCache(948, 155472, 91);
    }
    public static string GetString949() {
        return CachedStrings[949] ?? DecodeAndCache(949, 155563, 30);
    }
    public static string GetString950() {
        return CachedStrings[950] ?? DecodeAndCache(950, 155593, 72);
    }
    public static string GetString951() {
        return CachedStrings[951] ?? DecodeAndCache(951, 155665, 32);
    }
    public static string GetString952() {
        return CachedStrings[952] ?? DecodeAndCache(952, 155697, 19);
    }
    public static string GetString953() {
        return CachedStrings[953] ?? DecodeAndCache(953, 155716, 86);
    }
    public static string GetString954() {
        return CachedStrings[954] ?? DecodeAndCache(954, 155802, 39);
    }
    public static string GetString955() {
        return CachedStrings[955] ?? DecodeAndCache(955, 155841, 62);
    }
    public static string GetString956() {
        return CachedStrings[956] ?? DecodeAndCache(956, 155903, 85);
    }
    public static string GetString957() {
        return CachedStrings[957] ?? DecodeAndCache(957, 155988, 16);
    }
    public static string GetString958() {
        return CachedStrings[958] ?? DecodeAndCache(958, 156004, 86);
    }
    public static string GetString959() {
        // The range is 156090 + 267 = 156357, the start of slot 960.
        return CachedStrings[959] ?? DecodeAndCache(959, 156090, 267);
    }
    public static string GetString960() {
        return CachedStrings[960] ?? DecodeAndCache(960, 156357, 23);
    }
    public static string GetString961() {
        // The range is 156380 + 180 = 156560, the start of slot 962.
        return CachedStrings[961] ?? DecodeAndCache(961, 156380, 180);
    }
    public static string GetString962() {
        return CachedStrings[962] ?? DecodeAndCache(962, 156560, 30);
    }
    public static string GetString963() {
        return CachedStrings[963] ?? DecodeAndCache(963, 156590, 71);
    }
    public static string GetString964() {
        // The range is 156661 + 166 = 156827, the start of slot 965.
        return CachedStrings[964] ?? DecodeAndCache(964, 156661, 166);
    }
    public static string GetString965() {
        return CachedStrings[965] ?? DecodeAndCache(965, 156827, 33);
    }
    public static string GetString966() {
        return CachedStrings[966] ?? DecodeAndCache(966, 156860, 8);
    }
    public static string GetString967() {
        return CachedStrings[967] ?? DecodeAndCache(967, 156868, 15);
    }
    public static string GetString968() {
        return CachedStrings[968] ?? DecodeAndCache(968, 156883, 19);
    }
    public static string GetString969() {
        return CachedStrings[969] ?? DecodeAndCache(969, 156902, 96);
    }
    public static string GetString970() {
        return CachedStrings[970] ?? DecodeAndCache(970, 156998, 21);
    }
    public static string GetString971() {
        return CachedStrings[971] ?? DecodeAndCache(971, 157019, 13);
    }
    public static string GetString972() {
        return CachedStrings[972] ?? DecodeAndCache(972, 157032, 14);
    }
    public static string GetString973() {
        return CachedStrings[973] ?? DecodeAndCache(973, 157046, 30);
    }
    public static string GetString974() {
        return CachedStrings[974] ?? DecodeAndCache(974, 157076, 10);
    }
    public static string GetString975() {
        return CachedStrings[975] ?? DecodeAndCache(975, 157086, 10);
    }
    public static string GetString976() {
        return CachedStrings[976] ?? DecodeAndCache(976, 157096, 7);
    }
    public static string GetString977() {
        return CachedStrings[977] ?? DecodeAndCache(977, 157103, 34);
    }
    public static string GetString978() {
        return CachedStrings[978] ?? DecodeAndCache(978, 157137, 13);
    }
    public static string GetString979() {
        // The range is 157150 + 5 = 157155, the start of slot 980.
        return CachedStrings[979] ?? DecodeAndCache(979, 157150, 5);
    }
    public static string GetString980() {
        return CachedStrings[980] ?? DecodeAndCache(980, 157155, 24);
    }
    public static string GetString981() {
        return CachedStrings[981] ?? DecodeAndCache(981, 157179, 8);
    }
    public static string GetString982() {
        return CachedStrings[982] ?? DecodeAndCache(982, 157187, 7);
    }
    public static string GetString983() {
        return CachedStrings[983] ?? DecodeAndCache(983, 157194, 66);
    }
    public static string GetString984() {
        return CachedStrings[984] ?? DecodeAndCache(984, 157260, 48);
    }
    public static string GetString985() {
        return CachedStrings[985] ?? DecodeAndCache(985, 157308, 89);
    }
    public static string GetString986() {
        return CachedStrings[986] ?? DecodeAndCache(986, 157397, 89);
    }
    public static string GetString987() {
        return CachedStrings[987] ?? DecodeAndCache(987, 157486, 88);
    }
    public static string GetString988() {
        return CachedStrings[988] ?? DecodeAndCache(988, 157574, 20);
    }
    public static string GetString989() {
        return CachedStrings[989] ?? DecodeAndCache(989, 157594, 27);
    }
    public static string GetString990() {
        return CachedStrings[990] ?? DecodeAndCache(990, 157621, 13);
    }
    public static string GetString991() {
        return CachedStrings[991] ?? DecodeAndCache(991, 157634, 19);
    }
    public static string GetString992() {
        return CachedStrings[992] ?? DecodeAndCache(992, 157653, 28);
    }
    public static string GetString993() {
        return CachedStrings[993] ?? DecodeAndCache(993, 157681, 19);
    }
    public static string GetString994() {
        return CachedStrings[994] ?? DecodeAndCache(994, 157700, 15);
    }
    public static string GetString995() {
        return CachedStrings[995] ?? DecodeAndCache(995, 157715, 27);
    }
    public static string GetString996() {
        return CachedStrings[996] ?? DecodeAndCache(996, 157742, 26);
    }
    public static string GetString997() {
        return CachedStrings[997] ?? DecodeAndCache(997, 157768, 41);
    }
    public static string GetString998() {
        return CachedStrings[998] ?? DecodeAndCache(998, 157809, 47);
    }
    public static string GetString999() {
        return CachedStrings[999] ?? DecodeAndCache(999, 157856, 111);
    }
    public static string GetString1000() {
        // Slot 1000 follows the same pattern as the three-digit slots. 157967 + 41 = 158008, the
        // start of slot 1001. The index is an int and is used without padding.
        return CachedStrings[1000] ?? DecodeAndCache(1000, 157967, 41);
    }
    public static string GetString1001() {
        return CachedStrings[1001] ?? DecodeAndCache(1001, 158008, 70);
    }
    public static string GetString1002() {
        return CachedStrings[1002] ?? DecodeAndCache(1002, 158078, 69);
    }
    public static string GetString1003() {
        return CachedStrings[1003] ?? DecodeAndCache(1003, 158147, 75);
    }
    public static string GetString1004() {
        return CachedStrings[1004] ?? DecodeAndCache(1004, 158222, 76);
    }
    public static string GetString1005() {
        return CachedStrings[1005] ?? DecodeAndCache(1005, 158298, 43);
    }
    public static string GetString1006() {
        return CachedStrings[1006] ?? DecodeAndCache(1006, 158341, 89);
    }
    public static string GetString1007() {
        return CachedStrings[1007] ?? DecodeAndCache(1007, 158430, 40);
    }
    public static string GetString1008() {
        return CachedStrings[1008] ?? DecodeAndCache(1008, 158470, 106);
    }
    public static string GetString1009() {
        return CachedStrings[1009] ?? DecodeAndCache(1009, 158576, 48);
    }
    public static string GetString1010() {
        return CachedStrings[1010] ?? DecodeAndCache(1010, 158624, 80);
    }
    public static string GetString1011() {
        // Slots 1011 and 1020 both have length 115, and slots 1012 and 1021 have lengths 76 and
        // 75. Each keeps its own offset, and the chain continues: 158704 + 115 = 158819.
        return CachedStrings[1011] ?? DecodeAndCache(1011, 158704, 115);
    }
    public static string GetString1012() {
        return CachedStrings[1012] ?? DecodeAndCache(1012, 158819, 76);
    }
    public static string GetString1013() {
        return CachedStrings[1013] ?? DecodeAndCache(1013, 158895, 43);
    }
    public static string GetString1014() {
        return CachedStrings[1014] ?? DecodeAndCache(1014, 158938, 89);
    }
    public static string GetString1015() {
        return CachedStrings[1015] ?? DecodeAndCache(1015, 159027, 40);
    }
    public static string GetString1016() {
        return CachedStrings[1016] ?? DecodeAndCache(1016, 159067, 31);
    }
    public static string GetString1017() {
        return CachedStrings[1017] ?? DecodeAndCache(1017, 159098, 104);
    }
    public static string GetString1018() {
        return CachedStrings[1018] ?? DecodeAndCache(1018, 159202, 48);
    }
    public static string GetString1019() {
        return CachedStrings[1019] ?? DecodeAndCache(1019, 159250, 80);
    }
    public static string GetString1020() {
        // The range is 159330 + 115 = 159445, the start of slot 1021.
        return CachedStrings[1020] ?? DecodeAndCache(1020, 159330, 115);
    }
    public static string GetString1021() {
        return CachedStrings[1021] ?? DecodeAndCache(1021, 159445, 75);
    }
    public static string GetString1022() {
        return CachedStrings[1022] ?? DecodeAndCache(1022, 159520, 42);
    }
    public static string GetString1023() {
        return CachedStrings[1023] ?? DecodeAndCache(1023, 159562, 88);
    }
    public static string GetString1024() {
        return CachedStrings[1024] ?? DecodeAndCache(1024, 159650, 39);
    }
    public static string GetString1025() {
        return CachedStrings[1025] ?? DecodeAndCache(1025, 159689, 30);
    }
    public static string GetString1026() {
        return CachedStrings[1026] ?? DecodeAndCache(1026, 159719, 103);
    }
    public static string GetString1027() {
        return CachedStrings[1027] ?? DecodeAndCache(1027, 159822, 47);
    }
    public static string GetString1028() {
        return CachedStrings[1028] ?? DecodeAndCache(1028, 159869, 79);
    }
    public static string GetString1029() {
        return CachedStrings[1029] ?? DecodeAndCache(1029, 159948, 114);
    }
    public static string GetString1030() {
        return CachedStrings[1030] ?? DecodeAndCache(1030, 160062, 26);
    }
    public static string GetString1031() {
        return CachedStrings[1031] ?? DecodeAndCache(1031, 160088, 128);
    }
    public static string GetString1032() {
        // This is one of the longest entries in this slice. 160216 + 318 = 160534, the start of
        // slot 1033.
        return CachedStrings[1032] ?? DecodeAndCache(1032, 160216, 318);
    }
    public static string GetString1033() {
        return CachedStrings[1033] ?? DecodeAndCache(1033, 160534, 38);
    }
    public static string GetString1034() {
        // The range is 160572 + 206 = 160778, the start of slot 1035.
        return CachedStrings[1034] ?? DecodeAndCache(1034, 160572, 206);
    }
    public static string GetString1035() {
        return CachedStrings[1035] ?? DecodeAndCache(1035, 160778, 50);
    }
    public static string GetString1036() {
        return CachedStrings[1036] ?? DecodeAndCache(1036, 160828, 90);
    }
    public static string GetString1037() {
        // The range is 160918 + 186 = 161104, the start of slot 1038.
        return CachedStrings[1037] ?? DecodeAndCache(1037, 160918, 186);
    }
    public static string GetString1038() {
        return CachedStrings[1038] ?? DecodeAndCache(1038, 161104, 54);
    }
    public static string GetString1039() {
        return CachedStrings[1039] ?? DecodeAndCache(1039, 161158, 10);
    }
    public static string GetString1040() {
        return CachedStrings[1040] ?? DecodeAndCache(1040, 161168, 17);
    }
    public static string GetString1041() {
        return CachedStrings[1041] ?? DecodeAndCache(1041, 161185, 25);
    }
    public static string GetString1042() {
        return CachedStrings[1042] ?? DecodeAndCache(1042, 161210, 108);
    }
    public static string GetString1043() {
        return CachedStrings[1043] ?? DecodeAndCache(1043, 161318, 22);
    }
    public static string GetString1044() {
        return CachedStrings[1044] ?? DecodeAndCache(1044, 161340, 15);
    }
    public static string GetString1045() {
        return CachedStrings[1045] ?? DecodeAndCache(1045, 161355, 13);
    }
    public static string GetString1046() {
        return CachedStrings[1046] ?? DecodeAndCache(1046, 161368, 10);
    }
    public static string GetString1047() {
        return CachedStrings[1047] ?? DecodeAndCache(1047, 161378, 16);
    }
    public static string GetString1048() {
        return CachedStrings[1048] ?? DecodeAndCache(1048, 161394, 10);
    }
    public static string GetString1049() {
        return CachedStrings[1049] ?? DecodeAndCache(1049, 161404, 14);
    }
    public static string GetString1050() {
        return CachedStrings[1050] ?? DecodeAndCache(1050, 161418, 10);
    }
    public static string GetString1051() {
        return CachedStrings[1051] ?? DecodeAndCache(1051, 161428, 10);
    }
    public static string GetString1052() {
        return CachedStrings[1052] ?? DecodeAndCache(1052, 161438, 47);
    }
    public static string GetString1053() {
        return CachedStrings[1053] ?? DecodeAndCache(1053, 161485, 23);
    }
    public static string GetString1054() {
        return CachedStrings[1054] ?? DecodeAndCache(1054, 161508, 12);
    }
    public static string GetString1055() {
        return CachedStrings[1055] ?? DecodeAndCache(1055, 161520, 21);
    }
    public static string GetString1056() {
        return CachedStrings[1056] ?? DecodeAndCache(1056, 161541, 13);
    }
    public static string GetString1057() {
        return CachedStrings[1057] ?? DecodeAndCache(1057, 161554, 6);
    }
    public static string GetString1058() {
        return CachedStrings[1058] ?? DecodeAndCache(1058, 161560, 53);
    }
    public static string GetString1059() {
        return CachedStrings[1059] ?? DecodeAndCache(1059, 161613, 68);
    }
    public static string GetString1060() {
        return CachedStrings[1060] ?? DecodeAndCache(1060, 161681, 97);
    }
    public static string GetString1061() {
        return CachedStrings[1061] ?? DecodeAndCache(1061, 161778, 97);
    }
    public static string GetString1062() {
        return CachedStrings[1062] ?? DecodeAndCache(1062, 161875, 99);
    }
    public static string GetString1063() {
        return CachedStrings[1063] ?? DecodeAndCache(1063, 161974, 18);
    }
    public static string GetString1064() {
        return CachedStrings[1064] ?? DecodeAndCache(1064, 161992, 33);
    }
    public static string GetString1065() {
        return CachedStrings[1065] ?? DecodeAndCache(1065, 162025, 17);
    }
    public static string GetString1066() {
        return CachedStrings[1066] ?? DecodeAndCache(1066, 162042, 28);
    }
    public static string GetString1067() {
        return CachedStrings[1067] ?? DecodeAndCache(1067, 162070, 17);
    }
    public static string GetString1068() {
        return CachedStrings[1068] ?? DecodeAndCache(1068, 162087, 27);
    }
    public static string GetString1069() {
        return CachedStrings[1069] ?? DecodeAndCache(1069, 162114, 21);
    }
    public static string GetString1070() {
        return CachedStrings[1070] ?? DecodeAndCache(1070, 162135, 26);
    }
    public static string GetString1071() {
        return CachedStrings[1071] ?? DecodeAndCache(1071, 162161, 26);
    }
    public static string GetString1072() {
        return CachedStrings[1072] ?? DecodeAndCache(1072, 162187, 33);
    }
    public static string GetString1073() {
        return CachedStrings[1073] ?? DecodeAndCache(1073, 162220, 49);
    }
    public static string GetString1074() {
        return CachedStrings[1074] ?? DecodeAndCache(1074, 162269, 114);
    }
    public static string GetString1075() {
        return CachedStrings[1075] ?? DecodeAndCache(1075, 162383, 41);
    }
    public static string GetString1076() {
        return CachedStrings[1076] ?? DecodeAndCache(1076, 162424, 89);
    }
    public static string GetString1077() {
        return CachedStrings[1077] ?? DecodeAndCache(1077, 162513, 91);
    }
    public static string GetString1078() {
        return CachedStrings[1078] ?? DecodeAndCache(1078, 162604, 75);
    }
    public static string GetString1079() {
        return CachedStrings[1079] ?? DecodeAndCache(1079, 162679, 115);
    }
    public static string GetString1080() {
        return CachedStrings[1080] ?? DecodeAndCache(1080, 162794, 50);
    }
    public static string GetString1081() {
        return CachedStrings[1081] ?? DecodeAndCache(1081, 162844, 97);
    }
    public static string GetString1082() {
        return CachedStrings[1082] ?? DecodeAndCache(1082, 162941, 50);
    }
    public static string GetString1083() {
        return CachedStrings[1083] ?? DecodeAndCache(1083, 162991, 109);
    }
    public static string GetString1084() {
        return CachedStrings[1084] ?? DecodeAndCache(1084, 163100, 59);
    }
    public static string GetString1085() {
        return CachedStrings[1085] ?? DecodeAndCache(1085, 163159, 98);
    }
    public static string GetString1086() {
        // The range is 163257 + 131 = 163388, the start of slot 1087.
        return CachedStrings[1086] ?? DecodeAndCache(1086, 163257, 131);
    }
    public static string GetString1087() {
        return CachedStrings[1087] ?? DecodeAndCache(1087, 163388, 115);
    }
    public static string GetString1088() {
        return CachedStrings[1088] ?? DecodeAndCache(1088, 163503, 50);
    }
    public static string GetString1089() {
        return CachedStrings[1089] ?? DecodeAndCache(1089, 163553, 97);
    }
    public static string GetString1090() {
        return CachedStrings[1090] ?? DecodeAndCache(1090, 163650, 50);
    }
    public static string GetString1091() {
        return CachedStrings[1091] ?? DecodeAndCache(1091, 163700, 38);
    }
    public static string GetString1092() {
        return CachedStrings[1092] ?? DecodeAndCache(1092, 163738, 109);
    }
    public static string GetString1093() {
        return CachedStrings[1093] ?? DecodeAndCache(1093, 163847, 59);
    }
    public static string GetString1094() {
        return CachedStrings[1094] ?? DecodeAndCache(1094, 163906, 98);
    }
    public static string GetString1095() {
        // Slots 1086 and 1095 both have length 131 but different starts, 163257 and 164004. 164004
        // + 131 = 164135, the start of slot 1096.
        return CachedStrings[1095] ?? DecodeAndCache(1095, 164004, 131);
    }
    public static string GetString1096() {
        return CachedStrings[1096] ?? DecodeAndCache(1096, 164135, 116);
    }
    public static string GetString1097() {
        return CachedStrings[1097] ?? DecodeAndCache(1097, 164251, 52);
    }
    public static string GetString1098() {
        return CachedStrings[1098] ?? DecodeAndCache(1098, 164303, 99);
    }
    public static string GetString1099() {
        return CachedStrings[1099] ?? DecodeAndCache(1099, 164402, 52);
    }
    public static string GetString1100() {
        return CachedStrings[1100] ?? DecodeAndCache(1100, 164454, 40);
    }
    public static string GetString1101() {
        return CachedStrings[1101] ?? DecodeAndCache(1101, 164494, 110);
    }
    public static string GetString1102() {
        return CachedStrings[1102] ?? DecodeAndCache(1102, 164604, 61);
    }
    public static string GetString1103() {
        return CachedStrings[1103] ?? DecodeAndCache(1103, 164665, 100);
    }
    public static string GetString1104() {
        // The range is 164765 + 133 = 164898, the start of slot 1105.
        return CachedStrings[1104] ?? DecodeAndCache(1104, 164765, 133);
    }
    public static string GetString1105() {
        return CachedStrings[1105] ?? DecodeAndCache(1105, 164898, 19);
    }
    public static string GetString1106() {
        return CachedStrings[1106] ?? DecodeAndCache(1106, 164917, 122);
    }
    public static string GetString1107() {
        // This is the longest entry in this slice. 165039 + 349 = 165388, the start of slot 1108.
        return CachedStrings[1107] ?? DecodeAndCache(1107, 165039, 349);
    }
    public static string GetString1108() {
        return CachedStrings[1108] ?? DecodeAndCache(1108, 165388, 28);
    }
    public static string GetString1109() {
        // The range is 165416 + 236 = 165652, the start of slot 1110.
        return CachedStrings[1109] ?? DecodeAndCache(1109, 165416, 236);
    }
    public static string GetString1110() {
        return CachedStrings[1110] ?? DecodeAndCache(1110, 165652, 59);
    }
    public static string GetString1111() {
        return CachedStrings[1111] ?? DecodeAndCache(1111, 165711, 73);
    }
    public static string GetString1112() {
        // The range is 165784 + 206 = 165990, the start of slot 1113.
        return CachedStrings[1112] ?? DecodeAndCache(1112, 165784, 206);
    }
    public static string GetString1113() {
        return CachedStrings[1113] ?? DecodeAndCache(1113, 165990, 56);
    }
    public static string GetString1114() {
        return CachedStrings[1114] ?? DecodeAndCache(1114, 166046, 21);
    }
    public static string GetString1115() {
        return CachedStrings[1115] ?? DecodeAndCache(1115, 166067, 8);
    }
    public static string GetString1116() {
        return CachedStrings[1116] ?? DecodeAndCache(1116, 166075, 15);
    }
    public static string GetString1117() {
        // This is the last slot in this part of the class. Its range ends at 166090 + 19 = 166109.
        // Any slot added after it should start there, so the end-to-end layout of offsets holds
        // across the partial parts.
        return CachedStrings[1117] ?? DecodeAndCache(1117, 166090, 19);
    }
}
