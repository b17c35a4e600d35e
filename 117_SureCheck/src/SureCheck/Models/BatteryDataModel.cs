/*
 * Raw readings of one battery as integer values and identity strings; it is the data element of
 * each battery dump entry.
 */
namespace SureCheck.Models
{
  public class BatteryDataModel
  {
    #region Properties

    public int DesignCapacity { get; set; }

    public int LastFullChargeCapacity { get; set; }

    public int RemainingCapacity { get; set; }

    public int MaxError { get; set; }

    public int CycleCount { get; set; }

    public int Temperature { get; set; }

    public int Voltage { get; set; }

    public int Current { get; set; }

    public int DesignVoltage { get; set; }

    /// <summary>
    /// StatusWord is kept as one int; this class decodes none of its bits.
    /// </summary>
    public int StatusWord { get; set; }

    public int CellVoltage1 { get; set; }

    public int CellVoltage2 { get; set; }

    public int CellVoltage3 { get; set; }

    public int CellVoltage4 { get; set; }

    public string SerialNumber { get; set; }

    public string Manufacturer { get; set; }

    public string CTLabel { get; set; }

    public string FileName { get; set; }

    public string Index { get; set; }

    /// <summary>
    /// InstanceId is an int while Index is a string; the two are separate fields and nothing keeps
    /// them related.
    /// </summary>
    public int InstanceId { get; set; }

    /// <summary>
    /// BHM, BCF, ABO, ABOS, NonHP and Recalled are all strings, so any flag-like values arrive as
    /// text rather than booleans.
    /// </summary>
    public string BHM { get; set; }

    public string BCF { get; set; }

    public string ABO { get; set; }

    public string ABOS { get; set; }

    public string NonHP { get; set; }

    public string Recalled { get; set; }

    #endregion
  }
}
