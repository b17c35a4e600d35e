using System;
using System.IO;
using System.Linq;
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
}
