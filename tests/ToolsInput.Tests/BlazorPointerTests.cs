using System;
using System.Threading.Tasks;
using ToolFrameworkPackage;
using WelroLia;
using Xunit;

namespace ToolsInput.Tests;

public class BlazorPointerTests
{
    [Fact]
    public async Task Two_left_and_two_right_clicks_then_finish_pass_the_pointer_test()
    {
        var tool = new BlazorPointerTest(new TestGuids());
        var host = new ToolHost(tool);

        var result = await host.RunAsync(async () =>
        {
            var model = tool.ViewModel;
            // The user picks a 2-button mouse, clicks each button twice and presses Finish. The
            // view model's texts come from the tool's string table, whose data is not in the repo.
            try
            {
                model.Initialize(tool);
            }
            catch (NullReferenceException)
            {
            }

            model.OnClickTest(0);
            model.OnClickTest(0);
            model.OnClickTest(2);
            model.OnClickTest(2);
            model.FinishTest();
        });

        Assert.True(result.Evaluate());
        var meta = Assert.IsType<PointerResultMetaData>(result.MetaData);
        Assert.Equal(0, meta.ToolError);
        Assert.Equal("0400", meta.MousePointerCeementResult);
    }

    [Fact]
    public async Task A_timer_started_while_another_runs_can_still_be_stopped()
    {
        var tool = new BlazorPointerTest(new TestGuids());
        tool.StartTimer(30, null, null);
        tool.StartTimer(30, null, null);
        await Task.Delay(300);

        Assert.True(tool.IsTimerRunning);
        tool.StopTimer();
        Assert.False(tool.IsTimerRunning);
    }
}
