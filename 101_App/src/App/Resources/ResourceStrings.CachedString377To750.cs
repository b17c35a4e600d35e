/*
 * Maps each index from 377 to 750 to a string, 374 static accessors in all. Each accessor returns
 * its own entry of ResourceStrings.StringCache and calls ResourceStrings.DecodeString only when
 * that entry is null. The method number, the cache index and the first argument to DecodeString
 * are always the same number. Taken in order, each call's second argument equals the previous
 * call's second argument plus its third, so the pairs run from 15844 to 36237 with no gap or
 * overlap. The methods only read StringCache and never write to it, so an entry can only stop
 * being null if it is stored from elsewhere.
 */
namespace App.Resources
{
    internal partial class ResourceStrings
    {
        /// <summary>
        /// The ?? operator tests the cached entry for null only. A non-null entry is returned as it
        /// is, and DecodeString is never reached for it.
        /// </summary>
        public static string CachedString377()
        {
            // The first argument 377 repeats the cache index. Keep the pairing of method number,
            // index and first argument when adding a method. 15844 + 7 = 15851, which is the
            // second argument CachedString378 passes.
            return ResourceStrings.StringCache[377] ?? ResourceStrings.DecodeString(377, 15844, 7);
        }

        public static string CachedString378()
        {
            return ResourceStrings.StringCache[378] ?? ResourceStrings.DecodeString(378, 15851, 64);
        }

        public static string CachedString379()
        {
            // 15915 + 52 = 15967, which is where CachedString380's second argument picks up.
            // Changing a third argument here would also require shifting every later second
            // argument.
            return ResourceStrings.StringCache[379] ?? ResourceStrings.DecodeString(379, 15915, 52);
        }

        public static string CachedString380()
        {
            return ResourceStrings.StringCache[380] ?? ResourceStrings.DecodeString(380, 15967, 81);
        }

        public static string CachedString381()
        {
            // 16048 + 83 gives 16131, the second argument of CachedString382.
            return ResourceStrings.StringCache[381] ?? ResourceStrings.DecodeString(381, 16048, 83);
        }

        public static string CachedString382()
        {
            return ResourceStrings.StringCache[382] ?? ResourceStrings.DecodeString(382, 16131, 78);
        }

        public static string CachedString383()
        {
            // 16209 + 14 = 16223. CachedString384 continues from that value.
            return ResourceStrings.StringCache[383] ?? ResourceStrings.DecodeString(383, 16209, 14);
        }

        public static string CachedString384()
        {
            return ResourceStrings.StringCache[384] ?? ResourceStrings.DecodeString(384, 16223, 32);
        }

        public static string CachedString385()
        {
            // Adding the third argument 18 to 16255 gives 16273, the value CachedString386 passes
            // second.
            return ResourceStrings.StringCache[385] ?? ResourceStrings.DecodeString(385, 16255, 18);
        }

        public static string CachedString386()
        {
            return ResourceStrings.StringCache[386] ?? ResourceStrings.DecodeString(386, 16273, 19);
        }

        public static string CachedString387()
        {
            // 16292 + 22 = 16314, the next method's second argument. The run is unbroken here.
            return ResourceStrings.StringCache[387] ?? ResourceStrings.DecodeString(387, 16292, 22);
        }

        public static string CachedString388()
        {
            return ResourceStrings.StringCache[388] ?? ResourceStrings.DecodeString(388, 16314, 17);
        }

        public static string CachedString389()
        {
            // 16331 plus 33 is 16364, which CachedString390 uses as its second argument.
            return ResourceStrings.StringCache[389] ?? ResourceStrings.DecodeString(389, 16331, 33);
        }

        public static string CachedString390()
        {
            return ResourceStrings.StringCache[390] ?? ResourceStrings.DecodeString(390, 16364, 20);
        }

        public static string CachedString391()
        {
            // 16384 + 25 = 16409, matching CachedString392.
            return ResourceStrings.StringCache[391] ?? ResourceStrings.DecodeString(391, 16384, 25);
        }

        public static string CachedString392()
        {
            return ResourceStrings.StringCache[392] ?? ResourceStrings.DecodeString(392, 16409, 49);
        }

        public static string CachedString393()
        {
            // 16458 + 62 = 16520, the second argument of CachedString394, whose third argument of
            // 96 is one of the longer ones in the first hundred methods.
            return ResourceStrings.StringCache[393] ?? ResourceStrings.DecodeString(393, 16458, 62);
        }

        public static string CachedString394()
        {
            return ResourceStrings.StringCache[394] ?? ResourceStrings.DecodeString(394, 16520, 96);
        }

        public static string CachedString395()
        {
            // 16616 + 32 = 16648. CachedString396 starts its second argument there.
            return ResourceStrings.StringCache[395] ?? ResourceStrings.DecodeString(395, 16616, 32);
        }

        public static string CachedString396()
        {
            return ResourceStrings.StringCache[396] ?? ResourceStrings.DecodeString(396, 16648, 60);
        }

        public static string CachedString397()
        {
            // 16708 + 55 gives 16763, matching the following method.
            return ResourceStrings.StringCache[397] ?? ResourceStrings.DecodeString(397, 16708, 55);
        }

        public static string CachedString398()
        {
            return ResourceStrings.StringCache[398] ?? ResourceStrings.DecodeString(398, 16763, 41);
        }

        public static string CachedString399()
        {
            // 16804 + 71 = 16875, the value CachedString400 passes second.
            return ResourceStrings.StringCache[399] ?? ResourceStrings.DecodeString(399, 16804, 71);
        }

        public static string CachedString400()
        {
            return ResourceStrings.StringCache[400] ?? ResourceStrings.DecodeString(400, 16875, 76);
        }

        public static string CachedString401()
        {
            // 16951 + 36 = 16987, which is carried into CachedString402.
            return ResourceStrings.StringCache[401] ?? ResourceStrings.DecodeString(401, 16951, 36);
        }

        public static string CachedString402()
        {
            return ResourceStrings.StringCache[402] ?? ResourceStrings.DecodeString(402, 16987, 81);
        }

        public static string CachedString403()
        {
            // This method has the same third argument, 36, as CachedString401, but a different
            // second argument. 17068 + 36 = 17104, the next method's value.
            return ResourceStrings.StringCache[403] ?? ResourceStrings.DecodeString(403, 17068, 36);
        }

        public static string CachedString404()
        {
            return ResourceStrings.StringCache[404] ?? ResourceStrings.DecodeString(404, 17104, 94);
        }

        public static string CachedString405()
        {
            // 17198 + 48 = 17246, the second argument of CachedString406.
            return ResourceStrings.StringCache[405] ?? ResourceStrings.DecodeString(405, 17198, 48);
        }

        public static string CachedString406()
        {
            return ResourceStrings.StringCache[406] ?? ResourceStrings.DecodeString(406, 17246, 65);
        }

        public static string CachedString407()
        {
            // 17311 + 99 gives 17410, which CachedString408 passes second.
            return ResourceStrings.StringCache[407] ?? ResourceStrings.DecodeString(407, 17311, 99);
        }

        public static string CachedString408()
        {
            return ResourceStrings.StringCache[408] ?? ResourceStrings.DecodeString(408, 17410, 79);
        }

        public static string CachedString409()
        {
            // 17489 + 38 = 17527. CachedString410 continues from it.
            return ResourceStrings.StringCache[409] ?? ResourceStrings.DecodeString(409, 17489, 38);
        }

        public static string CachedString410()
        {
            return ResourceStrings.StringCache[410] ?? ResourceStrings.DecodeString(410, 17527, 83);
        }

        public static string CachedString411()
        {
            // 17610 + 38 = 17648, matching CachedString412.
            return ResourceStrings.StringCache[411] ?? ResourceStrings.DecodeString(411, 17610, 38);
        }

        public static string CachedString412()
        {
            return ResourceStrings.StringCache[412] ?? ResourceStrings.DecodeString(412, 17648, 30);
        }

        public static string CachedString413()
        {
            // 17678 + 96 = 17774, which CachedString414 passes as its second argument.
            return ResourceStrings.StringCache[413] ?? ResourceStrings.DecodeString(413, 17678, 96);
        }

        public static string CachedString414()
        {
            return ResourceStrings.StringCache[414] ?? ResourceStrings.DecodeString(414, 17774, 50);
        }

        public static string CachedString415()
        {
            // 17824 + 67 = 17891, the start value of CachedString416, whose third argument is 101.
            return ResourceStrings.StringCache[415] ?? ResourceStrings.DecodeString(415, 17824, 67);
        }

        public static string CachedString416()
        {
            return ResourceStrings.StringCache[416] ?? ResourceStrings.DecodeString(416, 17891, 101);
        }

        public static string CachedString417()
        {
            // 17992 + 72 = 18064, carried into CachedString418.
            return ResourceStrings.StringCache[417] ?? ResourceStrings.DecodeString(417, 17992, 72);
        }

