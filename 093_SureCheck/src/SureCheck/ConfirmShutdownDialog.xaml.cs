/*
 * Hosts a Blazor confirmation view in a themed WPF window that is hidden rather than closed, so
 * the same instance can be shown again. The view reports the user's choice through
 * OnResponseClicked, which stores it in ShutdownApplication and hides the window. It reports its
 * content size through OnContentSizeChanged, which resizes the grid. Call Reset before reuse,
 * since the last answer otherwise persists.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.WebView;
using Microsoft.AspNetCore.Components.WebView.Wpf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace SureCheck
{
    /// <summary>
    /// Interaction logic for ConfirmShutdownDialog.xaml
    /// </summary>
    public partial class ConfirmShutdownDialog : ThemedWindow
    {
        #region Properties
        public bool ShutdownApplication { get; private set; }
        #endregion

        #region Constructors
        public ConfirmShutdownDialog(IServiceProvider services) : base(services)
        {
            // Exposes the service provider as a window resource under the key "services" for
            // markup that looks it up by that key.
            Resources.Add("services", services);
            var parameters = new Dictionary<string, object?>
            {
                { "OnResponseClicked", EventCallback.Factory.Create<bool>(this, HandleResponseClicked) },
                { "OnContentSizeChanged", EventCallback.Factory.Create<Size>(this, HandleScaleChanged) },
            };

            // BlazorWebView and RootComp exist only after this call, so they are wired up below
            // it.
            InitializeComponent();

            // Lets the shared helper adjust the WebView environment options before the view
            // starts.
            BlazorWebView.BlazorWebViewInitializing += (object? s, BlazorWebViewInitializingEventArgs e) =>
            {
                e.EnvironmentOptions = AppHelpers.GetWebViewEnvironmentOptions(services, e.EnvironmentOptions);
            };

             RootComp.Parameters = parameters;
            WindowStartupLocation = WindowStartupLocation.CenterOwner;
            Topmost = true;
        }
        #endregion

        #region Event Handlers
        private void HandleScaleChanged(Size contentSize)
        {
            // The grid grows with the content but never shrinks below its minimums; for example,
            // content of 300x120 with minimums of 400x200 gives 400x200.
            double width = Math.Max(RootGrid.MinWidth, contentSize.Width);
            double height = Math.Max(RootGrid.MinHeight, contentSize.Height);
            RootGrid.Width = width;
            RootGrid.Height = height;
            this.RootGrid.InvalidateVisual();
            this.BlazorWebView.InvalidateVisual();

            // Center the window if it's already loaded
            if (IsLoaded)
            {
                this.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            }
        }
        #endregion

        #region Public Methods
        public void Reset()
        {
            this.ShutdownApplication = false;
        }
        #endregion

        #region Overrides
        protected override void OnClosing(CancelEventArgs e)
        {
            // Every close, including the title-bar button, only hides the window, so the object
            // stays usable and ShutdownApplication keeps its value.
            e.Cancel = true; // Prevent the window from closing
            Hide();
        }
        #endregion

        #region Private Methods
        private void HandleResponseClicked(bool shutdown)
        {
            // A false answer also hides the window, leaving ShutdownApplication false.
            this.ShutdownApplication = shutdown;
            Hide();
        }
        #endregion
    }
}
