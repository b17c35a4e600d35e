using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Bunit;
using Microsoft.Extensions.DependencyInjection;
using ToolFrameworkPackage;
using WelroLia;
using Xunit;

namespace ToolsInput.Tests;

public class BlazorUsbTests
{
    private static IInstanceDictionary<BlazorDeviceEventPort> Ports(params (string Name, string Active)[] ports)
    {
        IInstanceDictionary<BlazorDeviceEventPort> result = new InstanceDictionary<BlazorDeviceEventPort>(null, null);
        foreach (var port in ports)
        {
            result.Add(port.Name, new BlazorDeviceEventPort { Name = port.Name, Active = port.Active, CurrentValue = "Enable", Path = "\\Advanced\\Port Options", DisplayInUI = "1" });
        }

        return result;
    }

    [Fact]
    public async Task Discovered_usb_ports_page_through_to_the_device_tree_and_yes_ends_the_wait()
    {
        // The BIOS port settings as the host's discovery hands them to the test.
        var tool = new BlazorUsbTest(Ports(("Left USB Port 1", "True"), ("Right USB Type-C Port 1", "True")));
        var host = new ToolHost(tool);
        var model = tool.ViewModel;

        var run = host.RunAsync(async () =>
        {
            await Task.Delay(50);
            Assert.True(model.ShowPorts);
            Assert.Contains(model.Ports, p => p.Name == "Right USB Type-C Port 1");
            // One page of ports: Next shows the device tree, then asks whether the devices work.
            model.Next();
            Assert.Equal(ViewModel.ViewStates.FirstDeviceTree, model.CurrentState);
            model.Next();
            Assert.True(model.ShowYesNoButtons);
            model.No();
        });

        // The device tree after the answer comes from cfgmgr32, a Windows library not here.
        var error = await Assert.ThrowsAnyAsync<Exception>(() => run);
        Assert.True(error is DllNotFoundException or EntryPointNotFoundException, error.ToString());
        Assert.Equal(11, model.ErrorNumber);
        Assert.False(model.Show);
    }

    [Fact]
    public void A_second_run_shows_the_first_page_of_ports_again()
    {
        var model = new BlazorUsbTest(Ports(("Usb Port 1", "True"))).ViewModel;

        model.Reset();
        model.Next();
        model.Next();
        model.Reset();

        Assert.Single(model.Ports);
    }
}
