// Missing telemetry contracts of IXVEVO.Telemetry: the reading kinds (TelemetryProperty) and the
// monitor services 004 registers and 018/025 subscribe to (076 CybeZoPowerMonitor,
// CybeZoThermalMonitor, BiosNumericSensorMonitor, PerformanceCounterCpuLoadMonitor).
namespace IXVEVO.Telemetry
{
    public enum TelemetryProperty
    {
        None = 0,
        TEMPERATURE,
        Temperature = TEMPERATURE,
        THERMAL_LEVEL,
        FAN_SPEED,
        Fan,
        ThermalTargetFan,
        CPU,
        CPU_Sensor,
        CPU_load,
        GPU,
        System,
        IDLE,
        OperatingMode,
        Battery,
        BatteryLevel,
        BatteryState,
        BATTERY_REMAINING_CAPACITY,
        ChargingPercent,
        CHARGING,
        Charging = CHARGING,
        DISCHARGING,
        Discharging = DISCHARGING,
        DurationFull,
        Since,
        IS_HP_GENUINE_BATTERY,
        ACAdapter,
        PowerOnline,
        EXTERNALPOWER_CONNECTED,
        Connected,
        AC_SMART_ADAPTER_OK,
        AC_SMART_ADAPTER_FAILURE,
        AC_SMART_ADAPTER_TOO_SMALL,
        AC_SMART_ADAPTER_BELOW_REQUIREMENT,
        AC_SMART_ADAPTER_NOT_SUPPORT,
        USB_C,
        DOCK,
        PSU,
        UNKNOWN_PSU,
        WIRELESS,
        SMART,
        Value_1,
    }

    /// <summary>
    /// Battery, AC adapter, USB-C and dock readings.
    /// </summary>
    public interface IPowerMonitor : IDeviceMonitor
    {
    }

    /// <summary>
    /// Thermal zone temperatures and fan speeds.
    /// </summary>
    public interface IThermalMonitor : IDeviceMonitor
    {
    }

    /// <summary>
    /// Numeric BIOS sensors.
    /// </summary>
    public interface IBiosNumericSensorMonitor : IDeviceMonitor
    {
    }

    /// <summary>
    /// Processor load.
    /// </summary>
    public interface IProcessorLoadMonitor : IDeviceMonitor
    {
    }
}
