/*
 * Carries the outcome of one storage diagnostic task: timing, result code and status, drive
 * identifiers, pass and fail ids, storage test info and an optional telemetry event.
 */
using System;
using CDXCore;
using CDXCore.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.StorageBL.Data;

namespace Ixvevo.Bridge.Client.BusinessLogic.StorageBL.Diagnostics;

public class SATaskResponse : ITaskResponse
{
    #region Properties

    /// <summary>
    /// This is get-only, so only the full constructor can set it; otherwise it stays empty.
    /// </summary>
    public string DrvHandleStr { get; } = string.Empty;

    public string DUID { get; } = string.Empty;

    public string PassId { get; set; } = string.Empty;

    public string FailId { get; set; } = string.Empty;

    #endregion


    #region Constructora

    /// <summary>
    /// Leaves the strings empty and the metadata, storage info and event null, with result values
    /// at their defaults for callers to set.
    /// </summary>
    public SATaskResponse() { }

    public SATaskResponse( ITaskMetaData taskMetaData,
        DateTime start,
        DateTime stop,
        int resultCode,
        string resultDescription,
        StatusId statusId,
        StoargeResult storageTestInfo,
        string drvHandleStr = "",
        string duid = "",
        string passId = "",
        string faildId = "",
        ITelemetryEvent eventData = null)
    {
        TaskMetaData = taskMetaData;
        StartTime = start;
        EndTime = stop;
        ResultCode = resultCode;
        ResultDescription = resultDescription;
        StatusId = statusId;
        DrvHandleStr = drvHandleStr;
        DUID = duid;
        PassId = passId;
        // The faildId parameter feeds FailId.
        FailId = faildId;
        StorageTestInfo = storageTestInfo;
        Event = eventData;
    }

    #endregion

    // ITaskResponse
    public ITaskMetaData TaskMetaData { get; set; }
    public DateTime StartTime { get; set; }
    public DateTime EndTime { get; set; }
    public int ResultCode { get; set; }
    public string ResultDescription { get; set; }
    public StatusId StatusId { get; set; }
    /// <summary>
    /// Unlike the other interface properties this one has no setter, so only the full constructor
    /// fills it.
    /// </summary>
    public StoargeResult StorageTestInfo { get; }

    public ITelemetryEvent Event { get; set; }
}
