using System.IO;
using WelroLia;
using WelroLia.BatteryInfo;
using Xunit;

namespace ToolsBattery.Tests;

/// <summary>
/// The battery status test (059) reads the battery tool's raw dumps (RawDumpForBattery&lt;N&gt;.xml)
/// and reports them through BatteryDumpMetaData.
/// </summary>
public class BatteryDumpTests
{
    [Fact]
    public void DumpOfTheSecondBatteryIsReadAndReported()
    {
        var path = Path.Combine(Directory.CreateTempSubdirectory("battery-dump-").FullName, "RawDumpForBattery1.xml");
        File.WriteAllText(path,
            "<GetBatteryInfoOutput xmlns=\"schemas-hp-com.casl\"><Output><Data>"
            + "<DesignCapacity>24000</DesignCapacity><LastFullChargeCapacity>21456</LastFullChargeCapacity>"
            + "<CycleCount>64</CycleCount><SerialNumber>0A1C</SerialNumber>"
            + "</Data></Output></GetBatteryInfoOutput>");

        var output = new GetBatteryInfoOutput(path);
        var metaData = new BatteryDumpMetaData { BatteryDumpDetailsList = new[] { new BatteryDumpDetails(output) } };

        Assert.Equal("1", output.Output.Data.Index);
        Assert.Equal(2, output.Output.Data.InstanceId);
        Assert.Equal(0, metaData.ToolError);
        Assert.False(metaData.IsCancelled);
        Assert.Contains("ChargeCapacity = 89 %", metaData.ToString());
    }
}
