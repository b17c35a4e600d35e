/*
 * Turns an optional date and a serial string into bit patterns. EncodedDateTime reduces the date
 * to a 6-bit year offset from 2000 and a 9-bit day of year. EncodedStrings writes each of those
 * bits as a three-character group after fixed marker strings. EncodedSerialNumber maps each
 * upper-cased serial character to an 11-character pattern from a lookup table. Its indexer returns
 * one character's pattern as a BitArray, and only the indexer consults IsValid.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace ToolFrameworkPackage;

public class EncodedDateTime(DateTime? date)
{
    private readonly DateTime? dateTime = date;

    /// <summary>
    /// A missing date counts as valid and encodes as zeros; a year passes only from 2000 through
    /// 2064 inclusive.
    /// </summary>
    public bool IsValid
    {
        get
        {
            if (dateTime == null)
            {
                return true;
            }
            if (dateTime.Value.Year < 2000)
            {
                return false;
            }
            if (dateTime.Value.Year > 2064)
            {
                return false;
            }
            return true;
        }
    }

    //convert integer to fixed-width bit array

    private BitArray ConvertToBitArray(int input, int size)
    {
        // Bits run most significant first, so 5 with size 6 gives "000101". PadLeft never
        // shortens, so a value wider than size yields a longer array.
        return new BitArray(Convert.ToString(input, 2).PadLeft(size, '0').Select(x => x == '1').ToArray());
    }



    public string EncodedStrings
    {
        get
        {
            // The capacity is only a hint; the built string is 4 + 6*3 + 2 + 9*3 = 51 characters.
            var result = new System.Text.StringBuilder(32);

            result.Append("1110");

            foreach (bool entry in Year)
            {
                // Each bit becomes "101" when set and "100" when clear; for 2024 the offset 24
                // gives the bits 011000.
                result.Append(entry ? "101" : "100");
            }

            result.Append("11");
            foreach (bool entry in Days)
            {
                // For 1 February the day of year is 32, giving the bits 000100000.
                result.Append(entry ? "101" : "100");
            }
            return result.ToString();
        }
    }

    /// <summary>
    /// If parsing fails the date stays null, so the result is valid and encodes as all zeros.
    /// </summary>
    public EncodedDateTime(string overrideDate) : this((DateTime?)null)
    {
        if (DateTime.TryParseExact(overrideDate, "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out var date))
        {
            dateTime = date;
        }
    }

    public BitArray Year
    {
        get
        {
            // DateTime.MinValue is treated like a missing date and encodes as zero.
            if (dateTime != null && dateTime.Value != DateTime.MinValue)
            {
                return ConvertToBitArray(dateTime.Value.Year - 2000, 6);
            }
            else
            {
                return ConvertToBitArray(0, 6);
            }
        }

    }

    public BitArray Days
    {
        get
        {
            if (dateTime != null && dateTime.Value != DateTime.MinValue)
            {
                return ConvertToBitArray(dateTime.Value.DayOfYear, 9);
            }
            else
            {
                return ConvertToBitArray(0, 9);
            }
        }
    }

}

public class EncodedSerialNumber(string serialNumber)
{
    private readonly Dictionary<char, string> binaryEncoder = new()
    {
        {'0', "10001010011"},
        {'1', "01000010111"},
        {'2', "01000011011"},
        {'3', "01000011101"},
        {'4', "01000011110"},
        {'5', "01000100011"},
        {'6', "01000100101"},
        {'7', "01000100110"},
        {'8', "01000101001"},
        {'9', "01000101010"},
        {'A', "01000101100"},
        {'B', "01000101111"},
        {'C', "01000110011"},
        {'D', "01000110101"},
        {'E', "01000110110"},
        {'F', "01000111001"},
        {'G', "01000111010"},
        {'H', "01000111100"},
        {'I', "01000111111"},
        {'J', "01001000011"},
        {'K', "01001000101"},
        {'L', "01001000110"},
        {'M', "01001001001"},
        {'N', "01001001010"},
        {'O', "01001001100"},
        {'P', "01001001111"},
        {'Q', "01001010001"},
        {'R', "01001010010"},
        {'S', "01001010100"},
        {'T', "01001010111"},
        {'U', "01001011011"},
        {'V', "01001011101"},
        {'W', "01001011110"},
        {'X', "01001100011"},
        {'Y', "01001100101"},
        {'Z', "01001100110"},
    };

    private readonly string serial = serialNumber;

    private const int SIZEOF_SERIALNUMBER = 10;


    private string EncodeCharacter(int position)
    {
        var input = serial.ToUpperInvariant()[position];
        // A character outside 0-9 and A-Z has no entry, so the lookup throws KeyNotFoundException.
        return binaryEncoder[input];
    }
    public BitArray this[int index]
    {
        get
        {
            // An invalid serial yields a one-bit false array instead of throwing.
            if (!IsValid)
            {
                return new BitArray(new bool[1] { false });
            }
            return new BitArray(binaryEncoder[serial.ToUpperInvariant()[index]].Select(x => x == '1').ToArray());
        }
    }

    /// <summary>
    /// Encodes every character without checking IsValid, so a bad character throws during
    /// enumeration.
    /// </summary>
    public IEnumerable<string> SerialEncodedCharacters => Enumerable.Range(0, serial.Length).Select(EncodeCharacter);

    public bool IsValid
    {
        get
        {
            if (serial == null)
            {
                return false;
            }
            // Only the length is checked; the characters are not checked against the table here.
            if (serial.Length != SIZEOF_SERIALNUMBER)
            {
                return false;
            }
            return true;
        }
    }
};
