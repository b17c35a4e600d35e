/*
 * Exposes a REST API under /api/tasks that creates, changes, lists, reads and deletes scheduled
 * tasks whose names begin with taskNamePrefix. Each task runs the entry assembly's own executable
 * once for each requested argument. On the way in, CreateExecActions and CreateTriggers turn a
 * TaskRequest into actions and triggers, and the date and time strings are parsed by GetDateTime.
 * On the way out, CreateTaskResponse reads a registered task back into a TaskResponse through the
 * GetTask*Triggers helpers, GetDay and GetTime. Post also registers a companion "Uninstall-" task,
 * and Delete removes that companion before the task itself.
 */
using WelroLia;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Win32.TaskScheduler;
using Newtonsoft.Json.Linq;
using SureCheck.Models;
using System;
using System.Collections.Generic;
using System.Diagnostics.Eventing.Reader;
using System.IO;
using System.Linq;
using System.Reflection;
using Action = Microsoft.Win32.TaskScheduler.Action;

namespace SureCheck.Controllers
{
    /// <summary>
    /// Every action here first calls HttpSecurity.Authorized and answers 401 when it fails. The
    /// ResponseCache attribute tells clients and proxies not to keep copies, so task state is
    /// always read fresh from the scheduler.
    /// </summary>
    [Route("api/tasks")]
    [ResponseCache(Location = ResponseCacheLocation.None, NoStore = true)]
    public class TasksController : Controller
    {
        /// <summary>
        /// Must match the Route attribute above, because CreateTaskResponse builds each task's Url
        /// from it, for example "/api/tasks/" plus the task name. Post and Put return that Url as
        /// the Location of the new or changed resource.
        /// </summary>
        private const string rootRoute = "/api/tasks";

        /// <summary>
        /// The task name prefix subset needed for Diagnostics Cloud<br/>
        /// </summary>
        private const string taskNamePrefix = "DORLABEX-";

        /// <summary>
        /// Create a new HPD task<br/>
        /// </summary>
        /// <response code="202">The task was successfully created, return task response</response>
        /// <response code="400">Bad Request</response>
        /// <response code="401">Access denied.  This user does not have access to perform this request.</response>
        /// <response code="404">Requested resource not found</response>
        [HttpPost]
        [Route("")]
        [ProducesResponseType(202, Type = typeof(TaskResponse))]
        [ProducesResponseType(400)]
        [ProducesResponseType(401)]
        [ProducesResponseType(404)]
        public IActionResult Post([FromBody] TaskRequest request)
        {
            if (!HttpSecurity.Authorized(HttpContext))
            {
                return Unauthorized();
            }

            // A body that cannot be bound to a TaskRequest arrives as null and is rejected before
            // any scheduler call.
            if (request == null)
            {
                return BadRequest();
            }

            // An empty argument list falls back to a single run with -fastsystemtests, so a task
            // created here always has at least one action.
            if(!request.Arguments.Any())
            {
                request.Arguments = new string[] { "-fastsystemtests" };
            }

            // Prefix plus a fresh GUID makes the name unique and lets it pass the StartsWith
            // checks in Put, Get and Delete.
            var taskName = taskNamePrefix + Guid.NewGuid();
            // Both results are lazy iterators. Each enumeration, first by Any() and again inside
            // CreateTask, rebuilds the objects and reruns GetDateTime.
            var actions = CreateExecActions(request);
            var triggers = CreateTriggers(request);
            // Empty when the request has no trigger entries or when every entry failed to parse. A
            // bad entry next to a good one is dropped silently, so one valid daily trigger plus
            // one malformed weekly trigger still creates a task with one trigger.
            if (!triggers.Any())
            {
                return BadRequest("Triggers missing or incorrect StartTime format. Correct StartTime format is hh:mm:ss");
            }

            // The task is registered to run as SYSTEM, and its enabled state comes straight from
            // the request.
            var task = TaskScheduler.CreateTask(taskName, request.Description, actions, triggers, request.Enabled, "SYSTEM");
            // CreateTaskResponse returns null only when it is given a null task, so this turns a
            // failed CreateTask into a 400.
            var taskResponse = CreateTaskResponse(task, false);
            if (taskResponse == null)
            {
                return BadRequest("Cannot create task " + taskName);
            }
            // The companion is created only after the main task exists. It receives task.Path
            // because its event filter and its schtasks /tn argument both work on the full task
            // path. Its result does not change the response.
            CreateDorlaBexUninstallTask(taskName, task.Path);
            return Accepted(taskResponse.Url, taskResponse);
        }


