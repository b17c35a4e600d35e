/*
 * Turns battery diagnostic output into result fields for one run of either the battery check or
 * the AC power tool. RawBatteryContent holds XML that Batteries deserializes into BatteryDetails
 * on every read. BatteryInfo copies each battery's field list once into a dictionary keyed by
 * battery position, and GetProperty reads single keyed values from it for the Primary, Second and
 * Third properties. The optional Instance string narrows all of this to one battery. Per-battery
 * result codes feed IsCancelled and ToolError, which decide Result and the hex codes of the two
 * result properties, so RawBatteryContent and Instance should be set before the first read.
 */
using System.Xml.Serialization;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using ToolFrameworkPackage;
using WelroLia.BatteryInfo;

#pragma warning disable S1125
namespace WelroLia
{

    /// <summary>
    /// Every reported value is produced lazily by a getter from the stored content; no state other
    /// than the cached BatteryInfo is kept between reads.
    /// </summary>
    public class BatteryMetaData : ToolFrameworkPackage.ResultMetaData
    {
        /// <summary>
        /// Positions 0, 1 and 2 are both the keys used in BatteryInfo and the strings accepted in
        /// Instance; Unknown (99) stands for any other Instance text and makes GetProperty return
        /// null for all three batteries.
        /// </summary>
        private enum BatteryInstance
        {
            Primary = 0,
            Second = 1,
            Third = 2,
            Unknown = 99
        }

        /// <summary>
        /// The numeric values are added to the integer value of Result to form the hex codes of the
        /// two result properties, and TestName picks which of those two is filled.
        /// </summary>
        public enum ToolName
        {
            BatteryCheck = 16,
            ACPower = 12288
        }

        public ToolName TestName { get; set; }

        /// <summary>
        /// The checks run in a fixed order: missing battery data aborts before cancellation is
        /// looked at, cancellation gives ALERT even when ToolError would be zero, and only a run
        /// with no failing battery under test reaches OK.
        /// </summary>
        protected override ETestResult Result
        {
            get
            {
                if (BatteryInfo.Count == 0 || Batteries.Count == 0)
                {
                    return ETestResult.ABORT;
                }

                if (IsCancelled)
                {
                    return ETestResult.ALERT;                    
                }

                if (ToolError == 0)
                {
                    return ETestResult.OK;
                }

                return ETestResult.ABORT;
            }
        }

        /// <summary>
        /// Lists the codes that fail a battery; any code not listed, including TIMEOUT and an
        /// unrefined NOT_AVAILABLE, counts as passed. OK_NO_AC passes for the battery check but
        /// fails when TestName is the AC power tool.
        /// </summary>
        private bool IsPassed(BatteryCheckResultEnumerator result)
        {
            switch (result)
            {
                case BatteryCheckResultEnumerator.BAD_CELL:
                case BatteryCheckResultEnumerator.TEMPERATURE_ALARM:
                case BatteryCheckResultEnumerator.BLOWN_FUSE:
                case BatteryCheckResultEnumerator.BAD_DESIGN_VOLTAGE:
                case BatteryCheckResultEnumerator.NOT_CHARGING:
                case BatteryCheckResultEnumerator.VOLTAGE_OUT_OF_SPEC:
                case BatteryCheckResultEnumerator.CORRUPT_CAPACITY:
                case BatteryCheckResultEnumerator.TRICKLE_OVERCHARGE:
                case BatteryCheckResultEnumerator.LOW_VOLTAGE_DISABLE:
                case BatteryCheckResultEnumerator.NO_BATTERY:
                case BatteryCheckResultEnumerator.NOT_HP_BATTERY:
                case BatteryCheckResultEnumerator.BATTERY_RECALL:
                    return false;
                case BatteryCheckResultEnumerator.OK_NO_AC:
                    return TestName == ToolName.BatteryCheck;
                default:
                    return true;
            }
        }
        /// <summary>
        /// True exactly when ToolError is zero, so it follows the same battery order and rules and
        /// ignores IsCancelled.
        /// </summary>
        public bool IsTestPassed => (ToolError == 0);
        /// <summary>
        /// Returns the code of the first failing battery under test, checked Primary, Second,
        /// Third, with the position added above the low byte: the second adds 256 (1 &lt;&lt; 8)
        /// and the third 512 (2 &lt;&lt; 8). A failing code of integer value 5 gives 5 for the
        /// primary, 261 for the second and 517 for the third. Zero means no battery under test
        /// failed.
        /// </summary>
        public override int ToolError
        {
            get {
                if (Primary_UnderTest && IsPassed(Primary_TestResultCode) == false) { return ((int)Primary_TestResultCode); }                
                if (Second_UnderTest && IsPassed(Second_TestResultCode) == false) { return ((int)Second_TestResultCode +(1 << 8)); }                
                if (Third_UnderTest && IsPassed(Third_TestResultCode) == false) { return  ( ((int)Third_TestResultCode) + (2 << 8));}
                return 0;
            }         
        }

