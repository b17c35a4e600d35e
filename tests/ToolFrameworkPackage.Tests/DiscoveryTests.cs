using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CIMV2;
using ToolFrameworkPackage.HardwareDiscovery;
using ToolFrameworkPackage.Wmi;
using Xunit;

namespace ToolFrameworkPackage.Tests;

public class DiscoveryTests
{
    /// <summary>
    /// One SMBIOS memory device (type 17, 8 GB DDR4 at 3200) and the end-of-table structure.
    /// </summary>
    private static byte[] MemoryDeviceTable()
    {
        var formatted = new byte[0x22];
        formatted[0] = 17;
        formatted[1] = 0x22;
        BitConverter.GetBytes((ushort)8192).CopyTo(formatted, 0x0C);
        formatted[0x0E] = 0x09;
        formatted[0x10] = 1;
        formatted[0x11] = 2;
        formatted[0x12] = 0x1A;
        BitConverter.GetBytes((ushort)0x0080).CopyTo(formatted, 0x13);
        BitConverter.GetBytes((ushort)3200).CopyTo(formatted, 0x15);
        formatted[0x17] = 3;
        formatted[0x18] = 4;
        formatted[0x1A] = 5;
        BitConverter.GetBytes((ushort)3200).CopyTo(formatted, 0x20);
        var strings = System.Text.Encoding.ASCII.GetBytes("DIMM A\0BANK 0\0Kingston\012345678\0KVR32\0\0");
        var end = new byte[] { 127, 4, 0xFF, 0xFE, 0, 0 };
        return formatted.Concat(strings).Concat(end).ToArray();
    }

    [Fact]
    public async Task DiscoveryManagerRunsItsDiscoveriesAndPublishesSmbiosMemory()
    {
        var smbios = new Smbios(3, 2, MemoryDeviceTable());
        var wmi = new WmiHandler();
        var information = new SystemInformation(wmi, smbios);
        var memory = new MemoryDiscovery(new HardwareData<IMemoryDimm>(), smbios);
        var manager = new DeviceDiscoveryManager(
            null,
            new BatteryDiscovery(new HardwareData<IBattery>(), information, smbios, wmi),
            new NetworkAdapterDiscovery(new HardwareData<NetworkDevice>()),
            new StorageDiscovery(new HardwareData<IHdd>(), wmi, new StorageDSTDiscoveryAdapter()),
            new VideoDiscovery(new HardwareData<Win32_VideoController>()),
            new WebcamDiscovery(new HardwareData<WebcamEventArgs>()),
            memory,
            new ProcessorDiscovery(new HardwareData<Win32_Processor>()),
            new WirelessDiscovery(new HardwareData<NativeWifi.WlanClient.WlanInterface>()),
            new USBDiscovery(new HardwareData<WelroLia.DeviceEventPort>()),
            new NPUDiscovery(new HardwareData<INpu>()),
            new SensorDiscovery(new HardwareData<SensorEventArgs>()));
        var changes = 0;
        manager.AnyDiscoveryChange += (s, e) => changes++;

        await manager.RunSpecificDiscovery(memory);

        var dimm = Assert.Single(manager.Memory);
        Assert.Equal(8192UL, dimm.MemorySize);
        Assert.Equal("DDR4", dimm.MemoryType);
        Assert.Equal("DIMM A", dimm.DeviceLocator);
        Assert.Equal("Kingston", dimm.Manufacturer);
        Assert.Equal((ushort)3200, dimm.ClockSpeed);
        Assert.Equal(1, changes);
        Assert.Empty(manager.Webcam);
    }

    [Fact]
    public void SystemLocalizerHasEveryLabelInEveryLanguage()
    {
        var localizer = new SystemLocalizer(new Trace());
        var labels = typeof(SystemLocalizer.LocalizedContent).GetProperties().Select(p => p.Name).ToList();
        foreach (var language in SystemLocalizer.SupportedLanguages.Values.Select(v => v.Value).Distinct())
        {
            localizer.Language = language;
            Assert.Equal(language, localizer.Language);
            foreach (var label in labels)
            {
                Assert.False(string.IsNullOrEmpty(localizer.GetLocalizedString(label)), $"{label} in {language}");
            }
        }
    }
}
