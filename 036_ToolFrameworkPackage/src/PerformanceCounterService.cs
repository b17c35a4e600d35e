using System.Collections;
using System.Reactive.Linq;

namespace ToolFrameworkPackage;

/// <summary>
/// Provides continuous monitoring of performance data by emitting new instances of the specified type at a configurable
/// interval.
/// </summary>
/// <remarks>Use this service to obtain an observable sequence that updates with fresh performance data at
/// regular intervals. The monitoring frequency is controlled by the DataCollectionInterval property. This class is
/// suitable for scenarios such as live dashboards or performance diagnostics where up-to-date values are
/// required.</remarks>
/// <typeparam name="T">The type of data object to emit for each monitored interval. Must be a class with a parameterless public
/// constructor.</typeparam>
public class PerformanceCounterService<T> : IPerformanceCounterService<T> where T : new()
{
    private class PerformanceEnumerator : IEnumerable<T>
    {
        IEnumerator IEnumerable.GetEnumerator()
            => GetEnumerator();

        public IEnumerator<T> GetEnumerator()
        {
            while (true)
            {
                // Never ends, so the sequence length is set only by the interval stream it is
                // zipped with.
                yield return new T();
            }
        }
    }

    /// <summary>
    /// Gets or sets the interval at which data is collected during monitoring operations.
    /// </summary>
    public TimeSpan DataCollectionInterval { get; set; } = TimeSpan.FromSeconds(1);


    public PerformanceCounterService()
    {
    }

    public PerformanceCounterService(TimeSpan timeSpan)
    {
        DataCollectionInterval = timeSpan;
    }

    /// <summary>
    /// Gets an observable sequence that emits instances of type T at regular intervals specified by
    /// DataCollectionInterval.
    /// </summary>
    /// <remarks>Each emitted value is a new instance of type T. The emission rate is determined by
    /// DataCollectionInterval. This property is useful for periodic data generation or monitoring scenarios that
    /// require a continuous stream of values.</remarks>
    public IObservable<T> Monitor => Observable.Interval(DataCollectionInterval).Zip(new PerformanceEnumerator(), (a, t) => t);
}
