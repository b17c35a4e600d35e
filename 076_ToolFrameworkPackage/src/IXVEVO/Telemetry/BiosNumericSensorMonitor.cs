/*
 * Polls BIOS numeric sensors and turns each enabled sensor that has an entry in a name-keyed
 * mapping into a telemetry reading carrying the mapped property, unit and zone. The constructor
 * sets the event period and starts the base DeviceMonitor loop. That loop calls TakeSample on a
 * background task, passes the list to subscribed observers, then waits MinimumEventPeriod before
 * the next sample. TakeSample returns an empty list once IsActive is false; otherwise it returns
 * the readings built by GetAllSensorReadings, which share one timestamp per pass.
 */
using System;
using System.Collections.Generic;
using ToolFrameworkPackage;
using ToolFrameworkPackage.Wmi;

namespace IXVEVO.Telemetry
{
    public class BiosNumericSensorMonitor : DeviceMonitor, IBiosNumericSensorMonitor
    {
        /// <summary>
        /// Interval in seconds between readings from the BIOS
        /// </summary>
        private const int SNAPSHOT_FREQUENCY_IN_SECONDS = 3;

        /// <summary>
        /// Mapping of a known sensor name to the property of the sensor.  
        /// 
        /// NOTE: Sensors that aren't in this mapping are skipped.
        /// </summary>
        private Dictionary<string, TelemetrySetting> settings = new Dictionary<string, TelemetrySetting>
        {
            { CYBEZO_BIOSNumericSensor.CpuTemperatureKey, new TelemetrySetting(TelemetryProperty.TEMPERATURE, UnitOfMeasure.Celsius, Zone.CPU) },
            { CYBEZO_BIOSNumericSensor.CpuPerceivedTemperatureKey, new TelemetrySetting(TelemetryProperty.TEMPERATURE, UnitOfMeasure.Celsius, Zone.GPU) },
            { CYBEZO_BIOSNumericSensor.MemoryControllerTemperatureKey, new TelemetrySetting(TelemetryProperty.THERMAL_LEVEL, UnitOfMeasure.Raw, Zone.CPU) },
            { CYBEZO_BIOSNumericSensor.MemoryTemperatureKey, new TelemetrySetting(TelemetryProperty.THERMAL_LEVEL, UnitOfMeasure.Raw, Zone.CPU) },
            { CYBEZO_BIOSNumericSensor.MemoryPerceivedTemperatureKey, new TelemetrySetting(TelemetryProperty.THERMAL_LEVEL, UnitOfMeasure.Raw, Zone.Memory) },
            { CYBEZO_BIOSNumericSensor.SystemTemperature1Key, new TelemetrySetting(TelemetryProperty.THERMAL_LEVEL, UnitOfMeasure.Raw, Zone.GPU) },
            { CYBEZO_BIOSNumericSensor.SystemTemperature2Key, new TelemetrySetting(TelemetryProperty.THERMAL_LEVEL, UnitOfMeasure.Raw, Zone.Fan2) },
            { CYBEZO_BIOSNumericSensor.SkinTemperature1Key, new TelemetrySetting(TelemetryProperty.TEMPERATURE, UnitOfMeasure.Celsius, Zone.CPU) },
            { CYBEZO_BIOSNumericSensor.SkinTemperature2Key, new TelemetrySetting(TelemetryProperty.TEMPERATURE, UnitOfMeasure.Celsius, Zone.Memory) },
            { CYBEZO_BIOSNumericSensor.FanLevel1Key, new TelemetrySetting(Zone.CPU) },
            { CYBEZO_BIOSNumericSensor.FanLevel2Key, new TelemetrySetting(Zone.GPU) },
            { CYBEZO_BIOSNumericSensor.FanLevel3Key, new TelemetrySetting(Zone.Fan0) },
            { CYBEZO_BIOSNumericSensor.FanLevel4Key, new TelemetrySetting(Zone.Fan1) },
            { CYBEZO_BIOSNumericSensor.FanLevel5Key, new TelemetrySetting(Zone.Fan2) },
            { CYBEZO_BIOSNumericSensor.Pch1TemperatureKey, new TelemetrySetting(TelemetryProperty.TEMPERATURE, UnitOfMeasure.Celsius, Zone.PCH) },
            { CYBEZO_BIOSNumericSensor.Pch2TemperatureKey, new TelemetrySetting(TelemetryProperty.TEMPERATURE, UnitOfMeasure.Celsius, Zone.PCH) },
            { CYBEZO_BIOSNumericSensor.TsaTemperature1Key, new TelemetrySetting(TelemetryProperty.TEMPERATURE, UnitOfMeasure.Celsius, Zone.TSA) },
            { CYBEZO_BIOSNumericSensor.TsaTemperature2Key, new TelemetrySetting(TelemetryProperty.TEMPERATURE, UnitOfMeasure.Celsius, Zone.TSA) },
        };
        public BiosNumericSensorMonitor(Localizer localizer) : base(localizer)
        {
            try
            {
                // The period is set before the loop starts because the loop reads
                // MinimumEventPeriod for every delay, including the first; with the constant this
                // gives a 3-second gap between samples.
                MinimumEventPeriod = TimeSpan.FromSeconds(SNAPSHOT_FREQUENCY_IN_SECONDS);
                StartMonitor();
            }
            catch (Exception ex)
            {
                // A failure during setup marks the monitor inactive, so any TakeSample call from
                // then on returns an empty list.
                IsActive = false;
                var msg = ex.Message;
            }
        }

