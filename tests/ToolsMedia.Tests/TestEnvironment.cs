using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using ToolFrameworkPackage;

namespace ToolsMedia.Tests;

/// <summary>
/// The framework as the host builds it (026 ToolFramework over a ToolFactory), running the given
/// tool through the tool loader, staging and ExecuteAsync while the page answers.
/// </summary>
internal sealed class TestEnvironment
{
    public TestEnvironment(ITool tool, Action<IServiceCollection> register = null)
    {
        Trace = new Trace("tests");
        var handler = new WmiHandler();
        var smbios = new Smbios(handler);
        var systemInfo = new SystemInfo(new SystemInformation(handler, smbios), handler, smbios, Trace);
        var services = new ServiceCollection();
        services.AddSingleton(typeof(ITool), tool);
        register?.Invoke(services);
        Tool = tool;
        Framework = new ToolFramework(new Platform(Trace), systemInfo, new SystemLocalizer(Trace), Trace, new ToolFactory(services.BuildServiceProvider()));
        Framework.TestDataReceivedEvent.Subscribe(new Observer<TestDataReceived>(e => Data.Add(e.Data)));
    }

    public ITool Tool { get; }

    public Trace Trace { get; }

    public ToolFramework Framework { get; }

    public List<object> Data { get; } = new();

    public async Task<ITestResult> RunAsync(Func<ToolFramework, Task> page)
    {
        await Framework.ToolLoader.Load(new[] { Tool });
        foreach (var key in Framework.ToolLoader.ToolContextDictionary.Keys)
        {
            Framework.Stage(key.Id, key.Instance);
        }

        ITestResult last = null;
        var running = Task.Run(async () =>
        {
            await foreach (var result in Framework.ExecuteAsync(TimeSpan.FromSeconds(30), logResults: false))
            {
                last = result;
            }
        });
        await page(Framework);
        await running.WaitAsync(TimeSpan.FromSeconds(20));
        return last;
    }

    public async Task WaitForDataAsync(Func<object, bool> match)
    {
        for (var i = 0; i < 200 && !Data.ToArray().Any(match); i++)
        {
            await Task.Delay(25);
        }
    }

    private sealed class Observer<T>(Action<T> next) : IObserver<T>
    {
        public void OnCompleted()
        {
        }

        public void OnError(Exception error)
        {
        }

        public void OnNext(T value) => next(value);
    }
}

internal sealed class TestGuids : IToolGuids
{
    public Dictionary<string, Guid> Guids { get; } = new()
    {
        ["AudioInputOutputTest"] = new Guid("1C0A7D50-5B29-4E6A-8DFC-4B3A2A190E01"),
        ["ThermalProfileCheckOCC"] = new Guid("2D1B8E61-6C3A-4F7B-9E0D-5A4C3B2A1F02"),
    };

    public Guid GetGuid(string name) => Guids.TryGetValue(name, out var guid) ? guid : Guid.Empty;
}
