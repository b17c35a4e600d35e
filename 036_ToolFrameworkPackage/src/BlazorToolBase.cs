/*
 * Loads a JavaScript module stored next to the derived type's Razor component and forwards calls
 * to it, importing it on first use and caching the reference until disposal. It also provides a
 * pause gate: PauseExecution hands out a task that stays pending until ContinueExecution completes
 * it. GuiLoadComplete, ExCancel and ExAbort each release that gate.
 */
using System;
using System.Threading.Tasks;
using ToolFrameworkPackage;
using Microsoft.JSInterop;

public abstract class BlazorToolBase<T> : ToolBase, IAsyncDisposable
{
    private TaskCompletionSource _TestCompleted;

    private readonly Task<IJSRuntime> _jsRuntimeTask;
    private IJSObjectReference? _module;


    private readonly string _path;

    public BlazorToolBase(Task<IJSRuntime> jsRuntimeTask)
    {
        _jsRuntimeTask = jsRuntimeTask;
        var fullName = GetType();
        var assemblyName = fullName.Assembly.GetName().Name;
        // For a type named A.B in assembly C this gives "./_content/C/A.B.razor.js".
        _path = $"./_content/{assemblyName}/{fullName.FullName}.razor.js";
    }

    public async ValueTask InvokeVoidAsync(string identifier, params object[] args)
    {
        var module = await GetModuleAsync();
        if (module is null) return;

        // The returned task is discarded, so this method finishes once the call is started, not
        // when the JavaScript function returns.
        _ = module.InvokeVoidAsync(identifier, args);
    }

    public async ValueTask<R?> InvokeAsync<R>(string identifier, params object[] args)
    {
        var module = await GetModuleAsync();
        return await module.InvokeAsync<R>(identifier, args);
    }

    public override Type GuiType => typeof(T);

    public override string GuiHtml => "";

    public override string GuiJavascript => "";


    public Task PauseExecution()
    {
        // Each pause replaces the source, so ContinueExecution only completes the task from the
        // most recent pause.
        _TestCompleted = new TaskCompletionSource(); //reset the completion
        return _TestCompleted.Task;
    }
    public void ContinueExecution()
    {
        // With no pause yet this does nothing, and TrySetResult makes repeated calls harmless.
        _TestCompleted?.TrySetResult();
    }
    public void GuiLoadComplete()
    {
        ContinueExecution();
    }
    
    public override bool ExCancel()
    {
        ContinueExecution();
        return true;
    }

    public override bool ExAbort()
    {
        ContinueExecution();
        return true;
    }

    private async Task<IJSObjectReference> GetModuleAsync()
    {
        var jsRuntime = await _jsRuntimeTask;
        // The module is imported on the first call only and reused after that.
        _module ??= await jsRuntime.InvokeAsync<IJSObjectReference>("import", _path);
        return _module;
    }

    public virtual async ValueTask DisposeAsync()
    {
        if (_module is not null)
        {
            await _module.DisposeAsync();
            // Clearing the reference means any later call imports the module again.
            _module = null;
        }
    }
}
