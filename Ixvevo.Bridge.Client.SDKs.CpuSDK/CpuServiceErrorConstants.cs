namespace Ixvevo.Bridge.Client.SDKs.CpuSDK.Enums
{
    /// <summary>
    /// Status codes of the CPU service (values as listed beside CpuServiceErrors).
    /// </summary>
    public enum CpuServiceErrorConstants
    {
        HPHSA_SUCCESS = 0x201,
        FUNCTION_NOT_FOUND = 0x221,
        INTERNAL_ERROR = 0x222,
        COMMAND_NULL = 0x223,
        COMMANDTYPE_NULL = 0x224,
        INPUTDATASIZE_NULL = 0x225,
        INPUTDATA_NULL = 0x226,
        INPUTDATA_INVALID = 0x227,
        RETURNDATASIZE_NULL = 0x228,
        RETURNDATASIZE_INVALID = 0x229,
        BIOS_CPU_EVENT_NOTIFICATION_ALREADY_REGISTERED = 0x22A,
        BIOS_CPU_EVENT_NOTIFICATION_NOT_REGISTERED = 0x22B,
        GET_CPU_PROPERTY_NULL = 0x22C,
        GET_CPU_PROPERTY_INVALID = 0x22D,
        GET_CPU_CLASS_NULL = 0x22E,
        GET_CPU_CLASS_INVALID = 0x22F,
        GET_CPU_FILTER_INVALID = 0x230,
        GET_CPU_NAMESPACE_NULL = 0x231,
        GET_CPU_NAMESPACE_INVALID = 0x232,
        BIOS_CPU_FILTER_EVENT_INVALID = 0x233,
        SET_BIOS_SETTING_NAME_NULL = 0x234,
        SET_BIOS_SETTING_VALUE_NULL = 0x235,
        FAILED_TO_PARSE_JSON = 0x236,
        OVER_MAX_OUTPUT_MESSAGE_SIZE = 0x237,
        NOT_IMPLEMENTED_ON_THIS_OS = 0x238,
        SMBIOS_REQUEST_TYPE_UNKNOWN = 0x239,
        SMBIOS_REQUEST_INDEX_NOT_SUPPORT = 0x23A,
        HPACPI_CREATE_FILE_ERROR = 0x23B,
        HPACPI_DEVICEIOCONTROL_ERROR = 0x23C
    }

    /// <summary>
    /// Commands of the CPU service (the command number sent with a request).
    /// </summary>
    public enum CpuCommandType : uint
    {
        RUNCPUSPEEDTEST = 1
    }
}
