/*
 * Returns the strings for indices 398 through 793, one method per index. Each method returns the
 * entry already held in EncodedStrings.Cache at its index, and only when that entry is null does
 * it call DecodeText with the same index, a start position and a length. The spans form one
 * unbroken chain: each start equals the previous start plus the previous length, so the 396 spans
 * cover positions 9870 up to 19654 with no gaps and no overlap. The methods share no state except
 * Cache and do not call one another, so they can be called in any order. Nothing here writes to
 * Cache, so whether a repeat call skips decoding depends on DecodeText.
 */
namespace App.Strings
{
	internal partial class EncodedStrings
	{
		/// <summary>
		/// First span in this part: index 398 starts at 9870 with length 37, so it covers 9870
		/// through 9906 and the next span must start at 9907.
		/// </summary>
		public static string CachedString398()
		{
			// The ?? operator runs DecodeText only when Cache[398] is null. Any non-null entry is
			// returned unchanged, including an empty string, so an entry that is already set is
			// never decoded here.
			return EncodedStrings.Cache[398] ?? EncodedStrings.DecodeText(398, 9870, 37);
		}

		/// <summary>
		/// The start of 9907 is 9870 plus the 37 from CachedString398. A length of 26 ends this
		/// span at 9932, which puts CachedString400 at 9933.
		/// </summary>
		public static string CachedString399()
		{
			// As in every method here, the same number (399) is used for the Cache lookup and as
			// the first DecodeText argument. Keep the two equal when editing, so each index stays
			// paired with exactly one span.
			return EncodedStrings.Cache[399] ?? EncodedStrings.DecodeText(399, 9907, 26);
		}

		/// <summary>
		/// 9907 + 26 = 9933 is the start here. With a length of 28 the span runs to 9960, and the
		/// next one starts at 9961.
		/// </summary>
		public static string CachedString400()
		{
			return EncodedStrings.Cache[400] ?? EncodedStrings.DecodeText(400, 9933, 28);
		}

		/// <summary>
		/// The span from 9961 with length 37 reaches 9997. Lengthening or inserting any span before
		/// this one would shift this start and every start after it, up to index 793.
		/// </summary>
		public static string CachedString401()
		{
			return EncodedStrings.Cache[401] ?? EncodedStrings.DecodeText(401, 9961, 37);
		}

		/// <summary>
		/// 9961 + 37 = 9998 is the start, and adding the length of 34 gives 10032, the start of
		/// CachedString403, which keeps the chain contiguous.
		/// </summary>
		public static string CachedString402()
		{
			return EncodedStrings.Cache[402] ?? EncodedStrings.DecodeText(402, 9998, 34);
		}

		/// <summary>
		/// The start crosses 10000 here with no change in form. Starts are plain int literals that
		/// grow from 9870 to 19626 across this part.
		/// </summary>
		public static string CachedString403()
		{
			return EncodedStrings.Cache[403] ?? EncodedStrings.DecodeText(403, 10032, 31);
		}

		/// <summary>
		/// 10032 + 31 = 10063. This span's length of 26 ends it at 10088, so CachedString405 begins
		/// at 10089.
		/// </summary>
		public static string CachedString404()
		{
			return EncodedStrings.Cache[404] ?? EncodedStrings.DecodeText(404, 10063, 26);
		}

		/// <summary>
		/// This is a shorter span of 22 positions: 10089 + 22 = 10111, the start of
		/// CachedString406.
		/// </summary>
		public static string CachedString405()
		{
			return EncodedStrings.Cache[405] ?? EncodedStrings.DecodeText(405, 10089, 22);
		}

		/// <summary>
		/// The span from 10111 with length 32 covers up to 10142. CachedString407 therefore starts
		/// at 10143.
		/// </summary>
		public static string CachedString406()
		{
			return EncodedStrings.Cache[406] ?? EncodedStrings.DecodeText(406, 10111, 32);
		}

		/// <summary>
		/// 10111 + 32 = 10143. Adding this span's length of 30 gives 10173 for CachedString408.
		/// </summary>
		public static string CachedString407()
		{
			return EncodedStrings.Cache[407] ?? EncodedStrings.DecodeText(407, 10143, 30);
		}

		/// <summary>
		/// The span from 10173 with length 35 ends at 10207, so the next start is 10208.
		/// </summary>
		public static string CachedString408()
		{
			return EncodedStrings.Cache[408] ?? EncodedStrings.DecodeText(408, 10173, 35);
		}

		public static string CachedString409()
		{
			return EncodedStrings.Cache[409] ?? EncodedStrings.DecodeText(409, 10208, 32);
		}

		/// <summary>
		/// Index 410 starts at 10240 with length 40, which puts index 411 at 10280.
		/// </summary>
		public static string CachedString410()
		{
			return EncodedStrings.Cache[410] ?? EncodedStrings.DecodeText(410, 10240, 40);
		}

		/// <summary>
		/// This span of 42 positions runs from 10280 to 10321, and 10280 + 42 = 10322 starts
		/// CachedString412.
		/// </summary>
		public static string CachedString411()
		{
			return EncodedStrings.Cache[411] ?? EncodedStrings.DecodeText(411, 10280, 42);
		}

		/// <summary>
		/// Indices 412 and 413 both have length 24, so their starts step evenly: 10322, then 10346,
		/// then 10370 for index 414.
		/// </summary>
		public static string CachedString412()
		{
			return EncodedStrings.Cache[412] ?? EncodedStrings.DecodeText(412, 10322, 24);
		}

		public static string CachedString413()
		{
			return EncodedStrings.Cache[413] ?? EncodedStrings.DecodeText(413, 10346, 24);
		}

		/// <summary>
		/// Length 41 from 10370 ends at 10410, which places CachedString415 at 10411.
		/// </summary>
		public static string CachedString414()
		{
			return EncodedStrings.Cache[414] ?? EncodedStrings.DecodeText(414, 10370, 41);
		}

		public static string CachedString415()
		{
			return EncodedStrings.Cache[415] ?? EncodedStrings.DecodeText(415, 10411, 35);
		}

		/// <summary>
		/// This span of 48 positions runs from 10446 to 10493. 10446 + 48 = 10494 is the start of
		/// CachedString417.
		/// </summary>
		public static string CachedString416()
		{
			return EncodedStrings.Cache[416] ?? EncodedStrings.DecodeText(416, 10446, 48);
		}

		/// <summary>
		/// 10494 + 37 = 10531 is where the next span begins, the longest one in this part.
		/// </summary>
		public static string CachedString417()
		{
			return EncodedStrings.Cache[417] ?? EncodedStrings.DecodeText(417, 10494, 37);
		}

		/// <summary>
		/// This is the longest span here: 54 positions from 10531 to 10584. CachedString419
		/// therefore starts at 10585.
		/// </summary>
		public static string CachedString418()
		{
			return EncodedStrings.Cache[418] ?? EncodedStrings.DecodeText(418, 10531, 54);
		}

		public static string CachedString419()
		{
			return EncodedStrings.Cache[419] ?? EncodedStrings.DecodeText(419, 10585, 36);
		}

		/// <summary>
		/// The span from 10621 with length 25 ends at 10645, so index 421 starts at 10646.
		/// </summary>
		public static string CachedString420()
		{
			return EncodedStrings.Cache[420] ?? EncodedStrings.DecodeText(420, 10621, 25);
		}

		public static string CachedString421()
		{
			return EncodedStrings.Cache[421] ?? EncodedStrings.DecodeText(421, 10646, 22);
		}

		/// <summary>
		/// Length 21 from 10668 reaches 10688, and 10668 + 21 = 10689 starts index 423.
		/// </summary>
		public static string CachedString422()
		{
			return EncodedStrings.Cache[422] ?? EncodedStrings.DecodeText(422, 10668, 21);
		}

		public static string CachedString423()
		{
			return EncodedStrings.Cache[423] ?? EncodedStrings.DecodeText(423, 10689, 29);
		}

		/// <summary>
		/// 10718 + 32 = 10750. That is the start of CachedString425, whose length of 25 then leads
		/// to 10775.
		/// </summary>
		public static string CachedString424()
		{
			return EncodedStrings.Cache[424] ?? EncodedStrings.DecodeText(424, 10718, 32);
		}

		public static string CachedString425()
		{
			return EncodedStrings.Cache[425] ?? EncodedStrings.DecodeText(425, 10750, 25);
		}

		public static string CachedString426()
		{
			return EncodedStrings.Cache[426] ?? EncodedStrings.DecodeText(426, 10775, 22);
		}

		public static string CachedString427()
		{
			return EncodedStrings.Cache[427] ?? EncodedStrings.DecodeText(427, 10797, 21);
		}

		/// <summary>
		/// The span from 10818 with length 29 ends at 10846, so index 429 starts at 10847.
		/// </summary>
		public static string CachedString428()
		{
			return EncodedStrings.Cache[428] ?? EncodedStrings.DecodeText(428, 10818, 29);
		}

		public static string CachedString429()
		{
			return EncodedStrings.Cache[429] ?? EncodedStrings.DecodeText(429, 10847, 32);
		}

		public static string CachedString430()
		{
			return EncodedStrings.Cache[430] ?? EncodedStrings.DecodeText(430, 10879, 31);
		}

