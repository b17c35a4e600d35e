using CDXCore;
using CDXCore.BaseClasses;

// Resource texts of the CDX client interface. The resource files are not in the repository;
// these classes hold the members the code uses, with texts taken from their names.

namespace IXVEVO.Vision.Utils.CDXClientInterface
{
    /// <summary>
    /// Log and result texts of the CDX client; the result labels are those of the CDXCore event 135 payload.
    /// </summary>
    public static class CDXLogMessages
    {
        public const string AlreadyRun = "Already run";
        public const string AlreadyRunning = "Already running";
        public const string BadCall = "Bad call";
        public const string CanceledByUser = "Canceled by user";
        public const string CanceledOperation = "Canceled operation";
        public const string ClientMiscFailure = "Client misc failure";
        public const string CorruptHwResult = "Corrupt hw result";
        public const string DontCancel = "Dont cancel";
        public const string Empty = "";
        public const string ErrorCode = EventEntry135.ErrorCodeLabel;
        public const string Fail = "Fail";
        public const string Failed = EventEntry135.FailedText;
        public const string FailureID = EventEntry135.FailureIDLabel;
        public const string FailureIDLabel = EventEntry135.FailureIDLabel;
        public const string GeneralFailure = "General failure";
        public const string HWCnclCode = "6";
        public const string HWFailCode = "8";
        public const string HWPassCode = "2";
        public const string HWUnavailableCode = "3";
        public const string HWUnsupportedCode = "1";
        public const string IncorrectResults = "Incorrect results";
        public const string InvalidRequest = "Invalid request";
        public const string NoCompatHardware = "No compat hardware";
        public const string NoCompatHardwareResolution = "No compat hardware resolution";
        public const string NoFix = "No fix";
        public const string NoInnerException = "No inner exception";
        public const string NoResults = "No results";
        public const string NotAvailable = "Not available";
        public const string NotCancellable = "Not cancellable";
        public const string NotSupported = "Not supported";
        public const string NotValidPlatform = "Not valid platform";
        public const string OperationFailed = "Operation failed";
        public const string OperationNotCompleted = "Operation not completed";
        public const string OverallResult = EventEntry135.OverallResultLabel;
        public const string OverallResultLabel = EventEntry135.OverallResultLabel;
        public const string Pass = "Pass";
        public const string PassID = EventEntry135.PassIDLabel;
        public const string Passed = EventEntry135.PassedText;
        public const string PlatformNotSupported = "Platform not supported";
        public const string Required = "Required";
        public const string Result = EventEntry135.ResultLabel;
        public const string ResultLabel = EventEntry135.ResultLabel;
        public const string SupportTbd = "Support tbd";
        public const string UnknownCommand = "Unknown command";
        public const string WaitInstead = "Wait instead";
    }
}

namespace IXVEVO.Vision.Utils.CDXClientInterface
{
    /// <summary>
    /// Log texts of the CDX client.
    /// </summary>
    public static class CDXLogDefinations
    {
        public const string HPBridge165BridgeRunDiagnosticAsyncPassedW165 = "Bridge run diagnostic async passed";
        public const string HPBridge166BridgeRunDiagnosticAsyncCancelledReasonW166 = "Bridge run diagnostic async cancelled reason";
        public const string HPBridge167BridgeRunDiagnosticAsyncCancelledReasonW167 = "Bridge run diagnostic async cancelled reason";
        public const string HpBridge169BridgeRunDiagnosticAsyncDiagnosticResponsePlaceholderW169 = "Bridge run diagnostic async diagnostic response placeholder";
        public const string HpBridge171BridgeRunDiagnosticAsyncLogErrorW171 = "Bridge run diagnostic async log error";
        public const string HpBridge172BridgeRunDiagnosticAsyncLogErrorW172 = "Bridge run diagnostic async log error";
        public const string HpBridge173BridgeAbortFusioTestInvokedW173 = "Bridge abort fusio test invoked";
        public const string Hpbridge168DataCommaWithSingleSpaceRegexW168 = @",\s*";
        public const string Hpbridge170WhiteSpaceWithCommaAndwhitespaceRegexW170 = @"\s*,\s*";
        public const string Hpbridge174DefferedValueIsNotSetYperationInvalidExceptionW174 = "Deffered value is not set yperation invalid exception";
        public const string Hpbridge175DevelopmentlogsTxtW175 = "developmentlogs.txt";
        public const string Hpbridge185DevelopmentloggerLogHlogstringStrftimeDateTimeNowToStringYyyyMmddHhMmSsFfW185 = "yyyyMMdd HH:mm:ss.ff";
        public const string Hpbridge186DevelopmentloggerLogErrorW186 = " : ";
    }
}

