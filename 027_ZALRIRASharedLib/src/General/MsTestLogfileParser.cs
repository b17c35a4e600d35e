/*
 * Pulls the passed, failed and skipped counts out of a test log's text. Parse returns all zeros
 * for null or empty text.
 */
using System;
using System.Reflection.Metadata;
namespace ZALRIRA.SharedLib.General
{
	public class MsTestLogfileResult
	{
		public int NumPassed { get; set; }
		public int NumFailed { get; set; }
		public int NumSkipped { get; set; }
	}

	public static class MsTestLogfile
	{
		private static int GetValue(string text, string type)
		{
			// The number starts two characters after the first occurrence of the label and ends
			// before the next '<'. For example, in passed: 12</td> it skips ': ' and parses 12.
			var s = text.Substring(text.IndexOf(type) + type.Length + 2);
			var k = s.IndexOf('<');
			return int.Parse(s.Substring(0, k));
		}
		public static MsTestLogfileResult Parse(string text)
		{
			if (string.IsNullOrEmpty(text))
				return new MsTestLogfileResult();

			return new MsTestLogfileResult()
			{
				NumPassed = GetValue(text, "passed"),
				NumFailed = GetValue(text, "failed"),
				NumSkipped = GetValue(text, "skipped")
			};
		}
	}
}
