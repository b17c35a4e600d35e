using System.Windows.Forms;

namespace WelroLia
{
    using System;
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;

    public class PowerApi : IObservable<PowerEventArgs>
    {
		private CancellationTokenSource periodicUpdatesToken;

		public IDisposable Subscribe(IObserver<PowerEventArgs> observer)
		{
			// A repeated Subscribe of the same observer is ignored, so each observer gets one call
			// per poll.
			lock (this.listeners)
			{
				if (!this.listeners.Contains(observer))
				{
					this.listeners.Add(observer);
				}
			}

			return new Unsubscriber<PowerEventArgs>(this.listeners, observer);
		}

        public List<IObserver<PowerEventArgs>> listeners = new();


	    /// <summary>
	    /// One second between polls.
	    /// </summary>
	    private TimeSpan PollingInterval { get; set; } = TimeSpan.FromMilliseconds(1000);

        public PowerApi()
	    {
			// Watch for power state changes caused by plugging and unplugging the charger
		    StartPeriodicUpdates();
	    }


		private void StartPeriodicUpdates()
		{
			periodicUpdatesToken = new CancellationTokenSource();
			// The token is only passed to StartNew; the loop never checks it, so once running it
			// polls for the life of the process.
			Task.Factory.StartNew(PeriodicUpdates, periodicUpdatesToken.Token);
		}

		private PowerEventArgs GetBasicPowerState()
		{
			var evt = new PowerEventArgs();

			evt.AcConnected = SystemInformation.PowerStatus.PowerLineStatus == PowerLineStatus.Online;
			

			return evt;
		}


		private void PeriodicUpdates()
        {

            while (true)
            {
                // Start in loop to avoid overlapping updates
                Task.Delay(this.PollingInterval).Wait();
                var payload = GetBasicPowerState();
                // Runs on a pool thread while Subscribe or Dispose may change the list, so a copy
                // taken under the lock is notified; a new event object is sent on every poll, even
                // when nothing changed.
                var current = listeners;
                if (current == null) continue;
                IObserver<PowerEventArgs>[] snapshot;
                lock (current) { snapshot = current.ToArray(); }
                foreach (var x in snapshot) x.OnNext(payload);
            }

		}


		private class Unsubscriber<T> : IDisposable
        {
            private List<IObserver<T>> _observers;
            private IObserver<T> _observer;

            public Unsubscriber(List<IObserver<T>> observers, IObserver<T> observer)
            {
                this._observers = observers;
                this._observer = observer;
            }

            public void Dispose()
            {
                // Disposing twice is harmless, since Remove on an absent observer does nothing.
                if (_observer != null)
                {
                    lock (_observers) { _observers.Remove(_observer); }
                }
            }
        }
    }
}
