using Microsoft.JSInterop;
using ToolFrameworkPackage;
using Xunit;
using ZALRIRA.SharedLib.Helpers;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLib.Enums;
using ZALRIRA.SharedLib.Models.ScheduledScanModels;
using ZALRIRA.SharedLocalizer;

namespace UiShared.Tests;

public class SharedLibModelTests
{
    [Fact]
    public void A_date_span_whose_end_day_is_before_the_start_day_borrows_a_month()
    {
        var span = new DateTime(2020, 3, 20).GetDateDiff(new DateTime(2023, 1, 15));

        Assert.Equal((2, 9, 26), (span.Years, span.Months, span.Days));
    }

    [Fact]
    public void Days_chosen_on_a_clone_of_a_scan_without_days_are_kept_when_applied_back()
    {
        var scan = new ScheduledScanItem();
        var edited = (ScheduledScanItem)scan.Clone();
        edited.DaysOfWeek.Add(DayOfWeek.Monday);

        scan.ApplyChanges(edited);

        Assert.Equal(new[] { DayOfWeek.Monday }, scan.DaysOfWeek);
    }

    private sealed class Texts : LocalizerBase, ILocalizeContext
    {
        public string Language { get; set; } = "Texts";
        public bool IsRTL => false;
        public event System.ComponentModel.PropertyChangedEventHandler LanguageChanged { add { } remove { } }
        public override string GetLocalizedString(string key) => key == "TaskWeeklyTriggerTemplate" ? "Every {1} at {0}" : key.ToUpperInvariant();
        public override string GetInvariantString(string key) => GetLocalizedString(key);
    }

    [Fact]
    public void A_weekly_scan_on_two_days_names_both_days_in_its_message()
    {
        var scan = new ScheduledScanItem { Recurrence = TimeRecurrence.Weekly, DaysOfWeek = [DayOfWeek.Monday, DayOfWeek.Wednesday] };

        var message = scan.GetDisplayMessage(new SharedLocalizerContext(new Texts()), "en");

        Assert.Contains("MONDAY", message);
        Assert.Contains("WEDNESDAY", message);
    }

    [Fact]
    public async Task Every_caller_waiting_for_the_js_runtime_gets_it_once_it_is_set()
    {
        var first = IUiState.GetJSRuntime();
        var second = IUiState.GetJSRuntime();
        var runtime = Fake<IJSRuntime>.Create();

        IUiState.SetJsRuntimeReady(runtime);

        var got = await Task.WhenAll(first, second).WaitAsync(TimeSpan.FromSeconds(10));
        Assert.All(got, r => Assert.Same(runtime, r));
    }
}
