using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using IXVEVO.ClientManagement;
using IXVEVO.Telemetry;
using Xunit;

namespace ToolFrameworkPackage.Tests;

public class BiosTests
{
    [Fact]
    public async Task BiosFirmwareUpdateIsRefusedWhereThePlatformCannotFlash()
    {
        var env = new TestEnvironment();
        var platformInfo = new PlatformInfo(env.SystemInfo);
        Assert.False(platformInfo.SupportsBiosFlash);

        var updater = await new BiosFirmwareUpdater(env.Trace, platformInfo).Initialize();

        Assert.False(updater.CanUpdate);
        Assert.False(updater.NeedsUpdate);
        Assert.Equal("Platform is not supported.", updater.Reason);
    }

    [Fact]
    public async Task BatteryHealthOptionGoesThroughThePowerShellBiosSettings()
    {
        var env = new TestEnvironment();
        var updater = new BatteryHealthUpdater(env.Trace, env.Platform);

        var applied = await updater.SetOption(BatteryHealthUpdater.Options.SetBatteryCareFunctionTo80);

        Assert.False(applied);
    }

    /// <summary>
    /// The BIOS thermal monitor (076 CybeZoThermalMonitor) reads a fan's tachometer period as a
    /// two-byte value, low byte first: a period of 256 (bytes 00 01) is 960 RPM.
    /// </summary>
    [Fact]
    public async Task FanSpeedOfATwoBytePeriod()
    {
        var observer = new Readings(TelemetryProperty.Fan);
        var monitor = new CybeZoThermalMonitor(new FanBios(), new Localizer(new Trace("tests")));
        using (monitor.Subscribe(observer))
        {
            var fan = await observer.First.Task.WaitAsync(TimeSpan.FromSeconds(10));

            Assert.True(fan.TryGetMeasure<int>(out var rpm));
            Assert.Equal(960, rpm);
        }
        monitor.Dispose();
    }

    /// <summary>
    /// The battery monitor (076 CybeZoPowerMonitor) shows the battery duration word (offset 10)
    /// as a plain number, not as a temperature.
    /// </summary>
    [Fact]
    public async Task BatteryDurationIsNotShownInDegrees()
    {
        var observer = new Readings(TelemetryProperty.DurationFull);
        var monitor = new CybeZoPowerMonitor(new BatteryBios(), new Localizer(new Trace("tests")));
        using (monitor.Subscribe(observer))
        {
            var duration = await observer.First.Task.WaitAsync(TimeSpan.FromSeconds(10));

            Assert.Equal("120", duration.ToString());
        }
        monitor.Dispose();
    }

    /// <summary>
    /// A monitor (076 DeviceMonitor) whose first sample throws goes on sampling: the next sample
    /// still reaches the observer.
    /// </summary>
    [Fact]
    public async Task MonitorGoesOnSamplingAfterAFailedSample()
    {
        var observer = new Readings(TelemetryProperty.Fan);
        var monitor = new FailingOnceMonitor();
        using (monitor.Subscribe(observer))
        {
            monitor.Begin();
            var fan = await observer.First.Task.WaitAsync(TimeSpan.FromSeconds(10));

            Assert.Equal(TelemetryProperty.Fan, fan.Property);
        }
        monitor.Dispose();
    }

    /// <summary>
    /// A UEFI history whose only record is older than the staging time holds no result of the
    /// staged run, so the pending result has no element.
    /// </summary>
    [Fact]
    public void UefiResultHasNoElementWhenEveryRecordPredatesTheStaging()
    {
        var root = Directory.CreateTempSubdirectory().FullName + "/";
        var history = (string)typeof(DiagnosticsManager).GetField("UEFI_CEEMENT_FILE", BindingFlags.NonPublic | BindingFlags.Static)!.GetValue(null)!;
        File.WriteAllText(root + history,
            "<history><element><attribute name=\"p0\" value=\"2021-03-02 08:01:27\"/></element></history>");
        var efi = new SystemMountPoint();
        typeof(SystemMountPoint).GetField("mountPoint", BindingFlags.NonPublic | BindingFlags.Instance)!.SetValue(efi, root);

        var result = new WelroLia.Uefi.UefiResult(efi, new DateTime(2021, 3, 2, 9, 0, 0));

        Assert.Null(result.Element);
    }

