/*
 * Holds one battery dump entry: a tool error code and a data object of battery readings and string
 * fields. Nothing here checks, converts or relates the values.
 */
using System;

namespace SureCheckApi.Models
{
    public class BatteryDumpDetailsModel
    {
        /// <summary>
        /// Null until assigned, so readers must check it before use.
        /// </summary>
        public BatteryDataModel data { get; set; }
        public int ToolError { get; set; }
    }

    /// <summary>
    /// Counts, voltages, currents and cell readings are stored as raw ints, with no unit conversion
    /// or range check in this type.
    /// </summary>
    public class BatteryDataModel
    {
        public int DesignCapacity { get; set; }
        public int LastFullChargeCapacity { get; set; }
        public int RemainingCapacity { get; set; }
        public int MaxError { get; set; }
        public int CycleCount { get; set; }
        public int Temperature { get; set; }
        public int Voltage { get; set; }
        public int Current { get; set; }
        public int DesignVoltage { get; set; }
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
        public int InstanceId { get; set; }

        /// <summary>
        /// These string fields are kept exactly as given, and their names are used as they stand.
        /// </summary>
        public string BHM { get; set; }
        public string BCF { get; set; }
        public string ABO { get; set; }
        public string ABOS { get; set; }
        public string NonHP { get; set; }
        public string Recalled { get; set; }
    }
}
