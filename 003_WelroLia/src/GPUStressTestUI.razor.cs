/*
 * Blazor component code that starts JavaScript rendering when initialized, copies framework
 * progress updates into a field for display, and stops rendering before disposal.
 */
namespace WelroLia;

using System;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using ToolFrameworkPackage;

public partial class GPUStressTestUI
{
    [Inject]
    private IJSRuntime JSRuntime { get; set; }

    [Inject]
    private IToolFramework Context { get; set; }

    private IDisposable? progressEvent;

    protected int progress = 0;

    protected override async Task OnInitializedAsync()
    {
        // The handle is kept so DisposeAsync can end this subscription.
        this.progressEvent = this.Context.UpdateProgress.Subscribe(this.UpdateProgressEvent);
        await this.Test.InvokeVoidAsync("startRendering");
    }

    public override async ValueTask DisposeAsync()
    {
        await this.Test.InvokeVoidAsync("stopRendering");
        this.progressEvent?.Dispose();
        await base.DisposeAsync();
    }

    private void UpdateProgressEvent(ToolFrameworkPackage.ProgressEventArgs e)
    {
        this.progress = e.Percentage;
        // Progress events may arrive off the renderer's synchronization context, so the re-render
        // is marshalled through InvokeAsync.
        this.InvokeAsync(this.StateHasChanged);
    }
}
