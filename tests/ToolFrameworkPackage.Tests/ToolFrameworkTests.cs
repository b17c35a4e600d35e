using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.Threading.Tasks;
using Xunit;

namespace ToolFrameworkPackage.Tests;

public class ToolFrameworkTests
{
    [Fact]
    public async Task ToolsCreatedByFactoryRunThroughFrameworkIntoHistory()
    {
        var env = new TestEnvironment(new InProcessTool(), new ShellTool());
        var inProcess = env.Factory.Create(new InProcessTool());
        var shell = (ShellTool)env.Factory.Create(new ShellTool());

        var results = await env.RunAsync(new[] { inProcess, shell }, TimeSpan.FromSeconds(30));

        Assert.Equal(2, results.Count);
        Assert.All(results, r => Assert.Equal(State.Passed, r.ExecutionState));
        Assert.Contains("shell-run", shell.Output);

        var history = new History2(env.Platform, new LocalizedSystemInfo(env.SystemInfo, env.Trace), env.SystemInfo, env.Framework, env.Localizer, env.Provider);
        await history.LogReading(results);
        var record = Assert.Single(history.Records, r => r.Id == shell.Id);
        Assert.Equal(State.Passed, record.Result);
        Assert.True(history.GetLastResult(inProcess.Id));
    }

    [Fact]
    public async Task RecordsLoggedWithASessionAreFoundBySession()
    {
        var env = new TestEnvironment(new InProcessTool());
        var results = await env.RunAsync(new[] { new InProcessTool() }, TimeSpan.FromSeconds(30));
        var history = new History2(env.Platform, new LocalizedSystemInfo(env.SystemInfo, env.Trace), env.SystemInfo, env.Framework, env.Localizer, env.Provider);
        var session = new SessionData { SessionId = Guid.NewGuid().ToString(), LaunchPoint = 1 };

        await history.LogReading(results, session);

        Assert.Single(history.GetRecords(session));
    }

    [Fact]
    public async Task FailingProcessToolIsRecordedAsFailed()
    {
        var env = new TestEnvironment(new ShellTool());
        var shell = new ShellTool { ExitWith = 3 };

        var result = Assert.Single(await env.RunAsync(new[] { shell }, TimeSpan.FromSeconds(30)));

        Assert.Equal(State.Failed, result.ExecutionState);
        Assert.Equal(3, shell.ExitCode);
    }

    [Fact]
    public async Task UninstallRemovesEveryInstanceOfTheTool()
    {
        var env = new TestEnvironment(new InProcessTool());
        var tool = new InProcessTool();
        tool.Instances.Add("first");
        tool.Instances.Add("second");
        await env.Framework.ToolLoader.Load(new[] { tool });
        Assert.Equal(2, env.Framework.ToolLoader.ToolContextDictionary.Count);

        Assert.True(await env.Framework.ToolLoader.UnInstall(new[] { tool }));

        Assert.Empty(env.Framework.ToolLoader.ToolContextDictionary);
    }

    [Fact]
    public async Task LoadingAnInstancedToolAgainDoesNotInstallItAgain()
    {
        var env = new TestEnvironment(new InProcessTool());
        var first = new InProcessTool();
        first.Instances.Add("first");
        await env.Framework.ToolLoader.Load(new[] { first });
        var again = new InProcessTool();
        again.Instances.Add("first");

        await env.Framework.ToolLoader.Load(new[] { again });

        Assert.Equal(State.NoInstall, ((ToolContext)again.FrameworkContext).InstallationState);
    }

    [Fact]
    public void StripNonValidXmlCharactersDropsALoneSurrogate()
    {
        Assert.Equal("ab", ToolUtilities.StripNonValidXmlCharacters("a\uD800b"));
    }

