/*
 * Each method returns one entry of a string table by index: it reads the slot with the same number
 * in CachedStrings and, only if that slot is null, returns what DecodeAndCache gives for that
 * index, an offset and a length. The 351 entries, indices 2534 to 2884, occupy back-to-back spans.
 * Every offset equals the previous offset plus the previous length, so the spans run from 85031 to
 * 96868 with no gaps or overlaps. No method calls another, so callers may use them in any order.
 * CachedStrings is the only state they share, and each method uses one number as its name suffix,
 * slot index and first argument.
 */
namespace App.Text
{
    internal partial class StringTable
    {
        /// <summary>
        /// Entry 2534 opens the chain at offset 85031 with length 6, covering 85031 through 85036,
        /// so entry 2535 starts at 85037. Changing any length here would shift every later offset
        /// in the table by the same difference.
        /// </summary>
        public static string LoadString2534()
        {
            // The `??` reads slot 2534 once. A non-null string there is returned without calling
            // DecodeAndCache. Only a null slot leads to the call, and its result, even null, is
            // returned unchanged.
            return CachedStrings[2534] ?? DecodeAndCache(2534, 85031, 6);
        }

        public static string LoadString2535()
        {
            // Offset 85037 is 85031 + 6, the previous offset plus the previous length; every entry
            // below is built by this same rule.
            return CachedStrings[2535] ?? DecodeAndCache(2535, 85037, 6);
        }

        public static string LoadString2536()
        {
            // The slot index, the name suffix and the first argument are all 2536. A copied method
            // that updates only some of the three would read one slot but pass another index to
            // DecodeAndCache.
            return CachedStrings[2536] ?? DecodeAndCache(2536, 85043, 6);
        }

        public static string LoadString2537()
        {
            // Length 10 breaks the run of 6s, yet the chain still holds: 85049 + 10 = 85059, the
            // offset of entry 2538.
            return CachedStrings[2537] ?? DecodeAndCache(2537, 85049, 10);
        }

        public static string LoadString2538()
        {
            return CachedStrings[2538] ?? DecodeAndCache(2538, 85059, 6);
        }

        public static string LoadString2539()
        {
            // Entry 2539 spans 36 units from 85065, ending at 85100, so entry 2540 begins exactly
            // at 85101.
            return CachedStrings[2539] ?? DecodeAndCache(2539, 85065, 36);
        }

        public static string LoadString2540()
        {
            // 85101 + 20 = 85121. Lengths vary widely from entry to entry, so an offset can never
            // be computed from the index alone; it depends on all earlier lengths.
            return CachedStrings[2540] ?? DecodeAndCache(2540, 85101, 20);
        }

        public static string LoadString2541()
        {
            return CachedStrings[2541] ?? DecodeAndCache(2541, 85121, 48);
        }

        public static string LoadString2542()
        {
            // Entry 2542 covers 78 units, from 85169 to 85246, and entry 2543 starts at 85247.
            return CachedStrings[2542] ?? DecodeAndCache(2542, 85169, 78);
        }

        public static string LoadString2543()
        {
            return CachedStrings[2543] ?? DecodeAndCache(2543, 85247, 16);
        }

        public static string LoadString2544()
        {
            // Length 19 shows that lengths can be odd, so offsets need not stay even: 85263 + 19 =
            // 85282.
            return CachedStrings[2544] ?? DecodeAndCache(2544, 85263, 19);
        }

        public static string LoadString2545()
        {
            return CachedStrings[2545] ?? DecodeAndCache(2545, 85282, 32);
        }

        public static string LoadString2546()
        {
            // 85314 + 66 = 85380, the offset of entry 2547.
            return CachedStrings[2546] ?? DecodeAndCache(2546, 85314, 66);
        }

        public static string LoadString2547()
        {
            return CachedStrings[2547] ?? DecodeAndCache(2547, 85380, 16);
        }

        public static string LoadString2548()
        {
            return CachedStrings[2548] ?? DecodeAndCache(2548, 85396, 55);
        }

        public static string LoadString2549()
        {
            return CachedStrings[2549] ?? DecodeAndCache(2549, 85451, 67);
        }

        public static string LoadString2550()
        {
            // Entry 2550 reaches from 85518 to 85543. The next offset, 85544, is 85518 + 26.
            return CachedStrings[2550] ?? DecodeAndCache(2550, 85518, 26);
        }

        public static string LoadString2551()
        {
            return CachedStrings[2551] ?? DecodeAndCache(2551, 85544, 13);
        }

        public static string LoadString2552()
        {
            // At 118 units, entry 2552 is one of the longer spans in this range: 85557 + 118 =
            // 85675.
            return CachedStrings[2552] ?? DecodeAndCache(2552, 85557, 118);
        }

        public static string LoadString2553()
        {
            return CachedStrings[2553] ?? DecodeAndCache(2553, 85675, 72);
        }

        /// <summary>
        /// Entries 2554 through 2557 all have length 6. Their offsets, 85747, 85753, 85759 and
        /// 85765, therefore rise in equal steps of 6.
        /// </summary>
        public static string LoadString2554()
        {
            return CachedStrings[2554] ?? DecodeAndCache(2554, 85747, 6);
        }

        public static string LoadString2555()
        {
            return CachedStrings[2555] ?? DecodeAndCache(2555, 85753, 6);
        }

        public static string LoadString2556()
        {
            // Offset 85759 follows 85753 + 6. The run of equal lengths ends after entry 2557,
            // whose span closes at 85770.
            return CachedStrings[2556] ?? DecodeAndCache(2556, 85759, 6);
        }

        public static string LoadString2557()
        {
            return CachedStrings[2557] ?? DecodeAndCache(2557, 85765, 6);
        }

        public static string LoadString2558()
        {
            // Length 9 from 85771 gives 85780, the start of entry 2559.
            return CachedStrings[2558] ?? DecodeAndCache(2558, 85771, 9);
        }

        public static string LoadString2559()
        {
            return CachedStrings[2559] ?? DecodeAndCache(2559, 85780, 17);
        }

        public static string LoadString2560()
        {
            return CachedStrings[2560] ?? DecodeAndCache(2560, 85797, 14);
        }

        public static string LoadString2561()
        {
            // Entry 2561 is a short span of 3, from 85811 to 85813, so entry 2562 starts at 85814.
            return CachedStrings[2561] ?? DecodeAndCache(2561, 85811, 3);
        }

        public static string LoadString2562()
        {
            return CachedStrings[2562] ?? DecodeAndCache(2562, 85814, 15);
        }

        public static string LoadString2563()
        {
            return CachedStrings[2563] ?? DecodeAndCache(2563, 85829, 6);
        }

        public static string LoadString2564()
        {
            return CachedStrings[2564] ?? DecodeAndCache(2564, 85835, 50);
        }

