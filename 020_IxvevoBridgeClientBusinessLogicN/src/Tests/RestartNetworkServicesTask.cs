/*
 * Restarts network services through an injected INetworkServiceRestarter and reports the outcome
 * as a NetworkCoreTaskResponse. ExecuteAsync logs the start, makes one restart call and inspects
 * the collection of services it returns as having issues. An empty collection gives success, and a
 * non-empty one gives an informational partial-failure response. Permission errors and other
 * exceptions each return their own error code. The work is synchronous and wrapped with
 * Task.FromResult.
 */
using CDXCore;
using CDXCore.BaseClasses;
using CDXCore.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL;
using Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.DataTypes;
using Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Utilities;
using System;
using System.Threading;
using System.Threading.Tasks;
using StatusId = CDXCore.StatusId;

namespace Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Tests
{
    /// <summary>
    /// Task for restarting network services to help resolve network connectivity issues.
    /// </summary>
    public class RestartNetworkServicesTask : ICDXTask<object, ITaskResponse, ITaskMetaData>
    {
        /// <summary>
        /// Turned into a Guid on every MetaData read, so it must stay a valid GUID string.
        /// </summary>
        private const string _taskGuid = "eb23a336-3021-41df-910f-49ecac1a7a28";
        private readonly string _taskVersion = "1.0.0.0";
        /// <summary>
        /// Performs the actual restart; the parameterless constructor supplies
        /// NetworkServiceRestarter, and callers may inject another implementation.
        /// </summary>
        private readonly INetworkServiceRestarter _networkServiceRestarter;

        /// <summary>
        /// Initializes a new instance of the <see cref="RestartNetworkServicesTask"/> class.
        /// </summary>
        public RestartNetworkServicesTask()
            : this(new NetworkServiceRestarter())
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RestartNetworkServicesTask"/> class.
        /// </summary>
        /// <param name="networkServiceRestarter">The network service restarter to use.</param>
        public RestartNetworkServicesTask(INetworkServiceRestarter networkServiceRestarter)
        {
            // Null is rejected here so ExecuteAsync can use the restarter directly.
            _networkServiceRestarter = networkServiceRestarter ?? throw new ArgumentNullException(nameof(networkServiceRestarter));
        }

        /// <summary>
        /// Gets the task metadata.
        /// </summary>
        public ITaskMetaData MetaData => new TaskMetaData(
            taskName: "RestartNetworkServicesTask",
            taskDescription: "Network Services Restart",
            taskId: new Guid(_taskGuid),
            taskVersion: new Version(_taskVersion)
        );

