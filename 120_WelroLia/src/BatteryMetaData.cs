/*
 * Turns a battery test's raw XML into named string fields for up to three batteries, and works out
 * from their result codes whether the run passed, failed or was cancelled. Batteries deserializes
 * RawBatteryContent, BatteryInfo groups the result into a cached dictionary keyed per battery, and
 * every field getter reads one key from that dictionary through GetProperty. Instance narrows
 * which battery answers: when it is set, only the matching battery returns values; when it is
 * null, each indexed battery in the XML is read. ToolError, IsCancelled, Result and ToString all
 * build on these getters. RawBatteryContent and Instance must be set before the first read of any
 * field or outcome, because BatteryInfo is filled once and never rebuilt.
 */
using WelroLia.BatteryInfo;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using ToolFrameworkPackage;

namespace WelroLia
{
    /// <summary>
    /// Each public property tagged with Ceement is one output field, and ToString finds them by
    /// reflection. Adding a field therefore needs only the attribute and a getter.
    /// </summary>
    public class BatteryMetaData : ResultMetaData
    {
        /// <summary>
        /// Decides how OK_NO_AC is judged and whether CeementBatteryCheckResult is filled. Left
        /// unset it holds 0, which matches neither named value, so OK_NO_AC then counts as a
        /// failure and the d1 field stays empty.
        /// </summary>
        public ToolName TestName { get; set; }
        
        /// <summary>
        /// Cancellation is checked first, so a cancelled run reports Cancelled whatever ToolError
        /// holds. Only after that does a zero error mean success.
        /// </summary>
        protected virtual ETestResult Result
        {
            get
            {
                if (IsCancelled) return ETestResult.Cancelled;
                if (ToolError == 0) return ETestResult.Succeeded;
                return ETestResult.Failed;
            }
        }
        
