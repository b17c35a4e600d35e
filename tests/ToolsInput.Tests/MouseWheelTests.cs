using WelroLia;
using Xunit;

namespace ToolsInput.Tests;

public class MouseWheelTests
{
    [Fact]
    public void Five_scrolls_one_way_are_not_enough()
    {
        var meta = new MouseWheelResultMetaData { RawData = "{\"ScrollUp\":6,\"ScrollDown\":5}" };

        Assert.Equal(1, meta.ToolError);
        Assert.Equal("1025", meta.MouseWheelCeementResult);
    }
}
