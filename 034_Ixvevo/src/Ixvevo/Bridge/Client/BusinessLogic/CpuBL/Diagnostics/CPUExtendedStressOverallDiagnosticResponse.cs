using System.Collections.Generic;
using System.Linq;
using CDXCore;
using CDXCore.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.CpuBL.Data;

namespace Ixvevo.Bridge.Client.BusinessLogic.CpuBL.Diagnostics;

public class CPUExtendedStressOverallDiagnosticResponse: ITaskResponse
{
    public ITaskMetaData TaskMetaData { get; }

    public System.DateTime StartTime { get; }

    public System.DateTime EndTime { get; }

    public int ResultCode { get; }

    public string ResultDescription { get; }

    public StatusId StatusId { get; }

    public CPUExtendedStressOverallDiagnosticResponse(ITaskMetaData meta, System.DateTime start, System.DateTime stop, StatusId status, int resultCode, string resultDescription) {
        TaskMetaData = meta;
        StartTime = start;
        EndTime = stop;
        StatusId = status;
        ResultCode = resultCode;
        ResultDescription = resultDescription;
    }

    /// <summary>
    /// Integer division keeps only the part above the last six digits, so 208123456 becomes 208;
    /// negative codes truncate toward zero.
    /// </summary>
    private static int StatusCodeFromResult(int result)
    {
        return result / 1000000;
    }

    /// <summary>
    /// Folds sub-test responses into one overall status; a null list is treated as empty.
    /// </summary>
    public CPUExtendedStressOverallDiagnosticResponse(ITaskMetaData meta, System.DateTime start, System.DateTime stop, IList<ITaskResponse> taskResponses = null!) {
        TaskMetaData = meta;
        StartTime = start;
        EndTime = stop;

        taskResponses ??= new List<ITaskResponse>();

        // Passed only if every response is in the 208 group; an empty list never counts,
        // since All would be true on it.
        bool cpuStressPassed = taskResponses.Any() && taskResponses.All(
            task =>
                task != null 
                && task is ITaskResponse 
                && StatusCodeFromResult(task.ResultCode) == 208);

        // Abort (708) and failure (808) each count if any single non-null response carries that code.
        bool cpuStressAborted = taskResponses.Any(
            task => 
                task != null 
                && task is ITaskResponse 
                && StatusCodeFromResult(task.ResultCode) == 708);

        bool cpuScalingFailed = taskResponses.Any(
            task =>
                task != null
                && task is ITaskResponse
                && StatusCodeFromResult(task.ResultCode) == 808);

        // Order gives precedence: all-208 passes, then any 808 fails before any 708 aborts, so one
        // response list yields a single status.
        StatusId newStatus;
        if (cpuStressPassed)
        {
            newStatus = StatusId.Passed;
        }
        else if (cpuScalingFailed)
        {
            newStatus = StatusId.SCALING_FAIL;
        }
        else if (cpuStressAborted)
        {
            newStatus = StatusId.Aborted;
        }
        else 
        {
            // With no recognised failure the status still ends up SCALING_FAIL.
            newStatus = StatusId.SCALING_FAIL;
        }

        // The indexer throws if the chosen status has no entry in OverallResultCodes.
        var result = OverallResultCodes.Values[newStatus];

        ResultCode = result.Item1;
        ResultDescription = result.Item2;
        StatusId = newStatus;
    }
}
