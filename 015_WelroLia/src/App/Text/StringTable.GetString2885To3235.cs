/*
 * Hands out numbered strings through 351 static accessors, GetString2885 to GetString3235. Each
 * one reads its slot in the shared CachedStrings table and calls DecodeString only when that slot
 * is null. The number in each method name is also the cache index and DecodeString's first
 * argument, so the three must stay equal. Across consecutive accessors, DecodeString's second
 * argument is a running total: it equals the previous call's second argument plus the previous
 * call's third argument. The total climbs from 146286 to 167392 and ends at 167617 after the last
 * call's third argument. The accessors touch no state other than CachedStrings and the
 * DecodeString call.
 */
namespace App.Text;

internal partial class StringTable
{
	public static string GetString2885()
	{
		// The ?? operator evaluates DecodeString(2885, 146286, 13) only when CachedStrings[2885]
		// is null, so a filled slot is returned after a single index read. Whatever DecodeString
		// returns, null included, goes straight back to the caller. 146286 is the smallest second
		// argument among these accessors and starts the running total.
		return CachedStrings[2885] ?? DecodeString(2885, 146286, 13);
	}

	public static string GetString2886()
	{
		// 146299 is fixed by the call above: 146286 + 13 = 146299. Changing the 13 in
		// GetString2885 would leave this value, and every later one, out of step with the running
		// total.
		return CachedStrings[2886] ?? DecodeString(2886, 146299, 10);
	}

	public static string GetString2887()
	{
		// 146309 = 146299 + 10, using the third argument of GetString2886. The total advances by
		// exactly the previous third argument each time, never by a fixed stride.
		return CachedStrings[2887] ?? DecodeString(2887, 146309, 56);
	}

	public static string GetString2888()
	{
		// Worked step: 146309 + 56 = 146365, so GetString2887's third argument of 56 is what puts
		// this call's second argument at 146365.
		return CachedStrings[2888] ?? DecodeString(2888, 146365, 84);
	}

	public static string GetString2889()
	{
		// 227 is among the larger third arguments, yet the next call still follows the same rule:
		// 146449 + 227 = 146676 in GetString2890.
		return CachedStrings[2889] ?? DecodeString(2889, 146449, 227);
	}

	public static string GetString2890()
	{
		// 443 is one of five third arguments above 400 among these accessors (443, 416, 421, 485
		// and 820). GetString2891 starts at 146676 + 443 = 147119.
		return CachedStrings[2890] ?? DecodeString(2890, 146676, 443);
	}

	public static string GetString2891()
	{
		return CachedStrings[2891] ?? DecodeString(2891, 147119, 74);
	}

	public static string GetString2892()
	{
		return CachedStrings[2892] ?? DecodeString(2892, 147193, 62);
	}

	public static string GetString2893()
	{
		// 147255 + 108 = 147363, the second argument of GetString2894, so three-digit third
		// arguments shift the total by the same rule as small ones.
		return CachedStrings[2893] ?? DecodeString(2893, 147255, 108);
	}

	public static string GetString2894()
	{
		return CachedStrings[2894] ?? DecodeString(2894, 147363, 21);
	}

	public static string GetString2895()
	{
		// 147384 + 26 = 147410 becomes GetString2896's second argument, and that call's 25 then
		// gives 147435.
		return CachedStrings[2895] ?? DecodeString(2895, 147384, 26);
	}

	public static string GetString2896()
	{
		return CachedStrings[2896] ?? DecodeString(2896, 147410, 25);
	}

	public static string GetString2897()
	{
		return CachedStrings[2897] ?? DecodeString(2897, 147435, 116);
	}

	public static string GetString2898()
	{
		return CachedStrings[2898] ?? DecodeString(2898, 147551, 32);
	}

	public static string GetString2899()
	{
		return CachedStrings[2899] ?? DecodeString(2899, 147583, 41);
	}

	public static string GetString2900()
	{
		// The first argument 2900 must match both the CachedStrings index and the method name. If
		// an accessor were copied and only one of them changed, it would test one slot and hand
		// DecodeString a different number. Here 147624 + 8 = 147632 feeds GetString2901.
		return CachedStrings[2900] ?? DecodeString(2900, 147624, 8);
	}

	public static string GetString2901()
	{
		return CachedStrings[2901] ?? DecodeString(2901, 147632, 28);
	}

	public static string GetString2902()
	{
		return CachedStrings[2902] ?? DecodeString(2902, 147660, 30);
	}

	public static string GetString2903()
	{
		return CachedStrings[2903] ?? DecodeString(2903, 147690, 26);
	}

	public static string GetString2904()
	{
		return CachedStrings[2904] ?? DecodeString(2904, 147716, 25);
	}

	public static string GetString2905()
	{
		return CachedStrings[2905] ?? DecodeString(2905, 147741, 11);
	}

	public static string GetString2906()
	{
		// A third argument of 4 moves the running total only from 147752 to 147756, the value
		// GetString2907 passes as its second argument.
		return CachedStrings[2906] ?? DecodeString(2906, 147752, 4);
	}

	public static string GetString2907()
	{
		return CachedStrings[2907] ?? DecodeString(2907, 147756, 15);
	}

	public static string GetString2908()
	{
		return CachedStrings[2908] ?? DecodeString(2908, 147771, 12);
	}

	public static string GetString2909()
	{
		// 3 is the second-smallest third argument here, after the 2 in GetString3111; 147783 + 3 =
		// 147786 is GetString2910's second argument.
		return CachedStrings[2909] ?? DecodeString(2909, 147783, 3);
	}

	public static string GetString2910()
	{
		return CachedStrings[2910] ?? DecodeString(2910, 147786, 26);
	}

	public static string GetString2911()
	{
		// 147812 + 10 = 147822, and the 7 in GetString2912 then gives 147829 for GetString2913.
		return CachedStrings[2911] ?? DecodeString(2911, 147812, 10);
	}

	public static string GetString2912()
	{
		return CachedStrings[2912] ?? DecodeString(2912, 147822, 7);
	}

	public static string GetString2913()
	{
		return CachedStrings[2913] ?? DecodeString(2913, 147829, 19);
	}

	public static string GetString2914()
	{
		// 147848 + 47 = 147895 links this call to GetString2915, the same step rule that holds for
		// all 351 accessors.
		return CachedStrings[2914] ?? DecodeString(2914, 147848, 47);
	}

	public static string GetString2915()
	{
		return CachedStrings[2915] ?? DecodeString(2915, 147895, 53);
	}

