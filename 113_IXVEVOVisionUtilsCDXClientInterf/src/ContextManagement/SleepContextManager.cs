using IXVEVO.Vision.Utils.CDXClientInterface.Utilities;

namespace IXVEVO.Vision.Utils.CDXClientInterface.ContextManagement
{
    /* An imperative way, to manage cancellation Tokens to wrap around long running procesess. We will start a 
     tracker running and intervene in the user code's CancellationToken at the right time, 
     thus interrupting it if it goes to sleep */
    public class SleepContextManager
    {
        /* TESTING USE CASE */
        protected virtual SystemSleepWatchdogUtility GetAndStartWatchdog()
        {
            // Virtual so that tests can supply a watchdog without real tracking.
            var watchdog = new SystemSleepWatchdogUtility();
            watchdog.StartTracking();
            return watchdog;
        }

        /* PRODUCTION USE CASE */
        public T Execute<T>(Synced<CancellationTokenSource> token, Func<T> lambda)
        {
            // Each call to Execute creates and starts its own watchdog, and that watchdog stops
            // when the lambda returns or throws.
            var watchdog = GetAndStartWatchdog();

            /* When a sleep occurs, cancel the token to kill the process */
            watchdog.NewPowerEvent += ((s, e) =>
            {
                /* Borrow causes attaching/detaching to be atomic */
                token.Borrow((tokenSource) => { tokenSource.Cancel(); });
            });

            /* Ensure that once the lambda returns, resources are cleaned up afterwards.
             Exceptions pass through to the caller*/
            try
            {
                // The lambda must observe the token itself to stop. Here the watchdog only signals
                // cancellation.
                return lambda();
            }
            finally
            {
                // Dispose also calls StopTracking, so this first call is repeated there.
                watchdog.StopTracking();
                watchdog.Dispose();
            }
        }
    }
}