        //##     ## ######## ######## ##     ## ####  ######  
        //###   ### ##          ##    ##     ##  ##  ##    ## 
        //#### #### ##          ##    ##     ##  ##  ##       
        //## ### ## ######      ##    ######### ##  ##       
        //##     ## ##          ##    ##     ##  ##  ##       
        //##     ## ##          ##    ##     ##  ##  ##    ## 
        //##     ## ########    ##    ##     ## ####  ######  


        private BatteryCheckResultEnumerator TestResultCode(BatteryInstance instance)
        {
            string value = GetProperty(instance, "r6");
            if (value == null)
            {
                // No battery data at all maps to NO_BATTERY. Otherwise the battery was filtered
                // out by Instance, is absent from BatteryInfo, or lacks the field, and each of
                // these reads as TIMEOUT, which the TestresultString properties report as null.
                return (BatteryInfo.Count == 0) ? BatteryCheckResultEnumerator.NO_BATTERY : BatteryCheckResultEnumerator.TIMEOUT;
            }

            // The stored text has to be an integer; Convert.ToInt32 throws FormatException on
            // anything else, and the exception reaches whichever getter asked.
            var retVal = (BatteryCheckResultEnumerator)Convert.ToInt32(value);

            // NOT_AVAILABLE is refined from two flag fields equal to "1"; the recall check runs
            // second, so a battery with both flags set ends as BATTERY_RECALL.
            if (retVal == BatteryCheckResultEnumerator.NOT_AVAILABLE)
            {
                if (GetProperty(instance, "v22").Equals("1"))
                {
                    retVal = BatteryCheckResultEnumerator.NOT_HP_BATTERY;
                }
                if (GetProperty(instance, "v23").Equals("1"))
                {
                    retVal = BatteryCheckResultEnumerator.BATTERY_RECALL;
                }
            }


            return retVal;
        }

        /// <summary>
        /// Recomputed on every read from the cached BatteryInfo, so it always reflects the current
        /// Instance filter.
        /// </summary>
        private BatteryCheckResultEnumerator Primary_TestResultCode => TestResultCode(BatteryInstance.Primary);
        [Ceement("d1")]
        public string CeementBatteryCheckResult
        {
            get        {
                if (TestName != ToolName.BatteryCheck)
                {
                    return "";
                }        
                // The integer of Result plus 16, in lowercase hex: a Result whose integer value is
                // 1 gives 17, shown as "11".
                return (Convert.ToInt32(Result) + Convert.ToInt32(TestName)).ToString("x");
            }
        }
        [Ceement("d33")]
        public string CeementACAdapterResult
        {
            get
            {
                if (TestName != ToolName.ACPower)
                {
                    return "";
                }
                // Same scheme with the AC power offset: 12288 plus a Result of integer value 1
                // gives 12289, shown as "3001".
                return (Convert.ToInt32(Result) + Convert.ToInt32(TestName)).ToString("x");
            }
        }
        /// <summary>
        /// The counts come from the primary entry and fall back to "0" when it is missing, which
        /// includes the case where Instance selects another battery.
        /// </summary>
        [Ceement("z65")]
        public string DevicesSupported => GetProperty(BatteryInstance.Primary, "r3") ?? "0";

        [Ceement("z66")]
        public string DeviceCount => GetProperty(BatteryInstance.Primary, "r4") ?? "0";

        /// <summary>
        /// Unlike the counts, the AC fields stay null when the primary entry or the key is missing.
        /// </summary>
        [Ceement("z91")]
        public string Primary_ACPowerOn => GetProperty(BatteryInstance.Primary, "v7");

        [Ceement("z67")]
        public string Primary_ACAdapterOk => GetProperty(BatteryInstance.Primary, "v16");

        [Ceement("z68")]
        public string ACAdapterStatus => GetProperty(BatteryInstance.Primary, "v21");

        /// <summary>
        /// TIMEOUT, which TestResultCode also uses for a missing or filtered battery, is reported
        /// as null; any other code is reported by its enum name.
        /// </summary>
        [Ceement("z70")]
        public string Primary_TestresultString => Primary_TestResultCode == BatteryCheckResultEnumerator.TIMEOUT ? null : Primary_TestResultCode.ToString();

        /// <summary>
        /// Measurement fields turn an empty string into null, so a blank and a missing value look
        /// the same to the reader; each read performs the lookup twice.
        /// </summary>
        [Ceement("z71"), UnitMeasure("mAh")]
        public string Primary_DesignCapacity => string.IsNullOrEmpty(GetProperty(BatteryInstance.Primary, "p1")) ? null : GetProperty(BatteryInstance.Primary, "p1");

        [Ceement("z72"), UnitMeasure("mAh")]
        public string Primary_FullChargeCapacity => string.IsNullOrEmpty(GetProperty(BatteryInstance.Primary, "p2")) ? null : GetProperty(BatteryInstance.Primary, "p2");

        [Ceement("z73"), UnitMeasure("mAh")]
        public string Primary_RemainingCapacity => string.IsNullOrEmpty(GetProperty(BatteryInstance.Primary, "p3")) ? null : GetProperty(BatteryInstance.Primary, "p3");

