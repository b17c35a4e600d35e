/*
 * Assigns fixed numeric ids, stored as long, to the events a logger can record. Every member has
 * an explicit value, so declaration order does not change any id, and casting a member to long
 * gives exactly the listed number.
 */
namespace Interfaces.Enum
    {
        /// <remarks>
        /// EventLoggerInstanceId.
        /// </remarks>
        public enum EventLoggerInstanceId: long
        {
            /// <summary>
            /// Business event for indicating that a script execution has started.
            /// </summary>
            Started = 200,
            BadCommandLine = 135,
            SessionEventReadError = 130,
            SessionEventSendError = 132,
            Session = 133,
            TestResult = 134,
            DordalioNotInstalled = 140,
            HpSimplifiedFontNotInstalled = 141,
            OcfUserAgreed = 142,
            OcfUserDisagreed = 143,
            WebServerTimeout = 144,
            UnknownTest = 145,
            CannotExecuteTest = 146,
            AdministratorPrivilegesRequired = 147,
            SystemNotSupported = 148,
            IE11Required = 149,
            /// <summary>
            /// The ids sit in separate numeric blocks: 130 to 149 above, 300 and 301 for these two,
            /// and 400 to 404 below.
            /// </summary>
            PrivacyDisclaimerAgree = 300,
            PrivacyDisclaimerDisagree = 301,
            DiskPowerSettings = 400,
            DiskPowerSettingsDiskBurstIgnoreTime = 401,
            DiskPowerSettingsDiskIdleTimeout = 402,
            DiskPowerSettingsLinkPowerManagementModeAdaptive = 403,
            DiskPowerSettingsLinkPowerManagementModeOption = 404,

        }  
    }
