using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using IXVEVO.Telemetry;
using WelroLia;
using Xunit;

namespace ToolsBattery.Tests;

/// <summary>
/// The AC power check (018) is offered on a notebook with a battery, but never on ARM (as this
/// build machine may be).
/// </summary>
public class ACPowerTests
{
    /// <summary>
    /// The power telemetry provider; it publishes nothing here.
    /// </summary>
    private sealed class PowerMonitor : IPowerMonitor
    {
        public TimeSpan MinimumEventPeriod => TimeSpan.FromSeconds(1);

        public bool IsActive { get; set; }

        public IDisposable Subscribe(IObserver<IEnumerable<ITelemetryReading>> observer) => System.Reactive.Disposables.Disposable.Empty;
    }

    [Fact]
    public void OfferedWithABatteryExceptOnArm()
    {
        var env = new TestEnvironment();
        var tool = new ACPowerCheckCentennial(TestEnvironment.Batteries().Data.ToList(), env.SystemInformation.HpProductFamily, new PowerMonitor());

        var arm = RuntimeInformation.OSArchitecture is Architecture.Arm or Architecture.Arm64;
        Assert.Equal(!arm, tool.ExPreInstall());
    }
}
