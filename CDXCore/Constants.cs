namespace CDXCore
{
    /// <summary>
    /// Names and texts shared by the diagnostics.
    /// </summary>
    public static class CommonConstants
    {
        public const string EmptyString = "";
        public const string DEF_DUMMY_STR = "NA";
        public const string BEGIN = "Begin";
        public const string COMPLETED = "Completed";
        public const string ABORTED = "Aborted";
        public const string TEST_RUNNING = "Running";
        public const string USER_CANCELLED = "Cancelled by the user";
        public const string CANCELLED_BY_THE_USER_FAILURE_ID = "CANCELLED";
        public const string DRIVE_HEALTH_NO_DEVICES_AVAIABLE = "No drives available";
        public const string EVENT_NEW_SMART = "SMART";
        public const string CDX_SDK_RETURN_CODE_XML_NAME = "ReturnCode";
        public const string CDX_SYS_CODE_SPLITTER = "_";
        public const string CONST_TASK_ID = "TaskID";
        public const string CONST_TASK_NAME = "TaskName";
        public const string ADAPTER_WMI_INDEX_DISPLAYNAME = "Index";
        public const string HPVendorStr = "HP";
        public const string Windows11 = "Windows 11";
        public const string WindowsProductName = "ProductName";
        public const string IPV4Pattern = @"^((25[0-5]|2[0-4]\d|1\d\d|[1-9]?\d)\.){3}(25[0-5]|2[0-4]\d|1\d\d|[1-9]?\d)$";
        public const string IPV6Pattern = @"^(([0-9a-fA-F]{1,4}:){7}[0-9a-fA-F]{1,4}|(([0-9a-fA-F]{1,4}:){0,7}[0-9a-fA-F]{0,4})?::(([0-9a-fA-F]{1,4}:){0,7}[0-9a-fA-F]{0,4})?)$";
    }

    /// <summary>
    /// Log texts of the diagnostics.
    /// </summary>
    public static class LogUtils
    {
        public static class SSIMessages
        {
            public const string Start = "SMART health status diagnostic started";
            public const string NoDevices = "No drives found";
            public const string NoDriveHandle = "The drive has no handle";
            public const string NoDriveType = "The drive type is unknown";
            public const string CheckingSMARTFlags = "Checking SMART flags";
            public const string CheckingResult = "Checking the result";
            public const string DriveWarning = "The drive reports a warning";
            public const string DriveWarningCheckException = "Checking the drive warning failed: ";
            public const string UserCancelled = "Cancelled by the user";
            public const string EventWritten = "Event written";
            public const string EventWriteFailure = "Writing the event failed: ";
        }
    }
}
