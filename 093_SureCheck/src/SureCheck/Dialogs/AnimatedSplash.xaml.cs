using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;


namespace SureCheck.Dialogs;

/// <summary>
/// Interaction logic for AnimatedSplash.xaml
/// </summary>
public partial class AnimatedSplash : Window
{
	/// <summary>
	/// Only loads the XAML; the window keeps no other state.
	/// </summary>
	public AnimatedSplash()
	{
		InitializeComponent();
	}
}
