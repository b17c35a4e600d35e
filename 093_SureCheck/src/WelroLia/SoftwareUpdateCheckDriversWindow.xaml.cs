using Interfaces;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;

namespace WelroLia
{
	/// <summary>
	/// Interaction logic for SoftwareUpdateCheckDriversWindow.xaml
	/// </summary>
	public partial class SoftwareUpdateCheckDriversWindow : Window
	{
		private ILocalizer localizer;
		/// <summary>
		/// True only when Yes was the last choice. No or closing the window resets it to false.
		/// </summary>
		public bool Yes { get; private set; } = false;

		public SoftwareUpdateCheckDriversWindow(ILocalizer localizer, IList<DriverInformation> driversToUpdate)
		{
			this.localizer = localizer;
			// Each model goes on its own indented line: models A and B give "A\n  B". An empty
			// list leaves just the header and blank line.
			var driversText = string.Join("\n  ", driversToUpdate.Select(d => d.DriverModel));
			var description = localizer.GetLocalizedString("SoftwareUpdateCheckDriversWindowDesc") + "\n\n  " + driversText;

			this.Loaded += (sender, e) =>
			{
				DataContext = new
				{
					Description = description,
					Agreement = localizer.GetLocalizedString("SoftwareUpdateCheckDriversWindowAgreement"),
					YesText = localizer.GetLocalizedString("Yes"),
					NoText = localizer.GetLocalizedString("No"),
				};
			};

			InitializeComponent();
			FlowDirection = CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft ? FlowDirection.RightToLeft : FlowDirection.LeftToRight;

			this.WindowStartupLocation = WindowStartupLocation.CenterScreen;
			this.Topmost = true;
		}

		public void YesShutdownApplication(object sender, RoutedEventArgs e)
		{
			Yes = true;
			Hide();
		}

		private void CancelShutdownApplication(object sender, RoutedEventArgs e)
		{
			Yes = false;
			Hide();
		}

		private void Window_Closing(Object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Closing through the title bar counts as a refusal, the same as No.
			Yes = false;

			//  Cancel the close opertaion because user can only use Yes and No button to get out of this window.
			e.Cancel = true;

			//  Hide and not close is used because close would close the app.
			Hide();
		}
	}
}
