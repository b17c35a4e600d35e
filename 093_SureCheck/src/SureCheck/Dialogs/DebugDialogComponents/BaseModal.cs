/*
 * Base class for modal components that re-render when shared UI or preference state changes. On
 * initialization it attaches one handler to the PropertyChanged event of both injected state
 * objects. That handler re-renders only for property names listed in
 * IUiState.RenderTriggeringProperties. Dispose detaches the handler from both.
 */
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLib.Models.UserPreferencesModels;
using Microsoft.AspNetCore.Components;
using System;
using System.ComponentModel;
using System.Linq;

namespace SureCheck.Dialogs.DebugDialogComponents;

public abstract class BaseModal : ComponentBase, IDisposable
{
    [Inject] protected IPreferencesState PreferencesState { get; set; } = null!;
    [Inject] protected IUiState UiState { get; set; } = null!;

    /// <summary>
    /// Show and ShowChanged together form a two-way bindable pair for the modal's visibility.
    /// </summary>
    [Parameter, DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool Show { get; set; }

    [Parameter, DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public EventCallback<bool> ShowChanged { get; set; }


    protected override void OnInitialized()
    {
        base.OnInitialized();
        UiState.PropertyChanged += HandleStatePropertyChanged;
        PreferencesState.PropertyChanged += HandleStatePropertyChanged;
    }

    private async void HandleStatePropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // A null property name is checked as an empty string, and the same name list filters
        // events from both state sources.
        if (IUiState.RenderTriggeringProperties.Contains(e.PropertyName ?? string.Empty))
        {
            // InvokeAsync runs the re-render on the component's dispatcher, because
            // PropertyChanged may be raised from another thread.
            await InvokeAsync(StateHasChanged);
        }
    }

    public void Dispose()
    {
        UiState.PropertyChanged -= HandleStatePropertyChanged;
        PreferencesState.PropertyChanged -= HandleStatePropertyChanged;
    }
}
