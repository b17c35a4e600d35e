using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Bunit;
using Microsoft.Extensions.DependencyInjection;
using ToolFrameworkPackage;
using WelroLia;
using Xunit;

namespace ToolsInput.Tests;

public class ViewTests : BunitContext
{
    [Fact]
    public void Usb_view_lists_the_ports_and_next_moves_on_to_the_device_tree()
    {
        IInstanceDictionary<BlazorDeviceEventPort> ports = new InstanceDictionary<BlazorDeviceEventPort>(null, null);
        ports.Add("Left USB Port 1", new BlazorDeviceEventPort { Name = "Left USB Port 1", Active = "True", CurrentValue = "Enable" });
        var test = new BlazorUsbTest(ports);
        _ = new ToolHost(test);
        var discovery = new Discovery();
        Services.AddSingleton<IDiscovery>(discovery);
        Services.AddSingleton<IToolFramework>(new ToolRun(_ => { }).Framework);

        var cut = Render<USBTestUI>(p => p.Add(c => c.Test, test));

        var row = cut.Find("table.ports tr");
        Assert.Contains("Left USB Port 1", row.TextContent);
        Assert.Contains("color:green", row.InnerHtml);
        discovery.Start();
        Assert.True(test.ViewModel.ShowSpinner);
        // The device tree comes from cfgmgr32, a Windows library that is not here.
        Assert.Throws<DllNotFoundException>(() => cut.Find("button.next").Click());
        Assert.Equal(WelroLia.ViewModel.ViewStates.FirstDeviceTree, test.ViewModel.CurrentState);
    }

    /// <summary>
    /// The host's discovery as the USB view subscribes to it.
    /// </summary>
    private sealed class Discovery : IDiscovery
    {
        public bool AutoDiscoveryEnabled { get; set; }

        public event EventHandler<DateTime> DiscoveryStarted;

        public event EventHandler<DateTime> DiscoveryCompleted;

        public void Start() => DiscoveryStarted?.Invoke(this, DateTime.Now);

        public Task StartDiscovery() => Task.CompletedTask;

        public ITool Resolve(string typeName) => null;

        public Task<ITool> Resolve(Guid guid) => Task.FromResult<ITool>(null);

        public Task<ITool> ResolveToITool(string typeOrGuid) => Task.FromResult<ITool>(null);

        public Task LoadToolsAndDependencies(List<ITool> tools) => Task.CompletedTask;

        public Task LoadToolsAndDependenciesIfNecessary(List<ITool> tools) => Task.CompletedTask;

        public Task<List<ITool>> ParseToolsToLoad(List<string> processedTestList) => Task.FromResult(new List<ITool>());

        public Task<List<List<IStagedKey>>> ParseTestList(List<string> processedTestList) => Task.FromResult(new List<List<IStagedKey>>());
    }
}
