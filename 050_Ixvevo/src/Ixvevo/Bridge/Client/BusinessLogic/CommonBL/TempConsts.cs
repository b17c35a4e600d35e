namespace Ixvevo.Bridge.Client.BusinessLogic.CommonBL
{
    /// <summary>
    /// Defines temporary strings for use until dependent strings are defined in stringTables.xml (see V3 Doc 2.2.5.5 CdxStringTable STRING TABLES) 
    /// </summary>
    public class TempConsts
    {
        #region Request Consts
        /// <summary>
        /// CDXRequestType request.data value for "compare different device lists"
        /// </summary>
        public const string CDX_DATA_CONTRACT_FIELD_BYPASS = "bypass";
        #endregion

        #region UIREndType Consts (See V3 5.4.5 UIREnd)
        /// <summary>
        /// CDXUIEndType uiEnd.uiEndType value for a "button" response and corresponding UI
        /// </summary>
        public const string CDX_UIREND_TYPE_BUTTON = "button";
        /// <summary>
        /// CDXUIEndType uiEnd.uiEndType value for a "show" response and corresponding UI
        /// </summary>
        public const string CDX_UIREND_TYPE_SHOW = "show";
        /// <summary>
        /// CDXUIEndType uiEnd.uiEndType value for a "wait" response and corresponding UI
        /// </summary>
        public const string CDX_UIREND_TYPE_WAIT = "wait";
        /// <summary>
        /// CDXUIEndType uiEnd.uiEndType value for a "continue" response and corresponding UI
        /// </summary>
        public const string CDX_UIREND_TYPE_CONTINUE = "continue";
        #endregion

        #region UIREndAction Consts
        /// <summary>
        /// CDXUIEndType uiEnd.uiEndAction value prefix for a solution, e.g. "solution:reboot"
        /// </summary>
        public const string CDX_UIREND_ACTION_PREFIX_SOLUTION = "solution:";
        /// <summary>
        /// CDXUIEndType uiEnd.uiEndAction value prefix for a response, e.g. "response:onbattery"
        /// </summary>
        public const string CDX_UIREND_ACTION_PREFIX_RESPONSE = "response:";
        #endregion

        #region UIREndLabel Consts
        /// <summary>
        /// CDXUIEndType uiEnd.uiEndLabel value for a "OK" button response
        /// </summary>
        public const string CDX_UIREND_LABEL_BUTTON_OK = "Info_OK";
        /// <summary>
        /// CDXUIEndType uiEnd.uiEndLabel value for a "Yes" button response
        /// </summary>
        public const string CDX_UIREND_LABEL_BUTTON_YES = "Info_Yes";
        /// <summary>
        /// CDXUIEndType uiEnd.uiEndLabel value for a "No" button response
        /// </summary>
        public const string CDX_UIREND_LABEL_BUTTON_NO = "Info_No";
        /// <summary>
        /// CDXUIEndType uiEnd.uiEndLabel value for a "Cancel" button response
        /// </summary>
        public const string CDX_UIREND_LABEL_BUTTON_CANCEL = "Info_Cancel";
        /// <summary>
        /// CDXUIEndType uiEnd.uiEndLabel value for an "Agree" button response
        /// </summary>
        public const string CDX_UIREND_LABEL_BUTTON_AGREE = "Info_Agree";
        /// <summary>
        /// CDXUIEndType uiEnd.uiEndLabel value for a "Disagree" button response
        /// </summary>
        public const string CDX_UIREND_LABEL_BUTTON_DISAGREE = "Info_Disagree";
        #endregion

        #region UIREndLabel Convenience Consts: start/end progress

        /// <summary>
        /// CDXUIEndType uiEnd.uiEndLabel value for a "start of progress" response; an added label to make it quick and easy to process UI progress
        /// </summary>
        public const string CDX_UIREND_LABEL_START_PROGRESS = "start_progress";
        /// <summary>
        /// CDXUIEndType uiEnd.uiEndLabel value for a "end of progress" response; an added label to make it quick and easy to process UI progress
        /// </summary>
        public const string CDX_UIREND_LABEL_END_PROGRESS = "end_progress";

        #endregion


        #region Applicability Rule (AR) Consts: Start

        /// <summary>
        /// The applicability rule name for <b>no other task</b> can be executing on the device while running the current diagnostic task.
        /// </summary>
        public const string AR_OTHER_DIAGS_EXECUTING_NOT_ALLOWED = "OtherDiagsExecutingNotAllowed";


        /// <summary>
        /// The applicability rule name for <b>Other tasks</b> are allowed to be executing on the device while running the current diagnostic task.
        /// </summary>
        public const string AR_OTHER_DIAGS_EXECUTING_LIST_ALLOWED = "OtherDiagsExecutingListAllowed";


        /// <summary>
        /// The applicability rule name for <b>Other tasks</b> are not allowed to be executing on the device while running the current diagnostic task.
        /// </summary>
        public const string AR_OTHER_DIAGS_EXECUTING_LIST_NOT_ALLOWED = "OtherDiagsExecutingListNotAllowed";


        /// <summary>
        /// The applicability rule name for the current task <b>any duplication in both task list and task list on the device</b> are allowed. 
        /// For example, multiple same diagnostic are allowed to be executing on the system.
        /// </summary>
        public const string AR_DUPLICATION_ALLOWED = "DuplicationAllowed";

        /// <summary>
        /// The applicability rule name for <b>no duplication</b> are allowed on the current device while running the current diagnostic task.
        /// For example, same diagnostic currently in the devices list for this diagnostic may not be executing on the system
        /// </summary>
        public const string AR_DUPLICATION_NOT_ALLOWED = "DuplicationNotAllowed";



        /// <summary>
        /// The applicability rule name for <b>no duplication</b> on the same device while running the current diagnostic task.
        /// For example, same diagnostic currently in the devices list for this diagnostic may not be executing on the system
        /// only if they are part of the same device list.
        /// </summary>
        public const string AR_DUPLICATION_NOT_ALLOWED_ON_SAME_DEVICE = "DuplicationNotAllowedOnSameDevice";


        /// <summary>
        /// The applicability rule name for <b>no duplication on device list </b> are allowed on the device while running the current diagnostic task.
        /// For example, same diagnostic on the device within the list may have multiple instances executing.
        /// </summary>
        public const string AR_DUPLICATION_NOT_ALLOWED_ON_DEVICE_LIST = "DuplicationNotAllowedOnDeviceList";


        /// <summary>
        /// The applicability rule name for <b>duplication on device list </b> are allowed on the device while running the current diagnostic task.
        /// For example, same diagnostic on the device within the list may have multiple instances executing.
        /// </summary>
        public const string AR_DUPLICATION_ALLOWED_ON_DEVICE_LIST = "DuplicationAllowedOnDeviceList";


        /// <summary>
        /// The applicability rule name for <b>no duplication</b> on the same Software implementation.
        /// For example, same diagnostic currently in the devices list for this diagnostic may not be executing on the system
        /// only if they are part of the same device list.
        /// </summary>
        public const string AR_DUPLICATION_NOT_ALLOWED_ON_SAME_SOFTWARE = "DuplicationNotAllowedOnSameSoftware";


        /// <summary>
        /// The applicability rule name for <b>no duplication on device list </b> are allowed to be executing on the device while running the current diagnostic task.
        /// For example, same diagnostic on the device within the list may have multiple instances executing.
        /// </summary>
        public const string AR_DUPLICATION_NOT_ALLOWED_ON_SOFTWARE_LIST = "DuplicationNotAllowedOnSoftwareList";


        /// <summary>
        /// The applicability rule name for <b>duplication on device list </b> are allowed to be executing on the device while running the current diagnostic task.
        /// For example, same diagnostic on the device within the list may have multiple instances executing.
        /// </summary>
        public const string AR_DUPLICATION_ALLOWED_ON_SOFTWARE_LIST = "DuplicationAllowedOnSoftwareList";


        /// <summary>
        /// The applicability rule name for <b> no other tasks</b> are allowed to be executing in general on device whose diagnostic or task is exeucing.
        /// </summary>
        public const string AR_OTHER_TASKS_IN_DIAG_EXECUTING_NOT_ALLOWED = "OtherTasksInDiagExecutingNotAllowed";


        /// <summary>
        /// The applicability rule name for <b>other tasks</b> are allowed to be executing on the device while running the current diagnostic task.
        /// For example, other tasks currently in the devices list for this diagnostic may be or may not be executing on the system.
        /// </summary>
        public const string AR_OTHER_TASKS_IN_DIAG_EXECUTING_LIST_ALLOWED = "OtherTasksInDiagExecutingListAllowed";


        /// <summary>
        /// The applicability rule name for <b>other task</b> are not allowed to be executing on the device while running the current diagnostic task.
        /// For example, other tasks currently in the devices list for this diagnostic may no be executing on the system.
        /// </summary>
        public const string AR_OTHER_TASKS_IN_DIAG_EXECUTING_LIST_NOT_ALLOWED = "OtherTasksInDiagExecutingListNotAllowed";


        #endregion
    }
}
