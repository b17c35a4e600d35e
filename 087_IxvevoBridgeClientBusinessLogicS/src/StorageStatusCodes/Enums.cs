/*
 * Groups the integer codes the storage logic uses for diagnostic results, error reporting, drive
 * types, test kinds, and status and troubleshooter categories.
 */
namespace StorageStatusCodes
{
    internal enum StorageDiagnosticResult
    {
        Undefined = -1,
        StorageDiagnosticTestPassed = 0,
        UnabletoLoadStorageLibrary = 1,
        UnknownError = 997
    }

    internal enum SmartErrorCode
    {
        /// <summary>
        /// The test codes step by eight (18001, 18009, 18017, 18025, 18033), and the warning codes
        /// after them run one apart, from 18034 to 18041.
        /// </summary>
        STORAGE_SMART_CHECK_ERROR = 18001,
        STORAGE_SHORT_SELF_DST = 18009,
        STORAGE_LONG_SELF_DST = 18017,
        STORAGE_DRV_TEST = 18025,
        STORAGE_SMART_WARNING_NOT_RETRIEVED = 18033,
        STORAGE_SMART_WARNING_THRESHOLD_EXCEEDED = 18034,
        STORAGE_SMART_WARNING_AVAILABLE_SPARE = 18035,
        STORAGE_SMART_WARNING_TEMPERATURE = 18036,
        STORAGE_SMART_WARNING_SUBSYSTEM_RELIABILITY = 18037,
        STORAGE_SMART_WARNING_MEDIA_READ_ONLY = 18038,
        STORAGE_SMART_WARNING_VOLATILE_MEMORY_BACKUP = 18039,
        STORAGE_SMART_WARNING_PERSISTENT_MEMORY_REGION = 18040,
        STORAGE_SMART_WARNING_SSD_WEAR_LEVEL = 18041
    }

    internal enum StorageTestCategory
    {
        StorageTestType = 10
    }

    internal enum DriveType
    {
        DRIVETYPE_IS_UNKNOWN = -1,
        /// <summary>
        /// Later members count up implicitly from 1, so SATA_RAID is 2 and NVME is 8, and no member
        /// has the value 0.
        /// </summary>
        DRIVETYPE_IS_SATA = 1,
        DRIVETYPE_IS_SATA_RAID,
        DRIVETYPE_IS_SAS,
        DRIVETYPE_IS_SAS_RAID,
        DRIVETYPE_IS_DISK_DRIVE,
        DRIVETYPE_IS_ODD,
        DRIVETYPE_IS_NODEVICE,
        DRIVETYPE_IS_NVME
    }

    internal enum RepairOutcome
    {
        Successful,
        Fail,
        CompletedWithErrors
    }

    internal enum ProbeState
    {
        Undefined = -1
    }

    internal enum TroubleshooterFixResult
    {
        Undefined = -1,
        TroubleshooterFixPassed = 0
    }

    internal enum DiagnosticTestKind
    {
        Unknown = 0,
        /// <summary>
        /// Values start at 2, which leaves 1 unused.
        /// </summary>
        SMARTAttributeTest = 2,
        DSTShortTest = 3,
        DSTOptimizedTest = 4,
        DSTExtendedTest = 5,
        DiskReadVerifyTest = 6
    }

    /// <summary>
    /// The numbering differs from DiagnosticTestKind: DiskReadVerifyTest is 4 here but 6 there, so
    /// casting the number across the two enums mixes kinds.
    /// </summary>
    internal enum DriveTestKind
    {
        Undefined = -1,
        SATASmartAttributeTest = 0,
        ATAFirmwareShortSelfTest = 1,
        ATAFirmwareExtendedSelfTest = 2,
        SmartHealthStatusTest = 3,
        DiskReadVerifyTest = 4
    }
}

namespace Ixvevo.Bridge.Client.BusinessLogic.StorageBL
{
    public enum StorageStatusId
    {
        Undefined = -1,
        /// <summary>
        /// Members after this count up by one, so IssueDetected is 1 and Cancelled is 6.
        /// </summary>
        NoIssuesDetected = 0,
        IssueDetected,
        IssueFixed,
        IssueNotFixed,
        FixNotRun,
        DiagnosticWarning,
        Cancelled
    }

    public enum StorageTroubleshooterType
    {
        /// <summary>
        /// An unset value of this type reads as Undefined, and the other members are 1 to 3.
        /// </summary>
        Undefined = 0,
        Automatic, //Supports AutoRemediation
        HelpPage, //Has a knowledge based troubleshooter
        UserInput  //User input is required for remediation
    }
}
