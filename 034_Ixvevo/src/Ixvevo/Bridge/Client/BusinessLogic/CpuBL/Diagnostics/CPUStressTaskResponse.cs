using System;
using CDXCore;
using CDXCore.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.CpuBL.Data;

namespace Ixvevo.Bridge.Client.BusinessLogic.CpuBL.Diagnostics;

/// <summary>
/// Task Response for the CPU Stress Task: Contains the result of the Stress execution, 
/// including telemetry data, E6 data, timestamps, and status.
/// </summary>
public class CPUStressTaskResponse : ITaskResponse
{
    public ITaskMetaData TaskMetaData { get; set; }
    public DateTime StartTime { get; set; }
    public DateTime EndTime { get; set; }
    public int ResultCode { get; set; }
    public string ResultDescription { get; set; }
    public StatusId StatusId { get; set; }
    public int CoreCount { get; set; }
    public string PassId { get; set; } = string.Empty;
    public string FailId { get; set; } = string.Empty;
    /// <summary>
    /// Get-only, so only the full constructor can set it; the parameterless constructor leaves it
    /// null.
    /// </summary>
    public CPUStressTaskResult CPUStressTaskResult { get; }

    public CPUStressTaskResponse()
    {
        // Constructor body can be empty or contain other initialization logic
    }

    /// <summary>
    /// passId and failId default to empty strings, the same as the property initialisers, so both
    /// IDs are never null unless null is passed in.
    /// </summary>
    public CPUStressTaskResponse(
        ITaskMetaData meta,
        DateTime start,
        DateTime stop,
        StatusId status,
        int resultCode,
        string resultDescription,
        int coreCount,
        CPUStressTaskResult result,
        string passId = "",
        string failId = "",
        ITelemetryEvent eventData = null)
    {
        TaskMetaData = meta;
        StartTime = start;
        EndTime = stop;
        StatusId = status;
        ResultCode = resultCode;
        ResultDescription = resultDescription;
        CoreCount = coreCount;
        PassId = passId;
        FailId = failId;
        CPUStressTaskResult = result;
        Event = eventData;
    }

    public ITelemetryEvent Event { get; set; }
}
