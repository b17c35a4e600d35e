using CDXCore.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.CpuBL.Data;
using IXVEVO.Vision.Utils.Logging;

namespace Ixvevo.Bridge.Client.BusinessLogic.CpuBL
{
    /// <summary>
    /// CpuStatusId Enum
    /// </summary>
    public enum CpuStatusId
    {
        /// <summary>
        /// To support Undefined
        /// </summary>
        Undefined = -1,
        /// <summary>
        /// Indicates no issue is detected for the device.
        /// </summary>
        NoIssuesDetected = 0,
        /// <summary>
        /// The issue is detected for the device by user apps.
        /// </summary>
        IssueDetected = 1,
        /// <summary>
        /// The device is in a state that it should be after the issue has been fixed.
        /// </summary>
        IssueFixed = 2,
        /// <summary>
        /// The device is in a state that it should be if the issue has been NOT been fixed.
        /// </summary>
        IssueNotFixed = 3,
        /// <summary>
        /// The device is not in a state that it should be because the HP app has not run the fix.
        /// </summary>
        FixNotRun = 4,
        ExecutionFailed = 5,
        Fatal = 6
    }

    /// <summary>
    /// CPU troubleshooter type
    /// </summary>
    public enum CpuTroubleshooterType
    {
        /// <summary>
        /// To support Undefined
        /// </summary>
        Undefined = 0,
        /// <summary>
        /// Automatic fix
        /// </summary>
        Automatic = 1,
        /// <summary>
        /// Help page
        /// </summary>
        HelpPage = 2,
        /// <summary>
        /// UserInput
        /// </summary>
        UserInput = 3,
    }
}

namespace Ixvevo.Bridge.Client.BusinessLogic.CpuBL.Diagnostics
{
    /// <summary>
    /// Factory interface to create cpu diagnostics test task.
    /// </summary>
    public interface ICPUSpeedTaskFactory
    {
        /// <summary>
        /// Provide the CPU Speed test task.
        /// </summary>
        /// <param name="logger">Mandatory logger instance.</param>
        /// <returns>ICDXTask of type CPUSpeedTestInput, CPUSpeedTaskResponse</returns>
        ICDXTask<CPUSpeedTestInput, CPUSpeedTaskResponse, ITaskMetaData>
            GetTask(ILogger logger);
    }

    /// <summary>
    /// Factory interface to create cpu stress test task.
    /// </summary>
    public interface ICPUStressTaskFactory
    {
        /// <summary>
        /// Provide the CPU stress test task.
        /// </summary>
        /// <param name="logger">Mandatory logger instance.</param>
        /// <returns>ICDXTask of type CPUStressTestInput, CPUStressTaskResponse</returns>
        ICDXTask<CPUStressTestInput, CPUStressTaskResponse, ITaskMetaData>
            GetTask(ILogger logger);
    }

    /// <summary>
    /// Iface to create CPU and NPU Extended stress test task
    /// </summary>
    public interface ICPUExtendedStressTaskFactory
    {
        /// <summary>
        /// Provide the CPU and NPU Extended stress test task.
        /// </summary>
        /// <param name="logger">Mandatory logger instance.</param>
        /// <returns>ICDXTask of type CPUStressTestInput, CPUExtendedStressTaskResponse</returns>
        ICDXTask<CPUStressTestInput, CPUExtendedStressTaskResponse, ITaskMetaData>
            GetTask(ILogger logger);
    }

    /// <summary>
    /// Iface to create NPU stress test CDX Task
    /// </summary>
    public interface INPUTaskFactory
    {
        /// <summary>
        /// Provide NPU stress test task.
        /// </summary>
        /// <param name="logger">Mandatory logger instance.</param>
        /// <returns>ICDXTask of type NPUStressTestInput, NPUStressTaskResponse</returns>
        ICDXTask<NPUStressTestInput, NPUStressTaskResponse, ITaskMetaData>
            GetTask(ILogger logger);
    }
}
