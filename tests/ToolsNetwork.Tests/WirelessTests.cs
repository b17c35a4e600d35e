extern alias WirelessStress;
extern alias CdxWifiRom;

using System;
using System.Collections.Generic;
using System.Linq;
using ToolFrameworkPackage;
using ToolFrameworkPackage.NativeWifi;
using Xunit;
using WirelessResultMetaData = WirelessStress::WelroLia.WirelessResultMetaData;
using WirelessStressTest = WirelessStress::WelroLia.WirelessStressTest;

namespace ToolsNetwork.Tests;

/// <summary>
/// 017 WirelessStressTest and 118 CDXWirelessROMTest are offered only where a Wi-Fi adapter is
/// found; the stress test's result code tells pass, fail and cancel apart.
/// </summary>
public class WirelessTests
{
    [Fact]
    public void WirelessStressTestIsOfferedOnlyWithAWifiAdapter()
    {
        var interfaces = new InstanceDictionary<WlanClient.WlanInterface>();

        Assert.True(new WirelessStressTest(interfaces, TestEnvironment.Adapters()).ExPreInstall());
        Assert.False(new WirelessStressTest(interfaces, TestEnvironment.Adapters(wifi: false)).ExPreInstall());
    }

    [Theory]
    [InlineData(true, false, 0, "b0")]
    [InlineData(false, true, 0, "b2")]
    [InlineData(false, false, 1, "b1")]
    public void StressResultTellsPassCancelAndFailApart(bool passed, bool cancelled, int toolError, string code)
    {
        var meta = new WirelessResultMetaData(passed, cancelled, WirelessResultMetaData.ToolName.Wireless, passed);

        Assert.Equal(toolError, meta.ToolError);
        Assert.Equal(code, meta.CeementResult);
    }

    [Fact]
    public void CdxWirelessRomTestListsOnlyWifiAdapters()
    {
        var adapters = new HardwareData<NetworkDevice>();
        adapters.UpdateData(TestEnvironment.Adapters().Values);
        var tool = new CdxWifiRom::WelroLia.CDXWirelessROMTest(new ToolGuids(), adapters);

        Assert.True(tool.ExPreInstall());
        Assert.Equal("Intel(R) Wi-Fi 6 AX2017", Assert.Single(tool.Instances));

        adapters.UpdateData(TestEnvironment.Adapters(wifi: false).Values);
        Assert.False(tool.ExPreInstall());
    }

    private sealed class ToolGuids : IToolGuids
    {
        public Dictionary<string, Guid> Guids { get; } = new() { ["CDXWirelessROMTest"] = new Guid("7C60D3B6-B18F-4EC0-AD52-AF918F7F6E65") };

        public Guid GetGuid(string name) => Guids[name];
    }
}
