/*
 * Asks whether to shut down, using localized description and Yes/No texts bound when the window
 * loads. Yes records the choice and hides the window; No and closing only hide it, so the same
 * instance stays usable.
 */
using System;
using System.ComponentModel;
using System.Windows;
using Interfaces;

namespace SureCheck
{
    public partial class Shuttingdown : ThemedWindow
    {

        /// <summary>
        /// Only ever set to true, so after one Yes it stays true for later showings of this
        /// instance.
        /// </summary>
        public bool ShutdownApplication { get; private set; }
        private readonly ILocalizer _localizer;

        public Shuttingdown(ILocalizer localizer, IServiceProvider service) : base(service)
        {
            _localizer = localizer;

            Loaded += (sender, e) => DataContext = new
            {
                Description = localizer.GetLocalizedString("ShuttingdownDesc"),
                YesButtonText = localizer.GetLocalizedString("Yes"),
                NoButtonText = localizer.GetLocalizedString("No"),
            };
            InitializeComponent();
            WindowStartupLocation = WindowStartupLocation.CenterScreen;
            Topmost = true;
        }

        public void YesShutdownApplication(object sender, RoutedEventArgs e)
        {
            ShutdownApplication = true;
            Hide();

        }

        private void CancelShutdownApplication(object sender, RoutedEventArgs e)
        {
            Hide();
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // Cancelling the close keeps the window alive so it can be shown again and its
            // ShutdownApplication value read afterwards.
            e.Cancel = true;
            Hide();
        }
    }
}
