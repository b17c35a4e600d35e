using System;
using System.IO;
using IxtaRixService;
using Xunit;

namespace ToolsCdx.Tests;

/// <summary>
/// Runs the diagnostics-service stand-in on a free local port and points the CDX client at it
/// (IXVEVO_RPC_PORT), on a board the service reports.
/// </summary>
public sealed class ServiceFixture : IDisposable
{
    public ServiceFixture()
    {
        Host = new RpcServiceHost(0);
        Host.Start();
        Environment.SetEnvironmentVariable("IXVEVO_RPC_PORT", Host.Port.ToString());
        DmiFolder = Path.Combine(Path.GetTempPath(), "toolscdx-tests-dmi-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(DmiFolder);
        LinuxFacts.DmiRoot = DmiFolder;
        File.WriteAllText(Path.Combine(DmiFolder, "board_name"), "8918");
    }

    public RpcServiceHost Host { get; }

    public string DmiFolder { get; }

    public void Dispose()
    {
        Host.Dispose();
        Directory.Delete(DmiFolder, true);
    }
}

[CollectionDefinition(Name)]
public sealed class CdxServiceCollection : ICollectionFixture<ServiceFixture>
{
    public const string Name = "diagnostics service";
}
