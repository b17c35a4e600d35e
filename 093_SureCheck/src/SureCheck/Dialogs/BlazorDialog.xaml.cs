/*
 * Hosts a Blazor component inside a themed WPF window. The constructor stores the services and the
 * optional parameters, then hooks WebView2 environment setup. Once the window is initialized, the
 * host page is set and two root components are registered: the shared Dialog component, which
 * receives the child component type and its parameters, and a HeadOutlet. Create builds one of
 * these windows around the exception dialog component.
 */
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLib.JsInterop;
using ZALRIRA.SharedLib.Models.UserPreferencesModels;
using ZALRIRA.SharedLocalizer;
using Microsoft.AspNetCore.Components.WebView;
using Microsoft.AspNetCore.Components.WebView.Wpf;
using Microsoft.Extensions.DependencyInjection;
using System.Text.Json;
using System.Windows;
using ToolFrameworkPackage;
using WebView2 = Microsoft.Web.WebView2.Wpf.WebView2;

namespace SureCheck.Dialogs;

/// <summary>
/// Interaction logic for BlazorDialog.xaml
/// </summary>
public partial class BlazorDialog : ThemedWindow
{
	/// <summary>
	/// Passed to the Dialog root component as "ChildComponentType".
	/// </summary>
	Type? childComponentType;
	private readonly IServiceProvider _services;
	/// <summary>
	/// May be null when the caller gives no parameters; it is forwarded unchanged as
	/// "ComponentParameters".
	/// </summary>
	IDictionary<string, object> ComponentParameters { get; set; }
	public BlazorDialog(Type childComponentType, IServiceProvider services, IDictionary<string, object>? componentParameters = null) 
		: base(services)
	{
		_services = services;

		this.childComponentType = childComponentType;
		ComponentParameters = componentParameters;

		// Added before InitializeComponent so the markup loaded there can resolve the "services"
		// resource.
		this.Resources.Add("services", services);
		InitializeComponent();

		RemoteBlazorWebView.BlazorWebViewInitializing += (s, e) =>
		{
			// Replaces the environment options with whatever AppHelpers returns, and hands it the
			// current options as input.
			e.EnvironmentOptions = AppHelpers.GetWebViewEnvironmentOptions(_services, e.EnvironmentOptions);
		};
	}

	private async void Window_Initialized(object sender, EventArgs e)
	{
		var rootComponent = new RootComponent()
		{
			Parameters = new Dictionary<string, object>
			{
				{ "ChildComponentType", childComponentType },
				{ "ComponentParameters", ComponentParameters }
				
			},
			ComponentType = typeof(ZALRIRA.SharedComponents.DialogComponents.Dialog),
			Selector = "#app",
		};
		// Set before the root components are added, so they render into the dialog.html host page.
		RemoteBlazorWebView.HostPage = @"wwwroot\dialog.html";

		this.RemoteBlazorWebView.RootComponents.Add(rootComponent);
		// Renders head content into the page's head element, after what it already contains.
		this.RemoteBlazorWebView.RootComponents.Add(
		new RootComponent()
		{
			Selector = "head::after",
			ComponentType = typeof(Microsoft.AspNetCore.Components.Web.HeadOutlet)
		});
	}

	/// <summary>
	///  Create a BlazorDialog that wraps a <see cref="ExceptionDialog"/> component.
	/// </summary>
	public static BlazorDialog Create(Exception e, IServiceProvider services)
	{
		// The exception reaches the ExceptionDialog component as its "Exception" parameter,
		// through the Dialog root component.
		return new BlazorDialog(typeof(ZALRIRA.SharedComponents.DialogComponents.ExceptionDialog), services, 
			new Dictionary<string, object>() { { "Exception", e } });
	}
}
