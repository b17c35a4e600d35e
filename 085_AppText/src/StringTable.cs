/*
 * Provides 374 static accessors, GetString377 through GetString750. Each returns the string held
 * in StringTable.CachedStrings at its own index, and only when that slot is null does it return
 * what StringTable.DecodeAndCache gives for that index and two integer literals. The accessors
 * share no state beyond CachedStrings and DecodeAndCache, and none of them calls another, so they
 * can be invoked in any order. Read the second literal as a start position and the third as a
 * count. The ranges then lie end to end: each start equals the previous start plus the previous
 * count, running from 7024 up to 24250 with no gaps or overlaps.
 */
namespace App.Text
{
internal partial class StringTable
    {
        /// <summary>
        /// The null-coalescing operator evaluates StringTable.CachedStrings[377] first and returns
        /// it when it is not null, so DecodeAndCache runs only while that slot is null. This range
        /// is 15 positions from 7024, covering 7024 through 7038, so the next accessor starts at
        /// 7039. Whether a second call to this method skips DecodeAndCache depends entirely on slot
        /// 377 having become non-null in the meantime.
        /// </summary>
        public static string GetString377() => StringTable.CachedStrings[377] ?? StringTable.DecodeAndCache(377, 7024, 15);

        /// <summary>
        /// The index literal appears twice, once in the cache read and once as the first argument
        /// to DecodeAndCache, and the two agree (378) here as in every accessor in the class. If
        /// one were edited without the other, the null check would test one slot while
        /// DecodeAndCache was handed a different index. The range is 21 positions from 7039, and
        /// 7039 plus 21 gives 7060, the start of GetString379.
        /// </summary>
        public static string GetString378() => StringTable.CachedStrings[378] ?? StringTable.DecodeAndCache(378, 7039, 21);

        /// <summary>
        /// The ranges chain through the first few accessors: 7024+15=7039, 7039+21=7060, and here
        /// 7060+12=7072, which is exactly where GetString380 begins. Because every start is derived
        /// from its predecessor, changing this count from 12 to 13 would leave one position shared
        /// with GetString380 unless every later start also moved by one.
        /// </summary>
        public static string GetString379() => StringTable.CachedStrings[379] ?? StringTable.DecodeAndCache(379, 7060, 12);

        public static string GetString380() => StringTable.CachedStrings[380] ?? StringTable.DecodeAndCache(380, 7072, 24);

        public static string GetString381() => StringTable.CachedStrings[381] ?? StringTable.DecodeAndCache(381, 7096, 15);

        /// <summary>
        /// This count of 26 is the largest among GetString377 through GetString400. Its range runs
        /// from 7111 to 7136, and 7111+26=7137 matches the start passed by GetString383. Counts
        /// here vary widely, from 2 to 295 across the class, so a long string gets no special
        /// handling: only the literals differ between accessors.
        /// </summary>
        public static string GetString382() => StringTable.CachedStrings[382] ?? StringTable.DecodeAndCache(382, 7111, 26);

        public static string GetString383() => StringTable.CachedStrings[383] ?? StringTable.DecodeAndCache(383, 7137, 17);

        public static string GetString384() => StringTable.CachedStrings[384] ?? StringTable.DecodeAndCache(384, 7154, 18);

        public static string GetString385() => StringTable.CachedStrings[385] ?? StringTable.DecodeAndCache(385, 7172, 21);

        public static string GetString386() => StringTable.CachedStrings[386] ?? StringTable.DecodeAndCache(386, 7193, 12);

        public static string GetString387() => StringTable.CachedStrings[387] ?? StringTable.DecodeAndCache(387, 7205, 15);

        public static string GetString388() => StringTable.CachedStrings[388] ?? StringTable.DecodeAndCache(388, 7220, 21);

        public static string GetString389() => StringTable.CachedStrings[389] ?? StringTable.DecodeAndCache(389, 7241, 16);

        public static string GetString390() => StringTable.CachedStrings[390] ?? StringTable.DecodeAndCache(390, 7257, 15);

        public static string GetString391() => StringTable.CachedStrings[391] ?? StringTable.DecodeAndCache(391, 7272, 17);

        public static string GetString392() => StringTable.CachedStrings[392] ?? StringTable.DecodeAndCache(392, 7289, 23);

        public static string GetString393() => StringTable.CachedStrings[393] ?? StringTable.DecodeAndCache(393, 7312, 14);

        /// <summary>
        /// GetString394 and GetString396 both use a count of 29 but start at 7326 and 7375
        /// respectively. Equal counts therefore do not mean equal ranges, and the index literal is
        /// what keeps their cache slots apart. Between them GetString395 takes 20 positions from
        /// 7355, since 7326+29=7355 and 7355+20=7375.
        /// </summary>
        public static string GetString394() => StringTable.CachedStrings[394] ?? StringTable.DecodeAndCache(394, 7326, 29);

        public static string GetString395() => StringTable.CachedStrings[395] ?? StringTable.DecodeAndCache(395, 7355, 20);

        public static string GetString396() => StringTable.CachedStrings[396] ?? StringTable.DecodeAndCache(396, 7375, 29);

        public static string GetString397() => StringTable.CachedStrings[397] ?? StringTable.DecodeAndCache(397, 7404, 20);

        public static string GetString398() => StringTable.CachedStrings[398] ?? StringTable.DecodeAndCache(398, 7424, 19);

        public static string GetString399() => StringTable.CachedStrings[399] ?? StringTable.DecodeAndCache(399, 7443, 27);

        public static string GetString400() => StringTable.CachedStrings[400] ?? StringTable.DecodeAndCache(400, 7470, 18);

        /// <summary>
        /// The count jumps here to 76 after a run of counts under 30. The range starts at 7488,
        /// which is 7470+18 from GetString400, and ends at 7563, so GetString402 begins at 7564. A
        /// count this size does not change the control flow: the cache check and the fallback call
        /// are the same expression as in the short entries.
        /// </summary>
        public static string GetString401() => StringTable.CachedStrings[401] ?? StringTable.DecodeAndCache(401, 7488, 76);

        public static string GetString402() => StringTable.CachedStrings[402] ?? StringTable.DecodeAndCache(402, 7564, 29);

        public static string GetString403() => StringTable.CachedStrings[403] ?? StringTable.DecodeAndCache(403, 7593, 15);

        public static string GetString404() => StringTable.CachedStrings[404] ?? StringTable.DecodeAndCache(404, 7608, 25);

        /// <summary>
        /// A count of 10 from 7633 covers 7633 through 7642. If DecodeAndCache returns null for
        /// these arguments, the whole expression yields null to the caller. The next call then
        /// finds slot 405 still null and calls DecodeAndCache again, so a null result is never
        /// remembered by this accessor.
        /// </summary>
        public static string GetString405() => StringTable.CachedStrings[405] ?? StringTable.DecodeAndCache(405, 7633, 10);

        public static string GetString406() => StringTable.CachedStrings[406] ?? StringTable.DecodeAndCache(406, 7643, 20);

        public static string GetString407() => StringTable.CachedStrings[407] ?? StringTable.DecodeAndCache(407, 7663, 21);

        public static string GetString408() => StringTable.CachedStrings[408] ?? StringTable.DecodeAndCache(408, 7684, 21);

        public static string GetString409() => StringTable.CachedStrings[409] ?? StringTable.DecodeAndCache(409, 7705, 12);

        public static string GetString410() => StringTable.CachedStrings[410] ?? StringTable.DecodeAndCache(410, 7717, 25);

