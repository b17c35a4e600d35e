/*
 * Each static accessor returns one entry of a numbered string table. It reads CachedStrings at its
 * own index and, only when that slot holds null, calls DecodeString with the same index, a start
 * position and a length. The accessors cover indices 1118 through 1471, 354 in all. Their spans
 * run back to back: each start equals the previous start plus the previous length, from 57676 to
 * an end of 73722, so the spans cover 16046 positions with no gap and no overlap. CachedStrings
 * and DecodeString are the only state and helper they share. No accessor calls another, so they
 * can be called in any order.
 */
namespace App.Text
{
    internal partial class StringTable
    {
        /// <summary>
        /// A non-null cache slot is returned as it is, even an empty string, because ?? tests only
        /// for null. DecodeString runs only when slot 1118 is null, and it gets start 57676 and
        /// length 15. The next accessor begins at 57676 + 15 = 57691.
        /// </summary>
        public static string GetString1118() => CachedStrings[1118] ?? DecodeString(1118, 57676, 15);
        /// <summary>
        /// The first argument repeats the index used for the cache lookup, and the two match in
        /// every accessor here. When a line is added or copied, the index, the slot, the start and
        /// the length must all change together.
        /// </summary>
        public static string GetString1119() => CachedStrings[1119] ?? DecodeString(1119, 57691, 17);
        /// <summary>
        /// Start 57708 is 57691 + 17 from the accessor above. Inserting an entry between existing
        /// ones would shift every later start. An added entry therefore fits without renumbering
        /// only after the last span, which ends at 73722.
        /// </summary>
        public static string GetString1120() => CachedStrings[1120] ?? DecodeString(1120, 57708, 7);
        public static string GetString1121() => CachedStrings[1121] ?? DecodeString(1121, 57715, 9);
        /// <summary>
        /// Span 57724 to 57730, length 6. It ends exactly where index 1123 starts, which keeps the
        /// chain of starts unbroken.
        /// </summary>
        public static string GetString1122() => CachedStrings[1122] ?? DecodeString(1122, 57724, 6);
        public static string GetString1123() => CachedStrings[1123] ?? DecodeString(1123, 57730, 8);
        /// <summary>
        /// Length 24 runs from 57738 to 57762. The size of a span shows only as the third argument
        /// and as the gap to the next accessor's start; the two agree here and at every other
        /// index.
        /// </summary>
        public static string GetString1124() => CachedStrings[1124] ?? DecodeString(1124, 57738, 24);
        public static string GetString1125() => CachedStrings[1125] ?? DecodeString(1125, 57762, 7);
        public static string GetString1126() => CachedStrings[1126] ?? DecodeString(1126, 57769, 14);
        /// <summary>
        /// Start 57783 plus length 49 gives 57832, the start passed by index 1128.
        /// </summary>
        public static string GetString1127() => CachedStrings[1127] ?? DecodeString(1127, 57783, 49);
        /// <summary>
        /// At 144, this is one of the longer spans so far. 57832 + 144 = 57976, the start of index
        /// 1129. Long and short entries are handled the same way, through the same null check and
        /// the same call shape.
        /// </summary>
        public static string GetString1128() => CachedStrings[1128] ?? DecodeString(1128, 57832, 144);
        public static string GetString1129() => CachedStrings[1129] ?? DecodeString(1129, 57976, 13);
        public static string GetString1130() => CachedStrings[1130] ?? DecodeString(1130, 57989, 36);
        public static string GetString1131() => CachedStrings[1131] ?? DecodeString(1131, 58025, 47);
        /// <summary>
        /// Length 156 covers 58072 up to 58228. Its neighbours are 47 and 41, which shows that
        /// lengths vary widely between adjacent indices while the starts still chain exactly.
        /// </summary>
        public static string GetString1132() => CachedStrings[1132] ?? DecodeString(1132, 58072, 156);
        public static string GetString1133() => CachedStrings[1133] ?? DecodeString(1133, 58228, 41);
        public static string GetString1134() => CachedStrings[1134] ?? DecodeString(1134, 58269, 12);
        public static string GetString1135() => CachedStrings[1135] ?? DecodeString(1135, 58281, 14);
        /// <summary>
        /// 58295 + 49 = 58344, where index 1137 begins.
        /// </summary>
        public static string GetString1136() => CachedStrings[1136] ?? DecodeString(1136, 58295, 49);
        public static string GetString1137() => CachedStrings[1137] ?? DecodeString(1137, 58344, 17);
        public static string GetString1138() => CachedStrings[1138] ?? DecodeString(1138, 58361, 22);
        public static string GetString1139() => CachedStrings[1139] ?? DecodeString(1139, 58383, 11);
        public static string GetString1140() => CachedStrings[1140] ?? DecodeString(1140, 58394, 15);
        /// <summary>
        /// The span of length 4 runs from 58409 to 58413. No span in this table is empty: the
        /// shortest is 2, at index 1197.
        /// </summary>
        public static string GetString1141() => CachedStrings[1141] ?? DecodeString(1141, 58409, 4);
        public static string GetString1142() => CachedStrings[1142] ?? DecodeString(1142, 58413, 11);
        public static string GetString1143() => CachedStrings[1143] ?? DecodeString(1143, 58424, 13);
        public static string GetString1144() => CachedStrings[1144] ?? DecodeString(1144, 58437, 8);
        public static string GetString1145() => CachedStrings[1145] ?? DecodeString(1145, 58445, 21);
        public static string GetString1146() => CachedStrings[1146] ?? DecodeString(1146, 58466, 16);
        public static string GetString1147() => CachedStrings[1147] ?? DecodeString(1147, 58482, 9);
        public static string GetString1148() => CachedStrings[1148] ?? DecodeString(1148, 58491, 14);
        /// <summary>
        /// Length 58 takes the chain from 58505 to 58563, the start used by index 1150.
        /// </summary>
        public static string GetString1149() => CachedStrings[1149] ?? DecodeString(1149, 58505, 58);
        public static string GetString1150() => CachedStrings[1150] ?? DecodeString(1150, 58563, 16);
        public static string GetString1151() => CachedStrings[1151] ?? DecodeString(1151, 58579, 6);
        public static string GetString1152() => CachedStrings[1152] ?? DecodeString(1152, 58585, 35);
        public static string GetString1153() => CachedStrings[1153] ?? DecodeString(1153, 58620, 18);
        public static string GetString1154() => CachedStrings[1154] ?? DecodeString(1154, 58638, 32);
        public static string GetString1155() => CachedStrings[1155] ?? DecodeString(1155, 58670, 28);
        public static string GetString1156() => CachedStrings[1156] ?? DecodeString(1156, 58698, 39);
        /// <summary>
        /// Span 58737 to 58746, length 9.
        /// </summary>
        public static string GetString1157() => CachedStrings[1157] ?? DecodeString(1157, 58737, 9);
        public static string GetString1158() => CachedStrings[1158] ?? DecodeString(1158, 58746, 13);
        public static string GetString1159() => CachedStrings[1159] ?? DecodeString(1159, 58759, 39);
        public static string GetString1160() => CachedStrings[1160] ?? DecodeString(1160, 58798, 28);
        /// <summary>
        /// 58826 + 55 = 58881, the start passed by index 1162.
        /// </summary>
        public static string GetString1161() => CachedStrings[1161] ?? DecodeString(1161, 58826, 55);
        public static string GetString1162() => CachedStrings[1162] ?? DecodeString(1162, 58881, 63);
        public static string GetString1163() => CachedStrings[1163] ?? DecodeString(1163, 58944, 42);
        public static string GetString1164() => CachedStrings[1164] ?? DecodeString(1164, 58986, 11);
        public static string GetString1165() => CachedStrings[1165] ?? DecodeString(1165, 58997, 27);
        public static string GetString1166() => CachedStrings[1166] ?? DecodeString(1166, 59024, 36);
        /// <summary>
        /// Length 60 spans 59060 to 59120.
        /// </summary>
        public static string GetString1167() => CachedStrings[1167] ?? DecodeString(1167, 59060, 60);
        public static string GetString1168() => CachedStrings[1168] ?? DecodeString(1168, 59120, 16);
        public static string GetString1169() => CachedStrings[1169] ?? DecodeString(1169, 59136, 24);
        public static string GetString1170() => CachedStrings[1170] ?? DecodeString(1170, 59160, 21);
        public static string GetString1171() => CachedStrings[1171] ?? DecodeString(1171, 59181, 8);
        public static string GetString1172() => CachedStrings[1172] ?? DecodeString(1172, 59189, 47);
        /// <summary>
        /// Length 93 runs from 59236 to 59329. It opens a run of three growing spans, 93, 196 and
        /// 359, before the lengths drop back to 25.
        /// </summary>
        public static string GetString1173() => CachedStrings[1173] ?? DecodeString(1173, 59236, 93);
        /// <summary>
        /// 59329 + 196 = 59525, the start of the next span.
        /// </summary>
        public static string GetString1174() => CachedStrings[1174] ?? DecodeString(1174, 59329, 196);
        /// <summary>
        /// Length 359 covers 59525 to 59884, the start of index 1176. Only 468 at index 1406 and
        /// 362 at index 1292 are larger in this table.
        /// </summary>
        public static string GetString1175() => CachedStrings[1175] ?? DecodeString(1175, 59525, 359);
        public static string GetString1176() => CachedStrings[1176] ?? DecodeString(1176, 59884, 25);
        public static string GetString1177() => CachedStrings[1177] ?? DecodeString(1177, 59909, 66);
        public static string GetString1178() => CachedStrings[1178] ?? DecodeString(1178, 59975, 58);
        /// <summary>
        /// Length 87, from 60033 to 60120.
        /// </summary>
        public static string GetString1179() => CachedStrings[1179] ?? DecodeString(1179, 60033, 87);
        public static string GetString1180() => CachedStrings[1180] ?? DecodeString(1180, 60120, 25);
        public static string GetString1181() => CachedStrings[1181] ?? DecodeString(1181, 60145, 29);
        public static string GetString1182() => CachedStrings[1182] ?? DecodeString(1182, 60174, 23);
        /// <summary>
        /// Length 95 ends at 60292, where index 1184 starts.
        /// </summary>
        public static string GetString1183() => CachedStrings[1183] ?? DecodeString(1183, 60197, 95);
        public static string GetString1184() => CachedStrings[1184] ?? DecodeString(1184, 60292, 22);
        public static string GetString1185() => CachedStrings[1185] ?? DecodeString(1185, 60314, 36);
        /// <summary>
        /// Length 5, span 60350 to 60355. Indices 1186 through 1200 form a cluster of short spans,
        /// all 9 or under except 28, 27, 21 and 23.
        /// </summary>
        public static string GetString1186() => CachedStrings[1186] ?? DecodeString(1186, 60350, 5);
        public static string GetString1187() => CachedStrings[1187] ?? DecodeString(1187, 60355, 28);
        public static string GetString1188() => CachedStrings[1188] ?? DecodeString(1188, 60383, 27);
        public static string GetString1189() => CachedStrings[1189] ?? DecodeString(1189, 60410, 21);
        public static string GetString1190() => CachedStrings[1190] ?? DecodeString(1190, 60431, 23);
        public static string GetString1191() => CachedStrings[1191] ?? DecodeString(1191, 60454, 7);
        public static string GetString1192() => CachedStrings[1192] ?? DecodeString(1192, 60461, 5);
        /// <summary>
        /// Length 3 covers only 60466 to 60469. That is the same cache-then-decode path as any long
        /// entry, with no special case for short input.
        /// </summary>
        public static string GetString1193() => CachedStrings[1193] ?? DecodeString(1193, 60466, 3);
        public static string GetString1194() => CachedStrings[1194] ?? DecodeString(1194, 60469, 9);
        public static string GetString1195() => CachedStrings[1195] ?? DecodeString(1195, 60478, 6);
        public static string GetString1196() => CachedStrings[1196] ?? DecodeString(1196, 60484, 4);
        /// <summary>
        /// The smallest length in the table: 60488 + 2 = 60490, the start of index 1198. Nothing
        /// here checks for length zero; the chain keeps working because no entry uses it.
        /// </summary>
        public static string GetString1197() => CachedStrings[1197] ?? DecodeString(1197, 60488, 2);
        public static string GetString1198() => CachedStrings[1198] ?? DecodeString(1198, 60490, 9);
        public static string GetString1199() => CachedStrings[1199] ?? DecodeString(1199, 60499, 8);
        /// <summary>
        /// Index 1200, length 3, span 60507 to 60510.
        /// </summary>
        public static string GetString1200() => CachedStrings[1200] ?? DecodeString(1200, 60507, 3);
        public static string GetString1201() => CachedStrings[1201] ?? DecodeString(1201, 60510, 23);
        public static string GetString1202() => CachedStrings[1202] ?? DecodeString(1202, 60533, 8);
        public static string GetString1203() => CachedStrings[1203] ?? DecodeString(1203, 60541, 7);
        public static string GetString1204() => CachedStrings[1204] ?? DecodeString(1204, 60548, 17);
        /// <summary>
        /// 60565 + 35 = 60600, the start of index 1206.
        /// </summary>
        public static string GetString1205() => CachedStrings[1205] ?? DecodeString(1205, 60565, 35);
        public static string GetString1206() => CachedStrings[1206] ?? DecodeString(1206, 60600, 49);
        public static string GetString1207() => CachedStrings[1207] ?? DecodeString(1207, 60649, 52);
        /// <summary>
        /// Length 104 spans 60701 to 60805, followed by 100 ending at 60905. Two adjacent spans of
        /// about a hundred each.
        /// </summary>
        public static string GetString1208() => CachedStrings[1208] ?? DecodeString(1208, 60701, 104);
        public static string GetString1209() => CachedStrings[1209] ?? DecodeString(1209, 60805, 100);
        public static string GetString1210() => CachedStrings[1210] ?? DecodeString(1210, 60905, 66);
        public static string GetString1211() => CachedStrings[1211] ?? DecodeString(1211, 60971, 73);
        public static string GetString1212() => CachedStrings[1212] ?? DecodeString(1212, 61044, 19);
        public static string GetString1213() => CachedStrings[1213] ?? DecodeString(1213, 61063, 29);
        /// <summary>
        /// Length 101 from 61092 ends at 61193, where index 1215 begins.
        /// </summary>
        public static string GetString1214() => CachedStrings[1214] ?? DecodeString(1214, 61092, 101);
        public static string GetString1215() => CachedStrings[1215] ?? DecodeString(1215, 61193, 30);
        public static string GetString1216() => CachedStrings[1216] ?? DecodeString(1216, 61223, 33);
        public static string GetString1217() => CachedStrings[1217] ?? DecodeString(1217, 61256, 64);
        public static string GetString1218() => CachedStrings[1218] ?? DecodeString(1218, 61320, 50);
        public static string GetString1219() => CachedStrings[1219] ?? DecodeString(1219, 61370, 79);
        /// <summary>
        /// 61449 + 102 = 61551.
        /// </summary>
        public static string GetString1220() => CachedStrings[1220] ?? DecodeString(1220, 61449, 102);
        public static string GetString1221() => CachedStrings[1221] ?? DecodeString(1221, 61551, 68);
        public static string GetString1222() => CachedStrings[1222] ?? DecodeString(1222, 61619, 43);
        public static string GetString1223() => CachedStrings[1223] ?? DecodeString(1223, 61662, 41);
        public static string GetString1224() => CachedStrings[1224] ?? DecodeString(1224, 61703, 33);
        public static string GetString1225() => CachedStrings[1225] ?? DecodeString(1225, 61736, 31);
        /// <summary>
        /// Length 145 runs from 61767 to 61912. The following 22 starts at exactly 61912.
        /// </summary>
        public static string GetString1226() => CachedStrings[1226] ?? DecodeString(1226, 61767, 145);
        public static string GetString1227() => CachedStrings[1227] ?? DecodeString(1227, 61912, 22);
        /// <summary>
        /// Length 114 covers 61934 to 62048.
        /// </summary>
        public static string GetString1228() => CachedStrings[1228] ?? DecodeString(1228, 61934, 114);
        public static string GetString1229() => CachedStrings[1229] ?? DecodeString(1229, 62048, 98);
        public static string GetString1230() => CachedStrings[1230] ?? DecodeString(1230, 62146, 35);
        public static string GetString1231() => CachedStrings[1231] ?? DecodeString(1231, 62181, 53);
        public static string GetString1232() => CachedStrings[1232] ?? DecodeString(1232, 62234, 42);
        public static string GetString1233() => CachedStrings[1233] ?? DecodeString(1233, 62276, 83);
        public static string GetString1234() => CachedStrings[1234] ?? DecodeString(1234, 62359, 82);
        /// <summary>
        /// Span 62441 to 62547, length 106. It is followed by a run of short spans, 16, 6, 7, 4, 6
        /// and 8.
        /// </summary>
        public static string GetString1235() => CachedStrings[1235] ?? DecodeString(1235, 62441, 106);
        public static string GetString1236() => CachedStrings[1236] ?? DecodeString(1236, 62547, 16);
        public static string GetString1237() => CachedStrings[1237] ?? DecodeString(1237, 62563, 6);
        public static string GetString1238() => CachedStrings[1238] ?? DecodeString(1238, 62569, 7);
        /// <summary>
        /// Length 4 from 62576 to 62580.
        /// </summary>
        public static string GetString1239() => CachedStrings[1239] ?? DecodeString(1239, 62576, 4);
        public static string GetString1240() => CachedStrings[1240] ?? DecodeString(1240, 62580, 6);
        public static string GetString1241() => CachedStrings[1241] ?? DecodeString(1241, 62586, 8);
        public static string GetString1242() => CachedStrings[1242] ?? DecodeString(1242, 62594, 25);
        public static string GetString1243() => CachedStrings[1243] ?? DecodeString(1243, 62619, 7);
        public static string GetString1244() => CachedStrings[1244] ?? DecodeString(1244, 62626, 13);
        public static string GetString1245() => CachedStrings[1245] ?? DecodeString(1245, 62639, 37);
        /// <summary>
        /// Length 120, from 62676 to 62796.
        /// </summary>
        public static string GetString1246() => CachedStrings[1246] ?? DecodeString(1246, 62676, 120);
        public static string GetString1247() => CachedStrings[1247] ?? DecodeString(1247, 62796, 8);
        public static string GetString1248() => CachedStrings[1248] ?? DecodeString(1248, 62804, 36);
        public static string GetString1249() => CachedStrings[1249] ?? DecodeString(1249, 62840, 45);
        /// <summary>
        /// 62885 + 156 = 63041, where index 1251 starts.
        /// </summary>
        public static string GetString1250() => CachedStrings[1250] ?? DecodeString(1250, 62885, 156);
        public static string GetString1251() => CachedStrings[1251] ?? DecodeString(1251, 63041, 23);
        public static string GetString1252() => CachedStrings[1252] ?? DecodeString(1252, 63064, 15);
        public static string GetString1253() => CachedStrings[1253] ?? DecodeString(1253, 63079, 16);
        public static string GetString1254() => CachedStrings[1254] ?? DecodeString(1254, 63095, 43);
        public static string GetString1255() => CachedStrings[1255] ?? DecodeString(1255, 63138, 19);
        public static string GetString1256() => CachedStrings[1256] ?? DecodeString(1256, 63157, 29);
        public static string GetString1257() => CachedStrings[1257] ?? DecodeString(1257, 63186, 13);
        public static string GetString1258() => CachedStrings[1258] ?? DecodeString(1258, 63199, 17);
        public static string GetString1259() => CachedStrings[1259] ?? DecodeString(1259, 63216, 11);
        public static string GetString1260() => CachedStrings[1260] ?? DecodeString(1260, 63227, 7);
        public static string GetString1261() => CachedStrings[1261] ?? DecodeString(1261, 63234, 6);
        public static string GetString1262() => CachedStrings[1262] ?? DecodeString(1262, 63240, 18);
        public static string GetString1263() => CachedStrings[1263] ?? DecodeString(1263, 63258, 16);
        public static string GetString1264() => CachedStrings[1264] ?? DecodeString(1264, 63274, 11);
        public static string GetString1265() => CachedStrings[1265] ?? DecodeString(1265, 63285, 18);
        /// <summary>
        /// Length 69 spans 63303 to 63372.
        /// </summary>
        public static string GetString1266() => CachedStrings[1266] ?? DecodeString(1266, 63303, 69);
        public static string GetString1267() => CachedStrings[1267] ?? DecodeString(1267, 63372, 20);
        public static string GetString1268() => CachedStrings[1268] ?? DecodeString(1268, 63392, 5);
        public static string GetString1269() => CachedStrings[1269] ?? DecodeString(1269, 63397, 34);
        public static string GetString1270() => CachedStrings[1270] ?? DecodeString(1270, 63431, 11);
        public static string GetString1271() => CachedStrings[1271] ?? DecodeString(1271, 63442, 41);
        public static string GetString1272() => CachedStrings[1272] ?? DecodeString(1272, 63483, 25);
        public static string GetString1273() => CachedStrings[1273] ?? DecodeString(1273, 63508, 48);
        public static string GetString1274() => CachedStrings[1274] ?? DecodeString(1274, 63556, 12);
        public static string GetString1275() => CachedStrings[1275] ?? DecodeString(1275, 63568, 12);
        public static string GetString1276() => CachedStrings[1276] ?? DecodeString(1276, 63580, 43);
        public static string GetString1277() => CachedStrings[1277] ?? DecodeString(1277, 63623, 20);
        /// <summary>
        /// Length 70 from 63643 reaches 63713, the start of index 1279.
        /// </summary>
        public static string GetString1278() => CachedStrings[1278] ?? DecodeString(1278, 63643, 70);
        public static string GetString1279() => CachedStrings[1279] ?? DecodeString(1279, 63713, 46);
        public static string GetString1280() => CachedStrings[1280] ?? DecodeString(1280, 63759, 66);
        public static string GetString1281() => CachedStrings[1281] ?? DecodeString(1281, 63825, 14);
        public static string GetString1282() => CachedStrings[1282] ?? DecodeString(1282, 63839, 34);
        public static string GetString1283() => CachedStrings[1283] ?? DecodeString(1283, 63873, 52);
        /// <summary>
        /// 63925 + 86 = 64011.
        /// </summary>
        public static string GetString1284() => CachedStrings[1284] ?? DecodeString(1284, 63925, 86);
        public static string GetString1285() => CachedStrings[1285] ?? DecodeString(1285, 64011, 19);
        public static string GetString1286() => CachedStrings[1286] ?? DecodeString(1286, 64030, 15);
        public static string GetString1287() => CachedStrings[1287] ?? DecodeString(1287, 64045, 15);
        public static string GetString1288() => CachedStrings[1288] ?? DecodeString(1288, 64060, 8);
        public static string GetString1289() => CachedStrings[1289] ?? DecodeString(1289, 64068, 52);
        /// <summary>
        /// Length 93 spans 64120 to 64213. Like indices 1173 to 1175, it begins a run of three
        /// growing spans, here 93, 198 and 362.
        /// </summary>
        public static string GetString1290() => CachedStrings[1290] ?? DecodeString(1290, 64120, 93);
        /// <summary>
        /// Length 198 from 64213 to 64411.
        /// </summary>
        public static string GetString1291() => CachedStrings[1291] ?? DecodeString(1291, 64213, 198);
        /// <summary>
        /// Length 362 runs from 64411 to 64773, the start of index 1293. It is the second largest
        /// span in the table, after 468.
        /// </summary>
        public static string GetString1292() => CachedStrings[1292] ?? DecodeString(1292, 64411, 362);
        public static string GetString1293() => CachedStrings[1293] ?? DecodeString(1293, 64773, 25);
        public static string GetString1294() => CachedStrings[1294] ?? DecodeString(1294, 64798, 81);
        public static string GetString1295() => CachedStrings[1295] ?? DecodeString(1295, 64879, 57);
        /// <summary>
        /// Length 91 from 64936 ends at 65027.
        /// </summary>
        public static string GetString1296() => CachedStrings[1296] ?? DecodeString(1296, 64936, 91);
        public static string GetString1297() => CachedStrings[1297] ?? DecodeString(1297, 65027, 27);
        public static string GetString1298() => CachedStrings[1298] ?? DecodeString(1298, 65054, 31);
        public static string GetString1299() => CachedStrings[1299] ?? DecodeString(1299, 65085, 23);
        /// <summary>
        /// Index 1300, length 93, span 65108 to 65201.
        /// </summary>
        public static string GetString1300() => CachedStrings[1300] ?? DecodeString(1300, 65108, 93);
        public static string GetString1301() => CachedStrings[1301] ?? DecodeString(1301, 65201, 28);
        public static string GetString1302() => CachedStrings[1302] ?? DecodeString(1302, 65229, 30);
        public static string GetString1303() => CachedStrings[1303] ?? DecodeString(1303, 65259, 8);
        public static string GetString1304() => CachedStrings[1304] ?? DecodeString(1304, 65267, 48);
        public static string GetString1305() => CachedStrings[1305] ?? DecodeString(1305, 65315, 43);
        public static string GetString1306() => CachedStrings[1306] ?? DecodeString(1306, 65358, 22);
        public static string GetString1307() => CachedStrings[1307] ?? DecodeString(1307, 65380, 23);
        public static string GetString1308() => CachedStrings[1308] ?? DecodeString(1308, 65403, 9);
        public static string GetString1309() => CachedStrings[1309] ?? DecodeString(1309, 65412, 7);
        public static string GetString1310() => CachedStrings[1310] ?? DecodeString(1310, 65419, 16);
        public static string GetString1311() => CachedStrings[1311] ?? DecodeString(1311, 65435, 6);
        public static string GetString1312() => CachedStrings[1312] ?? DecodeString(1312, 65441, 7);
        /// <summary>
        /// Length 4 from 65448 to 65452. Indices 1308 to 1316 are all between 4 and 16 long.
        /// </summary>
        public static string GetString1313() => CachedStrings[1313] ?? DecodeString(1313, 65448, 4);
        public static string GetString1314() => CachedStrings[1314] ?? DecodeString(1314, 65452, 9);
        public static string GetString1315() => CachedStrings[1315] ?? DecodeString(1315, 65461, 10);
        public static string GetString1316() => CachedStrings[1316] ?? DecodeString(1316, 65471, 6);
        public static string GetString1317() => CachedStrings[1317] ?? DecodeString(1317, 65477, 20);
        public static string GetString1318() => CachedStrings[1318] ?? DecodeString(1318, 65497, 21);
        public static string GetString1319() => CachedStrings[1319] ?? DecodeString(1319, 65518, 30);
        public static string GetString1320() => CachedStrings[1320] ?? DecodeString(1320, 65548, 27);
        public static string GetString1321() => CachedStrings[1321] ?? DecodeString(1321, 65575, 43);
        public static string GetString1322() => CachedStrings[1322] ?? DecodeString(1322, 65618, 48);
        /// <summary>
        /// 65666 + 106 = 65772, the start of index 1324.
        /// </summary>
        public static string GetString1323() => CachedStrings[1323] ?? DecodeString(1323, 65666, 106);
        public static string GetString1324() => CachedStrings[1324] ?? DecodeString(1324, 65772, 82);
        public static string GetString1325() => CachedStrings[1325] ?? DecodeString(1325, 65854, 73);
        public static string GetString1326() => CachedStrings[1326] ?? DecodeString(1326, 65927, 81);
        public static string GetString1327() => CachedStrings[1327] ?? DecodeString(1327, 66008, 17);
        public static string GetString1328() => CachedStrings[1328] ?? DecodeString(1328, 66025, 48);
        /// <summary>
        /// Length 99 covers 66073 to 66172.
        /// </summary>
        public static string GetString1329() => CachedStrings[1329] ?? DecodeString(1329, 66073, 99);
        public static string GetString1330() => CachedStrings[1330] ?? DecodeString(1330, 66172, 37);
        public static string GetString1331() => CachedStrings[1331] ?? DecodeString(1331, 66209, 22);
        public static string GetString1332() => CachedStrings[1332] ?? DecodeString(1332, 66231, 64);
        public static string GetString1333() => CachedStrings[1333] ?? DecodeString(1333, 66295, 58);
        public static string GetString1334() => CachedStrings[1334] ?? DecodeString(1334, 66353, 78);
        public static string GetString1335() => CachedStrings[1335] ?? DecodeString(1335, 66431, 77);
        public static string GetString1336() => CachedStrings[1336] ?? DecodeString(1336, 66508, 78);
        public static string GetString1337() => CachedStrings[1337] ?? DecodeString(1337, 66586, 52);
        public static string GetString1338() => CachedStrings[1338] ?? DecodeString(1338, 66638, 43);
        public static string GetString1339() => CachedStrings[1339] ?? DecodeString(1339, 66681, 32);
        public static string GetString1340() => CachedStrings[1340] ?? DecodeString(1340, 66713, 35);
        /// <summary>
        /// Length 136 runs from 66748 to 66884.
        /// </summary>
        public static string GetString1341() => CachedStrings[1341] ?? DecodeString(1341, 66748, 136);
        public static string GetString1342() => CachedStrings[1342] ?? DecodeString(1342, 66884, 38);
        /// <summary>
        /// Length 103, from 66922 to 67025.
        /// </summary>
        public static string GetString1343() => CachedStrings[1343] ?? DecodeString(1343, 66922, 103);
        public static string GetString1344() => CachedStrings[1344] ?? DecodeString(1344, 67025, 94);
        public static string GetString1345() => CachedStrings[1345] ?? DecodeString(1345, 67119, 39);
        public static string GetString1346() => CachedStrings[1346] ?? DecodeString(1346, 67158, 53);
        public static string GetString1347() => CachedStrings[1347] ?? DecodeString(1347, 67211, 43);
        /// <summary>
        /// 67254 + 98 = 67352.
        /// </summary>
        public static string GetString1348() => CachedStrings[1348] ?? DecodeString(1348, 67254, 98);
        public static string GetString1349() => CachedStrings[1349] ?? DecodeString(1349, 67352, 80);
        public static string GetString1350() => CachedStrings[1350] ?? DecodeString(1350, 67432, 76);
        public static string GetString1351() => CachedStrings[1351] ?? DecodeString(1351, 67508, 14);
        public static string GetString1352() => CachedStrings[1352] ?? DecodeString(1352, 67522, 10);
        public static string GetString1353() => CachedStrings[1353] ?? DecodeString(1353, 67532, 8);
        public static string GetString1354() => CachedStrings[1354] ?? DecodeString(1354, 67540, 15);
        public static string GetString1355() => CachedStrings[1355] ?? DecodeString(1355, 67555, 6);
        public static string GetString1356() => CachedStrings[1356] ?? DecodeString(1356, 67561, 7);
        public static string GetString1357() => CachedStrings[1357] ?? DecodeString(1357, 67568, 16);
        public static string GetString1358() => CachedStrings[1358] ?? DecodeString(1358, 67584, 9);
        public static string GetString1359() => CachedStrings[1359] ?? DecodeString(1359, 67593, 15);
        public static string GetString1360() => CachedStrings[1360] ?? DecodeString(1360, 67608, 59);
        /// <summary>
        /// Length 127 from 67667 ends at 67794, the start of the 6-long index 1362.
        /// </summary>
        public static string GetString1361() => CachedStrings[1361] ?? DecodeString(1361, 67667, 127);
        public static string GetString1362() => CachedStrings[1362] ?? DecodeString(1362, 67794, 6);
        public static string GetString1363() => CachedStrings[1363] ?? DecodeString(1363, 67800, 45);
        public static string GetString1364() => CachedStrings[1364] ?? DecodeString(1364, 67845, 34);
        /// <summary>
        /// Length 181 covers 67879 to 68060.
        /// </summary>
        public static string GetString1365() => CachedStrings[1365] ?? DecodeString(1365, 67879, 181);
        public static string GetString1366() => CachedStrings[1366] ?? DecodeString(1366, 68060, 24);
        public static string GetString1367() => CachedStrings[1367] ?? DecodeString(1367, 68084, 20);
        public static string GetString1368() => CachedStrings[1368] ?? DecodeString(1368, 68104, 20);
        public static string GetString1369() => CachedStrings[1369] ?? DecodeString(1369, 68124, 48);
        public static string GetString1370() => CachedStrings[1370] ?? DecodeString(1370, 68172, 11);
        public static string GetString1371() => CachedStrings[1371] ?? DecodeString(1371, 68183, 27);
        public static string GetString1372() => CachedStrings[1372] ?? DecodeString(1372, 68210, 17);
        public static string GetString1373() => CachedStrings[1373] ?? DecodeString(1373, 68227, 29);
        /// <summary>
        /// Length 3 from 68256 to 68259. Index 1374 is one of five accessors with length 3 in this
        /// table.
        /// </summary>
        public static string GetString1374() => CachedStrings[1374] ?? DecodeString(1374, 68256, 3);
        public static string GetString1375() => CachedStrings[1375] ?? DecodeString(1375, 68259, 21);
        public static string GetString1376() => CachedStrings[1376] ?? DecodeString(1376, 68280, 34);
        public static string GetString1377() => CachedStrings[1377] ?? DecodeString(1377, 68314, 33);
        public static string GetString1378() => CachedStrings[1378] ?? DecodeString(1378, 68347, 14);
        public static string GetString1379() => CachedStrings[1379] ?? DecodeString(1379, 68361, 16);
        public static string GetString1380() => CachedStrings[1380] ?? DecodeString(1380, 68377, 81);
        public static string GetString1381() => CachedStrings[1381] ?? DecodeString(1381, 68458, 20);
        public static string GetString1382() => CachedStrings[1382] ?? DecodeString(1382, 68478, 9);
        public static string GetString1383() => CachedStrings[1383] ?? DecodeString(1383, 68487, 42);
        public static string GetString1384() => CachedStrings[1384] ?? DecodeString(1384, 68529, 25);
        public static string GetString1385() => CachedStrings[1385] ?? DecodeString(1385, 68554, 61);
        public static string GetString1386() => CachedStrings[1386] ?? DecodeString(1386, 68615, 34);
        /// <summary>
        /// 68649 + 97 = 68746.
        /// </summary>
        public static string GetString1387() => CachedStrings[1387] ?? DecodeString(1387, 68649, 97);
        public static string GetString1388() => CachedStrings[1388] ?? DecodeString(1388, 68746, 12);
        public static string GetString1389() => CachedStrings[1389] ?? DecodeString(1389, 68758, 23);
        public static string GetString1390() => CachedStrings[1390] ?? DecodeString(1390, 68781, 48);
        public static string GetString1391() => CachedStrings[1391] ?? DecodeString(1391, 68829, 39);
        public static string GetString1392() => CachedStrings[1392] ?? DecodeString(1392, 68868, 67);
        public static string GetString1393() => CachedStrings[1393] ?? DecodeString(1393, 68935, 87);
        public static string GetString1394() => CachedStrings[1394] ?? DecodeString(1394, 69022, 53);
        public static string GetString1395() => CachedStrings[1395] ?? DecodeString(1395, 69075, 17);
        public static string GetString1396() => CachedStrings[1396] ?? DecodeString(1396, 69092, 39);
        public static string GetString1397() => CachedStrings[1397] ?? DecodeString(1397, 69131, 56);
        /// <summary>
        /// Length 107 spans 69187 to 69294.
        /// </summary>
        public static string GetString1398() => CachedStrings[1398] ?? DecodeString(1398, 69187, 107);
        public static string GetString1399() => CachedStrings[1399] ?? DecodeString(1399, 69294, 22);
        public static string GetString1400() => CachedStrings[1400] ?? DecodeString(1400, 69316, 20);
        public static string GetString1401() => CachedStrings[1401] ?? DecodeString(1401, 69336, 19);
        public static string GetString1402() => CachedStrings[1402] ?? DecodeString(1402, 69355, 17);
        public static string GetString1403() => CachedStrings[1403] ?? DecodeString(1403, 69372, 79);
        public static string GetString1404() => CachedStrings[1404] ?? DecodeString(1404, 69451, 98);
        /// <summary>
        /// Length 259 runs from 69549 to 69808. Together with the next accessor, it again forms a
        /// pair of long spans after 98.
        /// </summary>
        public static string GetString1405() => CachedStrings[1405] ?? DecodeString(1405, 69549, 259);
        /// <summary>
        /// The largest span in the table: 69808 + 468 = 70276, where index 1407 begins. A slot that
        /// is filled returns before DecodeString, so a long entry costs the same as a short one on
        /// a cache hit.
        /// </summary>
        public static string GetString1406() => CachedStrings[1406] ?? DecodeString(1406, 69808, 468);
        public static string GetString1407() => CachedStrings[1407] ?? DecodeString(1407, 70276, 25);
        public static string GetString1408() => CachedStrings[1408] ?? DecodeString(1408, 70301, 58);
        public static string GetString1409() => CachedStrings[1409] ?? DecodeString(1409, 70359, 55);
        public static string GetString1410() => CachedStrings[1410] ?? DecodeString(1410, 70414, 88);
        public static string GetString1411() => CachedStrings[1411] ?? DecodeString(1411, 70502, 36);
        public static string GetString1412() => CachedStrings[1412] ?? DecodeString(1412, 70538, 46);
        public static string GetString1413() => CachedStrings[1413] ?? DecodeString(1413, 70584, 23);
        /// <summary>
        /// Length 97 from 70607 to 70704.
        /// </summary>
        public static string GetString1414() => CachedStrings[1414] ?? DecodeString(1414, 70607, 97);
        public static string GetString1415() => CachedStrings[1415] ?? DecodeString(1415, 70704, 23);
        public static string GetString1416() => CachedStrings[1416] ?? DecodeString(1416, 70727, 40);
        public static string GetString1417() => CachedStrings[1417] ?? DecodeString(1417, 70767, 7);
        public static string GetString1418() => CachedStrings[1418] ?? DecodeString(1418, 70774, 33);
        public static string GetString1419() => CachedStrings[1419] ?? DecodeString(1419, 70807, 28);
        public static string GetString1420() => CachedStrings[1420] ?? DecodeString(1420, 70835, 27);
        public static string GetString1421() => CachedStrings[1421] ?? DecodeString(1421, 70862, 30);
        /// <summary>
        /// Length 3 from 70892 to 70895. It opens a cluster of short spans, 3, 8, 5, 3, 11, 8 and
        /// 3, running through index 1428.
        /// </summary>
        public static string GetString1422() => CachedStrings[1422] ?? DecodeString(1422, 70892, 3);
        public static string GetString1423() => CachedStrings[1423] ?? DecodeString(1423, 70895, 8);
        public static string GetString1424() => CachedStrings[1424] ?? DecodeString(1424, 70903, 5);
        public static string GetString1425() => CachedStrings[1425] ?? DecodeString(1425, 70908, 3);
        public static string GetString1426() => CachedStrings[1426] ?? DecodeString(1426, 70911, 11);
        public static string GetString1427() => CachedStrings[1427] ?? DecodeString(1427, 70922, 8);
        /// <summary>
        /// Length 3 ends at 70933, the start of index 1429.
        /// </summary>
        public static string GetString1428() => CachedStrings[1428] ?? DecodeString(1428, 70930, 3);
        public static string GetString1429() => CachedStrings[1429] ?? DecodeString(1429, 70933, 26);
        public static string GetString1430() => CachedStrings[1430] ?? DecodeString(1430, 70959, 11);
        public static string GetString1431() => CachedStrings[1431] ?? DecodeString(1431, 70970, 7);
        public static string GetString1432() => CachedStrings[1432] ?? DecodeString(1432, 70977, 22);
        public static string GetString1433() => CachedStrings[1433] ?? DecodeString(1433, 70999, 42);
        public static string GetString1434() => CachedStrings[1434] ?? DecodeString(1434, 71041, 52);
        public static string GetString1435() => CachedStrings[1435] ?? DecodeString(1435, 71093, 59);
        /// <summary>
        /// 71152 + 151 = 71303.
        /// </summary>
        public static string GetString1436() => CachedStrings[1436] ?? DecodeString(1436, 71152, 151);
        public static string GetString1437() => CachedStrings[1437] ?? DecodeString(1437, 71303, 112);
        public static string GetString1438() => CachedStrings[1438] ?? DecodeString(1438, 71415, 87);
        public static string GetString1439() => CachedStrings[1439] ?? DecodeString(1439, 71502, 97);
        public static string GetString1440() => CachedStrings[1440] ?? DecodeString(1440, 71599, 37);
        public static string GetString1441() => CachedStrings[1441] ?? DecodeString(1441, 71636, 53);
        /// <summary>
        /// Length 155 spans 71689 to 71844.
        /// </summary>
        public static string GetString1442() => CachedStrings[1442] ?? DecodeString(1442, 71689, 155);
        public static string GetString1443() => CachedStrings[1443] ?? DecodeString(1443, 71844, 40);
        public static string GetString1444() => CachedStrings[1444] ?? DecodeString(1444, 71884, 29);
        public static string GetString1445() => CachedStrings[1445] ?? DecodeString(1445, 71913, 91);
        public static string GetString1446() => CachedStrings[1446] ?? DecodeString(1446, 72004, 73);
        public static string GetString1447() => CachedStrings[1447] ?? DecodeString(1447, 72077, 111);
        /// <summary>
        /// Length 117 from 72188 ends at 72305.
        /// </summary>
        public static string GetString1448() => CachedStrings[1448] ?? DecodeString(1448, 72188, 117);
        public static string GetString1449() => CachedStrings[1449] ?? DecodeString(1449, 72305, 93);
        public static string GetString1450() => CachedStrings[1450] ?? DecodeString(1450, 72398, 55);
        public static string GetString1451() => CachedStrings[1451] ?? DecodeString(1451, 72453, 47);
        public static string GetString1452() => CachedStrings[1452] ?? DecodeString(1452, 72500, 41);
        public static string GetString1453() => CachedStrings[1453] ?? DecodeString(1453, 72541, 46);
        /// <summary>
        /// Length 199 covers 72587 to 72786, the start of index 1455.
        /// </summary>
        public static string GetString1454() => CachedStrings[1454] ?? DecodeString(1454, 72587, 199);
        public static string GetString1455() => CachedStrings[1455] ?? DecodeString(1455, 72786, 34);
        /// <summary>
        /// 72820 + 146 = 72966.
        /// </summary>
        public static string GetString1456() => CachedStrings[1456] ?? DecodeString(1456, 72820, 146);
        public static string GetString1457() => CachedStrings[1457] ?? DecodeString(1457, 72966, 107);
        public static string GetString1458() => CachedStrings[1458] ?? DecodeString(1458, 73073, 60);
        public static string GetString1459() => CachedStrings[1459] ?? DecodeString(1459, 73133, 70);
        public static string GetString1460() => CachedStrings[1460] ?? DecodeString(1460, 73203, 56);
        public static string GetString1461() => CachedStrings[1461] ?? DecodeString(1461, 73259, 107);
        public static string GetString1462() => CachedStrings[1462] ?? DecodeString(1462, 73366, 109);
        /// <summary>
        /// Length 129 runs from 73475 to 73604. It is the last span longer than 34.
        /// </summary>
        public static string GetString1463() => CachedStrings[1463] ?? DecodeString(1463, 73475, 129);
        public static string GetString1464() => CachedStrings[1464] ?? DecodeString(1464, 73604, 12);
        public static string GetString1465() => CachedStrings[1465] ?? DecodeString(1465, 73616, 12);
        public static string GetString1466() => CachedStrings[1466] ?? DecodeString(1466, 73628, 7);
        public static string GetString1467() => CachedStrings[1467] ?? DecodeString(1467, 73635, 9);
        public static string GetString1468() => CachedStrings[1468] ?? DecodeString(1468, 73644, 7);
        public static string GetString1469() => CachedStrings[1469] ?? DecodeString(1469, 73651, 34);
        /// <summary>
        /// Length 12 from 73685 ends at 73697, the start of the final accessor.
        /// </summary>
        public static string GetString1470() => CachedStrings[1470] ?? DecodeString(1470, 73685, 12);
        /// <summary>
        /// The final span ends at 73697 + 25 = 73722, so an entry added after it would start at
        /// 73722. CachedStrings must accept index 1471, the largest slot used here.
        /// </summary>
        public static string GetString1471() => CachedStrings[1471] ?? DecodeString(1471, 73697, 25);
    }
}