	public static string GetString2916()
	{
		return CachedStrings[2916] ?? DecodeString(2916, 147948, 62);
	}

	public static string GetString2917()
	{
		// After 117 the total reaches 148010 + 117 = 148127, the second argument GetString2918
		// uses.
		return CachedStrings[2917] ?? DecodeString(2917, 148010, 117);
	}

	public static string GetString2918()
	{
		return CachedStrings[2918] ?? DecodeString(2918, 148127, 110);
	}

	public static string GetString2919()
	{
		return CachedStrings[2919] ?? DecodeString(2919, 148237, 87);
	}

	public static string GetString2920()
	{
		// 148324 + 100 = 148424 for GetString2921; a round third argument gets no special
		// treatment in the chain.
		return CachedStrings[2920] ?? DecodeString(2920, 148324, 100);
	}

	public static string GetString2921()
	{
		return CachedStrings[2921] ?? DecodeString(2921, 148424, 27);
	}

	public static string GetString2922()
	{
		return CachedStrings[2922] ?? DecodeString(2922, 148451, 62);
	}

	public static string GetString2923()
	{
		// 148513 + 145 = 148658 carries into GetString2924. The same 145 appears again as the
		// third argument of GetString2954.
		return CachedStrings[2923] ?? DecodeString(2923, 148513, 145);
	}

	public static string GetString2924()
	{
		return CachedStrings[2924] ?? DecodeString(2924, 148658, 44);
	}

	public static string GetString2925()
	{
		return CachedStrings[2925] ?? DecodeString(2925, 148702, 39);
	}

	public static string GetString2926()
	{
		return CachedStrings[2926] ?? DecodeString(2926, 148741, 78);
	}

	public static string GetString2927()
	{
		return CachedStrings[2927] ?? DecodeString(2927, 148819, 60);
	}

	public static string GetString2928()
	{
		return CachedStrings[2928] ?? DecodeString(2928, 148879, 86);
	}

	public static string GetString2929()
	{
		// 148965 + 108 = 149073 for GetString2930, whose 78 then gives 149151.
		return CachedStrings[2929] ?? DecodeString(2929, 148965, 108);
	}

	public static string GetString2930()
	{
		return CachedStrings[2930] ?? DecodeString(2930, 149073, 78);
	}

	public static string GetString2931()
	{
		return CachedStrings[2931] ?? DecodeString(2931, 149151, 67);
	}

	public static string GetString2932()
	{
		return CachedStrings[2932] ?? DecodeString(2932, 149218, 43);
	}

	public static string GetString2933()
	{
		return CachedStrings[2933] ?? DecodeString(2933, 149261, 35);
	}

	public static string GetString2934()
	{
		return CachedStrings[2934] ?? DecodeString(2934, 149296, 43);
	}

	public static string GetString2935()
	{
		// 174 moves the total from 149339 to 149513, the second argument of GetString2936.
		return CachedStrings[2935] ?? DecodeString(2935, 149339, 174);
	}

	public static string GetString2936()
	{
		return CachedStrings[2936] ?? DecodeString(2936, 149513, 34);
	}

	public static string GetString2937()
	{
		return CachedStrings[2937] ?? DecodeString(2937, 149547, 129);
	}

	public static string GetString2938()
	{
		return CachedStrings[2938] ?? DecodeString(2938, 149676, 114);
	}

	public static string GetString2939()
	{
		// 149790 + 52 = 149842 is GetString2940's second argument.
		return CachedStrings[2939] ?? DecodeString(2939, 149790, 52);
	}

	public static string GetString2940()
	{
		return CachedStrings[2940] ?? DecodeString(2940, 149842, 64);
	}

	public static string GetString2941()
	{
		return CachedStrings[2941] ?? DecodeString(2941, 149906, 56);
	}

	public static string GetString2942()
	{
		return CachedStrings[2942] ?? DecodeString(2942, 149962, 110);
	}

	public static string GetString2943()
	{
		return CachedStrings[2943] ?? DecodeString(2943, 150072, 116);
	}

	public static string GetString2944()
	{
		// 150188 + 135 = 150323 sets GetString2945's second argument; 135 appears again as the
		// third argument of GetString3127.
		return CachedStrings[2944] ?? DecodeString(2944, 150188, 135);
	}

	public static string GetString2945()
	{
		return CachedStrings[2945] ?? DecodeString(2945, 150323, 17);
	}

	public static string GetString2946()
	{
		return CachedStrings[2946] ?? DecodeString(2946, 150340, 7);
	}

	public static string GetString2947()
	{
		// GetString2946 to GetString2949 use third arguments 7, 6, 6 and 7, so their second
		// arguments step 150340, 150347, 150353, 150359 and then 150366 in GetString2950.
		return CachedStrings[2947] ?? DecodeString(2947, 150347, 6);
	}

	public static string GetString2948()
	{
		return CachedStrings[2948] ?? DecodeString(2948, 150353, 6);
	}

	public static string GetString2949()
	{
		return CachedStrings[2949] ?? DecodeString(2949, 150359, 7);
	}

	public static string GetString2950()
	{
		return CachedStrings[2950] ?? DecodeString(2950, 150366, 31);
	}

	public static string GetString2951()
	{
		// 150397 + 5 = 150402 for GetString2952. The short third arguments from GetString2945 to
		// GetString2951 add 17 + 7 + 6 + 6 + 7 + 31 + 5 = 79, taking the total from 150323 to
		// 150402.
		return CachedStrings[2951] ?? DecodeString(2951, 150397, 5);
	}

	public static string GetString2952()
	{
		return CachedStrings[2952] ?? DecodeString(2952, 150402, 12);
	}

	public static string GetString2953()
	{
		return CachedStrings[2953] ?? DecodeString(2953, 150414, 48);
	}

	public static string GetString2954()
	{
		return CachedStrings[2954] ?? DecodeString(2954, 150462, 145);
	}

	public static string GetString2955()
	{
		return CachedStrings[2955] ?? DecodeString(2955, 150607, 12);
	}

	public static string GetString2956()
	{
		// 150619 + 42 = 150661 for GetString2957.
		return CachedStrings[2956] ?? DecodeString(2956, 150619, 42);
	}

	public static string GetString2957()
	{
		return CachedStrings[2957] ?? DecodeString(2957, 150661, 44);
	}

