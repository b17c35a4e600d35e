using Bunit;
using Microsoft.Extensions.DependencyInjection;
using ToolFrameworkPackage;
using ToolFrameworkPackage.Wmi;
using UiShared.Tests;
using Xunit;
using ZALRIRA.SharedComponents.ApplicationSpecific.SystemInformationPageComponents;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLocalizer;
using ZALRIRA.StandardComponents.CardComponents;

namespace UiSharedComponents.Tests;

public class ProcessorCardTests : BunitContext
{
    [Fact]
    public void Shows_the_processor_on_a_system_without_an_npu()
    {
        var language = new SystemLocalizer(null!);
        Services.AddSingleton(new SharedLocalizerContext(language));
        Services.AddSingleton<ILocalizeContext>(language);
        Services.AddSingleton(Fake<IUiState>.Create());
        Services.AddSingleton(Fake<IInteractionTrackerService>.Create());
        var processor = ListTestsTests.With<IProcessor>.Create(new() { ["ProcessorType"] = "Core i7" });
        Services.AddSingleton(ListTestsTests.With<ISystemInfo>.Create(new() { ["Processor"] = new[] { processor } }));
        Services.AddSingleton(new HardwareData<Win32_Processor>());
        // No NPU was found, so the discovery holds no data.
        var npus = new HardwareData<INpu>();
        npus.UpdateData(null!);
        Services.AddSingleton(npus);
        // The card frame and its header icon draw from string tables whose data is not in the repo;
        // the stubs show the body and what its items are given.
        ComponentFactories.AddStub<ExpandableCard>(ps => b => b.AddContent(0, ps.Get(c => c.BodyContent)));
        ComponentFactories.AddStub<SystemInformationItem>(ps => $"<span class=\"item\">{ps["Value"]}</span>");

        var cut = Render<ProcessorCard>();

        Assert.Equal(["Core i7"], cut.FindAll("span.item").Select(s => s.TextContent));
    }
}
