using System;
using System.Threading.Tasks;
using ToolFrameworkPackage;
using WelroLia;
using Xunit;

namespace ToolsStorageCpu.Tests;

/// <summary>
/// The in-process CPU stress tests (005, 097) load every core until the framework cancels them;
/// a cancel ends the run as a pass with the processor result code.
/// </summary>
public class CpuStressTests
{
    [Fact]
    public async Task CpuStressComponentTestRunsUntilCancelledAndPasses()
    {
        var tool = new CPUStressComponentTest();
        var env = new TestEnvironment(tool);

        var result = Assert.Single(await env.RunAsync(new ITool[] { tool }, TimeSpan.FromMinutes(1), f => f.Cancel()));

        var meta = Assert.IsType<CpuStressResultMetaData>(result.MetaData);
        Assert.False(meta.IsCancelled);
        Assert.True(result.Evaluate());
    }

    [Fact]
    public async Task FastCpuStressTestRunsUntilCancelled()
    {
        var tool = new CPUStressComponentTestFast();
        var env = new TestEnvironment(tool);

        var result = Assert.Single(await env.RunAsync(new ITool[] { tool }, TimeSpan.FromMinutes(1), f => f.Cancel()));

        Assert.IsType<CpuStressResultMetaData>(result.MetaData);
        Assert.Equal(State.Passed, result.ExecutionState);
    }
}
