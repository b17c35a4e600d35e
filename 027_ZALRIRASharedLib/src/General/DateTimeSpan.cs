/*
 * Holds a calendar difference as separate year, month and day counts, built either directly or
 * from two dates through DateTimeHelpers.GetDateDiff, and formats it for display.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using ZALRIRA.SharedLib.Helpers;
namespace ZALRIRA.SharedLib.General
{
	public struct DateTimeSpan(int years, int months, int days)
	{
		public int Years { readonly get; set; } = years;

		public int Months { readonly get; set; } = months;

		public int Days { readonly get; set; } = days;

		public DateTimeSpan(DateTime fromDate, DateTime toDate) : this(DateTimeHelpers.GetDateDiff(fromDate, toDate)
			.Years, DateTimeHelpers.GetDateDiff(fromDate, toDate)
			.Months, DateTimeHelpers.GetDateDiff(fromDate, toDate).Days) { }

		public readonly override string ToString()
		{
			// Years appear only when positive, and months only when years or months are positive;
			// days always appear. For example, (0,0,5) gives 5 days and (1,0,3) gives 1 years 0
			// months 3 days.
			return $"{(Years > 0 ? $"{Years} years " : null)}{(Years > 0 || Months > 0 ? $"{Months} months " : null)}{Days} days";
		}
	}
}
