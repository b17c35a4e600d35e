using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using ToolFrameworkPackage;

namespace ToolFrameworkPackage.Tests;

/// <summary>
/// The framework as the host builds it (026 ToolFramework.Create), with the tools under test
/// registered for the ToolFactory and History2.
/// </summary>
internal sealed class TestEnvironment
{
    public TestEnvironment(params ITool[] tools)
    {
        Trace = new Trace("tests");
        Platform = new Platform(Trace);
        var handler = new WmiHandler();
        var smbios = new Smbios(handler);
        SystemInfo = new SystemInfo(new SystemInformation(handler, smbios), handler, smbios, Trace);
        Localizer = new SystemLocalizer(Trace);
        var services = new ServiceCollection();
        foreach (var tool in tools)
        {
            services.AddTransient(tool.GetType());
            services.AddSingleton(typeof(ITool), tool);
        }

        Provider = services.BuildServiceProvider();
        Factory = new ToolFactory(Provider);
        Framework = new ToolFramework(Platform, SystemInfo, Localizer, Trace, Factory);
    }

    public Trace Trace { get; }

    public Platform Platform { get; }

    public SystemInfo SystemInfo { get; }

    public SystemLocalizer Localizer { get; }

    public ServiceProvider Provider { get; }

    public ToolFactory Factory { get; }

    public ToolFramework Framework { get; }

    public async Task<List<ITestResult>> RunAsync(IEnumerable<ITool> tools, TimeSpan maxDuration)
    {
        await Framework.ToolLoader.Load(tools);
        foreach (var key in Framework.ToolLoader.ToolContextDictionary.Keys)
        {
            Framework.Stage(key.Id, key.Instance);
        }

        var results = new List<ITestResult>();
        await foreach (var result in Framework.ExecuteAsync(maxDuration, logResults: false))
        {
            results.Add(result);
        }

        return results;
    }
}

/// <summary>
/// An in-process tool: passes when run.
/// </summary>
public class InProcessTool : AssemblyToolBase
{
    public override Guid Id => new("6F2B7A3E-5C1D-4E8F-9A0B-1C2D3E4F5A6B");

    public override string ToolName => "In-process tool";

    public override Task<ITestResult> ExExecute(TimeSpan duration, IFrameworkContext framework, string instance = "", string commandLineArgs = null)
    {
        framework.LogData += "in-process run";
        return Task.FromResult<ITestResult>(new BoolTestResult(true));
    }
}

/// <summary>
/// A process tool: runs the shell, which prints one line and exits with the given code.
/// </summary>
public class ShellTool : ProcessToolWrapperBase
{
    public ShellTool()
    {
        DefaultProgramName = "/bin/sh";
    }

    public override Guid Id => new("0A1B2C3D-4E5F-4061-8273-94A5B6C7D8E9");

    public override string ToolName => "Shell tool";

    public override bool HandlesDuration => true;

    public int ExitWith { get; set; }

    public List<string> Output { get; } = new();

    public override string GetDefaultCommandLineArgs(TimeSpan duration, string logFile = null, string instance = null) =>
        $"-c \"echo shell-run; exit {ExitWith}\"";

    public override void OutputDataReceived(string data)
    {
        if (data != null)
        {
            lock (Output)
            {
                Output.Add(data);
            }
        }
    }
}