        public static string CachedString418()
        {
            return ResourceStrings.StringCache[418] ?? ResourceStrings.DecodeString(418, 18064, 33);
        }

        public static string CachedString419()
        {
            // 18097 + 78 gives 18175, the next second argument.
            return ResourceStrings.StringCache[419] ?? ResourceStrings.DecodeString(419, 18097, 78);
        }

        public static string CachedString420()
        {
            return ResourceStrings.StringCache[420] ?? ResourceStrings.DecodeString(420, 18175, 33);
        }

        public static string CachedString421()
        {
            // 18208 + 25 = 18233, matching CachedString422.
            return ResourceStrings.StringCache[421] ?? ResourceStrings.DecodeString(421, 18208, 25);
        }

        public static string CachedString422()
        {
            return ResourceStrings.StringCache[422] ?? ResourceStrings.DecodeString(422, 18233, 91);
        }

        public static string CachedString423()
        {
            // 18324 + 45 = 18369, which CachedString424 passes second.
            return ResourceStrings.StringCache[423] ?? ResourceStrings.DecodeString(423, 18324, 45);
        }

        public static string CachedString424()
        {
            return ResourceStrings.StringCache[424] ?? ResourceStrings.DecodeString(424, 18369, 62);
        }

        public static string CachedString425()
        {
            // 18431 + 96 = 18527, the value used by CachedString426.
            return ResourceStrings.StringCache[425] ?? ResourceStrings.DecodeString(425, 18431, 96);
        }

        public static string CachedString426()
        {
            return ResourceStrings.StringCache[426] ?? ResourceStrings.DecodeString(426, 18527, 17);
        }

        public static string CachedString427()
        {
            // This entry has a third argument of only 7. 18544 + 7 = 18551, the second argument of
            // CachedString428.
            return ResourceStrings.StringCache[427] ?? ResourceStrings.DecodeString(427, 18544, 7);
        }

        public static string CachedString428()
        {
            return ResourceStrings.StringCache[428] ?? ResourceStrings.DecodeString(428, 18551, 18);
        }

        public static string CachedString429()
        {
            // 18569 + 19 = 18588, where CachedString430 continues.
            return ResourceStrings.StringCache[429] ?? ResourceStrings.DecodeString(429, 18569, 19);
        }

        public static string CachedString430()
        {
            return ResourceStrings.StringCache[430] ?? ResourceStrings.DecodeString(430, 18588, 80);
        }

        public static string CachedString431()
        {
            // 18668 + 12 = 18680, matching the following method.
            return ResourceStrings.StringCache[431] ?? ResourceStrings.DecodeString(431, 18668, 12);
        }

        public static string CachedString432()
        {
            return ResourceStrings.StringCache[432] ?? ResourceStrings.DecodeString(432, 18680, 15);
        }

        public static string CachedString433()
        {
            // 18695 + 17 gives 18712, the second argument of CachedString434.
            return ResourceStrings.StringCache[433] ?? ResourceStrings.DecodeString(433, 18695, 17);
        }

        public static string CachedString434()
        {
            return ResourceStrings.StringCache[434] ?? ResourceStrings.DecodeString(434, 18712, 18);
        }

        public static string CachedString435()
        {
            // 18730 + 7 = 18737. CachedString436 follows with a third argument of 6.
            return ResourceStrings.StringCache[435] ?? ResourceStrings.DecodeString(435, 18730, 7);
        }

        public static string CachedString436()
        {
            return ResourceStrings.StringCache[436] ?? ResourceStrings.DecodeString(436, 18737, 6);
        }

        public static string CachedString437()
        {
            // 18743 + 9 = 18752, which CachedString438 passes second.
            return ResourceStrings.StringCache[437] ?? ResourceStrings.DecodeString(437, 18743, 9);
        }

        public static string CachedString438()
        {
            return ResourceStrings.StringCache[438] ?? ResourceStrings.DecodeString(438, 18752, 8);
        }

        public static string CachedString439()
        {
            // 18760 + 32 = 18792, carried into CachedString440.
            return ResourceStrings.StringCache[439] ?? ResourceStrings.DecodeString(439, 18760, 32);
        }

        public static string CachedString440()
        {
            return ResourceStrings.StringCache[440] ?? ResourceStrings.DecodeString(440, 18792, 11);
        }

        public static string CachedString441()
        {
            // 18803 + 6 = 18809, the next second argument.
            return ResourceStrings.StringCache[441] ?? ResourceStrings.DecodeString(441, 18803, 6);
        }

        public static string CachedString442()
        {
            return ResourceStrings.StringCache[442] ?? ResourceStrings.DecodeString(442, 18809, 28);
        }

        public static string CachedString443()
        {
            // 18837 + 6 = 18843. CachedString444 repeats the third argument 6 from that value.
            return ResourceStrings.StringCache[443] ?? ResourceStrings.DecodeString(443, 18837, 6);
        }

        public static string CachedString444()
        {
            return ResourceStrings.StringCache[444] ?? ResourceStrings.DecodeString(444, 18843, 6);
        }

        public static string CachedString445()
        {
            // 18849 + 51 = 18900, matching CachedString446.
            return ResourceStrings.StringCache[445] ?? ResourceStrings.DecodeString(445, 18849, 51);
        }

        public static string CachedString446()
        {
            return ResourceStrings.StringCache[446] ?? ResourceStrings.DecodeString(446, 18900, 55);
        }

        public static string CachedString447()
        {
            // 18955 + 91 gives 19046, which CachedString448 passes second.
            return ResourceStrings.StringCache[447] ?? ResourceStrings.DecodeString(447, 18955, 91);
        }

        public static string CachedString448()
        {
            return ResourceStrings.StringCache[448] ?? ResourceStrings.DecodeString(448, 19046, 93);
        }

        public static string CachedString449()
        {
            // 19139 + 89 = 19228, the start value of CachedString450.
            return ResourceStrings.StringCache[449] ?? ResourceStrings.DecodeString(449, 19139, 89);
        }

        public static string CachedString450()
        {
            return ResourceStrings.StringCache[450] ?? ResourceStrings.DecodeString(450, 19228, 13);
        }

        public static string CachedString451()
        {
            // 19241 + 27 = 19268, carried into CachedString452.
            return ResourceStrings.StringCache[451] ?? ResourceStrings.DecodeString(451, 19241, 27);
        }

        public static string CachedString452()
        {
            return ResourceStrings.StringCache[452] ?? ResourceStrings.DecodeString(452, 19268, 16);
        }

        public static string CachedString453()
        {
            // 19284 + 20 = 19304, the following method's second argument.
            return ResourceStrings.StringCache[453] ?? ResourceStrings.DecodeString(453, 19284, 20);
        }

        public static string CachedString454()
        {
            return ResourceStrings.StringCache[454] ?? ResourceStrings.DecodeString(454, 19304, 12);
        }

        public static string CachedString455()
        {
            // 19316 + 15 = 19331, matching CachedString456.
            return ResourceStrings.StringCache[455] ?? ResourceStrings.DecodeString(455, 19316, 15);
        }

        public static string CachedString456()
        {
            return ResourceStrings.StringCache[456] ?? ResourceStrings.DecodeString(456, 19331, 27);
        }

        public static string CachedString457()
        {
            // 19358 + 22 gives 19380, which CachedString458 passes second.
            return ResourceStrings.StringCache[457] ?? ResourceStrings.DecodeString(457, 19358, 22);
        }

        public static string CachedString458()
        {
            return ResourceStrings.StringCache[458] ?? ResourceStrings.DecodeString(458, 19380, 25);
        }

        public static string CachedString459()
        {
            // 19405 + 34 = 19439, the value CachedString460 uses.
            return ResourceStrings.StringCache[459] ?? ResourceStrings.DecodeString(459, 19405, 34);
        }

        public static string CachedString460()
        {
            return ResourceStrings.StringCache[460] ?? ResourceStrings.DecodeString(460, 19439, 41);
        }

        public static string CachedString461()
        {
            // 19480 + 101 = 19581, where CachedString462 continues.
            return ResourceStrings.StringCache[461] ?? ResourceStrings.DecodeString(461, 19480, 101);
        }

        public static string CachedString462()
        {
            return ResourceStrings.StringCache[462] ?? ResourceStrings.DecodeString(462, 19581, 24);
        }

        public static string CachedString463()
        {
            // 19605 + 67 = 19672, matching the next method.
            return ResourceStrings.StringCache[463] ?? ResourceStrings.DecodeString(463, 19605, 67);
        }

        public static string CachedString464()
        {
            return ResourceStrings.StringCache[464] ?? ResourceStrings.DecodeString(464, 19672, 63);
        }

        public static string CachedString465()
        {
            // 19735 + 39 = 19774, the second argument of CachedString466.
            return ResourceStrings.StringCache[465] ?? ResourceStrings.DecodeString(465, 19735, 39);
        }

