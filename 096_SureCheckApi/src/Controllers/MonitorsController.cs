/*
 * Keeps a set of Windows Task Scheduler tasks in step with the installed diagnostic components,
 * and reports their state to callers. Initialize runs CheckTasks once. That method first removes
 * stale tasks and tasks built for the other run mode (packaged UWP or native). It then creates the
 * weekly monitor tasks, their event-triggered companion tasks and the on-demand tasks. The three
 * getters go through the same create-or-fetch path, so reading state can also register tasks. Only
 * the monitoringTaskStates dictionary is shared between calls: it holds the enabled flag that a
 * monitor task gets when it is first created.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Diagnostics;
using SureCheckApi.Models;
using Microsoft.Win32.TaskScheduler;
using Interfaces;
using DesktopBridge;
using SureCheckApi.Packets;
using ToolFrameworkPackage;
using static SureCheckApi.CommonStrings;

namespace SureCheckApi.Controllers
{
    public class MonitorsController : IMonitorsController, IInitialize<IMonitorsController>
    {
        /// <summary>
        /// Captured once per process; currentProcessName and UIisRunning both depend on this
        /// process's name.
        /// </summary>
        private static readonly Process current = Process.GetCurrentProcess();
        /// <summary>
        /// Native-mode tasks launch this path; it becomes empty when Environment.ProcessPath is
        /// null.
        /// </summary>
        private static readonly string processFullPath = Environment.ProcessPath ?? string.Empty;
        private static readonly string currentProcessName = current.ProcessName.Trim();
        private readonly IDirector director;

        /// <summary>
        /// Read once in the constructor, so a later install or uninstall of DORDALIO is not seen
        /// until a new controller is built.
        /// </summary>
        private readonly bool dordaLioIsInstalled;
        /// <summary>
        /// Picks the executable, arguments and author for every task this instance creates; the
        /// static helpers query IsRunningAsUwp() again instead.
        /// </summary>
        private readonly bool isRunningAsUwp;
        private readonly IHpPrivacySettings _hpPrivacySettings;
        /// <summary>
        /// A class rather than a struct, so UpdateEnableStatus can change the enabled flag in place
        /// through the dictionary indexer.
        /// </summary>
        private sealed class TaskState
        {
            public bool enabled;
        }

        /// <summary>
        /// Keyed by monitor task name; a value is read only when that task has to be created, so it
        /// sets the task's initial enabled state.
        /// </summary>
        private readonly IDictionary<string, TaskState> monitoringTaskStates;

        public MonitorsController(IDirector director, IHpPrivacySettings privacySettings)
        {
            this.director = director;
            dordaLioIsInstalled = DORDALIO.IsInstalled();
            isRunningAsUwp = IsRunningAsUwp();
            _hpPrivacySettings = privacySettings;
            // All three monitors start enabled unless the privacy settings are managed.
            // SyncTaskList later overwrites each flag with the live task's Enabled value when that
            // task already exists.
            monitoringTaskStates = new Dictionary<string, TaskState>()
            {
                {BackgroundTestsMonitor(), new TaskState{enabled = !_hpPrivacySettings.IsManaged} },
                {BatteryTestMonitor(), new TaskState{enabled = !_hpPrivacySettings.IsManaged} },
                {FastSystemTestMonitor(), new TaskState { enabled = !_hpPrivacySettings.IsManaged } }
            };
        }

        /// <summary>
        /// Writes only to the scheduler task; monitoringTaskStates picks up the change on the next
        /// SyncTaskList.
        /// </summary>
        public void SetTaskBatteryStatusTest(ITaskData data)
        {
            SetTaskEnabled(BatteryTestMonitor(), data.Enabled);
        }

        public void SetTaskSmartCheckTest(ITaskData data)
        {
            SetTaskEnabled(BackgroundTestsMonitor(), data.Enabled);
        }

        public void SetTaskFastSystemTests(ITaskData data)
        {
            SetTaskEnabled(FastSystemTestMonitor(), data.Enabled);
        }

        /// <summary>
        /// Any of the three entries can be null when its component is absent; see each getter's
        /// guard.
        /// </summary>
        public ITaskDataList GetTaskDataList()
        {
            var data = new TaskDatalist()
            {
                FastSystemTests = GetTaskFastSystemTests(),
                SmartCheckTest = GetTaskSmartCheckTest(),
                BatteryStatusTest = GetTaskBatteryStatusTest(),
            };
            return data;
        }

        public ITaskData GetTaskBatteryStatusTest()
        {
            // Returns null, not a disabled TaskData, when the battery component is missing;
            // callers must tell "not available" apart from "disabled".
            if (!IsRuntimeInstalled(BatteryTestId()))
            {
                return null;
            }
            // CreateBatteryTask returns the existing task if there is one, so this read registers
            // the task only on first use.
            var task = CreateBatteryTask();
            RegisterTriggeredTaskWithEventLogger(task);
            // A null task or missing settings falls through to the disabled default below.
            // NextRunTime joins the converted date and time with Space().
            if (task?.Definition?.Settings is not null)
                return new TaskData()
                {
                    Enabled = task.Definition.Settings.Enabled,
                    NextRunTime = ConvertDate(task.NextRunTime) + Space() + ConvertTime(task.NextRunTime),
                    WeeklyTriggers = ConvertTriggers(task.Definition.Triggers)
                };
            return new TaskData()
            {
                Enabled = false,
                NextRunTime = DefaultNextRunTime(),
                WeeklyTriggers = Enumerable.Empty<ITaskWeeklyTrigger>()
            };
        }

        public ITaskData GetTaskSmartCheckTest()
        {
            // Null when the UI website component is not among the director's loaded tools.
            if (!IsUIWebsiteInstalled())
            {
                return null;
            }
            // As in the battery getter, this both fetches and, if needed, creates the task and its
            // event-logger companion.
            var task = CreateHpMonitorTask();
            RegisterTriggeredTaskWithEventLogger(task);
            if (task?.Definition?.Settings is not null)
                return new TaskData()
                {
                    Enabled = task.Definition.Settings.Enabled,
                    NextRunTime = ConvertDate(task.NextRunTime) + Space() + ConvertTime(task.NextRunTime),
                    WeeklyTriggers = ConvertTriggers(task.Definition.Triggers)
                };
            return new TaskData()
            {
                Enabled = false,
                NextRunTime = DefaultNextRunTime(),
                WeeklyTriggers = Enumerable.Empty<ITaskWeeklyTrigger>()
            };
        }

        public ITaskData GetTaskFastSystemTests()
        {
            // Reversed from the others: the fast check exists only when DORDALIO is not installed.
            if (dordaLioIsInstalled)
            {
                return null;
            }
            // RegisterTriggeredTaskWithEventLogger returns null on a null task, so this call is
            // harmless when creation yields nothing.
            var task = CreateFastMonitorTask();
            RegisterTriggeredTaskWithEventLogger(task);
            if (task?.Definition?.Settings is not null)
                return new TaskData()
                {
                    Enabled = task.Definition.Settings.Enabled,
                    NextRunTime = ConvertDate(task.NextRunTime) + Space() + ConvertTime(task.NextRunTime),
                    WeeklyTriggers = ConvertTriggers(task.Definition.Triggers)
                };
            return new TaskData()
            {
                Enabled = false,
                NextRunTime = DefaultNextRunTime(),
                WeeklyTriggers = Enumerable.Empty<ITaskWeeklyTrigger>()
            };
        }

        /// <summary>
        /// The semaphore is named after the process. The out flag is false when a semaphore of that
        /// name already existed, for example one held by another running instance, so the method
        /// then returns true. The handle is disposed on return, so this call holds nothing
        /// afterwards.
        /// </summary>
        public static bool UIisRunning()
        {
            using var mutex = new System.Threading.Semaphore(0, 1, Process.GetCurrentProcess().ProcessName, out bool result);
            return !result;
        }

        /// <summary>
        /// The order matters: cleanup must come first so that tasks deleted for a mode mismatch or
        /// a missing component are recreated below with the correct executable.
        /// </summary>
        private void CheckTasks()
        {
            // SyncTaskList inside this call copies each live monitor task's enabled flag into
            // monitoringTaskStates before any deletion, so a recreated task keeps the user's
            // choice.
            CleanupOldTasks();
            if (IsUIWebsiteInstalled())
            {
                var hpMonitoringTask = CreateHpMonitorTask();
                RegisterTriggeredTaskWithEventLogger(hpMonitoringTask);
            }
            if (IsRuntimeInstalled(BatteryTestId()))
            {
                var batteryTask = CreateBatteryTask();
                RegisterTriggeredTaskWithEventLogger(batteryTask);
            }
            if (!dordaLioIsInstalled)
            {
                var fastTask = CreateFastMonitorTask();
                RegisterTriggeredTaskWithEventLogger(fastTask);
            }

            //Battery Monitor Tests
            RegisterOnDemandTask(BatteryTestMonitor(), EventLoggerInstanceId.BatteryOnDemandStandardTest, BatteryOnDemandComponent());
            RegisterOnDemandTask(BatteryTestMonitor(), EventLoggerInstanceId.BatteryOnPromptStandardTest, BatteryOnPromptComponent());
            RegisterOnDemandTask(BatteryTestMonitor(), EventLoggerInstanceId.BatteryOnPromptPowerDisconnectTest, BatteryPowerDisconnectComponent());
            RegisterOnDemandTask(BatteryTestMonitor(), EventLoggerInstanceId.BatteryOnPromptPowerConnectTest, BatteryPowerConnectComponent());
            RegisterOnDemandTask(BatteryTestMonitor(), EventLoggerInstanceId.BatteryOnPromptPsuFailedTest, BatteryPsuFailedComponent());

            //SmartCheck (Hardware Checkup) Tests
            RegisterOnDemandTask(BackgroundTestsMonitor(), EventLoggerInstanceId.HardwareOnPromptlyStandardTest, HardwareOnPromptComponent());

            //Fast background Test
            RegisterOnDemandTask(FastBackgroundTestMonitor(), EventLoggerInstanceId.FastSystemOnPromptTest, FastSystemOnPromptComponent());
            // An empty component makes RegisterOnDemandTask use the bare launch arguments:
            // DefaultUwpArguments() under UWP, or no arguments natively.
            RegisterOnDemandTask(FastBackgroundTestMonitor(), EventLoggerInstanceId.FastSystemOnDemandTest, string.Empty);
        }

        /// <summary>
        /// Non-weekly triggers are dropped. The query is deferred, so it runs when the result is
        /// enumerated. DaysOfWeek keeps the scheduler's flag bits; Monday alone, for instance, is
        /// the single Monday bit.
        /// </summary>
        private IEnumerable<TaskWeeklyTrigger> ConvertTriggers(TriggerCollection triggers)
        {
            return triggers.Where(i => i is WeeklyTrigger).Select(e => e as WeeklyTrigger).Select(t => new TaskWeeklyTrigger
            {
                StartDay = ConvertDate(t.StartBoundary),
                StartTime = ConvertTime(t.StartBoundary),
                DaysOfWeek = (short)t.DaysOfWeek,
                WeeksInterval = t.WeeksInterval
            });
        }

        /// <summary>
        /// A missing task is ignored silently. Both the registered task's flag and its definition's
        /// settings are set before RegisterChanges persists them.
        /// </summary>
        private void SetTaskEnabled(string taskName, bool enabled)
        {
            using var taskService = new TaskService();
            var task = taskService.FindTask(taskName);
            if (task == null)
                return;

            task.Enabled = enabled;
            task.Definition.Settings.Enabled = enabled;
            task.RegisterChanges();
        }

        /// <summary>
        /// The same pattern appears in all three creators: bail out when the component is absent,
        /// return an existing task unchanged, otherwise build one for the current run mode.
        /// </summary>
        private Task CreateHpMonitorTask()
        {
            if (!IsUIWebsiteInstalled())
            {
                return null;
            }
            // The trimmed name is used as both the scheduler task name and the
            // monitoringTaskStates key, so the keys must match the trimmed form.
            var taskName = BackgroundTestsMonitor().Trim();
            var task = TaskScheduler.GetTask(taskName);
            // An existing task keeps its old action and trigger even when the run mode has
            // changed; CleanupOldTasks deletes mismatched tasks first so this return is correct.
            if (task != null)
            {
                return task;
            }

            string appPath, taskArguments, workingDirectory, author;

            if (isRunningAsUwp)
            {
                appPath = UwpAppPath();
                taskArguments = UwpArgumentsPrefix() + taskName;
                workingDirectory = null;
                author = null;
            }
            else
            {
                appPath = processFullPath;
                // Native tasks run this same executable with the monitor name as the argument and
                // the executable's folder as the working directory.
                taskArguments = ArgumentSeparator() + taskName;
                workingDirectory = Path.GetDirectoryName(appPath);
                author = TaskAuthor();
            }

            var execAction = new ExecAction(appPath, taskArguments, workingDirectory);

            var startTime = DateTime.Now;
            // The constructor arguments are overwritten by the initializer. The result fires every
            // week on Monday at 08:00, starting from today's date.
            var trigger = new WeeklyTrigger(DaysOfTheWeek.Sunday, 1)
            {
                StartBoundary = new DateTime(startTime.Year, startTime.Month, startTime.Day, 8, 0, 0),
                WeeksInterval = 1,
                DaysOfWeek = DaysOfTheWeek.Monday
            };

            // A name missing from the dictionary defaults to enabled.
            var enabled = !monitoringTaskStates.ContainsKey(taskName) || monitoringTaskStates[taskName].enabled;
            task = TaskScheduler.CreateTask(taskName, taskName, new[] { execAction }, new[] { trigger }, enabled, author);
            return task;
        }

        private Task CreateBatteryTask()
        {
            if (!IsRuntimeInstalled(BatteryTestId()))
            {
                return null;
            }
            var taskName = BatteryTestMonitor().Trim();
            var task = TaskScheduler.GetTask(taskName);
            if (task != null)
                return task;
            string appPath, taskArguments, workingDirectory, author;

            if (isRunningAsUwp)
            {
                appPath = UwpAppPath();
                taskArguments = UwpArgumentsPrefix() + taskName;
                workingDirectory = null;
                author = null;
            }
            else
            {
                appPath = processFullPath;
                taskArguments = ArgumentSeparator() + taskName;
                workingDirectory = Path.GetDirectoryName(appPath);
                author = TaskAuthor();
            }

            var execAction = new ExecAction(appPath, taskArguments, workingDirectory);
            var startTime = DateTime.Now;
            // The battery monitor fires every week on Tuesday at 08:00.
            var trigger = new WeeklyTrigger(DaysOfTheWeek.Sunday, 1)
            {
                StartBoundary = new DateTime(startTime.Year, startTime.Month, startTime.Day, 8, 0, 0),
                WeeksInterval = 1,
                DaysOfWeek = DaysOfTheWeek.Tuesday
            };
            var enabled = !monitoringTaskStates.ContainsKey(taskName) || monitoringTaskStates[taskName].enabled;
            task = TaskScheduler.CreateTask(taskName, taskName, new[] { execAction }, new[] { trigger }, enabled, author);
            return task;
        }

        private Task CreateFastMonitorTask()
        {
            if (dordaLioIsInstalled)
            {
                return null;
            }
            var taskName = FastSystemTestMonitor().Trim();
            var task = TaskScheduler.GetTask(taskName);
            if (task != null)
                return task;
            string appPath, taskArguments, workingDirectory, author;

            if (isRunningAsUwp)
            {
                appPath = UwpAppPath();
                taskArguments = UwpArgumentsPrefix() + taskName;
                workingDirectory = null;
                author = null;
            }
            else
            {
                appPath = processFullPath;
                taskArguments = ArgumentSeparator() + taskName;
                workingDirectory = Path.GetDirectoryName(appPath);
                author = TaskAuthor();
            }

            var execAction = new ExecAction(appPath, taskArguments, workingDirectory);
            var startTime = DateTime.Now;
            // The fast monitor fires every two weeks on Sunday at 02:00, starting from today's
            // date.
            var trigger = new WeeklyTrigger(DaysOfTheWeek.Sunday, 1)
            {
                StartBoundary = new DateTime(startTime.Year, startTime.Month, startTime.Day, 2, 0, 0),
                WeeksInterval = 2,
                DaysOfWeek = DaysOfTheWeek.Sunday
            };
            var enabled = !monitoringTaskStates.ContainsKey(taskName) || monitoringTaskStates[taskName].enabled;

            task = TaskScheduler.CreateTask(taskName, taskName, new[] { execAction }, new[] { trigger }, enabled, author);
            return task;
        }

        /// <summary>
        /// Creates a companion task for forTask that is triggered by an event-log query built
        /// around forTask.Path. Its action passes that path, quoted, to EventLoggerPath(). An
        /// existing companion is returned unchanged, and its subscription is not refreshed.
        /// </summary>
        private static Task RegisterTriggeredTaskWithEventLogger(Task forTask)
        {
            if (forTask == null)
                return null;
            var name = EventLoggerOnDemandTaskPrefix() + forTask.Name;
            var task = TaskScheduler.GetTask(name);
            if (task != null)
            {
                return task;
            }

            var eventTrigger1 = new EventTrigger
            {
                Subscription = EventViewerRawQueryStart() + forTask.Path + EventViewerRawQueryEnd(),
                Enabled = true
            };

            var execAction1 = new ExecAction();
            execAction1.Path = EventLoggerPath();
            execAction1.Arguments = AddQuotes() + forTask.Path + AddQuotesWithSpace();
            // Static, so it calls IsRunningAsUwp() directly instead of reading the instance field.
            // Under UWP no author is set.
            var author = IsRunningAsUwp() ? null : TaskAuthor();
            return TaskScheduler.CreateTask(name, TaskSchedulerEventLoggerDescriptionPrefix() + forTask.Name + TaskSchedulerEventLoggerDescriptionSuffix(), new[] { execAction1 }, new[] { eventTrigger1 }, true, author);
        }

        /// <summary>
        /// One task per EventLoggerInstanceId, named by the enum member name. Its trigger query
        /// combines the monitor name taskName with the numeric enum value, so the numeric values of
        /// that enum shape the query.
        /// </summary>
        private static Task RegisterOnDemandTask(string taskName, EventLoggerInstanceId eventId, string componentToRun, string componentArguments = null)
        {
            string eventIdString = eventId.ToString();
            // Found by name: an existing task keeps its old action even if componentToRun differs.
            var task = TaskScheduler.GetTask(eventIdString);
            if (task != null)
            {
                return task;
            }

            var eventTrigger1 = new EventTrigger();
            eventTrigger1.Subscription = TaskSchedulerEventLoggerLogNamePathBegin() + TaskSchedulerEventLoggerOnDemandTaskPrefix() + taskName + TaskSchedulerEventLoggerSeverityPathEnd() + (int)eventId + TaskSchedulerEventLoggerTaskCategoryPathEnd() + TaskSchedulerEventLoggerQueryEnd();
            eventTrigger1.Enabled = true;

            string appPath;
            string arguments;
            string workingDirectory = null;
            if (IsRunningAsUwp())
            {
                appPath = UwpAppPath();
                // A component name is appended after a mode-specific prefix and trimmed first; an
                // empty or null name selects the default arguments.
                arguments = string.IsNullOrEmpty(componentToRun) ? DefaultUwpArguments() : UwpArgumentsPrefix() + componentToRun.Trim();
            }
            else
            {
                appPath = processFullPath;
                workingDirectory = Path.GetDirectoryName(appPath);
                arguments = string.IsNullOrEmpty(componentToRun) ? string.Empty : ArgumentSeparator() + componentToRun.Trim();
            }

            var execAction = new ExecAction(appPath, arguments, workingDirectory);
            return TaskScheduler.CreateTask(eventIdString, eventIdString, new[] { execAction }, new[] { eventTrigger1 }, true, componentArguments);
        }

        private void SyncTaskList()
        {
            // Deletes every task under the task folder path, compared case-insensitively, unless
            // its name is one of the fourteen kept names: eight EventLoggerInstanceId members and
            // six monitor or UI task names.
            var tasksToDelete = TaskScheduler.GetTasks(TaskFolder()).Where(i => i.Path.StartsWith(TaskFolderPath(), StringComparison.InvariantCultureIgnoreCase)).ToList();
            foreach (var tsk in tasksToDelete)
            {
                // Names are compared with ordinal equality, so a case difference from the kept
                // names leads to deletion.
                if (tsk.Name == EventLoggerInstanceId.BatteryOnDemandStandardTest.ToString() || tsk.Name == EventLoggerInstanceId.BatteryOnPromptStandardTest.ToString() || tsk.Name == EventLoggerInstanceId.BatteryOnPromptPowerDisconnectTest.ToString() || tsk.Name == EventLoggerInstanceId.BatteryOnPromptPowerConnectTest.ToString() || tsk.Name == EventLoggerInstanceId.BatteryOnPromptPsuFailedTest.ToString() || tsk.Name == EventLoggerInstanceId.HardwareOnPromptlyStandardTest.ToString() || tsk.Name == EventLoggerInstanceId.FastSystemOnPromptTest.ToString() || tsk.Name == EventLoggerInstanceId.FastSystemOnDemandTest.ToString() || tsk.Name == BatteryTestMonitor() || tsk.Name == BatteryMonitorUI() || tsk.Name == BackgroundTestsMonitor() || tsk.Name == SmartHardwareMonitorUI() || tsk.Name == FastSystemTestMonitor() || tsk.Name == FastSystemTestMonitorUI()) continue;
                TaskScheduler.DeleteTask(tsk.Name);
            }

            // Runs after the deletions, and only tasks that still exist update their flags; a
            // missing task leaves its dictionary entry unchanged.
            UpdateEnableStatus(BackgroundTestsMonitor());
            UpdateEnableStatus(BatteryTestMonitor());
            UpdateEnableStatus(FastSystemTestMonitor());
        }

        /// <summary>
        /// Mode detection relies on IsNativeTask and IsUwpTask. Both return false for a missing
        /// task or one whose first action is not an executable, so such tasks are never deleted
        /// here for a mode mismatch.
        /// </summary>
        private void CleanupOldTasks()
        {
            SyncTaskList();

            // In each mode, tasks whose first action belongs to the other mode are deleted so
            // CheckTasks can re-create them with the right executable; monitor tasks are also
            // deleted when their component is absent or DORDALIO is installed.
            if (isRunningAsUwp)
            {
                //Cleanup uwp environment
                if (!IsUIWebsiteInstalled() || IsNativeTask(BackgroundTestsMonitor()))
                    TaskScheduler.DeleteTask(BackgroundTestsMonitor());

                // In UWP mode the battery monitor is removed when its component is missing or when
                // its first action points anywhere other than UwpAppPath().
                if (!IsRuntimeInstalled(BatteryTestId()) || IsNativeTask(BatteryTestMonitor()))
                    TaskScheduler.DeleteTask(BatteryTestMonitor());

                if (dordaLioIsInstalled || IsNativeTask(FastSystemTestMonitor()))
                    TaskScheduler.DeleteTask(FastSystemTestMonitor());

                // On-demand tasks are removed only for a mode mismatch. CheckTasks then
                // re-registers them, because RegisterOnDemandTask creates any that are missing.
                if (IsNativeTask(EventLoggerInstanceId.BatteryOnDemandStandardTest.ToString()))
                    TaskScheduler.DeleteTask(EventLoggerInstanceId.BatteryOnDemandStandardTest.ToString());

                if (IsNativeTask(EventLoggerInstanceId.BatteryOnPromptStandardTest.ToString()))
                    TaskScheduler.DeleteTask(EventLoggerInstanceId.BatteryOnPromptStandardTest.ToString());

                if (IsNativeTask(EventLoggerInstanceId.BatteryOnPromptPowerDisconnectTest.ToString()))
                    TaskScheduler.DeleteTask(EventLoggerInstanceId.BatteryOnPromptPowerDisconnectTest.ToString());

                if (IsNativeTask(EventLoggerInstanceId.BatteryOnPromptPowerConnectTest.ToString()))
                    TaskScheduler.DeleteTask(EventLoggerInstanceId.BatteryOnPromptPowerConnectTest.ToString());

                if (IsNativeTask(EventLoggerInstanceId.BatteryOnPromptPsuFailedTest.ToString()))
                    TaskScheduler.DeleteTask(EventLoggerInstanceId.BatteryOnPromptPsuFailedTest.ToString());

                if (IsNativeTask(EventLoggerInstanceId.HardwareOnPromptlyStandardTest.ToString()))
                    TaskScheduler.DeleteTask(EventLoggerInstanceId.HardwareOnPromptlyStandardTest.ToString());

                if (IsNativeTask(EventLoggerInstanceId.FastSystemOnPromptTest.ToString()))
                    TaskScheduler.DeleteTask(EventLoggerInstanceId.FastSystemOnPromptTest.ToString());

                if (IsNativeTask(EventLoggerInstanceId.FastSystemOnDemandTest.ToString()))
                    TaskScheduler.DeleteTask(EventLoggerInstanceId.FastSystemOnDemandTest.ToString());
            }
            else
            {
                //Cleanup native environment
                if (!IsUIWebsiteInstalled() || IsUwpTask(BackgroundTestsMonitor()))
                    TaskScheduler.DeleteTask(BackgroundTestsMonitor());

                // Natively, the battery monitor goes if its component is missing or its first
                // action targets UwpAppPath().
                if (!IsRuntimeInstalled(BatteryTestId()) || IsUwpTask(BatteryTestMonitor()))
                    TaskScheduler.DeleteTask(BatteryTestMonitor());

                if (dordaLioIsInstalled || IsUwpTask(FastSystemTestMonitor()))
                    TaskScheduler.DeleteTask(FastSystemTestMonitor());

                if (IsUwpTask(EventLoggerInstanceId.BatteryOnDemandStandardTest.ToString()))
                    TaskScheduler.DeleteTask(EventLoggerInstanceId.BatteryOnDemandStandardTest.ToString());

                if (IsUwpTask(EventLoggerInstanceId.BatteryOnPromptStandardTest.ToString()))
                    TaskScheduler.DeleteTask(EventLoggerInstanceId.BatteryOnPromptStandardTest.ToString());

                if (IsUwpTask(EventLoggerInstanceId.BatteryOnPromptPowerDisconnectTest.ToString()))
                    TaskScheduler.DeleteTask(EventLoggerInstanceId.BatteryOnPromptPowerDisconnectTest.ToString());

                if (IsUwpTask(EventLoggerInstanceId.BatteryOnPromptPowerConnectTest.ToString()))
                    TaskScheduler.DeleteTask(EventLoggerInstanceId.BatteryOnPromptPowerConnectTest.ToString());

                if (IsUwpTask(EventLoggerInstanceId.BatteryOnPromptPsuFailedTest.ToString()))
                    TaskScheduler.DeleteTask(EventLoggerInstanceId.BatteryOnPromptPsuFailedTest.ToString());

                if (IsUwpTask(EventLoggerInstanceId.HardwareOnPromptlyStandardTest.ToString()))
                    TaskScheduler.DeleteTask(EventLoggerInstanceId.HardwareOnPromptlyStandardTest.ToString());

                if (IsUwpTask(EventLoggerInstanceId.FastSystemOnPromptTest.ToString()))
                    TaskScheduler.DeleteTask(EventLoggerInstanceId.FastSystemOnPromptTest.ToString());

                if (IsUwpTask(EventLoggerInstanceId.FastSystemOnDemandTest.ToString()))
                    TaskScheduler.DeleteTask(EventLoggerInstanceId.FastSystemOnDemandTest.ToString());
            }
        }

        /// <summary>
        /// Only the first action is checked, after trimming, against UwpAppPath() without regard to
        /// case.
        /// </summary>
        private static bool IsUwpTask(string taskName)
        {
            using var taskService = new TaskService();
            var task = taskService.FindTask(taskName);
            if (task == null) return false;
            var action = task.Definition.Actions.FirstOrDefault();
            if (action == null) return false;
            if (action.ActionType != TaskActionType.Execute) return false;
            if (action is not ExecAction execAction) return false;
            return execAction.Path.Trim().Equals(UwpAppPath(), StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// Not the plain negation of IsUwpTask: missing tasks and non-executable first actions give
        /// false in both.
        /// </summary>
        private static bool IsNativeTask(string taskName)
        {
            using var taskService = new TaskService();
            var task = taskService.FindTask(taskName);
            if (task == null) return false;
            var action = task.Definition.Actions.FirstOrDefault();
            if (action == null) return false;
            if (action.ActionType != TaskActionType.Execute) return false;
            if (action is not ExecAction execAction) return false;
            return !execAction.Path.Trim().Equals(UwpAppPath(), StringComparison.InvariantCultureIgnoreCase);
        }

        private static bool IsRunningAsUwp()
        {
            return new DesktopBridge.Helpers().IsRunningAsUwp();
        }

        private static string ConvertDate(DateTime date)
        {
            // Builds year, month and day, each formatted with its CommonStrings format and joined
            // by ArgumentSeparator(). The same separator also prefixes native task arguments.
            return $"{date.Year.ToString(YearFormat())}{ArgumentSeparator()}{date.Month.ToString(TwoDigitFormat())}{ArgumentSeparator()}{date.Day.ToString(TwoDigitFormat())}";
        }

        private static string ConvertTime(DateTime time)
        {
            // Uses the default TimeSpan text, so 08:00 becomes "08:00:00".
            return time.TimeOfDay.ToString();
        }

        /// <summary>
        /// Copies the live task's Enabled into the dictionary. An unknown name is added as enabled,
        /// so it is created enabled if it later has to be recreated.
        /// </summary>
        private void UpdateEnableStatus(string taskName)
        {
            using var taskService = new TaskService();
            var serverTask = taskService.FindTask(taskName);
            if (serverTask == null)
                return;
            if (monitoringTaskStates.ContainsKey(taskName))
                monitoringTaskStates[taskName].enabled = serverTask.Enabled;
            else
                monitoringTaskStates.Add(taskName, new TaskState { enabled = true });
        }

        bool IsRuntimeInstalled(string id)
        {
            return CheckWebsiteComponentInstalled(id);
        }

        bool IsUIWebsiteInstalled()
        {
            return CheckWebsiteComponentInstalled(UIWebsiteId());
        }

        private bool CheckWebsiteComponentInstalled(string id)
        {
            if (director == null)
            {
                return false;
            }
            // Tool ids are matched case-insensitively by substring, so any loaded tool whose id
            // contains the given id counts as installed. With no director, nothing counts as
            // installed, and no battery, UI or smart-check tasks are made.
            var allManagedTool = director.GetLoadedToolGroups().SelectMany(tg => tg.Tools);
            var qaTool = allManagedTool.Select(q => q.Tool.Id.ToString()).Distinct().FirstOrDefault(e => e.Contains(id, StringComparison.InvariantCultureIgnoreCase));
            return qaTool != null;
        }

        /// <summary>
        /// The task work runs synchronously before an already-completed task is returned, so
        /// callers awaiting it see every task registered.
        /// </summary>
        public System.Threading.Tasks.Task<IMonitorsController> Initialize()
        {
            CheckTasks();
            return System.Threading.Tasks.Task.FromResult<IMonitorsController>(this);
        }
    }
}
