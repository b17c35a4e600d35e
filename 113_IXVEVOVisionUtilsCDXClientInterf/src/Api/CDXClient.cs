using IXVEVO.Vision.Utils.CDXClientInterface.Api.Interfaces;
using IXVEVO.Vision.Utils.CDXClientInterface.Utilities;

namespace IXVEVO.Vision.Utils.CDXClientInterface.Api
{
    /// <summary>
    /// High level CDXClient
    /// </summary>
    public sealed class CDXClient : ICDXClient
    {
        /// <summary>
        /// Indicated whether the service could be reached (initialize must be called first)
        /// </summary>
        public bool CDXServiceAvailable
        {
            get
            {
                // Reading before Initialize throws, even though false is the value Initialize
                // would store on failure.
                if (!_CDXAvailable.IsSet)
                    throw new CDXObjectNotInitializedException();

                return _CDXAvailable.Value;
            }
        }

        /// <summary>
        /// returns semantic version of the Fusion server if availablew
        /// </summary>
        public string FusionVersion
        {
            get
            {
                // Initialize never sets this deferral, so this getter always throws.
                if (!_fusionVersion.IsSet)
                    throw new CDXObjectNotInitializedException();

                return _fusionVersion.Value;
            }
        }

        /// <summary>
        /// returns version of the CDX client if available
        /// </summary>
        public string CDXClientVersion
        {
            get
            {
                // Initialize never sets this deferral, so this getter always throws.
                if (!_CDXClientVersion.IsSet)
                    throw new CDXObjectNotInitializedException();

                return _CDXClientVersion.Value;
            }
        }
        // fail slowly using a constant timeout
        private readonly TimeSpan FusionHeartbeatTimeout = TimeSpan.FromSeconds(3);

        /// <summary>
        /// A deferred value that will either be set by 
        /// the Initialize method, or an exception will be thrown
        /// </summary>
        private readonly Deferred<bool> _CDXAvailable = Deferred<bool>.UnSet();
        private readonly Deferred<string> _fusionVersion = Deferred<string>.UnSet();
        private readonly Deferred<string> _CDXClientVersion = Deferred<string>.UnSet();

        /// <summary>
        /// Request if the client is available (for aggregator)
        /// </summary>
        /// <param name="cancellation">cancellation token</param>
        /// <returns>background process result</returns>
        /// <exception cref="CDXTaskCanceledException">The operation is cancelled by use via the CancellationToken</exception>
        public ICDXResult Initialize(CancellationToken cancellation)
        {
            if (cancellation.IsCancellationRequested)
            {
                throw new CDXTaskCanceledException();
            }

            // The lock serialises concurrent Initialize calls. Each call stores a new result.
            lock (_CDXAvailable) // must be set once
            {
                // False is stored first, so the value is set even if the check times out or
                // throws.
                _CDXAvailable.Value = false;

                LambdaHelpers.SafeLambda(() =>
                {
                    // A timeout, an exception or a blocked model all leave the value false.
                    _CDXAvailable.Value = LambdaHelpers.RunWithTimeout(SystemUtility.AllowFusionTest, false, FusionHeartbeatTimeout);
                });
            }

            return new CDXResult(_CDXAvailable.Value, CDXResult.CDXTaskType.Initialize);
        }

        /// <summary>
        /// Request client to shutdown. ignored in v1 of software.
        /// </summary>
        /// <param name="cancellation">cancellation token</param>
        /// <returns>background process result</returns>
        /// <exception cref="CDXTaskCanceledException">The operation is cancelled by use via the CancellationToken</exception>
        public ICDXResult Shutdown(CancellationToken cancellation)
        {
            // A request that arrives already cancelled throws, otherwise Shutdown always reports
            // success.
            if (cancellation.IsCancellationRequested)
            {
                throw new CDXTaskCanceledException();
            }

            return new CDXResult(true, CDXResult.CDXTaskType.Shutdown);
        }

        /// <summary>
        /// Request client to cancel all in progress tests. ignored in v1 of software.
        /// </summary>
        public void Halt()
        {
            //Not implemented
        }
    }
}
