/*
 * Base for components inside a cascaded side drawer. Each instance registers CanCloseAsync as the
 * drawer's close veto. It calls a function in a lazily imported JS module after the first render
 * and whenever the drawer has become visible again.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;
using Resources;

namespace ZALRIRA.StandardComponents.SideDrawerComponents;

public abstract class SideDrawerContentBase : ComponentBase, IDisposable
{
    [Inject] IJSRuntime JsRuntime { get; set; }
    [CascadingParameter(Name = "SideDrawer")] protected SideDrawer SideDrawer { get; set; }

    private Task<IJSObjectReference> Module
    {
        // Imported on first access and cached as a task, so later callers share one import.
        get { return _module ??= JsRuntime.InvokeAsync<IJSObjectReference>(StringResources.GetString98(), StringResources.GetString99()).AsTask(); }
    }

    private bool _shouldResetHeader;
    private bool _prevShow;
    
    private Task<IJSObjectReference>? _module;
    
    protected override void OnInitialized()
    {
        SideDrawer.RerenderContent += OnRerenderContent;
    }

    private async void OnRerenderContent()
    {
        _shouldResetHeader = _prevShow != SideDrawer.Show;
        _prevShow = SideDrawer.Show;
        
        await InvokeAsync(StateHasChanged);
    }

    /// <summary>
    /// Resets the header through the JS module after the first render and whenever the drawer has been shown.
    /// </summary>
    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        // After the first render, the reset runs only when the flag is pending and the drawer is
        // shown; a flag set on closing waits for a later render.
        if (!firstRender && (!_shouldResetHeader || !SideDrawer.Show))
        {
            return;
        }

        _shouldResetHeader = false;

        try
        {
            var module = await Module;
            await module.InvokeVoidAsync(StringResources.GetString366(), StringResources.GetString90());
        }
        catch (Exception)
        {
            //ignored
        }
    }

    protected override Task OnParametersSetAsync()
    {
        // Delegate equality compares target and method, so this reassigns only after another
        // callback has replaced this component's.
        if (SideDrawer.CanCloseCallback != CanCloseAsync)
        {
            SideDrawer.CanCloseCallback = CanCloseAsync;
        }
        
        if (_prevShow != SideDrawer.Show)
        {
            _shouldResetHeader = true;
            _prevShow = SideDrawer.Show;
        }

        return base.OnParametersSetAsync();
    }

    public virtual void Dispose()
    {
        // Clears the veto only if it still belongs to this component, leaving a newer registration
        // in place.
        if (SideDrawer.CanCloseCallback == CanCloseAsync)
        {
            SideDrawer.CanCloseCallback = null;
        }

        SideDrawer.RerenderContent -= OnRerenderContent;
    }

    public virtual Task<bool> CanCloseAsync()
    {
        return Task.FromResult(true);
    }
}
