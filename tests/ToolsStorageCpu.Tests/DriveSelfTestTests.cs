using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using ToolFrameworkPackage;
using WelroLia;
using Xunit;

namespace ToolsStorageCpu.Tests;

/// <summary>
/// The drive self-test wrappers (035 ShortDSTWrapper, 002 ExtendedDSTWrapper, 109 SmartCheckWrapper)
/// run through the framework against the DST tool stand-in (stubs/DSTTool). The stand-in reads its
/// drive results from the environment, so these run one after another in this class.
/// </summary>
public class DriveSelfTestTests
{
    private static readonly string DstTool = Path.Combine(AppContext.BaseDirectory, OperatingSystem.IsWindows() ? "DSTTool.exe" : "DSTTool");

    private static IInstanceDictionary<IHdd> OneDrive() =>
        new InstanceDictionary<IHdd>(new System.Collections.Generic.Dictionary<string, IHdd>
        {
            ["1: Stand-in Drive 0"] = new Hdd { DeviceId = 0, DstIndex = 0, SMARTSupport = true, Model = "Stand-in Drive 0", SerialNumber = "SN00000000" },
        });

    private static async Task<ITestResult> RunAsync(Func<IInstanceDictionary<IHdd>, ITool> create, string result = "0x0", string smart = "0", Action<ToolFramework> whileRunning = null)
    {
        Environment.SetEnvironmentVariable("DSTTOOL_RESULT", result);
        Environment.SetEnvironmentVariable("DSTTOOL_SMART", smart);
        var hdds = OneDrive();
        var tool = create(hdds);
        tool.DefaultProgramName = DstTool;
        var env = new TestEnvironment(s => s.AddSingleton<IInstanceDictionary<IHdd>>(hdds), tool);
        return Assert.Single(await env.RunAsync(new[] { tool }, TimeSpan.FromMinutes(1), whileRunning));
    }

    [Fact]
    public async Task ShortDstPassesWhenTheDriveReportsNoError()
    {
        var result = await RunAsync(h => new ShortDSTWrapper(h));

        Assert.Equal(State.Passed, result.ExecutionState);
        var meta = Assert.IsType<WinDSTMetaData>(result.MetaData);
        Assert.Equal("50", meta.ShortDSTTestResult);
        var drive = Assert.Single(meta.TestedHdds.Values);
        Assert.Equal("Stand-in Drive 0", drive.ModelName);
        Assert.Equal("FW0", drive.Firmware);
    }

    /// <summary>
    /// The long test polls the drive every 10 minutes; cancelling it sends the tool's abort and
    /// ends the run as cancelled.
    /// </summary>
    [Fact]
    public async Task ExtendedDstCancelAbortsTheSelfTest()
    {
        Environment.SetEnvironmentVariable("DSTTOOL_SECONDS", "600");
        try
        {
            var result = await RunAsync(h => new ExtendedDSTWrapper(h), whileRunning: f => f.Cancel());

            Assert.Equal(State.Cancelled, result.ExecutionState);
            var meta = Assert.IsType<WinDSTMetaData>(result.MetaData);
            Assert.True(meta.IsCancelled);
            Assert.Contains("--dst-abort", meta.DSTLogFile);
        }
        finally
        {
            Environment.SetEnvironmentVariable("DSTTOOL_SECONDS", null);
        }
    }

    [Fact]
    public async Task SmartCheckFailsWhenSmartStatusIsBad()
    {
        var result = await RunAsync(h => new SmartCheckWrapper(h), smart: "1");

        Assert.Equal(State.Failed, result.ExecutionState);
        var meta = Assert.IsType<WinDSTMetaData>(result.MetaData);
        Assert.Equal(0, meta.FailingDriveIndex);
        Assert.NotEqual(0, meta.ToolError);
    }

    /// <summary>
    /// Status 9 is a failure on a drive that is not NVMe; its text is missing from that drive
    /// kind's table, and the result description still has to be built.
    /// </summary>
    [Fact]
    public async Task ShortDstFailureWithAStatusMissingFromTheTableIsDescribed()
    {
        var result = await RunAsync(h => new ShortDSTWrapper(h), result: "0x9");

        Assert.Equal(State.Failed, result.ExecutionState);
        var meta = Assert.IsType<WinDSTMetaData>(result.MetaData);
        Assert.Contains("Stand-in Drive 0", meta.ToString());
    }
}
