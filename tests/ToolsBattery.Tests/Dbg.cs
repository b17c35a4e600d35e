using Xunit;
using System.Linq;
using ToolFrameworkPackage;
namespace ToolsBattery.Tests;
public class Dbg
{
    [Fact]
    public async System.Threading.Tasks.Task P()
    {
        var env = new TestEnvironment();
        var tool = new WelroLia.ACPowerCheckCentennial(TestEnvironment.Batteries().Data.ToList(), env.SystemInformation.HpProductFamily, new TestMonitor());
        string r;
        try { await env.Framework.ToolLoader.Load(new ITool[] { tool }); r = env.Framework.ToolLoader.ToolContextDictionary.Count + "|" + string.Join(",", env.Framework.ToolLoader.ToolContextDictionary.Keys.Select(k => k.Instance)) + "|" + tool.ToolName; } catch (System.Exception e) { r = e.ToString(); }
        Assert.Fail(r);
    }
}
class TestMonitor : IXVEVO.Telemetry.IPowerMonitor
{
    public System.TimeSpan MinimumEventPeriod => default;
    public bool IsActive { get; set; }
    public System.IDisposable Subscribe(System.IObserver<System.Collections.Generic.IEnumerable<IXVEVO.Telemetry.ITelemetryReading>> o) => null;
}
