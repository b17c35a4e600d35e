using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using ToolFrameworkPackage;

namespace ToolsInput.Tests;

/// <summary>
/// The framework as the host builds it (026 ToolFramework, ToolFactory over the service
/// provider, tools registered as 004 AddWrapper does), running one tool; the test answers as the
/// tool's page does, through the framework's test-data event and FireTestEvent.
/// </summary>
internal sealed class ToolRun
{
    public ToolRun(Action<IServiceCollection> register)
    {
        Trace = new Trace("tests");
        var handler = new WmiHandler();
        Smbios = new Smbios(handler);
        var systemInfo = new SystemInfo(new SystemInformation(handler, Smbios), handler, Smbios, Trace);
        var services = new ServiceCollection();
        services.AddSingleton<IToolGuids>(new TestGuids());
        services.AddSingleton(Smbios);
        services.AddSingleton<IHpProductFamily>(new HpProductFamily(Smbios));
        register(services);
        Provider = services.BuildServiceProvider();
        Framework = new ToolFramework(new Platform(Trace), systemInfo, new SystemLocalizer(Trace), Trace, new ToolFactory(Provider));
        Framework.TestDataReceivedEvent.Subscribe(new Observer<TestDataReceived>(e => Data.Add(e)));
        Framework.FireTestResultPromptEvent.Subscribe(new Observer<TestResultPrompt>(e => Prompts.Add(e)));
    }

    public Trace Trace { get; }

    public Smbios Smbios { get; }

    public ServiceProvider Provider { get; }

    public ToolFramework Framework { get; }

    public List<TestDataReceived> Data { get; } = new();

    public List<TestResultPrompt> Prompts { get; } = new();

    /// <summary>
    /// Loads and stages the registered tools, runs them and, while they run, lets the page answer.
    /// </summary>
    public async Task<ITestResult> RunAsync(Func<ToolFramework, Task> page)
    {
        await Framework.ToolLoader.Load(Provider.GetServices<ITool>());
        foreach (var key in Framework.ToolLoader.ToolContextDictionary.Keys)
        {
            Framework.Stage(key.Id, key.Instance);
        }

        ITestResult last = null;
        var run = Task.Run(async () =>
        {
            await foreach (var result in Framework.ExecuteAsync(TimeSpan.FromSeconds(30), logResults: false))
            {
                last = result;
            }
        });
        await page(Framework);
        await run.WaitAsync(TimeSpan.FromSeconds(20));
        return last;
    }

    /// <summary>
    /// Waits until the running tool has sent the page its data.
    /// </summary>
    public async Task<TestDataReceived> WaitForDataAsync(int count = 1)
    {
        for (var i = 0; i < 200 && Data.Count < count; i++)
        {
            await Task.Delay(25);
        }

        return Data[count - 1];
    }

    private sealed class Observer<T> : IObserver<T>
    {
        private readonly Action<T> next;

        public Observer(Action<T> next) => this.next = next;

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
        ["DragAndDropTest"] = new Guid("2D1B8E61-6C3A-4F7B-9E0D-5A4C3B2A1F10"),
        ["LongKeyboardTest"] = new Guid("3E2C9F72-7D4B-4A8C-8F1E-6B5D4C3B2A21"),
        ["BlazorPointerTest"] = new Guid("4F3DA083-8E5C-4B9D-9A2F-7C6E5D4C3B32"),
        ["PointerTest"] = new Guid("5A4EB194-9F6D-4CAE-8B30-8D7F6E5D4C43"),
        ["MouseWheelTest"] = new Guid("6B5FC2A5-A07E-4DBF-9C41-9E807F6E5D54"),
    };

    Dictionary<string, Guid> IToolGuids.Guids => Guids;

    public Guid GetGuid(string name) => Guids[name];
}
