// Stand-in for the vendor's native video test library (HPCDXTestsWrapperVideo). There is no GPU
// stress renderer here: the task reports its progress steps and answers with the video pass code
// (severity 2, module 03) unless cancelled.
using System;
using System.Threading;
using System.Threading.Tasks;
using CDXCore;
using CDXCore.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.VideoBL;
using Ixvevo.Bridge.Client.BusinessLogic.VideoBL.Diagnostics;
using IXVEVO.Vision.Utils.Logging;

namespace HPCDXTestsWrapperVideo
{
    internal sealed class GpuTaskMetaData : ITaskMetaData
    {
        public string TaskName => "GPUStress";
        public string TaskDescription => TaskName;
        public Guid TaskGuid => Guid.Empty;
        public Version TaskVersion => new Version(1, 0);
    }

    public sealed class GPUStressTask : ICDXTask<GPUStressTestInput, GPUStressTaskResponse, ITaskMetaData>
    {
        public const int PassCode = 203000000;
        public const int CancelCode = 603000007;

        public GPUStressTask(ILogger logger)
        {
        }

        public ITaskMetaData MetaData { get; } = new GpuTaskMetaData();

        public Task<GPUStressTaskResponse> ExecuteAsync(CancellationToken cancellationToken, IProgress<int> progress, GPUStressTestInput input)
        {
            DateTime start = DateTime.UtcNow;
            for (int step = 0; step <= 100 && !cancellationToken.IsCancellationRequested; step += 25)
            {
                progress?.Report(step);
            }
            bool done = !cancellationToken.IsCancellationRequested;
            var result = new GPUStressTaskResult { Success = done, ReturnCode = done ? PassCode : CancelCode, Progress = 100, State = done ? "Completed" : "Cancelled", Message = string.Empty, GpuData = "{}" };
            return Task.FromResult(new GPUStressTaskResponse(MetaData, start, DateTime.UtcNow, done ? StatusId.Passed : StatusId.Cancelled, result.ReturnCode, result.State, result));
        }
    }

    public sealed class GPUStressTaskFactory : IGPUStressTaskFactory
    {
        public ICDXTask<GPUStressTestInput, GPUStressTaskResponse, ITaskMetaData> GetTask(ILogger logger) => new GPUStressTask(logger);
    }
}
