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

    /// <summary>
    /// The CDX disk read verify maps its instance (a drive's physical path) to that drive: on a
    /// machine with drives 1 and 10 to 19, drive 1 maps to drive 1, not to a drive whose path
    /// merely starts with the same text.
    /// </summary>
    [Fact]
    public void DriveOneMapsToDriveOneAmongTenOrMoreDrives()
    {
        var drives = new Dictionary<string, IHdd>();
        foreach (var id in new[] { 1, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19 })
        {
            var hdd = new Hdd { DeviceId = id, Model = "Disk " + id, PnpDeviceId = @"SCSI\DISK&VEN_NVME\" + id };
            drives[hdd.PhysicalDrive] = hdd;
        }

        var ident = CDXDeviceIdMapper.MapDRV(new InstanceDictionary<IHdd>(drives), @"\\.\PHYSICALDRIVE1");

        Assert.Equal(@"SCSI\DISK&VEN_NVME\1", ident.DUID);
        Assert.Equal("Disk 1", ident.DeviceID);
    }
}
