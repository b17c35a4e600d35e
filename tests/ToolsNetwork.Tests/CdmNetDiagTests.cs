extern alias Rom;
extern alias Irq;
extern alias WifiRom;
extern alias WifiIrq;

using System;
using System.Linq;
using System.Threading.Tasks;
using ToolFrameworkPackage;
using Xunit;

namespace ToolsNetwork.Tests;

/// <summary>
/// 037 ROMTest, 067 IRQTest (wired adapters), 043 WifiROMTest and 033 WifiIRQTest (Wi-Fi adapters)
/// run the Cdm net-diags tool (stand-in stubs/CdmTool) on one adapter each, through the tool's Ex*
/// lifecycle as its tool context calls it (the loader reads ToolName, which these tools take from
/// text tables keyed by a language the test host's localizer does not give).
/// </summary>
public class CdmNetDiagTests
{
    [Fact]
    public async Task RomTestChecksTheWiredAdapterAndPasses()
    {
        var tool = new Rom::WelroLia.ROMTest(TestEnvironment.Adapters()) { DefaultProgramName = TestEnvironment.CdmTool };

        var (instances, result) = await RunAsync(tool);

        Assert.Equal(new[] { "Ethernet" }, instances);
        Assert.Equal(State.Passed, result.ExecutionState);
        Assert.Contains("-subtest=ROMTest", result.MetaData.ToString());
        Assert.Contains("-index=3", result.MetaData.ToString());
    }

    [Fact]
    public async Task RomTestFailsWithTheCodeTheToolReports()
    {
        var tool = new Rom::WelroLia.ROMTest(TestEnvironment.Adapters()) { DefaultProgramName = TestEnvironment.CdmTool };
        Environment.SetEnvironmentVariable("CDMTOOL_ERROR", "5");
        try
        {
            var (_, result) = await RunAsync(tool);

            Assert.Equal(State.Failed, result.ExecutionState);
            Assert.Equal(5, result.MetaData.ToolError);
        }
        finally
        {
            Environment.SetEnvironmentVariable("CDMTOOL_ERROR", null);
        }
    }

    [Fact]
    public async Task IrqTestChecksTheWiredAdapterAndPasses()
    {
        var tool = new Irq::WelroLia.IRQTest(TestEnvironment.Adapters()) { DefaultProgramName = TestEnvironment.CdmTool };

        var (instances, result) = await RunAsync(tool);

        Assert.Equal(new[] { "Ethernet" }, instances);
        Assert.Equal(State.Passed, result.ExecutionState);
        Assert.Contains("-subtest=IRQTest", result.MetaData.ToString());
    }

    [Fact]
    public async Task WifiRomTestChecksTheWifiAdapterAndPasses()
    {
        var tool = new WifiRom::WelroLia.WifiROMTest(TestEnvironment.Adapters()) { DefaultProgramName = TestEnvironment.CdmTool };

        var (instances, result) = await RunAsync(tool);

        Assert.Equal(new[] { "Wi-Fi" }, instances);
        Assert.Equal(State.Passed, result.ExecutionState);
        Assert.Contains("-index=7", result.MetaData.ToString());
    }

    [Fact]
    public async Task WifiIrqTestIsNotOfferedWithoutAWifiAdapterAndPassesWithOne()
    {
        Assert.False(new WifiIrq::WelroLia.WifiIRQTest(TestEnvironment.Adapters(wifi: false)).ExPreInstall());
        var tool = new WifiIrq::WelroLia.WifiIRQTest(TestEnvironment.Adapters()) { DefaultProgramName = TestEnvironment.CdmTool };

        var (instances, result) = await RunAsync(tool);

        Assert.Equal(new[] { "Wi-Fi" }, instances);
        Assert.Equal(State.Passed, result.ExecutionState);
    }

    private static async Task<(string[] instances, ITestResult result)> RunAsync(ITool tool)
    {
        Assert.True(tool.ExPreInstall() && tool.ExInstall() && tool.ExPostInstall());
        var host = new ToolHost(tool);
        var instances = tool.Instances.ToArray();
        var result = await tool.ExExecute(TimeSpan.FromMinutes(1), host, instances[0]);
        return (instances, result);
    }
}
