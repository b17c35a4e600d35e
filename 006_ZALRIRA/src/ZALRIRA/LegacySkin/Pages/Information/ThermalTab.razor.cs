/*
 * Re-renders the thermal tab about once per second until the component is disposed, so thermal
 * readings refresh. A background loop on the thread pool waits on a periodic timer and marshals
 * each refresh back through InvokeAsync. Dispose cancels the shared token, and the loop then ends
 * quietly.
 */
using System;
using ZALRIRA.SharedLocalizer;
using HPThermal;
using Microsoft.AspNetCore.Components;
using System.Threading;
using System.Threading.Tasks;
using ToolFrameworkPackage;



namespace ZALRIRA.LegacySkin.Pages.Information
{
    public partial class ThermalTab : BaseTab, IDisposable
    {
        [Inject] private IThermal Thermal { get; set; }
        [Inject] private IToolFramework Framework { get; set; }
        [Inject] SharedLocalizerContext SharedLocalizerService { get; set; }

        private readonly CancellationTokenSource cancellationTokenSource = new CancellationTokenSource();


        protected override Task OnInitializedAsync()
        {
            _ = Task.Run(async () =>
            {
                try
                {
                    // Cancelling the token makes the wait throw OperationCanceledException, which
                    // the empty catch absorbs to end the loop.
                    while (await new PeriodicTimer(TimeSpan.FromSeconds(1)).WaitForNextTickAsync(cancellationTokenSource.Token))
                    {
                        // InvokeAsync is needed because this runs off the renderer's
                        // synchronization context.
                        await InvokeAsync(StateHasChanged);
                    }
                }
                catch (OperationCanceledException)
                {
                }
            }, cancellationTokenSource.Token);
            return base.OnInitializedAsync();
        }

        public void Dispose()
        {
            cancellationTokenSource.Cancel();
        }
    }
}
