using System.Reflection;
using Xunit;

public class HPWPDTests
{
    static readonly string Exe = MonoProgram.ExePath("119_HPWPD", "HPWPD.exe");

    [Fact]
    public void RegisterAddsTheLinkProtocolForTheUser()
    {
        string work = MonoProgram.NewWorkDir();
        // Mono keeps HKCU under $HOME/.mono/registry.
        var env = new Dictionary<string, string> { ["HOME"] = work };

        var (exitCode, output) = MonoProgram.Run(Exe, work, env, false, "-setup", "/Register");

        Assert.True(exitCode == 0, output);
        string command = Path.Combine(work, ".mono", "registry", "CurrentUser", "software", "classes", "hpwebproductsdetection3", "shell", "open", "command", "values.xml");
        Assert.EndsWith("HPWPD.exe\" -launch \"%1\"", System.Xml.Linq.XDocument.Load(command).Root!.Element("value")!.Value);
    }

    /// <summary>A fresh copy of CommandLineParser (its values are static for the process).</summary>
    static Type NewParser() => MonoProgram.Load(Exe).GetType("HPWPD.CommandLineParser", true)!;

    static bool Parse(Type parser, params string[] args) =>
        (bool)parser.GetMethod("ParseCommandLine")!.Invoke(null, new object[] { args })!;

    static object? Value(Type parser, string name) => parser.GetProperty(name)!.GetValue(null);

    [Fact]
    public void LinkParametersAreReadWithTheirValues()
    {
        var parser = NewParser();

        Assert.True(Parse(parser, "-launch", "HPWebProductsDetection2://SessionID=S-1&source=Web&context=Ctx&CC=us&LC=en&token=a=b&timeout=x&updatesscan=2/"));

        Assert.Equal("S-1", Value(parser, "SessionId"));
        Assert.Equal("Web", Value(parser, "Source"));
        Assert.Equal("a=b", Value(parser, "Token"));
        Assert.Equal(0, Value(parser, "Timeout"));
        Assert.Equal(2, (int)Value(parser, "UpdatesScan")!);
        Assert.Equal(true, Value(parser, "ProtocolIsOld"));
    }

    [Fact]
    public void LinkWithoutARequiredParameterOrASwitchOutOfPlaceIsRefused()
    {
        var parser = NewParser();

        Assert.False(Parse(parser, "-launch", "hpwebproductsdetection3://sessionid=s&source=w&context=c&cc=us"));
        Assert.False(Parse(parser, "/Register"));
        Assert.False(Parse(parser, "a", "b", "c"));
        Assert.Equal(false, Value(parser, "Register"));
    }
}
