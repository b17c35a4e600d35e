/*
 * Blazor page at /taskscheduler that shows three scheduled monitor tasks (storage health, battery
 * health and system scan), each with its schedule text and an enable or disable button.
 * OnInitializedAsync awaits the controller from BackgroundInit, then InitTaskList reads each task
 * once and builds a localized schedule message for it. BuildRenderTree renders rows from these
 * cached fields. The toggle handlers write Enabled back through the controller's setters. The
 * render tree is built by hand, and each helper restarts its sequence numbers at 0 inside its own
 * region.
 */
using Interfaces;
using ToolFrameworkPackage;
using static ZALRIRA.SharedLocalizer.SharedLocalizerContext;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using ZALRIRA.LegacySkin.Shared;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using ZALRIRA.Tool.Abstractions;
using System.Text.Json;
using System.Threading.Channels;
using System.IO;
using Microsoft.AspNetCore.Components.Web;

namespace ZALRIRA.LegacySkin.Pages;

[Route($"/taskscheduler")]
public class TaskScheduler : ComponentBase
{
    /// <summary>
    /// Attribute name added to every element so the page's scoped CSS selectors match the markup.
    /// </summary>
    private const string CssScope = "b-dbj8aqvrjx";

    private const string CellStyle = "border:hidden; padding: 1em;";

    [Inject]
    private BackgroundInit<IMonitorsController> monitorsController { get; set; }

    [Inject]
    private IPlatformInfo PlatformInfo { get; set; }

    [Inject]
    private LocalizedContent Localizer { get; set; }
    [Inject]
    private NavigationManager NavigationManager { get; set; }

    private IMonitorsController MonitorsController { get; set; }

    public bool modalActive = false;

    /// <summary>
    /// A null task means the controller returned no data for it, and the page then renders an
    /// unsupported row instead of a toggle.
    /// </summary>
    private ITaskData? TaskBatteryStatusTest = null;

    private ITaskData? TaskSmartCheckTest = null;

    private ITaskData? TaskFastSystemTests = null;

    /// <summary>
    /// Chooses between the spinner and the task table in BuildRenderTree.
    /// </summary>
    private bool isLoaded = false;

    /// <summary>
    /// Culture that FormatRunTime and GetTime assign to CultureInfo.CurrentCulture before they
    /// parse and format times.
    /// </summary>
    public string locale = "en-us";

    public List<string> mainMessage = new List<string>();

    private string TaskBatteryStatusTestMessage = "";

    private string TaskSmartCheckTestMessage = "";

    private string TaskFastSystemTestsMessage = "";

    /// <summary>
    /// Changes the cached task in place and pushes it to the controller, and does nothing when no
    /// battery task was loaded. The schedule message is not rebuilt here, so it keeps the text
    /// computed at initialization.
    /// </summary>
    private void EnableTaskBatteryStatusTest(bool enabled)
    {
        if (TaskBatteryStatusTest != null)
        {
            TaskBatteryStatusTest.Enabled = enabled;

            MonitorsController.SetTaskBatteryStatusTest(TaskBatteryStatusTest);
        }
    }

    /// <summary>
    /// Unlike the other two handlers, this one fetches fresh data from the controller on each
    /// toggle and rebuilds the message before it sets Enabled. If the fetch returns null, the
    /// cached task and message stay as they were and nothing is written.
    /// </summary>
    private void EnableTaskFastSystemTests(bool enabled)
    {
        var taskData = MonitorsController.GetTaskFastSystemTests();

        if (taskData == null)
        {
            return;
        }

        TaskFastSystemTests = taskData;
        TaskFastSystemTestsMessage = GetTaskMessageWeeklyTrigger(TaskFastSystemTests);

        TaskFastSystemTests.Enabled = enabled;

        MonitorsController.SetTaskFastSystemTests(TaskFastSystemTests);
    }

    /// <summary>
    /// Same pattern as the battery handler: it acts on the cached task only and returns early when
    /// none was loaded.
    /// </summary>
    private void EnableTaskSmartCheckTest(bool enabled)
    {
        if (TaskSmartCheckTest == null)
        {
            return;
        }
        TaskSmartCheckTest.Enabled = enabled;
        MonitorsController.SetTaskSmartCheckTest(TaskSmartCheckTest);
    }

