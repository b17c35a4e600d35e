using Bunit;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.DependencyInjection;
using ToolFrameworkPackage;
using UiShared.Tests;
using Xunit;
using ZALRIRA.SharedComponents.ApplicationSpecific.TestViewComponents.DeviceCheckComponents;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLib.Models.ComputerTestModels;
using ZALRIRA.SharedLocalizer;
using ZALRIRA.StandardComponents.ButtonComponents;

namespace UiSharedComponents.Tests;

public class DeviceGroupCardTests : BunitContext
{
    [Fact]
    public async Task Expanding_completes_when_the_parent_handler_awaits()
    {
        var language = new SystemLocalizer(null!);
        Services.AddSingleton(new SharedLocalizerContext(language));
        Services.AddSingleton<ILocalizeContext>(language);
        Services.AddSingleton(Fake<IUiState>.Create());
        Services.AddSingleton(Fake<ITestState>.Create());
        Services.AddSingleton(Fake<IInteractionTrackerService>.Create());
        JSInterop.Mode = JSRuntimeMode.Loose;
        ComponentFactories.AddStub<DeviceCheckGroupList>();
        ComponentFactories.AddStub<Button>();
        var group = new TestGroup { ToolGroup = new ToolGroup { LocalizedName = "Memory" } };
        TestGroup? reported = null;
        var cut = Render<DeviceGroupCard>(p => p
            .Add(c => c.DeviceCheckGroup, group)
            .Add(c => c.ExpandedChanged, async (TestGroup g) =>
            {
                await Task.Yield();
                reported = g;
            }));

        var click = Task.Run(() => cut.Find(".device-group-header").ClickAsync(new MouseEventArgs()));

        Assert.Same(click, await Task.WhenAny(click, Task.Delay(TimeSpan.FromSeconds(10))));
        await click;
        Assert.Same(group, reported);
        Assert.True(group.Selected);
    }
}
