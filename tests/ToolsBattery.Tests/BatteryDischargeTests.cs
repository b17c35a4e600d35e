using System.Linq;
using ToolFrameworkPackage;
using WelroLia;
using Xunit;

namespace ToolsBattery.Tests;

/// <summary>
/// The battery discharge test (071) is offered where the OS lists a battery: the described
/// notebook has two. (Its texts are in an encoded table that is not in the repo, so the framework
/// cannot load it by name here; the support check runs as the framework's install step calls it.)
/// </summary>
public class BatteryDischargeTests
{
    [Fact]
    public void OfferedOnTheDescribedNotebook()
    {
        var env = new TestEnvironment();
        var batteries = TestEnvironment.Batteries();
        var tool = new BatteryDischargeTest(env.SystemInfo, batteries, new TestGuids());

        Assert.Equal(2, batteries.Data.Count());
        Assert.True(tool.ExPreInstall());
    }
}
