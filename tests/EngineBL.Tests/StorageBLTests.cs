using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using CDXCore;
using CDXCore.BaseClasses;
using CDXCore.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.StorageBL;
using Ixvevo.Bridge.Client.BusinessLogic.StorageBL.Data;
using Ixvevo.Bridge.Client.BusinessLogic.StorageBL.Diagnostics;
using IXVEVO.Vision.Models.CDX;
using IXVEVO.Vision.Utils.CDXClientInterface.Utilities;
using IXVEVO.Vision.Utils.Logging;
using Xunit;

namespace EngineBL.Tests
{
    public class StorageBLTests
    {
        private static Device Disk() => new Device { DeviceID = @"\\.\PHYSICALDRIVE0", Name = "Disk A", DUID = "disk-1", Model = "Disk A" };

        private sealed class Meta : ITaskMetaData
        {
            public string TaskName => "SHS";
            public string TaskDescription => string.Empty;
            public Guid TaskGuid => Guid.Empty;
            public Version TaskVersion => new Version(1, 0);
        }

        /// <summary>
        /// An internal disk WMI lists as "Fixed hard disk media" takes its type from the storage
        /// namespace's MSFT_PhysicalDisk.MediaType (3 HDD, 4 SSD).
        /// </summary>
        [Theory]
        [InlineData(4, DriveTypes.DriveTypeSSD)]
        [InlineData(3, DriveTypes.DriveTypeNonSSD)]
        public void FixedDiskTakesItsTypeFromThePhysicalDiskMediaType(int mediaType, string expected)
        {
            string file = Path.Combine(Path.GetTempPath(), "enginebl-machine-" + Guid.NewGuid().ToString("N") + ".json");
            File.WriteAllText(file, "{ \"root\\\\cimv2\": { \"CIM_StorageExtent\": { \"instances\": [ "
                + "{ \"DeviceID\": \"disk-1\", \"Name\": \"\\\\\\\\.\\\\PHYSICALDRIVE0\", \"MediaType\": \"Fixed hard disk media\", \"Model\": \"Disk A\", \"SerialNumber\": \"S1\" } ] } },"
                + " \"root\\\\Microsoft\\\\Windows\\\\Storage\": { \"MSFT_PhysicalDisk\": { \"types\": { \"MediaType\": \"UInt16\" }, \"instances\": [ "
                + "{ \"FriendlyName\": \"Disk A\", \"SerialNumber\": \"S1\", \"MediaType\": " + mediaType + " } ] } } }");
            Environment.SetEnvironmentVariable("WMI_MACHINE_DESCRIPTION", file);
            try
            {
                StorageDeviceInfo info = InformationCollector.FindDriveType(new StorageDeviceInfo(Disk()));

                Assert.Equal(expected, info.DriveType);
            }
            finally
            {
                Environment.SetEnvironmentVariable("WMI_MACHINE_DESCRIPTION", null);
                File.Delete(file);
            }
        }

        /// <summary>
        /// The SMART health summary gives each result group the overall code of its group.
        /// </summary>
        [Theory]
        [InlineData(208000123, 208000000)]
        [InlineData(708000003, 708000000)]
        [InlineData(808000003, 808000000)]
        public void HealthSummaryTakesTheCodeOfItsResultGroup(int taskCode, int expected)
        {
            var response = new TaskResponse(new Meta(), DateTime.UtcNow, DateTime.UtcNow, StatusId.Completed, taskCode, string.Empty);

            var overall = new SHSOverAllDiagnosticResponse(DateTime.UtcNow, DateTime.UtcNow, new List<ITaskResponse> { response });

            Assert.Equal(expected, overall.ResultCode);
        }

        /// <summary>
        /// A failing drive keeps the drive summary at Fail when another drive reports a non-fatal
        /// result.
        /// </summary>
        [Fact]
        public void DriveSummaryFailsWhenAnotherDriveIsNonFatal()
        {
            var failed = new TaskResponse(new Meta(), DateTime.UtcNow, DateTime.UtcNow, StatusId.Completed, 708000003, string.Empty);
            var nonFatal = new TaskResponse(new Meta(), DateTime.UtcNow, DateTime.UtcNow, StatusId.Completed, 808000003, string.Empty);

            var overall = new DRVOverAllDiagnosticResponse(DateTime.UtcNow, DateTime.UtcNow, new List<ITaskResponse> { failed, nonFatal });

            Assert.Equal(StatusId.Fail, overall.StatusId);
        }

