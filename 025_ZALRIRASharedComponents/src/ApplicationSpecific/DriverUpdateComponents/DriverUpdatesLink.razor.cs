/*
 * Shows a driver-update link whose text follows shared UI state, and opens a side drawer with the
 * driver update list when clicked. After the first render it asks the browser, through JS interop,
 * whether there is an internet connection. If there is none, a repeating two-second timer checks
 * again until a check succeeds, then stops. Changes on the UI and preferences state re-render the
 * link only when the changed property name is one of four driver-update properties. Dispose undoes
 * the timer and state subscriptions made in OnInitialized.
 */
using ZALRIRA.SharedComponents.ApplicationSpecific.SideDrawerContentComponents;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLib.JsInterop;
using ZALRIRA.SharedLocalizer;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using ToolFrameworkPackage;
using System.ComponentModel;
using Microsoft.JSInterop;
using ZALRIRA.ApiClients.BelraRo.Localizations;
using ZALRIRA.ApiClients.Methone.Models;
using System;
using System.Timers;

namespace ZALRIRA.SharedComponents.ApplicationSpecific.DriverUpdateComponents
{
    public partial class DriverUpdatesLink : ComponentBase, IDisposable
    {
        private bool _hasInternet;
        /// <summary>
        /// Starts disabled. With AutoReset on, once started it fires every 2000 ms until Stop is
        /// called.
        /// </summary>
        private readonly System.Timers.Timer _internetCheckTimer = new()
        {
            AutoReset = true,
            Enabled = false,
            Interval = 2000,
        };

        protected override void OnInitialized()
        {
            UiState.PropertyChanged += UiStateOnPropertyChanged;
            PreferencesState.PropertyChanged += UiStateOnPropertyChanged;

            // Only hooks the handler. The timer is started later, and only when a check finds no
            // connection.
            _internetCheckTimer.Elapsed += InternetCheckOnElapsed;
        }

        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            if (firstRender)
            {
                // The first check runs after the first render because JS interop calls are only
                // made once the component has rendered. Later renders skip it.
                await CheckForInternetConnection();
            }
        }

        /// <summary>
        /// async void because Timer.Elapsed needs a void handler; it runs on a thread-pool thread,
        /// so an exception thrown by the check is caught here rather than by the component.
        /// </summary>
        private async void InternetCheckOnElapsed(object? sender, ElapsedEventArgs e)
        {
            try
            {
                await CheckForInternetConnection();

                // While there is still no connection the timer is left running, so AutoReset fires
                // the next check 2000 ms later.
                if (_hasInternet)
                {
                    _internetCheckTimer.Stop();
                }
            }
            catch (Exception)
            {
                // The timer keeps running, so the next tick checks again.
            }
        }

        private async Task CheckForInternetConnection()
        {
            _hasInternet = await WinDiagsJsFunctions.HasInternetConnection(JsRuntime);

            if (!_hasInternet)
            {
                // Start on a timer that is already running keeps it running, so repeated failed
                // checks stay on the same 2000 ms cycle.
                _internetCheckTimer.Start();
            }

            // This can run on a timer thread, so the re-render is marshalled through InvokeAsync
            // to the renderer's context.
            await InvokeAsync(StateHasChanged);
        }

        public void Dispose()
        {
            // Unhooking and stopping the timer keeps further ticks from calling the check after
            // disposal.
            _internetCheckTimer.Elapsed -= InternetCheckOnElapsed;
            _internetCheckTimer.Stop();

            PreferencesState.PropertyChanged -= UiStateOnPropertyChanged;
            UiState.PropertyChanged -= UiStateOnPropertyChanged;
        }

        /// <summary>
        /// Events can come from either state object on any thread. Only driver-related property
        /// names cause a re-render marshalled through InvokeAsync.
        /// </summary>
        private async void UiStateOnPropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(UiState.DriverUpdateVisible):
                case nameof(UiState.DriverUpdateCount):
                case nameof(UiState.DiscoveringDriverUpdates):
                case nameof(UiState.DriverDiscoveryCompleted):
                    await InvokeAsync(StateHasChanged);
                    break;
            }
        }
        private async Task OpenSideDrawer(MouseEventArgs mouseEventArgs)
        {
            await UiState.OpenSideDrawerAsync(builder =>
            {
                // Renders the drawer component with no parameters, at sequence number 0.
                builder.OpenComponent<DriverUpdatesSideDrawer>(0);
                builder.CloseComponent();
            });
        }

        /// <summary>
        /// With exactly one missing driver, a non-blank title is needed before the class or title
        /// is inspected. For example, class "Audio" gives the audio message, title "USB Hub" with
        /// class "system" gives the USB message, and a null title keeps the generic single-driver
        /// message.
        /// </summary>
        private string GetAvailableDriverMessage()
        {
            // Single driver.
            if (UiState.MissingDrivers.Count == 1)
            {
                var title = UiState.MissingDrivers[0].Title?.ToLower();
                var drvClass = UiState.MissingDrivers[0].DriverClass?.ToLower();
                var driverMessage = SharedLocalizerService.Localized.SingleDriverUpdateAvailable;

                if (!string.IsNullOrWhiteSpace(title))
                {
                    if (!string.IsNullOrWhiteSpace(drvClass)
                        && drvClass.Contains("audio"))
                    {
                        driverMessage = SharedLocalizerService.Localized.AudioDriverUpdateAvailable;
                    }
                    else if (title.Contains("multimedia"))
                    {
                        driverMessage = SharedLocalizerService.Localized.MultimediaDriverUpdateAvailable;
                    }
                    else if (title.Contains("usb"))
                    {
                        driverMessage = SharedLocalizerService.Localized.USBDriverUpdateAvailable;
                    }
                    else
                    {
                        driverMessage = SharedLocalizerService.Localized.SingleDriverUpdateAvailable;
                    }
                }

                return driverMessage;

            }

            // Both remaining branches format with DriverUpdateCount, not MissingDrivers.Count. For
            // example, zero missing drivers with a count of 3 still returns the message built with
            // 3. A count of 0 returns an empty string.
            if (UiState.MissingDrivers.Count > 1)
            {
                return string.Format(SharedLocalizerService.Localized.DriverUpdateAvailable, UiState.DriverUpdateCount);
            }
            else if (UiState.DriverUpdateCount > 0)
            {
                return string.Format(SharedLocalizerService.Localized.DriverUpdateAvailable, UiState.DriverUpdateCount);
            }

            return String.Empty;
        }

        [Inject]
        private IJSRuntime JsRuntime { get; set; } = null!;

        [Inject]
        private SharedLocalizerContext SharedLocalizerService { get; set; } = null!;

        [Inject]
        private IUiState UiState { get; set; } = null!;

        [Inject]
        private ILocalizeContext LocalizeContext { get; set; } = null!;

        [Inject]
        private IInteractionTrackerService EventTrackerService { get; set; } = null!;


        [Inject, AllowNull]
        private IPreferencesState PreferencesState { get; set; } = null!;
    }
}
