/*
 * Snapshot of a scheduled task as a struct implementing IScheduledTask. Map copies the scalar
 * fields and turns each collection into a new array, and a null collection stays null. The trigger
 * and string elements are the same references as in the source, not copies.
 */
using Interfaces;
using System.Collections.Generic;
using System.Linq;

namespace SureCheckComServer.Packets {
	public struct ScheduledTask : IScheduledTask {
		/// <summary>
		/// Because ScheduledTask is a struct, the result is a value; assigning it copies the
		/// fields, but the arrays inside are shared between the copies.
		/// </summary>
		public static ScheduledTask Map (IScheduledTask t) {
			return new ScheduledTask {
				Description = t.Description,
				Id = t.Id,
				Enabled = t.Enabled,
				NextRunTime = t.NextRunTime,
				Url = t.Url,
				EventRecords = t.EventRecords?.Select(test => test).ToArray(),
				TestIds = t.TestIds?.Select(test => test).ToArray(),
				MonthlyTriggers = t.MonthlyTriggers?.Select(trig => trig).ToArray(),
				DailyTriggers = t.DailyTriggers?.Select(trig => trig).ToArray(),
				EventTriggers = t.EventTriggers?.Select(trig => trig).ToArray(),
				OneTimeTriggers = t.OneTimeTriggers?.Select(trig => trig).ToArray(),
				WeeklyTriggers = t.WeeklyTriggers?.Select(trig => trig).ToArray(),
			};
		}

		public IEnumerable<IScheduledTaskDailyTrigger> DailyTriggers { get; set; }
		public string Description { get; set; }
		public bool Enabled { get; set; }
		public IEnumerable<string> EventRecords { get; set; }
		public IEnumerable<IScheduledTaskEventTrigger> EventTriggers { get; set; }
		public string Id { get; set; }
		public IEnumerable<IScheduledTaskMonthlyTrigger> MonthlyTriggers { get; set; }
		public string NextRunTime { get; set; }
		public IEnumerable<IScheduledTaskTimeTrigger> OneTimeTriggers { get; set; }
		public IEnumerable<string> TestIds { get; set; }
		public string Url { get; set; }
		public IEnumerable<IScheduledTaskWeeklyTrigger> WeeklyTriggers { get; set; }
	}
}
