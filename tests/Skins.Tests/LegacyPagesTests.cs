using Bunit;
using Microsoft.Extensions.DependencyInjection;
using ToolFrameworkPackage;
using Xunit;
using ZALRIRA.LegacySkin.Pages;

namespace Skins.Tests;

public class LegacyPagesTests : LegacyContext
{
    private sealed class Trigger : Interfaces.ITaskWeeklyTrigger
    {
        public short WeeksInterval { get; set; } = 1;
        public short DaysOfWeek { get; set; } = 2;
        public string StartDay { get; set; } = "2026-01-05";
        public string StartTime { get; set; } = "10:30";
    }

    private sealed class TaskData : Interfaces.ITaskData
    {
        public bool Enabled { get; set; }
        public string NextRunTime { get; set; } = "2026-01-05 10:30";
        public IEnumerable<Interfaces.ITaskWeeklyTrigger> WeeklyTriggers { get; set; } = [new Trigger()];
    }

    private sealed class Monitors : Interfaces.IMonitorsController
    {
        public Interfaces.ITaskData Battery = new TaskData { Enabled = true };
        public Interfaces.ITaskData? Saved;
        public Interfaces.ITaskData GetTaskBatteryStatusTest() => Battery;
        public Interfaces.ITaskDataList GetTaskDataList() => null!;
        public Interfaces.ITaskData GetTaskFastSystemTests() => null!;
        public Interfaces.ITaskData GetTaskSmartCheckTest() => null!;
        public void SetTaskBatteryStatusTest(Interfaces.ITaskData data) => Saved = data;
        public void SetTaskFastSystemTests(Interfaces.ITaskData data) { }
        public void SetTaskSmartCheckTest(Interfaces.ITaskData data) { }
        public Task<Interfaces.IMonitorsController> Initialize() => Task.FromResult<Interfaces.IMonitorsController>(this);
    }

    [Fact]
    public void Index_page_lists_the_navigation_items()
    {
        var cut = Render<ZALRIRA.LegacySkin.Pages.Index>();

        Assert.NotEmpty(cut.FindAll(".page-nav-item"));
    }

    [Fact]
    public void About_page_shows_the_product_name()
    {
        var cut = Render<About>();

        Assert.Single(cut.FindAll("#about-window #hp-pc-diags"));
    }

    [Fact]
    public void Customer_feedback_page_asks_whether_it_helped()
    {
        var cut = Render<CustomerFeedback>();

        Assert.Equal(3, cut.FindAll("input[type=radio][name='info.IsHelpful']").Count);
    }

    [Fact]
    public void Task_scheduler_page_shows_a_weekly_scan_and_its_toggle_reaches_the_monitors_controller()
    {
        var monitors = new Monitors();
        Services.AddSingleton(new BackgroundInit<Interfaces.IMonitorsController>(monitors));
        Services.AddSingleton(Auto<IPlatformInfo>.With(("SupportsBattery", true)));

        var cut = Render<ZALRIRA.LegacySkin.Pages.TaskScheduler>();
        cut.WaitForAssertion(() => Assert.Single(cut.FindAll("button.hp-btn.critical")));
        cut.Find("button.hp-btn.critical").Click();

        Assert.Same(monitors.Battery, monitors.Saved);
        Assert.False(monitors.Battery.Enabled);
    }

    [Fact]
    public void Regression_tests_page_renders()
    {
        var cut = Render<RegressionTests>();

        Assert.NotEmpty(cut.Markup);
    }

    [Fact]
    public void Launcher_renders_its_container()
    {
        var cut = Render<Launcher>();

        Assert.Single(cut.FindAll("div.page-container-flex"));
    }

    private static IToolGroup Group(string name, bool isView) => Auto<IToolGroup>.With(
        ("LocalizedName", name), ("IsView", isView), ("Category", ToolGroupCategory.Standard),
        ("Tools", new List<IToolLoadContext>()), ("Keys", new List<ToolContextKey>()));

    [Fact]
    public void System_tests_page_lists_the_test_views_of_the_director()
    {
        Services.AddSingleton(Auto<IDirector>.With(("ToolGroups()", new List<IToolGroup> { Group("Quick test", true), Group("Memory", false) })));

        var cut = Render<ZALRIRA.LegacySkin.Pages.Test.SystemTests>();

        cut.WaitForAssertion(() => Assert.Equal(["Quick test"], cut.FindAll(".info-tab-list li").Select(li => li.TextContent.Trim())));
    }

