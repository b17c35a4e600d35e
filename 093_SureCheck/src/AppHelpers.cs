/*
 * Builds WebView2 environment options from the app version, taken directly or from a DI container,
 * and offers two loopback checks: whether a URI names the local host and whether a TCP port can be
 * bound on the IPv4 loopback.
 */
using System.Net;
using System.Net.Sockets;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Web.WebView2.Core;
using ToolFrameworkPackage;

internal static class AppHelpers
{
	public static CoreWebView2EnvironmentOptions GetWebViewEnvironmentOptions(ISystemInfo systemInfo,
																			  CoreWebView2EnvironmentOptions? existing = null)
	{
		// Passing existing options keeps their other settings, but any browser arguments already
		// set are replaced.
		var options = existing ?? new CoreWebView2EnvironmentOptions();
		// A zero revision number turns developer tools off, while any other revision, or a null
		// version, leaves them on; no remote debugging port is opened.
		options.AdditionalBrowserArguments = systemInfo.ApplicationVersion?.Revision == 0
			? "--disable-devtools"
			: string.Empty;
		return options;
	}

	public static CoreWebView2EnvironmentOptions GetWebViewEnvironmentOptions(IServiceProvider services,
																			  CoreWebView2EnvironmentOptions? existing = null)
	{
		// Throws if no ISystemInfo is registered.
		var info = services.GetRequiredService<ISystemInfo>();
		return GetWebViewEnvironmentOptions(info, existing);
	}

	public static bool IsLocalhost(Uri uri)
	{
		string host = uri.Host;
		return host.Equals("localhost", StringComparison.OrdinalIgnoreCase)
			   || host.Equals("127.0.0.1")
			   || host.Equals("[::1]");
	}

	public static bool IsPortAvailable(int port)
	{
		TcpListener? listener = null;
		try
		{
			// A failed bind throws SocketException, which is read as "in use"; finally stops the
			// listener either way.
			listener = new TcpListener(IPAddress.Loopback, port);
			listener.Start();
			return true;
		}
		catch (SocketException)
		{
			return false;
		}
		finally
		{
			listener?.Stop();
		}
	}
}
