/*
 * Disables power saving on network adapters through an IPowerSettingsDisabler and reports the
 * adapters it changed as a NetworkCoreTaskResponse. The parameterless constructor supplies a
 * PowerSettingsDisabler; the other takes any implementation and rejects null. ExecuteAsync runs
 * synchronously and checks cancellation once before starting. It then maps the returned list, or a
 * caught exception, to a StatusId, code and message, and reports progress 100 before each return.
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
/// Task that disables Windows power saving features for network adapters to prevent connectivity issues.
/// </summary>
public class DisableSavePowerTask : ICDXTask<object, ITaskResponse, ITaskMetaData>
{
    /// <summary>
    /// Turned into a Guid by MetaData on every read; an invalid string would make that getter throw
    /// FormatException.
    /// </summary>
    private const string _taskGuid = "5f116fad-d6ab-4331-a317-e8bac4d65a99";
    private readonly string _taskVersion = "2.9.11";
    private readonly IPowerSettingsDisabler _powerSettingsDisabler;

    public DisableSavePowerTask() : this(new PowerSettingsDisabler())
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="DisableSavePowerTask"/> class.
    /// </summary>
    /// <param name="powerSettingsDisabler">The power settings disabler to use.</param>
    public DisableSavePowerTask(IPowerSettingsDisabler powerSettingsDisabler)
    {
        _powerSettingsDisabler = powerSettingsDisabler ?? throw new ArgumentNullException(nameof(powerSettingsDisabler));
    }

    /// <summary>
    /// A new TaskMetaData is created on each access and embedded in every response.
    /// </summary>
    public ITaskMetaData MetaData => 
        new TaskMetaData("Disable Save Power Task", "Disables Windows power saving features for network adapters to prevent connectivity drops", new Guid(_taskGuid), new Version(_taskVersion));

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
            // -1 marks cancellation; nothing else in this method checks the token again.
            taskStatusCode = -1;
            taskStatusMessage = "Task cancelled";
            progress?.Report(100);
            return Task.FromResult<ITaskResponse>(new NetworkCoreTaskResponse(MetaData, createdDTS, taskStatus, taskStatusCode, "Task cancelled"));
        }

        try
        {
            // Progress steps are 10 at start, 25 before the disabler runs, 90 after it returns,
            // then 100 on exit.
            progress?.Report(10);

            CDXCmnData.GetInstance().LogOut.Normal(89, 
                "Starting power saving disable task...");

            progress?.Report(25);

            // The returned list holds names of the adapters whose settings were changed; its count
            // picks the branch below and its items go into the message.
            var disabledAdapters = _powerSettingsDisabler.DisablePowerSavingOnAdapters();

            progress?.Report(90);

            if (disabledAdapters.Count > 0)
            {
                taskStatus = StatusId.DevicesFound; // Found and fixed network adapters
                taskStatusCode = 1026;
                // For example, a list of Ethernet and Wi-Fi gives "Successfully disabled power
                // saving on 2 network adapter(s): Ethernet, Wi-Fi" with StatusId.DevicesFound and
                // code 1026.
                taskStatusMessage = $"Successfully disabled power saving on {disabledAdapters.Count} network adapter(s): {string.Join(", ", disabledAdapters)}";
                
                CDXCmnData.GetInstance().LogOut.Normal(90, taskStatusMessage);
            }
            else
            {
                // An empty list is not a failure: it yields StatusId.Success with code 1027.
                taskStatus = StatusId.Success; // No problematic adapters found
                taskStatusCode = 1027;
                taskStatusMessage = "No active network adapters required power saving disable";
                
                CDXCmnData.GetInstance().LogOut.Normal(91, taskStatusMessage);
            }
        }
        catch (UnauthorizedAccessException ex)
        {
            // Caught before the general Exception handler so permission errors get code 1006; the
            // log receives the full exception text, the caller only a fixed message.
            CDXCmnData.GetInstance().LogOut.Error(112, 
                $"Insufficient permissions to modify network adapter power settings. Details: {ex.ToString()}");
            
            taskStatus = StatusId.Cancelled;
            taskStatusCode = 1006; // Insufficient permissions
            taskStatusMessage = $"Insufficient permissions to disable power saving. Administrator rights may be required.";

            progress?.Report(100);
            return Task.FromResult<ITaskResponse>(new NetworkCoreTaskResponse(MetaData, createdDTS, taskStatus, taskStatusCode, taskStatusMessage));
        }
        catch (Exception ex)
        {
            CDXCmnData.GetInstance().LogOut.Error(113, 
                $"Error while disabling power saving on network adapters. Details: {ex.ToString()}");
            
            taskStatus = StatusId.Cancelled;
            // Any other exception maps to StatusId.Cancelled with code 1028, and its Message, not
            // its stack trace, is appended to the returned message.
            taskStatusCode = 1028;
            taskStatusMessage = $"Error while disabling power saving on network adapters. Details: {ex.Message}";

            progress?.Report(100);
            return Task.FromResult<ITaskResponse>(new NetworkCoreTaskResponse(MetaData, createdDTS, taskStatus, taskStatusCode, taskStatusMessage));
        }

        progress?.Report(100);
        return Task.FromResult<ITaskResponse>(new NetworkCoreTaskResponse(MetaData, createdDTS, taskStatus, taskStatusCode, taskStatusMessage));
    }
}
