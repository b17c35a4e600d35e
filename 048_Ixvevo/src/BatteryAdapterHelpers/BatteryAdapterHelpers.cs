/*
 * Declares the internal enumerations used by battery and AC adapter diagnostics: test kinds and
 * results, firmware command IDs and access modes, charge modes and phases, battery-care and health
 * options, failure-code sets and read sizes. There are no methods. The meaning lives in the
 * explicit integer values, which callers compare against or cast. Changing a value changes what an
 * integer maps to. Casting an integer that has no matching member gives an unnamed enum value
 * rather than an exception.
 */
namespace BatteryAdapterHelpers
{
    /// <summary>
    /// Undefined is -1, so a zero-initialised DiagnosticTestKind reads as BatteryTest, not
    /// Undefined.
    /// </summary>
    internal enum DiagnosticTestKind
    {
        Undefined = -1,
        BatteryTest = 0,
        AcAdapterTest = 1,
        SmartAcAdapterTest = 2
    }

    /// <summary>
    /// The default value 0 is BatteryDiagnosticTestPassed, so an unassigned field of this type
    /// reads as a pass.
    /// </summary>
    internal enum BatteryLibraryResult
    {
        Undefined = -1,
        BatteryDiagnosticTestPassed = 0,
        UnabletoLoadBatteryLibrary = 1
    }

    /// <summary>
    /// Zero is the not-found state. The MAX member, 3, equals the number of members before it (0 to
    /// 2) and can serve as an exclusive upper bound.
    /// </summary>
    internal enum AdaptiveBatteryState
    {
        HP_ADAPTIVE_BATTERY_NOT_FOUND = 0,
        HP_ADAPTIVE_BATTERY_ENABLED = 1,
        HP_ADAPTIVE_BATTERY_DISABLED = 2,
        HP_ADAPTIVE_BATTERY_MAX = 3
    }

    internal enum AdaptiveBatteryStatus
    {
        HP_ADAPTIVE_BATTERY_STATUS_NOT_FOUND = 0,
        HP_ADAPTIVE_BATTERY_STATUS_ACTIVATED = 1,
        HP_ADAPTIVE_BATTERY_STATUS_NOT_ACTIVATED = 2,
        HP_ADAPTIVE_BATTERY_STATUS_MAX = 3
    }

    /// <summary>
    /// Each option's value equals the number in its name, so an int such as 80 casts straight to
    /// its option. An int such as 90 has no named member, and UNKNOWN is -1.
    /// </summary>
    internal enum BatteryCareOption
    {
        HP_BAT_CARE_FUNCTION_OPTIONS_UNKNOWN = -1,
        HP_BAT_CARE_FUNCTION_OPTIONS_50 = 50,
        HP_BAT_CARE_FUNCTION_OPTIONS_80 = 80,
        HP_BAT_CARE_FUNCTION_OPTIONS_100 = 100
    }

    internal enum BiosAccessMode
    {
        Read = 1,
        Write = 2,
        UsbTypeC = 131083
    }

    /// <summary>
    /// Members are not declared in ascending order (SmartAdapterStatus, 15, follows 75), but every
    /// value is distinct, so a numeric lookup finds exactly one name.
    /// </summary>
    internal enum BiosCommandId
    {
        UsbTypeCConfig = 0,
        BattInfo = 7,
        SingleScanCode = 9,
        LastHotKey = 10,
        BiosFeatures = 13,
        DiagsWarranty = 16,
        PowerControlPeakShift = 54,
        PowerControlBatterySwitchThreshold = 56,
        PowerControlBatteryChargeInfo = 75,
        SmartAdapterStatus = 15,
        BatteryChargeControl = 31,
        BatteryChargeControlOverride = 43,
        PrivacyPanelState = 62,
        AcAdapterType = 66,
        IntelligentChargeStatus = 98
    }

    /// <summary>
    /// Values 1, 2, 4 and 8 are single bits, and All (255) sets all eight low bits. Without a
    /// [Flags] attribute, a combination such as ForcedCharge | TrickleCharge (5) has no name and
    /// prints as a number.
    /// </summary>
    internal enum ChargeMode
    {
        Normal = 0,
        ForcedCharge = 1,
        ForcedDischarge = 2,
        TrickleCharge = 4,
        IdleState = 8,
        All = 255
    }