        public static string GetString411() => StringTable.CachedStrings[411] ?? StringTable.DecodeAndCache(411, 7742, 12);

        /// <summary>
        /// Here 7754+47=7801, which lines up with GetString413. The next three entries then go
        /// 7801+23=7824, 7824+44=7868 and 7868+83=7951. Each accessor carries its own start as a
        /// literal rather than computing it. To insert a new entry in this area, the starts of
        /// every accessor after it must be rewritten by hand to keep the ranges contiguous.
        /// </summary>
        public static string GetString412() => StringTable.CachedStrings[412] ?? StringTable.DecodeAndCache(412, 7754, 47);

        public static string GetString413() => StringTable.CachedStrings[413] ?? StringTable.DecodeAndCache(413, 7801, 23);

        public static string GetString414() => StringTable.CachedStrings[414] ?? StringTable.DecodeAndCache(414, 7824, 44);

        public static string GetString415() => StringTable.CachedStrings[415] ?? StringTable.DecodeAndCache(415, 7868, 83);

        public static string GetString416() => StringTable.CachedStrings[416] ?? StringTable.DecodeAndCache(416, 7951, 36);

        public static string GetString417() => StringTable.CachedStrings[417] ?? StringTable.DecodeAndCache(417, 7987, 21);

        public static string GetString418() => StringTable.CachedStrings[418] ?? StringTable.DecodeAndCache(418, 8008, 29);

        public static string GetString419() => StringTable.CachedStrings[419] ?? StringTable.DecodeAndCache(419, 8037, 71);

        public static string GetString420() => StringTable.CachedStrings[420] ?? StringTable.DecodeAndCache(420, 8108, 13);

        public static string GetString421() => StringTable.CachedStrings[421] ?? StringTable.DecodeAndCache(421, 8121, 50);

        public static string GetString422() => StringTable.CachedStrings[422] ?? StringTable.DecodeAndCache(422, 8171, 91);

        public static string GetString423() => StringTable.CachedStrings[423] ?? StringTable.DecodeAndCache(423, 8262, 25);

        public static string GetString424() => StringTable.CachedStrings[424] ?? StringTable.DecodeAndCache(424, 8287, 27);

        /// <summary>
        /// With a count of 140 from 8314, this range covers 8314 through 8453, and GetString426
        /// continues at 8454 with 117 more. These two are the first entries in the class with
        /// counts above 100. The cached value for index 425 is returned as is on later calls, with
        /// no check that it has the length the count suggests.
        /// </summary>
        public static string GetString425() => StringTable.CachedStrings[425] ?? StringTable.DecodeAndCache(425, 8314, 140);

        public static string GetString426() => StringTable.CachedStrings[426] ?? StringTable.DecodeAndCache(426, 8454, 117);

        public static string GetString427() => StringTable.CachedStrings[427] ?? StringTable.DecodeAndCache(427, 8571, 12);

        public static string GetString428() => StringTable.CachedStrings[428] ?? StringTable.DecodeAndCache(428, 8583, 10);

        public static string GetString429() => StringTable.CachedStrings[429] ?? StringTable.DecodeAndCache(429, 8593, 10);

        public static string GetString430() => StringTable.CachedStrings[430] ?? StringTable.DecodeAndCache(430, 8603, 12);

        /// <summary>
        /// A count of 4 from 8615 gives positions 8615, 8616, 8617 and 8618, and GetString432
        /// starts at 8619. The same count of 4 appears again at GetString567 and GetString570. Only
        /// GetString703 with 2 and GetString706 with 3 are smaller, so very short ranges are valid
        /// input to DecodeAndCache here.
        /// </summary>
        public static string GetString431() => StringTable.CachedStrings[431] ?? StringTable.DecodeAndCache(431, 8615, 4);

        public static string GetString432() => StringTable.CachedStrings[432] ?? StringTable.DecodeAndCache(432, 8619, 33);

        public static string GetString433() => StringTable.CachedStrings[433] ?? StringTable.DecodeAndCache(433, 8652, 17);

        public static string GetString434() => StringTable.CachedStrings[434] ?? StringTable.DecodeAndCache(434, 8669, 6);

        public static string GetString435() => StringTable.CachedStrings[435] ?? StringTable.DecodeAndCache(435, 8675, 12);

        public static string GetString436() => StringTable.CachedStrings[436] ?? StringTable.DecodeAndCache(436, 8687, 10);

        public static string GetString437() => StringTable.CachedStrings[437] ?? StringTable.DecodeAndCache(437, 8697, 40);

        public static string GetString438() => StringTable.CachedStrings[438] ?? StringTable.DecodeAndCache(438, 8737, 61);

        public static string GetString439() => StringTable.CachedStrings[439] ?? StringTable.DecodeAndCache(439, 8798, 87);

        /// <summary>
        /// GetString440 and GetString446 both have a count of 173, starting at 8885 and 9516
        /// respectively, and GetString730 uses 173 again from 23153. The 631 positions between the
        /// first two starts are exactly the counts of GetString440 through GetString445 added
        /// together: 173+156+110+94+26+72=631.
        /// </summary>
        public static string GetString440() => StringTable.CachedStrings[440] ?? StringTable.DecodeAndCache(440, 8885, 173);

        public static string GetString441() => StringTable.CachedStrings[441] ?? StringTable.DecodeAndCache(441, 9058, 156);

        public static string GetString442() => StringTable.CachedStrings[442] ?? StringTable.DecodeAndCache(442, 9214, 110);

        public static string GetString443() => StringTable.CachedStrings[443] ?? StringTable.DecodeAndCache(443, 9324, 94);

        public static string GetString444() => StringTable.CachedStrings[444] ?? StringTable.DecodeAndCache(444, 9418, 26);

        public static string GetString445() => StringTable.CachedStrings[445] ?? StringTable.DecodeAndCache(445, 9444, 72);

        public static string GetString446() => StringTable.CachedStrings[446] ?? StringTable.DecodeAndCache(446, 9516, 173);

        public static string GetString447() => StringTable.CachedStrings[447] ?? StringTable.DecodeAndCache(447, 9689, 42);

        public static string GetString448() => StringTable.CachedStrings[448] ?? StringTable.DecodeAndCache(448, 9731, 27);

        public static string GetString449() => StringTable.CachedStrings[449] ?? StringTable.DecodeAndCache(449, 9758, 123);

        public static string GetString450() => StringTable.CachedStrings[450] ?? StringTable.DecodeAndCache(450, 9881, 75);

        public static string GetString451() => StringTable.CachedStrings[451] ?? StringTable.DecodeAndCache(451, 9956, 131);

        /// <summary>
        /// The starts cross 10000 at GetString452: GetString451 runs from 9956 for 131 positions,
        /// and 9956+131 equals 10087, the start used here. Starts only grow down the file, so any
        /// range can be found by comparing a position against neighbouring starts in source order.
        /// </summary>
        public static string GetString452() => StringTable.CachedStrings[452] ?? StringTable.DecodeAndCache(452, 10087, 125);

        public static string GetString453() => StringTable.CachedStrings[453] ?? StringTable.DecodeAndCache(453, 10212, 107);

        public static string GetString454() => StringTable.CachedStrings[454] ?? StringTable.DecodeAndCache(454, 10319, 63);

        public static string GetString455() => StringTable.CachedStrings[455] ?? StringTable.DecodeAndCache(455, 10382, 79);

        public static string GetString456() => StringTable.CachedStrings[456] ?? StringTable.DecodeAndCache(456, 10461, 54);

        public static string GetString457() => StringTable.CachedStrings[457] ?? StringTable.DecodeAndCache(457, 10515, 46);

