using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace ToolFrameworkPackage.HardwareDiscovery
{
    /// <summary>
    /// Memory Discovery from SMBIOS data.
    /// </summary>
    public class MemoryDiscovery : IHWDiscoverer
    {
        /// <summary>
        /// List of memory module information from native discovery data.
        /// </summary>
        public HardwareData<IMemoryDimm> Memory { get; private set; }

        /// <summary>
        /// SMBIOS Data from Windows.
        /// </summary>        
        private Smbios SmbiosTable { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="MemoryDiscovery"/> class.
        /// </summary>
        /// <param name="memory">Memory module data structure.</param>
        /// <param name="smBiosTable">SMBIOS Data from Windows.</param>
        public MemoryDiscovery(HardwareData<IMemoryDimm> memory, Smbios smBiosTable) 
        {
            this.Memory = memory;
            this.SmbiosTable = smBiosTable;
        }

        /// <summary>
        /// Retrieved discovered Memory information.
        /// </summary>
        /// <returns>A completed task.</returns>
        public Task DoDiscovery()
        {
                // Holds only slots with a known non-zero size; empty or unreported slots are left
                // out so they never show up as modules.
                List<MemoryDimm> payload = new List<MemoryDimm>();
                foreach (Smbios.MemoryDevice md in SmbiosTable.MemoryDevices)
                {
                    MemoryDimm d = new MemoryDimm();
                    if (md.CalculatedSize != null)
                    {
                        // A size of zero marks an empty socket, so that entry is skipped.
                        if (md.CalculatedSize.Value != 0)
                        {
                            d.MemorySize = md.CalculatedSize.Value;
                            d.ClockSpeed = md.ClockSpeed;
                            d.BankLocator = md.BankLocator;
                            d.DeviceLocator = md.DeviceLocator;
                            d.Manufacturer = md.Manufacturer;
                            d.SerialNumber = md.SerialNumber;
                            d.PartNumber = md.PartNumber;
                            if (md.Speed != null)
                            {
                                // Speed is optional in the table; when it is null
                                // MaximumMemorySpeed keeps its default value.
                                d.MaximumMemorySpeed = (uint)md.Speed.Value;
                            }

                            d.MemoryType = md.MemoryType;
                            d.TypeDetail = md.MemoryTypeDetail;
                            payload.Add(d);
                        }
                    }
                }

                // Checks both directions, so a module that was added, removed or changed replaces
                // the whole stored list, while an unchanged set leaves the data alone.
                if (!payload.All(x => this.Memory.Data.Any(y => x.Compare(y))) || !this.Memory.Data.All(x => payload.Any(y => x.Compare(y))))
                {
                    Memory.UpdateData(payload);
                }
            

            return Task.CompletedTask;
        }
    }
}
