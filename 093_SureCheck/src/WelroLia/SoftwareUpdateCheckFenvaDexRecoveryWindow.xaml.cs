using Interfaces;
using System;
using System.Globalization;
using System.Windows;

namespace WelroLia
{
	/// <summary>
	/// Interaction logic for SoftwareUpdateCheckFenvaDexRecoveryWindow.xaml
	/// </summary>
	public partial class SoftwareUpdateCheckFenvaDexRecoveryWindow : Window
	{
		private ILocalizer localizer;
		/// <summary>
		/// True only when Yes was the last choice. No or closing resets it to false.
		/// </summary>
		public bool Yes { get; private set; } = false;

		/// <summary>
		/// Fixed-text prompt with no owner, so it opens centred on the screen.
		/// </summary>
		public SoftwareUpdateCheckFenvaDexRecoveryWindow(ILocalizer localizer)
		{
			this.localizer = localizer;

			this.Loaded += (sender, e) =>
			{
				DataContext = new
				{
					Description = localizer.GetLocalizedString("SoftwareUpdateCheckFenvaDexRecoveryWindowDesc"),
					Agreement = localizer.GetLocalizedString("SoftwareUpdateCheckFenvaDexRecoveryWindowAgreement"),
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
			this.Hide();
		}

		private void CancelShutdownApplication(object sender, RoutedEventArgs e)
		{
			Yes = false;
			Hide();
		}

		private void Window_Closing(Object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Closing through the title bar counts as a refusal.
			Yes = false;

			//  Cancel the close opertaion because user can only use Yes and No button to get out of this window.
			e.Cancel = true;

			//  Hide and not close is used because close would close the app.
			Hide();
		}
	}
}
