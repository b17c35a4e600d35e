/*
 * Returns fixed text by number: each of the 353 parameterless getters, GetText2181 through
 * GetText2533, reads its own slot of the shared CachedStrings table and returns DecodeString's
 * result only when that slot is null. Each getter hardcodes three values: its own number, which
 * serves both as the slot index and as DecodeString's first argument, and two further integers. In
 * the neighbouring pairs traced below, a getter's second integer equals the previous getter's
 * second plus third, for example 111566 + 19 = 111585 from GetText2181 to GetText2182. No getter
 * calls another or writes to CachedStrings, so no call here depends on another having run first.
 */
namespace App.Text
{
	internal partial class StringTable
	{
		/// <summary>
		/// Only a null entry at CachedStrings[2181] sends control to DecodeString. Any non-null
		/// value there, even an empty string, is returned unchanged, because ?? tests for null and
		/// nothing else. The slot index and DecodeString's first argument are the same literal,
		/// 2181, which keeps the checked slot paired with the id passed on. Editing one without the
		/// other would make the getter read one slot and decode for another id. Its second
		/// argument, 111566, is the lowest in this group and does not follow from any other getter
		/// here.
		/// </summary>
		public static string GetText2181()
{ return CachedStrings[2181] ?? DecodeString(2181, 111566, 19);
}
/// <summary>
/// The second argument 111585 is 111566 + 19, the second and third arguments of GetText2181, so the
/// two calls chain end to start. Changing a third argument here without shifting each later second
/// argument by the same amount would break that chain for the getters after it.
/// </summary>
public static string GetText2182()
{ return CachedStrings[2182] ?? DecodeString(2182, 111585, 10);
}
/// <summary>
/// None of these getters assigns to CachedStrings. A repeated call skips DecodeString only if slot
/// 2183 has become non-null in the meantime; otherwise each call runs DecodeString again with the
/// same three arguments.
/// </summary>
public static string GetText2183()
{ return CachedStrings[2183] ?? DecodeString(2183, 111595, 16);
}
public static string GetText2184()
{ return CachedStrings[2184] ?? DecodeString(2184, 111611, 78);
}
public static string GetText2185()
{ return CachedStrings[2185] ?? DecodeString(2185, 111689, 16);
}
/// <summary>
/// With a third argument of 6, the next getter's 111711 is 111705 + 6. Short entries advance the
/// second argument by exactly their third argument, just as the longer ones above do.
/// </summary>
public static string GetText2186()
{ return CachedStrings[2186] ?? DecodeString(2186, 111705, 6);
}
public static string GetText2187()
{ return CachedStrings[2187] ?? DecodeString(2187, 111711, 36);
}
public static string GetText2188()
{ return CachedStrings[2188] ?? DecodeString(2188, 111747, 20);
}
/// <summary>
/// 111767 + 49 = 111816, which is the second argument of GetText2190.
/// </summary>
public static string GetText2189()
{ return CachedStrings[2189] ?? DecodeString(2189, 111767, 49);
}
public static string GetText2190()
{ return CachedStrings[2190] ?? DecodeString(2190, 111816, 48);
}
public static string GetText2191()
{ return CachedStrings[2191] ?? DecodeString(2191, 111864, 78);
}
public static string GetText2192()
{ return CachedStrings[2192] ?? DecodeString(2192, 111942, 16);
}
public static string GetText2193()
{ return CachedStrings[2193] ?? DecodeString(2193, 111958, 19);
}
public static string GetText2194()
{ return CachedStrings[2194] ?? DecodeString(2194, 111977, 59);
}
public static string GetText2195()
{ return CachedStrings[2195] ?? DecodeString(2195, 112036, 32);
}
public static string GetText2196()
{ return CachedStrings[2196] ?? DecodeString(2196, 112068, 89);
}
public static string GetText2197()
{ return CachedStrings[2197] ?? DecodeString(2197, 112157, 67);
}
public static string GetText2198()
{ return CachedStrings[2198] ?? DecodeString(2198, 112224, 66);
}
public static string GetText2199()
{ return CachedStrings[2199] ?? DecodeString(2199, 112290, 16);
}
public static string GetText2200()
{ return CachedStrings[2200] ?? DecodeString(2200, 112306, 55);
}
public static string GetText2201()
{ return CachedStrings[2201] ?? DecodeString(2201, 112361, 67);
}
public static string GetText2202()
{ return CachedStrings[2202] ?? DecodeString(2202, 112428, 98);
}
public static string GetText2203()
{ return CachedStrings[2203] ?? DecodeString(2203, 112526, 26);
}
/// <summary>
/// GetText2204, GetText2205 and GetText2206 share the third argument 13 but have distinct second
/// arguments: 112552, 112565 and 112578, each 13 above the last. These three getters therefore
/// still pass different pairs to DecodeString.
/// </summary>
public static string GetText2204()
{ return CachedStrings[2204] ?? DecodeString(2204, 112552, 13);
}
public static string GetText2205()
{ return CachedStrings[2205] ?? DecodeString(2205, 112565, 13);
}
public static string GetText2206()
{ return CachedStrings[2206] ?? DecodeString(2206, 112578, 13);
}
public static string GetText2207()
{ return CachedStrings[2207] ?? DecodeString(2207, 112591, 57);
}
public static string GetText2208()
{ return CachedStrings[2208] ?? DecodeString(2208, 112648, 118);
}
/// <summary>
/// 112766 + 258 = 113024, the second argument of GetText2210. This is the first getter in this
/// group whose third argument exceeds 200.
/// </summary>
public static string GetText2209()
{ return CachedStrings[2209] ?? DecodeString(2209, 112766, 258);
}
/// <summary>
/// 481 is the largest third argument among these getters. 113024 + 481 = 113505, the second
/// argument GetText2211 passes.
/// </summary>
public static string GetText2210()
{ return CachedStrings[2210] ?? DecodeString(2210, 113024, 481);
}
public static string GetText2211()
{ return CachedStrings[2211] ?? DecodeString(2211, 113505, 26);
}
public static string GetText2212()
{ return CachedStrings[2212] ?? DecodeString(2212, 113531, 99);
}
public static string GetText2213()
{ return CachedStrings[2213] ?? DecodeString(2213, 113630, 79);
}
public static string GetText2214()
{ return CachedStrings[2214] ?? DecodeString(2214, 113709, 125);
}
public static string GetText2215()
{ return CachedStrings[2215] ?? DecodeString(2215, 113834, 29);
}
public static string GetText2216()
{ return CachedStrings[2216] ?? DecodeString(2216, 113863, 42);
}
public static string GetText2217()
{ return CachedStrings[2217] ?? DecodeString(2217, 113905, 23);
}
/// <summary>
/// 113928 + 128 = 114056, the second argument of GetText2219.
/// </summary>
public static string GetText2218()
{ return CachedStrings[2218] ?? DecodeString(2218, 113928, 128);
}
public static string GetText2219()
{ return CachedStrings[2219] ?? DecodeString(2219, 114056, 20);
}
public static string GetText2220()
{ return CachedStrings[2220] ?? DecodeString(2220, 114076, 36);
}
public static string GetText2221()
{ return CachedStrings[2221] ?? DecodeString(2221, 114112, 6);
}
public static string GetText2222()
{ return CachedStrings[2222] ?? DecodeString(2222, 114118, 24);
}
public static string GetText2223()
{ return CachedStrings[2223] ?? DecodeString(2223, 114142, 25);
}
public static string GetText2224()
{ return CachedStrings[2224] ?? DecodeString(2224, 114167, 21);
}
public static string GetText2225()
{ return CachedStrings[2225] ?? DecodeString(2225, 114188, 24);
}
/// <summary>
/// GetText2226 through GetText2231 pass small third arguments: 6, 6, 3, 6, 6, 6. Their second
/// arguments step 114212, 114218, 114224, 114227, 114233, 114239, and each gap matches the previous
/// getter's third argument.
/// </summary>
public static string GetText2226()
{ return CachedStrings[2226] ?? DecodeString(2226, 114212, 6);
}
public static string GetText2227()
{ return CachedStrings[2227] ?? DecodeString(2227, 114218, 6);
}
/// <summary>
/// The step from 114224 to the next getter's 114227 is 3, this getter's third argument, rather than
/// the 6 of its neighbours.
/// </summary>
public static string GetText2228()
{ return CachedStrings[2228] ?? DecodeString(2228, 114224, 3);
}
public static string GetText2229()
{ return CachedStrings[2229] ?? DecodeString(2229, 114227, 6);
}
public static string GetText2230()
{ return CachedStrings[2230] ?? DecodeString(2230, 114233, 6);
}
public static string GetText2231()
{ return CachedStrings[2231] ?? DecodeString(2231, 114239, 6);
}
public static string GetText2232()
{ return CachedStrings[2232] ?? DecodeString(2232, 114245, 9);
}
public static string GetText2233()
{ return CachedStrings[2233] ?? DecodeString(2233, 114254, 17);
}
public static string GetText2234()
{ return CachedStrings[2234] ?? DecodeString(2234, 114271, 14);
}
public static string GetText2235()
{ return CachedStrings[2235] ?? DecodeString(2235, 114285, 3);
}
public static string GetText2236()
{ return CachedStrings[2236] ?? DecodeString(2236, 114288, 35);
}
public static string GetText2237()
{ return CachedStrings[2237] ?? DecodeString(2237, 114323, 15);
}
public static string GetText2238()
{ return CachedStrings[2238] ?? DecodeString(2238, 114338, 6);
}
public static string GetText2239()
{ return CachedStrings[2239] ?? DecodeString(2239, 114344, 36);
}
public static string GetText2240()
{ return CachedStrings[2240] ?? DecodeString(2240, 114380, 50);
}
public static string GetText2241()
{ return CachedStrings[2241] ?? DecodeString(2241, 114430, 56);
}
public static string GetText2242()
{ return CachedStrings[2242] ?? DecodeString(2242, 114486, 71);
}
/// <summary>
/// GetText2243 and GetText2244 carry the large third arguments 160 and 148. 114557 + 160 = 114717
/// starts GetText2244, and 114717 + 148 = 114865 starts GetText2245.
/// </summary>
public static string GetText2243()
{ return CachedStrings[2243] ?? DecodeString(2243, 114557, 160);
}
public static string GetText2244()
{ return CachedStrings[2244] ?? DecodeString(2244, 114717, 148);
}
public static string GetText2245()
{ return CachedStrings[2245] ?? DecodeString(2245, 114865, 98);
}
public static string GetText2246()
{ return CachedStrings[2246] ?? DecodeString(2246, 114963, 64);
}
public static string GetText2247()
{ return CachedStrings[2247] ?? DecodeString(2247, 115027, 30);
}
public static string GetText2248()
{ return CachedStrings[2248] ?? DecodeString(2248, 115057, 46);
}
public static string GetText2249()
{ return CachedStrings[2249] ?? DecodeString(2249, 115103, 139);
}
public static string GetText2250()
{ return CachedStrings[2250] ?? DecodeString(2250, 115242, 41);
}
public static string GetText2251()
{ return CachedStrings[2251] ?? DecodeString(2251, 115283, 33);
}
public static string GetText2252()
{ return CachedStrings[2252] ?? DecodeString(2252, 115316, 85);
}
public static string GetText2253()
{ return CachedStrings[2253] ?? DecodeString(2253, 115401, 68);
}
public static string GetText2254()
{ return CachedStrings[2254] ?? DecodeString(2254, 115469, 94);
}
public static string GetText2255()
{ return CachedStrings[2255] ?? DecodeString(2255, 115563, 101);
}
public static string GetText2256()
{ return CachedStrings[2256] ?? DecodeString(2256, 115664, 90);
}
public static string GetText2257()
{ return CachedStrings[2257] ?? DecodeString(2257, 115754, 75);
}
public static string GetText2258()
{ return CachedStrings[2258] ?? DecodeString(2258, 115829, 56);
}
public static string GetText2259()
{ return CachedStrings[2259] ?? DecodeString(2259, 115885, 52);
}
public static string GetText2260()
{ return CachedStrings[2260] ?? DecodeString(2260, 115937, 43);
}
/// <summary>
/// 115980 + 193 = 116173, the second argument of GetText2262.
/// </summary>
public static string GetText2261()
{ return CachedStrings[2261] ?? DecodeString(2261, 115980, 193);
}
public static string GetText2262()
{ return CachedStrings[2262] ?? DecodeString(2262, 116173, 42);
}
public static string GetText2263()
{ return CachedStrings[2263] ?? DecodeString(2263, 116215, 147);
}
public static string GetText2264()
{ return CachedStrings[2264] ?? DecodeString(2264, 116362, 114);
}
public static string GetText2265()
{ return CachedStrings[2265] ?? DecodeString(2265, 116476, 61);
}
public static string GetText2266()
{ return CachedStrings[2266] ?? DecodeString(2266, 116537, 57);
}
public static string GetText2267()
{ return CachedStrings[2267] ?? DecodeString(2267, 116594, 59);
}
public static string GetText2268()
{ return CachedStrings[2268] ?? DecodeString(2268, 116653, 114);
}
public static string GetText2269()
{ return CachedStrings[2269] ?? DecodeString(2269, 116767, 101);
}
/// <summary>
/// 116868 + 127 = 116995, the second argument passed by GetText2271.
/// </summary>
public static string GetText2270()
{ return CachedStrings[2270] ?? DecodeString(2270, 116868, 127);
}
public static string GetText2271()
{ return CachedStrings[2271] ?? DecodeString(2271, 116995, 14);
}
public static string GetText2272()
{ return CachedStrings[2272] ?? DecodeString(2272, 117009, 6);
}
public static string GetText2273()
{ return CachedStrings[2273] ?? DecodeString(2273, 117015, 6);
}
public static string GetText2274()
{ return CachedStrings[2274] ?? DecodeString(2274, 117021, 9);
}
public static string GetText2275()
{ return CachedStrings[2275] ?? DecodeString(2275, 117030, 6);
}
public static string GetText2276()
{ return CachedStrings[2276] ?? DecodeString(2276, 117036, 6);
}
public static string GetText2277()
{ return CachedStrings[2277] ?? DecodeString(2277, 117042, 33);
}
public static string GetText2278()
{ return CachedStrings[2278] ?? DecodeString(2278, 117075, 13);
}
public static string GetText2279()
{ return CachedStrings[2279] ?? DecodeString(2279, 117088, 23);
}
public static string GetText2280()
{ return CachedStrings[2280] ?? DecodeString(2280, 117111, 68);
}
/// <summary>
/// 117179 + 197 = 117376 carries over into GetText2282, whose third argument then drops to 6.
/// </summary>
public static string GetText2281()
{ return CachedStrings[2281] ?? DecodeString(2281, 117179, 197);
}
public static string GetText2282()
{ return CachedStrings[2282] ?? DecodeString(2282, 117376, 6);
}
public static string GetText2283()
{ return CachedStrings[2283] ?? DecodeString(2283, 117382, 56);
}
public static string GetText2284()
{ return CachedStrings[2284] ?? DecodeString(2284, 117438, 64);
}
/// <summary>
/// 117502 + 204 = 117706, the second argument of GetText2286.
/// </summary>
public static string GetText2285()
{ return CachedStrings[2285] ?? DecodeString(2285, 117502, 204);
}
public static string GetText2286()
{ return CachedStrings[2286] ?? DecodeString(2286, 117706, 26);
}
public static string GetText2287()
{ return CachedStrings[2287] ?? DecodeString(2287, 117732, 15);
}
public static string GetText2288()
{ return CachedStrings[2288] ?? DecodeString(2288, 117747, 17);
}
public static string GetText2289()
{ return CachedStrings[2289] ?? DecodeString(2289, 117764, 64);
}
/// <summary>
/// GetText2290 and GetText2291 both pass 24, and their second arguments run 117828 then 117852.
/// GetText2292 therefore starts at 117876, which is 48 past GetText2290.
/// </summary>
public static string GetText2290()
{ return CachedStrings[2290] ?? DecodeString(2290, 117828, 24);
}
public static string GetText2291()
{ return CachedStrings[2291] ?? DecodeString(2291, 117852, 24);
}
public static string GetText2292()
{ return CachedStrings[2292] ?? DecodeString(2292, 117876, 15);
}
public static string GetText2293()
{ return CachedStrings[2293] ?? DecodeString(2293, 117891, 27);
}
public static string GetText2294()
{ return CachedStrings[2294] ?? DecodeString(2294, 117918, 11);
}
public static string GetText2295()
{ return CachedStrings[2295] ?? DecodeString(2295, 117929, 20);
}
public static string GetText2296()
{ return CachedStrings[2296] ?? DecodeString(2296, 117949, 10);
}
public static string GetText2297()
{ return CachedStrings[2297] ?? DecodeString(2297, 117959, 9);
}
public static string GetText2298()
{ return CachedStrings[2298] ?? DecodeString(2298, 117968, 19);
}
public static string GetText2299()
{ return CachedStrings[2299] ?? DecodeString(2299, 117987, 22);
}
public static string GetText2300()
{ return CachedStrings[2300] ?? DecodeString(2300, 118009, 9);
}
public static string GetText2301()
{ return CachedStrings[2301] ?? DecodeString(2301, 118018, 25);
}
public static string GetText2302()
{ return CachedStrings[2302] ?? DecodeString(2302, 118043, 82);
}
/// <summary>
/// 118125 + 18 = 118143, the second argument of GetText2304.
/// </summary>
public static string GetText2303()
{ return CachedStrings[2303] ?? DecodeString(2303, 118125, 18);
}
public static string GetText2304()
{ return CachedStrings[2304] ?? DecodeString(2304, 118143, 6);
}
public static string GetText2305()
{ return CachedStrings[2305] ?? DecodeString(2305, 118149, 30);
}
public static string GetText2306()
{ return CachedStrings[2306] ?? DecodeString(2306, 118179, 20);
}
public static string GetText2307()
{ return CachedStrings[2307] ?? DecodeString(2307, 118199, 39);
}
public static string GetText2308()
{ return CachedStrings[2308] ?? DecodeString(2308, 118238, 45);
}
public static string GetText2309()
{ return CachedStrings[2309] ?? DecodeString(2309, 118283, 72);
}
public static string GetText2310()
{ return CachedStrings[2310] ?? DecodeString(2310, 118355, 20);
}
public static string GetText2311()
{ return CachedStrings[2311] ?? DecodeString(2311, 118375, 11);
}
public static string GetText2312()
{ return CachedStrings[2312] ?? DecodeString(2312, 118386, 60);
}
public static string GetText2313()
{ return CachedStrings[2313] ?? DecodeString(2313, 118446, 36);
}
/// <summary>
/// 118482 + 88 = 118570, where GetText2315 picks up.
/// </summary>
public static string GetText2314()
{ return CachedStrings[2314] ?? DecodeString(2314, 118482, 88);
}
public static string GetText2315()
{ return CachedStrings[2315] ?? DecodeString(2315, 118570, 70);
}
public static string GetText2316()
{ return CachedStrings[2316] ?? DecodeString(2316, 118640, 102);
}
public static string GetText2317()
{ return CachedStrings[2317] ?? DecodeString(2317, 118742, 14);
}
public static string GetText2318()
{ return CachedStrings[2318] ?? DecodeString(2318, 118756, 46);
}
public static string GetText2319()
{ return CachedStrings[2319] ?? DecodeString(2319, 118802, 74);
}
/// <summary>
/// 118876 + 103 = 118979, the second argument of GetText2321.
/// </summary>
public static string GetText2320()
{ return CachedStrings[2320] ?? DecodeString(2320, 118876, 103);
}
public static string GetText2321()
{ return CachedStrings[2321] ?? DecodeString(2321, 118979, 20);
}
public static string GetText2322()
{ return CachedStrings[2322] ?? DecodeString(2322, 118999, 17);
}
public static string GetText2323()
{ return CachedStrings[2323] ?? DecodeString(2323, 119016, 19);
}
public static string GetText2324()
{ return CachedStrings[2324] ?? DecodeString(2324, 119035, 12);
}
public static string GetText2325()
{ return CachedStrings[2325] ?? DecodeString(2325, 119047, 54);
}
public static string GetText2326()
{ return CachedStrings[2326] ?? DecodeString(2326, 119101, 116);
}
/// <summary>
/// Two large entries follow each other here. 119217 + 225 = 119442 for GetText2328, then 119442 +
/// 419 = 119861 for GetText2329.
/// </summary>
public static string GetText2327()
{ return CachedStrings[2327] ?? DecodeString(2327, 119217, 225);
}
public static string GetText2328()
{ return CachedStrings[2328] ?? DecodeString(2328, 119442, 419);
}
public static string GetText2329()
{ return CachedStrings[2329] ?? DecodeString(2329, 119861, 80);
}
public static string GetText2330()
{ return CachedStrings[2330] ?? DecodeString(2330, 119941, 49);
}
public static string GetText2331()
{ return CachedStrings[2331] ?? DecodeString(2331, 119990, 102);
}
public static string GetText2332()
{ return CachedStrings[2332] ?? DecodeString(2332, 120092, 27);
}
public static string GetText2333()
{ return CachedStrings[2333] ?? DecodeString(2333, 120119, 28);
}
public static string GetText2334()
{ return CachedStrings[2334] ?? DecodeString(2334, 120147, 33);
}
public static string GetText2335()
{ return CachedStrings[2335] ?? DecodeString(2335, 120180, 102);
}
public static string GetText2336()
{ return CachedStrings[2336] ?? DecodeString(2336, 120282, 38);
}
public static string GetText2337()
{ return CachedStrings[2337] ?? DecodeString(2337, 120320, 52);
}
public static string GetText2338()
{ return CachedStrings[2338] ?? DecodeString(2338, 120372, 6);
}
public static string GetText2339()
{ return CachedStrings[2339] ?? DecodeString(2339, 120378, 30);
}
public static string GetText2340()
{ return CachedStrings[2340] ?? DecodeString(2340, 120408, 35);
}
public static string GetText2341()
{ return CachedStrings[2341] ?? DecodeString(2341, 120443, 25);
}
public static string GetText2342()
{ return CachedStrings[2342] ?? DecodeString(2342, 120468, 27);
}
public static string GetText2343()
{ return CachedStrings[2343] ?? DecodeString(2343, 120495, 9);
}
public static string GetText2344()
{ return CachedStrings[2344] ?? DecodeString(2344, 120504, 5);
}
public static string GetText2345()
{ return CachedStrings[2345] ?? DecodeString(2345, 120509, 19);
}
public static string GetText2346()
{ return CachedStrings[2346] ?? DecodeString(2346, 120528, 8);
}
/// <summary>
/// A third argument of 3 moves the next getter's second argument from 120536 to 120539.
/// </summary>
public static string GetText2347()
{ return CachedStrings[2347] ?? DecodeString(2347, 120536, 3);
}
public static string GetText2348()
{ return CachedStrings[2348] ?? DecodeString(2348, 120539, 7);
}
public static string GetText2349()
{ return CachedStrings[2349] ?? DecodeString(2349, 120546, 9);
}
public static string GetText2350()
{ return CachedStrings[2350] ?? DecodeString(2350, 120555, 9);
}
public static string GetText2351()
{ return CachedStrings[2351] ?? DecodeString(2351, 120564, 4);
}
public static string GetText2352()
{ return CachedStrings[2352] ?? DecodeString(2352, 120568, 16);
}
public static string GetText2353()
{ return CachedStrings[2353] ?? DecodeString(2353, 120584, 9);
}
public static string GetText2354()
{ return CachedStrings[2354] ?? DecodeString(2354, 120593, 8);
}
public static string GetText2355()
{ return CachedStrings[2355] ?? DecodeString(2355, 120601, 23);
}
public static string GetText2356()
{ return CachedStrings[2356] ?? DecodeString(2356, 120624, 32);
}
public static string GetText2357()
{ return CachedStrings[2357] ?? DecodeString(2357, 120656, 44);
}
public static string GetText2358()
{ return CachedStrings[2358] ?? DecodeString(2358, 120700, 59);
}
public static string GetText2359()
{ return CachedStrings[2359] ?? DecodeString(2359, 120759, 104);
}
public static string GetText2360()
{ return CachedStrings[2360] ?? DecodeString(2360, 120863, 103);
}
/// <summary>
/// GetText2361 and GetText2362 both pass 83. Their second arguments, 120966 and 121049, are 83
/// apart, and GetText2363 starts at 121132.
/// </summary>
public static string GetText2361()
{ return CachedStrings[2361] ?? DecodeString(2361, 120966, 83);
}
public static string GetText2362()
{ return CachedStrings[2362] ?? DecodeString(2362, 121049, 83);
}
public static string GetText2363()
{ return CachedStrings[2363] ?? DecodeString(2363, 121132, 19);
}
public static string GetText2364()
{ return CachedStrings[2364] ?? DecodeString(2364, 121151, 49);
}
public static string GetText2365()
{ return CachedStrings[2365] ?? DecodeString(2365, 121200, 136);
}
public static string GetText2366()
{ return CachedStrings[2366] ?? DecodeString(2366, 121336, 29);
}
public static string GetText2367()
{ return CachedStrings[2367] ?? DecodeString(2367, 121365, 23);
}
public static string GetText2368()
{ return CachedStrings[2368] ?? DecodeString(2368, 121388, 79);
}
public static string GetText2369()
{ return CachedStrings[2369] ?? DecodeString(2369, 121467, 55);
}
public static string GetText2370()
{ return CachedStrings[2370] ?? DecodeString(2370, 121522, 64);
}
public static string GetText2371()
{ return CachedStrings[2371] ?? DecodeString(2371, 121586, 86);
}
public static string GetText2372()
{ return CachedStrings[2372] ?? DecodeString(2372, 121672, 75);
}
public static string GetText2373()
{ return CachedStrings[2373] ?? DecodeString(2373, 121747, 49);
}
public static string GetText2374()
{ return CachedStrings[2374] ?? DecodeString(2374, 121796, 47);
}
public static string GetText2375()
{ return CachedStrings[2375] ?? DecodeString(2375, 121843, 39);
}
public static string GetText2376()
{ return CachedStrings[2376] ?? DecodeString(2376, 121882, 34);
}
/// <summary>
/// 121916 + 177 = 122093, the second argument of GetText2378.
/// </summary>
public static string GetText2377()
{ return CachedStrings[2377] ?? DecodeString(2377, 121916, 177);
}
public static string GetText2378()
{ return CachedStrings[2378] ?? DecodeString(2378, 122093, 27);
}
public static string GetText2379()
{ return CachedStrings[2379] ?? DecodeString(2379, 122120, 138);
}
public static string GetText2380()
{ return CachedStrings[2380] ?? DecodeString(2380, 122258, 85);
}
public static string GetText2381()
{ return CachedStrings[2381] ?? DecodeString(2381, 122343, 56);
}
/// <summary>
/// The third argument 56 repeats for GetText2381 and GetText2382, so the second arguments go
/// 122343, then 122399, then 122455 for GetText2383.
/// </summary>
public static string GetText2382()
{ return CachedStrings[2382] ?? DecodeString(2382, 122399, 56);
}
public static string GetText2383()
{ return CachedStrings[2383] ?? DecodeString(2383, 122455, 42);
}
public static string GetText2384()
{ return CachedStrings[2384] ?? DecodeString(2384, 122497, 106);
}
public static string GetText2385()
{ return CachedStrings[2385] ?? DecodeString(2385, 122603, 98);
}
public static string GetText2386()
{ return CachedStrings[2386] ?? DecodeString(2386, 122701, 114);
}
public static string GetText2387()
{ return CachedStrings[2387] ?? DecodeString(2387, 122815, 11);
}
public static string GetText2388()
{ return CachedStrings[2388] ?? DecodeString(2388, 122826, 5);
}
public static string GetText2389()
{ return CachedStrings[2389] ?? DecodeString(2389, 122831, 8);
}
/// <summary>
/// GetText2389, GetText2390 and GetText2391 each pass 8. Their second arguments go 122831, 122839
/// and 122847, and GetText2392 starts at 122855.
/// </summary>
public static string GetText2390()
{ return CachedStrings[2390] ?? DecodeString(2390, 122839, 8);
}
public static string GetText2391()
{ return CachedStrings[2391] ?? DecodeString(2391, 122847, 8);
}
public static string GetText2392()
{ return CachedStrings[2392] ?? DecodeString(2392, 122855, 9);
}
public static string GetText2393()
{ return CachedStrings[2393] ?? DecodeString(2393, 122864, 21);
}
public static string GetText2394()
{ return CachedStrings[2394] ?? DecodeString(2394, 122885, 8);
}
public static string GetText2395()
{ return CachedStrings[2395] ?? DecodeString(2395, 122893, 16);
}
public static string GetText2396()
{ return CachedStrings[2396] ?? DecodeString(2396, 122909, 55);
}
/// <summary>
/// 122964 + 130 = 123094, the second argument of GetText2398.
/// </summary>
public static string GetText2397()
{ return CachedStrings[2397] ?? DecodeString(2397, 122964, 130);
}
public static string GetText2398()
{ return CachedStrings[2398] ?? DecodeString(2398, 123094, 12);
}
public static string GetText2399()
{ return CachedStrings[2399] ?? DecodeString(2399, 123106, 36);
}
public static string GetText2400()
{ return CachedStrings[2400] ?? DecodeString(2400, 123142, 51);
}
/// <summary>
/// 123193 + 162 = 123355, the second argument of GetText2402.
/// </summary>
public static string GetText2401()
{ return CachedStrings[2401] ?? DecodeString(2401, 123193, 162);
}
public static string GetText2402()
{ return CachedStrings[2402] ?? DecodeString(2402, 123355, 28);
}
public static string GetText2403()
{ return CachedStrings[2403] ?? DecodeString(2403, 123383, 22);
}
public static string GetText2404()
{ return CachedStrings[2404] ?? DecodeString(2404, 123405, 23);
}
public static string GetText2405()
{ return CachedStrings[2405] ?? DecodeString(2405, 123428, 66);
}
public static string GetText2406()
{ return CachedStrings[2406] ?? DecodeString(2406, 123494, 23);
}
public static string GetText2407()
{ return CachedStrings[2407] ?? DecodeString(2407, 123517, 31);
}
public static string GetText2408()
{ return CachedStrings[2408] ?? DecodeString(2408, 123548, 11);
}
public static string GetText2409()
{ return CachedStrings[2409] ?? DecodeString(2409, 123559, 23);
}
/// <summary>
/// GetText2410 and GetText2411 both pass 9. 123582 + 9 = 123591, and 123591 + 9 = 123600 for
/// GetText2412.
/// </summary>
public static string GetText2410()
{ return CachedStrings[2410] ?? DecodeString(2410, 123582, 9);
}
public static string GetText2411()
{ return CachedStrings[2411] ?? DecodeString(2411, 123591, 9);
}
public static string GetText2412()
{ return CachedStrings[2412] ?? DecodeString(2412, 123600, 20);
}
public static string GetText2413()
{ return CachedStrings[2413] ?? DecodeString(2413, 123620, 9);
}
public static string GetText2414()
{ return CachedStrings[2414] ?? DecodeString(2414, 123629, 8);
}
public static string GetText2415()
{ return CachedStrings[2415] ?? DecodeString(2415, 123637, 32);
}
public static string GetText2416()
{ return CachedStrings[2416] ?? DecodeString(2416, 123669, 24);
}
public static string GetText2417()
{ return CachedStrings[2417] ?? DecodeString(2417, 123693, 12);
}
public static string GetText2418()
{ return CachedStrings[2418] ?? DecodeString(2418, 123705, 15);
}
public static string GetText2419()
{ return CachedStrings[2419] ?? DecodeString(2419, 123720, 76);
}
public static string GetText2420()
{ return CachedStrings[2420] ?? DecodeString(2420, 123796, 18);
}
public static string GetText2421()
{ return CachedStrings[2421] ?? DecodeString(2421, 123814, 9);
}
public static string GetText2422()
{ return CachedStrings[2422] ?? DecodeString(2422, 123823, 33);
}
public static string GetText2423()
{ return CachedStrings[2423] ?? DecodeString(2423, 123856, 24);
}
public static string GetText2424()
{ return CachedStrings[2424] ?? DecodeString(2424, 123880, 55);
}
public static string GetText2425()
{ return CachedStrings[2425] ?? DecodeString(2425, 123935, 38);
}
public static string GetText2426()
{ return CachedStrings[2426] ?? DecodeString(2426, 123973, 83);
}
public static string GetText2427()
{ return CachedStrings[2427] ?? DecodeString(2427, 124056, 21);
}
public static string GetText2428()
{ return CachedStrings[2428] ?? DecodeString(2428, 124077, 25);
}
public static string GetText2429()
{ return CachedStrings[2429] ?? DecodeString(2429, 124102, 67);
}
public static string GetText2430()
{ return CachedStrings[2430] ?? DecodeString(2430, 124169, 35);
}
public static string GetText2431()
{ return CachedStrings[2431] ?? DecodeString(2431, 124204, 89);
}
/// <summary>
/// GetText2432 and GetText2433 both pass 87. 124293 + 87 = 124380, and 124380 + 87 = 124467 for
/// GetText2434.
/// </summary>
public static string GetText2432()
{ return CachedStrings[2432] ?? DecodeString(2432, 124293, 87);
}
public static string GetText2433()
{ return CachedStrings[2433] ?? DecodeString(2433, 124380, 87);
}
public static string GetText2434()
{ return CachedStrings[2434] ?? DecodeString(2434, 124467, 14);
}
public static string GetText2435()
{ return CachedStrings[2435] ?? DecodeString(2435, 124481, 34);
}
public static string GetText2436()
{ return CachedStrings[2436] ?? DecodeString(2436, 124515, 71);
}
public static string GetText2437()
{ return CachedStrings[2437] ?? DecodeString(2437, 124586, 94);
}
public static string GetText2438()
{ return CachedStrings[2438] ?? DecodeString(2438, 124680, 19);
}
public static string GetText2439()
{ return CachedStrings[2439] ?? DecodeString(2439, 124699, 13);
}
public static string GetText2440()
{ return CachedStrings[2440] ?? DecodeString(2440, 124712, 20);
}
public static string GetText2441()
{ return CachedStrings[2441] ?? DecodeString(2441, 124732, 15);
}
public static string GetText2442()
{ return CachedStrings[2442] ?? DecodeString(2442, 124747, 73);
}
public static string GetText2443()
{ return CachedStrings[2443] ?? DecodeString(2443, 124820, 110);
}
/// <summary>
/// Another large pair. 124930 + 229 = 125159 for GetText2445, then 125159 + 421 = 125580 for
/// GetText2446.
/// </summary>
public static string GetText2444()
{ return CachedStrings[2444] ?? DecodeString(2444, 124930, 229);
}
public static string GetText2445()
{ return CachedStrings[2445] ?? DecodeString(2445, 125159, 421);
}
public static string GetText2446()
{ return CachedStrings[2446] ?? DecodeString(2446, 125580, 35);
}
public static string GetText2447()
{ return CachedStrings[2447] ?? DecodeString(2447, 125615, 105);
}
public static string GetText2448()
{ return CachedStrings[2448] ?? DecodeString(2448, 125720, 62);
}
public static string GetText2449()
{ return CachedStrings[2449] ?? DecodeString(2449, 125782, 110);
}
public static string GetText2450()
{ return CachedStrings[2450] ?? DecodeString(2450, 125892, 29);
}
public static string GetText2451()
{ return CachedStrings[2451] ?? DecodeString(2451, 125921, 31);
}
public static string GetText2452()
{ return CachedStrings[2452] ?? DecodeString(2452, 125952, 34);
}
/// <summary>
/// 125986 + 124 = 126110, the second argument of GetText2454.
/// </summary>
public static string GetText2453()
{ return CachedStrings[2453] ?? DecodeString(2453, 125986, 124);
}
public static string GetText2454()
{ return CachedStrings[2454] ?? DecodeString(2454, 126110, 39);
}
public static string GetText2455()
{ return CachedStrings[2455] ?? DecodeString(2455, 126149, 44);
}
public static string GetText2456()
{ return CachedStrings[2456] ?? DecodeString(2456, 126193, 7);
}
public static string GetText2457()
{ return CachedStrings[2457] ?? DecodeString(2457, 126200, 29);
}
public static string GetText2458()
{ return CachedStrings[2458] ?? DecodeString(2458, 126229, 27);
}
public static string GetText2459()
{ return CachedStrings[2459] ?? DecodeString(2459, 126256, 24);
}
public static string GetText2460()
{ return CachedStrings[2460] ?? DecodeString(2460, 126280, 25);
}
public static string GetText2461()
{ return CachedStrings[2461] ?? DecodeString(2461, 126305, 8);
}
public static string GetText2462()
{ return CachedStrings[2462] ?? DecodeString(2462, 126313, 4);
}
public static string GetText2463()
{ return CachedStrings[2463] ?? DecodeString(2463, 126317, 8);
}
/// <summary>
/// 2 is the smallest third argument among these getters. The next getter's second argument is
/// 126325 + 2 = 126327.
/// </summary>
public static string GetText2464()
{ return CachedStrings[2464] ?? DecodeString(2464, 126325, 2);
}
public static string GetText2465()
{ return CachedStrings[2465] ?? DecodeString(2465, 126327, 7);
}
public static string GetText2466()
{ return CachedStrings[2466] ?? DecodeString(2466, 126334, 3);
}
public static string GetText2467()
{ return CachedStrings[2467] ?? DecodeString(2467, 126337, 11);
}
public static string GetText2468()
{ return CachedStrings[2468] ?? DecodeString(2468, 126348, 9);
}
public static string GetText2469()
{ return CachedStrings[2469] ?? DecodeString(2469, 126357, 3);
}
public static string GetText2470()
{ return CachedStrings[2470] ?? DecodeString(2470, 126360, 21);
}
/// <summary>
/// GetText2471 and GetText2472 both pass 10. 126381 + 10 = 126391, and 126391 + 10 = 126401 for
/// GetText2473.
/// </summary>
public static string GetText2471()
{ return CachedStrings[2471] ?? DecodeString(2471, 126381, 10);
}
public static string GetText2472()
{ return CachedStrings[2472] ?? DecodeString(2472, 126391, 10);
}
public static string GetText2473()
{ return CachedStrings[2473] ?? DecodeString(2473, 126401, 24);
}
public static string GetText2474()
{ return CachedStrings[2474] ?? DecodeString(2474, 126425, 30);
}
public static string GetText2475()
{ return CachedStrings[2475] ?? DecodeString(2475, 126455, 38);
}
public static string GetText2476()
{ return CachedStrings[2476] ?? DecodeString(2476, 126493, 48);
}
public static string GetText2477()
{ return CachedStrings[2477] ?? DecodeString(2477, 126541, 107);
}
public static string GetText2478()
{ return CachedStrings[2478] ?? DecodeString(2478, 126648, 101);
}
public static string GetText2479()
{ return CachedStrings[2479] ?? DecodeString(2479, 126749, 82);
}
public static string GetText2480()
{ return CachedStrings[2480] ?? DecodeString(2480, 126831, 78);
}
public static string GetText2481()
{ return CachedStrings[2481] ?? DecodeString(2481, 126909, 15);
}
public static string GetText2482()
{ return CachedStrings[2482] ?? DecodeString(2482, 126924, 36);
}
/// <summary>
/// 126960 + 113 = 127073, the second argument of GetText2484.
/// </summary>
public static string GetText2483()
{ return CachedStrings[2483] ?? DecodeString(2483, 126960, 113);
}
public static string GetText2484()
{ return CachedStrings[2484] ?? DecodeString(2484, 127073, 26);
}
public static string GetText2485()
{ return CachedStrings[2485] ?? DecodeString(2485, 127099, 17);
}
public static string GetText2486()
{ return CachedStrings[2486] ?? DecodeString(2486, 127116, 74);
}
public static string GetText2487()
{ return CachedStrings[2487] ?? DecodeString(2487, 127190, 50);
}
public static string GetText2488()
{ return CachedStrings[2488] ?? DecodeString(2488, 127240, 68);
}
public static string GetText2489()
{ return CachedStrings[2489] ?? DecodeString(2489, 127308, 89);
}
public static string GetText2490()
{ return CachedStrings[2490] ?? DecodeString(2490, 127397, 68);
}
public static string GetText2491()
{ return CachedStrings[2491] ?? DecodeString(2491, 127465, 45);
}
public static string GetText2492()
{ return CachedStrings[2492] ?? DecodeString(2492, 127510, 42);
}
public static string GetText2493()
{ return CachedStrings[2493] ?? DecodeString(2493, 127552, 33);
}
public static string GetText2494()
{ return CachedStrings[2494] ?? DecodeString(2494, 127585, 38);
}
/// <summary>
/// 127623 + 147 = 127770, the second argument of GetText2496.
/// </summary>
public static string GetText2495()
{ return CachedStrings[2495] ?? DecodeString(2495, 127623, 147);
}
public static string GetText2496()
{ return CachedStrings[2496] ?? DecodeString(2496, 127770, 27);
}
/// <summary>
/// 127797 + 119 = 127916, where GetText2498 picks up.
/// </summary>
public static string GetText2497()
{ return CachedStrings[2497] ?? DecodeString(2497, 127797, 119);
}
public static string GetText2498()
{ return CachedStrings[2498] ?? DecodeString(2498, 127916, 81);
}
public static string GetText2499()
{ return CachedStrings[2499] ?? DecodeString(2499, 127997, 38);
}
public static string GetText2500()
{ return CachedStrings[2500] ?? DecodeString(2500, 128035, 53);
}
public static string GetText2501()
{ return CachedStrings[2501] ?? DecodeString(2501, 128088, 39);
}
public static string GetText2502()
{ return CachedStrings[2502] ?? DecodeString(2502, 128127, 106);
}
public static string GetText2503()
{ return CachedStrings[2503] ?? DecodeString(2503, 128233, 90);
}
public static string GetText2504()
{ return CachedStrings[2504] ?? DecodeString(2504, 128323, 99);
}
public static string GetText2505()
{ return CachedStrings[2505] ?? DecodeString(2505, 128422, 16);
}
public static string GetText2506()
{ return CachedStrings[2506] ?? DecodeString(2506, 128438, 3);
}
public static string GetText2507()
{ return CachedStrings[2507] ?? DecodeString(2507, 128441, 8);
}
public static string GetText2508()
{ return CachedStrings[2508] ?? DecodeString(2508, 128449, 9);
}
public static string GetText2509()
{ return CachedStrings[2509] ?? DecodeString(2509, 128458, 5);
}
public static string GetText2510()
{ return CachedStrings[2510] ?? DecodeString(2510, 128463, 6);
}
public static string GetText2511()
{ return CachedStrings[2511] ?? DecodeString(2511, 128469, 20);
}
public static string GetText2512()
{ return CachedStrings[2512] ?? DecodeString(2512, 128489, 8);
}
public static string GetText2513()
{ return CachedStrings[2513] ?? DecodeString(2513, 128497, 16);
}
public static string GetText2514()
{ return CachedStrings[2514] ?? DecodeString(2514, 128513, 48);
}
/// <summary>
/// 128561 + 141 = 128702, the second argument of GetText2516.
/// </summary>
public static string GetText2515()
{ return CachedStrings[2515] ?? DecodeString(2515, 128561, 141);
}
public static string GetText2516()
{ return CachedStrings[2516] ?? DecodeString(2516, 128702, 12);
}
public static string GetText2517()
{ return CachedStrings[2517] ?? DecodeString(2517, 128714, 39);
}
public static string GetText2518()
{ return CachedStrings[2518] ?? DecodeString(2518, 128753, 50);
}
/// <summary>
/// 128803 + 160 = 128963, the second argument of GetText2520.
/// </summary>
public static string GetText2519()
{ return CachedStrings[2519] ?? DecodeString(2519, 128803, 160);
}
public static string GetText2520()
{ return CachedStrings[2520] ?? DecodeString(2520, 128963, 32);
}
public static string GetText2521()
{ return CachedStrings[2521] ?? DecodeString(2521, 128995, 20);
}
public static string GetText2522()
{ return CachedStrings[2522] ?? DecodeString(2522, 129015, 19);
}
public static string GetText2523()
{ return CachedStrings[2523] ?? DecodeString(2523, 129034, 38);
}
public static string GetText2524()
{ return CachedStrings[2524] ?? DecodeString(2524, 129072, 10);
}
public static string GetText2525()
{ return CachedStrings[2525] ?? DecodeString(2525, 129082, 24);
}
/// <summary>
/// GetText2526 and GetText2527 both pass 11. 129106 + 11 = 129117, and 129117 + 11 = 129128 for
/// GetText2528.
/// </summary>
public static string GetText2526()
{ return CachedStrings[2526] ?? DecodeString(2526, 129106, 11);
}
public static string GetText2527()
{ return CachedStrings[2527] ?? DecodeString(2527, 129117, 11);
}
public static string GetText2528()
{ return CachedStrings[2528] ?? DecodeString(2528, 129128, 4);
}
public static string GetText2529()
{ return CachedStrings[2529] ?? DecodeString(2529, 129132, 12);
}
/// <summary>
/// GetText2530 and GetText2531 both pass 8. 129144 + 8 = 129152, and 129152 + 8 = 129160 for
/// GetText2532.
/// </summary>
public static string GetText2530()
{ return CachedStrings[2530] ?? DecodeString(2530, 129144, 8);
}
public static string GetText2531()
{ return CachedStrings[2531] ?? DecodeString(2531, 129152, 8);
}
public static string GetText2532()
{ return CachedStrings[2532] ?? DecodeString(2532, 129160, 17);
}
/// <summary>
/// GetText2533 closes the group. 129177 + 13 = 129190, and no getter here passes 129190 as its
/// second argument, so no later getter in this group chains from it. Like every getter above, it
/// decodes only when slot 2533 is null.
/// </summary>
public static string GetText2533()
{ return CachedStrings[2533] ?? DecodeString(2533, 129177, 13);
}
	}
}