    [Fact]
    public void ExtractResourceFilesCreatesAResourcesFolderThatDoesNotExistYet()
    {
        var root = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        var dir = Path.Combine(root, "tool.resources");
        try
        {
            ToolUtilities.ExtractResourceFiles(typeof(ToolFrameworkTests).Assembly, dir);

            Assert.True(Directory.Exists(dir));
        }
        finally
        {
            if (Directory.Exists(root)) Directory.Delete(root, true);
        }
    }

    [Fact]
    public async Task RerunOfACancelledToolUnderALockNameIsSkipped()
    {
        var tool = new CancelledTool();
        var env = new TestEnvironment(tool);
        Assert.Equal(State.Cancelled, Assert.Single(await env.RunAsync(new[] { tool }, TimeSpan.FromSeconds(30))).ExecutionState);
        env.Framework.Director = DispatchProxy.Create<IDirector, LockNameDirector>();
        var context = Assert.Single(env.Framework.ToolLoader.ToolContextDictionary.Values);

        var result = await context.Execute(TimeSpan.FromSeconds(30), 0, string.Empty);

        Assert.False(result.Evaluate());
        Assert.Equal(1, tool.Runs);
    }

    [Fact]
    public async Task SuspendWithTwoInstancesOfOneToolKeepsOneStatePerTool()
    {
        var env = new TestEnvironment(new InProcessTool());
        var tool = new InProcessTool();
        tool.Instances.Add("first");
        tool.Instances.Add("second");
        await env.Framework.ToolLoader.Load(new[] { tool });

        var state = env.Framework.Suspend();

        Assert.Equal(tool.Id, Assert.Single(state).Key);
    }

    [Fact]
    public async Task ScannedAssemblyWithAnUnresolvableDependencyStillLoadsItsTools()
    {
        var dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        try
        {
            var missing = new PersistedAssemblyBuilder(new AssemblyName("MissingDependency"), typeof(object).Assembly);
            var missingBase = missing.DefineDynamicModule("MissingDependency").DefineType("MissingBase", TypeAttributes.Public);
            missingBase.DefineDefaultConstructor(MethodAttributes.Public);
            missingBase.CreateType();
            var scanned = new PersistedAssemblyBuilder(new AssemblyName("ScannedTools"), typeof(object).Assembly);
            var module = scanned.DefineDynamicModule("ScannedTools");
            var broken = module.DefineType("Broken", TypeAttributes.Public, missingBase);
            broken.DefineDefaultConstructor(MethodAttributes.Public);
            broken.CreateType();
            var scannedTool = module.DefineType("ScannedTool", TypeAttributes.Public, typeof(InProcessTool));
            scannedTool.DefineDefaultConstructor(MethodAttributes.Public);
            scannedTool.CreateType();
            var path = Path.Combine(dir, "ScannedTools.dll");
            scanned.Save(path);
            var env = new TestEnvironment(new InProcessTool());

            await env.Framework.ToolLoader.Load(path);

            Assert.Equal("ScannedTool", Assert.Single(env.Framework.ToolLoader.ToolContextDictionary.Values).Tool.GetType().Name);
        }
        finally
        {
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
        }
    }
}

/// <summary>
/// A tool whose run ends cancelled; it counts its runs.
/// </summary>
public class CancelledTool : AssemblyToolBase
{
    public override Guid Id => new("3C4D5E6F-7081-4923-A4B5-C6D7E8F90A1B");

    public override string ToolName => "Cancelled tool";

    public int Runs { get; private set; }

    public override Task<ITestResult> ExExecute(TimeSpan duration, IFrameworkContext framework, string instance = "", string commandLineArgs = null)
    {
        Runs++;
        return Task.FromResult<ITestResult>(new BoolTestResult(false) { ExecutionState = State.Cancelled });
    }
}

/// <summary>
/// A director that puts every tool under one lock name.
/// </summary>
public class LockNameDirector : DispatchProxy
{
    protected override object Invoke(MethodInfo targetMethod, object[] args) =>
        targetMethod.Name == nameof(IDirector.ToolLockName) ? "tests" : null;
}
