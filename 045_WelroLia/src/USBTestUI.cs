/*
 * Drives a Blazor view of a USB test: it resets the test's view model, then re-renders whenever
 * that model changes or discovery starts or completes, showing a spinner while discovery runs.
 */
using Microsoft.AspNetCore.Components;

namespace WelroLia
{
    public partial class USBTestUI : ComponentBase
    {
        [Parameter]
        public BlazorUsbTest Test { get; set; }

        protected override void OnInitialized()
        {
            Test.ViewModel.Reset();
            Test.ViewModel.ModelHasChanged += ViewModelModelHasChanged;
            Discovery.DiscoveryStarted += DiscoveryStarted;
            Discovery.DiscoveryCompleted += DiscoveryCompleted;
        }

        private void DiscoveryCompleted(object sender, System.DateTime e)
        {
            Test.ViewModel.ShowSpinner = false;
            // StateHasChanged is routed through InvokeAsync so that it runs on the component's
            // dispatcher, because the discovery event can be raised outside it.
            InvokeAsync(StateHasChanged);

        }

        private void DiscoveryStarted(object sender, System.DateTime e)
        {
            Test.ViewModel.ShowSpinner = true;
            InvokeAsync(StateHasChanged);
        }

        private void ViewModelModelHasChanged(object sender, System.EventArgs e)
        {
            InvokeAsync(StateHasChanged);
        }
    }
}
