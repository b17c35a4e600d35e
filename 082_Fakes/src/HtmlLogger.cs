/*
 * HTML logger stub that ignores the records and returns an empty string.
 */
using System.Collections.Generic;
using ToolFrameworkPackage;

using Interfaces;

namespace Fakes
{
	public class HtmlLogger : IHTMLLogger
	{


		public string GetLogAsStandalone(IEnumerable<HistoryRecord> records)
		{
			return "";
		}
}
}
