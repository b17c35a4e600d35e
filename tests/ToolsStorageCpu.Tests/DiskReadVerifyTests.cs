using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using ToolFrameworkPackage;
using WelroLia;
using Xunit;

namespace ToolsStorageCpu.Tests;

/// <summary>
/// DiskReadVerify (007) reads raw sectors of a lettered disk; here the raw device can't be opened
/// (no Windows device namespace), which the tool reports as a failed read of that drive.
/// </summary>
public class DiskReadVerifyTests
{
    [Fact]
    public async Task UnreadableDriveFailsTheRun()
    {
        var hdds = new InstanceDictionary<IHdd>(new Dictionary<string, IHdd>
        {
            ["PHYSICALDRIVE3"] = new Hdd { DeviceId = 3, DriveLetter = "C:", SMARTSupport = true },
        });
        var tool = new DiskReadVerify(hdds);
        var env = new TestEnvironment(s => s.AddSingleton<IInstanceDictionary<IHdd>>(hdds), tool);

        var result = Assert.Single(await env.RunAsync(new ITool[] { tool }, TimeSpan.FromMinutes(1)));

        Assert.False(result.Evaluate());
        var meta = Assert.IsType<DiskReadMetaData>(result.MetaData);
        Assert.Equal(3, meta.DriveIndex);
        Assert.Contains("ReportFailure 1", meta.ExecutionOutput);
        Assert.Contains("TestFailed.", meta.ExecutionOutput);
    }
}
