using IXVEVO.Vision.Utils.CDXClientInterface.Utilities.Constants;

namespace IXVEVO.Vision.Utils.CDXClientInterface.Utilities
{

    /**
     * A generic class that allows controller code to request progress updates
     * in the form of events
     */
    public class ProgressEventSource<T> : IProgress<T>
    {
        readonly Action<T> _onReport;
        readonly CancellationToken? _stopUpdatesSignal;

        /**
         * Subscribes to progress events
         * 
         * Provide an onReport Callback that will be called each time an update 
         * is available from the service.
         * 
         * Provide a StopUpdatesSignal (optional) that when it is signaled will kill the
         * progress updates. 
         */
        public ProgressEventSource(Action<T> onReport, CancellationToken? cancellationToken = null)
        {
            _onReport = onReport;
            _stopUpdatesSignal = cancellationToken;
        }


        /// <summary>
        /// Once the optional token is cancelled, reports are dropped without any error. Without a
        /// token, every report is forwarded.
        /// </summary>
        public void Report(T value)
        {
            if (_stopUpdatesSignal.HasValue)
            {
                if (_stopUpdatesSignal.Value.IsCancellationRequested)
                {
                    /* The update was signaled to stop!
                     No need to send updates anymore */
                    return;
                }
            }

            _onReport(value);
        }
    }
}