		/// <summary>
		/// This span of 44 positions starts at 10910 and ends at 10953. The next start is 10954.
		/// </summary>
		public static string CachedString431()
		{
			return EncodedStrings.Cache[431] ?? EncodedStrings.DecodeText(431, 10910, 44);
		}

		/// <summary>
		/// 10954 + 34 = 10988 is the start of CachedString433.
		/// </summary>
		public static string CachedString432()
		{
			return EncodedStrings.Cache[432] ?? EncodedStrings.DecodeText(432, 10954, 34);
		}

		public static string CachedString433()
		{
			return EncodedStrings.Cache[433] ?? EncodedStrings.DecodeText(433, 10988, 37);
		}

		public static string CachedString434()
		{
			return EncodedStrings.Cache[434] ?? EncodedStrings.DecodeText(434, 11025, 34);
		}

		/// <summary>
		/// Length 43 from 11059 ends at 11101, so index 436 starts at 11102.
		/// </summary>
		public static string CachedString435()
		{
			return EncodedStrings.Cache[435] ?? EncodedStrings.DecodeText(435, 11059, 43);
		}

		public static string CachedString436()
		{
			return EncodedStrings.Cache[436] ?? EncodedStrings.DecodeText(436, 11102, 29);
		}

		/// <summary>
		/// Length 15 from 11131 ends at 11145. The following span, index 438, starts at 11146.
		/// </summary>
		public static string CachedString437()
		{
			return EncodedStrings.Cache[437] ?? EncodedStrings.DecodeText(437, 11131, 15);
		}

		/// <summary>
		/// This is one of the two shortest spans in this part, at 7 positions: 11146 + 7 = 11153
		/// for CachedString439.
		/// </summary>
		public static string CachedString438()
		{
			return EncodedStrings.Cache[438] ?? EncodedStrings.DecodeText(438, 11146, 7);
		}

		/// <summary>
		/// 11153 + 18 = 11171 is where index 440 begins, the other span of length 7.
		/// </summary>
		public static string CachedString439()
		{
			return EncodedStrings.Cache[439] ?? EncodedStrings.DecodeText(439, 11153, 18);
		}

		/// <summary>
		/// This span has length 7 again: 11171 + 7 = 11178, the start of CachedString441.
		/// </summary>
		public static string CachedString440()
		{
			return EncodedStrings.Cache[440] ?? EncodedStrings.DecodeText(440, 11171, 7);
		}

		/// <summary>
		/// Indices 441 and 442 both have length 16, so their starts are 11178 and 11194, and index
		/// 443 starts at 11210.
		/// </summary>
		public static string CachedString441()
		{
			return EncodedStrings.Cache[441] ?? EncodedStrings.DecodeText(441, 11178, 16);
		}

		public static string CachedString442()
		{
			return EncodedStrings.Cache[442] ?? EncodedStrings.DecodeText(442, 11194, 16);
		}

		/// <summary>
		/// Length 12 from 11210 ends at 11221, which puts index 444 at 11222.
		/// </summary>
		public static string CachedString443()
		{
			return EncodedStrings.Cache[443] ?? EncodedStrings.DecodeText(443, 11210, 12);
		}

		public static string CachedString444()
		{
			return EncodedStrings.Cache[444] ?? EncodedStrings.DecodeText(444, 11222, 15);
		}

		public static string CachedString445()
		{
			return EncodedStrings.Cache[445] ?? EncodedStrings.DecodeText(445, 11237, 13);
		}

		/// <summary>
		/// 11250 + 27 = 11277 is the start of CachedString447.
		/// </summary>
		public static string CachedString446()
		{
			return EncodedStrings.Cache[446] ?? EncodedStrings.DecodeText(446, 11250, 27);
		}

		public static string CachedString447()
		{
			return EncodedStrings.Cache[447] ?? EncodedStrings.DecodeText(447, 11277, 19);
		}

		public static string CachedString448()
		{
			return EncodedStrings.Cache[448] ?? EncodedStrings.DecodeText(448, 11296, 16);
		}

		public static string CachedString449()
		{
			return EncodedStrings.Cache[449] ?? EncodedStrings.DecodeText(449, 11312, 13);
		}

		/// <summary>
		/// The span from 11325 with length 24 reaches 11348, so index 451 begins at 11349.
		/// </summary>
		public static string CachedString450()
		{
			return EncodedStrings.Cache[450] ?? EncodedStrings.DecodeText(450, 11325, 24);
		}

		public static string CachedString451()
		{
			return EncodedStrings.Cache[451] ?? EncodedStrings.DecodeText(451, 11349, 21);
		}

		public static string CachedString452()
		{
			return EncodedStrings.Cache[452] ?? EncodedStrings.DecodeText(452, 11370, 28);
		}

		/// <summary>
		/// Index 453 has length 40 and index 454 has length 41: 11398 + 40 = 11438, and 11438 + 41
		/// = 11479 for index 455.
		/// </summary>
		public static string CachedString453()
		{
			return EncodedStrings.Cache[453] ?? EncodedStrings.DecodeText(453, 11398, 40);
		}

		public static string CachedString454()
		{
			return EncodedStrings.Cache[454] ?? EncodedStrings.DecodeText(454, 11438, 41);
		}

		public static string CachedString455()
		{
			return EncodedStrings.Cache[455] ?? EncodedStrings.DecodeText(455, 11479, 27);
		}

		public static string CachedString456()
		{
			return EncodedStrings.Cache[456] ?? EncodedStrings.DecodeText(456, 11506, 33);
		}

		/// <summary>
		/// 11539 + 21 = 11560 is the start of CachedString458.
		/// </summary>
		public static string CachedString457()
		{
			return EncodedStrings.Cache[457] ?? EncodedStrings.DecodeText(457, 11539, 21);
		}

		public static string CachedString458()
		{
			return EncodedStrings.Cache[458] ?? EncodedStrings.DecodeText(458, 11560, 25);
		}

		public static string CachedString459()
		{
			return EncodedStrings.Cache[459] ?? EncodedStrings.DecodeText(459, 11585, 27);
		}

		public static string CachedString460()
		{
			return EncodedStrings.Cache[460] ?? EncodedStrings.DecodeText(460, 11612, 33);
		}

		/// <summary>
		/// Length 19 from 11645 ends at 11663, so index 462 starts at 11664.
		/// </summary>
		public static string CachedString461()
		{
			return EncodedStrings.Cache[461] ?? EncodedStrings.DecodeText(461, 11645, 19);
		}

		public static string CachedString462()
		{
			return EncodedStrings.Cache[462] ?? EncodedStrings.DecodeText(462, 11664, 20);
		}

		public static string CachedString463()
		{
			return EncodedStrings.Cache[463] ?? EncodedStrings.DecodeText(463, 11684, 30);
		}

		public static string CachedString464()
		{
			return EncodedStrings.Cache[464] ?? EncodedStrings.DecodeText(464, 11714, 21);
		}

		/// <summary>
		/// The span from 11735 with length 17 covers up to 11751. Index 466 starts at 11752.
		/// </summary>
		public static string CachedString465()
		{
			return EncodedStrings.Cache[465] ?? EncodedStrings.DecodeText(465, 11735, 17);
		}

		public static string CachedString466()
		{
			return EncodedStrings.Cache[466] ?? EncodedStrings.DecodeText(466, 11752, 27);
		}

		/// <summary>
		/// This span of 40 positions from 11779 ends at 11818. It is followed by the short
		/// 8-position span of index 468, which starts at 11819.
		/// </summary>
		public static string CachedString467()
		{
			return EncodedStrings.Cache[467] ?? EncodedStrings.DecodeText(467, 11779, 40);
		}

		/// <summary>
		/// 11819 + 8 = 11827 is the start of CachedString469.
		/// </summary>
		public static string CachedString468()
		{
			return EncodedStrings.Cache[468] ?? EncodedStrings.DecodeText(468, 11819, 8);
		}

		public static string CachedString469()
		{
			return EncodedStrings.Cache[469] ?? EncodedStrings.DecodeText(469, 11827, 24);
		}

		/// <summary>
		/// 11851 + 12 = 11863 is the start of index 471, whose length of 11 then gives 11874.
		/// </summary>
		public static string CachedString470()
		{
			return EncodedStrings.Cache[470] ?? EncodedStrings.DecodeText(470, 11851, 12);
		}

		public static string CachedString471()
		{
			return EncodedStrings.Cache[471] ?? EncodedStrings.DecodeText(471, 11863, 11);
		}

		public static string CachedString472()
		{
			return EncodedStrings.Cache[472] ?? EncodedStrings.DecodeText(472, 11874, 29);
		}

		/// <summary>
		/// 11903 + 15 = 11918 is where CachedString474 begins.
		/// </summary>
		public static string CachedString473()
		{
			return EncodedStrings.Cache[473] ?? EncodedStrings.DecodeText(473, 11903, 15);
		}

		public static string CachedString474()
		{
			return EncodedStrings.Cache[474] ?? EncodedStrings.DecodeText(474, 11918, 16);
		}

		public static string CachedString475()
		{
			return EncodedStrings.Cache[475] ?? EncodedStrings.DecodeText(475, 11934, 20);
		}

		public static string CachedString476()
		{
			return EncodedStrings.Cache[476] ?? EncodedStrings.DecodeText(476, 11954, 22);
		}

		/// <summary>
		/// The span from 11976 with length 20 ends at 11995, so index 478 starts at 11996.
		/// </summary>
		public static string CachedString477()
		{
			return EncodedStrings.Cache[477] ?? EncodedStrings.DecodeText(477, 11976, 20);
		}

