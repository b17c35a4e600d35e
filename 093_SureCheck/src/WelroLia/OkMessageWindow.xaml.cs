using System;
using System.Globalization;
using System.Windows;
using Interfaces;

namespace WelroLia
{
	/// <summary>
	/// Interaction logic for OkMessageWindow.xaml
	/// </summary>
	public partial class OkMessageWindow : Window
	{
		/// <summary>
		/// Both keys go through the localizer; the button label always comes from the "Ok" key.
		/// </summary>
		public OkMessageWindow(ILocalizer localizer, string textKey1, string textKey2, Window owner = null)
		{
			if (owner != null)
			{
				this.Owner = owner;
			}

			// Text is bound only once the window loads, so the bindings are empty until it is
			// shown.
			this.Loaded += (sender, e) =>
			{
				DataContext = new
				{
					Description1 = localizer.GetLocalizedString(textKey1),
					Description2 = localizer.GetLocalizedString(textKey2),
					YesText = localizer.GetLocalizedString("Ok"),
				};
			};

			InitializeComponent();
			// Layout direction follows the current UI culture, not the owner window.
			FlowDirection = CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft ? FlowDirection.RightToLeft : FlowDirection.LeftToRight;

			// CenterOwner only has an owner to centre on when one was passed in.
			this.WindowStartupLocation = WindowStartupLocation.CenterOwner;
			this.Topmost = true;
		}

		private void OkClick(object sender, RoutedEventArgs e)
		{
			//  Hide and close are used as work around for AccessViolation emented exception of Window.Close() method.
			this.Hide();
			this.Close();
		}

		private void Window_Closing(Object sender, System.ComponentModel.CancelEventArgs e)
		{
			//  Cancel the close opertaion because user can only use the Ok button to get out of this window.
			e.Cancel = true;

			//  Hide only, as calling Close again while the window is closing throws.
			this.Hide();
		}
	}
}
