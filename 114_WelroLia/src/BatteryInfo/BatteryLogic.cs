/*
 * Turns one battery test's XML report into readable values. XmlSerializer maps the BatteryTest
 * root to Batteries, each result element to an Instance, and each r, p or v child to a Field
 * subclass whose Info key joins that letter to the i attribute. BatteryDetails copies one
 * Instance's fields and answers each property through GetProperty, a lookup by that key, adding
 * units or converting numbers on every read. Result gathers the MetaData-marked properties into a
 * cached name-to-text dictionary, and MustCalibrate and InstanceName derive a calibration status
 * and a display name from single fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace WelroLia.BatteryInfo
{
    /// <summary>
    /// Codes that TestResultCode and the two individual-state properties cast from raw integers; a
    /// number with no member here still casts, and ToString then gives the digits instead of a
    /// name.
    /// </summary>
    public enum BatteryCheckResultEnumerator
    {
        OK = 0,
        OK_NO_AC = 1,
        OK_MULTI_BATTERY = 2,
        OK_TEMP = 3,
        OK_DEEP_DISCHARGE = 4,
        OK_LOW_AMBIENT_TEMP = 5,
        CALIBRATE = 32,
        CALIBRATE_NO_AC = 33,
        CALIBRATE_MULTI_BATTERY = 34,
        CALIBRATE_TEMP = 35,
        CALIBRATE_DEEP_DISCHARGE = 36,
        WEAK = 48,
        WEAK_NO_AC = 49,
        WEAK_MULTI_BATTERY = 50,
        WEAK_TEMP = 51,
        WEAK_DEEP_DISCHARGE = 52,
        BAD_CELL = 64,
        TEMPERATURE_ALARM = 65,
        BLOWN_FUSE = 66,
        BAD_DESIGN_VOLTAGE = 68,
        NOT_CHARGING = 69,
        VOLTAGE_OUT_OF_SPEC = 70,
        CORRUPT_CAPACITY = 71,
        TRICKLE_OVERCHARGE = 72,
        LOW_VOLTAGE_DISABLE = 73,
        NO_BATTERY = 96,
        VERY_WEAK = 112,
        VERY_WEAK_NO_AC = 113,
        VERY_WEAK_MULTI_BATTERY = 114,
        VERY_WEAK_TEMP = 115,
        VERY_WEAK_DEEP_DISCHARGE = 116,
        INVALID_DATA_RETURNED = 144,
        BATTERY_NOT_COMMUNICATING = 145,
        BATTERY_BUSY = 146,
        BATTERY_TEST_FAILURE = 147,
        BATTERY_CHECK_FAILURE = 148,
        NO_CHARGE = 149,
        TIMEOUT = 150,
        NOT_AVAILABLE = 255,
        NOT_HP_BATTERY = 240,
        BATTERY_RECALL = 241
    
    }
    /// <summary>
    /// Marks which BatteryDetails properties Result includes; Result only checks that the attribute
    /// is present and does not read Unit.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public class MetaDataAttribute : Attribute
    {
        public string Unit { get; }

        public MetaDataAttribute(string unit = null)
        {
            Unit = unit;
        }
    }
    /// <summary>
    /// One value from the report: Id comes from the i attribute and Text from the element's text,
    /// and each subclass builds its lookup key from these two.
    /// </summary>
    public abstract class Field
    {
        [XmlAttribute("i")]
        public string Id { get; set; }
        [XmlText]
        public string Text { get; set; }
        public abstract KeyValuePair<string, string> Info { get; }
    }
    [Serializable]
    public class ResultField : Field
    {
        /// <summary>
        /// Key is "r" plus Id, so a result field with i="6" is found by GetProperty("r6").
        /// </summary>
        public override KeyValuePair<string, string> Info => new KeyValuePair<string, string>("r" + Id, Text);
    }
    [Serializable]
    public class PropertyField : Field
    {
        public override KeyValuePair<string, string> Info => new KeyValuePair<string, string>("p" + Id, Text);
    }
    [Serializable]
    public class VariableField : Field
    {
        public override KeyValuePair<string, string> Info => new KeyValuePair<string, string>("v" + Id, Text);
    }
    [Serializable]
    [XmlRoot("BatteryTest")]
    public class Batteries
    {
        /// <summary>
        /// Without a wrapper element, every result element directly under BatteryTest becomes one
        /// Instance in this array.
        /// </summary>
        [XmlElement("result")]
        public Instance[] Instances { get; set; }
    }
    [Serializable]
    public class Instance
    {
        [XmlAttribute("instance")]
        public string Index { get; set; }

        /// <summary>
        /// The element name picks the subclass, so r, p and v children deserialize to ResultField,
        /// PropertyField and VariableField and end up with different key prefixes.
        /// </summary>
        [XmlElement("r", typeof(ResultField))]
        [XmlElement("p", typeof(PropertyField))]
        [XmlElement("v", typeof(VariableField))]
        public Field[] Info { get; set; }
    }

    public class BatteryDetails
    {
        public List<Field> Fields { get; private set; } = new List<Field>();
        /// <summary>
        /// Keyed by the text of v1; InstanceName falls back to "Primary" for any index not listed
        /// here.
        /// </summary>
        readonly IDictionary<string, string> InstanceNames = new Dictionary<string, string>
        {
            {"0","Primary"},
            {"1","Secondary"},
            {"2","Third"}

        };
        /// <summary>
        /// Copies every field of the instance into Fields in document order; a null Info makes
        /// ToList throw ArgumentNullException.
        /// </summary>
        public BatteryDetails(Instance batteryInstance)
        {
            batteryInstance.Info.ToList().ForEach(f =>
            {
                Fields.Add(f);
            });
        }
        #region public properties
        [MetaData()]
        public string ACPowerOn => GetProperty("v7");
        [MetaData()]
        public string ACAdapterOK => GetProperty("v16");
        [MetaData()]
        public string ACAdapterStatus => GetProperty("v21");

        /// <summary>
        /// Packs the result code and the battery index into one number: code WEAK (48) with Index
        /// "1" gives 48 + 256 × 1 = 304; a missing v1 converts to 0, leaving just the code.
        /// </summary>
        public int ToolError => ((int)TestResultCode) + (256 * Convert.ToInt32(Index));
        public int WrapperError => 0;

        public DateTime ExecutionDate
        {
            get
            {
                // The current time is returned when r1 is missing or empty.
                DateTime result = DateTime.Now;

                if (!String.IsNullOrEmpty(GetProperty("r1")))
                {
                    // If r1 is present but cannot be parsed, TryParse sets result to
                    // DateTime.MinValue, so the caller gets MinValue and not the current time.
                    DateTime.TryParse(GetProperty("r1"),
                        System.Globalization.CultureInfo.InvariantCulture,
                        System.Globalization.DateTimeStyles.None,
                        out result);
                }
                return result;
            }
        }
        public string DeviceName => GetProperty("r2");
        /// <summary>
        /// A missing r3 becomes 0, but text that is not an integer makes Convert.ToInt32 throw
        /// FormatException.
        /// </summary>
        public int DevicesSupported => Convert.ToInt32(GetProperty("r3") ?? "0");
        public int DeviceCount => Convert.ToInt32(GetProperty("r4") ?? "0");
        public int? DeviceInstance
        {
            get
            {
                if (String.IsNullOrEmpty(GetProperty("r5")))
                    return null;
                else
                    return Convert.ToInt32(GetProperty("r5"));
            }
        }
        /// <summary>
        /// Read from r6; a missing field is reported as TIMEOUT, while an empty or non-numeric one
        /// makes Convert.ToInt32 throw.
        /// </summary>
        public BatteryCheckResultEnumerator TestResultCode
        {
            get
            {
                string testResult = GetProperty("r6");
                if (testResult == null)
                {
                    return BatteryCheckResultEnumerator.TIMEOUT;
                }
                return (BatteryCheckResultEnumerator)Convert.ToInt32(testResult);
            }
        }
        public int? TestDuration
        {
            get
            {
                if (String.IsNullOrEmpty(GetProperty("r7")))
                    return null;
                else
                    return Convert.ToInt32(GetProperty("r7").Split('.')[0]);
            }
        }
        /// <summary>
        /// Same pattern as TestResultCode but reads r8, so a missing value is also TIMEOUT.
        /// </summary>
        public BatteryCheckResultEnumerator BatteryIndividualLogicStateResult
        {
            get
            {
                string testResult = GetProperty("r8");
                if (testResult == null)
                {
                    return BatteryCheckResultEnumerator.TIMEOUT;
                }
                return (BatteryCheckResultEnumerator)Convert.ToInt32(testResult);
            }
        }
        public string LogicStateResultString => BatteryIndividualLogicStateResult.ToString();

        /// <summary>
        /// Same pattern again for r9.
        /// </summary>
        public BatteryCheckResultEnumerator BatteryIndividualChargeStateResult
        {
            get
            {
                string testResult = GetProperty("r9");
                if (testResult == null)
                {
                    return BatteryCheckResultEnumerator.TIMEOUT;
                }
                return (BatteryCheckResultEnumerator)Convert.ToInt32(testResult);
            }
        }
        public string ChargeStateResultString => BatteryIndividualChargeStateResult.ToString();
        /// <summary>
        /// Underscores become spaces, so OK_NO_AC is shown as "OK NO AC".
        /// </summary>
        [MetaData()]
        public string TestResult => TestResultCode.ToString().Replace("_", " ");
        /// <summary>
        /// Converts mAh and design voltage in mV to watt-hours; null if either p9 or p1 is missing
        /// or empty.
        /// </summary>
        [MetaData("WHr")]
        public string DesignCapacity
        {
            get
            {
                string designVoltage = GetProperty("p9");
                if (String.IsNullOrEmpty(designVoltage))
                    return null;
                string designMAH = GetProperty("p1");
                if (String.IsNullOrEmpty(designMAH))
                    return null;
                int dV = Convert.ToInt32(designVoltage);
                // mAh × mV / 1,000,000 with integer division, so 4000 × 11100 = 44,400,000 gives
                // 44, and the fractional 0.4 is dropped.
                int cap = Convert.ToInt32(designMAH) * dV / 1000000;
                return $"{cap} WHr";
            }
        }

        /// <summary>
        /// Same conversion as DesignCapacity, using the full-charge mAh in p2.
        /// </summary>
        [MetaData("WHr")]
        public string FullChargeCapacity
        {
            get
            {
                string designVoltage = GetProperty("p9");
                if (String.IsNullOrEmpty(designVoltage))
                    return null;
                string fullChargeMAH = GetProperty("p2");
                if (String.IsNullOrEmpty(fullChargeMAH))
                    return null;
                int dV = Convert.ToInt32(designVoltage);
                int cap = Convert.ToInt32(fullChargeMAH) * dV / 1000000;
                return $"{cap} WHr";
            }
        }

        /// <summary>
        /// Same conversion using the remaining mAh in p3.
        /// </summary>
        [MetaData("WHr")]
        public string RemainingCapacity
        {
            get
            {
                string designVoltage = GetProperty("p9");
                if (String.IsNullOrEmpty(designVoltage))
                    return null;
                string remainingMAH = GetProperty("p3");
                if (String.IsNullOrEmpty(remainingMAH))
                    return null;
                int dV = Convert.ToInt32(designVoltage);
                int cap = Convert.ToInt32(remainingMAH) * dV / 1000000;
                return $"{cap} WHr";
            }
        }
        /// <summary>
        /// Raw p4 text; MustCalibrate reads it as an integer.
        /// </summary>
        [MetaData()]
        public string MaxError => GetProperty("p4");
        [MetaData()]
        public string CycleCount => GetProperty("p5");
        /// <summary>
        /// This and the following unit properties return null for a missing or empty field,
        /// otherwise the raw text with the unit appended, with no parsing.
        /// </summary>
        [MetaData("deg C")]
        public string Temperature
        {
            get
            {
                if (!String.IsNullOrEmpty(GetProperty("p6")))
                    return GetProperty("p6") + " deg C";
                return null;
            }
        }
        [MetaData("mV")]
        public string Voltage
        {
            get
            {
                if (!String.IsNullOrEmpty(GetProperty("p7")))
                    return GetProperty("p7") + " mV";
                return null;
            }
        }
        [MetaData("mA")]
        public string Current
        {
            get
            {
                if (!String.IsNullOrEmpty(GetProperty("p8")))
                    return GetProperty("p8") + " mA";
                return null;
            }
        }
        [MetaData("mV")]
        public string DesignVoltage
        {
            get
            {
                if (!String.IsNullOrEmpty(GetProperty("p9")))
                    return GetProperty("p9") + " mV";
                return null;
            }
        }
        [MetaData()]
        public string Status => GetProperty("p10");
        public string CellVoltage1
        {
            get
            {
                if (!String.IsNullOrEmpty(GetProperty("p11")))
                    return GetProperty("p11") + " mV";
                return null;
            }
        }
        public string CellVoltage2
        {
            get
            {
                if (!String.IsNullOrEmpty(GetProperty("p12")))
                    return GetProperty("p12") + " mV";
                return null;
            }
        }
        public string CellVoltage3
        {
            get
            {
                if (!String.IsNullOrEmpty(GetProperty("p13")))
                    return GetProperty("p13") + " mV";
                return null;
            }
        }
        public string CellVoltage4
        {
            get
            {
                if (!String.IsNullOrEmpty(GetProperty("p14")))
                    return GetProperty("p14") + " mV";
                return null;
            }
        }
        [MetaData()]
        public string SerialNumber => GetProperty("p15");
        [MetaData()]
        public string ManufacturerName => GetProperty("p16");
        [MetaData()]
        public string BatteryCTNumber => GetProperty("p17");
        public string Reserved => GetProperty("p18");
        public string Name => GetProperty("p19");
        public string Chemistry => GetProperty("p20");
        public string Access => GetProperty("p21");
        public string Manufactureddate => GetProperty("p22");
        public string ChargingCurrent
        {
            get
            {
                if (!String.IsNullOrEmpty(GetProperty("p23")))
                    return GetProperty("p23") + " mA";
                return null;
            }
        }
        public string ChargingVoltage
        {
            get
            {
                if (!String.IsNullOrEmpty(GetProperty("p24")))
                    return GetProperty("p24") + " mV";
                return null;
            }
        }
        public string AverageCurrent
        {
            get
            {
                if (!String.IsNullOrEmpty(GetProperty("p25")))
                    return GetProperty("p25") + " mA";
                return null;
            }
        }
        public string RunTimeToEmpty
        {
            get
            {
                // The " mn" suffix is appended to the raw value as it stands.
                if (!String.IsNullOrEmpty(GetProperty("p26")))
                    return GetProperty("p26") + " mn";
                return null;
            }
        }
        public string AverageTimeToEmpty
        {
            get
            {
                if (!String.IsNullOrEmpty(GetProperty("p27")))
                    return GetProperty("p27") + " mn";
                return null;
            }
        }
        public string AverageTimeToFull
        {
            get
            {
                if (!String.IsNullOrEmpty(GetProperty("p28")))
                    return GetProperty("p28") + " mn";
                return null;
            }
        }
        /// <summary>
        /// The battery's index as text; ToolError converts it to an integer and InstanceName uses
        /// it as a lookup key.
        /// </summary>
        public string Index => GetProperty("v1");
        [MetaData()]
        public string Warranty => GetProperty("v2");
        [MetaData()]
        public string CalibrationType => GetProperty("v3");
        public string SystemBatterySupport => GetProperty("v4");
        public string BatteryCount => GetProperty("v5");
        [MetaData()]
        public string ChargeControl => GetProperty("v6");
        [MetaData()]
        public string TempCharge => GetProperty("v8");
        public string MultBatteryCharge => GetProperty("v9");
        [MetaData()]
        public string ChargeTest => GetProperty("v10");
        [MetaData()]
        public string ChargeCapacity => GetProperty("v11");
        [MetaData()]
        public string TempAlarm => GetProperty("v12");
        [MetaData()]
        public string DeepDischarge => GetProperty("v13");
        [MetaData()]
        public string FullCharge => GetProperty("v14");
        [MetaData()]
        public string FullChargeStatus => GetProperty("v15");
        [MetaData()]
        public string BatteryCharge => GetProperty("v17");
        [MetaData()]
        public string DesignCycleCount => GetProperty("v18");
        public string LowVoltageDisable => GetProperty("v19");
        public string AdaptiveBatteryExtender => GetProperty("v20");
        #endregion
        #region utility methods
        /// <summary>
        /// Returns the Text of the first field whose key matches, so a duplicate key later in the
        /// report is ignored, and null when nothing matches.
        /// </summary>
        string GetProperty(string key) => Fields.FindAll(t => t.Info.Key.Equals(key))?.Select(t => t.Info.Value)?.FirstOrDefault()
            ?? null;
        #endregion
        /// <summary>
        /// Built on first read only: every property with MetaDataAttribute contributes its name and
        /// current string value, and later reads return the same dictionary even if Fields has
        /// changed since.
        /// </summary>
        public Dictionary<string, string> Result
        {
            get
            {
                if (result == null)
                {
                    result = new Dictionary<string, string>();
                    // GetProperties does not guarantee an order, so the dictionary's entry order
                    // should not be relied on.
                    var properties = this.GetType().GetProperties();

                    foreach (var property in properties)
                    {
                        MetaDataAttribute metaDataAttribute = (MetaDataAttribute)property.GetCustomAttributes(typeof(MetaDataAttribute), false).FirstOrDefault();

                        if (metaDataAttribute != null)
                        {
                            // A getter that throws, such as TestResult on non-numeric r6,
                            // propagates out of Result and leaves the cache partly filled.
                            string value = property.GetValue(this)?.ToString();
                            result.Add(property.Name, value);
                        }
                    }
                }
                return result;
            }

        }
        /// <summary>
        /// Cache behind Result; null until Result is first read.
        /// </summary>
        private Dictionary<string, string> result;

        /// <summary>
        /// Thresholds on p4: 5 or more gives MustCalibrate, 3 or 4 gives CanCalibrate (for example
        /// "4"), anything lower or a missing p4, which converts to 0, gives NotCalibrate.
        /// </summary>
        public CalibrateStatus MustCalibrate()
        {
            if (Convert.ToInt32(this.MaxError) >= 5)
                return CalibrateStatus.MustCalibrate;
            if (Convert.ToInt32(this.MaxError) >= 3)
                return CalibrateStatus.CanCalibrate;
            return CalibrateStatus.NotCalibrate;
        }
        /// <summary>
        /// Maps v1 "0", "1" or "2" to a name; a null or unlisted index gives "Primary", the same as
        /// "0".
        /// </summary>
        internal string InstanceName()
        {
            if (this.Index != null && InstanceNames.TryGetValue(this.Index, out string name))
                return name;
            return "Primary";
        }
    }
}
