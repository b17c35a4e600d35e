/*
 * Substring test with a chosen comparison; a null source gives false, since a null index fails the
 * >= 0 test.
 */
using System;

namespace WelroLia
{
    public static class StringExtensions
    {
        public static bool Contains(this string source, string toCheck, StringComparison comp)
        {
            return source?.IndexOf(toCheck, comp) >= 0;
        }
    }
}
