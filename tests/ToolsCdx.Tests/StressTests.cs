using System;
using System.Threading.Tasks;
using ToolFrameworkPackage;
using ToolFrameworkPackage.Wmi;
using WelroLia;
using Xunit;

namespace ToolsCdx.Tests;

/// <summary>
/// 052 CDXCPUStressTest and 008 CDXNPUStressTest run their CDX stress diagnostics on the engine's
/// test-library stand-ins. The engine's return-code tables are hidden (not in the repo), so the
/// engine reaches no verdict and the tools end the run as cancelled.
/// </summary>
[Collection(CdxServiceCollection.Name)]
public class StressTests
{
    [Fact]
    public async Task CpuStress_RunsTheExtendedStressDiagnostic()
    {
        var tool = new CDXCPUStressTest(new ToolIds(), new HardwareData<Win32_Processor>());
        var framework = new Framework();

        Assert.True(tool.ExPreInstall());
        ITestResult result = await Framework.RunAsync(tool, framework);

        Assert.Equal(State.Cancelled, result.ExecutionState);
        Assert.IsType<CDXMetaData2>(result.MetaData);
    }

    [Fact]
    public async Task NpuStress_RunsTheStressDiagnosticOnTheFirstNpu()
    {
        var npus = new HardwareData<INpu>();
        npus.UpdateData(new INpu[] { new Npu(NPUManufacturer.Intel, "NPU", "npu0") });
        var tool = new CDXNPUStressTest(new ToolIds(), npus);

        ITestResult result = await Framework.RunAsync(tool, new Framework());

        Assert.Equal(State.Cancelled, result.ExecutionState);
    }
}
