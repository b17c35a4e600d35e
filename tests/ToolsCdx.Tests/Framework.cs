using System;
using System.ComponentModel;
using System.Threading.Tasks;
using ToolFrameworkPackage;

namespace ToolsCdx.Tests;

/// <summary>
/// What the framework hands a running tool (its tool context): the language, the log data the
/// tool adds, progress, and cancel requests. The CDX tools' own texts are hidden (their string
/// tables' data is not in the repo), so their ToolName throws and the framework's tool loader
/// can't take them in; the tests drive their Ex* lifecycle the way the framework does.
/// </summary>
internal sealed class Framework : IFrameworkContext
{
    public Framework(string language = "English")
    {
        LocalizeContext = new LanguageContext { Language = language };
    }

    public State State => State.Running;

    public ILocalizeContext LocalizeContext { get; }

    public bool Cancelling { get; private set; }

    public bool Cancelled { get; private set; }

    public string LogData { get; set; } = string.Empty;

    public int Progress { get; private set; }

    public void FireUpdateProgress(int percentComplete) => Progress = percentComplete;

    public void FireTestDataReceived(object data)
    {
    }

    public void FireTestResultPrompt(object data)
    {
    }

    public void FireExceptionRaised(string name, string message, string stackTrace = null)
    {
    }

    public string WorkingDirectory => AppContext.BaseDirectory;

    public void Abort() => Cancel();

    public void Cancel()
    {
        Cancelling = true;
        Cancelled = true;
    }

    public void CancelTool() => Cancel();

    public ITrace Trace => null;

    public void AbortTool() => Cancel();

    public void Reboot()
    {
    }

    public IPlatformContext Platform => null;

    public TimeSpan RemainingExecutionTime => TimeSpan.FromMinutes(1);

    /// <summary>
    /// Install, then execute on one instance, as the framework's tool context does.
    /// </summary>
    public static async Task<ITestResult> RunAsync(ToolBase tool, Framework framework, string instance = "")
    {
        tool.FrameworkContext = framework;
        return await tool.ExExecute(TimeSpan.FromMinutes(1), framework, instance);
    }

    private sealed class LanguageContext : ILocalizeContext
    {
        public string Language { get; set; }

        public bool IsRTL => false;

        public event PropertyChangedEventHandler LanguageChanged { add { } remove { } }
    }
}
