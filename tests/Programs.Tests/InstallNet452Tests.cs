using Xunit;

public class InstallNet452Tests
{
    static readonly string Exe = MonoProgram.ExePath("123_InstallNet452", "InstallNet452.exe");

    /// <summary>Mono keeps HKLM under MONO_REGISTRY_PATH; writes the framework's Release value there.</summary>
    static Dictionary<string, string> RegistryWithRelease(string work, int release)
    {
        string key = Path.Combine(work, "registry", "LocalMachine", "software", "microsoft", "net framework setup", "ndp", "v4", "full");
        Directory.CreateDirectory(key);
        File.WriteAllText(Path.Combine(key, "values.xml"), $"<values><value name=\"Release\" type=\"int\">{release}</value></values>");
        // Downloads go to a closed local port, so the install path fails the same way with or without a network.
        return new Dictionary<string, string> { ["MONO_REGISTRY_PATH"] = Path.Combine(work, "registry"), ["http_proxy"] = "http://127.0.0.1:9" };
    }

    [Fact]
    public void InstalledFrameworkNeedsNoInstall()
    {
        string work = MonoProgram.NewWorkDir();

        var (exitCode, output) = MonoProgram.Run(Exe, work, RegistryWithRelease(work, 394802), false);

        Assert.Equal(0, exitCode);
        Assert.Contains("Release number is: 394802", output);
        Assert.DoesNotContain("Downloading", output);
    }

    [Fact]
    public void OlderFrameworkIsInstalledAndAFailedDownloadEndsWithCode1()
    {
        string work = MonoProgram.NewWorkDir();

        // 378675 is 4.5.1, one step below the 4.5.2 minimum of 379893.
        var (exitCode, output) = MonoProgram.Run(Exe, work, RegistryWithRelease(work, 378675), false);

        Assert.Equal(1, exitCode);
        Assert.Contains("Downloading .Net framework installer", output);
        Assert.Contains("Installation failed unexpectedly.", output);
        Assert.Contains("Failed to install", output);
    }
}
