using System;

namespace HPThermal
{
    /// <summary>
    /// Represents the type of counter reading from IXVEVO Thermal library
    /// </summary>
    public enum HPThermalCounterType
    {
        /// <summary>CPU temperature counter</summary>
        HP_THERMAL_CPU_STATUS, 
        /// <summary>GPU temperature counter</summary>
        HP_THERMAL_GPU_STATUS,
        /// <summary>System/PCH temperature counter</summary>
        HP_THERMAL_SYSTEM_STATUS,
        /// <summary>Battery temperature counter</summary>
        HP_THERMAL_BATTERY_STATUS,
        /// <summary>Fan status counter</summary>
        HP_THERMAL_FAN_STATUS,
        /// <summary>Fan RPM counter</summary>
        HP_THERMAL_FAN_RPM,
        /// <summary>Fan target RPM counter</summary>
        HP_THERMAL_FAN_TARGET_RPM,
        /// <summary>Battery charging current counter</summary>
        HP_THERMAL_CHARGING_CURRENT,
        /// <summary>Unknown or unspecified counter type</summary>
        HP_THERMAL_UNKNOWN,
        CpuTemperature = HP_THERMAL_CPU_STATUS,
        GpuTemperature = HP_THERMAL_GPU_STATUS,
        SystemTemperature = HP_THERMAL_SYSTEM_STATUS,
        BatteryTemperature = HP_THERMAL_BATTERY_STATUS,
        FanState = HP_THERMAL_FAN_STATUS,
        FanSpeed = HP_THERMAL_FAN_RPM,
        FanTargetSpeed = HP_THERMAL_FAN_TARGET_RPM,
        ChargingCurrent = HP_THERMAL_CHARGING_CURRENT,
        cpu_temperature = HP_THERMAL_CPU_STATUS,
        gpu_temperature = HP_THERMAL_GPU_STATUS,
        zone_temperature = HP_THERMAL_SYSTEM_STATUS,
        battery_temperature = HP_THERMAL_BATTERY_STATUS,
        fan_status = HP_THERMAL_FAN_STATUS,
        fan_speed = HP_THERMAL_FAN_RPM,
        fan_target_speed = HP_THERMAL_FAN_TARGET_RPM,
        battery_current = HP_THERMAL_CHARGING_CURRENT,
    }

    /// <summary>
    /// Represents the measurement type/unit for thermal sensor readings
    /// </summary>
    public enum HPThermalCounterMeasureType
    {
        /// <summary>Temperature in Celsius</summary>
        DEGREE_CELSIUS,
        /// <summary>Rotational speed in RPM</summary>
        RPM,
        /// <summary>Percentage value</summary>
        PERCENTAGE,
        /// <summary>Current measurement in milliamperes</summary>
        MILLIAMPERE,
        Celsius = DEGREE_CELSIUS,
        RotationsPerSecond = RPM,
        Percent = PERCENTAGE,
        Milliamps = MILLIAMPERE,
        String = 4,
        Miliamperes = MILLIAMPERE,
    }

    /// <summary>
    /// Represents a single thermal counter reading with metadata
    /// </summary>
    public class ThermalCounterReading
    {
        /// <summary>
        /// Index of the thermal sensor
        /// </summary>
        public int Index { get; set; }
        
        /// <summary>
        /// Type of thermal counter (CPU, GPU, SYSTEM, etc.)
        /// </summary>
        public HPThermalCounterType CounterType { get; set; }
        
        /// <summary>
        /// Measurement type/unit (Degree Celsius, RPM, Percentage, etc.)
        /// </summary>
        public HPThermalCounterMeasureType MeasureType { get; set; }
        
        /// <summary>
        /// The actual measured value
        /// </summary>
        public int Measure { get; set; }
        
        /// <summary>
        /// Timestamp when the reading was taken
        /// </summary>
        public DateTimeOffset Timestamp { get; set; }
    }

    /// <summary>
    /// Interface for IXVEVO thermal monitoring capabilities
    /// </summary>
    public interface IThermal
    {
        /// <summary>
        /// Gets the thermal counters interface for retrieving thermal readings
        /// </summary>
        /// <returns>IThermalCounters interface</returns>
        IThermalCounters ThermalCounters();
        
        /// <summary>
        /// Indicates whether thermal monitoring is supported on this platform
        /// </summary>
        bool IsSupported { get; }
    }

    /// <summary>
    /// Interface for reading thermal counters from the system
    /// </summary>
    public interface IThermalCounters
    {
        /// <summary>
        /// Gets the current thermal counter readings
        /// </summary>
        /// <returns>List of thermal counter readings</returns>
        System.Collections.Generic.List<ThermalCounterReading> GetCurrentReading();
    }
}