        /// <summary>
        /// A count of 208 from 10561 ends at 10768, and GetString459 resumes at 10769. This is the
        /// largest count before GetString576. In the ?? expression the right side is evaluated only
        /// when the left side is null, so a slot that is already filled never reaches
        /// DecodeAndCache, whatever the size of its range.
        /// </summary>
        public static string GetString458() => StringTable.CachedStrings[458] ?? StringTable.DecodeAndCache(458, 10561, 208);

        public static string GetString459() => StringTable.CachedStrings[459] ?? StringTable.DecodeAndCache(459, 10769, 36);

        public static string GetString460() => StringTable.CachedStrings[460] ?? StringTable.DecodeAndCache(460, 10805, 157);

        public static string GetString461() => StringTable.CachedStrings[461] ?? StringTable.DecodeAndCache(461, 10962, 156);

        public static string GetString462() => StringTable.CachedStrings[462] ?? StringTable.DecodeAndCache(462, 11118, 62);

        public static string GetString463() => StringTable.CachedStrings[463] ?? StringTable.DecodeAndCache(463, 11180, 63);

        public static string GetString464() => StringTable.CachedStrings[464] ?? StringTable.DecodeAndCache(464, 11243, 65);

        /// <summary>
        /// Three long ranges run back to back here: 11308 for 145, 11453 for 123, and 11576 for
        /// 163. They end at 11738, and GetString468 starts at 11739. After this block the counts
        /// fall to between 6 and 19 for the next several accessors, showing that neighbouring
        /// entries need not have similar sizes.
        /// </summary>
        public static string GetString465() => StringTable.CachedStrings[465] ?? StringTable.DecodeAndCache(465, 11308, 145);

        public static string GetString466() => StringTable.CachedStrings[466] ?? StringTable.DecodeAndCache(466, 11453, 123);

        public static string GetString467() => StringTable.CachedStrings[467] ?? StringTable.DecodeAndCache(467, 11576, 163);

        public static string GetString468() => StringTable.CachedStrings[468] ?? StringTable.DecodeAndCache(468, 11739, 19);

        public static string GetString469() => StringTable.CachedStrings[469] ?? StringTable.DecodeAndCache(469, 11758, 17);

        public static string GetString470() => StringTable.CachedStrings[470] ?? StringTable.DecodeAndCache(470, 11775, 14);

        public static string GetString471() => StringTable.CachedStrings[471] ?? StringTable.DecodeAndCache(471, 11789, 10);

        /// <summary>
        /// A count of 6 from 11799 gives 11799 through 11804. The neighbours, 11789 for 10 and
        /// 11805 for 10, show again that the starts are consecutive sums rather than multiples of
        /// any fixed block size. No alignment is assumed anywhere in the expression.
        /// </summary>
        public static string GetString472() => StringTable.CachedStrings[472] ?? StringTable.DecodeAndCache(472, 11799, 6);

        public static string GetString473() => StringTable.CachedStrings[473] ?? StringTable.DecodeAndCache(473, 11805, 10);

        public static string GetString474() => StringTable.CachedStrings[474] ?? StringTable.DecodeAndCache(474, 11815, 18);

        public static string GetString475() => StringTable.CachedStrings[475] ?? StringTable.DecodeAndCache(475, 11833, 61);

        public static string GetString476() => StringTable.CachedStrings[476] ?? StringTable.DecodeAndCache(476, 11894, 31);

        public static string GetString477() => StringTable.CachedStrings[477] ?? StringTable.DecodeAndCache(477, 11925, 22);

        public static string GetString478() => StringTable.CachedStrings[478] ?? StringTable.DecodeAndCache(478, 11947, 29);

        public static string GetString479() => StringTable.CachedStrings[479] ?? StringTable.DecodeAndCache(479, 11976, 29);

        public static string GetString480() => StringTable.CachedStrings[480] ?? StringTable.DecodeAndCache(480, 12005, 35);

        public static string GetString481() => StringTable.CachedStrings[481] ?? StringTable.DecodeAndCache(481, 12040, 60);

        public static string GetString482() => StringTable.CachedStrings[482] ?? StringTable.DecodeAndCache(482, 12100, 29);

        /// <summary>
        /// GetString483 has a count of 8 from 12129. Counts of 8 also appear at GetString492
        /// (12267), GetString505 (12565) and GetString650 (20285). Each still reads its own cache
        /// slot first, so two accessors whose ranges have equal length never share a cached result.
        /// </summary>
        public static string GetString483() => StringTable.CachedStrings[483] ?? StringTable.DecodeAndCache(483, 12129, 8);

        public static string GetString484() => StringTable.CachedStrings[484] ?? StringTable.DecodeAndCache(484, 12137, 30);

        public static string GetString485() => StringTable.CachedStrings[485] ?? StringTable.DecodeAndCache(485, 12167, 16);

        public static string GetString486() => StringTable.CachedStrings[486] ?? StringTable.DecodeAndCache(486, 12183, 12);

        public static string GetString487() => StringTable.CachedStrings[487] ?? StringTable.DecodeAndCache(487, 12195, 14);

        public static string GetString488() => StringTable.CachedStrings[488] ?? StringTable.DecodeAndCache(488, 12209, 12);

        public static string GetString489() => StringTable.CachedStrings[489] ?? StringTable.DecodeAndCache(489, 12221, 20);

        public static string GetString490() => StringTable.CachedStrings[490] ?? StringTable.DecodeAndCache(490, 12241, 12);

        public static string GetString491() => StringTable.CachedStrings[491] ?? StringTable.DecodeAndCache(491, 12253, 14);

        public static string GetString492() => StringTable.CachedStrings[492] ?? StringTable.DecodeAndCache(492, 12267, 8);

        public static string GetString493() => StringTable.CachedStrings[493] ?? StringTable.DecodeAndCache(493, 12275, 25);

        public static string GetString494() => StringTable.CachedStrings[494] ?? StringTable.DecodeAndCache(494, 12300, 17);

        public static string GetString495() => StringTable.CachedStrings[495] ?? StringTable.DecodeAndCache(495, 12317, 26);

        /// <summary>
        /// GetString495, GetString496 and GetString497 each have a count of 26, and their starts
        /// step by exactly that amount: 12317, 12343, 12369. The run of 26-position ranges ends at
        /// 12394, and GetString498 begins at 12395.
        /// </summary>
        public static string GetString496() => StringTable.CachedStrings[496] ?? StringTable.DecodeAndCache(496, 12343, 26);

        public static string GetString497() => StringTable.CachedStrings[497] ?? StringTable.DecodeAndCache(497, 12369, 26);

        public static string GetString498() => StringTable.CachedStrings[498] ?? StringTable.DecodeAndCache(498, 12395, 29);

        public static string GetString499() => StringTable.CachedStrings[499] ?? StringTable.DecodeAndCache(499, 12424, 40);

        /// <summary>
        /// The index reaches 500 here. Nothing in the expression depends on its magnitude: the same
        /// literal selects the cache slot and is passed to DecodeAndCache. The range starts at
        /// 12464, derived as 12424 plus the 40 used by GetString499, and spans 38 positions up to
        /// 12501.
        /// </summary>
        public static string GetString500() => StringTable.CachedStrings[500] ?? StringTable.DecodeAndCache(500, 12464, 38);

        public static string GetString501() => StringTable.CachedStrings[501] ?? StringTable.DecodeAndCache(501, 12502, 17);

        public static string GetString502() => StringTable.CachedStrings[502] ?? StringTable.DecodeAndCache(502, 12519, 17);

