/*
 * Shows a centered, topmost prompt whose texts come from the localizer by fixed keys once the
 * window loads, exposed as an anonymous DataContext object. Every exit path hides the window and
 * then closes it. Remind-me-later does nothing else. The enable button first passes
 * EnableAdaptiveBatteryOptimizer to BatteryHealthUpdater.SetOption, and the hyperlink first starts
 * a process for its absolute URI. Closing is never cancelled.
 */
using Interfaces;
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Navigation;

namespace WelroLia
{
    /// <summary>
    /// Interaction logic for NotificationABOWindow.xaml
    /// </summary>
    public partial class NotificationABOWindow : Window
    {
        public NotificationABOWindow(ILocalizer localizer)
        {
            // Subscribed before InitializeComponent, so the localizer is first called when the
            // window is shown rather than during construction.
            Loaded += (sender, e) =>
            {
                DataContext = new
                {
                    Title = localizer.GetLocalizedString("ABO20"),
                    Description0 = localizer.GetLocalizedString("ABO21"),
                    Description1 = localizer.GetLocalizedString("ABO22"),
                    Description2 = localizer.GetLocalizedString("RemindMeLaterText"),
                    Description3 = localizer.GetLocalizedString("UpdateAndRebootImpact"),
                    Description4 = localizer.GetLocalizedString("ABO24"),
                    DescriptionLinkX = localizer.GetLocalizedString("UseQRCodeToLearnAboutABOSetting"),
                    RemindMeLater = localizer.GetLocalizedString("RemindMeLaterBtn"),
                    UpdateAndReboot = localizer.GetLocalizedString("EnableAdaptiveBatteryOptimizerBtn")
                };
            };
            InitializeComponent();
            // Lays content out right to left when the current UI culture is written that way, for
            // example Arabic or Hebrew.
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
            // The option is set before the window goes away; if SetOption throws, Hide and Close
            // are not reached and the window stays open.
            IXVEVO.ClientManagement.BatteryHealthUpdater.SetOption(IXVEVO.ClientManagement.BatteryHealthUpdater.Options.EnableAdaptiveBatteryOptimizer);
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
            // Marks the navigation as handled so WPF does not process it further.
            e.Handled = true;
            Hide();
            Close();
        }
    }
}
