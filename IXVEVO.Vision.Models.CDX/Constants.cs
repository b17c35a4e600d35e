namespace IXVEVO.Vision.Models.CDX
{
    // Names of the contract's states, statuses, results, components, UI parameter types, labels
    // and device property labels. Their texts did not come with the program (the callers' own
    // texts are kept in encoded string tables); they stay empty here.

    public static class DIAG_STATE
    {
        public const string DETECT_STARTING = "";
        public const string WAITING = "";
        public const string INTERNAL_ERROR = "";
    }

    public static class DIAG_STATUS
    {
        public const string STARTING = "";
    }

    public static class DIAG_RESULT
    {
        public const string INVALID = "";
        public const string UNDETERMINED = "";
    }

    public static class DIAG_CMPNT_TYPE
    {
        public const string DIAG_CMPNT_1A = "";
    }

    public static class Components
    {
        public const string STORAGE = "";
    }

    public static class TYPE
    {
        public const string ACTION = "";
    }

    public static class Labels
    {
        public const string USER_APPROVE_ACTION = "";
        public const string USER_DECLINE_ACTION = "";
    }

    /// <summary>
    /// The UI request and action names of UIRender.
    /// </summary>
    public static class UIRendering
    {
        public const string USER_APPROVAL = UIRender.USER_APPROVAL;
        public const string USER_APPROVE_ACTION = UIRender.USER_APPROVE_ACTION;
        public const string USER_DECLINE_ACTION = UIRender.USER_DECLINE_ACTION;
    }

    public static class DevPropertyLabels
    {
        public const string PROPERTY_DRIVE_TYPE = "";
        public const string PROPERTY_DST_ALL_LBL = "";
        public const string PROPERTY_GET_LONG_TEST_MINUTES = "";
        public const string PROPERTY_GET_QUICK_DST_STATUS = "";
        public const string PROPERTY_GET_SHORT_TEST_MINUTES = "";
        public const string PROPERTY_GLTEST_STATUS = "";
        public const string PROPERTY_IN_ACTIVE_LBL = "";
        public const string PROPERTY_NVME_GLTEST_STATUS = "";
    }
}