        public static string CachedString466()
        {
            return ResourceStrings.StringCache[466] ?? ResourceStrings.DecodeString(466, 19774, 74);
        }

        public static string CachedString467()
        {
            // 19848 + 77 gives 19925, carried into CachedString468.
            return ResourceStrings.StringCache[467] ?? ResourceStrings.DecodeString(467, 19848, 77);
        }

        public static string CachedString468()
        {
            return ResourceStrings.StringCache[468] ?? ResourceStrings.DecodeString(468, 19925, 41);
        }

        public static string CachedString469()
        {
            // 19966 + 91 = 20057, which CachedString470 passes second.
            return ResourceStrings.StringCache[469] ?? ResourceStrings.DecodeString(469, 19966, 91);
        }

        public static string CachedString470()
        {
            return ResourceStrings.StringCache[470] ?? ResourceStrings.DecodeString(470, 20057, 38);
        }

        public static string CachedString471()
        {
            // 20095 + 88 = 20183, matching CachedString472.
            return ResourceStrings.StringCache[471] ?? ResourceStrings.DecodeString(471, 20095, 88);
        }

        public static string CachedString472()
        {
            return ResourceStrings.StringCache[472] ?? ResourceStrings.DecodeString(472, 20183, 42);
        }

        public static string CachedString473()
        {
            // 20225 + 70 = 20295, the start value of CachedString474.
            return ResourceStrings.StringCache[473] ?? ResourceStrings.DecodeString(473, 20225, 70);
        }

        public static string CachedString474()
        {
            return ResourceStrings.StringCache[474] ?? ResourceStrings.DecodeString(474, 20295, 93);
        }

        public static string CachedString475()
        {
            // 20388 + 79 gives 20467, where the following method picks up.
            return ResourceStrings.StringCache[475] ?? ResourceStrings.DecodeString(475, 20388, 79);
        }

        public static string CachedString476()
        {
            return ResourceStrings.StringCache[476] ?? ResourceStrings.DecodeString(476, 20467, 43);
        }

        public static string CachedString477()
        {
            // 20510 + 93 = 20603, the second argument of CachedString478.
            return ResourceStrings.StringCache[477] ?? ResourceStrings.DecodeString(477, 20510, 93);
        }

        public static string CachedString478()
        {
            return ResourceStrings.StringCache[478] ?? ResourceStrings.DecodeString(478, 20603, 40);
        }

        public static string CachedString479()
        {
            // 20643 + 29 = 20672, carried into CachedString480.
            return ResourceStrings.StringCache[479] ?? ResourceStrings.DecodeString(479, 20643, 29);
        }

        public static string CachedString480()
        {
            return ResourceStrings.StringCache[480] ?? ResourceStrings.DecodeString(480, 20672, 90);
        }

        public static string CachedString481()
        {
            // 20762 + 44 = 20806, matching CachedString482.
            return ResourceStrings.StringCache[481] ?? ResourceStrings.DecodeString(481, 20762, 44);
        }

        public static string CachedString482()
        {
            return ResourceStrings.StringCache[482] ?? ResourceStrings.DecodeString(482, 20806, 72);
        }

        public static string CachedString483()
        {
            // 20878 + 95 = 20973, which CachedString484 passes second.
            return ResourceStrings.StringCache[483] ?? ResourceStrings.DecodeString(483, 20878, 95);
        }

        public static string CachedString484()
        {
            return ResourceStrings.StringCache[484] ?? ResourceStrings.DecodeString(484, 20973, 75);
        }

        public static string CachedString485()
        {
            // 21048 + 39 gives 21087, the next method's value.
            return ResourceStrings.StringCache[485] ?? ResourceStrings.DecodeString(485, 21048, 39);
        }

        public static string CachedString486()
        {
            return ResourceStrings.StringCache[486] ?? ResourceStrings.DecodeString(486, 21087, 89);
        }

        public static string CachedString487()
        {
            // 21176 + 36 = 21212, where CachedString488 continues.
            return ResourceStrings.StringCache[487] ?? ResourceStrings.DecodeString(487, 21176, 36);
        }

        public static string CachedString488()
        {
            return ResourceStrings.StringCache[488] ?? ResourceStrings.DecodeString(488, 21212, 25);
        }

        public static string CachedString489()
        {
            // 21237 + 86 = 21323, matching CachedString490.
            return ResourceStrings.StringCache[489] ?? ResourceStrings.DecodeString(489, 21237, 86);
        }

        public static string CachedString490()
        {
            return ResourceStrings.StringCache[490] ?? ResourceStrings.DecodeString(490, 21323, 40);
        }

        public static string CachedString491()
        {
            // 21363 + 68 = 21431, the second argument of CachedString492.
            return ResourceStrings.StringCache[491] ?? ResourceStrings.DecodeString(491, 21363, 68);
        }

        public static string CachedString492()
        {
            return ResourceStrings.StringCache[492] ?? ResourceStrings.DecodeString(492, 21431, 91);
        }

        public static string CachedString493()
        {
            // 21522 + 16 = 21538, the value CachedString494 passes second.
            return ResourceStrings.StringCache[493] ?? ResourceStrings.DecodeString(493, 21522, 16);
        }

        public static string CachedString494()
        {
            // At 4, this third argument is the second smallest here. 21538 + 4 = 21542, where
            // CachedString495 continues.
            return ResourceStrings.StringCache[494] ?? ResourceStrings.DecodeString(494, 21538, 4);
        }

        public static string CachedString495()
        {
            // 21542 + 10 = 21552, carried into CachedString496.
            return ResourceStrings.StringCache[495] ?? ResourceStrings.DecodeString(495, 21542, 10);
        }

        public static string CachedString496()
        {
            return ResourceStrings.StringCache[496] ?? ResourceStrings.DecodeString(496, 21552, 16);
        }

        public static string CachedString497()
        {
            // 21568 + 101 gives 21669, the following method's second argument.
            return ResourceStrings.StringCache[497] ?? ResourceStrings.DecodeString(497, 21568, 101);
        }

        public static string CachedString498()
        {
            return ResourceStrings.StringCache[498] ?? ResourceStrings.DecodeString(498, 21669, 15);
        }

        public static string CachedString499()
        {
            // 21684 + 16 = 21700. CachedString500 reuses the third argument 16 from there.
            return ResourceStrings.StringCache[499] ?? ResourceStrings.DecodeString(499, 21684, 16);
        }

        public static string CachedString500()
        {
            return ResourceStrings.StringCache[500] ?? ResourceStrings.DecodeString(500, 21700, 16);
        }

        public static string CachedString501()
        {
            // 21716 + 17 = 21733, matching CachedString502.
            return ResourceStrings.StringCache[501] ?? ResourceStrings.DecodeString(501, 21716, 17);
        }

        public static string CachedString502()
        {
            return ResourceStrings.StringCache[502] ?? ResourceStrings.DecodeString(502, 21733, 7);
        }

        public static string CachedString503()
        {
            // 21740 + 11 = 21751, which CachedString504 passes second.
            return ResourceStrings.StringCache[503] ?? ResourceStrings.DecodeString(503, 21740, 11);
        }

        public static string CachedString504()
        {
            return ResourceStrings.StringCache[504] ?? ResourceStrings.DecodeString(504, 21751, 9);
        }

        public static string CachedString505()
        {
            // 21760 + 9 = 21769, the start value of CachedString506.
            return ResourceStrings.StringCache[505] ?? ResourceStrings.DecodeString(505, 21760, 9);
        }

        public static string CachedString506()
        {
            return ResourceStrings.StringCache[506] ?? ResourceStrings.DecodeString(506, 21769, 33);
        }

        public static string CachedString507()
        {
            // 21802 + 23 gives 21825, carried into CachedString508.
            return ResourceStrings.StringCache[507] ?? ResourceStrings.DecodeString(507, 21802, 23);
        }

        public static string CachedString508()
        {
            return ResourceStrings.StringCache[508] ?? ResourceStrings.DecodeString(508, 21825, 7);
        }

        public static string CachedString509()
        {
            // 21832 + 29 = 21861, where the next method continues.
            return ResourceStrings.StringCache[509] ?? ResourceStrings.DecodeString(509, 21832, 29);
        }

        public static string CachedString510()
        {
            return ResourceStrings.StringCache[510] ?? ResourceStrings.DecodeString(510, 21861, 9);
        }

        public static string CachedString511()
        {
            // 21870 + 6 = 21876, matching CachedString512.
            return ResourceStrings.StringCache[511] ?? ResourceStrings.DecodeString(511, 21870, 6);
        }

        public static string CachedString512()
        {
            return ResourceStrings.StringCache[512] ?? ResourceStrings.DecodeString(512, 21876, 60);
        }

