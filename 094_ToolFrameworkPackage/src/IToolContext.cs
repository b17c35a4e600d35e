/*
 * Extends IFrameworkContext with the lifetime of one ITool instance: staging runs by sequence and
 * instance, installing, executing, suspending and resuming, and tracking elapsed time. Suspend
 * returns a string and Resume accepts one. The context is IDisposable and offers Clone. Execute
 * defaults to sequence 0 and an empty instance, which matches ToolFrameworkKey's constructor
 * defaults.
 */
using System.Collections.Generic;
using System;
using System.Threading.Tasks;

namespace ToolFrameworkPackage;

public interface IToolContext : IFrameworkContext, IDisposable
{
    string Instance { get; }

    IEnumerable<IStaged> StagedTools { get; }

    bool IsStaged(int sequence, string instance);

    void Stage(int sequence, string instance, TimeSpan duration);

    void UnStage(int sequence, string instance);

    void UnStage();
        
    ITool Tool { get; set; }

    void Reset();

    int PercentComplete { get; }

    Task<bool> Install();

    Task<bool> Uninstall();

    Task<ITestResult> Execute(TimeSpan duration, int sequence = 0, string instance = "", string commandLineArgs = null);

    string Suspend();

    void Resume(string state);

    TimeSpan ElapsedTime { get; }

    DateTime StartTime { get; set; }

    object Clone();
}
