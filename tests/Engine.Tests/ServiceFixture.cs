using System;
using System.Collections.Generic;
using IxtaRixService;
using Xunit;

namespace Engine.Tests
{
    /// <summary>
    /// Runs the diagnostics-service stand-in on a free local port and points the RPC client at it
    /// (IXVEVO_RPC_PORT); the CDX service lists a fixed set of devices.
    /// </summary>
    public sealed class ServiceFixture : IDisposable
    {
        public ServiceFixture()
        {
            Host = new RpcServiceHost(0);
            Host.Start();
            Port = Host.Port;
            Environment.SetEnvironmentVariable("IXVEVO_RPC_PORT", Port.ToString());
            DmiFolder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "engine-tests-dmi-" + Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(DmiFolder);
            LinuxFacts.DmiRoot = DmiFolder;
            Cdx = (CdxService)Host.Services["CDXService"];
            Cdx.DeviceSource = () => new List<FactDevice>
            {
                new FactDevice { DeviceID = @"\\.\PHYSICALDRIVE0", DeviceInstanceID = @"BLOCK\SDA", DUID = "disk-sda", Name = "Disk A", Type = "CIM_Disk" },
                new FactDevice { DeviceID = "eth0", DeviceInstanceID = @"NET\ETH0", DUID = "nic-eth0", Name = "eth0", Type = "Win32_NetworkAdapter" }
            };
        }

        public RpcServiceHost Host { get; }

        public int Port { get; }

        public CdxService Cdx { get; }

        /// <summary>
        /// The machine's firmware facts the SMBIOS service answers with (one file per field).
        /// </summary>
        public string DmiFolder { get; }

        public void SetBoardName(string boardName)
        {
            System.IO.File.WriteAllText(System.IO.Path.Combine(DmiFolder, "board_name"), boardName);
        }

        public void Dispose()
        {
            Host.Dispose();
            System.IO.Directory.Delete(DmiFolder, true);
        }
    }

    [CollectionDefinition(Name)]
    public sealed class ServiceCollection : ICollectionFixture<ServiceFixture>
    {
        public const string Name = "diagnostics service";
    }
}
