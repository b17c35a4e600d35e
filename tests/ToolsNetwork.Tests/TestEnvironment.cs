using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Extensions.DependencyInjection;
using ToolFrameworkPackage;
using Xunit;

// The Cdm stand-in reads its error code from the environment, which the whole process shares.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ToolsNetwork.Tests;

/// <summary>
/// The framework as the host builds it (026 ToolFramework over a ToolFactory) and the network
/// adapters discovery would find.
/// </summary>
internal sealed class TestEnvironment
{
    public TestEnvironment(params ITool[] tools)
    {
        Trace = new Trace("tests");
        var handler = new WmiHandler();
        var smbios = new Smbios(handler);
        var systemInfo = new SystemInfo(new SystemInformation(handler, smbios), handler, smbios, Trace);
        var services = new ServiceCollection();
        foreach (var tool in tools)
        {
            services.AddSingleton(typeof(ITool), tool);
        }

        Framework = new ToolFramework(new Platform(Trace), systemInfo, new SystemLocalizer(Trace), Trace, new ToolFactory(services.BuildServiceProvider()));
    }

    public Trace Trace { get; }

    public ToolFramework Framework { get; }

    public static string CdmTool => Path.Combine(AppContext.BaseDirectory, OperatingSystem.IsWindows() ? "CdmTool.exe" : "CdmTool");

    /// <summary>
    /// One wired and one Wi-Fi adapter, keyed by their names as discovery keys them.
    /// </summary>
    public static InstanceDictionary<NetworkDevice> Adapters(bool wired = true, bool wifi = true)
    {
        var adapters = new InstanceDictionary<NetworkDevice>();
        if (wired)
        {
            adapters["Ethernet"] = new NetworkDevice { Name = "Intel(R) Ethernet Connection", AdapterIndex = 3, PnpDeviceId = @"PCI\VEN_8086&DEV_15F3" };
        }

        if (wifi)
        {
            adapters["Wi-Fi"] = new NetworkDevice { Name = "Intel(R) Wi-Fi 6 AX201", AdapterIndex = 7, PnpDeviceId = @"PCI\VEN_8086&DEV_A0F0", PhysicalMedium = _NDIS_PHYSICAL_MEDIUM.NdisPhysicalMediumNative802_11 };
        }

        return adapters;
    }
}
