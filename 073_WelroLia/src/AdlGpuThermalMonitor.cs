/*
 * Reads GPU temperatures through the ADL wrapper and reports them as GPU thermal zones. The
 * constructor initializes ADL, enumerates the physical GPUs, starts each one's thermal information
 * and then starts the base polling loop; if any step throws, IsActive is set to false. Each sample
 * turns every GPU that exposes a thermal sensor into a zone, TakeReading keeps the hottest one,
 * and Dispose stops each GPU's thermal information, cancels the loop and unloads ADL.
 */
using AdlApiWrapper.Native.GPU;
using AdlApiWrapper.GPU;
using System;
using System.Collections.Generic;
using System.Linq;
using WelroLia;
using WelroLia.Resources;

internal class AdlGpuThermalMonitor : ThermalZoneMonitor, IDisposable
{
    private ADL? adl;
    private IEnumerable<AdlApiWrapper.GPU.PhysicalGPU>? gpus;

    protected override List<ThermalZone> TakeSample()
    {
        // An empty GPU list throws here, and the base polling loop ends on any exception.
        if (gpus!.Any() is false)
        {
            throw new ArgumentNullException(Strings.unableToAccessGpuStatus);
        }

        var zones = new List<ThermalZone>();
        foreach (var gpu in gpus)
        {
            var zone = new ThermalZone
            {
                Zone = ThermalZonesEnumerator.GPU
            };

            GPUThermalSensor? sensor = gpu.ThermalInformation.GetThermalSensor();
            // A GPU with no sensor is skipped, so the result can be shorter than gpus or even
            // empty.
            if (sensor != null)
            {
                zone.CurrentTemperature = sensor.CurrentTemperature;
                zone.CriticalTripPoint = sensor.DefaultMaximumTemperature;
                zone.IsValid = true;
                zone.Log = $"{Strings.adapterName}:{sensor.Adapter.AdapterName} | {Strings.adpaterIndex}:{sensor.Adapter.AdapterIndex}";
                zone.Name = sensor.Adapter.AdapterName ?? Strings.unknownAdapterName;
                zones.Add(zone);
            }
        }

        return zones;
    }

    public AdlGpuThermalMonitor()
    {
        try
        {
            adl = new ADL();
            adl.Initialize();
            gpus = PhysicalGPU.GetPhysicalGPUs(adl);
            foreach (var gpu in gpus)
            {
                gpu.ThermalInformation.Start();
            }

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
        // Max throws on an empty list. For readings of 55 and 71 the second zone is returned, and
        // on a tie First keeps the earlier adapter.
        var max = samples.Max(p => p.CurrentTemperature);
        return samples.First(p => p.CurrentTemperature == max);
    }

    public void Dispose()
    {
        // gpus is still null when construction failed early, and the empty collection lets Dispose
        // go on to stop the monitor.
        foreach (var gpu in gpus ?? [])
        {
            gpu.ThermalInformation.Stop();
        }

        StopMonitor();
        adl?.Unload();
    }
}