        public static string CachedString513()
        {
            // 21936 + 62 = 21998, the second argument of CachedString514.
            return ResourceStrings.StringCache[513] ?? ResourceStrings.DecodeString(513, 21936, 62);
        }

        public static string CachedString514()
        {
            return ResourceStrings.StringCache[514] ?? ResourceStrings.DecodeString(514, 21998, 79);
        }

        public static string CachedString515()
        {
            // 22077 + 81 = 22158, which CachedString516 passes second.
            return ResourceStrings.StringCache[515] ?? ResourceStrings.DecodeString(515, 22077, 81);
        }

        public static string CachedString516()
        {
            return ResourceStrings.StringCache[516] ?? ResourceStrings.DecodeString(516, 22158, 77);
        }

        public static string CachedString517()
        {
            // 22235 + 17 gives 22252, carried into CachedString518.
            return ResourceStrings.StringCache[517] ?? ResourceStrings.DecodeString(517, 22235, 17);
        }

        public static string CachedString518()
        {
            return ResourceStrings.StringCache[518] ?? ResourceStrings.DecodeString(518, 22252, 20);
        }

        public static string CachedString519()
        {
            // 22272 + 24 = 22296, matching the following method.
            return ResourceStrings.StringCache[519] ?? ResourceStrings.DecodeString(519, 22272, 24);
        }

        public static string CachedString520()
        {
            return ResourceStrings.StringCache[520] ?? ResourceStrings.DecodeString(520, 22296, 22);
        }

        public static string CachedString521()
        {
            // 22318 + 11 = 22329, the value CachedString522 uses.
            return ResourceStrings.StringCache[521] ?? ResourceStrings.DecodeString(521, 22318, 11);
        }

        public static string CachedString522()
        {
            return ResourceStrings.StringCache[522] ?? ResourceStrings.DecodeString(522, 22329, 24);
        }

        public static string CachedString523()
        {
            // 22353 + 39 = 22392, where CachedString524 continues.
            return ResourceStrings.StringCache[523] ?? ResourceStrings.DecodeString(523, 22353, 39);
        }

        public static string CachedString524()
        {
            return ResourceStrings.StringCache[524] ?? ResourceStrings.DecodeString(524, 22392, 23);
        }

        public static string CachedString525()
        {
            // 22415 + 34 = 22449, the second argument of CachedString526.
            return ResourceStrings.StringCache[525] ?? ResourceStrings.DecodeString(525, 22415, 34);
        }

        public static string CachedString526()
        {
            return ResourceStrings.StringCache[526] ?? ResourceStrings.DecodeString(526, 22449, 26);
        }

        public static string CachedString527()
        {
            // 22475 + 94 gives 22569, matching CachedString528.
            return ResourceStrings.StringCache[527] ?? ResourceStrings.DecodeString(527, 22475, 94);
        }

        public static string CachedString528()
        {
            return ResourceStrings.StringCache[528] ?? ResourceStrings.DecodeString(528, 22569, 39);
        }

        public static string CachedString529()
        {
            // 22608 + 73 = 22681, which CachedString530 passes second.
            return ResourceStrings.StringCache[529] ?? ResourceStrings.DecodeString(529, 22608, 73);
        }

        public static string CachedString530()
        {
            return ResourceStrings.StringCache[530] ?? ResourceStrings.DecodeString(530, 22681, 76);
        }

        public static string CachedString531()
        {
            // 22757 + 41 = 22798, carried into CachedString532.
            return ResourceStrings.StringCache[531] ?? ResourceStrings.DecodeString(531, 22757, 41);
        }

        public static string CachedString532()
        {
            return ResourceStrings.StringCache[532] ?? ResourceStrings.DecodeString(532, 22798, 78);
        }

        public static string CachedString533()
        {
            // 22876 + 85 = 22961, the next method's second argument.
            return ResourceStrings.StringCache[533] ?? ResourceStrings.DecodeString(533, 22876, 85);
        }

        public static string CachedString534()
        {
            return ResourceStrings.StringCache[534] ?? ResourceStrings.DecodeString(534, 22961, 44);
        }

        public static string CachedString535()
        {
            // 23005 + 79 = 23084, matching CachedString536.
            return ResourceStrings.StringCache[535] ?? ResourceStrings.DecodeString(535, 23005, 79);
        }

        public static string CachedString536()
        {
            return ResourceStrings.StringCache[536] ?? ResourceStrings.DecodeString(536, 23084, 46);
        }

        public static string CachedString537()
        {
            // 23130 + 92 gives 23222, where CachedString538 continues.
            return ResourceStrings.StringCache[537] ?? ResourceStrings.DecodeString(537, 23130, 92);
        }

        public static string CachedString538()
        {
            return ResourceStrings.StringCache[538] ?? ResourceStrings.DecodeString(538, 23222, 45);
        }

        public static string CachedString539()
        {
            // 23267 + 76 = 23343, the start value of CachedString540.
            return ResourceStrings.StringCache[539] ?? ResourceStrings.DecodeString(539, 23267, 76);
        }

        public static string CachedString540()
        {
            return ResourceStrings.StringCache[540] ?? ResourceStrings.DecodeString(540, 23343, 85);
        }

        public static string CachedString541()
        {
            // 23428 + 87 = 23515, which CachedString542 passes second.
            return ResourceStrings.StringCache[541] ?? ResourceStrings.DecodeString(541, 23428, 87);
        }

        public static string CachedString542()
        {
            return ResourceStrings.StringCache[542] ?? ResourceStrings.DecodeString(542, 23515, 46);
        }

        public static string CachedString543()
        {
            // 23561 + 81 = 23642, carried into CachedString544.
            return ResourceStrings.StringCache[543] ?? ResourceStrings.DecodeString(543, 23561, 81);
        }

        public static string CachedString544()
        {
            return ResourceStrings.StringCache[544] ?? ResourceStrings.DecodeString(544, 23642, 48);
        }

        public static string CachedString545()
        {
            // 23690 + 39 = 23729, matching the following method.
            return ResourceStrings.StringCache[545] ?? ResourceStrings.DecodeString(545, 23690, 39);
        }

        public static string CachedString546()
        {
            return ResourceStrings.StringCache[546] ?? ResourceStrings.DecodeString(546, 23729, 94);
        }

        public static string CachedString547()
        {
            // 23823 + 47 gives 23870, the second argument of CachedString548.
            return ResourceStrings.StringCache[547] ?? ResourceStrings.DecodeString(547, 23823, 47);
        }

        public static string CachedString548()
        {
            return ResourceStrings.StringCache[548] ?? ResourceStrings.DecodeString(548, 23870, 78);
        }

        public static string CachedString549()
        {
            // 23948 + 87 = 24035, where CachedString550 continues.
            return ResourceStrings.StringCache[549] ?? ResourceStrings.DecodeString(549, 23948, 87);
        }

        public static string CachedString550()
        {
            return ResourceStrings.StringCache[550] ?? ResourceStrings.DecodeString(550, 24035, 83);
        }

        public static string CachedString551()
        {
            // 24118 + 42 = 24160, matching CachedString552.
            return ResourceStrings.StringCache[551] ?? ResourceStrings.DecodeString(551, 24118, 42);
        }

        public static string CachedString552()
        {
            return ResourceStrings.StringCache[552] ?? ResourceStrings.DecodeString(552, 24160, 77);
        }

        public static string CachedString553()
        {
            // 24237 + 44 = 24281, which CachedString554 passes second.
            return ResourceStrings.StringCache[553] ?? ResourceStrings.DecodeString(553, 24237, 44);
        }

        public static string CachedString554()
        {
            return ResourceStrings.StringCache[554] ?? ResourceStrings.DecodeString(554, 24281, 35);
        }

        public static string CachedString555()
        {
            // 24316 + 90 = 24406, carried into CachedString556.
            return ResourceStrings.StringCache[555] ?? ResourceStrings.DecodeString(555, 24316, 90);
        }

        public static string CachedString556()
        {
            return ResourceStrings.StringCache[556] ?? ResourceStrings.DecodeString(556, 24406, 43);
        }

        public static string CachedString557()
        {
            // 24449 + 74 gives 24523, the next method's value.
            return ResourceStrings.StringCache[557] ?? ResourceStrings.DecodeString(557, 24449, 74);
        }

        public static string CachedString558()
        {
            return ResourceStrings.StringCache[558] ?? ResourceStrings.DecodeString(558, 24523, 83);
        }

        public static string CachedString559()
        {
            // 24606 + 16 = 24622. CachedString560 repeats the third argument 16 from that value.
            return ResourceStrings.StringCache[559] ?? ResourceStrings.DecodeString(559, 24606, 16);
        }

        public static string CachedString560()
        {
            return ResourceStrings.StringCache[560] ?? ResourceStrings.DecodeString(560, 24622, 16);
        }

