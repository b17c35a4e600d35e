/*
 * Uses the Windows Task Scheduler library to create, find, change and delete scheduled tasks kept
 * under one folder path. Each method opens its own TaskService and disposes it before returning.
 * Create and change both go through UpdateTaskDefinition, which replaces all triggers and actions
 * and applies one fixed set of run settings. ChangeTask and DeleteTask refuse a task whose path
 * lies outside the folder, while the prefix-based methods match on name alone.
 */
using Microsoft.Win32.TaskScheduler;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace SureCheck.Controllers
{
  public class TaskScheduler
  {
    /// <summary>
    /// Relative to the root folder, so registered task paths begin with a backslash that the guards
    /// below prepend before comparing.
    /// </summary>
    public static string path = "MellaDor\\IXVEVO Diagnostics";

    public static Microsoft.Win32.TaskScheduler.Task CreateTask(
      string name,
      string description,
      IEnumerable<Microsoft.Win32.TaskScheduler.Action> actions,
      IEnumerable<Trigger> triggers,
      bool enabled,
      string userId)
    {
      using (TaskService taskService = new TaskService())
      {
        TaskDefinition taskDefinition = taskService.NewTask();
        UpdateTaskDefinition(taskDefinition, description, actions, triggers, enabled, userId);
        // The folder path and name are joined into one path and registered from the root folder.
        return taskService.RootFolder.RegisterTaskDefinition(path + "\\" + name, taskDefinition);
      }
    }

    public static IEnumerable<Microsoft.Win32.TaskScheduler.Task> GetTasks(string namePrefix)
    {
      // Regex.Escape makes the prefix literal and the ^ anchor turns it into a starts-with match.
      // The true argument searches subfolders as well.
      using (TaskService taskService = new TaskService())
        return (IEnumerable<Microsoft.Win32.TaskScheduler.Task>) taskService.FindAllTasks(new Regex("^" + Regex.Escape(namePrefix)), true);
    }

    public static bool DeleteTasks(string namePrefix)
    {
      using (TaskService taskService = new TaskService())
      {
        Microsoft.Win32.TaskScheduler.Task[] allTasks = taskService.FindAllTasks(new Regex("^" + Regex.Escape(namePrefix)), true);
        // Returns false when nothing matched, and true after deleting every match.
        if (!((IEnumerable<Microsoft.Win32.TaskScheduler.Task>) allTasks).Any<Microsoft.Win32.TaskScheduler.Task>())
          return false;
        foreach (Microsoft.Win32.TaskScheduler.Task task in allTasks)
          taskService.RootFolder.DeleteTask(task.Path, true);
        return true;
      }
    }

    public static Microsoft.Win32.TaskScheduler.Task GetTask(string name)
    {
      using (TaskService taskService = new TaskService())
        return taskService.FindTask(name, true);
    }

    public static bool ChangeTask(
      string name,
      string description,
      IEnumerable<Microsoft.Win32.TaskScheduler.Action> actions,
      IEnumerable<Trigger> triggers,
      bool enabled,
      string userId)
    {
      using (TaskService taskService = new TaskService())
      {
        Microsoft.Win32.TaskScheduler.Task task = taskService.FindTask(name, true);
        // FindTask searches all folders by name, so this check rejects a same-named task found
        // elsewhere. A missing task also returns false.
        if (task == null || !task.Path.StartsWith("\\" + path))
          return false;
        // Sets the registered task's enabled state as well as the definition's setting applied
        // below.
        task.Enabled = enabled;
        UpdateTaskDefinition(task.Definition, description, actions, triggers, enabled, userId);
        // Edits to the definition are persisted only by RegisterChanges.
        task.RegisterChanges();
        return true;
      }
    }

    public static bool DeleteTask(string name)
    {
      using (TaskService taskService = new TaskService())
      {
        Microsoft.Win32.TaskScheduler.Task task = taskService.FindTask(name, true);
        if (task == null || !task.Path.StartsWith("\\" + path))
          return false;
        taskService.RootFolder.DeleteTask(task.Path, true);
        return true;
      }
    }

    /// <summary>
    /// Because both create and change pass through here, an update drops all earlier triggers and
    /// actions. The task runs as userId with the highest run level and starts late if a start was
    /// missed. It ignores battery and network state, does not stop when idle ends, and may wake the
    /// machine to run.
    /// </summary>
    private static void UpdateTaskDefinition(
      TaskDefinition td,
      string description,
      IEnumerable<Microsoft.Win32.TaskScheduler.Action> actions,
      IEnumerable<Trigger> triggers,
      bool enabled,
      string userId)
    {
      td.RegistrationInfo.Author = "IXVEVO Inc.";
      td.RegistrationInfo.Description = description;
      td.Triggers.Clear();
      td.Triggers.AddRange(triggers);
      td.Actions.Clear();
      td.Actions.AddRange(actions);
      td.Principal.RunLevel = TaskRunLevel.Highest;
      td.Principal.UserId = userId;
      td.Settings.Enabled = enabled;
      td.Settings.StartWhenAvailable = true;
      td.Settings.IdleSettings.StopOnIdleEnd = false;
      td.Settings.DisallowStartIfOnBatteries = false;
      td.Settings.StopIfGoingOnBatteries = false;
      td.Settings.RunOnlyIfNetworkAvailable = false;
      td.Settings.WakeToRun = true;
    }
  }
}