		public static string CachedString478()
		{
			return EncodedStrings.Cache[478] ?? EncodedStrings.DecodeText(478, 11996, 21);
		}

		/// <summary>
		/// 12017 + 21 = 12038 is the start of CachedString480.
		/// </summary>
		public static string CachedString479()
		{
			return EncodedStrings.Cache[479] ?? EncodedStrings.DecodeText(479, 12017, 21);
		}

		public static string CachedString480()
		{
			return EncodedStrings.Cache[480] ?? EncodedStrings.DecodeText(480, 12038, 15);
		}

		public static string CachedString481()
		{
			return EncodedStrings.Cache[481] ?? EncodedStrings.DecodeText(481, 12053, 14);
		}

		/// <summary>
		/// This is a short span of 10 positions from 12067, so index 483 starts at 12077.
		/// </summary>
		public static string CachedString482()
		{
			return EncodedStrings.Cache[482] ?? EncodedStrings.DecodeText(482, 12067, 10);
		}

		/// <summary>
		/// 12077 + 12 = 12089 is the start of index 484.
		/// </summary>
		public static string CachedString483()
		{
			return EncodedStrings.Cache[483] ?? EncodedStrings.DecodeText(483, 12077, 12);
		}

		public static string CachedString484()
		{
			return EncodedStrings.Cache[484] ?? EncodedStrings.DecodeText(484, 12089, 26);
		}

		public static string CachedString485()
		{
			return EncodedStrings.Cache[485] ?? EncodedStrings.DecodeText(485, 12115, 25);
		}

		public static string CachedString486()
		{
			return EncodedStrings.Cache[486] ?? EncodedStrings.DecodeText(486, 12140, 21);
		}

		/// <summary>
		/// Length 33 from 12161 ends at 12193, which puts CachedString488 at 12194.
		/// </summary>
		public static string CachedString487()
		{
			return EncodedStrings.Cache[487] ?? EncodedStrings.DecodeText(487, 12161, 33);
		}

		public static string CachedString488()
		{
			return EncodedStrings.Cache[488] ?? EncodedStrings.DecodeText(488, 12194, 28);
		}

		public static string CachedString489()
		{
			return EncodedStrings.Cache[489] ?? EncodedStrings.DecodeText(489, 12222, 35);
		}

		public static string CachedString490()
		{
			return EncodedStrings.Cache[490] ?? EncodedStrings.DecodeText(490, 12257, 31);
		}

		/// <summary>
		/// The span from 12288 with length 16 covers up to 12303, so the next start is 12304.
		/// </summary>
		public static string CachedString491()
		{
			return EncodedStrings.Cache[491] ?? EncodedStrings.DecodeText(491, 12288, 16);
		}

		public static string CachedString492()
		{
			return EncodedStrings.Cache[492] ?? EncodedStrings.DecodeText(492, 12304, 15);
		}

		public static string CachedString493()
		{
			return EncodedStrings.Cache[493] ?? EncodedStrings.DecodeText(493, 12319, 28);
		}

		public static string CachedString494()
		{
			return EncodedStrings.Cache[494] ?? EncodedStrings.DecodeText(494, 12347, 19);
		}

		/// <summary>
		/// 12366 + 17 = 12383 is the start of index 496.
		/// </summary>
		public static string CachedString495()
		{
			return EncodedStrings.Cache[495] ?? EncodedStrings.DecodeText(495, 12366, 17);
		}

		public static string CachedString496()
		{
			return EncodedStrings.Cache[496] ?? EncodedStrings.DecodeText(496, 12383, 18);
		}

		public static string CachedString497()
		{
			return EncodedStrings.Cache[497] ?? EncodedStrings.DecodeText(497, 12401, 17);
		}

		/// <summary>
		/// 12418 + 31 = 12449 is the start of index 499, the first of two spans of length 8.
		/// </summary>
		public static string CachedString498()
		{
			return EncodedStrings.Cache[498] ?? EncodedStrings.DecodeText(498, 12418, 31);
		}

		/// <summary>
		/// Indices 499 and 500 each have length 8, so their starts are 12449 and 12457, and index
		/// 501 starts at 12465.
		/// </summary>
		public static string CachedString499()
		{
			return EncodedStrings.Cache[499] ?? EncodedStrings.DecodeText(499, 12449, 8);
		}

		public static string CachedString500()
		{
			return EncodedStrings.Cache[500] ?? EncodedStrings.DecodeText(500, 12457, 8);
		}

		/// <summary>
		/// Length 10 from 12465 ends at 12474, so CachedString502 starts at 12475.
		/// </summary>
		public static string CachedString501()
		{
			return EncodedStrings.Cache[501] ?? EncodedStrings.DecodeText(501, 12465, 10);
		}

		public static string CachedString502()
		{
			return EncodedStrings.Cache[502] ?? EncodedStrings.DecodeText(502, 12475, 31);
		}

		public static string CachedString503()
		{
			return EncodedStrings.Cache[503] ?? EncodedStrings.DecodeText(503, 12506, 24);
		}

		/// <summary>
		/// 12530 + 35 = 12565 is the start of index 505.
		/// </summary>
		public static string CachedString504()
		{
			return EncodedStrings.Cache[504] ?? EncodedStrings.DecodeText(504, 12530, 35);
		}

		public static string CachedString505()
		{
			return EncodedStrings.Cache[505] ?? EncodedStrings.DecodeText(505, 12565, 28);
		}

		public static string CachedString506()
		{
			return EncodedStrings.Cache[506] ?? EncodedStrings.DecodeText(506, 12593, 25);
		}

		public static string CachedString507()
		{
			return EncodedStrings.Cache[507] ?? EncodedStrings.DecodeText(507, 12618, 33);
		}

		public static string CachedString508()
		{
			return EncodedStrings.Cache[508] ?? EncodedStrings.DecodeText(508, 12651, 28);
		}

		/// <summary>
		/// This span of 39 positions from 12679 ends at 12717. Index 510 starts at 12718.
		/// </summary>
		public static string CachedString509()
		{
			return EncodedStrings.Cache[509] ?? EncodedStrings.DecodeText(509, 12679, 39);
		}

		public static string CachedString510()
		{
			return EncodedStrings.Cache[510] ?? EncodedStrings.DecodeText(510, 12718, 33);
		}

		/// <summary>
		/// 12751 + 26 = 12777 is the start of CachedString512.
		/// </summary>
		public static string CachedString511()
		{
			return EncodedStrings.Cache[511] ?? EncodedStrings.DecodeText(511, 12751, 26);
		}

		public static string CachedString512()
		{
			return EncodedStrings.Cache[512] ?? EncodedStrings.DecodeText(512, 12777, 28);
		}

		public static string CachedString513()
		{
			return EncodedStrings.Cache[513] ?? EncodedStrings.DecodeText(513, 12805, 30);
		}

		public static string CachedString514()
		{
			return EncodedStrings.Cache[514] ?? EncodedStrings.DecodeText(514, 12835, 22);
		}

		/// <summary>
		/// Length 40 from 12857 ends at 12896, so index 516 starts at 12897.
		/// </summary>
		public static string CachedString515()
		{
			return EncodedStrings.Cache[515] ?? EncodedStrings.DecodeText(515, 12857, 40);
		}

		public static string CachedString516()
		{
			return EncodedStrings.Cache[516] ?? EncodedStrings.DecodeText(516, 12897, 21);
		}

		public static string CachedString517()
		{
			return EncodedStrings.Cache[517] ?? EncodedStrings.DecodeText(517, 12918, 26);
		}

		public static string CachedString518()
		{
			return EncodedStrings.Cache[518] ?? EncodedStrings.DecodeText(518, 12944, 24);
		}

		/// <summary>
		/// 12968 + 30 = 12998 is the start of CachedString520.
		/// </summary>
		public static string CachedString519()
		{
			return EncodedStrings.Cache[519] ?? EncodedStrings.DecodeText(519, 12968, 30);
		}

		public static string CachedString520()
		{
			return EncodedStrings.Cache[520] ?? EncodedStrings.DecodeText(520, 12998, 23);
		}

		/// <summary>
		/// Length 39 from 13021 ends at 13059, and the short 11-position span of index 522 follows
		/// at 13060.
		/// </summary>
		public static string CachedString521()
		{
			return EncodedStrings.Cache[521] ?? EncodedStrings.DecodeText(521, 13021, 39);
		}

		public static string CachedString522()
		{
			return EncodedStrings.Cache[522] ?? EncodedStrings.DecodeText(522, 13060, 11);
		}

		/// <summary>
		/// Indices 523 and 524 both have length 19: 13071, then 13090, then 13109 for index 525.
		/// </summary>
		public static string CachedString523()
		{
			return EncodedStrings.Cache[523] ?? EncodedStrings.DecodeText(523, 13071, 19);
		}

		public static string CachedString524()
		{
			return EncodedStrings.Cache[524] ?? EncodedStrings.DecodeText(524, 13090, 19);
		}

		/// <summary>
		/// Indices 525 and 526 have length 20, so their starts are 13109 and 13129, and index 527
		/// starts at 13149.
		/// </summary>
		public static string CachedString525()
		{
			return EncodedStrings.Cache[525] ?? EncodedStrings.DecodeText(525, 13109, 20);
		}

