using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.JSInterop;
using ToolFrameworkPackage;
using WelroLia;
using Xunit;

namespace ToolsStorageCpu.Tests;

/// <summary>
/// 003 GPUStressTest: install asks the page's script module for WebGL; the run lasts until the
/// user cancels it from the view (FrameworkContext.Cancel), which ends it as a pass.
/// </summary>
public class GpuStressTests
{
    [Fact]
    public async Task RunsUntilTheUserCancelsAndPasses()
    {
        var module = new ScriptModule();
        var js = Task.FromResult<IJSRuntime>(new ScriptRuntime(module));
        var tool = new GPUStressTest(js);
        var env = new TestEnvironment(s => s.AddSingleton(js), tool);

        var result = Assert.Single(await env.RunAsync(new ITool[] { tool }, TimeSpan.FromMinutes(1), _ => tool.FrameworkContext.Cancel()));

        Assert.Equal(State.Passed, result.ExecutionState);
        Assert.Contains("isWebGLAvailable", module.Calls);
        Assert.Equal("./_content/GPUStressTest/WelroLia.GPUStressTest.razor.js", module.Path);
    }

    [Fact]
    public void InstallCheckReturnsWhenCalledOnTheHostsBusyContext()
    {
        var tool = new GPUStressTest(Task.FromResult<IJSRuntime>(new ScriptRuntime(new ScriptModule { AnswersLater = true })));
        bool? supported = null;
        var host = new Thread(() =>
        {
            SynchronizationContext.SetSynchronizationContext(new BusyHostContext());
            supported = tool.ExPreInstall();
        }) { IsBackground = true };
        host.Start();

        Assert.True(host.Join(TimeSpan.FromSeconds(10)));
        Assert.True(supported);
    }

    /// <summary>
    /// A host's single-threaded context whose thread stays busy: what is posted to it never runs.
    /// </summary>
    private sealed class BusyHostContext : SynchronizationContext
    {
        public override void Post(SendOrPostCallback d, object state) { }
    }

    /// <summary>
    /// The page's JS runtime as the WebView gives it: "import" loads the tool's module.
    /// </summary>
    private sealed class ScriptRuntime(ScriptModule module) : IJSRuntime
    {
        public ValueTask<TValue> InvokeAsync<TValue>(string identifier, object[] args) => InvokeAsync<TValue>(identifier, CancellationToken.None, args);

        public ValueTask<TValue> InvokeAsync<TValue>(string identifier, CancellationToken cancellationToken, object[] args)
        {
            module.Path = (string)args[0];
            return ValueTask.FromResult((TValue)(object)module);
        }
    }

    /// <summary>
    /// The module of a WebGL-capable page.
    /// </summary>
    private sealed class ScriptModule : IJSObjectReference
    {
        public string Path { get; set; }

        public List<string> Calls { get; } = new();

        public bool AnswersLater { get; init; }

        public ValueTask<TValue> InvokeAsync<TValue>(string identifier, object[] args) => InvokeAsync<TValue>(identifier, CancellationToken.None, args);

        public ValueTask<TValue> InvokeAsync<TValue>(string identifier, CancellationToken cancellationToken, object[] args)
        {
            Calls.Add(identifier);
            return AnswersLater ? new ValueTask<TValue>(Task.Delay(10).ContinueWith(_ => (TValue)(object)true)) : ValueTask.FromResult((TValue)(object)true);
        }

        public ValueTask DisposeAsync() => ValueTask.CompletedTask;
    }
}
