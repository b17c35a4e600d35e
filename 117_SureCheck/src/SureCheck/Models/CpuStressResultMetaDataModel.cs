using ToolFrameworkPackage;

namespace SureCheck.Models
{
  // ReSharper disable once IdentifierTypo
  public class CpuStressResultMetaDataModel : ResultMetaDataModel
  {
    #region Properties

    // ReSharper disable once IdentifierTypo
    public ToolName TestName { get; set; }

    /// <summary>
    /// Kept apart from the base IsCancelled, so the cancel source can be told apart.
    /// </summary>
    public bool FrameworkCancelledTest { get; set; }

    #endregion

    #region Enums

    /// <summary>
    /// Value is a tool identifier shared with stored results.
    /// </summary>
    public enum ToolName { Processor = 224 };

    #endregion
  }
}
