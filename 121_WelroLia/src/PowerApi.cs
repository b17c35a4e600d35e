using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace WelroLia
{
    /// <summary>
    /// PowerApi periodically checks whether the power line is connected and
    /// notifies all subscribed observers with the current status.
    /// </summary>
    public class PowerApi : IObservable<PowerEventArgs>
    {

        private System.Threading.CancellationTokenSource periodicUpdatesToken;
        private TimeSpan PollingInterval { get; set; } = new TimeSpan(1000);
        public System.IDisposable Subscribe(IObserver<PowerEventArgs> observer)
        {
            // An observer is stored once; subscribing it again returns another handle to the same
            // entry.
            lock (listeners)
            {
                if (!listeners.Contains(observer))
                {
                    listeners.Add(observer);
                }
            }

            return new Unsubscriber<PowerEventArgs>(listeners, observer);
        }


        private class Unsubscriber<T> : IDisposable
        {
            private List<IObserver<T>> _observers;
            private IObserver<T> _observer;

            public Unsubscriber(List<IObserver<T>> observers, IObserver<T> observer)
            {
                // Holds the live list, so Dispose removes the observer from the list the polling
                // loop reads.
                this._observers = observers;
                this._observer = observer;
            }

            public void Dispose()
            {
                if (_observer != null)
                {
                    lock (_observers) { _observers.Remove(_observer); }
                }
            }
        }

        public List<IObserver<PowerEventArgs>> listeners = new List<IObserver<PowerEventArgs>>();
        private PowerEventArgs CreatePowerArgs()
        {
            //Check If AC is connected
            bool result = (SystemInformation.PowerStatus.PowerLineStatus == PowerLineStatus.Online);
            // Only Online counts as connected; Offline and Unknown both report false.
            return new PowerEventArgs()
            {
                AcConnected = result
            };
        }

        public PowerApi()
        {
            // Polling starts on construction; there is no separate start call.
            SetupPeriodicUpdate();
        }

        private void SetupPeriodicUpdate()
        {
            periodicUpdatesToken = new CancellationTokenSource();
            Task.Factory.StartNew(() => {
                // The delay comes first, so the first notification arrives one interval after
                // construction.
                while (true)
                {
                    // wait for the polling interval
                    Task.Delay(PollingInterval).Wait();

                    // create a payload and notify all our listeners.
                    var payload = CreatePowerArgs();
                    // One payload instance goes to every listener, and OnNext runs on the polling
                    // task's thread, on a copy taken under the lock.
                    var current = listeners;
                    if (current == null) continue;
                    IObserver<PowerEventArgs>[] snapshot;
                    lock (current) { snapshot = current.ToArray(); }
                    foreach (var o in snapshot) o.OnNext(payload);
                }
            }, periodicUpdatesToken.Token);
        }
    }


}
