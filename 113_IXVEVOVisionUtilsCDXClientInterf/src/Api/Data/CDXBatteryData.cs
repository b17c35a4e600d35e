/*
 * Turns a battery test response into display values (instance name, charge and logic state,
 * calibration status, serial number, message keys) and keeps the three raw diagnostic objects it
 * came from. FromBatteryTestResponse reads TotalBatteryInfo, runs each part through the private
 * As* converters and passes the results to the private constructor; each converter falls back to a
 * default or unknown value when its part is null. ToLogData turns the kept objects into lines by
 * reflection, prefixed with the instance name, and CDXBatteryExecutionDataContext holds one
 * instance in a Utilities.Synced wrapper as shared execution data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IXVEVO.Vision.Utils.CDXClientInterface.Api.Enums;
using IXVEVO.Vision.Utils.CDXClientInterface.Api.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.BatteryBL;
using Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.BatteryTask;
using Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.DataTypes;

namespace IXVEVO.Vision.Utils.CDXClientInterface.Api.Data
{
    public class CDXBatteryData : ICDXData
    {
        /// <summary>
        /// Set by the factory to the same mapped name as Instance; ToLogData prefixes its lines
        /// with Instance, not this field.
        /// </summary>
        public string InstanceName = string.Empty;
        public string ChargeState = string.Empty;
        public CalibrateStatus CalibrateStatus = CalibrateStatus.NotCalibrate;
        public string LogicState = string.Empty;
        public string Instance = string.Empty;
        public string SerialNumber = string.Empty;

        /// <summary>
        /// Starts empty rather than null; the factory can also leave it empty when no message
        /// condition matches.
        /// </summary>
        public string[] MessageKeys = new string[0];

#pragma warning disable IDE1006 // Naming Styles
        public BatteryDiagnosticVariables BatteryVariables = new BatteryDiagnosticVariables();
        public BatteryTestResult BatteryTestResult = new BatteryTestResult();
        public BatteryDiagnosticProperties BatteryProperties = new BatteryDiagnosticProperties();
#pragma warning restore IDE1006 // Naming Styles

        private CDXBatteryData(
            string instanceName,
            string chargeState,
            CalibrateStatus calibrateStatus,
            string logicState,
            string instance,
            string serialNumber,
            string[] messageKeys,
            BatteryDiagnosticProperties batteryProperties,
            BatteryTestResult batteryTestResult,
            BatteryDiagnosticVariables batteryVariables)
        {
            InstanceName = instanceName;
            ChargeState = chargeState;
            CalibrateStatus = calibrateStatus;
            LogicState = logicState;
            Instance = instance;
            SerialNumber = serialNumber;
            MessageKeys = messageKeys;
            BatteryVariables = batteryVariables;
            BatteryTestResult = batteryTestResult;
            BatteryProperties = batteryProperties;
        }

        public CDXBatteryData() { }

        /// <summary>
        /// A null response gives a default object with empty strings, NotCalibrate, no message keys
        /// and default diagnostic objects.
        /// </summary>
        public static CDXBatteryData FromBatteryTestResponse(BatteryTestResponse response)
        {
            if (response != null)
            {
                _ = response.BatteryData;
                _ = response.BatteryInfo;
                TotalBatteryInfo totalBatteryInfo = response.TotalBatteryInfo;

                // Temper the data
                return new CDXBatteryData(
                    instanceName: AsInstanceName(totalBatteryInfo.BatteryDiagnosticVariables),
                    chargeState: AsChargeState(totalBatteryInfo.BatteryDiagnosticResult),
                    calibrateStatus: AsCalibrateStatus(totalBatteryInfo.BatteryDiagnosticProperties),
                    logicState: AsLogicState(totalBatteryInfo.BatteryDiagnosticResult),
                    instance: AsInstanceName(totalBatteryInfo.BatteryDiagnosticVariables),
                    serialNumber: AsSerialNumber(totalBatteryInfo.BatteryDiagnosticProperties),
                    messageKeys: AsMessageKeys(totalBatteryInfo.BatteryDiagnosticProperties, totalBatteryInfo.BatteryDiagnosticVariables),
                    batteryProperties: totalBatteryInfo.BatteryDiagnosticProperties,
                    batteryTestResult: totalBatteryInfo.BatteryDiagnosticResult,
                    batteryVariables: totalBatteryInfo.BatteryDiagnosticVariables);
            }

            return new CDXBatteryData();
        }

        public List<string> ToLogData()
        {
            string instanceName = Instance;
            List<string> logs = new List<string>();

            // Iterate through logging result
            LogFromBag(logs, BatteryProperties, instanceName);
            LogFromBag(logs, BatteryTestResult, instanceName);
            LogFromBag(logs, BatteryVariables, instanceName);

            return logs;

        }

        /// <summary>
        /// A null object adds nothing. Each public property read by reflection becomes one line:
        /// instance name, adjusted property name, a colon, then the value, with null printing as
        /// empty text.
        /// </summary>
        private void LogFromBag(List<string> logs, object obj, string instanceName)
        {
            if (obj is null)
            {
                return;
            }

            foreach (var prop in obj.GetType().GetProperties())
            {
                object value = prop.GetValue(obj);
                // Names longer than one character lose their first character and have the next one
                // upper-cased, so xvoltage becomes Voltage; a one-character name is kept as it is.
                string property = prop.Name.Length > 1 ? NormalizePropertyName(prop.Name.Substring(1)) : prop.Name;
                // Standardize the casing
                logs.Add($"{instanceName}{property}: {value}");
            }
        }

        /// <summary>
        /// Null or empty input comes back unchanged; otherwise only the first character is
        /// upper-cased, so voltageMax becomes VoltageMax.
        /// </summary>
        private static string NormalizePropertyName(string property)
        {
            if (string.IsNullOrEmpty(property))
            {
                return property;
            }

            return property.Substring(1) is var rest
                ? $"{char.ToUpper(property[0])}{rest}"
                : property;
        }


        /// <summary>
        /// A shallow copy: string and enum fields are independent afterwards, but MessageKeys and
        /// the three diagnostic objects are shared, so changing their contents shows in both
        /// copies.
        /// </summary>
        public CDXBatteryData GetMemberwiseClone()
        {
            return (CDXBatteryData)MemberwiseClone();
        }

        #region Conversion methods

        /// <summary>
        ///     Calibrate Status, derived from the maximum error
        /// </summary>
        /// <param name="batteryProperties"></param>
        private static CalibrateStatus AsCalibrateStatus(BatteryDiagnosticProperties batteryProperties)
        {
            // A null properties object gives a null maxError; lifted comparisons with null are
            // false, so it ends as NotCalibrate.
            ushort? maxError = batteryProperties?.m_maxError;

            // 5 or more must calibrate, 3 or 4 can calibrate, below 3 need not; a maximum error of
            // 4 fails this test, passes the next and gives CanCalibrate.
            if (maxError >= 5)
            {
                return CalibrateStatus.MustCalibrate;
            }

            if (maxError >= 3)
            {
                return CalibrateStatus.CanCalibrate;
            }

            return CalibrateStatus.NotCalibrate;
        }

        /// <summary>
        ///     Logic Test Result from CdxNativeLib
        /// </summary>
        /// <param name="batteryTestResult"></param>
        private static string AsLogicState(BatteryTestResult batteryTestResult)
        {
            uint? logicTestResult = batteryTestResult?.m_uiLogicTestResult;

            // Reading the unsigned value as signed makes everything from 2147483648 upward
            // negative, so 0xFFFFFFFF becomes -1 and reports TIMEOUT; null compares false and
            // continues.
            if (unchecked((int?)logicTestResult) < 0)
            {
                return BatteryCheckResultEnumerator.TIMEOUT.ToString();
            }

            // Convert.ToInt32 turns a null boxed value into 0, so a missing result maps to the
            // enumerator's value 0; a number with no named member prints as its digits.
            return ((BatteryCheckResultEnumerator)Convert.ToInt32(logicTestResult)).ToString();
        }

        /// <summary>
        ///     Charge State Id from CdxNativeLib
        /// </summary>
        /// <param name="batteryTestResult"></param>
        private static string AsChargeState(BatteryTestResult batteryTestResult)
        {
            // Same mapping as AsLogicState, applied to the charge test result.
            uint? chargeTestResult = batteryTestResult?.m_uiChargeTestResult;
            if (unchecked((int?)chargeTestResult) < 0)
            {
                return BatteryCheckResultEnumerator.TIMEOUT.ToString();
            }

            return ((BatteryCheckResultEnumerator)Convert.ToInt32(chargeTestResult)).ToString();
        }

        /// <summary>
        ///     Battery Instance String from CdxNativeLib
        /// </summary>
        /// <param name="variables"></param>
        private static string AsInstanceName(BatteryDiagnosticVariables variables)
        {
            // Index 0, 1 and 2 map to internal, docked and external; a null variables object or
            // any other index gives the unknown name.
            switch (variables?.m_batteryIndex)
            {
                case 0:
                    return CDXFields.INTERNAL_BATTERY;
                case 1:
                    return CDXFields.DOCKED_BATTERY;
                case 2:
                    return CDXFields.EXTERNAL_BATTERY;
            }
            return CDXFields.UNKNOWN_BATTERY;
        }

        /// <summary>
        ///     SerialNumber from the  CdxNativeLib
        /// </summary>
        /// <param name="batteryProperties"></param>
        private static string AsSerialNumber(BatteryDiagnosticProperties batteryProperties)
        {
            // Null, empty or whitespace-only serial numbers become an empty string; any other
            // value is returned as is, not trimmed.
            if (string.IsNullOrWhiteSpace(batteryProperties?.m_serialNumber))
            {
                return string.Empty;
            }
            return batteryProperties.m_serialNumber;
        }

        /// <summary>
        ///     Message Keys and Message Values for calculating the Description
        /// </summary>
        /// <param name="batteryProperties"></param>
        /// <param name="variables"></param>
        private static string[] AsMessageKeys(BatteryDiagnosticProperties batteryProperties, BatteryDiagnosticVariables variables)
        {
            var messageKeys = new List<string>();

            // The first comparison is true only for non-null variables, which guards the plain
            // reads after it. The fast path needs AC power on, charging active, temperature OK and
            // not fully charged.
            bool chargingConditionPass = (variables?.m_aCPowerOn == true) && 
                                        variables.m_batteryCharge && 
                                        variables.m_chargeTempOk && 
                                        !variables.m_fullChargeStatus;

            if (chargingConditionPass)
            {
                // Whole-percent state of charge by integer division: 4000 remaining of 5000 full
                // gives 400000 / 5000 = 80. A missing properties object gives null, which fails
                // the comparison below.
                int? soc = ((batteryProperties?.m_remainingCapacity * 100) / batteryProperties?.m_fullChargeCapacity);
                const int full_charge_threshold = 90;

                bool isSOCLessThan90Percent = (soc < full_charge_threshold);
                bool isLogicPass = variables.m_aCAdapterOK &&
                                        !variables.m_deepDischarge &&
                                        !variables.m_lowVoltageDisable;

                bool isChargeTestNot = !variables.m_chargeTest;

                // Below 90 percent with the logic checks passing, the method returns here, with
                // the not-tested keys if no charge test ran or an empty array if one did;
                // otherwise it falls through.
                if (isSOCLessThan90Percent && isLogicPass)
                {
                    if (isChargeTestNot)
                    {
                        // Add only if charge test was not performed
                        messageKeys.Add(CDXFields.TestHeaderKey);
                        
                        messageKeys.Add(CDXFields.ChargeTestFailNotTestedKey);
                        
                        messageKeys.Add(CDXFields.ChargeTestFailNotTestedKey);
                        messageKeys.Add(CDXFields.ChargeTestFailNotPerformedKey);
                        messageKeys.Add(CDXFields.ChargeTestFailNotTestedKey);
                    }

                    return messageKeys.ToArray();
                }
            }

            // Only the first matching check adds keys. A null variables object is neither true nor
            // false, so it skips the first three checks. After a failed fast path with power on,
            // temperature OK and not full, control reaches the final else.
            if (variables?.m_aCPowerOn == false)
            {
                // Check if AC Adapter Power Cable is pulled out
                messageKeys.Add(CDXFields.PowerCableNotPlugged);   
                messageKeys.Add(CDXFields.ChargeTestFailNotTestedKey);
            }
            else if (variables?.m_chargeTempOk == false)
            {
                // Check if the charging temperature is out of range
                messageKeys.Add(CDXFields.TestHeaderKey);
                messageKeys.Add(CDXFields.ChargeTestFailTempMessedWithKey);
                messageKeys.Add(CDXFields.ChargeTestFailNotTestedKey);
                messageKeys.Add(CDXFields.ChargeTestFailNotPerformedKey);
                messageKeys.Add(CDXFields.ChargeTestFailNotTestedKey);
            }
            else if (variables?.m_fullChargeStatus == true)
            {
                // Check if battery is already fully charged
                messageKeys.Add(CDXFields.TestHeaderKey);
                messageKeys.Add(CDXFields.ChargeTestFailNoChargeRequiredKey);
                messageKeys.Add(CDXFields.ChargeTestFailNotTestedKey);
                messageKeys.Add(CDXFields.ChargeTestFailNotPerformedKey);
                messageKeys.Add(CDXFields.ChargeTestFailNotTestedKey);
                messageKeys.Add(CDXFields.ChargeTestFailResultNAKey);
            }
            else
            {
                // Check the current state of charge
                int? currentSOC = ((batteryProperties?.m_remainingCapacity * 100) / batteryProperties?.m_fullChargeCapacity);

                if (currentSOC >= 90)
                {
                    messageKeys.Add(CDXFields.TestHeaderKey);
                    messageKeys.Add(CDXFields.ChargeTestPassedOnEarlierAttemptKey);
                    messageKeys.Add(CDXFields.ChargeTestFailNotTestedKey);
                    messageKeys.Add(CDXFields.ChargeTestFailNotPerformedKey);
                    messageKeys.Add(CDXFields.ChargeTestFailNotTestedKey);
                    messageKeys.Add(CDXFields.ChargeTestFailResultNAKey);
                }
                else
                {
                    // Bit 0x40 is tested by masking: 0x00C0 & 0x40 = 0x40, so it counts as set.
                    // With null batteryProperties the masked value is null, and null != 0 is true,
                    // so only the adapter flag decides.
                    if (variables?.m_aCAdapterOK == false && (batteryProperties?.m_statusWord & 0x40) != 0)
                    {
                        messageKeys.Add(CDXFields.TestHeaderKey);
                        messageKeys.Add(CDXFields.ChargeTestFailPowerOnOffEarlierTryAgainKey);
                        messageKeys.Add(CDXFields.ChargeTestFailNotTestedKey);
                        messageKeys.Add(CDXFields.ChargeTestFailNotPerformedKey);
                        messageKeys.Add(CDXFields.ChargeTestFailNotTestedKey);
                    }
                    else if (variables?.m_deepDischarge == true)
                    {
                        // Reached only when the adapter check did not match; if this one fails
                        // too, no keys are added and the array is empty.
                        messageKeys.Add(CDXFields.TestHeaderKey);
                        messageKeys.Add(CDXFields.ChargeTestFailDeepDischargeKey);
                        messageKeys.Add(CDXFields.ChargeTestFailNotTestedKey);
                        messageKeys.Add(CDXFields.ChargeTestFailNotPerformedKey);
                        messageKeys.Add(CDXFields.ChargeTestFailNotTestedKey);
                    }
                }
            }
            return messageKeys.ToArray();
        }

        #endregion
    }

    /// <summary>
    /// Contexts built over the same Synced instance see the same wrapped battery data.
    /// </summary>
    public class CDXBatteryExecutionDataContext : ICDXExecutionDataContext<CDXBatteryData>
    {
        readonly Utilities.Synced<CDXBatteryData> sharedData;
        public Utilities.Synced<CDXBatteryData> SharedData { get => sharedData; }

        /// <summary>
        /// Keeps the wrapper it is given; the parameterless constructor wraps a fresh default
        /// CDXBatteryData.
        /// </summary>
        public CDXBatteryExecutionDataContext(Utilities.Synced<CDXBatteryData> sharedData)
        {
            this.sharedData = sharedData;
        }

        public CDXBatteryExecutionDataContext() 
            : this(new Utilities.Synced<CDXBatteryData>(new CDXBatteryData()))
        { }
    }
}
