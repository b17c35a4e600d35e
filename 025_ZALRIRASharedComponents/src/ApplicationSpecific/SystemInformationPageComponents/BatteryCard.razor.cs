/*
 * Keeps a Blazor battery card current by re-rendering when new power telemetry arrives or when the
 * RepairMode setting changes. Initialization awaits the settings instance, subscribes to its
 * PropertyChanged event and to the power monitor, and decides whether a group header is needed.
 * Dispose undoes both subscriptions.
 */
using ZALRIRA.SharedLib.Interfaces.Services;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using System.ComponentModel;
using IXVEVO.Telemetry;
using Interfaces;
using ToolFrameworkPackage;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLocalizer;

namespace ZALRIRA.SharedComponents.ApplicationSpecific.SystemInformationPageComponents;

public partial class BatteryCard: SystemInformationCardBase, IObserver<IEnumerable<ITelemetryReading>>, IDisposable
{
    private ISettings? _settings;
    private bool _showGroupHeader;

    private IDisposable? monitor;

    [Inject]
    private SharedLocalizerContext SharedLocalizerService { get; set; }
    [Inject]
    private IUiState UiState { get; set; }
    [Inject]
    private ILocalizeContext LocalizeContext { get; set; }
    [Inject]
    private IInteractionTrackerService EventTrackerService { get; set; }
    [Inject] private BackgroundInit<ISettings> SettingsBgInit { get; set; } = null!;

    [Inject] private IPowerMonitor PowerMonitor { get; set; } = null!;

    /// <summary>
    /// Starts empty so any render before the first OnNext sees no readings instead of null.
    /// </summary>
    private List<ITelemetryReading> _currentReadings = new List<ITelemetryReading>();

    protected override async Task OnInitializedAsync()
    {
        _settings = await SettingsBgInit.Instance;
        _settings.PropertyChanged += OnSettingsChanged;

        // The header only appears when more than one battery is reported, for example two
        // batteries gives true.
        _showGroupHeader = SystemInfo.Battery.Count() > 1;
        monitor = PowerMonitor.Subscribe(this);

        await base.OnInitializedAsync();
    }

    private async void OnSettingsChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Other setting changes are ignored and cause no re-render.
        if (e.PropertyName == SettingsPropertyName.RepairMode)
        {
            await InvokeAsync(StateHasChanged);
        }
    }

    public async void OnNext(IEnumerable<ITelemetryReading> readings)
    {
        // ToList copies the sequence once, so rendering uses a fixed snapshot and does not
        // re-enumerate the monitor's collection.
        _currentReadings = readings.ToList();
        // OnNext may arrive off the renderer's context, so InvokeAsync dispatches StateHasChanged
        // there.
        await InvokeAsync(StateHasChanged);
    }

    public void OnCompleted() { }

    public void OnError(Exception error) { }

    public void Dispose()
    {
        monitor?.Dispose();
        // The null check covers disposal before OnInitializedAsync has assigned _settings.
        if (_settings != null)
            _settings.PropertyChanged -= OnSettingsChanged;
    }
}
