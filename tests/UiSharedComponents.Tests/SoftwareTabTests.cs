using Bunit;
using Microsoft.Extensions.DependencyInjection;
using ToolFrameworkPackage;
using UiShared.Tests;
using Xunit;
using ZALRIRA.SharedComponents.ApplicationSpecific.SideDrawerContentComponents;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLocalizer;
using ZALRIRA.StandardComponents.CardComponents;

namespace UiSharedComponents.Tests;

public class SoftwareTabTests : BunitContext
{
    [Fact]
    public void Shows_the_operating_system_of_the_system_profile()
    {
        var profile = Path.Combine(Path.GetTempPath(), $"system_profile_{Guid.NewGuid():N}.json");
        File.WriteAllText(profile, """{ "os": { "os_name": "Windows 11 Pro", "hostname": "BENCH-7" } }""");
        Environment.SetEnvironmentVariable("ARM_SYSTEM_PROFILE_CACHE_REFERENCE_PATH", profile);
        var language = new SystemLocalizer(null!);
        Services.AddSingleton(new SharedLocalizerContext(language));
        Services.AddSingleton<ILocalizeContext>(language);
        Services.AddSingleton(Fake<IToolFramework>.Create());
        Services.AddSingleton(Fake<ISystemInfo>.Create());
        Services.AddSingleton(Fake<global::Interfaces.ILocalizer>.Create());
        Services.AddSingleton(Fake<IUiState>.Create());
        Services.AddSingleton(Fake<IInteractionTrackerService>.Create());
        JSInterop.Mode = JSRuntimeMode.Loose;
        // The expandable card draws its frame from a string table whose data is not in the repo;
        // the stub shows what the card is given.
        ComponentFactories.AddStub<ExpandableCard>(ps => b =>
        {
            b.AddContent(0, ps.Get(c => c.HeaderContent));
            b.AddContent(1, ps.Get(c => c.BodyContent));
        });
        try
        {
            var cut = Render<SoftwareTab>();

            cut.WaitForAssertion(() =>
            {
                Assert.Contains("Windows 11 Pro", cut.Markup);
                Assert.Contains("BENCH-7", cut.Markup);
            });
        }
        finally
        {
            Environment.SetEnvironmentVariable("ARM_SYSTEM_PROFILE_CACHE_REFERENCE_PATH", null);
            File.Delete(profile);
        }
    }
}
