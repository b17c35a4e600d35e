using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Xunit;

namespace ToolFrameworkPackage.Tests;

public class LoggerTests
{
    private sealed class CommandLine : ICommandLine
    {
        public string ProcessName => "tests";

        public string ProcessFullPath => "/usr/bin/tests";

        public string[] Args => new[] { "--test" };
    }

    [Fact]
    public async Task RunIsWrittenByEveryLogWriterOfTheHistory()
    {
        var env = new TestEnvironment(new InProcessTool());
        var results = await env.RunAsync(new[] { new InProcessTool() }, TimeSpan.FromSeconds(30));
        var writers = new List<ILogWriter>
        {
            new HTMLLogger(env.Platform, new LocalizedSystemInfo(env.SystemInfo, env.Trace), env.SystemInfo, env.Localizer, env.Framework),
            new CSVLogger(env.Platform, env.SystemInfo, cso: "csvtest"),
            new CEEmentLogger(env.Platform, env.SystemInfo, env.Localizer),
            new TextLogger(),
            new TelemetryLogger(new CommandLine(), env.SystemInfo, env.Platform, env.Provider),
        };
        var history = new History2(env.Platform, new LocalizedSystemInfo(env.SystemInfo, env.Trace), env.SystemInfo, env.Framework, env.Localizer, env.Provider, writers);

        var records = (await history.LogReading(results)).ToList();

        var csvPath = env.Platform.GetFullLogPath("csvtest", env.SystemInfo.SerialNumber, env.SystemInfo.BiosVersion, ".csv");
        var csv = File.ReadAllText(csvPath);
        Assert.Contains("In-process tool", csv);
        var md5 = File.ReadAllText(csvPath + ".md5");
        Assert.Equal(Convert.ToHexString(System.Security.Cryptography.MD5.HashData(Encoding.UTF8.GetBytes(csv))), md5);

        var textLogFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), TextLoggingSettings.Default.LOG_FOLDER);
        var textLog = Directory.GetFiles(textLogFolder, "*" + TextLoggingSettings.Default.LOG_EXTENSION, SearchOption.AllDirectories)
            .OrderBy(File.GetLastWriteTimeUtc).Last();
        using var reader = new StreamReader(new FileStream(textLog, FileMode.Open, FileAccess.Read, FileShare.ReadWrite));
        Assert.Contains(records.Single().Id.ToString(), reader.ReadToEnd());
    }
}
