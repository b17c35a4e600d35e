/*
 * Shows a centered, topmost battery-health prompt once the window loads, with its title and
 * descriptions coming from caller-given localizer keys mixed with fixed ones. At construction, the
 * first description key picks both the option the action button applies and that button's label
 * key, and both are stored in fields. Remind-me-later only hides and closes the window. The action
 * button first passes the stored option to BatteryHealthUpdater.SetOption, and the hyperlink first
 * starts a process for its absolute URI. Closing is never cancelled.
 */
using Interfaces;
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Navigation;

namespace WelroLia
{
    /// <summary>
    /// Interaction logic for NotificationBHMWindow.xaml
    /// </summary>
    public partial class NotificationBHMWindow : Window
    {
        /// <summary>
        /// Defaults for the option and the button-label key; the constructor always overwrites
        /// both.
        /// </summary>
        IXVEVO.ClientManagement.BatteryHealthUpdater.Options option = IXVEVO.ClientManagement.BatteryHealthUpdater.Options.MaximizeMyBatteryHealth;
        string button = "MaximizeMyBatteryHealthBtn";
            
        public NotificationBHMWindow(ILocalizer localizer, string titleKey, string textKey1, string textKey2, string textKey3, string textKey4)
        {
            // Example: textKey1 "BHM01" selects the alternative option and its matching button
            // key; any other value, null included, keeps the maximize-battery-health pair.
            option = textKey1 == "BHM01" ? IXVEVO.ClientManagement.BatteryHealthUpdater.Options.LetHpManageBatteryCharging : IXVEVO.ClientManagement.BatteryHealthUpdater.Options.MaximizeMyBatteryHealth;
            button = textKey1 == "BHM01" ? "LetHpManageBatteryChargingBtn" : "MaximizeMyBatteryHealthBtn";
            Loaded += (sender, e) =>
            {
                // Null or empty caller keys give empty text with no localizer call, while the
                // fixed keys and the chosen button key are always looked up.
                DataContext = new
                {
                    Title = string.IsNullOrEmpty(titleKey) ? "" : localizer.GetLocalizedString(titleKey),
                    Description0 = string.IsNullOrEmpty(textKey1) ? "" : localizer.GetLocalizedString(textKey1),
                    Description1 = string.IsNullOrEmpty(textKey2) ? "" : localizer.GetLocalizedString(textKey2),
                    Description2 = localizer.GetLocalizedString("RemindMeLaterText"),
                    Description3 = localizer.GetLocalizedString("UpdateAndRebootImpact"),
                    Description4 = string.IsNullOrEmpty(textKey4) ? "" : localizer.GetLocalizedString(textKey4), 
                    DescriptionLinkX = localizer.GetLocalizedString("UseQRCodeToLearnAboutBHMSetting"),
                    RemindMeLater = localizer.GetLocalizedString("RemindMeLaterBtn"),
                    UpdateAndReboot = localizer.GetLocalizedString(button)
                };
            };
            InitializeComponent();
            FlowDirection = System.Globalization.CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft ? FlowDirection.RightToLeft : FlowDirection.LeftToRight;
            WindowStartupLocation = WindowStartupLocation.CenterScreen;
            Topmost = true;
        }

        private void RemindMeLaterClick(object sender, RoutedEventArgs e)
        {
            Hide();
            Close();
        }

        private void UpdateAndRebootClick(object sender, RoutedEventArgs e)
        {
            // Applies the option fixed at construction; a throw here leaves the window open
            // because Hide and Close are skipped.
            IXVEVO.ClientManagement.BatteryHealthUpdater.SetOption(option);
            Hide();
            Close();
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = false; // Let the window close, whether from a button, the link or its x button on upper right corner.
        }

        private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            Process.Start(new ProcessStartInfo(e.Uri.AbsoluteUri));
            e.Handled = true;
            Hide();
            Close();
        }
    }
}
