/*
 * Wraps one deserialized battery Instance. The constructor copies its fields into Fields, and each
 * typed property looks up one prefixed key such as r6, p2 or v1 through GetProperty, sometimes
 * adding a unit or converting to a number. The properties read the field list on every access, so
 * they stay current. Result gathers every public property marked with MetaData into a
 * name-to-string dictionary by reflection. It builds that dictionary on the first read and caches
 * it, so fields added to Fields after that read never show in it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace WelroLia.BatteryInfo
{

    public class BatteryDetails
    {
        /// <summary>
        /// Cache for Result; it stays null until Result is first read.
        /// </summary>
        Dictionary<string,string> result;
        
        #region Common
        [MetaData]
        public int ToolError { get { return (Int32)this.TestResultCode + (Convert.ToInt32(this.Index)*256); } }

        [MetaData]
        public int WrapperError { get { return 0; } }

        public DateTime ExecutionDate { get {
                // Falls back to the current time only when r1 is null or empty. If r1 is present
                // but cannot be parsed, TryParse sets date to DateTime.MinValue.
                var date = DateTime.Now; if (!string.IsNullOrEmpty(this.GetProperty("r1"))) DateTime.TryParse(this.GetProperty("r1"), out date); return date;
            } }

        [MetaData]
        public string DeviceName { get { return this.GetProperty("r2"); } }

        /// <summary>
        /// Only a null r3 becomes 0; an empty or non-numeric value throws FormatException.
        /// </summary>
        [MetaData]
        public int DevicesSupported { get { return Convert.ToInt32(this.GetProperty("r3")??"0"); } }

        [MetaData]
        public int DeviceCount { get { return Convert.ToInt32(this.GetProperty("r4") ?? "0"); } }

        /// <summary>
        /// A null or empty r5 gives null rather than 0, unlike DeviceCount.
        /// </summary>
        public int? DeviceInstance { get { return string.IsNullOrEmpty(this.GetProperty("r5")) ? (int?)null : Convert.ToInt32(this.GetProperty("r5")); } }

        [MetaData]
        public BatteryCheckResultEnumerator TestResultCode { get { var code = this.GetProperty("r6"); return (code == null) ? BatteryCheckResultEnumerator.TIMEOUT : (BatteryCheckResultEnumerator)Convert.ToInt32(code); } }

        [MetaData]
        public string TestResultString { get { return this.TestResultCode.ToString().Replace("_", " "); } }

        /// <summary>
        /// A null or empty r7 gives null; otherwise the text is parsed as an integer with no unit.
        /// </summary>
        public int? TestDuration { get { return !string.IsNullOrEmpty(this.GetProperty("r7")) ? Convert.ToInt32(this.GetProperty("r7")) : (int?)null; } }
        #endregion

        #region P FIELD RESULTS
        /// <summary>
        /// Each unit-bearing p property adds its unit only when the raw text is non-empty, so p1
        /// "4400" becomes "4400 mAh" and a missing p1 gives null. Result only checks that MetaData
        /// is present, so the attribute's Unit string is not what adds the suffix.
        /// </summary>
        [MetaData("mAh")]
        public string DesignCapacity
        {
            get
            {
                return !string.IsNullOrEmpty(this.GetProperty("p1"))?this.GetProperty("p1") + " mAh":null;
            }
        }

        [MetaData("mAh")]
        public string FullChargeCapacity
        {
            get
            {
                return !string.IsNullOrEmpty(this.GetProperty("p2")) ? this.GetProperty("p2") + " mAh" : null;
            }
        }
    
        [MetaData("mAh")]
        public string RemainingCapacity
        {
            get
            {
                return !string.IsNullOrEmpty(this.GetProperty("p3")) ? this.GetProperty("p3") + " mAh" : null;
            }
        }
       
        [MetaData("mAh")]
        public string MaxError 
        {
            // Returns the raw text with no unit added, although its attribute names mAh.
            get { return this.GetProperty("p4"); } 
        }
      
        [MetaData("mAh")]
        public string CycleCount
        {
            get { return this.GetProperty("p5"); }
        }
     
        [MetaData("deg C")]
        public string Temperature
        {
            get { return !string.IsNullOrEmpty(this.GetProperty("p6")) ? this.GetProperty("p6") + " deg C": null; }
        }

        [MetaData("mV")]
        public string Voltage
        {
            get { return !string.IsNullOrEmpty(this.GetProperty("p7")) ? this.GetProperty("p7") + " mV" : null; }
        }

        [MetaData("mA")]
        public string Current
        {
            get { return !string.IsNullOrEmpty(this.GetProperty("p8")) ? this.GetProperty("p8") + " mA" : null; }
        }

        [MetaData("mV")]
        public string DesignVoltage
        {
            get { return !string.IsNullOrEmpty(this.GetProperty("p9")) ? this.GetProperty("p9") + " mV" : null; }
        }
       
        [MetaData]
        public string Status
        {
            get { return this.GetProperty("p10"); }
        }

        [MetaData("mV")]
        public string CellVoltage1 { get { return !string.IsNullOrEmpty(this.GetProperty("p11"))?this.GetProperty("p11") + " mV":null; } }

        [MetaData("mV")]
        public string CellVoltage2 { get { return !string.IsNullOrEmpty(this.GetProperty("p12")) ? this.GetProperty("p12") + " mV" : null; } }

        [MetaData("mV")]
        public string CellVoltage3 { get { return !string.IsNullOrEmpty(this.GetProperty("p13")) ?this.GetProperty("p13") + " mV" : null; } }

        [MetaData("mV")]
        public string CellVoltage4 { get { return !string.IsNullOrEmpty(this.GetProperty("p14")) ? this.GetProperty("p14") + " mV" : null; } }

        [MetaData]
        public string SerialNumber { get { return this.GetProperty("p15"); } }

        [MetaData]
        public string ManufacturerName { get { return this.GetProperty("p16"); } }

        [MetaData]
        public string BatteryCTNumber { get { return this.GetProperty("p17"); } }
 
        /// <summary>
        /// Properties without MetaData, Reserved through AverageTimeToFull, can be read but are
        /// left out of Result.
        /// </summary>
        public string Reserved { get { return this.GetProperty("p18"); } }
       
        public string Name { get { return this.GetProperty("p19"); } }
        
        public string Chemistry { get { return this.GetProperty("p20"); } }
       
        public string Access { get { return this.GetProperty("p21"); } }
     
        public string Manufactureddate { get { return this.GetProperty("p22"); } }

        public string ChargingCurrent { get { return !string.IsNullOrEmpty(this.GetProperty("p23")) ? this.GetProperty("p23") + " mA" : null; } }

        public string ChargingVoltage { get { return !string.IsNullOrEmpty(this.GetProperty("p24")) ? this.GetProperty("p24") + " mV" : null; } }

        public string AverageCurrent { get { return !string.IsNullOrEmpty(this.GetProperty("p25")) ? this.GetProperty("p25") + " mA" : null; } }

        /// <summary>
        /// These three add " mn" to the raw number.
        /// </summary>
        public string RunTimeToEmpty { get { return !string.IsNullOrEmpty(this.GetProperty("p26")) ? this.GetProperty("p26") + " mn" : null; } }

        public string AverageTimeToEmpty { get { return !string.IsNullOrEmpty(this.GetProperty("p27")) ? this.GetProperty("p27") + " mn" : null; } }

        public string AverageTimeToFull { get { return !string.IsNullOrEmpty(this.GetProperty("p28")) ? this.GetProperty("p28") + " mn" : null; } }
        #endregion

        #region V FIELD RESULTS
        
        public string Index
        {
            // Index has no MetaData, so it reaches Result only through ToolError.
            get { return this.GetProperty("v1"); }
        }
       
        [MetaData]
        public string Warranty
        {
            get { return this.GetProperty("v2"); }
        }
       
        [MetaData]
        public string CalibrationType
        {
            get { return this.GetProperty("v3"); }
        }

        public string SystemBatterySupport { get { return this.GetProperty("v4"); } }

        public string BatteryCount { get { return this.GetProperty("v5"); } }
      
        [MetaData]
        public string ChargeControl
        {
            get { return this.GetProperty("v6"); }
        }
       
        [MetaData]
        public string ACPowerOn
        {
            get { return this.GetProperty("v7"); }
        }
       
        [MetaData]
        public string TempCharge
        {
            get { return this.GetProperty("v8"); }
        }
      
        [MetaData]
        public string MultBatteryCharge
        {
            get { return this.GetProperty("v9"); }
        }
      
        [MetaData]
        public string ChargeTest
        {
            get { return this.GetProperty("v10"); }
        }
     
        [MetaData]
        public string ChargeCapacity
        {
            get { return this.GetProperty("v11"); }
        }
        [MetaData]
        public string TempAlarm
        {
            get { return this.GetProperty("v12"); }
        }
       
        [MetaData]
        public string DeepDischarge
        {
            get { return this.GetProperty("v13"); }
        }
       
        [MetaData]
        public string FullCharge
        {
            get { return this.GetProperty("v14"); }
        }
       
        [MetaData]
        public string FullChargeStatus
        {
            get { return this.GetProperty("v15"); }
        }
       
        [MetaData]
        public string ACadapterOK
        {
            get { return this.GetProperty("v16"); }
        }
       
        [MetaData]
        public string BatteryCharge
        {
            get { return this.GetProperty("v17"); }
        }
      
        [MetaData]
        public string DesignCycleCount
        {
            get { return this.GetProperty("v18"); }
        }

        #endregion
        
        /// <summary>
        /// Holds the instance's fields in XML order, duplicates included; GetProperty scans it on
        /// every property read.
        /// </summary>
        public List<Field> Fields { get; private set; } = new List<Field>();
        
        private string GetProperty(string key)
        {
            // Scans the list for the prefixed key. When a key repeats, the first field in list
            // order wins, and an absent key gives null. Info is rebuilt for each comparison, and
            // the unit-bearing getters call this twice.
            return this.Fields.FindAll(t => t.Info.Key.Equals(key))?.Select(t => t.Info.Value).FirstOrDefault();
        }

        public Dictionary<string,string> Result
        {
            get {
                if (this.result == null)
                {
                    this.result = new Dictionary<string, string>();
                    // GetProperties also returns Fields and Result, but neither carries MetaData,
                    // so Result is never read from inside itself.
                    this.GetType().GetProperties().ToList().ForEach(f =>
                    {
                        if (f.GetCustomAttributes(typeof(MetaDataAttribute), false).FirstOrDefault() as MetaDataAttribute != null)
                        {
                            // Null property values stay null in the dictionary; numbers and the
                            // enum are stored through ToString.
                            var value = f.GetValue(this)?.ToString();
                            // Property names are unique within the type, so Add cannot hit a
                            // duplicate key. If a getter throws, result already holds the partly
                            // filled dictionary, and later reads return it.
                            this.result.Add(f.Name, value);
                        }
                    });
                }
                return this.result;
            }
        }

        public BatteryDetails(Instance batteryInstance)
        {
            // A null Info array makes ToList throw ArgumentNullException.
            batteryInstance.Info.ToList().ForEach(f =>
            {
                this.Fields.Add(f);
            });
        }
    }

    /// <summary>
    /// Every value is at most 0x96, below 256, so ToolError's Index*256 never overlaps the code
    /// byte for a non-negative index.
    /// </summary>
    public enum BatteryCheckResultEnumerator
    {
        OK = 0x00000000,
        OK_NO_AC = 0x00000001,
        OK_MULTI_BATTERY = 0x00000002,
        OK_TEMP = 0x00000003,
        OK_DEEP_DISCHARGE = 0x00000004,
        CALIBRATE = 0x00000020,
        CALIBRATE_NO_AC = 0x00000021,
        CALIBRATE_MULTI_BATTERY = 0x00000022,
        CALIBRATE_TEMP = 0x00000023,
        CALIBRATE_DEEP_DISCHARGE = 0x00000024,
        WEAK = 0x00000030,
        WEAK_NO_AC = 0x00000031,
        WEAK_MULTI_BATTERY = 0x00000032,
        WEAK_TEMP = 0x00000033,
        WEAK_DEEP_DISCHARGE = 0x00000034,
        BAD_CELL = 0x00000040,
        TEMPERATURE_ALARM = 0x00000041,
        BLOWN_FUSE = 0x00000042,
        BAD_DESIGN_VOLTAGE = 0x00000044,
        NOT_CHARGING = 0x00000045,
        VOLTAGE_OUT_OF_SPEC = 0x00000046,
        CORRUPT_CAPACITY = 0x00000047,
        TRICKLE_OVERCHARGE = 0x00000048,
        NO_BATTERY = 0x00000060,
        VERY_WEAK = 0x00000070,
        VERY_WEAK_NO_AC = 0x00000071,
        VERY_WEAK_MULTI_BATTERY = 0x00000072,
        VERY_WEAK_TEMP = 0x00000073,
        VERY_WEAK_DEEP_DISCHARGE = 0x00000074,
        INVALID_DATA_RETURNED = 0x00000090,
        BATTERY_NOT_COMMUNICATING = 0x00000091,
        BATTERY_BUSY = 0x00000092,
        BATTERY_TEST_FAILURE = 0x00000093,
        BATTERY_CHECK_FAILURE = 0x00000094,
        NO_CHARGE = 0x00000095,
        TIMEOUT = 0x00000096,
       }
}
