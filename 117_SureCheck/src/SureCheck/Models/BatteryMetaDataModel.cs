/*
 * Full battery and AC adapter test result, extending the shared result metadata. Every measurement
 * is a string, and the measurements repeat under Primary_, Second_ and Third_ prefixes for up to
 * three batteries. TestName selects between the battery check and AC power tools, and Result
 * records pass, cancel or fail.
 */
using SureCheck.Resources;
using ToolFrameworkPackage;
// ReSharper disable InconsistentNaming

namespace SureCheck.Models
{

  public class BatteryMetaDataModel : ResultMetaDataModel
  {
    #region Properties

    public string ACAdapterStatus { get; set; }
    public string CeementACAdapterResult { get; set; }
    public string CeementBatteryCheckResult { get; set; }
    public string DeviceCount { get; set; }
    public string DevicesSupported { get; set; }
    /// <summary>
    /// ExecutionPassed and IsTestPassed are separate flags, and nothing in this class ties either
    /// one to Result, so whoever fills the model must set all three consistently.
    /// </summary>
    public bool ExecutionPassed { get; set; }
    public string Instance { get; set; }
    public bool IsTestPassed { get; set; }
    /// <summary>
    /// LogDetails and RawBatteryContent are free text; this model puts no limit on their length.
    /// </summary>
    public string LogDetails { get; set; }
    /// <summary>
    /// Only the primary slot has an ACAdapterOk field; the Second_ and Third_ groups start at
    /// ACPowerOn.
    /// </summary>
    public string Primary_ACAdapterOk { get; set; }
    public string Primary_ACPowerOn { get; set; }
    public string Primary_BatteryCharge { get; set; }
    public string Primary_BatteryCTNumber { get; set; }
    public string Primary_CalibrationType { get; set; }
    /// <summary>
    /// Each slot has exactly four cell voltage fields; any that are not assigned stay null.
    /// </summary>
    public string Primary_CellVoltage1 { get; set; }
    public string Primary_CellVoltage2 { get; set; }
    public string Primary_CellVoltage3 { get; set; }
    public string Primary_CellVoltage4 { get; set; }
    public string Primary_ChargeCapacity { get; set; }
    public string Primary_ChargeControl { get; set; }
    public string Primary_ChargeTest { get; set; }
    public string Primary_Current { get; set; }
    public string Primary_CycleCount { get; set; }
    public string Primary_DeepDischarge { get; set; }
    public string Primary_DesignCapacity { get; set; }
    public string Primary_DesignCycleCount { get; set; }
    public string Primary_DesignVoltage { get; set; }
    public string Primary_FullCharge { get; set; }
    public string Primary_FullChargeCapacity { get; set; }
    public string Primary_FullChargeStatus { get; set; }
    public string Primary_ManufacturerName { get; set; }
    public string Primary_MaxError { get; set; }
    public string Primary_MultBatteryCharge { get; set; }
    public string Primary_RemainingCapacity { get; set; }
    public string Primary_SerialNumber { get; set; }
    public string Primary_Status { get; set; }
    public string Primary_TempAlarm { get; set; }
    public string Primary_TempCharge { get; set; }
    public string Primary_Temperature { get; set; }
    /// <summary>
    /// Status and TestresultString per slot carry the same names as BatteryData's summary fields.
    /// </summary>
    public string Primary_TestresultString { get; set; }
    public string Primary_Voltage { get; set; }
    public string Primary_Warranty { get; set; }
    public string RawBatteryContent { get; set; }
    /// <summary>
    /// The Second_ group mirrors the Primary_ group field for field, except that it has no
    /// ACAdapterOk.
    /// </summary>
    public string Second_ACPowerOn { get; set; }
    public string Second_BatteryCharge { get; set; }
    public string Second_BatteryCTNumber { get; set; }
    public string Second_CalibrationType { get; set; }
    public string Second_CellVoltage1 { get; set; }
    public string Second_CellVoltage2 { get; set; }
    public string Second_CellVoltage3 { get; set; }
    public string Second_CellVoltage4 { get; set; }
    public string Second_ChargeCapacity { get; set; }
    public string Second_ChargeControl { get; set; }
    public string Second_ChargeTest { get; set; }
    public string Second_Current { get; set; }
    public string Second_CycleCount { get; set; }
    public string Second_DeepDischarge { get; set; }
    public string Second_DesignCapacity { get; set; }
    public string Second_DesignCycleCount { get; set; }
    public string Second_DesignVoltage { get; set; }
    public string Second_FullCharge { get; set; }
    public string Second_FullChargeCapacity { get; set; }
    public string Second_FullChargeStatus { get; set; }
    public string Second_ManufacturerName { get; set; }
    public string Second_MaxError { get; set; }
    public string Second_MultBatteryCharge { get; set; }
    public string Second_RemainingCapacity { get; set; }
    public string Second_SerialNumber { get; set; }
    public string Second_Status { get; set; }
    public string Second_TempAlarm { get; set; }
    public string Second_TempCharge { get; set; }
    public string Second_Temperature { get; set; }
    public string Second_TestresultString { get; set; }
    public string Second_Voltage { get; set; }
    public string Second_Warranty { get; set; }
    /// <summary>
    /// Third_ mirrors Second_. A field added to one slot has to be added to the other slots to keep
    /// the three groups aligned.
    /// </summary>
    public string Third_ACPowerOn { get; set; }
    public string Third_BatteryCharge { get; set; }
    public string Third_BatteryCTNumber { get; set; }
    public string Third_CalibrationType { get; set; }
    public string Third_CellVoltage1 { get; set; }
    public string Third_CellVoltage2 { get; set; }
    public string Third_CellVoltage3 { get; set; }
    public string Third_CellVoltage4 { get; set; }
    public string Third_ChargeCapacity { get; set; }
    public string Third_ChargeControl { get; set; }
    public string Third_ChargeTest { get; set; }
    public string Third_Current { get; set; }
    public string Third_CycleCount { get; set; }
    public string Third_DeepDischarge { get; set; }
    public string Third_DesignCapacity { get; set; }
    public string Third_DesignCycleCount { get; set; }
    public string Third_DesignVoltage { get; set; }
    public string Third_FullCharge { get; set; }
    public string Third_FullChargeCapacity { get; set; }
    public string Third_FullChargeStatus { get; set; }
    public string Third_ManufacturerName { get; set; }
    public string Third_MaxError { get; set; }
    public string Third_MultBatteryCharge { get; set; }
    public string Third_RemainingCapacity { get; set; }
    public string Third_SerialNumber { get; set; }
    public string Third_Status { get; set; }
    public string Third_TempAlarm { get; set; }
    public string Third_TempCharge { get; set; }
    public string Third_Temperature { get; set; }
    public string Third_TestresultString { get; set; }
    public string Third_Voltage { get; set; }
    public string Third_Warranty { get; set; }

    #endregion

    #region Fields

    /// <summary>
    /// Although these sit under a Fields region, TestName and Result are auto-properties like the
    /// rest.
    /// </summary>
    public ToolNameModel TestName { get; set; }
    /// <summary>
    /// Uses the base class enum, whose values are 1 to 3, so the default 0 matches no result until
    /// it is assigned.
    /// </summary>
    public ETestResultModel Result { get; set; }

    #endregion

    #region Enums

    /// <summary>
    /// The explicit numbers fix the integer stored for each tool name. BatteryData reuses this enum
    /// for its TestName, so changing a value affects both classes.
    /// </summary>
    public enum ToolNameModel { BatteryCheck = 16, ACPower = 12288 };

    #endregion
  }
}