        /// <summary>
        /// Fields without a unit are passed through as stored, so an empty string stays empty here.
        /// </summary>
        [Ceement("z74")]
        public string Primary_MaxError => GetProperty(BatteryInstance.Primary, "p4");

        [Ceement("z75")]
        public string Primary_CycleCount => GetProperty(BatteryInstance.Primary, "p5");

        [Ceement("z76"), UnitMeasure("deg C")]
        public string Primary_Temperature => string.IsNullOrEmpty(GetProperty(BatteryInstance.Primary, "p6")) ? null : GetProperty(BatteryInstance.Primary, "p6");

        [Ceement("z77"), UnitMeasure("mV")]
        public string Primary_Voltage => string.IsNullOrEmpty(GetProperty(BatteryInstance.Primary, "p7")) ? null : GetProperty(BatteryInstance.Primary, "p7");

        [Ceement("z78"), UnitMeasure("mA")]
        public string Primary_Current => string.IsNullOrEmpty(GetProperty(BatteryInstance.Primary, "p8")) ? null : GetProperty(BatteryInstance.Primary, "p8");

        [Ceement("z79"), UnitMeasure("mV")]
        public string Primary_DesignVoltage => string.IsNullOrEmpty(GetProperty(BatteryInstance.Primary, "p9")) ? null : GetProperty(BatteryInstance.Primary, "p9");

        [Ceement("z80")]
        public string Primary_Status => GetProperty(BatteryInstance.Primary, "p10");

        [Ceement("z81"), UnitMeasure("mV")]
        public string Primary_CellVoltage1 => string.IsNullOrEmpty(GetProperty(BatteryInstance.Primary, "p11")) ? null : GetProperty(BatteryInstance.Primary, "p11");

        [Ceement("z82"), UnitMeasure("mV")]
        public string Primary_CellVoltage2 => string.IsNullOrEmpty(GetProperty(BatteryInstance.Primary, "p12")) ? null : GetProperty(BatteryInstance.Primary, "p12");

        [Ceement("z83"), UnitMeasure("mV")]
        public string Primary_CellVoltage3 => string.IsNullOrEmpty(GetProperty(BatteryInstance.Primary, "p13")) ? null : GetProperty(BatteryInstance.Primary, "p13");

        [Ceement("z84"), UnitMeasure("mV")]
        public string Primary_CellVoltage4 => string.IsNullOrEmpty(GetProperty(BatteryInstance.Primary, "p14")) ? null : GetProperty(BatteryInstance.Primary, "p14");

        [Ceement("z85")]
        public string Primary_SerialNumber => GetProperty(BatteryInstance.Primary, "p15");

        [Ceement("z86")]
        public string Primary_ManufacturerName => GetProperty(BatteryInstance.Primary, "p16");

        [Ceement("z87")]
        public string Primary_BatteryCTNumber => GetProperty(BatteryInstance.Primary, "p17");

        [Ceement("z88")]
        public string Primary_Warranty => GetProperty(BatteryInstance.Primary, "v2");

        [Ceement("z89")]
        public string Primary_CalibrationType => GetProperty(BatteryInstance.Primary, "v3");

        [Ceement("z90")]
        public string Primary_ChargeControl => GetProperty(BatteryInstance.Primary, "v6");

        [Ceement("z92")]
        public string Primary_TempCharge => GetProperty(BatteryInstance.Primary, "v8");

        [Ceement("z93")]
        public string Primary_MultBatteryCharge => GetProperty(BatteryInstance.Primary, "v9");

        [Ceement("z94")]
        public string Primary_ChargeTest => GetProperty(BatteryInstance.Primary, "v10");

        [Ceement("z95")]
        public string Primary_ChargeCapacity => GetProperty(BatteryInstance.Primary, "v11");

        [Ceement("z96")]
        public string Primary_TempAlarm => GetProperty(BatteryInstance.Primary, "v12");

        [Ceement("z97")]
        public string Primary_DeepDischarge => GetProperty(BatteryInstance.Primary, "v13");

        [Ceement("z98")]
        public string Primary_FullCharge => GetProperty(BatteryInstance.Primary, "v14");

        [Ceement("z99")]
        public string Primary_FullChargeStatus => GetProperty(BatteryInstance.Primary, "v15");

        [Ceement("z100")]
        public string Primary_BatteryCharge => GetProperty(BatteryInstance.Primary, "v17");

        [Ceement("z101")]
        public string Primary_DesignCycleCount => GetProperty(BatteryInstance.Primary, "v18");

        /// <summary>
        /// These flag and setting fields carry no Ceement label; the first two use the same keys
        /// TestResultCode reads when it refines NOT_AVAILABLE.
        /// </summary>
        public string Primary_NotHpBattery => GetProperty(BatteryInstance.Primary, "v22");

        public string Primary_Recall => GetProperty(BatteryInstance.Primary, "v23");

        public string Primary_BatteryHealthManagerSetting => GetProperty(BatteryInstance.Primary, "v24");

        public string Primary_BatteryCareFunctionSetting => GetProperty(BatteryInstance.Primary, "v25");