        public static string GetString503() => StringTable.CachedStrings[503] ?? StringTable.DecodeAndCache(503, 12536, 17);

        public static string GetString504() => StringTable.CachedStrings[504] ?? StringTable.DecodeAndCache(504, 12553, 12);

        public static string GetString505() => StringTable.CachedStrings[505] ?? StringTable.DecodeAndCache(505, 12565, 8);

        public static string GetString506() => StringTable.CachedStrings[506] ?? StringTable.DecodeAndCache(506, 12573, 17);

        /// <summary>
        /// GetString506, GetString507 and GetString508 repeat the pattern of GetString501 through
        /// GetString503: three consecutive counts of 17, starting at 12573, 12590 and 12607 here.
        /// Both triples are separated by GetString504 (12 from 12553) and GetString505 (8 from
        /// 12565), and 12565+8 gives the 12573 used above.
        /// </summary>
        public static string GetString507() => StringTable.CachedStrings[507] ?? StringTable.DecodeAndCache(507, 12590, 17);

        public static string GetString508() => StringTable.CachedStrings[508] ?? StringTable.DecodeAndCache(508, 12607, 17);

        public static string GetString509() => StringTable.CachedStrings[509] ?? StringTable.DecodeAndCache(509, 12624, 34);

        public static string GetString510() => StringTable.CachedStrings[510] ?? StringTable.DecodeAndCache(510, 12658, 29);

        public static string GetString511() => StringTable.CachedStrings[511] ?? StringTable.DecodeAndCache(511, 12687, 38);

        public static string GetString512() => StringTable.CachedStrings[512] ?? StringTable.DecodeAndCache(512, 12725, 36);

        public static string GetString513() => StringTable.CachedStrings[513] ?? StringTable.DecodeAndCache(513, 12761, 36);

        public static string GetString514() => StringTable.CachedStrings[514] ?? StringTable.DecodeAndCache(514, 12797, 10);

        public static string GetString515() => StringTable.CachedStrings[515] ?? StringTable.DecodeAndCache(515, 12807, 19);

        /// <summary>
        /// GetString515, GetString516 and GetString517 each take 19 positions, from 12807, 12826
        /// and 12845, ending at 12863. GetString520 through GetString522 then take 22 each from
        /// 12912. Runs of equal counts recur through the class, but every accessor in them still
        /// carries distinct literals.
        /// </summary>
        public static string GetString516() => StringTable.CachedStrings[516] ?? StringTable.DecodeAndCache(516, 12826, 19);

        public static string GetString517() => StringTable.CachedStrings[517] ?? StringTable.DecodeAndCache(517, 12845, 19);

        public static string GetString518() => StringTable.CachedStrings[518] ?? StringTable.DecodeAndCache(518, 12864, 25);

        public static string GetString519() => StringTable.CachedStrings[519] ?? StringTable.DecodeAndCache(519, 12889, 23);

        public static string GetString520() => StringTable.CachedStrings[520] ?? StringTable.DecodeAndCache(520, 12912, 22);

        public static string GetString521() => StringTable.CachedStrings[521] ?? StringTable.DecodeAndCache(521, 12934, 22);

        public static string GetString522() => StringTable.CachedStrings[522] ?? StringTable.DecodeAndCache(522, 12956, 22);

        public static string GetString523() => StringTable.CachedStrings[523] ?? StringTable.DecodeAndCache(523, 12978, 12);

        public static string GetString524() => StringTable.CachedStrings[524] ?? StringTable.DecodeAndCache(524, 12990, 21);

        public static string GetString525() => StringTable.CachedStrings[525] ?? StringTable.DecodeAndCache(525, 13011, 32);

        /// <summary>
        /// A count of 6 from 13043 ends at 13048, and GetString527 continues at 13049 with 13.
        /// Accessors are expression-bodied, so each call builds no local state. Their only side
        /// effects are whatever DecodeAndCache does when the slot is null.
        /// </summary>
        public static string GetString526() => StringTable.CachedStrings[526] ?? StringTable.DecodeAndCache(526, 13043, 6);

        public static string GetString527() => StringTable.CachedStrings[527] ?? StringTable.DecodeAndCache(527, 13049, 13);

        public static string GetString528() => StringTable.CachedStrings[528] ?? StringTable.DecodeAndCache(528, 13062, 10);

        public static string GetString529() => StringTable.CachedStrings[529] ?? StringTable.DecodeAndCache(529, 13072, 21);

        public static string GetString530() => StringTable.CachedStrings[530] ?? StringTable.DecodeAndCache(530, 13093, 16);

        public static string GetString531() => StringTable.CachedStrings[531] ?? StringTable.DecodeAndCache(531, 13109, 10);

        public static string GetString532() => StringTable.CachedStrings[532] ?? StringTable.DecodeAndCache(532, 13119, 16);

        public static string GetString533() => StringTable.CachedStrings[533] ?? StringTable.DecodeAndCache(533, 13135, 25);

        public static string GetString534() => StringTable.CachedStrings[534] ?? StringTable.DecodeAndCache(534, 13160, 36);

        public static string GetString535() => StringTable.CachedStrings[535] ?? StringTable.DecodeAndCache(535, 13196, 25);

        public static string GetString536() => StringTable.CachedStrings[536] ?? StringTable.DecodeAndCache(536, 13221, 19);

        public static string GetString537() => StringTable.CachedStrings[537] ?? StringTable.DecodeAndCache(537, 13240, 19);

        /// <summary>
        /// GetString538 and GetString552 share a count of 109, starting at 13259 and 13759. The
        /// ranges between them sum to 500 positions: 13759 minus 13259 is 500, made up of 109 here
        /// plus the counts of GetString539 through GetString551.
        /// </summary>
        public static string GetString538() => StringTable.CachedStrings[538] ?? StringTable.DecodeAndCache(538, 13259, 109);

        public static string GetString539() => StringTable.CachedStrings[539] ?? StringTable.DecodeAndCache(539, 13368, 32);

        public static string GetString540() => StringTable.CachedStrings[540] ?? StringTable.DecodeAndCache(540, 13400, 30);

        public static string GetString541() => StringTable.CachedStrings[541] ?? StringTable.DecodeAndCache(541, 13430, 56);

        public static string GetString542() => StringTable.CachedStrings[542] ?? StringTable.DecodeAndCache(542, 13486, 6);

        public static string GetString543() => StringTable.CachedStrings[543] ?? StringTable.DecodeAndCache(543, 13492, 14);

        public static string GetString544() => StringTable.CachedStrings[544] ?? StringTable.DecodeAndCache(544, 13506, 20);

        public static string GetString545() => StringTable.CachedStrings[545] ?? StringTable.DecodeAndCache(545, 13526, 18);

        public static string GetString546() => StringTable.CachedStrings[546] ?? StringTable.DecodeAndCache(546, 13544, 12);

        public static string GetString547() => StringTable.CachedStrings[547] ?? StringTable.DecodeAndCache(547, 13556, 19);

        public static string GetString548() => StringTable.CachedStrings[548] ?? StringTable.DecodeAndCache(548, 13575, 12);

        public static string GetString549() => StringTable.CachedStrings[549] ?? StringTable.DecodeAndCache(549, 13587, 59);

        public static string GetString550() => StringTable.CachedStrings[550] ?? StringTable.DecodeAndCache(550, 13646, 56);

        public static string GetString551() => StringTable.CachedStrings[551] ?? StringTable.DecodeAndCache(551, 13702, 57);