        public static string LoadString2565()
        {
            // 85885 + 56 = 85941. Each entry depends only on its own three arguments, so the order
            // in which callers request entries never changes what is passed to DecodeAndCache.
            return CachedStrings[2565] ?? DecodeAndCache(2565, 85885, 56);
        }

        public static string LoadString2566()
        {
            return CachedStrings[2566] ?? DecodeAndCache(2566, 85941, 71);
        }

        public static string LoadString2567()
        {
            // Entry 2567 covers 160 units, 86012 through 86171. That is one of the widest spans
            // here, and the next entry starts at 86172.
            return CachedStrings[2567] ?? DecodeAndCache(2567, 86012, 160);
        }

        public static string LoadString2568()
        {
            // A second long span follows at once: 86172 + 148 = 86320, the offset of entry 2569.
            return CachedStrings[2568] ?? DecodeAndCache(2568, 86172, 148);
        }

        public static string LoadString2569()
        {
            return CachedStrings[2569] ?? DecodeAndCache(2569, 86320, 98);
        }

        public static string LoadString2570()
        {
            return CachedStrings[2570] ?? DecodeAndCache(2570, 86418, 64);
        }

        public static string LoadString2571()
        {
            return CachedStrings[2571] ?? DecodeAndCache(2571, 86482, 30);
        }

        public static string LoadString2572()
        {
            return CachedStrings[2572] ?? DecodeAndCache(2572, 86512, 46);
        }

        public static string LoadString2573()
        {
            // Entry 2573 runs 139 units from 86558, so entry 2574 starts at 86697.
            return CachedStrings[2573] ?? DecodeAndCache(2573, 86558, 139);
        }

        public static string LoadString2574()
        {
            return CachedStrings[2574] ?? DecodeAndCache(2574, 86697, 41);
        }

        public static string LoadString2575()
        {
            return CachedStrings[2575] ?? DecodeAndCache(2575, 86738, 33);
        }

        public static string LoadString2576()
        {
            return CachedStrings[2576] ?? DecodeAndCache(2576, 86771, 85);
        }

        public static string LoadString2577()
        {
            return CachedStrings[2577] ?? DecodeAndCache(2577, 86856, 68);
        }

        public static string LoadString2578()
        {
            return CachedStrings[2578] ?? DecodeAndCache(2578, 86924, 94);
        }

        public static string LoadString2579()
        {
            // 87018 + 101 = 87119, the offset used by entry 2580.
            return CachedStrings[2579] ?? DecodeAndCache(2579, 87018, 101);
        }

        public static string LoadString2580()
        {
            return CachedStrings[2580] ?? DecodeAndCache(2580, 87119, 90);
        }

        public static string LoadString2581()
        {
            return CachedStrings[2581] ?? DecodeAndCache(2581, 87209, 75);
        }

        public static string LoadString2582()
        {
            return CachedStrings[2582] ?? DecodeAndCache(2582, 87284, 56);
        }

        public static string LoadString2583()
        {
            return CachedStrings[2583] ?? DecodeAndCache(2583, 87340, 52);
        }

        public static string LoadString2584()
        {
            return CachedStrings[2584] ?? DecodeAndCache(2584, 87392, 43);
        }

        public static string LoadString2585()
        {
            // Length 193 is the largest in this range: entry 2585 runs from 87435 to 87627, and
            // entry 2586 starts at 87628.
            return CachedStrings[2585] ?? DecodeAndCache(2585, 87435, 193);
        }

        public static string LoadString2586()
        {
            return CachedStrings[2586] ?? DecodeAndCache(2586, 87628, 42);
        }

        public static string LoadString2587()
        {
            // 87670 + 147 = 87817, the start of entry 2588.
            return CachedStrings[2587] ?? DecodeAndCache(2587, 87670, 147);
        }

        public static string LoadString2588()
        {
            return CachedStrings[2588] ?? DecodeAndCache(2588, 87817, 114);
        }

        public static string LoadString2589()
        {
            return CachedStrings[2589] ?? DecodeAndCache(2589, 87931, 61);
        }

        public static string LoadString2590()
        {
            return CachedStrings[2590] ?? DecodeAndCache(2590, 87992, 57);
        }

        public static string LoadString2591()
        {
            return CachedStrings[2591] ?? DecodeAndCache(2591, 88049, 59);
        }

        public static string LoadString2592()
        {
            return CachedStrings[2592] ?? DecodeAndCache(2592, 88108, 114);
        }

        public static string LoadString2593()
        {
            return CachedStrings[2593] ?? DecodeAndCache(2593, 88222, 101);
        }

        public static string LoadString2594()
        {
            return CachedStrings[2594] ?? DecodeAndCache(2594, 88323, 127);
        }

        public static string LoadString2595()
        {
            // Entry 2595 has length 14, so 88450 + 14 = 88464. A cluster of short spans of 6 and 9
            // follows.
            return CachedStrings[2595] ?? DecodeAndCache(2595, 88450, 14);
        }

        public static string LoadString2596()
        {
            return CachedStrings[2596] ?? DecodeAndCache(2596, 88464, 6);
        }

        public static string LoadString2597()
        {
            return CachedStrings[2597] ?? DecodeAndCache(2597, 88470, 6);
        }

        public static string LoadString2598()
        {
            // Length 9 sits between spans of 6: 88476 + 9 = 88485, where entry 2599 begins with
            // length 6.
            return CachedStrings[2598] ?? DecodeAndCache(2598, 88476, 9);
        }

        public static string LoadString2599()
        {
            return CachedStrings[2599] ?? DecodeAndCache(2599, 88485, 6);
        }

        public static string LoadString2600()
        {
            return CachedStrings[2600] ?? DecodeAndCache(2600, 88491, 6);
        }

        public static string LoadString2601()
        {
            return CachedStrings[2601] ?? DecodeAndCache(2601, 88497, 6);
        }

        public static string LoadString2602()
        {
            // After three spans of 6 ending at 88502, entry 2602 starts at 88503 and takes 56
            // units, reaching 88558.
            return CachedStrings[2602] ?? DecodeAndCache(2602, 88503, 56);
        }

        public static string LoadString2603()
        {
            return CachedStrings[2603] ?? DecodeAndCache(2603, 88559, 32);
        }

        public static string LoadString2604()
        {
            return CachedStrings[2604] ?? DecodeAndCache(2604, 88591, 32);
        }

        public static string LoadString2605()
        {
            return CachedStrings[2605] ?? DecodeAndCache(2605, 88623, 37);
        }

        public static string LoadString2606()
        {
            return CachedStrings[2606] ?? DecodeAndCache(2606, 88660, 42);
        }

        public static string LoadString2607()
        {
            return CachedStrings[2607] ?? DecodeAndCache(2607, 88702, 39);
        }

        public static string LoadString2608()
        {
            return CachedStrings[2608] ?? DecodeAndCache(2608, 88741, 57);
        }

        public static string LoadString2609()
        {
            return CachedStrings[2609] ?? DecodeAndCache(2609, 88798, 32);
        }

