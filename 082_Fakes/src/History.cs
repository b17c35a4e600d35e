/*
 * An empty history. Its IHistory members are implemented explicitly, so they are reachable only
 * through the interface. Each query returns a new empty sequence, and Flush and LogReading finish
 * at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ToolFrameworkPackage;

namespace Fakes
{
	public class History : IHistory, IInitialize<IHistory>
	{
		IEnumerable<HistoryRecord> IHistory.Records => new List<HistoryRecord>();

		Task IHistory.Flush() => Task.CompletedTask;

		/// <summary>
		/// Returns false, not null, for any id.
		/// </summary>
		bool? IHistory.GetLastResult(Guid id) => false;

		IEnumerable<HistoryRecord> IHistory.GetRecords(ISessionContext session) => new List<HistoryRecord>();
		IEnumerable<HistoryRecord> IHistory.GetRecords(DateTime start, DateTime end) => new List<HistoryRecord>();
		/// <summary>
		/// Returns a new History rather than this instance.
		/// </summary>
		Task<IHistory?> IInitialize<IHistory>.Initialize() => Task.FromResult<IHistory?>(new History());
		Task<IEnumerable<HistoryRecord>> IHistory.LogReading(IEnumerable<ITestResult> tools, ISessionContext session) => Task.FromResult(Enumerable.Empty<HistoryRecord>());
		/// <summary>
		/// Public and a no-op, since there are no records to remove.
		/// </summary>
		public void DeleteRecords() { }
}
}
