using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ToolFrameworkPackage;

namespace ToolsNetwork.Tests;

/// <summary>
/// Runs one tool through its own Ex* lifecycle as 026 ToolContext calls it after install (execute,
/// cancel and abort of the tool), for a tool this machine's architecture keeps from installing.
/// </summary>
internal sealed class ToolHost : IFrameworkContext
{
    private readonly ITool tool;

    public ToolHost(ITool tool)
    {
        this.tool = tool;
        LocalizeContext = new SystemLocalizer(Trace);
        ((ToolBase)tool).FrameworkContext = this;
    }

    public List<object> Data { get; } = new();

    public List<object> Prompts { get; } = new();

    public State State { get; private set; } = State.Staged;

    public ILocalizeContext LocalizeContext { get; }

    public bool Cancelling => State == State.Cancelling;

    public bool Cancelled => State == State.Cancelled;

    public string LogData { get; set; } = string.Empty;

    public string WorkingDirectory => AppContext.BaseDirectory;

    public ITrace Trace { get; } = new ToolFrameworkPackage.Trace("tests");

    public IPlatformContext Platform => null;

    public TimeSpan RemainingExecutionTime => TimeSpan.FromMinutes(1);

    /// <summary>
    /// Runs once the tool has been told to cancel, before CancelTool returns to the tool.
    /// </summary>
    public Action AfterCancelTool { get; set; }

    public async Task<ITestResult> RunAsync(Func<Task> page)
    {
        State = State.Running;
        var run = tool.ExExecute(TimeSpan.FromMinutes(1), this, string.Empty);
        await page();
        return await run.WaitAsync(TimeSpan.FromSeconds(20));
    }

    public async Task<object> WaitForDataAsync(int count = 1)
    {
        for (var i = 0; i < 200 && Data.Count < count; i++)
        {
            await Task.Delay(25);
        }

        return Data[count - 1];
    }

    public void FireUpdateProgress(int percentComplete)
    {
    }

    public void FireTestDataReceived(object data) => Data.Add(data);

    public void FireTestResultPrompt(object data) => Prompts.Add(data);

    public void FireExceptionRaised(string name, string message, string stackTrace = null) => LogData += message;

    public void Abort() => AbortTool();

    public void Cancel() => CancelTool();

    public void CancelTool()
    {
        State = State.Cancelling;
        tool.ExCancel();
        AfterCancelTool?.Invoke();
    }

    public void AbortTool()
    {
        State = State.Aborting;
        tool.ExAbort();
    }

    public void Reboot()
    {
    }

}