    protected override async Task OnInitializedAsync()
    {
        // Requests a render with isLoaded false so the spinner is what shows while the controller
        // instance is awaited.
        isLoaded = false;
        this.StateHasChanged();

        // Must complete before InitTaskList and every toggle handler, because all of them
        // dereference MonitorsController.
        MonitorsController = await monitorsController.Instance;

        // Defaults for the messages; InitTaskList replaces each one only for a task the controller
        // actually returns.
        TaskBatteryStatusTestMessage = Localizer.Unscheduled;
        TaskSmartCheckTestMessage = Localizer.Unscheduled;
        TaskFastSystemTestsMessage = Localizer.Unscheduled;

        InitTaskList();

        isLoaded = true;

        await base.OnInitializedAsync();
    }

    /// <summary>
    /// Queries the three tasks one after another. A null result leaves both the task field and its
    /// default message untouched. The returned empty string is ignored by the caller.
    /// </summary>
    private string InitTaskList()
    {
        // Get Task Data
        var taskData = MonitorsController.GetTaskBatteryStatusTest();
        if (taskData != null)
        {
            TaskBatteryStatusTest = taskData;
            TaskBatteryStatusTestMessage = GetTaskMessageWeeklyTrigger(TaskBatteryStatusTest);
        }

        taskData = MonitorsController.GetTaskSmartCheckTest();
        if (taskData != null)
        {
            TaskSmartCheckTest = taskData;
            TaskSmartCheckTestMessage = GetTaskMessageWeeklyTrigger(TaskSmartCheckTest);
        }

        taskData = MonitorsController.GetTaskFastSystemTests();
        if (taskData != null)
        {
            TaskFastSystemTests = taskData;
            TaskFastSystemTestsMessage = GetTaskMessageWeeklyTrigger(TaskFastSystemTests);
        }

        return "";
    }

    /// <summary>
    /// Fallback used when a task has no weekly triggers: it formats NextRunTime and puts it in
    /// place of the template's "%d" token.
    /// </summary>
    private string GetTaskMessage(ITaskData task)
    {
        var nextRunTime = FormatRunTime(task.NextRunTime, locale);

        return InsertNoWrapDateTime(Localizer.NextScanIsScheduledMessageTemplate, nextRunTime);
    }

    private string FormatRunTime(string runTime, string locale)
    {
        // Sets the culture for the current thread as a side effect, so DateTime.Parse and ToString
        // both use this locale. A runTime string that does not parse throws FormatException up
        // into initialization.
        CultureInfo.CurrentCulture = new CultureInfo(locale);
        return DateTime.Parse(runTime).ToString();
    }

    private string InsertNoWrapDateTime(string input, string nextRunTime)
    {
        // Replaces every occurrence of "%d", not only the first one.
        return input.Replace("%d", nextRunTime);
    }

    /// <summary>
    /// Only the first weekly trigger is described. For example, WeeksInterval 2 selects the
    /// interval template and fills "%weeksInterval%" with "2", while 1 or less keeps the plain
    /// template, which has no interval token to fill. Start time and day are then filled into
    /// whichever template was chosen.
    /// </summary>
    private string GetTaskMessageWeeklyTrigger(ITaskData task)
    {
        if (task.WeeklyTriggers == null || task.WeeklyTriggers.Count() < 1)
        {
            return GetTaskMessage(task);
        }

        var weeklyTrigger = task.WeeklyTriggers.First();

        var msg = Localizer.TaskWeeklyTriggerTemplate;
        if (weeklyTrigger.WeeksInterval > 1)
        {
            msg = Localizer.TaskWeeklyTriggerIntervalTemplate;
            msg = msg.Replace("%weeksInterval%", weeklyTrigger.WeeksInterval.ToString());
        }
        msg = msg.Replace("%startTime%", GetTime(weeklyTrigger.StartTime));
        msg = msg.Replace("%dayOfWeek%", GetDayOfWeek(weeklyTrigger.DaysOfWeek));

        return msg;
    }

    private string GetTime(string t)
    {
        // Same culture side effect as FormatRunTime; TimeOnly.Parse throws if StartTime is not a
        // valid time in this locale.
        CultureInfo.CurrentCulture = new CultureInfo(locale);
        return TimeOnly.Parse(t).ToString();
    }

