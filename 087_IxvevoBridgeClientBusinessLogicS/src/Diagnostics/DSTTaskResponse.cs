/*
 * Holds one drive-diagnosis task's outcome: metadata, start and end times, status, result code and
 * description, plus the drive handle, DUID, pass and fail identifiers, a storage result and an
 * optional telemetry event. The full constructor fills every property. The parameterless one
 * leaves the four string identifiers empty and the other members at their defaults.
 */
using CDXCore;
using CDXCore.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.StorageBL.Data;

namespace Ixvevo.Bridge.Client.BusinessLogic.StorageBL.Diagnostics;

public class DSTTaskResponse : ITaskResponse
{
  /// <summary>
  /// DrvHandleStr, DUID and StorageResult can be set only by the constructor, while PassId, FailId
  /// and the remaining members stay writable after creation.
  /// </summary>
  public string DrvHandleStr { get; } = string.Empty;
  
  public string DUID { get; } = string.Empty;
  
  public string PassId { get; set; } = string.Empty;
  
  public string FailId { get; set; } = string.Empty;


  public DSTTaskResponse()
  {
  }

  /// <summary>
  /// Represents a drive diagnosis task response, containing task metadata, timing, status, and result information.
  /// </summary>
  public DSTTaskResponse(ITaskMetaData meta, DateTime start, DateTime stop, StatusId status, int resultCode, string resultDescription, StoargeResult result, string drvHandleStr = "", string duid = "", string passId = "", string failId = "", ITelemetryEvent? eventData = null)
  {
    TaskMetaData = meta;
    StartTime = start;
    EndTime = stop;
    StatusId = status;
    ResultCode = resultCode;
    ResultDescription = resultDescription;
    
    DrvHandleStr = drvHandleStr;
    DUID = duid;
    PassId = passId;
    FailId = failId;
    
    StorageResult = result;
    Event = eventData;
  }

  public ITaskMetaData TaskMetaData { get; set; }
  public DateTime StartTime { get; set; }
  public DateTime EndTime { get; set; }
  public int ResultCode { get; set; }
  public string ResultDescription { get; set; }
  public StatusId StatusId { get; set; }
  public StoargeResult StorageResult { get; }
  public ITelemetryEvent? Event { get; set; }
}
