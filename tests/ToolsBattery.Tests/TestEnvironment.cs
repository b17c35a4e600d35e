using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using ToolFrameworkPackage;
using System.Management;

namespace ToolsBattery.Tests;

/// <summary>
/// The framework as the host builds it (026 ToolFramework) over the WMI stand-in's machine
/// description, running tools through the tool loader, staging and ExecuteAsync.
/// </summary>
internal sealed class TestEnvironment
{
    public TestEnvironment(params ITool[] tools) : this(null, tools)
    {
    }

    /// <summary>
    /// The factory builds one tool per instance from the service provider, so each tool type and
    /// what its constructor takes are registered.
    /// </summary>
    public TestEnvironment(Action<IServiceCollection> register, params ITool[] tools)
    {
        Trace = new Trace("tests");
        Platform = new Platform(Trace);
        Wmi = new WmiHandler();
        Smbios = new Smbios(Wmi);
        SystemInformation = new SystemInformation(Wmi, Smbios);
        SystemInfo = new SystemInfo(SystemInformation, Wmi, Smbios, Trace);
        var services = new ServiceCollection();
        foreach (var tool in tools)
        {
            services.AddTransient(tool.GetType());
            services.AddSingleton(typeof(ITool), tool);
        }

        register?.Invoke(services);

        Framework = new ToolFramework(Platform, SystemInfo, new SystemLocalizer(Trace), Trace, new ToolFactory(services.BuildServiceProvider()));
    }

    public Trace Trace { get; }

    public Platform Platform { get; }

    public WmiHandler Wmi { get; }

    public Smbios Smbios { get; }

    public SystemInformation SystemInformation { get; }

    public SystemInfo SystemInfo { get; }

    public ToolFramework Framework { get; }

    /// <summary>
    /// The batteries of the machine description (WMI Win32_Battery), numbered from 1 as the
    /// host's battery discovery numbers them. The discovery itself reads its WMI class names from
    /// an encoded table that is not in the repo, so it finds none here.
    /// </summary>
    public static HardwareData<IBattery> Batteries()
    {
        var batteries = new HardwareData<IBattery>();
        var instance = 1;
        var list = new List<IBattery>();
        foreach (var b in new ManagementObjectSearcher("SELECT * FROM Win32_Battery").Get())
        {
            list.Add(new Battery
            {
                InstanceId = instance++,
                DeviceName = b["DeviceID"]?.ToString(),
                Location = b["Name"]?.ToString(),
                SerialNumber = b["DeviceID"]?.ToString(),
                IsPresent = true,
            });
        }

        batteries.UpdateData(list);
        return batteries;
    }

    public async Task<List<ITestResult>> RunAsync(IEnumerable<ITool> tools, TimeSpan maxDuration, Action<ToolFramework> whileRunning = null)
    {
        await Framework.ToolLoader.Load(tools);
        foreach (var key in Framework.ToolLoader.ToolContextDictionary.Keys)
        {
            Framework.Stage(key.Id, key.Instance);
        }

        var results = new List<ITestResult>();
        var running = Task.Run(async () =>
        {
            await foreach (var result in Framework.ExecuteAsync(maxDuration, logResults: false))
            {
                results.Add(result);
            }
        });
        if (whileRunning != null)
        {
            await Task.Delay(300);
            whileRunning(Framework);
        }

        await running;
        return results;
    }
}

/// <summary>
/// The host's tool ids (004 registers them through IToolGuids); the product's table is encoded.
/// </summary>
internal sealed class TestGuids : IToolGuids
{
    public Dictionary<string, Guid> Guids { get; } = new Dictionary<string, Guid>();

    public Guid GetGuid(string name) => new Guid(System.Security.Cryptography.MD5.HashData(System.Text.Encoding.UTF8.GetBytes(name)));
}
