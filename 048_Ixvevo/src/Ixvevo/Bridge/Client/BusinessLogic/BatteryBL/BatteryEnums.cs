using Newtonsoft.Json;
using Newtonsoft.Json.Converters;


namespace Ixvevo.Bridge.Client.BusinessLogic.BatteryBL
{
    public enum BatteryTroubleshooterType
    {
        Undefined,
        Automatic,          // Automatic 
        HelpPage,           // URL to help page
        UserInput           // Prompt info and get step result and issue fix results from user
    }

    public enum BatteryStatusId
    {
        /// <summary>
        /// Undefined is -1 so that NoIssuesDetected starts at 0; inserting a member shifts every
        /// later value.
        /// </summary>
        Undefined = -1,
        NoIssuesDetected,   // No issues detected
        IssueDetected,      // Issue detected
        IssueFixed,         // Issue fixed
        IssueNotFixed,      // Issue not fixed
        FixNotRun,          // Fix not run
        DiagnosticNotRun,   // Diagnostic not run
        DiagnosticWarning,  // Diagnostic warning i.e. xxx not charging we have no way of knowing if that xxx issue is truly an issue of expected behavior
        DiagnosticSoftwareError, // Diagnostic software error
        CalibrationNeeded,
        Failure
    }

    /// <summary>
    /// StringEnumConverter writes these as names, so renaming a member changes the JSON text it
    /// produces and expects.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum WinDiagsBatteryTestId    // The id can be found under each test in the winDiags.json file.
    {
        /// <summary>
        /// Values must match the test ids used by the diagnostics data, not an ordinal.
        /// </summary>
        BatteryTest = 4,
        AcAdapterTest = 27,
        /// <summary>
        /// Shares 27 with AcAdapterTest, so the two are the same value and cannot be told apart
        /// once parsed or compared.
        /// </summary>
        SmartAcAdapterTest = 27
    }

    public enum WinDiagsTestType
    {
        Battery
    }

    public enum ChargingStateEnum
    {
        UNKNOWN = 0x00,
        CHARGING = 0x01,
        DISCHARGING = 0x02,
        IDLE = 0x03
    }

    public enum AdapterStateEnum
    {
        /// <summary>
        /// Values are raw state codes; 0x07 is not defined, so a cast from 7 yields an unnamed
        /// value.
        /// </summary>
        CHARGING = 0x00,
        CHARGING_BELOW_REQUIREMENT = 0x01, //Yellow
        CONNECTED_MEETS_REQUIREMENT = 0x02, //Green
        TOO_SMALL = 0x03, //Yellow
        IDLE_CONNECTED_BELOW_75 = 0x04,
        CONNECTED_DISCHARGING_BELOW_75 = 0x05,
        POWER_OFFLINE = 0x06,
        WAITING_FOR_DETECTION = 0x08,
        CONNECTED_NOT_FUNCTIONING = 0x09,//Yellow
        IDLE_CONNECTED_ABOVE_75 = 0x0A,
        NOT_HP_GENUINE = 0x0B
    }

    public enum SmartAdapterStateEnum
    {
        NO_SUPPORT = 0x00,
        MEETS_REQUIREMENT = 0x01, //Green
        BELOW_REQUIREMENT = 0x02, //Yellow
        TOO_SMALL = 0x03, //Yellow
        NOT_FUNCTIONING = 0x04, //Yellow
        UNDEFINED = 0x05
    }

    /// <summary>
    /// Order sets severity, from least severe at 0 upward; reordering changes every comparison.
    /// </summary>
    public enum LoggingSeverity
    {
        debug3,
        debug2,
        debug1,
        test3,
        test2,
        test1,
        normal,
        notification,
        warning,
        error,
        critical,
        console
    }
    
    /// <summary>
    /// Values are fixed codes; Cancel sits between Pass and Fail, so ordering does not mean
    /// severity.
    /// </summary>
    public enum ResultEnum
    {
        Inconclusive = 0x00,
        Pass = 0x01,
        Cancel = 0x02,
        Fail = 0x03,
    }
}
