using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using ToolFrameworkPackage;
using ToolFrameworkPackage.ManagedWifi;
using ZALRIRA.StandardComponents.ButtonComponents;
using ZALRIRA.StandardComponents.SideDrawerComponents;
using ZALRIRA.SharedLocalizer;
using static NewDriverNotificationService.SharedFunctions.BuildServerPath.BuildMastiffServerPath;
using static NewDriverNotificationService.SharedFunctions.BuildServerPath.BuildMethoneServerPath;
using ZALRIRA.SharedLib.Enums;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLib.Models.DriverUpdateModels;


namespace ZALRIRA.SharedComponents.ApplicationSpecific.SideDrawerContentComponents
{
    /// <summary>
    /// Side drawer content for the driver updates feature.
    /// Allows users to select and install driver updates from the missing drivers list.
    /// </summary>
    public partial class DriverUpdatesSideDrawer : SideDrawerContentBase
    {
        [Inject] private SharedLocalizerContext SharedLocalizerService { get; set; } = null!;
        [Inject] private IUiState UiState { get; set; } = null!;
        [Inject] private ILocalizeContext LocalizeContext { get; set; } = null!;
        [Inject] private IInteractionTrackerService EventTrackerService { get; set; } = null!;
        [Inject] private NetworkReady _networkReady { get; set; } = null!;
        private bool _userAcknowledged = false;
        private bool _installing = false;

        /// <summary>
        /// Determines if all the drivers are selected
        /// </summary>
        private bool AllSelected => UiState.MissingDrivers.Count > 0 && UiState.MissingDrivers.All(d => d.Selected);

        /// <summary>
        /// Determines if any driver is selected
        /// </summary>
        private bool AnySelected => UiState.MissingDrivers.Any(d => d.Selected);

        /// <summary>
        /// Initializes the driver updates side drawer and subscribes to UiState changes.
        /// </summary>
        protected override Task OnInitializedAsync()
        {
            UiState.PropertyChanged += OnUiStatePropertyChanged;
            NetworkReady.InternetConnectionUpdated += OnNetworkConnectionUpdated;
            return base.OnInitializedAsync();
        }

        /// <summary>
        /// Disposes the driver updates side drawer and unsubscribes from UiState changes to prevent memory leaks.
        /// </summary>
        public override void Dispose()
        {
            // The handlers are removed from the same UiState and static NetworkReady event they
            // were added to, so they are not kept alive by those publishers after disposal.
            UiState.PropertyChanged -= OnUiStatePropertyChanged;
            NetworkReady.InternetConnectionUpdated -= OnNetworkConnectionUpdated;
            base.Dispose();
        }

        /// <summary>
        /// Handles UiState changes to refresh the UI when MissingDrivers changes.
        /// </summary>
        private async void OnUiStatePropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(UiState.MissingDrivers))
            {
                // Event handlers may run off the renderer's dispatcher, so the render is
                // marshalled through InvokeAsync.
                await InvokeAsync(StateHasChanged);
            }
        }

        /// <summary>
        /// Handles network connection updates to refresh the UI when internet connectivity changes.
        /// Installation buttons are disabled when internet is disconnected.
        /// </summary>
        private async void OnNetworkConnectionUpdated(object? sender, bool connected)
        {
            // The connection state is read during rendering rather than from this argument, so a
            // re-render is all that is needed here.
            await InvokeAsync(StateHasChanged);
        }

        /// <summary>
        /// Toggles all drivers' selection state based on current AllSelected status.
        /// </summary>
        private void ToggleSelectAll()
        {
            // Deselects all only when every driver is already selected; any partial or empty
            // selection selects all.
            var shouldSelectAll = !AllSelected;
            foreach (var driver in UiState.MissingDrivers)
            {
                driver.Selected = shouldSelectAll;
            }
        }

        /// <summary>
        /// Replaces the Mastiff null value placeholder in a version string with the Methone not-available value.
        /// </summary>
        private static string FormatVersionValue(string value)
        {
            // Every occurrence of the Mastiff null marker in the string is replaced, not just a
            // whole-value match.
            return value.Replace(MastiffConstants.MastiffNullValue, MethoneConstants.MethoneNotAvailable);
        }


        /// <summary>
        /// Toggles a single driver's selection state.
        /// </summary>
        private void ToggleDriverSelection(DriverInfoItem driver)
        {
            driver.Selected = !driver.Selected;
        }

        /// <summary>
        /// Installs the selected drivers, then closes the side drawer.
        /// </summary>
        private async Task InstallSelectedDrivers()
        {
            // Titles are captured before tracking and installing, so later selection changes do
            // not alter what gets installed.
            var selectedDriverTitles = UiState.MissingDrivers
                .Where(d => d.Selected)
                .Select(d => d.Title)
                .ToList();

            // Nothing is tracked or installed when no driver is selected.
            if (selectedDriverTitles.Count == 0)
            {
                return;
            }

            await EventTrackerService.TrackButtonClickAsync(
                ApplicationArea.DriverUpdates,
                new[] { nameof(SharedLocalizerService.Localized.UpdateSelected) },
                nameof(DriverUpdatesSideDrawer));

            // While this flag is set, CanCloseAsync returns false, so the drawer cannot be closed
            // until UpdateSelectedDrivers completes. If that call throws, the flag is cleared and
            // the drawer stays open but can be closed.
            _installing = true;
            // Forces a render before the long await so the installing state shows immediately
            // instead of after the installation finishes.
            StateHasChanged();

            try
            {
                await UiState.UpdateSelectedDrivers(selectedDriverTitles);
            }
            finally
            {
                // Cleared before requesting the close, because CanCloseAsync would otherwise block it.
                _installing = false;
            }
            await UiState.CloseSideDrawerAsync(true);
        }

        /// <summary>
        /// Prevents the side drawer from closing while drivers are being installed.
        /// </summary>
        public override Task<bool> CanCloseAsync()
        {
            return Task.FromResult(!_installing);
        }

        /// <summary>
        /// Renders the install button, disabled when no driver is selected or the internet is not connected.
        /// </summary>
        private void RenderInstallButton(RenderTreeBuilder __builder)
        {
            __builder.OpenComponent<Button>(149);
            __builder.AddComponentParameter(150, "ButtonType", ButtonType.Primary);
            __builder.AddComponentParameter(151, "FullWidth", true);
            // The button stays disabled unless at least one driver is selected and the internet
            // connection is up.
            __builder.AddComponentParameter(152, "Disabled", AnySelected == false || !NetworkReady.InternetConnected);
            __builder.AddComponentParameter(153, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, InstallSelectedDrivers));
            // Keeps the button out of keyboard tab order while the drawer is hidden; a null
            // TabIndex leaves the default order when it is shown.
            __builder.AddComponentParameter(154, "TabIndex", SideDrawer.Show ? (int?)null : -1);
            __builder.AddAttribute(155, "ChildContent", (RenderFragment)(childBuilder =>
                childBuilder.AddContent(156, SharedLocalizerService.Localized.UpdateSelected)));
            __builder.CloseComponent();
        }
    }
}
