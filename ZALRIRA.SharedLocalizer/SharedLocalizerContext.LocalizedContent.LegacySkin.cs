namespace ZALRIRA.SharedLocalizer
{
    public partial class SharedLocalizerContext
    {
        /// <summary>
        /// Texts the Legacy skin reads.
        /// </summary>
        public partial class LocalizedContent
        {
            public string AdditionalTestsInUefi => Get(nameof(AdditionalTestsInUefi));
            public string AllowHpToUseInformation => Get(nameof(AllowHpToUseInformation));
            public string BatteryHealthMonitor => Get(nameof(BatteryHealthMonitor));
            public string Canceled => Get(nameof(Canceled));
            public string ClickHpPrivacyInstruction => Get(nameof(ClickHpPrivacyInstruction));
            public string ClickStartTestingTemplate => Get(nameof(ClickStartTestingTemplate));
            public string CustomerFeedback => Get(nameof(CustomerFeedback));
            public string Description => Get(nameof(Description));
            public string Disable => Get(nameof(Disable));
            public string Enable => Get(nameof(Enable));
            public string Exit => Get(nameof(Exit));
            public string ExtensiveTestDescription2 => Get(nameof(ExtensiveTestDescription2));
            public string ExtensiveTestHelpMessage => Get(nameof(ExtensiveTestHelpMessage));
            public string ExtensiveTestShortDescription_Legacy => Get(nameof(ExtensiveTestShortDescription_Legacy));
            public string Failed => Get(nameof(Failed));
            public string FastTestHelpMessage => Get(nameof(FastTestHelpMessage));
            public string FeedbackBodyContent => Get(nameof(FeedbackBodyContent));
            public string FeedbackNotAnsweringIndividual => Get(nameof(FeedbackNotAnsweringIndividual));
            public string FollowingTestsWillBePerformed => Get(nameof(FollowingTestsWillBePerformed));
            public string Friday => Get(nameof(Friday));
            public string GreetingDeviceCheckInfo => Get(nameof(GreetingDeviceCheckInfo));
            public string HpPcHardwareDiagnosticsUefi => Get(nameof(HpPcHardwareDiagnosticsUefi));
            public string LanguageSelection => Get(nameof(LanguageSelection));
            public string MainMenu => Get(nameof(MainMenu));
            public string Monday => Get(nameof(Monday));
            public string MoreInfoAboutUpdatesTemplate_Legacy => Get(nameof(MoreInfoAboutUpdatesTemplate_Legacy));
            public string NextScanIsScheduledMessageTemplate => Get(nameof(NextScanIsScheduledMessageTemplate));
            public string NotSupportedBecauseDORDALIOInstalled => Get(nameof(NotSupportedBecauseDORDALIOInstalled));
            public string NotSupportedOnThisHardware => Get(nameof(NotSupportedOnThisHardware));
            public string NotSure => Get(nameof(NotSure));
            public string Passed => Get(nameof(Passed));
            public string PrivacyForbidUseInfo => Get(nameof(PrivacyForbidUseInfo));
            public string Run => Get(nameof(Run));
            public string Saturday => Get(nameof(Saturday));
            public string SendFeedback => Get(nameof(SendFeedback));
            public string ShowDescription => Get(nameof(ShowDescription));
            public string StorageHealthMonitor => Get(nameof(StorageHealthMonitor));
            public string Sunday => Get(nameof(Sunday));
            public string SystemExtensiveTest => Get(nameof(SystemExtensiveTest));
            public string SystemFastTest => Get(nameof(SystemFastTest));
            public string SystemScan => Get(nameof(SystemScan));
            public string TellUsMore => Get(nameof(TellUsMore));
            public string TestDescriptions => Get(nameof(TestDescriptions));
            public string Thursday => Get(nameof(Thursday));
            public string Tuesday => Get(nameof(Tuesday));
            public string Unscheduled => Get(nameof(Unscheduled));
            public string VersionTemplate => Get(nameof(VersionTemplate));
            public string WasYourProblemResolved => Get(nameof(WasYourProblemResolved));
            public string Wednesday => Get(nameof(Wednesday));
        }
    }
}
