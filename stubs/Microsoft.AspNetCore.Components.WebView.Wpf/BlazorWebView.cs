// Stand-in for Microsoft.AspNetCore.Components.WebView.Wpf: BlazorWebView, RootComponent,
// the initializing/initialized event args and the service-collection extensions the 093 host calls.
// The control hosts a WebView2 and keeps the host page, root components and services it is given.
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.Wpf;

namespace Microsoft.AspNetCore.Components.WebView
{
    public class BlazorWebViewInitializingEventArgs : EventArgs
    {
        public string BrowserExecutableFolder { get; set; }
        public string UserDataFolder { get; set; }
        public CoreWebView2EnvironmentOptions EnvironmentOptions { get; set; }
    }

    public class BlazorWebViewInitializedEventArgs : EventArgs
    {
        public WebView2 WebView { get; internal set; }
    }
}

namespace Microsoft.AspNetCore.Components.WebView.Wpf
{
    using Microsoft.AspNetCore.Components.WebView;

    public class RootComponent
    {
        public string Selector { get; set; }
        public Type ComponentType { get; set; }
        public IDictionary<string, object> Parameters { get; set; }
    }

    public class RootComponentsCollection : ObservableCollection<RootComponent>
    {
    }

    public class BlazorWebView : ContentControl, IDisposable
    {
        public static readonly DependencyProperty HostPageProperty =
            DependencyProperty.Register(nameof(HostPage), typeof(string), typeof(BlazorWebView));

        public static readonly DependencyProperty ServicesProperty =
            DependencyProperty.Register(nameof(Services), typeof(IServiceProvider), typeof(BlazorWebView));

        public static readonly DependencyProperty RootComponentsProperty =
            DependencyProperty.Register(nameof(RootComponents), typeof(RootComponentsCollection), typeof(BlazorWebView));

        public BlazorWebView()
        {
            SetValue(RootComponentsProperty, new RootComponentsCollection());
            WebView = new WebView2();
            Content = WebView;
            Loaded += async (s, e) => await InitializeAsync();
        }

        public string HostPage
        {
            get => (string)GetValue(HostPageProperty);
            set => SetValue(HostPageProperty, value);
        }

        public IServiceProvider Services
        {
            get => (IServiceProvider)GetValue(ServicesProperty);
            set => SetValue(ServicesProperty, value);
        }

        public RootComponentsCollection RootComponents => (RootComponentsCollection)GetValue(RootComponentsProperty);

        public WebView2 WebView { get; }

        public event EventHandler<BlazorWebViewInitializingEventArgs> BlazorWebViewInitializing;

        public event EventHandler<BlazorWebViewInitializedEventArgs> BlazorWebViewInitialized;

        private async Task InitializeAsync()
        {
            var initializing = new BlazorWebViewInitializingEventArgs();
            BlazorWebViewInitializing?.Invoke(this, initializing);
            var environment = await CoreWebView2Environment.CreateAsync(
                initializing.BrowserExecutableFolder, initializing.UserDataFolder, initializing.EnvironmentOptions);
            await WebView.EnsureCoreWebView2Async(environment);
            if (HostPage != null)
                WebView.Source = new Uri(System.IO.Path.GetFullPath(HostPage));
            BlazorWebViewInitialized?.Invoke(this, new BlazorWebViewInitializedEventArgs { WebView = WebView });
        }

        public void Dispose() => WebView.Dispose();
    }
}

namespace Microsoft.Extensions.DependencyInjection
{
    public static class BlazorWebViewServiceCollectionExtensions
    {
        public static IServiceCollection AddWpfBlazorWebView(this IServiceCollection services) => services;

        public static IServiceCollection AddBlazorWebViewDeveloperTools(this IServiceCollection services) => services;
    }
}