        public static string CachedString561()
        {
            // 24638 + 35 = 24673, matching CachedString562.
            return ResourceStrings.StringCache[561] ?? ResourceStrings.DecodeString(561, 24638, 35);
        }

        public static string CachedString562()
        {
            return ResourceStrings.StringCache[562] ?? ResourceStrings.DecodeString(562, 24673, 54);
        }

        public static string CachedString563()
        {
            // The third argument 166 is the first one above 150 in the sequence. 24727 + 166 =
            // 24893, the second argument of CachedString564.
            return ResourceStrings.StringCache[563] ?? ResourceStrings.DecodeString(563, 24727, 166);
        }

        public static string CachedString564()
        {
            return ResourceStrings.StringCache[564] ?? ResourceStrings.DecodeString(564, 24893, 15);
        }

        public static string CachedString565()
        {
            // 24908 + 31 = 24939, where CachedString566 continues.
            return ResourceStrings.StringCache[565] ?? ResourceStrings.DecodeString(565, 24908, 31);
        }

        public static string CachedString566()
        {
            return ResourceStrings.StringCache[566] ?? ResourceStrings.DecodeString(566, 24939, 27);
        }

        public static string CachedString567()
        {
            // 24966 + 45 gives 25011, carried into CachedString568.
            return ResourceStrings.StringCache[567] ?? ResourceStrings.DecodeString(567, 24966, 45);
        }

        public static string CachedString568()
        {
            return ResourceStrings.StringCache[568] ?? ResourceStrings.DecodeString(568, 25011, 10);
        }

        public static string CachedString569()
        {
            // 25021 + 14 = 25035, matching the following method.
            return ResourceStrings.StringCache[569] ?? ResourceStrings.DecodeString(569, 25021, 14);
        }

        public static string CachedString570()
        {
            return ResourceStrings.StringCache[570] ?? ResourceStrings.DecodeString(570, 25035, 24);
        }

        public static string CachedString571()
        {
            // 25059 + 14 = 25073, which CachedString572 passes second.
            return ResourceStrings.StringCache[571] ?? ResourceStrings.DecodeString(571, 25059, 14);
        }

        public static string CachedString572()
        {
            return ResourceStrings.StringCache[572] ?? ResourceStrings.DecodeString(572, 25073, 79);
        }

        public static string CachedString573()
        {
            // 25152 + 34 = 25186, the start value of CachedString574.
            return ResourceStrings.StringCache[573] ?? ResourceStrings.DecodeString(573, 25152, 34);
        }

        public static string CachedString574()
        {
            return ResourceStrings.StringCache[574] ?? ResourceStrings.DecodeString(574, 25186, 10);
        }

        public static string CachedString575()
        {
            // 25196 + 66 gives 25262, carried into CachedString576.
            return ResourceStrings.StringCache[575] ?? ResourceStrings.DecodeString(575, 25196, 66);
        }

        public static string CachedString576()
        {
            return ResourceStrings.StringCache[576] ?? ResourceStrings.DecodeString(576, 25262, 14);
        }

        public static string CachedString577()
        {
            // 25276 + 14 = 25290. CachedString578 continues from there.
            return ResourceStrings.StringCache[577] ?? ResourceStrings.DecodeString(577, 25276, 14);
        }

        public static string CachedString578()
        {
            return ResourceStrings.StringCache[578] ?? ResourceStrings.DecodeString(578, 25290, 90);
        }

        public static string CachedString579()
        {
            // 25380 + 148 = 25528, the second argument of CachedString580. It opens a run of
            // several third arguments above 140.
            return ResourceStrings.StringCache[579] ?? ResourceStrings.DecodeString(579, 25380, 148);
        }

        public static string CachedString580()
        {
            return ResourceStrings.StringCache[580] ?? ResourceStrings.DecodeString(580, 25528, 143);
        }

        public static string CachedString581()
        {
            // 25671 + 157 = 25828, which CachedString582 passes second.
            return ResourceStrings.StringCache[581] ?? ResourceStrings.DecodeString(581, 25671, 157);
        }

        public static string CachedString582()
        {
            return ResourceStrings.StringCache[582] ?? ResourceStrings.DecodeString(582, 25828, 143);
        }

        public static string CachedString583()
        {
            // 25971 + 43 gives 26014, matching the following method.
            return ResourceStrings.StringCache[583] ?? ResourceStrings.DecodeString(583, 25971, 43);
        }

        public static string CachedString584()
        {
            return ResourceStrings.StringCache[584] ?? ResourceStrings.DecodeString(584, 26014, 52);
        }

        public static string CachedString585()
        {
            // 26066 + 31 = 26097, carried into CachedString586.
            return ResourceStrings.StringCache[585] ?? ResourceStrings.DecodeString(585, 26066, 31);
        }

        public static string CachedString586()
        {
            return ResourceStrings.StringCache[586] ?? ResourceStrings.DecodeString(586, 26097, 51);
        }

        public static string CachedString587()
        {
            // 26148 + 27 = 26175, where CachedString588 continues.
            return ResourceStrings.StringCache[587] ?? ResourceStrings.DecodeString(587, 26148, 27);
        }

        public static string CachedString588()
        {
            return ResourceStrings.StringCache[588] ?? ResourceStrings.DecodeString(588, 26175, 45);
        }

        public static string CachedString589()
        {
            // 26220 + 37 = 26257, matching CachedString590.
            return ResourceStrings.StringCache[589] ?? ResourceStrings.DecodeString(589, 26220, 37);
        }

        public static string CachedString590()
        {
            return ResourceStrings.StringCache[590] ?? ResourceStrings.DecodeString(590, 26257, 44);
        }

        public static string CachedString591()
        {
            // 26301 + 42 gives 26343, the second argument of CachedString592.
            return ResourceStrings.StringCache[591] ?? ResourceStrings.DecodeString(591, 26301, 42);
        }

        public static string CachedString592()
        {
            return ResourceStrings.StringCache[592] ?? ResourceStrings.DecodeString(592, 26343, 84);
        }

        public static string CachedString593()
        {
            // 26427 + 134 = 26561, which CachedString594 passes second.
            return ResourceStrings.StringCache[593] ?? ResourceStrings.DecodeString(593, 26427, 134);
        }

        public static string CachedString594()
        {
            // 26561 + 192 = 26753, the value CachedString595 uses. Only 198 and 210 exceed this
            // third argument in the file.
            return ResourceStrings.StringCache[594] ?? ResourceStrings.DecodeString(594, 26561, 192);
        }

        public static string CachedString595()
        {
            // 26753 + 58 = 26811, carried into CachedString596.
            return ResourceStrings.StringCache[595] ?? ResourceStrings.DecodeString(595, 26753, 58);
        }

        public static string CachedString596()
        {
            return ResourceStrings.StringCache[596] ?? ResourceStrings.DecodeString(596, 26811, 140);
        }

        public static string CachedString597()
        {
            // 26951 + 128 gives 27079, matching the following method.
            return ResourceStrings.StringCache[597] ?? ResourceStrings.DecodeString(597, 26951, 128);
        }

        public static string CachedString598()
        {
            return ResourceStrings.StringCache[598] ?? ResourceStrings.DecodeString(598, 27079, 134);
        }

        public static string CachedString599()
        {
            // 27213 + 133 = 27346, where CachedString600 continues.
            return ResourceStrings.StringCache[599] ?? ResourceStrings.DecodeString(599, 27213, 133);
        }

        public static string CachedString600()
        {
            return ResourceStrings.StringCache[600] ?? ResourceStrings.DecodeString(600, 27346, 148);
        }

        public static string CachedString601()
        {
            // 27494 + 82 = 27576, the second argument of CachedString602.
            return ResourceStrings.StringCache[601] ?? ResourceStrings.DecodeString(601, 27494, 82);
        }

        public static string CachedString602()
        {
            return ResourceStrings.StringCache[602] ?? ResourceStrings.DecodeString(602, 27576, 143);
        }

        public static string CachedString603()
        {
            // 27719 + 76 = 27795, which CachedString604 passes second.
            return ResourceStrings.StringCache[603] ?? ResourceStrings.DecodeString(603, 27719, 76);
        }

        public static string CachedString604()
        {
            return ResourceStrings.StringCache[604] ?? ResourceStrings.DecodeString(604, 27795, 163);
        }

        public static string CachedString605()
        {
            // 27958 + 73 gives 28031, matching CachedString606.
            return ResourceStrings.StringCache[605] ?? ResourceStrings.DecodeString(605, 27958, 73);
        }

        public static string CachedString606()
        {
            return ResourceStrings.StringCache[606] ?? ResourceStrings.DecodeString(606, 28031, 137);
        }

        public static string CachedString607()
        {
            // 28168 + 198 = 28366, carried into CachedString608. The same third argument appears
            // again in CachedString625.
            return ResourceStrings.StringCache[607] ?? ResourceStrings.DecodeString(607, 28168, 198);
        }

