/*
 * Bundles a diagnosis's metadata, per-task responses and overall response; the initializers supply
 * defaults built from the default drive-diagnosis metadata and an empty list.
 */
using CDXCore.BaseClasses;
using CDXCore.Interfaces;

namespace Ixvevo.Bridge.Client.BusinessLogic.StorageBL.Diagnostics;

public class DSTDiagnosis : IDiagnosis
{
  public ITaskMetaData DiagnosticMetaData { get; } =
    new DSTDefaultDiagnosticMetaData();
  public IList<ITaskResponse> TaskResponses { get; } = new List<ITaskResponse>();
  public ITaskResponse OverallDiagnosticResponse { get; } =
    new DefaultTaskResponse(new DSTDefaultDiagnosticMetaData());

  /// <summary>
  /// Arguments are stored as given and replace the initializer defaults; none is null-checked, so a
  /// null argument is kept as null.
  /// </summary>
  public DSTDiagnosis(ITaskMetaData metaData, IList<ITaskResponse> taskResponses,
    ITaskResponse _OverallDiagnosticResponse)
  {
    DiagnosticMetaData = metaData;
    TaskResponses = taskResponses;
    OverallDiagnosticResponse = _OverallDiagnosticResponse;
  }

  public DSTDiagnosis()
  {
  }
}
