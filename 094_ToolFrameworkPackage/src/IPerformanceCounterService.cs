/*
 * Contract for a stream of T values exposed as an IObservable, with a settable collection
 * interval.
 */
using System;

namespace ToolFrameworkPackage;

public interface IPerformanceCounterService<T>
{
    TimeSpan DataCollectionInterval { get; set; }
    IObservable<T> Monitor { get; }
}