        /// <summary>
        /// Change the schedule for an existing HPD task<br/>
        /// </summary>
        /// <param name="id">Task identifier</param>
        /// <response code="201">Task successfully modified, return new task response</response>
        /// <response code="400">Bad Request</response>
        /// <response code="401">Access denied.  This user does not have access to perform this request.</response>
        /// <response code="404">Requested resource not found</response>
        [HttpPut]
        [Route("{id}")]
        [ProducesResponseType(201, Type = typeof(TaskResponse))]
        [ProducesResponseType(400)]
        [ProducesResponseType(401)]
        [ProducesResponseType(404)]
        public IActionResult Put(string id, [FromBody] TaskRequest request)
        {
            if (!HttpSecurity.Authorized(HttpContext))
            {
                return Unauthorized();
            }

            if (request == null)
            {
                return BadRequest();
            }

            // Only names with the prefix are accepted, so this API cannot edit other scheduled
            // tasks on the machine.
            if (!id.StartsWith(taskNamePrefix))
            {
                return BadRequest();
            }

            // Existence is checked before ChangeTask, so an unknown id gives 404 instead of the
            // 400 a failed change returns.
            var task = TaskScheduler.GetTask(id);
            if (task == null)
            {
                return NotFound("Cannot find task " + id);
            }

            // Unlike Post, Put does not default an empty Arguments list, so such a request passes
            // no actions to ChangeTask.
            var actions = CreateExecActions(request);
            var triggers = CreateTriggers(request);
            if (!triggers.Any())
            {
                return BadRequest("Triggers missing or incorrect StartTime format. Correct StartTime format is hh:mm:ss");
            }

            // The task keeps its name, so the companion "Uninstall-" task, which filters on the
            // same path, stays valid and is not touched.
            if (!TaskScheduler.ChangeTask(id, request.Description, actions, triggers, request.Enabled, "SYSTEM"))
            {
                return BadRequest("Cannot change task " + id);
            }

            // The task is read again after the change, so the response shows the stored
            // definition, including the recalculated NextRunTime.
            task = TaskScheduler.GetTask(id);
            if (task == null)
            {
                return BadRequest("Cannot change task " + id);
            }

            var taskResponse = CreateTaskResponse(task, false);
            if (taskResponse == null)
            {
                return BadRequest("Cannot change task " + id);
            }

            // Answers 201, where Post answers 202, with the same Url-based Location.
            return Created(taskResponse.Url, taskResponse);
        }

        /// <summary>
        /// Get all HPD task detail<br/>
        /// </summary>
        /// <param name="description">
        /// A string filter used when searching task descriptions.<br/>
        /// The filter string is an unvalidated user supplied query parameter.<br/>
        /// Be cautious of illegal and meta characters.<br/>
        /// </param>
        /// <response code="200">The list of HPD tasks</response>
        /// <response code="401">Access denied.  This user does not have access to perform this request.</response>
        [HttpGet]
        [Route("")]
        [ProducesResponseType(200, Type = typeof(IEnumerable<TaskResponse>))]
        [ProducesResponseType(401)]
        public IActionResult GetTasks([FromQuery] string description, [FromQuery] bool getEventRecords = false)
        {
            if (!HttpSecurity.Authorized(HttpContext))
            {
                return Unauthorized();
            }

            // Select is lazy, so each TaskResponse, and its event records when requested, is built
            // only when the result is serialized.
            var tasks = TaskScheduler.GetTasks(taskNamePrefix).Select(t =>
            {
                return CreateTaskResponse(t, getEventRecords);
            });

            if (!string.IsNullOrEmpty(description))
            {
                // This is an exact, case-sensitive comparison, applied after mapping, so every
                // task is still converted before it is filtered.
                tasks = tasks.Where(t => t.Description == description);
            }

            return Ok(tasks);
        }

