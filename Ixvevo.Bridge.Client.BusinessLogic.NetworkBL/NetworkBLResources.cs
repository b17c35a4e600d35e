using System.Text.RegularExpressions;

namespace Ixvevo.Bridge.Client.BusinessLogic.NetworkBL
{
    /// <summary>
    /// Texts, log texts and return-code keys of the network business logic.
    /// </summary>
    public static class Constants
    {
        public const string CDXInterfaceSystemFailure = "Cdxinterface system failure";
        public const string ExecuteRomDiagnostic = "Execute rom diagnostic";
        public const string IndexNumberFound = "Index number found";
        public const string IndexNumberNotFound = "Index number not found";
        public const string MACAddressIsPresent = "Macaddress is present";
        public const string MACAddressNotFound = "Macaddress not found";
        public const string NetworkROMNotPerformed = "Network romnot performed";
        public const string NoNICFoundForRom = "No nicfound for rom";
        public const string NoNICFound_POST = "No nicfound post";
        public const string NotTested = "Not tested";
        public const string ParameterCannotBeNull = "Parameter cannot be null";
        public const string TypeNotAcceptable = "Type not acceptable";
        public const string WarningDiscoveredDeviceIgnored = "Warning discovered device ignored";

        public static class Diagnostics
        {
            public const string DNSServerAdd = "127.0.0.1";
            public const string NA = "NA";
            public const string Wi_Fi = "wi-fi";
            public const string WifiAdapter = "wireless";
            public const string WirelessEventWinDiagsErrorCode = "0";
        }

        public static class LogMessages
        {
            public static class DecoupledWirelessModuleDiagnostic
            {
                public const string DiagnoseAsync = "Diagnose async";
                public const string DiagnoseAsyncCancellationRequested = "Diagnose async cancellation requested";
                public const string DiagnoseAsyncCancellationRequestedException = "Diagnose async cancellation requested exception";
                public const string DiagnoseAsyncWirelessModuleTaskListNothingToProcess = "Diagnose async wireless module task list nothing to process";
                public const string InvalidIPAddress = "Invalid ipaddress";
                public const string InvalidIPAddressValidateAddress = "Invalid ipaddress validate address";
                public const string TargetIPAddressEmpty = "Target ipaddress empty";
                public const string TargetIPAddressIsEmptyValidateAddress = "Target ipaddress is empty validate address";
                public const string TargetIPAddressIsNull = "Target ipaddress is null";
                public const string TargetIPAddressIsNullValidateAddress = "Target ipaddress is null validate address";
                public const string WirelessModuleDiagnosticDUID = "Wireless module diagnostic duid";
                public const string WirelessModuleDiagnosticResultDescription = "Wireless module diagnostic result description";
                public const string WirelessModuleDiagnosticReturnCode = "Wireless module diagnostic return code";
                public const string WirelessModuleDiagnosticStatusId = "Wireless module diagnostic status id";
                public const string WirelessModuleEventsucsees = "Wireless module eventsucsees";
                public const string WirelessModuleException = "Wireless module exception";
                public const string WirelessModuleException1 = "Wireless module exception1";
            }
            public static class WirelessModuleDiagnostic
            {
                public const string Gigabit = "wlan";
                public const string Port = "802.11";
            }
        }

        public static class ReturnCodes
        {
            public const string CancellationErrCode = "NIC_CANCELLED_708000000";
            public const string InvalidArgumentErrCode = "NIC_INVALID_ARGUMENT_808000000";
            public const string InvalidIPAddressErrCode = "NIC_INVALID_IP_ADDRESS_808000001";
            public const string UnknownErrCode = "NIC_UNKNOWN_ERROR_808000002";
        }
    }

    /// <summary>
    /// Common texts of the network tasks.
    /// </summary>
    public static class CommonResources
    {
        public const string BridgeClientExceptionOccured = "Bridge client exception occured";
        public const string BridgeClientTaskLocallyCanceled = "Bridge client task locally canceled";
        public const string Empty = "";
        public const string FlushDNSTestName = "Flush dnstest name";
        public const string StaleIPTestName = "Stale iptest name";
        public const string VPNFilterTestName = "Vpnfilter test name";
        public const string VisualExperienceDiagnosticNetworkError = "Visual experience diagnostic network error";
    }

