/*
 * Converts dates into another calendar and formats them as localized long or short date strings.
 * Each language code is resolved to a culture by GetCultureFromCode, which falls back to the
 * current thread culture, and the text is passed through ToLocalizedNumerals. It also reports the
 * current UTC offset and splits the gap between two dates into years, months and days.
 */
using System.Globalization;
using ZALRIRA.SharedLib.General;

namespace ZALRIRA.SharedLib.Helpers;

public static class DateTimeHelpers
{
    #region Public Methods

    /// <summary>
    /// Reads year, month and day in the target calendar and builds the DateTime from them with that
    /// same calendar; only hour through millisecond of the time is kept.
    /// </summary>
    public static DateTime FromGregoriaCalendarDate(this DateTime date, Calendar targetCalendar)
        => new DateTime(targetCalendar.GetYear(date), targetCalendar.GetMonth(date), targetCalendar.GetDayOfMonth(date), date.Hour, date.Minute,
            date.Second, date.Millisecond, targetCalendar);

    public static DateTime FromGregoriaCalendarDate(this DateTime date, string? targetLangCode = null)
        => date.FromGregoriaCalendarDate(targetLangCode.GetCultureFromCode().Calendar);

    public static string ToLocalizedLongDate(this DateTime date, string? langCode = null, Calendar? targetCalendar = null, bool withDayOfWeek = false)
    {
        var culture = langCode.GetCultureFromCode();
        var str = culture.DateTimeFormat.LongDatePattern;

        if (!withDayOfWeek)
        {
            // Tokens are removed longest first, because stripping "ddd" before "dddd" would leave
            // a stray "d"; for example "dddd, MMMM d, yyyy" becomes "MMMM d, yyyy".
            str = str.Replace("dddd,", "").Replace("dddd", "").Replace("ddd,", "").Replace("ddd", "").Trim();
        }

        return (targetCalendar == null ? date : date.FromGregoriaCalendarDate(targetCalendar)).ToString(str, culture).ToLocalizedNumerals(culture);
    }

    /// <summary>
    /// Gets a short date format from either a simple day of week then short date or from just the short date. Prefers to use second method.
    /// </summary>
    /// <param name="date"></param>
    /// <param name="langCode"></param>
    /// <param name="targetCalendar"></param>
    /// <param name="withTime"></param>
    /// <returns></returns>
    public static string ToLocalizedShortDate(this DateTime date, string? langCode = null, Calendar? targetCalendar = null, bool withTime = false)
    {
        // Without an explicit calendar, the date goes through the calendar of the culture for
        // langCode.
        var converted = targetCalendar == null ? date.FromGregoriaCalendarDate(langCode) : date.FromGregoriaCalendarDate(targetCalendar);
        var culture = langCode.GetCultureFromCode();
        return (converted.ToString("d", culture) + (withTime ? $" {converted.ToString("t", culture)}" : string.Empty)).ToLocalizedNumerals(culture);
    }

    public static string GetLocalizedTimeString(this TimeOnly time, string? langCode)
    {
        var culture = langCode.GetCultureFromCode();
        return time.ToString(culture);
    }

    public static TimeSpan GetCurrentUtcOffset()
    {
        var now = DateTime.UtcNow;
        return now.ToLocalTime() - now;
    }

    public static string GetCurrentUtcOffsetDisplay()
    {
        const string Text = "UTC Offset *";
        var offsetText = GetCurrentUtcOffset().ToString();
        // TimeSpan text such as "05:30:00" loses its last three characters, giving "UTC Offset
        // *05:30".
        return Text + offsetText[..^3];
    }

    public static DateTimeSpan GetDateDiff(this DateTime date1, DateTime date2)
    {
        var years = date2.Year - date1.Year;
        if (date2.Month < date1.Month || (date2.Month == date1.Month && date2.Day < date1.Day))
        {
            years--;
        }

        var months = (date2.Year - years - date1.Year) * 12 + date2.Month - date1.Month;
        var days = date2.Day - date1.Day;
        // For 2020-01-31 to 2020-03-01, years stays 0, months is 2 and days is -30, so months
        // drops to 1 and days becomes the gap from 2020-02-29, giving 0 years, 1 month, 1 day.
        if (days < 0)
        {
            months--;
            days = (date2.Date - date1.Date.AddYears(years).AddMonths(months)).Days;
        }
        if (months < 0)
        {
            years--;
            months += 12;
        }

        return new DateTimeSpan
        {
            Years = years,
            Months = months,
            Days = days,
        };
    }

    #endregion
}
