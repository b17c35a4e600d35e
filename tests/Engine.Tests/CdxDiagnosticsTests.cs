using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CDXCore.Events;
using HPCDXTestsWrapperCPU;
using HPCDXTestsWrapperVideo;
using Ixvevo.Bridge.Client.BusinessLogic.BatteryBL;
using Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.BatteryTask;
using Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.DataTypes;
using Ixvevo.Bridge.Client.BusinessLogic.CpuBL.Data;
using Ixvevo.Bridge.Client.BusinessLogic.CpuBL.Diagnostics;
using Ixvevo.Bridge.Client.BusinessLogic.VideoBL;
using Ixvevo.Bridge.Client.BusinessLogic.VideoBL.Diagnostics;
using IXVEVO.Vision.Utils.CDXClientInterface.Api;
using IXVEVO.Vision.Utils.CDXClientInterface.Api.Data;
using IXVEVO.Vision.Utils.CDXClientInterface.Api.Diagnostics;
using IXVEVO.Vision.Utils.CDXClientInterface.Api.Interfaces;
using IXVEVO.Vision.Utils.Logging;
using Xunit;

namespace Engine.Tests
{
    /// <summary>
    /// The CDX diagnostics run on the native test-library stand-ins, on a machine whose WMI
    /// describes the device. The network codes map to full return codes, so those runs end with
    /// a pass and its ID; the storage and CPU message keys have no entry in the (hidden) return-code
    /// table, so the client ends those runs with "no results", carrying the run's log data.
    /// </summary>
    [Collection(ServiceCollection.Name)]
    public class CdxDiagnosticsTests
    {
        private sealed class Drive : IDeviceIdentifier
        {
            public string DeviceID { get; set; } = @"\\.\PHYSICALDRIVE0";
            public string DeviceInstanceID { get; set; } = @"BLOCK\SDA";
            public string DUID { get; set; } = "disk-sda";
            public string Name { get; set; } = "Disk A";
        }

        private static LoggerEngine Logger() => new LoggerEngine("cdx", Path.Combine(Path.GetTempPath(), "engine-tests-cdx.log"), 0);

        private sealed class WirelessAdapter : INICDeviceIdentifier
        {
            public string DeviceID { get; set; } = "wlan0";
            public string DeviceInstanceID { get; set; } = @"NET\WLAN0";
            public string DUID { get; set; } = "Wireless Adapter";
            public string Name { get; set; } = "wlan0";
            public string Type { get; set; } = "Wireless";
        }

        private const string DescribedDrive = "{ \"root\\\\cimv2\": { \"CIM_StorageExtent\": { \"types\": { \"Index\": \"UInt32\" }, \"instances\": [ "
            + "{ \"DeviceID\": \"disk-sda\", \"Name\": \"\\\\\\\\.\\\\PHYSICALDRIVE0\", \"Index\": 0, \"MediaType\": \"Unspecified\", \"Model\": \"Disk A\", \"SerialNumber\": \"S1\" } ] } } }";

        private const string DescribedAdapter = "{ \"root\\\\cimv2\": { \"MSNdis_PhysicalMediumType\": { \"types\": { \"PhysicalAdapterIndex\": \"UInt32\" }, \"instances\": [ "
            + "{ \"INSTANCE\": \"Wireless Adapter\", \"PhysicalAdapterIndex\": 1 } ] }, "
            + "\"MSNdis_EthernetPermanentAddress\": { \"types\": { \"Address\": \"UInt8[]\" }, \"instances\": [ "
            + "{ \"INSTANCE\": \"Wireless Adapter\", \"NdisPermanentAddress\": { \"Address\": [ 0, 17, 34, 51, 68, 85 ] } } ] } } }";

        /// <summary>
        /// Runs a diagnostic on a machine whose WMI holds the given description.
        /// </summary>
        private static T OnMachine<T>(string description, Func<T> run)
        {
            string file = Path.Combine(Path.GetTempPath(), "engine-tests-machine-" + Guid.NewGuid().ToString("N") + ".json");
            File.WriteAllText(file, description);
            Environment.SetEnvironmentVariable("WMI_MACHINE_DESCRIPTION", file);
            try
            {
                return run();
            }
            finally
            {
                Environment.SetEnvironmentVariable("WMI_MACHINE_DESCRIPTION", null);
                File.Delete(file);
            }
        }

