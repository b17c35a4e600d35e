namespace CDXCore
{
    /// <summary>
    /// Status of a task or diagnostic result. The spellings of the different diagnostics name the
    /// same states.
    /// </summary>
    public enum StatusId
    {
        Undefined = -1,
        Passed = 0, Pass = 0, PASS = 0, Success = 0, STATUSID_SUCCESS = 0, NoIssuesDetected = 0, Green = 0, Normal = 0,
        ModuleTestResultAllTestsPass = 0, Completed = 0, Complete = 0,
        Failed = 1, Fail = 1, FAIL = 1, Failure = 1, FailedGeneric = 1, ResultFailure = 1, DiagFail = 1, Red = 1,
        IssueDetected = 1, ModuleTestResultNotAllTestsPass = 1, FailZero = 1, SCALING_FAIL = 1, STRESS_FAIL = 1, HEAT_FAIL = 1,
        FatalError = 1, Fatal = 1,
        Warning = 2, STATUSID_WARNING = 2, Degraded = 2, Yellow = 2, FailSecond = 2, ModuleTestGeneralError = 2,
        Cancelled = 3, Cancel = 3, Canceled = 3, OperationCancelled = 3, DiagTests_Cancelled = 3,
        Aborted = 4, ABORT = 4, DiagTests_Aborted = 4,
        Error = 5, STATUSID_ERROR = 5, SystemFailure = 5, CriticalError = 5, ImplementationError = 5, CorruptedTestState = 5, Problem = 5,
        Skipped = 6, NotPerformed = 6, NotExecuted = 6,
        NotApplicable = 7, NOT_APPLICABLE = 7, NA = 7, NotSupported = 7,
        Incomplete = 8, INCOMPLETED = 8,
        Info = 9, STATUSID_INFO = 9, DevicesFound = 9,
        InvalidInput = 10, ResultInvalid = 10, ResultInconclusive = 11, NoValue = 12, CLOSED = 13
    }

    /// <summary>
    /// Result of an operation such as writing an event.
    /// </summary>
    /// <summary>
    /// Kind of device a diagnostic runs on; compared by name with IDevice.Type and the drive type.
    /// </summary>
    public enum DeviceType
    {
        Ethernet,
        Wireless,
        Wlan,
        WiredLan,
        Wired,
        NVMe,
        ETHERNET,
        WIRELESS
    }

    public enum OverallResult
    {
        Successful = 0,
        Failed = 1
    }


    public static class OverallResultExtensions
    {
        extension(OverallResult result)
        {
            /// <summary>
            /// True when the result is Successful.
            /// </summary>
            public bool IsSuccess => result == OverallResult.Successful;
        }
    }
}
