/*
 * Turns WMI device-change events into an observable of local times, throttled so a burst yields
 * one value after the quiet delay; the constructor starts watching and Dispose stops it.
 */
using System;
using System.Management;
using System.Reactive.Linq;

public class HardwareMonitor : IDisposable
{
    private readonly ManagementEventWatcher watcher;

    public IObservable<DateTime> DeviceChangedObservable { get; init; }
    
    public HardwareMonitor(TimeSpan delay)
    {
        WqlEventQuery wqlEventQuery = new WqlEventQuery("SELECT * FROM Win32_DeviceChangeEvent");
        watcher = new ManagementEventWatcher(wqlEventQuery);

        // Events arriving before anyone subscribes are dropped, since the handler is attached per
        // subscription.
        this.DeviceChangedObservable = Observable
            .FromEventPattern<EventArrivedEventHandler, EventArrivedEventArgs>(
                handler => watcher.EventArrived += handler,
                handler => watcher.EventArrived -= handler
            )
            .Select(_ => DateTime.Now)
            .Throttle(delay);
        
        watcher.Start();
    }

    public void Dispose() 
    {
        watcher?.Stop();
        watcher?.Dispose(); 
    }
}
