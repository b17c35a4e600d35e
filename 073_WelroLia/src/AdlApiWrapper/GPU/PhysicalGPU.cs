/*
 * Groups adapters that support performance logging into physical GPUs keyed by bus, device and
 * function numbers. Several logical adapters on one device share a single PhysicalGPU, and its
 * ThermalInformation receives each of them.
 */
using System.Collections.Generic;
using System.Linq;
using AdlApiWrapper.Native.GPU;

namespace AdlApiWrapper.GPU
{
    public class PhysicalGPU
    {
        public static IEnumerable<PhysicalGPU> GetPhysicalGPUs(ADL ADL)
        {
            Dictionary<int, PhysicalGPU> gpuDictionary = new Dictionary<int, PhysicalGPU>();
            List<PhysicalGPU> gpuList = new List<PhysicalGPU>();

            foreach (Adapter adapter in ADL.GetAdapters().Where(a => a.PMLogSupport))
            {
                // The key combines the three numbers with a factor of 255. For example, bus 2,
                // device 0, function 1 gives 2*65025 + 0 + 1 = 130051.
                int newBusDevFunc = (adapter.BusNumber * 255 * 255) + (adapter.DriverNumber * 255) + adapter.FunctionNumber;

                if (gpuDictionary.ContainsKey(newBusDevFunc))
                {
                    gpuDictionary[newBusDevFunc].ThermalInformation.TryAdd(adapter);
                }
                else
                {
                    PhysicalGPU newGPU = new PhysicalGPU()
                    {
                        BusDeviceFunction = newBusDevFunc
                    };

                    // A new GPU is kept only when its first adapter is accepted. Otherwise it is
                    // dropped, and the key stays free for a later adapter.
                    if (newGPU.ThermalInformation.TryAdd(adapter))
                    {
                        gpuDictionary.Add(newBusDevFunc, newGPU);
                        gpuList.Add(newGPU);
                    }
                }
            }

            return gpuList;
        }
        public int BusDeviceFunction { get; set; } = -1;
        public GPUThermalInformation ThermalInformation { get; set; } = new GPUThermalInformation();
    }
}
