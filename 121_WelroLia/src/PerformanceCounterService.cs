/*
 * Produces a stream of freshly constructed T values, one per collection interval. A timer is
 * zipped with an endless sequence that builds a new T each time it is pulled, and the timer tick
 * itself is thrown away. Each read of Monitor returns a new observable, and every subscription to
 * it starts its own timer.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reactive.Linq;

namespace WelroLia
{
    public class PerformanceCounterService<T>
        where T : new()
    {
        /// <summary>
        /// Read when Monitor is read, so a change affects only observables obtained afterwards.
        /// </summary>
        public TimeSpan DataCollectionInterval { get; set; } = TimeSpan.FromSeconds(1);

        public PerformanceCounterService()
        {

        }
        public PerformanceCounterService(TimeSpan timeSpan)
        {
            DataCollectionInterval = timeSpan;
        }
        public IObservable<T> Monitor
        {
            get
            {
                return Observable.Zip
                                     (
                                        Observable.Interval(DataCollectionInterval),
                                        new PerformanceCounter(),
                                        (t, x) => x
                                     );
            }
        }
        /// <summary>
        /// Endless sequence that Zip pulls once per tick, so T's constructor runs at the interval's
        /// pace.
        /// </summary>
        private class PerformanceCounter : System.Collections.Generic.IEnumerable<T>
        {
            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }

            public IEnumerator<T> GetEnumerator()
            {
                while (true)
                {
                    yield return new T();
                }
            }
        }
    }
    
}