        public static string LoadString2610()
        {
            // 88830 + 6 = 88836, the start of entry 2611, which has length 12.
            return CachedStrings[2610] ?? DecodeAndCache(2610, 88830, 6);
        }

        public static string LoadString2611()
        {
            return CachedStrings[2611] ?? DecodeAndCache(2611, 88836, 12);
        }

        public static string LoadString2612()
        {
            return CachedStrings[2612] ?? DecodeAndCache(2612, 88848, 6);
        }

        public static string LoadString2613()
        {
            return CachedStrings[2613] ?? DecodeAndCache(2613, 88854, 6);
        }

        public static string LoadString2614()
        {
            return CachedStrings[2614] ?? DecodeAndCache(2614, 88860, 6);
        }

        public static string LoadString2615()
        {
            // Entries 2612 through 2619 form a run of eight 6s starting at 88848. Eight times 6 is
            // 48, and 88848 + 48 = 88896, the offset of entry 2620.
            return CachedStrings[2615] ?? DecodeAndCache(2615, 88866, 6);
        }

        public static string LoadString2616()
        {
            return CachedStrings[2616] ?? DecodeAndCache(2616, 88872, 6);
        }

        public static string LoadString2617()
        {
            return CachedStrings[2617] ?? DecodeAndCache(2617, 88878, 6);
        }

        public static string LoadString2618()
        {
            return CachedStrings[2618] ?? DecodeAndCache(2618, 88884, 6);
        }

        public static string LoadString2619()
        {
            return CachedStrings[2619] ?? DecodeAndCache(2619, 88890, 6);
        }

        public static string LoadString2620()
        {
            // 88896 + 13 = 88909, the offset of entry 2621.
            return CachedStrings[2620] ?? DecodeAndCache(2620, 88896, 13);
        }

        public static string LoadString2621()
        {
            return CachedStrings[2621] ?? DecodeAndCache(2621, 88909, 19);
        }

        public static string LoadString2622()
        {
            return CachedStrings[2622] ?? DecodeAndCache(2622, 88928, 15);
        }

        public static string LoadString2623()
        {
            return CachedStrings[2623] ?? DecodeAndCache(2623, 88943, 15);
        }

        public static string LoadString2624()
        {
            return CachedStrings[2624] ?? DecodeAndCache(2624, 88958, 15);
        }

        public static string LoadString2625()
        {
            return CachedStrings[2625] ?? DecodeAndCache(2625, 88973, 13);
        }

        public static string LoadString2626()
        {
            return CachedStrings[2626] ?? DecodeAndCache(2626, 88986, 19);
        }

        public static string LoadString2627()
        {
            // Entry 2627 spans 26 units from 89005, so entries 2628 to 2630 start at 89031, 89043
            // and 89055 in steps of 12.
            return CachedStrings[2627] ?? DecodeAndCache(2627, 89005, 26);
        }

        public static string LoadString2628()
        {
            return CachedStrings[2628] ?? DecodeAndCache(2628, 89031, 12);
        }

        public static string LoadString2629()
        {
            return CachedStrings[2629] ?? DecodeAndCache(2629, 89043, 12);
        }

        public static string LoadString2630()
        {
            return CachedStrings[2630] ?? DecodeAndCache(2630, 89055, 12);
        }

        public static string LoadString2631()
        {
            // 89067 + 6 = 89073, the start of entry 2632.
            return CachedStrings[2631] ?? DecodeAndCache(2631, 89067, 6);
        }

        public static string LoadString2632()
        {
            return CachedStrings[2632] ?? DecodeAndCache(2632, 89073, 16);
        }

        public static string LoadString2633()
        {
            return CachedStrings[2633] ?? DecodeAndCache(2633, 89089, 9);
        }

        public static string LoadString2634()
        {
            return CachedStrings[2634] ?? DecodeAndCache(2634, 89098, 9);
        }

        public static string LoadString2635()
        {
            return CachedStrings[2635] ?? DecodeAndCache(2635, 89107, 9);
        }

        public static string LoadString2636()
        {
            return CachedStrings[2636] ?? DecodeAndCache(2636, 89116, 16);
        }

        public static string LoadString2637()
        {
            return CachedStrings[2637] ?? DecodeAndCache(2637, 89132, 13);
        }

        public static string LoadString2638()
        {
            return CachedStrings[2638] ?? DecodeAndCache(2638, 89145, 13);
        }

        public static string LoadString2639()
        {
            return CachedStrings[2639] ?? DecodeAndCache(2639, 89158, 13);
        }

        public static string LoadString2640()
        {
            return CachedStrings[2640] ?? DecodeAndCache(2640, 89171, 13);
        }

        public static string LoadString2641()
        {
            // Entry 2641 is a span of 3, 89184 through 89186, so entry 2642 begins at 89187.
            return CachedStrings[2641] ?? DecodeAndCache(2641, 89184, 3);
        }

        public static string LoadString2642()
        {
            return CachedStrings[2642] ?? DecodeAndCache(2642, 89187, 18);
        }

        public static string LoadString2643()
        {
            return CachedStrings[2643] ?? DecodeAndCache(2643, 89205, 18);
        }

        public static string LoadString2644()
        {
            // Entries 2642 to 2644 each have length 18 from 89187. Three times 18 is 54, and 89187
            // + 54 = 89241, the offset of entry 2645.
            return CachedStrings[2644] ?? DecodeAndCache(2644, 89223, 18);
        }

        public static string LoadString2645()
        {
            return CachedStrings[2645] ?? DecodeAndCache(2645, 89241, 13);
        }

        public static string LoadString2646()
        {
            return CachedStrings[2646] ?? DecodeAndCache(2646, 89254, 16);
        }

        public static string LoadString2647()
        {
            return CachedStrings[2647] ?? DecodeAndCache(2647, 89270, 12);
        }

        public static string LoadString2648()
        {
            return CachedStrings[2648] ?? DecodeAndCache(2648, 89282, 12);
        }

        public static string LoadString2649()
        {
            return CachedStrings[2649] ?? DecodeAndCache(2649, 89294, 12);
        }

        public static string LoadString2650()
        {
            // Length 10 from 89306 ends at 89315, so entry 2651 starts at 89316.
            return CachedStrings[2650] ?? DecodeAndCache(2650, 89306, 10);
        }

        public static string LoadString2651()
        {
            return CachedStrings[2651] ?? DecodeAndCache(2651, 89316, 16);
        }

        public static string LoadString2652()
        {
            return CachedStrings[2652] ?? DecodeAndCache(2652, 89332, 19);
        }

        public static string LoadString2653()
        {
            // 89351 + 6 = 89357, the offset of entry 2654.
            return CachedStrings[2653] ?? DecodeAndCache(2653, 89351, 6);
        }

        public static string LoadString2654()
        {
            return CachedStrings[2654] ?? DecodeAndCache(2654, 89357, 14);
        }

