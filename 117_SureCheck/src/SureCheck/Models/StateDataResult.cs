/*
 * Result of one tool run: identifiers, result codes and formatted text, plus optional typed
 * summaries for each kind of tool and a metadata string.
 */
using ToolFrameworkPackage;

namespace SureCheck.Models
{
  using global::System;
  using global::System.Collections.Generic;
  // ReSharper disable once RedundantUsingDirective
  using global::System.Linq;
  // ReSharper disable once RedundantUsingDirective
  using global::System.Web;


  public class StateDataResult
  {
    #region Properties

    public List<string> Instances { get; set; }

    public string ErrorCode { get; set; }

    public string FailureId { get; set; }

    public string FormattedResult { get; set; }

    public Guid Id { get; set; }

    public State Result { get; set; }

    public int ResultCode { get; set; }

    public int ResultType { get; set; }

    public string ToolName { get; set; }

    public string ToolVersion { get; set; }

    /// <summary>
    /// Each tool kind has its own summary property. The model does not enforce that only the
    /// property matching ToolName is filled.
    /// </summary>
    public DSTData DSTData { get; set; }

    public BatteryData BatteryData { get; set; }

    public CPUData CPUData { get; set; }

    public NetData NetData { get; set; }

    public DiskReadData DiskReadData { get; set; }

    public CdmVideoDiagData CdmVideoDiagData { get; set; }

    public AcAdapterData AcAdapterData { get; set; }

    /// <summary>
    /// MetaData is kept as text alongside the typed summaries, and nothing in this class parses it.
    /// </summary>
    public string MetaData { get; set; }

    #endregion
  }
}
