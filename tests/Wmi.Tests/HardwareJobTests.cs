using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using ToolFrameworkPackage;
using ToolFrameworkPackage.HardwareDiscovery;
using ToolFrameworkPackage.Wmi;
using Xunit;

namespace Wmi.Tests
{
    public class HardwareJobTests
    {
        [Fact]
        public void SystemInfoReportsTheDescribedMachine()
        {
            // Built as the host builds it: the SMBIOS table through the (hidden) wrapper comes back
            // empty, so the facts come from Win32_ComputerSystem, Win32_BIOS and the video query.
            var wmi = new WmiHandler();
            var smbios = new Smbios(wmi);
            var info = new SystemInfo(new SystemInformation(wmi, smbios), wmi, smbios, new NoOpTrace());

            Assert.Equal("IXVEVO", info.SystemInformation.Manufacturer);
            Assert.Equal("IXVEVO Notebook 14 G1", info.SystemInformation.Model);
            Assert.Equal("5CG4021XYZ", info.SystemInformation.SerialNumber);
            Assert.Equal("Intel(R) Iris(R) Xe Graphics", info.GPUDevice);
            Assert.Empty(info.OpticalDrive);
        }

        [Fact]
        public async Task DeviceDiscoveryReportsTheDescribedMachine()
        {
            var wmi = new WmiHandler();
            var smbios = Machine.Smbios(wmi);
            var manager = new DeviceDiscoveryManager(
                DispatchProxy.Create<IDirector, QuietDirector>(),
                new BatteryDiscovery(new HardwareData<IBattery>(), new SystemInformation(wmi, smbios), smbios, wmi),
                new NetworkAdapterDiscovery(new HardwareData<NetworkDevice>()),
                new StorageDiscovery(new HardwareData<IHdd>(), wmi, new StorageDSTDiscoveryAdapter()),
                new VideoDiscovery(new HardwareData<CIMV2.Win32_VideoController>()),
                new WebcamDiscovery(new HardwareData<WebcamEventArgs>()),
                new MemoryDiscovery(new HardwareData<IMemoryDimm>(), smbios),
                new ProcessorDiscovery(new HardwareData<Win32_Processor>()),
                new WirelessDiscovery(new HardwareData<ToolFrameworkPackage.NativeWifi.WlanClient.WlanInterface>()),
                new USBDiscovery(new HardwareData<WelroLia.DeviceEventPort>()),
                new NPUDiscovery(new HardwareData<INpu>()),
                new SensorDiscovery(new HardwareData<SensorEventArgs>()));

            await manager.RunAllDiscovery();

            Assert.Equal(new[] { "Battery1", "Battery2" }, manager.Batteries.Select(b => b.DeviceName));
            Assert.Equal(new ulong[] { 8192, 8192 }, manager.Memory.Select(m => m.MemorySize));
            Assert.Equal("NVMe PCIe SSD 512GB", Assert.Single(manager.Storage).Model);
            Assert.Equal("Intel(R) Iris(R) Xe Graphics", Assert.Single(manager.Video).Name);
            Assert.Empty(manager.NPU);
        }

        public class QuietDirector : DispatchProxy
        {
            protected override object Invoke(MethodInfo targetMethod, object[] args) =>
                targetMethod.ReturnType == typeof(Task) ? Task.CompletedTask : null;
        }
    }
}
