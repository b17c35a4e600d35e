using System.Diagnostics;
using System.Reflection;
using System.Runtime.Loader;

/// <summary>
/// Starts the .NET Framework programs (built next to this test project) with mono, as README
/// does, or loads them into a load context of their own.
/// </summary>
static class MonoProgram
{
    static readonly string RepoRoot = FindRepoRoot();

    // bin/<Configuration>/net10.0 of this test project names the configuration the programs were built in.
    static readonly string Configuration = new DirectoryInfo(AppContext.BaseDirectory.TrimEnd('/', '\\')).Parent!.Name;

    static string FindRepoRoot()
    {
        var dir = new DirectoryInfo(AppContext.BaseDirectory);
        while (dir != null && !File.Exists(Path.Combine(dir.FullName, "WelroLia.sln")))
            dir = dir.Parent;
        return dir?.FullName ?? throw new InvalidOperationException("WelroLia.sln not found above " + AppContext.BaseDirectory);
    }

    public static string ExePath(string part, string exe) =>
        Path.Combine(RepoRoot, part, "bin", Configuration, "net48", exe);

    public static string TestData(string name) => Path.Combine(AppContext.BaseDirectory, "TestData", name);

    /// <summary>Runs "[xvfb-run -a] mono exe args" in workDir; returns exit code and standard output.</summary>
    public static (int ExitCode, string Output) Run(string exePath, string workDir, IDictionary<string, string>? env, bool withX, params string[] args)
    {
        var start = new ProcessStartInfo(withX ? "xvfb-run" : "mono")
        {
            WorkingDirectory = workDir,
            RedirectStandardOutput = true,
            RedirectStandardError = true,
            UseShellExecute = false,
        };
        if (withX)
        {
            start.ArgumentList.Add("-a");
            start.ArgumentList.Add("mono");
        }
        start.ArgumentList.Add(exePath);
        foreach (var arg in args) start.ArgumentList.Add(arg);
        if (env != null)
            foreach (var pair in env) start.Environment[pair.Key] = pair.Value;

        using var process = Process.Start(start) ?? throw new InvalidOperationException("could not start " + start.FileName);
        var output = process.StandardOutput.ReadToEndAsync();
        var error = process.StandardError.ReadToEndAsync();
        if (!process.WaitForExit(60000))
        {
            process.Kill(true);
            throw new TimeoutException(exePath + " did not end within 60 s");
        }
        return (process.ExitCode, output.Result + error.Result);
    }

    /// <summary>Loads a program into a load context of its own, so its static state starts fresh.</summary>
    public static Assembly Load(string exePath)
    {
        var context = new AssemblyLoadContext(Path.GetFileName(exePath) + Guid.NewGuid(), isCollectible: true);
        string dir = Path.GetDirectoryName(exePath)!;
        context.Resolving += (ctx, name) =>
        {
            string candidate = Path.Combine(dir, name.Name + ".dll");
            return File.Exists(candidate) ? ctx.LoadFromAssemblyPath(candidate) : null;
        };
        return context.LoadFromAssemblyPath(exePath);
    }

    public static string NewWorkDir()
    {
        string dir = Path.Combine(Path.GetTempPath(), "programs-tests-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        return dir;
    }
}