        /// <summary>
        /// Only the eight listed fault codes fail outright, and OK_NO_AC passes only under the
        /// BatteryCheck tool. Every other code passes here, including TIMEOUT for a missing result
        /// and any number outside the enum. Whether those other codes cancel the run is decided
        /// separately by IsCancelledState.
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
                    return false;
                case BatteryCheckResultEnumerator.OK_NO_AC:
                    // With TestName set to ACPower, or left at its default, a battery reporting no
                    // AC power fails.
                    return TestName == ToolName.BatteryCheck;
                default:
                    break;
            }
            return true;
        }

        /// <summary>
        /// Reads only ToolError and ignores IsCancelled, so a run cancelled with no failing battery
        /// code still reports true here.
        /// </summary>
        public bool IsTestPassed { get { return ToolError == 0; } }
        
        /// <summary>
        /// Checks batteries in Primary, Second, Third order and returns at the first failing one,
        /// so at most one failure is reported. The raw code is offset by 0x100 for the second
        /// battery and 0x200 for the third. For example, a failing code whose integer value is 5
        /// gives 5 on the primary, 0x105 (261) on the second and 0x205 (517) on the third.
        /// </summary>
        public override int ToolError
        {
            get
            {
                // Each check runs only for a battery that IsBatteryUnderTest accepts, so batteries
                // excluded by Instance never affect the error.
                if (Primary_UnderTest)
                {
                    if (!IsPassed(Primary_TestResultCode)) return (int)Primary_TestResultCode;
                }
                if (Second_UnderTest)
                {
                    if (!IsPassed(Second_TestResultCode)) return (int)Second_TestResultCode + 0x100;
                }
                if (Third_UnderTest)
                {
                    if (!IsPassed(Third_TestResultCode)) return (int)Third_TestResultCode + 0x200;
                }
                return 0;
            }
        }

        #region ResultData
        [Ceement("d1")]
        public string CeementBatteryCheckResult
        {
            get
            {
                // Empty for any tool other than BatteryCheck, so ToString omits the d1 field in
                // that case.
                if (TestName != ToolName.BatteryCheck)
                    return "";
                // Adds the integer of Result to the tool value 0x10 and prints the sum in
                // lowercase hex without a prefix. For a Result whose integer value is 2 this gives
                // 2 + 16 = 18, written "12".
                return (Convert.ToInt32(Result) + Convert.ToInt32(TestName)).ToString("x");
            }
        }
        #endregion
        #region Primary

        #region z65 - Devices_Supported
        /// <summary>
        /// Falls back to "0" when the key is absent, so the field still prints when no primary
        /// entry exists or Instance names another battery. A key that is present with an empty
        /// value stays empty, and ToString then skips it.
        /// </summary>
        [Ceement("z65")]
        public string DevicesSupported { get { return GetProperty(BatteryInstance.Primary, "r3") ?? "0"; } }
        #endregion

        #region z66 - Device_Count
        /// <summary>
        /// Uses the same fallback as DevicesSupported and also reads the primary battery's entry,
        /// so it shows "0" whenever Instance selects the second or third battery.
        /// </summary>
        [Ceement("z66")]
        public string DeviceCount { get { return GetProperty(BatteryInstance.Primary, "r4") ?? "0"; } }
        #endregion

        #region z91 - Primary_AC_Power_On
        /// <summary>
        /// Plain lookups like this one pass an empty value through unchanged rather than turning it
        /// into null, unlike the measurement getters below; ToString skips both alike.
        /// </summary>
        [Ceement("z91")]
        public string Primary_ACPowerOn { get { return GetProperty(BatteryInstance.Primary, "v7"); } }
        #endregion

        #region z67 - Primary_AC_Adapter_OK"
        [Ceement("z67")]
        public string Primary_ACAdapterOk { get { return GetProperty(BatteryInstance.Primary, "v16"); } }
        #endregion

        #region z70 - Primary_TestResult
        [Ceement("z70")]
        public string Primary_TestresultString
        {
            get
            {
                // TIMEOUT stands both for a real timeout code and for a missing r6 entry. In
                // either case the field is left null so ToString omits it.
                if (Primary_TestResultCode == BatteryCheckResultEnumerator.TIMEOUT)
                    return null;
                // A number that is not a defined member of the enum prints as its digits rather
                // than as a name.
                return Primary_TestResultCode.ToString();
            }
        }

        /// <summary>
        /// Not public, so ToString's reflection scan does not list it; the string property above is
        /// the published form.
        /// </summary>
        BatteryCheckResultEnumerator Primary_TestResultCode
        {
            get
            {
                var value = GetProperty(BatteryInstance.Primary, "r6");
                // A missing entry maps to TIMEOUT. IsPassed treats TIMEOUT as passed and
                // IsCancelledState as not cancelling, so a battery with no result code neither
                // fails nor cancels the run.
                if (value == null)
                    return BatteryCheckResultEnumerator.TIMEOUT;
                // Convert.ToInt32 parses the stored text as a decimal integer and throws on text
                // that is not a number. The result is cast without checking that it is a defined
                // enum member.
                return (BatteryCheckResultEnumerator)Convert.ToInt32(value);
            }
        }
        #endregion

        #region z71 - Primary_DesignCapacity
        [Ceement("z71")]
        [UnitMeasure("mAh")]
        public string Primary_DesignCapacity
        {
            get
            {
                // GetProperty runs twice here, each time rechecking Instance and searching the
                // field list. The check turns an empty string into null.
                if (!string.IsNullOrEmpty(GetProperty(BatteryInstance.Primary, "p1")))
                    return GetProperty(BatteryInstance.Primary, "p1");
                else
                    return null;
            }
        }
        #endregion

        #region z72 - Primary_FullChargeCapacity
        [Ceement("z72")]
        [UnitMeasure("mAh")]
        public string Primary_FullChargeCapacity
        {
            get
            {
                if (!string.IsNullOrEmpty(GetProperty(BatteryInstance.Primary, "p2")))
                    return GetProperty(BatteryInstance.Primary, "p2");
                else
                    return null;
            }
        }
        #endregion

        #region z73 - Primary_RemainingCapacity
        [Ceement("z73")]
        [UnitMeasure("mAh")]
        public string Primary_RemainingCapacity
        {
            get
            {
                if (!string.IsNullOrEmpty(GetProperty(BatteryInstance.Primary, "p3")))
                    return GetProperty(BatteryInstance.Primary, "p3");
                else
                    return null;
            }
        }
        #endregion

        #region z74 - Primary_MaxError
        /// <summary>
        /// MaxError and CycleCount carry no unit attribute, so ToString prints their values bare.
        /// </summary>
        [Ceement("z74")]
        public string Primary_MaxError { get { return GetProperty(BatteryInstance.Primary, "p4"); } }
        #endregion

        #region z75 - Primary_CycleCount
        [Ceement("z75")]
        public string Primary_CycleCount { get { return GetProperty(BatteryInstance.Primary, "p5"); } }
        #endregion

        #region z76 - Primary_Temperature =
        /// <summary>
        /// The unit text is appended straight after the value with no space, so ToString prints for
        /// example "Primary_Temperature: 30deg C".
        /// </summary>
        [Ceement("z76")]
        [UnitMeasure("deg C")]
        public string Primary_Temperature
        {
            get
            {
                if (!string.IsNullOrEmpty(GetProperty(BatteryInstance.Primary, "p6")))
                    return GetProperty(BatteryInstance.Primary, "p6");
                else
                    return null;
            }
        }
        #endregion

        #region z77 - Primary_Voltage
        [Ceement("z77")]
        [UnitMeasure("mV")]
        public string Primary_Voltage
        {
            get
            {
                if (!string.IsNullOrEmpty(GetProperty(BatteryInstance.Primary, "p7")))
                    return GetProperty(BatteryInstance.Primary, "p7");
                else
                    return null;
            }
        }
        #endregion
        #region z78 - Primary_Current
        [Ceement("z78")]
        [UnitMeasure("mA")]
        public string Primary_Current
        {
            get
            {
                if (!string.IsNullOrEmpty(GetProperty(BatteryInstance.Primary, "p8")))
                    return GetProperty(BatteryInstance.Primary, "p8");
                else
                    return null;
            }
        }
        #endregion

        #region z79 - Primary_DesignVoltage
        [Ceement("z79")]
        [UnitMeasure("mV")]
        public string Primary_DesignVoltage
        {
            get
            {
                if (!string.IsNullOrEmpty(GetProperty(BatteryInstance.Primary, "p9")))
                    return GetProperty(BatteryInstance.Primary, "p9");
                else
                    return null;
            }
        }
        #endregion

        #region z80 - Primary_Status
        /// <summary>
        /// Returned exactly as stored; this class does not interpret the status value.
        /// </summary>
        [Ceement("z80")]
        public string Primary_Status { get { return GetProperty(BatteryInstance.Primary, "p10"); } }
        #endregion

        #region z81 - Primary_CellVoltage1",
        /// <summary>
        /// The four cell voltages read consecutive keys p11 to p14. An empty or missing key yields
        /// null, so cells that a pack does not report drop out of ToString.
        /// </summary>
        [Ceement("z81")]
        [UnitMeasure("mV")]
        public string Primary_CellVoltage1
        {
            get
            {
                if (!string.IsNullOrEmpty(GetProperty(BatteryInstance.Primary, "p11")))
                    return GetProperty(BatteryInstance.Primary, "p11");
                else
                    return null;
            }
        }
        #endregion
        #region z82 - Primary_CellVoltage2
        [Ceement("z82")]
        [UnitMeasure("mV")]
        public string Primary_CellVoltage2
        {
            get
            {
                if (!string.IsNullOrEmpty(GetProperty(BatteryInstance.Primary, "p12")))
                    return GetProperty(BatteryInstance.Primary, "p12");
                else
                    return null;
            }
        }
        #endregion
        #region z83 - Primary_CellVoltage3
        [Ceement("z83")]
        [UnitMeasure("mV")]
        public string Primary_CellVoltage3
        {
            get
            {
                if (!string.IsNullOrEmpty(GetProperty(BatteryInstance.Primary, "p13")))
                    return GetProperty(BatteryInstance.Primary, "p13");
                else
                    return null;
            }
        }
        #endregion
        #region z84 - Primary_CellVoltage4
        [Ceement("z84")]
        [UnitMeasure("mV")]
        public string Primary_CellVoltage4
        {
            get
            {
                if (!string.IsNullOrEmpty(GetProperty(BatteryInstance.Primary, "p14")))
                    return GetProperty(BatteryInstance.Primary, "p14");
                else
                    return null;
            }
        }
        #endregion

        #region z85 - Primary_SerialNumber
        [Ceement("z85")]
        public string Primary_SerialNumber { get { return GetProperty(BatteryInstance.Primary, "p15"); } }
        #endregion

        #region z86 - Primary_ManufacturerName
        [Ceement("z86")]
        public string Primary_ManufacturerName { get { return GetProperty(BatteryInstance.Primary, "p16"); } }
        #endregion

        #region z87 - Primary_BatteryCTNumber
        [Ceement("z87")]
        public string Primary_BatteryCTNumber { get { return GetProperty(BatteryInstance.Primary, "p17"); } }
        #endregion

        #region z88" - Primary_Warranty
        /// <summary>
        /// Fields from here on read v-prefixed keys from the same per-battery list. GetProperty
        /// treats p, r and v keys alike and needs only an exact key match.
        /// </summary>
        [Ceement("z88")]
        public string Primary_Warranty { get { return GetProperty(BatteryInstance.Primary, "v2"); } }
        #endregion

        #region z89" - Primary_CalibrationType
        [Ceement("z89")]
        public string Primary_CalibrationType { get { return GetProperty(BatteryInstance.Primary, "v3"); } }
        #endregion

        #region z90 - Primary_ChargeControl
        [Ceement("z90")]
        public string Primary_ChargeControl { get { return GetProperty(BatteryInstance.Primary, "v6"); } }
        #endregion

        #region z92 - Primary_TempCharge
        [Ceement("z92")]
        public string Primary_TempCharge { get { return GetProperty(BatteryInstance.Primary, "v8"); } }
        #endregion

        #region z93 - Primary_MultBatteryCharge
        [Ceement("z93")]
        public string Primary_MultBatteryCharge { get { return GetProperty(BatteryInstance.Primary, "v9"); } }
        #endregion

        #region z94 - Primary_ChargeTest
        [Ceement("z94")]
        public string Primary_ChargeTest { get { return GetProperty(BatteryInstance.Primary, "v10"); } }
        #endregion
        #region z95 - Primary_ChargeCapacity
        [Ceement("z95")]
        public string Primary_ChargeCapacity { get { return GetProperty(BatteryInstance.Primary, "v11"); } }
        #endregion
        #region z96 - Primary_TempAlarm
        [Ceement("z96")]
        public string Primary_TempAlarm { get { return GetProperty(BatteryInstance.Primary, "v12"); } }
        #endregion

        #region z97 - Primary_DeepDischarge
        [Ceement("z97")]
        public string Primary_DeepDischarge { get { return GetProperty(BatteryInstance.Primary, "v13"); } }
        #endregion

        #region z98 - Primary_FullCharge
        [Ceement("z98")]
        public string Primary_FullCharge { get { return GetProperty(BatteryInstance.Primary, "v14"); } }
        #endregion

        #region z99 - Primary_FullChargeStatus
        [Ceement("z99")]
        public string Primary_FullChargeStatus { get { return GetProperty(BatteryInstance.Primary, "v15"); } }
        #endregion

        #region z100 - Primary_BatteryCharge
        [Ceement("z100")]
        public string Primary_BatteryCharge { get { return GetProperty(BatteryInstance.Primary, "v17"); } }
        #endregion

        #region z101 - Primary_DesignCycleCount
        [Ceement("z101")]
        public string Primary_DesignCycleCount { get { return GetProperty(BatteryInstance.Primary, "v18"); } }
        #endregion
        #endregion

        #region Second

        #region z105 - Second_TestResult
        /// <summary>
        /// The second battery repeats the primary field set against BatteryInstance.Second, which
        /// is key 1 in BatteryInfo, under its own Ceement codes. It has no DevicesSupported or
        /// DeviceCount counterpart.
        /// </summary>
        [Ceement("z105")]
        public string Second_TestresultString
        {
            get
            {
                if (Second_TestResultCode == BatteryCheckResultEnumerator.TIMEOUT)
                    return null;
                return Second_TestResultCode.ToString();
            }
        }

        /// <summary>
        /// Used by ToolError with a 0x100 offset and by IsCancelled; a missing r6 entry again maps
        /// to TIMEOUT.
        /// </summary>
        BatteryCheckResultEnumerator Second_TestResultCode
        {
            get
            {
                // Returns null whenever Instance selects another battery, and the next check then
                // turns that null into TIMEOUT.
                var value = GetProperty(BatteryInstance.Second, "r6");
                if (value == null)
                    return BatteryCheckResultEnumerator.TIMEOUT;
                return (BatteryCheckResultEnumerator)Convert.ToInt32(value);
            }
        }
        #endregion
        #region z106 - Second_DesignCapacity
        [Ceement("z106")]
        [UnitMeasure("mAh")]
        public string Second_DesignCapacity
        {
            get
            {
                if (!string.IsNullOrEmpty(GetProperty(BatteryInstance.Second, "p1")))
                    return GetProperty(BatteryInstance.Second, "p1");
                else
                    return null;
            }
        }
        #endregion

        #region z107 - Second_FullChargeCapacity
        [Ceement("z107")]
        [UnitMeasure("mAh")]
        public string Second_FullChargeCapacity
        {
            get
            {
                if (!string.IsNullOrEmpty(GetProperty(BatteryInstance.Second, "p2")))
                    return GetProperty(BatteryInstance.Second, "p2");
                else
                    return null;
            }
        }
        #endregion

        #region z108 - Second_RemainingCapacity
        [Ceement("z108")]
        [UnitMeasure("mAh")]
        public string Second_RemainingCapacity
        {
            get
            {
                if (!string.IsNullOrEmpty(GetProperty(BatteryInstance.Second, "p3")))
                    return GetProperty(BatteryInstance.Second, "p3");
                else
                    return null;
            }
        }
        #endregion

        #region z109 - Second_MaxError
        [Ceement("z109")]
        public string Second_MaxError { get { return GetProperty(BatteryInstance.Second, "p4"); } }
        #endregion

        #region z110 - Second_CycleCount
        [Ceement("z110")]
        public string Second_CycleCount { get { return GetProperty(BatteryInstance.Second, "p5"); } }
        #endregion

        #region z111 - Second_Temperature =
        [Ceement("z111")]
        [UnitMeasure("deg C")]
        public string Second_Temperature
        {
            get
            {
                if (!string.IsNullOrEmpty(GetProperty(BatteryInstance.Second, "p6")))
                    return GetProperty(BatteryInstance.Second, "p6");
                else
                    return null;
            }
        }
        #endregion

        #region z112 - Second_Voltage
        [Ceement("z112")]
        [UnitMeasure("mV")]
        public string Second_Voltage
        {
            get
            {
                if (!string.IsNullOrEmpty(GetProperty(BatteryInstance.Second, "p7")))
                    return GetProperty(BatteryInstance.Second, "p7");
                else
                    return null;
            }
        }
        #endregion
        #region z113 - Second_Current
        [Ceement("z113")]
        [UnitMeasure("mA")]
        public string Second_Current
        {
            get
            {
                if (!string.IsNullOrEmpty(GetProperty(BatteryInstance.Second, "p8")))
                    return GetProperty(BatteryInstance.Second, "p8");
                else
                    return null;
            }
        }
        #endregion

        #region z114 - Second_DesignVoltage
        [Ceement("z114")]
        [UnitMeasure("mV")]
        public string Second_DesignVoltage
        {
            get
            {
                if (!string.IsNullOrEmpty(GetProperty(BatteryInstance.Second, "p9")))
                    return GetProperty(BatteryInstance.Second, "p9");
                else
                    return null;
            }
        }
        #endregion

        #region z115 - Second_Status
        [Ceement("z115")]
        public string Second_Status { get { return GetProperty(BatteryInstance.Second, "p10"); } }
        #endregion

        #region z116 - Second_CellVoltage1",
        [Ceement("z116")]
        [UnitMeasure("mV")]
        public string Second_CellVoltage1
        {
            get
            {
                if (!string.IsNullOrEmpty(GetProperty(BatteryInstance.Second, "p11")))
                    return GetProperty(BatteryInstance.Second, "p11");
                else
                    return null;
            }
        }
        #endregion
        #region z117 - Second_CellVoltage2
        [Ceement("z117")]
        [UnitMeasure("mV")]
        public string Second_CellVoltage2
        {
            get
            {
                if (!string.IsNullOrEmpty(GetProperty(BatteryInstance.Second, "p12")))
                    return GetProperty(BatteryInstance.Second, "p12");
                else
                    return null;
            }
        }
        #endregion
        #region z118 - Second_CellVoltage3
        [Ceement("z118")]
        [UnitMeasure("mV")]
        public string Second_CellVoltage3
        {
            get
            {
                if (!string.IsNullOrEmpty(GetProperty(BatteryInstance.Second, "p13")))
                    return GetProperty(BatteryInstance.Second, "p13");
                else
                    return null;
            }
        }
        #endregion
        #region z119 - Second_CellVoltage4
        [Ceement("z119")]
        [UnitMeasure("mV")]
        public string Second_CellVoltage4
        {
            get
            {
                if (!string.IsNullOrEmpty(GetProperty(BatteryInstance.Second, "p14")))
                    return GetProperty(BatteryInstance.Second, "p14");
                else
                    return null;
            }
        }
        #endregion

        #region z120 - Second_SerialNumber
        [Ceement("z120")]
        public string Second_SerialNumber { get { return GetProperty(BatteryInstance.Second, "p15"); } }
        #endregion

        #region z121 - Second_ManufacturerName
        [Ceement("z121")]
        public string Second_ManufacturerName { get { return GetProperty(BatteryInstance.Second, "p16"); } }
        #endregion

        #region z122 - Second_BatteryCTNumber
        [Ceement("z122")]
        public string Second_BatteryCTNumber { get { return GetProperty(BatteryInstance.Second, "p17"); } }
        #endregion

        #region z123" - Second_Warranty
        [Ceement("z123")]
        public string Second_Warranty { get { return GetProperty(BatteryInstance.Second, "v2"); } }
        #endregion

        #region z124" - Second_CalibrationType
        [Ceement("z124")]
        public string Second_CalibrationType { get { return GetProperty(BatteryInstance.Second, "v3"); } }
        #endregion

        #region z125 - Second_ChargeControl
        [Ceement("z125")]
        public string Second_ChargeControl { get { return GetProperty(BatteryInstance.Second, "v6"); } }
        #endregion

        #region z126 - Second_ACPowerOn
        /// <summary>
        /// Reads v7 like Primary_ACPowerOn, but from key 1, and sits among the other v-key fields
        /// rather than beside the AC adapter field.
        /// </summary>
        [Ceement("z126")]
        public string Second_ACPowerOn { get { return GetProperty(BatteryInstance.Second, "v7"); } }
        #endregion

        #region z127 - Second_TempCharge
        [Ceement("z127")]
        public string Second_TempCharge { get { return GetProperty(BatteryInstance.Second, "v8"); } }
        #endregion

        #region z128 - Second_MultBatteryCharge
        [Ceement("z128")]
        public string Second_MultBatteryCharge { get { return GetProperty(BatteryInstance.Second, "v9"); } }
        #endregion

        #region z129 - Second_ChargeTest
        [Ceement("z129")]
        public string Second_ChargeTest { get { return GetProperty(BatteryInstance.Second, "v10"); } }
        #endregion
        #region z130 - Second_ChargeCapacity
        [Ceement("z130")]
        public string Second_ChargeCapacity { get { return GetProperty(BatteryInstance.Second, "v11"); } }
        #endregion
        #region z131 - Second_TempAlarm
        [Ceement("z131")]
        public string Second_TempAlarm { get { return GetProperty(BatteryInstance.Second, "v12"); } }
        #endregion

        #region z132 - Second_DeepDischarge
        [Ceement("z132")]
        public string Second_DeepDischarge { get { return GetProperty(BatteryInstance.Second, "v13"); } }
        #endregion

        #region z133 - Second_FullCharge
        [Ceement("z133")]
        public string Second_FullCharge { get { return GetProperty(BatteryInstance.Second, "v14"); } }
        #endregion

        #region z134 - Second_FullChargeStatus
        [Ceement("z134")]
        public string Second_FullChargeStatus { get { return GetProperty(BatteryInstance.Second, "v15"); } }
        #endregion

        #region z135 - Second_BatteryCharge
        [Ceement("z135")]
        public string Second_BatteryCharge { get { return GetProperty(BatteryInstance.Second, "v17"); } }
        #endregion

        #region z136 - Second_DesignCycleCount
        /// <summary>
        /// Like every v-key field, returns the stored text unchanged, or null when the key or the
        /// battery is absent.
        /// </summary>
        [Ceement("z136")]
        public string Second_DesignCycleCount { get { return GetProperty(BatteryInstance.Second, "v18"); } }
        #endregion
        #endregion

        #region Third
        #region z3105 - Third_TestResult
        /// <summary>
        /// The third battery uses key 2 and Ceement codes from z3105 to z3136; otherwise its fields
        /// mirror the second battery's one for one.
        /// </summary>
        [Ceement("z3105")]
        public string Third_TestresultString
        {
            get
            {
                if (Third_TestResultCode == BatteryCheckResultEnumerator.TIMEOUT)
                    return null;
                return Third_TestResultCode.ToString();
            }
        }

        /// <summary>
        /// Feeds ToolError with a 0x200 offset. With Instance unset it is consulted only when the
        /// XML holds a battery whose index converts to 2.
        /// </summary>
        BatteryCheckResultEnumerator Third_TestResultCode
        {
            get
            {
                var value = GetProperty(BatteryInstance.Third, "r6");
                if (value == null)
                    return BatteryCheckResultEnumerator.TIMEOUT;
                return (BatteryCheckResultEnumerator)Convert.ToInt32(value);
            }
        }
        #endregion
        #region z3106 - Third_DesignCapacity
        [Ceement("z3106")]
        [UnitMeasure("mAh")]
        public string Third_DesignCapacity
        {
            get
            {
                if (!string.IsNullOrEmpty(GetProperty(BatteryInstance.Third, "p1")))
                    return GetProperty(BatteryInstance.Third, "p1");
                else
                    return null;
            }
        }
        #endregion

        #region z3107 - Third_FullChargeCapacity
        [Ceement("z3107")]
        [UnitMeasure("mAh")]
        public string Third_FullChargeCapacity
        {
            get
            {
                if (!string.IsNullOrEmpty(GetProperty(BatteryInstance.Third, "p2")))
                    return GetProperty(BatteryInstance.Third, "p2");
                else
                    return null;
            }
        }
        #endregion

        #region z3108 - Third_RemainingCapacity
        [Ceement("z3108")]
        [UnitMeasure("mAh")]
        public string Third_RemainingCapacity
        {
            get
            {
                if (!string.IsNullOrEmpty(GetProperty(BatteryInstance.Third, "p3")))
                    return GetProperty(BatteryInstance.Third, "p3");
                else
                    return null;
            }
        }
        #endregion

        #region z3109 - Third_MaxError
        [Ceement("z3109")]
        public string Third_MaxError { get { return GetProperty(BatteryInstance.Third, "p4"); } }
        #endregion

        #region z3110 - Third_CycleCount
        [Ceement("z3110")]
        public string Third_CycleCount { get { return GetProperty(BatteryInstance.Third, "p5"); } }
        #endregion

        #region z3111 - Third_Temperature =
        [Ceement("z3111")]
        [UnitMeasure("deg C")]
        public string Third_Temperature
        {
            get
            {
                if (!string.IsNullOrEmpty(GetProperty(BatteryInstance.Third, "p6")))
                    return GetProperty(BatteryInstance.Third, "p6");
                else
                    return null;
            }
        }
        #endregion

        #region z3112 - Third_Voltage
        [Ceement("z3112")]
        [UnitMeasure("mV")]
        public string Third_Voltage
        {
            get
            {
                if (!string.IsNullOrEmpty(GetProperty(BatteryInstance.Third, "p7")))
                    return GetProperty(BatteryInstance.Third, "p7");
                else
                    return null;
            }
        }
        #endregion
        #region z3113 - Third_Current
        [Ceement("z3113")]
        [UnitMeasure("mA")]
        public string Third_Current
        {
            get
            {
                if (!string.IsNullOrEmpty(GetProperty(BatteryInstance.Third, "p8")))
                    return GetProperty(BatteryInstance.Third, "p8");
                else
                    return null;
            }
        }
        #endregion

        #region z3114 - Third_DesignVoltage
        [Ceement("z3114")]
        [UnitMeasure("mV")]
        public string Third_DesignVoltage
        {
            get
            {
                if (!string.IsNullOrEmpty(GetProperty(BatteryInstance.Third, "p9")))
                    return GetProperty(BatteryInstance.Third, "p9");
                else
                    return null;
            }
        }
        #endregion

        #region z3115 - Third_Status
        [Ceement("z3115")]
        public string Third_Status { get { return GetProperty(BatteryInstance.Third, "p10"); } }
        #endregion

        #region z3116 - Third_CellVoltage1",
        [Ceement("z3116")]
        [UnitMeasure("mV")]
        public string Third_CellVoltage1
        {
            get
            {
                if (!string.IsNullOrEmpty(GetProperty(BatteryInstance.Third, "p11")))
                    return GetProperty(BatteryInstance.Third, "p11");
                else
                    return null;
            }
        }
        #endregion
        #region z3117 - Third_CellVoltage2
        [Ceement("z3117")]
        [UnitMeasure("mV")]
        public string Third_CellVoltage2
        {
            get
            {
                if (!string.IsNullOrEmpty(GetProperty(BatteryInstance.Third, "p12")))
                    return GetProperty(BatteryInstance.Third, "p12");
                else
                    return null;
            }
        }
        #endregion
        #region z3118 - Third_CellVoltage3
        [Ceement("z3118")]
        [UnitMeasure("mV")]
        public string Third_CellVoltage3
        {
            get
            {
                if (!string.IsNullOrEmpty(GetProperty(BatteryInstance.Third, "p13")))
                    return GetProperty(BatteryInstance.Third, "p13");
                else
                    return null;
            }
        }
        #endregion
        #region z3119 - Third_CellVoltage4
        [Ceement("z3119")]
        [UnitMeasure("mV")]
        public string Third_CellVoltage4
        {
            get
            {
                if (!string.IsNullOrEmpty(GetProperty(BatteryInstance.Third, "p14")))
                    return GetProperty(BatteryInstance.Third, "p14");
                else
                    return null;
            }
        }
        #endregion

        #region z3120 - Third_SerialNumber
        [Ceement("z3120")]
        public string Third_SerialNumber { get { return GetProperty(BatteryInstance.Third, "p15"); } }
        #endregion

        #region z3121 - Third_ManufacturerName
        [Ceement("z3121")]
        public string Third_ManufacturerName { get { return GetProperty(BatteryInstance.Third, "p16"); } }
        #endregion

        #region z3122 - Third_BatteryCTNumber
        [Ceement("z3122")]
        public string Third_BatteryCTNumber { get { return GetProperty(BatteryInstance.Third, "p17"); } }
        #endregion

        #region z3123" - Third_Warranty
        [Ceement("z3123")]
        public string Third_Warranty { get { return GetProperty(BatteryInstance.Third, "v2"); } }
        #endregion

        #region z3124" - Third_CalibrationType
        [Ceement("z3124")]
        public string Third_CalibrationType { get { return GetProperty(BatteryInstance.Third, "v3"); } }
        #endregion

        #region z3125 - Third_ChargeControl
        [Ceement("z3125")]
        public string Third_ChargeControl { get { return GetProperty(BatteryInstance.Third, "v6"); } }
        #endregion

        #region z3126 - Third_ACPowerOn
        [Ceement("z3126")]
        public string Third_ACPowerOn { get { return GetProperty(BatteryInstance.Third, "v7"); } }
        #endregion

        #region z3127 - Third_TempCharge
        [Ceement("z3127")]
        public string Third_TempCharge { get { return GetProperty(BatteryInstance.Third, "v8"); } }
        #endregion

        #region z3128 - Third_MultBatteryCharge
        [Ceement("z3128")]
        public string Third_MultBatteryCharge { get { return GetProperty(BatteryInstance.Third, "v9"); } }
        #endregion

        #region z3129 - Third_ChargeTest
        [Ceement("z3129")]
        public string Third_ChargeTest { get { return GetProperty(BatteryInstance.Third, "v10"); } }
        #endregion
        #region z3130 - Third_ChargeCapacity
        [Ceement("z3130")]
        public string Third_ChargeCapacity { get { return GetProperty(BatteryInstance.Third, "v11"); } }
        #endregion
        #region z3131 - Third_TempAlarm
        [Ceement("z3131")]
        public string Third_TempAlarm { get { return GetProperty(BatteryInstance.Third, "v12"); } }
        #endregion

        #region z3132 - Third_DeepDischarge
        [Ceement("z3132")]
        public string Third_DeepDischarge { get { return GetProperty(BatteryInstance.Third, "v13"); } }
        #endregion

        #region z3133 - Third_FullCharge
        [Ceement("z3133")]
        public string Third_FullCharge { get { return GetProperty(BatteryInstance.Third, "v14"); } }
        #endregion

        #region z3134 - Third_FullChargeStatus
        [Ceement("z3134")]
        public string Third_FullChargeStatus { get { return GetProperty(BatteryInstance.Third, "v15"); } }
        #endregion

        #region z3135 - Third_BatteryCharge
        [Ceement("z3135")]
        public string Third_BatteryCharge { get { return GetProperty(BatteryInstance.Third, "v17"); } }
        #endregion

        #region z3136 - Third_DesignCycleCount
        /// <summary>
        /// Last field of the third battery; it returns the stored text, or null when absent.
        /// </summary>
        [Ceement("z3136")]
        public string Third_DesignCycleCount { get { return GetProperty(BatteryInstance.Third, "v18"); } }
        #endregion
        #endregion
        #region helper methods

        /// <summary>
        /// Walks every public property of the runtime type and keeps only those carrying an
        /// attribute whose type name is CeementAttribute. Non-public members such as the
        /// result-code getters are therefore never listed. Each kept property with a non-empty
        /// value adds one line "Name: value" plus its unit, for example "Primary_Voltage: 12000mV".
        /// Null and empty values add nothing, so a result with no printable field returns an empty
        /// string.
        /// </summary>
        public override string ToString()
        {
            var result = "";
            // GetType() is the runtime type, so tagged properties declared in a subclass appear as
            // well.
            foreach (var p in this.GetType().GetProperties())
            {

                // Matching by name rather than by type means any attribute class called
                // CeementAttribute qualifies, whatever its namespace.
                if (p.GetCustomAttributesData().Count(a => a.AttributeType.Name.Equals("CeementAttribute")) != 0)
                {
                    var name = p.Name;

                    if (!string.IsNullOrEmpty(name))
                    {
                        // Reading each getter here runs its full lookup, so the first ToString
                        // call may also be the call that builds BatteryInfo.
                        var value = p.GetValue(this, null)?.ToString();
                        if (!string.IsNullOrEmpty(value))
                        {
                            result += name + ": " + value;
                            if (p.GetCustomAttributesData().Count(a => a.AttributeType.Name.Equals("UnitMeasureAttribute")) != 0)
                            {
                                // Reached only when the name check found a UnitMeasureAttribute;
                                // the typed lookup is needed to read its Unit.
                                var attribute = (UnitMeasureAttribute)p.GetCustomAttributes(typeof(UnitMeasureAttribute), false).FirstOrDefault();

                                result += attribute.Unit.ToString();
                            }
                            result += Environment.NewLine;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Every field reads its value through this lookup. When Instance selects a battery, any
        /// other battery answers null before the dictionary is touched, and an Unknown selection
        /// makes every battery answer null. Otherwise the enum value, 0, 1 or 2, becomes the
        /// dictionary key. A missing battery or a missing key both give null.
        /// </summary>
        private string GetProperty(BatteryInstance instance, string key)
        {
            if (BatteryInstanceTested != null)
            {
                if (BatteryInstanceTested != instance)
                    return null;

            }
            // Works because Primary, Second and Third take the implicit enum values 0, 1 and 2.
            // BatteryInfo uses the same numbers as keys, whether they came from device instances
            // or from XML indexes.
            var instanceKey = Convert.ToInt32(instance);

            if (!BatteryInfo.ContainsKey(instanceKey))
                return null;
            // When several fields share the key, the earliest in the list wins. List.FindAll
            // returns a list even when nothing matches, so FirstOrDefault yields null for an
            // absent key.
            return BatteryInfo[instanceKey].FindAll(t => t.Info.Key.Equals(key))?.Select(t => t.Info.Value)?.FirstOrDefault();
        }

        /// <summary>
        /// The order of the first three members fixes their integer values, which serve as
        /// dictionary keys. Reordering them would map every field to a different battery.
        /// </summary>
        private enum BatteryInstance
        {
            Primary,
            Second,
            Third,
            Unknown = 99,
        };

        /// <summary>
        /// These values are added into the d1 field, so changing them changes that output.
        /// </summary>
        public enum ToolName
        {
            BatteryCheck = 0x010,
            ACPower = 0x3000
        };

        #endregion
        #region Build Device Information

        /// <summary>
        /// Maps the Instance string by exact match: "0", "1" and "2" select a battery, and null
        /// means no selection. Any other text, including " 0" or "00", becomes Unknown, which
        /// GetProperty and IsBatteryUnderTest treat as selecting no battery.
        /// </summary>
        BatteryInstance? BatteryInstanceTested
        {
            get
            {
                if (Instance == null)
                    return null;
                if (Instance.Equals("0"))
                    return BatteryInstance.Primary;
                if (Instance.Equals("1"))
                    return BatteryInstance.Second;
                if (Instance.Equals("2"))
                    return BatteryInstance.Third;
                return BatteryInstance.Unknown;
            }
        }

        /// <summary>
        /// True only for a run that is not cancelled and whose XML yields at least one battery. A
        /// non-cancelled run already needs a non-empty BatteryInfo built from the same content, so
        /// this is true whenever IsCancelled is false and RawBatteryContent is unchanged. The
        /// setter discards assignments.
        /// </summary>
        public override bool ForceCancelToPass
        {
            get
            {
                if (IsCancelled) return false;
                // Batteries parses RawBatteryContent again on each read, so this counts the result
                // of a fresh parse rather than the cached BatteryInfo.
                if (Batteries.Count() != 0)
                {
                    return true;
                }
                return false;
            }
            set { }
        }

        /// <summary>
        /// Backing cache for BatteryInfo: null until the first read, then kept for the object's
        /// lifetime.
        /// </summary>
        Dictionary<int, List<Field>> batteryInfo;

        /// <summary>
        /// Built lazily from RawBatteryContent. With a named Instance, the battery whose
        /// DeviceInstance equals that instance's number is stored under that number. Dictionary.Add
        /// throws ArgumentException if two batteries map to the same key.
        /// </summary>
        Dictionary<int, List<Field>> BatteryInfo
        {
            get
            {
                if (batteryInfo == null)
                {
                    // Assigned before it is filled and never reset, so later changes to Instance
                    // or RawBatteryContent do not alter what is returned.
                    batteryInfo = new Dictionary<int, List<Field>>();

                    // Only a named battery enters this branch.
                    if (BatteryInstanceTested != null && BatteryInstanceTested != BatteryInstance.Unknown)
                    {
                        // The enum's integer, 0 to 2, is compared with each battery's
                        // DeviceInstance.
                        var instancetested = Convert.ToInt32(BatteryInstanceTested);
                        Batteries.ForEach(b =>
                        {
                            if (b.DeviceInstance != null)
                                if (b.DeviceInstance == instancetested)
                                    batteryInfo.Add(instancetested, b.Fields);
                        });
                    }
                    else
                        Batteries.ForEach(b =>
                        {
                            // Reached with Instance unset or unrecognised. With Instance unset,
                            // entries are keyed by the XML index instead of the device instance,
                            // and batteries without an index are skipped. An unrecognised
                            // Instance collects nothing.
                            if (BatteryInstanceTested == null && b.Index != null)
                                batteryInfo.Add(Convert.ToInt32(b.Index), b.Fields);
                        });
                }
                return batteryInfo;
            }
        }

        /// <summary>
        /// Deserializes RawBatteryContent on every read, without caching, and wraps each XML
        /// instance in a BatteryDetails. Any failure, such as null or malformed content, is
        /// swallowed and yields an empty list, as does a document without instances. Callers
        /// therefore see unusable data as zero batteries rather than as an exception.
        /// </summary>
        List<BatteryDetails> Batteries
        {
            get
            {
                List<BatteryDetails> batteries = new List<BatteryDetails>();
                try
                {
                    // FromTypes returns one serializer per type passed, so index 0 is the
                    // serializer for the Batteries root type.
                    var serializer = XmlSerializer.FromTypes(new[] { typeof(WelroLia.BatteryInfo.Batteries) })[0];
                    XmlReader reader = XmlReader.Create(new StringReader(RawBatteryContent));

                    var instances = ((WelroLia.BatteryInfo.Batteries)serializer.Deserialize(reader)).Instances;

                    batteries = instances?.Select(b => new BatteryDetails(b)).ToList() ?? new List<BatteryDetails>();

                    reader.Close();
                }
                catch { }
                return batteries;
            }
        }

        /// <summary>
        /// Must be set before the first read of any field, outcome or ToString, since BatteryInfo
        /// is built from it only once.
        /// </summary>
        public string RawBatteryContent { get; set; }

        /// <summary>
        /// A false value cancels the run regardless of the battery data.
        /// </summary>
        public bool ExecutionPassed { get; set; }

        /// <summary>
        /// Cancels when execution did not pass, when no battery data was collected, or when any
        /// battery under test reports a code outside IsCancelledState's list. The checks run in
        /// that order and stop at the first hit. A battery that is not under test cannot cancel the
        /// run.
        /// </summary>
        public override bool IsCancelled
        {
            get
            {
                if (!ExecutionPassed)
                    return true;

                // BatteryInfo is empty when the XML failed to parse, held no matching battery, or
                // Instance was unrecognised. This check also ensures some battery exists before
                // the per-battery checks run.
                if (BatteryInfo.Count() == 0)
                    return true;

                if (Primary_UnderTest)
                {
                    if (IsCancelledState(Primary_TestResultCode))
                        return true;
                }
                if (Second_UnderTest)
                {
                    if (IsCancelledState(Second_TestResultCode))
                        return true;
                }
                if (Third_UnderTest)
                {
                    if (IsCancelledState(Third_TestResultCode))
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Selects one battery as "0", "1" or "2", while null lets every indexed battery in the XML
        /// take part. Read only through BatteryInstanceTested.
        /// </summary>
        public string Instance { get; set; }

        /// <summary>
        /// Lists every code treated as a completed check: the OK variants, the fault codes, and
        /// TIMEOUT for a missing code. Any other enum member or undefined number cancels the run.
        /// So a fault code fails through ToolError without cancelling, while an unlisted code
        /// cancels, and Result reports Cancelled before ToolError is consulted.
        /// </summary>
        bool IsCancelledState(BatteryCheckResultEnumerator result)
        {
            switch (result)
            {
                case BatteryCheckResultEnumerator.OK:
                case BatteryCheckResultEnumerator.OK_NO_AC:
                case BatteryCheckResultEnumerator.OK_MULTI_BATTERY:
                case BatteryCheckResultEnumerator.OK_TEMP:
                case BatteryCheckResultEnumerator.OK_DEEP_DISCHARGE:
                case BatteryCheckResultEnumerator.BAD_CELL:
                case BatteryCheckResultEnumerator.TEMPERATURE_ALARM:
                case BatteryCheckResultEnumerator.BLOWN_FUSE:
                case BatteryCheckResultEnumerator.BAD_DESIGN_VOLTAGE:
                case BatteryCheckResultEnumerator.NOT_CHARGING:
                case BatteryCheckResultEnumerator.VOLTAGE_OUT_OF_SPEC:
                case BatteryCheckResultEnumerator.CORRUPT_CAPACITY:
                case BatteryCheckResultEnumerator.TRICKLE_OVERCHARGE:
                case BatteryCheckResultEnumerator.TIMEOUT:
                    return false;
                default:
                    break;
            }
            return true;
        }

        /// <summary>
        /// With no Instance, a battery is under test when BatteryInfo has an entry at its number,
        /// which in that mode is its XML index. With Instance set, only the selected battery
        /// qualifies, and Unknown matches none of the three.
        /// </summary>
        bool IsBatteryUnderTest(BatteryInstance batteryInstance)
        {
            // This branch must come first, because a null selection compared with any instance is
            // false, and without it no battery would count as under test.
            if (BatteryInstanceTested == null && BatteryInfo.ContainsKey(Convert.ToInt32(batteryInstance)))
                return true;
            if (BatteryInstanceTested == batteryInstance)
                return true;
            return false;
        }

        /// <summary>
        /// These three flags gate ToolError and IsCancelled; each read rechecks Instance and the
        /// cached dictionary.
        /// </summary>
        bool Primary_UnderTest => IsBatteryUnderTest(BatteryInstance.Primary);

        bool Second_UnderTest => IsBatteryUnderTest(BatteryInstance.Second);

        bool Third_UnderTest => IsBatteryUnderTest(BatteryInstance.Third);

        #endregion
    }
}