        /// <summary>
        /// Second battery block, position 1, using the same keys and rules as the primary block; it
        /// also reports its own AC power state.
        /// </summary>
        [Ceement("z105")]
        public string Second_TestresultString =>
            Second_TestResultCode == BatteryCheckResultEnumerator.TIMEOUT ? null : Second_TestResultCode.ToString();

        /// <summary>
        /// Feeds ToolError and IsCancelled only while Second_UnderTest holds.
        /// </summary>
        private BatteryCheckResultEnumerator Second_TestResultCode => TestResultCode(BatteryInstance.Second);

        [Ceement("z106"), UnitMeasure("mAh")]
        public string Second_DesignCapacity => string.IsNullOrEmpty(GetProperty(BatteryInstance.Second, "p1")) ? null : GetProperty(BatteryInstance.Second, "p1");

        [Ceement("z107"), UnitMeasure("mAh")]
        public string Second_FullChargeCapacity => string.IsNullOrEmpty(GetProperty(BatteryInstance.Second, "p2")) ? null : GetProperty(BatteryInstance.Second, "p2");

        [Ceement("z108"), UnitMeasure("mAh")]
        public string Second_RemainingCapacity => string.IsNullOrEmpty(GetProperty(BatteryInstance.Second, "p3")) ? null : GetProperty(BatteryInstance.Second, "p3");

        [Ceement("z109")]
        public string Second_MaxError => GetProperty(BatteryInstance.Second, "p4");

        [Ceement("z110")]
        public string Second_CycleCount => GetProperty(BatteryInstance.Second, "p5");

        [Ceement("z111"), UnitMeasure("deg C")]
        public string Second_Temperature => string.IsNullOrEmpty(GetProperty(BatteryInstance.Second, "p6")) ? null : GetProperty(BatteryInstance.Second, "p6");

        [Ceement("z112"), UnitMeasure("mV")]
        public string Second_Voltage => string.IsNullOrEmpty(GetProperty(BatteryInstance.Second, "p7")) ? null : GetProperty(BatteryInstance.Second, "p7");

        [Ceement("z113"), UnitMeasure("mA")]
        public string Second_Current => string.IsNullOrEmpty(GetProperty(BatteryInstance.Second, "p8")) ? null : GetProperty(BatteryInstance.Second, "p8");

        [Ceement("z114"), UnitMeasure("mV")]
        public string Second_DesignVoltage => string.IsNullOrEmpty(GetProperty(BatteryInstance.Second, "p9")) ? null : GetProperty(BatteryInstance.Second, "p9");

        [Ceement("z115")]
        public string Second_Status => GetProperty(BatteryInstance.Second, "p10");

        [Ceement("z116"), UnitMeasure("mV")]
        public string Second_CellVoltage1 => string.IsNullOrEmpty(GetProperty(BatteryInstance.Second, "p11")) ? null : GetProperty(BatteryInstance.Second, "p11");

        [Ceement("z117"), UnitMeasure("mV")]
        public string Second_CellVoltage2 => string.IsNullOrEmpty(GetProperty(BatteryInstance.Second, "p12")) ? null : GetProperty(BatteryInstance.Second, "p12");

        [Ceement("z118"), UnitMeasure("mV")]
        public string Second_CellVoltage3 => string.IsNullOrEmpty(GetProperty(BatteryInstance.Second, "p13")) ? null : GetProperty(BatteryInstance.Second, "p13");

        [Ceement("z119"), UnitMeasure("mV")]
        public string Second_CellVoltage4 => string.IsNullOrEmpty(GetProperty(BatteryInstance.Second, "p14")) ? null : GetProperty(BatteryInstance.Second, "p14");

        [Ceement("z120")]
        public string Second_SerialNumber => GetProperty(BatteryInstance.Second, "p15");

        [Ceement("z121")]
        public string Second_ManufacturerName => GetProperty(BatteryInstance.Second, "p16");

        [Ceement("z122")]
        public string Second_BatteryCTNumber => GetProperty(BatteryInstance.Second, "p17");

        [Ceement("z123")]
        public string Second_Warranty => GetProperty(BatteryInstance.Second, "v2");

        [Ceement("z124")]
        public string Second_CalibrationType => GetProperty(BatteryInstance.Second, "v3");

        [Ceement("z125")]
        public string Second_ChargeControl => GetProperty(BatteryInstance.Second, "v6");

        [Ceement("z126")]
        public string Second_ACPowerOn => GetProperty(BatteryInstance.Second, "v7");

        [Ceement("z127")]
        public string Second_TempCharge => GetProperty(BatteryInstance.Second, "v8");

        [Ceement("z128")]
        public string Second_MultBatteryCharge => GetProperty(BatteryInstance.Second, "v9");

        [Ceement("z129")]
        public string Second_ChargeTest => GetProperty(BatteryInstance.Second, "v10");

        [Ceement("z130")]
        public string Second_ChargeCapacity => GetProperty(BatteryInstance.Second, "v11");

        [Ceement("z131")]
        public string Second_TempAlarm => GetProperty(BatteryInstance.Second, "v12");

        [Ceement("z132")]
        public string Second_DeepDischarge => GetProperty(BatteryInstance.Second, "v13");

