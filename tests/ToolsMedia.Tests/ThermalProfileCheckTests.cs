using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using ToolFrameworkPackage;
using WelroLia;
using Xunit;

namespace ToolsMedia.Tests;

/// <summary>
/// 073 ThermalProfileCheckOCC: the BIOS reports its thermal policy version, the page picks a mode,
/// the tool sends that mode's BIOS command and reports the outcome; a mode the BIOS refuses fails.
/// Not offered on ARM (this machine may be one), so the run goes through the tool's Ex* lifecycle.
/// </summary>
public class ThermalProfileCheckTests
{
    [Fact]
    public async Task AppliesThePickedModeAndPasses()
    {
        var bios = new Bios(accept: true);
        var tool = new ThermalProfileCheckOCC(new TestGuids(), bios);
        var host = new ToolHost(tool);

        var result = await host.RunAsync(async () =>
        {
            await host.WaitForDataAsync();
            await tool.GuiEventReceived("{\"ThermalMode\":1}");
            host.Cancel();
        });

        var arch = RuntimeInformation.OSArchitecture;
        Assert.Equal(arch != Architecture.Arm64 && arch != Architecture.Arm, tool.ExPreInstall());
        Assert.Equal(0, result.MetaData.ToolError);
        Assert.False(result.MetaData.IsCancelled);
        lock (bios.Commands)
            Assert.Contains(bios.Commands, c => c.Command == 131080 && c.Data.SequenceEqual(new[] { 0xFF, 0x20, 0x00, 0x00 }));
    }

    [Fact]
    public async Task AModeTheBiosRefusesFails()
    {
        var tool = new ThermalProfileCheckOCC(new TestGuids(), new Bios(accept: false, policyVersion: 0));
        var host = new ToolHost(tool);

        var result = await host.RunAsync(async () =>
        {
            await host.WaitForDataAsync();
            await tool.GuiEventReceived("{\"ThermalMode\":2}");
            host.Cancel();
        });

        Assert.Equal(1, result.MetaData.ToolError);
        Assert.NotEqual(State.Passed, result.ExecutionState);
    }

    /// <summary>
    /// The CPU zone the tool sends to the page carries the temperature the BIOS temperature
    /// command (0x20009) answers, not a byte of the system SKU query (0x1), which also succeeds.
    /// </summary>
    [Fact]
    public async Task ReportsTheCpuTemperatureOfTheTemperatureCommand()
    {
        var tool = new ThermalProfileCheckOCC(new TestGuids(), new TemperatureBios());
        var host = new ToolHost(tool);
        ThermalZone cpu = null;

        await host.RunAsync(async () =>
        {
            for (var i = 0; i < 400 && cpu == null; i++)
            {
                lock (host.Data)
                    cpu = host.Data.ToArray().OfType<ThermalZone>().FirstOrDefault(z => z.Zone == ThermalZonesEnumerator.CPU);
                if (cpu == null)
                    await Task.Delay(25);
            }
            host.Cancel();
        });

        Assert.NotNull(cpu);
        Assert.Equal(45, cpu.CurrentTemperature);
    }

    /// <summary>
    /// Answers the temperature command with 45 degrees in byte 1 and the system SKU query with its
    /// SKU bytes; the policy query reports version 1.
    /// </summary>
    private sealed class TemperatureBios : IAlneTo
    {
        public ICynotroBDataOut RunHpWmiCmd(ICybeZoCommandSet cmd) => cmd.Command switch
        {
            0x20009 => new Output(true, new byte[] { 0, 45, 0, 0 }),
            0x1 => new Output(true, new byte[] { 0x8A, 0x1B, 0x2C, 0x3D }),
            _ => new Output(true, new byte[] { 0, 0, 0, 1 }),
        };
    }

    /// <summary>
    /// The BIOS WMI interface as the tool's IAlneTo reaches it: the policy query (no payload)
    /// answers with the version in byte 3; mode commands succeed or are refused. The CPU monitor
    /// polls it from its own thread, so the command list is locked.
    /// </summary>
    private sealed class Bios(bool accept, int policyVersion = 1) : IAlneTo
    {
        public List<ICybeZoCommandSet> Commands { get; } = new();

        public ICynotroBDataOut RunHpWmiCmd(ICybeZoCommandSet cmd)
        {
            lock (Commands)
                Commands.Add(cmd);
            return new Output(cmd.Size == 0 || accept, new byte[] { 0, 0, 0, (byte)policyVersion });
        }
    }

    private sealed class Output(bool success, byte[] data) : ICynotroBDataOut
    {
        public string ReturnCodeCaption => success ? string.Empty : "refused";

        public bool IsSuccess => success;

        public byte[] Data => data;

        public int? ReadInt(int offset, int length) => null;

        public string ReadString(int offset, int length) => null;
    }
}
