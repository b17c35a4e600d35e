using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Interfaces;
using SureCheck.Services;

namespace SureCheck
{
    public partial class SoftwareUpdateCheckDriversWindow : ThemedWindow
    {
        private ILocalizer _localizer;

        /// <summary>
        /// Read by the caller after the window hides. It is true only after Yes, and false after No
        /// or the close box.
        /// </summary>
        public bool Yes { get; private set; }

        /// <summary>
        /// Asks whether to install or update the listed drivers. Each model gets its own indented
        /// line under the notice: models A and B give notice + "\n\n  A\n  B". An empty list leaves
        /// only the notice and a blank gap.
        /// </summary>
        public SoftwareUpdateCheckDriversWindow(ILocalizer localizer, IList<DriverInformation> driversToUpdate, IServiceProvider services)
          : base(services)
        {
            _localizer = localizer;
            string drivers = string.Join("\n  ", driversToUpdate.Select(d => d.DriverModel));
            string description = localizer.GetLocalizedString("DetectedMissingDriversOrDriversNeedUpdate") + "\n\n  " + drivers;
            // The data context is set on Loaded, so the bindings stay empty until the window is
            // first shown.
            Loaded += delegate
            {
                DataContext = new
                {
                    Description = description,
                    Agreement = localizer.GetLocalizedString("AgreeToInstallOrUpdate"),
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
        public void YesShutdownApplication(object sender, RoutedEventArgs e)
        {
            Yes = true;
            Hide();
        }

        /// <summary>Handler for button click event.</summary>
        /// <param name="sender">The button.</param>
        /// <param name="e">The event's arguments.</param>
        private void CancelShutdownApplication(object sender, RoutedEventArgs e)
        {
            Yes = false;
            Hide();
        }

        /// <summary>
        /// Closing is cancelled and the window only hidden, so the instance and its Yes value stay
        /// usable. Closing this way counts as No.
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Yes = false;
            e.Cancel = true;
            this.Hide();
        }
    }

    /// <summary>
    /// Class holds the driver name and version information for passing to the
    /// <see cref="SoftwareUpdateCheckDriversWindow"/> window.
    /// </summary>
    public class DriverInformation
    {
        /// <summary>
        /// Gets or sets the driver model.
        /// </summary>
        public string DriverModel = "";
    }
}
