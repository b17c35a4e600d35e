// Stand-in for the vendor's native network test library (HPCDXTestsWrapperNIC). The adapter
// tests need the vendor's driver interfaces, which are not available here: each task reports its
// progress steps and answers with the network pass code (severity 2, module 08) for the adapter it
// was made for, unless cancelled. No task sends anything over the network.
using System;
using System.Threading;
using System.Threading.Tasks;
using CDXCore;
using CDXCore.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.NetworkBL;
using Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Data;
using Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Diagnostics;
using IXVEVO.Vision.Utils.Logging;

namespace HPCDXTestsWrapperNIC
{
    internal sealed class NicTaskMetaData : ITaskMetaData
    {
        public NicTaskMetaData(string name)
        {
            TaskName = name;
        }

        public string TaskName { get; }
        public string TaskDescription => TaskName;
        public Guid TaskGuid => Guid.Empty;
        public Version TaskVersion => new Version(1, 0);
    }

    internal static class NicRun
    {
        public const int PassCode = 208000000;
        public const int CancelCode = 608000007;

        public static NICResult Run(CancellationToken token, IProgress<int> progress)
        {
            for (int step = 0; step <= 100 && !token.IsCancellationRequested; step += 25)
            {
                progress?.Report(step);
            }
            bool done = !token.IsCancellationRequested;
            return new NICResult { Success = done, ReturnCode = done ? PassCode : CancelCode, Progress = 100, State = done ? "Completed" : "Cancelled", Message = string.Empty };
        }

        public static StatusId Status(NICResult result) => result.Success ? StatusId.Passed : StatusId.Cancelled;
    }

    public sealed class NICROMTask : ICDXTask<ROMTestInput, ROMTaskResponse, ITaskMetaData>
    {
        private readonly NICDeviceInfo device;

        public NICROMTask(NICDeviceInfo device)
        {
            this.device = device;
        }

        public ITaskMetaData MetaData { get; } = new NicTaskMetaData("NICROM");

        public Task<ROMTaskResponse> ExecuteAsync(CancellationToken cancellationToken, IProgress<int> progress, ROMTestInput input)
        {
            DateTime start = DateTime.UtcNow;
            NICResult result = NicRun.Run(cancellationToken, progress);
            return Task.FromResult(new ROMTaskResponse(MetaData, start, DateTime.UtcNow, result.ReturnCode, result.State, NicRun.Status(result), result, device.DeviceIndexNumber, device.DUID));
        }
    }

    public sealed class NICIRQTask : ICDXTask<object, IRQTaskResponse, ITaskMetaData>
    {
        private readonly NICDeviceInfo device;

        public NICIRQTask(NICDeviceInfo device)
        {
            this.device = device;
        }

        public ITaskMetaData MetaData { get; } = new NicTaskMetaData("NICIRQ");

        public Task<IRQTaskResponse> ExecuteAsync(CancellationToken cancellationToken, IProgress<int> progress, object input)
        {
            DateTime start = DateTime.UtcNow;
            NICResult result = NicRun.Run(cancellationToken, progress);
            return Task.FromResult(new IRQTaskResponse(MetaData, start, DateTime.UtcNow, result.ReturnCode, result.State, NicRun.Status(result), result, device.DeviceIndexNumber, device.DUID));
        }
    }

    public sealed class NICPingTask : ICDXTask<PingTestInput, ITaskResponse, ITaskMetaData>
    {
        private readonly NICDeviceInfo device;

        public NICPingTask(NICDeviceInfo device)
        {
            this.device = device;
        }

        public ITaskMetaData MetaData { get; } = new NicTaskMetaData("NICPing");

        public Task<ITaskResponse> ExecuteAsync(CancellationToken cancellationToken, IProgress<int> progress, PingTestInput input)
        {
            DateTime start = DateTime.UtcNow;
            NICResult result = NicRun.Run(cancellationToken, progress);
            return Task.FromResult<ITaskResponse>(new PingTaskResponse(MetaData, start, DateTime.UtcNow, result.ReturnCode, result.State, NicRun.Status(result), result, device.DeviceIndexNumber, device.DUID));
        }
    }

    public sealed class WirelessStressTask : ICDXTask<NICWirelessTestInput, ITaskResponse, ITaskMetaData>
    {
        private readonly NICDeviceInfo device;

        public WirelessStressTask(NICDeviceInfo device)
        {
            this.device = device;
        }

        public ITaskMetaData MetaData { get; } = new NicTaskMetaData("WirelessStress");

        public Task<ITaskResponse> ExecuteAsync(CancellationToken cancellationToken, IProgress<int> progress, NICWirelessTestInput input)
        {
            DateTime start = DateTime.UtcNow;
            NICResult result = NicRun.Run(cancellationToken, progress);
            return Task.FromResult<ITaskResponse>(new WirelessStressTaskResponse(MetaData, start, DateTime.UtcNow, result.ReturnCode, result.State, NicRun.Status(result), device.DUID));
        }
    }

    public sealed class WirelessModuleTask : ICDXTask<NICWirelessTestInput, ITaskResponse, ITaskMetaData>
    {
        private readonly NICDeviceInfo device;

        public WirelessModuleTask(NICDeviceInfo device)
        {
            this.device = device;
        }

        public ITaskMetaData MetaData { get; } = new NicTaskMetaData("WirelessModule");

        public Task<ITaskResponse> ExecuteAsync(CancellationToken cancellationToken, IProgress<int> progress, NICWirelessTestInput input)
        {
            DateTime start = DateTime.UtcNow;
            NICResult result = NicRun.Run(cancellationToken, progress);
            return Task.FromResult<ITaskResponse>(new WirelessModuleTaskResponse(MetaData, start, DateTime.UtcNow, result.ReturnCode, result.State, NicRun.Status(result), device.DUID));
        }
    }

    public sealed class NICROMTaskFactory : INICROMTaskFactory
    {
        public ICDXTask<ROMTestInput, ROMTaskResponse, ITaskMetaData> GetTask(ILogger logger, NICDeviceInfo romTaskInput) => new NICROMTask(romTaskInput);
    }

    public sealed class NICIRQTaskFactory : INICIRQTaskFactory
    {
        public ICDXTask<object, IRQTaskResponse, ITaskMetaData> GetTask(ILogger logger, NICDeviceInfo NICIRQTaskInput) => new NICIRQTask(NICIRQTaskInput);
    }

    public sealed class NICPingTaskFactory : INICPingTaskFactory
    {
        public ICDXTask<PingTestInput, ITaskResponse, ITaskMetaData> GetTask(ILogger logger, NICDeviceInfo NICPingTaskInput) => new NICPingTask(NICPingTaskInput);
    }

    public sealed class WirelessStressTaskFactory : INICWSTaskFactory
    {
        public ICDXTask<NICWirelessTestInput, ITaskResponse, ITaskMetaData> GetTask(ILogger logger, NICDeviceInfo nicTaskInput) => new WirelessStressTask(nicTaskInput);
    }

    public sealed class WirelessModuleTaskFactory : INICWMTaskFactory
    {
        public ICDXTask<NICWirelessTestInput, ITaskResponse, ITaskMetaData> GetTask(ILogger logger, NICDeviceInfo nicTaskInput) => new WirelessModuleTask(nicTaskInput);
    }
}