        [Ceement("z133")]
        public string Second_FullCharge => GetProperty(BatteryInstance.Second, "v14");

        [Ceement("z134")]
        public string Second_FullChargeStatus => GetProperty(BatteryInstance.Second, "v15");

        [Ceement("z135")]
        public string Second_BatteryCharge => GetProperty(BatteryInstance.Second, "v17");

        [Ceement("z136")]
        public string Second_DesignCycleCount => GetProperty(BatteryInstance.Second, "v18");

        public string Second_NotHpBattery => GetProperty(BatteryInstance.Second, "v22");

        public string Second_Recall => GetProperty(BatteryInstance.Second, "v23");

        public string Second_BatteryHealthManagerSetting => GetProperty(BatteryInstance.Second, "v24");

        public string Second_BatteryCareFunctionSetting => GetProperty(BatteryInstance.Second, "v25");


        /// <summary>
        /// Third battery block, position 2; its labels follow a separate numbering range from the
        /// other two blocks.
        /// </summary>
        [Ceement("z3105")]
        public string Third_TestresultString =>
            Third_TestResultCode == BatteryCheckResultEnumerator.TIMEOUT ? null : Third_TestResultCode.ToString();

        /// <summary>
        /// Feeds ToolError and IsCancelled only while Third_UnderTest holds.
        /// </summary>
        private BatteryCheckResultEnumerator Third_TestResultCode => TestResultCode(BatteryInstance.Third);

        [Ceement("z3106"), UnitMeasure("mAh")]
        public string Third_DesignCapacity => string.IsNullOrEmpty(GetProperty(BatteryInstance.Third, "p1")) ? null : GetProperty(BatteryInstance.Third, "p1");

        [Ceement("z3107"), UnitMeasure("mAh")]
        public string Third_FullChargeCapacity => string.IsNullOrEmpty(GetProperty(BatteryInstance.Third, "p2")) ? null : GetProperty(BatteryInstance.Third, "p2");

        [Ceement("z3108"), UnitMeasure("mAh")]
        public string Third_RemainingCapacity => string.IsNullOrEmpty(GetProperty(BatteryInstance.Third, "p3")) ? null : GetProperty(BatteryInstance.Third, "p3");

        [Ceement("z3109")]
        public string Third_MaxError => GetProperty(BatteryInstance.Third, "p4");

        [Ceement("z3110")]
        public string Third_CycleCount => GetProperty(BatteryInstance.Third, "p5");

        [Ceement("z3111"), UnitMeasure("deg C")]
        public string Third_Temperature => string.IsNullOrEmpty(GetProperty(BatteryInstance.Third, "p6")) ? null : GetProperty(BatteryInstance.Third, "p6");

        [Ceement("z3112"), UnitMeasure("mV")]
        public string Third_Voltage => string.IsNullOrEmpty(GetProperty(BatteryInstance.Third, "p7")) ? null : GetProperty(BatteryInstance.Third, "p7");

        [Ceement("z3113"), UnitMeasure("mA")]
        public string Third_Current => string.IsNullOrEmpty(GetProperty(BatteryInstance.Third, "p8")) ? null : GetProperty(BatteryInstance.Third, "p8");

        [Ceement("z3114"), UnitMeasure("mV")]
        public string Third_DesignVoltage => string.IsNullOrEmpty(GetProperty(BatteryInstance.Third, "p9")) ? null : GetProperty(BatteryInstance.Third, "p9");

        [Ceement("z3115")]
        public string Third_Status => GetProperty(BatteryInstance.Third, "p10");

        [Ceement("z3116"), UnitMeasure("mV")]
        public string Third_CellVoltage1 => string.IsNullOrEmpty(GetProperty(BatteryInstance.Third, "p11")) ? null : GetProperty(BatteryInstance.Third, "p11");

        [Ceement("z3117"), UnitMeasure("mV")]
        public string Third_CellVoltage2 => string.IsNullOrEmpty(GetProperty(BatteryInstance.Third, "p12")) ? null : GetProperty(BatteryInstance.Third, "p12");

        [Ceement("z3118"), UnitMeasure("mV")]
        public string Third_CellVoltage3 => string.IsNullOrEmpty(GetProperty(BatteryInstance.Third, "p13")) ? null : GetProperty(BatteryInstance.Third, "p13");

        [Ceement("z3119"), UnitMeasure("mV")]
        public string Third_CellVoltage4 => string.IsNullOrEmpty(GetProperty(BatteryInstance.Third, "p14")) ? null : GetProperty(BatteryInstance.Third, "p14");

        [Ceement("z3120")]
        public string Third_SerialNumber => GetProperty(BatteryInstance.Third, "p15");

        [Ceement("z3121")]
        public string Third_ManufacturerName => GetProperty(BatteryInstance.Third, "p16");

        [Ceement("z3122")]
        public string Third_BatteryCTNumber => GetProperty(BatteryInstance.Third, "p17");

        [Ceement("z3123")]
        public string Third_Warranty => GetProperty(BatteryInstance.Third, "v2");