    /// <summary>
    /// Staging a UEFI test under an id (076 DiagnosticsManager) keeps the pending id apart from
    /// the UEFI test definitions file, which stays as it was.
    /// </summary>
    [Fact]
    public void StagingATestIdLeavesTheTestDefinitionsFileAlone()
    {
        var efi = new SystemMountPoint();
        typeof(SystemMountPoint).GetField("mountPoint", BindingFlags.NonPublic | BindingFlags.Instance)!.SetValue(efi, Directory.CreateTempSubdirectory().FullName + "/");
        efi.WriteAllText(DiagnosticsManager.UEFI_TEST_DEFINITIONS_FILE, "{}");
        var manager = System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(typeof(DiagnosticsManager));
        var id = Guid.NewGuid();

        var staged = (bool)typeof(DiagnosticsManager).GetMethod("SetPendingTestId", BindingFlags.NonPublic | BindingFlags.Instance)!.Invoke(manager, new object[] { efi, id })!;

        Assert.True(staged);
        Assert.Equal("{}", efi.ReadAllText(DiagnosticsManager.UEFI_TEST_DEFINITIONS_FILE));
    }

    /// <summary>
    /// Answers only the fan speed query (selector 7): one sensor whose period is 256.
    /// </summary>
    private sealed class FanBios : IAlneTo
    {
        public ICynotroBDataOut RunHpWmiCmd(ICybeZoCommandSet cmd) =>
            new Output(cmd.Data?[0] == 7, new byte[] { 1, 0, 0x00, 0x01 });
    }

    /// <summary>
    /// Answers every query with a battery record whose duration word (offset 10) is 120.
    /// </summary>
    private sealed class BatteryBios : IAlneTo
    {
        public ICynotroBDataOut RunHpWmiCmd(ICybeZoCommandSet cmd) =>
            new Output(true, new byte[] { 0, 0, 50, 0, 0x80, 0, 0, 0, 0, 0, 120, 0 });
    }

    /// <summary>
    /// Throws on its first sample, then reports one fan reading per sample.
    /// </summary>
    private sealed class FailingOnceMonitor() : DeviceMonitor(new Localizer(new Trace("tests")))
    {
        private int samples;

        public void Begin()
        {
            MinimumEventPeriod = TimeSpan.FromMilliseconds(10);
            StartMonitor();
        }

        protected override List<ITelemetryReading> TakeSample() =>
            ++samples == 1
                ? throw new InvalidOperationException("firmware read failed")
                : new List<ITelemetryReading> { new TelemetryReading<int>(960, Localizer) { Property = TelemetryProperty.Fan } };
    }

    private sealed class Output(bool success, byte[] data) : ICynotroBDataOut
    {
        public string ReturnCodeCaption => string.Empty;

        public bool IsSuccess => success;

        public byte[] Data => data;

        public int? ReadInt(int offset, int length) =>
            data.Length < offset + length ? null : (int)new System.Numerics.BigInteger(data.AsSpan(offset, length), isUnsigned: true);

        public string ReadString(int offset, int length) => null;
    }

    private sealed class Readings(TelemetryProperty property) : IObserver<IEnumerable<ITelemetryReading>>
    {
        public TaskCompletionSource<ITelemetryReading> First { get; } = new(TaskCreationOptions.RunContinuationsAsynchronously);

        public void OnNext(IEnumerable<ITelemetryReading> readings)
        {
            foreach (var reading in readings)
                if (reading.Property == property)
                    First.TrySetResult(reading);
        }

        public void OnCompleted()
        {
        }

        public void OnError(Exception error)
        {
        }
    }
}
