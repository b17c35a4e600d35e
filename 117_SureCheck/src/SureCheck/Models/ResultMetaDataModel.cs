/*
 * Base of the shown result metadata classes. It holds the executable version, cancellation flags
 * and tool and wrapper error codes that the subclasses share.
 */
using SureCheck.Resources;
using ToolFrameworkPackage;

namespace SureCheck.Models
{
  public class ResultMetaDataModel
  {
    #region Properties

    public ApplicationVersion ExecutableVersion { get; set; }

    public bool ForceCancelToPass { get; set; }

    public bool IsCancelled { get; set; }

    public int ToolError { get; set; }

    public int WrapperError { get; set; }

    #endregion

    #region Results

    /// <summary>
    /// Numbered from 1, so an unset value of 0 matches none of these results.
    /// </summary>
    public enum ETestResultModel
    {
      Passed = 1,
      Cancelled = 2,
      Failed = 3,
    }

    #endregion
  }
}