        [Ceement("z3124")]
        public string Third_CalibrationType => GetProperty(BatteryInstance.Third, "v3");

        [Ceement("z3125")]
        public string Third_ChargeControl => GetProperty(BatteryInstance.Third, "v6");

        [Ceement("z3126")]
        public string Third_ACPowerOn => GetProperty(BatteryInstance.Third, "v7");

        [Ceement("z3127")]
        public string Third_TempCharge => GetProperty(BatteryInstance.Third, "v8");

        [Ceement("z3128")]
        public string Third_MultBatteryCharge => GetProperty(BatteryInstance.Third, "v9");

        [Ceement("z3129")]
        public string Third_ChargeTest => GetProperty(BatteryInstance.Third, "v10");

        [Ceement("z3130")]
        public string Third_ChargeCapacity => GetProperty(BatteryInstance.Third, "v11");

        [Ceement("z3131")]
        public string Third_TempAlarm => GetProperty(BatteryInstance.Third, "v12");

        [Ceement("z3132")]
        public string Third_DeepDischarge => GetProperty(BatteryInstance.Third, "v13");

        [Ceement("z3133")]
        public string Third_FullCharge => GetProperty(BatteryInstance.Third, "v14");

        [Ceement("z3134")]
        public string Third_FullChargeStatus => GetProperty(BatteryInstance.Third, "v15");

        [Ceement("z3135")]
        public string Third_BatteryCharge => GetProperty(BatteryInstance.Third, "v17");

        [Ceement("z3136")]
        public string Third_DesignCycleCount => GetProperty(BatteryInstance.Third, "v18");

        public string Third_NotHpBattery => GetProperty(BatteryInstance.Third, "v22");

        public string Third_Recall => GetProperty(BatteryInstance.Third, "v23");

        public string Third_BatteryHealthManagerSetting => GetProperty(BatteryInstance.Third, "v24");

        public string Third_BatteryCareFunctionSetting => GetProperty(BatteryInstance.Third, "v25");

        /// <summary>
        /// Writes each entry of the battery's Result dictionary as "Instance_key: value", joined by
        /// newlines; a key "k" with value "v" on the second battery gives "Second_k: v". A battery
        /// not under test yields an empty string.
        /// </summary>
        private string DumpBatteryInfo(BatteryInstance instance)
        {
            string str = "";
            if (!IsBatteryUnderTest(instance))
            {
                return str;
            }
            int position = Convert.ToInt32(instance);
            try
            {
                // The position indexes the Batteries list in the order Instances yields it, not
                // the Index or DeviceInstance keys used by BatteryInfo. An index past the end, or
                // any other failure, lands in the catch and replaces the text with the failure
                // message. Each call parses the XML again.
                Dictionary<string, string> result = Batteries[position].Result;
                str += string.Join(Environment.NewLine, result.Select(kv => $"{instance}_{kv.Key}: {kv.Value}"));
            }
            catch
            {
                str = $"Cannot retrieve {instance} battery information.The test is Failed as a result.";            }
            return str;
        }

        /// <summary>
        /// Builds a text report: one result line labelled BatteryCheckResult for both tools, the
        /// two device counts, then the dumps for Primary, Second and Third in that order. When
        /// TestName is neither tool, the result line is left out.
        /// </summary>
        public override string ToString()
        {

            string content = "";

            if (TestName == ToolName.BatteryCheck)
            {
                content = content + "BatteryCheckResult: " + CeementBatteryCheckResult + Environment.NewLine;
            }
            else if (TestName == ToolName.ACPower)
            {
                content = content + "BatteryCheckResult: " + CeementACAdapterResult + Environment.NewLine;
            }

            content = content + "DevicesSupported: " + DevicesSupported + Environment.NewLine;
            content = content + "DeviceCount: " + DeviceCount + Environment.NewLine;

            content += DumpBatteryInfo(BatteryInstance.Primary);
            content += DumpBatteryInfo(BatteryInstance.Second);
            content += DumpBatteryInfo(BatteryInstance.Third);
            return content;

        }    

        /// <summary>
        /// Returns the first value stored under key for the battery at instance, or null when
        /// Instance selects a different battery, the position is not in BatteryInfo, or no field
        /// carries the key. With Instance set to "1", a Primary lookup returns null without
        /// touching BatteryInfo.
        /// </summary>
        private string GetProperty(BatteryInstance instance, string key)
        {
            if (BatteryInstanceTested.HasValue)
            {
                if (BatteryInstanceTested.Value != instance) { return null; }
            }
            int position = Convert.ToInt32(instance);
            if (!BatteryInfo.ContainsKey(position))
            {
                return null;
            }
            // When several fields share the key, the first in list order wins.
            return BatteryInfo[position].FindAll((Field t) => t.Info.Key.Equals(key))?.Select(f => f.Info.Value).FirstOrDefault();

        }

