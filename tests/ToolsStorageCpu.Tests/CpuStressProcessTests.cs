extern alias CpuProcess;

using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using ToolFrameworkPackage;
using Xunit;
using CpuStressResultMetaData = CpuProcess::WelroLia.CpuStressResultMetaData;
using CpuStressTest = CpuProcess::WelroLia.CpuStressTest;

namespace ToolsStorageCpu.Tests;

/// <summary>
/// 022 CpuStressTest runs the Cdm tool (stand-in stubs/CdmTool) on one logical processor per
/// instance; the framework repeats a run until the staged duration is used up, so one run is
/// started here as the tool context starts it.
/// </summary>
public class CpuStressProcessTests
{
    [Fact]
    public async Task OneRunStressesTheInstancesLogicalProcessorAndPasses()
    {
        var tool = new CpuStressTest { DefaultProgramName = Path.Combine(AppContext.BaseDirectory, OperatingSystem.IsWindows() ? "CdmTool.exe" : "CdmTool") };
        var env = new TestEnvironment(tool);
        await env.Framework.ToolLoader.Load(new ITool[] { tool });
        var context = env.Framework.ToolLoader.ToolContextDictionary.Single(k => k.Key.Instance == "0:1").Value;

        var result = await context.Tool.ExExecute(TimeSpan.FromMinutes(1), (IFrameworkContext)context, "0:1");

        Assert.Equal(Environment.ProcessorCount, tool.Instances.Count);
        Assert.Equal(State.Passed, result.ExecutionState);
        var meta = Assert.IsType<CpuStressResultMetaData>(result.MetaData);
        Assert.Contains("-subtest=ProcessorStressTest -LogicalProc=0:1 -TestTime=1", meta.ToString());
    }
}