	public static string GetString2958()
	{
		// 150705 + 159 = 150864, GetString2959's second argument; 159 also appears at
		// GetString3208 and GetString3210.
		return CachedStrings[2958] ?? DecodeString(2958, 150705, 159);
	}

	public static string GetString2959()
	{
		return CachedStrings[2959] ?? DecodeString(2959, 150864, 38);
	}

	public static string GetString2960()
	{
		return CachedStrings[2960] ?? DecodeString(2960, 150902, 20);
	}

	public static string GetString2961()
	{
		return CachedStrings[2961] ?? DecodeString(2961, 150922, 19);
	}

	public static string GetString2962()
	{
		return CachedStrings[2962] ?? DecodeString(2962, 150941, 58);
	}

	public static string GetString2963()
	{
		return CachedStrings[2963] ?? DecodeString(2963, 150999, 20);
	}

	public static string GetString2964()
	{
		return CachedStrings[2964] ?? DecodeString(2964, 151019, 31);
	}

	public static string GetString2965()
	{
		// 151050 + 15 = 151065 is where GetString2966 picks up the running total.
		return CachedStrings[2965] ?? DecodeString(2965, 151050, 15);
	}

	public static string GetString2966()
	{
		return CachedStrings[2966] ?? DecodeString(2966, 151065, 23);
	}

	public static string GetString2967()
	{
		return CachedStrings[2967] ?? DecodeString(2967, 151088, 35);
	}

	public static string GetString2968()
	{
		return CachedStrings[2968] ?? DecodeString(2968, 151123, 18);
	}

	public static string GetString2969()
	{
		return CachedStrings[2969] ?? DecodeString(2969, 151141, 15);
	}

	public static string GetString2970()
	{
		// Worked step: 151156 + 84 = 151240 for GetString2971; 84 is also the third argument of
		// GetString2888, GetString3134 and GetString3187.
		return CachedStrings[2970] ?? DecodeString(2970, 151156, 84);
	}

	public static string GetString2971()
	{
		return CachedStrings[2971] ?? DecodeString(2971, 151240, 23);
	}

	public static string GetString2972()
	{
		return CachedStrings[2972] ?? DecodeString(2972, 151263, 41);
	}

	public static string GetString2973()
	{
		return CachedStrings[2973] ?? DecodeString(2973, 151304, 56);
	}

	public static string GetString2974()
	{
		return CachedStrings[2974] ?? DecodeString(2974, 151360, 37);
	}

	public static string GetString2975()
	{
		return CachedStrings[2975] ?? DecodeString(2975, 151397, 52);
	}

	public static string GetString2976()
	{
		return CachedStrings[2976] ?? DecodeString(2976, 151449, 18);
	}

	public static string GetString2977()
	{
		// 151467 + 43 = 151510, passed on by GetString2978.
		return CachedStrings[2977] ?? DecodeString(2977, 151467, 43);
	}

	public static string GetString2978()
	{
		return CachedStrings[2978] ?? DecodeString(2978, 151510, 25);
	}

	public static string GetString2979()
	{
		return CachedStrings[2979] ?? DecodeString(2979, 151535, 59);
	}

	public static string GetString2980()
	{
		return CachedStrings[2980] ?? DecodeString(2980, 151594, 66);
	}

	public static string GetString2981()
	{
		return CachedStrings[2981] ?? DecodeString(2981, 151660, 57);
	}

	public static string GetString2982()
	{
		return CachedStrings[2982] ?? DecodeString(2982, 151717, 59);
	}

	public static string GetString2983()
	{
		// 151776 + 81 = 151857 for GetString2984.
		return CachedStrings[2983] ?? DecodeString(2983, 151776, 81);
	}

	public static string GetString2984()
	{
		return CachedStrings[2984] ?? DecodeString(2984, 151857, 18);
	}

	public static string GetString2985()
	{
		return CachedStrings[2985] ?? DecodeString(2985, 151875, 16);
	}

	public static string GetString2986()
	{
		return CachedStrings[2986] ?? DecodeString(2986, 151891, 61);
	}

	public static string GetString2987()
	{
		return CachedStrings[2987] ?? DecodeString(2987, 151952, 88);
	}

	public static string GetString2988()
	{
		// 229 here and 416 in the next accessor are back-to-back large values: 152040 + 229 =
		// 152269, then 152269 + 416 = 152685 in GetString2990.
		return CachedStrings[2988] ?? DecodeString(2988, 152040, 229);
	}

	public static string GetString2989()
	{
		return CachedStrings[2989] ?? DecodeString(2989, 152269, 416);
	}

	public static string GetString2990()
	{
		return CachedStrings[2990] ?? DecodeString(2990, 152685, 31);
	}

	public static string GetString2991()
	{
		return CachedStrings[2991] ?? DecodeString(2991, 152716, 64);
	}

	public static string GetString2992()
	{
		return CachedStrings[2992] ?? DecodeString(2992, 152780, 68);
	}

	public static string GetString2993()
	{
		return CachedStrings[2993] ?? DecodeString(2993, 152848, 89);
	}

	public static string GetString2994()
	{
		// 152937 + 35 = 152972 becomes GetString2995's second argument.
		return CachedStrings[2994] ?? DecodeString(2994, 152937, 35);
	}

	public static string GetString2995()
	{
		return CachedStrings[2995] ?? DecodeString(2995, 152972, 40);
	}

	public static string GetString2996()
	{
		return CachedStrings[2996] ?? DecodeString(2996, 153012, 30);
	}

	public static string GetString2997()
	{
		return CachedStrings[2997] ?? DecodeString(2997, 153042, 104);
	}

	public static string GetString2998()
	{
		return CachedStrings[2998] ?? DecodeString(2998, 153146, 39);
	}

	public static string GetString2999()
	{
		return CachedStrings[2999] ?? DecodeString(2999, 153185, 46);
	}

	public static string GetString3000()
	{
		// From 146286 to 153231 the total has grown by 6945 over the 115 accessors GetString2885
		// through GetString2999. This call adds 8 more, giving 153239.
		return CachedStrings[3000] ?? DecodeString(3000, 153231, 8);
	}

	public static string GetString3001()
	{
		return CachedStrings[3001] ?? DecodeString(3001, 153239, 37);
	}

	public static string GetString3002()
	{
		return CachedStrings[3002] ?? DecodeString(3002, 153276, 31);
	}

	public static string GetString3003()
	{
		return CachedStrings[3003] ?? DecodeString(3003, 153307, 30);
	}

