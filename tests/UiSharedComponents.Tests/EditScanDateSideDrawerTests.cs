using Bunit;
using Microsoft.Extensions.DependencyInjection;
using ToolFrameworkPackage;
using UiShared.Tests;
using Xunit;
using ZALRIRA.SharedComponents.ApplicationSpecific.SideDrawerContentComponents;
using ZALRIRA.SharedLib.Enums;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLib.Models.ScheduledScanModels;
using ZALRIRA.SharedLocalizer;
using ZALRIRA.StandardComponents.SideDrawerComponents;

namespace UiSharedComponents.Tests;

public class EditScanDateSideDrawerTests : BunitContext
{
    [Fact]
    public void Daily_recurrence_restores_only_the_days_of_the_scan_being_edited()
    {
        var language = new SystemLocalizer(null!);
        Services.AddSingleton(new SharedLocalizerContext(language));
        Services.AddSingleton<ILocalizeContext>(language);
        Services.AddSingleton(SharedLocalizerContext.SupportedLanguages);
        Services.AddSingleton(Fake<IUiState>.Create());
        Services.AddSingleton(Fake<IPreferencesState>.Create());
        Services.AddSingleton(Fake<IScheduledScanState>.Create());
        Services.AddSingleton(Fake<IInteractionTrackerService>.Create());
        JSInterop.Mode = JSRuntimeMode.Loose;
        var first = new ScheduledScanItem { Name = "FastScan", Recurrence = TimeRecurrence.Daily, DaysOfWeek = [DayOfWeek.Monday] };
        var second = new ScheduledScanItem { Name = "HealthScan", Recurrence = TimeRecurrence.Weekly, DaysOfWeek = [DayOfWeek.Wednesday] };
        var cut = Render<EditScanDateSideDrawer>(p => p
            .AddCascadingValue("SideDrawer", new SideDrawer { Show = true })
            .Add(c => c.ScheduledScan, first));

        cut.Render(p => p.Add(c => c.ScheduledScan, second));
        cut.Find("select.scan-recurrence").Change(nameof(TimeRecurrence.Daily));

        Assert.Equal([nameof(DayOfWeek.Wednesday)], cut.FindAll(".scan-days label").Where(l => l.QuerySelector("input")!.HasAttribute("checked")).Select(l => l.TextContent.Trim()));
    }
}