        public static string LoadString2655()
        {
            return CachedStrings[2655] ?? DecodeAndCache(2655, 89371, 6);
        }

        public static string LoadString2656()
        {
            return CachedStrings[2656] ?? DecodeAndCache(2656, 89377, 9);
        }

        public static string LoadString2657()
        {
            return CachedStrings[2657] ?? DecodeAndCache(2657, 89386, 9);
        }

        public static string LoadString2658()
        {
            return CachedStrings[2658] ?? DecodeAndCache(2658, 89395, 6);
        }

        public static string LoadString2659()
        {
            return CachedStrings[2659] ?? DecodeAndCache(2659, 89401, 6);
        }

        public static string LoadString2660()
        {
            return CachedStrings[2660] ?? DecodeAndCache(2660, 89407, 13);
        }

        public static string LoadString2661()
        {
            return CachedStrings[2661] ?? DecodeAndCache(2661, 89420, 19);
        }

        public static string LoadString2662()
        {
            return CachedStrings[2662] ?? DecodeAndCache(2662, 89439, 13);
        }

        public static string LoadString2663()
        {
            return CachedStrings[2663] ?? DecodeAndCache(2663, 89452, 9);
        }

        public static string LoadString2664()
        {
            return CachedStrings[2664] ?? DecodeAndCache(2664, 89461, 13);
        }

        public static string LoadString2665()
        {
            // Entry 2665 takes 64 units, 89474 through 89537, and entry 2666 begins at 89538.
            return CachedStrings[2665] ?? DecodeAndCache(2665, 89474, 64);
        }

        public static string LoadString2666()
        {
            return CachedStrings[2666] ?? DecodeAndCache(2666, 89538, 17);
        }

        public static string LoadString2667()
        {
            return CachedStrings[2667] ?? DecodeAndCache(2667, 89555, 15);
        }

        public static string LoadString2668()
        {
            return CachedStrings[2668] ?? DecodeAndCache(2668, 89570, 27);
        }

        public static string LoadString2669()
        {
            // 89597 + 11 = 89608, the start of entry 2670.
            return CachedStrings[2669] ?? DecodeAndCache(2669, 89597, 11);
        }

        public static string LoadString2670()
        {
            return CachedStrings[2670] ?? DecodeAndCache(2670, 89608, 9);
        }

        public static string LoadString2671()
        {
            return CachedStrings[2671] ?? DecodeAndCache(2671, 89617, 10);
        }

        public static string LoadString2672()
        {
            return CachedStrings[2672] ?? DecodeAndCache(2672, 89627, 9);
        }

        public static string LoadString2673()
        {
            // Length 8 from 89636 puts entry 2674 at 89644.
            return CachedStrings[2673] ?? DecodeAndCache(2673, 89636, 8);
        }

        public static string LoadString2674()
        {
            return CachedStrings[2674] ?? DecodeAndCache(2674, 89644, 9);
        }

        public static string LoadString2675()
        {
            return CachedStrings[2675] ?? DecodeAndCache(2675, 89653, 6);
        }

        public static string LoadString2676()
        {
            return CachedStrings[2676] ?? DecodeAndCache(2676, 89659, 30);
        }

        public static string LoadString2677()
        {
            return CachedStrings[2677] ?? DecodeAndCache(2677, 89689, 20);
        }

        public static string LoadString2678()
        {
            return CachedStrings[2678] ?? DecodeAndCache(2678, 89709, 45);
        }

        public static string LoadString2679()
        {
            // Entry 2679 spans 72 units, so 89754 + 72 = 89826.
            return CachedStrings[2679] ?? DecodeAndCache(2679, 89754, 72);
        }

        public static string LoadString2680()
        {
            return CachedStrings[2680] ?? DecodeAndCache(2680, 89826, 20);
        }

        public static string LoadString2681()
        {
            return CachedStrings[2681] ?? DecodeAndCache(2681, 89846, 11);
        }

        public static string LoadString2682()
        {
            return CachedStrings[2682] ?? DecodeAndCache(2682, 89857, 36);
        }

        public static string LoadString2683()
        {
            // 89893 + 102 = 89995, the offset of entry 2684.
            return CachedStrings[2683] ?? DecodeAndCache(2683, 89893, 102);
        }

        public static string LoadString2684()
        {
            return CachedStrings[2684] ?? DecodeAndCache(2684, 89995, 14);
        }

        public static string LoadString2685()
        {
            return CachedStrings[2685] ?? DecodeAndCache(2685, 90009, 46);
        }

        public static string LoadString2686()
        {
            return CachedStrings[2686] ?? DecodeAndCache(2686, 90055, 74);
        }

        public static string LoadString2687()
        {
            return CachedStrings[2687] ?? DecodeAndCache(2687, 90129, 20);
        }

        public static string LoadString2688()
        {
            return CachedStrings[2688] ?? DecodeAndCache(2688, 90149, 19);
        }

        public static string LoadString2689()
        {
            // Entry 2689 runs 116 units from 90168, so entry 2690 starts at 90284.
            return CachedStrings[2689] ?? DecodeAndCache(2689, 90168, 116);
        }

        public static string LoadString2690()
        {
            return CachedStrings[2690] ?? DecodeAndCache(2690, 90284, 62);
        }

        public static string LoadString2691()
        {
            return CachedStrings[2691] ?? DecodeAndCache(2691, 90346, 6);
        }

        public static string LoadString2692()
        {
            return CachedStrings[2692] ?? DecodeAndCache(2692, 90352, 8);
        }

        public static string LoadString2693()
        {
            // Entry 2693 has length 3: 90360 + 3 = 90363.
            return CachedStrings[2693] ?? DecodeAndCache(2693, 90360, 3);
        }

        public static string LoadString2694()
        {
            return CachedStrings[2694] ?? DecodeAndCache(2694, 90363, 7);
        }

        public static string LoadString2695()
        {
            return CachedStrings[2695] ?? DecodeAndCache(2695, 90370, 9);
        }

        public static string LoadString2696()
        {
            return CachedStrings[2696] ?? DecodeAndCache(2696, 90379, 9);
        }

        public static string LoadString2697()
        {
            // A span of 4 from 90388 leaves entry 2698 at 90392.
            return CachedStrings[2697] ?? DecodeAndCache(2697, 90388, 4);
        }

        public static string LoadString2698()
        {
            return CachedStrings[2698] ?? DecodeAndCache(2698, 90392, 9);
        }

        public static string LoadString2699()
        {
            return CachedStrings[2699] ?? DecodeAndCache(2699, 90401, 8);
        }

        public static string LoadString2700()
        {
            return CachedStrings[2700] ?? DecodeAndCache(2700, 90409, 32);
        }

        public static string LoadString2701()
        {
            return CachedStrings[2701] ?? DecodeAndCache(2701, 90441, 44);
        }