	public static string GetString3004()
	{
		return CachedStrings[3004] ?? DecodeString(3004, 153337, 29);
	}

	public static string GetString3005()
	{
		return CachedStrings[3005] ?? DecodeString(3005, 153366, 7);
	}

	public static string GetString3006()
	{
		// 153373 + 15 = 153388 for GetString3007.
		return CachedStrings[3006] ?? DecodeString(3006, 153373, 15);
	}

	public static string GetString3007()
	{
		return CachedStrings[3007] ?? DecodeString(3007, 153388, 26);
	}

	public static string GetString3008()
	{
		return CachedStrings[3008] ?? DecodeString(3008, 153414, 20);
	}

	public static string GetString3009()
	{
		return CachedStrings[3009] ?? DecodeString(3009, 153434, 50);
	}

	public static string GetString3010()
	{
		return CachedStrings[3010] ?? DecodeString(3010, 153484, 51);
	}

	public static string GetString3011()
	{
		return CachedStrings[3011] ?? DecodeString(3011, 153535, 69);
	}

	public static string GetString3012()
	{
		// 153604 + 149 = 153753, the second argument of GetString3013.
		return CachedStrings[3012] ?? DecodeString(3012, 153604, 149);
	}

	public static string GetString3013()
	{
		return CachedStrings[3013] ?? DecodeString(3013, 153753, 127);
	}

	public static string GetString3014()
	{
		return CachedStrings[3014] ?? DecodeString(3014, 153880, 94);
	}

	public static string GetString3015()
	{
		return CachedStrings[3015] ?? DecodeString(3015, 153974, 93);
	}

	public static string GetString3016()
	{
		return CachedStrings[3016] ?? DecodeString(3016, 154067, 26);
	}

	public static string GetString3017()
	{
		return CachedStrings[3017] ?? DecodeString(3017, 154093, 75);
	}

	public static string GetString3018()
	{
		// 154168 + 147 = 154315 leads into GetString3019; 147 recurs at GetString3038.
		return CachedStrings[3018] ?? DecodeString(3018, 154168, 147);
	}

	public static string GetString3019()
	{
		return CachedStrings[3019] ?? DecodeString(3019, 154315, 39);
	}

	public static string GetString3020()
	{
		return CachedStrings[3020] ?? DecodeString(3020, 154354, 24);
	}

	public static string GetString3021()
	{
		return CachedStrings[3021] ?? DecodeString(3021, 154378, 90);
	}

	public static string GetString3022()
	{
		return CachedStrings[3022] ?? DecodeString(3022, 154468, 64);
	}

	public static string GetString3023()
	{
		return CachedStrings[3023] ?? DecodeString(3023, 154532, 82);
	}

	public static string GetString3024()
	{
		// 154614 + 114 = 154728 for GetString3025.
		return CachedStrings[3024] ?? DecodeString(3024, 154614, 114);
	}

	public static string GetString3025()
	{
		return CachedStrings[3025] ?? DecodeString(3025, 154728, 83);
	}

	public static string GetString3026()
	{
		return CachedStrings[3026] ?? DecodeString(3026, 154811, 67);
	}

	public static string GetString3027()
	{
		return CachedStrings[3027] ?? DecodeString(3027, 154878, 49);
	}

	public static string GetString3028()
	{
		return CachedStrings[3028] ?? DecodeString(3028, 154927, 36);
	}

	public static string GetString3029()
	{
		return CachedStrings[3029] ?? DecodeString(3029, 154963, 57);
	}

	public static string GetString3030()
	{
		// 175 carries the total from 155020 to 155195, which GetString3031 passes on.
		return CachedStrings[3030] ?? DecodeString(3030, 155020, 175);
	}

	public static string GetString3031()
	{
		return CachedStrings[3031] ?? DecodeString(3031, 155195, 131);
	}

	public static string GetString3032()
	{
		return CachedStrings[3032] ?? DecodeString(3032, 155326, 128);
	}

	public static string GetString3033()
	{
		return CachedStrings[3033] ?? DecodeString(3033, 155454, 49);
	}

	public static string GetString3034()
	{
		// 155503 + 67 = 155570 is GetString3035's second argument.
		return CachedStrings[3034] ?? DecodeString(3034, 155503, 67);
	}

	public static string GetString3035()
	{
		return CachedStrings[3035] ?? DecodeString(3035, 155570, 58);
	}

	public static string GetString3036()
	{
		return CachedStrings[3036] ?? DecodeString(3036, 155628, 106);
	}

	public static string GetString3037()
	{
		// 155734 + 136 = 155870 in GetString3038, and that call's 147 then gives 156017 for
		// GetString3039.
		return CachedStrings[3037] ?? DecodeString(3037, 155734, 136);
	}

	public static string GetString3038()
	{
		return CachedStrings[3038] ?? DecodeString(3038, 155870, 147);
	}

	public static string GetString3039()
	{
		return CachedStrings[3039] ?? DecodeString(3039, 156017, 26);
	}

	public static string GetString3040()
	{
		return CachedStrings[3040] ?? DecodeString(3040, 156043, 8);
	}

	public static string GetString3041()
	{
		return CachedStrings[3041] ?? DecodeString(3041, 156051, 28);
	}

	public static string GetString3042()
	{
		return CachedStrings[3042] ?? DecodeString(3042, 156079, 9);
	}

	public static string GetString3043()
	{
		return CachedStrings[3043] ?? DecodeString(3043, 156088, 15);
	}

	public static string GetString3044()
	{
		return CachedStrings[3044] ?? DecodeString(3044, 156103, 43);
	}

	public static string GetString3045()
	{
		// 156146 + 148 = 156294, so GetString3046 begins where this call's third argument brings
		// the total.
		return CachedStrings[3045] ?? DecodeString(3045, 156146, 148);
	}

	public static string GetString3046()
	{
		return CachedStrings[3046] ?? DecodeString(3046, 156294, 42);
	}

	public static string GetString3047()
	{
		return CachedStrings[3047] ?? DecodeString(3047, 156336, 48);
	}

	public static string GetString3048()
	{
		// 156384 + 153 = 156537 for GetString3049; 153 appears again at GetString3159.
		return CachedStrings[3048] ?? DecodeString(3048, 156384, 153);
	}

	public static string GetString3049()
	{
		return CachedStrings[3049] ?? DecodeString(3049, 156537, 35);
	}

	public static string GetString3050()
	{
		return CachedStrings[3050] ?? DecodeString(3050, 156572, 14);
	}

