/*
 * Base class for a Razor test summary component. On initialization it subscribes to the injected
 * test state's property notifications and re-renders only when ComponentConfiguration changes.
 * Back and dismiss requests go through the state. Back closes the troubleshooter while it is shown
 * and otherwise falls through to dismissal. Dismissal prefers the parent's OnDismissClicked
 * callback and falls back to the state's DismissTestSummary. Dispose removes the subscription, so
 * the state drops its reference to the component.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using Microsoft.AspNetCore.Components;
using ComponentBase = Microsoft.AspNetCore.Components.ComponentBase;

namespace ZALRIRA.SharedComponents.ApplicationSpecific.TestViewComponents.TestSummaryComponents;

public class TestSummaryBase : ComponentBase, IDisposable
{
    private bool _disposed;

    [Inject]
    private IInteractionTrackerService InteractionTrackerService { get; set; } = null!;

    [Inject]
    protected ITestState TestState { get; set; } = null!;

    /// <summary>
    /// Callback invoked when the summary dismissal is clicked.
    /// </summary>
    [Parameter]
    public EventCallback OnDismissClicked { get; set; }

    /// <summary>
    /// CSS class, added to the outer div.
    /// </summary>
    [Parameter]
    public string? AdditionalCssClass { get; set; }

    /// <inheritdoc />
    protected override void OnInitialized()
    {
        // Subscribing here pairs with the removal in Dispose(bool). Without that removal, the
        // state would keep the component alive and keep calling into it.
        this.TestState.PropertyChanged += this.OnTestStatePropertyChanged;
    }

    /// <summary>
    /// Gets called by the test state on property changes.
    /// </summary>
    private async void OnTestStatePropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(ITestState.ComponentConfiguration))
        {
            // InvokeAsync moves the re-render onto the renderer's context, because the state may
            // raise the event from another thread.
            await this.InvokeAsync(this.StateHasChanged);
        }
    }

    /// <summary>
    /// For example, if ShowTroubleshooter is true, Back returns to the summary; if it is false,
    /// Back leaves the summary the same way Dismiss does.
    /// </summary>
    protected Task HandleBackClicked() => this.TestState.ShowTroubleshooter ? this.TestState.CloseTroubleshooter() : this.HandleDismissClicked();

    /// <summary>
    /// HasDelegate is true only when a parent bound a handler, so an unbound parameter falls back
    /// to the state's own dismissal.
    /// </summary>
    protected Task HandleDismissClicked() => this.OnDismissClicked.HasDelegate
                                                 ? this.OnDismissClicked.InvokeAsync()
                                                 : this.TestState.DismissTestSummary();
    
    protected virtual void Dispose(bool disposing)
    {
        // Repeated Dispose calls return here and do nothing.
        if (this._disposed)
        {
            return;
        }

        // With disposing false, only the flag is set.
        if (disposing)
        {
            this.TestState.PropertyChanged -= this.OnTestStatePropertyChanged;
        }
        
        this._disposed = true;
    }

    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
    }
}
