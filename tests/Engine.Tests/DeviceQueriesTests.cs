using System.Collections.Generic;
using System.Linq;
using System.Threading;
using IXVEVO.Vision.HW.Devices;
using IXVEVO.Vision.Utils.CDXClientInterface.Api;
using IXVEVO.Vision.Utils.CDXClientInterface.Utilities;
using Xunit;

namespace Engine.Tests
{
    /// <summary>
    /// The CDX client's queries: contract out through the connector, the service's answer parsed back.
    /// </summary>
    [Collection(ServiceCollection.Name)]
    public class DeviceQueriesTests
    {
        public DeviceQueriesTests(ServiceFixture service)
        {
        }

        [Fact]
        public void GetDevices_ListsTheServiceDevicesOfTheAskedTypes_AndTheirTasks()
        {
            Assert.True(DeviceQueries.CheckIfServiceIsReady(CancellationToken.None));

            IList<IDeviceItem> disks = DeviceQueries.GetDevices(CancellationToken.None, DeviceQueries.CIM_Disk);

            IDeviceItem disk = Assert.Single(disks);
            Assert.Equal("disk-sda", disk.DUID);
            Assert.Equal(@"\\.\PHYSICALDRIVE0", disk.DeviceID);
            Assert.True(DeviceQueries.DeviceSupportsTask(disk, "DST"));
            Assert.False(DeviceQueries.DeviceSupportsTask(disk, "NICROM"));
        }

        [Fact]
        public void GetDevices_WithNoDeviceOfTheType_ThrowsNoCompatibleDevices()
        {
            Assert.Throws<CDXNoCompatibleDevicesException>(() =>
                DeviceQueries.GetDevices(CancellationToken.None, new List<string> { DeviceQueries.Win32_LogicalDisk }));
        }
    }
}