	public static string GetString3051()
	{
		return CachedStrings[3051] ?? DecodeString(3051, 156586, 17);
	}

	public static string GetString3052()
	{
		return CachedStrings[3052] ?? DecodeString(3052, 156603, 57);
	}

	public static string GetString3053()
	{
		return CachedStrings[3053] ?? DecodeString(3053, 156660, 20);
	}

	public static string GetString3054()
	{
		// 156680 + 26 = 156706 for GetString3055.
		return CachedStrings[3054] ?? DecodeString(3054, 156680, 26);
	}

	public static string GetString3055()
	{
		return CachedStrings[3055] ?? DecodeString(3055, 156706, 15);
	}

	public static string GetString3056()
	{
		return CachedStrings[3056] ?? DecodeString(3056, 156721, 24);
	}

	public static string GetString3057()
	{
		return CachedStrings[3057] ?? DecodeString(3057, 156745, 8);
	}

	public static string GetString3058()
	{
		return CachedStrings[3058] ?? DecodeString(3058, 156753, 17);
	}

	public static string GetString3059()
	{
		// GetString3059 and GetString3060 both use 5, stepping the total 156770, 156775, 156780.
		return CachedStrings[3059] ?? DecodeString(3059, 156770, 5);
	}

	public static string GetString3060()
	{
		return CachedStrings[3060] ?? DecodeString(3060, 156775, 5);
	}

	public static string GetString3061()
	{
		return CachedStrings[3061] ?? DecodeString(3061, 156780, 18);
	}

	public static string GetString3062()
	{
		return CachedStrings[3062] ?? DecodeString(3062, 156798, 16);
	}

	public static string GetString3063()
	{
		return CachedStrings[3063] ?? DecodeString(3063, 156814, 14);
	}

	public static string GetString3064()
	{
		return CachedStrings[3064] ?? DecodeString(3064, 156828, 20);
	}

	public static string GetString3065()
	{
		return CachedStrings[3065] ?? DecodeString(3065, 156848, 83);
	}

	public static string GetString3066()
	{
		// 156931 + 21 = 156952 for GetString3067.
		return CachedStrings[3066] ?? DecodeString(3066, 156931, 21);
	}

	public static string GetString3067()
	{
		return CachedStrings[3067] ?? DecodeString(3067, 156952, 10);
	}

	public static string GetString3068()
	{
		return CachedStrings[3068] ?? DecodeString(3068, 156962, 40);
	}

	public static string GetString3069()
	{
		return CachedStrings[3069] ?? DecodeString(3069, 157002, 21);
	}

	public static string GetString3070()
	{
		return CachedStrings[3070] ?? DecodeString(3070, 157023, 56);
	}

	public static string GetString3071()
	{
		return CachedStrings[3071] ?? DecodeString(3071, 157079, 39);
	}

	public static string GetString3072()
	{
		return CachedStrings[3072] ?? DecodeString(3072, 157118, 60);
	}

	public static string GetString3073()
	{
		return CachedStrings[3073] ?? DecodeString(3073, 157178, 21);
	}

	public static string GetString3074()
	{
		return CachedStrings[3074] ?? DecodeString(3074, 157199, 13);
	}

	public static string GetString3075()
	{
		return CachedStrings[3075] ?? DecodeString(3075, 157212, 58);
	}

	public static string GetString3076()
	{
		return CachedStrings[3076] ?? DecodeString(3076, 157270, 23);
	}

	public static string GetString3077()
	{
		// GetString3077 and GetString3078 both use 64, so the total goes 157293, 157357, 157421.
		return CachedStrings[3077] ?? DecodeString(3077, 157293, 64);
	}

	public static string GetString3078()
	{
		return CachedStrings[3078] ?? DecodeString(3078, 157357, 64);
	}

	public static string GetString3079()
	{
		return CachedStrings[3079] ?? DecodeString(3079, 157421, 65);
	}

	public static string GetString3080()
	{
		return CachedStrings[3080] ?? DecodeString(3080, 157486, 15);
	}

	public static string GetString3081()
	{
		return CachedStrings[3081] ?? DecodeString(3081, 157501, 39);
	}

	public static string GetString3082()
	{
		return CachedStrings[3082] ?? DecodeString(3082, 157540, 48);
	}

	public static string GetString3083()
	{
		return CachedStrings[3083] ?? DecodeString(3083, 157588, 74);
	}

	public static string GetString3084()
	{
		// 157662 + 18 = 157680 for GetString3085.
		return CachedStrings[3084] ?? DecodeString(3084, 157662, 18);
	}

	public static string GetString3085()
	{
		return CachedStrings[3085] ?? DecodeString(3085, 157680, 21);
	}

	public static string GetString3086()
	{
		return CachedStrings[3086] ?? DecodeString(3086, 157701, 18);
	}

	public static string GetString3087()
	{
		return CachedStrings[3087] ?? DecodeString(3087, 157719, 20);
	}

	public static string GetString3088()
	{
		return CachedStrings[3088] ?? DecodeString(3088, 157739, 63);
	}

	public static string GetString3089()
	{
		return CachedStrings[3089] ?? DecodeString(3089, 157802, 117);
	}

	public static string GetString3090()
	{
		// 157919 + 221 = 158140. The 421 in GetString3091 then gives 158561, the second argument
		// of GetString3092.
		return CachedStrings[3090] ?? DecodeString(3090, 157919, 221);
	}

	public static string GetString3091()
	{
		// 421 ranks fourth among the third arguments here, behind 820, 485 and 443, and still
		// moves the total by exactly its own size.
		return CachedStrings[3091] ?? DecodeString(3091, 158140, 421);
	}

	public static string GetString3092()
	{
		return CachedStrings[3092] ?? DecodeString(3092, 158561, 72);
	}

	public static string GetString3093()
	{
		return CachedStrings[3093] ?? DecodeString(3093, 158633, 63);
	}

	public static string GetString3094()
	{
		return CachedStrings[3094] ?? DecodeString(3094, 158696, 95);
	}

	public static string GetString3095()
	{
		return CachedStrings[3095] ?? DecodeString(3095, 158791, 30);
	}

	public static string GetString3096()
	{
		return CachedStrings[3096] ?? DecodeString(3096, 158821, 33);
	}

	public static string GetString3097()
	{
		return CachedStrings[3097] ?? DecodeString(3097, 158854, 28);
	}