        public static string CachedString608()
        {
            return ResourceStrings.StringCache[608] ?? ResourceStrings.DecodeString(608, 28366, 162);
        }

        public static string CachedString609()
        {
            // 28528 + 96 = 28624, where the following method continues.
            return ResourceStrings.StringCache[609] ?? ResourceStrings.DecodeString(609, 28528, 96);
        }

        public static string CachedString610()
        {
            return ResourceStrings.StringCache[610] ?? ResourceStrings.DecodeString(610, 28624, 157);
        }

        public static string CachedString611()
        {
            // 28781 + 90 = 28871, matching CachedString612.
            return ResourceStrings.StringCache[611] ?? ResourceStrings.DecodeString(611, 28781, 90);
        }

        public static string CachedString612()
        {
            return ResourceStrings.StringCache[612] ?? ResourceStrings.DecodeString(612, 28871, 66);
        }

        public static string CachedString613()
        {
            // 28937 + 175 gives 29112, the second argument of CachedString614.
            return ResourceStrings.StringCache[613] ?? ResourceStrings.DecodeString(613, 28937, 175);
        }

        public static string CachedString614()
        {
            return ResourceStrings.StringCache[614] ?? ResourceStrings.DecodeString(614, 29112, 85);
        }

        public static string CachedString615()
        {
            // 29197 + 151 = 29348, which CachedString616 passes second.
            return ResourceStrings.StringCache[615] ?? ResourceStrings.DecodeString(615, 29197, 151);
        }

        public static string CachedString616()
        {
            // At 210, this is the largest third argument in the file. 29348 + 210 = 29558, the
            // value CachedString617 uses.
            return ResourceStrings.StringCache[616] ?? ResourceStrings.DecodeString(616, 29348, 210);
        }

        public static string CachedString617()
        {
            // 29558 + 148 = 29706, carried into CachedString618.
            return ResourceStrings.StringCache[617] ?? ResourceStrings.DecodeString(617, 29558, 148);
        }

        public static string CachedString618()
        {
            return ResourceStrings.StringCache[618] ?? ResourceStrings.DecodeString(618, 29706, 82);
        }

        public static string CachedString619()
        {
            // 29788 + 143 gives 29931, matching the following method.
            return ResourceStrings.StringCache[619] ?? ResourceStrings.DecodeString(619, 29788, 143);
        }

        public static string CachedString620()
        {
            return ResourceStrings.StringCache[620] ?? ResourceStrings.DecodeString(620, 29931, 76);
        }

        public static string CachedString621()
        {
            // 30007 + 54 = 30061, where CachedString622 continues.
            return ResourceStrings.StringCache[621] ?? ResourceStrings.DecodeString(621, 30007, 54);
        }

        public static string CachedString622()
        {
            return ResourceStrings.StringCache[622] ?? ResourceStrings.DecodeString(622, 30061, 163);
        }

        public static string CachedString623()
        {
            // 30224 + 73 = 30297, the second argument of CachedString624.
            return ResourceStrings.StringCache[623] ?? ResourceStrings.DecodeString(623, 30224, 73);
        }

        public static string CachedString624()
        {
            return ResourceStrings.StringCache[624] ?? ResourceStrings.DecodeString(624, 30297, 137);
        }

        public static string CachedString625()
        {
            // 30434 + 198 = 30632, which CachedString626 passes second.
            return ResourceStrings.StringCache[625] ?? ResourceStrings.DecodeString(625, 30434, 198);
        }

        public static string CachedString626()
        {
            return ResourceStrings.StringCache[626] ?? ResourceStrings.DecodeString(626, 30632, 41);
        }

        public static string CachedString627()
        {
            // 30673 + 8 gives 30681, matching CachedString628.
            return ResourceStrings.StringCache[627] ?? ResourceStrings.DecodeString(627, 30673, 8);
        }

        public static string CachedString628()
        {
            return ResourceStrings.StringCache[628] ?? ResourceStrings.DecodeString(628, 30681, 18);
        }

        public static string CachedString629()
        {
            // 30699 + 22 = 30721, carried into CachedString630.
            return ResourceStrings.StringCache[629] ?? ResourceStrings.DecodeString(629, 30699, 22);
        }

        public static string CachedString630()
        {
            return ResourceStrings.StringCache[630] ?? ResourceStrings.DecodeString(630, 30721, 115);
        }

        public static string CachedString631()
        {
            // 30836 + 11 = 30847, where the following method continues.
            return ResourceStrings.StringCache[631] ?? ResourceStrings.DecodeString(631, 30836, 11);
        }

        public static string CachedString632()
        {
            return ResourceStrings.StringCache[632] ?? ResourceStrings.DecodeString(632, 30847, 14);
        }

        public static string CachedString633()
        {
            // 30861 + 19 = 30880, matching CachedString634.
            return ResourceStrings.StringCache[633] ?? ResourceStrings.DecodeString(633, 30861, 19);
        }

        public static string CachedString634()
        {
            return ResourceStrings.StringCache[634] ?? ResourceStrings.DecodeString(634, 30880, 7);
        }

        public static string CachedString635()
        {
            // 30887 + 26 gives 30913, the second argument of CachedString636.
            return ResourceStrings.StringCache[635] ?? ResourceStrings.DecodeString(635, 30887, 26);
        }

        public static string CachedString636()
        {
            return ResourceStrings.StringCache[636] ?? ResourceStrings.DecodeString(636, 30913, 9);
        }

        public static string CachedString637()
        {
            // 30922 + 8 = 30930, which CachedString638 passes second.
            return ResourceStrings.StringCache[637] ?? ResourceStrings.DecodeString(637, 30922, 8);
        }

        public static string CachedString638()
        {
            return ResourceStrings.StringCache[638] ?? ResourceStrings.DecodeString(638, 30930, 10);
        }

        public static string CachedString639()
        {
            // 30940 + 8 = 30948, carried into CachedString640.
            return ResourceStrings.StringCache[639] ?? ResourceStrings.DecodeString(639, 30940, 8);
        }

        public static string CachedString640()
        {
            return ResourceStrings.StringCache[640] ?? ResourceStrings.DecodeString(640, 30948, 37);
        }

        public static string CachedString641()
        {
            // 30985 + 18 = 31003, matching the following method.
            return ResourceStrings.StringCache[641] ?? ResourceStrings.DecodeString(641, 30985, 18);
        }

        public static string CachedString642()
        {
            return ResourceStrings.StringCache[642] ?? ResourceStrings.DecodeString(642, 31003, 7);
        }

        public static string CachedString643()
        {
            // 31010 + 32 gives 31042, where CachedString644 continues.
            return ResourceStrings.StringCache[643] ?? ResourceStrings.DecodeString(643, 31010, 32);
        }

        public static string CachedString644()
        {
            return ResourceStrings.StringCache[644] ?? ResourceStrings.DecodeString(644, 31042, 11);
        }

        public static string CachedString645()
        {
            // 31053 + 9 = 31062, the second argument of CachedString646.
            return ResourceStrings.StringCache[645] ?? ResourceStrings.DecodeString(645, 31053, 9);
        }

        public static string CachedString646()
        {
            return ResourceStrings.StringCache[646] ?? ResourceStrings.DecodeString(646, 31062, 45);
        }

        public static string CachedString647()
        {
            // 31107 + 68 = 31175, which CachedString648 passes second.
            return ResourceStrings.StringCache[647] ?? ResourceStrings.DecodeString(647, 31107, 68);
        }

        public static string CachedString648()
        {
            return ResourceStrings.StringCache[648] ?? ResourceStrings.DecodeString(648, 31175, 86);
        }

        public static string CachedString649()
        {
            // 31261 + 87 = 31348, matching CachedString650.
            return ResourceStrings.StringCache[649] ?? ResourceStrings.DecodeString(649, 31261, 87);
        }

        public static string CachedString650()
        {
            return ResourceStrings.StringCache[650] ?? ResourceStrings.DecodeString(650, 31348, 84);
        }

        public static string CachedString651()
        {
            // 31432 + 13 gives 31445, carried into CachedString652.
            return ResourceStrings.StringCache[651] ?? ResourceStrings.DecodeString(651, 31432, 13);
        }

        public static string CachedString652()
        {
            return ResourceStrings.StringCache[652] ?? ResourceStrings.DecodeString(652, 31445, 30);
        }

        public static string CachedString653()
        {
            // 31475 + 15 = 31490, where the following method continues.
            return ResourceStrings.StringCache[653] ?? ResourceStrings.DecodeString(653, 31475, 15);
        }

        public static string CachedString654()
        {
            return ResourceStrings.StringCache[654] ?? ResourceStrings.DecodeString(654, 31490, 17);
        }

        public static string CachedString655()
        {
            // 31507 + 20 = 31527, matching CachedString656.
            return ResourceStrings.StringCache[655] ?? ResourceStrings.DecodeString(655, 31507, 20);
        }

