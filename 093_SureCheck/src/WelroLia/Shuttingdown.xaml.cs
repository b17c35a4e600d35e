using System;
using System.Windows;
using Interfaces;

namespace WelroLia
{
	/// <summary>
	/// Interaction logic for Shuttingdown.xaml
	/// </summary>
	public partial class Shuttingdown : Window
	{
		private ILocalizer localizer;
		/// <summary>
		/// Only the Yes button sets this to true, and nothing here clears it again.
		/// </summary>
		public bool ShutdownApplication { get; private set; } = false;

		public Shuttingdown(ILocalizer localizer, IWindowProperty windowProperty)
		{
			this.localizer = localizer;

			this.Loaded += (sender, e) =>
			{
				DataContext = new
				{
					Description = localizer.GetLocalizedString("ShuttingdownDesc"),
					YesText = localizer.GetLocalizedString("Yes"),
					NoText = localizer.GetLocalizedString("No"),
				};
			};

			//  ActualWidth and Height won't have proper values when Loaded event is fired.  Activated event is seemingly the only option.
			this.Activated += (sender, e) =>
			{
				// Centres this window on the main window, e.g. main Top 100 and height 600, this
				// height 151: 100 + (300 - 75) = 325.
				this.Top = windowProperty.Top + (Math.Floor(windowProperty.ActualHeight / 2) - Math.Floor(this.ActualHeight / 2));
				this.Left = windowProperty.Left + (Math.Floor(windowProperty.ActualWidth / 2) - Math.Floor(this.ActualWidth / 2));
			};

			InitializeComponent();
			// Takes its direction from the main window instead of the UI culture.
			FlowDirection = windowProperty.FlowDirection;

			// CenterScreen is only the first placement; every activation moves it over the main
			// window.
			this.WindowStartupLocation = WindowStartupLocation.CenterScreen;
			this.Topmost = true;
		}

		public void YesShutdownApplication(object sender, RoutedEventArgs e)
		{
			ShutdownApplication = true;
			this.Hide();		
		}
		
		private void CancelShutdownApplication(object sender, RoutedEventArgs e)
		{
			Hide();
		}
		
		private void Window_Closing(Object sender, System.ComponentModel.CancelEventArgs e)
		{
			//  Cancel the close opertaion because user can only use Yes and No button to get out of this window.
			e.Cancel = true;
			
			//  Hide and not close is used because close would close the app.
			Hide();
		}
	}

}