		public static string CachedString526()
		{
			return EncodedStrings.Cache[526] ?? EncodedStrings.DecodeText(526, 13129, 20);
		}

		/// <summary>
		/// This begins a run of eight spans of length 19, indices 527 to 534. Each start adds 19,
		/// and 13149 + 19 × 8 = 13301 gives the start of index 535.
		/// </summary>
		public static string CachedString527()
		{
			return EncodedStrings.Cache[527] ?? EncodedStrings.DecodeText(527, 13149, 19);
		}

		public static string CachedString528()
		{
			return EncodedStrings.Cache[528] ?? EncodedStrings.DecodeText(528, 13168, 19);
		}

		public static string CachedString529()
		{
			return EncodedStrings.Cache[529] ?? EncodedStrings.DecodeText(529, 13187, 19);
		}

		public static string CachedString530()
		{
			return EncodedStrings.Cache[530] ?? EncodedStrings.DecodeText(530, 13206, 19);
		}

		public static string CachedString531()
		{
			return EncodedStrings.Cache[531] ?? EncodedStrings.DecodeText(531, 13225, 19);
		}

		public static string CachedString532()
		{
			return EncodedStrings.Cache[532] ?? EncodedStrings.DecodeText(532, 13244, 19);
		}

		public static string CachedString533()
		{
			return EncodedStrings.Cache[533] ?? EncodedStrings.DecodeText(533, 13263, 19);
		}

		/// <summary>
		/// This is the last span of the 19-length run: 13282 + 19 = 13301 for CachedString535.
		/// </summary>
		public static string CachedString534()
		{
			return EncodedStrings.Cache[534] ?? EncodedStrings.DecodeText(534, 13282, 19);
		}

		/// <summary>
		/// Length 25 from 13301 ends at 13325, so the next start, for index 536, is 13326.
		/// </summary>
		public static string CachedString535()
		{
			return EncodedStrings.Cache[535] ?? EncodedStrings.DecodeText(535, 13301, 25);
		}

		public static string CachedString536()
		{
			return EncodedStrings.Cache[536] ?? EncodedStrings.DecodeText(536, 13326, 14);
		}

		/// <summary>
		/// 13340 + 25 = 13365 is the start of index 538.
		/// </summary>
		public static string CachedString537()
		{
			return EncodedStrings.Cache[537] ?? EncodedStrings.DecodeText(537, 13340, 25);
		}

		public static string CachedString538()
		{
			return EncodedStrings.Cache[538] ?? EncodedStrings.DecodeText(538, 13365, 17);
		}

		/// <summary>
		/// 13382 + 22 = 13404 is where index 540 starts. That span opens the run of 17-length
		/// spans.
		/// </summary>
		public static string CachedString539()
		{
			return EncodedStrings.Cache[539] ?? EncodedStrings.DecodeText(539, 13382, 22);
		}

		/// <summary>
		/// This begins 46 consecutive spans of length 17, indices 540 to 585. Inside the run, start
		/// = 13404 + 17 × (index − 540).
		/// </summary>
		public static string CachedString540()
		{
			return EncodedStrings.Cache[540] ?? EncodedStrings.DecodeText(540, 13404, 17);
		}

		public static string CachedString541()
		{
			return EncodedStrings.Cache[541] ?? EncodedStrings.DecodeText(541, 13421, 17);
		}

		public static string CachedString542()
		{
			return EncodedStrings.Cache[542] ?? EncodedStrings.DecodeText(542, 13438, 17);
		}

		public static string CachedString543()
		{
			return EncodedStrings.Cache[543] ?? EncodedStrings.DecodeText(543, 13455, 17);
		}

		public static string CachedString544()
		{
			return EncodedStrings.Cache[544] ?? EncodedStrings.DecodeText(544, 13472, 17);
		}

		public static string CachedString545()
		{
			return EncodedStrings.Cache[545] ?? EncodedStrings.DecodeText(545, 13489, 17);
		}

		public static string CachedString546()
		{
			return EncodedStrings.Cache[546] ?? EncodedStrings.DecodeText(546, 13506, 17);
		}

		public static string CachedString547()
		{
			return EncodedStrings.Cache[547] ?? EncodedStrings.DecodeText(547, 13523, 17);
		}

		public static string CachedString548()
		{
			return EncodedStrings.Cache[548] ?? EncodedStrings.DecodeText(548, 13540, 17);
		}

		public static string CachedString549()
		{
			return EncodedStrings.Cache[549] ?? EncodedStrings.DecodeText(549, 13557, 17);
		}

		public static string CachedString550()
		{
			return EncodedStrings.Cache[550] ?? EncodedStrings.DecodeText(550, 13574, 17);
		}

		public static string CachedString551()
		{
			return EncodedStrings.Cache[551] ?? EncodedStrings.DecodeText(551, 13591, 17);
		}

		public static string CachedString552()
		{
			return EncodedStrings.Cache[552] ?? EncodedStrings.DecodeText(552, 13608, 17);
		}

		public static string CachedString553()
		{
			return EncodedStrings.Cache[553] ?? EncodedStrings.DecodeText(553, 13625, 17);
		}

		/// <summary>
		/// Within the 17-length run, index 554 starts at 13404 + 17 × 14 = 13404 + 238 = 13642.
		/// </summary>
		public static string CachedString554()
		{
			return EncodedStrings.Cache[554] ?? EncodedStrings.DecodeText(554, 13642, 17);
		}

		public static string CachedString555()
		{
			return EncodedStrings.Cache[555] ?? EncodedStrings.DecodeText(555, 13659, 17);
		}

		public static string CachedString556()
		{
			return EncodedStrings.Cache[556] ?? EncodedStrings.DecodeText(556, 13676, 17);
		}

		public static string CachedString557()
		{
			return EncodedStrings.Cache[557] ?? EncodedStrings.DecodeText(557, 13693, 17);
		}

		public static string CachedString558()
		{
			return EncodedStrings.Cache[558] ?? EncodedStrings.DecodeText(558, 13710, 17);
		}

		public static string CachedString559()
		{
			return EncodedStrings.Cache[559] ?? EncodedStrings.DecodeText(559, 13727, 17);
		}

		public static string CachedString560()
		{
			return EncodedStrings.Cache[560] ?? EncodedStrings.DecodeText(560, 13744, 17);
		}

		public static string CachedString561()
		{
			return EncodedStrings.Cache[561] ?? EncodedStrings.DecodeText(561, 13761, 17);
		}

		public static string CachedString562()
		{
			return EncodedStrings.Cache[562] ?? EncodedStrings.DecodeText(562, 13778, 17);
		}

		/// <summary>
		/// Checking the run formula for index 563: 13404 + 17 × 23 = 13404 + 391 = 13795, which
		/// matches the start here.
		/// </summary>
		public static string CachedString563()
		{
			return EncodedStrings.Cache[563] ?? EncodedStrings.DecodeText(563, 13795, 17);
		}

		public static string CachedString564()
		{
			return EncodedStrings.Cache[564] ?? EncodedStrings.DecodeText(564, 13812, 17);
		}

		public static string CachedString565()
		{
			return EncodedStrings.Cache[565] ?? EncodedStrings.DecodeText(565, 13829, 17);
		}

		public static string CachedString566()
		{
			return EncodedStrings.Cache[566] ?? EncodedStrings.DecodeText(566, 13846, 17);
		}

		public static string CachedString567()
		{
			return EncodedStrings.Cache[567] ?? EncodedStrings.DecodeText(567, 13863, 17);
		}

		public static string CachedString568()
		{
			return EncodedStrings.Cache[568] ?? EncodedStrings.DecodeText(568, 13880, 17);
		}

		public static string CachedString569()
		{
			return EncodedStrings.Cache[569] ?? EncodedStrings.DecodeText(569, 13897, 17);
		}

		public static string CachedString570()
		{
			return EncodedStrings.Cache[570] ?? EncodedStrings.DecodeText(570, 13914, 17);
		}

		public static string CachedString571()
		{
			return EncodedStrings.Cache[571] ?? EncodedStrings.DecodeText(571, 13931, 17);
		}

		public static string CachedString572()
		{
			return EncodedStrings.Cache[572] ?? EncodedStrings.DecodeText(572, 13948, 17);
		}

		public static string CachedString573()
		{
			return EncodedStrings.Cache[573] ?? EncodedStrings.DecodeText(573, 13965, 17);
		}

		public static string CachedString574()
		{
			return EncodedStrings.Cache[574] ?? EncodedStrings.DecodeText(574, 13982, 17);
		}

		/// <summary>
		/// For index 575 the run formula gives 13404 + 17 × 35 = 13999, the start used here.
		/// </summary>
		public static string CachedString575()
		{
			return EncodedStrings.Cache[575] ?? EncodedStrings.DecodeText(575, 13999, 17);
		}

		public static string CachedString576()
		{
			return EncodedStrings.Cache[576] ?? EncodedStrings.DecodeText(576, 14016, 17);
		}

		public static string CachedString577()
		{
			return EncodedStrings.Cache[577] ?? EncodedStrings.DecodeText(577, 14033, 17);
		}

		public static string CachedString578()
		{
			return EncodedStrings.Cache[578] ?? EncodedStrings.DecodeText(578, 14050, 17);
		}

		public static string CachedString579()
		{
			return EncodedStrings.Cache[579] ?? EncodedStrings.DecodeText(579, 14067, 17);
		}