        /// <summary>
        /// A count of 109 from 13759 runs to 13867, and GetString553 takes over at 13868. Two
        /// threads that call this method at the same moment can both read a null slot. Both then
        /// call DecodeAndCache with the same three arguments, because the read and the call are
        /// separate steps in the expression.
        /// </summary>
        public static string GetString552() => StringTable.CachedStrings[552] ?? StringTable.DecodeAndCache(552, 13759, 109);

        public static string GetString553() => StringTable.CachedStrings[553] ?? StringTable.DecodeAndCache(553, 13868, 45);

        public static string GetString554() => StringTable.CachedStrings[554] ?? StringTable.DecodeAndCache(554, 13913, 27);

        public static string GetString555() => StringTable.CachedStrings[555] ?? StringTable.DecodeAndCache(555, 13940, 49);

        public static string GetString556() => StringTable.CachedStrings[556] ?? StringTable.DecodeAndCache(556, 13989, 112);

        public static string GetString557() => StringTable.CachedStrings[557] ?? StringTable.DecodeAndCache(557, 14101, 23);

        public static string GetString558() => StringTable.CachedStrings[558] ?? StringTable.DecodeAndCache(558, 14124, 63);

        public static string GetString559() => StringTable.CachedStrings[559] ?? StringTable.DecodeAndCache(559, 14187, 126);

        public static string GetString560() => StringTable.CachedStrings[560] ?? StringTable.DecodeAndCache(560, 14313, 34);

        public static string GetString561() => StringTable.CachedStrings[561] ?? StringTable.DecodeAndCache(561, 14347, 31);

        /// <summary>
        /// GetString562 and GetString563 take 159 and 123 positions from 14378 and 14537. Together
        /// they cover 282 positions, ending at 14659, and GetString564 starts at 14660. Their slots
        /// are independent: filling slot 562 has no effect on whether GetString563 calls
        /// DecodeAndCache.
        /// </summary>
        public static string GetString562() => StringTable.CachedStrings[562] ?? StringTable.DecodeAndCache(562, 14378, 159);

        public static string GetString563() => StringTable.CachedStrings[563] ?? StringTable.DecodeAndCache(563, 14537, 123);

        public static string GetString564() => StringTable.CachedStrings[564] ?? StringTable.DecodeAndCache(564, 14660, 16);

        public static string GetString565() => StringTable.CachedStrings[565] ?? StringTable.DecodeAndCache(565, 14676, 14);

        public static string GetString566() => StringTable.CachedStrings[566] ?? StringTable.DecodeAndCache(566, 14690, 18);

        /// <summary>
        /// A count of 4 from 14708 ends at 14711. GetString570, three entries later, also has 4
        /// from 14756. Between them GetString568 and GetString569 take 24 and 20, and
        /// 14712+24+20=14756 confirms the chain.
        /// </summary>
        public static string GetString567() => StringTable.CachedStrings[567] ?? StringTable.DecodeAndCache(567, 14708, 4);

        public static string GetString568() => StringTable.CachedStrings[568] ?? StringTable.DecodeAndCache(568, 14712, 24);

        public static string GetString569() => StringTable.CachedStrings[569] ?? StringTable.DecodeAndCache(569, 14736, 20);

        public static string GetString570() => StringTable.CachedStrings[570] ?? StringTable.DecodeAndCache(570, 14756, 4);

        public static string GetString571() => StringTable.CachedStrings[571] ?? StringTable.DecodeAndCache(571, 14760, 16);

        public static string GetString572() => StringTable.CachedStrings[572] ?? StringTable.DecodeAndCache(572, 14776, 16);

        public static string GetString573() => StringTable.CachedStrings[573] ?? StringTable.DecodeAndCache(573, 14792, 60);

        public static string GetString574() => StringTable.CachedStrings[574] ?? StringTable.DecodeAndCache(574, 14852, 82);

        public static string GetString575() => StringTable.CachedStrings[575] ?? StringTable.DecodeAndCache(575, 14934, 92);

        /// <summary>
        /// A count of 225 from 15026 ends at 15250, the second largest count in the class. It is
        /// followed by 190 from 15251, 148 from 15441 and 150 from 15589. These four entries alone
        /// span 15026 to 15738, which is 713 positions.
        /// </summary>
        public static string GetString576() => StringTable.CachedStrings[576] ?? StringTable.DecodeAndCache(576, 15026, 225);

        public static string GetString577() => StringTable.CachedStrings[577] ?? StringTable.DecodeAndCache(577, 15251, 190);

        public static string GetString578() => StringTable.CachedStrings[578] ?? StringTable.DecodeAndCache(578, 15441, 148);

        public static string GetString579() => StringTable.CachedStrings[579] ?? StringTable.DecodeAndCache(579, 15589, 150);

        public static string GetString580() => StringTable.CachedStrings[580] ?? StringTable.DecodeAndCache(580, 15739, 41);

        public static string GetString581() => StringTable.CachedStrings[581] ?? StringTable.DecodeAndCache(581, 15780, 110);

        public static string GetString582() => StringTable.CachedStrings[582] ?? StringTable.DecodeAndCache(582, 15890, 207);

        public static string GetString583() => StringTable.CachedStrings[583] ?? StringTable.DecodeAndCache(583, 16097, 66);

        public static string GetString584() => StringTable.CachedStrings[584] ?? StringTable.DecodeAndCache(584, 16163, 54);

        public static string GetString585() => StringTable.CachedStrings[585] ?? StringTable.DecodeAndCache(585, 16217, 149);

        public static string GetString586() => StringTable.CachedStrings[586] ?? StringTable.DecodeAndCache(586, 16366, 96);

        public static string GetString587() => StringTable.CachedStrings[587] ?? StringTable.DecodeAndCache(587, 16462, 137);

        public static string GetString588() => StringTable.CachedStrings[588] ?? StringTable.DecodeAndCache(588, 16599, 146);

        public static string GetString589() => StringTable.CachedStrings[589] ?? StringTable.DecodeAndCache(589, 16745, 131);

        public static string GetString590() => StringTable.CachedStrings[590] ?? StringTable.DecodeAndCache(590, 16876, 80);

        public static string GetString591() => StringTable.CachedStrings[591] ?? StringTable.DecodeAndCache(591, 16956, 87);

        public static string GetString592() => StringTable.CachedStrings[592] ?? StringTable.DecodeAndCache(592, 17043, 77);

        public static string GetString593() => StringTable.CachedStrings[593] ?? StringTable.DecodeAndCache(593, 17120, 99);

        /// <summary>
        /// A count of 295 from 17219 is the largest in the class, covering 17219 through 17513, and
        /// GetString595 continues at 17514. Every accessor has the same shape whatever its count,
        /// so the size of a range gives no hint of how long the returned string is.
        /// </summary>
        public static string GetString594() => StringTable.CachedStrings[594] ?? StringTable.DecodeAndCache(594, 17219, 295);

        public static string GetString595() => StringTable.CachedStrings[595] ?? StringTable.DecodeAndCache(595, 17514, 58);

        public static string GetString596() => StringTable.CachedStrings[596] ?? StringTable.DecodeAndCache(596, 17572, 239);

        public static string GetString597() => StringTable.CachedStrings[597] ?? StringTable.DecodeAndCache(597, 17811, 174);

        public static string GetString598() => StringTable.CachedStrings[598] ?? StringTable.DecodeAndCache(598, 17985, 71);

        public static string GetString599() => StringTable.CachedStrings[599] ?? StringTable.DecodeAndCache(599, 18056, 142);

        public static string GetString600() => StringTable.CachedStrings[600] ?? StringTable.DecodeAndCache(600, 18198, 89);

