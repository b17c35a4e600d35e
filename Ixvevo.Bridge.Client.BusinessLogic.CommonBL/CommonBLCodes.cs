namespace Ixvevo.Bridge.Client.BusinessLogic.CommonBL
{
    /// <summary>
    /// Status codes of a task response that did not run normally.
    /// </summary>
    public enum StatusCode
    {
        NotRunning = -2,
        DIAG_FAIL_RETURN = -1,
        RUN_5_DR_MARKET_ADAPTER_RESULT = 5
    }

    /// <summary>
    /// Error codes of the WMI calls.
    /// </summary>
    public enum WMICErrorCode
    {
        UnkownError = -1
    }

    /// <summary>
    /// Numeric constants shared by the mappers.
    /// </summary>
    public static class ConstantUtils
    {
        public static class Numeric
        {
            public const int ReturnCodeValueMinusOne = -1;
            public const int UInt32Zero = 0;
        }
    }

    /// <summary>
    /// Severity steps of a return code; a severity below eComplete is a completed (passed) run.
    /// </summary>
    public enum Severity
    {
        eComplete = 2
    }

    /// <summary>
    /// Result severities reported by third-party (TPA) tests.
    /// </summary>
    public static class CDXLogCode
    {
        public const int HP_CDX_TPA_INFO_PASS_FAIL_NOT_AVAILABLE = 1;
        public const int HP_CDX_TPA_INFO_TEST_MANUAL_PASSED = 2;
        public const int HP_CDX_TPA_INFO_TEST_MANUAL_FAILED = 3;
        public const int HP_CDX_TPA_INFO_TEST_NOT_AVAILABLE = 4;
        public const int HP_CDX_TPA_INFO_TEST_TIMEOUT = 5;
        public const int HP_CDX_TPA_INFO_TEST_WAIVED = 6;
        public const int HP_CDX_TPA_ERROR_TEST_FAILED = 7;
        public const int HP_CDX_TPA_ERROR_TEST_MANUAL_SKIPPED = 8;
        public const int HP_CDX_TPA_ERROR_TEST_EXECUTION_ABORTED = 9;
    }

    /// <summary>
    /// Local codes of the utilities' log events.
    /// </summary>
    public enum UTILITIES_LOG_EVENTS
    {
        NOTIFICATION_EVENT = 55900,
        ENCODE_SERIAL_NUMBER = 55901,
        DECODE_SERIAL_NUMBER = 55902,
        DIAGNOSTICS_STRING = 55903,
        DIAGNOSTICS_COMPLETE_TASK = 55904
    }

    /// <summary>
    /// Local return codes of the common business logic.
    /// </summary>
    public enum CDXRTNCODE
    {
        CIBASE_PERFORM_REQUEST = 55800
    }
}
