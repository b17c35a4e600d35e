using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using ToolFrameworkPackage;

namespace IXVEVO.Telemetry
{
    public abstract class DeviceMonitor : IDeviceMonitor, IDisposable
    {
        public bool IsActive { get; set; } = true;
        public virtual TimeSpan MinimumEventPeriod { get; protected set; } = TimeSpan.FromSeconds(3);
        protected Localizer Localizer { get; }
        protected List<IObserver<IEnumerable<ITelemetryReading>>> observers = new List<IObserver<IEnumerable<ITelemetryReading>>>();
        protected CancellationTokenSource tokenSource = new CancellationTokenSource();
        private Task monitoringTask = null;

        protected abstract List<ITelemetryReading> TakeSample();

        public DeviceMonitor(Localizer localizer)
        {
            Localizer = localizer;
        }
        /// <summary>
        /// Duplicate subscriptions are ignored, but each call returns its own Unsubscriber.
        /// Disposing any of them removes the observer.
        /// </summary>
        public IDisposable Subscribe(IObserver<IEnumerable<ITelemetryReading>> observer)
        {
            lock (observers)
            {
                if (!observers.Contains(observer))
                    observers.Add(observer);
            }
            return new Unsubscriber(observers, observer);
        }

        /// <summary>
        /// Starts the monitoring process by creating a background task. 
        /// Monitoring can stopped by calling StopMonitor.
        /// </summary>
        /// <returns>A task that can be awaited or that will be cancelled when StopMonitor is called.</returns>
        protected Task StartMonitor()
        {
            if (monitoringTask is null)
            {
                monitoringTask = Task.Run(async () =>
                {
                    // Sampling and notification run inside the try, so a failed sample is skipped
                    // and the next one is taken after the delay. Only cancellation of the delay
                    // ends the loop.
                    while (true)
                    {
                        try
                        {
                            var sample = TakeSample();
                            // Observers are notified on the background task from a copy taken
                            // under the lock, since Subscribe and Unsubscriber modify the list.
                            IObserver<IEnumerable<ITelemetryReading>>[] snapshot;
                            lock (observers) { snapshot = observers.ToArray(); }
                            foreach (var b in snapshot) b.OnNext(sample);
                        }
                        catch (Exception e)
                        {
                        }
                        await Task.Delay(MinimumEventPeriod, tokenSource.Token);
                    }
                }, tokenSource.Token);
            }
            return monitoringTask;
        }

        /// <summary>
        /// Stops monitoring.
        /// </summary>
        protected void StopMonitor()
        {
            // Cancelling the token interrupts the pending delay, which throws and ends the loop. A
            // sample already in progress runs to completion first.
            tokenSource?.Cancel();
        }



        public virtual void Dispose()
        {
            StopMonitor();
        }

        /// <summary>
        /// Returns false with a null reading when the value is null. Otherwise the reading is
        /// tagged with the given property and unit.
        /// </summary>
        protected bool TryMakeTelemetryReading<T>(T value, out ITelemetryReading reading, TelemetryProperty counterType, UnitOfMeasure measureType = UnitOfMeasure.NONE)
        {
            reading = null;

            if (value is null)
                return false;

            reading = new TelemetryReading<T>(value, Localizer) { UnitOfMeasure = measureType, Property = counterType };
            return reading != null;
        }

        private class Unsubscriber : IDisposable
        {
            private List<IObserver<IEnumerable<ITelemetryReading>>> _observers;
            private IObserver<IEnumerable<ITelemetryReading>> _observer;

            public Unsubscriber(List<IObserver<IEnumerable<ITelemetryReading>>> observers, IObserver<IEnumerable<ITelemetryReading>> observer)
            {
                _observers = observers;
                _observer = observer;
            }

            public void Dispose()
            {
                if (_observer != null)
                {
                    lock (_observers) { _observers.Remove(_observer); }
                }
            }
        }
    }
}
