using System;
using System.Threading;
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

    [Fact]
    public async Task CpuStressorKeepsLoadingPastItsPauseUntilCancelled()
    {
        using var cts = new CancellationTokenSource();
        var stressor = new CPUStressor { NumThreads = 1 };
        Task run = Task.Run(() => stressor.Stress(TaskScheduler.Default, cts.Token));

        // Each worker pauses about once a second; the load must go on after that pause.
        await Task.Delay(TimeSpan.FromSeconds(3));
        Assert.False(run.IsCompleted);

        cts.Cancel();
        try
        {
            await run.WaitAsync(TimeSpan.FromSeconds(30));
        }
        catch (OperationCanceledException)
        {
        }
    }
}