    private sealed class RunnableSystemTests : ZALRIRA.LegacySkin.Pages.Test.SystemTests
    {
        public Task<List<Interfaces.IToolResult>> Run() => ExecuteComponentTests();
    }

    private static async IAsyncEnumerable<ITestResult> FailingRun()
    {
        await Task.Yield();
        throw new InvalidOperationException("service unavailable");
#pragma warning disable CS0162
        yield break;
#pragma warning restore CS0162
    }

    [Fact]
    public async Task System_tests_run_again_after_a_run_that_failed()
    {
        Services.AddSingleton(Auto<IDirector>.With(("ToolGroups()", new List<IToolGroup> { Group("Quick test", true) })));
        Services.AddSingleton(Auto<IToolFramework>.With(("ExecuteAsync()", FailingRun())));

        var cut = Render<RunnableSystemTests>();
        cut.WaitForAssertion(() => Assert.Contains("Quick test", cut.Markup));
        await Assert.ThrowsAsync<InvalidOperationException>(() => cut.InvokeAsync(() => cut.Instance.Run()));

        await Assert.ThrowsAsync<InvalidOperationException>(() => cut.InvokeAsync(() => cut.Instance.Run()));
    }

    [Fact]
    public void A_test_page_disposed_after_the_next_one_started_leaves_that_page_its_run_hooks()
    {
        Services.AddSingleton(Auto<IDirector>.With(("ToolGroups()", new List<IToolGroup> { Group("Quick test", true) })));
        var old = Render<ZALRIRA.LegacySkin.Pages.Test.SystemTests>();
        Render<Launcher>();

        old.Instance.Dispose();

        var framework = Services.GetRequiredService<IToolFramework>();
        Assert.NotNull(framework.PreExecute);
        Assert.NotNull(framework.PostExecute);
    }

    [Fact]
    public void Component_tests_page_lists_the_component_groups_of_the_director()
    {
        Services.AddSingleton(Auto<IDirector>.With(("ToolGroups()", new List<IToolGroup> { Group("Quick test", true), Group("Memory", false) })));

        var cut = Render<ZALRIRA.LegacySkin.Pages.Test.ComponentTests>();

        cut.WaitForAssertion(() => Assert.Contains("Memory", cut.Markup));
        Assert.DoesNotContain("Quick test", cut.Markup);
    }

    [Fact]
    public void Information_page_shows_the_tabs_with_the_system_information()
    {
        var battery = Auto<IBattery>.With(("DeviceName", "Primary battery"), ("Chemistry", "LiIon"), ("Capacity", 4800u));
        Services.AddSingleton(Auto<ISystemInfo>.With(("Battery", new List<IBattery> { battery })));

        var cut = Render<ZALRIRA.LegacySkin.Pages.Information.Information>();
        var batteryTab = Services.GetRequiredService<ZALRIRA.SharedLocalizer.SharedLocalizerContext>().Localized.Battery;
        cut.FindAll(".info-tab-list li").Last(li => li.TextContent.Trim() == batteryTab).Click();

        var values = cut.FindAll(".info-row .info-value").Select(v => v.TextContent).ToList();
        Assert.Contains("Primary battery", values);
        Assert.Contains("LiIon", values);
        Assert.Contains("4800", values);
    }

    [Fact]
    public void Uefi_diagnostics_page_renders()
    {
        var cut = Render<UefiDiagnostics>();

        Assert.NotNull(cut.Markup);
    }

    [Fact]
    public void Router_finds_every_page_of_the_skin()
    {
        var routes = typeof(ZALRIRA.LegacySkin.App).Assembly.GetTypes()
            .SelectMany(t => t.GetCustomAttributes(typeof(Microsoft.AspNetCore.Components.RouteAttribute), false))
            .Cast<Microsoft.AspNetCore.Components.RouteAttribute>()
            .Select(r => r.Template)
            .ToList();

        Assert.Equal(["/", "/about", "/componentTests", "/customerfeedback", "/regression", "/systemTests", "/systeminformation", "/taskscheduler", "/uefidiagnostics"], routes.Order(StringComparer.Ordinal));
    }
}
