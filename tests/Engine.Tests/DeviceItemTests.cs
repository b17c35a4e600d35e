using IXVEVO.Vision.HW.Devices;
using IXVEVO.Vision.HW.Devices.NIC;
using IXVEVO.Vision.HW.Devices.Storage;
using IXVEVO.Vision.Models.CDX;
using IXVEVO.Vision.Utils.Logging;
using Xunit;
using static Localization.StringTable;
using NicActions = IXVEVO.Vision.HW.Devices.NIC.ActionInterface;

namespace Engine.Tests
{
    public class DeviceItemTests
    {
        private static NICItem Nic()
        {
            var cim = new ItemProperties();
            cim.UpdateOrAdd("DeviceID", "PCI\\VEN_8086&DEV_15B8\\0");
            cim.UpdateOrAdd("Name", "Ethernet Connection");
            cim.UpdateOrAdd("Status", "OK");
            cim.UpdateOrAdd("Service", "e1dexpress");
            return new NICItem(cim, System.IO.Path.GetTempPath());
        }

        [Fact]
        public void NicActions_SetAPropertyOfTheItem()
        {
            NICItem nic = Nic();

            LogItem result = new NicActions().RunAction(nic, SetDevicePropertyCommand(), "LinkSpeed|1000");

            Assert.Equal(LogSeverity.INFORM, result.Severity);
            Assert.Equal("1000", nic.DeviceProperties.GetValueByName("LinkSpeed"));
            Assert.Equal("Ethernet Connection", nic.ReturnDataAsDictionary()["Name"]);
        }

        [Fact]
        public void NicActions_ReportAnUnknownCommandAsCritical()
        {
            LogItem result = new NicActions().RunAction(Nic(), "NoSuchCommand", null);

            Assert.Equal(LogSeverity.CRITICAL, result.Severity);
            Assert.Equal("910000", result.ReturnCode);
        }

        [Fact]
        public void NicActions_ClearEmptiesTheItem()
        {
            NICItem nic = Nic();

            LogItem result = new NicActions().RunAction(nic, ClearCommand(), null);

            Assert.Equal(string.Empty, nic.DeviceID);
            Assert.NotEqual(LogSeverity.CRITICAL, result.Severity);
        }

        [Fact]
        public void StorageItem_TakesItsDataFromAStorageContract()
        {
            var contract = new CDXDataContract();
            contract.CoreData.DeviceInfo.StorageData = new StorageData { driveHandleStr = @"\\.\PhysicalDrive1" };
            contract.CoreData.DeviceInfo.StorageData.di["Capacity"] = "512110190592";
            var storage = new StorageItem(new DeviceItem { DeviceID = "1", Name = "NVMe disk" });

            Assert.True(storage.FillPropertiesFromStorageData(contract));

            Assert.Equal("NVMe disk", storage.Name);
            CDXDataContract model = storage.ConvertToCDXModelWithoutStorageData();
            Assert.Equal("1", model.CoreData.DeviceInfo.DeviceID);
        }

        [Fact]
        public void StorageItem_SmartFlagKeepsTheConnectionNumber()
        {
            var storage = new StorageItem();
            storage.ConnectionNumber = 3;

            storage.SMARTEnabled = true;

            Assert.Equal(3, storage.ConnectionNumber);
            Assert.True(storage.SMARTEnabled);
        }

        [Fact]
        public void StorageItem_WithoutStorageData_KeepsItsProperties()
        {
            var storage = new StorageItem();
            int before = storage.DeviceProperties.Count;

            Assert.False(storage.FillPropertiesFromStorageData(new CDXDataContract()));
            Assert.Equal(before, storage.DeviceProperties.Count);
        }
    }
}
