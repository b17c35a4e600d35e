/*
 * Holds the outcome of one extended CPU stress task as an ITaskResponse: timing, status, result
 * code and text, core count, a task result and an optional telemetry event. Values arrive either
 * through the full constructor or, after the parameterless one, through the settable properties.
 */
using App.Text;
using Ixvevo.Bridge.Client.BusinessLogic.CpuBL.Data;
using CDXCore;
using CDXCore.Interfaces;

namespace Ixvevo.Bridge.Client.BusinessLogic.CpuBL.Diagnostics;

public class CPUExtendedStressTaskResponse: ITaskResponse
{
    /// <summary>
    /// Unique test result Id for test pass
    /// </summary>
    public string PassId { get; set; } = StringTable.GetString66();

    /// <summary>
    /// Unique test result Id for test fail
    /// </summary>
    public string FailId { get; set; } = StringTable.GetString66();

    /// <summary>
    /// Default constructor needed for relfection.
    /// </summary>
    public CPUExtendedStressTaskResponse() { }

    public CPUExtendedStressTaskResponse(ITaskMetaData meta, System.DateTime start, System.DateTime stop, StatusId status, int resultCode, string resultDescription, int coreCount, CPUExtendedStressTaskResult result, string passId = "", string failId = "", ITelemetryEvent eventData = null!) {
        TaskMetaData = meta;
        StartTime = start;
        EndTime = stop;
        StatusId = status;
        ResultCode = resultCode;
        ResultDescription = resultDescription;
        CoreCount = coreCount;
        // These assignments replace the StringTable defaults, so callers that omit passId and
        // failId get empty strings rather than the initializer values.
        PassId = passId;
        FailId = failId;
        CPUExtendedStressTaskResult = result;
        Event = eventData;
    }

    public ITaskMetaData TaskMetaData { get; set; }

    public System.DateTime StartTime { get; set; }

    public System.DateTime EndTime { get; set; }

    public int ResultCode { get; set; }

    public string ResultDescription { get; set; }

    public StatusId StatusId { get; set; }

    public int CoreCount { get; set; }

    /// <summary>
    /// Get-only, so it is set only by the full constructor and stays at its default after the
    /// parameterless one.
    /// </summary>
    public CPUExtendedStressTaskResult CPUExtendedStressTaskResult { get; }

    public ITelemetryEvent? Event { get; set; }
}
