/*
 * Runs a list of stressors concurrently on a caller-supplied scheduler and tracks each run through
 * a state value whose every assignment raises StateChanged. Start is accepted only from Stopped or
 * Completed: it creates a fresh cancellation source, moves to Running and launches a background
 * task that calls each stressor's Stress with the shared token. Stop is accepted only while
 * Running: it cancels, enters Cancelling, and a polling task sets Stopped once the background task
 * finishes. Complete marks the run Completed and re-arms RunStarted.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace WelroLia
{
    public enum MonitorServiceState
    {
        Running,
        Cancelling,
        Stopped,
        Completed
    }

    public class MonitorService : IDisposable
    {
        private Task monitorTask;
        private CancellationTokenSource cts = new CancellationTokenSource();
        private CancellationToken token;
        private List<IStressor> stressors;
        private CustomTaskScheduler scheduler;
        /// <summary>
        /// Set by the first run after construction or Complete, so repeated Stop and Start cycles
        /// raise RunStarted only once.
        /// </summary>
        private bool runStarted = false;

        public MonitorService(CustomTaskScheduler scheduler, List<IStressor> stressors)
        {
            this.scheduler = scheduler;
            this.stressors = stressors;
        }

        public event EventHandler<MonitorServiceState> StateChanged;
        public event EventHandler RunStarted;

        private MonitorServiceState state = MonitorServiceState.Stopped;

        public MonitorServiceState State
        {
            get { return state; }
            set
            {
                state = value;
                // Raised synchronously on whichever thread assigns the state, even if the value is
                // unchanged.
                StateChanged?.Invoke(this, this.State);
            }
        }

        public void Stop()
        {
            if (State != MonitorServiceState.Running)
                return;

            State = MonitorServiceState.Cancelling;
            cts.Cancel();

            // Stop returns at once; callers see Cancelling until this 100 ms poll sees the monitor
            // task complete.
            Task.Run(async () =>
            {
                while (!monitorTask.IsCompleted)
                {
                    try
                    {
                        await Task.Delay(100).ConfigureAwait(false);
                    }
                    catch (Exception ex)
                    {
                        // supress, just waiting for cleanup to happen
                    }
                }

                State = MonitorServiceState.Stopped;
            });
        }

        public void Start()
        {
            if (State != MonitorServiceState.Stopped && State != MonitorServiceState.Completed)
                return;

            // A cancelled source cannot be reset, so each run gets its own.
            cts = new CancellationTokenSource();
            token = cts.Token;
            State = MonitorServiceState.Running;

            monitorTask = Task.Run(async () =>
            {
                if (!runStarted)
                {
                    runStarted = true;
                    RunStarted?.Invoke(this, null);
                }
                var stressTask = Task.Factory.StartNew(() =>
                {
                    // Parallel.ForEach spreads the stressors over the custom scheduler's threads
                    // and throws OperationCanceledException once the token is cancelled.
                    Parallel.ForEach(stressors, new ParallelOptions { CancellationToken = this.token, TaskScheduler = scheduler }, x => { x.Stress(scheduler, token); });
                }, token);

                try
                {
                    await stressTask;
                }
                catch (Exception ex)
                {
                    // Cancellation exceptions are swallowed here so Stop's poll sets Stopped; any
                    // other failure sets Stopped and is rethrown, faulting the monitor task.
                    stressors.ForEach(x => { x.Shutdown(); });
                    if (!token.IsCancellationRequested)
                    {
                        State = MonitorServiceState.Stopped;
                        throw;
                    }
                }
            }, token);
        }

        /// <summary>
        /// call after the daemon has dealt with whatever it treats as a completion of the stress, safe to not 
        /// stop and send an indicator to complete as well
        /// </summary>
        public void Complete()
        {
            State = MonitorServiceState.Completed;
            runStarted = false;
        }
        #region IDisposable Support

        private bool disposedValue = false;
        // To detect redundant calls


        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    Stop();
                    // If the service was not Running, Stop does nothing and this loop exits
                    // immediately.
                    while (this.State == MonitorServiceState.Cancelling)
                    {
                        Thread.Sleep(100);
                        continue;
                    }
                }

                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
