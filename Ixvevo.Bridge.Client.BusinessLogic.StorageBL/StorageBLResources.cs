namespace Ixvevo.Bridge.Client.BusinessLogic.StorageBL
{
    /// <summary>
    /// Debug log texts of the storage diagnostics.
    /// </summary>
    public static class DebugMessagesEN
    {
        public const string MSL001 = "Msl001";
        public const string MSL002 = "Msl002";
        public const string MSL003 = "Msl003";
        public const string MSL004 = "Msl004";
        public const string MSL005 = "Msl005";
        public const string MSL006 = "Msl006";
        public const string MSL007 = "Msl007";
        public const string MSL008 = "Msl008";
        public const string MSL009 = "Msl009";
        public const string MSL010 = "Msl010";
        public const string MSL011 = "Msl011";
        public const string MSL012 = "Msl012";
        public const string MSL013 = "Msl013";
        public const string MSL014 = "Msl014";
        public const string MSL015 = "Msl015";
        public const string MSL018 = "Msl018";
        public const string MSL020 = "Msl020";
        public const string MSL021 = "Msl021";
        public const string MSL022 = "Msl022";
        public const string MSL023 = "Msl023";
        public const string MSL025 = "Msl025";
        public const string MSL029 = "Msl029";
    }

    /// <summary>
    /// Texts of the drive firmware (ATA DST) health check.
    /// </summary>
    public static class Resource_HealthCheck_DriveFirmware
    {
        /// <summary>Text of a resource entry (the entries hold their texts).</summary>
        public static string GetString(string entry) => entry;

        public const string ATA_FIRMWARE_SETTINGS_UPDATE_DESCRIPTION = "Ata firmware settings update description";
        public const string ATA_FIRMWARE_SETTINGS_UPDATE_NAME = "Ata firmware settings update name";
        public const string CODE_FAILED = "1";
        public const string DBG_DIAGNOSTICS_FORMATTED_RETURN_CODE = "Dbg diagnostics formatted return code";
        public const string DBG_DIAGNOSTICS_REQUEST_JSON = "Dbg diagnostics request json";
        public const string DBG_DIAGNOSTICS_RESULT_JSON = "Dbg diagnostics result json";
        public const string DBG_DIAGNOSTICS_RETURN_CODE_FROM_SDK = "Dbg diagnostics return code from sdk";
        public const string JSON_ABORTED = "Json aborted";
        public const string JSON_FINISHED = "Json finished";
        public const string JSON_PAUSED = "Json paused";
        public const string JSON_STARTED = "Json started";
    }

    /// <summary>
    /// Drive types the storage tests tell apart.
    /// </summary>
    public static class DriveTypes
    {
        public const string DriveTypeNonSSD = "NonSSD";
        public const string DriveTypeSSD = "SSD";
        public const string DriveTypeUSB = "USB";
        public const string DriveTypeUnknown = "Unknown";
    }

    /// <summary>
    /// Common texts of the storage tests.
    /// </summary>
    public static class CommonResources
    {
        public const string CALLBACK_RETURNED_INVALID_DATA_ERROR_MSG = "Callback returned invalid data error msg";
        public const string ERROR = "Error";
        public const string FUSION_VISION_INTEGRATION_ERROR = "Fusion vision integration error";
        public const string NATIVE_DISK_READ_VERIFY_TEST_DESCRIPTION = "Native disk read verify test description";
        public const string NATIVE_DISK_READ_VERIFY_TEST_NAME = "Native disk read verify test name";
        public const string TASK_ID = "TaskID";
    }

    /// <summary>
    /// Log texts of the storage requests.
    /// </summary>
    public static class StorageBLMessages
    {
        public const string ERRORS_OCCURRED_SENDING_TEST_RESULTS = "Errors occurred sending test results";
        public const string SENDING_APPROVAL_REQUEST = "Sending approval request";
        public const string SEND_REQUEST_FOR_HDD = "Send request for hdd";
        public const string SEND_REQUEST_FOR_HDD_SENDING_REQUEST = "Send request for hdd sending request";
        public const string SEND_REQUEST_FOR_HDD_SENDING_RESPONSE = "Send request for hdd sending response";
    }

    /// <summary>
    /// Status values of a storage CDX request (CoreData.Status).
    /// </summary>
    public static class CDXContractStatus
    {
        public const string Complete = "COMPLETE";
        public const string Error = "ERROR";
        public const string Init = "INIT";
        public const string Running = "RUNNING";
        public const string UserAborted = "USER_ABORTED";
    }

    /// <summary>
    /// Labels of the storage tests.
    /// </summary>
    public static class StorageTestLabelDescriptions
    {
        public const string ATA_FREEFALL_EVENT_LOG_LABEL = "Ata freefall event log label";
        public const string DISK_READ_VERIFY_LABEL = "Disk read verify label";
        public const string FREEFALL_SHORT_LABEL = "Freefall short label";
        public const string SATA_SMART_LABEL = "Sata smart label";
        public const string SMART_HEALTH_STATUS_LABEL = "Smart health status label";
    }

    /// <summary>
    /// Message keys of the storage business logic return codes.
    /// </summary>
    public static class RtnCdCDXBL
    {
        public const string OpAborted = "STORAGE_OPERATION_ABORTED_708000000";
    }

    /// <summary>
    /// Message keys of the mass storage return codes.
    /// </summary>
    public static class RtnCdMStor
    {
        public const string NoObjectFound = "STORAGE_NO_OBJECT_FOUND_808000000";
    }

    /// <summary>
    /// Device classes (log component names) of the storage diagnostics.
    /// </summary>
    public static class DeviceClass
    {
        public const string Storage = "Storage";
    }

    /// <summary>
    /// Version of the storage library, as reported in telemetry.
    /// </summary>
    public static class BuildInfo
    {
        public static string AppVersion => typeof(BuildInfo).Assembly.GetName().Version?.ToString() ?? string.Empty;
    }

    /// <summary>
    /// Result codes of the storage library calls.
    /// </summary>
    public enum StorageDiagReturnCode
    {
        Success = 0
    }

    /// <summary>
    /// Sub-component ids of the storage log codes.
    /// </summary>
    public enum STORAGE_SUBCOMPONENTS
    {
        SCID_NONE = 0
    }
}

namespace Ixvevo.Bridge.Client.BusinessLogic.StorageBL.Properties
{
    /// <summary>
    /// Name, description and id of the drive read-verify diagnostic.
    /// </summary>
    public static class Resources
    {
        public const string TaskName = "DiskReadVerify";
        public const string TaskDescription = "Disk read verify";
        public const string TaskGuid = "2aad1d75-3685-5b3a-b8ee-b1f257f0a2e7";
    }
}

namespace Ixvevo.Bridge.Client.BusinessLogic.StorageBL.Diagnostics
{
    /// <summary>
    /// Name, description and id of the SMART attribute diagnostic.
    /// </summary>
    public static class Names
    {
        public const string TaskMetaDataName = "SMARTAttributes";
    }

    public static class Descriptions
    {
        public const string TaskDescription = "SMART attributes";
    }

    public static class Guids
    {
        public const string Id = "4308a708-3f28-57d6-995b-94dc3704f187";
    }
}

namespace Ixvevo.Bridge.Client.BusinessLogic.StorageBL.Constants
{
    /// <summary>
    /// Status values of the native storage test requests.
    /// </summary>
    public static class Constants
    {
        public const string TEST_STATUS_SIGN_OF_LIFE = "SIGN_OF_LIFE";
    }
}