		public static string CachedString580()
		{
			return EncodedStrings.Cache[580] ?? EncodedStrings.DecodeText(580, 14084, 17);
		}

		public static string CachedString581()
		{
			return EncodedStrings.Cache[581] ?? EncodedStrings.DecodeText(581, 14101, 17);
		}

		public static string CachedString582()
		{
			return EncodedStrings.Cache[582] ?? EncodedStrings.DecodeText(582, 14118, 17);
		}

		public static string CachedString583()
		{
			return EncodedStrings.Cache[583] ?? EncodedStrings.DecodeText(583, 14135, 17);
		}

		public static string CachedString584()
		{
			return EncodedStrings.Cache[584] ?? EncodedStrings.DecodeText(584, 14152, 17);
		}

		/// <summary>
		/// This is the last 17-length span: 14169 + 17 = 14186, the start of CachedString586.
		/// </summary>
		public static string CachedString585()
		{
			return EncodedStrings.Cache[585] ?? EncodedStrings.DecodeText(585, 14169, 17);
		}

		/// <summary>
		/// This span's length of 30 ends the uniform run. It covers 14186 through 14215, so index
		/// 587 starts at 14216.
		/// </summary>
		public static string CachedString586()
		{
			return EncodedStrings.Cache[586] ?? EncodedStrings.DecodeText(586, 14186, 30);
		}

		public static string CachedString587()
		{
			return EncodedStrings.Cache[587] ?? EncodedStrings.DecodeText(587, 14216, 24);
		}

		public static string CachedString588()
		{
			return EncodedStrings.Cache[588] ?? EncodedStrings.DecodeText(588, 14240, 30);
		}

		public static string CachedString589()
		{
			return EncodedStrings.Cache[589] ?? EncodedStrings.DecodeText(589, 14270, 25);
		}

		/// <summary>
		/// Indices 590 and 591 both have length 31: 14295, then 14326, then 14357 for index 592.
		/// </summary>
		public static string CachedString590()
		{
			return EncodedStrings.Cache[590] ?? EncodedStrings.DecodeText(590, 14295, 31);
		}

		public static string CachedString591()
		{
			return EncodedStrings.Cache[591] ?? EncodedStrings.DecodeText(591, 14326, 31);
		}

		public static string CachedString592()
		{
			return EncodedStrings.Cache[592] ?? EncodedStrings.DecodeText(592, 14357, 20);
		}

		/// <summary>
		/// 14377 + 16 = 14393 is the start of CachedString594.
		/// </summary>
		public static string CachedString593()
		{
			return EncodedStrings.Cache[593] ?? EncodedStrings.DecodeText(593, 14377, 16);
		}

		public static string CachedString594()
		{
			return EncodedStrings.Cache[594] ?? EncodedStrings.DecodeText(594, 14393, 18);
		}

		public static string CachedString595()
		{
			return EncodedStrings.Cache[595] ?? EncodedStrings.DecodeText(595, 14411, 18);
		}

		public static string CachedString596()
		{
			return EncodedStrings.Cache[596] ?? EncodedStrings.DecodeText(596, 14429, 14);
		}

		public static string CachedString597()
		{
			return EncodedStrings.Cache[597] ?? EncodedStrings.DecodeText(597, 14443, 18);
		}

		/// <summary>
		/// Length 13 from 14461 ends at 14473, so index 599 starts at 14474.
		/// </summary>
		public static string CachedString598()
		{
			return EncodedStrings.Cache[598] ?? EncodedStrings.DecodeText(598, 14461, 13);
		}

		public static string CachedString599()
		{
			return EncodedStrings.Cache[599] ?? EncodedStrings.DecodeText(599, 14474, 14);
		}

		public static string CachedString600()
		{
			return EncodedStrings.Cache[600] ?? EncodedStrings.DecodeText(600, 14488, 13);
		}

		public static string CachedString601()
		{
			return EncodedStrings.Cache[601] ?? EncodedStrings.DecodeText(601, 14501, 20);
		}

		public static string CachedString602()
		{
			return EncodedStrings.Cache[602] ?? EncodedStrings.DecodeText(602, 14521, 24);
		}

		/// <summary>
		/// 14545 + 22 = 14567 is the start of index 604.
		/// </summary>
		public static string CachedString603()
		{
			return EncodedStrings.Cache[603] ?? EncodedStrings.DecodeText(603, 14545, 22);
		}

		public static string CachedString604()
		{
			return EncodedStrings.Cache[604] ?? EncodedStrings.DecodeText(604, 14567, 19);
		}

		public static string CachedString605()
		{
			return EncodedStrings.Cache[605] ?? EncodedStrings.DecodeText(605, 14586, 23);
		}

		public static string CachedString606()
		{
			return EncodedStrings.Cache[606] ?? EncodedStrings.DecodeText(606, 14609, 21);
		}

		public static string CachedString607()
		{
			return EncodedStrings.Cache[607] ?? EncodedStrings.DecodeText(607, 14630, 16);
		}

		/// <summary>
		/// 14646 + 17 = 14663 is the start of CachedString609.
		/// </summary>
		public static string CachedString608()
		{
			return EncodedStrings.Cache[608] ?? EncodedStrings.DecodeText(608, 14646, 17);
		}

		public static string CachedString609()
		{
			return EncodedStrings.Cache[609] ?? EncodedStrings.DecodeText(609, 14663, 25);
		}

		public static string CachedString610()
		{
			return EncodedStrings.Cache[610] ?? EncodedStrings.DecodeText(610, 14688, 21);
		}

		public static string CachedString611()
		{
			return EncodedStrings.Cache[611] ?? EncodedStrings.DecodeText(611, 14709, 28);
		}

		/// <summary>
		/// This is the second-longest span here, 45 positions from 14737 to 14781. Index 613 starts
		/// at 14782.
		/// </summary>
		public static string CachedString612()
		{
			return EncodedStrings.Cache[612] ?? EncodedStrings.DecodeText(612, 14737, 45);
		}

		public static string CachedString613()
		{
			return EncodedStrings.Cache[613] ?? EncodedStrings.DecodeText(613, 14782, 40);
		}

		public static string CachedString614()
		{
			return EncodedStrings.Cache[614] ?? EncodedStrings.DecodeText(614, 14822, 23);
		}

		public static string CachedString615()
		{
			return EncodedStrings.Cache[615] ?? EncodedStrings.DecodeText(615, 14845, 33);
		}

		/// <summary>
		/// Length 39 from 14878 ends at 14916, so index 617 starts at 14917.
		/// </summary>
		public static string CachedString616()
		{
			return EncodedStrings.Cache[616] ?? EncodedStrings.DecodeText(616, 14878, 39);
		}

		public static string CachedString617()
		{
			return EncodedStrings.Cache[617] ?? EncodedStrings.DecodeText(617, 14917, 28);
		}

		public static string CachedString618()
		{
			return EncodedStrings.Cache[618] ?? EncodedStrings.DecodeText(618, 14945, 29);
		}

		public static string CachedString619()
		{
			return EncodedStrings.Cache[619] ?? EncodedStrings.DecodeText(619, 14974, 26);
		}

		/// <summary>
		/// The span from 15000 with length 43 ends at 15042, which puts CachedString621 at 15043.
		/// </summary>
		public static string CachedString620()
		{
			return EncodedStrings.Cache[620] ?? EncodedStrings.DecodeText(620, 15000, 43);
		}

		public static string CachedString621()
		{
			return EncodedStrings.Cache[621] ?? EncodedStrings.DecodeText(621, 15043, 26);
		}

		/// <summary>
		/// 15069 + 37 = 15106 is the start of index 623.
		/// </summary>
		public static string CachedString622()
		{
			return EncodedStrings.Cache[622] ?? EncodedStrings.DecodeText(622, 15069, 37);
		}

		public static string CachedString623()
		{
			return EncodedStrings.Cache[623] ?? EncodedStrings.DecodeText(623, 15106, 26);
		}

		public static string CachedString624()
		{
			return EncodedStrings.Cache[624] ?? EncodedStrings.DecodeText(624, 15132, 32);
		}

		/// <summary>
		/// Length 41 from 15164 ends at 15204, so index 626 starts at 15205.
		/// </summary>
		public static string CachedString625()
		{
			return EncodedStrings.Cache[625] ?? EncodedStrings.DecodeText(625, 15164, 41);
		}

		public static string CachedString626()
		{
			return EncodedStrings.Cache[626] ?? EncodedStrings.DecodeText(626, 15205, 37);
		}

		public static string CachedString627()
		{
			return EncodedStrings.Cache[627] ?? EncodedStrings.DecodeText(627, 15242, 26);
		}

		public static string CachedString628()
		{
			return EncodedStrings.Cache[628] ?? EncodedStrings.DecodeText(628, 15268, 24);
		}

		public static string CachedString629()
		{
			return EncodedStrings.Cache[629] ?? EncodedStrings.DecodeText(629, 15292, 25);
		}

		/// <summary>
		/// 15317 + 22 = 15339 is the start of CachedString631.
		/// </summary>
		public static string CachedString630()
		{
			return EncodedStrings.Cache[630] ?? EncodedStrings.DecodeText(630, 15317, 22);
		}

		public static string CachedString631()
		{
			return EncodedStrings.Cache[631] ?? EncodedStrings.DecodeText(631, 15339, 23);
		}