    /// <summary>
    /// Log texts of the NIC diagnostics.
    /// </summary>
    public static class BridgeClientBusinessLogicInternalLibResources
    {
        public const string DiagnoseBeginMsg = "Diagnose begin msg";
        public const string FrameworkDefaultError = "Framework default error";
        public const string FrameworkIrqCanceled = "Framework irq canceled";
        public const string IRQPerform = "Irqperform";
        public const string IrqDUIDMsg = "Irq duidmsg";
        public const string IrqDeviceIndexFoundMsg = "Irq device index found msg";
        public const string IrqDeviceIndexNotFound = "Irq device index not found";
        public const string IrqErrorCodeMsg = "Irq error code msg";
        public const string IrqErrorMsg = "Irq error msg";
        public const string IrqEventSuccess = "Irq event success";
        public const string IrqEventnFail = "Irq eventn fail";
        public const string IrqOverAllException = "Irq over all exception";
        public const string IrqOverallNoValidTask = "Irq overall no valid task";
        public const string IrqResultMsg = "Irq result msg";
        public const string IrqStatusMsg = "Irq status msg";
        public const string IrqUnknownDevice = "Irq unknown device";
        public const string IrqValueCannotBeNull = "Irq value cannot be null";
        public const string LanStatusFrameworkCanceledMsg = "Lan status framework canceled msg";
        public const string WinDiagsCode = "Win diags code";
    }

    /// <summary>
    /// Texts of the network check diagnostic.
    /// </summary>
    public static class Resource
    {
        public const string BLNetwork_NetworkCheckDiagnosticMetaData = "Blnetwork network check diagnostic meta data";
        public const string BLNetwork_NetworkCheckDiagnosticMetaData_Description = "Blnetwork network check diagnostic meta data description";
        public const string BLNetwork_NetworkCheckDiagnosticMetaData_Guid = "dc0f98bb-5022-5509-8860-26f165dfca4a";
        public const string BLNetwork_NetworkCheckDiagnosticMetaData_Version = "1.0.0.0";
    }

    /// <summary>
    /// Localizable texts of the NIC diagnostics.
    /// </summary>
    public static class Loc
    {
        public const string DUIDNotInitialized = "Duidnot initialized";
    }

    /// <summary>
    /// Name, description and id of the network (ROM) diagnostic.
    /// </summary>
    public static class Diagnostic
    {
        public const string NetworkDiagnosticDescription = "Network diagnostic description";
        public const string NetworkDiagnosticNameShort = "Network diagnostic name short";
        public const string NetworkGuid = "d97aeff8-6cfe-59a6-bece-ab19eabd5fc3";
    }

    /// <summary>
    /// Status texts.
    /// </summary>
    public static class StatusMessages
    {
        public const string Success = "Success";
    }

    /// <summary>
    /// Name, description and id of the ping diagnosis (settings).
    /// </summary>
    public sealed class LoggingOptions
    {
        public static LoggingOptions Default { get; } = new LoggingOptions();

        public string PingDiagnosisTaskDescription => "Ping diagnosis task description";
        public string PingDiagnosisTaskGuid => "16e3cd71-53ce-584b-9d1e-2e67b5875595";
        public string PingDiagnosisTaskName => "Ping diagnosis task name";
    }

    /// <summary>
    /// Local log codes of the network service and IP address tasks.
    /// </summary>
    public enum LogEvents
    {
        NetworkServiceCheckError = 58100,
        NetworkServiceIssuesDetected = 58101,
        NetworkServiceRestartError = 58102,
        NetworkServiceRestartPartialFailure = 58103,
        NetworkServiceRestartPermissionDenied = 58104,
        NetworkServiceRestartStarted = 58105,
        NetworkServiceRestartSucceeded = 58106,
        NetworkServiceStatusChecked = 58107,
        NetworkServicesHealthy = 58108,
        RenewIPAddressError = 58109,
        RenewIPAddressFailed = 58110,
        RenewIPAddressPermissionDenied = 58111,
        RenewIPAddressStarted = 58112,
        RenewIPAddressSucceeded = 58113,
    }

    /// <summary>
    /// Address patterns the network checks accept.
    /// </summary>
    public static class BridgeClientCommonConstants
    {
        public const string IPV4Pattern = CDXCore.CommonConstants.IPV4Pattern;
        public const string IPV6Pattern = CDXCore.CommonConstants.IPV6Pattern;
    }

    /// <summary>
    /// Helpers of the network diagnostics.
    /// </summary>
    public static class NetworkDiagnosticPackage
    {
        /// <summary>True when the text is an IPv4 or an IPv6 address.</summary>
        public static bool IsMatchingPattern(string ipAddress)
        {
            return !string.IsNullOrEmpty(ipAddress) &&
                   (Regex.IsMatch(ipAddress, BridgeClientCommonConstants.IPV4Pattern) || Regex.IsMatch(ipAddress, BridgeClientCommonConstants.IPV6Pattern));
        }
    }
}
