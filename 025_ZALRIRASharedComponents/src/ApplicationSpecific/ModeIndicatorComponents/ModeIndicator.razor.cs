/*
 * Shows a fixed, full-width red banner with the localized repair-mode text while the settings
 * report RepairMode, and renders nothing otherwise. The settings come from a background
 * initializer awaited in OnInitializedAsync, so until it completes _settings is null and the
 * render tree is empty. After that the component subscribes to settings changes and language
 * changes. Both go through one handler that re-renders only for the RepairMode or IsDrcMode
 * property names. Dispose detaches both handlers.
 */
using System.ComponentModel;
using Microsoft.AspNetCore.Components;
using ToolFrameworkPackage;
using ZALRIRA.SharedComponents.StyleHelperComponents;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLocalizer;
using Microsoft.AspNetCore.Components.Rendering;

namespace ZALRIRA.SharedComponents.ApplicationSpecific.ModeIndicatorComponents;

public class ModeIndicator : ComponentBase, IDisposable
{
    private                   global::Interfaces.ISettings _settings;
    [Inject]  private SharedLocalizerContext          SharedLocalizerService { get; set; } = default!;
    [Inject]  private IUiState                        UiState                { get; set; } = default!;
    [Inject]  private ILocalizeContext                LocalizeContext        { get; set; } = default!;
    [Inject]  private IInteractionTrackerService      EventTrackerService    { get; set; } = default!;
    [Inject]  private BackgroundInit<global::Interfaces.ISettings> SettingsBgInit { get; set; } = default!;

    protected override async Task OnInitializedAsync()
    {
        // The first render runs while this await is pending, with _settings still null, and the
        // handlers are attached only after it completes.
        _settings = await SettingsBgInit.Instance;
            
        _settings.PropertyChanged        += OnPropertyChanged;
        LocalizeContext.LanguageChanged  += OnPropertyChanged;
        // Renders again now that settings are known, because the render before the await could not
        // read RepairMode.
        await InvokeAsync(StateHasChanged);
    }
        
    /// <summary>
    /// It is async void because it is an event handler. InvokeAsync puts the re-render on the
    /// renderer's dispatcher whatever thread raised the event.
    /// </summary>
    private async void OnPropertyChanged(object? _, PropertyChangedEventArgs e) 
    {
        if (e.PropertyName == nameof(_settings.RepairMode) ||
            e.PropertyName == nameof(_settings.IsDrcMode))
            await InvokeAsync(StateHasChanged);
    }

    public void Dispose()
    {
        // _settings is still null if disposal comes before the background initializer finished.
        // Removing the LanguageChanged handler needs no guard, since removing a delegate that was
        // never added does nothing.
        if (_settings != null)
            _settings.PropertyChanged -= OnPropertyChanged;
        LocalizeContext.LanguageChanged -= OnPropertyChanged;
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // Coalescing to false keeps the banner hidden before settings load.
        if (_settings?.RepairMode ?? false)
        {
            builder.OpenElement(0, "div");
            // For right-to-left languages, flex-row-reverse flips the order of the row's content.
            builder.AddAttribute(1, "class", "position-fixed w-100 d-inline-flex justify-content-center align-items-center bg-danger p-1 " + (LocalizeContext.IsRTL ? "flex-row-reverse" : string.Empty));
            builder.OpenElement(2, "span");
            // pointer-events none lets clicks pass through the text to whatever lies beneath the
            // fixed banner.
            builder.AddAttribute(3, "style", "top: 2px; z-index: 9999;pointer-events: none;");
            builder.AddAttribute(4, "class", "fw-bolder small lh-sm");
            builder.AddContent(5, SharedLocalizerService.Localized.RepairModeText);
            builder.CloseElement();
            builder.CloseElement();
        }
    }
}