	public static string GetString3098()
	{
		// 158882 + 107 = 158989 for GetString3099.
		return CachedStrings[3098] ?? DecodeString(3098, 158882, 107);
	}

	public static string GetString3099()
	{
		return CachedStrings[3099] ?? DecodeString(3099, 158989, 21);
	}

	public static string GetString3100()
	{
		// Between 146286 and 159010 the total has grown by 12724 over the 215 accessors
		// GetString2885 through GetString3099.
		return CachedStrings[3100] ?? DecodeString(3100, 159010, 37);
	}

	public static string GetString3101()
	{
		return CachedStrings[3101] ?? DecodeString(3101, 159047, 10);
	}

	public static string GetString3102()
	{
		return CachedStrings[3102] ?? DecodeString(3102, 159057, 32);
	}

	public static string GetString3103()
	{
		return CachedStrings[3103] ?? DecodeString(3103, 159089, 29);
	}

	public static string GetString3104()
	{
		return CachedStrings[3104] ?? DecodeString(3104, 159118, 27);
	}

	public static string GetString3105()
	{
		return CachedStrings[3105] ?? DecodeString(3105, 159145, 30);
	}

	public static string GetString3106()
	{
		// GetString3106 through GetString3113 have third arguments 6, 5, 9, 7, 5, 2, 8 and 10.
		// Across those eight calls the total creeps from 159175 to 159227, a gain of 52.
		return CachedStrings[3106] ?? DecodeString(3106, 159175, 6);
	}

	public static string GetString3107()
	{
		return CachedStrings[3107] ?? DecodeString(3107, 159181, 5);
	}

	public static string GetString3108()
	{
		return CachedStrings[3108] ?? DecodeString(3108, 159186, 9);
	}

	public static string GetString3109()
	{
		return CachedStrings[3109] ?? DecodeString(3109, 159195, 7);
	}

	public static string GetString3110()
	{
		return CachedStrings[3110] ?? DecodeString(3110, 159202, 5);
	}

	public static string GetString3111()
	{
		// 2 is the smallest third argument here; 159207 + 2 = 159209 is GetString3112's second
		// argument.
		return CachedStrings[3111] ?? DecodeString(3111, 159207, 2);
	}

	public static string GetString3112()
	{
		return CachedStrings[3112] ?? DecodeString(3112, 159209, 8);
	}

	public static string GetString3113()
	{
		return CachedStrings[3113] ?? DecodeString(3113, 159217, 10);
	}

	public static string GetString3114()
	{
		return CachedStrings[3114] ?? DecodeString(3114, 159227, 23);
	}

	public static string GetString3115()
	{
		return CachedStrings[3115] ?? DecodeString(3115, 159250, 10);
	}

	public static string GetString3116()
	{
		return CachedStrings[3116] ?? DecodeString(3116, 159260, 7);
	}

	public static string GetString3117()
	{
		return CachedStrings[3117] ?? DecodeString(3117, 159267, 27);
	}

	public static string GetString3118()
	{
		return CachedStrings[3118] ?? DecodeString(3118, 159294, 35);
	}

	public static string GetString3119()
	{
		return CachedStrings[3119] ?? DecodeString(3119, 159329, 39);
	}

	public static string GetString3120()
	{
		return CachedStrings[3120] ?? DecodeString(3120, 159368, 60);
	}

	public static string GetString3121()
	{
		// 159428 + 121 = 159549 for GetString3122.
		return CachedStrings[3121] ?? DecodeString(3121, 159428, 121);
	}

	public static string GetString3122()
	{
		return CachedStrings[3122] ?? DecodeString(3122, 159549, 107);
	}

	public static string GetString3123()
	{
		return CachedStrings[3123] ?? DecodeString(3123, 159656, 94);
	}

	public static string GetString3124()
	{
		return CachedStrings[3124] ?? DecodeString(3124, 159750, 99);
	}

	public static string GetString3125()
	{
		return CachedStrings[3125] ?? DecodeString(3125, 159849, 19);
	}

	public static string GetString3126()
	{
		return CachedStrings[3126] ?? DecodeString(3126, 159868, 61);
	}

	public static string GetString3127()
	{
		// 159929 + 135 = 160064 for GetString3128.
		return CachedStrings[3127] ?? DecodeString(3127, 159929, 135);
	}

	public static string GetString3128()
	{
		return CachedStrings[3128] ?? DecodeString(3128, 160064, 32);
	}

	public static string GetString3129()
	{
		return CachedStrings[3129] ?? DecodeString(3129, 160096, 26);
	}

	public static string GetString3130()
	{
		return CachedStrings[3130] ?? DecodeString(3130, 160122, 83);
	}

	public static string GetString3131()
	{
		return CachedStrings[3131] ?? DecodeString(3131, 160205, 55);
	}

	public static string GetString3132()
	{
		return CachedStrings[3132] ?? DecodeString(3132, 160260, 82);
	}

	public static string GetString3133()
	{
		return CachedStrings[3133] ?? DecodeString(3133, 160342, 102);
	}

	public static string GetString3134()
	{
		// 160444 + 84 = 160528 becomes GetString3135's second argument.
		return CachedStrings[3134] ?? DecodeString(3134, 160444, 84);
	}

	public static string GetString3135()
	{
		return CachedStrings[3135] ?? DecodeString(3135, 160528, 57);
	}

	public static string GetString3136()
	{
		return CachedStrings[3136] ?? DecodeString(3136, 160585, 47);
	}

	public static string GetString3137()
	{
		return CachedStrings[3137] ?? DecodeString(3137, 160632, 44);
	}

	public static string GetString3138()
	{
		return CachedStrings[3138] ?? DecodeString(3138, 160676, 46);
	}

	public static string GetString3139()
	{
		// 186 takes the total from 160722 to 160908, the second argument of GetString3140.
		return CachedStrings[3139] ?? DecodeString(3139, 160722, 186);
	}

	public static string GetString3140()
	{
		return CachedStrings[3140] ?? DecodeString(3140, 160908, 33);
	}

	public static string GetString3141()
	{
		// 160941 + 151 = 161092, passed by GetString3142.
		return CachedStrings[3141] ?? DecodeString(3141, 160941, 151);
	}

	public static string GetString3142()
	{
		return CachedStrings[3142] ?? DecodeString(3142, 161092, 91);
	}

	public static string GetString3143()
	{
		return CachedStrings[3143] ?? DecodeString(3143, 161183, 46);
	}

