/*
 * Merges drives reported by WMI with drives from the DST discovery adapter and puts the merged
 * list into the store when it differs from the stored one. DST results arrive through the
 * adapter's response event, which StorageResponse handles. Until a response has filled
 * latestDSTResults, DoDiscovery falls back to the adapter's DSTHardDrives.
 */
using System.Management;
using ToolFrameworkPackage;
using ToolFrameworkPackage;
using ToolFrameworkPackage.Wmi;

namespace ToolFrameworkPackage.HardwareDiscovery;

public class StorageDiscovery : IHWDiscoverer
{
    private readonly WmiHandler Wmi;
    public HardwareData<IHdd> StorageData;
    private readonly StorageDSTDiscoveryAdapter DstStorageDiscovery;
    private IEnumerable<IHdd>? latestDSTResults;
    private bool startDSTNext;

    public StorageDiscovery(HardwareData<IHdd> storageData, WmiHandler wmi, StorageDSTDiscoveryAdapter dstStorageDiscovery)
    {
        StorageData = storageData;
        latestDSTResults = new List<IHdd>();
        startDSTNext = false;
        this.Wmi = wmi;
        DstStorageDiscovery = dstStorageDiscovery;
        // Subscribing here lets a response that arrives between discovery calls replace
        // latestDSTResults, which the next DoDiscovery then uses.
        DstStorageDiscovery.CallDiscoveryResponse += this.StorageResponse;
    }

    public Task DoDiscovery()
    {
        if (!latestDSTResults.Any() && DstStorageDiscovery.DSTHardDrives.Any())
        {
            latestDSTResults = DstStorageDiscovery.DSTHardDrives;
        }
        
        List<IHdd>? dstDrives = latestDSTResults?.ToList();
        List<IHdd> wmiDrives = Wmi.HardDrive;

        var combinedDrives = new List<IHdd>();

        if (dstDrives?.Count > 0)
        {
            // Example: the combined list holds DeviceIds 0 and 1 while WMI reports 0, 1 and 2, so
            // drive 2 is appended and the indexes are reassigned. When nothing is appended, the
            // indexes set by CombineWmiDst stand.
            combinedDrives = Hdd.CombineWmiDst(wmiDrives, dstDrives).ToList();
            var combinedDeviceIds = new HashSet<int>(combinedDrives.Select(x => x.DeviceId));
            var unmatchedWmiDrives = wmiDrives.Where(x => !combinedDeviceIds.Contains(x.DeviceId)).ToList();
            if (unmatchedWmiDrives.Count > 0)
            {
                combinedDrives.AddRange(unmatchedWmiDrives);
                Hdd.AssignStorageIndexes(combinedDrives);
            }
        }
        else
        {
            var wmiOnlyDrives = Wmi.HardDrive;
            Hdd.AssignStorageIndexes(wmiOnlyDrives);
            combinedDrives = wmiOnlyDrives;
        }

        // Uses the same two-way Compare test as the other discoverers: the store is replaced
        // unless every drive has a match on both sides.
        bool hasChanges = combinedDrives.All(e => StorageData.Data.Any(x => x.Compare(e)));
        if(!hasChanges || !StorageData.Data.All(e => combinedDrives.Any(x => x.Compare(e))))
        {
            StorageData.UpdateData(combinedDrives);
        }
        return Task.CompletedTask;
    }

    private void StartDstDiscovery()
    {
        DstStorageDiscovery?.CallDiscoveryInvoke();
    }

    private void StorageResponse(object? sender, IEnumerable<IHdd> e)
    {
        latestDSTResults = e;
        startDSTNext = false;
    }
}
