/*
 * Renders the privacy disclaimer text and its response buttons as a Blazor component hosted in a
 * WPF window. After the first render it applies right-to-left, theme and dark-mode classes through
 * a lazily imported JavaScript module. It then measures its own elements and reports the needed
 * size through OnContentSizeChanged, so the host window can resize itself. Clicking Continue
 * raises OnResponseClicked and then the ResponseClicked event. Dispose cancels pending styling
 * calls through a shared cancellation token source.
 */
using ZALRIRA.SharedComponents.DialogComponents;
using ZALRIRA.SharedLib.Extensions;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLib.JsInterop;
using ZALRIRA.SharedLib.Models.UserPreferencesModels;
using ZALRIRA.SharedLocalizer;
using ZALRIRA.SharedComponents.ApplicationSpecific.CustomerPrivacyComponents;
using Interfaces;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using ZALRIRA.StandardComponents.ButtonComponents;
using System.Threading;
using ZALRIRA.SharedComponents.JsInterop;
using System.Collections.Generic;
using System.Windows;
using System.Threading.Tasks;
using ToolFrameworkPackage;

namespace SureCheck.Dialogs.Privacy;

[Layout(typeof(BlankLayout))]
public class PrivacyDisclaimerDialogContent : ComponentBase, IDisposable
{
    // Scope attribute used by the component's isolated stylesheet
    private const string CssScope = "b-y66v01xw0q";

