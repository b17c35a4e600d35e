using System.Threading.Tasks;
using ToolFrameworkPackage;

namespace SureCheck
{
    /// <summary>
    /// Provides SureCheck specific logging and ensures events are only logged when the application is running with administrative credentials.
    /// </summary>
    public class IxtaRixEventLogger : EventLogger
    {
        #region fields

        /// <summary>
        /// The platform is queried on every log call, so a change in administrator status is seen
        /// by the next call.
        /// </summary>
        private IPlatform _platform;

        #endregion fields

        /// <summary>
        /// Initializes the IXVEVO Diagnostics specific logger
        /// </summary>
        /// <param name="platform">The platform to query for Admin rights</param>
        public IxtaRixEventLogger(IPlatform platform) : base("IXVEVO Diagnostics")
        {
            _platform = platform;
        }

        #region Log

        /// <summary>
        /// Logs a information message to the IXVEVO Diagnostics event source under the application key.
        /// </summary>
        /// <param name="source">The sub-source of the event</param>
        /// <param name="instanceId">The app specific event code</param>
        /// <param name="data">The information to log</param>
        /// <returns>A task to await logging completion</returns>
        public new Task InformationAsync(string source, EventLoggerInstanceId instanceId, object[] data)
        {
            // Non-administrators get an already completed task, so callers can await it the same
            // way and nothing is written.
            if (!_platform.UserIsAdministrator)
            {
                return Task.CompletedTask;
            }

            // These methods hide the base members with new, not override. A call through an
            // EventLogger-typed reference skips the administrator check.
            return base.InformationAsync(source, instanceId, data);
        }

        /// <summary>
        /// Logs a warning message to the IXVEVO Diagnostics event source under the application key.
        /// </summary>
        /// <param name="source">The sub-source of the event</param>
        /// <param name="instanceId">The app specific event code</param>
        /// <param name="data">The information to log</param>
        /// <returns>A task to await logging completion</returns>
        public new Task WarningAsync(string source, EventLoggerInstanceId instanceId, object[] data)
        {
            // This uses the same administrator check as InformationAsync.
            if (!_platform.UserIsAdministrator)
            {
                return Task.CompletedTask;
            }

            return base.WarningAsync(source, instanceId, data);
        }

        /// <summary>
        /// Logs a error message to the IXVEVO Diagnostics event source under the application key.
        /// </summary>
        /// <param name="source">The sub-source of the event</param>
        /// <param name="instanceId">The app specific event code</param>
        /// <param name="data">The information to log</param>
        /// <returns>A task to await logging completion</returns>
        public new Task ErrorAsync(string source, EventLoggerInstanceId instanceId, object[] data)
        {
            // Errors are also dropped silently when the user is not an administrator.
            if (!_platform.UserIsAdministrator)
            {
                return Task.CompletedTask;
            }

            return base.ErrorAsync(source, instanceId, data);
        }

        #endregion Log
    }
}
