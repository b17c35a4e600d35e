using System.ComponentModel;
using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;
using ZALRIRA.SharedLib.Interfaces.Callables;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;

namespace ZALRIRA.SharedComponents.ApplicationSpecific.TestViewComponents;

/// <summary>
/// Base class for shared test view &amp; layout components.
/// </summary>
public abstract class TestViewComponentBase : ComponentBase, ITestViewComponent, IInvokeableComponent, IDisposable
{

    #region Injected Fields
        
    /// <summary>
    /// UI State service (Injected)
    /// </summary>
    [Inject] private IUiState UiState { get; set; } = null!;
        
    /// <summary>
    /// JS Injection Service (Injected)
    /// </summary>
    [Inject] protected IJSRuntime JsRuntime { get; set; } = null!;

    /// <summary>
    /// SVP State Service (Injected)
    /// </summary>
    [Inject] protected IPreferencesState PreferencesState { get; set; } = null!;
        
    /// <summary>
    /// Both start time service + result webserver calls (Injected)
    /// </summary>
    [Inject] protected ISharedInvokeService SharedInvokeService { get; set; } = null!;
        
    /// <summary>
    /// SVP state helper (Injected)
    /// </summary>
    [Inject] protected ITestState TestState { get; set; } = null!;

    #endregion

    #region Parameters
        
    /// <summary>
    /// A callback function to perform when the once yields a "Cancel" response
    /// </summary>
    [Parameter] public EventCallback OnCancelled { get; set; }

    /// <summary>
    /// Html Content
    /// </summary>
    [Parameter] public RenderFragment? ChildContent { get; set; }

    /// <summary>
    /// The Tool's name to display in the in-app, default view.  
    /// </summary>
    [Parameter] public string ToolName { get; set; } = null!;

    #endregion
        
        
    #region OnInitialized, PropertyChanged, InvokeJsAsync
        
    /// <inheritdoc/>
    protected override Task OnInitializedAsync()
    {
        // Registers this view as the shared invoke target, so other code can reach InvokeJsAsync
        // through the service. The last view to initialize takes the slot, and an earlier holder
        // is replaced without notice.
        this.SharedInvokeService.ComponentWithInvoke = this;
        // Both state objects feed the same handler, and Dispose removes both. A subscription that
        // is added here without being removed there keeps this component alive after disposal.
        TestState.PropertyChanged += this.OnStatePropertyChanged;
        UiState.PropertyChanged += this.OnStatePropertyChanged;
        return base.OnInitializedAsync();
    }


    /// <summary>
    /// The signature is async void because the PropertyChanged delegate demands it. An exception
    /// thrown after the await cannot reach the event source.
    /// </summary>
    private async void OnStatePropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Only the page change and the prompt toggle trigger a repaint, and every other property
        // change is ignored. A new state property that the view depends on must be added here.
        if (e.PropertyName == nameof(UiState.CurrentAppTestViewPage) || e.PropertyName == nameof(TestState.ShowTestPrompt))
        {
            // State events may fire off the renderer's sync context, so StateHasChanged is
            // marshalled through InvokeAsync.
            await InvokeAsync(StateHasChanged);
        }
    }


    /// <summary>
    /// Invoke a JS function remotely.        
    /// This allows us to push a function into the JS layer, and then call it again to renew the binding left over from the Int layer.  
    /// </summary>
    /// <param name="name">The JS name of the function to call (Can be a chain period delimited name where the successive periods mean a jump into a deeper object, such as Window.console().log()</param>
    /// <param name="data">Any arguments to pass into the target JS function.</param>
    public virtual async Task InvokeJsAsync(string name, params object[] data)
    {
        // Call the JS function       
        await JsRuntime.InvokeVoidAsync(name, data);
            
        // Repaint
        await InvokeAsync(StateHasChanged);
    }
        
    #endregion
        
        
    #region Disposable
        
    /// <summary>
    /// Unset the startup helper this class attached itself to.
    /// </summary>
    public void Dispose()
    {
        // Unsubscribe first so that no late event repaints a disposed component.
        TestState.PropertyChanged -= this.OnStatePropertyChanged;
        UiState.PropertyChanged -= this.OnStatePropertyChanged;
        // The slot is cleared only while it still points at this instance, so a newer view that
        // took it over keeps its registration.
        if (ReferenceEquals(this.SharedInvokeService.ComponentWithInvoke, this))
        {
            this.SharedInvokeService.ComponentWithInvoke = null;
        }
    }

    #endregion
}