namespace IXVEVO.Vision.Utils.CDXClientInterface
{
    /// <summary>
    /// Texts of the CDX client.
    /// </summary>
    public static class AppResources
    {
        public const string CDXDataTestParamSkip = "Cdx data test param skip";
        public const string DeviceNetIRQCheckClass = "Device net irq check class";
        public const string DriveReadVerifyDiagnosticClass = "Drive read verify diagnostic class";
        public const string ErrorCDXResult = "Error cdx result";
        public const string Error_DiagnosticCouldNotComplete = "Error diagnostic could not complete";
        public const string Error_NoCompatibleDevicesFound = "Error no compatible devices found";
        public const string Error_UnexpectedExceptionRunningDiagnostic = "Error unexpected exception running diagnostic";
        public const string EthernetLANDeviceNetIRQCheck = "Ethernet lan device net irq check";
        public const string ExceptionCaught = "Exception caught";
        public const string ExceptionMessage = "Exception message";
        public const string ExceptionUnattributedFailure = "Exception unattributed failure";
        public const string Executing = "Executing";
        public const string GPUStresDiagnostic2Class = "Gpu stres diagnostic 2 class";
        public const string Header_GetDeviceInfo = "Header get device info";
        public const string InputItemMissingSufficientAttributes = "Input item missing sufficient attributes";
        public const string LogFileClass = "Log file class";
        public const string NICIRQDiagnosticDesc = "Nicirq diagnostic desc";
        public const string NICIRQDiagnosticName = "Nicirq diagnostic name";
        public const string NoDevicesMatchedAnyIdentificationCriteria = "No devices matched any identification criteria";
        public const string PreFlightCancelMessage = "Pre flight cancel message";
        public const string PreFlightEndHeader = "Pre flight end header";
        public const string PreFlightHeader = "Pre flight header";
        public const string Reason_AllCriteriaPass = "Reason all criteria pass";
        public const string SourceInfoBT = "Source info bt";
        public const string SourceInfoWIFI = "Source info wifi";
    }
}

namespace IXVEVO.Vision.Utils.CDXClientInterface
{
    /// <summary>
    /// Field and key names of the CDX battery results.
    /// </summary>
    public static class CDXFields
    {
        public const string ChargeTestFailDeepDischargeKey = "Charge test fail deep discharge key";
        public const string ChargeTestFailNoChargeRequiredKey = "Charge test fail no charge required key";
        public const string ChargeTestFailNotPerformedKey = "Charge test fail not performed key";
        public const string ChargeTestFailNotTestedKey = "Charge test fail not tested key";
        public const string ChargeTestFailPowerOnOffEarlierTryAgainKey = "Charge test fail power on off earlier try again key";
        public const string ChargeTestFailResultNAKey = "Charge test fail result na key";
        public const string ChargeTestFailTempMessedWithKey = "Charge test fail temp messed with key";
        public const string ChargeTestPassKey = "Charge test pass key";
        public const string ChargeTestPassedOnEarlierAttemptKey = "Charge test passed on earlier attempt key";
        public const string DOCKED_BATTERY = "Docked battery";
        public const string EXTERNAL_BATTERY = "External battery";
        public const string INTERNAL_BATTERY = "Internal battery";
        public const string PowerCableNotPlugged = "Power cable not plugged";
        public const string TestHeaderKey = "Test header key";
        public const string UNKNOWN_BATTERY = "Unknown battery";
    }
}

namespace IXVEVO.Vision.Utils.CDXClientInterface
{
    /// <summary>
    /// Texts of the CDX network diagnostics.
    /// </summary>
    public static class CDXDiagnosticMessages
    {
        public const string GoogleDNS = "Google dns";
        public const string NetworkAddress = "Network address";
        public const string NoDefaultGateway = "No default gateway";
        public const string NoNetworkAdapterFound = "No network adapter found";
        public const string SuccessfullyRan = "Successfully ran";
        public const string VMWare = "Vm ware";
        public const string VMware = "V mware";
        public const string Virtual = "Virtual";
        public const string virtual_cust_1 = "Virtual cust 1";
        public const string vmware_cust_1 = "Vmware cust 1";
        public const string vmware_cust_2 = "Vmware cust 2";
    }
}

