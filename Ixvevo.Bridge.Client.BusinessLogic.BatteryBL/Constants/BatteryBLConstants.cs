using System;
using System.Collections.Generic;
using Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.Constants;

namespace Ixvevo.Bridge.Client.BusinessLogic.BatteryBL
{
    /// <summary>
    /// Texts of the AC adapter charging-trend result (ACPowerEventArgs summary and trace).
    /// </summary>
    public static class RcText
    {
        public const string SummaryPrefix = "AC adapter test result: ";
        public const string ResultPass = "Pass";
        public const string ResultFail = "Fail";
        public const string ResultCancel = "Cancelled";
        public const string ResultInconclusive = "Inconclusive";
        public const string CancelledByUser = "Cancelled by the user";
        public const string BatteryChargePercent = "Battery charge (%): ";
        public const string StateCharging = "The battery is charging.";
        public const string StateChargingBelowReq = "The battery charges below the required rate.";
        public const string StateConnDischargingBelow75 = "The adapter is connected but the battery discharges below 75%.";
        public const string StateConnMeetsReq = "The adapter is connected and meets the requirement.";
        public const string StateConnNotFunc = "The adapter is connected but not functioning.";
        public const string StateHpGenuineBattery = "Genuine battery detected.";
        public const string StateIdle = "The battery is idle.";
        public const string StateIdleAbove75 = "The battery is idle above 75%.";
        public const string StateNotHpChargerDevice = "The charger is not a supported device.";
        public const string StateNotHpReplaceWarning = "The battery is not genuine; replace it with a genuine battery.";
        public const string StatePowerOffline = "AC power is offline.";
        public const string StateTooSmall = "The adapter is too small for this computer.";
        public const string StateUnplugAdapter = "Unplug the adapter.";
        public const string StateWaiting = "Waiting for the charging state to settle.";
    }

    /// <summary>
    /// Keys of the battery information the battery test reads.
    /// </summary>
    public static class BTConstants
    {
        public const string BatteryInfo = "BatteryInfo";
        public const string ReturnCode = "ReturnCode";
    }

    /// <summary>
    /// Registry place and names of the battery package's log setting, and the package name.
    /// </summary>
    public static class CommonValues
    {
        public const string RegPath = @"Software\IXVEVO\CDX\BatteryBL";
        public const string BattLoggingSev = "BattLoggingSev";
        /// <summary>Default written when no severity is stored: the name of LoggingSeverity.normal.</summary>
        public const string BattLoggingOFF = nameof(LoggingSeverity.normal);
        public const string BatteryPackageName = "BatteryDiagnosticPackage";
        /// <summary>Instance argument of RunDiagnosticAsync: the default (empty) instance.</summary>
        public const string Default = "";
    }

    /// <summary>
    /// Log names of the battery library and the system IDs of boards the battery test does not apply to
    /// (their values are hidden with the encoded texts).
    /// </summary>
    public static class ATC
    {
        public const string LogNamespaceBattery = "Ixvevo.Bridge.Client.BusinessLogic.BatteryBL";
        public const string LogName = "BatteryBL.log";
        public static string SystemID_G10 => string.Empty;
        public static string SystemID_G11 => string.Empty;
        public static string SystemID_G12 => string.Empty;
    }

    /// <summary>
    /// Cached texts of the battery library. The names are hashes of the encoded texts, whose data is
    /// missing, so every text is empty.
    /// </summary>
    public class ConstantCacheData
    {
        private static readonly ConstantCacheData instance = new ConstantCacheData();

        public static ConstantCacheData GetInstance() => instance;

