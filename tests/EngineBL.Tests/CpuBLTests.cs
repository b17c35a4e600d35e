using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.CpuBL.Diagnostics;
using Ixvevo.Bridge.Client.BusinessLogic.CpuBL.Diagnostics.Tests;
using IXVEVO.Vision.HW.Devices;
using Xunit;

namespace EngineBL.Tests
{
    public class CpuBLTests
    {
        [Fact]
        public async Task HealthCheckKeepsTheResponsesOfItsSpeedAndStressTests()
        {
            IDiagnostic health = new CpuHealthDiagnostic();
            var device = new DeviceItem { Name = "CPU0" };

            var result = await health.RunDiagnosticAsync(device);

            Assert.Equal(2, result.TaskResponses.Count);
        }

        [Fact]
        public async Task SpeedTestAnswersWithTheResponseOfItsRun()
        {
            var speedTest = new CpuSpeedTest(new DeviceItem { Name = "CPU0" });

            var response = await speedTest.ExecuteAsync(CancellationToken.None, new Progress<int>(), new CpuSpeedTestParameters());

            Assert.Equal(speedTest.ActionName, response.Name);
            Assert.Equal(speedTest.StartTime, response.StartTime);
        }
    }
}
