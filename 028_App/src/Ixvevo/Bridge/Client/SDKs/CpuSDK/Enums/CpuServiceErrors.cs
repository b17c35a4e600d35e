using System.Collections.Generic;
using Ixvevo.Bridge.Client.Error;

namespace Ixvevo.Bridge.Client.SDKs.CpuSDK.Enums
{
    /// <summary>
    /// Own CpuSdk specific error definitions here. Shared errors are in RpcErrorHelper class.
    /// </summary>
    public sealed class CpuServiceErrors
    {
        // Return result from Cpu Events
        public const string ResultEmptyErrorMessage = "result message is empty";
        /// <summary>
        /// These three texts describe failures in handling the result. They are plain constants and
        /// not part of ErrorMessages. The static int codes below are each derived through
        /// ErrorParser.ServiceApplicationErrorCode. Static fields initialize in textual order, so
        /// ErrorMessages must stay declared after every code it uses; otherwise its keys would
        /// still be zero. ErrorMessages is filled with Add, so two codes mapping to the same value
        /// would throw during type initialization.
        /// </summary>
        public const string ResultDeserializeErrorMessage = "unable to deserialize result object";
        /// <summary>
        /// Kept apart from ResultDeserializeErrorMessage so callers can tell a missing result from
        /// one that failed to parse.
        /// </summary>
        public const string ResultBadFormatMessage = "unable to retrieve result";