	public static string GetString3144()
	{
		return CachedStrings[3144] ?? DecodeString(3144, 161229, 61);
	}

	public static string GetString3145()
	{
		return CachedStrings[3145] ?? DecodeString(3145, 161290, 52);
	}

	public static string GetString3146()
	{
		// 161342 + 96 = 161438 for GetString3147.
		return CachedStrings[3146] ?? DecodeString(3146, 161342, 96);
	}

	public static string GetString3147()
	{
		return CachedStrings[3147] ?? DecodeString(3147, 161438, 108);
	}

	public static string GetString3148()
	{
		return CachedStrings[3148] ?? DecodeString(3148, 161546, 121);
	}

	public static string GetString3149()
	{
		return CachedStrings[3149] ?? DecodeString(3149, 161667, 16);
	}

	public static string GetString3150()
	{
		return CachedStrings[3150] ?? DecodeString(3150, 161683, 10);
	}

	public static string GetString3151()
	{
		return CachedStrings[3151] ?? DecodeString(3151, 161693, 8);
	}

	public static string GetString3152()
	{
		// GetString3151 to GetString3154 use 8, 8, 7 and 7, so their second arguments run 161693,
		// 161701, 161709, 161716 and reach 161723 in GetString3155.
		return CachedStrings[3152] ?? DecodeString(3152, 161701, 8);
	}

	public static string GetString3153()
	{
		return CachedStrings[3153] ?? DecodeString(3153, 161709, 7);
	}

	public static string GetString3154()
	{
		return CachedStrings[3154] ?? DecodeString(3154, 161716, 7);
	}

	public static string GetString3155()
	{
		return CachedStrings[3155] ?? DecodeString(3155, 161723, 32);
	}

	public static string GetString3156()
	{
		return CachedStrings[3156] ?? DecodeString(3156, 161755, 11);
	}

	public static string GetString3157()
	{
		return CachedStrings[3157] ?? DecodeString(3157, 161766, 19);
	}

	public static string GetString3158()
	{
		return CachedStrings[3158] ?? DecodeString(3158, 161785, 59);
	}

	public static string GetString3159()
	{
		// 161844 + 153 = 161997 for GetString3160.
		return CachedStrings[3159] ?? DecodeString(3159, 161844, 153);
	}

	public static string GetString3160()
	{
		return CachedStrings[3160] ?? DecodeString(3160, 161997, 13);
	}

	public static string GetString3161()
	{
		return CachedStrings[3161] ?? DecodeString(3161, 162010, 46);
	}

	public static string GetString3162()
	{
		return CachedStrings[3162] ?? DecodeString(3162, 162056, 47);
	}

	public static string GetString3163()
	{
		// 162103 + 162 = 162265. The same 162 shows up at GetString3188, where 163206 + 162 =
		// 163368.
		return CachedStrings[3163] ?? DecodeString(3163, 162103, 162);
	}

	public static string GetString3164()
	{
		return CachedStrings[3164] ?? DecodeString(3164, 162265, 24);
	}

	public static string GetString3165()
	{
		return CachedStrings[3165] ?? DecodeString(3165, 162289, 23);
	}

	public static string GetString3166()
	{
		return CachedStrings[3166] ?? DecodeString(3166, 162312, 23);
	}

	public static string GetString3167()
	{
		// 162335 + 83 = 162418 for GetString3168.
		return CachedStrings[3167] ?? DecodeString(3167, 162335, 83);
	}

	public static string GetString3168()
	{
		return CachedStrings[3168] ?? DecodeString(3168, 162418, 44);
	}

	public static string GetString3169()
	{
		return CachedStrings[3169] ?? DecodeString(3169, 162462, 42);
	}

	public static string GetString3170()
	{
		return CachedStrings[3170] ?? DecodeString(3170, 162504, 16);
	}

	public static string GetString3171()
	{
		return CachedStrings[3171] ?? DecodeString(3171, 162520, 47);
	}

	public static string GetString3172()
	{
		return CachedStrings[3172] ?? DecodeString(3172, 162567, 6);
	}

	public static string GetString3173()
	{
		return CachedStrings[3173] ?? DecodeString(3173, 162573, 22);
	}

	public static string GetString3174()
	{
		return CachedStrings[3174] ?? DecodeString(3174, 162595, 35);
	}

	public static string GetString3175()
	{
		return CachedStrings[3175] ?? DecodeString(3175, 162630, 16);
	}

	public static string GetString3176()
	{
		// 162646 + 14 = 162660 for GetString3177.
		return CachedStrings[3176] ?? DecodeString(3176, 162646, 14);
	}

	public static string GetString3177()
	{
		return CachedStrings[3177] ?? DecodeString(3177, 162660, 43);
	}

	public static string GetString3178()
	{
		return CachedStrings[3178] ?? DecodeString(3178, 162703, 19);
	}

	public static string GetString3179()
	{
		return CachedStrings[3179] ?? DecodeString(3179, 162722, 24);
	}

	public static string GetString3180()
	{
		return CachedStrings[3180] ?? DecodeString(3180, 162746, 33);
	}

	public static string GetString3181()
	{
		return CachedStrings[3181] ?? DecodeString(3181, 162779, 121);
	}

	public static string GetString3182()
	{
		return CachedStrings[3182] ?? DecodeString(3182, 162900, 29);
	}

	public static string GetString3183()
	{
		return CachedStrings[3183] ?? DecodeString(3183, 162929, 20);
	}

	public static string GetString3184()
	{
		// 162949 + 64 = 163013 for GetString3185.
		return CachedStrings[3184] ?? DecodeString(3184, 162949, 64);
	}

	public static string GetString3185()
	{
		return CachedStrings[3185] ?? DecodeString(3185, 163013, 28);
	}

	public static string GetString3186()
	{
		return CachedStrings[3186] ?? DecodeString(3186, 163041, 81);
	}

	public static string GetString3187()
	{
		return CachedStrings[3187] ?? DecodeString(3187, 163122, 84);
	}

	public static string GetString3188()
	{
		return CachedStrings[3188] ?? DecodeString(3188, 163206, 162);
	}

	public static string GetString3189()
	{
		return CachedStrings[3189] ?? DecodeString(3189, 163368, 18);
	}

	public static string GetString3190()
	{
		return CachedStrings[3190] ?? DecodeString(3190, 163386, 13);
	}

	public static string GetString3191()
	{
		return CachedStrings[3191] ?? DecodeString(3191, 163399, 108);
	}