		public static string CachedString632()
		{
			return EncodedStrings.Cache[632] ?? EncodedStrings.DecodeText(632, 15362, 22);
		}

		public static string CachedString633()
		{
			return EncodedStrings.Cache[633] ?? EncodedStrings.DecodeText(633, 15384, 24);
		}

		public static string CachedString634()
		{
			return EncodedStrings.Cache[634] ?? EncodedStrings.DecodeText(634, 15408, 24);
		}

		/// <summary>
		/// 15432 + 17 = 15449 is the start of index 636.
		/// </summary>
		public static string CachedString635()
		{
			return EncodedStrings.Cache[635] ?? EncodedStrings.DecodeText(635, 15432, 17);
		}

		public static string CachedString636()
		{
			return EncodedStrings.Cache[636] ?? EncodedStrings.DecodeText(636, 15449, 23);
		}

		public static string CachedString637()
		{
			return EncodedStrings.Cache[637] ?? EncodedStrings.DecodeText(637, 15472, 16);
		}

		public static string CachedString638()
		{
			return EncodedStrings.Cache[638] ?? EncodedStrings.DecodeText(638, 15488, 25);
		}

		public static string CachedString639()
		{
			return EncodedStrings.Cache[639] ?? EncodedStrings.DecodeText(639, 15513, 26);
		}

		/// <summary>
		/// Length 16 from 15539 ends at 15554, so index 641 begins at 15555.
		/// </summary>
		public static string CachedString640()
		{
			return EncodedStrings.Cache[640] ?? EncodedStrings.DecodeText(640, 15539, 16);
		}

		public static string CachedString641()
		{
			return EncodedStrings.Cache[641] ?? EncodedStrings.DecodeText(641, 15555, 24);
		}

		public static string CachedString642()
		{
			return EncodedStrings.Cache[642] ?? EncodedStrings.DecodeText(642, 15579, 21);
		}

		public static string CachedString643()
		{
			return EncodedStrings.Cache[643] ?? EncodedStrings.DecodeText(643, 15600, 29);
		}

		/// <summary>
		/// 15629 + 31 = 15660 is the start of CachedString645.
		/// </summary>
		public static string CachedString644()
		{
			return EncodedStrings.Cache[644] ?? EncodedStrings.DecodeText(644, 15629, 31);
		}

		public static string CachedString645()
		{
			return EncodedStrings.Cache[645] ?? EncodedStrings.DecodeText(645, 15660, 30);
		}

		public static string CachedString646()
		{
			return EncodedStrings.Cache[646] ?? EncodedStrings.DecodeText(646, 15690, 26);
		}

		public static string CachedString647()
		{
			return EncodedStrings.Cache[647] ?? EncodedStrings.DecodeText(647, 15716, 26);
		}

		/// <summary>
		/// 15742 + 19 = 15761 is the start of index 649.
		/// </summary>
		public static string CachedString648()
		{
			return EncodedStrings.Cache[648] ?? EncodedStrings.DecodeText(648, 15742, 19);
		}

		public static string CachedString649()
		{
			return EncodedStrings.Cache[649] ?? EncodedStrings.DecodeText(649, 15761, 23);
		}

		public static string CachedString650()
		{
			return EncodedStrings.Cache[650] ?? EncodedStrings.DecodeText(650, 15784, 26);
		}

		/// <summary>
		/// 15810 + 26 = 15836 is where index 652 starts. That span opens the first run of 28-length
		/// spans.
		/// </summary>
		public static string CachedString651()
		{
			return EncodedStrings.Cache[651] ?? EncodedStrings.DecodeText(651, 15810, 26);
		}

		/// <summary>
		/// This begins 46 consecutive spans of length 28, indices 652 to 697. Inside the run, start
		/// = 15836 + 28 × (index − 652).
		/// </summary>
		public static string CachedString652()
		{
			return EncodedStrings.Cache[652] ?? EncodedStrings.DecodeText(652, 15836, 28);
		}

		public static string CachedString653()
		{
			return EncodedStrings.Cache[653] ?? EncodedStrings.DecodeText(653, 15864, 28);
		}

		public static string CachedString654()
		{
			return EncodedStrings.Cache[654] ?? EncodedStrings.DecodeText(654, 15892, 28);
		}

		public static string CachedString655()
		{
			return EncodedStrings.Cache[655] ?? EncodedStrings.DecodeText(655, 15920, 28);
		}

		public static string CachedString656()
		{
			return EncodedStrings.Cache[656] ?? EncodedStrings.DecodeText(656, 15948, 28);
		}

		public static string CachedString657()
		{
			return EncodedStrings.Cache[657] ?? EncodedStrings.DecodeText(657, 15976, 28);
		}

		public static string CachedString658()
		{
			return EncodedStrings.Cache[658] ?? EncodedStrings.DecodeText(658, 16004, 28);
		}

		public static string CachedString659()
		{
			return EncodedStrings.Cache[659] ?? EncodedStrings.DecodeText(659, 16032, 28);
		}

		public static string CachedString660()
		{
			return EncodedStrings.Cache[660] ?? EncodedStrings.DecodeText(660, 16060, 28);
		}

		public static string CachedString661()
		{
			return EncodedStrings.Cache[661] ?? EncodedStrings.DecodeText(661, 16088, 28);
		}

		public static string CachedString662()
		{
			return EncodedStrings.Cache[662] ?? EncodedStrings.DecodeText(662, 16116, 28);
		}

		/// <summary>
		/// Run formula for index 663: 15836 + 28 × 11 = 15836 + 308 = 16144, which matches the
		/// start here.
		/// </summary>
		public static string CachedString663()
		{
			return EncodedStrings.Cache[663] ?? EncodedStrings.DecodeText(663, 16144, 28);
		}

		public static string CachedString664()
		{
			return EncodedStrings.Cache[664] ?? EncodedStrings.DecodeText(664, 16172, 28);
		}

		public static string CachedString665()
		{
			return EncodedStrings.Cache[665] ?? EncodedStrings.DecodeText(665, 16200, 28);
		}

		public static string CachedString666()
		{
			return EncodedStrings.Cache[666] ?? EncodedStrings.DecodeText(666, 16228, 28);
		}

		public static string CachedString667()
		{
			return EncodedStrings.Cache[667] ?? EncodedStrings.DecodeText(667, 16256, 28);
		}

		public static string CachedString668()
		{
			return EncodedStrings.Cache[668] ?? EncodedStrings.DecodeText(668, 16284, 28);
		}

		public static string CachedString669()
		{
			return EncodedStrings.Cache[669] ?? EncodedStrings.DecodeText(669, 16312, 28);
		}

		public static string CachedString670()
		{
			return EncodedStrings.Cache[670] ?? EncodedStrings.DecodeText(670, 16340, 28);
		}

		public static string CachedString671()
		{
			return EncodedStrings.Cache[671] ?? EncodedStrings.DecodeText(671, 16368, 28);
		}

		public static string CachedString672()
		{
			return EncodedStrings.Cache[672] ?? EncodedStrings.DecodeText(672, 16396, 28);
		}

		public static string CachedString673()
		{
			return EncodedStrings.Cache[673] ?? EncodedStrings.DecodeText(673, 16424, 28);
		}

		public static string CachedString674()
		{
			return EncodedStrings.Cache[674] ?? EncodedStrings.DecodeText(674, 16452, 28);
		}

		/// <summary>
		/// For index 675 the formula gives 15836 + 28 × 23 = 15836 + 644 = 16480.
		/// </summary>
		public static string CachedString675()
		{
			return EncodedStrings.Cache[675] ?? EncodedStrings.DecodeText(675, 16480, 28);
		}

		public static string CachedString676()
		{
			return EncodedStrings.Cache[676] ?? EncodedStrings.DecodeText(676, 16508, 28);
		}

		public static string CachedString677()
		{
			return EncodedStrings.Cache[677] ?? EncodedStrings.DecodeText(677, 16536, 28);
		}

		public static string CachedString678()
		{
			return EncodedStrings.Cache[678] ?? EncodedStrings.DecodeText(678, 16564, 28);
		}

		public static string CachedString679()
		{
			return EncodedStrings.Cache[679] ?? EncodedStrings.DecodeText(679, 16592, 28);
		}

		public static string CachedString680()
		{
			return EncodedStrings.Cache[680] ?? EncodedStrings.DecodeText(680, 16620, 28);
		}

		public static string CachedString681()
		{
			return EncodedStrings.Cache[681] ?? EncodedStrings.DecodeText(681, 16648, 28);
		}

		public static string CachedString682()
		{
			return EncodedStrings.Cache[682] ?? EncodedStrings.DecodeText(682, 16676, 28);
		}

		public static string CachedString683()
		{
			return EncodedStrings.Cache[683] ?? EncodedStrings.DecodeText(683, 16704, 28);
		}

		public static string CachedString684()
		{
			return EncodedStrings.Cache[684] ?? EncodedStrings.DecodeText(684, 16732, 28);
		}

		public static string CachedString685()
		{
			return EncodedStrings.Cache[685] ?? EncodedStrings.DecodeText(685, 16760, 28);
		}

		/// <summary>
		/// Index 686: 15836 + 28 × 34 = 15836 + 952 = 16788, the start passed here.
		/// </summary>
		public static string CachedString686()
		{
			return EncodedStrings.Cache[686] ?? EncodedStrings.DecodeText(686, 16788, 28);
		}

