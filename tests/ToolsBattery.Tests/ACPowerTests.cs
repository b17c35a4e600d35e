using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using IXVEVO.Telemetry;
using Microsoft.Extensions.DependencyInjection;
using ToolFrameworkPackage;
using WelroLia;
using Xunit;

namespace ToolsBattery.Tests;

/// <summary>
/// The AC power check (018) shows the adapter state the power telemetry reports while it runs
/// and keeps the last one for its result.
/// </summary>
public class ACPowerTests
{
    /// <summary>
    /// The power telemetry provider: hands each subscriber the readings given to Publish.
    /// </summary>
    private sealed class PowerMonitor : IPowerMonitor
    {
        private readonly List<IObserver<IEnumerable<ITelemetryReading>>> observers = new();

        public TimeSpan MinimumEventPeriod => TimeSpan.FromSeconds(1);

        public bool IsActive { get; set; } = true;

        public IDisposable Subscribe(IObserver<IEnumerable<ITelemetryReading>> observer)
        {
            observers.Add(observer);
            return new System.Reactive.Disposables.CompositeDisposable();
        }

        public void Publish(params ITelemetryReading[] readings) => observers.ForEach(o => o.OnNext(readings));
    }

    [Fact]
    public async Task ConnectedAdapterIsShownAndReported()
    {
        var env = new TestEnvironment();
        var batteries = TestEnvironment.Batteries().Data.ToList();
        var monitor = new PowerMonitor();
        var tool = new ACPowerCheckCentennial(batteries, env.SystemInformation.HpProductFamily, monitor);
        env = new TestEnvironment(s => s.AddSingleton(tool), tool);
        var localizer = new Localizer(env.Trace);

        var shown = new List<ACPowerEventArgs>();
        using var data = env.Framework.TestDataReceivedEvent.Subscribe(e => { if (e.Data is ACPowerEventArgs a) shown.Add(a); });

        var result = Assert.Single(await env.RunAsync(new ITool[] { tool }, TimeSpan.FromMinutes(1), f =>
        {
            monitor.Publish(new TelemetryReading<bool>(true, localizer) { Property = TelemetryProperty.EXTERNALPOWER_CONNECTED });
            f.Cancel();
        }));

        Assert.Contains(shown, a => a.IsConnected);
        var meta = Assert.IsType<ACPowerResultMetadata>(result.MetaData);
        Assert.Equal("1", meta.Primary_ACAdapterOk);
    }
}
