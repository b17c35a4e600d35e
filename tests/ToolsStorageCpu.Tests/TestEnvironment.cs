using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using ToolFrameworkPackage;

namespace ToolsStorageCpu.Tests;

/// <summary>
/// The framework as the host builds it (026 ToolFramework), running the given tools through the
/// tool loader, staging and ExecuteAsync.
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
        var platform = new Platform(Trace);
        var handler = new WmiHandler();
        var smbios = new Smbios(handler);
        var systemInfo = new SystemInfo(new SystemInformation(handler, smbios), handler, smbios, Trace);
        var services = new ServiceCollection();
        foreach (var tool in tools)
        {
            services.AddTransient(tool.GetType());
            services.AddSingleton(typeof(ITool), tool);
        }

        register?.Invoke(services);

        Framework = new ToolFramework(platform, systemInfo, new SystemLocalizer(Trace), Trace, new ToolFactory(services.BuildServiceProvider()));
    }

    public Trace Trace { get; }

    public ToolFramework Framework { get; }

    public async Task<List<ITestResult>> RunAsync(IEnumerable<ITool> tools, TimeSpan maxDuration, Action<ToolFramework> whileRunning = null, string onlyInstance = null)
    {
        await Framework.ToolLoader.Load(tools);
        foreach (var key in Framework.ToolLoader.ToolContextDictionary.Keys.Where(k => onlyInstance == null || k.Instance == onlyInstance))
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
