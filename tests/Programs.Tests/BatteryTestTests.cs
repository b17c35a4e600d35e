using System.Reflection;
using Xunit;

public class BatteryTestTests
{
    static readonly string Exe = MonoProgram.ExePath("001_BatteryTest", "BatteryTest.exe");

    // Debug.log goes to the default Windows folder, which on Linux is a name in the work folder.
    const string DefaultDebugLog = @"C:\ProgramData\Velvito-Calmelix\HP Support Framework\Resources\Temp\Debug.log";

    [Fact]
    public void TestRunStopsWithCode1WhenTheSupportLibrariesAreNotSigned()
    {
        string work = MonoProgram.NewWorkDir();

        var (exitCode, _) = MonoProgram.Run(Exe, work, null, true, "-debug", "-test=" + MonoProgram.TestData("TwoBatteries.xml"));

        Assert.Equal(1, exitCode);
        Assert.Contains("One or more support DLL is not signed.", File.ReadAllText(Path.Combine(work, DefaultDebugLog)));
    }

    [Fact]
    public void TestInputFillsAThirdBatterySlot()
    {
        var program = MonoProgram.Load(Exe).GetType("BatteryTest.Program", true)!;
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        program.GetField("DebugLogDirectory", Any)!.SetValue(null, MonoProgram.NewWorkDir());
        object bt = Activator.CreateInstance(program, nonPublic: true)!;
        program.GetField("TestInputFile", Any)!.SetValue(bt, MonoProgram.TestData("ThreeBatteries.xml"));

        program.GetMethod("ParseTestInputFile", Any)!.Invoke(bt, null);

        var getBatteryInfo = program.GetMethod("GetBatteryInfo", Any)!;
        object[] third = { (byte)2, null! };
        Assert.Equal(0u, getBatteryInfo.Invoke(bt, third));
        Assert.Contains("SN-0003", (string)third[1]);
        object[] fourth = { (byte)3, null! };
        Assert.Equal(147u, getBatteryInfo.Invoke(bt, fourth));
    }

    [Fact]
    public void PackOfAnExemptSupplierIsNotFlaggedAsDeepDischarged()
    {
        var program = MonoProgram.Load(Exe).GetType("BatteryTest.Program", true)!;
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        program.GetField("DebugLogDirectory", Any)!.SetValue(null, MonoProgram.NewWorkDir());
        object bt = Activator.CreateInstance(program, nonPublic: true)!;
        Type dataType = program.GetNestedType("BatteryData", Any)!;
        Type infoType = program.GetNestedType("BatteryInfo", Any)!;
        Array data = Array.CreateInstance(dataType, 3);
        Array info = Array.CreateInstance(infoType, 3);
        // Supplier code 9 is a pack supplier whose packs skip the low-voltage checks.
        object battery = data.GetValue(0)!;
        dataType.GetField("Manufacturer")!.SetValue(battery, "123-9");
        dataType.GetField("SerialNumber")!.SetValue(battery, "SN 2019/03/15 X");
        data.SetValue(battery, 0);
        object cells = info.GetValue(0)!;
        infoType.GetField("CellVoltage1")!.SetValue(cells, (ushort)2500);
        info.SetValue(cells, 0);

        program.GetMethod("BatteryCheckDeepDischargeAndLowVoltage", Any)!.Invoke(bt, new object[] { data, info, (byte)0 });

        Assert.False((bool)dataType.GetField("DeepDischarge")!.GetValue(data.GetValue(0))!);
    }
}
