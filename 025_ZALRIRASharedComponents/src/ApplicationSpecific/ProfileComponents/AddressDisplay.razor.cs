using ZALRIRA.ApiClients.BelraRo.Models;
using ZALRIRA.SharedLib.Interfaces.State;
using Microsoft.AspNetCore.Components;
using System.ComponentModel;

namespace ZALRIRA.SharedComponents.ApplicationSpecific.ProfileComponents
{
    public partial class AddressDisplay : ComponentBase, IDisposable
    {
        [Inject]
        private IPreferencesState PreferencesState { get; set; }

        /// <summary>
        /// Address object which includes address information
        /// </summary>
        [Parameter]
        public BelraRoAddressModel? Address { get; set; }

        /// <summary>
        /// To define if the component is waiting on profile information
        /// </summary>
        [Parameter]
        [EditorRequired]
        public bool WaitingOnProfile { get; set; }

        /// <summary>
        /// A missing address counts as having no values.
        /// </summary>
        private bool AddressHasValues => Address?.HasValues ?? false;

        /// <summary>
        /// OnInitialized
        /// </summary>
        protected override void OnInitialized()
        {
            // Subscribes to preference changes so the view re-renders in the new display language;
            // Dispose removes this handler.
            PreferencesState.PropertyChanged += OnPreferencesStateChanged;
        }

        /// <summary>
        /// Async void because it is an event handler; only a temporary language code change
        /// triggers a render, and InvokeAsync moves it onto the renderer's context.
        /// </summary>
        private async void OnPreferencesStateChanged(object? sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(IPreferencesState.TemporaryLanguageCode))
            {
                await InvokeAsync(StateHasChanged);
            }
        }

        /// <summary>
        /// Implements the IDisposable pattern
        /// </summary>
        public void Dispose()
        {
            PreferencesState.PropertyChanged -= OnPreferencesStateChanged;
        }
    }
}
