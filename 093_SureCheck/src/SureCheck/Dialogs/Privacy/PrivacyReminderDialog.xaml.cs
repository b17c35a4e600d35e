using Microsoft.AspNetCore.Components;
using System;
using System.Collections.Generic;
using System.Windows;

namespace SureCheck.Dialogs.Privacy;

public partial class PrivacyReminderDialog : ThemedWindow
{
    /// <summary>
    /// Hosts the privacy reminder component; apart from its content type, this window behaves the
    /// same as the disclaimer dialog.
    /// </summary>
    public PrivacyReminderDialog(string title, IServiceProvider services) :
        base(services)
    {
        // Dialog title
        Title = title;

        // Provide the services to the Blazor app
        Resources.Add("services", services);

        // Loads the XAML, so the named elements RootComp and BlazorWebView exist before they are
        // used below.
        InitializeComponent();

        Dictionary<string, object?> parameters = new()
        {
            { nameof(PrivacyReminderDialogContent.OnResponseClicked), EventCallback.Factory.Create(this, HandleResponseClicked) },
            { nameof(PrivacyReminderDialogContent.OnContentSizeChanged), EventCallback.Factory.Create<Size>(this, HandleScaleChanged) }
        };

        InitializeComponent();
        BlazorWebView.BlazorWebViewInitializing += (s, e) =>
        {
            e.EnvironmentOptions = AppHelpers.GetWebViewEnvironmentOptions(services, e.EnvironmentOptions);
        };

        // Parameters must be set before the web view renders the root component, or the component
        // starts without its callbacks.
        RootComp.Parameters = parameters!;
        WindowStartupLocation = WindowStartupLocation.CenterScreen; // Center on the screen
    }

    /// <summary>
    /// Handles the content size reported by the hosted component. This ensures the window and all its contents are visible and 
    /// accessible.
    /// </summary>
    /// <remarks>The root grid is sized to the reported content, but never below its minimum size, to prevent
    /// clipping of interface elements. It invalidates the rendering of the relevant components to
    /// ensure proper display after the change.</remarks>
    /// <param name="contentSize">The size required by the content area within the window.</param>
    private void HandleScaleChanged(Size contentSize)
    {
        double minWidth = RootGrid.MinWidth;
        double minHeight = RootGrid.MinHeight;

        // Use Math.Max to ensure we are at least the Root Grid's Minimum Size
        double targetWidth = Math.Max(minWidth, contentSize.Width);
        double targetHeight = Math.Max(minHeight, contentSize.Height);

        RootGrid.Width = targetWidth;
        RootGrid.Height = targetHeight;
        RootGrid.InvalidateVisual();
        BlazorWebView.InvalidateVisual();

        // Re-center if the window is already visible to force the window manager to re-verify positioning
        if (IsLoaded)
        {
            WindowStartupLocation = WindowStartupLocation.CenterScreen;
        }
    }


    /// <summary>
    /// Continue only hides the window; the owner decides what happens after that.
    /// </summary>
    private void HandleResponseClicked()
    {
        Hide(); // Handle accepting privacy agreement
    }

    /// <summary>
    /// Cancelling the close keeps the window reusable; Hide makes the close button behave the same
    /// as Continue.
    /// </summary>
    private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
    {
        e.Cancel = true;  // Cancel the close operation
        Hide();          // Hide instead
    }
}
