using System.Threading.Tasks;
using Ixvevo.Bridge.Client.Error;
using Ixvevo.Bridge.Client.SDKs.CpuSDK;
using Ixvevo.Bridge.Client.SDKs.NetworkSDK;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Engine.Tests
{
    [Collection(ServiceCollection.Name)]
    public class SdkTests
    {
        public SdkTests(ServiceFixture service)
        {
        }

        [Fact]
        public async Task NetworkHelper_DiagnosesAndRepairsAnIncident()
        {
            DiagnoseIncidentResponse diagnosis = await NetworkHelper.DiagnoseIncidentAsync(new DiagnoseIncidentRequest
            {
                incidentType = (int)IncidentType.InternetDiagnostic,
                additionalInfo = string.Empty,
                createNew = true
            });
            Assert.Equal(0, diagnosis.CommandResponse.ResultCode);
            Assert.Equal(ApiInterfaceStrings.Success, diagnosis.CommandResponse.ResultMessage);
            Assert.Equal(1, diagnosis.RootCauseCount);

            RootCauseInfoGetResponse rootCause = await NetworkHelper.GetRootCauseInfoAsync(new RootCauseInfoGetRequest { rootCauseId = 0 });
            Assert.Equal("NoNetworkConnection", rootCause.ClassName);
            Assert.Equal(1, rootCause.RepairCount);

            RepairIncidentResponse repair = await NetworkHelper.RepairIncidentAsync(new RepairIncidentRequest { rootCauseId = 0, repairId = 0, userInput = UserInputResponse.Yes });
            Assert.True(repair.Repaired);

            CloseAndCleanupIncidentResponse closed = await NetworkHelper.CloseAndCleanupIncidentAsync();
            Assert.True(closed.CleanedAndClosed);
        }

        [Fact]
        public async Task NetworkHelper_RefusesAnIncidentTypeOutOfRange_WithoutCallingTheService()
        {
            DiagnoseIncidentResponse diagnosis = await NetworkHelper.DiagnoseIncidentAsync(new DiagnoseIncidentRequest
            {
                incidentType = 0,
                additionalInfo = string.Empty
            });

            Assert.Equal(-1, diagnosis.CommandResponse.ResultCode);
            Assert.Equal(Ixvevo.Bridge.Constants.NetworkClientConstants.ProblemTestIncidentTypeErrMsg, diagnosis.CommandResponse.ResultMessage);
        }

        [Fact]
        public async Task NetworkHelper_ReportsTheServiceStatusOfAnUnknownRootCause()
        {
            RootCauseInfoGetResponse rootCause = await NetworkHelper.GetRootCauseInfoAsync(new RootCauseInfoGetRequest { rootCauseId = 5 });

            Assert.NotEqual(0, rootCause.CommandResponse.ResultCode);
            Assert.Equal(0, rootCause.RepairCount);
        }

        [Fact]
        public async Task CpuHelper_RunsTheSpeedTestOnTheCpuService()
        {
            string answer = await CpuHelper.RunCpuSpeedTestAsync2<string>();

            Assert.Equal(0, (int)JObject.Parse(answer)["ReturnCode"]);
            Assert.True((int)JObject.Parse(answer)["CoreCount"] > 0);
        }
    }
}