    /// <summary>
    /// DaysOfWeek is a bit mask, but only one name is returned: the first set bit checked in
    /// Sunday-to-Saturday order. A mask with both the Monday and Friday bits yields Monday. Zero,
    /// or no matching bit, yields "-".
    /// </summary>
    private string GetDayOfWeek(int day)
    {
        if ((day & (int)TaskOfWeek.Sunday) == (int)TaskOfWeek.Sunday)
        {
            return Localizer.Sunday;
        }
        if ((day & (int)TaskOfWeek.Monday) == (int)TaskOfWeek.Monday)
        {
            return Localizer.Monday;
        }
        if ((day & (int)TaskOfWeek.Tuesday) == (int)TaskOfWeek.Tuesday)
        {
            return Localizer.Tuesday;
        }
        if ((day & (int)TaskOfWeek.Wednesday) == (int)TaskOfWeek.Wednesday)
        {
            return Localizer.Wednesday;
        }
        if ((day & (int)TaskOfWeek.Thursday) == (int)TaskOfWeek.Thursday)
        {
            return Localizer.Thursday;
        }
        if ((day & (int)TaskOfWeek.Friday) == (int)TaskOfWeek.Friday)
        {
            return Localizer.Friday;
        }
        if ((day & (int)TaskOfWeek.Saturday) == (int)TaskOfWeek.Saturday)
        {
            return Localizer.Saturday;
        }
        return "-";
    }

    /// <summary>
    /// Sequence numbers are fixed per call site so the diffing engine can match frames between
    /// renders. Each helper is wrapped in its own region so that its 0-based numbers don't clash
    /// with the numbers used here.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "page-container-flex bg-white flex column-container");
        builder.AddAttribute(2, CssScope, true);

        builder.OpenElement(3, "div");
        builder.AddAttribute(4, "class", "page-header-container");
        builder.AddAttribute(5, CssScope, true);
        builder.OpenElement(6, "div");
        builder.AddAttribute(7, "class", "primary-section-header-24");
        builder.AddAttribute(8, CssScope, true);
        builder.AddContent(9, Localizer.AutomatedScans);
        builder.CloseElement();
        builder.CloseElement();

        builder.OpenElement(10, "div");
        builder.AddAttribute(11, "class", "content");
        builder.AddAttribute(12, CssScope, true);
        if (!isLoaded)
        {
            builder.OpenComponent<SpinnerComponent>(13);
            builder.AddAttribute(14, "Message", Localizer.InitializingAutomatedScans);
            builder.CloseComponent();
        }
        else
        {
            builder.OpenElement(15, "div");
            builder.AddAttribute(16, CssScope, true);
            builder.OpenElement(17, "table");
            builder.AddAttribute(18, "style", "border:hidden; width:100%; margin: auto;");
            builder.AddAttribute(19, CssScope, true);

            // A missing storage task is reported as unsupported hardware.
            if (TaskSmartCheckTest != null)
            {
                builder.OpenRegion(20);
                RenderTaskRow(builder, Localizer.StorageHealthMonitor, TaskSmartCheckTest.Enabled, TaskSmartCheckTestMessage, EnableTaskSmartCheckTest);
                builder.CloseRegion();
            }
            else
            {
                builder.OpenRegion(21);
                RenderUnsupportedRow(builder, Localizer.StorageHealthMonitor, Localizer.NotSupportedOnThisHardware);
                builder.CloseRegion();
            }

            // The battery row needs both platform battery support and task data. Otherwise it
            // shows the hardware reason, even when task data exists.
            if (PlatformInfo.SupportsBattery && TaskBatteryStatusTest != null)
            {
                builder.OpenRegion(22);
                RenderTaskRow(builder, Localizer.BatteryHealthMonitor, TaskBatteryStatusTest.Enabled, TaskBatteryStatusTestMessage, EnableTaskBatteryStatusTest);
                builder.CloseRegion();
            }
            else
            {
                builder.OpenRegion(23);
                RenderUnsupportedRow(builder, Localizer.BatteryHealthMonitor, Localizer.NotSupportedOnThisHardware);
                builder.CloseRegion();
            }

            // A missing system scan task gets a different reason text from the other two rows.
            if (TaskFastSystemTests == null)
            {
                builder.OpenRegion(24);
                RenderUnsupportedRow(builder, Localizer.SystemScan, Localizer.NotSupportedBecauseDORDALIOInstalled);
                builder.CloseRegion();
            }
            else
            {
                builder.OpenRegion(25);
                RenderTaskRow(builder, Localizer.SystemScan, TaskFastSystemTests.Enabled, TaskFastSystemTestsMessage, EnableTaskFastSystemTests);
                builder.CloseRegion();
            }

            builder.CloseElement();
            builder.OpenElement(26, "br");
            builder.AddAttribute(27, CssScope, true);
            builder.CloseElement();
            builder.CloseElement();
        }
        builder.CloseElement();

