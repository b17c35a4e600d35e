/*
 * Renews the IP address through an injected IIPAddressRenewer and reports the outcome as a
 * NetworkCoreTaskResponse. ExecuteAsync logs the attempt, makes one renewal call and maps its
 * boolean result to an info or error response. A permission failure and any other exception each
 * have their own catch with its own message. Work runs synchronously and is wrapped with
 * Task.FromResult, and each return path reports progress 100 first.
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
    /// Task for testing IP address renewal functionality.
    /// This task attempts to renew the IP address and reports the result.
    /// </summary>
    public class RenewIPAddressTask : ICDXTask<object, ITaskResponse, ITaskMetaData>
    {
        /// <summary>
        /// Parsed into a Guid on every MetaData read, so it must remain a valid GUID string.
        /// </summary>
        private const string _taskGuid = "ade863b0-242c-4e0c-b87a-a57947270d90";
        private readonly string _taskVersion = "1.0.0.0";

        /// <summary>
        /// The only collaborator; the parameterless constructor uses IPAddressRenewer, and tests
        /// can pass another implementation.
        /// </summary>
        private readonly IIPAddressRenewer _ipAddressRenewer;

        private const string TaskCancelledMessage = "Task cancelled";
        private const string IpAddressRenewalNotRequiredMessage = "IP address renewal not required";

        private const string AttemptingToRenewIpAddressLog = "Attempting to renew IP address...";
        private const string IpAddressRenewedSuccessMessage = "IP address renewed successfully";
        private const string FailedToRenewIpAddressMessage = "Failed to renew IP address";

        /// <summary>
        /// Returned to callers instead of the exception text; the log prefix on the next line is
        /// followed by the full exception.
        /// </summary>
        private const string InsufficientPermissionsMessage = "Insufficient permissions to renew IP address. Administrator rights may be required.";
        private const string InsufficientPermissionsLogPrefix = "Insufficient permissions to renew IP address. Details: ";

        /// <summary>
        /// Both prefixes hold the same text but serve different outputs: the log appends
        /// ex.ToString(), and the returned description appends only ex.Message.
        /// </summary>
        private const string ErrorRenewingIpAddressLogPrefix = "Error while renewing IP address. Details: ";
        private const string ErrorRenewingIpAddressMessagePrefix = "Error while renewing IP address. Details: ";

        /// <summary>
        /// Initializes a new instance of the <see cref="RenewIPAddressTask"/> class.
        /// </summary>
        public RenewIPAddressTask()
            : this(new IPAddressRenewer())
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RenewIPAddressTask"/> class.
        /// </summary>
        /// <param name="ipAddressRenewer">The IP address renewer to use.</param>
        public RenewIPAddressTask(IIPAddressRenewer ipAddressRenewer)
        {
            // A null renewer fails at construction instead of at the renewal call.
            _ipAddressRenewer = ipAddressRenewer ?? throw new ArgumentNullException(nameof(ipAddressRenewer));
        }

        /// <summary>
        /// Gets the task metadata.
        /// </summary>
        public ITaskMetaData MetaData => new TaskMetaData(
            taskName: "RenewIPAddressTask",
            taskDescription: "IP Address Renewal Test",
            taskId: new Guid(_taskGuid),
            taskVersion: new Version(_taskVersion)
        );

        /// <summary>
        /// Executes the task to renew the IP address.
        /// </summary>
        /// <param name="cancellationToken">The cancellation token.</param>
        /// <param name="progress">The progress reporter.</param>
        /// <param name="inputArgs">Optional input arguments (not used for this task).</param>
        /// <returns>A task response containing the result.</returns>
        public Task<ITaskResponse> ExecuteAsync(CancellationToken cancellationToken, IProgress<int> progress, object? inputArgs)
        {
            // Captured before the cancellation check, so every response, including the cancelled
            // one, carries the same start time.
            var startTime = DateTime.UtcNow;
            StatusId status = StatusId.STATUSID_SUCCESS;
            int returnValue = 0;
            string returnDescription = IpAddressRenewedSuccessMessage;

            // Check for cancellation
            if (cancellationToken.IsCancellationRequested)
            {
                // Cancellation is checked only once, before any work; the renewal call itself
                // receives no token.
                status = StatusId.STATUSID_ERROR;
                returnValue = -1;
                returnDescription = TaskCancelledMessage;
                progress?.Report(100);
                return Task.FromResult<ITaskResponse>(new NetworkCoreTaskResponse(
                    taskMetaData: MetaData,
                    startTimeUTC: startTime,
                    returnStatus: status,
                    returnValue: returnValue,
                    returnDescription: returnDescription
                ));
            }

            // The renewal and its logging run inside this block, so their exceptions become error
            // responses rather than faulted tasks.
            try
            {
                // Step 1: Initial progress
                progress?.Report(10);

                CDXCmnData.GetInstance().LogOut.Normal((int)LogEvents.RenewIPAddressStarted,
                    AttemptingToRenewIpAddressLog, 0);

                // Step 2: Executing renew logic
                progress?.Report(25);

                // Step 3: Execute the renew operation
                var result = _ipAddressRenewer.RenewIPAddress();

                // Step 4: Finalize
                progress?.Report(90);

                // Evaluate result
                if (result)
                {
                    // A successful renewal is returned as STATUSID_INFO with code 1017, not with
                    // the STATUSID_SUCCESS default set at the top.
                    status = StatusId.STATUSID_INFO;
                    returnValue = 1017;
                    returnDescription = IpAddressRenewedSuccessMessage;
                    CDXCmnData.GetInstance().LogOut.Normal((int)LogEvents.RenewIPAddressSucceeded,
                        returnDescription, 0);
                }
                else
                {
                    // A false result and the general exception path both return code 1018, so only
                    // the description tells them apart.
                    status = StatusId.STATUSID_ERROR;
                    returnValue = 1018;
                    returnDescription = FailedToRenewIpAddressMessage;
                    CDXCmnData.GetInstance().LogOut.Error((int)LogEvents.RenewIPAddressFailed,
                        returnDescription, 0);
                }
            }
            catch (UnauthorizedAccessException uEx)
            {
                // This handler must stay ahead of the general Exception catch, since C# rejects a
                // catch for a derived type placed after its base. It returns the fixed permission
                // message with code 1006.
                CDXCmnData.GetInstance().LogOut.Error((int)LogEvents.RenewIPAddressPermissionDenied,
                    InsufficientPermissionsLogPrefix + uEx.ToString(), 0);
                status = StatusId.STATUSID_ERROR;
                returnValue = 1006;
                returnDescription = InsufficientPermissionsMessage;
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
                // Full exception details go only to the log; the response below appends just the
                // message to the prefix.
                CDXCmnData.GetInstance().LogOut.Error((int)LogEvents.RenewIPAddressError,
                    ErrorRenewingIpAddressLogPrefix + ex.ToString(), 0);
                status = StatusId.STATUSID_ERROR;
                returnValue = 1018;
                returnDescription = ErrorRenewingIpAddressMessagePrefix + ex.Message;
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

            // Reached only after the try block completes, carrying whichever status the success or
            // failure branch set.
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