        public static string CachedString656()
        {
            return ResourceStrings.StringCache[656] ?? ResourceStrings.DecodeString(656, 31527, 21);
        }

        public static string CachedString657()
        {
            // 31548 + 10 = 31558, the second argument of CachedString658.
            return ResourceStrings.StringCache[657] ?? ResourceStrings.DecodeString(657, 31548, 10);
        }

        public static string CachedString658()
        {
            return ResourceStrings.StringCache[658] ?? ResourceStrings.DecodeString(658, 31558, 47);
        }

        public static string CachedString659()
        {
            // 31605 + 24 gives 31629, which CachedString660 passes second.
            return ResourceStrings.StringCache[659] ?? ResourceStrings.DecodeString(659, 31605, 24);
        }

        public static string CachedString660()
        {
            return ResourceStrings.StringCache[660] ?? ResourceStrings.DecodeString(660, 31629, 33);
        }

        public static string CachedString661()
        {
            // 31662 + 50 = 31712, carried into CachedString662.
            return ResourceStrings.StringCache[661] ?? ResourceStrings.DecodeString(661, 31662, 50);
        }

        public static string CachedString662()
        {
            return ResourceStrings.StringCache[662] ?? ResourceStrings.DecodeString(662, 31712, 98);
        }

        public static string CachedString663()
        {
            // 31810 + 17 = 31827, matching the following method.
            return ResourceStrings.StringCache[663] ?? ResourceStrings.DecodeString(663, 31810, 17);
        }

        public static string CachedString664()
        {
            return ResourceStrings.StringCache[664] ?? ResourceStrings.DecodeString(664, 31827, 66);
        }

        public static string CachedString665()
        {
            // 31893 + 63 = 31956, where CachedString666 continues.
            return ResourceStrings.StringCache[665] ?? ResourceStrings.DecodeString(665, 31893, 63);
        }

        public static string CachedString666()
        {
            return ResourceStrings.StringCache[666] ?? ResourceStrings.DecodeString(666, 31956, 64);
        }

        public static string CachedString667()
        {
            // 32020 + 69 gives 32089, the second argument of CachedString668.
            return ResourceStrings.StringCache[667] ?? ResourceStrings.DecodeString(667, 32020, 69);
        }

        public static string CachedString668()
        {
            return ResourceStrings.StringCache[668] ?? ResourceStrings.DecodeString(668, 32089, 98);
        }

        public static string CachedString669()
        {
            // 32187 + 53 = 32240, which CachedString670 passes second.
            return ResourceStrings.StringCache[669] ?? ResourceStrings.DecodeString(669, 32187, 53);
        }

        public static string CachedString670()
        {
            return ResourceStrings.StringCache[670] ?? ResourceStrings.DecodeString(670, 32240, 86);
        }

        public static string CachedString671()
        {
            // 32326 + 50 = 32376, matching CachedString672.
            return ResourceStrings.StringCache[671] ?? ResourceStrings.DecodeString(671, 32326, 50);
        }

        public static string CachedString672()
        {
            return ResourceStrings.StringCache[672] ?? ResourceStrings.DecodeString(672, 32376, 95);
        }

        public static string CachedString673()
        {
            // 32471 + 48 = 32519, carried into CachedString674.
            return ResourceStrings.StringCache[673] ?? ResourceStrings.DecodeString(673, 32471, 48);
        }

        public static string CachedString674()
        {
            return ResourceStrings.StringCache[674] ?? ResourceStrings.DecodeString(674, 32519, 74);
        }

        public static string CachedString675()
        {
            // 32593 + 109 gives 32702, where the following method continues.
            return ResourceStrings.StringCache[675] ?? ResourceStrings.DecodeString(675, 32593, 109);
        }

        public static string CachedString676()
        {
            return ResourceStrings.StringCache[676] ?? ResourceStrings.DecodeString(676, 32702, 99);
        }

        public static string CachedString677()
        {
            // 32801 + 54 = 32855, matching CachedString678.
            return ResourceStrings.StringCache[677] ?? ResourceStrings.DecodeString(677, 32801, 54);
        }

        public static string CachedString678()
        {
            return ResourceStrings.StringCache[678] ?? ResourceStrings.DecodeString(678, 32855, 87);
        }

        public static string CachedString679()
        {
            // 32942 + 51 = 32993, the second argument of CachedString680.
            return ResourceStrings.StringCache[679] ?? ResourceStrings.DecodeString(679, 32942, 51);
        }

        public static string CachedString680()
        {
            return ResourceStrings.StringCache[680] ?? ResourceStrings.DecodeString(680, 32993, 32);
        }

        public static string CachedString681()
        {
            // 33025 + 96 = 33121, which CachedString682 passes second.
            return ResourceStrings.StringCache[681] ?? ResourceStrings.DecodeString(681, 33025, 96);
        }

        public static string CachedString682()
        {
            return ResourceStrings.StringCache[682] ?? ResourceStrings.DecodeString(682, 33121, 49);
        }

        public static string CachedString683()
        {
            // 33170 + 75 gives 33245, carried into CachedString684.
            return ResourceStrings.StringCache[683] ?? ResourceStrings.DecodeString(683, 33170, 75);
        }

        public static string CachedString684()
        {
            return ResourceStrings.StringCache[684] ?? ResourceStrings.DecodeString(684, 33245, 110);
        }

        public static string CachedString685()
        {
            // 33355 + 105 = 33460, matching the following method.
            return ResourceStrings.StringCache[685] ?? ResourceStrings.DecodeString(685, 33355, 105);
        }

        public static string CachedString686()
        {
            return ResourceStrings.StringCache[686] ?? ResourceStrings.DecodeString(686, 33460, 37);
        }

        public static string CachedString687()
        {
            // 33497 + 84 = 33581, where CachedString688 continues.
            return ResourceStrings.StringCache[687] ?? ResourceStrings.DecodeString(687, 33497, 84);
        }

        public static string CachedString688()
        {
            return ResourceStrings.StringCache[688] ?? ResourceStrings.DecodeString(688, 33581, 48);
        }

        public static string CachedString689()
        {
            // 33629 + 29 = 33658, the second argument of CachedString690.
            return ResourceStrings.StringCache[689] ?? ResourceStrings.DecodeString(689, 33629, 29);
        }

        public static string CachedString690()
        {
            return ResourceStrings.StringCache[690] ?? ResourceStrings.DecodeString(690, 33658, 93);
        }

        public static string CachedString691()
        {
            // 33751 + 46 gives 33797, which CachedString692 passes second.
            return ResourceStrings.StringCache[691] ?? ResourceStrings.DecodeString(691, 33751, 46);
        }

        public static string CachedString692()
        {
            return ResourceStrings.StringCache[692] ?? ResourceStrings.DecodeString(692, 33797, 72);
        }

        public static string CachedString693()
        {
            // 33869 + 107 = 33976, matching CachedString694.
            return ResourceStrings.StringCache[693] ?? ResourceStrings.DecodeString(693, 33869, 107);
        }

        public static string CachedString694()
        {
            return ResourceStrings.StringCache[694] ?? ResourceStrings.DecodeString(694, 33976, 17);
        }

        public static string CachedString695()
        {
            // At 3, this is the smallest third argument in the file. 33993 + 3 = 33996, the second
            // argument of CachedString696.
            return ResourceStrings.StringCache[695] ?? ResourceStrings.DecodeString(695, 33993, 3);
        }

        public static string CachedString696()
        {
            return ResourceStrings.StringCache[696] ?? ResourceStrings.DecodeString(696, 33996, 12);
        }

        public static string CachedString697()
        {
            // 34008 + 19 = 34027, carried into CachedString698.
            return ResourceStrings.StringCache[697] ?? ResourceStrings.DecodeString(697, 34008, 19);
        }

        public static string CachedString698()
        {
            return ResourceStrings.StringCache[698] ?? ResourceStrings.DecodeString(698, 34027, 74);
        }

        public static string CachedString699()
        {
            // 34101 + 14 gives 34115. CachedString700 repeats the third argument 14 from there.
            return ResourceStrings.StringCache[699] ?? ResourceStrings.DecodeString(699, 34101, 14);
        }

        public static string CachedString700()
        {
            return ResourceStrings.StringCache[700] ?? ResourceStrings.DecodeString(700, 34115, 14);
        }

        public static string CachedString701()
        {
            // 34129 + 13 = 34142, matching CachedString702.
            return ResourceStrings.StringCache[701] ?? ResourceStrings.DecodeString(701, 34129, 13);
        }

        public static string CachedString702()
        {
            return ResourceStrings.StringCache[702] ?? ResourceStrings.DecodeString(702, 34142, 19);
        }

        public static string CachedString703()
        {
            // 34161 + 6 = 34167, which CachedString704 passes second.
            return ResourceStrings.StringCache[703] ?? ResourceStrings.DecodeString(703, 34161, 6);
        }

