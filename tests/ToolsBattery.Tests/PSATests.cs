using System;
using System.Threading.Tasks;
using ToolFrameworkPackage;
using WelroLia;
using Xunit;

namespace ToolsBattery.Tests;

/// <summary>
/// The privacy settings test (019) installs the privacy settings app through winget before it
/// launches it; without winget (as here) the install fails and the run ends cancelled.
/// </summary>
public class PSATests
{
    private sealed class NoWinget : IHpPrivacySettings
    {
        public bool HPPrivacySettingsAppKeyExists => false;
        public bool IsManaged => false;
        public bool AllowMarketing => false;
        public bool AllowSupport => false;
        public bool AllowProductEnhancement => false;
        public bool IsPrivacySettingsAppInstalled => false;
        public Version Version => new Version(0, 0);
        public event EventHandler PrivacySettingsChanged { add { } remove { } }
        public Task<bool> TryWingetPrivacySettingsAppInstall() => Task.FromResult(false);
    }

    [Fact]
    public async Task FailedAppInstallEndsCancelled()
    {
        var tool = new PSATest(new TestGuids(), new NoWinget());
        var env = new TestEnvironment(tool);

        var result = Assert.Single(await env.RunAsync(new ITool[] { tool }, TimeSpan.FromMinutes(1)));

        var meta = Assert.IsType<PSAResultMetaData>(result.MetaData);
        Assert.True(meta.IsCancelled);
        Assert.True(result.IsCancelled);
        Assert.False(result.Evaluate());
    }
}
