/*
 * Renders one labelled value on the system information page, optionally in a loading state. It
 * re-renders when the shared UI state changes its IsMobile flag, subscribing on initialization and
 * unsubscribing on disposal.
 */
using ZALRIRA.StandardComponents.LoaderComponents;
using Microsoft.AspNetCore.Components;
using System;
using System.ComponentModel;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLocalizer;
using ToolFrameworkPackage;

namespace ZALRIRA.SharedComponents.ApplicationSpecific.SystemInformationPageComponents;

public partial class SystemInformationItem : ComponentBase, IDisposable
{
    [Inject] private SharedLocalizerContext SharedLocalizerService { get; set; } = null!;
    [Inject] private IUiState UiState { get; set; } = null!;
    [Inject] private ILocalizeContext LocalizeContext { get; set; } = null!;
    [Inject] private IInteractionTrackerService EventTrackerService { get; set; } = null!;

    /// <summary>
    /// Created once per instance, so the identifier stays stable across re-renders and differs
    /// between items.
    /// </summary>
    private readonly string _id = Guid.NewGuid().ToString();

    [Parameter] public string? LabelText { get; set; }
    [Parameter] public string? DisplayValue { get; set; }
    [Parameter] public bool ShowLoading { get; set; }
    [Parameter] public string? AdditionalContainerCss { get; set; }
    [Parameter] public string? AdditionalLabelCss { get; set; }
    [Parameter] public string? AdditionalValueCss { get; set; }

    protected override void OnInitialized()
    {
        UiState.PropertyChanged += UiStateOnPropertyChanged;
    }

    private async void UiStateOnPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Only IsMobile changes trigger a re-render. InvokeAsync runs StateHasChanged on the
        // component's dispatcher.
        if (e.PropertyName == nameof(IUiState.IsMobile))
            await InvokeAsync(StateHasChanged);
    }

    public virtual void Dispose()
    {
        // Without this removal, the shared UI state would keep a reference to the item through the
        // handler. The method is virtual, so derived items can add their own cleanup.
        UiState.PropertyChanged -= UiStateOnPropertyChanged;
    }
}
