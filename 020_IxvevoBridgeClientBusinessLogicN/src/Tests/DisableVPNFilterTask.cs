/*
 * Disables active VPN filter adapters through an IVPNFilterDisabler and reports the result as a
 * NetworkCoreTaskResponse. The parameterless constructor supplies a VPNFilterDisabler; the other
 * accepts any implementation and rejects null. ExecuteAsync checks cancellation once up front and
 * then calls the disabler synchronously. It logs the number disabled and maps the list, or a
 * caught exception, to a StatusId, code and message. Every exit path reports progress 100 and
 * returns an already completed task.
 */
using CDXCore;
using CDXCore.BaseClasses;
using CDXCore.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL;
using Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.DataTypes;
using Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Utilities;
using StatusId = CDXCore.StatusId;

namespace Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Tests;

/// <summary>
/// Task that disables active VPN filter network adapters to resolve connectivity issues.
/// </summary>
public class DisableVPNFilterTask : ICDXTask<object, ITaskResponse, ITaskMetaData>
{
    /// <summary>
    /// MetaData parses this with new Guid on every read, so it has to stay a well-formed GUID
    /// string.
    /// </summary>
    private const string _taskGuid = "52559f17-2e76-41d9-913f-de0774ce60b0";
    /// <summary>
    /// Displayable status messages.
    /// </summary>
    private const string TaskCancelledMessage = "Task cancelled";
    private const string NoVpnFiltersToDisableMessage = "No VPN filters to disable";
    private const string NoActiveVpnFiltersMessage = "No active VPN filters found to disable";
    private const string InsufficientPermissionsMessage = "Insufficient permissions to disable VPN filters. Administrator rights may be required.";

    /// <summary>
    /// Diagnostic failure strings.
    /// </summary>
    private const string InsufficientPermissionsLogPrefix = "Insufficient permissions to disable VPN filters. Details: ";
    private const string ErrorDisablingVpnFiltersLogPrefix = "Error while disabling VPN filters. Details: ";
    private const string ErrorDisablingVpnFiltersMessagePrefix = "Error while disabling VPN filters. Details: ";
    /// <summary>
    /// Filled by string.Format with the count alone; for example, 0 gives "VPN Filter disable task:
    /// Disabled 0 VPN filter(s)".
    /// </summary>
    private const string VpnFilterDisableLogFormat = "VPN Filter disable task: Disabled {0} VPN filter(s)";
    /// <summary>
    /// {0} takes the count and {1} the comma-joined names.
    /// </summary>
    private const string SuccessfullyDisabledFormat = "Successfully disabled {0} VPN filter(s): {1}";

    private readonly string _taskVersion = "2.9.11";
    private readonly IVPNFilterDisabler _vpnFilterDisabler;

    public DisableVPNFilterTask() : this(new VPNFilterDisabler())
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="DisableVPNFilterTask"/> class.
    /// </summary>
    /// <param name="vpnFilterDisabler">The VPN filter disabler to use.</param>
    public DisableVPNFilterTask(IVPNFilterDisabler vpnFilterDisabler)
    {
        _vpnFilterDisabler = vpnFilterDisabler ?? throw new ArgumentNullException(nameof(vpnFilterDisabler));
    }

    /// <summary>
    /// Rebuilt on each access; each response below reads it afresh.
    /// </summary>
    public ITaskMetaData MetaData => 
        new TaskMetaData("Disable VPN Filter Task", "Disables active VPN filter network adapters that may be causing connectivity issues", new Guid(_taskGuid), new Version(_taskVersion));

    public Task<ITaskResponse> ExecuteAsync(CancellationToken cancellationToken, IProgress<int>? progress, object? inputArgs)
    {
        var createdDTS = DateTime.UtcNow;
        StatusId taskStatus = StatusId.Success;
        int taskStatusCode = 0;
        string taskStatusMessage = StatusMessages.Success;

        // Check for cancellation early
        if (cancellationToken.IsCancellationRequested)
        {
            taskStatus = StatusId.Cancelled;
            // -1 is reserved for cancellation; the token is not consulted again after this check.
            taskStatusCode = -1;
            taskStatusMessage = TaskCancelledMessage;
            progress?.Report(100);
            return Task.FromResult<ITaskResponse>(new NetworkCoreTaskResponse(MetaData, createdDTS, taskStatus, taskStatusCode, TaskCancelledMessage));
        }

        try
        {
            // Progress is 25 before the disabler runs and 75 after it returns.
            progress?.Report(25);

            // Only the returned list is inspected: its count chooses the branch and its entries
            // are joined into the message.
            var disabledFilters = _vpnFilterDisabler.DisableAllActiveVPNFilters();

            progress?.Report(75);

            // Always log the count (including 0) to confirm task can work without VPN
            CDXCmnData.GetInstance().LogOut.Normal(53, 
                string.Format(VpnFilterDisableLogFormat, disabledFilters.Count));

            if (disabledFilters.Count > 0)
            {
                taskStatus = StatusId.DevicesFound; // Found and fixed VPN filters
                taskStatusCode = 1003;
                // For example, two filters A and B give "Successfully disabled 2 VPN filter(s): A,
                // B" with StatusId.DevicesFound and code 1003.
                taskStatusMessage = string.Format(SuccessfullyDisabledFormat, disabledFilters.Count, string.Join(", ", disabledFilters));
                CDXCmnData.GetInstance().LogOut.Normal(54, taskStatusMessage);
            }
            else
            {
                // An empty list is a normal outcome, reported as StatusId.Success with code 1005.
                taskStatus = StatusId.Success; // No VPN filters to fix
                taskStatusCode = 1005;
                taskStatusMessage = NoActiveVpnFiltersMessage;
                CDXCmnData.GetInstance().LogOut.Normal(55, taskStatusMessage);
            }
        }
        catch (UnauthorizedAccessException ex)
        {
            // Handled ahead of the general catch so permission errors map to code 1006 with a
            // fixed message; only the log gets the full exception text.
            CDXCmnData.GetInstance().LogOut.Error(71, InsufficientPermissionsLogPrefix + ex.ToString());
            
            taskStatus = StatusId.Cancelled;
            taskStatusCode = 1006; // Insufficient permissions
            taskStatusMessage = InsufficientPermissionsMessage;

            progress?.Report(100);
            return Task.FromResult<ITaskResponse>(new NetworkCoreTaskResponse(MetaData, createdDTS, taskStatus, taskStatusCode, taskStatusMessage));
        }
        catch (Exception ex)
        {
            CDXCmnData.GetInstance().LogOut.Error(72, ErrorDisablingVpnFiltersLogPrefix + ex.ToString());
            
            taskStatus = StatusId.Cancelled;
            // Other exceptions map to code 1004, with ex.Message appended to the user message
            // while the log above keeps the stack trace.
            taskStatusCode = 1004;
            taskStatusMessage = ErrorDisablingVpnFiltersMessagePrefix + ex.Message;

            progress?.Report(100);
            return Task.FromResult<ITaskResponse>(new NetworkCoreTaskResponse(MetaData, createdDTS, taskStatus, taskStatusCode, taskStatusMessage));
        }

        progress?.Report(100);
        return Task.FromResult<ITaskResponse>(new NetworkCoreTaskResponse(MetaData, createdDTS, taskStatus, taskStatusCode, taskStatusMessage));
    }
}