    /// <summary>
    /// The value 6 is skipped, so casting 6 yields an unnamed value. MAX, 13, is one above the
    /// highest supplier value, 12.
    /// </summary>
    internal enum BatteryPackSupplier
    {
        PACK_SUPPLIER_SIMPLO = 1,
        PACK_SUPPLIER_DYNAPACK = 2,
        PACK_SUPPLIER_STL = 3,
        PACK_SUPPLIER_LGC = 4,
        PACK_SUPPLIER_SAMSUNG = 5,
        PACK_SUPPLIER_CELXPERT = 7,
        PACK_SUPPLIER_PANASONIC_SANYO = 8,
        PACK_SUPPLIER_SONY = 9,
        PACK_SUPPLIER_COSMX = 10,
        PACK_SUPPLIER_ATL = 11,
        PACK_SUPPLIER_SUNWODA = 12,
        PACK_SUPPLIER_MAX = 13
    }

    /// <summary>
    /// A zero-initialised result reads as AC_ADAPTER_NOT_PLUGGED.
    /// </summary>
    internal enum AcAdapterTestResult
    {
        AC_ADAPTER_NOT_PLUGGED = 0,
        AC_ADAPTER_TEST_FAILED = 1,
        AC_ADAPTER_TEST_PASSED = 2,
        AC_ADAPTER_TEST_CANCELLED = 3
    }

    /// <summary>
    /// The same twelve member names appear in BatteryFailureCodeLegacySet with different numbers,
    /// so converting between the two sets has to go by name, not by value.
    /// </summary>
    internal enum BatteryFailureCodeSet
    {
        FAILURE_CODE_BATTERY_ONE = 1537,
        FAILURE_CODE_BATTERY_TWO = 1538,
        FAILURE_CODE_BATTERY_THREE = 1542,
        FAILURE_CODE_NON_HP_BATTERY_1 = 1552,
        FAILURE_CODE_BATTERY_RECALL = 1555,
        FAILURE_CODE_BATTERY_TEMPERATURE_ALARM = 1558,
        FAILURE_CODE_BATTERY_BLOWN_FUSE = 1561,
        FAILURE_CODE_BATTERY_NOT_CHARGING = 1564,
        FAILURE_CODE_BATTERY_CORRUPT_CAPACITY = 1567,
        FAILURE_CODE_BATTERY_WEAK = 1570,
        FAILURE_CODE_BATTERY_VERY_WEAK = 1573,
        FAILURE_CODE_BATTERY_BAD_CELL = 1576
    }

    internal enum AcAdapterFailureCodeSet
    {
        FAILURE_CODE_AC_ADAPTER_FAILED = 14004,
        FAILURE_CODE_AC_ADAPTER_NOT_RUN = 14032
    }

    internal enum SmbiosType2Index
    {
        TYPE_2_BIOS_VERSION_INDEX = 5,
        TYPE_2_PRODUCT_NAME_INDEX = 5,
        TYPE_2_FAMILY_NAME_INDEX = 26
    }

    internal enum AcAdapterFailureCodeSubset
    {
        FAILURE_CODE_AC_ADAPTER = 1541
    }

    /// <summary>
    /// Zero is Successful, so a default FixOutcome reads as success.
    /// </summary>
    internal enum FixOutcome
    {
        Successful = 0,
        Fail = 1,
        CompletedWithErrors = 2
    }

    /// <summary>
    /// The only member is -1, so default(TroubleshooterStage), which is 0, has no name.
    /// </summary>
    internal enum TroubleshooterStage
    {
        Undefined = -1
    }

    internal enum TroubleshooterFixResult
    {
        Undefined = -1,
        TroubleshooterFixPassed = 0
    }

