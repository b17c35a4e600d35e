/*
 * Formats a money value for a country by looking up a per-country format string and passing the
 * value to string.Format with it. The table is built once from StringTable entries when the class
 * is first used. Blank country codes fall back to one default format, and unknown codes leave the
 * value untouched.
 */
using System.Collections.Generic;
using System.Linq;
using ApiStrings;

namespace Mastiff.Api.Helpers
{
    public static class CurrencyHelper
    {
        /// <summary>
        /// Each entry pairs a 2-byte key with a format, and several keys share a format (GetText04,
        /// GetText29, GetText58). Keys must stay distinct: a repeated key makes the initializer
        /// throw during type initialization, after which every use of CurrencyHelper fails.
        /// </summary>
        public static readonly Dictionary<string, string> CountryCurrencyFormats = new Dictionary<string, string>
        {
            { StringTable.GetText03(), StringTable.GetText04() },
            { StringTable.GetText05(), StringTable.GetText06() },
            { StringTable.GetText07(), StringTable.GetText08() },
            { StringTable.GetText09(), StringTable.GetText10() },
            { StringTable.GetText11(), StringTable.GetText12() },
            { StringTable.GetText13(), StringTable.GetText04() },
            { StringTable.GetText14(), StringTable.GetText04() },
            { StringTable.GetText15(), StringTable.GetText04() },
            { StringTable.GetText16(), StringTable.GetText17() },
            { StringTable.GetText18(), StringTable.GetText19() },
            { StringTable.GetText20(), StringTable.GetText21() },
            { StringTable.GetText22(), StringTable.GetText04() },
            { StringTable.GetText23(), StringTable.GetText04() },
            { StringTable.GetText24(), StringTable.GetText25() },
            { StringTable.GetText26(), StringTable.GetText27() },
            { StringTable.GetText28(), StringTable.GetText29() },
            { StringTable.GetText30(), StringTable.GetText31() },
            { StringTable.GetText32(), StringTable.GetText33() },
            { StringTable.GetText34(), StringTable.GetText35() },
            { StringTable.GetText36(), StringTable.GetText37() },
            { StringTable.GetText38(), StringTable.GetText39() },
            { StringTable.GetText40(), StringTable.GetText41() },
            { StringTable.GetText42(), StringTable.GetText43() },
            { StringTable.GetText44(), StringTable.GetText45() },
            { StringTable.GetText46(), StringTable.GetText47() },
            { StringTable.GetText48(), StringTable.GetText49() },
            { StringTable.GetText50(), StringTable.GetText51() },
            { StringTable.GetText52(), StringTable.GetText53() },
            { StringTable.GetText54(), StringTable.GetText55() },
            { StringTable.GetText56(), StringTable.GetText29() },
            { StringTable.GetText57(), StringTable.GetText58() },
            { StringTable.GetText59(), StringTable.GetText60() },
            { StringTable.GetText61(), StringTable.GetText62() },
            { StringTable.GetText63(), StringTable.GetText64() },
            { StringTable.GetText65(), StringTable.GetText66() },
            { StringTable.GetText67(), StringTable.GetText68() },
            { StringTable.GetText69(), StringTable.GetText70() },
            { StringTable.GetText71(), StringTable.GetText58() },
            { StringTable.GetText72(), StringTable.GetText73() },
            { StringTable.GetText74(), StringTable.GetText75() },
            { StringTable.GetText76(), StringTable.GetText77() },
        };

        /// <summary>
        /// Returns value formatted for countryCode, or value itself when the code is not in the
        /// table. Each format receives value as its only argument, so a format that refers to an
        /// index above 0 throws FormatException.
        /// </summary>
        public static string FormatCurrency(string countryCode, string value)
        {
            string formattedValue = value;
            if (string.IsNullOrWhiteSpace(countryCode))
            {
                formattedValue = string.Format(StringTable.GetText04(), value);
                return formattedValue;
            }
         
            // Lookup is an exact ordinal match, so this upper-cased form must equal a stored key;
            // upper-casing follows the current culture.
            countryCode = countryCode.ToUpper();
            if (CountryCurrencyFormats != null
              && CountryCurrencyFormats.Keys.Contains(countryCode))
            {
                var format = CountryCurrencyFormats.GetValueOrDefault(countryCode);
                if (format != null)
                    formattedValue = string.Format(format, value);
            }

            // For example, a code missing from the table skips the block above and returns value
            // unchanged, with no default format applied.
            return formattedValue;
        }
    }
}
