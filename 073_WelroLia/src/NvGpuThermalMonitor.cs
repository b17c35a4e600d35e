/*
 * Reads GPU temperatures through NvAPIWrapper in the same way as the ADL monitor. The constructor
 * initializes the library, caches the physical GPUs and starts the base polling loop, and it
 * clears IsActive if any step throws. Each sample turns every GPU's first thermal sensor into a
 * zone named after the GPU, TakeReading keeps the hottest zone, and Dispose cancels the loop
 * before unloading the library.
 */
using NvAPIWrapper;
using NvAPIWrapper.GPU;
using System;
using System.Collections.Generic;
using System.Linq;
using WelroLia;
using WelroLia.Resources;

internal class NvGpuThermalMonitor : ThermalZoneMonitor, IDisposable
{
    private readonly PhysicalGPU[]? gpus;

    protected override List<ThermalZone> TakeSample()
    {
        if (gpus == null || gpus.Length == 0)
        {
            throw new ArgumentNullException(Strings.unableToAccessGpuStatus);
        }

        var zones = new List<ThermalZone>();
        foreach (var gpu in gpus)
        {
            var zone = new ThermalZone { Zone = ThermalZonesEnumerator.GPU };
            // First throws when a GPU reports no sensors, so the null check below only catches a
            // null element.
            GPUThermalSensor? sensor = gpu.ThermalInformation.ThermalSensors.First();
            if (sensor != null)
            {
                zone.CurrentTemperature = sensor.CurrentTemperature;
                zone.CriticalTripPoint = sensor.DefaultMaximumTemperature;
                zone.IsValid = true;
                zone.Log = Strings.unknownZoneLog;
                zone.Name = gpu.FullName;
                zones.Add(zone);
            }
            else
            {
                // One GPU without a sensor aborts the whole sample instead of being skipped, which
                // also ends the polling loop.
                throw new Exception(gpu.FullName + Strings.gpuIntetgratedSensorNotFound);
            }
        }

        return zones;
    }

    public NvGpuThermalMonitor()
    {
        try
        {
            NVIDIA.Initialize();
            gpus = PhysicalGPU.GetPhysicalGPUs();
            StartMonitor();
        }
        catch (Exception ex)
        {
            IsActive = false;
            var message = ex.Message;
        }
    }

    public override ThermalZone TakeReading()
    {
        var samples = TakeSample();
        var max = samples.Max(p => p.CurrentTemperature);
        return samples.First(p => p.CurrentTemperature == max);
    }

    public void Dispose()
    {
        StopMonitor();
        NVIDIA.Unload();
    }
}