        public static string GetString601() => StringTable.CachedStrings[601] ?? StringTable.DecodeAndCache(601, 18287, 177);

        public static string GetString602() => StringTable.CachedStrings[602] ?? StringTable.DecodeAndCache(602, 18464, 171);

        /// <summary>
        /// GetString603 starts at 18635, which is 18464 plus the 171 of GetString602, and takes 195
        /// positions to 18829. It ends a block of long ranges that began at GetString573.
        /// GetString604 then resumes short counts with 26 from 18830.
        /// </summary>
        public static string GetString603() => StringTable.CachedStrings[603] ?? StringTable.DecodeAndCache(603, 18635, 195);

        public static string GetString604() => StringTable.CachedStrings[604] ?? StringTable.DecodeAndCache(604, 18830, 26);

        public static string GetString605() => StringTable.CachedStrings[605] ?? StringTable.DecodeAndCache(605, 18856, 25);

        public static string GetString606() => StringTable.CachedStrings[606] ?? StringTable.DecodeAndCache(606, 18881, 16);

        public static string GetString607() => StringTable.CachedStrings[607] ?? StringTable.DecodeAndCache(607, 18897, 20);

        public static string GetString608() => StringTable.CachedStrings[608] ?? StringTable.DecodeAndCache(608, 18917, 10);

        public static string GetString609() => StringTable.CachedStrings[609] ?? StringTable.DecodeAndCache(609, 18927, 10);

        public static string GetString610() => StringTable.CachedStrings[610] ?? StringTable.DecodeAndCache(610, 18937, 20);

        public static string GetString611() => StringTable.CachedStrings[611] ?? StringTable.DecodeAndCache(611, 18957, 78);

        public static string GetString612() => StringTable.CachedStrings[612] ?? StringTable.DecodeAndCache(612, 19035, 49);

        public static string GetString613() => StringTable.CachedStrings[613] ?? StringTable.DecodeAndCache(613, 19084, 41);

        public static string GetString614() => StringTable.CachedStrings[614] ?? StringTable.DecodeAndCache(614, 19125, 50);

        public static string GetString615() => StringTable.CachedStrings[615] ?? StringTable.DecodeAndCache(615, 19175, 34);

        public static string GetString616() => StringTable.CachedStrings[616] ?? StringTable.DecodeAndCache(616, 19209, 55);

        public static string GetString617() => StringTable.CachedStrings[617] ?? StringTable.DecodeAndCache(617, 19264, 78);

        public static string GetString618() => StringTable.CachedStrings[618] ?? StringTable.DecodeAndCache(618, 19342, 47);

        public static string GetString619() => StringTable.CachedStrings[619] ?? StringTable.DecodeAndCache(619, 19389, 12);

        public static string GetString620() => StringTable.CachedStrings[620] ?? StringTable.DecodeAndCache(620, 19401, 33);

        public static string GetString621() => StringTable.CachedStrings[621] ?? StringTable.DecodeAndCache(621, 19434, 24);

        public static string GetString622() => StringTable.CachedStrings[622] ?? StringTable.DecodeAndCache(622, 19458, 23);

        public static string GetString623() => StringTable.CachedStrings[623] ?? StringTable.DecodeAndCache(623, 19481, 16);

        public static string GetString624() => StringTable.CachedStrings[624] ?? StringTable.DecodeAndCache(624, 19497, 14);

        public static string GetString625() => StringTable.CachedStrings[625] ?? StringTable.DecodeAndCache(625, 19511, 18);

        public static string GetString626() => StringTable.CachedStrings[626] ?? StringTable.DecodeAndCache(626, 19529, 16);

        public static string GetString627() => StringTable.CachedStrings[627] ?? StringTable.DecodeAndCache(627, 19545, 20);

        public static string GetString628() => StringTable.CachedStrings[628] ?? StringTable.DecodeAndCache(628, 19565, 10);

        public static string GetString629() => StringTable.CachedStrings[629] ?? StringTable.DecodeAndCache(629, 19575, 25);

        public static string GetString630() => StringTable.CachedStrings[630] ?? StringTable.DecodeAndCache(630, 19600, 26);

        public static string GetString631() => StringTable.CachedStrings[631] ?? StringTable.DecodeAndCache(631, 19626, 29);

        /// <summary>
        /// GetString631 through GetString634 each take 29 positions, from 19626, 19655, 19684 and
        /// 19713, ending at 19741. This is the longest run of equal consecutive counts in the
        /// class, four in a row. It is followed by GetString635 with 36 from 19742.
        /// </summary>
        public static string GetString632() => StringTable.CachedStrings[632] ?? StringTable.DecodeAndCache(632, 19655, 29);

        public static string GetString633() => StringTable.CachedStrings[633] ?? StringTable.DecodeAndCache(633, 19684, 29);

        public static string GetString634() => StringTable.CachedStrings[634] ?? StringTable.DecodeAndCache(634, 19713, 29);

        public static string GetString635() => StringTable.CachedStrings[635] ?? StringTable.DecodeAndCache(635, 19742, 36);

        public static string GetString636() => StringTable.CachedStrings[636] ?? StringTable.DecodeAndCache(636, 19778, 55);

        public static string GetString637() => StringTable.CachedStrings[637] ?? StringTable.DecodeAndCache(637, 19833, 15);

        public static string GetString638() => StringTable.CachedStrings[638] ?? StringTable.DecodeAndCache(638, 19848, 15);

        public static string GetString639() => StringTable.CachedStrings[639] ?? StringTable.DecodeAndCache(639, 19863, 15);

        /// <summary>
        /// A count of 6 from 19878 gives 19878 through 19883. It sits between the three 15-position
        /// ranges of GetString637 through GetString639 and the 30-position range of GetString641
        /// from 19884. Shortening this entry would require every start from 19884 to the end to
        /// shift down by the same amount.
        /// </summary>
        public static string GetString640() => StringTable.CachedStrings[640] ?? StringTable.DecodeAndCache(640, 19878, 6);

        public static string GetString641() => StringTable.CachedStrings[641] ?? StringTable.DecodeAndCache(641, 19884, 30);

        public static string GetString642() => StringTable.CachedStrings[642] ?? StringTable.DecodeAndCache(642, 19914, 23);

        public static string GetString643() => StringTable.CachedStrings[643] ?? StringTable.DecodeAndCache(643, 19937, 23);

        public static string GetString644() => StringTable.CachedStrings[644] ?? StringTable.DecodeAndCache(644, 19960, 23);

        public static string GetString645() => StringTable.CachedStrings[645] ?? StringTable.DecodeAndCache(645, 19983, 70);

        public static string GetString646() => StringTable.CachedStrings[646] ?? StringTable.DecodeAndCache(646, 20053, 49);

        public static string GetString647() => StringTable.CachedStrings[647] ?? StringTable.DecodeAndCache(647, 20102, 55);

        public static string GetString648() => StringTable.CachedStrings[648] ?? StringTable.DecodeAndCache(648, 20157, 63);

        public static string GetString649() => StringTable.CachedStrings[649] ?? StringTable.DecodeAndCache(649, 20220, 65);

        public static string GetString650() => StringTable.CachedStrings[650] ?? StringTable.DecodeAndCache(650, 20285, 8);

        public static string GetString651() => StringTable.CachedStrings[651] ?? StringTable.DecodeAndCache(651, 20293, 19);

        public static string GetString652() => StringTable.CachedStrings[652] ?? StringTable.DecodeAndCache(652, 20312, 19);

