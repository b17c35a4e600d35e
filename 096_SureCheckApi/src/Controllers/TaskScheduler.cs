/*
 * Creates, finds, changes and deletes Windows scheduled tasks through the
 * Microsoft.Win32.TaskScheduler library, keeping the tasks it writes inside the folder given by
 * path. Each method opens its own TaskService and disposes it on return, so no state is shared
 * between calls. CreateTask and ChangeTask both pass the definition through FillTask, so new and
 * edited tasks get the same settings. The single-task change and delete methods first look the
 * task up by name and then refuse to act on a task found outside that folder.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

using Microsoft.Win32.TaskScheduler;

namespace SureCheckApi.Controllers
{
	public class TaskScheduler
	{
		/// <summary>
		/// Both the registration path and the prefix checks rely on the trailing backslash.
		/// </summary>
		public const string path = "Fabrikam\\Fabrikam Diagnostics\\";

		/// <summary>
		/// Every action and trigger passed in replaces the new definition's lists, and the task
		/// runs as userId at the highest run level.
		/// </summary>
		public static Task CreateTask(string name, string description, IEnumerable<Action> actions,
			IEnumerable<Trigger> triggers, bool enabled, string userId)
		{
#pragma warning disable CA1416
			using var scheduleService = new TaskService();
#pragma warning restore CA1416
			var taskDefinition = scheduleService.NewTask();

			FillTask(taskDefinition, description, actions, triggers, enabled, userId);

			// path ends with the separator, so name becomes a task inside that folder.
			return scheduleService.RootFolder.RegisterTaskDefinition(path + name, taskDefinition);
		}

		public static IEnumerable<Task> GetTasks(string namePrefix)
		{
#pragma warning disable CA1416
			using var scheduleService = new TaskService();
#pragma warning restore CA1416
			// The folder path is escaped, but namePrefix is placed into the pattern unescaped, so
			// any regex characters it contains act as pattern syntax.
			var regex = new Regex(Regex.Escape(path) + namePrefix + Strings.STR0001);
#pragma warning disable CA1416
			Task[] tasks = scheduleService.FindAllTasks(regex, true);
#pragma warning restore CA1416
			return tasks;
		}

		/// <summary>
		/// Returns false when no task matches, and true once every matched task has been deleted.
		/// </summary>
		public static bool DeleteTasks(string namePrefix)
		{
#pragma warning disable CA1416
			using var scheduleService = new TaskService();
#pragma warning restore CA1416
			var regex = new Regex(Regex.Escape(path) + namePrefix + Strings.STR0001);
#pragma warning disable CA1416
			Task[] tasks = scheduleService.FindAllTasks(regex, true);
#pragma warning restore CA1416
			// An empty match is reported as false rather than as a successful delete of nothing.
			if (!tasks.Any())
			{
				return false;
			}

			foreach (Task task in tasks)
			{
				scheduleService.RootFolder.DeleteTask(task.Path, true);
			}

			return true;
		}

		public static Task GetTask(string name)
		{
#pragma warning disable CA1416
			using var scheduleService = new TaskService();
#pragma warning restore CA1416
			// The name is searched for in all folders, not only inside path.
			return scheduleService.FindTask(name, true);
		}

		public static bool ChangeTask(string name, string description, IEnumerable<Action> actions,
			IEnumerable<Trigger> triggers, bool enabled, string userId)
		{
#pragma warning disable CA1416
			using var scheduleService = new TaskService();
#pragma warning restore CA1416
#pragma warning disable CA1416
			Task task = scheduleService.FindTask(name, true);
#pragma warning restore CA1416
			if (task is null)
			{
				return false;
			}

			// Task paths start with a backslash, so it is trimmed before the case-insensitive
			// comparison with path; a task found in any other folder is reported as false and is
			// left unchanged.
			if (!task.Path.TrimStart('\\').StartsWith(path, System.StringComparison.InvariantCultureIgnoreCase))
			{
				return false;
			}

			// Sets the registered task's state; FillTask also writes the same flag into the
			// definition's settings.
			task.Enabled = enabled;

			FillTask(task.Definition, description, actions, triggers, enabled, userId);
			// Edits to the definition are not saved until this call.
			task.RegisterChanges();

			return true;
		}

		public static bool DeleteTask(string name)
		{
#pragma warning disable CA1416
			using var scheduleService = new TaskService();
#pragma warning restore CA1416
#pragma warning disable CA1416
			Task task = scheduleService.FindTask(name, true);
#pragma warning restore CA1416
			if (task is null)
			{
				return false;
			}

			// Applies the same folder check as ChangeTask, so only tasks under path can be deleted
			// by name.
			if (!task.Path.TrimStart('\\').StartsWith(path, System.StringComparison.InvariantCultureIgnoreCase))
			{
				return false;
			}

			scheduleService.RootFolder.DeleteTask(task.Path, true);

			return true;
		}

		private static void FillTask(TaskDefinition taskDefinition, string description, IEnumerable<Action> actions,
			IEnumerable<Trigger> triggers, bool enabled, string userId)
		{
			taskDefinition.RegistrationInfo.Author = Strings.STR0002;
			taskDefinition.RegistrationInfo.Description = description;
			// Clearing before AddRange makes the given triggers and actions replace the existing
			// ones instead of being appended, which matters when ChangeTask reuses a stored
			// definition.
			taskDefinition.Triggers.Clear();
			taskDefinition.Triggers.AddRange(triggers);
#pragma warning disable CA1416
			taskDefinition.Actions.Clear();
			taskDefinition.Actions.AddRange(actions);
			taskDefinition.Principal.RunLevel = TaskRunLevel.Highest;
			taskDefinition.Principal.UserId = userId;
			taskDefinition.Settings.Enabled = enabled;
			// These settings let the task run late after a missed start, keep it running on
			// battery or after idle ends, and wake the machine for it.
			taskDefinition.Settings.StartWhenAvailable = true;
			taskDefinition.Settings.IdleSettings.StopOnIdleEnd = false;
			taskDefinition.Settings.DisallowStartIfOnBatteries = false;
			taskDefinition.Settings.StopIfGoingOnBatteries = false;
			taskDefinition.Settings.RunOnlyIfNetworkAvailable = false;
			taskDefinition.Settings.WakeToRun = true;
#pragma warning restore CA1416
		}
	}
}
