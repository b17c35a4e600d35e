using ToolFrameworkPackage;
using Xunit;
using ZALRIRA.SharedLib.Enums;
using ZALRIRA.SharedLib.Models.ComputerTestModels;

namespace UiShared.Tests;

public class TestResultItemTests
{
    [Theory]
    [InlineData(State.Failed, TestResultStatus.Failed)]
    [InlineData(State.Canceled, TestResultStatus.Canceled)]
    public void A_history_record_maps_to_the_status_its_result_names(State result, TestResultStatus expected)
    {
        var item = (TestResultItem)new HistoryRecord { Result = result, PassID = "PASS-1", FailureId = "FAIL-1" };

        Assert.Equal(expected, item.ResultStatus);
    }
}
