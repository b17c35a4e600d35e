using System.Reflection;
using Xunit;

public class CrashToolTests
{
    static void RunMain(params string[] args)
    {
        var main = Assembly.Load("CrashTool").GetType("CrashTool.Program")!
            .GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static)!;
        try { main.Invoke(null, new object[] { args }); }
        catch (TargetInvocationException e) { throw e.InnerException!; }
    }

    [Fact]
    public void CrashesUnlessGivenAnArgument()
    {
        Assert.Throws<IndexOutOfRangeException>(() => RunMain());
        Assert.Throws<DivideByZeroException>(() => RunMain(new string[] { null }));
        RunMain("x");
    }
}