        public static string GetString653() => StringTable.CachedStrings[653] ?? StringTable.DecodeAndCache(653, 20331, 19);

        public static string GetString654() => StringTable.CachedStrings[654] ?? StringTable.DecodeAndCache(654, 20350, 35);

        public static string GetString655() => StringTable.CachedStrings[655] ?? StringTable.DecodeAndCache(655, 20385, 29);

        public static string GetString656() => StringTable.CachedStrings[656] ?? StringTable.DecodeAndCache(656, 20414, 27);

        public static string GetString657() => StringTable.CachedStrings[657] ?? StringTable.DecodeAndCache(657, 20441, 27);

        public static string GetString658() => StringTable.CachedStrings[658] ?? StringTable.DecodeAndCache(658, 20468, 27);

        /// <summary>
        /// GetString656, GetString657 and GetString658 each take 27 positions, starting at 20414,
        /// 20441 and 20468. GetString659 then starts at 20495 with 32. The 81 positions between
        /// 20414 and 20495 are exactly three times 27.
        /// </summary>
        public static string GetString659() => StringTable.CachedStrings[659] ?? StringTable.DecodeAndCache(659, 20495, 32);

        public static string GetString660() => StringTable.CachedStrings[660] ?? StringTable.DecodeAndCache(660, 20527, 38);

        public static string GetString661() => StringTable.CachedStrings[661] ?? StringTable.DecodeAndCache(661, 20565, 49);

        public static string GetString662() => StringTable.CachedStrings[662] ?? StringTable.DecodeAndCache(662, 20614, 16);

        public static string GetString663() => StringTable.CachedStrings[663] ?? StringTable.DecodeAndCache(663, 20630, 71);

        public static string GetString664() => StringTable.CachedStrings[664] ?? StringTable.DecodeAndCache(664, 20701, 10);

        public static string GetString665() => StringTable.CachedStrings[665] ?? StringTable.DecodeAndCache(665, 20711, 22);

        public static string GetString666() => StringTable.CachedStrings[666] ?? StringTable.DecodeAndCache(666, 20733, 20);

        public static string GetString667() => StringTable.CachedStrings[667] ?? StringTable.DecodeAndCache(667, 20753, 18);

        public static string GetString668() => StringTable.CachedStrings[668] ?? StringTable.DecodeAndCache(668, 20771, 39);

        public static string GetString669() => StringTable.CachedStrings[669] ?? StringTable.DecodeAndCache(669, 20810, 39);

        public static string GetString670() => StringTable.CachedStrings[670] ?? StringTable.DecodeAndCache(670, 20849, 43);

        public static string GetString671() => StringTable.CachedStrings[671] ?? StringTable.DecodeAndCache(671, 20892, 18);

        public static string GetString672() => StringTable.CachedStrings[672] ?? StringTable.DecodeAndCache(672, 20910, 42);

        public static string GetString673() => StringTable.CachedStrings[673] ?? StringTable.DecodeAndCache(673, 20952, 54);

        public static string GetString674() => StringTable.CachedStrings[674] ?? StringTable.DecodeAndCache(674, 21006, 13);

        /// <summary>
        /// Counts in this stretch stay small, from 6 to 13 for GetString674 through GetString683,
        /// apart from 26 at GetString676. Here 21019+12=21031, the start of GetString676, and
        /// 21031+26=21057 leads into the 6-position range of GetString677.
        /// </summary>
        public static string GetString675() => StringTable.CachedStrings[675] ?? StringTable.DecodeAndCache(675, 21019, 12);

        public static string GetString676() => StringTable.CachedStrings[676] ?? StringTable.DecodeAndCache(676, 21031, 26);

        public static string GetString677() => StringTable.CachedStrings[677] ?? StringTable.DecodeAndCache(677, 21057, 6);

        public static string GetString678() => StringTable.CachedStrings[678] ?? StringTable.DecodeAndCache(678, 21063, 9);

        public static string GetString679() => StringTable.CachedStrings[679] ?? StringTable.DecodeAndCache(679, 21072, 11);

        public static string GetString680() => StringTable.CachedStrings[680] ?? StringTable.DecodeAndCache(680, 21083, 11);

        public static string GetString681() => StringTable.CachedStrings[681] ?? StringTable.DecodeAndCache(681, 21094, 6);

        public static string GetString682() => StringTable.CachedStrings[682] ?? StringTable.DecodeAndCache(682, 21100, 13);

        public static string GetString683() => StringTable.CachedStrings[683] ?? StringTable.DecodeAndCache(683, 21113, 11);

        public static string GetString684() => StringTable.CachedStrings[684] ?? StringTable.DecodeAndCache(684, 21124, 38);

        public static string GetString685() => StringTable.CachedStrings[685] ?? StringTable.DecodeAndCache(685, 21162, 21);

        public static string GetString686() => StringTable.CachedStrings[686] ?? StringTable.DecodeAndCache(686, 21183, 21);

        public static string GetString687() => StringTable.CachedStrings[687] ?? StringTable.DecodeAndCache(687, 21204, 60);

        public static string GetString688() => StringTable.CachedStrings[688] ?? StringTable.DecodeAndCache(688, 21264, 17);

        public static string GetString689() => StringTable.CachedStrings[689] ?? StringTable.DecodeAndCache(689, 21281, 16);

        public static string GetString690() => StringTable.CachedStrings[690] ?? StringTable.DecodeAndCache(690, 21297, 29);

        public static string GetString691() => StringTable.CachedStrings[691] ?? StringTable.DecodeAndCache(691, 21326, 59);

        public static string GetString692() => StringTable.CachedStrings[692] ?? StringTable.DecodeAndCache(692, 21385, 11);

        public static string GetString693() => StringTable.CachedStrings[693] ?? StringTable.DecodeAndCache(693, 21396, 33);

        public static string GetString694() => StringTable.CachedStrings[694] ?? StringTable.DecodeAndCache(694, 21429, 57);

        public static string GetString695() => StringTable.CachedStrings[695] ?? StringTable.DecodeAndCache(695, 21486, 22);

        public static string GetString696() => StringTable.CachedStrings[696] ?? StringTable.DecodeAndCache(696, 21508, 19);

        /// <summary>
        /// A count of 115 from 21527 runs to 21641, and GetString698 follows at 21642 with 63. This
        /// is one of only two counts over 100 among GetString684 through GetString711, the other
        /// being 120 at GetString712.
        /// </summary>
        public static string GetString697() => StringTable.CachedStrings[697] ?? StringTable.DecodeAndCache(697, 21527, 115);

        public static string GetString698() => StringTable.CachedStrings[698] ?? StringTable.DecodeAndCache(698, 21642, 63);

        public static string GetString699() => StringTable.CachedStrings[699] ?? StringTable.DecodeAndCache(699, 21705, 7);

        public static string GetString700() => StringTable.CachedStrings[700] ?? StringTable.DecodeAndCache(700, 21712, 5);

        public static string GetString701() => StringTable.CachedStrings[701] ?? StringTable.DecodeAndCache(701, 21717, 11);

        public static string GetString702() => StringTable.CachedStrings[702] ?? StringTable.DecodeAndCache(702, 21728, 4);

        /// <summary>
        /// A count of 2 from 21732 covers only 21732 and 21733, the smallest range in the class.
        /// GetString704 starts at 21734 with 10. Even this short entry goes through the same ??
        /// check, so its cache slot, 703, alone decides whether DecodeAndCache runs.
        /// </summary>
        public static string GetString703() => StringTable.CachedStrings[703] ?? StringTable.DecodeAndCache(703, 21732, 2);

