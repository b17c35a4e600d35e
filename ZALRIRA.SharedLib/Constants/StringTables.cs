namespace ZALRIRA.SharedLib
{
    /// <summary>
    /// The assembly's table of language codes and web addresses; its data is not in the repo, so
    /// every member is empty. The three codes used together as switch labels in NumeralHelpers
    /// need distinct constants: they get private-use characters that match no culture name.
    /// </summary>
    internal static class Az
    {
        internal const string AR = "\uE000";
        internal const string AR_AE = "\uE001";
        internal const string DE_DE = "";
        internal const string EN_US = "";
        internal const string ES_419 = "";
        internal const string ES_ES = "";
        internal const string FA = "\uE002";
        internal const string FR_CA = "";
        internal const string FR_FR = "";
        internal const string HTTPS_COLON_DOUBLESLASH_COMMUNITY_DOT_HP_DOT_COM_SLASH_T5_SLASH_OPERATING_SYSTEMS_SUBJECT_SLASH_BD_SURFACE_DISPLAY_PC_OS_DISCUSSION_CRD_GROUPID_854 = "";
        internal const string HTTPS_COLON_DOUBLESLASH_CTS_DOT_HPCONNECTED_DOT_COM_PORTAL_SLASH_ = "";
        internal const string HTTPS_COLON_DOUBLESLASH_DOC_WITH_YOU_DOT_HP_DOT_COM_SLASH_PAGE_HP_NOTEBOOK_PCS_USING_THE_TOUCHPAD_SLASH_CLICK_PAD_ = "";
        internal const string HTTPS_COLON_DOUBLESLASH_DORLABEX_CO_SLASH_EN_US_SLASH = "";
        internal const string HTTPS_COLON_DOUBLESLASH_HP_SLASH_COM_SLASH_US_EN_SLASH_CONTACT_US_SLASH = "";
        internal const string HTTPS_COLON_DOUBLESLASH_STORE_DOT_HP_DOT_COM_SLASH_JOINTSUPPORT_HTML = "";
        internal const string HTTPS_COLON_DOUBLESLASH_STORE_DOT_HP_DOT_COM_US_EN_SEARCH_Q_0B_1 = "";
        internal const string HTTPS_COLON_DOUBLESLASH_SUPPORT_ACCESSORIES_HP_DOT_COM_EN_SOFTWARE_AND_DRIVERS_KBM_ONLINE_SUPPORT_TROUBLESHOOTING_WIRELESS_USB_MOUSES_HTML = "";
        internal const string HTTPS_COLON_DOUBLESLASH_SUPPORT_DOT_HP_DOT_COM_SLASH_US_EN_SEARCH_ALGO = "";
        internal const string HTTPS_COLON_DOUBLESLASH_WWW_DOT_HP_DOT_COM_SHIS_SUPPORT = "";
        internal const string HTTPS_COLON_DOUBLESLASH_WWW_DOT_HP_DOT_COM_SLASH_US_EN_ONLINEESUPPORT_DEFAULT_HTML = "";
        internal const string HTTPS_COLON_DOUBLESLASH_WWW_DOT_HP_DOT_COM_SLASH_US_EN_ONLINEESUPPORT_TROUBLESHOOTING_AUDIO_MICROPHONE_ISSUES_HTML = "";
        internal const string HTTPS_COLON_DOUBLESLASH_WWW_DOT_HP_DOT_COM_SLASH_US_EN_ONLINEESUPPORT_TROUBLESHOOTING_AUDIO_NO_OUTPUT_HTML = "";
        internal const string HTTPS_COLON_DOUBLESLASH_WWW_DOT_HP_DOT_COM_SLASH_US_EN_ONLINEESUPPORT_TROUBLESHOOTING_KEYBOARD_ISSUES_HTML = "";
        internal const string HTTPS_COLON_DOUBLESLASH_WWW_DOT_HP_DOT_COM_SLASH_US_EN_ONLINEESUPPORT_TROUBLESHOOTING_USB_ISSUES_HTML = "";
        internal const string HTTPS_COLON_DOUBLESLASH_WWW_DOT_HP_DOT_COM_SLASH_US_EN_ONLINEESUPPORT_TROUBLESHOOTING_WEBCAM_ISSUES_HTML = "";
        internal const string HTTPS_COLON_DOUBLESLASH_WWW_DOT_HP_DOT_COM_SLASH_US_EN_ONLINEESUPPORT_TROUBLESHOOTING_WIRED_KEYBOARD_ISSUES_HTML = "";
        internal const string HTTPS_COLON_DOUBLESLASH_WWW_DOT_HP_DOT_COM_SLASH_US_EN_SLASH_CGI_BIN_ECARP_SLASH_NCP_SLASH_STANDARD_SLASH_INITIALIZE_CUSTOMER_CARE_SERVICE_SLASH_VENDOR_RV_HP = "";
        internal const string HTTPS_COLON_DOUBLESLASH_WWW_DOT_HP_DOT_COM_SLASH_US_EN_SLASH_CONTACT_US_DOT_HTML = "";
        internal const string HTTPS_COLON_DOUBLESLASH_WWW_DOT_HP_DOT_COM_SLASH_US_EN_SLASH_VENDOR_HPID_USER_PROFILE_HTML = "";
        internal const string HTTPS_COLON_DOUBLESLASH_WWW_DOT_HP_DOT_COM_SLASH_US_EN_SMB_COMPUTERS_WORK_PCS_EVOLUTION_TROUBLESHOOTING_WIRELESS_KEYBOARD_AND_MOUSE_CONNECTION_ISSUES_HTML = "";
        internal const string HTTPS_COLON_DOUBLESLASH_WWW_DOT_HP_DOT_COM_SLASH_US_EN_VENDOR_HPID_REGISTER_DEVICE_HTML = "";
        internal const string HTTPS_COLON_DOUBLESLASH_WWW_DOT_HP_DOT_COM_SUPPORT_AP_PRIVACY = "";
        internal const string HTTPS_COLON_DOUBLESLASH_WWW_DOT_HP_DOT_COM_US_EN_ONLINEESUPPORT_TROUBLESHOOTING_MOUSE_ISSUES_HTML = "";
        internal const string HTTPS_COLON_DOUBLESLASH_WWW_DOT_HP_DOT_COM_US_EN_ONLINEESUPPORT_TROUBLESHOOTING_VIDEO_ISSUES_HTML = "";
        internal const string HTTPS_COLON_DOUBLESLASH_WWW_DOT_HP_DOT_COM_US_EN_SEARCH_0B = "";
        internal const string HTTPS_COLON_DOUBLESLASH_WWW_DOT_HP_DOT_COM_US_EN_SMB_COMPUTERS_WORK_PCS_EVOLUTION_TROUBLESHOOTING_WIRELESS_KEYBOARD_AND_MOUSE_CONNECTION_ISSUES_HTML = "";
        internal const string HTTPS_COLON_DOUBLESLASH_WWW_DOT_MY_DOT_COMPLIANT_DOT_CO_DOT_KR_SLASH_HP_SVCLOCATION_DO = "";
        internal const string IT_IT = "";
        internal const string JA_JP = "";
        internal const string KO_KR = "";
        internal const string PL_PL = "";
        internal const string PT_BR = "";
        internal const string QUESTION_MARK = "";
        internal const string QUESTION_MARK_LOCALE_EQUALS = "";
        internal const string START_BROWSER_ARGUMENTS_PREFIX = "";
        internal const string START_BROWSER_ARGUMENTS_SUFFIX = "";
        internal const string START_BROWSER_FILE_NAME = "";
        internal const string TH_TH = "";
        internal const string UNDERSCORE = "";
        internal const string USE_METHOD_POP_PRODUCT_SUPPORT_PAGE = "";
        internal const string USE_METHOD_POP_WEB_PAGE_VIRTUAL_AGENT = "";
        internal const string XX_XX = "";
        internal const string ZH_CN = "";
        internal const string ZH_TW = "";
    }

    /// <summary>
    /// Resource texts of the scheduled scans (names double as localizer keys); the resource data
    /// is not in the repo, so every entry is empty.
    /// </summary>
    internal static class RezStrings
    {
        internal static string ManageScansNoTaskFoundFastScan => string.Empty;
        internal static string ManageScansNoTaskFoundGenericScan => string.Empty;
        internal static string RunPeriodicBatteryDiagnostics => string.Empty;
        internal static string RunPeriodicSmartDiagnostics => string.Empty;
        internal static string RunPeriodicSystemDiagnostic => string.Empty;
        internal static string TaskSchedulingFailureBridgeIssue => string.Empty;
        internal static string TaskSchedulingFailureDatabaseIssue => string.Empty;
        internal static string TaskSchedulingFailureUnknownTaskType => string.Empty;
    }

    /// <summary>
    /// Resource texts of the tool group buttons; the resource data is not in the repo, so every
    /// entry is empty.
    /// </summary>
    internal static class LangResources
    {
        internal static string ToolGroupButton_BaseCheckAndErasing => string.Empty;
        internal static string ToolGroupButton_DataSanitization => string.Empty;
        internal static string ToolGroupButton_DataTransfer => string.Empty;
        internal static string ToolGroupButton_DeviceCare => string.Empty;
        internal static string ToolGroupButton_DeviceCheckExtended => string.Empty;
        internal static string ToolGroupButton_Restart => string.Empty;
        internal static string ToolGroupButton_SystemExtensiveTest => string.Empty;
        internal static string ToolGroupButton_SystemFastTest => string.Empty;
    }

    /// <summary>
    /// Fill-in values of the support link template; their data is not in the repo, so every entry
    /// is empty.
    /// </summary>
    internal static class ConstantStrings
    {
        internal static string _BlankDiagVersion => string.Empty;
        internal static string _BlankOSBuild => string.Empty;
        internal static string _BlankOSVersion => string.Empty;
        internal static string _OriginDesktopZALRIRADiag => string.Empty;
    }
}

namespace ea
{
    /// <summary>
    /// Obfuscated string table of the assembly (property names, prompt defaults); the class and
    /// its data are not in the repo, so every accessor returns an empty string.
    /// </summary>
    internal static class fi
    {
        internal static string O() => string.Empty;
        internal static string Cd() => string.Empty;
        internal static string CE() => string.Empty;
        internal static string Ce() => string.Empty;
        internal static string CF() => string.Empty;
        internal static string Cf() => string.Empty;
    }
}
