using System.Collections.Generic;
using NvAPIWrapper;
using NvAPIWrapper.GPU;
using ToolFrameworkPackage;

namespace WelroLia
{
    /// <summary>
    /// The thermal zones of the NVIDIA GPUs, read through NvAPI: one zone per GPU sensor, named
    /// after the GPU (registered by StaticMethods as IThermalZones).
    /// </summary>
    public class NvidiaThermalZone : IThermalZones
    {
        public List<ThermalZoneEventArgs> ThermalZones()
        {
            var thermalZones = new List<ThermalZoneEventArgs>();
            NVIDIA.Initialize();
            foreach (var gpu in PhysicalGPU.GetPhysicalGPUs())
            {
                foreach (var sensor in gpu.ThermalInformation.ThermalSensors)
                {
                    thermalZones.Add(new ThermalZoneEventArgs
                    {
                        CurrentTemperature = sensor.CurrentTemperature,
                        CriticalTripPoint = sensor.DefaultMaximumTemperature,
                        Zone = gpu.FullName
                    });
                }
            }
            return thermalZones;
        }
    }
}
