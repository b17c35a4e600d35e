extern alias PointerTest107;

using PointerTest107::WelroLia;
using Xunit;

namespace ToolsInput.Tests;

public class PointerTests
{
    [Fact]
    public void Pointer_result_fails_when_one_count_differs_from_the_expected()
    {
        var expected = "{\"Cursor\":1,\"Left\":2,\"Right\":2,\"Center\":0}";
        var pass = new PointerResultMetaData { RawData = "{\"Actual\":" + expected + ",\"Expected\":" + expected + "}" };
        var fail = new PointerResultMetaData { RawData = "{\"Actual\":{\"Cursor\":1,\"Left\":2,\"Right\":1,\"Center\":0},\"Expected\":" + expected + "}" };

        Assert.Equal(0, pass.ToolError);
        Assert.Equal(1, fail.ToolError);
        Assert.False(fail.IsCancelled);
    }

    [Theory]
    [InlineData("null")]
    [InlineData("{}")]
    public void Pointer_result_fails_when_the_raw_data_holds_no_counts(string rawData)
    {
        Assert.Equal(1, new PointerResultMetaData { RawData = rawData }.ToolError);
    }
}