    internal enum SmartChargeBatterySupport
    {
        HP_SMARTCHARGE_BATTERY_FALSE = 0,
        HP_SMARTCHARGE_BATTERY_TRUE = 1,
        HP_SMARTCHARGE_BATTERY_NOT_SUPPORT = 2,
        HP_SMARTCHARGE_BATTERY_MAX = 3
    }

    /// <summary>
    /// UNKNOWN is 3, between real options, unlike BatteryCareOption where unknown is -1. MAX, 5,
    /// counts all five members before it, UNKNOWN included.
    /// </summary>
    internal enum BatteryHealthManOption
    {
        HP_BAT_HEALTH_MAN_OPTIONS_BAT_MAX_DUR = 0,
        HP_BAT_HEALTH_MAN_OPTIONS_BAT_HP_MAN = 1,
        HP_BAT_HEALTH_MAN_OPTIONS_BAT_MAX_HEALTH = 2,
        HP_BAT_HEALTH_MAN_OPTIONS_BAT_UNKNOWN = 3,
        HP_BAT_HEALTH_MAN_OPTIONS_BAT_MINIMIZE_BATT_HEALTH = 4,
        HP_BAT_HEALTH_MAN_OPTIONS_MAX = 5
    }

    internal enum HpProductFamily
    {
        HP_FAMILY_UNKNOWN = 0,
        HP_FAMILY_BUSINESS_NB = 1,
        HP_FAMILY_CONSUMER_NB = 2,
        HP_FAMILY_BUSINESS_PC = 3,
        HP_FAMILY_CONSUMER_PC = 4,
        HP_FAMILY_WORKSTATION = 5,
        HP_FAMILY_RPOS = 6,
        HP_FAMILY_MOBILITY = 7,
        HP_FAMILY_THINCLIENT = 8,
        HP_FAMILY_TABLET = 9,
        HP_FAMILY_MOBILE_THINCLIENT = 10,
        HP_FAMILY_PANGU = 11,
        HP_FAMILY_MAX = 12
    }

    /// <summary>
    /// Each value equals the byte count in its name, so (int)Bytes128 gives 128 and can be used
    /// directly as a length.
    /// </summary>
    internal enum ReadByteCount
    {
        Bytes0 = 0,
        Bytes1 = 1,
        Bytes4 = 4,
        Bytes6 = 6,
        Bytes8 = 8,
        Bytes128 = 128
    }

    /// <summary>
    /// The sign separates the outcomes: negative is a failure, zero is not supported, positive is
    /// supported.
    /// </summary>
    internal enum ChargeControlSupport
    {
        charge_control_Failed = -1,
        charge_control_NotSupported = 0,
        charge_control_Supported = 1
    }

    /// <summary>
    /// Values 0, 1, 2 and 4 leave 3 unnamed.
    /// </summary>
    internal enum ChargerPhase
    {
        InitialState = 0,
        ChargingState = 1,
        DischargingState = 2,
        ParkingState = 4
    }

    internal enum SmartAdapterTestResult
    {
        SMART_ADAPTER_TEST_NOT_SUPPORTED = 0,
        SMART_ADAPTER_TEST_MEETS_SYSTEM_REQUIREMENTS = 1,
        SMART_ADAPTER_TEST_BELOW_REQUIREMENTS = 2,
        SMART_ADAPTER_TEST_POWER_RATING_TOO_SMALL = 3,
        SMART_ADAPTER_TEST_NOT_FUNCTIONING_CORRECTLY = 4,
        SMART_ADAPTER_TEST_USB_C = 5,
        SMART_ADAPTER_TEST_DID_NOT_EXECUTE = 6
    }

