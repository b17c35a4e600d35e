using System;
using App.Strings;
using CDXCore;
using CDXCore.Interfaces;

namespace Ixvevo.Bridge.Client.BusinessLogic.VideoBL.Diagnostics;

/// <summary>
/// Task response model for basic GPU stress test execution.
/// Provides detailed results including timing and test execution status.
/// </summary>
public class GPUStressTaskResponse : ITaskResponse
{
    /// <summary>
    /// A parameterless construction gets the shared table text for the three ids. The full
    /// constructor overwrites all three with its arguments, which default to empty strings.
    /// </summary>
    public string PassId { get; set; } = StringTable.GetText44();

    public string FailId { get; set; } = StringTable.GetText44();

    public string DUID { get; set; } = StringTable.GetText44();

    /// <summary>
    /// This constructor is needed where the object is created empty and then filled through the
    /// public setters.
    /// </summary>
    public GPUStressTaskResponse()
    {
    }

    /// <summary>
    /// Initializes a new <see cref="GPUStressTaskResponse"/> with timing and telemetry information.
    /// </summary>
    /// <param name="meta">Metadata describing the stress test.</param>
    /// <param name="start">The start time of the test.</param>
    /// <param name="stop">The end time of the test.</param>
    /// <param name="status">The execution status.</param>
    /// <param name="resultCode">The result code from the test.</param>
    /// <param name="resultDescription">Description of the test outcome.</param>
    /// <param name="result">Detailed test result.</param>
    /// <param name="passId">Identifier for pass condition.</param>
    /// <param name="failId">Identifier for failure condition.</param>
    /// <param name="eventData">Optional telemetry data associated with the test.</param>
    /// <param name="duid">The DUID value.</param>
    public GPUStressTaskResponse(ITaskMetaData meta,
        DateTime start,
        DateTime stop,
        StatusId status,
        int resultCode,
        string resultDescription,
        GPUStressTaskResult result,
        string passId = "",
        string failId = "",
        ITelemetryEvent eventData = null,
        string duid = "")
    {
        TaskMetaData = meta;
        StartTime = start;
        EndTime = stop;
        StatusId = status;
        ResultCode = resultCode;
        ResultDescription = resultDescription;
        PassId = passId;
        FailId = failId;
        GPUStressTaskResult = result;
        // Event stays null when no telemetry is passed.
        Event = eventData;
        DUID = duid;
    }


    public ITaskMetaData TaskMetaData { get; set; }

    public DateTime StartTime { get; set; }

    public DateTime EndTime { get; set; }


    public int ResultCode { get; set; }


    public string ResultDescription { get; set; }

    public StatusId StatusId { get; set; }

    /// <summary>
    /// This property is get-only, so only the full constructor can set it. After parameterless
    /// construction it stays null.
    /// </summary>
    public GPUStressTaskResult GPUStressTaskResult { get; }

    public ITelemetryEvent Event { get; set; }
}
