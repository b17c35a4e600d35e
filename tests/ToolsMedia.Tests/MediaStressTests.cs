using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using CIMV2;
using Microsoft.JSInterop;
using ToolFrameworkPackage;
using WelroLia;
using Xunit;

// One test points the WMI stand-in at another machine description through its environment
// variable, which the whole process shares.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ToolsMedia.Tests;

/// <summary>
/// 080 CDXMediaStressTest is offered only where discovery finds a discrete graphics controller
/// (NVIDIA, AMD, or more than 1 GB of adapter memory); the described machine has Intel graphics only.
/// </summary>
public class MediaStressTests
{
    [Fact]
    public void IsOfferedOnlyWithDiscreteGraphics()
    {
        Assert.False(Tool().ExPreInstall());

        string original = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "machine.json"));
        string path = Path.Combine(Path.GetTempPath(), "h8-machine-" + Guid.NewGuid().ToString("N") + ".json");
        File.WriteAllText(path, original.Replace("VEN_8086&DEV_A7A1", "VEN_10DE&DEV_A7A1"));
        Environment.SetEnvironmentVariable("WMI_MACHINE_DESCRIPTION", path);
        try
        {
            Assert.True(Tool().ExPreInstall());
        }
        finally
        {
            Environment.SetEnvironmentVariable("WMI_MACHINE_DESCRIPTION", null);
            File.Delete(path);
        }
    }

    private static CDXMediaStressTest Tool()
    {
        var controllers = new HardwareData<Win32_VideoController>();
        controllers.UpdateData(Win32_VideoControllers.GetInstances().ToList());
        return new CDXMediaStressTest(new TestGuids(), Task.FromResult<IJSRuntime>(null), null, controllers);
    }
}
