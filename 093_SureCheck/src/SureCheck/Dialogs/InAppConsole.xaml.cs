/*
 * Themed window that hosts the in-app console's Blazor view. While HideOnClose is true, closing
 * hides the window instead, so the same instance can be reopened.
 */
namespace SureCheck.Dialogs;

/// <summary>
/// Interaction logic for InAppConsole.xaml
/// </summary>
using System.ComponentModel;
using System.Windows;

public partial class InAppConsole : ThemedWindow, IDisposable
{
	private readonly IServiceProvider _services;

	public bool HideOnClose { get; set; } = true;
	public InAppConsole(IServiceProvider services) : base(services)
	{
		_services = services;

		this.Resources.Add("services", _services);

		InitializeComponent();

		RemoteBlazorWebView.BlazorWebViewInitializing += (s, e) =>
		{
			e.EnvironmentOptions = AppHelpers.GetWebViewEnvironmentOptions(_services, e.EnvironmentOptions);

		};
	}


	/// <summary>
	/// This close request reaches OnClosing and is turned into a Hide, so the window stays hidden
	/// until it is shown.
	/// </summary>
	protected override void OnInitialized(EventArgs e) => this.Close();

	protected override void OnClosing(CancelEventArgs e)
	{
		// Only when HideOnClose is false does closing go on to the base handler.
		if (HideOnClose)
		{
			e.Cancel = true;
			this.Hide();
			return;
		}

		base.OnClosing(e);
	}
}
