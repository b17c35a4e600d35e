using System.Linq;
using System.Text.RegularExpressions;
using ToolFrameworkPackage;
using ToolFrameworkPackage.HardwareDiscovery;
using Xunit;

namespace Wmi.Tests
{
    public class RuleTests
    {
        [Fact]
        public void BatteryCheckCountsOnlyBatteriesWithAWmiRecord()
        {
            // SMBIOS lists both batteries; the second has no WMI battery record here, so the
            // discovery drops it.
            Machine.With(json => Regex.Replace(json, @",\s*\{""InstanceName"": ""MSFT_BatteryStatus\\\\ACPI\\\\PNP0C0A\\\\2_0""[^\n]*\}", string.Empty), () =>
            {
                var wmi = new WmiHandler();
                var smbios = Machine.Smbios(wmi);
                var discovery = new BatteryDiscovery(new HardwareData<IBattery>(), new SystemInformation(wmi, smbios), smbios, wmi);

                discovery.DoDiscovery();

                var battery = Assert.Single(discovery.Batteries.Data);
                Assert.Equal("Battery1", battery.DeviceName);
                Assert.Equal("LION", battery.Chemistry);
            });
        }

        [Fact]
        public void UsbPortsNotInTheDefaultNamespaceTakeTheNotFoundPath()
        {
            // The port settings are asked for in the default namespace (its name is a hidden
            // text); the machine has them only in its vendor BIOS namespace, so WMI answers
            // "invalid class" and the discovery reports no ports.
            var discovery = new USBDiscovery(new HardwareData<WelroLia.DeviceEventPort>());

            discovery.DoDiscovery();

            Assert.Empty(discovery.USB.Data);
        }

        [Fact]
        public void AnIntelNpuIsFoundByItsAdapterNameBeforeItsDeviceId()
        {
            const string npu = @"{""DeviceID"": ""PCI\\VEN_8086&DEV_7D1D&SUBSYS_00000000&REV_04\\3&11583659&0&58"", ""Name"": ""Intel(R) AI Boost"", ""PNPClass"": ""ComputeAccelerator""},";
            Machine.With(json => new Regex(@"(""Win32_PnPEntity"": \{\s*""types"": [^\n]*\s*""instances"": \[)").Replace(json, "$1" + npu, 1), () =>
            {
                var discovery = new NPUDiscovery(new HardwareData<INpu>());

                discovery.DoDiscovery();

                var found = Assert.Single(discovery.NPU.Data);
                Assert.Equal(NPUManufacturer.Intel, found.Manufacturer);
                Assert.Equal(StringConstants.NPU_INTEL_MODEL_SERIES_15, found.DeviceId);
            });
        }
    }
}
