/*
 * Shared integer-backed enums for diagnostic modules, results, execution state, logging,
 * return-code severity, solution kinds and status ids. Some enums give two names to one value, so
 * switches and ToString see only the number. Others keep near-synonyms, such as Completed and
 * Success, as separate values.
 */
namespace Ixvevo.Bridge.Client.BusinessLogic.CommonBL
{
    using System;

    /// <summary>
    /// Enumerations defined to support Fusion CDX Common Business Logic and Utility Assemblies
    /// </summary>
    
    public enum DiagnosticModule
        : int
    {
        Audio = 0,
        Battery = 1,
        Performance = 2,
        Video = 3,
        Camera = 4,
        CPU = 5,
        Storage = 6,
        Motherboard = 7,
        Network = 8,
        HID = 9,
        OperatingSystem = 10,
        Driver = 11,
        Undefined = 12,
        BusinessLogic = 13,
        /// <summary>
        /// CPU (5), CPU_Module (14) and Cpu (15) are distinct values, so a test for one of them
        /// does not match the other two.
        /// </summary>
        CPU_Module = 14,
        Cpu = 15,
        CDXBL = 16,
        ConnectivityIncident = 17,
        CDX = 18,
        StorageBL = 19,
        YODA = 20
    };

    public enum DiagnosticResultCode
        : int
    {
        /// <summary>
        /// No member is zero, so default(DiagnosticResultCode) is an unnamed value rather than
        /// Undefined (-1).
        /// </summary>
        Undefined = -1,
        FusionNotRunning = 1,
        FusionTooOld = 6,
        FusionVision3rdPartyDefect = 7
    };

    public enum DiagnosticType
        : int
    {
        Hardware = 0,
        Software = 1
    };

    
    public enum ExcecutionState
        : int
    {
        Undefined = -1,
        NotStarted = 0,
        Running = 1,
        Completed = 2,
        Failed = 3,
        Cancelled = 4,
        Aborted = 5,
        Success = 6
    };

    public enum LoggingSeverity
        : int
    {
        /// <summary>
        /// Values rise in declaration order from debug3 at 0 to console at 11, so a threshold test
        /// such as level &gt;= warning keeps warning, error, critical and console.
        /// </summary>
        debug3 = 0,
        debug2 = 1,
        debug1 = 2,
        test3 = 3,
        test2 = 4,
        test1 = 5,
        normal = 6,
        notification = 7,
        warning = 8,
        error = 9,
        critical = 10,
        console = 11
    };

    public enum OverallResult
        : int
    {
        Successful = 0,
        Fail = 1,
        CompletedWithErrors = 2,
        Cancelled = 3
    };

    /// <summary>
    /// Because the aliases share values, Enum.ToString on 4 may return Notify, FixSucceeded,
    /// Information or Informational, so compare values rather than names.
    /// </summary>
    public enum ReturnCodeSeverity
        : int
    {
        Undefined = -1,
        Unused = 0,
        Console = 1,
        Pass = 2,
        Test = 3,
        Notify = 4,
        Debug = 5,
        Reserved = 6,
        Warning = 7,
        Error = 8,
        Critical = 9,
        // Names other modules use for the same single-digit severities (BuildBusinessLogicCode
        // needs one digit).
        NoErrorsDetected = Pass,
        FixSucceeded = Notify,
        Information = Notify,
        Fixable = Warning,
        WARNING_CODE = Warning,
        WARNING_HIGH = Warning,
        FixFailed = Error,
        ERROR_LOW = Error,
        ERROR_MEDIUM = Error,
        LoggedError = Error,
        Major = Error,
        Minor = Warning,
        Informational = Notify,
        Fatal = Critical
    };

    public enum SolutionType
        :int
    {
        Undefined = -1,
        Automatic = 0,
        Interactive = 1,
        HelpArticle = 2,
        no_solutions = 3,
        ANY = 4,
        None = 5,
        Unknown = 6,
        NotSupported = 7,
        /// <summary>
        /// NONE is an alias for None (5), while no_solutions (3) and NA (8) are separate values.
        /// </summary>
        NONE = None,
        NA = 8,
        Invalid = 9
    };

    public enum StatusId
        : int
    {
        Undefined = -1,
        NoIssuesDetected = 0,
        IssueDetected = 1,
        IssueFixed = 2,
        IssueNotFixed = 3,
        FixNotRun = 4,
        DiagnosticNotRun = 5,
        Pass = 6,
        Fail = 7,
        Cancel = 8,
        Information = 9,
        Warning = 10,
        Error = 11,
        /// <summary>
        /// NotRun and DiagnosticNotRun are the same value, 5.
        /// </summary>
        NotRun = DiagnosticNotRun
    };
}
