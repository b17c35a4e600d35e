/*
 * Shows a WPF battery health notice for the ManageMyBatteryCharging option. The constructor passes
 * its dependencies to BatteryHealthMonitorWindow. The overrides name the option and map the three
 * XAML buttons to the remind-later, restart and do-not-show-again roles. Localized strings fill
 * every text block and button.
 */
using IXVEVO.ClientManagement;
using ZALRIRA.SharedLib.Interfaces.Services;
using static ZALRIRA.SharedLocalizer.SharedLocalizerContext;
using System;
using System.Windows;
using System.Windows.Controls;

namespace SureCheck
{
    /// <summary>
    /// Interaction logic for ManageMyBatteryCharging.xaml
    /// </summary>
    public partial class ManageMyBatteryCharging : BatteryHealthMonitorWindow
    {
        private IUserPreferencesService _userPreferencesService;
        /// <summary>
        /// Each subclass names its own option here; the Maximize window returns
        /// MaximizeMyBatteryHealth.
        /// </summary>
        protected override BatteryHealthUpdater.Options Option => BatteryHealthUpdater.Options.ManageMyBatteryCharging;

        protected override Button RemindMeLaterButton => Button1;
        protected override Button RestartButton => Button2;
        protected override Button DoNotShowAgainButton => Button3;

        public ManageMyBatteryCharging(
            LocalizedContent localizedContent,
            BatteryHealthUpdater batteryHealthUpdater,
            IxtaRixEventLogger logger,
            IServiceProvider service,
            IUserPreferencesService userPreferencesService)
            : base(localizedContent, batteryHealthUpdater, logger, service, userPreferencesService)
        {
            // Must come first: it creates BlockTitle, Block1 to Block4 and Button1 to Button3.
            // Before it runs, the assignments below and the button role properties would meet
            // null.
            InitializeComponent();
            BlockTitle.Text = localizedContent.BatteryHealthManager;
            Block1.Text = localizedContent.DetectedBhmNotSetToManage;
            Block2.Text = localizedContent.ManageMyBatteryDescription;
            Block3.Text = localizedContent.UseQRCodeToLearnAboutBHMSetting;
            Block4.Text = localizedContent.BatteryHealthManagerKnowledgeBase;

            RemindMeLaterButton.Content = localizedContent.RemindMeLater;
            // The restart-role button gets the option-specific action caption, not a restart text.
            RestartButton.Content = localizedContent.LetHpManageBatteryChargingBtn;
            DoNotShowAgainButton.Content = localizedContent.DoNotShowThisMessageAgain;
        }
    }
}
