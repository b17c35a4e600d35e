/*
 * Shows a carousel card of the devices returned by the device information service, tracks each
 * click on it, and can open a side drawer with the selected device's specifications.
 * Initialization subscribes to UI-state and static internet-connection events and loads the device
 * list. Dispose removes both handlers. Each handler re-renders through InvokeAsync. While
 * UiState.PreventNav is set, the detail, carousel and drawer actions return without doing
 * anything.
 */
using System.ComponentModel;
using System.Text.Json;
using ZALRIRA.SharedComponents.ApplicationSpecific.SideDrawerContentComponents;
using ZALRIRA.SharedLib.Enums;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLib.Models.DeviceModels;
using ZALRIRA.SharedLocalizer;
using ZALRIRA.StandardComponents.CarouselComponents;
using ZALRIRA.StandardComponents.NetworkComponents;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using ToolFrameworkPackage;
using ToolFrameworkPackage.ManagedWifi;
using static ZALRIRA.StandardComponents.ButtonComponents.Button;
using static ZALRIRA.StandardComponents.CarouselComponents.Carousel;

namespace ZALRIRA.StandardSkin.Components.CustomerSupportComponents;

public partial class SupportResourcesCard : ComponentBase, IDisposable
{
    [Inject] private IDeviceInformationService DeviceInformationService { get; set; }
    [Inject] private SharedLocalizerContext SharedLocalizerService { get; set; }
    [Inject] private IUiState UiState { get; set; }
    [Inject] private ILocalizeContext LocalizeContext { get; set; }
    [Inject] private IInteractionTrackerService EventTrackerService { get; set; }
    private List<DeviceInformation> _devices = [];
    private DeviceInformation _activeDevice = new DeviceInformation();
    
    [Inject] private NetworkReady _networkReady { get; set; }

    /// <summary>
    /// The card needs at least one device, because First throws if the service returns an empty
    /// list.
    /// </summary>
    protected override async Task OnInitializedAsync()
    {
        UiState.PropertyChanged += OnPropertyChanged;
        NetworkReady.InternetConnectionUpdated += OnInternetConnectionUpdated;
        _devices = await DeviceInformationService.GetConnectedDevicesAsync();
        _activeDevice = _devices.First();
    }

    /// <summary>
    /// Only PreventNav changes trigger a re-render. InvokeAsync moves the render onto the
    /// renderer's context, since the event may be raised from another thread.
    /// </summary>
    private async void OnPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(IUiState.PreventNav))
        {
            await InvokeAsync(StateHasChanged);
        }
    }

    private async void OnInternetConnectionUpdated(object? sender, bool e)
    {
        await InvokeAsync(StateHasChanged);
    }

    /// <summary>
    /// Logs the tapped device's serialized data. The index must be valid, or the list lookup
    /// throws.
    /// </summary>
    private Task DisplayDeviceSpecificationDetail(int index)
    {
        if (UiState.PreventNav) return Task.CompletedTask;
        return EventTrackerService.TrackButtonClickAsync(ApplicationArea.SupportPage,
            [$"DisplayDeviceSpecificationDetail({index}): {JsonSerializer.Serialize(_devices[index])}"],
            action: "DisplayDeviceSpecificationDetail");
    }
    
    private Task TrackCarouselClick(Carousel.NavDirection direction)
    {
        if (UiState.PreventNav) return Task.CompletedTask;
        return EventTrackerService.TrackButtonClickAsync(ApplicationArea.SupportPage,
            [$"TrackCarouselClick({direction})"],
            action: "TrackCarouselClick");
    }

    /// <summary>
    /// Clamps the index to the list bounds. With 3 devices, 5 becomes 2 and -1 becomes 0.
    /// </summary>
    private void SetActiveImage(int newActiveIndex)
    {
        newActiveIndex = Math.Clamp(newActiveIndex, 0, _devices.Count - 1);
        _activeDevice = _devices[newActiveIndex];
        StateHasChanged();
    }

    /// <summary>
    /// Tracking the click and opening the drawer run at the same time, and the returned task
    /// completes when both do.
    /// </summary>
    private Task DisplaySideDrawer()
    {
        if (UiState.PreventNav) return Task.CompletedTask;
        return Task.WhenAll([
            EventTrackerService.TrackButtonClickAsync(ApplicationArea.SupportPage,
                [$"DisplaySideDrawer: {JsonSerializer.Serialize(_activeDevice)}"],
                action: "DisplaySideDrawer"),
            UiState.OpenSideDrawerAsync(DeviceSpecificationContent)
        ]);
    }

    /// <summary>
    /// The lambda reads _activeDevice when the drawer renders, not when the fragment is created.
    /// </summary>
    private RenderFragment DeviceSpecificationContent => (RenderTreeBuilder builder) =>
    {
        var seq = 0;
        builder.OpenComponent<DeviceSpecificationsSideDrawer>(seq++);
        builder.AddAttribute(seq++, nameof(DeviceSpecificationsSideDrawer.CurrentDevice), _activeDevice);
        builder.CloseComponent();
    };

    /// <summary>
    /// This handler has no PreventNav check, and it looks up the device by the item's ItemIndex.
    /// </summary>
    private async Task TrackLinkClick(CarouselItem item)
    {
        await EventTrackerService.TrackLinkClickAsync(ApplicationArea.SupportPage,
            [$"Clicked Link for ({JsonSerializer.Serialize(_devices[item.ItemIndex])})"],
            "TrackLinkClick");
    }

    /// <summary>
    /// The static event outlives this component, so its handler must be removed here to stop
    /// callbacks after disposal.
    /// </summary>
    public void Dispose()
    {
        UiState.PropertyChanged -= OnPropertyChanged;
        NetworkReady.InternetConnectionUpdated -= OnInternetConnectionUpdated;
    }
}
