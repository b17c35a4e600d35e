namespace ToolFrameworkPackage;

/// <summary>
/// Manages the execution and lifecycle of monitoring tasks that run a set of stressors in parallel using a custom
/// task scheduler.
/// </summary>
/// <remarks>The MonitorService class provides mechanisms to start, stop, and monitor the execution of multiple
/// IStressor instances in a coordinated manner. It exposes events to track state changes and the start of
/// monitoring runs. Proper disposal of this class releases associated resources, including task schedulers that
/// implement IDisposable.</remarks>
public class MonitorService : IDisposable
{
    public event EventHandler<MonitorServiceState>? StateChanged;
    public event EventHandler? RunStarted;
    /// <summary>
    /// Setting State always raises StateChanged, even when the value does not change, on whichever
    /// thread sets it.
    /// </summary>
    public MonitorServiceState State
    {
        get => state;
        set
        {
            state = value;
            StateChanged?.Invoke(this, State);
        }
    }
    Task? monitorTask = null;
    CancellationTokenSource cts = new CancellationTokenSource();
    CancellationToken token;


    readonly List<IStressor> stressors;
    readonly TaskScheduler scheduler;
    bool runStarted = false;
    MonitorServiceState state = MonitorServiceState.Stopped;

    public MonitorService(TaskScheduler scheduler, List<IStressor> stressors)
    {
        this.scheduler = scheduler;
        this.stressors = stressors;
    }

    public void Stop()
    {
        // Only a running service can be stopped; Stopped, Cancelling and Completed are ignored.
        if (State != MonitorServiceState.Running)
            return;

        State = MonitorServiceState.Cancelling;
        cts.Cancel();
        // Waits in the background for the run to end, then reports Stopped; Stop itself returns at
        // once in the Cancelling state.
        _ = Task.Run(Monitor);
    }

    public void Start()
    {
        // A new run is allowed only from Stopped or Completed, so Start during Running or
        // Cancelling does nothing.
        if (State != MonitorServiceState.Stopped && State != MonitorServiceState.Completed)
            return;

        // A fresh source is needed because a cancelled token cannot be reset for the next run.
        cts = new CancellationTokenSource();
        token = cts.Token;
        State = MonitorServiceState.Running;
        monitorTask = Task.Run(async () =>
        {
            // RunStarted fires once per run cycle; Complete clears the flag so the next Start
            // raises it again.
            if (!runStarted)
            {
                runStarted = true;
                RunStarted?.Invoke(this, EventArgs.Empty);
            }

            Task task = Task.Factory.StartNew(() =>
            {
                Parallel.ForEach(stressors, new ParallelOptions() { CancellationToken = token, TaskScheduler = scheduler }, stressor =>
                {
                    // Each stressor gets the same scheduler and token and must watch the token
                    // itself to end promptly.
                    stressor.Stress(scheduler, token);
                });
            }, token);
            try
            {
                await task;
            }
            catch (Exception)
            {
                // Cancellation or any stressor failure lands here; every stressor is then told to
                // shut down, and a failure that no cancellation caused is rethrown.
                stressors.ForEach(s => s.Shutdown());      //signal the stressors to shutdown
                if (!token.IsCancellationRequested)
                {
                    State = MonitorServiceState.Stopped;
                    throw;
                }
            }
        }, token);

    }

    /// <summary>
    /// Marks the cycle finished without cancelling anything; Start is allowed again afterwards.
    /// </summary>
    public void Complete()
    {
        State = MonitorServiceState.Completed;
        runStarted = false;
    }

    //waits for the monitoring task to finish, then marks the service as stopped
    private async Task Monitor()
    {
        // Polls every 100 ms instead of awaiting, so the outcome of the run task is never observed
        // here.
        while (monitorTask is not null && !monitorTask.IsCompleted)
        {
            try
            {
                await Task.Delay(100).ConfigureAwait(false);
            }
            catch (Exception)
            {

            }

        }
        State = MonitorServiceState.Stopped;
    }


    bool disposedValue;

    protected virtual void Dispose(bool disposing)
    {
        if (!disposedValue)
        {
            if (disposing)
            {
                Stop();
                // Blocks the disposing thread until Monitor reports Stopped; disposing while
                // Running relies on that background wait completing.
                while (State != MonitorServiceState.Stopped && State != MonitorServiceState.Completed)
                {
                    Thread.Sleep(100);
                }                   

                if (scheduler is IDisposable disposableScheduler)
                    disposableScheduler.Dispose();
            }
            disposedValue = true;
        }
    }

    public void Dispose()
    {
        // Do not change this code. Put cleanup code in 'Dispose(bool disposing)' method
        Dispose(disposing: true);
        GC.SuppressFinalize(this);
    }
}
