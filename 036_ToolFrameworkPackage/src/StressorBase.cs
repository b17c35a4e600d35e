namespace ToolFrameworkPackage;

/// <summary>
/// Base for stressors run by MonitorService; Shutdown is called on every stressor when a run is
/// cancelled or fails.
/// </summary>
public abstract class StressorBase : IStressor
{
    /// <summary>
    /// Gets or sets the number of threads to use for processing operations.
    /// </summary>
    /// <remarks>Increasing the number of threads may improve performance for highly parallel workloads,
    /// but setting this value too high can result in excessive resource consumption. The specific effect depends on
    /// the operation being parallelized.</remarks>
    public int NumThreads { get; set; }

    public abstract void Stress(TaskScheduler scheduler, CancellationToken token);

    /// <summary>
    /// Default does nothing; override to release work started in Stress.
    /// </summary>
    public virtual void Shutdown()
    {
    }
}
