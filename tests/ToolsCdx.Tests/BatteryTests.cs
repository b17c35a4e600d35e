using System;
using System.Threading.Tasks;
using Microsoft.JSInterop;
using ToolFrameworkPackage;
using WelroLia;
using WelroLia.Models;
using WelroLia.ViewModels;
using Xunit;

namespace ToolsCdx.Tests;

/// <summary>
/// The CDX battery tools: 091 CDXACAdapterTest, 088 CDXBatteryLogicTest (driven through its view
/// model, as its view does) and 101 CDXBatteryHealthMonitorTest, on the engine's stand-ins.
/// </summary>
[Collection(CdxServiceCollection.Name)]
public class BatteryTests
{
    private static HardwareData<IBattery> OneBattery()
    {
        var batteries = new HardwareData<IBattery>();
        batteries.UpdateData(new IBattery[] { new Battery { InstanceId = 0, DeviceName = "Primary" } });
        return batteries;
    }

    private static readonly Task<IJSRuntime> NoScript = Task.FromResult<IJSRuntime>(null);

    [Fact]
    public async Task AcAdapter_RunsTheSmartAdapterDiagnosticOnTheBattery()
    {
        var tool = new CDXACAdapterTest(NoScript, null, OneBattery(), new ToolIds());

        Assert.True(tool.ExPreInstall());
        ITestResult result = await Framework.RunAsync(tool, new Framework(), "0");

        Assert.Equal(State.Cancelled, result.ExecutionState);
    }

    [Fact]
    public void AcAdapter_FallsBackToEnglishForALanguageWithoutTexts()
    {
        var tool = new CDXACAdapterTest(NoScript, null, OneBattery(), new ToolIds());
        tool.FrameworkContext = new Framework(LanguageDefaults.SLOVENIAN);

        Assert.Equal(tool.Invariant.ToolName, tool.Localized.ToolName);
    }

    [Fact]
    public void BatteryLogic_OffersNoCalibrationWithoutTheUefiDiagnostics()
    {
        var tool = new CDXBatteryLogicTest(NoScript, OneBattery(), new HpProductFamily("8918"), new ToolIds());

        Assert.False(tool.CanRunCalibration);
    }

    [Fact]
    public async Task BatteryLogic_RunsAfterTheViewOpensAndReportsTheBatteries()
    {
        var batteries = OneBattery();
        var tool = new CDXBatteryLogicTest(NoScript, batteries, new HpProductFamily("8918"), new ToolIds());
        var viewModel = new CDXBatteryLogicTestViewModel();
        tool.FrameworkContext = new Framework();

        Assert.Equal(new[] { "0" }, tool.Instances);
        Task<ITestResult> run = tool.ExExecute(TimeSpan.FromMinutes(1), tool.FrameworkContext, tool.Instances[0]);
        // The view opening releases the wait before the diagnostic.
        await viewModel.InitializeAsync(tool);
        ITestResult result = await run;

        Assert.Equal(State.Cancelled, result.ExecutionState);
        Assert.Equal(UIEvent.InProgress, viewModel.UIEvent);
    }

    [Fact]
    public async Task BatteryHealthMonitor_RunsTheHealthMonitorDiagnosticOnTheBattery()
    {
        var batteries = OneBattery();
        var tool = new CDXBatteryHealthMonitorTest(new ToolIds(), batteries, new HpProductFamily("8918"), null, null);

        Assert.Equal(new[] { "Primary" }, tool.Instances);
        ITestResult result = await Framework.RunAsync(tool, new Framework(), tool.Instances[0]);

        Assert.Equal(State.Cancelled, result.ExecutionState);
    }

    [Theory]
    [InlineData("IsCalibrationRun: True,", true)]
    [InlineData("IsCalibrationRun: False", false)]
    [InlineData("Time: 10:30,", false)]
    [InlineData("", false)]
    public void BatteryHealthMonitor_ReadsTheValueOfOneLogLine(string line, bool expected)
    {
        Assert.Equal(expected, CDXBatteryHealthMonitorTest.GetValue<bool>(line));
    }
}