        /// <summary>
        /// Get HPD task detail<br/>
        /// </summary>
        /// <param name="id">
        /// Required parameter<br/>
        /// The particular Task ID must be found in following format:<br/>
        /// DORLABEX-901466a3-5b85-4160-9104-de2e15f38e52<br/>
        /// </param>
        /// <response code="200">Return HPD task</response>
        /// <response code="400">Bad Request</response>
        /// <response code="401">Access denied.  This user does not have access to perform this request.</response>
        /// <response code="404">Requested resource not found</response>
        [HttpGet]
        [Route("{id}")]
        [ProducesResponseType(200, Type = typeof(TaskResponse))]
        [ProducesResponseType(400)]
        [ProducesResponseType(401)]
        [ProducesResponseType(404)]
        public IActionResult Get(string id, [FromQuery] bool getEventRecords = false)
        {
            if (!HttpSecurity.Authorized(HttpContext))
            {
                return Unauthorized();
            }

            // An id without the prefix is refused before any scheduler lookup.
            if (!id.StartsWith(taskNamePrefix))
            {
                return BadRequest();
            }

            var task = TaskScheduler.GetTask(id);
            if (task == null)
            {
                return NotFound();
            }

            var taskResponse = CreateTaskResponse(task, getEventRecords);
            if (taskResponse == null)
            {
                return NotFound();
            }

            return Ok(taskResponse);
        }

        /// <summary>
        /// Delete a specific diagnostic<br/>
        /// </summary>
        /// <param name="id">
        /// Required parameter<br/>
        /// The particular Task ID must be found in following format:<br/>
        /// DORLABEX-901466a3-5b85-4160-9104-de2e15f38e52<br/>
        /// </param>
        /// <response code="204">Diagnostic deleted</response>
        /// <response code="400">Bad Request</response>
        /// <response code="401">Access denied.  This user does not have access to perform this request.</response>
        /// <response code="404">Requested resource not found</response>
        [HttpDelete]
        [Route("{id}")]
        [ProducesResponseType(204)]
        [ProducesResponseType(400)]
        [ProducesResponseType(401)]
        [ProducesResponseType(404)]
        public IActionResult Delete(string id)
        {
            if (!HttpSecurity.Authorized(HttpContext))
            {
                return Unauthorized();
            }

            // The same prefix check as Put and Get, so only tasks created by this API can be
            // deleted.
            if (!id.StartsWith(taskNamePrefix))
            {
                return BadRequest();
            }

            // Delete the uninstall task before deleting the task
            TaskScheduler.DeleteTask("Uninstall-" + id);

            // The companion delete above has no effect on the result. Only the main task's
            // deletion decides between 204 and 404.
            if (TaskScheduler.DeleteTask(id))
            {
                return NoContent();
            }

            return NotFound();
        }

        /// <summary>
        /// Yields one ExecAction per argument string, in request order. Each action launches the
        /// entry assembly's file from its own folder, so Arguments ["-a", "-b"] gives two actions
        /// that run the same executable with "-a" and then "-b".
        /// </summary>
        private IEnumerable<Action> CreateExecActions(TaskRequest request)
        {
            var processFullPath = Assembly.GetEntryAssembly().Location;
            var processWorkingDirectory = Path.GetDirectoryName(processFullPath);
            foreach (var arg in request.Arguments)
            {
                yield return new ExecAction(processFullPath, arg, processWorkingDirectory);
            }
        }

