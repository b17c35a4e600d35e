using Bunit;
using Microsoft.Extensions.DependencyInjection;
using ToolFrameworkPackage;
using UiShared.Tests;
using Xunit;
using ZALRIRA.SharedComponents.ApplicationSpecific.TestViewComponents.SystemTestComponents;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLib.Models.ComputerTestModels;
using ZALRIRA.SharedLocalizer;
using ZALRIRA.StandardComponents.ButtonComponents;
using ZALRIRA.StandardComponents.IconComponents;
using ZALRIRA.StandardComponents.ProgressIndicatorComponents;

namespace UiSharedComponents.Tests;

public class ComputerTestsTableTests : BunitContext
{
    [Fact]
    public void Selecting_all_in_the_header_selects_each_test()
    {
        var language = new SystemLocalizer(null!);
        Services.AddSingleton(new SharedLocalizerContext(language));
        Services.AddSingleton<ILocalizeContext>(language);
        Services.AddSingleton(Fake<IInteractionTrackerService>.Create());
        Services.AddSingleton(ListTestsTests.With<IUiState>.Create(new() { ["ShowTestSelectors"] = true }));
        var tool = ListTestsTests.With<ITool>.Create(new() { ["ToolName"] = "Memory Test", ["Id"] = Guid.NewGuid(), ["Instances"] = new List<string>() });
        var group = new TestGroup { ToolGroup = new ToolGroup { Tools = [ListTestsTests.With<IToolLoadContext>.Create(new() { ["Tool"] = tool })] } };
        Services.AddSingleton(ListTestsTests.With<ITestState>.Create(new() { ["SystemFastTests"] = group }));
        // These draw from string tables whose data is not in the repo.
        ComponentFactories.AddStub<ProgressBar>();
        ComponentFactories.AddStub<Button>();
        ComponentFactories.AddStub<Icon>();

        var cut = Render<ComputerTestsTable>();
        cut.Find("th.test-selector-col input").Click();

        Assert.True(group.TestItems[0].TestInstances[0].Selected);
        Assert.Equal(1, group.TotalTests);
    }
}
