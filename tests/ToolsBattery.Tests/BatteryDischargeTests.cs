using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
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

    /// <summary>
    /// The discharge load (071 MonitorService): a load that fails ends the run, so the service
    /// leaves Running.
    /// </summary>
    [Fact]
    public async Task AFailingLoadEndsTheRun()
    {
        var stressor = new FailingStressor();
        var service = new WelroLia.MonitorService(new WelroLia.CustomTaskScheduler(2), new List<WelroLia.IStressor> { stressor });

        service.Start();
        await stressor.Called.Task.WaitAsync(TimeSpan.FromSeconds(5));
        for (int i = 0; i < 100 && service.State == WelroLia.MonitorServiceState.Running; i++)
            await Task.Delay(50);

        Assert.Equal(WelroLia.MonitorServiceState.Stopped, service.State);
    }

    /// <summary>
    /// A second Start right after the first is ignored: the load runs once and Stop ends it.
    /// </summary>
    [Fact]
    public async Task StartingTwiceRunsTheLoadOnce()
    {
        var stressor = new BlockingStressor();
        var service = new WelroLia.MonitorService(new WelroLia.CustomTaskScheduler(4), new List<WelroLia.IStressor> { stressor });

        service.Start();
        service.Start();
        await Task.Delay(500);
        service.Dispose();

        Assert.Equal(1, stressor.Runs);
    }

    private sealed class FailingStressor : WelroLia.StressorBase
    {
        public TaskCompletionSource Called { get; } = new(TaskCreationOptions.RunContinuationsAsynchronously);

        public override void Stress(WelroLia.CustomTaskScheduler scheduler, CancellationToken token)
        {
            Called.TrySetResult();
            throw new InvalidOperationException("load failed");
        }
    }

    private sealed class BlockingStressor : WelroLia.StressorBase
    {
        public int Runs;

        public override void Stress(WelroLia.CustomTaskScheduler scheduler, CancellationToken token)
        {
            Interlocked.Increment(ref Runs);
            token.WaitHandle.WaitOne(TimeSpan.FromSeconds(5));
        }
    }
}