        // Service-Specific Return/Error Codes
        // 0x201: CPU_SUCCESS                  : Command Completed normally.
        public static int HpHsaSuccess = ErrorParser.ServiceApplicationErrorCode((int)CpuServiceErrorConstants.HPHSA_SUCCESS);
        // 0x221: FUNCTION_NOT_FOUND           : Function is not found
        public static int FunctionNotFoundError = ErrorParser.ServiceApplicationErrorCode((int)CpuServiceErrorConstants.FUNCTION_NOT_FOUND);
        // 0x222: INTERNAL_ERROR               : Error occurred during command execution
        public static int InternalError = ErrorParser.ServiceApplicationErrorCode((int)CpuServiceErrorConstants.INTERNAL_ERROR);
        // 0x223: COMMAND_NULL                 : Command is null
        public static int CommandNullError = ErrorParser.ServiceApplicationErrorCode((int)CpuServiceErrorConstants.COMMAND_NULL);
        // 0x224: COMMANDTYPE_NULL             : commandType is null
        public static int CommandTypeNullError = ErrorParser.ServiceApplicationErrorCode((int)CpuServiceErrorConstants.COMMANDTYPE_NULL);
        // 0x225: INPUTDATASIZE_NULL           : inputDataSize is null
        public static int InputDataSizeNullError = ErrorParser.ServiceApplicationErrorCode((int)CpuServiceErrorConstants.INPUTDATASIZE_NULL);
        // 0x226: INPUTDATA_NULL               : inputData is null
        public static int InputDataNullError = ErrorParser.ServiceApplicationErrorCode((int)CpuServiceErrorConstants.INPUTDATA_NULL);
        // 0x227: INPUTDATA_INVALID            : inputData is invalid
        public static int InputDataInvalidError = ErrorParser.ServiceApplicationErrorCode((int)CpuServiceErrorConstants.INPUTDATA_INVALID);
        // 0x228: RETURNDATASIZE_NULL          : returnDataSize is null
        public static int ReturnDataSizeNullError = ErrorParser.ServiceApplicationErrorCode((int)CpuServiceErrorConstants.RETURNDATASIZE_NULL);
        // 0x229: RETURNDATASIZE_INVALID       : returnDataSize is invalid
        public static int ReturnDataSizeInvalidError = ErrorParser.ServiceApplicationErrorCode((int)CpuServiceErrorConstants.RETURNDATASIZE_INVALID);
        // 0x22A: BIOS_EVENT_ALREADY_REGISTERED  : The event ID is already registered.
        public static int BiosCpuEventNotificationAlreadyRegisteredError = ErrorParser.ServiceApplicationErrorCode((int)CpuServiceErrorConstants.BIOS_CPU_EVENT_NOTIFICATION_ALREADY_REGISTERED);
        // 0x22B: BIOS_EVENT_NOT_REGISTERED    : The event ID is not registered.
        public static int BiosCpuEventNotificationNotRegisteredError = ErrorParser.ServiceApplicationErrorCode((int)CpuServiceErrorConstants.BIOS_CPU_EVENT_NOTIFICATION_NOT_REGISTERED);
        // 0x22C: PROPERTY_NULL                : property is null.
        public static int GetCpuPropertyNullError = ErrorParser.ServiceApplicationErrorCode((int)CpuServiceErrorConstants.GET_CPU_PROPERTY_NULL);
        // 0x22D: PROPERTY_INVALID             : property is invalid.
        public static int GetCpuPropertyInvalidError = ErrorParser.ServiceApplicationErrorCode((int)CpuServiceErrorConstants.GET_CPU_PROPERTY_INVALID);
        // 0x22E: BIOSCPUCLASS_NULL            : CpuClass is null.
        public static int GetCpuClassNullError = ErrorParser.ServiceApplicationErrorCode((int)CpuServiceErrorConstants.GET_CPU_CLASS_NULL);
        // 0x22F: BIOSCPUCLASS_INVALID         : CpuClass is invalid.
        public static int GetCpuClassInvalidError = ErrorParser.ServiceApplicationErrorCode((int)CpuServiceErrorConstants.GET_CPU_CLASS_INVALID);
        // 0x230: BIOSCPUFILTER_INVALID        : Filter is invalid.
        public static int GetCpuFilterInvalidError = ErrorParser.ServiceApplicationErrorCode((int)CpuServiceErrorConstants.GET_CPU_FILTER_INVALID);
        // 0x231: CPUNAMESPACE_NULL            : CpuNamespace is null.
        public static int GetCpuNamespaceNullError = ErrorParser.ServiceApplicationErrorCode((int)CpuServiceErrorConstants.GET_CPU_NAMESPACE_NULL);
        // 0x232: CPUNAMESPACE_INVALID         : CpuNamespace is invalid.
        public static int GetCpuNamespaceInvalidError = ErrorParser.ServiceApplicationErrorCode((int)CpuServiceErrorConstants.GET_CPU_NAMESPACE_INVALID);
        // 0x233: BIOSFILTEREVENT_INVALID      : FilterEvent is invalid.
        public static int BiosCpuFilterEventInvalidError = ErrorParser.ServiceApplicationErrorCode((int)CpuServiceErrorConstants.BIOS_CPU_FILTER_EVENT_INVALID);
        // 0x234: SETBIOSSETTINGNAME_NULL      : Name is null.
        public static int SetBiosSettingNameNullError = ErrorParser.ServiceApplicationErrorCode((int)CpuServiceErrorConstants.SET_BIOS_SETTING_NAME_NULL);
        // 0x235: SETBIOSSETTINGVALUE_NULL     : Value is null.
        public static int SetBiosSettingValueNullError = ErrorParser.ServiceApplicationErrorCode((int)CpuServiceErrorConstants.SET_BIOS_SETTING_VALUE_NULL);
        // 0x236: FAILED_TO_PARSE_JSON         : Failed to parse json.
        public static int FailedToParseJsonError = ErrorParser.ServiceApplicationErrorCode((int)CpuServiceErrorConstants.FAILED_TO_PARSE_JSON);
        // 0x237: OVER_MAX_OUTPUT_MESSAGE_SIZE : Output Message is over max output Message size.
        public static int OverMaxOutputMessageSizeError = ErrorParser.ServiceApplicationErrorCode((int)CpuServiceErrorConstants.OVER_MAX_OUTPUT_MESSAGE_SIZE);
        // 0x238: NOT_IMPLEMENTED_ON_THIS_OS   : Operation is not implemented in this OS type.
        public static int NotImplementedOnThisOS = ErrorParser.ServiceApplicationErrorCode((int)CpuServiceErrorConstants.NOT_IMPLEMENTED_ON_THIS_OS);
        // 0x239: SMBIOS_REQUEST_TYPE_UNKNOWN  : Unknown SMBios request type.
        public static int SMBiosRequestTypeUnknownError = ErrorParser.ServiceApplicationErrorCode((int)CpuServiceErrorConstants.SMBIOS_REQUEST_TYPE_UNKNOWN);
        // 0x23A: SMBIOS_REQUEST_INDEX_NOT_SUPPORT : SMBios request index is not supported by current system.
        public static int SMBiosRequestIndexNotSupportError = ErrorParser.ServiceApplicationErrorCode((int)CpuServiceErrorConstants.SMBIOS_REQUEST_INDEX_NOT_SUPPORT);
        // 0x23B: HPACPI_CREATE_FILE_ERROR     : HP ACPI Device driver creatfile error.
        public static int HpAcpiCreateFileError = ErrorParser.ServiceApplicationErrorCode((int)CpuServiceErrorConstants.HPACPI_CREATE_FILE_ERROR);
        // 0x23C: HPACPI_DEVICEIOCONTROL_ERROR : HP ACPI Device driver DeviceIoControl error
        public static int HpAcpiDeviceIoControlError = ErrorParser.ServiceApplicationErrorCode((int)CpuServiceErrorConstants.HPACPI_DEVICEIOCONTROL_ERROR);

