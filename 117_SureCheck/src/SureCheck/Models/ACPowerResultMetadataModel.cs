/*
 * AC power test results: adds adapter status and an attempt record with maximum and tried counts
 * plus connected and cancelled flags.
 */
namespace SureCheck.Models
{

  public class ACPowerResultMetadataModel : ResultMetaDataModel
  {
    #region Properties

    public string ACAdapterStatus { get; set; }
    public ACPowerEventArgsModel ACPowerState { get; set; }

    #endregion
  }

  public class ACPowerEventArgsModel
  {
    #region Properties

    public int MaximumAttempts { get; set; }
    public int TriedAttempts { get; set; }
    public bool IsConnected { get; set; }
    public bool IsCancelled { get; set; }

    #endregion
  }
}