        public static string LoadString2702()
        {
            return CachedStrings[2702] ?? DecodeAndCache(2702, 90485, 59);
        }

        public static string LoadString2703()
        {
            // 90544 + 104 = 90648, the offset of entry 2704, which also spans more than a hundred
            // units (103).
            return CachedStrings[2703] ?? DecodeAndCache(2703, 90544, 104);
        }

        public static string LoadString2704()
        {
            return CachedStrings[2704] ?? DecodeAndCache(2704, 90648, 103);
        }

        public static string LoadString2705()
        {
            return CachedStrings[2705] ?? DecodeAndCache(2705, 90751, 83);
        }

        public static string LoadString2706()
        {
            // Entries 2705 and 2706 both have length 83. Since 90751 + 83 = 90834 and 90834 + 83 =
            // 90917, equal neighbours still abut without overlap.
            return CachedStrings[2706] ?? DecodeAndCache(2706, 90834, 83);
        }

        public static string LoadString2707()
        {
            return CachedStrings[2707] ?? DecodeAndCache(2707, 90917, 19);
        }

        public static string LoadString2708()
        {
            return CachedStrings[2708] ?? DecodeAndCache(2708, 90936, 49);
        }

        public static string LoadString2709()
        {
            // Entry 2709 covers 136 units from 90985, so entry 2710 starts at 91121.
            return CachedStrings[2709] ?? DecodeAndCache(2709, 90985, 136);
        }

        public static string LoadString2710()
        {
            return CachedStrings[2710] ?? DecodeAndCache(2710, 91121, 29);
        }

        public static string LoadString2711()
        {
            return CachedStrings[2711] ?? DecodeAndCache(2711, 91150, 23);
        }

        public static string LoadString2712()
        {
            return CachedStrings[2712] ?? DecodeAndCache(2712, 91173, 79);
        }

        public static string LoadString2713()
        {
            return CachedStrings[2713] ?? DecodeAndCache(2713, 91252, 55);
        }

        public static string LoadString2714()
        {
            return CachedStrings[2714] ?? DecodeAndCache(2714, 91307, 64);
        }

        public static string LoadString2715()
        {
            return CachedStrings[2715] ?? DecodeAndCache(2715, 91371, 86);
        }

        public static string LoadString2716()
        {
            return CachedStrings[2716] ?? DecodeAndCache(2716, 91457, 75);
        }

        public static string LoadString2717()
        {
            return CachedStrings[2717] ?? DecodeAndCache(2717, 91532, 49);
        }

        public static string LoadString2718()
        {
            return CachedStrings[2718] ?? DecodeAndCache(2718, 91581, 47);
        }

        public static string LoadString2719()
        {
            return CachedStrings[2719] ?? DecodeAndCache(2719, 91628, 39);
        }

        public static string LoadString2720()
        {
            return CachedStrings[2720] ?? DecodeAndCache(2720, 91667, 34);
        }

        public static string LoadString2721()
        {
            // At 177, entry 2721 is the second-longest span here: 91701 + 177 = 91878.
            return CachedStrings[2721] ?? DecodeAndCache(2721, 91701, 177);
        }

        public static string LoadString2722()
        {
            return CachedStrings[2722] ?? DecodeAndCache(2722, 91878, 27);
        }

        public static string LoadString2723()
        {
            // 91905 + 138 = 92043, the start of entry 2724.
            return CachedStrings[2723] ?? DecodeAndCache(2723, 91905, 138);
        }

        public static string LoadString2724()
        {
            return CachedStrings[2724] ?? DecodeAndCache(2724, 92043, 85);
        }

        public static string LoadString2725()
        {
            return CachedStrings[2725] ?? DecodeAndCache(2725, 92128, 56);
        }

        public static string LoadString2726()
        {
            return CachedStrings[2726] ?? DecodeAndCache(2726, 92184, 56);
        }

        public static string LoadString2727()
        {
            return CachedStrings[2727] ?? DecodeAndCache(2727, 92240, 42);
        }

        public static string LoadString2728()
        {
            return CachedStrings[2728] ?? DecodeAndCache(2728, 92282, 106);
        }

        public static string LoadString2729()
        {
            return CachedStrings[2729] ?? DecodeAndCache(2729, 92388, 98);
        }

        public static string LoadString2730()
        {
            return CachedStrings[2730] ?? DecodeAndCache(2730, 92486, 114);
        }

        public static string LoadString2731()
        {
            // Entry 2731 spans 11 units from 92600, so entry 2732 starts at 92611.
            return CachedStrings[2731] ?? DecodeAndCache(2731, 92600, 11);
        }

        public static string LoadString2732()
        {
            // A span of 5 from 92611 gives 92616, where three spans of length 8 begin.
            return CachedStrings[2732] ?? DecodeAndCache(2732, 92611, 5);
        }

        public static string LoadString2733()
        {
            return CachedStrings[2733] ?? DecodeAndCache(2733, 92616, 8);
        }

        public static string LoadString2734()
        {
            return CachedStrings[2734] ?? DecodeAndCache(2734, 92624, 8);
        }

        public static string LoadString2735()
        {
            return CachedStrings[2735] ?? DecodeAndCache(2735, 92632, 8);
        }

        public static string LoadString2736()
        {
            return CachedStrings[2736] ?? DecodeAndCache(2736, 92640, 9);
        }

        public static string LoadString2737()
        {
            return CachedStrings[2737] ?? DecodeAndCache(2737, 92649, 12);
        }

        public static string LoadString2738()
        {
            // 92661 + 36 = 92697, the offset of entry 2739.
            return CachedStrings[2738] ?? DecodeAndCache(2738, 92661, 36);
        }

        public static string LoadString2739()
        {
            return CachedStrings[2739] ?? DecodeAndCache(2739, 92697, 23);
        }

        public static string LoadString2740()
        {
            return CachedStrings[2740] ?? DecodeAndCache(2740, 92720, 22);
        }

        public static string LoadString2741()
        {
            return CachedStrings[2741] ?? DecodeAndCache(2741, 92742, 25);
        }

        public static string LoadString2742()
        {
            return CachedStrings[2742] ?? DecodeAndCache(2742, 92767, 21);
        }

        public static string LoadString2743()
        {
            return CachedStrings[2743] ?? DecodeAndCache(2743, 92788, 25);
        }

        public static string LoadString2744()
        {
            // Entry 2744 takes 40 units, 92813 through 92852, so entry 2745 starts at 92853.
            return CachedStrings[2744] ?? DecodeAndCache(2744, 92813, 40);
        }

        public static string LoadString2745()
        {
            return CachedStrings[2745] ?? DecodeAndCache(2745, 92853, 22);
        }

        public static string LoadString2746()
        {
            return CachedStrings[2746] ?? DecodeAndCache(2746, 92875, 6);
        }

        public static string LoadString2747()
        {
            return CachedStrings[2747] ?? DecodeAndCache(2747, 92881, 11);
        }

