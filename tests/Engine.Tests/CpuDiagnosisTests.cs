using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CDXCore;
using CDXCore.BaseClasses;
using CDXCore.Events;
using HPCDXTestsWrapperCPU;
using Ixvevo.Bridge.Client.BusinessLogic.CpuBL.Data;
using Ixvevo.Bridge.Client.BusinessLogic.CpuBL.Diagnostics;
using IXVEVO.Vision.Utils.Logging;
using Xunit;

namespace Engine.Tests
{
    /// <summary>
    /// A diagnosis run on the engine: the CPU stress diagnostic runs its task, maps the result
    /// code, builds the diagnostic IDs and writes its event.
    /// </summary>
    public class CpuDiagnosisTests
    {
        private static LoggerEngine Logger() => new LoggerEngine("cpu", Path.Combine(Path.GetTempPath(), "engine-tests-cpu.log"), 0);

        [Fact]
        public async Task CpuStressDiagnosis_RunsItsTaskAndWritesItsEvent()
        {
            var events = new EmbeddedEventsBridge();
            var diagnostic = new DecoupledCPUStressDiagnostic(Logger(), events, new CPUStressTaskFactory());

            CPUStressDiagnosis diagnosis = await diagnostic.DiagnoseAsync(CancellationToken.None, new Progress<int>(), new CPUStressTestInput { coreCount = 1, stressSeconds = 0 });

            // The return-code keys and their table texts are hidden (not in the repository), so
            // the mapped code is the undefined one; the run itself goes through.
            var response = (CPUStressTaskResponse)Assert.Single(diagnosis.TaskResponses);
            Assert.Equal(1, response.CoreCount);
            Assert.NotNull(response.Event);
            string payload = Assert.Single(events.Events);
            Assert.Contains(EventEntry135.TestNameLabel + "CPUStress", payload);
            Assert.Contains(EventEntry135.OverallResultLabel + response.ResultCode, payload);
        }

        [Fact]
        public async Task CpuStressDiagnosis_WithNoCores_ReportsInvalidInput()
        {
            var events = new EmbeddedEventsBridge();
            var diagnostic = new DecoupledCPUStressDiagnostic(Logger(), events, new CPUStressTaskFactory());

            CPUStressDiagnosis diagnosis = await diagnostic.DiagnoseAsync(CancellationToken.None, new Progress<int>(), new CPUStressTestInput { coreCount = 0 });

            Assert.Empty(diagnosis.TaskResponses);
            Assert.Equal(StatusId.InvalidInput, diagnosis.OverallDiagnosticResponse.StatusId);
            Assert.Single(events.Events);
        }
    }
}
