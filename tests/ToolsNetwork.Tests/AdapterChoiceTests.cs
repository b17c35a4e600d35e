extern alias Wireless;
extern alias Ping2;

using System;
using System.Linq;
using System.Threading.Tasks;
using ToolFrameworkPackage;
using ToolFrameworkPackage.NativeWifi;
using Xunit;

namespace ToolsNetwork.Tests;

/// <summary>
/// 042 WirelessTest is offered where a Wi-Fi adapter is found; 060 PingTest2 pings over wired
/// adapters only and leaves out the three Intel adapters its PCI filter names.
/// </summary>
public class AdapterChoiceTests
{
    [Fact]
    public void WirelessTestIsOfferedOnlyWithAWifiAdapter()
    {
        var interfaces = new InstanceDictionary<WlanClient.WlanInterface>();

        Assert.True(new Wireless::WelroLia.WirelessTest(interfaces, TestEnvironment.Adapters()).ExPreInstall());
        Assert.False(new Wireless::WelroLia.WirelessTest(interfaces, TestEnvironment.Adapters(wifi: false)).ExPreInstall());
    }

    [Fact]
    public void PingTest2TakesWiredAdaptersOutsideItsPciFilter()
    {
        var adapters = TestEnvironment.Adapters();
        adapters["Ethernet 2"] = new NetworkDevice { Name = "Intel(R) Ethernet", AdapterIndex = 4, PnpDeviceId = @"PCI\VEN_8086&DEV_37CC&SUBSYS_81C6103C&REV_10" };

        var tool = new Ping2::WelroLia.PingTest2(adapters);

        Assert.True(tool.ExPreInstall());
        Assert.Equal(new[] { "Ethernet" }, tool.Instances);
        Assert.False(new Ping2::WelroLia.PingTest2(TestEnvironment.Adapters(wired: false)).ExPreInstall());
    }

    [Fact]
    public async Task PingTest2ReportsCancelAtThePromptAsCancelled()
    {
        var tool = new Ping2::WelroLia.PingTest2(TestEnvironment.Adapters());
        var host = new ToolHost(tool);
        var run = tool.ExExecute(TimeSpan.FromMinutes(1), host, "Ethernet");
        // The framework may finish the run before the tool's cancel handler goes on.
        host.AfterCancelTool = () => run.Wait(TimeSpan.FromSeconds(10));
        await host.WaitForDataAsync();

        await tool.GuiEventReceived("{\"Description\":\"cancel\"}");

        Assert.Equal(State.Cancelled, (await run.WaitAsync(TimeSpan.FromSeconds(20))).ExecutionState);
    }
}