        private Microsoft.Win32.TaskScheduler.Task CreateDorlaBexUninstallTask(string taskName, string path)
        {
            // The subscription matches Task Scheduler operational events with EventID 203 whose
            // EventData holds a Data element equal to the task path. The path is placed into the
            // XPath text exactly as it is given.
            var eventTrigger = new EventTrigger()
            {
                Subscription =
                "<QueryList>\n" +
                    "    <Query Id=\"0\" Path=\"Microsoft-Windows-TaskScheduler/Operational\">\n" +
                        "        <Select Path=\"Microsoft-Windows-TaskScheduler/Operational\">*[System[Provider[@Name='Microsoft-Windows-TaskScheduler'] and EventID=203]] and *[EventData[Data='"+ path + "']]</Select>\n" +
                    "    </Query>\n" +
                "</QueryList>",
                Enabled = true
            };
            // Runs schtasks.exe to disable the main task by its path. The task is disabled, not
            // deleted, so Delete still has to remove it later.
            var execAction = new ExecAction
            {
                Path = @"c:\windows\system32\schtasks.exe",
                Arguments = "/Change /Disable /tn \"" + path + "\""
            };
            // The name "Uninstall-" plus the task name is the same string that Delete builds to
            // remove this companion.
            return TaskScheduler.CreateTask("Uninstall-" + taskName, "Disable task " + taskName + " after uninstallation", new[] { execAction }, new[] { eventTrigger }, true, "SYSTEM");
        }

        private static IEnumerable<string> GetActionArguments(ActionCollection actions)
        {
            var processFullPath = Assembly.GetEntryAssembly().Location;
            // Keeps only ExecActions whose Path equals the entry assembly location, compared
            // case-insensitively, and returns their Arguments in order. Actions that run any other
            // program are left out of the response.
            var firstExecAction = actions.Where(a => a is ExecAction).Select(xa => xa as ExecAction).Where(x => x.Path.Equals(processFullPath, StringComparison.InvariantCultureIgnoreCase)).Select(a => a.Arguments);
            return firstExecAction == null ? Enumerable.Empty<string>() : firstExecAction;
        }

        /// <summary>
        /// Yields triggers group by group in this order: daily, weekly, monthly, one-time, then
        /// event. An entry whose GetDateTime result is null is skipped instead of failing the whole
        /// request.
        /// </summary>
        private static IEnumerable<Trigger> CreateTriggers(TaskRequest request)
        {
            foreach (var dailyTrigger in request.DailyTriggers)
            {
                var dateTime = GetDateTime(dailyTrigger);
                if (dateTime.HasValue)
                {
                    // The constructor's interval of 1 is overwritten by the request's
                    // DaysInterval.
                    yield return new DailyTrigger(1)
                    {
                        StartBoundary = dateTime.Value,
                        DaysInterval = dailyTrigger.DaysInterval
                    };
                }
            }

            foreach (var weeklyTrigger in request.WeeklyTriggers)
            {
                var dateTime = GetDateTime(weeklyTrigger);
                if (dateTime.HasValue)
                {
                    // The Sunday default from the constructor is replaced. The request's number is
                    // cast to the library's bit-flag enum, so 3 means Sunday and Monday.
                    // GetTaskWeeklyTriggers casts it back to short on the way out.
                    yield return new WeeklyTrigger(DaysOfTheWeek.Sunday, 1)
                    {
                        StartBoundary = dateTime.Value,
                        WeeksInterval = weeklyTrigger.WeeksInterval,
                        DaysOfWeek = (DaysOfTheWeek)(int)weeklyTrigger.DaysOfWeek
                    };
                }
            }

            foreach (var monthlyTrigger in request.MonthlyTriggers)
            {
                var dateTime = GetDateTime(monthlyTrigger);
                if (dateTime.HasValue)
                {
                    // The trigger applies to every month. Only the start time and DaysOfMonth come
                    // from the request.
                    yield return new MonthlyTrigger(1, MonthsOfTheYear.AllMonths)
                    {
                        StartBoundary = dateTime.Value,
                        DaysOfMonth = monthlyTrigger.DaysOfMonth,
                    };
                }
            }

            foreach (var onceTrigger in request.OneTimeTriggers)
            {
                var dateTime = GetDateTime(onceTrigger);
                if (dateTime.HasValue)
                {
                    // A TimeTrigger fires once at StartBoundary.
                    yield return new TimeTrigger
                    {
                        StartBoundary = dateTime.Value,
                    };
                }
            }

            foreach (var onceTrigger in request.EventTriggers)
            {
                var dateTime = GetDateTime(onceTrigger);
                if (dateTime.HasValue)
                {
                    var eventTrigger = new EventTrigger()
                    {
                        StartBoundary = dateTime.Value,
                    };
                    // SetBasic builds the event subscription from log, source and id. These are
                    // the same three values GetTaskEventTriggers reads back with GetBasic.
                    eventTrigger.SetBasic(onceTrigger.Log, onceTrigger.Source, onceTrigger.EventId);
                    yield return eventTrigger;
                }
            }
        }

