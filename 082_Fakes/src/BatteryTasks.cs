/*
 * Battery task stub whose setter accepts task data and discards it.
 */
using Interfaces;

namespace Fakes
{
	public class BatteryTasks : IBatteryTasks
	{
		public void SetTaskBatteryStatusTest(ITaskData data)
		{
		}
}
}