        public string BATBL => string.Empty;
        public string BATTERY_TEST_DIAGNOSTIC_GUID => string.Empty;
        public string CDX_EAD => string.Empty;
        public string CDX_VARIABLES_FING => string.Empty;
        public string DiagsStringCancelled => string.Empty;
        public string DiagsStringSuccess => string.Empty;
        public string NEVER_RUN => string.Empty;
        public string SMART_ADAPTER_DIAGNOSTIC_TASK_NAME => string.Empty;
        public string WINDIAGS_VERSION => string.Empty;
        public string battery_026bbfeb => string.Empty;
        public string battery_0e8a1787 => string.Empty;
        public string battery_24162e28 => string.Empty;
        public string battery_37df0694 => string.Empty;
        public string battery_3c82043b => string.Empty;
        public string battery_479686bb => string.Empty;
        public string battery_4a1999af => string.Empty;
        public string battery_567b0dd9 => string.Empty;
        public string battery_6f262d84 => string.Empty;
        public string battery_82e32aa2 => string.Empty;
        public string battery_95f626e6 => string.Empty;
        public string battery_9ce230a1 => string.Empty;
        public string battery_9eb787f5 => string.Empty;
        public string battery_a914ea75 => string.Empty;
        public string battery_e0134b97 => string.Empty;
        public string battery_efb83e39 => string.Empty;
        public string battery_f1593cb7 => string.Empty;
        public string battery_f331e5bc => string.Empty;
        public string diags_3ef3d6a7 => string.Empty;
        public string diags_c391c197 => string.Empty;
        public string test_115bff75 => string.Empty;
    }
}

namespace Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.Business
{
    /// <summary>
    /// WMI places of the battery information sources. The Microsoft battery classes are public;
    /// the vendor BIOS classes, queries and properties are hidden with the encoded texts (empty).
    /// </summary>
    public static class HPbatteryConstValue
    {
        public const string STATUS_CODE = "StatusCode";
        public const string BUFFERDATA = "BufferData";
        public const string CGUIIWMIHelper = "CGUII WMI helper";

        public const string MSBatteryChargeModeNamespace = @"root\wmi";
        public const string MSBatteryChargeModeQueryScope = @"\\.\root\wmi";
        public const string MSBatteryChargingState = "BatteryStatus";
        public const string MSBatteryDischargeRate = "DischargeRate";

        public const string GetACAdapterTypeError = "Reading the AC adapter type failed: ";
        public const string GetBatteryDataError = "Reading the battery data failed: ";
        public const string GetSmartAdapterStatusError = "Reading the smart adapter status failed: ";

        public static string SMARTADAPTER_BIOS_NAMESPACE => string.Empty;
        public static string SMARTADAPTER_BIOS_NAMESPACE_TWO => string.Empty;
        public static string SMARTADAPTER_BIOS_COMPUTENAME => string.Empty;
        public static string SMARTADAPTER_BIOS_QueryInfo => string.Empty;
        public static string SMARTADAPTER_BIOS_QueryInfoTwo => string.Empty;
        public static string AdaptiveBatteryExtenderQuery => string.Empty;
        public static string AdaptiveBatteryExtenderStatusQuery => string.Empty;
        public static string AdaptiveBatteryOptimizerQuery => string.Empty;
        public static string AdaptiveBatteryOptimizerStatusQuery => string.Empty;
        public static string BatteryAuthenticationStatusQuery => string.Empty;
        public static string BatteryCareFunctionQuery => string.Empty;
        public static string BatteryHealthManagerQuery => string.Empty;
        public static string BatteryLowTempQuery => string.Empty;
    }

    /// <summary>
    /// WMI places the Fusion battery source reads (root\wmi; the vendor class, method and
    /// properties are hidden with the encoded texts).
    /// </summary>
    public static class CoreConstants
    {
        public const string ROOT_WMI = @"root\wmi";
        public static string CLASS_ROM => string.Empty;
        public static string METHOD_GET => string.Empty;
        public static string PROPERTY_ACPOWERSTATUS => string.Empty;
        public static string PROPERTY_ADAPTIVEBATTERYOPTIMIZER => string.Empty;
        public static string PROPERTY_ADAPTIVEBATTERYOPTIMIZERSTATUS => string.Empty;
        public static string PROPERTY_BATTERYAUTHSTATUS => string.Empty;
        public static string PROPERTY_BATTERYCAREFUNCTION => string.Empty;
        public static string PROPERTY_BATTERYHEALTHMANAGERSTATUS => string.Empty;
        public static string PROPERTY_BATTERYLOWTEMP => string.Empty;
        public static string PROPERTY_EXTENDERADAPTIVEBATTERYSTATUS => string.Empty;
        public static string PROPERTY_EXTENDER_ADAPTIVEBATTERY => string.Empty;
    }
}