        public static string GetString704() => StringTable.CachedStrings[704] ?? StringTable.DecodeAndCache(704, 21734, 10);

        public static string GetString705() => StringTable.CachedStrings[705] ?? StringTable.DecodeAndCache(705, 21744, 9);

        /// <summary>
        /// A count of 3 from 21753 covers 21753 through 21755. Together with GetString699 through
        /// GetString708, the counts 7, 5, 11, 4, 2, 10, 9, 3, 10 and 8 sum to 69, taking the
        /// position from 21705 to 21774, the start of GetString709.
        /// </summary>
        public static string GetString706() => StringTable.CachedStrings[706] ?? StringTable.DecodeAndCache(706, 21753, 3);

        public static string GetString707() => StringTable.CachedStrings[707] ?? StringTable.DecodeAndCache(707, 21756, 10);

        public static string GetString708() => StringTable.CachedStrings[708] ?? StringTable.DecodeAndCache(708, 21766, 8);

        public static string GetString709() => StringTable.CachedStrings[709] ?? StringTable.DecodeAndCache(709, 21774, 35);

        public static string GetString710() => StringTable.CachedStrings[710] ?? StringTable.DecodeAndCache(710, 21809, 50);

        public static string GetString711() => StringTable.CachedStrings[711] ?? StringTable.DecodeAndCache(711, 21859, 64);

        public static string GetString712() => StringTable.CachedStrings[712] ?? StringTable.DecodeAndCache(712, 21923, 120);

        public static string GetString713() => StringTable.CachedStrings[713] ?? StringTable.DecodeAndCache(713, 22043, 101);

        public static string GetString714() => StringTable.CachedStrings[714] ?? StringTable.DecodeAndCache(714, 22144, 96);

        public static string GetString715() => StringTable.CachedStrings[715] ?? StringTable.DecodeAndCache(715, 22240, 80);

        public static string GetString716() => StringTable.CachedStrings[716] ?? StringTable.DecodeAndCache(716, 22320, 16);

        public static string GetString717() => StringTable.CachedStrings[717] ?? StringTable.DecodeAndCache(717, 22336, 54);

        /// <summary>
        /// A count of 134 from 22390 ends at 22523, and GetString719 begins at 22524. Several
        /// entries near here also exceed 100: 120 at GetString712, 101 at GetString713 and
        /// GetString724, and 129 at GetString732. The positions between 21923 and 23483 hold most
        /// of the large counts in the last part of the class.
        /// </summary>
        public static string GetString718() => StringTable.CachedStrings[718] ?? StringTable.DecodeAndCache(718, 22390, 134);

        public static string GetString719() => StringTable.CachedStrings[719] ?? StringTable.DecodeAndCache(719, 22524, 31);

        public static string GetString720() => StringTable.CachedStrings[720] ?? StringTable.DecodeAndCache(720, 22555, 25);

        public static string GetString721() => StringTable.CachedStrings[721] ?? StringTable.DecodeAndCache(721, 22580, 64);

        public static string GetString722() => StringTable.CachedStrings[722] ?? StringTable.DecodeAndCache(722, 22644, 65);

        public static string GetString723() => StringTable.CachedStrings[723] ?? StringTable.DecodeAndCache(723, 22709, 78);

        public static string GetString724() => StringTable.CachedStrings[724] ?? StringTable.DecodeAndCache(724, 22787, 101);

        public static string GetString725() => StringTable.CachedStrings[725] ?? StringTable.DecodeAndCache(725, 22888, 96);

        public static string GetString726() => StringTable.CachedStrings[726] ?? StringTable.DecodeAndCache(726, 22984, 53);

        public static string GetString727() => StringTable.CachedStrings[727] ?? StringTable.DecodeAndCache(727, 23037, 48);

        public static string GetString728() => StringTable.CachedStrings[728] ?? StringTable.DecodeAndCache(728, 23085, 30);

        public static string GetString729() => StringTable.CachedStrings[729] ?? StringTable.DecodeAndCache(729, 23115, 38);

        /// <summary>
        /// A count of 173 from 23153 ends at 23325, and GetString731 follows at 23326 with 28. The
        /// same count appears at GetString440 and GetString446. The three are kept apart by their
        /// indices and starts, so a cached value for one can never be returned by another accessor.
        /// </summary>
        public static string GetString730() => StringTable.CachedStrings[730] ?? StringTable.DecodeAndCache(730, 23153, 173);

        public static string GetString731() => StringTable.CachedStrings[731] ?? StringTable.DecodeAndCache(731, 23326, 28);

        public static string GetString732() => StringTable.CachedStrings[732] ?? StringTable.DecodeAndCache(732, 23354, 129);

        public static string GetString733() => StringTable.CachedStrings[733] ?? StringTable.DecodeAndCache(733, 23483, 108);

        public static string GetString734() => StringTable.CachedStrings[734] ?? StringTable.DecodeAndCache(734, 23591, 50);

        public static string GetString735() => StringTable.CachedStrings[735] ?? StringTable.DecodeAndCache(735, 23641, 53);

        public static string GetString736() => StringTable.CachedStrings[736] ?? StringTable.DecodeAndCache(736, 23694, 51);

        public static string GetString737() => StringTable.CachedStrings[737] ?? StringTable.DecodeAndCache(737, 23745, 90);

        public static string GetString738() => StringTable.CachedStrings[738] ?? StringTable.DecodeAndCache(738, 23835, 103);

        public static string GetString739() => StringTable.CachedStrings[739] ?? StringTable.DecodeAndCache(739, 23938, 132);

        public static string GetString740() => StringTable.CachedStrings[740] ?? StringTable.DecodeAndCache(740, 24070, 15);

        public static string GetString741() => StringTable.CachedStrings[741] ?? StringTable.DecodeAndCache(741, 24085, 5);

        public static string GetString742() => StringTable.CachedStrings[742] ?? StringTable.DecodeAndCache(742, 24090, 4);

        /// <summary>
        /// GetString743, GetString744 and GetString745 each take 7 positions, from 24094, 24101 and
        /// 24108. GetString746 follows with 6 from 24115. These four short entries cover 27
        /// positions in all, from 24094 to 24120.
        /// </summary>
        public static string GetString743() => StringTable.CachedStrings[743] ?? StringTable.DecodeAndCache(743, 24094, 7);

        public static string GetString744() => StringTable.CachedStrings[744] ?? StringTable.DecodeAndCache(744, 24101, 7);

        public static string GetString745() => StringTable.CachedStrings[745] ?? StringTable.DecodeAndCache(745, 24108, 7);

        public static string GetString746() => StringTable.CachedStrings[746] ?? StringTable.DecodeAndCache(746, 24115, 6);

        public static string GetString747() => StringTable.CachedStrings[747] ?? StringTable.DecodeAndCache(747, 24121, 45);

        public static string GetString748() => StringTable.CachedStrings[748] ?? StringTable.DecodeAndCache(748, 24166, 27);

        public static string GetString749() => StringTable.CachedStrings[749] ?? StringTable.DecodeAndCache(749, 24193, 27);

        /// <summary>
        /// This is the highest index in the class, taking 30 positions from 24220 through 24249.
        /// Since 24220 is 24193 plus the 27 of GetString749, the chain closes at 24250. The ranges
        /// from GetString377 onward therefore span 24250 minus 7024, or 17226 positions, over 374
        /// accessors.
        /// </summary>
        public static string GetString750() => StringTable.CachedStrings[750] ?? StringTable.DecodeAndCache(750, 24220, 30);
    }
}
