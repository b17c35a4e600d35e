/*
 * Provides the shared polling and subscription logic for thermal monitors. A subclass calls
 * StartMonitor from its constructor. That starts one background loop that calls TakeSample, hands
 * the result to every current observer and then waits MinimumEventPeriod. The loop stops for good
 * when any step throws or StopMonitor cancels the token. Monitor adds an observer to the shared
 * list and returns a subscription whose Dispose removes it, and every access to the list takes the
 * list's lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace WelroLia
{
    public abstract class ThermalZoneMonitor : IThermalZoneMonitor
    {
        /// <summary>
        /// The polling loop does not read this flag.
        /// </summary>
        public bool IsActive { get; set; } = true;
        public TimeSpan MinimumEventPeriod { get; set; } = TimeSpan.FromSeconds(3);
        protected List<IObserver<IEnumerable<ThermalZone>>> observers = new List<IObserver<IEnumerable<ThermalZone>>>();
        protected System.Threading.CancellationTokenSource tokenSource = new System.Threading.CancellationTokenSource();
        private Task? monitoringTask = null;

        protected abstract List<ThermalZone> TakeSample();

        public abstract ThermalZone TakeReading();

        public IDisposable Monitor(IObserver<IEnumerable<ThermalZone>> observer)
        {
            lock (observers)
            {
                // Subscribing the same observer twice keeps one entry, but each call returns its
                // own subscription, and disposing any of them removes that entry.
                if (observers.Contains(observer) is false)
                {
                    observers.Add(observer);
                }
            }

            return new MonitorSubscription(observers, observer);
        }

        protected Task StartMonitor() 
        {
            // A second call returns the existing task instead of starting another loop.
            if (monitoringTask == null)
            {
                monitoringTask = Task.Run(async () =>
                {
                    while (true)
                    {
                        try
                        {
                            var sample = TakeSample();
                            // Observers are called on the loop thread, over a copy of the list taken
                            // under its lock.
                            List<IObserver<IEnumerable<ThermalZone>>> current;
                            lock (observers)
                            {
                                current = observers.ToList();
                            }
                            current.ForEach(observer => observer.OnNext(sample));
                            // Cancellation makes Delay throw, and the catch then leaves the loop.
                            // An exception from TakeSample or from an observer does the same, and
                            // observers get no OnError or OnCompleted.
                            await Task.Delay(MinimumEventPeriod, tokenSource.Token);
                        }
                        catch (Exception)
                        {
                            break;
                        }
                    }
                },
                tokenSource.Token);
            }

            return monitoringTask;
        }

        protected void StopMonitor()
        {
            // The token source is never replaced, and StartMonitor then returns the finished task,
            // so a stopped monitor does not poll again.
            tokenSource?.Cancel();
        }

        private class MonitorSubscription : IDisposable
        {
            private List<IObserver<IEnumerable<ThermalZone>>> _observers;
            private IObserver<IEnumerable<ThermalZone>> _observer;

            public MonitorSubscription(List<IObserver<IEnumerable<ThermalZone>>> observers, IObserver<IEnumerable<ThermalZone>> observer)
            {
                this._observers = observers;
                this._observer = observer;
            }

            public void Dispose()
            {
                if (_observer != null)
                {
                    lock (_observers)
                    {
                        _observers.Remove(_observer);
                    }
                }
            }
        }
    }
}
