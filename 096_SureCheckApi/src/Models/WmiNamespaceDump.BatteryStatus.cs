using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace SureCheckApi.Models
{
    /// <summary>
    /// Flat battery metadata with a fixed set of properties for each of up to three batteries.
    /// Values are kept as strings.
    /// </summary>
    public class BatteryMetaDataModel : ResultMetaDataModel
    {
        /// <summary>
        /// The numeric values are part of the stored format and must not change.
        /// </summary>
        public enum ToolNameModel
        {
            BatteryCheck = 16,
            ACPower = 12288
        }

        /// <summary>
        /// AC Adapter status
        /// </summary>
        public string ACAdapterStatus { get; set; }

        /// <summary>
        /// AC Adapter result
        /// </summary>
        public string CeementACAdapterResult { get; set; }

        /// <summary>
        /// Battery Checkresult
        /// </summary>
        public string CeementBatteryCheckResult { get; set; }

        /// <summary>
        /// Device count
        /// </summary>
        public string DeviceCount { get; set; }

        /// <summary>
        /// Devices Supported
        /// </summary>
        public string DevicesSupported { get; set; }

        /// <summary>
        /// Execution Passed
        /// </summary>
        public bool ExecutionPassed { get; set; }

        /// <summary>
        /// Instance of battery
        /// </summary>
        public string Instance { get; set; }

        /// <summary>
        /// Checks whether the test has passes or not
        /// </summary>
        public bool IsTestPassed { get; set; }

        /// <summary>
        /// Log Details
        /// </summary>
        public string LogDetails { get; set; }

        /// <summary>
        /// Primary battery details- ACAdapterOk
        /// </summary>
        public string Primary_ACAdapterOk { get; set; }

        /// <summary>
        /// Primary battery details- ACPowerOn
        /// </summary>
        public string Primary_ACPowerOn { get; set; }

        /// <summary>
        /// Primary battery details- BatteryCharge
        /// </summary>
        public string Primary_BatteryCharge { get; set; }

        /// <summary>
        /// Primary battery details- BatteryCTNumber
        /// </summary>
        public string Primary_BatteryCTNumber { get; set; }

        /// <summary>
        /// Primary battery details- CalibrationType
        /// </summary>
        public string Primary_CalibrationType { get; set; }

        /// <summary>
        /// Primary battery details- CellVoltage1
        /// </summary>
        public string Primary_CellVoltage1 { get; set; }

        /// <summary>
        /// Primary battery details- CellVoltage2
        /// </summary>
        public string Primary_CellVoltage2 { get; set; }

        /// <summary>
        /// Primary battery details- CellVoltage3
        /// </summary>
        public string Primary_CellVoltage3 { get; set; }

        /// <summary>
        /// Primary battery details- CellVoltage4
        /// </summary>
        public string Primary_CellVoltage4 { get; set; }

        /// <summary>
        /// Primary battery details- ChargeCapacity
        /// </summary>
        public string Primary_ChargeCapacity { get; set; }

        /// <summary>
        /// Primary battery details- ChargeControl
        /// </summary>
        public string Primary_ChargeControl { get; set; }

        /// <summary>
        /// Primary battery details- ChargeTest
        /// </summary>
        public string Primary_ChargeTest { get; set; }

        /// <summary>
        /// Primary battery details- Current
        /// </summary>
        public string Primary_Current { get; set; }

        /// <summary>
        /// Primary battery details- CycleCount
        /// </summary>
        public string Primary_CycleCount { get; set; }

        /// <summary>
        /// Primary battery details- DeepDischarge
        /// </summary>
        public string Primary_DeepDischarge { get; set; }

        /// <summary>
        /// Primary battery details- DesignCapacity
        /// </summary>
        public string Primary_DesignCapacity { get; set; }

        /// <summary>
        /// Primary battery details- DesignCycleCount
        /// </summary>
        public string Primary_DesignCycleCount { get; set; }

        /// <summary>
        /// Primary battery details- DesignVoltage
        /// </summary>
        public string Primary_DesignVoltage { get; set; }

        /// <summary>
        /// Primary battery details- FullCharge
        /// </summary>
        public string Primary_FullCharge { get; set; }

        /// <summary>
        /// Primary battery details- FullChargeCapacity
        /// </summary>
        public string Primary_FullChargeCapacity { get; set; }

        /// <summary>
        /// Primary battery details- FullChargeStatus
        /// </summary>
        public string Primary_FullChargeStatus { get; set; }

        /// <summary>
        /// Primary battery details- ManufacturerName
        /// </summary>
        public string Primary_ManufacturerName { get; set; }

        /// <summary>
        /// Primary battery details- MaxError
        /// </summary>
        public string Primary_MaxError { get; set; }

        /// <summary>
        /// Primary battery details- MultBatteryCharge
        /// </summary>
        public string Primary_MultBatteryCharge { get; set; }

        /// <summary>
        /// Primary battery details- RemainingCapacity
        /// </summary>
        public string Primary_RemainingCapacity { get; set; }

        /// <summary>
        /// Primary battery details- SerialNumber
        /// </summary>
        public string Primary_SerialNumber { get; set; }

        /// <summary>
        /// Primary battery details- Status
        /// </summary>
        public string Primary_Status { get; set; }

        /// <summary>
        /// Primary battery details- TempAlarm
        /// </summary>
        public string Primary_TempAlarm { get; set; }

        /// <summary>
        /// Primary battery details- TempCharge
        /// </summary>
        public string Primary_TempCharge { get; set; }

        /// <summary>
        /// Primary battery details- Temperature
        /// </summary>
        public string Primary_Temperature { get; set; }

        /// <summary>
        /// Primary battery details- TestresultString
        /// </summary>
        public string Primary_TestresultString { get; set; }

        /// <summary>
        /// Primary battery details- Voltage
        /// </summary>
        public string Primary_Voltage { get; set; }

        /// <summary>
        /// Primary battery details- Warranty
        /// </summary>
        public string Primary_Warranty { get; set; }

        /// <summary>
        /// Raw battery content
        /// </summary>
        public string RawBatteryContent { get; set; }

        /// <summary>
        /// Second battery details- ACPowerOn
        /// </summary>
        public string Second_ACPowerOn { get; set; }

        /// <summary>
        /// Second battery details- BatteryCharge
        /// </summary>
        public string Second_BatteryCharge { get; set; }

        /// <summary>
        /// Second battery details- BatteryCTNumber
        /// </summary>
        public string Second_BatteryCTNumber { get; set; }

        /// <summary>
        /// Second battery details- CalibrationType
        /// </summary>
        public string Second_CalibrationType { get; set; }

        /// <summary>
        /// Second battery details- BHMCellVoltage1
        /// </summary>
        public string Second_CellVoltage1 { get; set; }

        /// <summary>
        /// Second battery details- BHMCellVoltage2
        /// </summary>
        public string Second_CellVoltage2 { get; set; }

        /// <summary>
        /// Second battery details- BHMCellVoltage3
        /// </summary>
        public string Second_CellVoltage3 { get; set; }

        /// <summary>
        /// Second battery details- BHMCellVoltage4
        /// </summary>
        public string Second_CellVoltage4 { get; set; }

        /// <summary>
        /// Second battery details- ChargeCapacity
        /// </summary>
        public string Second_ChargeCapacity { get; set; }

        /// <summary>
        /// Second battery details- ChargeControl
        /// </summary>
        public string Second_ChargeControl { get; set; }

        /// <summary>
        /// Second battery details- ChargeTest
        /// </summary>
        public string Second_ChargeTest { get; set; }

        /// <summary>
        /// Second battery details- Current
        /// </summary>
        public string Second_Current { get; set; }

        /// <summary>
        /// Second battery details- CycleCount
        /// </summary>
        public string Second_CycleCount { get; set; }

        /// <summary>
        /// Second battery details- DeepDischarge
        /// </summary>
        public string Second_DeepDischarge { get; set; }

        /// <summary>
        /// Second battery details- DesignCapacity
        /// </summary>
        public string Second_DesignCapacity { get; set; }

        /// <summary>
        /// Second battery details- DesignCount
        /// </summary>
        public string Second_DesignCycleCount { get; set; }

        /// <summary>
        /// Second battery details- NomPackVoltage
        /// </summary>
        public string Second_DesignVoltage { get; set; }

        /// <summary>
        /// Second battery details- FullCharge
        /// </summary>
        public string Second_FullCharge { get; set; }

        /// <summary>
        /// Second battery details- FullChargeCapacity
        /// </summary>
        public string Second_FullChargeCapacity { get; set; }

        /// <summary>
        /// Second battery details- FullChargeStatus
        /// </summary>
        public string Second_FullChargeStatus { get; set; }

        /// <summary>
        /// Second battery details- ManufacturerName
        /// </summary>
        public string Second_ManufacturerName { get; set; }

        /// <summary>
        /// Second battery details- MaxError
        /// </summary>
        public string Second_MaxError { get; set; }

        /// <summary>
        /// Second battery details- MultBatteryCharge
        /// </summary>
        public string Second_MultBatteryCharge { get; set; }

        /// <summary>
        /// Second battery details- RemainingCapacity
        /// </summary>
        public string Second_RemainingCapacity { get; set; }

        /// <summary>
        /// Second battery details- SerialNumber
        /// </summary>
        public string Second_SerialNumber { get; set; }

        /// <summary>
        /// Second battery details- Status
        /// </summary>
        public string Second_Status { get; set; }

        /// <summary>
        /// Second battery details- TempAlarm
        /// </summary>
        public string Second_TempAlarm { get; set; }

        /// <summary>
        /// Second battery details- TempCharge
        /// </summary>
        public string Second_TempCharge { get; set; }

        /// <summary>
        /// Second battery details- Temperature
        /// </summary>
        public string Second_Temperature { get; set; }

        /// <summary>
        /// Second battery details- TestresultString
        /// </summary>
        public string Second_TestresultString { get; set; }

        /// <summary>
        /// Second battery details- Voltage
        /// </summary>
        public string Second_Voltage { get; set; }

        /// <summary>
        /// Second battery details- Warranty
        /// </summary>
        public string Second_Warranty { get; set; }

        /// <summary>
        /// TestName
        /// </summary>
        public ToolNameModel TestName { get; set; }

        /// <summary>
        /// Third battery details- ACPowerOn
        /// </summary>
        public string Third_ACPowerOn { get; set; }

        /// <summary>
        /// Third battery details- BatteryCharge
        /// </summary>
        public string Third_BatteryCharge { get; set; }

        /// <summary>
        /// Third battery details- BatteryCTNumber
        /// </summary>
        public string Third_BatteryCTNumber { get; set; }

        /// <summary>
        /// Third battery details- CalibrationType
        /// </summary>
        public string Third_CalibrationType { get; set; }

        /// <summary>
        /// Third battery details- BHMCellVoltage1
        /// </summary>
        public string Third_CellVoltage1 { get; set; }

        /// <summary>
        /// Third battery details- BHMCellVoltage2
        /// </summary>
        public string Third_CellVoltage2 { get; set; }

        /// <summary>
        /// Third battery details- BHMCellVoltage3
        /// </summary>
        public string Third_CellVoltage3 { get; set; }

        /// <summary>
        /// Third battery details- BHMCellVoltage4
        /// </summary>
        public string Third_CellVoltage4 { get; set; }

        /// <summary>
        /// Third battery details- ChargeCapacity
        /// </summary>
        public string Third_ChargeCapacity { get; set; }

        /// <summary>
        /// Third battery details- ChargeControl
        /// </summary>
        public string Third_ChargeControl { get; set; }

        /// <summary>
        /// Third battery details- ChargeTest
        /// </summary>
        public string Third_ChargeTest { get; set; }

        /// <summary>
        /// Third battery details- Current
        /// </summary>
        public string Third_Current { get; set; }

        /// <summary>
        /// Third battery details- CycleCount
        /// </summary>
        public string Third_CycleCount { get; set; }

        /// <summary>
        /// Third battery details- DeepDischarge
        /// </summary>
        public string Third_DeepDischarge { get; set; }

        /// <summary>
        /// Third battery details- DesignCapacity
        /// </summary>
        public string Third_DesignCapacity { get; set; }

        /// <summary>
        /// Third battery details- DesignCount
        /// </summary>
        public string Third_DesignCycleCount { get; set; }

        /// <summary>
        /// Third battery details- NomPackVoltage
        /// </summary>
        public string Third_DesignVoltage { get; set; }

        /// <summary>
        /// Third battery details- FullCharge
        /// </summary>
        public string Third_FullCharge { get; set; }

        /// <summary>
        /// Third battery details- FullChargeCapacity
        /// </summary>
        public string Third_FullChargeCapacity { get; set; }

        /// <summary>
        /// Third battery details- FullChargeStatus
        /// </summary>
        public string Third_FullChargeStatus { get; set; }

        /// <summary>
        /// Third battery details- ManufacturerName
        /// </summary>
        public string Third_ManufacturerName { get; set; }

        /// <summary>
        /// Third battery details- MaxError
        /// </summary>
        public string Third_MaxError { get; set; }

        /// <summary>
        /// Third battery details- MultBatteryCharge
        /// </summary>
        public string Third_MultBatteryCharge { get; set; }

        /// <summary>
        /// Third battery details- RemainingCapacity
        /// </summary>
        public string Third_RemainingCapacity { get; set; }

        /// <summary>
        /// Third battery details- SerialNumber
        /// </summary>
        public string Third_SerialNumber { get; set; }

        /// <summary>
        /// Third battery details- Status
        /// </summary>
        public string Third_Status { get; set; }

        /// <summary>
        /// Third battery details- TempAlarm
        /// </summary>
        public string Third_TempAlarm { get; set; }

        /// <summary>
        /// Third battery details- TempCharge
        /// </summary>
        public string Third_TempCharge { get; set; }

        /// <summary>
        /// Third battery details- Temperature
        /// </summary>
        public string Third_Temperature { get; set; }

        /// <summary>
        /// Third battery details- TestresultString
        /// </summary>
        public string Third_TestresultString { get; set; }

        /// <summary>
        /// Third battery details- Voltage
        /// </summary>
        public string Third_Voltage { get; set; }

        /// <summary>
        /// Third battery details- Warranty
        /// </summary>
        public string Third_Warranty { get; set; }

        /// <summary>
        /// Overall outcome of the battery test.
        /// </summary>
        public ETestResultModel Result { get; set; }
    }
}