        /// <summary>
        /// StartDay is split on '-' as year-month-day, and StartTime is split on ':' as
        /// hour:minute:second. An empty part takes the current date or time of day, so a StartTime
        /// of "14:30:00" with no StartDay gives today at 14:30:00 local time. Parts beyond the
        /// third are ignored.
        /// </summary>
        private static DateTime? GetDateTime(TaskTrigger tt)
        {
            try
            {
                string[] ymd = null;
                string[] hms = null;
                var now = DateTime.Now;
                int year = 0;
                int month = 0;
                int day = 0;
                int hour = 0;
                int minute = 0;
                int sec = 0;

                if (string.IsNullOrEmpty(tt.StartDay))
                {
                    year = now.Year;
                    month = now.Month;
                    day = now.Day;
                }
                else
                {
                    ymd = tt.StartDay.Split('-');
                    year = Int32.Parse(ymd[0]);
                    month = Int32.Parse(ymd[1]);
                    day = Int32.Parse(ymd[2]);
                }

                if (string.IsNullOrEmpty(tt.StartTime))
                {
                    hour = now.Hour;
                    minute = now.Minute;
                    sec = now.Second;
                }
                else
                {
                    hms = tt.StartTime.Split(':');
                    hour = Int32.Parse(hms[0]);
                    minute = Int32.Parse(hms[1]);
                    sec = Int32.Parse(hms[2]);
                }

                return new DateTime(year, month, day, hour, minute, sec);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Converts a registered task into the API shape and returns null only for a null input.
        /// Each trigger list is a lazy query over Definition.Triggers, grouped by trigger type.
        /// </summary>
        private static TaskResponse CreateTaskResponse(Microsoft.Win32.TaskScheduler.Task scheduledTask, bool getEventRecords)
        {
            if (scheduledTask == null)
            {
                return null;
            }

            var id = scheduledTask.Name;
            var taskResponse =
            new TaskResponse
            {
                Description = scheduledTask.Definition.RegistrationInfo.Description,
                Id = id,
                Url = rootRoute + "/" + id,
                NextRunTime = GetDay(scheduledTask.NextRunTime) + "T" + GetTime(scheduledTask.NextRunTime),
                Enabled = scheduledTask.Definition.Settings.Enabled,
                Arguments = GetActionArguments(scheduledTask.Definition.Actions),
                DailyTriggers = GetTaskDailyTriggers(scheduledTask.Definition.Triggers),
                WeeklyTriggers = GetTaskWeeklyTriggers(scheduledTask.Definition.Triggers),
                MonthlyTriggers = GetTaskMonthlyTriggers(scheduledTask.Definition.Triggers),
                OneTimeTriggers = GetTaskOneTimeTriggers(scheduledTask.Definition.Triggers),
                EventTriggers = GetTaskEventTriggers(scheduledTask.Definition.Triggers)
            };


            // Event records are optional because reading them queries the event log for every task
            // in the response.
            if (getEventRecords)
            {
                // The task Path is passed, not the Name, because GetEventRecords matches the path
                // that the scheduler writes into each event's data.
                taskResponse.EventRecords = GetEventRecords(scheduledTask.Path);
            }

            return taskResponse;
        }


        private static IEnumerable<TaskDailyTrigger> GetTaskDailyTriggers(TriggerCollection triggers)
        {
            return triggers.Where(trigger => trigger is DailyTrigger)
                           .Select(dt => dt as DailyTrigger)
                           .Select(t => new TaskDailyTrigger
                           {
                               StartDay = GetDay(t.StartBoundary),
                               StartTime = GetTime(t.StartBoundary),
                               DaysInterval = t.DaysInterval
                           });
        }

        private static IEnumerable<TaskWeeklyTrigger> GetTaskWeeklyTriggers(TriggerCollection triggers)
        {
            return triggers.Where(trigger => trigger is WeeklyTrigger)
                           .Select(wt => wt as WeeklyTrigger)
                           .Select(t => new TaskWeeklyTrigger
                           {
                               StartDay = GetDay(t.StartBoundary),
                               StartTime = GetTime(t.StartBoundary),
                               DaysOfWeek = (short)t.DaysOfWeek,
                               WeeksInterval = t.WeeksInterval
                           });
        }

        private static IEnumerable<TaskMonthlyTrigger> GetTaskMonthlyTriggers(TriggerCollection triggers)
        {
            return triggers.Where(trigger => trigger is MonthlyTrigger)
                           .Select(mt => mt as MonthlyTrigger)
                           .Select(t => new TaskMonthlyTrigger
                           {
                               StartDay = GetDay(t.StartBoundary),
                               StartTime = GetTime(t.StartBoundary),
                               DaysOfMonth = t.DaysOfMonth,
                           });
        }

        private static IEnumerable<TaskTrigger> GetTaskOneTimeTriggers(TriggerCollection triggers)
        {
            // StartBoundary is declared on the base Trigger type, so no cast is needed here,
            // unlike in the other trigger readers.
            return triggers.Where(trigger => trigger is TimeTrigger)
                           .Select(t => new TaskTrigger
                           {
                               StartDay = GetDay(t.StartBoundary),
                               StartTime = GetTime(t.StartBoundary)
                           });
        }

        private static string GetDay(DateTime dateTime)
        {
            // Produces the same zero-padded year-month-day form that GetDateTime splits on '-'.
            return dateTime.Year.ToString("0000") + "-" + dateTime.Month.ToString("00") + "-" + dateTime.Day.ToString("00");
        }

        private static string GetTime(DateTime dateTime)
        {
            // Uses TimeSpan's constant format, which is hh:mm:ss, with a fraction appended only
            // when there are sub-second ticks.
            return dateTime.TimeOfDay.ToString();
        }

        private static IEnumerable<TaskEventTrigger> GetTaskEventTriggers(TriggerCollection triggers)
        {
            var eventTriggers = triggers.Where(trigger => trigger is EventTrigger)
                           .Select(t => t as EventTrigger);

            foreach (var et in eventTriggers)
            {
                // Only subscriptions that GetBasic can read back as log, source and event id are
                // returned. Other event triggers are left out of the response.
                if (et.GetBasic(out var log, out var source, out var eid))
                {
                    yield return new TaskEventTrigger
                    {
                        StartDay = GetDay(et.StartBoundary),
                        StartTime = GetTime(et.StartBoundary),
                        Log = log,
                        EventId = eid,
                        Source = source
                    };
                }
            }
        }

        private static IEnumerable<EventRecord> GetEventRecords(string taskName)
        {
            // Matches any operational-log event with a Data element equal to the given string. The
            // string is inserted into the XPath exactly as it is given.
            string queryString = "*[EventData[Data='" + taskName + "']]";
            var eventsQuery = new EventLogQuery("Microsoft-Windows-TaskScheduler/Operational", PathType.LogName, queryString);
            var logReader = new EventLogReader(eventsQuery);
            // Events are read one at a time while the caller enumerates, ending when ReadEvent
            // returns null. Nothing is read until the response is serialized.
            var record = logReader.ReadEvent();
            while (record != null)
            {
                yield return record;
                record = logReader.ReadEvent();
            }
        }
    }
}
