/*
 * Shows a localized yes/no prompt about installing a component and records the answer in Yes. The
 * text is bound through an anonymous DataContext set when the window loads. Both buttons and the
 * close box only hide the window, so the caller can read Yes afterwards from the same instance.
 */
using System;
using System.Windows;
using Interfaces;
using SureCheck.Services;

namespace SureCheck
{
    /// <summary>
    /// Interaction logic for SoftwareUpdateCheckFenvaDexRecoveryWindow.xaml
    /// </summary>
    public partial class SoftwareUpdateCheckFenvaDexRecoveryWindow : ThemedWindow
    {
        private ILocalizer _localizer;

        public bool Yes { get; private set; }

        public SoftwareUpdateCheckFenvaDexRecoveryWindow(ILocalizer localizer, IServiceProvider service)
            : base(service)
        {
            _localizer = localizer;

            // The handler is attached before InitializeComponent, and the bindings are filled only
            // once the window has loaded.
            Loaded += delegate
            {
                DataContext = new
                {
                    Description = localizer.GetLocalizedString("DetectedConnOptimizerIsNotInstalled"),
                    Agreement = localizer.GetLocalizedString("AgreeToInstallOrUpdateConnOptimizer"),
                    Yes = localizer.GetLocalizedString("Yes"),
                    No = localizer.GetLocalizedString("No"),
                };
            };

            InitializeComponent();

            WindowStartupLocation = WindowStartupLocation.CenterOwner;
            Topmost = true; //make sure window stays on top
        }

        /// <summary>Handler for button click event.</summary>
        /// <param name="sender">The button.</param>
        /// <param name="e">The event's arguments.</param>
        public void YesShutdownApplication(object? sender, RoutedEventArgs e)
        {
            Yes = true;
            Hide();
        }

        /// <summary>Handler for button click event.</summary>
        /// <param name="sender">The button.</param>
        /// <param name="e">The event's arguments.</param>
        private void CancelShutdownApplication(object? sender, RoutedEventArgs e)
        {
            Yes = false;
            Hide();
        }

        /// <summary>
        /// Closing is cancelled and turned into a hide with Yes set to false, so closing counts as
        /// No and the window object stays usable.
        /// </summary>
        private void Window_Closing(object? sender, System.ComponentModel.CancelEventArgs e)
        {
            Yes = false;
            e.Cancel = true;
            Hide();
        }
    }
}
