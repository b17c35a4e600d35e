/*
 * Returns the text for entries numbered 1826 through 2180 of the partial ResourceStrings class,
 * one parameterless static accessor per entry, 355 in all. Each accessor reads the shared
 * StringCache at its own number and returns that entry when it is not null; only on null does it
 * call the shared DecodeString with the same number and two more integers. Across the file each
 * call's second argument equals the previous call's second plus third argument, so the calls cover
 * one unbroken run from 89052 to 109210, and their third arguments add up to 20158.
 */
namespace App.Resources
{
    internal partial class ResourceStrings
    {
        /// <summary>
        /// StringCache[1826] is read first and returned as is when it is not null, so DecodeString
        /// runs only on null; putting the call first would run DecodeString on every access. The
        /// accessor never writes to StringCache, so whether later calls skip DecodeString depends
        /// on other code filling the cache. Whatever DecodeString returns, null included, goes
        /// straight to the caller, and nothing here catches what it throws. The first argument must
        /// match the method's number and the cache index, or one entry's cached text could pair
        /// with another entry's decode.
        /// </summary>
        public static string CachedText1826() => StringCache[1826] ?? DecodeString(1826, 89052, 10);
        /// <summary>
        /// Worked link to the accessor above: 89052 plus 10 gives 89062, this call's second
        /// argument. The same sum joins every neighbouring pair in the file. If one third argument
        /// is lengthened or shortened, every later second argument must shift by the same amount,
        /// or neighbouring ranges would overlap or leave a gap.
        /// </summary>
        public static string CachedText1827() => StringCache[1827] ?? DecodeString(1827, 89062, 62);
        public static string CachedText1828() => StringCache[1828] ?? DecodeString(1828, 89124, 71);
        public static string CachedText1829() => StringCache[1829] ?? DecodeString(1829, 89195, 94);
        public static string CachedText1830() => StringCache[1830] ?? DecodeString(1830, 89289, 93);
        /// <summary>
        /// Entries 1830 and 1831 both pass 93 as the third argument but start at 89289 and 89382,
        /// exactly 93 apart. Equal third arguments never mean two accessors share a range, because
        /// their second arguments still differ. The same holds for 1840 and 1841 (29 each) and for
        /// 1845 and 1846 (72 each).
        /// </summary>
        public static string CachedText1831() => StringCache[1831] ?? DecodeString(1831, 89382, 93);
        public static string CachedText1832() => StringCache[1832] ?? DecodeString(1832, 89475, 14);
        public static string CachedText1833() => StringCache[1833] ?? DecodeString(1833, 89489, 31);
        public static string CachedText1834() => StringCache[1834] ?? DecodeString(1834, 89520, 17);
        public static string CachedText1835() => StringCache[1835] ?? DecodeString(1835, 89537, 19);
        public static string CachedText1836() => StringCache[1836] ?? DecodeString(1836, 89556, 15);
        public static string CachedText1837() => StringCache[1837] ?? DecodeString(1837, 89571, 20);
        public static string CachedText1838() => StringCache[1838] ?? DecodeString(1838, 89591, 24);
        public static string CachedText1839() => StringCache[1839] ?? DecodeString(1839, 89615, 35);
        public static string CachedText1840() => StringCache[1840] ?? DecodeString(1840, 89650, 29);
        public static string CachedText1841() => StringCache[1841] ?? DecodeString(1841, 89679, 29);
        public static string CachedText1842() => StringCache[1842] ?? DecodeString(1842, 89708, 42);
        /// <summary>
        /// The first third argument above 100 in the file: 89750 plus 110 gives 89860, the start
        /// passed by entry 1844 on the next line. As with every accessor here, the cache check
        /// comes first, so this sum only matters when StringCache[1843] is null.
        /// </summary>
        public static string CachedText1843() => StringCache[1843] ?? DecodeString(1843, 89750, 110);
        public static string CachedText1844() => StringCache[1844] ?? DecodeString(1844, 89860, 29);
        public static string CachedText1845() => StringCache[1845] ?? DecodeString(1845, 89889, 72);
        public static string CachedText1846() => StringCache[1846] ?? DecodeString(1846, 89961, 72);
        public static string CachedText1847() => StringCache[1847] ?? DecodeString(1847, 90033, 50);
        public static string CachedText1848() => StringCache[1848] ?? DecodeString(1848, 90083, 70);
        public static string CachedText1849() => StringCache[1849] ?? DecodeString(1849, 90153, 84);
        public static string CachedText1850() => StringCache[1850] ?? DecodeString(1850, 90237, 46);
        public static string CachedText1851() => StringCache[1851] ?? DecodeString(1851, 90283, 94);
        public static string CachedText1852() => StringCache[1852] ?? DecodeString(1852, 90377, 47);
        public static string CachedText1853() => StringCache[1853] ?? DecodeString(1853, 90424, 101);
        public static string CachedText1854() => StringCache[1854] ?? DecodeString(1854, 90525, 57);
        public static string CachedText1855() => StringCache[1855] ?? DecodeString(1855, 90582, 75);
        /// <summary>
        /// 90657 plus 130 gives 90787, the second argument of entry 1857. A range this long still
        /// just abuts its neighbours; no argument in the file starts inside an earlier call's
        /// range.
        /// </summary>
        public static string CachedText1856() => StringCache[1856] ?? DecodeString(1856, 90657, 130);
        public static string CachedText1857() => StringCache[1857] ?? DecodeString(1857, 90787, 83);
        public static string CachedText1858() => StringCache[1858] ?? DecodeString(1858, 90870, 45);
        public static string CachedText1859() => StringCache[1859] ?? DecodeString(1859, 90915, 93);
        public static string CachedText1860() => StringCache[1860] ?? DecodeString(1860, 91008, 46);
        public static string CachedText1861() => StringCache[1861] ?? DecodeString(1861, 91054, 32);
        /// <summary>
        /// The third arguments 83, 45, 93, 46, 32 and 100 of entries 1857 to 1862 recur in the same
        /// order for entries 1866 to 1871. The second arguments still differ, 90787 here against
        /// 91445 there, so each accessor keeps its own range. Copying a line from one group to the
        /// other would therefore need the first argument, the name and the second argument changed
        /// together.
        /// </summary>
        public static string CachedText1862() => StringCache[1862] ?? DecodeString(1862, 91086, 100);
        public static string CachedText1863() => StringCache[1863] ?? DecodeString(1863, 91186, 56);
        public static string CachedText1864() => StringCache[1864] ?? DecodeString(1864, 91242, 74);
        public static string CachedText1865() => StringCache[1865] ?? DecodeString(1865, 91316, 129);
        public static string CachedText1866() => StringCache[1866] ?? DecodeString(1866, 91445, 83);
        public static string CachedText1867() => StringCache[1867] ?? DecodeString(1867, 91528, 45);
        public static string CachedText1868() => StringCache[1868] ?? DecodeString(1868, 91573, 93);
        public static string CachedText1869() => StringCache[1869] ?? DecodeString(1869, 91666, 46);
        public static string CachedText1870() => StringCache[1870] ?? DecodeString(1870, 91712, 32);
        public static string CachedText1871() => StringCache[1871] ?? DecodeString(1871, 91744, 100);
        public static string CachedText1872() => StringCache[1872] ?? DecodeString(1872, 91844, 56);
        public static string CachedText1873() => StringCache[1873] ?? DecodeString(1873, 91900, 81);
        /// <summary>
        /// 91981 plus 129 gives 92110, the start for entry 1875. Entry 1865 also passes 129 but
        /// starts at 91316. So a search by third argument alone finds two accessors; searching by
        /// the first argument, which matches the cache index, finds exactly one.
        /// </summary>
        public static string CachedText1874() => StringCache[1874] ?? DecodeString(1874, 91981, 129);
        public static string CachedText1875() => StringCache[1875] ?? DecodeString(1875, 92110, 23);
        public static string CachedText1876() => StringCache[1876] ?? DecodeString(1876, 92133, 22);
        public static string CachedText1877() => StringCache[1877] ?? DecodeString(1877, 92155, 33);
        public static string CachedText1878() => StringCache[1878] ?? DecodeString(1878, 92188, 39);
        /// <summary>
        /// With 133, the longest range so far in the file: 92227 plus 133 gives 92360, which entry
        /// 1880 passes on the next line. Each accessor is independent, so calling this one never
        /// fills or reads any other StringCache slot.
        /// </summary>
        public static string CachedText1879() => StringCache[1879] ?? DecodeString(1879, 92227, 133);
        public static string CachedText1880() => StringCache[1880] ?? DecodeString(1880, 92360, 36);
        public static string CachedText1881() => StringCache[1881] ?? DecodeString(1881, 92396, 39);
        public static string CachedText1882() => StringCache[1882] ?? DecodeString(1882, 92435, 21);
        public static string CachedText1883() => StringCache[1883] ?? DecodeString(1883, 92456, 10);
        public static string CachedText1884() => StringCache[1884] ?? DecodeString(1884, 92466, 57);
        public static string CachedText1885() => StringCache[1885] ?? DecodeString(1885, 92523, 16);
        public static string CachedText1886() => StringCache[1886] ?? DecodeString(1886, 92539, 18);
        public static string CachedText1887() => StringCache[1887] ?? DecodeString(1887, 92557, 28);
        public static string CachedText1888() => StringCache[1888] ?? DecodeString(1888, 92585, 12);
        public static string CachedText1889() => StringCache[1889] ?? DecodeString(1889, 92597, 64);
        public static string CachedText1890() => StringCache[1890] ?? DecodeString(1890, 92661, 39);
        public static string CachedText1891() => StringCache[1891] ?? DecodeString(1891, 92700, 12);
        public static string CachedText1892() => StringCache[1892] ?? DecodeString(1892, 92712, 54);
        public static string CachedText1893() => StringCache[1893] ?? DecodeString(1893, 92766, 20);
        /// <summary>
        /// 92786 plus 124 gives 92910, the start of entry 1895. Nothing in the accessors orders
        /// calls, so entries can be requested in any sequence; the arithmetic between neighbours
        /// matters only for how the arguments are laid out.
        /// </summary>
        public static string CachedText1894() => StringCache[1894] ?? DecodeString(1894, 92786, 124);
        public static string CachedText1895() => StringCache[1895] ?? DecodeString(1895, 92910, 92);
        public static string CachedText1896() => StringCache[1896] ?? DecodeString(1896, 93002, 170);
        /// <summary>
        /// A three-step check across entries 1896 to 1898: 170 plus 182 plus 175 is 527, and 93002
        /// plus 527 gives 93529, the second argument of entry 1899. Summing third arguments over
        /// any block and adding the sum to the block's first start gives the next block's start.
        /// </summary>
        public static string CachedText1897() => StringCache[1897] ?? DecodeString(1897, 93172, 182);
        public static string CachedText1898() => StringCache[1898] ?? DecodeString(1898, 93354, 175);
        public static string CachedText1899() => StringCache[1899] ?? DecodeString(1899, 93529, 52);
        public static string CachedText1900() => StringCache[1900] ?? DecodeString(1900, 93581, 68);
        public static string CachedText1901() => StringCache[1901] ?? DecodeString(1901, 93649, 55);
        public static string CachedText1902() => StringCache[1902] ?? DecodeString(1902, 93704, 48);
        public static string CachedText1903() => StringCache[1903] ?? DecodeString(1903, 93752, 42);
        public static string CachedText1904() => StringCache[1904] ?? DecodeString(1904, 93794, 69);
        public static string CachedText1905() => StringCache[1905] ?? DecodeString(1905, 93863, 60);
        public static string CachedText1906() => StringCache[1906] ?? DecodeString(1906, 93923, 106);
        public static string CachedText1907() => StringCache[1907] ?? DecodeString(1907, 94029, 49);
        public static string CachedText1908() => StringCache[1908] ?? DecodeString(1908, 94078, 68);
        public static string CachedText1909() => StringCache[1909] ?? DecodeString(1909, 94146, 102);
        /// <summary>
        /// The first third argument above 200: 94248 plus 203 gives 94451, passed by entry 1911.
        /// Like the others, a null return from DecodeString here is handed to the caller unchanged,
        /// because the coalescing operator has no further fallback.
        /// </summary>
        public static string CachedText1910() => StringCache[1910] ?? DecodeString(1910, 94248, 203);
        public static string CachedText1911() => StringCache[1911] ?? DecodeString(1911, 94451, 64);
        public static string CachedText1912() => StringCache[1912] ?? DecodeString(1912, 94515, 120);
        public static string CachedText1913() => StringCache[1913] ?? DecodeString(1913, 94635, 104);
        public static string CachedText1914() => StringCache[1914] ?? DecodeString(1914, 94739, 126);
        public static string CachedText1915() => StringCache[1915] ?? DecodeString(1915, 94865, 123);
        public static string CachedText1916() => StringCache[1916] ?? DecodeString(1916, 94988, 116);
        public static string CachedText1917() => StringCache[1917] ?? DecodeString(1917, 95104, 62);
        public static string CachedText1918() => StringCache[1918] ?? DecodeString(1918, 95166, 170);
        public static string CachedText1919() => StringCache[1919] ?? DecodeString(1919, 95336, 68);
        public static string CachedText1920() => StringCache[1920] ?? DecodeString(1920, 95404, 169);
        public static string CachedText1921() => StringCache[1921] ?? DecodeString(1921, 95573, 84);
        public static string CachedText1922() => StringCache[1922] ?? DecodeString(1922, 95657, 101);
        /// <summary>
        /// 95758 plus 218 gives 95976, the start of entry 1924. Long and short ranges are
        /// interleaved, 218 here between 101 and 129, so the second argument cannot be worked out
        /// from the entry number; it has to be carried forward from the line above.
        /// </summary>
        public static string CachedText1923() => StringCache[1923] ?? DecodeString(1923, 95758, 218);
        public static string CachedText1924() => StringCache[1924] ?? DecodeString(1924, 95976, 129);
        public static string CachedText1925() => StringCache[1925] ?? DecodeString(1925, 96105, 74);
        public static string CachedText1926() => StringCache[1926] ?? DecodeString(1926, 96179, 182);
        public static string CachedText1927() => StringCache[1927] ?? DecodeString(1927, 96361, 80);
        public static string CachedText1928() => StringCache[1928] ?? DecodeString(1928, 96441, 63);
        public static string CachedText1929() => StringCache[1929] ?? DecodeString(1929, 96504, 181);
        public static string CachedText1930() => StringCache[1930] ?? DecodeString(1930, 96685, 80);
        public static string CachedText1931() => StringCache[1931] ?? DecodeString(1931, 96765, 113);
        /// <summary>
        /// At 230, the largest third argument in the file. 96878 plus 230 gives 97108, passed by
        /// entry 1933. An edit that needs more room here must push every later second argument,
        /// through entry 2180, up by the extra amount.
        /// </summary>
        public static string CachedText1932() => StringCache[1932] ?? DecodeString(1932, 96878, 230);
        public static string CachedText1933() => StringCache[1933] ?? DecodeString(1933, 97108, 110);
        public static string CachedText1934() => StringCache[1934] ?? DecodeString(1934, 97218, 58);
        public static string CachedText1935() => StringCache[1935] ?? DecodeString(1935, 97276, 175);
        public static string CachedText1936() => StringCache[1936] ?? DecodeString(1936, 97451, 64);
        public static string CachedText1937() => StringCache[1937] ?? DecodeString(1937, 97515, 47);
        public static string CachedText1938() => StringCache[1938] ?? DecodeString(1938, 97562, 170);
        public static string CachedText1939() => StringCache[1939] ?? DecodeString(1939, 97732, 80);
        public static string CachedText1940() => StringCache[1940] ?? DecodeString(1940, 97812, 89);
        /// <summary>
        /// 97901 plus 223 gives 98124, the start of entry 1942. A run of short ranges follows, down
        /// to 6 at entry 1956, which the same one-line sum still links.
        /// </summary>
        public static string CachedText1941() => StringCache[1941] ?? DecodeString(1941, 97901, 223);
        public static string CachedText1942() => StringCache[1942] ?? DecodeString(1942, 98124, 35);
        public static string CachedText1943() => StringCache[1943] ?? DecodeString(1943, 98159, 8);
        public static string CachedText1944() => StringCache[1944] ?? DecodeString(1944, 98167, 15);
        public static string CachedText1945() => StringCache[1945] ?? DecodeString(1945, 98182, 15);
        public static string CachedText1946() => StringCache[1946] ?? DecodeString(1946, 98197, 74);
        public static string CachedText1947() => StringCache[1947] ?? DecodeString(1947, 98271, 25);
        public static string CachedText1948() => StringCache[1948] ?? DecodeString(1948, 98296, 11);
        public static string CachedText1949() => StringCache[1949] ?? DecodeString(1949, 98307, 28);
        public static string CachedText1950() => StringCache[1950] ?? DecodeString(1950, 98335, 9);
        public static string CachedText1951() => StringCache[1951] ?? DecodeString(1951, 98344, 7);
        public static string CachedText1952() => StringCache[1952] ?? DecodeString(1952, 98351, 11);
        public static string CachedText1953() => StringCache[1953] ?? DecodeString(1953, 98362, 8);
        public static string CachedText1954() => StringCache[1954] ?? DecodeString(1954, 98370, 24);
        public static string CachedText1955() => StringCache[1955] ?? DecodeString(1955, 98394, 17);
        /// <summary>
        /// 6 is the smallest third argument in the file, also used by entries 1959, 2016, 2018,
        /// 2024, 2027, 2084, 2141 and 2142. Here 98411 plus 6 gives 98417, entry 1957's start. No
        /// accessor passes zero, so every second argument is strictly greater than the one above
        /// it.
        /// </summary>
        public static string CachedText1956() => StringCache[1956] ?? DecodeString(1956, 98411, 6);
        public static string CachedText1957() => StringCache[1957] ?? DecodeString(1957, 98417, 28);
        public static string CachedText1958() => StringCache[1958] ?? DecodeString(1958, 98445, 8);
        public static string CachedText1959() => StringCache[1959] ?? DecodeString(1959, 98453, 6);
        public static string CachedText1960() => StringCache[1960] ?? DecodeString(1960, 98459, 65);
        public static string CachedText1961() => StringCache[1961] ?? DecodeString(1961, 98524, 61);
        public static string CachedText1962() => StringCache[1962] ?? DecodeString(1962, 98585, 88);
        public static string CachedText1963() => StringCache[1963] ?? DecodeString(1963, 98673, 90);
        public static string CachedText1964() => StringCache[1964] ?? DecodeString(1964, 98763, 85);
        public static string CachedText1965() => StringCache[1965] ?? DecodeString(1965, 98848, 16);
        public static string CachedText1966() => StringCache[1966] ?? DecodeString(1966, 98864, 23);
        public static string CachedText1967() => StringCache[1967] ?? DecodeString(1967, 98887, 18);
        public static string CachedText1968() => StringCache[1968] ?? DecodeString(1968, 98905, 20);
        public static string CachedText1969() => StringCache[1969] ?? DecodeString(1969, 98925, 12);
        public static string CachedText1970() => StringCache[1970] ?? DecodeString(1970, 98937, 15);
        public static string CachedText1971() => StringCache[1971] ?? DecodeString(1971, 98952, 25);
        public static string CachedText1972() => StringCache[1972] ?? DecodeString(1972, 98977, 26);
        public static string CachedText1973() => StringCache[1973] ?? DecodeString(1973, 99003, 26);
        public static string CachedText1974() => StringCache[1974] ?? DecodeString(1974, 99029, 48);
        public static string CachedText1975() => StringCache[1975] ?? DecodeString(1975, 99077, 61);
        public static string CachedText1976() => StringCache[1976] ?? DecodeString(1976, 99138, 94);
        public static string CachedText1977() => StringCache[1977] ?? DecodeString(1977, 99232, 29);
        public static string CachedText1978() => StringCache[1978] ?? DecodeString(1978, 99261, 64);
        public static string CachedText1979() => StringCache[1979] ?? DecodeString(1979, 99325, 59);
        public static string CachedText1980() => StringCache[1980] ?? DecodeString(1980, 99384, 51);
        public static string CachedText1981() => StringCache[1981] ?? DecodeString(1981, 99435, 76);
        public static string CachedText1982() => StringCache[1982] ?? DecodeString(1982, 99511, 77);
        public static string CachedText1983() => StringCache[1983] ?? DecodeString(1983, 99588, 44);
        public static string CachedText1984() => StringCache[1984] ?? DecodeString(1984, 99632, 88);
        public static string CachedText1985() => StringCache[1985] ?? DecodeString(1985, 99720, 37);
        public static string CachedText1986() => StringCache[1986] ?? DecodeString(1986, 99757, 85);
        public static string CachedText1987() => StringCache[1987] ?? DecodeString(1987, 99842, 48);
        public static string CachedText1988() => StringCache[1988] ?? DecodeString(1988, 99890, 62);
        public static string CachedText1989() => StringCache[1989] ?? DecodeString(1989, 99952, 117);
        /// <summary>
        /// The first second argument above 100000: 99952 plus 117 gives 100069. All values stay far
        /// inside the int range, since the last range ends at 109210, so the sums between
        /// neighbours cannot overflow.
        /// </summary>
        public static string CachedText1990() => StringCache[1990] ?? DecodeString(1990, 100069, 79);
        public static string CachedText1991() => StringCache[1991] ?? DecodeString(1991, 100148, 46);
        public static string CachedText1992() => StringCache[1992] ?? DecodeString(1992, 100194, 90);
        public static string CachedText1993() => StringCache[1993] ?? DecodeString(1993, 100284, 39);
        public static string CachedText1994() => StringCache[1994] ?? DecodeString(1994, 100323, 29);
        public static string CachedText1995() => StringCache[1995] ?? DecodeString(1995, 100352, 87);
        public static string CachedText1996() => StringCache[1996] ?? DecodeString(1996, 100439, 50);
        public static string CachedText1997() => StringCache[1997] ?? DecodeString(1997, 100489, 64);
        public static string CachedText1998() => StringCache[1998] ?? DecodeString(1998, 100553, 119);
        public static string CachedText1999() => StringCache[1999] ?? DecodeString(1999, 100672, 74);
        /// <summary>
        /// 100746 plus 41 gives 100787, the start for entry 2001. The first argument and the cache
        /// index are the same literal, 2000, so renumbering an accessor means changing the name,
        /// both uses of the number and, if its position moves, the second arguments after it.
        /// </summary>
        public static string CachedText2000() => StringCache[2000] ?? DecodeString(2000, 100746, 41);
        public static string CachedText2001() => StringCache[2001] ?? DecodeString(2001, 100787, 85);
        public static string CachedText2002() => StringCache[2002] ?? DecodeString(2002, 100872, 34);
        public static string CachedText2003() => StringCache[2003] ?? DecodeString(2003, 100906, 24);
        public static string CachedText2004() => StringCache[2004] ?? DecodeString(2004, 100930, 82);
        public static string CachedText2005() => StringCache[2005] ?? DecodeString(2005, 101012, 45);
        public static string CachedText2006() => StringCache[2006] ?? DecodeString(2006, 101057, 58);
        public static string CachedText2007() => StringCache[2007] ?? DecodeString(2007, 101115, 114);
        public static string CachedText2008() => StringCache[2008] ?? DecodeString(2008, 101229, 20);
        public static string CachedText2009() => StringCache[2009] ?? DecodeString(2009, 101249, 10);
        public static string CachedText2010() => StringCache[2010] ?? DecodeString(2010, 101259, 16);
        public static string CachedText2011() => StringCache[2011] ?? DecodeString(2011, 101275, 19);
        public static string CachedText2012() => StringCache[2012] ?? DecodeString(2012, 101294, 92);
        public static string CachedText2013() => StringCache[2013] ?? DecodeString(2013, 101386, 13);
        public static string CachedText2014() => StringCache[2014] ?? DecodeString(2014, 101399, 15);
        public static string CachedText2015() => StringCache[2015] ?? DecodeString(2015, 101414, 11);
        public static string CachedText2016() => StringCache[2016] ?? DecodeString(2016, 101425, 6);
        public static string CachedText2017() => StringCache[2017] ?? DecodeString(2017, 101431, 23);
        public static string CachedText2018() => StringCache[2018] ?? DecodeString(2018, 101454, 6);
        public static string CachedText2019() => StringCache[2019] ?? DecodeString(2019, 101460, 12);
        public static string CachedText2020() => StringCache[2020] ?? DecodeString(2020, 101472, 10);
        public static string CachedText2021() => StringCache[2021] ?? DecodeString(2021, 101482, 9);
        public static string CachedText2022() => StringCache[2022] ?? DecodeString(2022, 101491, 33);
        public static string CachedText2023() => StringCache[2023] ?? DecodeString(2023, 101524, 15);
        public static string CachedText2024() => StringCache[2024] ?? DecodeString(2024, 101539, 6);
        public static string CachedText2025() => StringCache[2025] ?? DecodeString(2025, 101545, 30);
        public static string CachedText2026() => StringCache[2026] ?? DecodeString(2026, 101575, 7);
        public static string CachedText2027() => StringCache[2027] ?? DecodeString(2027, 101582, 6);
        /// <summary>
        /// After the short ranges of entries 2016 to 2027, growth resumes: 101588 plus 51 gives
        /// 101639, passed by entry 2029. Entries 2030 and 2032 both pass 62, starting at 101692 and
        /// 101820, so their ranges are distinct.
        /// </summary>
        public static string CachedText2028() => StringCache[2028] ?? DecodeString(2028, 101588, 51);
        public static string CachedText2029() => StringCache[2029] ?? DecodeString(2029, 101639, 53);
        public static string CachedText2030() => StringCache[2030] ?? DecodeString(2030, 101692, 62);
        public static string CachedText2031() => StringCache[2031] ?? DecodeString(2031, 101754, 66);
        public static string CachedText2032() => StringCache[2032] ?? DecodeString(2032, 101820, 62);
        public static string CachedText2033() => StringCache[2033] ?? DecodeString(2033, 101882, 17);
        public static string CachedText2034() => StringCache[2034] ?? DecodeString(2034, 101899, 34);
        public static string CachedText2035() => StringCache[2035] ?? DecodeString(2035, 101933, 19);
        public static string CachedText2036() => StringCache[2036] ?? DecodeString(2036, 101952, 23);
        public static string CachedText2037() => StringCache[2037] ?? DecodeString(2037, 101975, 12);
        public static string CachedText2038() => StringCache[2038] ?? DecodeString(2038, 101987, 18);
        public static string CachedText2039() => StringCache[2039] ?? DecodeString(2039, 102005, 27);
        public static string CachedText2040() => StringCache[2040] ?? DecodeString(2040, 102032, 31);
        public static string CachedText2041() => StringCache[2041] ?? DecodeString(2041, 102063, 26);
        public static string CachedText2042() => StringCache[2042] ?? DecodeString(2042, 102089, 21);
        public static string CachedText2043() => StringCache[2043] ?? DecodeString(2043, 102110, 44);
        public static string CachedText2044() => StringCache[2044] ?? DecodeString(2044, 102154, 98);
        public static string CachedText2045() => StringCache[2045] ?? DecodeString(2045, 102252, 24);
        public static string CachedText2046() => StringCache[2046] ?? DecodeString(2046, 102276, 55);
        public static string CachedText2047() => StringCache[2047] ?? DecodeString(2047, 102331, 51);
        public static string CachedText2048() => StringCache[2048] ?? DecodeString(2048, 102382, 44);
        public static string CachedText2049() => StringCache[2049] ?? DecodeString(2049, 102426, 54);
        public static string CachedText2050() => StringCache[2050] ?? DecodeString(2050, 102480, 76);
        public static string CachedText2051() => StringCache[2051] ?? DecodeString(2051, 102556, 39);
        public static string CachedText2052() => StringCache[2052] ?? DecodeString(2052, 102595, 62);
        public static string CachedText2053() => StringCache[2053] ?? DecodeString(2053, 102657, 38);
        public static string CachedText2054() => StringCache[2054] ?? DecodeString(2054, 102695, 87);
        public static string CachedText2055() => StringCache[2055] ?? DecodeString(2055, 102782, 35);
        public static string CachedText2056() => StringCache[2056] ?? DecodeString(2056, 102817, 67);
        public static string CachedText2057() => StringCache[2057] ?? DecodeString(2057, 102884, 110);
        public static string CachedText2058() => StringCache[2058] ?? DecodeString(2058, 102994, 80);
        public static string CachedText2059() => StringCache[2059] ?? DecodeString(2059, 103074, 43);
        public static string CachedText2060() => StringCache[2060] ?? DecodeString(2060, 103117, 66);
        public static string CachedText2061() => StringCache[2061] ?? DecodeString(2061, 103183, 42);
        public static string CachedText2062() => StringCache[2062] ?? DecodeString(2062, 103225, 33);
        public static string CachedText2063() => StringCache[2063] ?? DecodeString(2063, 103258, 91);
        public static string CachedText2064() => StringCache[2064] ?? DecodeString(2064, 103349, 39);
        public static string CachedText2065() => StringCache[2065] ?? DecodeString(2065, 103388, 71);
        public static string CachedText2066() => StringCache[2066] ?? DecodeString(2066, 103459, 114);
        public static string CachedText2067() => StringCache[2067] ?? DecodeString(2067, 103573, 76);
        public static string CachedText2068() => StringCache[2068] ?? DecodeString(2068, 103649, 39);
        public static string CachedText2069() => StringCache[2069] ?? DecodeString(2069, 103688, 62);
        public static string CachedText2070() => StringCache[2070] ?? DecodeString(2070, 103750, 38);
        public static string CachedText2071() => StringCache[2071] ?? DecodeString(2071, 103788, 29);
        public static string CachedText2072() => StringCache[2072] ?? DecodeString(2072, 103817, 87);
        public static string CachedText2073() => StringCache[2073] ?? DecodeString(2073, 103904, 35);
        public static string CachedText2074() => StringCache[2074] ?? DecodeString(2074, 103939, 67);
        /// <summary>
        /// 104006 plus 110 gives 104116, the start of entry 2076. The cache is checked by index
        /// before anything else, so once StringCache[2075] holds text, this call costs one lookup
        /// and no decode.
        /// </summary>
        public static string CachedText2075() => StringCache[2075] ?? DecodeString(2075, 104006, 110);
        public static string CachedText2076() => StringCache[2076] ?? DecodeString(2076, 104116, 16);
        public static string CachedText2077() => StringCache[2077] ?? DecodeString(2077, 104132, 21);
        public static string CachedText2078() => StringCache[2078] ?? DecodeString(2078, 104153, 93);
        public static string CachedText2079() => StringCache[2079] ?? DecodeString(2079, 104246, 23);
        public static string CachedText2080() => StringCache[2080] ?? DecodeString(2080, 104269, 8);
        public static string CachedText2081() => StringCache[2081] ?? DecodeString(2081, 104277, 7);
        public static string CachedText2082() => StringCache[2082] ?? DecodeString(2082, 104284, 42);
        public static string CachedText2083() => StringCache[2083] ?? DecodeString(2083, 104326, 14);
        /// <summary>
        /// With a third argument of 6, this range ends at 104346, where entry 2085 starts. Short
        /// and long entries use the same accessor shape, so no accessor needs special handling for
        /// its length.
        /// </summary>
        public static string CachedText2084() => StringCache[2084] ?? DecodeString(2084, 104340, 6);
        public static string CachedText2085() => StringCache[2085] ?? DecodeString(2085, 104346, 27);
        public static string CachedText2086() => StringCache[2086] ?? DecodeString(2086, 104373, 64);
        public static string CachedText2087() => StringCache[2087] ?? DecodeString(2087, 104437, 56);
        public static string CachedText2088() => StringCache[2088] ?? DecodeString(2088, 104493, 84);
        public static string CachedText2089() => StringCache[2089] ?? DecodeString(2089, 104577, 88);
        public static string CachedText2090() => StringCache[2090] ?? DecodeString(2090, 104665, 84);
        public static string CachedText2091() => StringCache[2091] ?? DecodeString(2091, 104749, 18);
        public static string CachedText2092() => StringCache[2092] ?? DecodeString(2092, 104767, 26);
        public static string CachedText2093() => StringCache[2093] ?? DecodeString(2093, 104793, 19);
        public static string CachedText2094() => StringCache[2094] ?? DecodeString(2094, 104812, 24);
        public static string CachedText2095() => StringCache[2095] ?? DecodeString(2095, 104836, 23);
        public static string CachedText2096() => StringCache[2096] ?? DecodeString(2096, 104859, 53);
        public static string CachedText2097() => StringCache[2097] ?? DecodeString(2097, 104912, 47);
        public static string CachedText2098() => StringCache[2098] ?? DecodeString(2098, 104959, 102);
        public static string CachedText2099() => StringCache[2099] ?? DecodeString(2099, 105061, 30);
        public static string CachedText2100() => StringCache[2100] ?? DecodeString(2100, 105091, 67);
        public static string CachedText2101() => StringCache[2101] ?? DecodeString(2101, 105158, 63);
        public static string CachedText2102() => StringCache[2102] ?? DecodeString(2102, 105221, 45);
        public static string CachedText2103() => StringCache[2103] ?? DecodeString(2103, 105266, 74);
        public static string CachedText2104() => StringCache[2104] ?? DecodeString(2104, 105340, 77);
        public static string CachedText2105() => StringCache[2105] ?? DecodeString(2105, 105417, 32);
        public static string CachedText2106() => StringCache[2106] ?? DecodeString(2106, 105449, 84);
        public static string CachedText2107() => StringCache[2107] ?? DecodeString(2107, 105533, 42);
        public static string CachedText2108() => StringCache[2108] ?? DecodeString(2108, 105575, 97);
        public static string CachedText2109() => StringCache[2109] ?? DecodeString(2109, 105672, 33);
        public static string CachedText2110() => StringCache[2110] ?? DecodeString(2110, 105705, 64);
        public static string CachedText2111() => StringCache[2111] ?? DecodeString(2111, 105769, 98);
        public static string CachedText2112() => StringCache[2112] ?? DecodeString(2112, 105867, 81);
        public static string CachedText2113() => StringCache[2113] ?? DecodeString(2113, 105948, 36);
        public static string CachedText2114() => StringCache[2114] ?? DecodeString(2114, 105984, 88);
        public static string CachedText2115() => StringCache[2115] ?? DecodeString(2115, 106072, 46);
        public static string CachedText2116() => StringCache[2116] ?? DecodeString(2116, 106118, 101);
        public static string CachedText2117() => StringCache[2117] ?? DecodeString(2117, 106219, 68);
        public static string CachedText2118() => StringCache[2118] ?? DecodeString(2118, 106287, 102);
        public static string CachedText2119() => StringCache[2119] ?? DecodeString(2119, 106389, 77);
        public static string CachedText2120() => StringCache[2120] ?? DecodeString(2120, 106466, 32);
        public static string CachedText2121() => StringCache[2121] ?? DecodeString(2121, 106498, 84);
        public static string CachedText2122() => StringCache[2122] ?? DecodeString(2122, 106582, 42);
        public static string CachedText2123() => StringCache[2123] ?? DecodeString(2123, 106624, 25);
        public static string CachedText2124() => StringCache[2124] ?? DecodeString(2124, 106649, 97);
        public static string CachedText2125() => StringCache[2125] ?? DecodeString(2125, 106746, 33);
        public static string CachedText2126() => StringCache[2126] ?? DecodeString(2126, 106779, 64);
        public static string CachedText2127() => StringCache[2127] ?? DecodeString(2127, 106843, 98);
        /// <summary>
        /// A block check from here to entry 2142: the third arguments 20, 15, 15, 96, 11, 11, 17,
        /// 16, 8, 8, 10, 31, 20, 6 and 6 add up to 290, and 106941 plus 290 gives 107231, entry
        /// 2143's start. The same block sum is a quick way to find how far later starts must move
        /// after an edit.
        /// </summary>
        public static string CachedText2128() => StringCache[2128] ?? DecodeString(2128, 106941, 20);
        public static string CachedText2129() => StringCache[2129] ?? DecodeString(2129, 106961, 15);
        public static string CachedText2130() => StringCache[2130] ?? DecodeString(2130, 106976, 15);
        public static string CachedText2131() => StringCache[2131] ?? DecodeString(2131, 106991, 96);
        public static string CachedText2132() => StringCache[2132] ?? DecodeString(2132, 107087, 11);
        public static string CachedText2133() => StringCache[2133] ?? DecodeString(2133, 107098, 11);
        public static string CachedText2134() => StringCache[2134] ?? DecodeString(2134, 107109, 17);
        public static string CachedText2135() => StringCache[2135] ?? DecodeString(2135, 107126, 16);
        public static string CachedText2136() => StringCache[2136] ?? DecodeString(2136, 107142, 8);
        public static string CachedText2137() => StringCache[2137] ?? DecodeString(2137, 107150, 8);
        public static string CachedText2138() => StringCache[2138] ?? DecodeString(2138, 107158, 10);
        public static string CachedText2139() => StringCache[2139] ?? DecodeString(2139, 107168, 31);
        public static string CachedText2140() => StringCache[2140] ?? DecodeString(2140, 107199, 20);
        public static string CachedText2141() => StringCache[2141] ?? DecodeString(2141, 107219, 6);
        public static string CachedText2142() => StringCache[2142] ?? DecodeString(2142, 107225, 6);
        public static string CachedText2143() => StringCache[2143] ?? DecodeString(2143, 107231, 38);
        public static string CachedText2144() => StringCache[2144] ?? DecodeString(2144, 107269, 42);
        public static string CachedText2145() => StringCache[2145] ?? DecodeString(2145, 107311, 73);
        public static string CachedText2146() => StringCache[2146] ?? DecodeString(2146, 107384, 75);
        public static string CachedText2147() => StringCache[2147] ?? DecodeString(2147, 107459, 78);
        public static string CachedText2148() => StringCache[2148] ?? DecodeString(2148, 107537, 11);
        public static string CachedText2149() => StringCache[2149] ?? DecodeString(2149, 107548, 24);
        public static string CachedText2150() => StringCache[2150] ?? DecodeString(2150, 107572, 21);
        public static string CachedText2151() => StringCache[2151] ?? DecodeString(2151, 107593, 21);
        public static string CachedText2152() => StringCache[2152] ?? DecodeString(2152, 107614, 11);
        public static string CachedText2153() => StringCache[2153] ?? DecodeString(2153, 107625, 24);
        public static string CachedText2154() => StringCache[2154] ?? DecodeString(2154, 107649, 45);
        public static string CachedText2155() => StringCache[2155] ?? DecodeString(2155, 107694, 21);
        public static string CachedText2156() => StringCache[2156] ?? DecodeString(2156, 107715, 27);
        public static string CachedText2157() => StringCache[2157] ?? DecodeString(2157, 107742, 38);
        public static string CachedText2158() => StringCache[2158] ?? DecodeString(2158, 107780, 116);
        public static string CachedText2159() => StringCache[2159] ?? DecodeString(2159, 107896, 26);
        public static string CachedText2160() => StringCache[2160] ?? DecodeString(2160, 107922, 67);
        /// <summary>
        /// Entries 2160 and 2161 both pass 67, starting at 107922 and 107989, exactly 67 apart, so
        /// the second range begins where the first ends. Entry 2168 also passes 67, at 108372; in
        /// each case the second argument is what separates them.
        /// </summary>
        public static string CachedText2161() => StringCache[2161] ?? DecodeString(2161, 107989, 67);
        public static string CachedText2162() => StringCache[2162] ?? DecodeString(2162, 108056, 33);
        public static string CachedText2163() => StringCache[2163] ?? DecodeString(2163, 108089, 71);
        public static string CachedText2164() => StringCache[2164] ?? DecodeString(2164, 108160, 73);
        public static string CachedText2165() => StringCache[2165] ?? DecodeString(2165, 108233, 35);
        public static string CachedText2166() => StringCache[2166] ?? DecodeString(2166, 108268, 73);
        public static string CachedText2167() => StringCache[2167] ?? DecodeString(2167, 108341, 31);
        public static string CachedText2168() => StringCache[2168] ?? DecodeString(2168, 108372, 67);
        public static string CachedText2169() => StringCache[2169] ?? DecodeString(2169, 108439, 36);
        public static string CachedText2170() => StringCache[2170] ?? DecodeString(2170, 108475, 74);
        /// <summary>
        /// 108549 plus 114 gives 108663, the start of entry 2172. Like every accessor here, a
        /// StringCache entry that stays null means DecodeString is called again on each access,
        /// since this method never stores its result.
        /// </summary>
        public static string CachedText2171() => StringCache[2171] ?? DecodeString(2171, 108549, 114);
        public static string CachedText2172() => StringCache[2172] ?? DecodeString(2172, 108663, 75);
        public static string CachedText2173() => StringCache[2173] ?? DecodeString(2173, 108738, 37);
        public static string CachedText2174() => StringCache[2174] ?? DecodeString(2174, 108775, 75);
        public static string CachedText2175() => StringCache[2175] ?? DecodeString(2175, 108850, 33);
        public static string CachedText2176() => StringCache[2176] ?? DecodeString(2176, 108883, 29);
        public static string CachedText2177() => StringCache[2177] ?? DecodeString(2177, 108912, 69);
        public static string CachedText2178() => StringCache[2178] ?? DecodeString(2178, 108981, 38);
        public static string CachedText2179() => StringCache[2179] ?? DecodeString(2179, 109019, 75);
        /// <summary>
        /// The last accessor in the file: 109094 plus 116 gives 109210, where the run that began at
        /// 89052 ends. Over all 355 calls the third arguments total 20158, the difference between
        /// those two values.
        /// </summary>
        public static string CachedText2180() => StringCache[2180] ?? DecodeString(2180, 109094, 116);
    }
}
