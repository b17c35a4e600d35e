using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;
using SureCheck.Dialogs;
using System;
using System.Collections.Generic;
using System.Windows;

namespace SureCheck.Dialogs.Privacy;

public partial class PrivacyDisclaimerDialog : ThemedWindow
{
    /// <summary>
    /// Hosts the privacy disclaimer component in a WPF window that takes its size from the rendered
    /// content and hides rather than closes, so the same instance can be shown again.
    /// </summary>
    public PrivacyDisclaimerDialog(string title, IServiceProvider services) :
        base(services)
    {
        // Dialog title
        Title = title;

        // Provide the services to the Blazor app
        Resources.Add("services", services);

        // The component reports its measured size and the Continue click through these callbacks;
        // the keys must match the component's parameter names, which nameof keeps in step.
        Dictionary<string, object?> parameters = new()
        {
            { nameof(PrivacyDisclaimerDialogContent.OnResponseClicked), EventCallback.Factory.Create(this, HandleResponseClicked) },
            { nameof(PrivacyDisclaimerDialogContent.OnContentSizeChanged), EventCallback.Factory.Create<Size>(this, HandleScaleChanged) }
        };

        InitializeComponent();
        BlazorWebView.BlazorWebViewInitializing += (s, e) =>
        {
            // Runs before the web view is created, so environment options set here apply to this
            // control's WebView2 instance.
            e.EnvironmentOptions = AppHelpers.GetWebViewEnvironmentOptions(services, e.EnvironmentOptions);
        };

        RootComp.Parameters = parameters!;
        WindowStartupLocation = WindowStartupLocation.CenterScreen;
    }


    /// <summary>
    /// Sizes the grid to the measured content, never below its minimum. For example, with a minimum
    /// of 400x300 and content measured at 520x260, the grid becomes 520x300.
    /// </summary>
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
            // Has no effect on a window that is already shown; it only matters if the window is
            // shown again.
            WindowStartupLocation = WindowStartupLocation.CenterScreen;
        }
    }



    private void HandleResponseClicked()
    {
        Hide(); // Handle accepting privacy agreement
    }

    /// <summary>
    /// Cancelling the close keeps the window and its web view alive, so the owner can show it
    /// again; Hide leaves the application running.
    /// </summary>
    private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
    {
        e.Cancel = true;  // Cancel the close operation
        Hide();          // Hide instead
    }
}