		public static string CachedString687()
		{
			return EncodedStrings.Cache[687] ?? EncodedStrings.DecodeText(687, 16816, 28);
		}

		public static string CachedString688()
		{
			return EncodedStrings.Cache[688] ?? EncodedStrings.DecodeText(688, 16844, 28);
		}

		public static string CachedString689()
		{
			return EncodedStrings.Cache[689] ?? EncodedStrings.DecodeText(689, 16872, 28);
		}

		public static string CachedString690()
		{
			return EncodedStrings.Cache[690] ?? EncodedStrings.DecodeText(690, 16900, 28);
		}

		public static string CachedString691()
		{
			return EncodedStrings.Cache[691] ?? EncodedStrings.DecodeText(691, 16928, 28);
		}

		public static string CachedString692()
		{
			return EncodedStrings.Cache[692] ?? EncodedStrings.DecodeText(692, 16956, 28);
		}

		public static string CachedString693()
		{
			return EncodedStrings.Cache[693] ?? EncodedStrings.DecodeText(693, 16984, 28);
		}

		public static string CachedString694()
		{
			return EncodedStrings.Cache[694] ?? EncodedStrings.DecodeText(694, 17012, 28);
		}

		public static string CachedString695()
		{
			return EncodedStrings.Cache[695] ?? EncodedStrings.DecodeText(695, 17040, 28);
		}

		public static string CachedString696()
		{
			return EncodedStrings.Cache[696] ?? EncodedStrings.DecodeText(696, 17068, 28);
		}

		/// <summary>
		/// This is the last span of the first 28-length run. It ends at 17123, and index 698 starts
		/// at 17124.
		/// </summary>
		public static string CachedString697()
		{
			return EncodedStrings.Cache[697] ?? EncodedStrings.DecodeText(697, 17096, 28);
		}

		/// <summary>
		/// Indices 698 and 699 have length 27: 17124, then 17151, then 17178 for index 700.
		/// </summary>
		public static string CachedString698()
		{
			return EncodedStrings.Cache[698] ?? EncodedStrings.DecodeText(698, 17124, 27);
		}

		public static string CachedString699()
		{
			return EncodedStrings.Cache[699] ?? EncodedStrings.DecodeText(699, 17151, 27);
		}

		/// <summary>
		/// This begins 17 spans of length 20, indices 700 to 716, with start = 17178 + 20 × (index
		/// − 700).
		/// </summary>
		public static string CachedString700()
		{
			return EncodedStrings.Cache[700] ?? EncodedStrings.DecodeText(700, 17178, 20);
		}

		public static string CachedString701()
		{
			return EncodedStrings.Cache[701] ?? EncodedStrings.DecodeText(701, 17198, 20);
		}

		public static string CachedString702()
		{
			return EncodedStrings.Cache[702] ?? EncodedStrings.DecodeText(702, 17218, 20);
		}

		public static string CachedString703()
		{
			return EncodedStrings.Cache[703] ?? EncodedStrings.DecodeText(703, 17238, 20);
		}

		public static string CachedString704()
		{
			return EncodedStrings.Cache[704] ?? EncodedStrings.DecodeText(704, 17258, 20);
		}

		public static string CachedString705()
		{
			return EncodedStrings.Cache[705] ?? EncodedStrings.DecodeText(705, 17278, 20);
		}

		public static string CachedString706()
		{
			return EncodedStrings.Cache[706] ?? EncodedStrings.DecodeText(706, 17298, 20);
		}

		public static string CachedString707()
		{
			return EncodedStrings.Cache[707] ?? EncodedStrings.DecodeText(707, 17318, 20);
		}

		public static string CachedString708()
		{
			return EncodedStrings.Cache[708] ?? EncodedStrings.DecodeText(708, 17338, 20);
		}

		public static string CachedString709()
		{
			return EncodedStrings.Cache[709] ?? EncodedStrings.DecodeText(709, 17358, 20);
		}

		public static string CachedString710()
		{
			return EncodedStrings.Cache[710] ?? EncodedStrings.DecodeText(710, 17378, 20);
		}

		/// <summary>
		/// Index 711 by the formula: 17178 + 20 × 11 = 17398, the start used here.
		/// </summary>
		public static string CachedString711()
		{
			return EncodedStrings.Cache[711] ?? EncodedStrings.DecodeText(711, 17398, 20);
		}

		public static string CachedString712()
		{
			return EncodedStrings.Cache[712] ?? EncodedStrings.DecodeText(712, 17418, 20);
		}

		public static string CachedString713()
		{
			return EncodedStrings.Cache[713] ?? EncodedStrings.DecodeText(713, 17438, 20);
		}

		public static string CachedString714()
		{
			return EncodedStrings.Cache[714] ?? EncodedStrings.DecodeText(714, 17458, 20);
		}

		public static string CachedString715()
		{
			return EncodedStrings.Cache[715] ?? EncodedStrings.DecodeText(715, 17478, 20);
		}

		/// <summary>
		/// This is the last 20-length span, from 17498 to 17517. Index 717 starts at 17518.
		/// </summary>
		public static string CachedString716()
		{
			return EncodedStrings.Cache[716] ?? EncodedStrings.DecodeText(716, 17498, 20);
		}

		/// <summary>
		/// This begins 16 spans of length 24, indices 717 to 732, with start = 17518 + 24 × (index
		/// − 717).
		/// </summary>
		public static string CachedString717()
		{
			return EncodedStrings.Cache[717] ?? EncodedStrings.DecodeText(717, 17518, 24);
		}

		public static string CachedString718()
		{
			return EncodedStrings.Cache[718] ?? EncodedStrings.DecodeText(718, 17542, 24);
		}

		public static string CachedString719()
		{
			return EncodedStrings.Cache[719] ?? EncodedStrings.DecodeText(719, 17566, 24);
		}

		public static string CachedString720()
		{
			return EncodedStrings.Cache[720] ?? EncodedStrings.DecodeText(720, 17590, 24);
		}

		/// <summary>
		/// Index 721: 17518 + 24 × 4 = 17518 + 96 = 17614, which matches the start here.
		/// </summary>
		public static string CachedString721()
		{
			return EncodedStrings.Cache[721] ?? EncodedStrings.DecodeText(721, 17614, 24);
		}

		public static string CachedString722()
		{
			return EncodedStrings.Cache[722] ?? EncodedStrings.DecodeText(722, 17638, 24);
		}

		public static string CachedString723()
		{
			return EncodedStrings.Cache[723] ?? EncodedStrings.DecodeText(723, 17662, 24);
		}

		public static string CachedString724()
		{
			return EncodedStrings.Cache[724] ?? EncodedStrings.DecodeText(724, 17686, 24);
		}

		/// <summary>
		/// Index 725: 17518 + 24 × 8 = 17710.
		/// </summary>
		public static string CachedString725()
		{
			return EncodedStrings.Cache[725] ?? EncodedStrings.DecodeText(725, 17710, 24);
		}

		public static string CachedString726()
		{
			return EncodedStrings.Cache[726] ?? EncodedStrings.DecodeText(726, 17734, 24);
		}

		public static string CachedString727()
		{
			return EncodedStrings.Cache[727] ?? EncodedStrings.DecodeText(727, 17758, 24);
		}

		public static string CachedString728()
		{
			return EncodedStrings.Cache[728] ?? EncodedStrings.DecodeText(728, 17782, 24);
		}

		public static string CachedString729()
		{
			return EncodedStrings.Cache[729] ?? EncodedStrings.DecodeText(729, 17806, 24);
		}

		public static string CachedString730()
		{
			return EncodedStrings.Cache[730] ?? EncodedStrings.DecodeText(730, 17830, 24);
		}

		public static string CachedString731()
		{
			return EncodedStrings.Cache[731] ?? EncodedStrings.DecodeText(731, 17854, 24);
		}

		/// <summary>
		/// This is the last 24-length span: 17878 + 24 = 17902, the start of index 733.
		/// </summary>
		public static string CachedString732()
		{
			return EncodedStrings.Cache[732] ?? EncodedStrings.DecodeText(732, 17878, 24);
		}

		/// <summary>
		/// This begins 11 spans of length 32, indices 733 to 743, with start = 17902 + 32 × (index
		/// − 733).
		/// </summary>
		public static string CachedString733()
		{
			return EncodedStrings.Cache[733] ?? EncodedStrings.DecodeText(733, 17902, 32);
		}

		public static string CachedString734()
		{
			return EncodedStrings.Cache[734] ?? EncodedStrings.DecodeText(734, 17934, 32);
		}

		public static string CachedString735()
		{
			return EncodedStrings.Cache[735] ?? EncodedStrings.DecodeText(735, 17966, 32);
		}

		public static string CachedString736()
		{
			return EncodedStrings.Cache[736] ?? EncodedStrings.DecodeText(736, 17998, 32);
		}

		public static string CachedString737()
		{
			return EncodedStrings.Cache[737] ?? EncodedStrings.DecodeText(737, 18030, 32);
		}

		/// <summary>
		/// Index 738: 17902 + 32 × 5 = 17902 + 160 = 18062, the start used here.
		/// </summary>
		public static string CachedString738()
		{
			return EncodedStrings.Cache[738] ?? EncodedStrings.DecodeText(738, 18062, 32);
		}

