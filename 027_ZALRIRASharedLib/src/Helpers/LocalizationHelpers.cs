using System.Globalization;

namespace ZALRIRA.SharedLib.Helpers;

/// <summary>
/// Helpers for localization.
/// </summary>
public static class LocalizationHelpers
{
    #region Public Methods

    /// <summary>
    /// locale must not be null; its Length is read before any other check.
    /// </summary>
    public static string ToFiveLetterLanguageCode(this string locale)
    {
        if (locale.Length >= 5 && locale.Contains('-'))
        {
            // this is probably the embedded QL result
            var lastBit = locale.Split('-').Last();
            // A last segment of "X" in any case maps to "qlx". Every other hyphenated code is
            // returned unchanged.
            var isEmbedded = lastBit.Equals("X", StringComparison.OrdinalIgnoreCase);
            return isEmbedded ? "qlx" : locale;
        }

        if (locale.Length == 4)
        {
            // Inserts a hyphen before the last two characters, e.g. "enus" becomes "en-us".
            return locale.Insert(locale.Length - 2, "-");
        }

        var culture = locale.GetCultureFromCode();

        try
        {
            // RegionInfo throws for some cultures; in that case the input is returned as it was.
            var regionInfo = new RegionInfo(culture.LCID);
            return $"{culture.TwoLetterISOLanguageName}-{regionInfo.TwoLetterISORegionName}";
        }
        catch
        {
            return locale;
        }
    }

    /// <summary>
    /// Gets the culture info from the provided langCode string value. If it fails to get a culture, it resorts to the CurrentCulture of the current thread.
    /// </summary>
    /// <param name="langCode"></param>
    public static CultureInfo GetCultureFromCode(this string langCode)
    {
        try
        {
            // Null or blank codes fall back to the thread culture. A neutral code such as "fr" is
            // mapped to a specific culture.
            return string.IsNullOrWhiteSpace(langCode) ? Thread.CurrentThread.CurrentCulture : CultureInfo.CreateSpecificCulture(langCode);
        }
        catch (CultureNotFoundException)
        {
            return Thread.CurrentThread.CurrentCulture;
        }
    }

    #endregion
}
