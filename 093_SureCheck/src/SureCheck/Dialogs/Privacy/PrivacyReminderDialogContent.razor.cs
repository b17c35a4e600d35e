/*
 * Renders the privacy reminder text, a link button and a Continue button as a Blazor component
 * hosted in a WPF window. After the first render, it awaits the right-to-left, theme and dark-mode
 * class updates sent through an imported JavaScript module. It then measures the rendered elements
 * and passes the required size to the host through OnContentSizeChanged. Continue triggers
 * OnResponseClicked and then ResponseClicked. Disposal cancels the token shared by the styling
 * calls.
 */
using ZALRIRA.SharedComponents.DialogComponents;
using ZALRIRA.SharedComponents.JsInterop;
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
using System.Threading;
using System.Windows;
using ToolFrameworkPackage;
using ZALRIRA.StandardComponents.ButtonComponents;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SureCheck.Dialogs.Privacy;

[Layout(typeof(BlankLayout))]
public class PrivacyReminderDialogContent : ComponentBase, IDisposable
{
    // Scope attribute used by the component's isolated stylesheet
    private const string CssScope = "b-o99o8522yk";

    /// <summary>
    /// PrivacyReminderDialog binds this callback to a handler that hides its window.
    /// </summary>
    [Parameter, DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public EventCallback OnResponseClicked { get; set; }

    /// <summary>
    /// The host applies the reported size to its root grid, with the grid's minimum as a floor, so
    /// a height of 250 against a minimum of 320 stays 320.
    /// </summary>
    [Parameter, DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public EventCallback<Size> OnContentSizeChanged { get; set; }

    /// <summary>
    /// Fires after the bound callback has finished, so a caller can receive both the callback and
    /// the event.
    /// </summary>
    public event Action? ResponseClicked; // Add handling for using PrivacyReminderDialogContent directly inside Blazor app
    [Inject] private ILocalizer Localizer { get; set; } = null!;
    [Inject] SharedLocalizerContext SharedLocalizerService { get; set; } = null!;
    [Inject] ILocalizeContext LocalizeContext { get; set; } = null!;
    [Inject] private IPreferencesState PreferencesState { get; set; } = null!;
    [Inject] private IJSRuntime JsRuntime { get; set; } = null!;


    // Lazy-load js module
    private Task<IJSObjectReference>? _module;
    /// <summary>
    /// The ??= operator stores the import task on first access, so later reads reuse that same task
    /// instead of importing again.
    /// </summary>
    private Task<IJSObjectReference> Module => _module ??= JsRuntime.InvokeAsync<IJSObjectReference>("import", "/_content/ZALRIRA.SharedComponents/js/MainLayoutFuncs.js").AsTask();


    /// <summary>
    /// Falls back to a freshly built default UserPreferences when the state has none, so reading
    /// DisplayOptions does not hit a null.
    /// </summary>
    private UserPreferences UserPreferences => PreferencesState.UserPreferences ?? new UserPreferences();
    private DisplayOptions DisplayOptions => UserPreferences.DisplayOptions;


    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        // On later renders nothing is restyled or re-measured.
        if (firstRender)
        {
            await UpdateBodyClassesAsync();
            // Runs after the styling calls complete, so the measured sizes reflect the applied
            // classes.
            await SetWindowSize();
        }

        await Task.CompletedTask;
    }


    private async Task SetWindowSize()
    {
        // Reads the rectangle of each element by the id set in BuildRenderTree: the text block,
        // the button row and the outer wrapper.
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
            // The reported height is the text height plus the button height, for example 280 + 56
            // = 336. The reported width is the wrapper's width.
            await OnContentSizeChanged.InvokeAsync(new Size((double)targetWidth, (double)totalHeight));
        }
    }



    // Helper method to centralize class updates with guard
    private async Task UpdateBodyClassesAsync()
    {
        try
        {
            IJSObjectReference module = await Module;

            // Creating the list starts all three calls at once. SetRtl gets no token, so only the
            // theme and dark-mode calls see cancellation.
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
                // Leaves the calls unawaited and returns without re-rendering.
                return;
            }

            // A cancelled call throws into the catch below, which swallows it so the re-render
            // still happens.
            await Task.WhenAll(tasks);
        }
        catch (Exception ex) when (ex is TaskCanceledException or OperationCanceledException)
        {
        }

        // Re-renders so that the component reflects the applied classes.
        await InvokeAsync(StateHasChanged);
    }

    private async Task HandleResponseClicked()
    {
        // The host callback runs first and is awaited before the event is raised.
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
    /// The literal sequence numbers let the renderer match elements between renders, so each must
    /// stay unique within this method.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // The scope attribute on each br keeps scoped styles applying to the line breaks between
        // paragraphs.
        string paragraphBreak = $"\r\n            <br {CssScope}>\r\n            <br {CssScope}>\r\n            ";

        // Privacy text
        builder.OpenElement(0, "div");
        // This id and the two below are the ones SetWindowSize looks up.
        builder.AddAttribute(1, "id", "privacyScreenWrapper");
        builder.AddAttribute(2, CssScope);
        builder.OpenElement(3, "div");
        builder.AddAttribute(4, "id", "dialogText");
        builder.AddAttribute(5, CssScope);
        builder.OpenElement(6, "span");
        builder.AddAttribute(7, CssScope);
        builder.AddContent(8, SharedLocalizerService.Localized.PrivacyHPAppMayCollectPersonalData);
        builder.AddMarkupContent(9, paragraphBreak);
        builder.AddContent(10, SharedLocalizerService.Localized.PrivacyWithAdditionalConsentHPMayUseDataToPresentOfffers);
        builder.AddMarkupContent(11, paragraphBreak);
        builder.AddContent(12, SharedLocalizerService.Localized.PrivacyToProvideAndManageYourConsentsGoToPrivacySettingsClickContinue);
        builder.CloseElement();
        builder.CloseElement();
        builder.AddMarkupContent(13, "\r\n    ");

        // Response buttons
        builder.OpenElement(14, "div");
        builder.AddAttribute(15, "id", "responseButtons");
        builder.AddAttribute(16, CssScope);
        // A link button to the privacy settings sits before Continue in the button row.
        builder.OpenComponent<PrivacySettingsApplicationLinkButton>(17);
        builder.CloseComponent();
        builder.AddMarkupContent(18, "\r\n        ");
        builder.OpenComponent<Button>(19);
        // Continue uses the primary button style here.
        builder.AddComponentParameter(20, "ButtonType", ButtonType.Primary);
        // The mouse arguments are ignored, and the returned task lets the callback await the
        // response handling.
        builder.AddComponentParameter(21, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, _ => HandleResponseClicked()));
        builder.AddAttribute(22, "ChildContent", (RenderFragment)(content =>
            content.AddContent(23, SharedLocalizerService.Localized.ButtonContinue)));
        builder.CloseComponent();
        builder.CloseElement();
        builder.CloseElement();
    }
}