        public static string LoadString2748()
        {
            return CachedStrings[2748] ?? DecodeAndCache(2748, 92892, 10);
        }

        public static string LoadString2749()
        {
            return CachedStrings[2749] ?? DecodeAndCache(2749, 92902, 17);
        }

        public static string LoadString2750()
        {
            return CachedStrings[2750] ?? DecodeAndCache(2750, 92919, 12);
        }

        public static string LoadString2751()
        {
            // Length 5 from 92931 puts entry 2752 at 92936.
            return CachedStrings[2751] ?? DecodeAndCache(2751, 92931, 5);
        }

        public static string LoadString2752()
        {
            return CachedStrings[2752] ?? DecodeAndCache(2752, 92936, 10);
        }

        public static string LoadString2753()
        {
            return CachedStrings[2753] ?? DecodeAndCache(2753, 92946, 7);
        }

        public static string LoadString2754()
        {
            return CachedStrings[2754] ?? DecodeAndCache(2754, 92953, 11);
        }

        public static string LoadString2755()
        {
            // Entry 2755 is a span of 4, so 92964 + 4 = 92968.
            return CachedStrings[2755] ?? DecodeAndCache(2755, 92964, 4);
        }

        public static string LoadString2756()
        {
            return CachedStrings[2756] ?? DecodeAndCache(2756, 92968, 16);
        }

        public static string LoadString2757()
        {
            return CachedStrings[2757] ?? DecodeAndCache(2757, 92984, 11);
        }

        public static string LoadString2758()
        {
            return CachedStrings[2758] ?? DecodeAndCache(2758, 92995, 17);
        }

        public static string LoadString2759()
        {
            return CachedStrings[2759] ?? DecodeAndCache(2759, 93012, 17);
        }

        public static string LoadString2760()
        {
            return CachedStrings[2760] ?? DecodeAndCache(2760, 93029, 17);
        }

        public static string LoadString2761()
        {
            // Entries 2758 to 2760 each have length 17 from 92995. Three times 17 is 51, and 92995
            // + 51 = 93046, this entry's offset.
            return CachedStrings[2761] ?? DecodeAndCache(2761, 93046, 21);
        }

        public static string LoadString2762()
        {
            return CachedStrings[2762] ?? DecodeAndCache(2762, 93067, 31);
        }

        public static string LoadString2763()
        {
            return CachedStrings[2763] ?? DecodeAndCache(2763, 93098, 26);
        }

        public static string LoadString2764()
        {
            return CachedStrings[2764] ?? DecodeAndCache(2764, 93124, 11);
        }

        public static string LoadString2765()
        {
            return CachedStrings[2765] ?? DecodeAndCache(2765, 93135, 11);
        }

        public static string LoadString2766()
        {
            // Entries 2764 to 2766 each have length 11 from 93124. 93124 + 33 = 93157, the start
            // of entry 2767.
            return CachedStrings[2766] ?? DecodeAndCache(2766, 93146, 11);
        }

        public static string LoadString2767()
        {
            return CachedStrings[2767] ?? DecodeAndCache(2767, 93157, 15);
        }

        public static string LoadString2768()
        {
            return CachedStrings[2768] ?? DecodeAndCache(2768, 93172, 13);
        }

        public static string LoadString2769()
        {
            return CachedStrings[2769] ?? DecodeAndCache(2769, 93185, 11);
        }

        public static string LoadString2770()
        {
            return CachedStrings[2770] ?? DecodeAndCache(2770, 93196, 11);
        }

        public static string LoadString2771()
        {
            return CachedStrings[2771] ?? DecodeAndCache(2771, 93207, 11);
        }

        public static string LoadString2772()
        {
            // 93218 + 27 = 93245, the offset of entry 2773.
            return CachedStrings[2772] ?? DecodeAndCache(2772, 93218, 27);
        }

        public static string LoadString2773()
        {
            return CachedStrings[2773] ?? DecodeAndCache(2773, 93245, 17);
        }

        public static string LoadString2774()
        {
            return CachedStrings[2774] ?? DecodeAndCache(2774, 93262, 21);
        }

        public static string LoadString2775()
        {
            return CachedStrings[2775] ?? DecodeAndCache(2775, 93283, 22);
        }

        public static string LoadString2776()
        {
            return CachedStrings[2776] ?? DecodeAndCache(2776, 93305, 22);
        }

        public static string LoadString2777()
        {
            // Entry 2777 spans only 5 units: 93327 + 5 = 93332.
            return CachedStrings[2777] ?? DecodeAndCache(2777, 93327, 5);
        }

        public static string LoadString2778()
        {
            return CachedStrings[2778] ?? DecodeAndCache(2778, 93332, 13);
        }

        public static string LoadString2779()
        {
            return CachedStrings[2779] ?? DecodeAndCache(2779, 93345, 13);
        }

        public static string LoadString2780()
        {
            return CachedStrings[2780] ?? DecodeAndCache(2780, 93358, 13);
        }

        public static string LoadString2781()
        {
            return CachedStrings[2781] ?? DecodeAndCache(2781, 93371, 16);
        }

        public static string LoadString2782()
        {
            return CachedStrings[2782] ?? DecodeAndCache(2782, 93387, 16);
        }

        public static string LoadString2783()
        {
            // Entries 2783 to 2785 each have length 21 from 93403. 93403 + 63 = 93466, the offset
            // of entry 2786.
            return CachedStrings[2783] ?? DecodeAndCache(2783, 93403, 21);
        }

        public static string LoadString2784()
        {
            return CachedStrings[2784] ?? DecodeAndCache(2784, 93424, 21);
        }

        public static string LoadString2785()
        {
            return CachedStrings[2785] ?? DecodeAndCache(2785, 93445, 21);
        }

        public static string LoadString2786()
        {
            return CachedStrings[2786] ?? DecodeAndCache(2786, 93466, 13);
        }

        public static string LoadString2787()
        {
            return CachedStrings[2787] ?? DecodeAndCache(2787, 93479, 20);
        }

        public static string LoadString2788()
        {
            return CachedStrings[2788] ?? DecodeAndCache(2788, 93499, 25);
        }

        public static string LoadString2789()
        {
            // A span of 7 from 93524 gives 93531 for entry 2790.
            return CachedStrings[2789] ?? DecodeAndCache(2789, 93524, 7);
        }

        public static string LoadString2790()
        {
            return CachedStrings[2790] ?? DecodeAndCache(2790, 93531, 13);
        }

        public static string LoadString2791()
        {
            return CachedStrings[2791] ?? DecodeAndCache(2791, 93544, 12);
        }

        public static string LoadString2792()
        {
            return CachedStrings[2792] ?? DecodeAndCache(2792, 93556, 11);
        }

        public static string LoadString2793()
        {
            return CachedStrings[2793] ?? DecodeAndCache(2793, 93567, 10);
        }