        /// <summary>
        /// Maps Instance to a battery: null when no Instance is given, meaning all batteries are
        /// considered; "0", "1" and "2" for the three positions; any other text gives Unknown.
        /// </summary>
        private BatteryInstance? BatteryInstanceTested
        {
            get
            {
                if (Instance == null) { return null; }
                else if (Instance.Equals("0")) { return BatteryInstance.Primary; }
                else if (Instance.Equals("1")) { return BatteryInstance.Second; }
                else if (Instance.Equals("2")) { return BatteryInstance.Third; }
                return BatteryInstance.Unknown;
            }
        }
        /// <summary>
        /// True once the run is not cancelled and at least one battery parsed; assignments are
        /// ignored, so the value is always derived.
        /// </summary>
        public override bool ForceCancelToPass
        {
            get
            {
                if (IsCancelled) { return false; }
                if (Batteries.Count() == 0) { return false; }
                return true;
            }
            set { }
        }

        //##     ## ########     ###    ########  ######## ########   ######  
        //###   ### ##     ##   ## ##   ##     ## ##       ##     ## ##    ## 
        //#### #### ##     ##  ##   ##  ##     ## ##       ##     ## ##       
        //## ### ## ########  ##     ## ########  ######   ########   ######  
        //##     ## ##   ##   ######### ##     ## ##       ##   ##         ## 
        //##     ## ##    ##  ##     ## ##     ## ##       ##    ##  ##    ## 
        //##     ## ##     ## ##     ## ########  ######## ##     ##  ######  

        private Dictionary<int, List<Field>> batteryInfo = null;

        /// <summary>
        /// Built on first read and then reused, so later changes to RawBatteryContent or Instance
        /// do not rebuild it. With a valid Instance, only the battery whose DeviceInstance matches
        /// is stored, under that number; otherwise every battery with an Index is stored under its
        /// Index parsed as an integer.
        /// </summary>
        private Dictionary<int, List<Field>> BatteryInfo
        {
            get
            {
                if (batteryInfo == null)
                {
                    batteryInfo = new Dictionary<int, List<Field>>();
                    if (BatteryInstanceTested != null && BatteryInstanceTested != BatteryInstance.Unknown)
                    {
                        int instancetested = Convert.ToInt32(BatteryInstanceTested);
                        // Dictionary.Add throws ArgumentException when two batteries share a
                        // DeviceInstance here or an Index below, and a non-numeric Index throws in
                        // Convert.ToInt32. Either exception leaves this getter with batteryInfo
                        // already assigned and partly filled, and later reads return that partial
                        // dictionary.
                        Batteries?.ForEach(b => {
                            if (b.DeviceInstance != null) {
                                // DeviceInstance is nullable; batteries without one are skipped.
                                if (b.DeviceInstance == instancetested) { 
                                    batteryInfo.Add(instancetested, b.Fields); 
                            } }
                        });
                    }
                    else
                    {
                        // Batteries with a null Index are skipped in this branch.
                        Batteries?.ForEach(b => { if (b.Index != null) { batteryInfo.Add(Convert.ToInt32(b.Index), b.Fields); } });
                    }
                }
                return batteryInfo;
            }
        }

        /// <summary>
        /// Deserializes RawBatteryContent from XML on every read, with no caching, so each caller
        /// that touches it parses it again. Null or empty content gives an empty list, and any
        /// failure during parsing is swallowed and also gives an empty list.
        /// </summary>
        private List<BatteryDetails> Batteries
        {
            get
            {
                var retVal = new List<BatteryDetails>();
                if (string.IsNullOrEmpty(RawBatteryContent)) { return retVal; }
                try
                {
                    // FromTypes returns one serializer per type passed, so index 0 is the
                    // serializer for Batteries.
                    var xmlSerializer = XmlSerializer.FromTypes(new[] { typeof(BatteryInfo.Batteries) });
                    var reader = System.Xml.XmlReader.Create(new System.IO.StringReader(RawBatteryContent));
                    var batteries = (BatteryInfo.Batteries)xmlSerializer[0].Deserialize(reader);
                    // A document with no instances gives an empty list rather than null.
                    retVal = batteries.Instances?.Select(b => new BatteryDetails(b))?.ToList() ?? new List<BatteryDetails>();
                    reader.Close();
                }
                catch
                {
                }
                return retVal;
            }
        }
        public string RawBatteryContent { get; set; }
        /// <summary>
        /// Defaults to false, which makes IsCancelled true; while battery data exists, Result is
        /// then ALERT until the caller sets this.
        /// </summary>
        public bool ExecutionPassed { get; set; } = false;
        /// <summary>
        /// A failed execution counts as cancelled outright. Otherwise the run is cancelled when any
        /// battery under test, checked Primary, Second, Third, has a code outside the known
        /// outcomes in IsCancelledState.
        /// </summary>
        public override bool IsCancelled
        { 
            get
            {
                if (ExecutionPassed == false) { return true; }

                if (Primary_UnderTest && IsCancelledState(Primary_TestResultCode)) { return true; }
                if (Second_UnderTest && IsCancelledState(Second_TestResultCode)) { return true; }
                if (Third_UnderTest && IsCancelledState(Third_TestResultCode)) { return true; }
                return false;
            }
        }
        
