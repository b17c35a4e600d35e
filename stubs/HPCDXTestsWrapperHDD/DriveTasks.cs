// Stand-in for the vendor's native drive test library (HPCDXTestsWrapperHDD). The drive tests
// need ATA/NVMe pass-through, which is not available here: each task reports its progress steps
// and answers with the storage pass code (severity 2, module 15) unless cancelled.
using System;
using System.Threading;
using System.Threading.Tasks;
using CDXCore;
using CDXCore.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.StorageBL;
using Ixvevo.Bridge.Client.BusinessLogic.StorageBL.Data;
using Ixvevo.Bridge.Client.BusinessLogic.StorageBL.Diagnostics;
using IXVEVO.Vision.Utils.Logging;

namespace HPCDXTestsWrapperHDD
{
    internal sealed class DriveTaskMetaData : ITaskMetaData
    {
        public DriveTaskMetaData(string name)
        {
            TaskName = name;
        }

        public string TaskName { get; }
        public string TaskDescription => TaskName;
        public Guid TaskGuid => Guid.Empty;
        public Version TaskVersion => new Version(1, 0);
    }

    internal static class DriveRun
    {
        public const int PassCode = 215000000;
        public const int CancelCode = 615000007;

        public static StoargeResult Run(CancellationToken token, IProgress<int> progress)
        {
            for (int step = 0; step <= 100 && !token.IsCancellationRequested; step += 25)
            {
                progress?.Report(step);
            }
            bool done = !token.IsCancellationRequested;
            return new StoargeResult { Success = done, ReturnCode = done ? PassCode : CancelCode, Progress = 100, State = done ? "Completed" : "Cancelled", Message = string.Empty };
        }
    }

    public sealed class DSTTask : ICDXTask<DSTTestInput, DSTTaskResponse, ITaskMetaData>
    {
        private readonly StorageDeviceInfo device;

        public DSTTask(ILogger logger, StorageDeviceInfo device)
        {
            this.device = device ?? new StorageDeviceInfo();
        }

        public ITaskMetaData MetaData { get; } = new DriveTaskMetaData("DST");

        public Task<DSTTaskResponse> ExecuteAsync(CancellationToken cancellationToken, IProgress<int> progress, DSTTestInput input)
        {
            DateTime start = DateTime.UtcNow;
            StoargeResult result = DriveRun.Run(cancellationToken, progress);
            return Task.FromResult(new DSTTaskResponse(MetaData, start, DateTime.UtcNow, result.Success ? StatusId.Passed : StatusId.Cancelled, result.ReturnCode, result.State, result, device.DrvHandleStr, device.DUID));
        }
    }

    public sealed class DRVTask : ICDXTask<object, DRVTaskResponse, ITaskMetaData>
    {
        private readonly StorageDeviceInfo device;

        public DRVTask(ILogger logger, StorageDeviceInfo device)
        {
            this.device = device ?? new StorageDeviceInfo();
        }

        public ITaskMetaData MetaData { get; } = new DriveTaskMetaData("DRV");

        public Task<DRVTaskResponse> ExecuteAsync(CancellationToken cancellationToken, IProgress<int> progress, object input)
        {
            DateTime start = DateTime.UtcNow;
            StoargeResult result = DriveRun.Run(cancellationToken, progress);
            return Task.FromResult(new DRVTaskResponse(MetaData, start, DateTime.UtcNow, result.ReturnCode, result.State, result.Success ? StatusId.Passed : StatusId.Cancelled, result, device.DrvHandleStr, device.DUID));
        }
    }

    public sealed class SHSTask : ICDXTask<object, SHSTaskResponse, ITaskMetaData>
    {
        private readonly StorageDeviceInfo device;

        public SHSTask(ILogger logger, StorageDeviceInfo device)
        {
            this.device = device ?? new StorageDeviceInfo();
        }

        public ITaskMetaData MetaData { get; } = new DriveTaskMetaData("SHS");

        public Task<SHSTaskResponse> ExecuteAsync(CancellationToken cancellationToken, IProgress<int> progress, object input)
        {
            DateTime start = DateTime.UtcNow;
            StoargeResult result = DriveRun.Run(cancellationToken, progress);
            return Task.FromResult(new SHSTaskResponse(MetaData, start, DateTime.UtcNow, result.ReturnCode, result.State, result.Success ? StatusId.Passed : StatusId.Cancelled, result, device.DrvHandleStr, device.DUID));
        }
    }

    public sealed class DSTTaskFactory : IDSTTaskFactory
    {
        public ICDXTask<DSTTestInput, DSTTaskResponse, ITaskMetaData> GetTask(ILogger logger, StorageDeviceInfo device) => new DSTTask(logger, device);
    }

    public sealed class DRVTaskFactory : IDRVTaskFactory
    {
        public ICDXTask<object, DRVTaskResponse, ITaskMetaData> GetTask(ILogger logger, StorageDeviceInfo drvTaskInput) => new DRVTask(logger, drvTaskInput);
    }

    public sealed class SHSTaskFactory : ISHSTaskFactory
    {
        public ICDXTask<object, SHSTaskResponse, ITaskMetaData> GetTask(ILogger logger, StorageDeviceInfo shsTaskInput) => new SHSTask(logger, shsTaskInput);
    }

    /// <summary>
    /// Whether a drive can run a self-test: any named drive can with this stand-in.
    /// </summary>
    public sealed class NativeATAFirmwareDSTTask
    {
        public NativeATAFirmwareDSTTask(ILogger logger)
        {
        }

        public Task<bool> IsDriveSupportsDST(string drive) => Task.FromResult(!string.IsNullOrWhiteSpace(drive));
    }
}
