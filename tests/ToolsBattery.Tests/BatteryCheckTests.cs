using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using ToolFrameworkPackage;
using WelroLia;
using Xunit;

namespace ToolsBattery.Tests;

/// <summary>
/// The battery check wrappers (031, 120, 114, 059 on the one BatteryCheckWrapperBase of 114) over
/// the described notebook's two batteries.
/// </summary>
public class BatteryCheckTests
{
    private static List<IBattery> Batteries() => TestEnvironment.Batteries().Data.ToList();

    [Fact]
    public async Task CentennialCheckDoesNotRunWithoutTheSupportFramework()
    {
        var batteries = Batteries();
        var tool = new BatteryCheckCentennial(batteries);
        var env = new TestEnvironment(s => s.AddSingleton(batteries), tool);

        var results = await env.RunAsync(new ITool[] { tool }, TimeSpan.FromMinutes(2));

        // One run per battery; the vendor support framework is not installed here, so each ends
        // before the battery tool starts, for its own zero-based battery index.
        Assert.Equal(2, results.Count);
        Assert.All(results, r => Assert.Equal("Did not run", r.Output));
        Assert.All(results, r => Assert.False(r.Evaluate()));
        var metaData = results.Select(r => Assert.IsType<BatteryMetaData>(r.MetaData)).ToList();
        Assert.Equal(new[] { "0", "1" }, metaData.Select(m => m.Instance).OrderBy(i => i));
        Assert.All(metaData, m => Assert.Equal(BatteryMetaData.ToolName.BatteryCheck, m.TestName));
    }

    [Fact]
    public async Task BatteryCheckIsOfferedOncePerBatteryUnderItsName()
    {
        var batteries = Batteries();
        var tool = new BatteryCheck(batteries);
        var env = new TestEnvironment(s => s.AddSingleton(batteries), tool);

        await env.Framework.ToolLoader.Load(new ITool[] { tool });

        var instances = env.Framework.ToolLoader.ToolContextDictionary.Keys.Where(k => k.Id == tool.Id).Select(k => k.Instance).ToList();
        Assert.Equal(batteries.Select(b => $"{b.DeviceName} - {b.Location}").OrderBy(i => i), instances.OrderBy(i => i));
        Assert.Equal("Battery Check", tool.ToolName);
    }

    [Fact]
    public void BatteryReportGivesTheFirstFailingBatteryItsSlotCode()
    {
        // The battery tool's report: the primary battery passed, the second has a bad cell (64).
        var metaData = new BatteryMetaData
        {
            TestName = BatteryMetaData.ToolName.BatteryCheck,
            ExecutionPassed = true,
            RawBatteryContent = "<BatteryTest>"
                + "<result instance=\"0\"><v i=\"1\">0</v><r i=\"5\">0</r><r i=\"6\">0</r></result>"
                + "<result instance=\"1\"><v i=\"1\">1</v><r i=\"5\">1</r><r i=\"6\">64</r></result>"
                + "</BatteryTest>",
        };

        Assert.Equal(64 + 256, metaData.ToolError);
        Assert.False(metaData.IsTestPassed);
        Assert.False(metaData.IsCancelled);
    }

    [Fact]
    public void BatteryReportWithNoResultsIsNotForcedToPass()
    {
        var metaData = new BatteryMetaData { ExecutionPassed = true, RawBatteryContent = "<BatteryTest></BatteryTest>" };

        Assert.False(metaData.ForceCancelToPass);
    }

    [Fact]
    public void BatteryWithoutAnIndexIsNamedPrimary()
    {
        // The selected battery's result carries no index field (v1).
        var metaData = new BatteryMetaData
        {
            Instance = "0",
            RawBatteryContent = "<BatteryTest><result><r i=\"5\">0</r></result></BatteryTest>",
            LogDetails = "ShowForBattery[0]: Calibrate",
        };

        Assert.Equal("Primary", Assert.Single(metaData.GetTestedBatteriesInfo()).InstanceName);
    }

    [Fact]
    public void BatteryStatusTextMissingFromItsTableIsAMissingKey()
    {
        // The table holds no texts here; a read reports the missing language or key.
        Assert.Throws<KeyNotFoundException>(() => new BatteryStatusTest.LocalizedContent().Battery);
    }
}
