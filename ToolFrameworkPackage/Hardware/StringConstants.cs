// Missing constants of the 115 hardware discoveries: WMI class/query/property names and the
// status texts the discoveries publish.
namespace ToolFrameworkPackage
{
    public static class StringConstants
    {
        public const string WmiPath_SELECT = "SELECT";
        public const string WmiPath_FROM = "FROM";
        public const string WmiPath_Win32_CDROMDrive = "Win32_CDROMDrive";
        public const string WmiPath_Win32_DiskDrive = "Win32_DiskDrive";
        public const string WmiPath_Win32_LogicalDiskToPartition = "Win32_LogicalDiskToPartition";
        public const string WmiPath_Win32_Video = "Win32_VideoController";
        public const string WmiPath_LogicalDiskToPartition = "Win32_LogicalDiskToPartition";
        public const string WmiPath_DiskDrive = "Win32_DiskDrive";

        public const string WmiKey_Caption = "Caption";
        public const string WmiKey_Drive = "Drive";
        public const string WmiKey_SerialNumber = "SerialNumber";
        public const string WmiKey_Dependent = "Dependent";
        public const string WmiKey_DeviceName = "Name";

        public const string WmiQuery_Intel_NPU_Adapter = "SELECT * FROM Win32_PnPEntity WHERE Name LIKE '%Intel(R) AI Boost%'";
        public const string WmiQuery_Intel_NPU_PnP = "SELECT * FROM Win32_PnPEntity WHERE DeviceID LIKE '%VEN_8086&DEV_7D1D%' OR DeviceID LIKE '%VEN_8086&DEV_643E%'";
        public const string WmiQuery_Amd_NPU_PnP = "SELECT * FROM Win32_PnPEntity WHERE Name LIKE '%NPU Compute Accelerator%'";
        public const string WmiQuery_Qualcomm_NPU_Adapter = "SELECT * FROM Win32_PnPEntity WHERE Name LIKE '%Hexagon%NPU%'";
        public const string WmiQuery_NPU = "SELECT * FROM Win32_PnPEntity WHERE PNPClass = 'ComputeAccelerator'";
        public const string WmiQuery_NPU_PnP = "SELECT * FROM Win32_PnPEntity WHERE Name LIKE '%NPU%'";

        public const string NPU_ACCELERATOR_TYPE = "NPU";
        public const string NPU_INTEL_MODEL_SERIES_14 = "Intel Core Ultra Series 1";
        public const string NPU_INTEL_MODEL_SERIES_15 = "Intel Core Ultra Series 2";
        public const string QUALCOMM = "Qualcomm";
        public const string ADRENO = "Adreno";

        public const string KEY_USB = "USB";
        public const string KEY_VMBUS = "VMBUS";
        public const string KEY_VEN_INTEL = "VEN_8086";
        public const string ActiveManagementTechnology = "Active Management Technology";

        public const string DESKTOP_PRODUCT_ID = "869d";
        public const string D_DoubleQuote = "\"";

        public const string NOT_AVAILABLE = "N/A";
        public const string NA = "NA";
        public const string OK = "Ok";
        public const string NON_CRITICAL = "Non-Critical";
        public const string CRITICAL = "Critical";
        public const string OTHER = "Other";
        public const string WIDE_RANGE = "Wide";
        public const string SWITCHINGPOWER = "Switching";
    }
}