        /// <summary>
        /// Holds "0", "1" or "2" to restrict the run to one battery, or null for all of them;
        /// BatteryInstanceTested turns it into a BatteryInstance.
        /// </summary>
        public string Instance { get; set; }

        /// <summary>
        /// A code cancels the run only when it is none of the listed OK and failure outcomes. An
        /// unrefined NOT_AVAILABLE, or any unlisted value cast from the stored integer, therefore
        /// cancels it, while TIMEOUT is listed and does not.
        /// </summary>
        private bool IsCancelledState(BatteryCheckResultEnumerator result)
        {
            return !(
            result is BatteryCheckResultEnumerator.OK
            or BatteryCheckResultEnumerator.OK_NO_AC
            or BatteryCheckResultEnumerator.OK_MULTI_BATTERY
            or BatteryCheckResultEnumerator.OK_TEMP
            or BatteryCheckResultEnumerator.OK_DEEP_DISCHARGE
            or BatteryCheckResultEnumerator.OK_LOW_AMBIENT_TEMP
            or BatteryCheckResultEnumerator.BAD_CELL
            or BatteryCheckResultEnumerator.TEMPERATURE_ALARM
            or BatteryCheckResultEnumerator.BLOWN_FUSE
            or BatteryCheckResultEnumerator.BAD_DESIGN_VOLTAGE
            or BatteryCheckResultEnumerator.NOT_CHARGING
            or BatteryCheckResultEnumerator.VOLTAGE_OUT_OF_SPEC
            or BatteryCheckResultEnumerator.CORRUPT_CAPACITY
            or BatteryCheckResultEnumerator.TRICKLE_OVERCHARGE
            or BatteryCheckResultEnumerator.LOW_VOLTAGE_DISABLE
            or BatteryCheckResultEnumerator.NO_BATTERY
            or BatteryCheckResultEnumerator.TIMEOUT
            or BatteryCheckResultEnumerator.NOT_HP_BATTERY
            or BatteryCheckResultEnumerator.BATTERY_RECALL);
        }

        /// <summary>
        /// Without an Instance, a battery is under test when BatteryInfo holds its position. With
        /// an Instance, only the selected battery is under test, whether or not its data was found,
        /// and Unknown selects none of the three.
        /// </summary>
        private bool IsBatteryUnderTest(BatteryInstance batteryInstance)
        {
            if (BatteryInstanceTested == null
                && BatteryInfo.ContainsKey(Convert.ToInt32(batteryInstance))) { return true; }

            if (BatteryInstanceTested == batteryInstance) { return true; }
            return false;
        }

        /// <summary>
        /// Overload called with DeviceInstance values. Convert.ToInt32 of the null nullable gives
        /// 0, so when no Instance is set, device instance 0 also matches even if BatteryInfo lacks
        /// it; Unknown compares as 99.
        /// </summary>
        private bool IsBatteryUnderTest(int batteryInstance)
        {
            if (BatteryInstanceTested == null
                && BatteryInfo.ContainsKey(Convert.ToInt32(batteryInstance))) { return true; }

            if (Convert.ToInt32(BatteryInstanceTested) == batteryInstance) { return true; }
            return false;
        }


        /// <summary>
        /// For each line of LogDetails containing "ShowForBattery[index]:", keeps the text between
        /// the line's first and second colon, trimmed. The line "ShowForBattery[1]: cell low"
        /// yields "cell low", but "ShowForBattery[1]: a: b" yields only "a". A null LogDetails
        /// throws NullReferenceException.
        /// </summary>
        private string[] GetDebugStrings(string index)
        {
            return LogDetails.Split(new[] { Environment.NewLine }, StringSplitOptions.None)
                                            .Where(l => l.Contains($"ShowForBattery[{index}]:"))?.
                                            Select(l => l.Split(':')[1].Trim())?.ToArray() ?? new[] { "" };
        }

        /// <summary>
        /// Pairs each battery under test, matched by DeviceInstance, with its debug strings found
        /// by Index. A battery under test without a DeviceInstance, a null LogDetails, or any other
        /// exception makes the whole call return an empty list rather than a partial one.
        /// </summary>
        public List<BatteryInfoArgs> GetTestedBatteriesInfo()
        {
            try
            {
                return Batteries.Where(b => IsBatteryUnderTest(b.DeviceInstance.Value))?
                            .Select(b => new BatteryInfoArgs(b, GetDebugStrings(b.Index)))
                            .ToList();
            }
            catch
            {
                return new List<BatteryInfoArgs>();
            }
        }
        
 
        /// <summary>
        /// Recomputed on each read, so these follow the current Instance and the cached
        /// BatteryInfo.
        /// </summary>
        private bool Primary_UnderTest => IsBatteryUnderTest(BatteryInstance.Primary);
        private bool Second_UnderTest => IsBatteryUnderTest(BatteryInstance.Second);
        private bool Third_UnderTest => IsBatteryUnderTest(BatteryInstance.Third);

        /// <summary>
        /// Log text searched by GetDebugStrings; while it is null, any battery under test makes
        /// GetTestedBatteriesInfo return an empty list.
        /// </summary>
        public string LogDetails { get; set; }
    }
}
