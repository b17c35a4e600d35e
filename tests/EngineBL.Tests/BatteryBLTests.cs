using Ixvevo.Bridge.Client.BusinessLogic.BatteryBL;
using Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.Diagnostics;
using Xunit;

namespace EngineBL.Tests
{
    public class BatteryBLTests
    {
        [Theory]
        [InlineData(65u, 0u, 14012)]
        [InlineData(48u, 0u, 14024)]
        [InlineData(65u, 1u, 14006)]
        public void BatteryResultMapsToTheLocalCodeOfItsBattery(uint overall, uint nonGenuine, int expected)
        {
            Assert.Equal(expected, BatteryTestDiagnostic.GetLocalCodeFromBatteryInternalResult(1, overall, nonGenuine));
        }

        [Fact]
        public void WornBatteryOlderThanTheSystemIsJudgedByTheSystemsWarranty()
        {
            // No born-on date can be read here, so the system counts as new: a worn battery made
            // before it is still under the system's warranty and reported as an issue.
            var status = BatteryTestDiagnostic.GetStatusIdFromBatteryInternalResult(0, 0u, 48u, "CELL 01/15/2015", 1);

            Assert.Equal(BatteryStatusId.IssueDetected, status);
        }

        [Fact]
        public void LogicWarningWinsOverAFailedOverallResult()
        {
            var status = BatteryTestDiagnostic.GetStatusIdFromBatteryInternalResult(0, 65u, 36u, "CELL 01/15/2015", 1);

            Assert.Equal(BatteryStatusId.DiagnosticWarning, status);
        }
    }
}