	public static string GetString3192()
	{
		return CachedStrings[3192] ?? DecodeString(3192, 163507, 44);
	}

	public static string GetString3193()
	{
		// 163551 + 144 = 163695 for GetString3194.
		return CachedStrings[3193] ?? DecodeString(3193, 163551, 144);
	}

	public static string GetString3194()
	{
		return CachedStrings[3194] ?? DecodeString(3194, 163695, 116);
	}

	public static string GetString3195()
	{
		return CachedStrings[3195] ?? DecodeString(3195, 163811, 113);
	}

	public static string GetString3196()
	{
		return CachedStrings[3196] ?? DecodeString(3196, 163924, 25);
	}

	public static string GetString3197()
	{
		return CachedStrings[3197] ?? DecodeString(3197, 163949, 76);
	}

	public static string GetString3198()
	{
		return CachedStrings[3198] ?? DecodeString(3198, 164025, 92);
	}

	public static string GetString3199()
	{
		// 164117 + 129 = 164246 for GetString3200.
		return CachedStrings[3199] ?? DecodeString(3199, 164117, 129);
	}

	public static string GetString3200()
	{
		// By this call the total has grown by 164246 - 146286 = 17960 over the 315 accessors
		// GetString2885 through GetString3199.
		return CachedStrings[3200] ?? DecodeString(3200, 164246, 29);
	}

	public static string GetString3201()
	{
		return CachedStrings[3201] ?? DecodeString(3201, 164275, 25);
	}

	public static string GetString3202()
	{
		return CachedStrings[3202] ?? DecodeString(3202, 164300, 33);
	}

	public static string GetString3203()
	{
		return CachedStrings[3203] ?? DecodeString(3203, 164333, 27);
	}

	public static string GetString3204()
	{
		return CachedStrings[3204] ?? DecodeString(3204, 164360, 112);
	}

	public static string GetString3205()
	{
		// 164472 + 157 = 164629 is GetString3206's second argument.
		return CachedStrings[3205] ?? DecodeString(3205, 164472, 157);
	}

	public static string GetString3206()
	{
		// 485 is the second-largest third argument here; 164629 + 485 = 165114 is where
		// GetString3207 begins.
		return CachedStrings[3206] ?? DecodeString(3206, 164629, 485);
	}

	public static string GetString3207()
	{
		// 820 is the largest third argument among these accessors, well above the next largest,
		// 485. The total still advances by exactly that amount: 165114 + 820 = 165934 for
		// GetString3208.
		return CachedStrings[3207] ?? DecodeString(3207, 165114, 820);
	}

	public static string GetString3208()
	{
		return CachedStrings[3208] ?? DecodeString(3208, 165934, 159);
	}

	public static string GetString3209()
	{
		return CachedStrings[3209] ?? DecodeString(3209, 166093, 141);
	}

	public static string GetString3210()
	{
		// 166234 + 159 = 166393; the same 159 is used by GetString3208, two calls earlier.
		return CachedStrings[3210] ?? DecodeString(3210, 166234, 159);
	}

	public static string GetString3211()
	{
		return CachedStrings[3211] ?? DecodeString(3211, 166393, 44);
	}

	public static string GetString3212()
	{
		return CachedStrings[3212] ?? DecodeString(3212, 166437, 49);
	}

	public static string GetString3213()
	{
		return CachedStrings[3213] ?? DecodeString(3213, 166486, 63);
	}

	public static string GetString3214()
	{
		// 166549 + 64 = 166613 for GetString3215.
		return CachedStrings[3214] ?? DecodeString(3214, 166549, 64);
	}

	public static string GetString3215()
	{
		return CachedStrings[3215] ?? DecodeString(3215, 166613, 96);
	}

	public static string GetString3216()
	{
		return CachedStrings[3216] ?? DecodeString(3216, 166709, 10);
	}

	public static string GetString3217()
	{
		return CachedStrings[3217] ?? DecodeString(3217, 166719, 60);
	}

	public static string GetString3218()
	{
		return CachedStrings[3218] ?? DecodeString(3218, 166779, 51);
	}

	public static string GetString3219()
	{
		return CachedStrings[3219] ?? DecodeString(3219, 166830, 40);
	}

	public static string GetString3220()
	{
		// GetString3219 and GetString3220 both use 40, so the total goes 166830, 166870, 166910.
		return CachedStrings[3220] ?? DecodeString(3220, 166870, 40);
	}

	public static string GetString3221()
	{
		return CachedStrings[3221] ?? DecodeString(3221, 166910, 8);
	}

	public static string GetString3222()
	{
		return CachedStrings[3222] ?? DecodeString(3222, 166918, 13);
	}

	public static string GetString3223()
	{
		return CachedStrings[3223] ?? DecodeString(3223, 166931, 24);
	}

	public static string GetString3224()
	{
		return CachedStrings[3224] ?? DecodeString(3224, 166955, 18);
	}

	public static string GetString3225()
	{
		return CachedStrings[3225] ?? DecodeString(3225, 166973, 6);
	}

	public static string GetString3226()
	{
		return CachedStrings[3226] ?? DecodeString(3226, 166979, 19);
	}

	public static string GetString3227()
	{
		return CachedStrings[3227] ?? DecodeString(3227, 166998, 20);
	}

	public static string GetString3228()
	{
		// 167018 + 36 = 167054 for GetString3229.
		return CachedStrings[3228] ?? DecodeString(3228, 167018, 36);
	}

	public static string GetString3229()
	{
		return CachedStrings[3229] ?? DecodeString(3229, 167054, 18);
	}

	public static string GetString3230()
	{
		return CachedStrings[3230] ?? DecodeString(3230, 167072, 16);
	}

	public static string GetString3231()
	{
		return CachedStrings[3231] ?? DecodeString(3231, 167088, 37);
	}

	public static string GetString3232()
	{
		return CachedStrings[3232] ?? DecodeString(3232, 167125, 81);
	}

	public static string GetString3233()
	{
		return CachedStrings[3233] ?? DecodeString(3233, 167206, 80);
	}

	public static string GetString3234()
	{
		return CachedStrings[3234] ?? DecodeString(3234, 167286, 106);
	}

	public static string GetString3235()
	{
		// This is the last accessor: 167392 + 225 = 167617 closes the running total. Across all
		// 351 accessors the total grew by 21331, about 61 per call on average.
		return CachedStrings[3235] ?? DecodeString(3235, 167392, 225);
	}
}
