/*
 * Shows thermal telemetry on a system information card by observing a thermal monitor and
 * re-rendering on each batch of readings. Settings come from a background initializer and are
 * loaded before the monitor subscription starts. The RepairMode setting decides whether every
 * reading is shown or only a filtered subset. Dispose ends the subscription and detaches the
 * settings handler.
 */
using System.ComponentModel;
using IXVEVO.Telemetry;
using ZALRIRA.SharedLib.Enums;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLocalizer;
using ZALRIRA.StandardComponents.CardComponents;
using ZALRIRA.StandardComponents.IconComponents;
using Microsoft.AspNetCore.Components;
using Interfaces;
using ToolFrameworkPackage;
namespace ZALRIRA.SharedComponents.ApplicationSpecific.SystemInformationPageComponents;

public partial class ThermalCard : SystemInformationCardBase, IObserver<IEnumerable<ITelemetryReading>>, IDisposable
{
    private ISettings? _settings;
    [Inject] private BackgroundInit<ISettings> SettingsBgInit { get; set; } = null!;

    /// <summary>
    /// Context object for accessing localized strings. Provides access to
    /// culture-specific text resources used throughout the component.
    /// </summary>
    [Inject] private SharedLocalizerContext SharedLocalizerService { get; set; } = null!;
    [Inject] private IUiState UiState { get; set; } = null!;
    [Inject] private ILocalizeContext LocalizeContext { get; set; } = null!;
    [Inject] private IInteractionTrackerService EventTrackerService { get; set; } = null!;
    [Inject] private IThermalMonitor ThermalMonitor { get; set; } = null!;
    private List<ITelemetryReading> _currentReadings = new();
    private bool _useIndexForDisplay;
    protected override async Task OnInitializedAsync()
    {
        // Awaiting the initializer first means _settings is set before any reading arrives through
        // the subscription below.
        _settings = await SettingsBgInit.Instance;
        _settings.PropertyChanged += OnPropertyChanged;
        thermalMonitorSubscription = ThermalMonitor.Subscribe(this);
        await base.OnInitializedAsync();
    }

    private async void OnPropertyChanged(object? sender, PropertyChangedEventArgs? e)
    {
        // A mode change only re-renders, so _currentReadings keeps its old filtering until the
        // next batch arrives.
        if (e?.PropertyName == nameof(_settings.RepairMode)) await InvokeAsync(StateHasChanged);
    }
    private bool IsValid(ITelemetryReading reading) => reading.Property is TelemetryProperty.Value_1 or TelemetryProperty.Temperature;
    public async void OnNext(IEnumerable<ITelemetryReading> readings)
    {
        _useIndexForDisplay = _settings?.RepairMode ?? false;
        // In repair mode every reading is kept. Otherwise only readings at index 1 whose property
        // is Value_1 or Temperature are kept. For example, a Temperature reading at index 1, a
        // Temperature reading at index 2 and another property at index 1 leave just the first.
        if (_useIndexForDisplay) _currentReadings = readings.ToList();
        else _currentReadings = readings.Where(x=>x.Index == 1 && IsValid(x)).ToList();
        await InvokeAsync(StateHasChanged);
    }

    public void OnCompleted() { }

    public void OnError(Exception error) { }
    /// <summary>
    /// Stays null until OnInitializedAsync subscribes, and the null-conditional call in Dispose
    /// allows for that.
    /// </summary>
    private IDisposable? thermalMonitorSubscription;

    public void Dispose()
    {
        thermalMonitorSubscription?.Dispose();
        if (_settings != null) _settings.PropertyChanged -= OnPropertyChanged;
    }
}