        public static string LoadString2794()
        {
            return CachedStrings[2794] ?? DecodeAndCache(2794, 93577, 8);
        }

        public static string LoadString2795()
        {
            // 93585 + 7 = 93592, the start of entry 2796.
            return CachedStrings[2795] ?? DecodeAndCache(2795, 93585, 7);
        }

        public static string LoadString2796()
        {
            return CachedStrings[2796] ?? DecodeAndCache(2796, 93592, 22);
        }

        public static string LoadString2797()
        {
            return CachedStrings[2797] ?? DecodeAndCache(2797, 93614, 23);
        }

        public static string LoadString2798()
        {
            return CachedStrings[2798] ?? DecodeAndCache(2798, 93637, 22);
        }

        public static string LoadString2799()
        {
            return CachedStrings[2799] ?? DecodeAndCache(2799, 93659, 14);
        }

        public static string LoadString2800()
        {
            return CachedStrings[2800] ?? DecodeAndCache(2800, 93673, 19);
        }

        public static string LoadString2801()
        {
            // Entry 2801 covers 62 units, 93692 through 93753, so entry 2802 starts at 93754.
            return CachedStrings[2801] ?? DecodeAndCache(2801, 93692, 62);
        }

        public static string LoadString2802()
        {
            return CachedStrings[2802] ?? DecodeAndCache(2802, 93754, 13);
        }

        public static string LoadString2803()
        {
            return CachedStrings[2803] ?? DecodeAndCache(2803, 93767, 11);
        }

        public static string LoadString2804()
        {
            return CachedStrings[2804] ?? DecodeAndCache(2804, 93778, 23);
        }

        public static string LoadString2805()
        {
            return CachedStrings[2805] ?? DecodeAndCache(2805, 93801, 9);
        }

        public static string LoadString2806()
        {
            return CachedStrings[2806] ?? DecodeAndCache(2806, 93810, 9);
        }

        public static string LoadString2807()
        {
            return CachedStrings[2807] ?? DecodeAndCache(2807, 93819, 8);
        }

        public static string LoadString2808()
        {
            return CachedStrings[2808] ?? DecodeAndCache(2808, 93827, 12);
        }

        public static string LoadString2809()
        {
            return CachedStrings[2809] ?? DecodeAndCache(2809, 93839, 9);
        }

        public static string LoadString2810()
        {
            // 93848 + 33 = 93881, the offset of entry 2811.
            return CachedStrings[2810] ?? DecodeAndCache(2810, 93848, 33);
        }

        public static string LoadString2811()
        {
            return CachedStrings[2811] ?? DecodeAndCache(2811, 93881, 24);
        }

        public static string LoadString2812()
        {
            return CachedStrings[2812] ?? DecodeAndCache(2812, 93905, 38);
        }

        public static string LoadString2813()
        {
            // Entry 2813 spans 83 units from 93943, so entry 2814 begins at 94026.
            return CachedStrings[2813] ?? DecodeAndCache(2813, 93943, 83);
        }

        public static string LoadString2814()
        {
            return CachedStrings[2814] ?? DecodeAndCache(2814, 94026, 21);
        }

        public static string LoadString2815()
        {
            return CachedStrings[2815] ?? DecodeAndCache(2815, 94047, 25);
        }

        public static string LoadString2816()
        {
            return CachedStrings[2816] ?? DecodeAndCache(2816, 94072, 35);
        }

        public static string LoadString2817()
        {
            // 94107 + 87 = 94194, the start of entry 2818.
            return CachedStrings[2817] ?? DecodeAndCache(2817, 94107, 87);
        }

        public static string LoadString2818()
        {
            return CachedStrings[2818] ?? DecodeAndCache(2818, 94194, 14);
        }

        public static string LoadString2819()
        {
            return CachedStrings[2819] ?? DecodeAndCache(2819, 94208, 34);
        }

        public static string LoadString2820()
        {
            return CachedStrings[2820] ?? DecodeAndCache(2820, 94242, 71);
        }

        public static string LoadString2821()
        {
            return CachedStrings[2821] ?? DecodeAndCache(2821, 94313, 19);
        }

        public static string LoadString2822()
        {
            return CachedStrings[2822] ?? DecodeAndCache(2822, 94332, 20);
        }

        public static string LoadString2823()
        {
            // Entry 2823 covers 110 units, so 94352 + 110 = 94462.
            return CachedStrings[2823] ?? DecodeAndCache(2823, 94352, 110);
        }

        public static string LoadString2824()
        {
            return CachedStrings[2824] ?? DecodeAndCache(2824, 94462, 54);
        }

        public static string LoadString2825()
        {
            return CachedStrings[2825] ?? DecodeAndCache(2825, 94516, 7);
        }

        public static string LoadString2826()
        {
            return CachedStrings[2826] ?? DecodeAndCache(2826, 94523, 8);
        }

        public static string LoadString2827()
        {
            // Length 2 is the smallest in this range: entry 2827 occupies just 94531 and 94532,
            // and entry 2828 starts at 94533.
            return CachedStrings[2827] ?? DecodeAndCache(2827, 94531, 2);
        }

        public static string LoadString2828()
        {
            return CachedStrings[2828] ?? DecodeAndCache(2828, 94533, 7);
        }

        public static string LoadString2829()
        {
            return CachedStrings[2829] ?? DecodeAndCache(2829, 94540, 3);
        }

        public static string LoadString2830()
        {
            return CachedStrings[2830] ?? DecodeAndCache(2830, 94543, 11);
        }

        public static string LoadString2831()
        {
            return CachedStrings[2831] ?? DecodeAndCache(2831, 94554, 9);
        }

        public static string LoadString2832()
        {
            // Entry 2832 spans 3 units, so 94563 + 3 = 94566.
            return CachedStrings[2832] ?? DecodeAndCache(2832, 94563, 3);
        }

        public static string LoadString2833()
        {
            return CachedStrings[2833] ?? DecodeAndCache(2833, 94566, 10);
        }

        public static string LoadString2834()
        {
            return CachedStrings[2834] ?? DecodeAndCache(2834, 94576, 10);
        }

        public static string LoadString2835()
        {
            return CachedStrings[2835] ?? DecodeAndCache(2835, 94586, 30);
        }

        public static string LoadString2836()
        {
            return CachedStrings[2836] ?? DecodeAndCache(2836, 94616, 38);
        }

        public static string LoadString2837()
        {
            return CachedStrings[2837] ?? DecodeAndCache(2837, 94654, 48);
        }

        public static string LoadString2838()
        {
            // 94702 + 107 = 94809, the offset of entry 2839, which spans 101 units itself.
            return CachedStrings[2838] ?? DecodeAndCache(2838, 94702, 107);
        }

        public static string LoadString2839()
        {
            return CachedStrings[2839] ?? DecodeAndCache(2839, 94809, 101);
        }