namespace Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.Diagnostics
{
    /// <summary>
    /// Messages and codes of the battery diagnostics. HPBAC0000_9Digit is the nine-digit
    /// all-pass code; BAC009970/71 are the adapter result codes.
    /// </summary>
    public static class Constants
    {
        public const string SPACE = " ";
        public const string HPBAC0000_9Digit = "000000000";
        public const string BAC009970 = "009970";
        public const string BAC009971 = "009971";
        public const string BAC0000_METHODSTART_MSG = "Method start: ";
        public const string BAC0000_METHODSTOP_MSG = "Method stop: ";
        public const string BAC0000_USER_CANCELLED = "Cancelled by the user";
        public const string BAC0000_ACADAPTER_ABORTED = "AC adapter test aborted";
        public const string BAC0000_ACADAPTER_DEVICENOTSUPPORTED = "AC adapter test: device not supported";
        public const string BAC0000_ACADAPTER_FAILURE = "AC adapter test failed";
        public const string BAC0000_ACADAPTER_SUCCESS = "AC adapter test passed";

        public enum FamilyType
        {
            Invalid = -1
        }
    }

    /// <summary>
    /// Names of the vendor BIOS WMI interface. They are hidden with the encoded texts, so each
    /// accessor returns an empty string.
    /// </summary>
    internal static class CynotroWmiStrings
    {
        internal static string cynotroWmiNamespace() => string.Empty;
        internal static string cynotroWmiNamespaceUnsupported() => string.Empty;
        internal static string cynotroBDataIn() => string.Empty;
        internal static string cynotroBIntM() => string.Empty;
        internal static string SelectAllStatement() => string.Empty;
        internal static string WqlEventQuery() => string.Empty;
        internal static string cynotroBiosInt80DataSize() => string.Empty;
        internal static string cynotroBiosInt80PlatformType() => string.Empty;
        internal static string cynotroBiosInt80SecEn() => string.Empty;
        internal static string cynotroBiosInt80UsuReq() => string.Empty;
        internal static string hpqbiosint80CommandType() => string.Empty;
        internal static string cynotroBiosInt81OutData() => string.Empty;
        internal static string cynotroBiosInt81SubReturnCode() => string.Empty;
        internal static string cynotroBiosInt81ValidationData() => string.Empty;
        internal static string cynotroBiosInt82OutData() => string.Empty;
        internal static string hpqbiosint82Data() => string.Empty;
        internal static string cynotroBiosInt83Data() => string.Empty;
        internal static string ConsoleWaitingStrings() => string.Empty;
        internal static string ConsoleWaitingStrings2() => string.Empty;
        internal static string ConsoleWaitingStrings3() => string.Empty;
        internal static string CynotroWmi25EventData() => string.Empty;
        internal static string WPAFWaitForXSeconds() => string.Empty;
    }

    /// <summary>
    /// Error codes of the new smart adapter troubleshooter, mapped to return codes by name.
    /// </summary>
    public enum SmartACNewTroubleshooterErrorCodes
    {
        ERR_SA_CANCELLED,
        ERR_SA_NOT_APPLICABLE
    }

    /// <summary>
    /// A vendor BIOS WMI call that returned no usable result.
    /// </summary>
    public class FailedWMICallException : Exception
    {
        public cynotroWMI.Command Command { get; }
        public byte CommandType { get; }
        public List<byte> Input { get; }
        public cynotroWMI.ReturnSize OutputSize { get; }

        public FailedWMICallException(cynotroWMI.Command command, byte commandType, List<byte> input, cynotroWMI.ReturnSize outputSize)
            : base($"WMI call {command} type {commandType} failed")
        {
            Command = command;
            CommandType = commandType;
            Input = input;
            OutputSize = outputSize;
        }
    }

    /// <summary>
    /// The vendor BIOS WMI namespace is missing on this system.
    /// </summary>
    public class InvalidCynotroWMINameSpaceException : FailedWMICallException
    {
        public InvalidCynotroWMINameSpaceException(cynotroWMI.Command command, byte commandType, List<byte> input, cynotroWMI.ReturnSize outputSize)
            : base(command, commandType, input, outputSize)
        {
        }
    }
}
