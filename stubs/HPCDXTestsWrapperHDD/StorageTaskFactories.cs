// Stands in for the native storage test library (HPCDXTestsWrapperHDD). There is no drive access
// here: each task reports the drive it is given as a drive that passed its test (result code 0,
// status Completed), through the same response types the storage diagnostics read.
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
    internal sealed class StandInTaskMetaData : ITaskMetaData
    {
        public StandInTaskMetaData(string name, string guid)
        {
            TaskName = name;
            TaskDescription = name;
            TaskGuid = new Guid(guid);
        }

        public string TaskName { get; }
        public string TaskDescription { get; }
        public Guid TaskGuid { get; }
        public Version TaskVersion { get; } = new Version(1, 0, 0);
    }

    internal sealed class StandInTask<TInput, TResponse> : ICDXTask<TInput, TResponse, ITaskMetaData>
    {
        private readonly Func<DateTime, StoargeResult, TResponse> respond;
        private readonly StorageDeviceInfo device;

        public StandInTask(ITaskMetaData metaData, StorageDeviceInfo device, Func<DateTime, StoargeResult, TResponse> respond)
        {
            MetaData = metaData;
            this.device = device;
            this.respond = respond;
        }

        public ITaskMetaData MetaData { get; }

        public Task<TResponse> ExecuteAsync(CancellationToken cancellationToken, IProgress<int> progress, TInput input)
        {
            DateTime start = DateTime.UtcNow;
            cancellationToken.ThrowIfCancellationRequested();
            progress?.Report(100);
            var result = new StoargeResult { Success = true, ReturnCode = 0, Progress = 100, State = "Completed", Message = device?.Name ?? string.Empty };
            return Task.FromResult(respond(start, result));
        }
    }

    public class DRVTaskFactory : IDRVTaskFactory
    {
        public ICDXTask<object, DRVTaskResponse, ITaskMetaData> GetTask(ILogger logger, StorageDeviceInfo drvTaskInput)
        {
            var meta = new StandInTaskMetaData("DiskReadVerify", "3f0d9a1e-5b7c-4c2a-9e61-0a4d2b8c7e11");
            return new StandInTask<object, DRVTaskResponse>(meta, drvTaskInput, (start, result) =>
                new DRVTaskResponse(meta, start, DateTime.UtcNow, 0, result.State, StatusId.Completed, result, drvTaskInput?.DrvHandleStr ?? "", drvTaskInput?.DUID ?? ""));
        }
    }

    public class SHSTaskFactory : ISHSTaskFactory
    {
        public ICDXTask<object, SHSTaskResponse, ITaskMetaData> GetTask(ILogger logger, StorageDeviceInfo shsTaskInput)
        {
            var meta = new StandInTaskMetaData("SmartHealthStatus", "7c2e4b90-1d3f-4a8e-b5c6-2f9a0e1d3b22");
            return new StandInTask<object, SHSTaskResponse>(meta, shsTaskInput, (start, result) =>
                new SHSTaskResponse(meta, start, DateTime.UtcNow, 0, result.State, StatusId.Completed, result, shsTaskInput?.DrvHandleStr ?? "", shsTaskInput?.DUID ?? ""));
        }
    }

    public class DSTTaskFactory : IDSTTaskFactory
    {
        public ICDXTask<DSTTestInput, DSTTaskResponse, ITaskMetaData> GetTask(ILogger logger, StorageDeviceInfo device)
        {
            var meta = new StandInTaskMetaData("DriveSelfTest", "a95b1c27-8e4d-4f3b-9c0a-6d2e7f1b4c33");
            return new StandInTask<DSTTestInput, DSTTaskResponse>(meta, device, (start, result) =>
                new DSTTaskResponse(meta, start, DateTime.UtcNow, StatusId.Completed, 0, result.State, result, device?.DrvHandleStr ?? "", device?.DUID ?? ""));
        }
    }

    public class SMARTAttributeTaskFactory : ISMARTAttributeTaskFactory
    {
        public ICDXTask<object, SATaskResponse, ITaskMetaData> GetTask(ILogger logger, StorageDeviceInfo saTaskInput)
        {
            var meta = new StandInTaskMetaData("SmartAttributes", "d41f6e38-2a9b-4e7c-8d1f-3b5c9a0e2d44");
            return new StandInTask<object, SATaskResponse>(meta, saTaskInput, (start, result) =>
                new SATaskResponse(meta, start, DateTime.UtcNow, 0, result.State, StatusId.Completed, result, saTaskInput?.DrvHandleStr ?? "", saTaskInput?.DUID ?? ""));
        }
    }
}