        private static CDXException RunOnDescribedDrive(CDXBaseDiagnostic<CDXStorageExecutionDataContext> diagnostic)
        {
            return OnMachine(DescribedDrive, () => Assert.ThrowsAny<CDXException>(() => diagnostic.Execute(CancellationToken.None, new Drive())));
        }

        [Fact]
        public void DiskReadVerify_RunsTheReadTaskOnTheDescribedDrive()
        {
            CDXException ex = RunOnDescribedDrive(new DiskReadVerifyDiagnostic());

            Assert.IsType<CDXTaskCanceledException>(ex);
            Assert.Contains("disk-sda", ex.Logs);
            Assert.Contains("STORAGE_TEST_PASSED_0", ex.Logs);
        }

        [Fact]
        public void SmartStatusCheck_ChecksTheDescribedDrive()
        {
            CDXException ex = RunOnDescribedDrive(new SmartStatusCheckDiagnostic());

            Assert.IsType<CDXTaskCanceledException>(ex);
            Assert.Contains("disk-sda", ex.Logs);
            Assert.Contains("STORAGE_TEST_PASSED_0", ex.Logs);
        }

        [Fact]
        public void WirelessRom_PassesTheDescribedAdapterWithItsPassId()
        {
            ICDXExecutionResult result = OnMachine(DescribedAdapter, () => new NICWirelessROMDiagnostic().Execute(CancellationToken.None, new WirelessAdapter()));

            Assert.True(result.IsPass);
            Assert.NotEmpty(result.PassID.Value);
            Assert.Contains("Wireless Adapter", result.Logs);
        }

        [Fact]
        public void WirelessStress_RunsOnTheAccessPointTheToolHandsIn()
        {
            var context = new CDXNicWirelessStressExecutionDataContext(new CDXNicWirelessStressData { WifiName = "ap", WifiCode = "pw" });

            ICDXExecutionResult result = OnMachine(DescribedAdapter, () => new NicWirelessStressDiagnostic().Execute(CancellationToken.None, new WirelessAdapter(), new CDXExecutionEventContext(), context));

            Assert.True(result.IsPass);
            Assert.Contains("Wireless Adapter", result.Logs);
        }

        private static CDXBatteryData Battery(BatteryDiagnosticProperties properties, BatteryTestResult result, BatteryDiagnosticVariables variables)
            => CDXBatteryData.FromBatteryTestResponse(new BatteryTestResponse(DateTime.UtcNow, DateTime.UtcNow, CDXCore.StatusId.Passed, 0, "", new TotalBatteryInfo(properties, result, variables), default, default));

        [Fact]
        public void BatteryData_ReadsANegativeTimeoutCodeAsTimeout()
        {
            CDXBatteryData data = Battery(null, new BatteryTestResult { m_uiLogicTestResult = uint.MaxValue, m_uiChargeTestResult = uint.MaxValue }, null);

            Assert.Equal("TIMEOUT", data.LogicState);
            Assert.Equal("TIMEOUT", data.ChargeState);
        }

        [Fact]
        public void BatteryData_ReportsNoChargeTestPassWhenTheTestWasNotRun()
        {
            var variables = new BatteryDiagnosticVariables { m_aCPowerOn = true, m_batteryCharge = true, m_chargeTempOk = true, m_aCAdapterOK = true };

            CDXBatteryData data = Battery(new BatteryDiagnosticProperties { m_remainingCapacity = 40, m_fullChargeCapacity = 100 }, new BatteryTestResult(), variables);

            Assert.DoesNotContain(IXVEVO.Vision.Utils.CDXClientInterface.CDXFields.ChargeTestPassKey, data.MessageKeys);
        }

