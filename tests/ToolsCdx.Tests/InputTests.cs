using System;
using System.Threading.Tasks;
using Microsoft.JSInterop;
using ToolFrameworkPackage;
using WelroLia;
using WelroLia.Models.Enums;
using WelroLia.ViewModels;
using Xunit;

namespace ToolsCdx.Tests;

/// <summary>
/// The thin CDX input tools wait in ExExecute until their view ends the test: 079 CDXPointerTest
/// through its view model, 030 CDXMouseWheelTest through the calls its view model makes (the view
/// model itself can't be built here: its first texts come from a table whose data is hidden).
/// </summary>
public class InputTests
{
    private static readonly Task<IJSRuntime> NoScript = Task.FromResult<IJSRuntime>(null);

    [Fact]
    public async Task Pointer_PassesWhenBothButtonsWereClickedTwice()
    {
        var tool = new CDXPointerTest(new ToolIds(), NoScript);
        var viewModel = new PointerTestViewModel();
        tool.FrameworkContext = new Framework();
        Task<ITestResult> run = tool.ExExecute(TimeSpan.FromMinutes(1), tool.FrameworkContext);
        await viewModel.InitializeAsync(tool);

        viewModel.OnCursorTest();
        viewModel.OnSelectDevice(CursorDeviceTypes.Mouse);
        viewModel.OnSelectNumButtons(2);
        foreach (var button in new long[] { 0, 2, 0, 2 })
        {
            viewModel.OnClickTest(button);
        }
        viewModel.Finish();

        Assert.Equal(State.Passed, (await run).ExecutionState);
    }

    [Fact]
    public async Task MouseWheel_FinishedScrollPhasePasses_CancelCancels()
    {
        var framework = new Framework();
        var tool = new CDXMouseWheelTest(new ToolIds(), NoScript) { FrameworkContext = framework };
        Task<ITestResult> run = tool.ExExecute(TimeSpan.FromMinutes(1), framework);
        tool.FinishTest();
        Assert.Equal(State.Passed, (await run).ExecutionState);

        run = tool.ExExecute(TimeSpan.FromMinutes(1), framework);
        tool.CancelTest();
        Assert.Equal(State.Cancelled, (await run).ExecutionState);
        Assert.True(framework.Cancelled);
    }
}
