using Xunit;

public class CrashToolWrapperTests
{
    [Fact]
    public async Task WrapperStartsTheCrashToolWithoutArgumentsAndReportsItsCrashAsFailed()
    {
        // The tool loader sets the program name from the tool's entry; here the crash tool built beside the tests.
        var wrapper = new WelroLia.CrashToolWrapper
        {
            DefaultProgramName = Path.Combine(AppContext.BaseDirectory, OperatingSystem.IsWindows() ? "CrashTool.exe" : "CrashTool"),
        };

        var result = await wrapper.ExExecute(TimeSpan.FromMinutes(1), null);

        Assert.NotEqual(0, wrapper.ExitCode);
        Assert.False(result.Evaluate());
    }
}
