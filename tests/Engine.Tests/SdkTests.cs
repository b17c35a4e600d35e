using System.Linq;
using System.Net.NetworkInformation;
using System.Threading.Tasks;
using Ixvevo.Bridge.Client.Error;
using Ixvevo.Bridge.Client.SDKs.CpuSDK;
using Ixvevo.Bridge.Client.SDKs.CpuSDK.Enums;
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
        public async Task NetworkHelper_DiagnosesAnIncidentFromThisMachinesNetwork()
        {
            // What this machine itself says: an interface up, not loopback, with a routable address.
            bool connected = NetworkInterface.GetAllNetworkInterfaces().Any(nic =>
                nic.OperationalStatus == OperationalStatus.Up
                && nic.NetworkInterfaceType != NetworkInterfaceType.Loopback
                && nic.GetIPProperties().UnicastAddresses.Any(a => !a.Address.IsIPv6LinkLocal));

            DiagnoseIncidentResponse diagnosis = await NetworkHelper.DiagnoseIncidentAsync(new DiagnoseIncidentRequest
            {
                incidentType = (int)IncidentType.InternetDiagnostic,
                additionalInfo = string.Empty,
                createNew = true
            });
            Assert.Equal(0, diagnosis.CommandResponse.ResultCode);
            Assert.Equal(ApiInterfaceStrings.Success, diagnosis.CommandResponse.ResultMessage);
            Assert.Equal(connected ? 0 : 1, diagnosis.RootCauseCount);

            RootCauseInfoGetResponse rootCause = await NetworkHelper.GetRootCauseInfoAsync(new RootCauseInfoGetRequest { rootCauseId = 0 });
            RepairIncidentResponse repair = await NetworkHelper.RepairIncidentAsync(new RepairIncidentRequest { rootCauseId = 0, repairId = 0, userInput = UserInputResponse.Yes });
            if (connected)
            {
                Assert.NotEqual(0, rootCause.CommandResponse.ResultCode);
                Assert.Null(rootCause.ClassName);
                Assert.False(repair.Repaired);
            }
            else
            {
                Assert.Equal("NoNetworkConnection", rootCause.ClassName);
                Assert.Equal(1, rootCause.RepairCount);
                Assert.True(repair.Repaired);
            }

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

        [Fact]
        public void BiosCpuEventNotificationResult_KeepsTheRegisterTexts()
        {
            Assert.Equal("Enum_BiosCpuEventNotificationResult_SpecifiedEventIdWasAdded",
                BiosCpuEventNotificationResult.ResultMessages[BiosCpuEventNotificationResult.SpecifiedEventIdWasAdded]);
        }
    }
}