    /// <summary>
    /// Bound by PrivacyDisclaimerDialog, which hides its window when this callback fires.
    /// </summary>
    [Parameter, DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public EventCallback OnResponseClicked { get; set; }

    /// <summary>
    /// The host sizes its root grid to at least the grid's minimum, so a reported width of 300
    /// against a minimum of 400 becomes 400.
    /// </summary>
    [Parameter, DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public EventCallback<Size> OnContentSizeChanged { get; set; }

    /// <summary>
    /// Raised after OnResponseClicked, so a caller that binds both receives both.
    /// </summary>
    public event Action? ResponseClicked; // Add handling for using PrivacyDisclaimerDialogContent directly inside Blazor app
    [Inject] private ILocalizer Localizer { get; set; } = null!;
    [Inject] SharedLocalizerContext SharedLocalizerService { get; set; } = null!;
    [Inject] ILocalizeContext LocalizeContext { get; set; } = null!;
    [Inject] private IPreferencesState PreferencesState { get; set; } = null!;
    [Inject] private IJSRuntime JsRuntime { get; set; } = null!;


    // Lazy-load js module
    private Task<IJSObjectReference>? _module;
    /// <summary>
    /// The import runs once, and every later read returns the same cached task, whether it is still
    /// running or finished.
    /// </summary>
    private Task<IJSObjectReference> Module => _module ??= JsRuntime.InvokeAsync<IJSObjectReference>("import", "/_content/ZALRIRA.SharedComponents/js/MainLayoutFuncs.js").AsTask();


    /// <summary>
    /// When no preferences are loaded, a new default UserPreferences supplies the DisplayOptions.
    /// </summary>
    private UserPreferences UserPreferences => PreferencesState.UserPreferences ?? new UserPreferences();
    private DisplayOptions DisplayOptions => UserPreferences.DisplayOptions;


    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        // Styling and sizing run only after the first render, when the measured elements exist in
        // the DOM.
        if (firstRender)
        {
            await UpdateBodyClassesAsync();
            // Runs only after the class calls have been awaited, so the measurement is taken once
            // they have finished.
            await SetWindowSize();
        }

        await Task.CompletedTask;
    }


    private async Task SetWindowSize()
    {
        // Each call reads the rendered rectangle of the element with the given id. All three ids
        // are assigned in BuildRenderTree.
        BoundingClientRect sizeSpan = await WinDiagsJsFunctions.O1L.GetBoundingClientRect(JsRuntime, "dialogText");
        BoundingClientRect sizeButtons = await WinDiagsJsFunctions.O1L.GetBoundingClientRect(JsRuntime, "responseButtons");
        BoundingClientRect sizeWrapper = await WinDiagsJsFunctions.O1L.GetBoundingClientRect(JsRuntime, "privacyScreenWrapper");

        // Total height based on content
        decimal totalHeight = sizeSpan.Height + sizeButtons.Height;
        // The width is taken from the wrapper element
        decimal targetWidth = sizeWrapper.Width;

        // Notify the Window Wrapper (WPF) of the required size to prevent clipping
        if (OnContentSizeChanged.HasDelegate)
        {
            // Height is the text plus the buttons, for example 300 + 60 = 360, and width is the
            // wrapper's width, for example 420. The decimal values are cast to double for the WPF
            // Size.
            await OnContentSizeChanged.InvokeAsync(new Size((double)targetWidth, (double)totalHeight));
        }
    }



    // Helper method to centralize class updates with guard
    private async Task UpdateBodyClassesAsync()
    {
        try
        {
            IJSObjectReference module = await Module;

            // All three calls start before any is awaited, so they run at the same time. Only the
            // theme and dark-mode calls take the cancellation token.
            List<Task> tasks = new()
            {
                //Note that we are not throwing away async calls to WebView2, they are properly awaited
                MainLayoutHelpers.SetRtl(module, LocalizeContext.IsRTL).AsTask(),
                MainLayoutHelpers.SetThemeClass(module, DisplayOptions.ApplicationTheme.CssClass(), _cts.Token).AsTask(),
                MainLayoutHelpers.SetDarkMode(module, DisplayOptions.DarkModeEnabled, _cts.Token).AsTask()
            };

            // Check again before blocking
            if (_cts.IsCancellationRequested)
            {
                // Returning here after disposal also skips the re-render at the end of the method.
                return;
            }

            // A cancelled call ends up in the catch below, which ignores it and falls through to
            // the re-render.
            await Task.WhenAll(tasks);
        }
        catch (Exception ex) when (ex is TaskCanceledException or OperationCanceledException)
        {
        }

        await InvokeAsync(StateHasChanged);
    }
    private async Task HandleResponseClicked()
    {
        // Without this check, invoking an unbound callback would do nothing useful. The check
        // keeps the host call limited to the case where a host has bound it.
        if (OnResponseClicked.HasDelegate)
        {
            await OnResponseClicked.InvokeAsync();
        }

        ResponseClicked?.Invoke();
    }

    private readonly CancellationTokenSource _cts = new();
    public void Dispose()
    {
        _cts.Cancel();      // Cancel pending tasks when disposed.

        _module?.Dispose(); _module = null;
    }

    /// <summary>
    /// Sequence numbers are fixed literals that the renderer uses to match output between renders.
    /// Each must stay unique within this method.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // Each paragraph break is two br elements that carry the scope attribute, so the scoped
        // styles still match them.
        string paragraphBreak = $"\r\n            <br {CssScope}>\r\n            <br {CssScope}>\r\n            ";

        // Privacy text
        builder.OpenElement(0, "div");
        // SetWindowSize measures this id, along with dialogText and responseButtons, so renaming
        // any of them breaks the size report.
        builder.AddAttribute(1, "id", "privacyScreenWrapper");
        builder.AddAttribute(2, CssScope);
        builder.OpenElement(3, "div");
        builder.AddAttribute(4, "id", "dialogText");
        builder.AddAttribute(5, CssScope);
        builder.OpenElement(6, "span");
        builder.AddAttribute(7, CssScope);
        builder.AddContent(8, SharedLocalizerService.Localized.PrivacyHPAppMayCollectPersonalData);
        builder.AddMarkupContent(9, paragraphBreak);
        builder.AddContent(10, SharedLocalizerService.Localized.PrivacyAdditionallyBasedOnPriorConsentHPMayUseData);
        builder.AddMarkupContent(11, paragraphBreak);
        builder.AddContent(12, SharedLocalizerService.Localized.PrivacySeeHowHPUsesDataVisitLinkBelow);
        builder.AddMarkupContent(13, $"\r\n            <br {CssScope}>");
        builder.CloseElement();
        builder.CloseElement();
        builder.AddMarkupContent(14, "\r\n    ");

        // Response buttons
        builder.OpenElement(15, "div");
        builder.AddAttribute(16, "id", "responseButtons");
        builder.AddAttribute(17, CssScope);
        // The privacy statement link button comes first, followed by the Continue button.
        builder.OpenComponent<HpPrivacyStatementLinkButton>(18);
        builder.CloseComponent();
        builder.AddMarkupContent(19, "\r\n        ");
        builder.OpenComponent<Button>(20);
        builder.AddComponentParameter(21, "ButtonType", ButtonType.Secondary);
        // The lambda discards the mouse arguments and returns the task from HandleResponseClicked,
        // so the click callback awaits it.
        builder.AddComponentParameter(22, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, _ => HandleResponseClicked()));
        builder.AddAttribute(23, "ChildContent", (RenderFragment)(content =>
            content.AddContent(24, SharedLocalizerService.Localized.ButtonContinue)));
        builder.CloseComponent();
        builder.CloseElement();
        builder.CloseElement();
    }
}
