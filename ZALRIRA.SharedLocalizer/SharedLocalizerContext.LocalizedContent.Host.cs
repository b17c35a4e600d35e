namespace ZALRIRA.SharedLocalizer
{
    public partial class SharedLocalizerContext
    {
        /// <summary>
        /// Texts of the host's battery setting prompts (093 BatteryHealthMonitorWindow and its windows).
        /// </summary>
        public partial class LocalizedContent
        {
            public string AdaptiveBatteryOptimizer => Get(nameof(AdaptiveBatteryOptimizer));
            public string AdaptiveBatteryOptimizerDescription => Get(nameof(AdaptiveBatteryOptimizerDescription));
            public string AdaptiveBatteryOptimizerKnowledgeBase => Get(nameof(AdaptiveBatteryOptimizerKnowledgeBase));
            public string BatteryCareFunction => Get(nameof(BatteryCareFunction));
            public string BatteryCareFunctionDescription => Get(nameof(BatteryCareFunctionDescription));
            public string BatteryHealthManager => Get(nameof(BatteryHealthManager));
            public string BatteryHealthManagerKnowledgeBase => Get(nameof(BatteryHealthManagerKnowledgeBase));
            public string DetectedAboDisabled => Get(nameof(DetectedAboDisabled));
            public string DetectedBcfSetTo100 => Get(nameof(DetectedBcfSetTo100));
            public string DetectedBhmNotSetToManage => Get(nameof(DetectedBhmNotSetToManage));
            public string DetectedBhmNotSetToMaximize => Get(nameof(DetectedBhmNotSetToMaximize));
            public string DoNotShowThisMessageAgain => Get(nameof(DoNotShowThisMessageAgain));
            public string EnableAdaptiveBatteryOptimizerBtn => Get(nameof(EnableAdaptiveBatteryOptimizerBtn));
            public string EnableBatteryCareFunctionBtn => Get(nameof(EnableBatteryCareFunctionBtn));
            public string ExceptionOccurred => Get(nameof(ExceptionOccurred));
            public string LetHpManageBatteryChargingBtn => Get(nameof(LetHpManageBatteryChargingBtn));
            public string ManageMyBatteryDescription => Get(nameof(ManageMyBatteryDescription));
            public string MaximizeMyBatteryDescription => Get(nameof(MaximizeMyBatteryDescription));
            public string MaximizeMyBatteryHealth => Get(nameof(MaximizeMyBatteryHealth));
            public string RemindMeLater => Get(nameof(RemindMeLater));
            public string Restart => Get(nameof(Restart));
            public string UseQRCodeToLearnAboutABOSetting => Get(nameof(UseQRCodeToLearnAboutABOSetting));
            public string UseQRCodeToLearnAboutBHMSetting => Get(nameof(UseQRCodeToLearnAboutBHMSetting));
            public string UserManualRestartMessage => Get(nameof(UserManualRestartMessage));
        }
    }
}
