using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using CDXCore;
using CDXCore.BaseClasses;
using CDXCore.Interfaces;
using IXVEVO.Vision.Utils.CDXClientInterface.Api;
using Xunit;

namespace Engine.Tests
{
    /// <summary>
    /// The CDX client turns a diagnosis and its event 135 into its execution result.
    /// </summary>
    public class ExecutionResultTests
    {
        private sealed class Meta : ITaskMetaData
        {
            public string TaskName => "CPUStress";
            public string TaskDescription => string.Empty;
            public Guid TaskGuid => Guid.Empty;
            public Version TaskVersion => new Version(1, 0);
        }

        private sealed class Diagnosis : IDiagnosis
        {
            public Diagnosis(ITaskResponse response)
            {
                TaskResponses = new List<ITaskResponse> { response };
                OverallDiagnosticResponse = response;
            }

            public ITaskMetaData DiagnosticMetaData => new Meta();
            public IList<ITaskResponse> TaskResponses { get; }
            public ITaskResponse OverallDiagnosticResponse { get; }
        }

        private static async Task<(CDXExecutionResult result, DiagnosticID id)> Run(int resultCode, StatusId status)
        {
            var response = new TaskResponse(new Meta(), DateTime.UtcNow, DateTime.UtcNow, status, resultCode, "done");
            var code = new ReturnCode(resultCode.ToString(), "done", "WD" + resultCode, "", "", "");
            var id = new DiagnosticID(null, response, code, new WinDiagsEncoder(null), new DiagnosticID.WinDiagsVersionInfo { TestId = 5, TestType = 1 }, new AppMetaData());
            await id.PopulateIDs();
            var telemetry = new EventEntry135(response, new AppMetaData(), new SystemInformation(), id, code.WinDiagsCode, "", "", "");
            return (new CDXExecutionResult().DetermineTestResult(new Diagnosis(response), new List<string>(), telemetry), id);
        }

        [Fact]
        public async Task APassedDiagnosis_GivesAPassWithItsPassId()
        {
            var (result, id) = await Run(208000000, StatusId.Passed);

            Assert.True(result.IsPass);
            Assert.Equal(id.PassID, result.PassID.Value);
        }

        [Fact]
        public async Task AFailedDiagnosis_GivesAFailWithItsIdAndErrorCode()
        {
            var (result, id) = await Run(808000003, StatusId.Failed);

            Assert.False(result.IsPass);
            Assert.Equal(id.FailID, result.FailID.Value);
            Assert.Equal("WD808000003", result.WinDiagsErrorCode.Value);
        }
    }
}