        /// <summary>
        /// An update for a contract without device info fails, but leaves the drive list usable.
        /// </summary>
        [Fact]
        public async Task FailedUpdateDoesNotBlockTheDriveList()
        {
            var handler = new MSRequestHndlr();

            Assert.ThrowsAny<Exception>(() => handler.UpdateStoredContractByDUID(new CDXDataContract { CoreData = { DeviceInfo = null } }));

            Task<bool> clear = Task.Run(() => handler.ClearStoredContracts());
            Assert.Same(clear, await Task.WhenAny(clear, Task.Delay(5000)));
        }

        /// <summary>
        /// Drives added from several threads at once all land in the drive list.
        /// </summary>
        [Fact]
        public async Task ConcurrentDriveFillsKeepEveryDrive()
        {
            var handler = new MSRequestHndlr();
            handler.ClearStoredContracts();
            var drives = new IXVEVO.Vision.HW.Devices.DeviceList { new IXVEVO.Vision.HW.Devices.DeviceItem { DUID = "disk-1" } };

            Task all = Task.WhenAll(Enumerable.Range(0, 4).Select(_ => Task.Run(() =>
            {
                for (int i = 0; i < 500; i++) handler.FillTaskDriveListWithSingleDrive(drives, "disk-1");
            })));

            Assert.Same(all, await Task.WhenAny(all, Task.Delay(10000)));
            Assert.Equal("disk-1", handler.GetTaskDriveListContractByIndex(1999).CoreData.DeviceInfo.DUID);
            handler.ClearStoredContracts();
        }

        private sealed class Writer : IEventWriter
        {
            public Task<OverallResult> WriteEventAsync(string payload) => Task.FromResult(OverallResult.Successful);
            public Task<OverallResult> WriteEventsAsync(IList<string> payloadList) => Task.FromResult(OverallResult.Successful);
        }

        private sealed class ShsTask(int n) : ICDXTask<object, SHSTaskResponse, ITaskMetaData>, ISHSTaskFactory
        {
            public ITaskMetaData MetaData => new Meta();
            public ICDXTask<object, SHSTaskResponse, ITaskMetaData> GetTask(ILogger logger, StorageDeviceInfo input) => new ShsTask(n++);
            public Task<SHSTaskResponse> ExecuteAsync(CancellationToken token, IProgress<int> progress, object input)
                => n == 0 ? Task.FromResult(new SHSTaskResponse { StatusId = StatusId.Failed }) : throw new IOException("drive gone");
        }

        /// <summary>
        /// When the second drive's SMART check throws, the first drive keeps its own result.
        /// </summary>
        [Fact]
        public async Task SmartHealthFailureOnALaterDriveKeepsTheFirstDrivesResult()
        {
            string file = Path.Combine(Path.GetTempPath(), "enginebl-machine-" + Guid.NewGuid().ToString("N") + ".json");
            File.WriteAllText(file, "{ \"root\\\\cimv2\": { \"CIM_StorageExtent\": { \"types\": { \"Index\": \"UInt32\" }, \"instances\": [ "
                + "{ \"DeviceID\": \"disk-1\", \"Name\": \"\\\\\\\\.\\\\PHYSICALDRIVE0\", \"Index\": 0, \"MediaType\": \"Unspecified\", \"Model\": \"Disk A\", \"SerialNumber\": \"S1\" } ] } } }");
            Environment.SetEnvironmentVariable("WMI_MACHINE_DESCRIPTION", file);
            try
            {
                var diagnostic = new DecoupledSMARTHealthStatusDiagnostic(new LoggerEngine("shs", Path.Combine(Path.GetTempPath(), "enginebl-shs.log"), 0),
                    new ShsTask(0), new Writer(), new List<IDevice> { Disk(), Disk() });

                SHSDiagnosis diagnosis = await diagnostic.DiagnoseAsync(CancellationToken.None, null, null);

                Assert.Equal(StatusId.Failed, Assert.Single(diagnosis.TaskResponses).StatusId);
            }
            finally
            {
                Environment.SetEnvironmentVariable("WMI_MACHINE_DESCRIPTION", null);
                File.Delete(file);
            }
        }
    }
}