        // Returning error with message from RPC Client + CPU SDK
        public static Dictionary<int, string> ErrorMessages = new Dictionary<int, string>() {
            // Shared Application Errors
            { FunctionNotFoundError,   "The specified function was not found in the service." },
            { InternalError,   "An unexpected error has occurred." },

            // Shared Application Connection Errors    
            { CommandNullError,   "Command is null." },
            { CommandTypeNullError,   "CommandType is null." },
            { InputDataSizeNullError,   "InputDataSize is null." },
            { InputDataNullError,   "InputData is null." },
            { InputDataInvalidError,   "InputData is invalid." },
            { ReturnDataSizeNullError,   "ReturnDataSize is null." },
            { ReturnDataSizeInvalidError,   "ReturnDataSize is invalid." },

            // CPU Specific Errors.
            { BiosCpuEventNotificationAlreadyRegisteredError,   "The event ID is already registered." },
            { BiosCpuEventNotificationNotRegisteredError,   "The event ID is not registered." },
            { GetCpuPropertyNullError,   "Property is null." },
            { GetCpuPropertyInvalidError,   "Property is invalid." },
            { GetCpuClassNullError,   "CpuClass is null." },
            { GetCpuClassInvalidError,   "CpuClass is invalid." },
            { GetCpuFilterInvalidError,   "Filter is invalid." },
            { GetCpuNamespaceNullError,   "CpuNamespace is null." },
            { GetCpuNamespaceInvalidError,   "CpuNamespace is invalid." },
            { BiosCpuFilterEventInvalidError,   "FilterEvent is invalid." },
            { SetBiosSettingNameNullError,   "Name is null." },
            { SetBiosSettingValueNullError,   "Value is null." },
            { FailedToParseJsonError,   "Failed to parse json." },
            { OverMaxOutputMessageSizeError,   "Output Message is over max output Message size." },
            { NotImplementedOnThisOS,   "Operation is not implemented in this OS type." },
            { SMBiosRequestTypeUnknownError,   "Unknown SMBios request type." },
            { SMBiosRequestIndexNotSupportError,   "SMBios request index is not supported by current system." },
            { HpAcpiCreateFileError,   "HP ACPI Device driver creatfile error." },
            { HpAcpiDeviceIoControlError,   "HP ACPI Device driver DeviceIoControl error" }
        };

    }
}
