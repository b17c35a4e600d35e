/*
 * Turns a list of weekdays into an English phrase for scheduled scans, using HasEveryDay to
 * collapse a full week into one phrase.
 */
using System.Text;

namespace ZALRIRA.SharedLib.Models.ScheduledScanModels;

public static class DayOfWeekExtensions
{
    public static string DisplayText(this List<DayOfWeek> daysOfWeek, bool useShorter = false)
    {
        // Duplicates are dropped and days sorted Sunday first; reassigning the parameter leaves
        // the caller's list as it was, and an empty list also reads Every Day.
        daysOfWeek = daysOfWeek.Distinct().OrderBy(dayOfWeek => (int)dayOfWeek).ToList();
        if (!daysOfWeek.Any() || daysOfWeek.HasEveryDay())
        {
            return "Every Day";
        }

        StringBuilder sb = new StringBuilder();
        // Past three days the missing days are named instead: Monday to Friday lists Sunday and
        // Saturday, giving Every day except Sunday and Saturday with a trailing space.
        useShorter = useShorter && daysOfWeek.Count > 3;
        List<DayOfWeek> daysList = useShorter ? Enum.GetValues<DayOfWeek>().Where(day => !daysOfWeek.Contains(day)).ToList() : daysOfWeek;
        for (int i = 0; i < daysList.Count; i++)
        {
            if (i > 0 && i == daysList.Count - 1)
            {
                sb.Append("and ");
            }
            sb.Append(daysList[i].ToString());
            sb.Append($"{(daysList.Count > 2 ? "," : string.Empty)} ");
        }
        if (useShorter)
        {
            sb.Insert(0, "Every day except ");
        }
        return sb.ToString();
    }

    public static bool HasEveryDay(this List<DayOfWeek> daysOfWeek)
    {
        var allDays = Enum.GetValues<DayOfWeek>().ToList();
        return allDays.TrueForAll(day => daysOfWeek.Contains(day));
    }
}
