/*
 * Gives fixed numbers to test identifiers, result codes, test modules, outcomes and component
 * kinds, and to public integer return codes for VPN filter, DNS, IP address, service and power
 * checks and fixes. These are values only; several types reuse -1 and 0, so one number can appear
 * under different names.
 */
namespace ReturnCodeMapping
{
    internal enum TestId
    {
        /// <summary>
        /// Members without explicit values take 0 to 10 in order, so NetworkDnsTest is 0 and
        /// NetworkWebTest is 10. Reordering them changes stored values, and default(TestId) is
        /// NetworkDnsTest, not Undefined.
        /// </summary>
        NetworkDnsTest,
        WiredPingTestId,
        WiredIRQTestId,
        WiredROMTestId,
        WirelessStressTestId,
        WirelessIRQTestId,
        WirelessROMTestId,
        WirelessModuleTestId,
        NetworkConnecivityTest,
        NetworkSharingTest,
        NetworkWebTest,
        Undefined = - 1
    }
    internal enum DiagnosticResultCode
    {
        /// <summary>
        /// An unassigned DiagnosticResultCode reads as 0, which is this passed value rather than
        /// Undefined, so code meaning "no result" has to assign Undefined itself.
        /// </summary>
        NetworkDiagnosticTestPassed = 0,
        TestRunfromDLL = 3,
        CouldNotLoadHPCDXTestNetworkDLL = 101,
        HPCDXTestNetworkDLLException = 102,
        UnknownError = 997,
        ExceptionThrownError =998,
        DiagsCapNoResponse = 999,
        Undefined = -1
    }
    internal enum TestModule 
    { 
        /// <summary>
        /// The values are not contiguous, and a cast from any other integer gives an unnamed
        /// TestModule without error.
        /// </summary>
        WirelessModuleTest = 21, 
        WWANModuleTest = 23, 
        NetworkTest = 25
    }

    internal enum OutcomeStatus
    {
        Successful = 0,
        Fail = 1,
        CompletedWithErrors = 2
    }

    internal enum UnsetState
    {
        Undefined = -1
    }

    internal enum TroubleshooterFixResult
    {
        Undefined = -1,
        TroubleshooterFixPassed = 0
    }

    internal enum ComponentKind
    {
        /// <summary>
        /// Three members share 0, so they compare equal and a value of 0 cannot tell them apart.
        /// </summary>
        WirelessModule = 0,
        WWANModule = 0,
        PingTest = 0,
        IRQTest = 1,
        ROMTest = 2,
        WirelessNetwork = 3
    }
}
namespace Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.DataTypes
{
    // Constants used to keep all network solutions results.
    public static class NetworkConstants
    {
        // General
        public const int NoNetworkIssueDetected = 0;

        // VPN Filter checking and fixing
        public const int VPNFilterDetectedReturnCode = 1001;
        /// <summary>
        /// VPN codes span 1001 to 1006, and each later group continues the sequence without gaps up
        /// to 1028, so every positive code here is distinct.
        /// </summary>
        public const int ErrorCheckingVPNFilterReturnCode = 1002;
        public const int VPNFilterDisabledReturnCode = 1003;
        public const int ErrorDisablingVPNFilterReturnCode = 1004;
        public const int NoVPNFilterToDisableReturnCode = 1005;
        public const int InsufficientPermissionsReturnCode = 1006;

        // DNS checking
        public const int StaleDNSDetectedReturnCode = 1007;
        /// <summary>
        /// Both failures together get their own code, 1009, because these are plain values, not
        /// combinable flags.
        /// </summary>
        public const int DNSResolutionFailedReturnCode = 1008;
        public const int DNSResolutionFailedAndStaleReturnCode = 1009;
        public const int ErrorCheckingDNSReturnCode = 1010;

        // DNS fix
        public const int DNSCacheFlushedReturnCode = 1011;
        public const int ErrorFlushingDNSCacheReturnCode = 1012;

        // IP Address checking
        public const int StaleIPDetectedReturnCode = 1013;
        public const int APIpaAddressDetectedReturnCode = 1014;
        public const int InvalidIPConfigurationReturnCode = 1015;
        public const int ErrorCheckingIPAddressReturnCode = 1016;

        // IP Address fix
        public const int IPAddressRenewedReturnCode = 1017;
        public const int ErrorRenewingIPAddressReturnCode = 1018;

        // Network Services checking
        public const int NetworkServicesIssueDetectedReturnCode = 1019;
        public const int ErrorCheckingNetworkServicesReturnCode = 1020;

        // Network Services fix
        public const int NetworkServicesRestartedReturnCode = 1021;
        public const int NoNetworkServicesToRestartReturnCode = 1022;
        public const int ErrorRestartingNetworkServicesReturnCode = 1023;

        // Power Management checking
        public const int PowerManagementIssueDetectedReturnCode = 1024;
        public const int ErrorCheckingPowerSettingsReturnCode = 1025;

        // Power Management fix
        public const int PowerSavingDisabledReturnCode = 1026;
        public const int NoPowerSavingToDisableReturnCode = 1027;
        /// <summary>
        /// This is the last positive code; the cancellation code below is -1, the same number as
        /// the Undefined members above.
        /// </summary>
        public const int ErrorDisablingPowerSavingReturnCode = 1028;

        // Cancellation
        public const int DiagnosticCancelledReturnCode = -1;
    }

}
