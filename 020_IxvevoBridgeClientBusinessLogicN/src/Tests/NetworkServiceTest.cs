/*
 * Checks network service health through an injected INetworkServiceChecker and turns the outcome
 * into a NetworkCoreTaskResponse. ExecuteAsync makes three checker calls in order: all statuses,
 * then the problematic services, then an overall health flag. It reports progress between the
 * calls and logs through the shared CDXCmnData instance. Any problem yields a warning whose
 * description splits services into stopped and misconfigured groups, and an exception yields an
 * error. All work runs synchronously before the response is wrapped with Task.FromResult.
 */
using CDXCore;
using CDXCore.BaseClasses;
using CDXCore.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL;
using Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.DataTypes;
using Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Utilities;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using StatusId = CDXCore.StatusId;

namespace Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Tests
{
    /// <summary>
    /// Task for testing network service status and configuration.
    /// This task performs a network service test and reports the results.
    /// </summary>
    public class NetworkServiceTest : ICDXTask<object, ITaskResponse, ITaskMetaData>
    {
        /// <summary>
        /// Parsed into a Guid on every MetaData read, so an invalid string here makes each MetaData
        /// access throw.
        /// </summary>
        private const string _taskGuid = "6c87f533-8d94-4f94-b3df-d9c902753b28";
        private readonly string _taskVersion = "1.0.0.0";
        private readonly string _taskDescription = "Network Service Status Test for HP SDC Core Services";
        private readonly string _taskName = "NetworkServiceTest";

        /// <summary>
        /// Sole source of service data for ExecuteAsync; the parameterless constructor supplies
        /// NetworkServiceChecker, and other implementations can be injected.
        /// </summary>
        private readonly INetworkServiceChecker _networkServiceChecker;

        /// <summary>
        /// Initializes a new instance of the <see cref="NetworkServiceTest"/> class.
        /// </summary>
        public NetworkServiceTest()
            : this(new NetworkServiceChecker())
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="NetworkServiceTest"/> class.
        /// </summary>
        /// <param name="networkServiceChecker">The network service checker to use.</param>
        public NetworkServiceTest(INetworkServiceChecker networkServiceChecker)
        {
            // Rejecting null here lets ExecuteAsync call the checker without its own null check.
            _networkServiceChecker = networkServiceChecker ?? throw new ArgumentNullException(nameof(networkServiceChecker));
        }

        /// <summary>
        /// Gets the task metadata.
        /// </summary>
        public ITaskMetaData MetaData => new TaskMetaData(
            taskName: _taskName,
            taskDescription: _taskDescription,
            taskId: new Guid(_taskGuid),
            taskVersion: new Version(_taskVersion)
        );

