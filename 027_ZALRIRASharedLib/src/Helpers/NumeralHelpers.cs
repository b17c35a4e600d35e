/*
 * Formats integers as English ordinal strings and replaces ASCII digits in text with a culture's
 * native digits. The language-code overload of ToLocalizedNumerals resolves a CultureInfo through
 * LocalizationHelpers and passes it to the CultureInfo overload, which does the replacement.
 */
using System;
using System.Globalization;
using System.Linq;
using ZALRIRA.SharedLocalizer;
using static System.Globalization.CultureInfo;

namespace ZALRIRA.SharedLib.Helpers
{
    public static class NumeralHelpers
    {
        public static string GetSuffixedNumber(this int number)
        {
            var currentNumText = number.ToString(CurrentCulture);
            // Keeps at most the last two characters, so 7 parses as 7 and 112 as 12; a negative
            // single digit such as -5 keeps its sign and parses as -5.
            var lastTwoDigits = int.Parse(currentNumText.Substring(Math.Max(0, currentNumText.Length - 2)).ToString());

            // Here 11, 12 and 13 are caught before the last-digit switch: 112 gives 12, so the
            // result is "112th", not "112nd".
            if (lastTwoDigits > 3 && lastTwoDigits < 21)
                return $"{number}th"; // to cover digits is between 4 and 20

            var lastDigit = number.ToString().Last();
            return int.Parse(lastDigit.ToString()) switch
            {
                1 => $"{number}st",
                2 => $"{number}nd",
                3 => $"{number}rd",
                _ => $"{number}th"
            };
        }
        public static string ToLocalizedNumerals(this string input, string? targetLangCode = null)
        {
            var targetCulture = LocalizationHelpers.GetCultureFromCode(targetLangCode);
            return input.ToLocalizedNumerals(targetCulture);
        }
        public static string ToLocalizedNumerals(this string input, CultureInfo culture)
        {
            // The culture name is lower-cased before matching, so the Az constants match only in
            // lower case. Each branch swaps digits 0 to 9 one by one and leaves every other
            // character alone, and an unlisted culture returns the input unchanged.
            return culture.Name.ToLower() switch
            {
                Az.AR or // Arabic (Saudi Arabia) 
                Az.AR_AE // Arabic(U.A.E.)
                => input.Replace('0', '٠').Replace('1', '١')
                        .Replace('2', '٢').Replace('3', '٣')
                        .Replace('4', '٤').Replace('5', '٥')
                        .Replace('6', '٦').Replace('7', '٧')
                        .Replace('8', '٨').Replace('9', '٩'),

                Az.FA // Persian
                => input.Replace('0', '۰').Replace('1', '۱')
                        .Replace('2', '۲').Replace('3', '۳')
                        .Replace('4', '۴').Replace('5', '۵')
                        .Replace('6', '۶').Replace('7', '۷')
                        .Replace('8', '۸').Replace('9', '۹'),

                _ => input,
            };
        }
    }
}