namespace IXVEVO.Vision.Utils.CDXClientInterface
{
    /// <summary>
    /// Error texts of the CDX client.
    /// </summary>
    public static class ErrorMessages
    {
        public const string DiagnosticFailure = "Diagnostic failure";
        public const string InvalidDiagnosticResults = "Invalid diagnostic results";
    }
}

namespace IXVEVO.Vision.Utils.CDXClientInterface
{
    /// <summary>
    /// System texts of the CDX client.
    /// </summary>
    public static class SystemMessages
    {
        public const string CheckPassSummaryMessage = "Check pass summary message";
    }
}

namespace IXVEVO.Vision.Utils.CDXClientInterface
{
    /// <summary>
    /// Execution texts of the CDX client.
    /// </summary>
    public static class CDXExecutionMessages
    {
        public const string NoDiagnosticResults = "No diagnostic results";
        public const string UnexpectedError = "Unexpected error";
    }
}

namespace IXVEVO.Vision.Utils.CDXClientInterface
{
    /// <summary>
    /// Exception texts of the CDX client.
    /// </summary>
    public static class ExceptionMessages
    {
        public const string OperationCanceled = "Operation canceled";
        public const string TaskCanceledExceptionCaught = "Task canceled exception caught";
    }
}

namespace IXVEVO.Vision.Utils.CDXClientInterface
{
    /// <summary>
    /// Initialization texts of the CDX client.
    /// </summary>
    public static class CDXInitializationMessages
    {
        public const string NicNotFound = "Nic not found";
    }
}

namespace IXVEVO.Vision.Utils.CDXClientInterface
{
    /// <summary>
    /// Windows service names of the network adapters.
    /// </summary>
    public static class DeviceServiceNames
    {
        public const string NetworkAdapterService = "Network adapter service";
        public const string NetworkAdapterWiFiService = "Network adapter wi fi service";
    }
}

namespace IXVEVO.Vision.Utils.CDXClientInterface
{
    /// <summary>
    /// General progress texts of the CDX client.
    /// </summary>
    public static class GeneralMessage
    {
        public const string Testing = "Testing";
    }
}

namespace IXVEVO.Vision.Utils.CDXClientInterface.Properties
{
    /// <summary>
    /// Texts of the CDX client diagnostics.
    /// </summary>
    public class Resources
    {
        public const string BatteryDiagnostic = "Battery diagnostic";
        public const string CDXNicWirelessStressData_IPAddress = "Cdx nic wireless stress data ip address";
        public const string CPUDiagnostic = "Cpu diagnostic";
        public const string CPUStressDiagnostic = "Cpu stress diagnostic";
        public const string CanceledInPrefligt = "Canceled in prefligt";
        public const string Canceling = "Canceling";
        public const string DiagnosticCouldNotComplete_CdxException = "Diagnostic could not complete cdx exception";
        public const string EmptyString = "";
        public const string METHOD_CALL_LOG_MSG = "Method call log msg";
        public const string MalformedCPURequest = "Malformed cpu request";
        public const string NICWirelessROMDiagnostic_Description = "Nic wireless rom diagnostic description";
        public const string NICWirelessROMDiagnostic_Name = "Nic wireless rom diagnostic name";
        public const string NICWirelessROMDiagnostic_NoDevice = "Nic wireless rom diagnostic no device";
        public const string NICWirelessROMDiagnostic_Success = "Nic wireless rom diagnostic success";
        public const string NIC_Stress_Info_Success = "Nic stress info success";
        public const string OK = "OK";
        public const string RunFailed = "Run failed";
        public const string TaskCouldNotBeCompleted = "Task could not be completed";
        public const string TestRunning = "Test running";
        public const string UnexpectedException = "Unexpected exception";
        public const string Unexpected_Result_Null = "Unexpected result null";
    }
}

namespace IXVEVO.Vision.Utils.CDXClientInterface
{
    /// <summary>
    /// The same texts under the assembly's root namespace.
    /// </summary>
    public class Resources : Properties.Resources
    {
    }
}
