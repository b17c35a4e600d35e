/*
 * Minimal drive entry for a result: device id, drive letter, model and volume label.
 */
namespace SureCheck.Models
{
  public class StateDataResultHdd
  {
    #region Properties

    public int DeviceId { get; set; }

    public string DriveLetter { get; set; }

    public string Model { get; set; }

    public string VolumeLabel { get; set; }

    #endregion
  }
}
