// Stand-in for the vendor's native NPU test libraries (HPCDXTestsWrapperNPU, .Managed). This
// machine has no NPU runtime: every task answers "not supported" (severity 1, module 08).
using System;
using System.Threading;
using System.Threading.Tasks;
using CDXCore;
using CDXCore.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.CpuBL.Data;
using Ixvevo.Bridge.Client.BusinessLogic.CpuBL.Diagnostics;
using IXVEVO.Vision.Utils.Logging;

namespace HPCDXTestsWrapperNPU
{
    internal sealed class NpuTaskMetaData : ITaskMetaData
    {
        public NpuTaskMetaData(string name)
        {
            TaskName = name;
        }

        public string TaskName { get; }
        public string TaskDescription => TaskName;
        public Guid TaskGuid => Guid.Empty;
        public Version TaskVersion => new Version(1, 0);
    }

    public sealed class NPUStressTask : ICDXTask<NPUStressTestInput, NPUStressTaskResponse, ITaskMetaData>
    {
        public const int NotSupportedCode = 108000001;

        public NPUStressTask(string name)
        {
            MetaData = new NpuTaskMetaData(name);
        }

        public ITaskMetaData MetaData { get; }

        public Task<NPUStressTaskResponse> ExecuteAsync(CancellationToken cancellationToken, IProgress<int> progress, NPUStressTestInput input)
        {
            DateTime start = DateTime.UtcNow;
            progress?.Report(100);
            var result = new NPUStressTaskResult { Success = false, ReturnCode = NotSupportedCode, Progress = 100, State = "NotSupported", Message = "No NPU runtime on this machine" };
            return Task.FromResult(new NPUStressTaskResponse(MetaData, start, DateTime.UtcNow, StatusId.NotSupported, NotSupportedCode, result.Message, result));
        }
    }

    public sealed class NPUTaskFactory : INPUTaskFactory
    {
        public ICDXTask<NPUStressTestInput, NPUStressTaskResponse, ITaskMetaData> GetTask(ILogger logger) => new NPUStressTask("NPUStress");
    }
}

namespace HPCDXTestsWrapperNPU.Managed
{
    public sealed class ManagedAMDNPUTaskFactory : INPUTaskFactory
    {
        public ICDXTask<NPUStressTestInput, NPUStressTaskResponse, ITaskMetaData> GetTask(ILogger logger) => new NPUStressTask("AMDNPUStress");
    }

    public sealed class ManagedQNNNPUTaskFactory : INPUTaskFactory
    {
        public ICDXTask<NPUStressTestInput, NPUStressTaskResponse, ITaskMetaData> GetTask(ILogger logger) => new NPUStressTask("QNNNPUStress");
    }

    public sealed class ManagedNvidiaNPUTaskFactory : INPUTaskFactory
    {
        public ICDXTask<NPUStressTestInput, NPUStressTaskResponse, ITaskMetaData> GetTask(ILogger logger) => new NPUStressTask("NvidiaNPUStress");
    }
}