        /// <summary>
        /// Executes the task to check network service status and configuration.
        /// </summary>
        /// <param name="cancellationToken">The cancellation token.</param>
        /// <param name="progress">The progress reporter.</param>
        /// <param name="inputArgs">Optional input arguments (not used for this task).</param>
        /// <returns>A task response containing the result.</returns>
        public Task<ITaskResponse> ExecuteAsync(CancellationToken cancellationToken, IProgress<int> progress, object? inputArgs)
        {
            // Captured first, so the start time covers the cancelled and failed paths too; the
            // defaults below are kept only on the healthy path.
            var startTime = DateTime.UtcNow;
            StatusId status = StatusId.STATUSID_SUCCESS;
            int returnValue = 0;
            string returnDescription = "Network service status test completed successfully";

            // Check for cancellation
            if (cancellationToken.IsCancellationRequested)
            {
                // The token is read only here, before any checker call, so cancellation requested
                // later is not observed.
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

            // Exceptions from the checker or from logging are turned into an error response below
            // instead of propagating.
            try
            {
                // Step 1: Get network service status
                progress?.Report(20);
                // These statuses feed only the count in the log line; the health decision rests on
                // the two calls that follow.
                var serviceStatuses = _networkServiceChecker.GetNetworkServiceStatus();
                
                // Log service status
                CDXCmnData.GetInstance().LogOut.Normal((int)LogEvents.NetworkServiceStatusChecked,
                    $"Checked {serviceStatuses.Count} network services", 0);

                // Step 2: Identify problematic services
                progress?.Report(50);
                var problematicServices = _networkServiceChecker.GetProblematicServices();

                // Step 3: Evaluate results
                progress?.Report(80);
                // A false flag alone triggers the warning branch, even when the problematic list
                // is empty.
                var areHealthy = _networkServiceChecker.AreNetworkServicesHealthy();

                progress?.Report(95);

                // Evaluate and report status based on service checks
                if (!areHealthy || problematicServices.Count > 0)
                {
                    // The check itself worked, so this is a warning rather than an error, returned
                    // with code 1019.
                    status = StatusId.STATUSID_WARNING;
                    returnValue = 1019;
                    // A service that is not running counts as stopped whatever its configuration,
                    // and only running services can be misconfigured, so no service lands in both
                    // lists.
                    var stoppedServices = problematicServices.Where(d => !d.IsRunning).ToList();
                    var misconfiguredServices = problematicServices.Where(d => d.IsRunning && !d.IsConfiguredCorrectly).ToList();

                    // Example: stopped A and B plus running, misconfigured C gives "2 stopped
                    // service(s) requiring manual start and 1 service(s) with configuration issues
                    // detected. Stopped: A, B. Misconfigured: C."
                    if (stoppedServices.Count > 0 && misconfiguredServices.Count > 0)
                    {
                        returnDescription = $"{stoppedServices.Count} stopped service(s) requiring manual start and {misconfiguredServices.Count} service(s) with configuration issues detected. Stopped: {string.Join(", ", stoppedServices.Select(d => d.DisplayName))}. Misconfigured: {string.Join(", ", misconfiguredServices.Select(d => d.DisplayName))}.";
                    }
                    else if (stoppedServices.Count > 0)
                    {
                        returnDescription = $"{stoppedServices.Count} network service(s) stopped requiring manual start: {string.Join(", ", stoppedServices.Select(d => d.DisplayName))}.";
                    }
                    else
                    {
                        // Also reached when the flag is false but neither list has entries, giving
                        // "0 service(s) with configuration issues: ."
                        returnDescription = $"{misconfiguredServices.Count} service(s) with configuration issues: {string.Join(", ", misconfiguredServices.Select(d => d.DisplayName))}.";
                    }
                    // The same text is logged and returned, so the log and the response match.
                    CDXCmnData.GetInstance().LogOut.Warn((int)LogEvents.NetworkServiceIssuesDetected,
                        returnDescription, 0);
                }
                else
                {
                    CDXCmnData.GetInstance().LogOut.Normal((int)LogEvents.NetworkServicesHealthy,
                        "All network services are healthy and properly configured", 0);
                }
            }
            catch (Exception ex)
            {
                // The log gets ex.ToString() with the stack trace, while the returned description
                // carries only ex.Message.
                CDXCmnData.GetInstance().LogOut.Error((int)LogEvents.NetworkServiceCheckError,
                    "Error during network service status check. Details: " + ex.ToString(), 0);
                status = StatusId.STATUSID_ERROR;
                // Code 1020 separates a failed check from the 1019 warning. Returning here skips
                // the shared final response below.
                returnValue = 1020;
                returnDescription = "Error during network service status check. Details: " + ex.Message;
                progress?.Report(100);
                return Task.FromResult<ITaskResponse>(new NetworkCoreTaskResponse(
                    taskMetaData: MetaData,
                    startTimeUTC: startTime,
                    returnStatus: status,
                    returnValue: returnValue,
                    returnDescription: returnDescription
                ));
            }

            // Final progress report
            progress?.Report(100);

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
