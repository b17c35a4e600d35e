/*
 * Shows a centered, topmost prompt whose texts come from the localizer by fixed keys on Loaded and
 * are set as an anonymous DataContext object. Remind-me-later just hides and closes the window.
 * The other button first passes SetBatteryCareFunctionTo80 to BatteryHealthUpdater.SetOption. The
 * Closing handler never cancels and hides the window, so the x button takes the same
 * hide-then-close route.
 */
using System.Windows;
using Interfaces;

namespace WelroLia
{
    /// <summary>
    /// Interaction logic for NotificationBCFWindow.xaml
    /// </summary>
    public partial class NotificationBCFWindow : Window
    {
        public NotificationBCFWindow(ILocalizer localizer)
        {
            // Strings are fetched when the window loads, not in the constructor, so the localizer
            // must stay usable until the window is shown.
            Loaded += (sender, e) =>
            {
                DataContext = new
                {
                    Title = localizer.GetLocalizedString("BCF30"),
                    Description0 = localizer.GetLocalizedString("BCF31"),
                    Description1 = localizer.GetLocalizedString("BCF32"),
                    Description2 = localizer.GetLocalizedString("RemindMeLaterText"),
                    Description3 = localizer.GetLocalizedString("UpdateAndRebootImpact"),
                    RemindMeLater = localizer.GetLocalizedString("RemindMeLaterBtn"),
                    UpdateAndReboot = localizer.GetLocalizedString("EnableBatteryCareFunctionBtn")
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
            // If SetOption throws, the window stays open because Hide and Close are not reached.
            IXVEVO.ClientManagement.BatteryHealthUpdater.SetOption(IXVEVO.ClientManagement.BatteryHealthUpdater.Options.SetBatteryCareFunctionTo80);
            Hide();
            Close();
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = false; // Let the close proceed, including when the user closes this window through it's x button on uppper right corner.
            Hide();
        }
    }
}
