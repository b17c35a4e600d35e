/*
 * Fakes the scheduled monitor tasks. TaskData is one enabled task with no weekly triggers, and
 * TaskDataList groups three of them. MonitorsController builds new objects on every get and
 * discards whatever its setters receive. A value passed to a setter is therefore never seen by a
 * later get.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using ToolFrameworkPackage;
using Interfaces;

namespace Fakes
{
	public class TaskData : ITaskData
	{
		public bool Enabled { get; set; } = true;

		/// <summary>
		/// Captured as text when the object is built and not updated afterwards.
		/// </summary>
		public string NextRunTime { get; set; } = DateTime.Now.ToString();

		public IEnumerable<ITaskWeeklyTrigger> WeeklyTriggers { get; set; } = new List<ITaskWeeklyTrigger>();
}

	public class TaskDataList : ITaskDataList
	{
		public ITaskData FastSystemTests { get; set; } = new TaskData();
		public ITaskData SmartCheckTest { get; set; } = new TaskData();
		public ITaskData BatteryStatusTest { get; set; } = new TaskData();

	}

	public class MonitorsController : IMonitorsController
	{
		/// <summary>
		/// Each call builds a new TaskData, so two calls never return the same object.
		/// </summary>
		public ITaskData GetTaskBatteryStatusTest()
		{
			return new TaskData();
		}
		public ITaskDataList GetTaskDataList()
		{
			return new TaskDataList();
		}


		public ITaskData GetTaskFastSystemTests()
		{
			return new TaskData();
		}


		public ITaskData GetTaskSmartCheckTest()
		{
			return new TaskData();
		}


		/// <summary>
		/// Completes at once with this instance.
		/// </summary>
		public Task<IMonitorsController?> Initialize()
		{
			return Task.FromResult<IMonitorsController?>(this);
		}

		public void SetTaskBatteryStatusTest(ITaskData data)
		{
		}

		public void SetTaskFastSystemTests(ITaskData data)
		{
		}

		public void SetTaskSmartCheckTest(ITaskData data)
		{
		}
}
}
