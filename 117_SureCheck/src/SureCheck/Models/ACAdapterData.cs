/*
 * Holds an AC adapter status string with the power-check attempt details.
 */
namespace SureCheck.Models
{
  public class AcAdapterData
  {
    #region Properties

    public string ACAdapterStatus { get; set; }

    public ACPowerEventArgsModel ACPowerState { get; set; }

    #endregion
  }
}
