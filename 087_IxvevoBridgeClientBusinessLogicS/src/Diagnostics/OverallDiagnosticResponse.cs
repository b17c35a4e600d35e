using CDXCore;
using CDXCore.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.StorageBL.Data;

namespace Ixvevo.Bridge.Client.BusinessLogic.StorageBL.Diagnostics;

public class OverallDiagnosticResponse : ITaskResponse
{
  public OverallDiagnosticResponse(ITaskMetaData meta, DateTime start, DateTime stop, StatusId status, int resultCode, string resultDescription)
  {
    TaskMetaData = meta;
    StartTime = start;
    EndTime = stop;
    StatusId = status;
    ResultCode = resultCode;
    ResultDescription = resultDescription;
  }

  /// <summary>
  /// Integer division keeps the leading digits, e.g. 208000123 / 1000000 = 208.
  /// </summary>
  private static int GetResultGroupId(int resultCode) => resultCode / 1000000;

  /// <summary>
  /// Represents the overall drive diagnostic response, aggregating individual task responses to determine the final status.
  /// </summary>
  public OverallDiagnosticResponse(
    ITaskMetaData meta,
    DateTime start,
    DateTime stop,
    IList<ITaskResponse>? taskResponses = null)
  {
    TaskMetaData = meta;
    StartTime = start;
    EndTime = stop;

    // A null list is treated as empty, which matches no group below and yields Failed.
    taskResponses ??= new List<ITaskResponse>();

    // Check if all results fall into result group 208
    bool allHaveSameResultCode = taskResponses.Any() && 
      taskResponses.All(r => r != null && GetResultGroupId(r.ResultCode) == 208);

    bool anyFailure = taskResponses.Any(r => r != null && GetResultGroupId(r.ResultCode) == 808);
    bool anyInconclusive = taskResponses.Any(r => r != null && GetResultGroupId(r.ResultCode) == 708);

    StatusId defaultStatus;

    // Order sets precedence: all-208 wins over any 808, which wins over any 708; a mix matching
    // none of these falls back to Failed.
    if (allHaveSameResultCode)
    {
      defaultStatus = StatusId.PASS; // All results show the same problem group
    }
    else if (anyFailure)
    {
      defaultStatus = StatusId.Failed;        // At least one task result is in group 808
    }
    else if (anyInconclusive)
    {
      defaultStatus = StatusId.FAIL; // At least one task result is in group 708
    }
    else
    {
      defaultStatus = StatusId.Failed;
    }

    // Look up result code and description based on chosen status
    var (resultCodeValue, resultDesc) = OverallResultCodes.Values[defaultStatus];

    ResultCode = resultCodeValue;
    ResultDescription = resultDesc;
    StatusId = defaultStatus;
  }


  public ITaskMetaData TaskMetaData { get; }
  public DateTime StartTime { get; }
  public DateTime EndTime { get; }
  public int ResultCode { get; }
  public string ResultDescription { get; }
  public StatusId StatusId { get; }
}
