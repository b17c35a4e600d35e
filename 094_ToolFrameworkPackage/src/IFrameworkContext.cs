/*
 * Contract a tool sees while it runs. Its Fire methods report progress, data, prompts and
 * exceptions. It also exposes State, the Cancelling and Cancelled flags and the remaining
 * execution time, and it offers abort, cancel and reboot requests.
 */
using System;

namespace ToolFrameworkPackage;

public interface IFrameworkContext
{
    State State { get; }

    ILocalizeContext LocalizeContext { get; }

    bool Cancelling { get; }

    bool Cancelled { get; }

    string LogData { get; set; }

    void FireUpdateProgress(int percentComplete);

    void FireTestDataReceived(object data);

    void FireTestResultPrompt(object data);

    void FireExceptionRaised(string name, string message, string stackTrace = null);

    string WorkingDirectory { get; }

    void Abort();

    void Cancel();

    void CancelTool();

    ITrace Trace { get;  }

    void AbortTool();

    void Reboot();

    IPlatformContext Platform { get; }

    TimeSpan RemainingExecutionTime { get; }
}
