using System.Threading.Tasks;
using ToolFrameworkPackage;
using ToolFrameworkPackage.AlneTo;
using WelroLia;
using Xunit;

namespace ToolsBattery.Tests;

/// <summary>
/// The UEFI tests (095 thermal, 069 memory) are offered only where the firmware diagnostics are
/// installed on the EFI partition; this machine has none, so their support checks refuse them.
/// </summary>
public class UefiTests
{
    private static BackgroundInit<DiagnosticsManager> Diagnostics(TestEnvironment env)
    {
        var manager = new DiagnosticsManager(new SystemLocalizer(env.Trace), env.Smbios, new AlneTo(), env.SystemInformation.HpProductFamily, env.SystemInfo);
        return new BackgroundInit<DiagnosticsManager>(manager, Task.CompletedTask);
    }

    [Fact]
    public void UefiThermalTestIsNotOfferedWithoutFirmwareDiagnostics()
    {
        var env = new TestEnvironment();
        var tool = new UefiThermalTest(new TestGuids(), Diagnostics(env), env.Platform, env.SystemInformation.HpProductFamily);

        Assert.False(tool.ExPreInstall());
    }

    [Fact]
    public void UefiMemoryTestIsNotOfferedWithoutFirmwareDiagnostics()
    {
        var env = new TestEnvironment();
        var tool = new UefiMemoryTest(new TestGuids(), Diagnostics(env), env.SystemInformation.HpProductFamily, new AlneTo(), env.Platform);

        Assert.False(tool.ExPreInstall());
    }
}
