// Stands in for NvAPIWrapper.Net (package not served here): only the members the thermal profile
// check (073) calls. This machine has no NVIDIA GPU, so the API initializes and lists no GPUs.
using System.Collections.Generic;

namespace NvAPIWrapper
{
    public static class NVIDIA
    {
        public static bool IsInitialized { get; private set; }

        public static void Initialize() => IsInitialized = true;

        public static void Unload() => IsInitialized = false;
    }
}

namespace NvAPIWrapper.GPU
{
    public class PhysicalGPU
    {
        public string FullName { get; set; } = string.Empty;

        public GPUThermalInformation ThermalInformation { get; } = new GPUThermalInformation();

        /// <summary>
        /// The NVIDIA GPUs of this machine: none.
        /// </summary>
        public static PhysicalGPU[] GetPhysicalGPUs() => new PhysicalGPU[0];
    }

    public class GPUThermalInformation
    {
        public IEnumerable<GPUThermalSensor> ThermalSensors { get; } = new List<GPUThermalSensor>();
    }

    public class GPUThermalSensor
    {
        public int CurrentTemperature { get; set; }

        public int DefaultMaximumTemperature { get; set; }
    }
}
