/*
 * Ties each GPU adapter to one temperature sensor and picks the hottest of them. GPUThermalSensor
 * pairs an Adapter with one sensor type and forwards Start, Stop and reads to that Adapter.
 * GPUThermalInformation builds its sensor list through TryAdd, starts or stops every sensor in it,
 * and compares live readings to choose one.
 */
using AdlApiWrapper.AMD;
using AdlApiWrapper;
using AdlApiWrapper.GPU;
using System;
using System.Collections.Generic;
using System.Linq;
using ATI.ADLX;

namespace AdlApiWrapper.GPU
{
    public class GPUThermalSensor
    {
        public Adapter Adapter { get; set; }
        public ADLPMLogData.ADL_PMLOG_SENSORS SensorType { get; set; }
        /// <summary>
        /// Not cached: each read of this property calls Adapter.Reading again.
        /// </summary>
        public int CurrentTemperature { get { return Adapter.Reading(SensorType); } }
        public string Target { get; set; } = "";
        public int DefaultMinimumTemperature { get; set; } = -40;
        public int DefaultMaximumTemperature { get; set; } = 100;

        public GPUThermalSensor(Adapter adapter, ADLPMLogData.ADL_PMLOG_SENSORS sensorType)
        {
            Adapter = adapter;
            SensorType = sensorType;

            // For example, an adapter named "X" with the GFX sensor gets the target
            // "X:ADL_PMLOG_TEMPERATURE_GFX".
            Target = $"{adapter.AdapterName}:{SensorType}";
        }

        public void Start(UInt64 sampleRate = 1000)
        {
            // Only this sensor's type goes to Adapter.Start, with the default sample rate of 1000
            // unless one is given.
            Adapter.Start(sampleRate, SensorType);
        }

        public void Stop()
        {
            Adapter.Stop();
        }
    }

    public class GPUThermalInformation
    {
        private List<GPUThermalSensor> ThermalSensors { get; set; } = new List<GPUThermalSensor>();

        /// <summary>
        /// Aggregate throws InvalidOperationException if TryAdd never succeeded. The strict &gt;
        /// keeps the later sensor on ties, so readings 70, 85, 85 return the third. Each comparison
        /// reads temperatures afresh.
        /// </summary>
        public GPUThermalSensor GetThermalSensor()
        {
            // We want to select the highest of GPU temperature sensors
            return ThermalSensors.Aggregate((a1, a2) => a1.CurrentTemperature > a2.CurrentTemperature ? a1 : a2);
        }

        public void Start()
        {
            ThermalSensors.ForEach(t => t.Start());
        }

        public void Stop()
        {
            ThermalSensors.ForEach(t => t.Stop());
        }

        /// <summary>
        /// Sensors are tried in order GFX, hotspot, edge, and at most one is added per call. Adding
        /// the same adapter twice adds it twice.
        /// </summary>
        public bool TryAdd(Adapter adapter)
        {
            if (adapter.SupportsSensor(ADLPMLogData.ADL_PMLOG_SENSORS.ADL_PMLOG_TEMPERATURE_GFX))
            {
                ThermalSensors.Add(new GPUThermalSensor(adapter, ADLPMLogData.ADL_PMLOG_SENSORS.ADL_PMLOG_TEMPERATURE_GFX));
                return true;
            }
            if (adapter.SupportsSensor(ADLPMLogData.ADL_PMLOG_SENSORS.ADL_PMLOG_TEMPERATURE_HOTSPOT))
            {
                ThermalSensors.Add(new GPUThermalSensor(adapter, ADLPMLogData.ADL_PMLOG_SENSORS.ADL_PMLOG_TEMPERATURE_HOTSPOT));
                return true;
            }
            if (adapter.SupportsSensor(ADLPMLogData.ADL_PMLOG_SENSORS.ADL_PMLOG_TEMPERATURE_EDGE))
            {
                ThermalSensors.Add(new GPUThermalSensor(adapter, ADLPMLogData.ADL_PMLOG_SENSORS.ADL_PMLOG_TEMPERATURE_EDGE));
                return true;
            }
            return false;
        }
    }
}