		public static string CachedString739()
		{
			return EncodedStrings.Cache[739] ?? EncodedStrings.DecodeText(739, 18094, 32);
		}

		public static string CachedString740()
		{
			return EncodedStrings.Cache[740] ?? EncodedStrings.DecodeText(740, 18126, 32);
		}

		/// <summary>
		/// Index 741: 17902 + 32 × 8 = 18158.
		/// </summary>
		public static string CachedString741()
		{
			return EncodedStrings.Cache[741] ?? EncodedStrings.DecodeText(741, 18158, 32);
		}

		public static string CachedString742()
		{
			return EncodedStrings.Cache[742] ?? EncodedStrings.DecodeText(742, 18190, 32);
		}

		/// <summary>
		/// This is the last 32-length span, covering 18222 through 18253. Index 744 starts at
		/// 18254.
		/// </summary>
		public static string CachedString743()
		{
			return EncodedStrings.Cache[743] ?? EncodedStrings.DecodeText(743, 18222, 32);
		}

		/// <summary>
		/// This begins the final run of 50 spans of length 28, indices 744 to 793, with start =
		/// 18254 + 28 × (index − 744).
		/// </summary>
		public static string CachedString744()
		{
			return EncodedStrings.Cache[744] ?? EncodedStrings.DecodeText(744, 18254, 28);
		}

		public static string CachedString745()
		{
			return EncodedStrings.Cache[745] ?? EncodedStrings.DecodeText(745, 18282, 28);
		}

		public static string CachedString746()
		{
			return EncodedStrings.Cache[746] ?? EncodedStrings.DecodeText(746, 18310, 28);
		}

		public static string CachedString747()
		{
			return EncodedStrings.Cache[747] ?? EncodedStrings.DecodeText(747, 18338, 28);
		}

		public static string CachedString748()
		{
			return EncodedStrings.Cache[748] ?? EncodedStrings.DecodeText(748, 18366, 28);
		}

		public static string CachedString749()
		{
			return EncodedStrings.Cache[749] ?? EncodedStrings.DecodeText(749, 18394, 28);
		}

		public static string CachedString750()
		{
			return EncodedStrings.Cache[750] ?? EncodedStrings.DecodeText(750, 18422, 28);
		}

		public static string CachedString751()
		{
			return EncodedStrings.Cache[751] ?? EncodedStrings.DecodeText(751, 18450, 28);
		}

		public static string CachedString752()
		{
			return EncodedStrings.Cache[752] ?? EncodedStrings.DecodeText(752, 18478, 28);
		}

		public static string CachedString753()
		{
			return EncodedStrings.Cache[753] ?? EncodedStrings.DecodeText(753, 18506, 28);
		}

		public static string CachedString754()
		{
			return EncodedStrings.Cache[754] ?? EncodedStrings.DecodeText(754, 18534, 28);
		}

		/// <summary>
		/// Index 755: 18254 + 28 × 11 = 18254 + 308 = 18562, which matches the start here.
		/// </summary>
		public static string CachedString755()
		{
			return EncodedStrings.Cache[755] ?? EncodedStrings.DecodeText(755, 18562, 28);
		}

		public static string CachedString756()
		{
			return EncodedStrings.Cache[756] ?? EncodedStrings.DecodeText(756, 18590, 28);
		}

		public static string CachedString757()
		{
			return EncodedStrings.Cache[757] ?? EncodedStrings.DecodeText(757, 18618, 28);
		}

		public static string CachedString758()
		{
			return EncodedStrings.Cache[758] ?? EncodedStrings.DecodeText(758, 18646, 28);
		}

		public static string CachedString759()
		{
			return EncodedStrings.Cache[759] ?? EncodedStrings.DecodeText(759, 18674, 28);
		}

		public static string CachedString760()
		{
			return EncodedStrings.Cache[760] ?? EncodedStrings.DecodeText(760, 18702, 28);
		}

		public static string CachedString761()
		{
			return EncodedStrings.Cache[761] ?? EncodedStrings.DecodeText(761, 18730, 28);
		}

		public static string CachedString762()
		{
			return EncodedStrings.Cache[762] ?? EncodedStrings.DecodeText(762, 18758, 28);
		}

		public static string CachedString763()
		{
			return EncodedStrings.Cache[763] ?? EncodedStrings.DecodeText(763, 18786, 28);
		}

		public static string CachedString764()
		{
			return EncodedStrings.Cache[764] ?? EncodedStrings.DecodeText(764, 18814, 28);
		}

		public static string CachedString765()
		{
			return EncodedStrings.Cache[765] ?? EncodedStrings.DecodeText(765, 18842, 28);
		}

		public static string CachedString766()
		{
			return EncodedStrings.Cache[766] ?? EncodedStrings.DecodeText(766, 18870, 28);
		}

		public static string CachedString767()
		{
			return EncodedStrings.Cache[767] ?? EncodedStrings.DecodeText(767, 18898, 28);
		}

		public static string CachedString768()
		{
			return EncodedStrings.Cache[768] ?? EncodedStrings.DecodeText(768, 18926, 28);
		}

		public static string CachedString769()
		{
			return EncodedStrings.Cache[769] ?? EncodedStrings.DecodeText(769, 18954, 28);
		}

		/// <summary>
		/// Index 770: 18254 + 28 × 26 = 18254 + 728 = 18982.
		/// </summary>
		public static string CachedString770()
		{
			return EncodedStrings.Cache[770] ?? EncodedStrings.DecodeText(770, 18982, 28);
		}

		public static string CachedString771()
		{
			return EncodedStrings.Cache[771] ?? EncodedStrings.DecodeText(771, 19010, 28);
		}

		public static string CachedString772()
		{
			return EncodedStrings.Cache[772] ?? EncodedStrings.DecodeText(772, 19038, 28);
		}

		public static string CachedString773()
		{
			return EncodedStrings.Cache[773] ?? EncodedStrings.DecodeText(773, 19066, 28);
		}

		public static string CachedString774()
		{
			return EncodedStrings.Cache[774] ?? EncodedStrings.DecodeText(774, 19094, 28);
		}

		public static string CachedString775()
		{
			return EncodedStrings.Cache[775] ?? EncodedStrings.DecodeText(775, 19122, 28);
		}

		public static string CachedString776()
		{
			return EncodedStrings.Cache[776] ?? EncodedStrings.DecodeText(776, 19150, 28);
		}

		public static string CachedString777()
		{
			return EncodedStrings.Cache[777] ?? EncodedStrings.DecodeText(777, 19178, 28);
		}

		public static string CachedString778()
		{
			return EncodedStrings.Cache[778] ?? EncodedStrings.DecodeText(778, 19206, 28);
		}

		public static string CachedString779()
		{
			return EncodedStrings.Cache[779] ?? EncodedStrings.DecodeText(779, 19234, 28);
		}

		public static string CachedString780()
		{
			return EncodedStrings.Cache[780] ?? EncodedStrings.DecodeText(780, 19262, 28);
		}

		public static string CachedString781()
		{
			return EncodedStrings.Cache[781] ?? EncodedStrings.DecodeText(781, 19290, 28);
		}

		/// <summary>
		/// Index 782: 18254 + 28 × 38 = 18254 + 1064 = 19318, the start passed here.
		/// </summary>
		public static string CachedString782()
		{
			return EncodedStrings.Cache[782] ?? EncodedStrings.DecodeText(782, 19318, 28);
		}

		public static string CachedString783()
		{
			return EncodedStrings.Cache[783] ?? EncodedStrings.DecodeText(783, 19346, 28);
		}

		public static string CachedString784()
		{
			return EncodedStrings.Cache[784] ?? EncodedStrings.DecodeText(784, 19374, 28);
		}

		public static string CachedString785()
		{
			return EncodedStrings.Cache[785] ?? EncodedStrings.DecodeText(785, 19402, 28);
		}

		public static string CachedString786()
		{
			return EncodedStrings.Cache[786] ?? EncodedStrings.DecodeText(786, 19430, 28);
		}

		public static string CachedString787()
		{
			return EncodedStrings.Cache[787] ?? EncodedStrings.DecodeText(787, 19458, 28);
		}

		/// <summary>
		/// Index 788: 18254 + 28 × 44 = 18254 + 1232 = 19486.
		/// </summary>
		public static string CachedString788()
		{
			return EncodedStrings.Cache[788] ?? EncodedStrings.DecodeText(788, 19486, 28);
		}

		public static string CachedString789()
		{
			return EncodedStrings.Cache[789] ?? EncodedStrings.DecodeText(789, 19514, 28);
		}

		public static string CachedString790()
		{
			return EncodedStrings.Cache[790] ?? EncodedStrings.DecodeText(790, 19542, 28);
		}

		public static string CachedString791()
		{
			return EncodedStrings.Cache[791] ?? EncodedStrings.DecodeText(791, 19570, 28);
		}

		public static string CachedString792()
		{
			return EncodedStrings.Cache[792] ?? EncodedStrings.DecodeText(792, 19598, 28);
		}

		/// <summary>
		/// This is the last span in this part: 19626 + 28 = 19654, so the positions used here end
		/// at 19653. Any span that continues the chain would start at 19654.
		/// </summary>
		public static string CachedString793()
		{
			// As everywhere here, Cache[793] is read first, and DecodeText runs only when that
			// entry is null.
			return EncodedStrings.Cache[793] ?? EncodedStrings.DecodeText(793, 19626, 28);
		}
	}
}