    /// <summary>
    /// Codes fall in bands: 0–5 OK, 32–36 calibrate, 48–52 weak, 64–73 faults, 96 no battery,
    /// 112–116 very weak, 144–149 errors. In the OK, calibrate, weak and very-weak bands, the
    /// offset from the band base picks the suffix: +1 NO_AC, +2 MULTI_BATTERY, +3 TEMP, +4
    /// DEEP_DISCHARGE. For example, 51 − 48 = 3 gives BATT_TEST_WEAK_TEMP.
    /// </summary>
    internal enum BatteryTestCode
    {
        BATT_TEST_OK = 0,
        BATT_TEST_OK_NO_AC = 1,
        BATT_TEST_OK_MULTI_BATTERY = 2,
        BATT_TEST_OK_TEMP = 3,
        BATT_TEST_OK_DEEP_DISCHARGE = 4,
        BATT_TEST_OK_LOW_AMBIENT_TEMP = 5,
        BATT_TEST_CALIBRATE = 32,
        BATT_TEST_CALIBRATE_NO_AC = 33,
        BATT_TEST_CALIBRATE_MULTI_BATTERY = 34,
        BATT_TEST_CALIBRATE_TEMP = 35,
        BATT_TEST_CALIBRATE_DEEP_DISCHARGE = 36,
        BATT_TEST_WEAK = 48,
        BATT_TEST_WEAK_NO_AC = 49,
        BATT_TEST_WEAK_MULTI_BATTERY = 50,
        BATT_TEST_WEAK_TEMP = 51,
        BATT_TEST_WEAK_DEEP_DISCHARGE = 52,
        BATT_TEST_BAD_CELL = 64,
        BATT_TEST_TEMPERATURE_ALARM = 65,
        BATT_TEST_BLOWN_FUSE = 66,
        BATT_TEST_OVER_CHARGE_ALARM = 67,
        BATT_TEST_BAD_DESIGN_VOLTAGE = 68,
        BATT_TEST_NOT_CHARGING = 69,
        BATT_TEST_VOLTAGE_OUT_OF_SPEC = 70,
        BATT_TEST_CORRUPT_CAPACITY = 71,
        BATT_TEST_TRICKLE_OVERCHARGE = 72,
        BATT_TEST_LOW_VOLTAGE_DISABLE = 73,
        BATT_TEST_NO_BATTERY = 96,
        BATT_TEST_VERY_WEAK = 112,
        BATT_TEST_VERY_WEAK_NO_AC = 113,
        BATT_TEST_VERY_WEAK_MULTI_BATTERY = 114,
        BATT_TEST_VERY_WEAK_TEMP = 115,
        BATT_TEST_VERY_WEAK_DEEP_DISCHARGE = 116,
        BATT_TEST_BATTERY_INVALID_DATA_RETURNED = 144,
        BATT_TEST_BATTERY_COMM_FAILURE = 145,
        BATT_TEST_BATTERY_BUSY = 146,
        BATT_TEST_SOFTWARE_ERROR = 147,
        BATT_TEST_BIOS_CHARGE_ERROR = 149
    }

    internal enum BatteryFailureCodeLegacySet
    {
        FAILURE_CODE_BATTERY_ONE = 14001,
        FAILURE_CODE_BATTERY_TWO = 14002,
        FAILURE_CODE_BATTERY_THREE = 14003,
        FAILURE_CODE_NON_HP_BATTERY_1 = 14005,
        FAILURE_CODE_BATTERY_RECALL = 14008,
        FAILURE_CODE_BATTERY_TEMPERATURE_ALARM = 14011,
        FAILURE_CODE_BATTERY_BLOWN_FUSE = 14014,
        FAILURE_CODE_BATTERY_NOT_CHARGING = 14017,
        FAILURE_CODE_BATTERY_CORRUPT_CAPACITY = 14020,
        FAILURE_CODE_BATTERY_WEAK = 14023,
        FAILURE_CODE_BATTERY_VERY_WEAK = 14026,
        FAILURE_CODE_BATTERY_BAD_CELL = 14029
    }

    /// <summary>
    /// Each value equals the SMBIOS structure type number in its name, 0 through 2.
    /// </summary>
    internal enum SmbiosTableType
    {
        TYPE_0_SMBIOS_TABLE = 0,
        TYPE_1_SMBIOS_TABLE = 1,
        TYPE_2_SMBIOS_TABLE = 2
    }

    /// <summary>
    /// Same name and value, 1541, as AcAdapterFailureCodeSubset.
    /// </summary>
    internal enum AcAdapterFailureCodeLegacySet
    {
        FAILURE_CODE_AC_ADAPTER = 1541
    }
}