        /// <summary>
        /// Enumerates the sensors the BIOS exposes and returns a reading for each enabled, known one.
        /// </summary>
        /// <returns>A telemetry reading for every enabled sensor in the mapping</returns>
        private List<ITelemetryReading> GetAllSensorReadings()
        {
            var readings = new List<ITelemetryReading>();
            // One timestamp covers the whole pass, so every reading from the same enumeration
            // carries the same time.
            var timestamp = DateTime.Now;
            foreach (var sensor in CYBEZO_BIOSNumericSensor.Get())
            {
                ITelemetryReading reading = null;
                // The state match ignores case, but the name lookup uses the dictionary's default
                // ordinal, case-sensitive comparer, so a sensor name must match a key exactly.
                // Sensors that are not enabled or not mapped yield no reading.
                if (sensor.CurrentState.Equals(CYBEZO_BIOSNumericSensor.EnabledState, StringComparison.InvariantCultureIgnoreCase) &&
                    settings.ContainsKey(sensor.Name))
                {
                    var setting = settings[sensor.Name];
                    // A null CurrentReading makes TryMakeTelemetryReading return false, so that
                    // sensor is skipped rather than reported with no value.
                    if (TryMakeTelemetryReading<int?>(sensor.CurrentReading, out reading, setting.Property, setting.Unit) && reading != null)
                    {
                        // Every mapping entry is built with a zone-taking constructor, so this
                        // index is 0 for each reading produced here.
                        reading.Index = setting.Index;
                        reading.Timestamp = timestamp;
                        readings.Add(reading);
                        reading.Zone = setting.Zone;
                    }
                }
            }
            return readings;
        }
        /// <summary>
        /// Overrides the base class implementation
        /// </summary>
        /// <returns>Collection of sensor readings</returns>
        protected override List<ITelemetryReading> TakeSample()
        {
            var readings = new List<ITelemetryReading>();
            // An inactive monitor returns an empty list without querying the BIOS.
            if (!IsActive)
                return readings;
            readings.AddRange(GetAllSensorReadings());
            return readings;
        }

        /// <summary>
        /// Associates the a property of the sensor with a known index
        /// </summary>
        private class TelemetrySetting
        {
            public TelemetryProperty Property { get; set; }
            public Zone Zone { get; set; }
            public int Index { get; set; }
            public UnitOfMeasure Unit { get; set; }
            /// <summary>
            /// The index-taking form leaves the zone as UNKNOWN.
            /// </summary>
            public TelemetrySetting(TelemetryProperty property, UnitOfMeasure unit, int index)
            {
                Property = property;
                Unit = unit;
                Index = index;
                Zone = Zone.UNKNOWN;
            }

            /// <summary>
            /// The zone-taking form fixes the index at 0.
            /// </summary>
            public TelemetrySetting(TelemetryProperty property, UnitOfMeasure unit, Zone sensorZone)
            {
                Property = property;
                Unit = unit;
                Index = 0;
                Zone = sensorZone;
            }

            /// <summary>
            /// The fan-level entries use this form: property FAN_SPEED with unit NONE, so their
            /// readings carry the sensor's CurrentReading with no unit attached.
            /// </summary>
            public TelemetrySetting(Zone sensorZone)
            {
                Property = TelemetryProperty.FAN_SPEED;
                Unit = UnitOfMeasure.NONE;
                Index = 0;
                Zone = sensorZone;
            }
        }
    }
}
