/*
 * Holds drive discovery state. HardDriveTask starts as a faulted "Not Run Yet" task, so awaiting
 * it before it is assigned throws. DSTHardDrives starts empty.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using System;

namespace ToolFrameworkPackage
{
    public class StorageDSTDiscoveryAdapter : DiscoveryAdapter<IEnumerable<IHdd>>
    {
        public Task<IInstanceDictionary<IHdd>> HardDriveTask { get; set; } = Task.FromException<IInstanceDictionary<IHdd>>(new Exception("Not Run Yet"));

        public IEnumerable<IHdd> DSTHardDrives { get; set; } = new List<IHdd>();
    }
}
