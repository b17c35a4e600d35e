/*
 * Detects neural processing units through a fixed order of WMI probes and puts them into the
 * shared hardware store when they differ from what it already holds. DoDiscovery calls GetNpus,
 * which stops probing at the first vendor stage that finds anything. It then compares the new list
 * with the stored one in both directions before replacing it. GetGpuName supports the Qualcomm
 * stage by reading the video controller name.
 */
using System.Management;
using ToolFrameworkPackage;
using ToolFrameworkPackage;

namespace ToolFrameworkPackage.HardwareDiscovery;

public class NPUDiscovery : IHWDiscoverer
{
    public HardwareData<INpu> NPU;
    public NPUDiscovery(HardwareData<INpu> npu)
    {
        NPU = npu;
    }

    public Task DoDiscovery()
    {
        IList<INpu> npus = GetNpus();
        // True when every NPU just found matches a stored one through Compare. The second test
        // below catches stored NPUs that have vanished, so the store is replaced unless the two
        // lists match each other. Two empty lists cause no update.
        bool hasChanges = npus.All(npu => NPU.Data.Any(x => x.Compare(npu)));
        if (!hasChanges || !NPU.Data.All(npu => npus.Any(x => x.Compare(npu))))
        {
            NPU.UpdateData(npus);
        }
        return Task.CompletedTask;
    }

    private IList<INpu> GetNpus()
    {
        List<INpu> npus = new List<INpu>();
        // Each later stage runs only while the list is still empty, so at most one vendor path
        // contributes entries. An Intel adapter hit yields a single series-15 entry and skips the
        // PnP probe for series 14.
        if (new ManagementObjectSearcher(StringConstants.WmiQuery_Intel_NPU_Adapter).Get().Count > 0)
        {
            Npu intelNPU = new Npu(NPUManufacturer.Intel, StringConstants.NPU_ACCELERATOR_TYPE, StringConstants.NPU_INTEL_MODEL_SERIES_15);
            npus.Add(intelNPU);
        }
        if (!npus.Any() && new ManagementObjectSearcher(StringConstants.WmiQuery_Intel_NPU_PnP).Get().Count > 0)
        {
            Npu intelNPU = new Npu(NPUManufacturer.Intel, StringConstants.NPU_ACCELERATOR_TYPE, StringConstants.NPU_INTEL_MODEL_SERIES_14);
            npus.Add(intelNPU);
        }
        if (!npus.Any())
        {
            ManagementObjectCollection amdNpuData = new ManagementObjectSearcher(StringConstants.WmiQuery_Amd_NPU_PnP).Get();
            foreach (ManagementObject device in amdNpuData)
            {
                // A device with no name is recorded with the NA text rather than skipped.
                Npu npu = new Npu(NPUManufacturer.AMD, StringConstants.NPU_ACCELERATOR_TYPE, device[StringConstants.WmiKey_DeviceName]?.ToString() ?? StringConstants.NA);
                npus.Add(npu);
            }
        }
        if (!npus.Any())
        {
            ManagementObjectCollection qualcommNpuAdapter = new ManagementObjectSearcher(StringConstants.WmiQuery_Qualcomm_NPU_Adapter).Get();
            foreach (ManagementObject device in qualcommNpuAdapter)
            {
                // A device is kept only when the first video controller's name holds the Qualcomm
                // or Adreno text. The controller name is queried again for every device.
                string gpuName = GetGpuName();
                if (!gpuName.Contains(StringConstants.QUALCOMM) && !gpuName.Contains(StringConstants.ADRENO))
                {
                    continue;
                }

                Npu npu = new Npu(NPUManufacturer.Qualcomm, StringConstants.NPU_ACCELERATOR_TYPE, device[StringConstants.WmiKey_DeviceName]?.ToString() ?? StringConstants.NA);
                npus.Add(npu);
            }
        }
        if (!npus.Any())
        {
            // As the last resort, both generic queries run and every device they return is added
            // with an Unknown manufacturer. Entries from the two queries are not de-duplicated
            // against each other.
            string npuQuery = StringConstants.WmiQuery_NPU;
            string npuPnPQuery = StringConstants.WmiQuery_NPU_PnP;
            ManagementObjectCollection qualcommNpuData = new ManagementObjectSearcher(npuQuery).Get();
            ManagementObjectCollection qualcommNpuDataPnP = new ManagementObjectSearcher(npuPnPQuery).Get();
            foreach (ManagementObject device in qualcommNpuData)
            {
                Npu npu = new Npu(NPUManufacturer.Unknown, StringConstants.NPU_ACCELERATOR_TYPE, device[StringConstants.WmiKey_DeviceName]?.ToString() ?? StringConstants.NA);
                npus.Add(npu);
            }
            foreach (ManagementObject device in qualcommNpuDataPnP)
            {
                Npu npu = new Npu(NPUManufacturer.Unknown, StringConstants.NPU_ACCELERATOR_TYPE, device[StringConstants.WmiKey_DeviceName]?.ToString() ?? StringConstants.NA);
                npus.Add(npu);
            }
        }
        return npus;
    }

    private string GetGpuName()
    {
        // Only the first video controller returned is read. With no controller, or a controller
        // with no name, the NOT_AVAILABLE text is returned.
        using var mgmtObjSearcher = new ManagementObjectSearcher($"{StringConstants.WmiPath_SELECT} * {StringConstants.WmiPath_FROM} {StringConstants.WmiPath_Win32_Video}");
        foreach (ManagementObject wmiObj in mgmtObjSearcher.Get())
        {
            return wmiObj[StringConstants.WmiKey_DeviceName]?.ToString() ?? StringConstants.NOT_AVAILABLE;
        }
        return StringConstants.NOT_AVAILABLE;
    }
}
