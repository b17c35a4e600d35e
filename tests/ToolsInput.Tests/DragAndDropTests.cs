using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using ToolFrameworkPackage;
using WelroLia;
using Xunit;

namespace ToolsInput.Tests;

public class DragAndDropTests
{
    private static ToolRun NewRun() => new(s =>
    {
        s.AddTransient<DragAndDropTest>();
        s.AddSingleton<ITool>(f => f.GetRequiredService<DragAndDropTest>());
    });

    [Fact]
    public async Task Drops_in_the_expected_order_pass_with_the_mouse_code()
    {
        var run = NewRun();

        var result = await run.RunAsync(async framework =>
        {
            var data = await run.WaitForDataAsync();
            // The page reports the expected and the actual drops; names compare without case.
            framework.FireTestEvent(data.Sender.Id, string.Empty,
                "{\"Result\":true,\"Expected\":[{\"Name\":\"Target\",\"Completion\":\"Blink1\"},{\"Name\":\"Target\",\"Completion\":\"Blink2\"}]," +
                "\"Actual\":[{\"Name\":\"target\",\"Completion\":\"BLINK1\"},{\"Name\":\"Target\",\"Completion\":\"Blink2\"}]}");
        });

        Assert.Equal(State.Passed, result.ExecutionState);
        var meta = Assert.IsType<DragAndDropResultMetaData>(result.MetaData);
        Assert.Equal(0, meta.ToolError);
        Assert.Equal("3584", meta.MouseDragAndDropCeementResult);
    }

    [Fact]
    public void Same_drops_in_another_order_are_an_error()
    {
        var meta = new DragAndDropResultMetaData
        {
            RawData = "{\"Result\":true,\"Expected\":[{\"Name\":\"A\",\"Completion\":\"1\"},{\"Name\":\"B\",\"Completion\":\"2\"}]," +
                      "\"Actual\":[{\"Name\":\"B\",\"Completion\":\"2\"},{\"Name\":\"A\",\"Completion\":\"1\"}]}",
        };

        Assert.Equal(1, meta.ToolError);
        Assert.False(meta.IsCancelled);
    }
}
