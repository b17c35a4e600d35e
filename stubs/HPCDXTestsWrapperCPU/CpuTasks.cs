// Stand-in for the vendor's native CPU test library (HPCDXTestsWrapperCPU). The tasks keep every
// requested core busy for the requested time (at most MaxSeconds here), report progress, and
// answer with a pass code (severity 2, module 08) unless cancelled.
using System;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using CDXCore;
using CDXCore.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.CpuBL.Data;
using Ixvevo.Bridge.Client.BusinessLogic.CpuBL.Diagnostics;
using IXVEVO.Vision.Utils.Logging;

namespace HPCDXTestsWrapperCPU
{
    internal sealed class CpuTaskMetaData : ITaskMetaData
    {
        public CpuTaskMetaData(string name)
        {
            TaskName = name;
        }

        public string TaskName { get; }
        public string TaskDescription => TaskName;
        public Guid TaskGuid => Guid.Empty;
        public Version TaskVersion => new Version(1, 0);
    }

    internal static class CpuLoad
    {
        public const int MaxSeconds = 2;
        public const int PassCode = 208000000;
        public const int CancelCode = 608000007;

        /// <summary>
        /// Busy loops on the given cores; false when cancelled.
        /// </summary>
        public static bool Run(int cores, int seconds, CancellationToken token, IProgress<int> progress)
        {
            int duration = Math.Max(0, Math.Min(seconds, MaxSeconds)) * 1000;
            var clock = Stopwatch.StartNew();
            Parallel.For(0, Math.Max(1, cores), new ParallelOptions { MaxDegreeOfParallelism = Math.Max(1, cores) }, _ =>
            {
                double x = 1;
                while (clock.ElapsedMilliseconds < duration && !token.IsCancellationRequested)
                {
                    x = Math.Sqrt(x + 1);
                }
            });
            progress?.Report(100);
            return !token.IsCancellationRequested;
        }
    }

    public sealed class CPUStressTask : ICDXTask<CPUStressTestInput, CPUStressTaskResponse, ITaskMetaData>
    {
        private readonly ILogger logger;

        public CPUStressTask(ILogger logger)
        {
            this.logger = logger;
        }

        public ITaskMetaData MetaData { get; } = new CpuTaskMetaData("CPUStress");

        public Task<CPUStressTaskResponse> ExecuteAsync(CancellationToken cancellationToken, IProgress<int> progress, CPUStressTestInput input)
        {
            return Task.Run(() =>
            {
                DateTime start = DateTime.UtcNow;
                bool done = CpuLoad.Run(input?.coreCount ?? 1, input?.stressSeconds ?? 0, cancellationToken, progress);
                int code = done ? CpuLoad.PassCode : CpuLoad.CancelCode;
                logger?.Normal(0, "CPU stress " + (done ? "completed" : "cancelled"));
                var result = new CPUStressTaskResult { Success = done, ReturnCode = code, Progress = 100, State = done ? "Completed" : "Cancelled" };
                return new CPUStressTaskResponse(MetaData, start, DateTime.UtcNow, done ? StatusId.Passed : StatusId.Cancelled, code, result.State, input?.coreCount ?? 1, result);
            });
        }
    }

    public sealed class CPUExtendedStressTask : ICDXTask<CPUStressTestInput, CPUExtendedStressTaskResponse, ITaskMetaData>
    {
        private readonly ILogger logger;

        public CPUExtendedStressTask(ILogger logger)
        {
            this.logger = logger;
        }

        public ITaskMetaData MetaData { get; } = new CpuTaskMetaData("CPUExtendedStress");

        public Task<CPUExtendedStressTaskResponse> ExecuteAsync(CancellationToken cancellationToken, IProgress<int> progress, CPUStressTestInput input)
        {
            return Task.Run(() =>
            {
                DateTime start = DateTime.UtcNow;
                bool done = CpuLoad.Run(input?.coreCount ?? 1, input?.stressSeconds ?? 0, cancellationToken, progress);
                int code = done ? CpuLoad.PassCode : CpuLoad.CancelCode;
                logger?.Normal(0, "CPU extended stress " + (done ? "completed" : "cancelled"));
                var result = new CPUExtendedStressTaskResult { Success = done, ReturnCode = code, Progress = 100, State = done ? "Completed" : "Cancelled" };
                return new CPUExtendedStressTaskResponse(MetaData, start, DateTime.UtcNow, done ? StatusId.Passed : StatusId.Cancelled, code, result.State, input?.coreCount ?? 1, result);
            });
        }
    }

    public sealed class CPUStressTaskFactory : ICPUStressTaskFactory
    {
        public ICDXTask<CPUStressTestInput, CPUStressTaskResponse, ITaskMetaData> GetTask(ILogger logger) => new CPUStressTask(logger);
    }

    public sealed class CPUExtendedStressTaskFactory : ICPUExtendedStressTaskFactory
    {
        public ICDXTask<CPUStressTestInput, CPUExtendedStressTaskResponse, ITaskMetaData> GetTask(ILogger logger) => new CPUExtendedStressTask(logger);
    }
}