        public static string CachedString704()
        {
            return ResourceStrings.StringCache[704] ?? ResourceStrings.DecodeString(704, 34167, 9);
        }

        public static string CachedString705()
        {
            // 34176 + 11 = 34187, where the following method continues.
            return ResourceStrings.StringCache[705] ?? ResourceStrings.DecodeString(705, 34176, 11);
        }

        public static string CachedString706()
        {
            return ResourceStrings.StringCache[706] ?? ResourceStrings.DecodeString(706, 34187, 8);
        }

        public static string CachedString707()
        {
            // 34195 + 31 gives 34226, the second argument of CachedString708.
            return ResourceStrings.StringCache[707] ?? ResourceStrings.DecodeString(707, 34195, 31);
        }

        public static string CachedString708()
        {
            return ResourceStrings.StringCache[708] ?? ResourceStrings.DecodeString(708, 34226, 12);
        }

        public static string CachedString709()
        {
            // 34238 + 6 = 34244, matching CachedString710.
            return ResourceStrings.StringCache[709] ?? ResourceStrings.DecodeString(709, 34238, 6);
        }

        public static string CachedString710()
        {
            return ResourceStrings.StringCache[710] ?? ResourceStrings.DecodeString(710, 34244, 21);
        }

        public static string CachedString711()
        {
            // 34265 + 8 = 34273, carried into CachedString712, whose third argument is 5.
            return ResourceStrings.StringCache[711] ?? ResourceStrings.DecodeString(711, 34265, 8);
        }

        public static string CachedString712()
        {
            return ResourceStrings.StringCache[712] ?? ResourceStrings.DecodeString(712, 34273, 5);
        }

        public static string CachedString713()
        {
            // 34278 + 59 = 34337, which CachedString714 passes second.
            return ResourceStrings.StringCache[713] ?? ResourceStrings.DecodeString(713, 34278, 59);
        }

        public static string CachedString714()
        {
            return ResourceStrings.StringCache[714] ?? ResourceStrings.DecodeString(714, 34337, 49);
        }

        public static string CachedString715()
        {
            // 34386 + 91 gives 34477, where the following method continues.
            return ResourceStrings.StringCache[715] ?? ResourceStrings.DecodeString(715, 34386, 91);
        }

        public static string CachedString716()
        {
            return ResourceStrings.StringCache[716] ?? ResourceStrings.DecodeString(716, 34477, 96);
        }

        public static string CachedString717()
        {
            // 34573 + 87 = 34660, matching CachedString718.
            return ResourceStrings.StringCache[717] ?? ResourceStrings.DecodeString(717, 34573, 87);
        }

        public static string CachedString718()
        {
            return ResourceStrings.StringCache[718] ?? ResourceStrings.DecodeString(718, 34660, 17);
        }

        public static string CachedString719()
        {
            // 34677 + 18 = 34695, the second argument of CachedString720.
            return ResourceStrings.StringCache[719] ?? ResourceStrings.DecodeString(719, 34677, 18);
        }

        public static string CachedString720()
        {
            return ResourceStrings.StringCache[720] ?? ResourceStrings.DecodeString(720, 34695, 24);
        }

        public static string CachedString721()
        {
            // 34719 + 16 = 34735, carried into CachedString722.
            return ResourceStrings.StringCache[721] ?? ResourceStrings.DecodeString(721, 34719, 16);
        }

        public static string CachedString722()
        {
            return ResourceStrings.StringCache[722] ?? ResourceStrings.DecodeString(722, 34735, 6);
        }

        public static string CachedString723()
        {
            // 34741 + 17 gives 34758, which CachedString724 passes second.
            return ResourceStrings.StringCache[723] ?? ResourceStrings.DecodeString(723, 34741, 17);
        }

        public static string CachedString724()
        {
            return ResourceStrings.StringCache[724] ?? ResourceStrings.DecodeString(724, 34758, 13);
        }

        public static string CachedString725()
        {
            // 34771 + 34 = 34805, matching the following method.
            return ResourceStrings.StringCache[725] ?? ResourceStrings.DecodeString(725, 34771, 34);
        }

        public static string CachedString726()
        {
            return ResourceStrings.StringCache[726] ?? ResourceStrings.DecodeString(726, 34805, 14);
        }

        public static string CachedString727()
        {
            // 34819 + 35 = 34854, where CachedString728 continues.
            return ResourceStrings.StringCache[727] ?? ResourceStrings.DecodeString(727, 34819, 35);
        }

        public static string CachedString728()
        {
            return ResourceStrings.StringCache[728] ?? ResourceStrings.DecodeString(728, 34854, 39);
        }

        public static string CachedString729()
        {
            // 34893 + 97 = 34990, the second argument of CachedString730.
            return ResourceStrings.StringCache[729] ?? ResourceStrings.DecodeString(729, 34893, 97);
        }

        public static string CachedString730()
        {
            return ResourceStrings.StringCache[730] ?? ResourceStrings.DecodeString(730, 34990, 31);
        }

        public static string CachedString731()
        {
            // 35021 + 66 gives 35087, matching CachedString732.
            return ResourceStrings.StringCache[731] ?? ResourceStrings.DecodeString(731, 35021, 66);
        }

        public static string CachedString732()
        {
            return ResourceStrings.StringCache[732] ?? ResourceStrings.DecodeString(732, 35087, 53);
        }

        public static string CachedString733()
        {
            // 35140 + 38 = 35178, carried into CachedString734.
            return ResourceStrings.StringCache[733] ?? ResourceStrings.DecodeString(733, 35140, 38);
        }

        public static string CachedString734()
        {
            return ResourceStrings.StringCache[734] ?? ResourceStrings.DecodeString(734, 35178, 78);
        }

        public static string CachedString735()
        {
            // 35256 + 77 = 35333, which CachedString736 passes second.
            return ResourceStrings.StringCache[735] ?? ResourceStrings.DecodeString(735, 35256, 77);
        }

        public static string CachedString736()
        {
            return ResourceStrings.StringCache[736] ?? ResourceStrings.DecodeString(736, 35333, 33);
        }

        public static string CachedString737()
        {
            // 35366 + 91 = 35457, where the following method continues.
            return ResourceStrings.StringCache[737] ?? ResourceStrings.DecodeString(737, 35366, 91);
        }

        public static string CachedString738()
        {
            return ResourceStrings.StringCache[738] ?? ResourceStrings.DecodeString(738, 35457, 37);
        }

        public static string CachedString739()
        {
            // 35494 + 91 gives 35585, matching CachedString740.
            return ResourceStrings.StringCache[739] ?? ResourceStrings.DecodeString(739, 35494, 91);
        }

        public static string CachedString740()
        {
            return ResourceStrings.StringCache[740] ?? ResourceStrings.DecodeString(740, 35585, 31);
        }

        public static string CachedString741()
        {
            // 35616 + 53 = 35669, the second argument of CachedString742.
            return ResourceStrings.StringCache[741] ?? ResourceStrings.DecodeString(741, 35616, 53);
        }

        public static string CachedString742()
        {
            return ResourceStrings.StringCache[742] ?? ResourceStrings.DecodeString(742, 35669, 91);
        }

        public static string CachedString743()
        {
            // 35760 + 82 = 35842, carried into CachedString744.
            return ResourceStrings.StringCache[743] ?? ResourceStrings.DecodeString(743, 35760, 82);
        }

        public static string CachedString744()
        {
            return ResourceStrings.StringCache[744] ?? ResourceStrings.DecodeString(744, 35842, 38);
        }

        public static string CachedString745()
        {
            // 35880 + 96 = 35976, which CachedString746 passes second.
            return ResourceStrings.StringCache[745] ?? ResourceStrings.DecodeString(745, 35880, 96);
        }

        public static string CachedString746()
        {
            return ResourceStrings.StringCache[746] ?? ResourceStrings.DecodeString(746, 35976, 42);
        }

        public static string CachedString747()
        {
            // 36018 + 30 gives 36048, matching the following method.
            return ResourceStrings.StringCache[747] ?? ResourceStrings.DecodeString(747, 36018, 30);
        }

        public static string CachedString748()
        {
            return ResourceStrings.StringCache[748] ?? ResourceStrings.DecodeString(748, 36048, 96);
        }

        public static string CachedString749()
        {
            // 36144 + 33 = 36177, where CachedString750 continues.
            return ResourceStrings.StringCache[749] ?? ResourceStrings.DecodeString(749, 36144, 33);
        }

        public static string CachedString750()
        {
            // This is the last accessor here. 36177 + 60 = 36237 ends the run that began at 15844,
            // so the 374 third arguments add up to 20393.
            return ResourceStrings.StringCache[750] ?? ResourceStrings.DecodeString(750, 36177, 60);
        }
    }
}