        /// <summary>
        /// Executes the task to restart network services.
        /// </summary>
        /// <param name="cancellationToken">The cancellation token.</param>
        /// <param name="progress">The progress reporter.</param>
        /// <param name="inputArgs">Optional input arguments (not used for this task).</param>
        /// <returns>A task response containing the result.</returns>
        public Task<ITaskResponse> ExecuteAsync(CancellationToken cancellationToken, IProgress<int> progress, object? inputArgs)
        {
            // Taken before the cancellation check, so even a cancelled run reports when it began.
            var startTime = DateTime.UtcNow;
            StatusId status = StatusId.STATUSID_SUCCESS;
            int returnValue = 0;
            string returnDescription = "Network services restarted successfully";

            // Check for cancellation
            if (cancellationToken.IsCancellationRequested)
            {
                // The token is checked only here; once the restart call starts, cancellation is no
                // longer observed.
                status = StatusId.STATUSID_ERROR;
                returnValue = -1;
                returnDescription = "Task cancelled";
                progress?.Report(100);
                return Task.FromResult<ITaskResponse>(new NetworkCoreTaskResponse(
                    taskMetaData: MetaData,
                    startTimeUTC: startTime,
                    returnStatus: status,
                    returnValue: returnValue,
                    returnDescription: returnDescription
                ));
            }

            // Logging and the restart call run inside the try, so their failures map to the error
            // responses below.
            try
            {
                // Step 1: Pre-restart check
                progress?.Report(10);
                
                // Step 2: Restart services
                CDXCmnData.GetInstance().LogOut.Normal((int)LogEvents.NetworkServiceRestartStarted,
                    "Starting network service restart...", 0);
                // No progress is reported during the restart call, so callers see 25 until it
                // returns and then 90.
                progress?.Report(25);

                // Step 3: Execute restart
                var failedServices = _networkServiceRestarter.RestartNetworkServices();
                
                // Step 4: Result evaluation
                progress?.Report(90);

                // An empty collection is treated as full success.
                if (failedServices.Count > 0)
                {
                    // Partial failure is returned as STATUSID_INFO with code 1021 and logged at
                    // Normal level, not as a warning or error.
                    status = StatusId.STATUSID_INFO;
                    returnValue = 1021;
                    // Example: entries X and Y give "Network service restart completed with 2
                    // service(s) having issues: X, Y"; each entry appears in its string form.
                    returnDescription = $"Network service restart completed with {failedServices.Count} service(s) having issues: {string.Join(", ", failedServices)}";
                    CDXCmnData.GetInstance().LogOut.Normal((int)LogEvents.NetworkServiceRestartPartialFailure,
                        returnDescription, 0);
                }
                else
                {
                    // Set explicitly with code 1022, replacing the 0 default, so a full success is
                    // distinguishable from the initial values.
                    status = StatusId.STATUSID_SUCCESS;
                    returnValue = 1022;
                    returnDescription = "All network services restarted successfully";
                    CDXCmnData.GetInstance().LogOut.Normal((int)LogEvents.NetworkServiceRestartSucceeded,
                        returnDescription, 0);
                }
            }
            catch (UnauthorizedAccessException uEx)
            {
                // Permission-specific error handling
                CDXCmnData.GetInstance().LogOut.Error((int)LogEvents.NetworkServiceRestartPermissionDenied,
                    "Insufficient permissions to restart network services. Details: " + uEx.ToString(), 0);
                // Code 1006 matches the permission failure code used by the IP renewal task, and
                // the message omits the exception text, which goes only to the log.
                status = StatusId.STATUSID_ERROR;
                returnValue = 1006;
                returnDescription = "Insufficient permissions to restart network services. Administrator rights may be required.";
                progress?.Report(100);
                return Task.FromResult<ITaskResponse>(new NetworkCoreTaskResponse(
                    taskMetaData: MetaData,
                    startTimeUTC: startTime,
                    returnStatus: status,
                    returnValue: returnValue,
                    returnDescription: returnDescription
                ));
            }
            catch (Exception ex)
            {
                CDXCmnData.GetInstance().LogOut.Error((int)LogEvents.NetworkServiceRestartError,
                    "Error while restarting network services. Details: " + ex.ToString(), 0);
                // Code 1023 covers every other exception. The log gets ex.ToString() and the
                // description gets only ex.Message.
                status = StatusId.STATUSID_ERROR;
                returnValue = 1023;
                returnDescription = "Error while restarting network services. Details: " + ex.Message;
                progress?.Report(100);
                return Task.FromResult<ITaskResponse>(new NetworkCoreTaskResponse(
                    taskMetaData: MetaData,
                    startTimeUTC: startTime,
                    returnStatus: status,
                    returnValue: returnValue,
                    returnDescription: returnDescription
                ));
            }

            // Step 5: Final progress report
            progress?.Report(100);

            // Reached only when the try block finishes, with the status and code set by the
            // partial-failure or success branch.
            return Task.FromResult<ITaskResponse>(new NetworkCoreTaskResponse(
                taskMetaData: MetaData,
                startTimeUTC: startTime,
                returnStatus: status,
                returnValue: returnValue,
                returnDescription: returnDescription
            ));
        }
    }
}
