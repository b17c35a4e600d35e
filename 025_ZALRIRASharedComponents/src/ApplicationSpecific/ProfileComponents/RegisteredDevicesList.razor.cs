/*
 * Loads the user's registered devices once, at initialization, and shows them as a column of
 * DeviceOverviewCard components, or as a muted message when there are none. Any exception from the
 * request is swallowed and replaced by an empty DevicesResponse, so a failure shows the no-devices
 * message instead of an error. A CancellationTokenSource created at initialization is cancelled in
 * Dispose to abandon a request still running. The component also re-renders when preferences
 * report a change to RefreshIntervalSeconds, but it does not repeat the request.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using ToolFrameworkPackage;
using ZALRIRA.ApiClients.Methone.Models;
using ZALRIRA.ApiClients.Methone.Models.Abstract;
using ZALRIRA.SharedComponents.StyleHelperComponents;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLocalizer;
using ZALRIRA.StandardComponents.LoaderComponents;
using System.Linq;
using ZALRIRA.SharedLib.Interfaces.Services;

namespace ZALRIRA.SharedComponents.ApplicationSpecific.ProfileComponents;

public class RegisteredDevicesList : ComponentBase, IDisposable
{
    /// <summary>
    /// Created in OnInitializedAsync and only cancelled afterwards, never replaced.
    /// </summary>
    private CancellationTokenSource								_cts;
    /// <summary>
    /// Stays null until the request completes or fails, and BuildRenderTree shows the loader while
    /// it is null.
    /// </summary>
    private DevicesResponse										_devicesResponse;
    [Inject] private											IPreferencesState               PreferencesState          { get; set; }  = default!;
    [Inject] private											SharedLocalizerContext          SharedLocalizerService    { get; set; }  = default!;
    [Inject] private											IUiState                        UiState                   { get; set; }  = default!;
    [Inject] private SharedLocalizerContext LocalizeContext { get; set; }  = default!;
    [Inject] private IInteractionTrackerService                          EventTrackerService { get; set; }  = default!;
    /// <summary>
    /// AllowNull only affects nullable analysis of the property; the injector still assigns it.
    /// </summary>
    [Inject, AllowNull] private IMethoneClient                           MethoneClient       { get; set; } 

    protected override async Task OnInitializedAsync()
    {
        _cts					       = new CancellationTokenSource();
        // Subscribed before the await, so a preference change during the request still triggers a
        // render.
        PreferencesState.PropertyChanged += OnPreferencesStatePropertyChanged;

        try
        {
            // The token lets Dispose cancel the call. If cancellation surfaces as an exception,
            // the catch below absorbs it like any other failure.
            _devicesResponse = await MethoneClient.GetRegisteredDevices(_cts.Token);
        }
        catch { /* ignored */ }

        // A thrown exception and a null result both end here, so the loader gives way to the
        // empty-list message instead of spinning forever.
        _devicesResponse ??= new DevicesResponse 
                             { 
                                 DevicesCount = 0, 
                                 CasesCount   = 0, 
                                 DeviceList = [],
                                 FaultItemList = []
                             };

        // The first render happened during the await and showed the loader, and this render shows
        // the result.
        await InvokeAsync(StateHasChanged);
    }

    private async void OnPreferencesStatePropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(IPreferencesState.RefreshIntervalSeconds))
        {
            await InvokeAsync(StateHasChanged);
        }
    }

    public void Dispose()
    {
        PreferencesState.PropertyChanged -= OnPreferencesStatePropertyChanged;
        // _cts is assigned only in OnInitializedAsync, hence the null-conditional call.
        _cts?.Cancel();
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "d-flex flex-column gap-3");
        builder.OpenElement(3, "div");
        builder.AddAttribute(4, "class", "d-flex flex-column gap-1");
        if (_devicesResponse is null)
        {
            builder.OpenComponent<Loader>(6);
            builder.AddComponentParameter(7, "Type", LoaderType.Arc);
            builder.CloseComponent();
        }
        else if (_devicesResponse.DeviceList?.Any() != true)
        {
            builder.OpenElement(8, "span");
            builder.AddAttribute(9, "class", "text-muted small");
            builder.AddContent(10, LocalizeContext.Localized.NoIndividualDevicesAssigned);
            builder.CloseElement();
        }
        else
        {
            // Every card shares sequence number 11, and without a key Blazor matches cards between
            // renders by position.
            foreach (var device in _devicesResponse.DeviceList)
            {
                builder.OpenComponent<DeviceOverviewCard>(11);
                builder.AddComponentParameter(12, "Device", device);
                builder.CloseComponent();
            }
        }
        builder.CloseElement();
        builder.CloseElement();
    }
}