        public static string LoadString2840()
        {
            return CachedStrings[2840] ?? DecodeAndCache(2840, 94910, 82);
        }

        public static string LoadString2841()
        {
            return CachedStrings[2841] ?? DecodeAndCache(2841, 94992, 78);
        }

        public static string LoadString2842()
        {
            return CachedStrings[2842] ?? DecodeAndCache(2842, 95070, 15);
        }

        public static string LoadString2843()
        {
            return CachedStrings[2843] ?? DecodeAndCache(2843, 95085, 36);
        }

        public static string LoadString2844()
        {
            // Entry 2844 covers 113 units from 95121, so entry 2845 starts at 95234.
            return CachedStrings[2844] ?? DecodeAndCache(2844, 95121, 113);
        }

        public static string LoadString2845()
        {
            return CachedStrings[2845] ?? DecodeAndCache(2845, 95234, 26);
        }

        public static string LoadString2846()
        {
            return CachedStrings[2846] ?? DecodeAndCache(2846, 95260, 17);
        }

        public static string LoadString2847()
        {
            return CachedStrings[2847] ?? DecodeAndCache(2847, 95277, 74);
        }

        public static string LoadString2848()
        {
            return CachedStrings[2848] ?? DecodeAndCache(2848, 95351, 50);
        }

        public static string LoadString2849()
        {
            return CachedStrings[2849] ?? DecodeAndCache(2849, 95401, 68);
        }

        public static string LoadString2850()
        {
            return CachedStrings[2850] ?? DecodeAndCache(2850, 95469, 89);
        }

        public static string LoadString2851()
        {
            return CachedStrings[2851] ?? DecodeAndCache(2851, 95558, 68);
        }

        public static string LoadString2852()
        {
            return CachedStrings[2852] ?? DecodeAndCache(2852, 95626, 45);
        }

        public static string LoadString2853()
        {
            return CachedStrings[2853] ?? DecodeAndCache(2853, 95671, 42);
        }

        public static string LoadString2854()
        {
            return CachedStrings[2854] ?? DecodeAndCache(2854, 95713, 33);
        }

        public static string LoadString2855()
        {
            return CachedStrings[2855] ?? DecodeAndCache(2855, 95746, 38);
        }

        public static string LoadString2856()
        {
            // 95784 + 147 = 95931, the start of entry 2857.
            return CachedStrings[2856] ?? DecodeAndCache(2856, 95784, 147);
        }

        public static string LoadString2857()
        {
            return CachedStrings[2857] ?? DecodeAndCache(2857, 95931, 27);
        }

        public static string LoadString2858()
        {
            // Entry 2858 spans 119 units, so 95958 + 119 = 96077.
            return CachedStrings[2858] ?? DecodeAndCache(2858, 95958, 119);
        }

        public static string LoadString2859()
        {
            return CachedStrings[2859] ?? DecodeAndCache(2859, 96077, 81);
        }

        public static string LoadString2860()
        {
            return CachedStrings[2860] ?? DecodeAndCache(2860, 96158, 38);
        }

        public static string LoadString2861()
        {
            return CachedStrings[2861] ?? DecodeAndCache(2861, 96196, 53);
        }

        public static string LoadString2862()
        {
            return CachedStrings[2862] ?? DecodeAndCache(2862, 96249, 39);
        }

        public static string LoadString2863()
        {
            return CachedStrings[2863] ?? DecodeAndCache(2863, 96288, 106);
        }

        public static string LoadString2864()
        {
            // 96394 + 90 = 96484, the offset of entry 2865.
            return CachedStrings[2864] ?? DecodeAndCache(2864, 96394, 90);
        }

        public static string LoadString2865()
        {
            return CachedStrings[2865] ?? DecodeAndCache(2865, 96484, 99);
        }

        public static string LoadString2866()
        {
            return CachedStrings[2866] ?? DecodeAndCache(2866, 96583, 16);
        }

        public static string LoadString2867()
        {
            // A span of 3 from 96599 puts entry 2868 at 96602.
            return CachedStrings[2867] ?? DecodeAndCache(2867, 96599, 3);
        }

        public static string LoadString2868()
        {
            return CachedStrings[2868] ?? DecodeAndCache(2868, 96602, 8);
        }

        public static string LoadString2869()
        {
            return CachedStrings[2869] ?? DecodeAndCache(2869, 96610, 9);
        }

        public static string LoadString2870()
        {
            return CachedStrings[2870] ?? DecodeAndCache(2870, 96619, 5);
        }

        public static string LoadString2871()
        {
            return CachedStrings[2871] ?? DecodeAndCache(2871, 96624, 6);
        }

        public static string LoadString2872()
        {
            return CachedStrings[2872] ?? DecodeAndCache(2872, 96630, 12);
        }

        public static string LoadString2873()
        {
            // Entry 2873 covers 39 units, so entry 2874 starts at 96681.
            return CachedStrings[2873] ?? DecodeAndCache(2873, 96642, 39);
        }

        public static string LoadString2874()
        {
            return CachedStrings[2874] ?? DecodeAndCache(2874, 96681, 20);
        }

        public static string LoadString2875()
        {
            return CachedStrings[2875] ?? DecodeAndCache(2875, 96701, 18);
        }

        public static string LoadString2876()
        {
            return CachedStrings[2876] ?? DecodeAndCache(2876, 96719, 21);
        }

        public static string LoadString2877()
        {
            return CachedStrings[2877] ?? DecodeAndCache(2877, 96740, 18);
        }

        public static string LoadString2878()
        {
            return CachedStrings[2878] ?? DecodeAndCache(2878, 96758, 27);
        }

        public static string LoadString2879()
        {
            // 96785 + 33 = 96818, the offset of entry 2880.
            return CachedStrings[2879] ?? DecodeAndCache(2879, 96785, 33);
        }

        public static string LoadString2880()
        {
            return CachedStrings[2880] ?? DecodeAndCache(2880, 96818, 21);
        }

        public static string LoadString2881()
        {
            // Entry 2881 spans 4 units, so 96839 + 4 = 96843.
            return CachedStrings[2881] ?? DecodeAndCache(2881, 96839, 4);
        }

        public static string LoadString2882()
        {
            return CachedStrings[2882] ?? DecodeAndCache(2882, 96843, 11);
        }

        public static string LoadString2883()
        {
            return CachedStrings[2883] ?? DecodeAndCache(2883, 96854, 10);
        }

        /// <summary>
        /// Entry 2884 closes the range at offset 96864 with length 4, ending at 96867. An entry
        /// added after it would have to start at 96868 to keep the chain unbroken.
        /// </summary>
        public static string LoadString2884()
        {
            // Slot 2884 follows the same read-then-fallback rule as every other method. The spans
            // from 85031 to here total 96868 − 85031 = 11837 units, which matches the sum of all
            // 351 lengths.
            return CachedStrings[2884] ?? DecodeAndCache(2884, 96864, 4);
        }
    }
}
