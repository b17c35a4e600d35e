using System;
using DesktopBridge;
using WelroLia;
using Interfaces;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Win32.TaskScheduler;
using SureCheck.Models;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Diagnostics;
using System.Management;
using System.Collections.Generic;

namespace SureCheck.Controllers
{
    /// <summary>
    /// Monitors controller.
    /// </summary>
    public class MonitorsController
    {
        /// <summary>
        /// The current process.
        /// </summary>
        private static readonly Process current = Process.GetCurrentProcess();
        /// <summary>
        /// The current process full path.
        /// </summary>
        private static readonly string processFullPath = current.MainModule.FileName.Trim();
        /// <summary>
        /// The current process name.
        /// </summary>
        private static readonly string currentProcessName = current.ProcessName.Trim();
        /// <summary>
        /// The task state.
        /// </summary>
        private class TaskState
        {
            /// <summary>
            /// The enabled flag.
            /// </summary>
            public bool enabled;
        }
        /// <summary>
        /// The monitoring task states.
        /// </summary>
        private readonly IDictionary<string, TaskState> monitoringTaskStates = new Dictionary<string, TaskState>()
        {
            { "SmartCheckTest", new TaskState {enabled = true} }, 
            { "BatteryStatusTest", new TaskState {enabled = true} }, 
            { "FastSystemTests", new TaskState {enabled = true} }
        };
        /// <summary>
        /// Creates the background test tasks.
        /// </summary>
        public void CreateTasks()
        {
            // Cleanup must run before the get-or-create calls, because each of those returns an
            // existing task as is and would otherwise keep one built for the other packaging.
            CleanupTasks();

            var task1 = GetOrCreateTaskSmartCheckTest();
            // Each scheduled test gets a companion task named "Uninstall-" plus the test name that
            // disables it once the scheduler logs the deletion of its program.
            this.GetOrCreateDorlaBexUninstallTask(task1);

            var task2 = GetOrCreateTaskBatteryStatusTest();
            this.GetOrCreateDorlaBexUninstallTask(task2);

            // The fast system tests task and its companion are only created when DORDALIO is absent;
            // the cleanup above deletes it in the opposite case.
            if (!DORDALIO.IsInstalled())
            {
                var task3 = GetOrCreateTaskFastSystemTests();
                this.GetOrCreateDorlaBexUninstallTask(task3);
            }

            // The event tasks are named after their EventLoggerInstanceId, so
            // GetOrCreateTaskOnEvent creates each at most once; the first argument is the provider
            // name the event must carry.
            GetOrCreateTaskOnEvent("BatteryStatusTest", EventLoggerInstanceId.BatteryStatusError, "BatteryStatusError", null);
            GetOrCreateTaskOnEvent("BatteryStatusTest", EventLoggerInstanceId.BHM1, "BHM1", null);
            GetOrCreateTaskOnEvent("BatteryStatusTest", EventLoggerInstanceId.BHM2, "BHM2", null);
            GetOrCreateTaskOnEvent("BatteryStatusTest", EventLoggerInstanceId.ABO, "ABO", null);
            GetOrCreateTaskOnEvent("BatteryStatusTest", EventLoggerInstanceId.BCF, "BCF", null);

            GetOrCreateTaskOnEvent("SmartCheckTest", EventLoggerInstanceId.SmartCheckError, "SmartCheckError", null);

            GetOrCreateTaskOnEvent("Notification", EventLoggerInstanceId.LaunchUI, "LaunchUI", null);
            // An empty argument makes the task start the program with no test name, which is
            // "dorlabex:" under UWP or the bare executable under Win32.
            GetOrCreateTaskOnEvent("Notification", EventLoggerInstanceId.ShowUI, "", null);
        }
        /// <summary>
        /// Sets the battery status task settings.
        /// </summary>
        /// <param name="data">The data.</param>
        public void SetTaskBatteryStatusTest([FromBody]TaskData data)
        {
            ChangeMonitoringTask("BatteryStatusTest", data.Enabled);
        }
        /// <summary>
        /// Sets the smart check task settings.
        /// </summary>
        /// <param name="data">The data.</param>
        public void SetTaskSmartCheckTest([FromBody]TaskData data)
        {
            ChangeMonitoringTask("SmartCheckTest", data.Enabled);
        }
        /// <summary>
        /// Sets the fast system task settings.
        /// </summary>
        /// <param name="data">The data.</param>
        public void SetTaskFastSystemTests([FromBody]TaskData data)
        {
            ChangeMonitoringTask("FastSystemTests", data.Enabled);
        }
        /// <summary>
        /// Gets the battery status task settings.
        /// </summary>
        /// <returns>
        /// The <see cref="TaskData"/> instance.
        /// </returns>
        public TaskData GetTaskBatteryStatusTest()
        {
            var task = GetOrCreateTaskBatteryStatusTest();
            this.GetOrCreateDorlaBexUninstallTask(task);

            // A null task (creation failed) or one with no settings is reported as disabled, with
            // a placeholder next-run text and no triggers.
            if (task?.Definition?.Settings == null)
            {
                return new TaskData
                {
                    Enabled = false,
                    NextRunTime = "0000-00-00T00:00:00",
                    WeeklyTriggers = null
                };
            }

            // The next-run text is built as "yyyy-MM-ddThh:mm:ss", for example
            // "2024-03-04T08:00:00" for a Monday at 08:00.
            return new TaskData
            {
                Enabled = task.Definition.Settings.Enabled,
                NextRunTime = GetDay(task.NextRunTime) + "T" + GetTime(task.NextRunTime),
                WeeklyTriggers = GetTaskWeeklyTriggers(task.Definition.Triggers)
            };
        }
        /// <summary>
        /// Gets the smart check task settings.
        /// </summary>
        /// <returns>
        /// The <see cref="TaskData"/> instance.
        /// </returns>
        public TaskData GetTaskSmartCheckTest()
        {
            var task = GetOrCreateTaskSmartCheckTest();
            this.GetOrCreateDorlaBexUninstallTask(task);

            if (task?.Definition?.Settings == null)
            {
                return new TaskData
                {
                    Enabled = false,
                    NextRunTime = "0000-00-00T00:00:00",
                    WeeklyTriggers = null
                };
            }

            return new TaskData
            {
                Enabled = task.Definition.Settings.Enabled,
                NextRunTime = GetDay(task.NextRunTime) + "T" + GetTime(task.NextRunTime),
                WeeklyTriggers = GetTaskWeeklyTriggers(task.Definition.Triggers)
            };
        }
        /// <summary>
        /// Gets the fast system task settings.
        /// </summary>
        /// <returns>
        /// The <see cref="TaskData"/> instance.
        /// </returns>
        public TaskData GetTaskFastSystemTests()
        {
            // Null, not a disabled TaskData, tells the caller that this test is not offered while
            // DORDALIO is installed.
            if (DORDALIO.IsInstalled())
            {
                return null;
            }

            var task = GetOrCreateTaskFastSystemTests();
            this.GetOrCreateDorlaBexUninstallTask(task);

            if (task?.Definition?.Settings == null)
            {
                return new TaskData
                {
                    Enabled = false,
                    NextRunTime = "0000-00-00T00:00:00",
                    WeeklyTriggers = null
                };
            }

            return new TaskData
            {
                Enabled = task.Definition.Settings.Enabled,
                NextRunTime = GetDay(task.NextRunTime) + "T" + GetTime(task.NextRunTime),
                WeeklyTriggers = GetTaskWeeklyTriggers(task.Definition.Triggers)
            };
        }
        /// <summary>
        /// Gets the task weekly triggers.
        /// </summary>
        /// <param name="triggers">The triggers.</param>
        /// <returns>
        /// The <see cref="IEnumerable{TaskWeeklyTrigger}"/> instance.
        /// </returns>
        private static IEnumerable<TaskWeeklyTrigger> GetTaskWeeklyTriggers(TriggerCollection triggers)
        {
            // Event triggers and any other trigger kinds are left out, so a task with only an
            // event trigger reports an empty list. The list is built lazily from the trigger
            // collection.
            return triggers
                .Where(trigger => trigger is WeeklyTrigger)
                .Select(wt => wt as WeeklyTrigger)
                .Select(t => new TaskWeeklyTrigger
                {
                    StartDay = GetDay(t.StartBoundary),
                    StartTime = GetTime(t.StartBoundary),
                    DaysOfWeek = (short)t.DaysOfWeek,
                    WeeksInterval = t.WeeksInterval
                });
        }
        /// <summary>
        /// Activates or deactivates the monitoring tasks.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <param name="enabled">The enabled flag.</param>
        private void ChangeMonitoringTask(string id, bool enabled)
        {
            using (TaskService ts = new TaskService())
            {
                Task task = ts.FindTask(id);
                if (task == null)
                {
                    // A missing task is silently ignored, so enabling or disabling a test that was
                    // never created has no effect.
                    return;
                }

                // Both the registered task flag and the definition settings flag are set before
                // registering, so the scheduler state and the value reported by Get...
                // (Settings.Enabled) agree.
                task.Enabled = enabled;
                task.Definition.Settings.Enabled = enabled;
                task.RegisterChanges();
            }
        }
        /// <summary>
        /// Gets or creates smart check task.
        /// </summary>
        /// <returns>
        /// The <see cref="Task"/> instance.
        /// </returns>
        private Microsoft.Win32.TaskScheduler.Task GetOrCreateTaskSmartCheckTest()
        {
            string name = "SmartCheckTest".Trim();

            // Check for existing task
            Microsoft.Win32.TaskScheduler.Task task = TaskScheduler.GetTask(name);
            if (task != null)
            {
                return task;
            }

            string programFile;
            string arguments;
            string userId;
            string workDirectory;

            // Under UWP the task goes through cmd with the dorlabex protocol and no user, while
            // under Win32 it runs the entry assembly with "-" plus the name as SYSTEM.
            // TaskIsForUWP and TaskIsForWin32 tell the two apart only by the "cmd" path.
            if (IsRunningAsUwp())
            {
                programFile = "cmd";
                arguments = "/c start dorlabex://" + name;
                workDirectory = null;
                userId = null;
            }
            else
            {
                programFile = Assembly.GetEntryAssembly().Location;
                arguments = "-" + name;
                workDirectory = Path.GetDirectoryName(programFile);
                userId = "SYSTEM";
            }

            ExecAction action = new ExecAction(programFile, arguments, workDirectory);

            DateTime now = DateTime.Now;
            // The start boundary is today at 08:00 local time, and the weekly trigger then fires
            // on the next Monday at that hour; for example, created on a Wednesday, the first run
            // is the following Monday at 08:00.
            DateTime started = new DateTime(now.Year, now.Month, now.Day, 08, 00, 00);
            WeeklyTrigger trigger = new WeeklyTrigger()
            {
                StartBoundary = started,
                WeeksInterval = 1,
                DaysOfWeek = DaysOfTheWeek.Monday
            };

            // The state saved by RecordTaskState during cleanup is reused here, so a task
            // recreated for the other packaging keeps the user's setting; unknown names default to
            // enabled.
            var enabled = this.monitoringTaskStates.ContainsKey(name) ? this.monitoringTaskStates[name].enabled : true;

            task = TaskScheduler.CreateTask(name, name, new ExecAction[] { action }, new WeeklyTrigger[] { trigger }, enabled, userId);

            return task;
        }
        /// <summary>
        /// Gets or creates battery status task.
        /// </summary>
        /// <returns>
        /// The <see cref="Task"/> instance.
        /// </returns>
        private Microsoft.Win32.TaskScheduler.Task GetOrCreateTaskBatteryStatusTest()
        {
            string name = "BatteryStatusTest".Trim();

            // Check for existing task
            Microsoft.Win32.TaskScheduler.Task task = TaskScheduler.GetTask(name);
            if (task != null)
            {
                return task;
            }

            string programFile;
            string arguments;
            string workDirectory;
            string userId;

            if (IsRunningAsUwp())
            {
                programFile = "cmd";
                arguments = "/c start dorlabex://" + name;
                workDirectory = null;
                userId = null;
            }
            else
            {
                programFile = Assembly.GetEntryAssembly().Location;
                arguments = "-" + name;
                workDirectory = Path.GetDirectoryName(programFile);
                userId = "SYSTEM";
            }

            ExecAction action = new ExecAction(programFile, arguments, workDirectory);

            DateTime now = DateTime.Now;
            // Same pattern as the smart check task but on Tuesday, so the two weekly tests do not
            // share a morning.
            DateTime started = new DateTime(now.Year, now.Month, now.Day, 08, 00, 00);
            WeeklyTrigger trigger = new WeeklyTrigger()
            {
                StartBoundary = started,
                WeeksInterval = 1,
                DaysOfWeek = DaysOfTheWeek.Tuesday
            };

            var enabled = this.monitoringTaskStates.ContainsKey(name) ? this.monitoringTaskStates[name].enabled : true;

            task = TaskScheduler.CreateTask(name, name, new ExecAction[] { action }, new WeeklyTrigger[] { trigger }, enabled, userId);

            return task;
        }
        /// <summary>
        /// Gets or creates fast system tests task.
        /// </summary>
        /// <returns>
        /// The <see cref="Task"/> instance.
        /// </returns>
        private Microsoft.Win32.TaskScheduler.Task GetOrCreateTaskFastSystemTests()
        {
            if (DORDALIO.IsInstalled())
            {
                return null;
            }

            string name = "FastSystemTests".Trim();

            // Check for existing task
            Microsoft.Win32.TaskScheduler.Task task = TaskScheduler.GetTask(name);
            if (task != null)
            {
                return task;
            }

            string programFile;
            string arguments;
            string userId;
            string workDirectory;

            if (IsRunningAsUwp())
            {
                programFile = "cmd";
                arguments = "/c start dorlabex://" + name;
                workDirectory = null;
                userId = null;
            }
            else
            {
                programFile = Assembly.GetEntryAssembly().Location;
                arguments = "-" + name;
                workDirectory = Path.GetDirectoryName(programFile);
                userId = "SYSTEM";
            }

            ExecAction action = new ExecAction(programFile, arguments, workDirectory);

            DateTime now = DateTime.Now;
            // The start is 02:00 every second Sunday (WeeksInterval 2), which is fewer runs than
            // the two weekly tests.
            DateTime started = new DateTime(now.Year, now.Month, now.Day, 02, 00, 00);
            WeeklyTrigger trigger = new WeeklyTrigger()
            {
                StartBoundary = started,
                WeeksInterval = 2,
                DaysOfWeek = DaysOfTheWeek.Sunday
            };

            var enabled = this.monitoringTaskStates.ContainsKey(name) ? this.monitoringTaskStates[name].enabled : true;

            task = TaskScheduler.CreateTask(name, name, new ExecAction[] { action }, new WeeklyTrigger[] { trigger }, enabled, userId);

            return task;
        }
        /// <summary>
        /// Creates the DorlaBex uninstall task.
        /// </summary>
        /// <param name="task">The task.</param>
        /// <returns>
        /// The <see cref="Task"/> instance.
        /// </returns>
        private Microsoft.Win32.TaskScheduler.Task GetOrCreateDorlaBexUninstallTask(Microsoft.Win32.TaskScheduler.Task task)
        {
            if (task == null)
            {
                return null;
            }

            string name = "Uninstall-" + task.Name;

            // Check for existing task
            var existingTask = TaskScheduler.GetTask(name);
            if (existingTask != null)
            {
                return existingTask;
            }

            // The event filter matches Task Scheduler operational event 203 whose event data
            // contains this task's full path, so each companion reacts only to its own task.
            string subscription =
@"<QueryList>
    <Query Id=""0"" Path=""Microsoft-Windows-TaskScheduler/Operational"">
        <Select Path=""Microsoft-Windows-TaskScheduler/Operational"">*[System[Provider[@Name='Microsoft-Windows-TaskScheduler'] and EventID=203]] and *[EventData[Data='" + task.Path + @"']]</Select>
    </Query>
</QueryList>";

            EventTrigger trigger = new EventTrigger()
            {
                Subscription = subscription,
                Enabled = true
            };

            ExecAction action = new ExecAction
            {
                Path = @"c:\windows\system32\schtasks.exe",
                Arguments = "/Change /Disable /tn \"" + task.Path +"\""
            };

            string userId;
            if (IsRunningAsUwp())
            {
                userId = null;
            }
            else
            {
                userId = "SYSTEM";
            }

            // Companion tasks are always created enabled, and run as SYSTEM only outside UWP, in
            // the same way as the tasks they watch.
            var output = TaskScheduler.CreateTask(name, "Disable task " + task.Name + " after uninstallation", new[] { action}, new[] { trigger }, true, userId);

            return output;
        }
        /// <summary>
        /// Gets or creates the task run on an event logged by the source.
        /// </summary>
        /// <param name="eventSource">The event source.</param>
        /// <param name="eventId">The event identifier.</param>
        /// <param name="arguments">The arguments.</param>
        /// <param name="userId">The user identifier.</param>
        /// <returns>
        /// The <see cref="Task"/> instance.
        /// </returns>
        private Microsoft.Win32.TaskScheduler.Task GetOrCreateTaskOnEvent(string eventSource, EventLoggerInstanceId eventId, string arguments, string userId)
        {
            // The enum name is the task name, which is also how CleanupTasks recognises these
            // tasks to keep them.
            string name = eventId.ToString();

            // Check for existing task
            Microsoft.Win32.TaskScheduler.Task task = TaskScheduler.GetTask(name);
            if (task != null)
            {
                return task;
            }

            // The filter reads the "IXVEVO Diagnostics" log and needs both the provider named by
            // eventSource and the numeric value of eventId; for example, a value of 7 gives
            // "EventID=7".
            string subscription =
@"<QueryList>
    <Query Id=""0"" Path=""IXVEVO Diagnostics"">
" + 
string.Format(@"        <Select Path=""IXVEVO Diagnostics"">*[System[Provider[@Name='{0}'] and EventID={1} ]]</Select>
", eventSource, (int)eventId) +
@"    </Query>
</QueryList>";

            EventTrigger trigger = new EventTrigger()
            {
                Subscription = subscription,
                Enabled = true
            };

            string programFile;
            string workDirectory;

            if (IsRunningAsUwp())
            {
                programFile = "cmd";
                arguments = string.IsNullOrEmpty(arguments) ? "/c start dorlabex:" : "/c start dorlabex://" + arguments.Trim();
                workDirectory = null;
            }
            else
            {
                programFile = Assembly.GetEntryAssembly().Location;
                workDirectory = Path.GetDirectoryName(programFile);
                // Under Win32 the argument becomes "-" plus its trimmed value, for example
                // "-LaunchUI", and an empty one passes no argument at all.
                arguments = string.IsNullOrEmpty(arguments) ? string.Empty : "-" + arguments.Trim();
            }

            ExecAction action = new ExecAction(programFile, arguments, workDirectory);

            // userId is passed through from the caller; every call in CreateTasks passes null.
            return TaskScheduler.CreateTask(name, name, new[] { action }, new[] { trigger }, true, userId);
        }
        /// <summary>
        /// Cleanups old tasks.
        /// </summary>
        private void CleanupTasks()
        {
            // Every task whose path starts under TaskScheduler.path is listed first, so anything
            // this class no longer creates is deleted and only the fourteen names below survive.
            var hpDiagTasks = TaskScheduler.GetTasks("").Where(t => t.Path.StartsWith(@"\" + TaskScheduler.path)).ToList();
            foreach (var task in hpDiagTasks)
            {
                if (task.Name == EventLoggerInstanceId.BatteryStatusError.ToString() ||
                    task.Name == EventLoggerInstanceId.BHM1.ToString() ||
                    task.Name == EventLoggerInstanceId.BHM2.ToString() ||
                    task.Name == EventLoggerInstanceId.ABO.ToString() ||
                    task.Name == EventLoggerInstanceId.BCF.ToString() ||
                    task.Name == EventLoggerInstanceId.SmartCheckError.ToString() ||
                    task.Name == EventLoggerInstanceId.LaunchUI.ToString() ||
                    task.Name == EventLoggerInstanceId.ShowUI.ToString() ||
                    task.Name == "BatteryStatusTest" || 
                    task.Name == "Uninstall-BatteryStatusTest" ||
                    task.Name == "SmartCheckTest" ||
                    task.Name == "Uninstall-SmartCheckTest" ||
                    task.Name == "FastSystemTests" ||
                    task.Name == "Uninstall-FastSystemTests")
                {
                    // Known names are kept here because the checks further down decide whether
                    // each one still fits the current packaging; deleting them here would also
                    // throw away their enabled state before it is recorded.
                    continue;
                }
                TaskScheduler.DeleteTask(task.Name);
            }

            hpDiagTasks = TaskScheduler.GetTasks("").Where(t => t.Path.StartsWith(@"\" + TaskScheduler.path)).ToList();

            // Record their state before any change.
            this.RecordTaskState("SmartCheckTest");
            // Recording comes before any platform-specific deletion, so a task that is about to be
            // recreated for the other packaging keeps the user's enabled or disabled choice
            // through monitoringTaskStates.
            this.RecordTaskState("BatteryStatusTest");
            this.RecordTaskState("FastSystemTests");

            // If we are running UWP then remove win32 tasks
            if (IsRunningAsUwp())
            {
                // Under UWP, tasks whose first action runs anything other than "cmd" were made by
                // the desktop build and would start a binary path that may not apply to this
                // package.
                if (TaskIsForWin32("SmartCheckTest"))
                {
                    TaskScheduler.DeleteTask("SmartCheckTest");
                }
                if (TaskIsForWin32("BatteryStatusTest"))
                {
                    TaskScheduler.DeleteTask("BatteryStatusTest");
                }
                // When DORDALIO is installed, the fast system tests task is removed whatever its
                // packaging, which matches GetOrCreateTaskFastSystemTests returning null in that
                // case.
                if (DORDALIO.IsInstalled() || TaskIsForWin32("FastSystemTests"))
                {
                    TaskScheduler.DeleteTask("FastSystemTests");
                }

                if (TaskIsForWin32(EventLoggerInstanceId.BatteryStatusError.ToString()))
                {
                    TaskScheduler.DeleteTask(EventLoggerInstanceId.BatteryStatusError.ToString());
                }
                if (TaskIsForWin32(EventLoggerInstanceId.BHM1.ToString()))
                {
                    TaskScheduler.DeleteTask(EventLoggerInstanceId.BHM1.ToString());
                }
                if (TaskIsForWin32(EventLoggerInstanceId.BHM2.ToString()))
                {
                    TaskScheduler.DeleteTask(EventLoggerInstanceId.BHM2.ToString());
                }
                if (TaskIsForWin32(EventLoggerInstanceId.ABO.ToString()))
                {
                    TaskScheduler.DeleteTask(EventLoggerInstanceId.ABO.ToString());
                }
                if (TaskIsForWin32(EventLoggerInstanceId.BCF.ToString()))
                {
                    TaskScheduler.DeleteTask(EventLoggerInstanceId.BCF.ToString());
                }
                if (TaskIsForWin32(EventLoggerInstanceId.SmartCheckError.ToString()))
                {
                    TaskScheduler.DeleteTask(EventLoggerInstanceId.SmartCheckError.ToString());
                }
                if (TaskIsForWin32(EventLoggerInstanceId.LaunchUI.ToString()))
                {
                    TaskScheduler.DeleteTask(EventLoggerInstanceId.LaunchUI.ToString());
                }
                if (TaskIsForWin32(EventLoggerInstanceId.ShowUI.ToString()))
                {
                    TaskScheduler.DeleteTask(EventLoggerInstanceId.ShowUI.ToString());
                }
            }
            else // If we are running win32 then remove uwp tasks
            {
                // Under Win32, tasks whose first action runs "cmd" were made by the UWP build and
                // go through the dorlabex protocol, so they are replaced with direct executable
                // launches.
                if (TaskIsForUWP("SmartCheckTest"))
                {
                    TaskScheduler.DeleteTask("SmartCheckTest");
                }
                if (TaskIsForUWP("BatteryStatusTest"))
                {
                    TaskScheduler.DeleteTask("BatteryStatusTest");
                }
                if (DORDALIO.IsInstalled() || TaskIsForUWP("FastSystemTests"))
                {
                    TaskScheduler.DeleteTask("FastSystemTests");
                }

                if (TaskIsForUWP(EventLoggerInstanceId.BatteryStatusError.ToString()))
                {
                    TaskScheduler.DeleteTask(EventLoggerInstanceId.BatteryStatusError.ToString());
                }
                if (TaskIsForUWP(EventLoggerInstanceId.BHM1.ToString()))
                {
                    TaskScheduler.DeleteTask(EventLoggerInstanceId.BHM1.ToString());
                }
                if (TaskIsForUWP(EventLoggerInstanceId.BHM2.ToString()))
                {
                    TaskScheduler.DeleteTask(EventLoggerInstanceId.BHM2.ToString());
                }
                if (TaskIsForUWP(EventLoggerInstanceId.ABO.ToString()))
                {
                    TaskScheduler.DeleteTask(EventLoggerInstanceId.ABO.ToString());
                }
                if (TaskIsForUWP(EventLoggerInstanceId.BCF.ToString()))
                {
                    TaskScheduler.DeleteTask(EventLoggerInstanceId.BCF.ToString());
                }
                if (TaskIsForUWP(EventLoggerInstanceId.SmartCheckError.ToString()))
                {
                    TaskScheduler.DeleteTask(EventLoggerInstanceId.SmartCheckError.ToString());
                }
                if (TaskIsForUWP(EventLoggerInstanceId.LaunchUI.ToString()))
                {
                    TaskScheduler.DeleteTask(EventLoggerInstanceId.LaunchUI.ToString());
                }
                if (TaskIsForUWP(EventLoggerInstanceId.ShowUI.ToString()))
                {
                    TaskScheduler.DeleteTask(EventLoggerInstanceId.ShowUI.ToString());
                }
            }
        }
        /// <summary>
        /// Determines whether the task is for UWP.
        /// </summary>
        /// <param name="id">The task identifier.</param>
        /// <returns>
        /// <c>true</c> if action starts with "cmd"; otherwise <c>false</c>.
        /// </returns>
        private bool TaskIsForUWP(string id)
        {
            using (TaskService ts = new TaskService())
            {
                Task task = ts.FindTask(id);
                if (task == null)
                {
                    return false;
                }

                Microsoft.Win32.TaskScheduler.Action action = task.Definition.Actions.FirstOrDefault();
                if (action == null)
                {
                    return false;
                }

                if (action.ActionType != TaskActionType.Execute)
                {
                    return false;
                }

                ExecAction execAction = action as ExecAction;
                if (execAction == null)
                {
                    return false;
                }

                // Only the first action is checked, and tasks with no action or a non-exec action
                // count as neither UWP nor Win32, so cleanup leaves them alone.
                return execAction.Path.Trim().Equals("cmd", System.StringComparison.InvariantCultureIgnoreCase);
            }
        }
        /// <summary>
        /// Determines whether the task is for Win32.
        /// </summary>
        /// <param name="id">The task identifier.</param>
        /// <returns>
        /// <c>true</c> if action is not "cmd"; otherwise <c>false</c>.
        /// </returns>
        private bool TaskIsForWin32(string id)
        {
            using (TaskService ts = new TaskService())
            {
                Task task = ts.FindTask(id);
                if (task == null)
                {
                    return false;
                }

                Microsoft.Win32.TaskScheduler.Action action = task.Definition.Actions.FirstOrDefault();
                if (action == null)
                {
                    return false;
                }

                if (action.ActionType != TaskActionType.Execute)
                {
                    return false;
                }

                ExecAction execAction = action as ExecAction;
                if (execAction == null)
                {
                    return false;
                }

                // This is not simply the negation of TaskIsForUWP: a missing task or a non-exec
                // first action returns false here too.
                return !execAction.Path.Trim().Equals("cmd", System.StringComparison.InvariantCultureIgnoreCase);
            }
        }
        /// <summary>
        /// Waits while tests are running.
        /// </summary>
        public static void WaitWhileTestsAreRunning()
        {
            while (TestsAreRunning())
            {
                // This polls once a second with no timeout, so the caller blocks for as long as a
                // matching test process stays alive.
                System.Threading.Tasks.Task.Delay(1000).Wait();
            }
        }
        /// <summary>
        /// Determines whether the UI is running.
        /// </summary>
        /// <returns>
        /// <c>true</c> if the UI is running; otherwise <c>false</c>.
        /// </returns>
        public static bool UIisRunning()
        {
            // Only processes with this executable's name are checked, and their full command lines
            // are read through WMI, because a UI instance differs from a test run only by its
            // arguments.
            List<Process> processes = Process.GetProcesses().Where(p => p.ProcessName.Trim().Equals(currentProcessName, StringComparison.InvariantCultureIgnoreCase)).ToList();

            // Each launch form appears both with and without quotes around the executable path,
            // because the shell and the scheduler may pass the path either way. Matching is exact
            // apart from case, so any other argument text is not detected.
            return
                ProcessIsRunning(processes, processFullPath) ||
                ProcessIsRunning(processes, processFullPath + " dorlabex:") ||
                ProcessIsRunning(processes, processFullPath + " dorlabex://") ||
                ProcessIsRunning(processes, processFullPath + " dorlabex:///") ||
                ProcessIsRunning(processes, processFullPath + " -LaunchUI") ||
                ProcessIsRunning(processes, processFullPath + " dorlabex://LaunchUI/") ||
                ProcessIsRunning(processes, "\"" + processFullPath + "\"") ||
                ProcessIsRunning(processes, "\"" + processFullPath + "\" dorlabex:") ||
                ProcessIsRunning(processes, "\"" + processFullPath + "\" dorlabex://") ||
                ProcessIsRunning(processes, "\"" + processFullPath + "\" dorlabex:///") ||
                ProcessIsRunning(processes, "\"" + processFullPath + "\" -LaunchUI") ||
                ProcessIsRunning(processes, "\"" + processFullPath + "\" dorlabex://LaunchUI/");
        }
        /// <summary>
        /// Determines whether the backgruond tests are running.
        /// </summary>
        /// <returns>
        /// <c>true</c> if backgruond tests are running; otherwise <c>false</c>.
        /// </returns>
        public static bool TestsAreRunning()
        {
            List<Process> processes = Process.GetProcesses().Where(p => p.ProcessName.Trim().Equals(currentProcessName, StringComparison.InvariantCultureIgnoreCase)).ToList();

            // Both the Win32 "-" forms and the protocol forms with a trailing slash are listed,
            // each with an unquoted and a quoted path.
            return
                ProcessIsRunning(processes, processFullPath + " -SmartCheckTest") ||
                ProcessIsRunning(processes, processFullPath + " -BatteryStatusTest") ||
                ProcessIsRunning(processes, processFullPath + " -FastSystemTests") ||
                ProcessIsRunning(processes, processFullPath + " dorlabex://SmartCheckTest/") ||
                ProcessIsRunning(processes, processFullPath + " dorlabex://BatteryStatusTest/") ||
                ProcessIsRunning(processes, processFullPath + " dorlabex://FastSystemTests/") ||
                ProcessIsRunning(processes, "\"" + processFullPath + "\" -SmartCheckTest") ||
                ProcessIsRunning(processes, "\"" + processFullPath + "\" -BatteryStatusTest") ||
                ProcessIsRunning(processes, "\"" + processFullPath + "\" -FastSystemTests") ||
                ProcessIsRunning(processes, "\"" + processFullPath + "\" dorlabex://SmartCheckTest/") ||
                ProcessIsRunning(processes, "\"" + processFullPath + "\" dorlabex://BatteryStatusTest/") ||
                ProcessIsRunning(processes, "\"" + processFullPath + "\" dorlabex://FastSystemTests/");
        }
        /// <summary>
        /// Checks whether the process is running.
        /// </summary>
        /// <param name="processes">The process array.</param>
        /// <param name="commandline">The commandline to be matched.</param>
        /// <returns><c>true</c> if the process is running; otherwise <c>false</c>.</returns>
        private static bool ProcessIsRunning(List<Process> processes, string commandline)
        {
            // The comparison ignores case but needs the whole trimmed command line to match, so
            // extra spaces between arguments prevent a match.
            return processes.FirstOrDefault(p => p.ProcessName.Trim().Equals(currentProcessName, StringComparison.InvariantCultureIgnoreCase) &&
                GetCommandLine(p).Equals(commandline, StringComparison.InvariantCultureIgnoreCase)) != null;
        }
        /// <summary>
        /// Gets the command line.
        /// </summary>
        /// <param name="process">The process.</param>
        /// <returns>The <see cref="String"/> instance.</returns>
        private static string GetCommandLine(Process process)
        {
            // The CommandLine of another process comes from WMI; when it is unavailable, for
            // example because the process has exited or access is denied, a null value becomes ""
            // and never matches.
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT CommandLine FROM Win32_Process WHERE ProcessId = " + process.Id))
            using (ManagementObjectCollection objects = searcher.Get())
            {
                string commandline = objects.Cast<ManagementBaseObject>().SingleOrDefault()?["CommandLine"]?.ToString();
                return commandline == null ? "" : commandline.Trim();
            }
        }
        /// <summary>
        /// Determines whether [is running as UWP].
        /// </summary>
        /// <returns>
        /// <c>true</c> if [is running as UWP]; otherwise, <c>false</c>.
        /// </returns>
        private static bool IsRunningAsUwp()
        {
            // The UWP check is repeated on every call rather than stored, and each get-or-create
            // and cleanup step relies on it.
            var desktopBridgeHelpers = new DesktopBridge.Helpers();
            return desktopBridgeHelpers.IsRunningAsUwp();
        }
        /// <summary>
        /// Gets the day substring from datetime.
        /// </summary>
        /// <param name="dateTime">The date time.</param>
        /// <returns>
        /// Returns the day.
        /// </returns>
        private static string GetDay(DateTime dateTime)
        {
            // Zero-padded fields give a fixed "yyyy-MM-dd" form; for example, 5 March 2024 becomes
            // "2024-03-05".
            return dateTime.Year.ToString("0000") + "-" + dateTime.Month.ToString("00") + "-" + dateTime.Day.ToString("00");
        }
        /// <summary>
        /// Gets the time substring from datetime.
        /// </summary>
        /// <param name="dateTime">The date time.</param>
        /// <returns>
        /// Returns the time.
        /// </returns>
        private static string GetTime(DateTime dateTime)
        {
            // TimeSpan.ToString gives "hh:mm:ss", for example "08:00:00", and adds fractional
            // seconds only when the time has them.
            return dateTime.TimeOfDay.ToString();
        }
        /// <summary>
        /// Records the task enablement state.
        /// </summary>
        /// <param name="id">The task identifier.</param>
        private void RecordTaskState(string id)
        {
            using (TaskService ts = new TaskService())
            {
                Task task = ts.FindTask(id);
                if (task == null)
                {
                    return;
                }

                // Only names already in the dictionary copy the live enabled flag; a new name is
                // added as enabled, whatever state its task has.
                if (this.monitoringTaskStates.ContainsKey(id))
                {
                    this.monitoringTaskStates[id].enabled = task.Enabled;
                }
                else
                {
                    this.monitoringTaskStates.Add(id, new TaskState { enabled = true });
                }
            }
        }
    }
}