        [Fact]
        public async Task CpuExtendedStressDiagnosis_RunsItsTaskAndWritesItsEvent()
        {
            var events = new EmbeddedEventsBridge();
            var diagnostic = new DecoupledCPUExtendedStressDiagnostic(Logger(), events, new CPUExtendedStressTaskFactory());

            CPUExtendedStressDiagnosis diagnosis = await diagnostic.DiagnoseAsync(CancellationToken.None, new Progress<int>(), new CPUStressTestInput { coreCount = 1, stressSeconds = 0 });

            var response = (CPUExtendedStressTaskResponse)Assert.Single(diagnosis.TaskResponses);
            Assert.Equal(1, response.CoreCount);
            Assert.Equal(response.Event.GetPayload(), Assert.Single(events.Events));
            // An undefined code is in none of the 208/708/808 groups: the overall response is the
            // 808 entry of the CPU table.
            Assert.Equal(808000000, diagnosis.OverallDiagnosticResponse.ResultCode);
        }

        [Fact]
        public void CpuExtendedStressOverall_ReportsAPassingRunAsPassed()
        {
            var overall = new CPUExtendedStressOverallDiagnosticResponse(new CPUExtendedStressDiagnosticMetaData(), DateTime.UtcNow, DateTime.UtcNow,
                new System.Collections.Generic.List<CDXCore.Interfaces.ITaskResponse> { new CPUExtendedStressTaskResponse { ResultCode = 208000000 } });

            Assert.Equal(CDXCore.StatusId.Passed, overall.StatusId);
            Assert.Equal(208000000, overall.ResultCode);
        }

        [Fact]
        public async Task GpuStressDiagnosis_FoldsItsResponseIntoAListedOverallCode()
        {
            var events = new EmbeddedEventsBridge();
            var diagnostic = new DecoupledGPUStressDiagnostic(Logger(), events, new GPUStressTaskFactory());

            GPUStressDiagnosis diagnosis = await diagnostic.DiagnoseAsync(CancellationToken.None, new Progress<int>(), new GPUStressTestInput { stressSeconds = 1, graphicsName = "gpu" });

            Assert.Single(diagnosis.TaskResponses);
            Assert.NotEmpty(events.Events);
            Assert.Equal(808000000, diagnosis.OverallDiagnosticResponse.ResultCode);
        }

        [Fact]
        public void GpuStressOverall_ReportsAFailedStressTestAsAFailure()
        {
            var overall = new GPUStressOverallDiagnosticResponse(new GPUStressDiagnosticMetaData(), DateTime.UtcNow, DateTime.UtcNow,
                new System.Collections.Generic.List<CDXCore.Interfaces.ITaskResponse> { new GPUStressTaskResponse { ResultCode = 808000001 }, new GPUStressTaskResponse { ResultCode = 208000000 } });

            Assert.Equal(CDXCore.StatusId.DiagFail, overall.StatusId);
        }

        [Fact]
        public void VideoMemoryOverall_ReportsAPassingRunAsPassedAndANotApplicableOneAsNA()
        {
            var passed = new DecoupledVideoMemoryDiagnostic.VideoMemoryOverallDiagnosticResponse(new DecoupledVideoMemoryDiagnostic.VideoMemoryDiagnosticMetaData(), DateTime.UtcNow, DateTime.UtcNow,
                new System.Collections.Generic.List<CDXCore.Interfaces.ITaskResponse> { new DecoupledVideoMemoryDiagnostic.VideoMemoryTaskResponse { ResultCode = 0 } });
            var notApplicable = new DecoupledVideoMemoryDiagnostic.VideoMemoryOverallDiagnosticResponse(new DecoupledVideoMemoryDiagnostic.VideoMemoryDiagnosticMetaData(), DateTime.UtcNow, DateTime.UtcNow,
                new System.Collections.Generic.List<CDXCore.Interfaces.ITaskResponse> { new DecoupledVideoMemoryDiagnostic.VideoMemoryTaskResponse { ResultCode = 808000001 } });

            Assert.Equal(CDXCore.StatusId.Passed, passed.StatusId);
            Assert.Equal(CDXCore.StatusId.NA, notApplicable.StatusId);
        }
    }
}
