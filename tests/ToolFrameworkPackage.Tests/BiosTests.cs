using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using IXVEVO.ClientManagement;
using Xunit;

namespace ToolFrameworkPackage.Tests;

public class BiosTests
{
    [Fact]
    public async Task BiosFirmwareUpdateIsRefusedWhereThePlatformCannotFlash()
    {
        var env = new TestEnvironment();
        var platformInfo = new PlatformInfo(env.SystemInfo);
        Assert.False(platformInfo.SupportsBiosFlash);

        var updater = await new BiosFirmwareUpdater(env.Trace, platformInfo).Initialize();

        Assert.False(updater.CanUpdate);
        Assert.False(updater.NeedsUpdate);
        Assert.Equal("Platform is not supported.", updater.Reason);
    }

    [Fact]
    public async Task BatteryHealthOptionGoesThroughThePowerShellBiosSettings()
    {
        var env = new TestEnvironment();
        var updater = new BatteryHealthUpdater(env.Trace, env.Platform);

        var applied = await updater.SetOption(BatteryHealthUpdater.Options.SetBatteryCareFunctionTo80);

        Assert.False(applied);
    }
}