        builder.OpenElement(28, "div");
        builder.AddAttribute(29, "class", "bottom style-override");
        builder.AddAttribute(30, "style", "justify-content:end");
        builder.AddAttribute(31, CssScope, true);
        builder.OpenElement(32, "button");
        // Navigates to the app root without forcing a reload and without replacing the history
        // entry.
        builder.AddAttribute(33, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => NavigationManager.NavigateTo("", false, false)));
        builder.AddAttribute(34, "class", "hp-btn secondary");
        builder.AddAttribute(35, CssScope, true);
        builder.AddContent(36, Localizer.Back);
        builder.CloseElement();
        builder.CloseElement();

        builder.CloseElement();
    }

    /// <summary>
    /// The message shows only while the task is enabled; otherwise the row reads Unscheduled. The
    /// button calls setEnabled with the opposite of the enabled value captured at render time, and
    /// is styled critical when clicking it will disable the task.
    /// </summary>
    private void RenderTaskRow(RenderTreeBuilder builder, string title, bool enabled, string message, Action<bool> setEnabled)
    {
        builder.OpenElement(0, "tr");
        builder.AddAttribute(1, "style", CellStyle);
        builder.AddAttribute(2, CssScope, true);

        builder.OpenRegion(3);
        RenderTitleCell(builder, title);
        builder.CloseRegion();

        builder.OpenElement(4, "td");
        builder.AddAttribute(5, "style", CellStyle);
        builder.AddAttribute(6, CssScope, true);
        builder.AddContent(7, enabled ? message : Localizer.Unscheduled);
        builder.CloseElement();

        builder.OpenElement(8, "td");
        builder.AddAttribute(9, "style", CellStyle);
        builder.AddAttribute(10, CssScope, true);
        builder.OpenElement(11, "button");
        // Creating the callback with this as receiver makes the component re-render after the
        // handler runs, so the row picks up the new Enabled value.
        builder.AddAttribute(12, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => setEnabled(!enabled)));
        builder.AddAttribute(13, "class", enabled ? "hp-btn critical" : "hp-btn primary");
        builder.AddAttribute(14, CssScope, true);
        builder.AddContent(15, enabled ? Localizer.Disable : Localizer.Enable);
        builder.CloseElement();
        builder.CloseElement();

        builder.CloseElement();
    }

    /// <summary>
    /// Same layout as a task row, with the reason in place of the schedule text. The empty third
    /// cell keeps the column count at three.
    /// </summary>
    private void RenderUnsupportedRow(RenderTreeBuilder builder, string title, string reason)
    {
        builder.OpenElement(0, "tr");
        builder.AddAttribute(1, "style", CellStyle);
        builder.AddAttribute(2, CssScope, true);

        builder.OpenRegion(3);
        RenderTitleCell(builder, title);
        builder.CloseRegion();

        builder.OpenElement(4, "td");
        builder.AddAttribute(5, "style", CellStyle);
        builder.AddAttribute(6, CssScope, true);
        builder.AddContent(7, reason);
        builder.CloseElement();

        builder.OpenElement(8, "td");
        builder.AddAttribute(9, CssScope, true);
        builder.CloseElement();

        builder.CloseElement();
    }

    /// <summary>
    /// Static because it uses only the builder, the title and constants; the title is shown bold
    /// inside a span.
    /// </summary>
    private static void RenderTitleCell(RenderTreeBuilder builder, string title)
    {
        builder.OpenElement(0, "td");
        builder.AddAttribute(1, "style", CellStyle);
        builder.AddAttribute(2, CssScope, true);
        builder.OpenElement(3, "span");
        builder.AddAttribute(4, "class", "log-text-container");
        builder.AddAttribute(5, CssScope, true);
        builder.OpenElement(6, "b");
        builder.AddAttribute(7, CssScope, true);
        builder.AddContent(8, title);
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
    }
}
