using Bunit;
using Microsoft.Extensions.DependencyInjection;
using ToolFrameworkPackage;
using UiShared.Tests;
using Xunit;
using ZALRIRA.SharedComponents.ApplicationSpecific.TestViewComponents.TestSummaryComponents;
using ZALRIRA.SharedLib.Helpers;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLib.Models.ComputerTestModels;
using ZALRIRA.SharedLocalizer;

namespace UiSharedComponents.Tests;

public class TestSummaryItemTests : BunitContext
{
    private IRenderedComponent<TestSummaryItem> RenderFor(HistoryRecord record)
    {
        var language = new SystemLocalizer(null!);
        Services.AddSingleton(new SharedLocalizerContext(language));
        Services.AddSingleton<ILocalizeContext>(language);
        Services.AddSingleton<UrlHelper>();
        Services.AddSingleton(Fake<IUiState>.Create());
        Services.AddSingleton(Fake<ITestState>.Create());
        Services.AddSingleton(Fake<IHpPrivacySettings>.Create());
        Services.AddSingleton(Fake<IInteractionTrackerService>.Create());
        Services.AddSingleton(Fake<IRelatedProductsService>.Create());
        return Render<TestSummaryItem>(p => p.Add(c => c.TestResultItem, (TestResultItem)record));
    }

    [Fact]
    public void A_failed_result_shows_its_name_failure_id_and_the_support_actions()
    {
        var cut = RenderFor(new HistoryRecord { ToolName = "Memory Test", Result = State.Failed, FailureId = "FAIL-1" });

        Assert.Equal("Memory Test", cut.Find(".test-summary-name").TextContent);
        Assert.Contains("danger", cut.Find(".test-summary-result").ClassList);
        Assert.Equal("FAIL-1", cut.Find(".test-summary-id").TextContent);
        Assert.Single(cut.FindAll(".test-summary-actions"));
    }

    [Fact]
    public void The_helpful_vote_toggles_off_when_the_same_answer_is_clicked_again()
    {
        var record = new HistoryRecord { ToolName = "Battery Test", Result = State.Failed };
        var cut = RenderFor(record);

        cut.Find("button.helpful-yes").Click();
        Assert.True(record.WasHelpful);
        cut.Find("button.helpful-yes").Click();
        Assert.Null(record.WasHelpful);
    }
}
