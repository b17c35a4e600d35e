namespace Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.DataTypes
{
    /// <summary>
    /// Outcome of the AC adapter / smart adapter tests. m_acAdapterTestResult holds 0 (not run),
    /// 1 (fail), 2 (pass) or 3 (cancel); m_smartAdapterStatus the adapter rating status read from
    /// the BIOS; m_acAdapterType the adapter type and m_traceLog the charging-trend trace.
    /// </summary>
    public class BatteryAcAdapterResult
    {
        public int m_acAdapterTestResult;
        public int m_smartAdapterStatus;
        public string m_acAdapterType;
        public string m_traceLog;

        public BatteryAcAdapterResult(int acAdapterTestResult, int smartAdapterStatus, string acAdapterType, string traceLog)
        {
            m_acAdapterTestResult = acAdapterTestResult;
            m_smartAdapterStatus = smartAdapterStatus;
            m_acAdapterType = acAdapterType;
            m_traceLog = traceLog;
        }
    }

    /// <summary>
    /// Result codes of one battery test run: the overall result, the battery logic (BIOS) test
    /// result and the charge test result, for the battery instance tested.
    /// </summary>
    public class BatteryTestResult
    {
        public uint m_deviceInstance;
        public uint m_uiOverallTestResult;
        public uint m_uiLogicTestResult;
        public uint m_uiChargeTestResult;
    }

    /// <summary>
    /// Values read from the system and the battery during a battery test, used by the rules that
    /// decide the result.
    /// </summary>
    public class BatteryDiagnosticVariables
    {
        public uint m_batteryIndex;
        public ushort m_batteryCount;
        public ushort m_warrantyLength;
        public uint m_systemBatterySupport;
        public ushort m_calibrationType;
        public short m_chargeControlSupported;
        public bool m_chargeTempOk;
        public bool m_chargeTest;
        public bool m_tempAlarm;
        public ushort m_chargeCapacity;
        public bool m_deepDischarge;
        public bool m_fullCharge;
        public bool m_fullChargeStatus;
        public bool m_batteryCharge;
        public bool m_lowVoltageDisable;
        public bool m_aCAdapterOK;
        public ushort m_designCycleCount;
        public bool m_aCPowerOn;
        public string m_BatteryHealthManagerStr;
        public bool m_batt_LTemp;
        public uint m_nonHPBatteryDetection;
        public uint m_recalledBatteryDetection;
        public uint m_BatteryHealthManagerSetting;
        public int m_BatteryCareFunctionSetting;
        public string m_AcAdapterType;
        public string m_adaptiveBatteryOptimizer;
        public string m_apativeBatteryExtender;
        public string m_apativeBatteryExtenderStatus;

        public BatteryDiagnosticVariables()
        {
        }

        public BatteryDiagnosticVariables(uint batteryIndex, ushort batteryCount, ushort warrantyLength, uint systemBatterySupport,
            ushort calibrationType, short chargeControlSupported, bool chargeTempOk, bool chargeTest, bool tempAlarm,
            ushort chargeCapacity, bool deepDischarge, bool fullCharge, bool fullChargeStatus, bool batteryCharge,
            bool lowVoltageDisable, bool aCAdapterOK, ushort designCycleCount, bool aCPowerOn, string batteryHealthManagerStr,
            bool batt_LTemp, uint nonHPBatteryDetection, uint recalledBatteryDetection, uint batteryHealthManagerSetting,
            int batteryCareFunctionSetting, string acAdapterType, string adaptiveBatteryOptimizer)
        {
            m_batteryIndex = batteryIndex;
            m_batteryCount = batteryCount;
            m_warrantyLength = warrantyLength;
            m_systemBatterySupport = systemBatterySupport;
            m_calibrationType = calibrationType;
            m_chargeControlSupported = chargeControlSupported;
            m_chargeTempOk = chargeTempOk;
            m_chargeTest = chargeTest;
            m_tempAlarm = tempAlarm;
            m_chargeCapacity = chargeCapacity;
            m_deepDischarge = deepDischarge;
            m_fullCharge = fullCharge;
            m_fullChargeStatus = fullChargeStatus;
            m_batteryCharge = batteryCharge;
            m_lowVoltageDisable = lowVoltageDisable;
            m_aCAdapterOK = aCAdapterOK;
            m_designCycleCount = designCycleCount;
            m_aCPowerOn = aCPowerOn;
            m_BatteryHealthManagerStr = batteryHealthManagerStr;
            m_batt_LTemp = batt_LTemp;
            m_nonHPBatteryDetection = nonHPBatteryDetection;
            m_recalledBatteryDetection = recalledBatteryDetection;
            m_BatteryHealthManagerSetting = batteryHealthManagerSetting;
            m_BatteryCareFunctionSetting = batteryCareFunctionSetting;
            m_AcAdapterType = acAdapterType;
            m_adaptiveBatteryOptimizer = adaptiveBatteryOptimizer;
        }
    }
}
