using System;
using System.Collections.Generic;

namespace IXVEVO.Vision.HW.Devices
{
    /// <summary>
    /// List of devices, searchable by device id.
    /// </summary>
    public class DeviceList : List<IDeviceItem>, IDeviceList
    {
        public DeviceList()
        {
        }

        public DeviceList(IEnumerable<IDeviceItem> items) : base(items)
        {
        }

        public IList<IDeviceItem> List => this;

        public IDeviceItem FindByDeviceID(string deviceID)
        {
            return Find(d => string.Equals(d.DeviceID, deviceID, StringComparison.OrdinalIgnoreCase));
        }

        public int FindIndexByDUID(string duid)
        {
            return FindIndex(d => string.Equals(d.DUID, duid, StringComparison.OrdinalIgnoreCase));
        }
    }
}
